using System.Configuration;

namespace Connect.Client.Service.Configuration
{
    /// <summary>
    /// The supported service versions of the ContentServers section, one
    /// ServiceVersionElement per version, keyed by version.
    /// </summary>
    public sealed class SupportedServiceVersionCollection : ConfigurationElementCollection
    {
        protected override ConfigurationElement CreateNewElement()
        {
            return new ServiceVersionElement();
        }

        protected override object GetElementKey(ConfigurationElement element)
        {
            return ((ServiceVersionElement)element).ServiceVersion;
        }
    }
}
