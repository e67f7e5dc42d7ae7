namespace Connect.Client.ProviderFramework.Currency.Objects
{
    using System;
    using System.Xml.Serialization;

    /// <summary>
    /// Type of a provider
    /// </summary>
    [Serializable]
    public class ProviderType
    {
        /// <summary>
        /// Constructs an instance of this object
        /// </summary>
        public ProviderType()
        {
        }

        /// <summary>
        /// Constructs an instance of this class.
        /// </summary>
        /// <param name="type">
        /// Type 
        /// </param>
        public ProviderType(string type)
        {
            // The XML attribute is written from this value. When it is null, XmlSerializer omits
            // the attribute.
            Type = type;
        }

        /// <summary>
        /// Type name of this provider
        /// </summary>
        [XmlAttribute]
        public string Type { get; set; }
    }
}
