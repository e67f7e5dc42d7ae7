/*
 * Two configuration collections are keyed for lookup: excluded properties by PropertyDefID, and
 * watched folders by their required Path attribute. The configuration system calls
 * CreateNewElement for each element it reads and GetElementKey to index it.
 */
using System.Configuration;

namespace Connect.Client.ContentServiceClient.Configuration
{
    /// <summary>
    /// The properties the properties dialog leaves out, by their PropertyDefID.
    /// </summary>
    public sealed class ExcludedPropertyCollection : ConfigurationElementCollection
    {
        protected override ConfigurationElement CreateNewElement()
        {
            return new ExcludedPropertyElement();
        }

        protected override object GetElementKey(ConfigurationElement element)
        {
            return ((ExcludedPropertyElement)element).PropertyDefID;
        }

        public bool ContainsKey(string propertyDefId)
        {
            // BaseGet by key returns null when no element has that key, so an unknown ID gives
            // false.
            return BaseGet(propertyDefId) != null;
        }
    }

    /// <summary>
    /// The watched folders of the configuration, each by its path.
    /// </summary>
    public sealed class WatchedFolderConfigurationCollection : ConfigurationElementCollection
    {
        sealed class WatchedFolderElement : ConfigurationElement
        {
            /// <summary>
            /// IsKey makes Path the element's identity, and IsRequired makes an element without a
            /// Path fail to load.
            /// </summary>
            [ConfigurationProperty("Path", IsRequired = true, IsKey = true)]
            public string Path
            {
                get { return (string)this["Path"]; }
            }
        }

        protected override ConfigurationElement CreateNewElement()
        {
            return new WatchedFolderElement();
        }

        protected override object GetElementKey(ConfigurationElement element)
        {
            return ((WatchedFolderElement)element).Path;
        }
    }
}
