using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using System.Xml.XPath;
using Connect.Logging;

namespace Connect.Extraction
{
    /// <summary>
    /// This registry provides a list of all registered extractors and gives the
    /// ability to add extractors. This in turn allows provider developers to include
    /// new extractors without having to alter files that have already been installed.
    /// </summary>
    /// <remarks>
    /// This registry provides support for multiple files registering multiple extractors.
    /// </remarks>
    public class ExtractorRegistry : IExtractorRegistry
    {
        /// <summary>
        /// Directory scanned for "*.extractor" registration files; it defaults to the application
        /// base directory.
        /// </summary>
        private string m_directoryPath;
        private ILogger m_logger;

        private static string TYPE_XPATH = "//extractor/type";
        private static string INITIALIZATION_DATA_XPATH = "//extractor/initializationData";

        public ExtractorRegistry()
        {
            m_directoryPath = AppDomain.CurrentDomain.BaseDirectory;
        }
        /// <summary>
        /// The logger is optional; without it, registration read errors are dropped silently.
        /// </summary>
        public ExtractorRegistry(ILogger logger) : this()
        {
            m_logger = logger;
        }

        public ExtractorRegistry(string path)
        {
            m_directoryPath = path;
        }

        public ExtractorRegistry(string path, ILogger logger)
        {
            m_directoryPath = path;
            m_logger = logger;
        }

        /// <summary>
        /// Files are read again on every call, so new registrations show up with no restart.
        /// </summary>
        public List<ExtractorRegistration> GetAllRegsiteredExtractors()
        {
            List<ExtractorRegistration> extractorRegistrations = new List<ExtractorRegistration>();

            // Locks on the registry instance, which also blocks any outside code locking the same
            // object.
            lock (this)
            {
                foreach (string filePath in Directory.GetFiles(m_directoryPath, "*.extractor"))
                {
                    try
                    {
                        // A bad file is skipped and logged rather than failing the scan, so the
                        // list may be shorter than the number of files.
                        extractorRegistrations.Add(ReadExtractorRegistration(filePath));
                    }
                    catch (Exception e)
                    {
                        if (m_logger != null)
                        {
                            m_logger.Error(string.Format("Error reading extractor registration from {0}", filePath), e);
                        }
                    }
                }
            }

            return extractorRegistrations;
        }

        private ExtractorRegistration ReadExtractorRegistration(string fileName)
        {
            //Create navigator on registration file.
            XPathDocument doc;
            XmlReaderSettings readerSettings = new XmlReaderSettings();
            // DTDs are prohibited and external resolution is disabled, so a registration file
            // cannot pull in external entities.
            readerSettings.DtdProcessing = DtdProcessing.Prohibit;
            readerSettings.XmlResolver = null;
            using (XmlReader reader = XmlReader.Create(fileName, readerSettings))
            {
                doc = new XPathDocument(reader);
            }
            XPathNavigator nav = doc.CreateNavigator();

            //Read type XML node.
            XPathNavigator typeNode = nav.SelectSingleNode(TYPE_XPATH);
            // A missing type element makes typeNode null; the resulting exception is logged by the
            // caller and the file skipped.
            string typeStr = typeNode.Value;

            //Read initialization data XML node.
            XPathNavigator initDataNode = nav.SelectSingleNode(INITIALIZATION_DATA_XPATH);
            string initDataStr = string.Empty;
            if (initDataNode != null)
            {
                initDataStr = initDataNode.Value;
            }

            ExtractorRegistration extractorRegistration = new ExtractorRegistration();
            // An unresolvable name throws, so the caller logs it and skips the file; a bare type
            // name resolves only in the calling assembly or mscorlib.
            extractorRegistration.ExtractorType = Type.GetType(typeStr, true);
            extractorRegistration.InitializationData = initDataStr;
            return extractorRegistration;
        }
    }

    public class ExtractorRegistration
    {
        /// <summary>
        /// The type of the registered extractor.
        /// </summary>
        public Type ExtractorType
        {
            get;
            set;
        }

        /// <summary>
        /// The registered initialization data for the extractor
        /// build based on the above type.
        /// </summary>
        public string InitializationData
        {
            get;
            set;
        }
    }

    public class ExtractorRegistrationInstantiator : IExtractorRegistrationInstantiator
    {
        public IExtractor Instantiate(ExtractorRegistration extractorRegistration)
        {
            // The type needs a public parameterless constructor and must implement IExtractor, or
            // the cast throws.
            IExtractor extractor = (IExtractor) Activator.CreateInstance(extractorRegistration.ExtractorType);

            // Initialize is skipped when no initialization data is given, so extractors must cope
            // with never being initialized.
            if (!string.IsNullOrEmpty(extractorRegistration.InitializationData))
            {
                extractor.Initialize(extractorRegistration.InitializationData);
            }

            return extractor;
        }
    }
}
