using System.Configuration;

using Connectivity.Request.Runtime.Util;

namespace Connectivity.Request.Runtime.Configuration
{
    /// <summary>
    /// Configuration element contains a collection of <see cref="RuntimeServiceCollection"/>
    /// used to specify the runtime services
    /// </summary>
    public class RuntimeServiceConfig : ConfigurationSection
    {
        private const string RUNTIME_SERVICE_CONFIGURATION = "Connectivity.Request.Runtime/RuntimeService";
        private const string RUNTIME_SERVICE_ELEMENT_NAME = "Services";

        /// <summary>
        /// Lazily cached. A missing section or one of another type leaves this null, and the lookup
        /// is then repeated on every access.
        /// </summary>
        private static RuntimeServiceConfig m_instance = null;
        /// <summary>
        /// Retrieves the static instance of the <typeref name="RuntimeServiceConfig" />
        /// </summary>
        public static RuntimeServiceConfig Instance
        {
            get
            {
                if ( m_instance == null )
                {
                    m_instance = ConfigUtil.GetSection(RUNTIME_SERVICE_CONFIGURATION) as RuntimeServiceConfig;
                }
                return m_instance;
            }
        }

        /// <summary>
        /// IsDefaultCollection lets service entries appear directly inside the section, without a
        /// "Services" wrapper element.
        /// </summary>
        [ConfigurationProperty(RUNTIME_SERVICE_ELEMENT_NAME, IsDefaultCollection=true )]
        public RuntimeServiceCollection Services
        {
            get
            {
                // Reads the "Services" collection through the base indexer. The cast relies on the
                // property type declared in the attribute above.
                return (RuntimeServiceCollection)base[RUNTIME_SERVICE_ELEMENT_NAME];
            }
        }
    }
}
