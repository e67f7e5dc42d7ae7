namespace Connect.Client.ProviderFramework.Currency.Interfaces
{
    using System.Collections.ObjectModel;
    using Connect.Client.ClientFramework.Currency.Interfaces;

    /// <summary>
    /// Optional interface for providers wishing to support saving provider state for execution at a later time.
    /// </summary>
    public interface ISavedSearchSupport
    {
        /// <summary>
        /// Gets the saved searches
        /// </summary>
        ObservableCollection<IDisplayableObject> SavedSearches { get; }

        /// <summary>
        /// Add the current provider searched state to my saved searches.
        /// </summary>
        IDisplayableObject AddCurrentStateToSavedSearches();

        /// <summary>
        /// Save the current (live) state such that it possible to re-establish (and even execute) the current search at a later time.
        /// Saving the state could be accomplished by serializing the state or assigning the saved search a name that allows automatic
        /// search based on a naming convention.
        /// </summary>
        /// <param name="savedSearch">The object containing the state.</param>
        /// <remarks>This method must be implemented if <see cref="SavedSearches"/> returns anything other than null.</remarks>
        void SaveCurrentStateAsSavedSearch(IDisplayableObject savedSearch);

        /// <summary>
        /// Execute the given search.
        /// </summary>
        /// <param name="savedSearch">The object containing the state to restore as currently searched object.</param>
        void ExecuteSavedSearch(IDisplayableObject savedSearch);

        /// <summary>
        /// Delete a search.
        /// </summary>
        /// <param name="savedSearch">The saved search to delete.</param>
        void DeleteSavedSearch(IDisplayableObject savedSearch);
    }
}
