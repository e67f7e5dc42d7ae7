namespace Connect.Client.ProviderFramework.Currency.Objects
{
    using System;
    using System.ComponentModel;
    using System.Xml.Serialization;

    /// <summary>
    /// Defines a provider
    /// </summary>
    [Serializable]
    public class ProviderDefinition
    {
        /// <summary>
        /// Constructs an instance of this object
        /// </summary>
        public ProviderDefinition()
        {
            // Must stay in step with [DefaultValue(true)]. XmlSerializer omits the attribute when
            // it is true, and a document without it then keeps this constructor value.
            MultiInstance = true;
        }

        /// <summary>
        /// Constructs an instance of this class.
        /// </summary>
        /// <param name="friendlyName">
        /// Friendly name assigned to provider
        /// </param>
        public ProviderDefinition(string friendlyName)
            : this()
        {
            // Chaining to this() keeps the MultiInstance default for named definitions too.
            FriendlyName = friendlyName;
        }

        /// <summary>
        /// User-assigned friendly name for this provider
        /// </summary>
        [XmlAttribute]
        public string FriendlyName { get; set; }

        /// <summary>
        /// Is this provider a multi-instance provider?
        /// </summary>
        [XmlAttribute]
        [DefaultValue(true)]
        public bool MultiInstance { get; set; }

        /// <summary>
        /// Type of this provider
        /// </summary>
        [XmlElement]
        public ProviderType ProviderType { get; set; }
    }
}
