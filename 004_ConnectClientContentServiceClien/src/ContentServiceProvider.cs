/*
 * Wraps one content-service Provider behind the framework's IProvider and ISavedSearchSupport,
 * passing searches, navigation, activation and saved-search calls on to it. Initialization must
 * come first: InitializeUsingSettings creates the Provider, subscribes to its property changes,
 * builds the saved-search store over the application's settings and starts a top-level folder
 * search, and Uninitialize undoes this. Apart from Name and TypeName, the members dereference
 * m_provider, so they need an initialized provider. The provider's controls reach the framework
 * wrapped in Views objects, and Provider_PropertyChanged passes the provider's notifications on,
 * adding the framework's own property names.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows.Controls;
using System.Windows.Media;
using Connect.Client.ClientContract;
using Connect.Client.ClientFramework.Core.Utilities;
using Connect.Client.ClientFramework.Currency.Interfaces;
using Connect.Client.ClientUI.Controls;
using Connect.Client.ContentServiceClient.Controls;
using Connect.Client.ContentServiceClient.ViewModels;
using Connect.Client.ProviderFramework;
using Connect.Client.ProviderFramework.Currency.FrameworkInterfaces;
using Connect.Client.ProviderFramework.Currency.Interfaces;
using Connectivity.Request.VDrive.Currency;

namespace Connect.Client.ContentServiceClient
{
    /// <summary>
    /// Joins the content-service Provider (the client's older contract) to the provider
    /// framework's IProvider: the framework makes it by type name, and initializing it makes the
    /// Provider for the content server named by the client configuration's
    /// "ContentExplorer.ContentService.Host" ("host" or "host:port"; this machine when unset).
    /// </summary>
    public class ContentServiceProvider : IProvider, ISavedSearchSupport
    {
        /// <summary>
        /// Null until initialization and again after Uninitialize; while it is null, Name falls
        /// back to the type's display name.
        /// </summary>
        private Provider m_provider;
        /// <summary>
        /// Kept for the administration control, which ConfigurationView builds only when first
        /// asked.
        /// </summary>
        private IContentExplorerProviderApplication m_app;
        private SavedSearches m_savedSearches;
        /// <summary>
        /// Created lazily by ConfigurationView and cleared by Uninitialize, so a provider
        /// initialized again gets a new administration control.
        /// </summary>
        private IConfigurationView m_configurationView;

        public event PropertyChangedEventHandler PropertyChanged;

        public string Name
        {
            get { return m_provider == null ? Resources.Resources.ContentService : m_provider.Name; }
        }

        public string TypeName
        {
            get { return Resources.Resources.ContentService; }
        }

        public ImageSource ProviderIcon
        {
            get { return m_provider.ImageSource; }
        }

        /// <summary>
        /// A new provider asks nothing here, so it never reports cancellation and initializes just
        /// as it would from settings.
        /// </summary>
        public void InitializeNew(IContentExplorerProviderApplication application, out bool wasCancelled)
        {
            wasCancelled = false;
            InitializeUsingSettings(application);
        }

        public void InitializeUsingSettings(IContentExplorerProviderApplication application)
        {
            // A second call keeps the existing provider; after Uninitialize, m_provider is null,
            // so a later call builds a new one.
            if (m_provider != null)
                return;
            m_app = application;
            string host = ConfigUtil.GetApplicationSettingEXEWins("ContentExplorer.ContentService.Host");
            m_provider = new Provider(new ContentSource(string.IsNullOrEmpty(host) ? "127.0.0.1" : host), ContentExplorerSharedApplication.HandleException, application);
            m_provider.PropertyChanged += Provider_PropertyChanged;
            // Saved searches are stored as the provider's favorite XML and are run by handing the
            // favorite back to RestoreFavorite with true.
            m_savedSearches = new SavedSearches(application.SettingsManager, m_provider.ComposeFavoriteXml, favorite => m_provider.RestoreFavorite(favorite, true));
            // The first search lists the top-level folders with true; NavigateToRoot repeats it
            // with false.
            m_provider.DoTopLevelFolderSearch(true);
        }

        public ObservableCollection<IDisplayableObject> SavedSearches
        {
            // The cast reaches the collection through SavedSearches's ISavedSearchSupport
            // implementation.
            get { return ((ISavedSearchSupport)m_savedSearches).SavedSearches; }
        }

        public IDisplayableObject AddCurrentStateToSavedSearches()
        {
            return m_savedSearches.AddCurrentStateToSavedSearches();
        }

        public void SaveCurrentStateAsSavedSearch(IDisplayableObject savedSearch)
        {
            m_savedSearches.SaveCurrentStateAsSavedSearch(savedSearch);
        }

        public void ExecuteSavedSearch(IDisplayableObject savedSearch)
        {
            m_savedSearches.ExecuteSavedSearch(savedSearch);
        }

        public void DeleteSavedSearch(IDisplayableObject savedSearch)
        {
            m_savedSearches.DeleteSavedSearch(savedSearch);
        }

        public void Uninitialize()
        {
            // Unsubscribing before Dispose keeps any later notification of the disposed provider
            // from reaching this handler.
            m_provider.PropertyChanged -= Provider_PropertyChanged;
            m_provider.Dispose();
            m_provider = null;
            m_configurationView = null;
        }

        public void DoSearch(string searchString)
        {
            m_provider.DoSearch(searchString, false);
        }

        public void CancelSearch()
        {
            m_provider.CancelSearch();
        }

        public bool IsSearching
        {
            get { return m_provider.Searching; }
        }

        public string LastSearchString
        {
            get { return m_provider.LastSearchString; }
        }

        public IEntity ConvertToEntity(object providerObject)
        {
            return m_provider.ConvertToEntity(providerObject);
        }

        public void PhysicalizeEntity(IEntity entity, out bool wasCancelled)
        {
            m_provider.PhysicalizeEntity(entity, out wasCancelled);
        }

        public void Deactivate()
        {
            m_provider.SwitchFrom();
        }

        public void Activate()
        {
            m_provider.SwitchTo(true);
        }

        /// <summary>The trail of the search scope (the root, then each folder down), the one its own breadcrumb bar shows.</summary>
        public ObservableCollection<IBreadcrumb> Breadcrumbs
        {
            get { return m_provider.BreadcrumbNavigator.BreadcrumbCollection; }
        }

        public string CurrentSearchScopeName
        {
            // Empty, not null, while the provider has no search scope path.
            get { return m_provider.SearchScopePath == null ? string.Empty : m_provider.SearchScopePath.DisplayName; }
        }

        public void NavigateTo(IBreadcrumb breadcrumb)
        {
            // Only BreadcrumbData is accepted: any other IBreadcrumb makes the cast throw
            // InvalidCastException.
            m_provider.DoBrowse((Connect.Client.ClientContract.ViewModels.BreadcrumbData)breadcrumb, false);
        }

        public void NavigateToRoot()
        {
            m_provider.DoTopLevelFolderSearch(false);
        }

        public IConfigurationView ConfigurationView
        {
            // One administration control (its server calls run when it is made) for the provider.
            get { return m_configurationView ?? (m_configurationView = new Views(new AdminControl(m_provider, m_app))); }
        }

        public IResultsView ResultsView
        {
            // Each read wraps the provider's client control in a new Views with no Provider, which
            // the filter and view-option members need.
            get { return new Views(m_provider.GetClientControl()); }
        }

        public IFilterView FilterView
        {
            // This view carries the provider, which its ApplyChanges(object) and ResetFilters use.
            get { return new Views(((IClientProviderFilterable)m_provider).GetClientControl(), m_provider); }
        }

        public IStatusView StatusView
        {
            get { return null; }
        }

        public IViewOptionsView ViewOptionsView
        {
            // It carries the provider for NextOption, which cycles the active view.
            get { return new Views(new ViewOptionsControl(m_provider.ViewOptions), m_provider); }
        }

        private void Provider_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Once a search's hits are in, their thumbnails are asked of the server's image store
            // while the client is idle (the provider's low-priority task).
            if (e.PropertyName == Provider.SearchingPropertyName && !m_provider.Searching)
                System.Windows.Threading.Dispatcher.CurrentDispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.ApplicationIdle, m_provider.LowPriorityTaskHandler);
            // With no subscribers nothing is passed on, but the thumbnail work above has already
            // been queued.
            if (PropertyChanged == null)
                return;
            // The provider's event is forwarded unchanged, followed by the framework name derived
            // from it: Searching also raises IsSearching, and SearchScopePath also raises
            // CurrentSearchScopeName.
            PropertyChanged(this, e);
            if (e.PropertyName == Provider.SearchingPropertyName)
                PropertyChanged(this, new PropertyChangedEventArgs("IsSearching"));
            else if (e.PropertyName == Provider.SearchScopePathPropertyName)
                PropertyChanged(this, new PropertyChangedEventArgs("CurrentSearchScopeName"));
        }

        /// <summary>The provider's controls as the framework's views.</summary>
        private class Views : IResultsView, IConfigurationView, IFilterView, IViewOptionsView
        {
            /// <summary>
            /// Null when the view is made for results or configuration; only the filter and
            /// view-option members read it.
            /// </summary>
            private Provider m_provider;

            public Views(Control control, Provider provider = null)
            {
                Control = control;
                m_provider = provider;
            }

            public Control Control { get; private set; }

            public bool SupportsFilterReset
            {
                get { return true; }
            }

            /// <summary>Persists the filters edited and searches again with them.</summary>
            public void ApplyChanges(object o)
            {
                // The settings are persisted before the search is redone, so RedoLastSearch runs
                // with the new filters.
                m_provider.FilterViewModel.PersistSettings(new ApplyFilterChangesErrorInfo());
                m_provider.RedoLastSearch();
            }

            public void ResetFilters()
            {
                m_provider.FilterViewModel.ResetSettings();
            }

            public void ApplyChanges()
            {
            }

            /// <summary>Shows the next of the views the current one supports (after the last, the first).</summary>
            public void NextOption()
            {
                // With views [Thumbnail, Detail] and Detail current, (1 + 1) % 2 = 0 selects
                // Thumbnail; if the current view is not in the list, IndexOf gives -1, which
                // selects the first view.
                ViewIdentifierEnum[] views = m_provider.CurrentViewSupportedViewOptions.ViewIdentifiers;
                m_provider.ViewOptions.ActiveProviderView = views[(Array.IndexOf(views, m_provider.CurrentView) + 1) % views.Length];
            }
        }
    }
}
