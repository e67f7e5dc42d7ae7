/*
 * Defines an R2013 page of search results (totals, the result entities, extra entities, a provider
 * Guid and a bookmark) and converts it to and from Currency.SearchResults. Both directions call
 * the four-argument constructor and set ProviderId and AdditionalEntityResults through an object
 * initializer. Each Entity array is rebuilt through DataMemberTranslator<Entity>.
 */
namespace Connect.Service.Contracts.R2013
{
    using System;
    using System.Runtime.Serialization;
    using Connect.Service.Contracts;
    using Connect.Service.Contracts.Currency;

    [DataContract(Name = "SearchResults", Namespace = "http://Autodesk/ContentService/2013/")]
    public class SearchResults : IDataMemberTranslator
    {
        public SearchResults()
        { }

        /// <summary>
        /// Stores ents as given, without copying, so the caller's array and this object share it.
        /// </summary>
        public SearchResults(long total, long numresults, Entity[] ents, string bookmark)
        {
            this.TotalResults = total;
            this.NumResults = numresults;
            this.Results = ents;
            this.Bookmark = bookmark;
        }


        [DataMember]
        public string Bookmark { get; set; }

        [DataMember]
        public long TotalResults { get; set; }

        [DataMember]
        public long NumResults { get; set; }

        [DataMember]
        public Entity[] Results { get; set; }

        [DataMember]
        public Guid ProviderId { get; set; }

        [DataMember]
        public Entity[] AdditionalEntityResults { get; set; }

        /// <summary>
        /// Returns null for other types. A null Results or AdditionalEntityResults becomes an empty
        /// array. TotalResults and NumResults are copied as they are and not derived from the array
        /// lengths.
        /// </summary>
        public object ToService(object currencyobj)
        {
            var searchResultsCurrency = currencyobj as Currency.SearchResults;

            if (searchResultsCurrency != null)
            {
                return new SearchResults(
                    searchResultsCurrency.TotalResults,
                    searchResultsCurrency.NumResults,
                    DataMemberTranslator<Entity>.Instance().ToServiceArray<Entity>(searchResultsCurrency.Results),
                    searchResultsCurrency.Bookmark
                )
                {
                    ProviderId = searchResultsCurrency.ProviderId,
                    AdditionalEntityResults = DataMemberTranslator<Entity>.Instance().ToServiceArray<Entity>(
                        searchResultsCurrency.AdditionalEntityResults
                    ),
                };
            }
            return null;
        }

        /// <summary>
        /// Reverses ToService, with Currency.Entity as the element type for both arrays.
        /// </summary>
        public object ToCurrency(object serviceobj)
        {
            var searchResults = serviceobj as SearchResults;

            if (searchResults != null)
            {
                return new Currency.SearchResults(
                    searchResults.TotalResults,
                    searchResults.NumResults,
                    DataMemberTranslator<Entity>.Instance().ToCurrencyArray<Currency.Entity>(searchResults.Results),
                    searchResults.Bookmark
                )
                {
                    ProviderId = searchResults.ProviderId,
                    AdditionalEntityResults = DataMemberTranslator<Entity>.Instance().ToCurrencyArray<Currency.Entity>(
                        searchResults.AdditionalEntityResults
                    )
                };
            }
            return null;
        }
    }
}
