/*
 * Typed view of a configuration section that holds a required default version and a collection of
 * supported service versions, each element pairing a required Version with a required Class name.
 * Instance loads the section through ConfigUtil.GetSection and caches it. A missing or differently
 * typed section leaves the cache null, so the lookup runs again on the next access.
 */
using System.Configuration;
using Connectivity.Request.Runtime.Util;

namespace Connect.Client.Service.Configuration
{
    internal class ContentServers : ConfigurationSection
    {
        private const string CONTENT_EXPLORER_CONFIGURATION = "Servers/Autodesk.ContentServer";
        private const string SERVICE_ELEMENT_NAME = "SupportedServers";
        private const string DEFAULT_ELEMENT_NAME = "DefaultVersion";

        private static ContentServers m_instance;

        public static ContentServers Instance
        {
            get
            {
                if (m_instance == null)
                {
                    m_instance = ConfigUtil.GetSection(CONTENT_EXPLORER_CONFIGURATION) as ContentServers;
                }
                return m_instance;
            }
        }

        /// <summary>
        /// IsRequired makes loading the section fail with a ConfigurationErrorsException when the
        /// attribute is absent.
        /// </summary>
        [ConfigurationProperty(DEFAULT_ELEMENT_NAME, IsRequired = true)]
        public string DefaultVersion
        {
            get
            {
                return (string)base[DEFAULT_ELEMENT_NAME];
            }
            set
            {
                base[DEFAULT_ELEMENT_NAME] = value;
            }
        }

        /// <summary>
        /// IsDefaultCollection lets the entries sit directly inside the section element, with no
        /// wrapping SupportedServers element.
        /// </summary>
        [ConfigurationProperty(SERVICE_ELEMENT_NAME, IsDefaultCollection = true)]
        public SupportedServiceVersionCollection SupportedServers
        {
            get
            {
                return (SupportedServiceVersionCollection)base[SERVICE_ELEMENT_NAME];
            }
        }
    }

    /// <summary>
    /// One supported service entry; both attributes are required, so an entry missing either one
    /// fails when the configuration loads.
    /// </summary>
    public sealed class ServiceVersionElement : ConfigurationElement
    {
        private const string SERVICE_VERSION = "Version";
        private const string SERVICE_CLASS = "Class";

        [ConfigurationProperty(SERVICE_VERSION, IsRequired = true)]
        public string ServiceVersion
        {
            get
            {
                return (string)base[SERVICE_VERSION];
            }
            set
            {
                base[SERVICE_VERSION] = value;
            }
        }

        [ConfigurationProperty(SERVICE_CLASS, IsRequired = true)]
        public string Class
        {
            get
            {
                return (string)base[SERVICE_CLASS];
            }
            set
            {
                base[SERVICE_CLASS] = value;
            }
        }
    }
}
