namespace Connect.Client.ProviderFramework
{
    using Connect.Client.ClientFramework.Core.Services;
    using Connect.Client.ClientFramework.Currency.Enums;
    using Connect.Client.ClientFramework.Currency.Exceptions;
    using Connect.Client.ProviderFramework.Currency.FrameworkInterfaces;
    using CoreResources = Connect.Client.ClientFramework.Core.Resources.Resources;
    using CoreSettingsManager = Connect.Client.ClientFramework.Core.ServiceInterfaces.ISettingsManager;

    /// <summary>
    /// The settings of one provider: the client framework's settings service (the runtime service
    /// registered for its ISettingsManager), with the provider's id as the category, so that each
    /// provider keeps its values apart from the others'.
    /// </summary>
    internal class SettingsManager : ISettingsManager
    {
        private readonly string _providerID;

        internal SettingsManager(string providerID)
        {
            _providerID = providerID;
        }

        /// <summary>
        /// Looked up on each call, so the provider always reaches the running service.
        /// </summary>
        private static CoreSettingsManager Settings
        {
            get
            {
                CoreSettingsManager settings = RuntimeServiceManager.Instance.GetService<CoreSettingsManager>();
                if (settings == null)
                    throw new ClientFrameworkException(CoreResources.RequiredRuntimeServiceMissing, "ISettingsManager");
                return settings;
            }
        }

        /// <summary>
        /// Null when the provider has no value of that name; otherwise the value with its
        /// replacement variables expanded.
        /// </summary>
        public string GetValue(SettingScope scope, string name)
        {
            CoreSettingsManager settings = Settings;
            string value = settings.GetValue(scope, _providerID, name);
            return value == null ? null : settings.ExpandReplacementVariables(value);
        }

        public void SetValue(SettingScope scope, string name, string value)
        {
            Settings.SetValue(scope, _providerID, name, value);
        }

        public void RemoveValue(SettingScope scope, string name)
        {
            Settings.RemoveValue(scope, _providerID, name);
        }

        public void RemoveAllValues(SettingScope scope)
        {
            Settings.RemoveCategory(scope, _providerID);
        }

        public string ExpandReplacementVariables(string sourceString)
        {
            return Settings.ExpandReplacementVariables(sourceString);
        }
    }
}
