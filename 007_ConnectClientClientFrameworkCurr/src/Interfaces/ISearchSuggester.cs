namespace Connect.Client.ClientFramework.Currency.Interfaces
{
    /// <summary>
    /// A source of suggested searches for the search box: it lists searches that match the text
    /// typed so far, runs one, and may let the user delete them.
    /// </summary>
    public interface ISearchSuggester
    {
        /// <summary>
        /// Heading of this suggester's group of suggestions.
        /// </summary>
        string ProviderDisplayName { get; }

        /// <summary>
        /// At most maxSearches suggestions for the text; null when there are none.
        /// </summary>
        IDisplayableObject[] GetSuggestedSearches(string searchText, int maxSearches);

        void Execute(IDisplayableObject displayableObject);

        bool CanDeleteSearches();

        void DeleteSearch(IDisplayableObject displayableObject);
    }
}
