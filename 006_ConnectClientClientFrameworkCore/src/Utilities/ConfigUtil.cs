/*
 * Holds one process-wide configuration in static fields, opened from the executable's own config
 * or from a named file. Until SetConfigurationFile runs, section lookups use the default
 * application configuration.
 */
using System;
using System.Configuration;

namespace Connect.Client.ClientFramework.Core.Utilities
{
    public class ConfigUtil
    {
        static string m_configFile = string.Empty;
        static System.Configuration.Configuration m_config = null;
        public static void SetConfigurationFile(string configFile)
        {
            // Cleared first, so if opening throws, no configuration from an earlier call remains.
            m_config = null;
            m_configFile = configFile;
            if (String.IsNullOrEmpty(m_configFile))
            {

                m_config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
                // Records the path actually opened, so GetConfigurationFile reports a real file
                // rather than the empty input.
                m_configFile = m_config.FilePath;
            }
            else
            {
                ExeConfigurationFileMap ecfm = new ExeConfigurationFileMap();
                ecfm.ExeConfigFilename = m_configFile;
                m_config = ConfigurationManager.OpenMappedExeConfiguration(ecfm, ConfigurationUserLevel.None);
            }
        }

        public static string GetConfigurationFile { get { return m_configFile; } }
        public static System.Configuration.Configuration GetConfiguration { get { return m_config; } }


        public static object GetSection(string sectionName)
        {
            object os = null;
            // Null means SetConfigurationFile has not run or did not finish.
            if (m_config == null)
            {
                os = ConfigurationManager.GetSection(sectionName);
            }
            else
            {
                os = m_config.GetSection(sectionName);
            }
            return os;
        }

        public static string GetApplicationSettingEXEWins(string appSettingKey)
        {
            string appSetting = null;

            appSetting = ConfigurationManager.AppSettings[appSettingKey];

            // The chosen file is read only when the default app settings lack the key; any value
            // found there, even an empty one, wins.
            if (appSetting == null)
            {
                if (GetConfiguration != null)
                {
                    KeyValueConfigurationCollection control = m_config.AppSettings.Settings;
                    KeyValueConfigurationElement applicationSetting = control[appSettingKey];
                    if (applicationSetting != null)
                    {
                        appSetting = applicationSetting.Value;
                    }
                }
            }
            return appSetting;
        }
    }
}
