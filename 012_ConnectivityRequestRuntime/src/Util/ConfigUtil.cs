namespace Connectivity.Request.Runtime.Util
{
    using System.Configuration;
    using System.IO;

    /// <summary>
    /// The configuration utility that can manipulate the configuration files to provide different values
    /// different 'instance' behavior.
    /// </summary>
    public class ConfigUtil
    {
        private static string m_configFile = string.Empty;

        private static Configuration m_config = null;

        /// <summary>
        /// Sets the configuration file.
        /// </summary>
        /// <param name="configFile">The configuration file.</param>
        public static void SetConfigurationFile(string configFile)
        {
            // The old configuration is cleared first, so if the file is missing GetSection and
            // GetApplicationSetting go back to ConfigurationManager.
            m_config = null;

            m_configFile = configFile;

            if (string.IsNullOrEmpty(m_configFile))
            {
                // An empty or null path means the executable's own configuration, and its file
                // path is stored.
                m_config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
                m_configFile = m_config.FilePath;
            }
            else if (!File.Exists(m_configFile))
            {
                // The exception message is the missing path, and m_configFile keeps that path
                // after the throw.
                throw new FileNotFoundException(m_configFile);
            }
            else
            {
                ExeConfigurationFileMap fileMap = new ExeConfigurationFileMap();
                fileMap.ExeConfigFilename = m_configFile;

                m_config = ConfigurationManager.OpenMappedExeConfiguration(fileMap, ConfigurationUserLevel.None);
            }
        }

        /// <summary>
        /// Gets the configuration file.
        /// </summary>
        public static string GetConfigurationFile
        {
            get { return m_configFile; }
        }

        /// <summary>
        /// Gets the configuration.
        /// </summary>
        public static Configuration GetConfiguration
        {
            get { return m_config; }
        }

        /// <summary>
        /// Gets the section.
        /// </summary>
        /// <param name="sectionName">Name of the section.</param>
        /// <returns></returns>
        public static object GetSection(string sectionName)
        {
            object section = null;

            // With no configuration set, sections come from the default ConfigurationManager.
            if (m_config == null)
            {
                section = ConfigurationManager.GetSection(sectionName);
            }
            else
            {
                section = m_config.GetSection(sectionName);
            }

            return section;
        }

        /// <summary>
        /// Gets the application setting.
        /// </summary>
        /// <param name="appSettingKey">The app setting key.</param>
        /// <returns></returns>
        public static string GetApplicationSetting(string appSettingKey)
        {
            string appSetting = null;

            if (m_config != null)
            {
                KeyValueConfigurationCollection appSettings = m_config.AppSettings.Settings;
                KeyValueConfigurationElement element = appSettings[appSettingKey];

                // A key that is missing in the chosen file gives null.
                if (element != null)
                {
                    appSetting = element.Value;
                }
            }
            else
            {
                appSetting = ConfigurationManager.AppSettings[appSettingKey];
            }

            return appSetting;
        }

        /// <summary>
        /// Gets the application setting exe wins.
        /// </summary>
        /// <param name="appSettingKey">The app setting key.</param>
        /// <returns></returns>
        public static string GetApplicationSettingExeWins(string appSettingKey)
        {
            // Check if an exe has been loaded
            string appSetting = ConfigurationManager.AppSettings[appSettingKey];
            // A non-empty value in the executable's own configuration wins; empty or missing
            // values fall back to the chosen file.
            if (!string.IsNullOrEmpty(appSetting))
            {
                return appSetting;
            }

            return GetApplicationSetting(appSettingKey);
        }
    }
}
