/*
 * Defines WCF data contracts for audit statistics and for a content-source description, and each
 * one can translate itself to and from a matching type in the Currency namespace. ToService builds
 * a contract from a Currency object, and ToCurrency does the reverse. Both use an 'as' cast and
 * return null when the argument is null or of another type. Nested arrays and objects are passed
 * to the DataMemberTranslator<T> singleton of their contract type, so converting a Statistics fans
 * out into Statistic, SearchResults and CurrentProcessingEntity conversions.
 */
using System;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace Connect.Service.Contracts.R2012
{
    /// <summary>
    /// The Name and Namespace set here fix the wire name, so the class can be renamed without
    /// changing the contract. The DataMember properties carry no Name, so renaming any of them
    /// changes its element on the wire.
    /// </summary>
    [DataContract(Name = "Statistics", Namespace = "http://schemas.datacontract.org/2004/07/Connect.Services")]
    public class Statistics : IDataMemberTranslator
    {
        public Statistics()
        { }

        public Statistics(Statistic[] stats, SearchResults queuedJobsSearchResult, CurrentProcessingEntity currentProcessingEntity, bool folderFound)
        {
            StatisticsList = stats;
            QueuedJobsSearchResult = queuedJobsSearchResult;
            this.CurrentProcessingEntity = currentProcessingEntity;
            FolderFound = folderFound;
        }

        [DataMember]
        public Statistic[] StatisticsList { get; set; }

        [DataMember]
        public SearchResults QueuedJobsSearchResult { get; set; }

        [DataMember]
        public CurrentProcessingEntity CurrentProcessingEntity { get; set; }

        [DataMember]
        public bool FolderFound { get; set; }

        #region IDataMemberTranslator Members

        /// <summary>
        /// Converts a Currency.Statistics into this contract. The statistics array, the queued-jobs
        /// search result and the current entity are each converted by the translator singleton for
        /// their contract type, and FolderFound is copied as is.
        /// </summary>
        public object ToService(object currencyobj)
        {
            Currency.Statistics storage = currencyobj as Currency.Statistics;
            if (storage != null)
            {
                return new Statistics(DataMemberTranslator<Statistic>.Instance().ToServiceArray<Statistic>(storage.StatisticsList),
                                        DataMemberTranslator<SearchResults>.Instance().ToService<SearchResults>(storage.QueuedJobsSearchResult),
                                        DataMemberTranslator<CurrentProcessingEntity>.Instance().ToService<CurrentProcessingEntity>(storage.CurrentProcessingEntity),
                                        storage.FolderFound);
            }
            else return null;
        }

        /// <summary>
        /// Reverse of ToService: the same three translators are asked for Currency types. Their
        /// results are passed by position to the Currency.Statistics constructor, so the argument
        /// order must match that constructor's parameters.
        /// </summary>
        public object ToCurrency(object serviceobj)
        {
            Statistics storage = serviceobj as Statistics;
            if (storage != null)
            {
                return new Currency.Statistics(DataMemberTranslator<Statistic>.Instance().ToCurrencyArray<Currency.Statistic>(storage.StatisticsList),
                                        DataMemberTranslator<SearchResults>.Instance().ToCurrency<Currency.SearchResults>(storage.QueuedJobsSearchResult),
                                        DataMemberTranslator<CurrentProcessingEntity>.Instance().ToCurrency<Currency.CurrentProcessingEntity>(storage.CurrentProcessingEntity),
                                        storage.FolderFound
                                        );
            }
            else return null;
        }

        #endregion
    }

    /// <summary>
    /// Describes a content source; it translates to and from Currency.ContentSource rather than a
    /// type of the same name.
    /// </summary>
    [DataContract(Name = "VDrive", Namespace = "http://schemas.datacontract.org/2004/07/Connect.Services")]
    public class VDrive : IDataMemberTranslator
    {
        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public string MachineName { get; set; }

        [DataMember]
        public ServiceAccess Access { get; set; }

        [DataMember]
        public bool RemoteAdminAccess { get; set; }
        [DataMember]
        public string LogFilePath { get; set; }

        [DataMember]
        public ManagedLocation[] ManageLocations { get; set; }

        [DataMember]
        public string[] FileExtensions { get; set; }

        [DataMember]
        public string[] BasicSearchProperties { get; set; }

        [DataMember]
        public string ImageStoreLocation { get; set; }

        #region IDataMemberTranslator Members

        /// <summary>
        /// Assigns the string arrays directly, so the new contract and the source share the same
        /// array instances. ManageLocations is converted through the ManagedLocation translator.
        /// Access is always set to ServiceAccess.Public, and RemoteAdminAccess is not assigned, so
        /// it stays false.
        /// </summary>
        public object ToService(object currencyobj)
        {
            Currency.ContentSource storage = currencyobj as Currency.ContentSource;
            if (storage != null)
            {
                return new VDrive()
                {
                    Name = storage.Name,
                    MachineName = storage.MachineName,
                    Access = ServiceAccess.Public,
                    LogFilePath = storage.LogFilePath,
                    ManageLocations = DataMemberTranslator<ManagedLocation>.Instance().ToServiceArray<ManagedLocation>(storage.ManageLocations),
                    FileExtensions = storage.FileExtensions,
                    BasicSearchProperties = storage.BasicSearchProperties,
                    ImageStoreLocation = storage.ImageStoreLocation
                };
            }
            else return null;
        }

        /// <summary>
        /// Access and RemoteAdminAccess are not carried into the ContentSource. The name, machine
        /// name, log path, converted locations, both string arrays (again shared, not copied) and
        /// the image store location are set.
        /// </summary>
        public object ToCurrency(object serviceobj)
        {
            VDrive storage = serviceobj as VDrive;
            if (storage != null)
            {
                return new Currency.ContentSource()
                {
                    Name = storage.Name,
                    MachineName = storage.MachineName,
                    LogFilePath = storage.LogFilePath,
                    ManageLocations = DataMemberTranslator<ManagedLocation>.Instance().ToCurrencyArray<Currency.ManagedLocation>(storage.ManageLocations),
                    FileExtensions = storage.FileExtensions,
                    BasicSearchProperties = storage.BasicSearchProperties,
                    ImageStoreLocation = storage.ImageStoreLocation
                };
            }
            else return null;
        }

        #endregion
    }

    /// <summary>
    /// A single named statistic. Value is declared as object, so the data contract serializer must
    /// be able to resolve the runtime type of whatever it holds.
    /// </summary>
    [DataContract(Name = "Statistic", Namespace = "http://schemas.datacontract.org/2004/07/Connect.Services")]
    public class Statistic : IDataMemberTranslator
    {
        [DataMember]
        public string Name { get; set; }
        [DataMember]
        public object Value { get; set; }

        #region IDataMemberTranslator Members

        /// <summary>
        /// Name and Value are copied unchanged in both directions, and Value keeps the same object
        /// reference.
        /// </summary>
        public object ToService(object currencyobj)
        {
            Currency.Statistic storage = currencyobj as Currency.Statistic;
            if (storage != null)
                return new Statistic() { Name = storage.Name, Value = storage.Value };
            else return null;
        }

        public object ToCurrency(object serviceobj)
        {
            Statistic storage = serviceobj as Statistic;
            if (storage != null)
                return new Currency.Statistic() { Name = storage.Name, Value = storage.Value };
            else return null;
        }

        #endregion
    }

    [DataContract(Name = "CurrentProcessingEntity", Namespace = "http://schemas.datacontract.org/2004/07/Connect.Services")]
    public class CurrentProcessingEntity : IDataMemberTranslator
    {
        [DataMember]
        public Guid Id { get; set; }
        [DataMember]
        public string EntityClassName { get; set; }
        [DataMember]
        public string Path { get; set; }
        [DataMember]
        public ProcessState ProcessState { get; set; }
        [DataMember]
        public long DeepObjectCount { get; set; }

        #region IDataMemberTranslator Members

        /// <summary>
        /// ProcessState is converted by casting between the two enum types, which maps by numeric
        /// value. Both enums must keep the same underlying number for each state, and an unmatched
        /// number passes through as an unnamed value instead of failing.
        /// </summary>
        public object ToService(object currencyobj)
        {
            Currency.CurrentProcessingEntity storage = currencyobj as Currency.CurrentProcessingEntity;
            if (storage != null)
            {
                return new CurrentProcessingEntity()
                {
                    Id = storage.Id,
                    EntityClassName = storage.EntityClassName,
                    Path = storage.Path,
                    ProcessState = (ProcessState)storage.ProcessState,
                    DeepObjectCount = storage.DeepObjectCount
                };
            }
            else return null;
        }

        /// <summary>
        /// Mirror of ToService with the enum cast reversed; Id, EntityClassName, Path and
        /// DeepObjectCount are copied directly.
        /// </summary>
        public object ToCurrency(object serviceobj)
        {
            CurrentProcessingEntity storage = serviceobj as CurrentProcessingEntity;
            if (storage != null)
            {
                return new Currency.CurrentProcessingEntity()
                {
                    Id = storage.Id,
                    EntityClassName = storage.EntityClassName,
                    Path = storage.Path,
                    ProcessState = (Currency.ProcessState)storage.ProcessState,
                    DeepObjectCount = storage.DeepObjectCount
                };
            }
            else return null;
        }

        #endregion
    }
}
