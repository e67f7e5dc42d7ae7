/*
 * Identifies a property by provider id and moniker for the R2013 contract, converts it to and from
 * Currency.PropertyId, and offers a combined lookup key.
 */
namespace Connect.Service.Contracts.R2013
{
    using System.Runtime.Serialization;

    [DataContract(Name = "PropertyId", Namespace = "http://Autodesk/ContentService/2013/")]
    public class PropertyId : IDataMemberTranslator
    {
        public PropertyId() { /* Required for DataContractSerializer */ }

        public PropertyId(string providerId, string moniker)
        {
            ProviderId = providerId;
            Moniker = moniker;
        }

        [DataMember]
        public string ProviderId { get; set; }

        [DataMember]
        public string Moniker { get; set; }

        /// <summary>
        /// Joins Moniker and ProviderId with an at sign, so Moniker "width" and ProviderId "p1"
        /// give "width@p1", and a null part contributes an empty string. It has no [DataMember], so
        /// it is computed locally and not serialized.
        /// </summary>
        public string Key { get { return this.Moniker + "@" + this.ProviderId; } }


        /// <summary>
        /// Returns null unless given a Currency.PropertyId. Query uses this for each entry of
        /// PropertiesToGet.
        /// </summary>
        public object ToService(object currencyobj)
        {
            var propertyIdCurrency = currencyobj as Currency.PropertyId;
            if (propertyIdCurrency != null)
            {
                return new PropertyId(
                    propertyIdCurrency.ProviderId,
                    propertyIdCurrency.Moniker
                );
            }

            return null;
        }

        public object ToCurrency(object serviceobj)
        {
            var propertyIdService = serviceobj as PropertyId;
            if (propertyIdService != null)
            {
                return new Currency.PropertyId(
                    propertyIdService.ProviderId,
                    propertyIdService.Moniker
                );
            }

            return null;
        }
    }
}
