/*
 * Builds and holds the indexing settings for one file extension from what an extractor reports.
 * Build normalizes the extension and asks the extractor for its config. The resulting settings
 * start with everything switched off: the file type and each object type are disabled, and each
 * capability is Disabled when supported or Unsupported when not. Object-type statuses live in a
 * dictionary keyed by system name; the array property reads from that dictionary and replaces it
 * wholesale.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Connect.Extraction
{
	public class FileTypeExtractionSettings
	{
		/// <summary>
		/// Enabled is zero, so a status left at its default value reads as Enabled.
		/// </summary>
		public enum IndexingCapabilityStatus
		{
			Enabled = 0,
			Disabled,
			Unsupported
		}

		public string FileExtension { get; set; }
		public string FriendlyName { get; set; }

		public ExtractorSignature ExtractorSignature { get; set; }
		public ExtractorRegistration ExtractorRegistration { get; set; }

		public bool Enabled { get; set; }

		public IndexingCapabilityStatus DeepIndexStatus { get; set; }
		public DeepIndexObjectTypeExtractionStatus[] DeepIndexObjectTypeExtractionStatuses
		{
			// Builds a new array on each call, in the dictionary's enumeration order rather than
			// the order the statuses were set in.
			get { return DeepIndexObjectTypeExtractionStatusesBySystemName.Values.ToArray(); }
			set
			{
				// Setting discards all earlier entries, and a null array leaves the map empty. A
				// repeated or null system name makes Add throw.
				DeepIndexObjectTypeExtractionStatusesBySystemName = new Dictionary<string, DeepIndexObjectTypeExtractionStatus>();
				if (value != null)
				{
					foreach (DeepIndexObjectTypeExtractionStatus objectTypeStatus in value)
					{
						DeepIndexObjectTypeExtractionStatusesBySystemName.Add(objectTypeStatus.SystemName, objectTypeStatus);
					}
				}
			}
		}
		internal Dictionary<string, DeepIndexObjectTypeExtractionStatus> DeepIndexObjectTypeExtractionStatusesBySystemName { get; private set; }

		public IndexingCapabilityStatus FullContentsStatus { get; set; }

		public FileTypeExtractionSettings()
		{
			// Starts empty so that the array getter works before anything is set.
			DeepIndexObjectTypeExtractionStatusesBySystemName = new Dictionary<string, DeepIndexObjectTypeExtractionStatus>();
		}

		public static FileTypeExtractionSettings Build(string fileExtension, ExtractorRegistration extractorRegistration)
		{
			return Build(fileExtension, extractorRegistration, new ExtractorRegistrationInstantiator());
		}

		public static FileTypeExtractionSettings Build(string fileExtension, ExtractorRegistration extractorRegistration, IExtractorRegistrationInstantiator instantiator)
		{
			// Normalizes the extension: for example, ".docx" becomes "DOCX", and every leading dot
			// is removed.
			fileExtension = fileExtension.TrimStart('.').ToUpper();
			IExtractor extractor = instantiator.Instantiate(extractorRegistration);

			FileExtensionConfig[] fileExtensionConfigs = extractor.GetFileExtensionConfigs(new[] { fileExtension });
			// With no usable config for this extension there are no settings, so callers must
			// handle a null result.
			if (fileExtensionConfigs == null || fileExtensionConfigs.Length == 0 || fileExtensionConfigs[0] == null)
			{
				return null;
			}

			FileExtensionConfig config = fileExtensionConfigs[0];
			FileTypeExtractionSettings fileTypeExtractionSettings = new FileTypeExtractionSettings();
			fileTypeExtractionSettings.FileExtension = fileExtension;
			fileTypeExtractionSettings.ExtractorRegistration = extractorRegistration;
			fileTypeExtractionSettings.FriendlyName = config.FriendlyName;
			fileTypeExtractionSettings.Enabled = false;
			fileTypeExtractionSettings.DeepIndexStatus = (config.SupportsDeepIndexing
															  ? IndexingCapabilityStatus.Disabled
															  : IndexingCapabilityStatus.Unsupported);
			fileTypeExtractionSettings.DeepIndexObjectTypeExtractionStatusesBySystemName = new Dictionary<string, DeepIndexObjectTypeExtractionStatus>();
			// config.DeepIndexObjectTypes must be non-null here, and a repeated system name makes
			// Add throw.
			foreach (DeepIndexObjectType deepIndexObjectType in config.DeepIndexObjectTypes)
			{
				fileTypeExtractionSettings.DeepIndexObjectTypeExtractionStatusesBySystemName.Add(deepIndexObjectType.SystemName, new DeepIndexObjectTypeExtractionStatus
				{
					SystemName = deepIndexObjectType.SystemName,
					FriendlyName = deepIndexObjectType.FriendlyName,
					Category = deepIndexObjectType.CategoryName,
					Icons = deepIndexObjectType.Icons,
					IsContainer = deepIndexObjectType.IsContainer,
					Enabled = false
				});
			}
			fileTypeExtractionSettings.FullContentsStatus = (config.SupportsFullContents
																 ? IndexingCapabilityStatus.Disabled
																 : IndexingCapabilityStatus.Unsupported);
			// The signature comes from the same extractor instance that supplied the config.
			fileTypeExtractionSettings.ExtractorSignature = extractor.GetSignature();
			return fileTypeExtractionSettings;
		}
	}
}
