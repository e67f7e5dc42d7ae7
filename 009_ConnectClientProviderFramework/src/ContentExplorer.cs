namespace Connect.Client.ProviderFramework
{
    using System;
    using System.Windows;

    using Connect.Client.ClientApplication;
    using Connect.Client.ProviderFramework.Currency.FrameworkInterfaces;
    using Connect.Client.ClientFramework.Core.ServiceInterfaces;
    using Connect.Client.ProviderFramework.Currency;
    using ISettingsManager = Connect.Client.ProviderFramework.Currency.FrameworkInterfaces.ISettingsManager;

    /// <summary>
    /// Top interface object used by the content explorer.
    /// </summary>
    internal class ContentExplorer : IContentExplorerProviderApplication
    {
        private string _providerID;
        #region Constructor

        public ContentExplorer(string providerID)
        {
            _providerID = providerID;
            CommandManager = new CommandManager(providerID);
            SettingsManager = new SettingsManager(providerID);
        }

        #endregion

        #region IContentExplorerApplication

        /// <summary>
        /// Exposes the command manager.
        /// </summary>
        public ICommandManager CommandManager { get; private set; }

        /// <summary>
        /// Information about the shell and plugin framework.
        /// </summary>
        public ISettingsManager SettingsManager { get; private set; }

        /// <summary>
        /// Null while history recording is off, and RecordHistory then returns without doing
        /// anything.
        /// </summary>
        private Delegate m_recordHistoryDelegate = null;

        /// <summary>
        /// Internal method for recording history
        /// </summary>
        /// <param name="recordHistoryDelegate"></param>
        internal void EnableHistoryRecording(Delegate recordHistoryDelegate)
        {
            // Null is rejected here so that a null field always means recording is disabled.
            if (recordHistoryDelegate == null)
                throw new System.ArgumentNullException("recordHistoryDelegate");

            m_recordHistoryDelegate = recordHistoryDelegate;
        }
        /// <summary>
        /// Internal method for disabling history recording
        /// </summary>
        internal void DisableHistoryRecording()
        {
            m_recordHistoryDelegate = null;
        }

        /// <summary>
        /// Records a "move" to the current entity selected in the provider's current view.
        /// </summary>
        public void RecordHistory()
        {
            if (m_recordHistoryDelegate == null) return;
            // Invoke runs the delegate synchronously on the UI dispatcher, so a call from a worker
            // thread blocks until it finishes. The delegate is called with no arguments.
            System.Windows.Application.Current.Dispatcher.Invoke(m_recordHistoryDelegate, null);
        }

        /// <summary>
        /// Called by a provider to activate interface in order to have content explorer display this provider's results and enable commands contributed by the provider. 
        /// </summary>
        /// <param name="reason">Reason the provider has control.</param>
        /// <returns>
        /// If the user declines to switch to current provider false is returned.
        /// </returns>
        public bool SetThisProviderAsActiveAndShowResults(string reason)
        {
            // Only allowed while the provider framework is in admin mode; otherwise it throws
            // before the user is prompted.
            if (!ClientApplication.Application.Instance.ProviderFramework.IsInAdminMode)
                throw new System.InvalidOperationException();

            IProviderWrapper toBeActive = Connect.Client.ClientApplication.Application.Instance.ProviderFramework.Providers[_providerID];
            string providerName = toBeActive.Provider.Name;

            // The resource format receives the provider name as {0} and the reason as {1}.
            string questionToUser = string.Format(Resources.SetActiveProviderPrompt, providerName, reason);
            MessageBoxResult result = MessageBox.Show(questionToUser, "Content Explorer", MessageBoxButton.YesNo, MessageBoxImage.Question);
            // With YesNo buttons the only other result is Yes, which continues to activation.
            if (MessageBoxResult.No == result)
                return false;

            // Administration ends and this provider is activated only after the user agreed.
            ClientApplication.Application.Instance.ProviderFramework.EndProviderAdministrationAndActivateProvider(_providerID);
            return true;
        }
        #endregion
    }
}
