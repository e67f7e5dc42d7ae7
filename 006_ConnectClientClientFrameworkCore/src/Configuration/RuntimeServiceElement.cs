namespace Connect.Client.ClientFramework.Core.Configuration
{
    using System;
    using System.Configuration;

    /// <summary>
    /// The Service Element represents a runtime Service configuration.
    /// </summary>
    public sealed class RuntimeServiceElement : ConfigurationElement
    {
        /// <summary>
        /// These keys must match the names in the ConfigurationProperty attributes below, because
        /// the indexer looks properties up by them.
        /// </summary>
        private const string SERVICE_NAME = "Name";
        private const string TYPE_NAME = "Type";       
        private const string INTERFACE_NAME = "Interface";
        private const string PROPERTIES_NAME = "Properties";

        /// <summary>
        /// Gets or sets the name of the Service.
        /// This is the name used to reference service.
        /// </summary>
        [ConfigurationProperty("Name", IsKey = true, IsRequired = true)]
        public string Name
        {
            // The key and required, so configuration loading fails when Name is absent.
            get { return (string)this[SERVICE_NAME]; }
            set { this[SERVICE_NAME] = value; }
        }

        /// <summary>
        /// Gets or sets the type of the Service.
        /// This is the assembly-qualified name of the concrete
        /// class that this service represents.  This is also the
        /// implementation type for this service, and is the class that will be instantiated.
        /// </summary>
        [ConfigurationProperty("Type", IsRequired = true)]
        public string Type
        {
            // Kept as a string; nothing here resolves or loads the type.
            get { return (string)this[TYPE_NAME]; }
            set { this[TYPE_NAME] = value; }
        }
       
        /// <summary>
        /// Gets or sets the interface type of the Service.
        /// This is the assembly-qualified name of the interface contract
        /// that this service represents.
        /// </summary>
        [ConfigurationProperty("Interface", IsRequired = true)]
        public string Interface
        {
            get { return (string)this[INTERFACE_NAME]; }
            set { this[INTERFACE_NAME] = value; }
        }

        /// <summary>
        /// The name/value pairs for the service.
        /// </summary>
        [ConfigurationProperty("Properties", IsDefaultCollection = true)]
        public RuntimeServicePropertyCollection ServiceProperties
        {
            // Read-only; as the default collection, its entries sit directly inside the service
            // element without a wrapping Properties element.
            get { return (RuntimeServicePropertyCollection)this[PROPERTIES_NAME]; }
        }
    }
}
