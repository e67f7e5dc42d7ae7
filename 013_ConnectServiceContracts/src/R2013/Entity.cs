/*
 * Defines the R2013 wire form of an entity with its properties and converts it to and from
 * Currency.Entity. Both directions build the result through the four-argument constructor. The
 * Properties array is translated element by element by DataMemberTranslator<Property>.
 */
namespace Connect.Service.Contracts.R2013
{
    using System;
    using System.Runtime.Serialization;

    [DataContract(Name = "Entity", Namespace = "http://Autodesk/ContentService/2013/")]
    public class Entity : IDataMemberTranslator
    {
        /// <summary>
        /// DataMemberTranslator&lt;Entity&gt; needs this constructor, because it creates T through
        /// Activator.CreateInstance.
        /// </summary>
        public Entity() { }

        /// <summary>
        /// Copies the props array, so later changes to the caller's array do not affect this
        /// entity, while the Property objects themselves are shared. props must not be null, since
        /// Clone is called on it.
        /// </summary>
        public Entity(Guid id, string propProviderId, Property[] props, bool allPropertiesReturned)
        {
            Id = id;
            PropertyProviderId = propProviderId;
            Properties = (Property[])props.Clone();
            AllPropertiesReturned = allPropertiesReturned;
        }

        [DataMember]
        public Guid Id { get; set; }

        [DataMember]
        public string PropertyProviderId { get; set; }

        [DataMember]
        public Property[] Properties { get; set; }

        [DataMember]
        public bool AllPropertiesReturned { get; set; }

        /// <summary>
        /// Returns null for any other type. ToServiceArray turns a null Properties into an empty
        /// array, so the constructor's Clone always receives an array here.
        /// </summary>
        public object ToService(object currencyobj)
        {
            var entityCurrency = currencyobj as Currency.Entity;
            if (entityCurrency != null)
            {
                var entityService = new Entity(
                    entityCurrency.Id,
                    entityCurrency.PropertyProviderId,
                    DataMemberTranslator<Property>.Instance().ToServiceArray<Property>(entityCurrency.Properties),
                    entityCurrency.AllPropertiesReturned
                );
                return entityService;
            }

            return null;
        }

        public object ToCurrency(object serviceobj)
        {
            var entityService = serviceobj as Entity;
            if (entityService != null)
            {
                var entityCurrency = new Currency.Entity(
                    entityService.Id,
                    entityService.PropertyProviderId,
                    DataMemberTranslator<Property>.Instance().ToCurrencyArray<Currency.Property>(entityService.Properties),
                    entityService.AllPropertiesReturned
                );
                return entityCurrency;
            }

            return null;
        }
    }
}
