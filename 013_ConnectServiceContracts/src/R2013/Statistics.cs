/*
 * Defines the R2013 statistics contract and converts it to and from Currency.Statistics. It
 * bundles a list of Statistic entries, a queued-jobs SearchResults, the current processing entity
 * and a folder-found flag. Each nested member is delegated to its own type's translator: the array
 * through ToServiceArray or ToCurrencyArray, and the single objects through ToService or
 * ToCurrency.
 */
namespace Connect.Service.Contracts.R2013
{
    using System.Runtime.Serialization;

    [DataContract(Name = "Statistics", Namespace = "http://Autodesk/ContentService/2013/")]
    public class Statistics : IDataMemberTranslator
    {
		// Part of the service contract
        [DataMember]
        public Statistic[] StatisticsList { get; set; }

		// Part of the service contract
        [DataMember]
        public SearchResults QueuedJobsSearchResult { get; set; }

		// Part of the service contract
        [DataMember]
        public CurrentProcessingEntity CurrentProcessingEntity { get; set; }

		// Part of the service contract
        [DataMember]
        public bool FolderFound { get; set; }
        public Statistics() { }

        /// <summary>
        /// Stores the given references directly, and none of the arguments is copied.
        /// </summary>
        public Statistics(Statistic[] stats, SearchResults queuedJobsSearchResult, CurrentProcessingEntity currentProcessingEntity,bool folderFound)
        {
            this.StatisticsList = stats;
            this.QueuedJobsSearchResult = queuedJobsSearchResult;
            this.CurrentProcessingEntity = currentProcessingEntity;
            this.FolderFound = folderFound;
        }

        /// <summary>
        /// Returns null for other types. A null StatisticsList becomes an empty array, but a null
        /// QueuedJobsSearchResult or CurrentProcessingEntity stays null. That is because the
        /// single-object translators return null for a null input and the cast passes it through.
        /// </summary>
        public object ToService(object currencyobj)
        {
            var currencyStats = currencyobj as Currency.Statistics;
            if (currencyStats != null)
            {
                return new Statistics
                {
                    StatisticsList = DataMemberTranslator<Statistic>.Instance().ToServiceArray<Statistic>(currencyStats.StatisticsList),
                    QueuedJobsSearchResult = DataMemberTranslator<SearchResults>.Instance().ToService<SearchResults>(currencyStats.QueuedJobsSearchResult),
                    CurrentProcessingEntity = DataMemberTranslator<CurrentProcessingEntity>.Instance().ToService<CurrentProcessingEntity>(currencyStats.CurrentProcessingEntity),
                    FolderFound = currencyStats.FolderFound
                };
            }
            return null;
        }

        /// <summary>
        /// Reverses ToService and builds the result through the four-argument Currency.Statistics
        /// constructor, in the order list, queued jobs, current entity, flag.
        /// </summary>
        public object ToCurrency(object serviceobj)
        {
            var serStats = serviceobj as Statistics;
            if (serStats != null)
            {
               return new Currency.Statistics(
                    DataMemberTranslator<Statistic>.Instance().ToCurrencyArray<Currency.Statistic>(serStats.StatisticsList),
                    DataMemberTranslator<SearchResults>.Instance().ToCurrency<Currency.SearchResults>(serStats.QueuedJobsSearchResult),
                    DataMemberTranslator<CurrentProcessingEntity>.Instance().ToCurrency<Currency.CurrentProcessingEntity>(serStats.CurrentProcessingEntity),
                    serStats.FolderFound
                 );
            }
            return null;
        }
    }
}
