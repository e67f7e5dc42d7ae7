/*
 * Defines the R2013 wire form of a content source and converts it to and from
 * Currency.ContentSource. Scalar and string-array members are assigned directly, so both objects
 * share the same array instances. The ManageLocations array is rebuilt element by element through
 * DataMemberTranslator<ManagedLocation>.
 */
namespace Connect.Service.Contracts.R2013
{
    using System.Runtime.Serialization;
    using Connect.Service.Contracts.Currency;

    [DataContract(Name = "ContentSource", Namespace = "http://Autodesk/ContentService/2013/")]
    public class ContentSource : IDataMemberTranslator
    {
		// Part of the service contract
        [DataMember]
        public string Name { get; set; }

		// Part of the service contract
        [DataMember]
        public string MachineName { get; set; }

		// Part of the service contract
        [DataMember]
        public bool RemoteAdminAccess { get; set; }

		// Part of the service contract
        [DataMember]
        public string LogFilePath { get; set; }

		// Part of the service contract
        [DataMember]
        public ManagedLocation[] ManageLocations { get; set; }

		// Part of the service contract
        [DataMember]
        public string[] FileExtensions { get; set; }

		// Part of the service contract
        [DataMember]
        public string[] BasicSearchProperties { get; set; }

		// Part of the service contract
        [DataMember]
        public string ImageStoreLocation { get; set; }

        /// <summary>
        /// Returns null when the argument is not a Currency.ContentSource, including null. A null
        /// ManageLocations on the input becomes an empty array on the result, so a round trip does
        /// not keep null there.
        /// </summary>
        public object ToService(object currencyobj)
        {
            var currencyContentClass = currencyobj as Currency.ContentSource;
            if (currencyContentClass != null)
            {
                return new ContentSource
                {
                    Name = currencyContentClass.Name,
                    MachineName = currencyContentClass.MachineName,
                    LogFilePath = currencyContentClass.LogFilePath,
                    ManageLocations = DataMemberTranslator<ManagedLocation>.Instance().ToServiceArray<ManagedLocation>(currencyContentClass.ManageLocations),
                    FileExtensions = currencyContentClass.FileExtensions,
                    BasicSearchProperties = currencyContentClass.BasicSearchProperties,
                    ImageStoreLocation = currencyContentClass.ImageStoreLocation
                };
            }
            return null;
        }

        /// <summary>
        /// Mirrors ToService and returns null for any other type. ManageLocations goes through
        /// ToCurrencyArray with Currency.ManagedLocation as the element result type. FileExtensions
        /// and BasicSearchProperties are passed by reference, so writing into either array is seen
        /// by both objects.
        /// </summary>
        public object ToCurrency(object serviceobj)
        {
            var serviceContentClass = serviceobj as ContentSource;
            if (serviceContentClass != null)
            {
                return new Currency.ContentSource
                {
                    Name = serviceContentClass.Name,
                    MachineName = serviceContentClass.MachineName,
                    LogFilePath = serviceContentClass.LogFilePath,
                    ManageLocations = DataMemberTranslator<ManagedLocation>.Instance().ToCurrencyArray<Currency.ManagedLocation>(serviceContentClass.ManageLocations),
                    FileExtensions = serviceContentClass.FileExtensions,
                    BasicSearchProperties = serviceContentClass.BasicSearchProperties,
                    ImageStoreLocation = serviceContentClass.ImageStoreLocation
                };
            }
            return null;
        }
    }
}
