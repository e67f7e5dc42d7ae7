namespace Connect.Client.ProviderFramework.Currency.Interfaces
{
    using System;
    using System.Collections.ObjectModel;
    using System.ComponentModel;
    using System.Windows.Media;
    using Connect.Client.ClientFramework.Currency.Interfaces;
    using Connect.Client.ProviderFramework.Currency.FrameworkInterfaces;

    /// <summary>
    /// Provider interface that all providers must implement.
    /// </summary>
    public interface IProvider : INotifyPropertyChanged
    {
        /// <summary>
        /// Gets the display name of this provider
        /// </summary>
        string Name { get; }

        /// <summary>
        /// Gets the type name for this provider
        /// </summary>
        string TypeName { get; }

        /// <summary>
        /// Gets the current icon image source for the provider which identifies the provider
        /// instance in the UI and any other associated visual state info
        /// </summary>
        ImageSource ProviderIcon { get; }

        /// <summary>
        /// Initialize the provider using some default settings
        /// <c>Note</c>: The provider is expected to call the application's RecordHistory() method to persist any state that supports history.
        /// </summary>
        /// <param name="application">the application service provider</param>
        /// <param name="wasCancelled">receives if the operation was cancelled</param>
        void InitializeNew(IContentExplorerProviderApplication application, out bool wasCancelled);

        /// <summary>
        /// Initialize the provider using previously saved settings.
        /// Called when reloading provider instances from saved state including history.
        /// When in history, provider instances often are asked to initializeusing trailing settings
        /// starting with the current history item's state and working back to the overall previously
        /// saved state. On the first call, the provider will be asked to initializedNew and then be
        /// asked to initialize using trailing settings. This design helps preserve UI state hence their
        /// initialization can avoid "new" initialization, but this is not a hard requirement.
        /// <remarks>
        /// <c>Note</c>: The provider is expected to call the application's RecordHistory() method to persist any state that supports history.
        /// </remarks>
        /// </summary>
        /// <param name="application">the application service provider</param>
        void InitializeUsingSettings(IContentExplorerProviderApplication application);

        /// <summary>
        /// Uninitialize the object.
        /// <c>Note</c>: The provider is expected to call the application's RecordHistory() method to persist any state that supports history.
        /// </summary>
        void Uninitialize();

        /// <summary>
        /// Perform a search using current search scope and the given search string.
        /// <c>Note</c>: The provider is expected to call the application's RecordHistory() method to persist any state that supports history.
        /// </summary>
        /// <param name="searchString">the search filter</param>
        void DoSearch(string searchString);

        /// <summary>
        /// Cancel an ongoing search.
        /// <c>Note</c>: The provider is expected to call the application's RecordHistory() method to persist any state that supports history.
        /// </summary>
        void CancelSearch();

        /// <summary>
        /// Gets whether a search is ongoing.
        /// </summary>
        bool IsSearching { get; }

        /// <summary>
        /// Gets the last search string executed against the database.
        /// </summary>
        string LastSearchString { get; }

        /// <summary>
        /// Convert a provider object to a client entity.
        /// </summary>
        /// <param name="providerObject">the provider object</param>
        /// <returns>an IEntity or null if providerObject is not a valid entity.</returns>
        IEntity ConvertToEntity(object providerObject);

        /// <summary>
        /// Physicalize an entity.
        /// </summary>
        /// <param name="entity">The entity to physicalize.</param>
        /// <param name="wasCancelled">Did the operation get cancelled</param>
        void PhysicalizeEntity(IEntity entity, out bool wasCancelled);

        /// <summary>
        /// Deactivate this provider.
        /// </summary>
        void Deactivate();

        /// <summary>
        /// Activate this provider
        /// </summary>
        void Activate();

        /// <summary>
        /// Gets the breadcrumbs for this provider (breadcrumb navigation is optional to providers)
        /// </summary>
        ObservableCollection<IBreadcrumb> Breadcrumbs { get; }
        
        /// <summary>
        /// Gets the current search scope display name. The display name is "auto updated" when the current search scope changes.
        /// </summary>
        string CurrentSearchScopeName { get; }

        /// <summary>
        /// Navigate to a breadcrumb.
        /// <c>Note</c>: The provider is expected to call the application's RecordHistory() method to persist any state that supports history.
        /// </summary>
        /// <param name="breadcrumb">the breadrumb</param>
        void NavigateTo(IBreadcrumb breadcrumb);

        /// <summary>
        /// Navigate to the root breadcrumb.
        /// <c>Note</c>: The provider is expected to call the application's RecordHistory() method to persist any state that supports history.
        /// </summary>
        void NavigateToRoot();

        /// <summary>
        /// View for the configuration panel.
        /// </summary>
        IConfigurationView ConfigurationView { get; }
	    
        /// <summary>
        /// View for with main provider results information.
        /// </summary>
        IResultsView ResultsView { get; }

        /// <summary>
        /// View of the filter control updates.
        /// </summary>
        IFilterView FilterView { get; }

        /// <summary>
        /// View of the status control updates.
        /// </summary>
        IStatusView StatusView { get; }

        /// <summary>
        /// View of the view options.
        /// </summary>
        IViewOptionsView ViewOptionsView { get; }
    }
}
