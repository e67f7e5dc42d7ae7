/*
 * Defines one R2013 query test, a Property compared with an operator under a rule, and converts it
 * to and from Currency.QueryCondition.
 */
namespace Connect.Service.Contracts.R2013
{
    using System.Runtime.Serialization;

    [DataContract(Name = "QueryCondition", Namespace = "http://Autodesk/ContentService/2013/")]
    public class QueryCondition : IDataMemberTranslator
    {
        /// <summary>
        /// Values run from Has = 0 to NE = 6 in declaration order. Conversion casts by number, so
        /// reordering members here or in the Currency enum changes which operator arrives.
        /// </summary>
        public enum OperatorType
        {
            Has,
            EQ,
            GT,
            GTEQ,
            LT,
            LTEQ,
            NE
        }

        public enum RuleType
        {
            May,
            Must,
            MustNot
        }

        [DataMember]
        public Property Property { get; set; }

        [DataMember]
        public OperatorType Operator { get; set; }

        [DataMember]
        public RuleType Rule { get; set; }

        /// <summary>
        /// Returns null unless given a Currency.QueryCondition. Property is translated as a single
        /// object, so a null Property stays null rather than becoming an empty value. Operator and
        /// Rule are cast by integer value, so GT (2) maps to the Currency member with value 2.
        /// </summary>
        public object ToService(object currencyobj)
		{
            var queryCondition = currencyobj as Currency.QueryCondition;
            if (queryCondition != null)
            {
                return new QueryCondition
                {
                    Property = DataMemberTranslator<Property>.Instance().ToService<Property>(queryCondition.Property),
                    Operator = (QueryCondition.OperatorType)queryCondition.Operator,
                    Rule = (QueryCondition.RuleType)queryCondition.Rule
                };
            }
            return null;
        }

        /// <summary>
        /// Reverses ToService, with the same single-object Property translation and numeric enum
        /// casts.
        /// </summary>
        public object ToCurrency(object serviceobj)
		{
            var queryCondition = serviceobj as QueryCondition;
            if (queryCondition != null)
            {
                return new Currency.QueryCondition
                {
                    Property = DataMemberTranslator<Property>.Instance().ToCurrency<Currency.Property>(queryCondition.Property),
                    Operator = (Currency.QueryCondition.OperatorType)queryCondition.Operator,
                    Rule = (Currency.QueryCondition.RuleType)queryCondition.Rule
                };
            }
            return null;
        }
    }
}
