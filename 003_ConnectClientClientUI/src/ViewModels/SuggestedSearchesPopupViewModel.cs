/*
 * Holds the state behind a popup of suggested searches: a list of suggester view models that all
 * receive the text being typed, and an item type that pairs a provider name with a displayable
 * search and a selection flag. Setting CurrentSearchText stores the text with change notification
 * and then copies it to every suggester registered so far. A suggester added later only sees text
 * that is set after it was added. HasSuggestedSearches is worked out again on each read from the
 * suggesters' own lists.
 */
using System.Collections.Generic;
using System.Linq;
using Connect.Client.ClientContract;
using Connect.Client.ClientFramework.Currency.Interfaces;

namespace Connect.Client.ClientUI.ViewModels
{
    public class SuggestedSearchPopupItem : NotifyPropertyChangedAbstractBase
    {
        private bool m_isSelected;

        public SuggestedSearchPopupItem(string providerName, IDisplayableObject search)
        {
            this.ProviderName = providerName;
            this.Search = search;
            this.m_isSelected = false;
        }

        public string ProviderName { get; private set; }
        
        public IDisplayableObject Search { get; private set; }

        public bool IsSelected
        {
            get { return this.m_isSelected; }    
            set
            {
                this.m_isSelected = value;
                // Raised on every set, even when the new value equals the old one.
                this.FirePropertyChanged("IsSelected");
            }
        }
    }

    public class SuggestedSearchesPopupViewModel : NotifyPropertyChangedAbstractBase
    {
        public const string CurrentSearchTextPropertyName = "CurrentSearchText";
        private string m_currentSearchText = string.Empty;

        public SuggestedSearchesPopupViewModel()
        {
            this.SearchSuggesters= new List<SearchSuggesterViewModel>();
        }

        public void AddSearchSuggester(SearchSuggesterViewModel suggestor)
        {
            // A null suggester is skipped here rather than stored in the list.
            if (suggestor != null)
            {
                this.SearchSuggesters.Add(suggestor);
            }
        }

        public List<SearchSuggesterViewModel> SearchSuggesters { get; private set;}
        
        public bool HasSuggestedSearches
        {
            get
            {
                // True as soon as one suggester holds at least one suggestion, and false when no
                // suggesters are registered at all.
                return this.SearchSuggesters.Any(s => s.SuggestedSearches.Count > 0);
            }
        }

        public string CurrentSearchText
        {
            get { return this.m_currentSearchText; }
            set
            {
                this.ChangeProperty<string>(CurrentSearchTextPropertyName, ref this.m_currentSearchText, ref value);                
                // The value is forwarded to the suggesters in the order they were added.
                foreach (var searchSuggester in this.SearchSuggesters)
                {
                    searchSuggester.CurrentSearchText = value;
                }
            }
        }
    }
}
