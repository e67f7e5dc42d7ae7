/*
 * Records searches as a browser-like history in a linked list whose first node is the newest entry
 * and whose CurrentNode marks the entry being viewed. Going back walks toward older nodes via
 * Next, and going forward walks toward newer ones via Previous. Add first discards every entry
 * newer than the current one, then puts the new entry in front unless it equals the newest, and
 * makes it current. Entries compare by search string, breadcrumb sequence and tag.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Connect.Client.ProviderFramework.Currency.Interfaces;

namespace Connect.Client.ClientContract.ViewModels
{
    public class SearchHistoryItem
    {
        public String SearchString { get; set; }
        public List<IBreadcrumb> Breadcrumb { get; set; }
        public Object Tag { get; set; }

        public SearchHistoryItem()
        {
            this.Tag = null;
            this.SearchString = string.Empty;
        }

        public override Boolean Equals(Object obj)
        {
            if (obj == null)
                return false;

            if (GetType() != obj.GetType())
                return false;

            SearchHistoryItem searchHistory = (SearchHistoryItem)obj;

            // A null search string or tag matches only null. Breadcrumbs are compared element by
            // element in order, using each breadcrumb's own Equals.
            if ((this.SearchString == null ? (searchHistory.SearchString != null) : !this.SearchString.Equals(searchHistory.SearchString)) ||
                !this.Breadcrumb.SequenceEqual(searchHistory.Breadcrumb) ||
                (this.Tag == null ? (searchHistory.Tag != null) : !this.Tag.Equals(searchHistory.Tag)))
                return false;

            return true;
        }

        public override int GetHashCode()
        {
            // Hashes the breadcrumbs by content in order, matching the comparison in Equals.
            unchecked
            {
                int hash = this.SearchString.GetHashCode();
                foreach (IBreadcrumb crumb in this.Breadcrumb)
                    hash = hash * 31 + (crumb == null ? 0 : crumb.GetHashCode());
                return hash;
            }
        }
    }
    public class SearchHistory
    {
        #region private properties
        // history
        private LinkedList<SearchHistoryItem> SearchHistoryList { get; set; }
        private LinkedListNode<SearchHistoryItem> CurrentNode { get; set; }
        #endregion

        // current
        public SearchHistoryItem Current
        {
            get
            {
                // Valid only after the first Add; before that, or after Clear, CurrentNode is
                // null.
                return CurrentNode.Value;
            }
        }

        #region Constructor
        public SearchHistory()
        {
            this.SearchHistoryList = new LinkedList<SearchHistoryItem>();
        }
        #endregion

        #region back / forward
        public Boolean CanGoBack
        {
            get
            {
                // Back means older, which sits at Next because new entries go to the front of the
                // list.
                if (this.CurrentNode == null || this.CurrentNode.Next == null)
                    return false;

                return true;
            }
        }

        /// <summary>
        /// Callers check CanGoBack first; this method does not.
        /// </summary>
        public void GoBack()
        {
            this.CurrentNode = this.CurrentNode.Next;
        }

        public Boolean CanGoForward
        {
            get
            {
                if (this.CurrentNode == null || this.CurrentNode.Previous == null)
                    return false;

                return true;
            }
        }

        public void GoForward()
        {
            this.CurrentNode = this.CurrentNode.Previous;
        }
        #endregion

        public void Add(SearchHistoryItem history)
        {
            if(history == null)
                return;

            // There is anything newer than current only after going back. Those entries are
            // dropped, as in a browser that navigates away from a back position.
            if (this.CurrentNode != null && this.CurrentNode.Previous != null)
            {// lösche alle Item die älter sind als current
                DeletePreviousItems();
            }

            // not add, when equal
            if (this.SearchHistoryList.First != null &&
                this.SearchHistoryList.First.Value.Equals(history))
                return;

            // add a new one to the top
            this.SearchHistoryList.AddFirst(history);
            this.CurrentNode = this.SearchHistoryList.First;
        }

        private void DeletePreviousItems()
        {
            LinkedListNode<SearchHistoryItem> currentNode = this.CurrentNode;
            // Removes the node just in front of current until current is first in the list.
            while (currentNode.Previous != null)
            {
                this.SearchHistoryList.Remove(currentNode.Previous);
            }
        }

        public void Clear()
        {
            // A fresh list replaces the old one, and the reset CurrentNode makes CanGoBack and
            // CanGoForward report false.
            this.SearchHistoryList = new LinkedList<SearchHistoryItem>();
            this.CurrentNode = null;
        }
    }
}
