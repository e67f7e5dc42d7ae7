/*
 * Declares the contracts of the extraction layer. An extractor reads one file type and reports its
 * signature and the extensions it serves. A registry lists the extractor registrations, and an
 * instantiator turns a registration into an extractor. The configuration maps file extensions to
 * extractors and their settings, and it can change, remove and save them. A config store reads the
 * supported file types keyed by name and saves them back as a list.
 */
using System;
using System.Collections.Generic;

namespace Connect.Extraction
{
    /// <summary>
    /// Reads one file type: its signature, the extensions it serves, and a file's data, deep
    /// objects and full contents.
    /// </summary>
    public interface IExtractor
    {
        void Initialize(string initializationData);
        ExtractorSignature GetSignature();
        FileData GetFileData(string filePath);
        DeepIndexObjectData[] GetDeepIndexObjectData(string filePath, DeepIndexObjectType[] typesToInclude);
        string[] GetFullContents(string filePath);
        FileExtensionConfig[] GetFileExtensionConfigs(string[] fileExtensions);
    }

    public interface IExtractorRegistry
    {
        List<ExtractorRegistration> GetAllRegsiteredExtractors();
    }

    public interface IExtractorRegistrationInstantiator
    {
        IExtractor Instantiate(ExtractorRegistration extractorRegistration);
    }

    /// <summary>
    /// The supported file types by upper-case extension without a dot.
    /// </summary>
    public interface IExtractionConfiguration
    {
        bool IsSupportedFileType(string fileExtension);
        IExtractor GetBasicExtractor();
        IExtractor GetExtractor(string fileExtension);
        FileTypeExtractionSettings GetFileTypeExtractionSettings(string fileExtension);
        FileTypeExtractionSettings[] GetAllFileTypeExtractionSettings();
        Dictionary<string, DateTime> GetAllFileTypeConfigurationDates();
        void SetFileTypeExtractionSettings(FileTypeExtractionSettings settings);
        void RemoveFileType(string fileExtension);
        void Save();
    }

    public interface ISupportedFileTypeConfigStore
    {
        Dictionary<string, SupportedFileType> ReadConfig();
        void SaveConfig(List<SupportedFileType> supportedFileTypes);
    }
}
