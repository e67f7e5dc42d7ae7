/*
 * Wraps a Uri location as the R2013 Resource contract and converts it to and from
 * Currency.Resource through each type's one-argument constructor.
 */
namespace Connect.Service.Contracts.R2013
{
    using System;
    using System.Runtime.Serialization;

    [DataContract(Name = "Resource", Namespace = "http://Autodesk/ContentService/2013/")]
    public class Resource : IDataMemberTranslator
    {
        public Resource() {}

        public Resource(Uri location)
        {
            Location = location;
        }

        public Uri Location { get; set; }

        /// <summary>
        /// Returns null unless given a Currency.Resource. The Uri object is passed by reference to
        /// the new instance.
        /// </summary>
        public object ToService(object currencyobj)
        {
            var resourceCurrency = currencyobj as Currency.Resource;
            if (resourceCurrency != null)
            {
                var result = new Resource(
                    resourceCurrency.Location
                );
                return result;
            }

            return null;
        }

        /// <summary>
        /// Reverses ToService and likewise returns null for any other type, including null.
        /// </summary>
        public object ToCurrency(object serviceobj)
        {
            var resourceService = serviceobj as Resource;
            if (resourceService != null)
            {
                var result = new Currency.Resource(
                    resourceService.Location
                );
                return result;
            }

            return null;
        }
    }
}
