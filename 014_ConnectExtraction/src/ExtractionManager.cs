using System;
using System.Collections.Generic;
using Connect.Logging;
using Connect.Utilities;
using System.IO;

namespace Connect.Extraction
{
    /// <summary>
    /// Extension arguments may carry a leading dot and any case; the implementation normalizes them
    /// before lookup.
    /// </summary>
    public interface IExtractionManager
    {
        /// <summary>
        /// Build and return a Placeholder for this file based on information from the OS.
        /// This can be used as a quick, very vague placeholder before more detailed extraction
        /// can be performed.
        /// </summary>
        /// <param name="filePath"></param>
        /// <returns></returns>
        FileDataPackage ExtractPlaceholder(string filePath);

        /// <summary>
        /// Extracts FileData for the file at the given <paramref name="filePath"/> into a package. 
        /// </summary>
        /// <param name="filePath"></param>
        /// <returns></returns>
        FileDataPackage ExtractFileData(string filePath);

        /// <summary>
        /// Extracts deep index object data for the given file.
        /// </summary>
        /// <param name="filePath"></param>
        /// <returns></returns>
        DeepIndexObjectDataPackage[] ExtractDeepIndexObjects(string filePath);

        /// <summary>
        /// Extracts the full contents of the given file.
        /// </summary>
        /// <param name="filePath"></param>
        /// <returns></returns>
        string[] ExtractFullContents(string filePath);

        /// <summary>
        /// Do we support extraction for files of this type.
        /// </summary>
        /// <param name="fileExtension"></param>
        /// <returns></returns>
        bool IsFileTypeEnabled(string fileExtension);

        /// <summary>
        /// Do we support deep indexing for files of this type.
        /// </summary>
        /// <param name="fileExtension"></param>
        /// <returns></returns>
        bool IsFileTypeDeepIndexingEnabled(string fileExtension);

        /// <summary>
        /// Do we support full contents extraction for files of this type.
        /// </summary>
        /// <param name="fileExtension"></param>
        /// <returns></returns>
        bool IsFileTypeFullContentsEnabled(string fileExtension);

        /// <summary>
        /// Get the extraction settings for the given file extension.
        /// </summary>
        /// <param name="fileExtension"></param>
        /// <returns></returns>
        FileTypeExtractionSettings GetFileTypeExtractionSettings(string fileExtension);

        /// <summary>
        /// Gets all a FileTypeExtractionSettings for all file types handled by registered extractors.
        /// </summary>
        /// <param name="fileExtension"></param>
        /// <returns></returns>
        FileTypeExtractionSettings[] GetFileTypeExtractionSettingsFromRegisteredExtractorsByExtension(string fileExtension);

        /// <summary>
        /// Get the extraction settings for the entire extraction configuration.
        /// </summary>
        /// <returns></returns>
        FileTypeExtractionSettings[] GetAllFileTypeExtractionSettings();

        /// <summary>
        /// Gets the date the file type was configured (if possible) for all configured
        /// file types.
        /// </summary>
        /// <returns></returns>
        Dictionary<string, DateTime> GetAllFileTypeConfigurationDates();

        /// <summary>
        /// Get the name of the extractor that can extract properties from the given file extension.
        /// </summary>
        /// <param name="fileExtension"></param>
        /// <returns></returns>
        string GetFileTypePropertyProviderId(string fileExtension);

        /// <summary>
        /// Sets the file type extraction settings for a give file.
        /// </summary>
        /// <param name="settings"></param>
        void SetFileTypeExtractionSettings(FileTypeExtractionSettings settings);

        /// <summary>
        /// Remove a file type.
        /// </summary>
        /// <param name="fileExtension"></param>
        void RemoveFileType(string fileExtension);
    }

    public class ExtractionManager : IExtractionManager
    {
        private IExtractionConfiguration m_extractionConfig;
        private IExtractorRegistry m_extractorRegistry;

        internal ExtractionManager(IExtractionConfiguration extractionConfig, IExtractorRegistry extractorRegistry)
        {
            m_extractionConfig = extractionConfig;
            m_extractorRegistry = extractorRegistry;
        }

        private IExtractor GetExtractor(string extension)
        {
            // Upper-cases again; callers have already trimmed the leading dot.
            return m_extractionConfig.GetExtractor(extension.ToUpper());
        }

        private FileDataPackage PopulateFileDataPackage(FileData fd)
        {
            //Populate package.
            FileDataPackage fdp = new FileDataPackage(fd);

            FileInfo fileInfo = new FileInfo(fdp.Path);
            fdp.Name = fileInfo.Name;
            fdp.DirectoryName = fileInfo.DirectoryName;
            fdp.DateCreated = fileInfo.CreationTimeUtc;
            fdp.DateModified = fileInfo.LastWriteTimeUtc;
            // FileInfo reports a placeholder date for missing files instead of throwing, but
            // Length would throw, so size is set to zero.
            if (!fileInfo.Exists)
            {
                fdp.FileSize = 0;
            }
            else
            {
                fdp.FileSize = fileInfo.Length;
            }

            return fdp;
        }

        public FileDataPackage ExtractPlaceholder(string filePath)
        {
            // Works for any extension because the basic extractor does not check whether the type
            // is configured.
            FileData fd = m_extractionConfig.GetBasicExtractor().GetFileData(filePath);
            return PopulateFileDataPackage(fd);
        }

        public FileDataPackage ExtractFileData(string filePath)
        {
            // Path.GetExtension returns the dot, for example ".TXT" from "a.TXT"; the check and
            // lookup below strip it.
            string extOnFile = Path.GetExtension(filePath);

            //Check file type.
            if (!this.IsFileTypeEnabled(extOnFile))
            {
                throw new ExtractionException(string.Format("Files of type '{0}' are not supported for extraction",
                    extOnFile));
            }

            //Extract data for file.
            FileData fd = this.GetExtractor(extOnFile.TrimStart('.').ToUpper()).GetFileData(filePath);

            //Populate package.
            return PopulateFileDataPackage(fd);
        }

        public DeepIndexObjectDataPackage[] ExtractDeepIndexObjects(string filePath)
        {
            string extOnFile = Path.GetExtension(filePath);

            //Check file type.
            if (!this.IsFileTypeDeepIndexingEnabled(extOnFile))
            {
                throw new ExtractionException(string.Format("Files of type '{0}' are not supported for deep indexing",
                    extOnFile));
            }

            //Extract data for file.
            DeepIndexObjectData[] dioData = this.GetExtractor(extOnFile.TrimStart('.').ToUpper())
                .GetDeepIndexObjectData(filePath, null);

            //Prepare file for packaging.
            FileInfo fileInfo = new FileInfo(filePath);

            //Populate package.
            List<DeepIndexObjectDataPackage> packageObjects = new List<DeepIndexObjectDataPackage>();
            // Throws if the extractor returns null instead of an empty array.
            foreach (DeepIndexObjectData dio in dioData)
            {
                DeepIndexObjectDataPackage dioPackageObject = new DeepIndexObjectDataPackage(dio);
                dioPackageObject.Filename = fileInfo.Name;
                dioPackageObject.DirectoryName = fileInfo.DirectoryName;
                dioPackageObject.DateCreated = fileInfo.CreationTimeUtc;
                dioPackageObject.DateModified = fileInfo.LastWriteTimeUtc;
                packageObjects.Add(dioPackageObject);
            }

            return packageObjects.ToArray();
        }

        public string[] ExtractFullContents(string filePath)
        {
            string extOnFile = Path.GetExtension(filePath);

            //Check file type.
            if (!this.IsFileTypeFullContentsEnabled(extOnFile))
            {
                throw new ExtractionException(string.Format("Files of type '{0}' are not supported for full contents extraction",
                    extOnFile));
            }

            return this.GetExtractor(extOnFile.TrimStart('.').ToUpper()).GetFullContents(filePath);
        }

        public bool IsFileTypeEnabled(string fileExtension)
        {
            fileExtension = fileExtension.TrimStart('.');
            return m_extractionConfig.IsSupportedFileType(fileExtension.ToUpper())
                && m_extractionConfig.GetFileTypeExtractionSettings(fileExtension.ToUpper()).Enabled;
        }

        public bool IsFileTypeDeepIndexingEnabled(string fileExtension)
        {
            fileExtension = fileExtension.TrimStart('.');
            return m_extractionConfig.IsSupportedFileType(fileExtension.ToUpper()) &&
                    m_extractionConfig.GetFileTypeExtractionSettings(fileExtension.ToUpper()).DeepIndexStatus ==
                    FileTypeExtractionSettings.IndexingCapabilityStatus.Enabled;
        }

        public bool IsFileTypeFullContentsEnabled(string fileExtension)
        {
            fileExtension = fileExtension.TrimStart('.');
            return m_extractionConfig.IsSupportedFileType(fileExtension.ToUpper()) &&
                    m_extractionConfig.GetFileTypeExtractionSettings(fileExtension.ToUpper()).FullContentsStatus ==
                    FileTypeExtractionSettings.IndexingCapabilityStatus.Enabled;
        }

        public FileTypeExtractionSettings GetFileTypeExtractionSettings(string fileExtension)
        {
            fileExtension = fileExtension.TrimStart('.');
            return m_extractionConfig.GetFileTypeExtractionSettings(fileExtension.ToUpper());
        }

        public FileTypeExtractionSettings[] GetAllFileTypeExtractionSettings()
        {
            return m_extractionConfig.GetAllFileTypeExtractionSettings();
        }

        public Dictionary<string, DateTime> GetAllFileTypeConfigurationDates()
        {
            return m_extractionConfig.GetAllFileTypeConfigurationDates();
        }

        public FileTypeExtractionSettings[] GetFileTypeExtractionSettingsFromRegisteredExtractorsByExtension(string fileExtension)
        {
            // Normalized before the check, so "..Txt" and "TXT" are treated alike.
            fileExtension = fileExtension.TrimStart('.').ToUpper();

            //Verify that the file extension doesn't contain invalid characters.
            if (fileExtension.IndexOfAny(Path.GetInvalidFileNameChars(), 0) >= 0)
            {
                throw new Exceptions.IndexingServiceException(
                    Exceptions.IndexingServiceError.ConfigurationError_InvalidFileType,
                    fileExtension);
            }

            //Build list of possible settings.
            List<FileTypeExtractionSettings> possibleFileTypeExtractionSettings =
                new List<FileTypeExtractionSettings>();

            //If the current configuration already provides this file type put it at the top of 
            //our list of possibilities.
            FileTypeExtractionSettings currentFileTypeExtractionSettings = null;
            // A disabled configured type is not put first, and it is then not used to filter out
            // its own extractor below.
            if (this.IsFileTypeEnabled(fileExtension))
            {
                currentFileTypeExtractionSettings = this.GetFileTypeExtractionSettings(fileExtension);
                possibleFileTypeExtractionSettings.Add(currentFileTypeExtractionSettings);
            }

            //Iterate through extractor registrations and add to the list the extractors
            //that provide a different service for this file type.
            foreach (ExtractorRegistration extractorRegistration in m_extractorRegistry.GetAllRegsiteredExtractors())
            {
                FileTypeExtractionSettings possibility =
                    FileTypeExtractionSettings.Build(fileExtension, extractorRegistration);
                if (null != possibility)
                {
                    // Entries whose signature equals the current one are skipped so the current
                    // choice is not listed twice. The comparison uses the ExtractorSignature
                    // equality operator.
                    if (currentFileTypeExtractionSettings == null ||
                        (currentFileTypeExtractionSettings != null &&
                        possibility.ExtractorSignature != currentFileTypeExtractionSettings.ExtractorSignature))
                    {
                        possibleFileTypeExtractionSettings.Add(possibility);
                    }
                }
            }

            return possibleFileTypeExtractionSettings.ToArray();
        }

        public string GetFileTypePropertyProviderId(string fileExtension)
        {
            FileTypeExtractionSettings extractionSettings = this.GetFileTypeExtractionSettings(fileExtension);
            return extractionSettings.ExtractorSignature.Name;
        }

        /// <summary>
        /// The caller's settings object is changed in place to the normalized extension before
        /// being stored.
        /// </summary>
        public void SetFileTypeExtractionSettings(FileTypeExtractionSettings settings)
        {
            //Ensure the given file type has no leading . and is in uppercase.
            settings.FileExtension = settings.FileExtension.TrimStart('.').ToUpper();

            m_extractionConfig.SetFileTypeExtractionSettings(settings);
            // Every change is written to the store at once.
            m_extractionConfig.Save();
        }

        public void RemoveFileType(string fileExtension)
        {
            //Ensure the given file type has no leading . and is in uppercase.
            fileExtension = fileExtension.TrimStart('.').ToUpper();

            m_extractionConfig.RemoveFileType(fileExtension);
            m_extractionConfig.Save();
        }
    }

    /// <summary>
    /// Lazily built process-wide singleton. The null check has no lock, so concurrent first calls
    /// can each build a manager.
    /// </summary>
    public class ExtractionManagerFactory
    {
        private static ExtractionManager m_extractionManager = null;

        public static ExtractionManager GetExtractionManager()
        {
            if (m_extractionManager == null)
            {
                m_extractionManager = Create();
            }

            return m_extractionManager;
        }

        private static ExtractionManager Create()
        {
            //Supported file type config store used by this manager.
            string supportedFileTypeConfigStorePath = ExtractionConfig.Instance.SupportedFileTypesConfigStore.Path;

            ISupportedFileTypeConfigStore newSupportedFileTypeConfigStore =
                new XmlFileSupportedFileTypeConfigStore(supportedFileTypeConfigStorePath);
            IExtractionConfiguration newExtractionConfiguration = new ExtractionConfiguration(newSupportedFileTypeConfigStore);
            IExtractorRegistry newExtractorRegistry = new ExtractorRegistry(new LoggerImpl());
            return new ExtractionManager(newExtractionConfiguration, newExtractorRegistry);
        }
    }
}
