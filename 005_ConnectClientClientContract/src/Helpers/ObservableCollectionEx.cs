using System;
using System.Collections.Specialized;
using System.Collections.ObjectModel;
using System.Collections.Generic;


namespace Connect.Client.ClientContract.Helpers
{
    /// <summary>
    /// Extend the standard <see cref="ObservableCollection{T}"/> to provide the following capabilities:
    /// 1. Support for LockOnCollectionChanged/UnlockOnCollectionChanged to prevent notification of changes
    ///    that while the collection is locked.
    /// 2. Provides a public constructor that takes an IEnumerable.
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public class ObservableCollectionEx<T> : ObservableCollection<T>
    {
        /// <summary>
        /// Counts nested locks; notifications resume only when every lock has been released.
        /// </summary>
        private int m_locks = 0;
        /// <summary>
        /// Records that at least one change was suppressed while locked, so one Reset can be raised
        /// on the final unlock.
        /// </summary>
        private bool m_dirty = false;

        /// <summary>
        /// Constructor creates empty collection.
        /// </summary>
        public ObservableCollectionEx()
        {
        }

        /// <summary>
        /// Copy constructor creates this collection from the given collection of items.
        /// </summary>
        /// <param name="collection"></param>
        public ObservableCollectionEx(IEnumerable<T> collection) : base(collection)
        {
        }

        /// <summary>
        /// This is a simple lock. It makes sure all notifications come out as one notification.
        /// </summary>
        public void LockOnCollectionChanged()
        {
            m_locks++;
        }

        /// <summary>
        /// Unlocks the OnCollectionChanged event. If no changes occured, no notification
        /// is given. Otherwise, a reset notification is given.
        /// </summary>
        public void UnlockOnCollectionChanged()
        {
            // Every unlock must pair with an earlier lock; an extra unlock makes the count
            // negative, and notifications stay suppressed until it returns to zero.
            m_locks--;
            if ((m_locks == 0) && m_dirty)
            {
                m_dirty = false;
                // Suppressed changes are reported as a single Reset rather than replayed, so
                // listeners must reload the whole collection. For example, three adds made under a
                // lock produce one Reset.
                OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
            }
        }

        /// <summary>
        /// Replaces an item in the collection.
        /// </summary>
        /// <param name="origItem">The item to replace.</param>
        /// <param name="newItem">The item to put in its place.</param>
        /// <returns>True if the original item was found and replaced, else false.</returns>
        public bool ReplaceItem(T origItem, T newItem)
        {
            bool ret = false;
            int i = this.Items.IndexOf(origItem);
            if (i >= 0)
            {
                // Writes to Items directly, which bypasses SetItem, so the Replace notification is
                // raised here by hand.
                this.Items[i] = newItem;
                OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Replace, newItem, origItem));
                ret = true;
            }
            return ret;
        }

        /// <summary>
        /// The argument is not used; any call raises a Reset so that bound views refresh every
        /// item.
        /// </summary>
        public void UpdateItem(T origItem)
        {
            OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
        }

        /// <summary>
        /// Clears the collection.
        /// </summary>
        public new void Clear()
        {
            // Skips ClearItems on an empty collection so that no needless Reset is raised.
            if ((this.Items == null) || (this.Items.Count < 1))
            {
                return;
            }

            this.ClearItems();
        }

        /// <summary>
        /// Creates an OnCollectionChanged lock
        /// </summary>
        public OnCollectionChangedLock CreateOnCollectionChangedLock()
        {
            // The lock is taken before the token is returned, so disposing the token releases
            // exactly this lock. Use it in a using block.
            LockOnCollectionChanged();
            return new OnCollectionChangedLock(new Action(this.RemoveOnCollectionChangedLock));
        }

        /// <summary>
        /// Override base OnCollectionChanged event
        /// </summary>
        /// <param name="e"></param>
        protected override void OnCollectionChanged(NotifyCollectionChangedEventArgs e)
        {
            // Only OnCollectionChanged is held back; property change notifications such as Count
            // still fire while the collection is locked.
            if (m_locks == 0)
            {
                base.OnCollectionChanged(e);
            }
            else
            {
                m_dirty = true;
            }
        }

        /// <summary>
        /// Remove the lock.
        /// </summary>
        private void RemoveOnCollectionChangedLock()
        {
            UnlockOnCollectionChanged();
        }

        /// <summary>
        /// Encapsulating class of an ActionOnDisposeClass to support dispose
        /// of the <see cref="ObservableCollectionEx{T}"/> notification lock.
        /// </summary>
        public class OnCollectionChangedLock : ActionOnDisposeClass
        {
            public OnCollectionChangedLock(Action disposeAction) : base(disposeAction)
            {
            }
        }
    }
}
