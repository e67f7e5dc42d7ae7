/*
 * Adapts the view model's active provider to ISearchSuggester. Each call reads
 * m_ccvm.ActiveProvider at the time it runs, so the adapter follows provider changes. When that
 * provider does not support suggestions, queries return null or false and actions do nothing.
 * Otherwise the call is forwarded to the provider cast to ISearchSuggester.
 */
using System.Windows;
using Connect.Client.ClientFramework.Currency.Interfaces;
using Connect.Client.ClientUI.ViewModels;

namespace Connect.Client.ClientUI.SuggestedSearch
{
    /// <summary>
    /// UI helper to wrap an active provider to allow it to be used as a suggester
    /// </summary>
    public class ActiveProviderSuggester : ISearchSuggester
    {
        /// <summary>
        /// Source of the active provider, which is looked up on every call rather than stored here.
        /// </summary>
        private ClientControlViewModel m_ccvm;

        public ActiveProviderSuggester( ClientControlViewModel ccvm )
        {
            m_ccvm = ccvm;
        }

        public string ProviderDisplayName
        {
            get
            {
                // The display name is the active provider's own Name.
                return m_ccvm.ActiveProvider.Name;
            }
        }

        public IDisplayableObject[] GetSuggestedSearches( string searchText, int maxSearches )
        {
            if( !m_ccvm.ActiveProvider.SupportsSearchSuggestions )
            {
                // Returns null, not an empty array, when the provider does not support
                // suggestions.
                return null;
            }
            // The wrapped provider object answers the query itself through its ISearchSuggester
            // members.
            return ( m_ccvm.ActiveProvider.ProviderWrapper.Provider as ISearchSuggester ).GetSuggestedSearches( searchText, maxSearches );
        }

        public void Execute( IDisplayableObject displayableObject )
        {
            if( !m_ccvm.ActiveProvider.SupportsSearchSuggestions )
            {
                return;
            }
            ( m_ccvm.ActiveProvider.ProviderWrapper.Provider as ISearchSuggester ).Execute( displayableObject );
        }

        #region ISavedSearches Members

        public bool CanDeleteSearches()
        {
            if( !m_ccvm.ActiveProvider.SupportsSearchSuggestions )
            {
                // Providers without suggestion support report that searches cannot be deleted.
                return false;
            }
            return ( m_ccvm.ActiveProvider.ProviderWrapper.Provider as ISearchSuggester ).CanDeleteSearches();
        }

        public void DeleteSearch( IDisplayableObject displayableObject )
        {
            if( !m_ccvm.ActiveProvider.SupportsSearchSuggestions )
            {
                return;
            }
            ( m_ccvm.ActiveProvider.ProviderWrapper.Provider as ISearchSuggester ).DeleteSearch( displayableObject );
        }

        #endregion ISavedSearches Members
    }
}
