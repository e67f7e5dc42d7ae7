using System;
using System.Collections.Generic;
using System.Linq;
using Connect.Client.ClientFramework.Currency.Interfaces;
using Connect.Client.ClientUI.ViewModels;
using Connect.Client.ClientUI.Resources;

namespace Connect.Client.ClientUI.SuggestedSearch
{
    /// <summary>
    /// UI helper to suggest saved searches for the active provider
    /// </summary>
    public class SavedSearchSuggester : ISearchSuggester
    {
        private ClientControlViewModel m_ccvm;
        /// <summary>
        /// Recent executions are kept per provider, so each provider has its own most-recent-first
        /// list.
        /// </summary>
        private Dictionary<ProviderViewModel, List<IDisplayableObject>> m_recentSavedSearches;

        public SavedSearchSuggester( ClientControlViewModel ccvm )
        {
            m_ccvm = ccvm;
            m_recentSavedSearches = new Dictionary<ProviderViewModel, List<IDisplayableObject>>();
        }

        private ProviderViewModel ActiveProvider
        {
            get
            {
                return m_ccvm.ActiveProvider;
            }
        }

        #region ISearchSuggestionsService Members

        public string ProviderDisplayName
        {
            get
            {
                return Resources.Resources.SuggestedSearch_SavedSearchGroupName;
            }
        }

        /// <summary>
        /// Gets up to the specified maximum number of suggestions for the specified search text.
        /// </summary>
        /// <param name="searchText">The search text.</param>
        /// <param name="maxSearches">The maximum number of suggestions to return.</param>
        /// <returns>The search suggestions.</returns>
        public IDisplayableObject[] GetSuggestedSearches( string searchText, int maxSearches )
        {
            if( !ActiveProvider.SupportsSavedSearches )
            {
                return null;
            }

            if( !String.IsNullOrEmpty( searchText ) )
            {
                return GetSavedSearchesByText( searchText, maxSearches );
            }

            // An empty or null search text returns the recent executions, and any other text
            // filters by name.
            return GetSavedSearchesByExecutionOrder( searchText, maxSearches );
        }

        /// <summary>
        /// Execute the specified search (it might be for a user query or a saved search)
        /// </summary>
        /// <param name="displayableObject">The search to be executed.</param>
        public void Execute( IDisplayableObject displayableObject )
        {
            if( !ActiveProvider.SupportsSavedSearches )
            {
                return;
            }
            //Keep track of the order that searches were executed
            SavedSearchExecuted( displayableObject );
            ActiveProvider.SavedSearches.ExecuteSavedSearch( displayableObject );
        }

        #endregion ISearchSuggestionsService Members

        #region ISavedSearches Members

        public bool CanDeleteSearches()
        {
            return false;
        }

        public void DeleteSearch( IDisplayableObject displayableObject )
        {
            return;
        }

        #endregion ISavedSearches Members

        internal void SavedSearchExecuted( IDisplayableObject savedSearch )
        {
            // Matching ignores case, so "Foo" and "foo" share one entry. The list is unbounded.
            if( !m_recentSavedSearches.ContainsKey( ActiveProvider ) )
            {
                m_recentSavedSearches[ActiveProvider] = new List<IDisplayableObject>();
            }
            int index = -1;
            for( int i = 0; i < m_recentSavedSearches[ActiveProvider].Count; i++ )
            {
                if( String.Compare( m_recentSavedSearches[ActiveProvider][i].Name, savedSearch.Name, true ) == 0 )
                {
                    index = i;
                    break;
                }
            }

            // Note that should we decide to limit the maximum number of tracked recently executed searches then we 
            // could stop should index == m_maxSearches (02 Apr 12 - no such limit has so far been identified)
            if( index != -1 )
            {
                // Found it, move it to the head of the list, if it isn't already there
                if( index > 0 )
                {
                    IDisplayableObject temp = m_recentSavedSearches[ActiveProvider][index];
                    m_recentSavedSearches[ActiveProvider].RemoveAt( index );
                    m_recentSavedSearches[ActiveProvider].Insert( 0, temp );
                }
            }
            else
            {
                // It wasn't found, insert it as the first item
                m_recentSavedSearches[ActiveProvider].Insert( 0, savedSearch );
            }
        }

        /// <summary>
        /// Gets the saved search suggestions by execution order (the most recently executed search first).
        /// </summary>
        /// <param name="searchText">The search text.</param>
        /// <param name="maxSearches">The maximum number of suggestions to return.</param>
        /// <returns>The saved search suggestions.</returns>
        private IDisplayableObject[] GetSavedSearchesByExecutionOrder( string searchText, int maxSearches )
        {
            if( !m_recentSavedSearches.ContainsKey( ActiveProvider ) )
            {
                return null;
            }
            // The array always has maxSearches slots. Unused slots, and searches the provider no
            // longer holds, are left null in place, so callers must skip nulls. For example, with
            // maxSearches 5 and 2 tracked searches, indexes 2 to 4 are null.
            IDisplayableObject[] suggestions = new IDisplayableObject[maxSearches];
            int suggestionCount = Math.Min( maxSearches, m_recentSavedSearches[ActiveProvider].Count );
            for( int i = 0; i < suggestionCount; i++ )
            {
                // Only return a saved search if the provider is still aware of it (i.e. it wasn't deleted)
                if( ActiveProvider.SavedSearches.SavedSearchesCollection.Contains( m_recentSavedSearches[ActiveProvider][i] ) )
                {
                    suggestions[i] = m_recentSavedSearches[ActiveProvider][i];
                }
            }
            return suggestions;
        }

        /// <summary>
        /// Gets the saved search suggestions filtered by search text.
        /// </summary>
        /// <param name="searchText">The search text.</param>
        /// <param name="maxSearches">The maximum number of suggestions to return.</param>
        /// <returns>The saved search suggestions.</returns>
        private IDisplayableObject[] GetSavedSearchesByText( string searchText, int maxSearches )
        {
            if( String.IsNullOrEmpty( searchText ) )
            {
                return null;
            }

            // Results fill from index 0. Slots beyond the matches stay null.
            IDisplayableObject[] suggestions = new IDisplayableObject[maxSearches];
            int suggestionCount = 0;

            foreach( IDisplayableObject savedSearch in ActiveProvider.SavedSearches.SavedSearchesCollection )
            {
                if( suggestionCount >= maxSearches )
                {
                    break;
                }

                // This is a case-insensitive substring match based on lower-casing. It throws if a
                // saved search has a null Name.
                if( savedSearch.Name.ToLower().Contains( searchText.ToLower() ) )
                {
                    suggestions[suggestionCount] = savedSearch;
                    suggestionCount++;
                }
            }

            return suggestions;
        }
    }
}
