/*
 * Wraps a single ISavedSearchSupport passed in at construction, forwarding saved-search calls to
 * it and exposing its saved-search collection for binding; recalling a saved search also records a
 * command entry.
 */
using System.Collections.ObjectModel;
using Connect.Client.ClientApplication;
using Connect.Client.ClientFramework.Currency.Interfaces;
using Connect.Client.ProviderFramework.Currency.Interfaces;

namespace Connect.Client.ClientUI.ViewModels
{
    public class ProviderSavedSearchesViewModel
    {
        #region fields
        private ISavedSearchSupport _sss;
        #endregion

        #region constructors
        internal ProviderSavedSearchesViewModel(ISavedSearchSupport savedSearchSupport)
        {
            _sss = savedSearchSupport;
        }
        #endregion

        #region internal methods
        internal IDisplayableObject AddCurrentStateToSavedSearches()
        {
            return _sss.AddCurrentStateToSavedSearches();
        }

        internal void SaveCurrentStateAsSavedSearch(IDisplayableObject savedSearchToUpdate)
        {
            _sss.SaveCurrentStateAsSavedSearch(savedSearchToUpdate);
        }

        internal void ExecuteSavedSearch(IDisplayableObject savedSearch)
        {
            _sss.ExecuteSavedSearch(savedSearch);
            // Recorded only after the search call returns, so an exception thrown by
            // ExecuteSavedSearch skips this record.
            Application.Instance.CIP.RecordCommand("RecallSavedSearch");
        }
        #endregion

        #region public properties
        public ObservableCollection<IDisplayableObject> SavedSearchesCollection
        {
            // Passes through whatever collection the support object exposes on each read; nothing
            // is cached in this class.
            get { return _sss.SavedSearches; }
        }
        #endregion
    }
}
