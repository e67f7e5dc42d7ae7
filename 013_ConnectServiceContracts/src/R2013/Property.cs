/*
 * Defines the R2013 wire form of a named property value and converts it to and from
 * Currency.Property. Entity and QueryCondition use it through DataMemberTranslator<Property> to
 * translate their property members.
 */
namespace Connect.Service.Contracts.R2013
{
    using System.Runtime.Serialization;

    [DataContract(Name = "Property", Namespace = "http://Autodesk/ContentService/2013/")]
    public class Property : IDataMemberTranslator
    {
        public Property() { }

        public Property(string id, string name, object val, bool isSystem)
        {
            Id = id;
            Name = name;
            Value = val;
            IsSystem = isSystem;
        }

        /// <summary>
        /// Because this is declared as object, whatever instance the caller stores is passed
        /// through unchanged in both conversion directions.
        /// </summary>
        [DataMember]
        public object Value { get; set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public string Id { get; set; }

        [DataMember]
        public bool IsSystem { get; set; }

        /// <summary>
        /// Returns null for other types. Value is handed over by reference, not copied, so a
        /// mutable value ends up shared by the source and the result.
        /// </summary>
        public object ToService(object currencyobj)
        {
            var propertyCurrency = currencyobj as Currency.Property;
            if (propertyCurrency != null)
            {
                var propertyService = new Property(
                    propertyCurrency.Id,
                    propertyCurrency.Name,
                    propertyCurrency.Value,
                    propertyCurrency.IsSystem
                );
                return propertyService;
            }

            return null;
        }

        public object ToCurrency(object serviceobj)
        {
            var propertyService = serviceobj as Property;
            if (propertyService != null)
            {
                var propertyCurrency = new Currency.Property(
                    propertyService.Id,
                    propertyService.Name,
                    propertyService.Value,
                    propertyService.IsSystem
                );
                return propertyCurrency;
            }

            return null;
        }
    }
}
