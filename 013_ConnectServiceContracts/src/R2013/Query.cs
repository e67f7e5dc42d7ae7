/*
 * Defines the R2013 query contract: conditions, nested condition groups, sort order, properties to
 * fetch, extra entity ids and a paging bookmark. It converts the whole tree to and from
 * Currency.Query. The nested Group and SortProperty classes carry their own conversions, and every
 * translated array member is rebuilt through DataMemberTranslator, so a null array on one side
 * arrives as an empty array on the other. AdditionalEntityIds and Bookmark are assigned directly,
 * so the Guid array is shared between the two objects.
 */
namespace Connect.Service.Contracts.R2013
{
    using System;
    using System.Runtime.Serialization;


    [DataContract(Name = "Query", Namespace = "http://Autodesk/ContentService/2013/")]
    public class Query : IDataMemberTranslator
    {
        /// <summary>
        /// A node in a tree of conditions, where each group holds its own conditions, child groups
        /// of the same type and a Rule.
        /// </summary>
        [DataContract(Name = "Query.Group", Namespace = "http://Autodesk/ContentService/2013/")]
        public class Group : IDataMemberTranslator
        {
            public enum RuleType { May, Must, MustNot }

            [DataMember]
            public QueryCondition[] Conditions { get; set; }

            [DataMember]
            public Group[] Groups { get; set; }

            [DataMember]
            public RuleType Rule { get; set; }

            /// <summary>
            /// Translates recursively: Groups goes through DataMemberTranslator&lt;Group&gt;, which
            /// calls this method on each child, and recursion stops at a group whose Groups is null
            /// or empty. Rule is cast by integer value, so May, Must and MustNot (0, 1, 2) must
            /// line up with the members of the Currency enum.
            /// </summary>
            public object ToService(object currencyobj)
            {
                var grpCurrency = currencyobj as Currency.Query.Group;
                if (grpCurrency != null)
                {
                    return new Group
                    {
                        Conditions = DataMemberTranslator<QueryCondition>.Instance().ToServiceArray<QueryCondition>(grpCurrency.Conditions),
                        Groups = DataMemberTranslator<Group>.Instance().ToServiceArray<Group>(grpCurrency.Groups),
                        Rule = (Query.Group.RuleType)grpCurrency.Rule
                    };
                }
                return null;
            }

            /// <summary>
            /// Reverses ToService, recursing the same way into child groups and casting Rule by
            /// number.
            /// </summary>
            public object ToCurrency(object serviceobj)
            {
                var grpService = serviceobj as Group;
                if (grpService != null)
                {
                    return new Currency.Query.Group
                    {
                        Conditions = DataMemberTranslator<QueryCondition>.Instance().ToCurrencyArray<Currency.QueryCondition>(grpService.Conditions),
                        Groups = DataMemberTranslator<Group>.Instance().ToCurrencyArray<Currency.Query.Group>(grpService.Groups),
                        Rule = (Currency.Query.Group.RuleType)grpService.Rule
                    };
                }

                return null;
            }
        }

        /// <summary>
        /// One sort key, made of a property name and a direction.
        /// </summary>
        [DataContract(Name = "Query.SortProperty", Namespace = "http://Autodesk/ContentService/2013/")]
        public class SortProperty : IDataMemberTranslator
        {
            public enum DirectionType { Ascending, Descending }

            [DataMember]
            public string Name { get; set; }

            [DataMember]
            public DirectionType Direction { get; set; }

            /// <summary>
            /// Returns null for other types. Direction is cast by number, Ascending 0 and
            /// Descending 1, so the Currency enum must use the same order.
            /// </summary>
            public object ToService(object currencyobj)
			{
                var sortCurrency =  currencyobj as Currency.Query.SortProperty;
                if (sortCurrency != null)
                {
                    return new Query.SortProperty
                    {
                        Name = sortCurrency.Name,
                        Direction = (Query.SortProperty.DirectionType)sortCurrency.Direction
                    };
                }
                return null;
            }

            public object ToCurrency(object serviceobj)
            {
                var sortService = serviceobj as Query.SortProperty;
                if (sortService != null)
                {
                    return new Currency.Query.SortProperty
                    {
                        Name = sortService.Name,
                        Direction = (Currency.Query.SortProperty.DirectionType)sortService.Direction
                    };
                }
                return null;
            }
        }

        [DataMember]
        public string Bookmark { get; set; }

        [DataMember]
        public QueryCondition[] Conditions { get; set; }

        [DataMember]
        public Group[] Groups { get; set; }

        [DataMember]
        public SortProperty[] Sort { get; set; }

        [DataMember]
        public PropertyId[] PropertiesToGet { get; set; }

        [DataMember]
        public Guid[] AdditionalEntityIds { get; set; }

        /// <summary>
        /// Returns null unless given a Currency.Query. Each array member is translated by its own
        /// element translator, so a nested group tree is rebuilt in full.
        /// </summary>
        public object ToService(object currencyobj)
		{
            var queryCurrency = currencyobj as Currency.Query;
            if (queryCurrency != null)
            {
                return new Query
                {
                    Bookmark = queryCurrency.Bookmark,
                    AdditionalEntityIds = queryCurrency.AdditionalEntityIds,
                    Conditions = DataMemberTranslator<QueryCondition>.Instance().ToServiceArray<QueryCondition>(queryCurrency.Conditions),
                    Groups = DataMemberTranslator<Group>.Instance().ToServiceArray<Group>(queryCurrency.Groups),
                    PropertiesToGet = DataMemberTranslator<PropertyId>.Instance().ToServiceArray<PropertyId>(queryCurrency.PropertiesToGet),
                    Sort = DataMemberTranslator<SortProperty>.Instance().ToServiceArray<SortProperty>(queryCurrency.Sort)
                };
            }
            return null;
        }

        /// <summary>
        /// Returns null unless given a service Query. Otherwise it fills a new Currency.Query
        /// member by member, using the same translators that ToService uses.
        /// </summary>
        public object ToCurrency(object serviceobj)
        {
            var queryService = serviceobj as Query;
            var query = new Currency.Query();
            if (queryService != null)
            {
                query.Bookmark = queryService.Bookmark;
                query.AdditionalEntityIds = queryService.AdditionalEntityIds;
                query.Conditions = DataMemberTranslator<QueryCondition>.Instance().ToCurrencyArray<Currency.QueryCondition>(queryService.Conditions);
                query.Groups = DataMemberTranslator<Group>.Instance().ToCurrencyArray<Currency.Query.Group>(queryService.Groups);
                query.PropertiesToGet = DataMemberTranslator<PropertyId>.Instance().ToCurrencyArray<Currency.PropertyId>(queryService.PropertiesToGet);
                query.Sort = DataMemberTranslator<SortProperty>.Instance().ToCurrencyArray<Currency.Query.SortProperty>(queryService.Sort);
                return query;
            }
            return null;
        }
    }
}
