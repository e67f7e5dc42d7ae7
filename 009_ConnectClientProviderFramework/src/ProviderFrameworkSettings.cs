namespace Connect.Client.ProviderFramework
{
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Xml.Serialization;
    using Connect.Client.ClientFramework.Core.ServiceInterfaces;
    using Connect.Client.ClientFramework.Core.Services;
    using Connect.Client.ClientFramework.Currency.Enums;
    using Connect.Client.ProviderFramework.Currency.Objects;

    /// <summary>
    /// A provider as the provider framework keeps it in the settings: its id, whether it is
    /// enabled, and its definition.
    /// </summary>
    public class ProviderSetting
    {
        [XmlAttribute]
        public string Identifier { get; set; }

        [XmlAttribute]
        public bool IsEnabled { get; set; }

        public ProviderDefinition Definition { get; set; }
    }

    /// <summary>
    /// The provider framework's part of the user's settings, category "ProviderFramework": the
    /// provider definitions (XML), the providers made from them (XML) and the active provider's
    /// id. The definitions the client ships are the framework service's properties, each named by
    /// its friendly name with the provider's type name ("Namespace.Type, Assembly") as its value;
    /// a shipped definition whose type is not yet in the settings is added to the ones read.
    /// </summary>
    internal class ProviderFrameworkSettings
    {
        internal const string Category = "ProviderFramework";
        private const string DefinitionsName = "ProviderDefinitions";
        private const string ProvidersName = "Providers";
        private const string ActiveProviderName = "ActiveProvider";

        private readonly ISettingsManager _settings;
        private readonly List<ProviderDefinition> _shippedDefinitions;

        internal ProviderFrameworkSettings(ISettingsManager settings, ServiceProperty[] shippedDefinitions)
        {
            _settings = settings;
            _shippedDefinitions = (shippedDefinitions ?? new ServiceProperty[0])
                .Select(p => new ProviderDefinition(p.Name) { ProviderType = new ProviderType(p.Value) })
                .ToList();
        }

        /// <summary>
        /// The definitions in the settings, then the shipped ones not among them.
        /// </summary>
        internal List<ProviderDefinition> ReadDefinitions()
        {
            List<ProviderDefinition> definitions = Read<List<ProviderDefinition>>(DefinitionsName) ?? new List<ProviderDefinition>();
            foreach (ProviderDefinition shipped in _shippedDefinitions)
            {
                if (!definitions.Any(d => d.ProviderType != null && d.ProviderType.Type == shipped.ProviderType.Type))
                    definitions.Add(shipped);
            }
            return definitions;
        }

        /// <summary>
        /// Null when the settings hold no providers yet (the first start).
        /// </summary>
        internal List<ProviderSetting> ReadProviders()
        {
            return Read<List<ProviderSetting>>(ProvidersName);
        }

        /// <summary>
        /// Null when no provider was active.
        /// </summary>
        internal string ReadActiveProvider()
        {
            return _settings.GetValue(SettingScope.User, Category, ActiveProviderName);
        }

        internal void Write(List<ProviderDefinition> definitions, List<ProviderSetting> providers, string activeProvider)
        {
            Write(DefinitionsName, definitions);
            Write(ProvidersName, providers);
            if (activeProvider == null)
                _settings.RemoveValue(SettingScope.User, Category, ActiveProviderName);
            else
                _settings.SetValue(SettingScope.User, Category, ActiveProviderName, activeProvider);
        }

        /// <summary>
        /// Drops the settings that a provider kept under its id.
        /// </summary>
        internal void RemoveProviderSettings(string identifier)
        {
            _settings.RemoveCategory(SettingScope.User, identifier);
        }

        private T Read<T>(string name) where T : class
        {
            string xml = _settings.GetValue(SettingScope.User, Category, name);
            if (string.IsNullOrEmpty(xml))
                return null;
            using (var reader = new StringReader(xml))
                return (T)new XmlSerializer(typeof(T)).Deserialize(reader);
        }

        private void Write<T>(string name, T value)
        {
            using (var writer = new StringWriter())
            {
                new XmlSerializer(typeof(T)).Serialize(writer, value);
                _settings.SetValue(SettingScope.User, Category, name, writer.ToString());
            }
        }
    }
}
