/*
 * Defines the R2013 wire form of a managed location, with its descriptive text, paths and Guid Id.
 * It converts to and from Currency.ManagedLocation by copying all five members. ContentSource
 * translates its ManageLocations array through this class one element at a time.
 */
namespace Connect.Service.Contracts.R2013
{
    using System;
    using System.Runtime.Serialization;
    using Connect.Service.Contracts.Currency;

    [DataContract(Name = "ManagedLocation", Namespace = "http://Autodesk/ContentService/2013/")]
    public class ManagedLocation : IDataMemberTranslator
	{
		// Part of the service contract
        [DataMember]
        public string Description { get; set; }

		// Part of the service contract
        [DataMember]
        public string NetworkPath { get; set; }

		// Part of the service contract
        [DataMember]
        public string Mapping { get; set; }

		// Part of the service contract
        [DataMember]
        public string LocalPath { get; set; }

		// Part of the service contract
        [DataMember]
        public Guid Id { get; set; }

        /// <summary>
        /// Returns null unless the argument is a Currency.ManagedLocation, so a null element inside
        /// a ManageLocations array becomes a null element in the translated array.
        /// </summary>
        public object ToService(object currencyobj)
        {
            var currencyManageLocation = currencyobj as Currency.ManagedLocation;
            if (currencyManageLocation != null)
            {
                return new ManagedLocation
                {
                    Description = currencyManageLocation.Description,
                    NetworkPath = currencyManageLocation.NetworkPath,
                    Mapping = currencyManageLocation.Mapping,
                    LocalPath = currencyManageLocation.LocalPath,
                    Id = currencyManageLocation.Id
                };
            }
            return null;
        }

        /// <summary>
        /// Reverses ToService. All members are strings or a Guid, so the result shares no mutable
        /// state with the input.
        /// </summary>
        public object ToCurrency(object serviceobj)
        {
            var serviceManageLocation = serviceobj as ManagedLocation;
            if (serviceManageLocation != null)
            {
                return new Currency.ManagedLocation
                {
                    Description = serviceManageLocation.Description,
                    NetworkPath = serviceManageLocation.NetworkPath,
                    Mapping = serviceManageLocation.Mapping,
                    LocalPath = serviceManageLocation.LocalPath,
                    Id = serviceManageLocation.Id
                };
            }
            return null;
        }
    }
}
