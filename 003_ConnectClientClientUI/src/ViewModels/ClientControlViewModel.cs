/*
 * Drives the main client control: it keeps the list of enabled providers, tracks the active one,
 * feeds the suggested-search popup and routes the search, filter and provider-configuration
 * commands. The active provider is owned by Application.Instance.ProviderFramework. Setting
 * ActiveProvider here only writes to the framework. The field m_ActiveProvider is updated when the
 * framework's OnActiveProviderChanged event reaches the handler, which also deactivates the old
 * provider and activates the new one. InitializeProviders builds the list at construction, and
 * UpdateProviders reconciles it after the administration window closes. Searches are recorded in
 * the session history before being handed to the active provider's own search command.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Security.Permissions;
using System.Windows;
using System.Windows.Input;
using System.Windows.Interop;
using System.Windows.Markup;

using Connect.Client.ClientApplication;
using Connect.Client.ClientContract;
using Connect.Client.ClientFramework.Core.ServiceInterfaces;
using Connect.Client.ClientFramework.Currency.Interfaces;
using Connect.Client.ClientUI.Resources;
using Connect.Client.ClientUI.SuggestedSearch;
using Connect.Client.ClientUI.Windows;
using Connect.Client.Utilities;
using Application = Connect.Client.ClientApplication.Application;


namespace Connect.Client.ClientUI.ViewModels
{
    public class ClientControlViewModel : NotifyPropertyChangedAbstractBase
    {
        /// <summary>
        /// a delegate that specifies a method signature for a method that 
        /// will be called when a saved search is executed.
        /// </summary>
        /// <param name="savedSearch">the saved search that was executed</param>
        public delegate void SavedSearchExecutedDelegate(IDisplayableObject savedSearch);

        /// <summary>
        /// the name of the CurrentSearchText property
        /// </summary>
        public const string CurrentSearchTextPropertyName = "CurrentSearchText";

        /// <summary>
        /// Kept as a field so AddSuggestedSearch can record searches in the same instance that is
        /// registered with the popup.
        /// </summary>
        private SessionHistorySuggester m_sessionHistorySearchSuggester;

        private SavedSearchSuggester m_savedSearchSuggester;

        /// <summary>
        /// Written only by the change handler or while the list is built or rebuilt; the
        /// ActiveProvider setter never writes it.
        /// </summary>
        private ProviderViewModel m_ActiveProvider;

        private ObservableCollection<ProviderViewModel> m_Providers;

        private string m_currentSearchText;

        #region Constructors

        /// <summary>
        /// constructor.
        /// </summary>
        public ClientControlViewModel()
        {
            m_currentSearchText = string.Empty;
            m_sessionHistorySearchSuggester = new SessionHistorySuggester(this);
            m_savedSearchSuggester = new SavedSearchSuggester(this);

            SuggestedSearchesPopupViewModel = new SuggestedSearchesPopupViewModel();

            // Suggesters are registered in this order: session history, active provider, then
            // saved searches once the providers are loaded.
            SuggestedSearchesPopupViewModel.AddSearchSuggester
                (
                    new SearchSuggesterViewModel(m_sessionHistorySearchSuggester, this)
                );

            SuggestedSearchesPopupViewModel.AddSearchSuggester
                (
                    new SearchSuggesterViewModel
                    (
                        new ActiveProviderSuggester(this),
                        this 
                    )
                );

            Providers = new ObservableCollection<ProviderViewModel>();
            InitializeProviders();

            SuggestedSearchesPopupViewModel.AddSearchSuggester
                (
                    new SearchSuggesterViewModel(m_savedSearchSuggester, this)
                );

            // From here on, changes of the framework's active provider, including ones made
            // through the ActiveProvider setter, flow back through
            // ProviderFramework_OnProviderChanged.
            Application.Instance.ProviderFramework.OnActiveProviderChanged += new EventHandler<ActiveProviderChangedEventArgs>(ProviderFramework_OnProviderChanged);

            //wire up the commands

            ConfigureProvidersCommand = new CommandRouter(CanExecuteTrue, DoConfigureProviders, Application.Instance.HandleException);

            FilterCommand = new CommandRouter(CanExecuteTrue, DoFilters, Application.Instance.HandleException);

            // Search errors go to HandleProviderException, which marks the active provider as
            // failed; the other two commands use the application's general handler.
            DoSearchCommand = new CommandRouter(CanExecuteTrue, DoSearch, HandleProviderException);

        }

        #endregion

        #region Public Properties

        public SuggestedSearchesPopupViewModel SuggestedSearchesPopupViewModel
        {
            get; private set;
        }

        public ProviderViewModel ActiveProvider
        {
            get
            {
                return m_ActiveProvider;
            }
            set
            {
                // Writing only forwards the wrapper to the framework, and null clears the
                // framework's active provider; the getter changes only once the handler updates
                // the field.
                Application.Instance.ProviderFramework.ActiveProvider = value == null ? null : value.ProviderWrapper;
            }
        }

        /// <summary>
        /// Passed to each ProviderViewModel as a callback; it raises ActiveProvider's change
        /// notification only when the reloaded view model is the current active one.
        /// </summary>
        private void ProviderReloaded(ProviderViewModel pw)
        {
            if (pw == ActiveProvider)
            {
                FirePropertyChanged("ActiveProvider");
            }
        }

        public ObservableCollection<ProviderViewModel> Providers
        {
            get
            {
                return m_Providers;
            }
            set
            {
                m_Providers = value;
            }
        }
 
        public ICommand ConfigureProvidersCommand
        { get; private set; }

        public ICommand FilterCommand
        { get; private set; }

        public string CurrentSearchText
        {
            get
            {
                return m_currentSearchText;
            }
            set
            {
                // The new text is also forwarded to the popup view model, so its copy matches
                // CurrentSearchText.
                ChangeProperty(CurrentSearchTextPropertyName, ref m_currentSearchText, ref value);
                SuggestedSearchesPopupViewModel.CurrentSearchText = value;
            }
        }
        #endregion Public Properties

        #region Public Methods

        public void AddSuggestedSearch(string searchText)
        {
             m_sessionHistorySearchSuggester.AddSearch(searchText);
        }

        public void SavedSearchExecuted(IDisplayableObject savedSearch)
        {
            m_savedSearchSuggester.SavedSearchExecuted(savedSearch);
        }

        #endregion

        #region Event Handlers

        /// <summary>
        /// handle provider changed
        /// </summary>
        void ProviderFramework_OnProviderChanged(object sender, ActiveProviderChangedEventArgs args)
        {
            // The event carries wrappers; the matching view model is found by comparing the
            // underlying Provider objects.
            ProviderViewModel activeProvider = null;

            foreach (var vm in Providers)
            {
                if (vm.ProviderWrapper.Provider == args.NewProvider.Provider)
                {
                    activeProvider = vm;
                    break;
                }
            }

            //deactivate the current provider            
            if (args.OldProvider != null)
            {
                // The old provider is deactivated before the new one is activated, and only then
                // is the field changed through ChangeProperty.
                args.OldProvider.Provider.Deactivate();
            }

            //activate the new provider
            activeProvider.ProviderWrapper.Provider.Activate();

            ChangeProperty("ActiveProvider", ref m_ActiveProvider, ref activeProvider);
        }

        #endregion

        #region Private Methods
        private bool CanExecuteTrue(object o)
        {
            return true;
        }

        private void InitializeProviders()
        {
            // Only enabled providers are listed; the one whose Provider matches the framework's
            // active Provider becomes m_ActiveProvider and is activated at once.
            m_ActiveProvider = null;
            foreach (var provider in Application.Instance.ProviderFramework.Providers.Values)
            {
                if (provider.IsEnabled)
                {
                    var pmvm = new ProviderViewModel(provider, ProviderReloaded);

                    //set the active provider
                    if (provider.Provider == Application.Instance.ProviderFramework.ActiveProvider.Provider)
                    {
                        m_ActiveProvider = pmvm;
                        m_ActiveProvider.ProviderWrapper.Provider.Activate();
                        FirePropertyChanged("ActiveProvider");
                    }

                    Providers.Add(pmvm);
                }
            }

            // If no enabled provider matched the framework's active one, the first listed provider
            // is used; with an empty list nothing is active.
            if (m_ActiveProvider == null && Providers.Count > 0)
            {
                // The field is set and activated here, then the setter tells the framework; the
                // handler is not yet subscribed at this point.
                m_ActiveProvider = Providers[0];
                m_ActiveProvider.ProviderWrapper.Provider.Activate();
                FirePropertyChanged("ActiveProvider");
                ActiveProvider = Providers[0];
            }
        }

        private void UpdateProviders()
        {
            m_ActiveProvider = null;

            // Removals are collected first and applied after the index loop, so indices do not
            // shift while Providers is scanned.
            List<ProviderViewModel> removeProviders = new List<ProviderViewModel>();

            for (int i = 0; i < Providers.Count; i++)
            {
                bool exists = false;

                foreach (var provider in Application.Instance.ProviderFramework.Providers.Values)
                {
                    // Wrappers are compared by reference; a listed wrapper whose framework entry
                    // is now disabled is marked for removal, and one the framework no longer holds
                    // is marked below.
                    if (provider == Providers[i].ProviderWrapper)
                    {
                        if (provider.IsEnabled == false)
                        {
                            removeProviders.Add(Providers[i]);
                        }

                        exists = true;    // provider enabled or disabled, leave in list
                        break;
                    }
                }
                if (exists == false)
                {
                    // provider was removed, mark for delete	
                    removeProviders.Add(Providers[i]);
                }
            }

            // Each dropped view model is disposed before it leaves the list. Example: list A, B, C
            // and framework A (enabled), B (disabled), D (enabled): B and C go here, A stays, and
            // D is added in the next pass.
            foreach (var provider in removeProviders)
            {
                provider.Dispose();
                Providers.Remove(provider);
            }
            // now add any new providers to the list of providers.	
            foreach (var provider in Application.Instance.ProviderFramework.Providers.Values)
            {
                if (provider.IsEnabled == true)
                {
                    bool newPr = true;
                    foreach (var viewProvider in Providers)
                    {
                        // An existing entry stays as is; if it is the framework's active provider
                        // it becomes m_ActiveProvider again and is reactivated, since the field
                        // was cleared at the start.
                        if (viewProvider.ProviderWrapper == provider)
                        {
                            newPr = false;
                            if (provider.Provider == Application.Instance.ProviderFramework.ActiveProvider.Provider)
                            {
                                m_ActiveProvider = viewProvider;
                                m_ActiveProvider.ProviderWrapper.Provider.Activate();
                                FirePropertyChanged("ActiveProvider");
                            }
                            break;
                        }
                    }

                    if (newPr)
                    {
                        var pmvm = new ProviderViewModel(provider, ProviderReloaded);

                        //set the active provider
                        if (provider.Provider == Application.Instance.ProviderFramework.ActiveProvider.Provider)
                        {
                            m_ActiveProvider = pmvm;
                            m_ActiveProvider.ProviderWrapper.Provider.Activate();
                            FirePropertyChanged("ActiveProvider");
                        }

                        Providers.Add(pmvm);
                    }
                }
            }

            // This is the same fallback as in InitializeProviders, but the handler is attached
            // again at this point.
            if (m_ActiveProvider == null && Providers.Count > 0)
            {
                m_ActiveProvider = Providers[0];
                m_ActiveProvider.ProviderWrapper.Provider.Activate();
                FirePropertyChanged("ActiveProvider");
                ActiveProvider = Providers[0];
            }

        }

        void DoConfigureProviders(object o)
        {
            //deactivate the existing provider.
            if (m_ActiveProvider != null)
                m_ActiveProvider.ProviderWrapper.Provider.Deactivate();
            // The handler is detached while the administration window runs and reattached
            // afterwards; removing a fresh delegate instance works because delegates compare by
            // target and method. UpdateProviders then takes the active provider straight from the
            // framework.
            Application.Instance.ProviderFramework.OnActiveProviderChanged -= new EventHandler<ActiveProviderChangedEventArgs>(ProviderFramework_OnProviderChanged);

            var administrationWindow = new AdminWindow();
            // o is the command parameter; anything that is not a ClientControl is passed on as
            // null.
            SetParentWindow(administrationWindow, o as ClientControl);
            Application.Instance.ProviderFramework.AdministerProviders(administrationWindow);

            Application.Instance.ProviderFramework.OnActiveProviderChanged += new EventHandler<ActiveProviderChangedEventArgs>(ProviderFramework_OnProviderChanged);

            UpdateProviders();
            // Skipped if no providers remain after administration, since ActiveProvider is then
            // null.
            if (ActiveProvider != null)
                ActiveProvider.RefreshCurrentState();
        }

        void DoFilters(object o)
        {
            FilterOptions filterWindow = new FilterOptions();
            SetParentWindow(filterWindow, o as ClientControl);
            filterWindow.DataContext = this;
            filterWindow.ShowDialog();
        }

        void SetParentWindow(Window window, ClientControl clientControl)
        {
            // The hosting WPF window becomes the owner when one is found. Otherwise the host's
            // native main window handle is set through WindowInteropHelper, and any failure there
            // is swallowed, leaving the dialog without an owner.
            Window parent = GetParentWindow(clientControl);
            if (parent != null)
            {
                window.Owner = parent;
            }
            else
            {
                //Set the parent window to the host's main window.
                try
                {
                    WindowInteropHelper helper = new WindowInteropHelper(window);
                    helper.Owner = Application.Instance.Host.MainWindowHandle;
                }
                catch { }
            }
        }

        Window GetParentWindow(ClientControl clientControl)
        {
            Window window = null;
            // Window.GetWindow returns null when the control has no WPF Window ancestor.
            window = Window.GetWindow(clientControl);

            if (window != null)
            {
                return window;
            }

            //This may work when running as a VSTO add-in.
            try
            {
                // Falls back to the root of the control's presentation source; a missing source or
                // a root that is not a Window throws and is caught, giving null.
                window = (Window)PresentationSource.FromVisual(clientControl).RootVisual;
                if (window != null)
                {
                    return window;
                }
            }
            catch { }

            return null;
        }

        #region Search methods

        public ICommand DoSearchCommand
        { get; private set; }

        /// <summary>
        /// The exception is logged and the active provider is put into an error state, with
        /// ClearProviderException as the callback that clears it.
        /// </summary>
        private void HandleProviderException(Exception ex)
        {
            ClientLog.LogException(ex);
            ActiveProvider.SetErrorState(true, ex, ClearProviderException);
        }

        private void ClearProviderException()
        {
            ActiveProvider.SetErrorState(false, null, null);
        }

        private void DoSearch(object o)
        {
            string searchText = o.ToString();

            // Text equal to the active provider's scope prompt string is treated as an empty
            // search; String.Compare here is case-sensitive and culture-aware.
            if (String.Compare(searchText, ActiveProvider.CurrentSearchScopePromptString) == 0)
            {
                searchText = String.Empty;
            }
            
            // The text is recorded in the session history before the active provider's own command
            // runs the search.
            AddSuggestedSearch(searchText);
            ActiveProvider.DoSearchCommand.Execute(searchText);            
        }

        #endregion Search methods

        #endregion

    }

}
