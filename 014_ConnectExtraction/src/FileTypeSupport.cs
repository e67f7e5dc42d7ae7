/*
 * Holds the in-memory table of configured file types, keyed by extension, and turns each stored
 * setting into a live extractor. SupportedFileType checks a requested setting against what
 * FileTypeExtractionSettings.Build reports the extractor can do, records the enabled flags and the
 * config date, then instantiates the extractor once. ExtractionConfiguration loads the table from
 * a config store when it is constructed. It answers lookups by exact extension key, and on a
 * change it builds a new SupportedFileType and swaps it into the dictionary; Save then writes
 * every entry back through the store.
 */
using System;
using System.Configuration;
using Connect.Exceptions;
using Connect.Logging;
using System.Collections.Generic;

namespace Connect.Extraction
{
    /// <summary>
    /// One configured extension together with its validated settings and the extractor instance
    /// created for it.
    /// </summary>
    public class SupportedFileType
    {
        /// <summary>
        /// Settings object returned by Build and then mutated by Init; every property below reads
        /// through it.
        /// </summary>
        private FileTypeExtractionSettings m_extractionSettings;
        private IExtractor m_extractor;
        /// <summary>
        /// Supplied by the caller; ExtractionConfiguration.SetFileTypeExtractionSettings passes
        /// DateTime.UtcNow at the moment a setting changes.
        /// </summary>
        private DateTime m_configDateUtc; //The date that this file type configuration was last saved.

        /// <summary>
        /// Same as the public constructor, except that the given instantiator is passed to Build;
        /// the extractor kept in m_extractor is still created in Init by a new
        /// ExtractorRegistrationInstantiator.
        /// </summary>
        private SupportedFileType(string extension, ExtractorRegistration extractorRegistration,
            IExtractorRegistrationInstantiator instantiator,
            bool isEnabled, bool isDeepIndexingEnabled,
            List<string> supportedDeepIndexingObjectSystemNames,
            bool isFullContentsEnabled, DateTime configDateUtc)
        {
            //Try to build the file type extractions settings.
            FileTypeExtractionSettings fileTypeSettings = 
                FileTypeExtractionSettings.Build(extension, extractorRegistration, instantiator);
            // A null result means the extractor does not handle this extension; throwing here
            // means no object is produced for it.
            if (fileTypeSettings == null)
            {
                //The file type is not supported with this extractor.
                throw new ExtractionException(string.Format("File type '{0}' is not supported by extractor '{1}'",
                    extension, extractorRegistration.ExtractorType));
            }

            //Init.
            this.Init(fileTypeSettings, isEnabled, isDeepIndexingEnabled,
                supportedDeepIndexingObjectSystemNames, isFullContentsEnabled, configDateUtc);
        }

        public SupportedFileType(string extension, ExtractorRegistration extractorRegistration,
            bool isEnabled, bool isDeepIndexingEnabled,
            List<string> supportedDeepIndexingObjectSystemNames,
            bool isFullContentsEnabled, DateTime configDateUtc)
        {
            //Try to build the file type extractions settings.
            FileTypeExtractionSettings fileTypeSettings =
                FileTypeExtractionSettings.Build(extension, extractorRegistration);
            if (fileTypeSettings == null)
            {
                //The file type is not supported with this extractor.
                throw new ExtractionException(string.Format("File type '{0}' is not supported by extractor '{1}'",
                    extension, extractorRegistration.ExtractorType));
            }

            //Init.
            this.Init(fileTypeSettings, isEnabled, isDeepIndexingEnabled,
                supportedDeepIndexingObjectSystemNames, isFullContentsEnabled, configDateUtc);
        }

        /// <summary>
        /// Only turns capabilities on, never off: anything not requested keeps the status Build
        /// gave it. For example, with names ["Table"] and Build exposing "Table" and "Column",
        /// Table is enabled and Column keeps its Build value. Any unknown name or an unsupported
        /// capability throws and aborts construction. A null name list throws at the foreach. The
        /// extractor is created last, only after every check has passed.
        /// </summary>
        private void Init(FileTypeExtractionSettings extractionSettings, bool isEnabled,
            bool isDeepIndexingEnabled, List<string>
            supportedDeepIndexingObjectSystemNames, bool isFullContentsEnabled,
            DateTime configDateUtc)
        {
            m_extractionSettings = extractionSettings;
            m_configDateUtc = configDateUtc;
            // Overwrites whatever Enabled value Build produced.
            m_extractionSettings.Enabled = isEnabled;

            //DeepIndexing Object Types.
            foreach (string deepIndexObjectSystemName in supportedDeepIndexingObjectSystemNames)
            {
                // A name is accepted only if it is already a key of the dictionary that Build
                // filled for this extractor.
                if (!m_extractionSettings.DeepIndexObjectTypeExtractionStatusesBySystemName.ContainsKey(deepIndexObjectSystemName))
                {
                    throw new ExtractionException(string.Format(
                        "'{0}' SupportedFileType configuration includes DeepIndexing Object '{1}' not supported by Extractor '{2}'.",
                        m_extractionSettings.FileExtension, deepIndexObjectSystemName, m_extractionSettings.ExtractorRegistration.ExtractorType));
                }
                m_extractionSettings.DeepIndexObjectTypeExtractionStatusesBySystemName[deepIndexObjectSystemName].Enabled = true;
            }

            //DeepIndexing.
            if (isDeepIndexingEnabled)
            {
                // If isDeepIndexingEnabled is false, this block is skipped and the status stays as
                // Build set it; if it is true, any status other than Unsupported is raised to
                // Enabled.
                if (m_extractionSettings.DeepIndexStatus == FileTypeExtractionSettings.IndexingCapabilityStatus.Unsupported)
                {
                    throw new ExtractionException(string.Format(
                        "'{0}' SupportedFileType configuration enables DeepIndexing though it is not supported by Extractor '{1}'.",
                        m_extractionSettings.FileExtension, m_extractionSettings.ExtractorRegistration.ExtractorType));
                }
                m_extractionSettings.DeepIndexStatus = FileTypeExtractionSettings.IndexingCapabilityStatus.Enabled;
            }

            //FullContents.
            if (isFullContentsEnabled)
            {
                // Same rule as deep indexing: Unsupported rejects the request, and any other
                // status becomes Enabled.
                if (m_extractionSettings.FullContentsStatus == FileTypeExtractionSettings.IndexingCapabilityStatus.Unsupported)
                {
                    throw new ExtractionException(string.Format(
                        "'{0}' SupportedFileType configuration enables FullTextIndexing though it is not supported by Extractor '{1}'.",
                        m_extractionSettings.FileExtension, m_extractionSettings.ExtractorRegistration.ExtractorType));
                }
                m_extractionSettings.FullContentsStatus = FileTypeExtractionSettings.IndexingCapabilityStatus.Enabled;
            }

            //Create extractor.
            m_extractor = new ExtractorRegistrationInstantiator().Instantiate(m_extractionSettings.ExtractorRegistration);
        }

        public string Extension
        {
            get
            {
                return m_extractionSettings.FileExtension;
            }
        }

        public IExtractor Extractor
        {
            get
            {
                return m_extractor;
            }
        }

        public bool IsEnabled
        {
            get
            {
                return m_extractionSettings.Enabled;
            }
        }

        /// <summary>
        /// True only for the Enabled status; every other status, including Unsupported, reads as
        /// false.
        /// </summary>
        public bool IsDeepIndexingEnabled
        {
            get
            {
                if (m_extractionSettings.DeepIndexStatus != FileTypeExtractionSettings.IndexingCapabilityStatus.Enabled)
                {
                    return false;
                }
                return true;
            }
        }

        public bool IsFullContentsEnabled
        {
            get
            {
                if (m_extractionSettings.FullContentsStatus != FileTypeExtractionSettings.IndexingCapabilityStatus.Enabled)
                {
                    return false;
                }
                return true;
            }
        }

        /// <summary>
        /// Returns the live settings object held by this entry, so changes made through it alter
        /// the configured state without any new validation.
        /// </summary>
        public FileTypeExtractionSettings FileTypeExtractionSettings
        {
            get
            {
                return m_extractionSettings;
            }
        }

        public DateTime ConfigDateUtc
        {
            get
            {
                return m_configDateUtc;
            }
        }
    }

    /// <summary>
    /// Serves extraction lookups from the dictionary filled by the config store; changes affect
    /// memory only until Save is called.
    /// </summary>
    public class ExtractionConfiguration : IExtractionConfiguration
    {
        private ISupportedFileTypeConfigStore m_supportedFileTypeConfigStore;

        private Dictionary<string, SupportedFileType> m_supportedFileTypeByExtension;

        public ExtractionConfiguration(ISupportedFileTypeConfigStore supportedFileTypeConfigStore)
        {
            m_supportedFileTypeConfigStore = supportedFileTypeConfigStore;
            // The store is read once, here; later changes to the stored configuration are not
            // picked up by this instance.
            m_supportedFileTypeByExtension = m_supportedFileTypeConfigStore.ReadConfig();
        }

        /// <summary>
        /// Exact key lookup: no dot trimming or case change is done here, so callers must pass the
        /// key in its stored form.
        /// </summary>
        public bool IsSupportedFileType(string fileExtension)
        {
            return m_supportedFileTypeByExtension.ContainsKey(fileExtension);
        }

        /// <summary>
        /// A new BasicExtractor is returned on every call, not a cached one.
        /// </summary>
        public IExtractor GetBasicExtractor()
        {
            return new BasicExtractor();
        }

        /// <summary>
        /// An unknown extension throws ExtractionException rather than returning null.
        /// </summary>
        public IExtractor GetExtractor(string fileExtension)
        {
            if (!m_supportedFileTypeByExtension.ContainsKey(fileExtension))
            {
                throw new ExtractionException(string.Format("'{0}' is not a supported file type.", fileExtension));
            }

            return m_supportedFileTypeByExtension[fileExtension].Extractor;
        }

        public FileTypeExtractionSettings GetFileTypeExtractionSettings(string fileExtension)
        {
            if (!m_supportedFileTypeByExtension.ContainsKey(fileExtension))
            {
                throw new ExtractionException(string.Format("'{0}' is not a supported file type.", fileExtension));
            }
            return m_supportedFileTypeByExtension[fileExtension].FileTypeExtractionSettings;
        }

        /// <summary>
        /// The array is a new snapshot, but its elements are the live settings objects of each
        /// entry.
        /// </summary>
        public FileTypeExtractionSettings[] GetAllFileTypeExtractionSettings()
        {
            List<FileTypeExtractionSettings> settings = new List<FileTypeExtractionSettings>();
            foreach (SupportedFileType supportedFileType in m_supportedFileTypeByExtension.Values)
            {
                settings.Add(supportedFileType.FileTypeExtractionSettings);
            }
            return settings.ToArray();
        }

        /// <summary>
        /// Writes the whole table, not just changed entries, from a copy of the values taken under
        /// the lock; RemoveFileType and the write in SetFileTypeExtractionSettings take the same
        /// lock, while the read methods do not.
        /// </summary>
        public void Save()
        {
            //Thread safe save.
            lock (m_supportedFileTypeByExtension)
            {
                m_supportedFileTypeConfigStore.SaveConfig(
                    new List<SupportedFileType>(m_supportedFileTypeByExtension.Values));
            }
        }

        /// <summary>
        /// Removing an extension that is not present does nothing; the change is not persisted
        /// until Save runs.
        /// </summary>
        public void RemoveFileType(string fileExtension)
        {
            //Thread safe remove.
            lock (m_supportedFileTypeByExtension)
            {
                if (m_supportedFileTypeByExtension.ContainsKey(fileExtension))
                {
                    m_supportedFileTypeByExtension.Remove(fileExtension);
                }
            }
        }

        /// <summary>
        /// When the incoming settings compare equal with == to the stored ones, nothing is rebuilt
        /// and the entry's config date stays unchanged.
        /// </summary>
        public void SetFileTypeExtractionSettings(FileTypeExtractionSettings settings)
        {
            //Simplify negative case where the setting already exists and hasn't changed.
            if (m_supportedFileTypeByExtension.ContainsKey(settings.FileExtension))
            {
                SupportedFileType existingSupportedFileType = m_supportedFileTypeByExtension[settings.FileExtension];
                if (existingSupportedFileType.FileTypeExtractionSettings == settings)
                {
                    return;
                }
            }

            //New or modified setting to be added.
            DateTime utcNow = DateTime.UtcNow;

            // Collects the names of the enabled deep-index object types, so the new
            // SupportedFileType re-checks each of them against the extractor.
            List<string> enabledDeepIndexObjectSystemNames = new List<string>();
            foreach (string systemName in settings.DeepIndexObjectTypeExtractionStatusesBySystemName.Keys)
            {
                if (settings.DeepIndexObjectTypeExtractionStatusesBySystemName[systemName].Enabled)
                {
                    enabledDeepIndexObjectSystemNames.Add(systemName);
                }
            }

            // Built outside the lock and before the swap, so a validation failure throws
            // ExtractionException and leaves the existing entry in place; building it also
            // instantiates the extractor.
            SupportedFileType newSupportedFileType = new SupportedFileType(
                settings.FileExtension, settings.ExtractorRegistration,
                settings.Enabled,
                (settings.DeepIndexStatus == FileTypeExtractionSettings.IndexingCapabilityStatus.Enabled),
                enabledDeepIndexObjectSystemNames,
                (settings.FullContentsStatus == FileTypeExtractionSettings.IndexingCapabilityStatus.Enabled),
                utcNow);

            //Thread safe set.
            lock (m_supportedFileTypeByExtension)
            {
                // An existing key is replaced; a new key is added.
                if (m_supportedFileTypeByExtension.ContainsKey(settings.FileExtension))
                {
                    m_supportedFileTypeByExtension[settings.FileExtension] = newSupportedFileType;
                }
                else
                {
                    m_supportedFileTypeByExtension.Add(settings.FileExtension, newSupportedFileType);
                }
            }
        }

        /// <summary>
        /// Returns a new dictionary with the same keys as the table, each mapped to the UTC date
        /// its entry was configured.
        /// </summary>
        public Dictionary<string, DateTime> GetAllFileTypeConfigurationDates()
        {
            Dictionary<string, DateTime> allFileTypeConfigurationDates = new Dictionary<string, DateTime>();
            foreach (string fileExtension in m_supportedFileTypeByExtension.Keys)
            {
                allFileTypeConfigurationDates[fileExtension] = 
                    m_supportedFileTypeByExtension[fileExtension].ConfigDateUtc;
            }
            return allFileTypeConfigurationDates;
        }
    }

    /// <summary>
    /// Reads the "Connect/Extraction" section of the application configuration, which supplies the
    /// path of the supported-file-type store.
    /// </summary>
    internal class ExtractionConfig : ConfigurationSection
    {
        #region Singleton interface
        /// <summary>
        /// Resolved once, during type initialization; the `as` cast leaves Instance null when the
        /// section is missing or has another type.
        /// </summary>
        private static ExtractionConfig m_instance =
            ConfigurationManager.GetSection(EXTRACTION_CONFIGURATION) as ExtractionConfig;

        public static ExtractionConfig Instance
        {
            get
            {
                return m_instance;
            }
        }
        #endregion

        /// <remarks>
        /// This tag is the key to were in the configuration file the configuration of the indexing service
        /// will be. 
        /// </remarks>
        private const string EXTRACTION_CONFIGURATION = "Connect/Extraction";

        /// <summary>
        /// Defines the required elements.
        /// </summary>
        private const string SUPPORTED_FILE_TYPES_STORE_ELEMENT_NAME = "SupportedFileTypesConfigStore";

        #region Configuration Properties

        [ConfigurationProperty(SUPPORTED_FILE_TYPES_STORE_ELEMENT_NAME, IsDefaultCollection = true)]
        public SupportedFileTypesConfigStoreElement SupportedFileTypesConfigStore
        {
            get { return (SupportedFileTypesConfigStoreElement)base[SUPPORTED_FILE_TYPES_STORE_ELEMENT_NAME]; }
        }

        #endregion Configuration Properties
    }

    internal class SupportedFileTypesConfigStoreElement : ConfigurationElement
    {
        private const string PATH_ATTRIBUTE_NAME = "Path";

        /// <summary>
        /// Required, so loading a section without this attribute fails with a configuration error.
        /// </summary>
        [ConfigurationProperty(PATH_ATTRIBUTE_NAME, IsRequired = true)]
        public string Path
        {
            get { return (string)base[PATH_ATTRIBUTE_NAME]; }
            set { base[PATH_ATTRIBUTE_NAME] = value.ToString(); }
        }
    }

    /// <summary>
    /// Raised for unsupported extensions and for settings that ask for capabilities the extractor
    /// does not offer.
    /// </summary>
    public class ExtractionException : Exception
    {
        public ExtractionException(string message) : base(message)
        {
        }
    }
}
