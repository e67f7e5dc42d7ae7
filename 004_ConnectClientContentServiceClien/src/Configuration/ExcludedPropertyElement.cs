/*
 * Describes one entry in the properties-dialog exclusion list. Its PropertyDefID attribute is
 * required, so a section entry without it fails when the configuration is loaded.
 */
using System.Configuration;

namespace Connect.Client.ContentServiceClient.Configuration
{
    public sealed class ExcludedPropertyElement : ConfigurationElement
    {
        private const string EXCLUDED_PROPERTY_DEF_ID = "PropertyDefID";

        [ConfigurationProperty(EXCLUDED_PROPERTY_DEF_ID, IsRequired = true)]
        public string PropertyDefID
        {
            get { return (string)this[EXCLUDED_PROPERTY_DEF_ID]; }
            set { this[EXCLUDED_PROPERTY_DEF_ID] = value;}
        }
}
}
