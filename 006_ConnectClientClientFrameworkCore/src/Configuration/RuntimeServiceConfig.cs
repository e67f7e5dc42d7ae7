/*
 * Exposes the "Connect.Runtime/RuntimeService" configuration section as a lazily loaded singleton
 * whose default collection lists the configured runtime services.
 */
using System.Configuration;
using Connect.Client.ClientFramework.Core.Utilities;
using System;

namespace Connect.Client.ClientFramework.Core.Configuration
{
    public class RuntimeServiceConfig : ConfigurationSection
    {

        #region Private members
        private const String RUNTIME_SERVICE_CONFIGURATION = "Connect.Runtime/RuntimeService";
        private const String RUNTIME_SERVICE_ELEMENT_NAME = "Services";
        private static RuntimeServiceConfig m_instance;
        #endregion


        #region Construction
        public static RuntimeServiceConfig Instance
        {
            get
            {
                if (m_instance == null)
                {
                    // If the section is missing or of another type, the as cast yields null and
                    // the lookup repeats on the next access.
                    m_instance = ConfigUtil.GetSection(RUNTIME_SERVICE_CONFIGURATION) as RuntimeServiceConfig;
                }
                return m_instance;
            }
        }
        #endregion

        #region Public Properties
        /// <summary>
        /// IsDefaultCollection lets service elements sit directly inside the section instead of
        /// under a "Services" element.
        /// </summary>
        [ConfigurationProperty(RUNTIME_SERVICE_ELEMENT_NAME, IsDefaultCollection = true)]
        public RuntimeServiceCollection Services
        {
            get
            {
                return (RuntimeServiceCollection)base[RUNTIME_SERVICE_ELEMENT_NAME];
            }
        }
        #endregion

    }
}
