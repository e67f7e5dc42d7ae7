namespace Connectivity.Request.Runtime.Configuration
{
    using System.Configuration;

    /// <summary>
    /// The Service elements of the RuntimeService section, in the order of the file, keyed by
    /// their Name.
    /// </summary>
    public sealed class RuntimeServiceCollection : ConfigurationElementCollection
    {
        public override ConfigurationElementCollectionType CollectionType
        {
            get { return ConfigurationElementCollectionType.BasicMap; }
        }

        protected override string ElementName
        {
            get { return "Service"; }
        }

        protected override ConfigurationElement CreateNewElement()
        {
            return new RuntimeServiceElement();
        }

        protected override object GetElementKey(ConfigurationElement element)
        {
            return ((RuntimeServiceElement)element).Name;
        }
    }

    /// <summary>
    /// A runtime service: &lt;Service Name="..." Type="class, assembly" Interface="interface, assembly"&gt;
    /// with Property children handed to the class's constructor.
    /// </summary>
    public sealed class RuntimeServiceElement : ConfigurationElement
    {
        [ConfigurationProperty("Name", IsKey = true, IsRequired = true)]
        public string Name
        {
            get { return (string)this["Name"]; }
        }

        [ConfigurationProperty("Type", IsRequired = true)]
        public string Type
        {
            get { return (string)this["Type"]; }
        }

        [ConfigurationProperty("Interface", DefaultValue = "")]
        public string Interface
        {
            get { return (string)this["Interface"]; }
        }

        [ConfigurationProperty("Properties", IsDefaultCollection = true)]
        public RuntimeServicePropertyCollection ServiceProperties
        {
            get { return (RuntimeServicePropertyCollection)this["Properties"]; }
        }
    }

    /// <summary>
    /// The Property elements of a Service element, in the order of the file, keyed by their Name.
    /// </summary>
    public sealed class RuntimeServicePropertyCollection : ConfigurationElementCollection
    {
        public override ConfigurationElementCollectionType CollectionType
        {
            get { return ConfigurationElementCollectionType.BasicMap; }
        }

        protected override string ElementName
        {
            get { return "Property"; }
        }

        public RuntimeServicePropertyElement this[int index]
        {
            get { return (RuntimeServicePropertyElement)BaseGet(index); }
        }

        protected override ConfigurationElement CreateNewElement()
        {
            return new RuntimeServicePropertyElement();
        }

        protected override object GetElementKey(ConfigurationElement element)
        {
            return ((RuntimeServicePropertyElement)element).Name;
        }
    }

    /// <summary>
    /// A name/value pair handed to a service when it is made: &lt;Property Name="..." Value="..." /&gt;.
    /// </summary>
    public sealed class RuntimeServicePropertyElement : ConfigurationElement
    {
        [ConfigurationProperty("Name", IsKey = true, IsRequired = true)]
        public string Name
        {
            get { return (string)this["Name"]; }
        }

        [ConfigurationProperty("Value", DefaultValue = "")]
        public string Value
        {
            get { return (string)this["Value"]; }
        }
    }
}
