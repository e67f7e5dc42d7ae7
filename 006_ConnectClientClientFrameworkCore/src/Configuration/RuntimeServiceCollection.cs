namespace Connect.Client.ClientFramework.Core.Configuration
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
}
