/*
 * Defines the R2013 wire form of an entity class with its sub-classes and converts it to and from
 * Currency.EntityClass. Names are copied directly. SubClasses is translated element by element
 * through DataMemberTranslator<SubEntityClass>, whose own conversion clones each Icons array.
 */
namespace Connect.Service.Contracts.R2013
{
    using System.Runtime.Serialization;

    [DataContract(Name = "EntityClass", Namespace = "http://Autodesk/ContentService/2013/")]
    public class EntityClass : IDataMemberTranslator
    {
		// Part of the service contract
        [DataMember]
        public string SystemName { get; set; }

		// Part of the service contract
        [DataMember]
        public string FriendlyName { get; set; }

		// Part of the service contract
        [DataMember]
        public SubEntityClass[] SubClasses { get; set; }

        /// <summary>
        /// Returns null when the argument is not a Currency.EntityClass, and a null SubClasses
        /// becomes an empty array.
        /// </summary>
        public object ToService(object currencyobj)
        {
            var currencyEntityClass = currencyobj as Currency.EntityClass;
            if (currencyEntityClass != null)
            {
                return new EntityClass
                {
                    SystemName = currencyEntityClass.SystemName,
                    FriendlyName = currencyEntityClass.FriendlyName,
                    SubClasses = DataMemberTranslator<SubEntityClass>.Instance().ToServiceArray<SubEntityClass>(currencyEntityClass.SubClasses)
                };
            }
            return null;
        }

        /// <summary>
        /// Works in the reverse direction. Each sub-class in the result is a new
        /// Currency.SubEntityClass, so the result shares no sub-class objects with the input.
        /// </summary>
        public object ToCurrency(object serviceobj)
        {
            var serviceEntityClass = serviceobj as EntityClass;
            if (serviceEntityClass != null)
            {
                return new Currency.EntityClass
                {
                    SystemName = serviceEntityClass.SystemName,
                    FriendlyName = serviceEntityClass.FriendlyName,
                    SubClasses = DataMemberTranslator<SubEntityClass>.Instance().ToCurrencyArray<Currency.SubEntityClass>(serviceEntityClass.SubClasses)
                };
            }
            return null;
        }
    }
}
