namespace Connect.Client.ProviderFramework
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows;
    using Connect.Client.ClientFramework.Core.ServiceInterfaces;
    using Connect.Client.ClientFramework.Core.Services;
    using Connect.Client.ClientFramework.Currency.Exceptions;
    using Connect.Client.ProviderFramework.Currency.Objects;
    using Connect.Client.Utilities;
    using CoreResources = Connect.Client.ClientFramework.Core.Resources.Resources;

    /// <summary>
    /// The provider framework, a runtime service (Connect.Client.config; it starts after the
    /// settings service). Its properties are the provider definitions the client ships, and it
    /// keeps definitions, providers and the active provider in the user's settings
    /// (<see cref="ProviderFrameworkSettings"/>). Start makes each provider from its definition's
    /// type name and initializes it from its settings; on the first start (no providers in the
    /// settings) it makes one new provider per definition. Stop writes the settings and
    /// uninitializes the providers.
    /// </summary>
    public class ProviderFrameworkService : RuntimeService, IProviderFramework
    {
        private readonly ServiceProperty[] _shippedDefinitions;
        private ProviderFrameworkSettings _settings;
        private List<ProviderDefinition> _definitions = new List<ProviderDefinition>();
        private readonly Dictionary<string, IProviderWrapper> _providers = new Dictionary<string, IProviderWrapper>();
        private IProviderWrapper _activeProvider;
        private Action _closeAdminWindow;

        public ProviderFrameworkService(ServiceProperty[] properties) : base(properties)
        {
            _shippedDefinitions = properties;
        }

        public event EventHandler<ActiveProviderChangedEventArgs> OnActiveProviderChanged;

        public override void Start()
        {
            ISettingsManager settings = RuntimeServiceManager.Instance.GetService<ISettingsManager>();
            if (settings == null)
                throw new ClientFrameworkException(CoreResources.RequiredRuntimeServiceMissing, "ISettingsManager");
            _settings = new ProviderFrameworkSettings(settings, _shippedDefinitions);
            base.Start();

            _definitions = _settings.ReadDefinitions();
            List<ProviderSetting> stored = _settings.ReadProviders();
            if (stored == null)
            {
                foreach (ProviderDefinition definition in _definitions)
                {
                    IProviderWrapper wrapper = CreateProvider(definition);
                    if (wrapper != null)
                        _providers[wrapper.Identifier] = wrapper;
                }
            }
            else
            {
                foreach (ProviderSetting setting in stored)
                {
                    var wrapper = new ProviderWrapper(setting.Definition, setting.Identifier, setting.IsEnabled);
                    wrapper.InitializeFromSettings();
                    _providers[wrapper.Identifier] = wrapper;
                }
            }

            IProviderWrapper active;
            string activeID = _settings.ReadActiveProvider();
            _activeProvider = activeID != null && _providers.TryGetValue(activeID, out active) && active.IsEnabled ? active : FirstEnabledProvider();
            Save();
        }

        public override void Stop()
        {
            if (State == ServiceRuntimeState.Started)
            {
                Save();
                foreach (IProviderWrapper wrapper in _providers.Values)
                    Uninitialize(wrapper);
            }
            _providers.Clear();
            _activeProvider = null;
            base.Stop();
        }

        /// <summary>
        /// Setting another provider raises OnActiveProviderChanged.
        /// </summary>
        public IProviderWrapper ActiveProvider
        {
            get { return _activeProvider; }
            set
            {
                CheckStarted();
                if (value == _activeProvider)
                    return;
                IProviderWrapper old = _activeProvider;
                _activeProvider = value;
                Save();
                if (OnActiveProviderChanged != null)
                    OnActiveProviderChanged(this, new ActiveProviderChangedEventArgs(old, value));
            }
        }

        /// <summary>
        /// Every provider, enabled or not, by its identifier.
        /// </summary>
        public Dictionary<string, IProviderWrapper> Providers
        {
            get { return _providers; }
        }

        public List<ProviderDefinition> GetProviderDefinitions()
        {
            CheckStarted();
            return new List<ProviderDefinition>(_definitions);
        }

        /// <summary>
        /// Initializes the provider again if it didn't work so far; with no active provider it
        /// becomes the active one.
        /// </summary>
        public IProviderWrapper EnableProvider(IProviderWrapper ip)
        {
            CheckStarted();
            ip.IsEnabled = true;
            if (!ip.IsInitialized)
                ip.RetryProvider();
            if (_activeProvider == null)
                ActiveProvider = ip;
            Save();
            return ip;
        }

        /// <summary>
        /// A disabled active provider gives way to the first enabled one.
        /// </summary>
        public IProviderWrapper DisableProvider(IProviderWrapper ip)
        {
            CheckStarted();
            ip.IsEnabled = false;
            if (ip == _activeProvider)
                ActiveProvider = FirstEnabledProvider();
            Save();
            return ip;
        }

        /// <summary>
        /// Drops the provider, its commands and its settings.
        /// </summary>
        public void RemoveProvider(IProviderWrapper ip)
        {
            CheckStarted();
            if (!_providers.Remove(ip.Identifier))
                throw new ProviderNotFoundException(Resources.ProviderNotFound, ip.Identifier);

            Uninitialize(ip);
            ip.ProviderApplication.CommandManager.RemoveProvider();
            _settings.RemoveProviderSettings(ip.Identifier);
            if (ip == _activeProvider)
                ActiveProvider = FirstEnabledProvider();
            Save();
        }

        /// <summary>
        /// Adds a provider made by CreateProvider to the list.
        /// </summary>
        public IProviderWrapper AddNewProvider(IProviderWrapper pw)
        {
            CheckStarted();
            if (_providers.ContainsKey(pw.Identifier))
                throw new ProviderAlreadyExistsException(Resources.ProviderAlreadyExists, pw.Identifier);

            _providers.Add(pw.Identifier, pw);
            if (_activeProvider == null && pw.IsEnabled)
                ActiveProvider = pw;
            Save();
            return pw;
        }

        /// <summary>
        /// A new enabled provider of the definition, with a new id, initialized new; null when the
        /// user cancelled its initialization. It is not in the list until AddNewProvider.
        /// </summary>
        public IProviderWrapper CreateProvider(ProviderDefinition pd)
        {
            CheckStarted();
            var wrapper = new ProviderWrapper(pd, Guid.NewGuid().ToString(), true);
            wrapper.InitializeNew();
            return wrapper.WasCancelled ? null : wrapper;
        }

        /// <summary>
        /// Shows the administration window modally; while it is open the framework is in admin
        /// mode, and a provider may end it by asking to be shown
        /// (EndProviderAdministrationAndActivateProvider).
        /// </summary>
        public void AdministerProviders(Window w)
        {
            CheckStarted();
            _closeAdminWindow = w.Close;
            IsInAdminMode = true;
            try
            {
                w.ShowDialog();
            }
            finally
            {
                IsInAdminMode = false;
                _closeAdminWindow = null;
                Save();
            }
        }

        public bool IsInAdminMode { get; private set; }

        public void EndProviderAdministrationAndActivateProvider(string providerID)
        {
            CheckStarted();
            IProviderWrapper wrapper;
            if (!_providers.TryGetValue(providerID, out wrapper))
                throw new ProviderNotFoundException(Resources.ProviderNotFound, providerID);

            ActiveProvider = wrapper;
            if (_closeAdminWindow != null)
                _closeAdminWindow();
        }

        private IProviderWrapper FirstEnabledProvider()
        {
            return _providers.Values.FirstOrDefault(p => p.IsEnabled);
        }

        private static void Uninitialize(IProviderWrapper wrapper)
        {
            try
            {
                if (wrapper.Provider != null)
                    wrapper.Provider.Uninitialize();
            }
            catch (Exception ex)
            {
                ClientLog.LogException(ex, wrapper.Identifier);
            }
        }

        private void Save()
        {
            List<ProviderSetting> providers = _providers.Values
                .Select(p => new ProviderSetting { Identifier = p.Identifier, IsEnabled = p.IsEnabled, Definition = p.Definition })
                .ToList();
            _settings.Write(_definitions, providers, _activeProvider == null ? null : _activeProvider.Identifier);
        }
    }
}
