/*
 * Builds the status bar customization menu. It adds one checkable entry for each named, visible
 * pane, followed by an AppStatusBar's additional items after a divider, with separators at
 * dividers. Toggling an entry copies the check state to its pane, stores it with WriteToRegistry
 * and asks the owner to update its dividers.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Collections.ObjectModel;
using Autodesk.AutoCAD.StatusBar;
using System.Windows.Controls;
using System.Windows;

namespace Autodesk.AutoCAD.Windows
{
    class CustomizationItem : Autodesk.AutoCAD.StatusBar.MenuItem
    {
        public Pane Pane { get; set; }
        public bool IsDivider { get; set; }

        /// <summary>
        /// This acts only when the state differs. In GetItems, Pane is set before IsChecked, so the
        /// initial assignment there matches the pane and writes nothing.
        /// </summary>
        protected override void OnIsCheckedChanged()
        {
            if (Pane == null)
                return;
            if (Pane.IsCheckedFromCustomization != this.IsChecked)
            {
                Pane.IsCheckedFromCustomization = this.IsChecked;
                Pane.WriteToRegistry();
                Pane.Owner.UpdateDividers();
            }
        }
    }

    class CustomizationItemsProvider : IProvideItems
    {
        public IList GetItems()
        {
            IList<object> items = new ObservableCollection<object>();
            IList<Pane> list = new List<Pane>();
            IList<Pane> panes = StatusBarService.StatusBar.Panes;
            foreach (Pane p in panes)
            {
                list.Add(p);
            }

            AppStatusBar statusBar = StatusBarService.StatusBar as AppStatusBar;
            if (statusBar != null)
            {
                list.Add(new Divider());
                IList<Pane> additionalItems = statusBar.AdditionalItems;
                foreach (Pane p in additionalItems)
                {
                    list.Add(p);
                }
            }

            // Starting true means a leading divider yields no separator, and consecutive dividers
            // collapse into one. For example, A, Divider, Divider, B gives A, Separator, B.
            bool previousIsDivider = true;
            foreach (Pane pane in list)
            {
                if (pane is Divider && previousIsDivider == false)
                {
                    items.Add(new Separator());
                    previousIsDivider = true;
                }
                else if (pane.Name != null && pane.Name != "" && pane.IsVisible)
                {
                    CustomizationItem item = new CustomizationItem();
                    item.Text = pane.Name;
                    item.Pane = pane;
                    item.IsChecked = pane.IsCheckedFromCustomization;
                    items.Add(item);
                    previousIsDivider = false;
                }
            }
            
            // A trailing separator is dropped, for example when no additional item qualifies after
            // the divider.
            if (items.Count > 0 && items.Last() is Separator)
            {
                items.Remove(items.Last());
            }

            return (IList)items;
        }
    }
}
