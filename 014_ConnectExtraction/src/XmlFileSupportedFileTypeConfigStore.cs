/*
 * Loads and saves the supported file types as an XML file through XmlSerializer, mapping between
 * nested serializable config classes and SupportedFileType objects. If the file is missing,
 * ReadConfig first tries to restore it by copying SupportedFileTypes.xml from the application's
 * base directory. It then deserializes the file and turns each item into a SupportedFileType keyed
 * by extension. SaveConfig deletes the current file and writes nothing for an empty list.
 * Otherwise it serializes each type with only its enabled deep-index object types. Each config
 * date is stored as a fixed-format, invariant-culture string.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using Connect.Logging;

namespace Connect.Extraction
{
	public class XmlFileSupportedFileTypeConfigStore : ISupportedFileTypeConfigStore
	{
		[Serializable]
		[XmlRoot("SupportedFileTypes")]
		public class SupportedFileTypesConfig
		{
			/// <summary>
			/// XmlElement puts each item as a repeated SupportedFileType element directly under the
			/// root, with no wrapping list element.
			/// </summary>
			[XmlElement("SupportedFileType")]
			public List<SupportedFileTypeConfig> Items { get; set; }
		}

		[Serializable]
		[XmlType("SupportedFileType")]
		public class SupportedFileTypeConfig
		{
			/// <summary>
			/// The format keeps only whole seconds, so any sub-second part is lost on save, and the
			/// string carries no time-zone marker.
			/// </summary>
			private static string CONFIG_DATE_FORMAT = "yyyy-MM-dd HH:mm:ss";

			[XmlAttribute]
			public string Extension { get; set; }
			[XmlAttribute]
			public bool Enabled { get; set; }
			[XmlAttribute("ConfigDateUtc")]
			public string ConfigDateUtcAsStr { get; set; }
			/// <summary>
			/// DateTime.MinValue here means both "not parsed yet" and "no date".
			/// </summary>
			private DateTime m_configDateUTC;
			[XmlIgnore]
			public DateTime ConfigDateUtc
			{
				get
				{
					// The string is parsed lazily on read. A missing or malformed string (such as
					// "abc") leaves MinValue, so it is parsed again on every later read.
					if (DateTime.Compare(m_configDateUTC, DateTime.MinValue) == 0)
					{
						if (String.IsNullOrEmpty(ConfigDateUtcAsStr))
						{
							m_configDateUTC = DateTime.MinValue;
						}
						else if (!DateTime.TryParseExact(ConfigDateUtcAsStr, CONFIG_DATE_FORMAT, CultureInfo.InvariantCulture,  DateTimeStyles.None , out m_configDateUTC))
						{
							m_configDateUTC = DateTime.MinValue;
						}
					}
					return m_configDateUTC;
				}
				set
				{
					m_configDateUTC = value;
					// Keeps the serialized string in step, so the next save writes the new date.
					ConfigDateUtcAsStr = m_configDateUTC.ToString(CONFIG_DATE_FORMAT, CultureInfo.InvariantCulture);
				}
			}
			public ExtractorConfig Extractor { get; set; }
			public DeepIndexConfig DeepIndexing { get; set; }
			public FullContentsConfig FullTextIndexing { get; set; }
		}

		[Serializable]
		public class ExtractorConfig
		{
			[XmlAttribute]
			public string Type { get; set; }
			[XmlAttribute]
			public string InitializationData { get; set; }
		}

		[Serializable]
		public class DeepIndexConfig
		{
			[XmlAttribute]
			public bool Enabled { get; set; }
			/// <summary>
			/// Because DeepIndexObjectConfig has XmlType("Object"), each entry is written as an
			/// Object element inside an Objects element.
			/// </summary>
			public DeepIndexObjectConfig[] Objects { get; set; }
		}

		[Serializable]
		[XmlType("Object")]
		public class DeepIndexObjectConfig
		{
			[XmlAttribute]
			public string SystemName { get; set; }
		}

		[Serializable]
		public class FullContentsConfig
		{
			[XmlAttribute]
			public bool Enabled { get; set; }
		}

		private string m_filePath;

		public XmlFileSupportedFileTypeConfigStore(string filePath)
		{
			m_filePath = filePath;
		}

		public Dictionary<string, SupportedFileType> ReadConfig()
		{
			Dictionary<string, SupportedFileType> fileTypeConfigs = new Dictionary<string, SupportedFileType>();

			XmlSerializer xmlSerializer = new XmlSerializer(typeof(SupportedFileTypesConfig));
			SupportedFileTypesConfig supportedFileTypesConfig = null;

			// If the configured file is missing, it is restored from the copy beside the
			// application. A failed copy is only logged, so reading goes on.
			if (!File.Exists(m_filePath))
			{
				string softwareSidePath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SupportedFileTypes.xml");
				Logger.Warn(string.Format("SupportedFileTypes configuration file not found at configured location '{0}'. Attempting to copy from installed location '{1}'.", m_filePath, softwareSidePath));
				try
				{
					File.Copy(softwareSidePath, m_filePath, true);
				}
				catch (Exception e)
				{
					Logger.Error("Error copying the SupportedFileTypes configuration file from the installed path", e);
				}
			}

			// This is checked again because the copy above may have failed, in which case the
			// result is an empty dictionary.
			if (File.Exists(m_filePath))
			{
				using (FileStream stream = File.OpenRead(m_filePath))
				{
					// Deserialization errors are not caught here and reach the caller.
					supportedFileTypesConfig = (SupportedFileTypesConfig)xmlSerializer.Deserialize(stream);
				}
			}
			else
			{
				Logger.Error(string.Format("No SupportedFileTypes configuration file found at configured location '{0}'. Without configuration no file types will be indexed by the service.", m_filePath));
			}
			if (supportedFileTypesConfig != null)
			{
				foreach (SupportedFileTypeConfig supportedFileTypeConfig in supportedFileTypesConfig.Items)
				{
					ExtractorRegistration extractorRegistration = new ExtractorRegistration
					                                              	{
					                                              		ExtractorType = Type.GetType(supportedFileTypeConfig.Extractor.Type),
					                                              		InitializationData = supportedFileTypeConfig.Extractor.InitializationData
					                                              	};

					List<string> deepIndexObjects = new List<string>();
					// The Objects element may be absent, but the Extractor, DeepIndexing and
					// FullTextIndexing elements are dereferenced unchecked.
					if (supportedFileTypeConfig.DeepIndexing.Objects != null)
					{
						foreach (DeepIndexObjectConfig deepIndexObjectConfig in supportedFileTypeConfig.DeepIndexing.Objects)
						{
							deepIndexObjects.Add(deepIndexObjectConfig.SystemName);
						}
					}

					// Add throws on a repeated extension. Keys are case-sensitive, so "pdf" and
					// "PDF" count as different entries.
					fileTypeConfigs.Add(supportedFileTypeConfig.Extension, new SupportedFileType(supportedFileTypeConfig.Extension, extractorRegistration,
																								 supportedFileTypeConfig.Enabled,
					                                                                             supportedFileTypeConfig.DeepIndexing.Enabled,
					                                                                             deepIndexObjects,
					                                                                             supportedFileTypeConfig.FullTextIndexing.Enabled,
																                                 supportedFileTypeConfig.ConfigDateUtc));
				}
			}

			return fileTypeConfigs;
		}

		public void SaveConfig(List<SupportedFileType> supportedFileTypes)
		{
			if (File.Exists(m_filePath))
			{
				// The old file is removed first, so an empty list leaves no file, and the next
				// ReadConfig will try to copy the installed file again.
				File.Delete(m_filePath);
			}
			if (supportedFileTypes.Count == 0)
			{
				return;
			}

			var supportedFileTypesConfigItems = new List<SupportedFileTypeConfig>();
			foreach (SupportedFileType supportedFileType in supportedFileTypes)
			{
				var deepIndexObjectConfigs = new List<DeepIndexObjectConfig>();
				// Only the enabled object types are written, as reading enables each one listed.
				foreach (DeepIndexObjectTypeExtractionStatus status in supportedFileType.FileTypeExtractionSettings.DeepIndexObjectTypeExtractionStatuses)
				{
					if (status.Enabled)
						deepIndexObjectConfigs.Add(new DeepIndexObjectConfig{ SystemName = status.SystemName });
				}
				// The extractor type is stored by assembly-qualified name so that Type.GetType in
				// ReadConfig can resolve it.
				supportedFileTypesConfigItems.Add(new SupportedFileTypeConfig
				                                  {
				                                  	Extension = supportedFileType.Extension,
				                                  	Enabled = supportedFileType.IsEnabled,
                                                    ConfigDateUtc = supportedFileType.ConfigDateUtc,
				                                  	Extractor = new ExtractorConfig
				                                  	            {
				                                  	            	Type = supportedFileType.FileTypeExtractionSettings.ExtractorRegistration.ExtractorType.AssemblyQualifiedName,
				                                  	            	InitializationData = supportedFileType.FileTypeExtractionSettings.ExtractorRegistration.InitializationData
				                                  	            },
				                                  	DeepIndexing = new DeepIndexConfig
				                                  	               {
				                                  	               	Enabled = supportedFileType.IsDeepIndexingEnabled,
				                                  	               	Objects = deepIndexObjectConfigs.ToArray()
				                                  	               },
				                                  	FullTextIndexing = new FullContentsConfig
				                                  	                   {
				                                  	                   	Enabled = supportedFileType.IsFullContentsEnabled
				                                  	                   }
				                                  });
			}

			SupportedFileTypesConfig	supportedFileTypesConfig = new SupportedFileTypesConfig{
				Items = supportedFileTypesConfigItems
			};

			// Creates the target folder if needed, so the first save into a new location does not
			// fail.
			if (!Directory.Exists(Path.GetDirectoryName(m_filePath)))
			{
				Directory.CreateDirectory(Path.GetDirectoryName(m_filePath));
			}
			XmlSerializer xmlSerializer = new XmlSerializer(typeof(SupportedFileTypesConfig));
			// File.OpenWrite does not truncate an existing file. The earlier delete is what keeps
			// leftover bytes from a longer old file out of the new one.
			using (FileStream stream = File.OpenWrite(m_filePath))
			{
				xmlSerializer.Serialize(stream, supportedFileTypesConfig);
			}
		}
	}
}
