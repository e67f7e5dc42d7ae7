/*
 * Keeps the status bar's Panes and TrayItems in observable collections that set each item's Owner
 * when it is inserted and clear it when it is removed, replaced or cleared. Removing an item
 * schedules a divider update: OnItemIsVisibleChanged subscribes once to Application.Idle, and the
 * idle handler unsubscribes and calls the virtual UpdateDividers, which decides which Divider
 * panes are shown. Panes reread their registry settings as they are inserted, and tray items may
 * start a pulse animation.
 */
using System;
using System.Collections.Generic;
using Autodesk.AutoCAD.ApplicationServices.Core;
using System.Collections.ObjectModel;
using Autodesk.AutoCAD.Ribbon;

namespace Autodesk.AutoCAD.StatusBar
{
    public class StatusBar : IDisposable
    {
        protected class StatusBarItemCollection<T> : ObservableCollection<T> where T : StatusBarItem
        {
            private readonly StatusBar mOwner;

            public StatusBarItemCollection(StatusBar owner)
            {
                Util.VerifyNullArguments(owner);

                this.mOwner = owner;
            }

            private void Attach(T item)
            {
                if (item != null)
                    item.Owner = mOwner;
            }

            private void Dettach(int index)
            {
                T item = this[index];
                if (item != null)
                    item.Owner = null;
            }


            protected override void InsertItem(int index, T item)
            {
                Attach(item);
                base.InsertItem(index, item);
            }

            /// <summary>
            /// NotifyOnRemove is read and the divider update is scheduled before the item leaves
            /// the list; OnStatusBarItemDeleted runs only afterwards, once the item no longer has
            /// an owner.
            /// </summary>
            protected override void RemoveItem(int index)
            {
                T item = this[index];
                StatusBarItem myitem = item as StatusBarItem;

                Boolean notify = false;
                if (mOwner != null)
                {
                    notify = mOwner.NotifyOnRemove;
                    mOwner.ItemRemoved();
                }

                Dettach(index);
                base.RemoveItem(index);


                if (myitem != null)
                {
                    if (notify)
                        myitem.OnStatusBarItemDeleted();
                }
            }

            /// <summary>
            /// The outgoing item loses its owner before the incoming one gains it, so replacing an
            /// item with itself leaves it owned.
            /// </summary>
            protected override void SetItem(int index, T item)
            {
                Dettach(index);
                Attach(item);
                base.SetItem(index, item);
            }
            /// <summary>
            /// ClearItems does not go through RemoveItem, so clearing neither schedules a divider
            /// update nor sends deletion notices.
            /// </summary>
            protected override void ClearItems()
            {
                for (int i = 0; i < this.Count; i++)
                {
                    Dettach(i);
                }
                base.ClearItems();
            }
        }

        protected class TrayItemCollection : StatusBarItemCollection<TrayItem>
        {
            public TrayItemCollection(StatusBar owner)
                : base(owner)
            {
            }

            protected override void InsertItem(int index, TrayItem item)
            {
                // The base insert runs first, so the item already has its owner when the pulse
                // state is requested; AllowsAnimation lets StatusBarHelper apply the item's
                // initial state once.
                base.InsertItem(index, item);
                // Play an animation if items are added.
                if (StatusBarService.AllowTrayItemAnimation)
                {
                    item.AllowsAnimation = true;
                    item.GoToState("Pulse");
                }
            }
        }

        protected class PaneCollection : StatusBarItemCollection<Pane>
        {
            public PaneCollection(StatusBar owner)
                : base(owner)
            {
            }

            protected override void InsertItem(int index, Pane item)
            {
                // Settings are read before the pane joins the collection and before observers are
                // notified.
                item.ReadFromRegistry();
                base.InsertItem(index, item);
            }
        }

        /// <summary>
        /// Set while an Idle handler is pending, so repeated changes before the next idle cause one
        /// subscription and one divider update.
        /// </summary>
        private bool mItemIsVisibleChanged = false;

        internal StatusBar()
        {
            Panes = new PaneCollection(this);
            TrayItems = new TrayItemCollection(this);
            NotifyOnRemove = true;
            DummyDivider = new Divider();
        }

        public IList<Pane> Panes { get; private set; }
        public IList<TrayItem> TrayItems { get; private set; }
        internal Divider DummyDivider { get; private set; }

        public Boolean NotifyOnRemove { get; set; }

        public void Dispose()
        {
        }

        internal void ItemRemoved()
        {
            OnItemIsVisibleChanged();
        }

        internal void OnItemIsVisibleChanged()
        {
            if (mItemIsVisibleChanged)
                return;

            mItemIsVisibleChanged = true;
            Autodesk.AutoCAD.ApplicationServices.Core.Application.Idle += OnIdle;
        }

        private void OnIdle(object sender, EventArgs e)
        {
            if (!mItemIsVisibleChanged)
                return;

            mItemIsVisibleChanged = false;
            Autodesk.AutoCAD.ApplicationServices.Core.Application.Idle -= OnIdle;

            UpdateDividers();
        }

        internal virtual void UpdateDividers()
        {
            UpdateDividers(Panes);
        }

        /// <summary>
        /// Walks the panes with previousDivider holding the last shown divider that has no counted
        /// pane after it; a pane that is visible and checked in customization resets it to null. A
        /// divider that follows such a non-sub divider is hidden, and before any counted pane it is
        /// compared against DummyDivider instead. After a sub divider, the sub divider is hidden
        /// and the new one is shown. Example: A, D1, D2, B, D3 with A and B counted gives D1 shown,
        /// D2 hidden, and D3 hidden at the end.
        /// </summary>
        protected void UpdateDividers(IList<Pane> panes)
        {
            Divider previousDivider = DummyDivider;

            Divider currentDivider;
            foreach (Pane pane in panes)
            {
                currentDivider = pane as Divider;
                if (currentDivider == null)
                {
                    if (pane.IsVisible && pane.IsCheckedFromCustomization)
                        previousDivider = null;
                    continue;
                }

                //Because of too complicated logic between Divider and Sub Divider,
                //Sub Divider is forbidden to use together with Divider now.
                if (previousDivider != null && previousDivider.IsSubDivider == false)
                {
                    currentDivider.IsVisible = false;
                    continue;
                }

                if (previousDivider != null)
                    previousDivider.IsVisible = false;
                currentDivider.IsVisible = true;
                previousDivider = currentDivider;
            }

            // A divider still waiting for a counted pane at the end is hidden, so a trailing
            // divider is not shown.
            if (previousDivider != null)
                previousDivider.IsVisible = false;
        }
    }
}
