/*
 * Exposes the configuration section at "ClientProvider/Autodesk.ContentService", holding the
 * excluded-property list for the properties dialog and the watched-folder list. Instance loads the
 * section lazily through ConfigUtil and caches it.
 */
using System.Configuration;

using Connectivity.Request.Runtime.Util;

namespace Connect.Client.ContentServiceClient.Configuration
{
    public class ContentServiceConfig : ConfigurationSection
    {
        #region constants

        private const string CONTENT_EXPLORER_CONFIGURATION = "ClientProvider/Autodesk.ContentService";
        private const string PROP_DLG_EXCLUDED_PROPERTIES_ELEMENT_NAME = "PropertiesDialogExcludedProperties";
        private const string WATCHED_FOLDERS_ELEMENT_NAME = "WatchedFolders";

        #endregion

        private static ContentServiceConfig m_instance;

        public static ContentServiceConfig Instance
        {
            get
            {
                if (m_instance == null)
                {
                    // If the section is absent or of another type, the `as` cast yields null.
                    // Nothing is cached in that case, so the next access tries again.
                    m_instance = ConfigUtil.GetSection(CONTENT_EXPLORER_CONFIGURATION) as ContentServiceConfig;
                }
                return m_instance;
            }
        }

        /// <summary>
        /// Because this is the default collection, its entries can sit directly inside the section
        /// element without a wrapping element.
        /// </summary>
        [ConfigurationProperty(PROP_DLG_EXCLUDED_PROPERTIES_ELEMENT_NAME, IsDefaultCollection = true)]
        public ExcludedPropertyCollection ExcludedProperties
        {
            get { return (ExcludedPropertyCollection)base[PROP_DLG_EXCLUDED_PROPERTIES_ELEMENT_NAME]; }
        }

        [ConfigurationProperty(WATCHED_FOLDERS_ELEMENT_NAME)]
        public WatchedFolderConfigurationCollection WatchedFolders
        {
            get { return (WatchedFolderConfigurationCollection) base[WATCHED_FOLDERS_ELEMENT_NAME]; }
        }
    }
}
