// Stand-in for the content server (README, "Stand-ins"): the operations over the index of the
// managed locations (ContentIndex: search, folders, statistics, queued jobs) and the file types'
// extraction settings, which are part 014's settings store (SupportedFileTypes.xml): a setting
// names its extractor by type name. A change of the file types indexes the locations again.
using System;
using System.Linq;
using Connect.Extraction;
using Connect.Service.Contracts.R2013;
using Conversion = Connect.Service.Contracts.R2012.EntityClassConversionConstants;
using Settings = Connect.Extraction.FileTypeExtractionSettings;
using WireSettings = Connect.Service.Contracts.R2013.FileTypeExtractionSettings;

namespace ContentService
{
    public partial class ClientContentService
    {
        private ContentIndex Index
        {
            get { return m_server.Index; }
        }

        public SearchResults Search(Query query)
        {
            return Call("Search", () => Index.Search(Required(query, "query"), m_server.PageSize));
        }

        public SearchResults InternalSearch(Query query)
        {
            return Call("InternalSearch", () => Index.Search(Required(query, "query"), m_server.PageSize));
        }

        public Folder[] GetChildFolders(string path)
        {
            return Call("GetChildFolders", () => Index.ChildFolders(Required(path, "path")));
        }

        public System.Guid GetManagedFolderId(string path)
        {
            return Call("GetManagedFolderId", () => Index.IdOf(path, Conversion.CLASSNAME_FOLDER));
        }

        public System.Guid GetManagedFileId(string path)
        {
            return Call("GetManagedFileId", () => Index.IdOf(path, Conversion.CLASSNAME_FILE));
        }

        public Statistic[] GetStatistics()
        {
            return Call("GetStatistics", () => Index.Statistics(Store.Locations.Length));
        }

        public Statistics GetStatisticsByPath(string folderpath)
        {
            return Call("GetStatisticsByPath", () => Index.FolderStatistics(Index.IdOf(folderpath, Conversion.CLASSNAME_FOLDER)));
        }

        public Statistics GetStatisticsById(System.Guid folderid)
        {
            return Call("GetStatisticsById", () => Index.FolderStatistics(folderid));
        }

        public int GetQueuedObjectJobCount()
        {
            return Call("GetQueuedObjectJobCount", () => Index.QueuedJobCount);
        }

        public WireSettings[] GetCurrentFileTypeExtractionSettings()
        {
            return Call("GetCurrentFileTypeExtractionSettings", () => m_server.Extraction.GetAllFileTypeExtractionSettings().Select(ToWire).ToArray());
        }

        public WireSettings[] GetAllFileTypeExtractionSettingsByExtension(string fileExtension)
        {
            return Call("GetAvailableFileTypeExtractionSettingsByExtension", () =>
                m_server.Extraction.GetFileTypeExtractionSettingsFromRegisteredExtractorsByExtension(Required(fileExtension, "fileExtension")).Select(ToWire).ToArray());
        }

        public void SetFileTypeExtractionSettings(WireSettings settings)
        {
            Call("SetFileTypeExtractionSettings", () =>
            {
                m_server.Extraction.SetFileTypeExtractionSettings(FromWire(Required(settings, "settings")));
                m_server.Reindex();
            });
        }

        public void RemoveFileType(string fileExtension)
        {
            Call("RemoveFileType", () =>
            {
                m_server.Extraction.RemoveFileType(Required(fileExtension, "fileExtension"));
                m_server.Reindex();
            });
        }

        /// <summary>Only a client on this machine may change the file types.</summary>
        public bool CanEditFileTypeExtractionSettings()
        {
            return Call("CanEditFileTypeExtractionSettings", () => Connect.Utilities.OperationContext.IsLocalRequest);
        }

        private static T Required<T>(T value, string name) where T : class
        {
            if (value == null || (value as string) == string.Empty)
                throw ServiceFaults.Create(ServiceFaults.ValueMissing, name);
            return value;
        }

        private static WireSettings ToWire(Settings s)
        {
            return new WireSettings
            {
                FileExtension = s.FileExtension,
                FriendlyName = s.FriendlyName,
                ExtractorRegistration = new Connect.Service.Contracts.R2013.ExtractorRegistration { ExtractorTypeName = s.ExtractorRegistration.ExtractorType.AssemblyQualifiedName, InitializationData = s.ExtractorRegistration.InitializationData },
                ExtractorSignature = new Connect.Service.Contracts.R2013.ExtractorSignature { Name = s.ExtractorSignature.Name, FriendlyName = s.ExtractorSignature.FriendlyName, Version = s.ExtractorSignature.Version },
                Enabled = s.Enabled,
                DeepIndexStatus = (WireSettings.IndexingCapabilityStatus)s.DeepIndexStatus,
                DeepIndexObjectTypeExtractionStatuses = s.DeepIndexObjectTypeExtractionStatuses.Select(o => new Connect.Service.Contracts.R2013.DeepIndexObjectTypeExtractionStatus
                {
                    SystemName = o.SystemName, FriendlyName = o.FriendlyName, Category = o.Category, IsContainer = o.IsContainer, Enabled = o.Enabled
                }).ToArray(),
                FullContentsStatus = (WireSettings.IndexingCapabilityStatus)s.FullContentsStatus
            };
        }

        /// <summary>The extractor by its type name; of the deep-index object types, the enabled ones.</summary>
        private static Settings FromWire(WireSettings s)
        {
            Connect.Service.Contracts.R2013.ExtractorRegistration registration = Required(s.ExtractorRegistration, "ExtractorRegistration");
            return new Settings
            {
                FileExtension = Required(s.FileExtension, "FileExtension"),
                FriendlyName = s.FriendlyName,
                ExtractorRegistration = new Connect.Extraction.ExtractorRegistration { ExtractorType = Type.GetType(Required(registration.ExtractorTypeName, "ExtractorTypeName"), true), InitializationData = registration.InitializationData },
                Enabled = s.Enabled,
                DeepIndexStatus = (Settings.IndexingCapabilityStatus)s.DeepIndexStatus,
                DeepIndexObjectTypeExtractionStatuses = (s.DeepIndexObjectTypeExtractionStatuses ?? new Connect.Service.Contracts.R2013.DeepIndexObjectTypeExtractionStatus[0]).Where(o => o.Enabled)
                    .Select(o => new Connect.Extraction.DeepIndexObjectTypeExtractionStatus { SystemName = o.SystemName, FriendlyName = o.FriendlyName, Category = o.Category, IsContainer = o.IsContainer, Enabled = true }).ToArray(),
                FullContentsStatus = (Settings.IndexingCapabilityStatus)s.FullContentsStatus
            };
        }
    }
}
