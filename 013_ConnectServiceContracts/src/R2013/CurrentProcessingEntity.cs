/*
 * Defines the R2013 wire form of the entity being processed and converts it to and from
 * Currency.CurrentProcessingEntity by copying each member. No nested translator is involved, and
 * the only conversion beyond assignment is the ProcessState enum cast.
 */
namespace Connect.Service.Contracts.R2013
{
    using System;
    using System.Runtime.Serialization;

    [DataContract(Name = "CurrentProcessingEntity", Namespace = "http://Autodesk/ContentService/2013/")]
    public class CurrentProcessingEntity : IDataMemberTranslator
    {
		// Part of the service contract
        [DataMember]
        public Guid Id { get; set; }

		// Part of the service contract
        [DataMember]
        public string EntityClassName { get; set; }

		// Part of the service contract
        [DataMember]
        public string Path { get; set; }

		// Part of the service contract
        [DataMember]
        public ProcessState ProcessState { get; set; }

		// Part of the service contract
        [DataMember]
        public long DeepObjectCount { get; set; }

        /// <summary>
        /// Returns null unless the argument is a Currency.CurrentProcessingEntity. ProcessState is
        /// cast by its integer value, so the two ProcessState enums must keep matching member
        /// order. For example, a source value of 2 becomes whichever service member has value 2,
        /// and an undefined number is kept as is without error.
        /// </summary>
        public object ToService(object currencyobj)
        {
            var currentEntityClass = currencyobj as Currency.CurrentProcessingEntity;
            if (currentEntityClass != null)
            {
                return new CurrentProcessingEntity
                {
                    Id = currentEntityClass.Id,
                    EntityClassName = currentEntityClass.EntityClassName,
                    Path = currentEntityClass.Path,
                    ProcessState = (ProcessState)currentEntityClass.ProcessState,
                    DeepObjectCount = currentEntityClass.DeepObjectCount
                };
            }
            return null;
        }

        /// <summary>
        /// Reverses ToService, with the same integer-based enum cast running the other way.
        /// </summary>
        public object ToCurrency(object serviceobj)
        {
            var serviceEntityClass = serviceobj as CurrentProcessingEntity;
            if (serviceEntityClass != null)
            {
                return new Currency.CurrentProcessingEntity
                {
                    Id = serviceEntityClass.Id,
                    EntityClassName = serviceEntityClass.EntityClassName,
                    Path = serviceEntityClass.Path,
                    ProcessState = (Currency.ProcessState)serviceEntityClass.ProcessState,
                    DeepObjectCount =  serviceEntityClass.DeepObjectCount
                };
            }
            return null;
        }
    }
}
