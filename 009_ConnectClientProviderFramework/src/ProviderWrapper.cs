namespace Connect.Client.ProviderFramework
{
    using System;
    using System.Collections.Generic;
    using Connect.Client.ClientFramework.Core.ServiceInterfaces;
    using Connect.Client.ProviderFramework.Currency.FrameworkInterfaces;
    using Connect.Client.ProviderFramework.Currency.Interfaces;
    using Connect.Client.ProviderFramework.Currency.Objects;
    using Connect.Client.Utilities;

    /// <summary>
    /// One provider of the provider framework: its definition, its id, and the provider made from
    /// the definition's type name, with a <see cref="ContentExplorer"/> of the same id as its
    /// application. A provider that can't be made or initialized is replaced by an
    /// <see cref="ErrorStateProvider"/> that shows the errors and can retry.
    /// </summary>
    internal class ProviderWrapper : IProviderWrapper
    {
        private readonly ContentExplorer _application;

        internal ProviderWrapper(ProviderDefinition definition, string identifier, bool isEnabled)
        {
            Definition = definition;
            Identifier = identifier;
            IsEnabled = isEnabled;
            _application = new ContentExplorer(identifier);
        }

        public ProviderDefinition Definition { get; private set; }

        public string Identifier { get; set; }

        public IContentExplorerProviderApplication ProviderApplication
        {
            get { return _application; }
        }

        /// <summary>
        /// Null until the wrapper is initialized.
        /// </summary>
        public IProvider Provider { get; private set; }

        /// <summary>
        /// Every provider applies to every host: no definition names a host.
        /// </summary>
        public bool IsApplicableToCurrentHost
        {
            get { return true; }
        }

        public bool IsEnabled { get; set; }

        /// <summary>
        /// True once the provider itself (not the error stand-in) is initialized.
        /// </summary>
        public bool IsInitialized { get; set; }

        /// <summary>
        /// True when the user cancelled the last InitializeNew.
        /// </summary>
        internal bool WasCancelled { get; private set; }

        public Action BeforeReloadDone { get; set; }

        public Action AfterReloadDone { get; set; }

        public void InitializeFromSettings()
        {
            Initialize(provider => provider.InitializeUsingSettings(_application));
        }

        public void InitializeNew()
        {
            bool wasCancelled = false;
            Initialize(provider => provider.InitializeNew(_application, out wasCancelled));
            WasCancelled = wasCancelled;
        }

        /// <summary>
        /// Makes and initializes the provider again from its settings, telling the view model
        /// before and after; true when the provider works now.
        /// </summary>
        public bool RetryProvider()
        {
            if (BeforeReloadDone != null)
                BeforeReloadDone();

            InitializeFromSettings();

            if (AfterReloadDone != null)
                AfterReloadDone();

            return IsInitialized;
        }

        private void Initialize(Action<IProvider> initialize)
        {
            try
            {
                IProvider provider = CreateProvider();
                initialize(provider);
                Provider = provider;
                IsInitialized = true;
            }
            catch (Exception ex)
            {
                ClientLog.LogException(ex, Definition.FriendlyName);
                var errorProvider = new ErrorStateProvider(Definition.FriendlyName, new List<Exception> { ex }, RetryProvider);
                errorProvider.InitializeUsingSettings(_application);
                Provider = errorProvider;
                IsInitialized = false;
            }
        }

        /// <summary>
        /// The definition's type name ("Namespace.Type, Assembly") names a class with a constructor
        /// that takes no arguments.
        /// </summary>
        private IProvider CreateProvider()
        {
            Type type = Type.GetType(Definition.ProviderType.Type, true);
            return (IProvider)Activator.CreateInstance(type);
        }
    }
}
