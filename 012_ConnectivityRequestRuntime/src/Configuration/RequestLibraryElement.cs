namespace Connectivity.Request.Runtime.Configuration
{
    using System.Configuration;

    /// <summary>
    /// The Library elements of the Request section, in the order of the file, keyed by their
    /// Assembly.
    /// </summary>
    public sealed class RequestLibraryCollection : ConfigurationElementCollection
    {
        public override ConfigurationElementCollectionType CollectionType
        {
            get { return ConfigurationElementCollectionType.BasicMap; }
        }

        protected override string ElementName
        {
            get { return "Library"; }
        }

        protected override ConfigurationElement CreateNewElement()
        {
            return new RequestLibraryElement();
        }

        protected override object GetElementKey(ConfigurationElement element)
        {
            return ((RequestLibraryElement)element).Assembly;
        }
    }

    /// <summary>
    /// A request library: &lt;Library Assembly="assembly name" /&gt;.
    /// </summary>
    public sealed class RequestLibraryElement : ConfigurationElement
    {
        [ConfigurationProperty("Assembly", IsKey = true, IsRequired = true)]
        public string Assembly
        {
            get { return (string)this["Assembly"]; }
        }
    }
}
