/*
 * Carries one named statistic across the service contract and converts it to and from
 * Currency.Statistic by copying Name and Value.
 */
namespace Connect.Service.Contracts.R2013
{
    using System.Runtime.Serialization;

    /// <summary>
    /// One named value of the processing snapshot.
    /// </summary>
    [DataContract(Name = "Statistic", Namespace = "http://Autodesk/ContentService/2013/")]
    public class Statistic : IDataMemberTranslator
    {
		// Part of the service contract
        [DataMember]
        public string Name { get; set; }

		// Part of the service contract
        [DataMember]
        public object Value { get; set; }

        /// <summary>
        /// Returns null when the argument is not a Currency.Statistic, null included; Value is
        /// assigned as is.
        /// </summary>
        public object ToService(object currencyobj)
        {
            var currencyStat = currencyobj as Currency.Statistic;
            if (currencyStat != null)
            {
                return new Statistic { Name = currencyStat.Name, Value = currencyStat.Value };
            }
            return null;
        }

        /// <summary>
        /// Mirrors ToService: returns null for anything that is not this contract type.
        /// </summary>
        public object ToCurrency(object serviceobj)
        {
            var serviceStat = serviceobj as Statistic;
            if (serviceStat != null)
            {
                return new Currency.Statistic { Name = serviceStat.Name, Value = serviceStat.Value };
            }
            return null;
        }
    }
}
