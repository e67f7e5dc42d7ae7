using System;
using System.Collections.Generic;
using System.Linq;
using Connect.Client.ClientFramework.Currency.Interfaces;
using Connect.Client.ClientUI.ViewModels;
using Connect.Client.ClientUI.Resources;

namespace Connect.Client.ClientUI.SuggestedSearch
{
    /// <summary>
    /// Defines a service that provides session history suggestions.
    /// </summary>
    public class SessionHistorySuggester : ISearchSuggester
    {
        List<IDisplayableObject> m_allSearches;
        private ClientControlViewModel m_ccvm;

        public SessionHistorySuggester( ClientControlViewModel ccvm )
        {
            m_ccvm = ccvm;
            m_allSearches = new List<IDisplayableObject>();
        }
        
        #region ISearchSuggestionsService Members

        public string ProviderDisplayName
        {
            get
            {
                return Resources.Resources.SuggestedSearch_SessionHistoryGroupName;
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
            // An empty or null search text returns the history in most-recent-first order.
            if( !String.IsNullOrEmpty( searchText ) )
            {
                return GetSuggestedSearchesByText( searchText, maxSearches );
            }
            return GetSuggestedSearchesByExecutionOrder( searchText, maxSearches );
        }

        /// <summary>
        /// Execute the specified search (it might be for a user query or a saved search)
        /// </summary>
        /// <param name="displayableObject">The search to be executed.</param>
        public void Execute( IDisplayableObject displayableObject )
        {
            // The search runs through the client's search command. Any recording of the search
            // would happen elsewhere, since this method does not call AddSearch.
            m_ccvm.DoSearchCommand.Execute( displayableObject.Name );
        }

        #endregion ISearchSuggestionsService Members

        #region ISavedSearches Members

        public bool CanDeleteSearches()
        {
            return true;
        }

        public void DeleteSearch( IDisplayableObject search )
        {
            // Only the first entry matching by case-insensitive name is removed. AddSearch keeps
            // names unique, so that is the only match.
            if( search == null || string.IsNullOrEmpty( search.Name ) )
            {
                return;
            }

            for( int i = 0; i < m_allSearches.Count; i++ )
            {
                if( string.Compare( search.Name, m_allSearches[i].Name, true ) == 0 )
                {
                    // Found it, remove it
                    m_allSearches.RemoveAt( i );
                    return;
                }
            }
        }

        #endregion ISavedSearches Members

        /// <summary>
        /// Moves an existing entry to the front, or inserts a new one there, so the list stays
        /// unique by case-insensitive name and ordered newest first.
        /// </summary>
        public void AddSearch( string searchText )
        {
            if( string.IsNullOrEmpty( searchText ) )
            {
                return;
            }
            int index = -1;
            for( int i = 0; i < m_allSearches.Count; i++ )
            {
                if( string.Compare( m_allSearches[i].Name, searchText, true ) == 0 )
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
                    IDisplayableObject temp = m_allSearches[index];
                    m_allSearches.RemoveAt( index );
                    m_allSearches.Insert( 0, temp );
                }
            }
            else
            {
                // It wasn't found, insert it as the first item
                m_allSearches.Insert( 0, new SessionHistorySearch( searchText ) );
            }
        }

        /// <summary>
        /// Gets the suggested searches by execution order (the most recent executed search first).
        /// </summary>
        /// <param name="searchText">The search text.</param>
        /// <param name="maxSearches">The maximum number of suggestions to return.</param>
        /// <returns>The suggested searches.</returns>
        private IDisplayableObject[] GetSuggestedSearchesByExecutionOrder( string searchText, int maxSearches )
        {
            if( m_allSearches.Count == 0 )
            {
                return null;
            }

            // A maxSearches of zero or less gives null. Unlike the text search, this array is
            // sized exactly, so it contains no null slots.
            int suggestionCount = Math.Min( maxSearches, m_allSearches.Count );

            if( suggestionCount <= 0 )
            {
                return null;
            }

            IDisplayableObject[] suggestions = new IDisplayableObject[suggestionCount];
            for( int i = 0; i < suggestionCount; i++ )
            {
                suggestions[i] = m_allSearches[i];
            }
            return suggestions;
        }

        /// <summary>
        /// Gets the suggested searches filtered by search text.
        /// </summary>
        /// <param name="searchText">The search text.</param>
        /// <param name="maxSearches">The maximum number of suggestions to return.</param>
        /// <returns>The suggested searches.</returns>
        private IDisplayableObject[] GetSuggestedSearchesByText( string searchText, int maxSearches )
        {
            if( String.IsNullOrEmpty( searchText ) )
            {
                return null;
            }

            // The array has maxSearches slots, and slots beyond the matches stay null.
            IDisplayableObject[] suggestions = new IDisplayableObject[maxSearches];
            int suggestionCount = 0;

            foreach( IDisplayableObject keySearch in m_allSearches )
            {
                if( suggestionCount >= maxSearches )
                {
                    break;
                }

                if( keySearch.Name.ToLower().Contains( searchText.ToLower() ) )
                {
                    suggestions[suggestionCount] = keySearch;
                    suggestionCount++;
                }
            }

            return suggestions;
        }
    }

    /// <summary>
    /// Wraps a plain search string as a displayable object. Its Name is fixed at construction.
    /// </summary>
    class SessionHistorySearch : IDisplayableObject
    {
        private string m_name;

        public SessionHistorySearch( string name )
        {
            m_name = name;
        }

        #region IDisplayableObject Members

        public string Name
        {
            get { return m_name; }
            // Assigning Name is accepted but ignored.
            set { ; }
        }

        #endregion IDisplayableObject Members
    }
}
