using System.Configuration;

using Connectivity.Request.Runtime.Util;

namespace Connectivity.Request.Runtime.Configuration
{
    /// <summary>
    /// Configuration element contains a collection of <see cref="RequestLibraryCollection"/>
    /// used to specify the paths of the libraries in which to search for request classes
    /// </summary>
    public class RequestLibraryConfig : ConfigurationSection
    {
        private const string REQUEST_CONFIGURATION = "Connectivity.Request.Runtime/Request";
        private const string REQUEST_LIBRARY_ELEMENT_NAME = "Libraries";

        /// <summary>
        /// Lazily cached. A missing section or one of another type leaves this null, and the lookup
        /// is then repeated on every access.
        /// </summary>
        private static RequestLibraryConfig m_instance = null;
        /// <summary>
        /// Retrieves the static instance of the <typeref name="RequestLibraryConfig" />
        /// </summary>
        public static RequestLibraryConfig Instance
        {
            get
            {
                if ( m_instance == null )
                {
                    m_instance = ConfigUtil.GetSection(REQUEST_CONFIGURATION) as RequestLibraryConfig;
                }
                return m_instance;
            }
        }

        /// <summary>
        /// IsDefaultCollection lets library entries appear directly inside the section, without a
        /// "Libraries" wrapper element.
        /// </summary>
        [ConfigurationProperty(REQUEST_LIBRARY_ELEMENT_NAME, IsDefaultCollection=true )]
        public RequestLibraryCollection Libraries
        {
            get
            {
                // Reads the "Libraries" collection through the base indexer. The cast relies on
                // the property type declared in the attribute above.
                return (RequestLibraryCollection)base[REQUEST_LIBRARY_ELEMENT_NAME];
            }
        }
    }
}
