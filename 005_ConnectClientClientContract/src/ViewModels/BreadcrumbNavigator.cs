/*
 * Keeps an ordered breadcrumb path in an observable collection, root first and current last. It
 * raises BreadcrumbPathChanged whenever the path is rebuilt, extended, truncated or cleared.
 * Append stores each item's index in CollectionPos, which Parent and the Equals-based lookup in
 * the Current setter rely on. Setting Current to an item already in the path removes everything
 * after it, and GoUpOneLevel works through that. BeginUpdate and EndUpdate bracket bulk changes,
 * so Initialize raises one event instead of one per appended item.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Connect.Client.ProviderFramework.Currency.Interfaces;
using Connect.Client.ClientContract.Helpers;
namespace Connect.Client.ClientContract.ViewModels
{
    /// <summary>
    /// Carries the path's last item at the moment of firing, which is null once the path is empty,
    /// plus the two flags passed through from the triggering call.
    /// </summary>
    public class BreadcrumbPathChangedEventArgs : EventArgs
    {
        public BreadcrumbPathChangedEventArgs(BreadcrumbData breadcrumbData, bool resetGlobalCfg, bool reloadData)
        {
            this.BreadcrumbData = breadcrumbData;
            this.ResetGlobalCfg = resetGlobalCfg;
            this.ReloadData = reloadData;
        }
        public BreadcrumbData BreadcrumbData { get; private set; }
        public bool ResetGlobalCfg { get; private set; }
        public bool ReloadData { get; private set; }
    }
    /// <summary>
    /// The current one should be equal to breadcrumbCollection[current.CollectionPos].
    /// </summary>
    public class BreadcrumbNavigator : NotifyPropertyChangedAbstractBase
    {
        #region Constructor
        public BreadcrumbNavigator()
        {
            this.BreadcrumbCollection = new ObservableCollectionEx<IBreadcrumb>();
        }
        #endregion

        #region Public
        public void Initialize(BreadcrumbData[] breadcrumbs, bool resetGlobalCfg)
        {
            Initialize(breadcrumbs, resetGlobalCfg, true);
        }

        /// <summary>
        /// Clearing first makes the result exactly the given items in order, minus any that Append
        /// skips. Null or empty input leaves an empty path and still fires one event at EndUpdate.
        /// </summary>
        public void Initialize(BreadcrumbData[] breadcrumbs, bool resetGlobalCfg, bool reloadData)
        {
            BeginUpdate();
            this.BreadcrumbCollection.Clear();
            if (breadcrumbs != null && breadcrumbs.Length > 0)
            {
                foreach (BreadcrumbData breadcrumb in breadcrumbs)
                    this.Append(breadcrumb);
            }
            EndUpdate(resetGlobalCfg, reloadData);
        }

        public void GoToRootLevel()
        {
            // An empty array yields an empty path. Via the two-argument overload, resetGlobalCfg
            // is false and reloadData is true.
            Initialize(new BreadcrumbData[] { }, false);
        }

        public ObservableCollectionEx<IBreadcrumb> BreadcrumbCollection { get; private set; }

        public BreadcrumbData Current
        {
            get
            {
                BreadcrumbData breadcrumb = null;

                if(this.BreadcrumbCollection != null)
                {
                    int count = this.BreadcrumbCollection.Count;
                    if (count > 0)
                    {
                        // The current item is the last one in the collection.
                        breadcrumb = this.BreadcrumbCollection[count - 1] as BreadcrumbData;
                    }
                }

                return breadcrumb;
            }
            set
            {
                if (value != null)
                {
                    // Matching uses BreadcrumbData.Equals, which includes CollectionPos. A value
                    // with the same text but a different position is not found, and the setter
                    // does nothing.
                    BreadcrumbData breadcrumb = this.BreadcrumbCollection.SingleOrDefault(b => b.Equals(value)) as BreadcrumbData;
                    if (breadcrumb == null)
                    {// out of bounds - ignor
                        return;
                    }

                    int idx = this.BreadcrumbCollection.IndexOf(breadcrumb);
                    if (idx != -1)
                    {// wenn BreadcrumbData gefunden wurde, alle andere hinter diesem entfernen
                        // Removal runs backwards from the end. For four items with the match at
                        // index 1, indexes 3 and 2 go, leaving the match last; the remaining items
                        // keep their CollectionPos values.
                        for (int i = this.BreadcrumbCollection.Count - 1; i > idx; i--)
                        {
                            this.BreadcrumbCollection.RemoveAt(i);
                        }
                    }

                    // Fires even when the match was already last and nothing was removed.
                    FireBreadcrumbPathChangedEvent(true, true);
                }
                else
                    Clear();
            }
        }

        public BreadcrumbData Parent
        {
            get
            {
                // Position 0 is the root, which has no parent.
                if (this.Current == null || this.Current.CollectionPos < 1)
                    return null;

                return this.BreadcrumbCollection[this.Current.CollectionPos - 1] as BreadcrumbData;
            }
        }

        public void BeginUpdate()
        {
            // The flag is a plain bool, not a counter, so nested Begin/End pairs end the update at
            // the first EndUpdate.
            this.m_updating = true;
        }

        public void EndUpdate(bool resetGlobalCfg, bool reloadData)
        {
            this.m_updating = false;
            // Fires once with the given flags if a handler is attached, even if nothing changed
            // since BeginUpdate.
            FireBreadcrumbPathChangedEvent(resetGlobalCfg, reloadData);
        }

        public void Append(BreadcrumbData data)
        {
            // Passing the current last item again is ignored by reference.
            if (data == null || object.ReferenceEquals(data, this.Current))
                return;
            // A duplicate is detected by ShortName and LongName, that is display name and tooltip,
            // anywhere in the path and is dropped without an event. Each such text pair appears at
            // most once.
            BreadcrumbData breadcrumbEqual = this.BreadcrumbCollection.SingleOrDefault(b => b.ShortName == data.ShortName && b.LongName == data.LongName) as BreadcrumbData;
            if (breadcrumbEqual != null)
            {
                return;
            }

            this.BreadcrumbCollection.Add(data);
            // The index is read after Add, so the first item gets 0 and becomes the root.
            data.CollectionPos = this.BreadcrumbCollection.Count - 1;
            FireBreadcrumbPathChangedEvent(true, true);
        }

        public void SetIndexingBreadcrumb(Dictionary<Guid, bool> idToIsIndexing)
        {
            if (this.BreadcrumbCollection == null || this.BreadcrumbCollection.Count < 1)
            {
                return;
            }

            // The replacements below happen while the lock from CreateOnCollectionChangedLock is
            // held; the using block disposes it.
            using (ObservableCollectionEx<IBreadcrumb>.OnCollectionChangedLock onCollectionChangedLock = this.BreadcrumbCollection.CreateOnCollectionChangedLock())
            {
                for (int index = this.BreadcrumbCollection.Count - 1; index >= 0; index--)
                {// mit Current beginnen
                    BreadcrumbData content = this.BreadcrumbCollection[index] as BreadcrumbData;

                    bool isIndexing = false;
                    // An id missing from the dictionary, or a null dictionary, resets the flag to
                    // false.
                    if (idToIsIndexing == null || !idToIsIndexing.TryGetValue(content.Id, out isIndexing))
                    {
                        isIndexing = false;
                    }

                    if (content.IsIndexing != isIndexing)
                    {
                        // The item is replaced by a clone rather than changed in place. The clone
                        // keeps CollectionPos and the text fields, so it still equals the old item
                        // and lookups through Current keep matching.
                        BreadcrumbData newContext = content.Clone() as BreadcrumbData;
                        newContext.IsIndexing = isIndexing;
                        this.BreadcrumbCollection.ReplaceItem(content, newContext);
                    }
                }
            }
        }

        public void Clear(Boolean fireBreadcrumbPathChangedEvent)
        {
            this.BreadcrumbCollection.Clear();
            if (fireBreadcrumbPathChangedEvent)
                FireBreadcrumbPathChangedEvent(true, true);
        }
        public void Clear()
        {
            Clear(true);
        }

        public Boolean CanGoUpOneLevel()
        {
            // True for any non-empty path, including one holding only the root, since going up
            // from the root clears the path.
            if (this.BreadcrumbCollection.Count == 0)
                return false;

            return true;
        }

        public void GoUpOneLevel()
        {
            int iLast = this.BreadcrumbCollection.Count - 1;
            // With one item, going up empties the path. On an empty path iLast is -1 and nothing
            // happens.
            if (iLast == 0)
            {
                Clear();
                return;
            }
            else if (iLast > 0)
            {
                // Setting Current truncates everything after the second-to-last item and fires the
                // change event. With three items, index 2 is removed.
                this.Current = this.BreadcrumbCollection[iLast - 1] as BreadcrumbData;
            }
        }
        #endregion

        #region NotifyPropertyChangedAbstractBase
        private Boolean m_updating;
        #endregion

        public EventHandler BreadcrumbPathChanged;

        #region Private
        private void FireBreadcrumbPathChangedEvent(bool resetGlobalCfg, bool reloadData)
        {
            // Nothing is raised between BeginUpdate and EndUpdate.
            if (!m_updating && this.BreadcrumbPathChanged != null)
                this.BreadcrumbPathChanged(this, new BreadcrumbPathChangedEventArgs(Current, resetGlobalCfg, reloadData));
        }
        #endregion
    }
}
