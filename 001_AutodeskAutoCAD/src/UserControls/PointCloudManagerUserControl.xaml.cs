/*
 * Code-behind for a WPF palette that lists point cloud items in a grid view and a tree view, and
 * keeps the drawing in step with what the user selects, shows, hides, renames or zooms to. Each
 * such action becomes a newline-separated script for the _POINTCLOUDMANAGERSET command, sent
 * through RibbonUtil after a cancel string. Search box text reaches the SearchText setter, which
 * builds a wildcard or prefix predicate and selects the first match in whichever view is visible.
 * Selection changes from search, the views, focus loss and mouse or key handlers all go through
 * SetSelection. SetSelection debounces with a queue of 200 ms timers and diffs against the static
 * selectedItems list before sending a SetItemSelected script. The selection can also be cloned
 * into the active document's UserData and restored later.
 */
#region Namespaces

using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Threading;
using Autodesk.AutoCAD.ApplicationServices.Core;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Internal.Forms;
using Autodesk.AutoCAD.Ribbon;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.ViewModel.PointCloudManager;
using Autodesk.AutoCAD.Windows.Data;
using Autodesk.AutoCAD.Windows.Features.PointCloudManager;
using Autodesk.AutoCAD.Windows.Properties;
using AcAppServices = Autodesk.AutoCAD.ApplicationServices;
using PointCloudItemType = Autodesk.AutoCAD.ViewModel.PointCloudManager.PointCloudItemType;

#endregion //Namespaces


#region Main Class
namespace Autodesk.AutoCAD.UserControls
{
    public partial class PointCloudManagerUserControl
    {
        #region Fields        

        /// <summary>
        /// Command name that starts every script built here; each piece after it is ended with
        /// "\n".
        /// </summary>
        private const string PointCloudCommandName = "_POINTCLOUDMANAGERSET";
        /// <summary>
        /// Sent on its own by CancelCommand, which ExecuteCommand calls before every script.
        /// </summary>
        private const string PointCloudCommandCancel = "^R^C^C";
        /// <summary>
        /// Created in the constructor with its topic set, and invoked on F1 in UserControl_KeyDown.
        /// </summary>
        private HelpProvider m_helpProvider = null;

        /// <summary>
        /// Static, so every instance of the control shares it. It holds the items last sent to the
        /// drawing as selected and changes mainly in SetSelection's timer tick. It is also trimmed
        /// when data items are removed and cleared when a saved selection is restored.
        /// </summary>
        private static List<PointCloudItem> selectedItems = new List<PointCloudItem>();
        /// <summary>
        /// Set by MRClick and cleared by a single left press, Escape and the context menu handlers;
        /// while it is set, DeSelectItem does nothing, so a right click does not drop the
        /// selection.
        /// </summary>
        private static bool righClickMouseDown = false;

        /// <summary>
        /// One timer per pending SetSelection call; a timer's tick applies its change only if no
        /// other timer is still queued.
        /// </summary>
        Queue<DispatcherTimer> timers = new Queue<DispatcherTimer>();
        #endregion

        #region SearchFunction
        /// <summary>
        /// Write-only; the constructor's Loaded handler assigns the search box text here on every
        /// change.
        /// </summary>
        public string SearchText
        {
            set
            {
                // Before initialization the named views may not be usable, so the search is
                // skipped.
                if (!this.IsInitialized)
                    return;
                // Blank or whitespace-only text, e.g. "   ", keeps the current selection rather
                // than clearing it.
                if (value.Trim().Equals(String.Empty))
                {
                    return;
                }

                //search string
                Func<PointCloudItem, bool> pred = SearchFilter(value);
                PointCloudItem item = null;
                if (this.gv_pointcloud.IsVisible)
                {
                    item = SearchGrid(pred);
                }
                // Checked after the grid, so if both views were visible the tree's match would
                // replace the grid's.
                if (this.tv_pointcloud.IsVisible)
                {
                    item = SearchTree(pred);
                }
                // With no match, the drawing's selection is cleared.
                if (item == null)
                {
                    SetSelection(null);
                    return;
                }
                SetSelection(new PointCloudItem[] { item });
            }
        }

        /// <summary>
        /// select item in treeview and scan in graphicsview
        /// </summary>
        /// <param name="item"></param>
        private void SetSelection(params PointCloudItem[] items)
        {
            // Diffs the request against selectedItems at call time; null means every current item
            // is removed. For example, selectedItems {A,B} and items {B,C} give selects {C} and
            // removes {A}. Except also drops duplicates, so the dictionary Adds in the tick cannot
            // collide.
            List<PointCloudItem> selects = null;
            List<PointCloudItem> removes = null;            
            if(items == null)
            {
                selects = new List<PointCloudItem>();
                removes = selectedItems.ToList();
            }
            else
            {
                selects = items.Except(selectedItems).ToList();
                removes = selectedItems.Except(items).ToList();
            }
            
            // Each call starts its own 200 ms timer. On tick, the timer stops, one entry is
            // dequeued, and the tick returns while others remain. So in a burst of three quick
            // calls, only the third tick (queue now empty) applies its lists. Because
            // selectedItems changes only here, that last diff was taken against the unchanged list
            // and still covers the whole burst.
            DispatcherTimer timer = new DispatcherTimer();
            timer.Interval = new TimeSpan(0, 0, 0, 0, 200);
            timer.Tick += (_, __) =>
            {
                timer.Stop();
                timers.Dequeue();
                if (timers.Count > 0) return;

                // Keys are the items to report; false means deselect and true means select.
                Dictionary<PointCloudItem, bool> dict = new Dictionary<PointCloudItem, bool>();
                removes.ForEach(o => dict.Add(o, false));
                // Only visible new items are keyed as true here; the next steps still add every
                // new item to selectedItems.
                selects.Where(o => o.Visibility).ToList().ForEach(o => dict.Add(o, true));
                selectedItems.RemoveAll(o => removes.Contains(o));
                selectedItems.AddRange(selects);
                // Every item still selected and not yet keyed is sent as true. This covers items
                // kept from before and newly selected hidden ones, so the drawing receives the
                // full current selection each time.
                selectedItems.Where(o => !dict.ContainsKey(o)).ToList().ForEach(o => dict.Add(o, true));
                // Empty only when nothing was selected before or after, in which case no script is
                // sent.
                if (dict.Count > 0)
                    SetSelectedOnScan(dict);
            };
            timers.Enqueue(timer);
            timer.Start();
        }

        public Func<PointCloudItem, bool> SearchFilter(PointCloudItem keyword)
        {
            // CompareTo's boolean result is the match; a null keyword or item never matches.
            return o => keyword != null && o != null ? keyword.CompareTo(o) : false;
        }
        public Func<PointCloudItem, bool> SearchFilter(PointCloudItem[] keyword)
        {
            // Matches an item that compares equal to any keyword; used to restore a multi-item
            // grid selection.
            return o =>
            {
                if (keyword == null || o == null)
                    return false;
                return keyword.Any(oo => oo.CompareTo(o));
            };
        }
        public Func<PointCloudItem, bool> SearchFilter(string keyword)
        {
            // With '?' or '*' present, the keyword becomes an anchored, case-insensitive regex.
            // Escape makes other characters literal, then \* becomes ".*" and \? becomes ".". For
            // example, "sc*1" gives ^sc.*1$, which matches "Scan01". Without wildcards, a
            // lowercase prefix match is used: "sca" matches "Scan01". Both branches accept leaf
            // items only.
            if (keyword.IndexOfAny(new char[] { '?', '*' }) >= 0)
            {
                Regex reg = new Regex(
                    '^' + Regex.Escape(keyword).Replace(@"\*", ".*").Replace(@"\?", ".") + '$',
                            RegexOptions.IgnoreCase | RegexOptions.Singleline);
                return o => reg.IsMatch(o.Name) && o.IsLeaf();
            }
            else
            {
                string keywordToLower = keyword.ToLower();
                return o => o.Name.ToLower().StartsWith(keywordToLower) && o.IsLeaf(); 
            }
        }
        public PointCloudItem SearchGrid(Func<PointCloudItem, bool> pred)
        {
            // Takes the first match in grid order and selects it, or clears the grid selection
            // when there is none.
            PointCloudItem item = gv_pointcloud.Items.Cast<PointCloudItem>().FirstOrDefault(pred);
            if (item != null)
                gv_pointcloud.SelectedValue = item;
            else
                gv_pointcloud.SelectedValue = null;
            return item;
        }
        public IList<PointCloudItem> SearchGrid2(Func<PointCloudItem, bool> pred)
        {
            // Returns every match in grid order without changing the selection.
            List<PointCloudItem> items = gv_pointcloud.Items.Cast<PointCloudItem>().Where(pred).ToList();
            return items;
        }
        public PointCloudItem SearchTree(Func<PointCloudItem, bool> pred)
        {
            // Searches the tree depth-first; a hit is selected and scrolled into view, and its
            // data item is returned.
            MTreeViewItem item = GetTreeViewItem(tv_pointcloud, pred);
            if (item != null)
            {
                tv_pointcloud.SelectedTreeItem = item;
                item.BringIntoView();
                return item.DataContext as PointCloudItem;
            }
            else
                tv_pointcloud.SelectedTreeItem = null;
            return null;
        }
        private T FindVisualChild<T>(Visual visual) where T : Visual
        {
            // Checks each child before descending into it, so it returns the first descendant of
            // type T in depth-first order, or null.
            for (int i = 0; i < VisualTreeHelper.GetChildrenCount(visual); i++)
            {
                Visual child = VisualTreeHelper.GetChild(visual, i) as Visual;
                if (child != null)
                {
                    T correctlyTyped = child as T;
                    if (correctlyTyped != null)
                    {
                        return correctlyTyped;
                    }

                    T descendent = FindVisualChild<T>(child);
                    if (descendent != null)
                    {
                        return descendent;
                    }
                }
            }
            return null;
        }
        /// <summary>
        /// treeview item is generated by ItemTree.ItemTemplate.MTreeView
        /// so it has to be draw it every time in 
        /// </summary>
        /// <param name="container"></param>
        /// <param name="pred"></param>
        /// <returns></returns>
        private MTreeViewItem GetTreeViewItem(ItemsControl container, Func<PointCloudItem, bool> pred)
        {
            // The container's own DataContext is tested first, so the match is returned in
            // pre-order. The tree root itself may have no PointCloudItem context and just falls
            // through. The template is applied and, if needed, layout is forced so that child
            // containers exist before they are walked.
            if (container != null)
            {
                PointCloudItem item = container.DataContext as PointCloudItem;
                if (item != null && pred(item)) return container as MTreeViewItem;
                container.ApplyTemplate();
                // Tries the template part named "ItemsHost" first, then searches the visual tree,
                // then forces layout and searches again.
                ItemsPresenter presenter = (ItemsPresenter)container.Template.FindName("ItemsHost", container);
                if(presenter != null)
                {
                    presenter.ApplyTemplate();
                }
                else
                {
                    presenter = FindVisualChild<ItemsPresenter>(container);
                    if (presenter == null)
                    {
                        container.UpdateLayout();
                        presenter = FindVisualChild<ItemsPresenter>(container);
                    }
                }
                
                // Requires that a presenter was found and that its first visual child is a Panel;
                // the cast throws otherwise.
                Panel itemsPanel = (Panel)VisualTreeHelper.GetChild(presenter, 0);
                var children = itemsPanel.Children;
                for (int i = 0, count = container.Items.Count; i < count; i++)
                {
                    // ContainerFromIndex yields null for items with no generated container; those
                    // branches are not searched.
                    TreeViewItem subContainer = (TreeViewItem)container.ItemContainerGenerator.ContainerFromIndex(i);
                    if (subContainer != null)
                    {
                        MTreeViewItem resultContainer = GetTreeViewItem(subContainer, pred);
                        if (resultContainer != null)
                            return resultContainer;
                    }
                }
            }
            return null;
        }
        #endregion

        #region Constructor

        public PointCloudManagerUserControl()
        {
            InitializeComponent();

            // The wiring waits for Loaded so the named child elements exist when the handlers are
            // attached.
            this.Loaded += (_, __) =>
            {
                //search
                DependencyPropertyDescriptor dpd = DependencyPropertyDescriptor.FromProperty(TextBox.TextProperty, typeof(TextBox));

                // Every change to the box's Text runs the SearchText setter.
                dpd.AddValueChanged(this.sbox, (s, e) =>
                {
                    SearchText = this.sbox.Text;
                });

                //register selection changed event
                this.gv_pointcloud.SelectionChanged += DChangeEvent;
                // Both views' selection events share DChangeEvent, which decides which view drives
                // the other.
                this.tv_pointcloud.SelectedItemChanged += DChangeEvent;

                //listen gv or tv active state
                dpd = DependencyPropertyDescriptor.FromProperty(Selector.IsSelectionActiveProperty, typeof(Selector));
                // DChangeEvent also runs when either view's selection becomes active or inactive,
                // so moving focus between views resyncs them.
                dpd.AddValueChanged(this.gv_pointcloud, DChangeEvent);
                dpd.AddValueChanged(this.tv_pointcloud, DChangeEvent);

                //listen focus change
                DependencyPropertyDescriptor dpd2 = DependencyPropertyDescriptor.FromProperty(UIElement.IsKeyboardFocusWithinProperty, typeof(UIElement));
                // When keyboard focus leaves the control, the drawing's selection is cleared,
                // unless the item context menu is open.
                dpd2.AddValueChanged(this, (s, e) =>
                {
                    if (this.IsKeyboardFocusWithin || ((ContextMenu)this.FindResource("TreeListViewItemContextMenu")).IsOpen)
                        return;
                    SetSelection(null);
                });
                //listen on dataitems change event
                PcDataAccessor.DataItems.CollectionChanged += (sender, ev) =>
                {
                    // Reset clears everything through SetSelection. Remove drops the removed items
                    // from selectedItems at once, matched by PcUniqKey values rather than by
                    // reference.
                    if(ev.Action == NotifyCollectionChangedAction.Reset)
                        SetSelection(null);
                    else if (ev.Action == NotifyCollectionChangedAction.Remove)
                    {
                        var remove = from item in ev.OldItems.Cast<PointCloudItem>() select item;
                        selectedItems.RemoveAll(o => remove.Any(oo => oo.PcUniqKey().Equals(o.PcUniqKey())));
                    }
                };
            };
            //initialize help
            m_helpProvider = new HelpProvider();
            // Topic opened by F1 through InvokeHelp.
            m_helpProvider.HelpTopic = "PointCloudManagerPalette";
        }
        public void DChangeEvent(object sender, EventArgs args)
        {
            // Ignores senders that are not UIElements, or that are hidden or lack an active
            // selection. The grid is then checked before the tree, so an active visible grid wins.
            UIElement element = sender as UIElement;
            if (element == null) return;
            if (!element.IsVisible || !(bool)element.GetValue(Selector.IsSelectionActiveProperty))
                return;
            if (this.gv_pointcloud.IsVisible && (bool)this.gv_pointcloud.GetValue(Selector.IsSelectionActiveProperty))
            {
                PointCloudItem item = this.gv_pointcloud.SelectedItem as PointCloudItem;
                if (item != null && this.tv_pointcloud.SelectedItem != item)
                {
                    // Mirrors the grid's primary item into the tree, found by reference equality,
                    // so both views show the same item.
                    MTreeViewItem treeItem = GetTreeViewItem(this.tv_pointcloud, oo => oo == item);
                    if (treeItem != null)
                    {
                        treeItem.IsSelected = true;
                        treeItem.BringIntoView();
                    }
                }
                if (item != null)
                {
                    // Sends every selected grid row, not just the primary one, so multi-selection
                    // reaches the drawing.
                    PointCloudItem[] items = (from PointCloudItem pcItem in this.gv_pointcloud.SelectedItems select pcItem).ToArray();
                    SetSelection(items);
                }
            }
            else if (this.tv_pointcloud.IsVisible && (bool)this.tv_pointcloud.GetValue(Selector.IsSelectionActiveProperty))
            {
                PointCloudItem item = this.tv_pointcloud.SelectedItem as PointCloudItem;
                //datagridview select item
                if (this.gv_pointcloud.SelectedItem != item && item != null && item.IsLeaf())
                    this.gv_pointcloud.SelectedItem = item;
                // Cancels at once; ExecuteCommand cancels again when the debounced script is
                // finally sent.
                CancelCommand();
                if (item == null)
                {
                    SetSelection(null);
                }
                else
                {
                    SetSelection(new PointCloudItem[] { item });
                }
            }
        }
        #endregion

        #region Events

        private void Toggle_ListTree(object sender, RoutedEventArgs e)
        {
            // Holding left Shift switches to the debug template and stops there. Otherwise the
            // normal template is ensured and the control goes to the visual state named by the
            // sender's Tag. Templates are compared by reference with the resources.
            if (this.listtree == null) return;
            if (Keyboard.IsKeyDown(Key.LeftShift))
            {
                if (this.listtree.Template != this.FindResource("SwitchTemplate_Debug"))
                    this.listtree.Template = this.FindResource("SwitchTemplate_Debug") as ControlTemplate;
                else
                    return;
            }
            else
            {
                if (this.listtree.Template != this.FindResource("SwitchTemplate_Normal"))
                    this.listtree.Template = this.FindResource("SwitchTemplate_Normal") as ControlTemplate;
                VisualStateManager.GoToState(this.listtree, (sender as FrameworkElement).Tag as string, true);
            }
        }
        public static T FindVisualParent<T>(UIElement element) where T : UIElement
        {
            // The walk starts at the element itself, so it returns the element when it is already
            // of type T.
            UIElement parent = element;
            while (parent != null)
            {
                T correctlyTyped = parent as T;
                if (correctlyTyped != null)
                {
                    return correctlyTyped;
                }
                parent = VisualTreeHelper.GetParent(parent) as UIElement;
            }
            return null;
        }
        private void CheckBox_Click(object sender, RoutedEventArgs e)
        {
            // By the time Click is raised, the CheckBox has already toggled, so IsChecked holds
            // the requested state.
            if (e != null && e.Source != null)
            {
                CheckBox checkBox = e.Source as CheckBox;
                if (checkBox == null) return;
                // Direct cast, so the CheckBox's DataContext must be a PointCloudItem.
                PointCloudItem item = (PointCloudItem)checkBox.DataContext;
                
                if (this.tv_pointcloud.IsVisible)
                {
                    // In tree view only the clicked item is toggled, and its row is then selected.
                    ToggleVisibilityCommand(item, checkBox.IsChecked.Value);

                    TreeViewItem parent = FindVisualParent<TreeViewItem>(checkBox);
                    if (parent != null)
                    {
                        parent.IsSelected = true;
                    }
                }
                else if (this.gv_pointcloud.IsVisible)
                {
                    // In grid view the click applies to all selected rows, not only the row whose
                    // box was clicked.
                    List<PointCloudItem> items = (from PointCloudItem pcItem in
                                                      this.gv_pointcloud.SelectedItems
                                                  select pcItem).ToList();
                    ToggleVisibilityCommand(items, checkBox.IsChecked.Value);
                }
            }
        }
        public static void IsolateScanRegion(PointCloudItem item, bool visible)
        {
            if (item == null) return;
            // Only Scan and Transform items can be isolated; other categories are ignored.
            if (item.CategoryId != PointCloudItemType.Scan &&
                item.CategoryId != PointCloudItemType.Transform) return;

            bool vis = item.Visibility;
            // Set before ToCmdString so the moniker carries the requested visibility; unlike the
            // toggle methods, the item keeps this value afterwards.
            item.Visibility = visible;
            string moniker = item.ToCmdString();
            // Script layout: command name, the command type's string form, a count of "1", then
            // the moniker, each ending in "\n".
            StringBuilder sb = new StringBuilder();
            sb.Append(PointCloudCommandName);
            sb.Append("\n");
            sb.Append(PointCloudCommandType.Isolate);
            sb.Append("\n");
            sb.Append("1\n");
            sb.Append(moniker);
            sb.Append("\n");
            string cmd = sb.ToString();
            ExecuteCommand(cmd);
        }
        public static void RenameCommand(PointCloudItem item)
        {
            if (item == null) return;
            // Only Root items are renamed; RenameMenu_OnClick assigns the new Name before calling
            // this.
            if (item.CategoryId != PointCloudItemType.Root) return;
            string moniker = item.ToCmdString();
            StringBuilder sb = new StringBuilder();
            sb.Append(PointCloudCommandName);
            sb.Append("\n");
            sb.Append(PointCloudCommandType.Rename);
            sb.Append("\n");
            sb.Append("1\n");
            sb.Append(moniker);
            sb.Append("\n");
            string cmd = sb.ToString();
            ExecuteCommand(cmd);
        }
        public void ToggleVisibilityCommand(List<PointCloudItem> items, bool visible)
        {
            // An empty list sends nothing. A list that filters down to nothing still sends a
            // script whose count is 0.
            if (items.Count <= 0) return;
            List<PointCloudItem> list = new List<PointCloudItem>();
            foreach (PointCloudItem pcItem in items)
            {
                // Keeps Scan, Polyline, Transform and Volume items that are not already in the
                // requested state. For example, A (Scan, visible), B (Root) and C (Volume, hidden)
                // with visible=false keep only A, and the script's count is 1.
                if (pcItem.CategoryId == PointCloudItemType.Scan
                    || pcItem.CategoryId == PointCloudItemType.Polyline ||
                     pcItem.CategoryId == PointCloudItemType.Transform ||
                    pcItem.CategoryId == PointCloudItemType.Volume)
                {
                    if (pcItem.Visibility != visible)
                        list.Add(pcItem);
                }
            }

            StringBuilder sb = new StringBuilder();
            sb.Append(PointCloudCommandName);
            sb.Append("\n");
            sb.Append(PointCloudCommandType.ToggleVisibility);
            sb.Append("\n");
            sb.Append(list.Count);
            sb.Append("\n");
            foreach (PointCloudItem pcItem in list)
            {
                // Visibility is flipped only long enough to build the moniker and then restored,
                // so the model is left unchanged here.
                bool vis = pcItem.Visibility;
                pcItem.Visibility = visible;

                string moniker = pcItem.ToCmdString();
                sb.Append(moniker);
                sb.Append("\n");
                pcItem.Visibility = vis;
                // For a selected item, a one-shot handler is attached; it resends that item's
                // selected state once a Visibility change is raised.
                if (selectedItems.Contains(pcItem))
                {
                    ((Notifier)pcItem).PropertyChanged += PointCloudItem_PropertyChanged;
                }
            }
            if (sb.Length > 0)
            {
                string cmd = sb.ToString();
                ExecuteCommand(cmd);
            }
        }
        private void PointCloudItem_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // The handler unsubscribes on the first property change of any name. It then resends
            // selection only for "Visibility", using the new value as the flag, so a hidden item
            // is reported as deselected.
            PointCloudItem item = sender as PointCloudItem;
            if (item == null) return;
            ((Notifier)item).PropertyChanged -= PointCloudItem_PropertyChanged;
            if (e.PropertyName.Equals("Visibility"))
            {
                SetSelectedOnScan(new Dictionary<PointCloudItem, bool>()
                {
                    { item, item.Visibility }
                });
            }
        }
        public void ToggleVisibilityCommand(PointCloudItem item, bool visible)
        {
            if (item == null) return;

            // Returns early when a Scan, Polyline, Transform or Volume item already has the
            // requested state. Root, Camera and Image items always send, and any other category
            // sends nothing.
            if (item.Visibility == visible
                && (item.CategoryId == PointCloudItemType.Scan
                || item.CategoryId == PointCloudItemType.Polyline ||
                     item.CategoryId == PointCloudItemType.Transform ||
                    item.CategoryId == PointCloudItemType.Volume)
                    )
                return;

            if (item.CategoryId == PointCloudItemType.Scan
                || item.CategoryId == PointCloudItemType.Polyline
                 || item.CategoryId == PointCloudItemType.Transform
                || item.CategoryId == PointCloudItemType.Root
                || item.CategoryId == PointCloudItemType.Camera
                || item.CategoryId == PointCloudItemType.Image
                || item.CategoryId == PointCloudItemType.Volume)
            {
                //make sure query the per scan visibility
                bool vis = item.Visibility;
                // Flipped only while the moniker is built, then restored before sending, as in the
                // list overload.
                item.Visibility = visible;
                string moniker = item.ToCmdString();
                StringBuilder sb = new StringBuilder();
                sb.Append(PointCloudCommandName);
                sb.Append("\n");
                sb.Append(PointCloudCommandType.ToggleVisibility);
                sb.Append("\n");
                sb.Append("1\n");
                sb.Append(moniker);
                sb.Append("\n");
                string cmdstr = sb.ToString();
                item.Visibility = vis;
                if (selectedItems.Contains(item))
                {
                    ((Notifier)item).PropertyChanged += PointCloudItem_PropertyChanged;
                }
                ExecuteCommand(cmdstr);
            }
        }

        /// <summary>
        /// Layout: name, type, the pair count, then each moniker followed by the bool's "True" or
        /// "False". For example, {A: true, B: false} gives name, type, 2, A, True, B, False, each
        /// ending in "\n".
        /// </summary>
        private static void SetSelectedOnScan(Dictionary<PointCloudItem, bool> dict)
        {
            if (dict.Count <= 0) return;
            StringBuilder sb = new StringBuilder();
            sb.Append(PointCloudCommandName);
            sb.Append("\n");
            sb.Append(PointCloudCommandType.SetItemSelected);
            sb.Append("\n");
            sb.Append(dict.Count);
            sb.Append("\n");
            foreach (var pair in dict)
            {
                var pcItem = pair.Key;
                sb.Append(pcItem.ToCmdString());
                sb.Append("\n");
                sb.Append(pair.Value);
                sb.Append("\n");
            }
            string cmd = sb.ToString();
            ExecuteCommand(cmd);
        }
        private static void ExecuteCommand(string cmd)
        {
            // Cancels first so that a command still running does not receive the script's lines.
            CancelCommand();
            RibbonUtil.SendStringToExecute(cmd, false, false, false, false, null, Autodesk.Internal.Windows.RibbonItemHost.Palette, false, true);
        }
        private static void CancelCommand()
        {
            RibbonUtil.SendStringToExecute(PointCloudCommandCancel, true, false, false, true, null, Autodesk.Internal.Windows.RibbonItemHost.Palette, false, true);
        }
        private static void SetZoomToScan(PointCloudItem item)
        {
            if (item == null) return;
            // Zoom applies only to Scan and Polyline items.
            if (item.CategoryId == PointCloudItemType.Scan
                || item.CategoryId == PointCloudItemType.Polyline)
            {
                StringBuilder sb = new StringBuilder();
                sb.Append(PointCloudCommandName);
                sb.Append("\n");
                sb.Append(PointCloudCommandType.ZoomToScan);
                sb.Append("\n");
                sb.Append((int)1);
                sb.Append("\n");
                sb.Append(item.ToCmdString());
                sb.Append("\n");
                string cmd = sb.ToString();
                ExecuteCommand(cmd);
            }
        }

        private void DeSelectItem()
        {
            // Skipped while a right click is pending, so the context menu keeps the current
            // selection.
            if (righClickMouseDown)
                return;
            // Made focusable so the title can take keyboard focus away from the views.
            this.tb_title.Focusable = true;
            Keyboard.Focus(this.tb_title);
            // While the item context menu holds mouse capture, the selection is kept.
            if (((UIElement)this.FindResource("TreeListViewItemContextMenu")).IsMouseCaptured) return;
            SetSelection(null);
        }

        public void RenameMenu_OnClick(object sender, RoutedEventArgs e)
        {
            MenuItem mi = sender as MenuItem;
            if (sender == null) return;
            PointCloudItem item = mi.DataContext as PointCloudItem;
            if (item == null)
                return;
            string name = item.Name;
            RenameDlg dlg = new RenameDlg(name);
            AcAppServices.Core.Application.ShowModalWindow(dlg);
            // The dialog must have a non-null DialogResult, since .Value is read. Only an OK
            // result with a changed, non-null name continues.
            if (dlg.DialogResult.Value
                && dlg.TextName != null
                && dlg.TextName != name)
            {
                // Another Root item with exactly the same name (a case-sensitive comparison)
                // blocks the rename with an error box.
                if (PcDataAccessor.DataItems.Where(o => o.CategoryId == PointCloudItemType.Root
                && o != item
                && o.Name == dlg.TextName).Count() > 0)
                {
                    MessageBox.Show(Autodesk.AutoCAD.Windows.Properties.Resources.MsgPointCloudNameSame, Autodesk.AutoCAD.Windows.Properties.Resources.ErrorInfo, MessageBoxButton.OK, MessageBoxImage.Error);
                    return;
                }
                item.Name = dlg.TextName;
                RenameCommand(item);
            }
        }
        public void Isolate_OnClick(object sender, RoutedEventArgs e)
        {
            // Acts on the tree's selected item, not on the menu item's DataContext.
            PointCloudItem item = this.tv_pointcloud.SelectedItem as PointCloudItem;
            IsolateScanRegion(item, true);
            e.Handled = true;
            righClickMouseDown = false;
        }
        public void TurnOn_OnClick(object sender, RoutedEventArgs e)
        {
            if (sender is MenuItem)
            {
                MenuItem mi = sender as MenuItem;
                // Uses the DataContext of the clicked menu item; the right-click flag is reset
                // even for other senders.
                PointCloudItem item = mi.DataContext as PointCloudItem;
                ToggleVisibilityCommand(item, true);
                e.Handled = true;
            }
            righClickMouseDown = false;
        }
        public void TurnOff_OnClick(object sender, RoutedEventArgs e)
        {
            if (sender is MenuItem)
            {
                MenuItem mi = sender as MenuItem;
                PointCloudItem item = mi.DataContext as PointCloudItem;
                ToggleVisibilityCommand(item, false);
                e.Handled = true;
            }
            righClickMouseDown = false;
        }

        public void Restore_OnClick(object sender, RoutedEventArgs e)
        {
            e.Handled = true;
            righClickMouseDown = false;
            PointCloudItem item = this.tv_pointcloud.SelectedItem as PointCloudItem;
            if (item == null)
                return;
            // Only leaf items are zoomed to; nothing happens when the tree has no selection.
            if (item != null && item.IsLeaf())
            {
                SetZoomToScan(item);
            }
        }
        #endregion
        private void UserControl_MouseLeave(object sender, MouseEventArgs e)
        {
            // Leaving the control clears the selection, unless a right click is pending.
            DeSelectItem();
        }
        private void Item_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            // Double-clicks are ignored while the BLOCKEDITOR system variable is 1.
            SystemVariable sv = AcAppServices.Application.UIBindings.SystemVariables["BLOCKEDITOR"];
            if (sv != null && (short)sv.Value == 1)
                return;
            FrameworkElement fe = sender as FrameworkElement;
            PointCloudItem item = fe.DataContext as PointCloudItem;
            if (item != null && item.IsLeaf())
            {
                SetZoomToScan(item);
            }
            e.Handled = true;
            righClickMouseDown = false;
        }

        private void MRClick(object sender, MouseButtonEventArgs e)
        {
            // Marks a pending right click so that DeSelectItem leaves the selection alone.
            righClickMouseDown = true;
        }

        #region Helper        
        public void SaveSelectedItemsState()
        {
            // Stores clones of the selection in the active document's UserData under the
            // document's name, replacing any earlier entry. The grid stores all selected rows and
            // the tree its single item. With nothing selected, an empty list is stored.
            AcAppServices.Document doc = AcAppServices.Core.Application.DocumentManager.MdiActiveDocument;
            if (doc == null) return;
            List<PointCloudItem> subitems = new List<PointCloudItem>();
            if (gv_pointcloud.IsVisible)
            {
                var items = (from PointCloudItem pcItem in
                                gv_pointcloud.SelectedItems
                            select pcItem).ToList();
                foreach (var item in gv_pointcloud.SelectedItems)
                {
                    subitems.Add(((PointCloudItem)item).Clone());
                }
            }
            else
            {
                PointCloudItem item = this.tv_pointcloud.SelectedItem as PointCloudItem;
                if (item != null)
                {
                    subitems.Add(item.Clone());
                }
            }
            doc.UserData[doc.Name] = subitems;
        }
        public void LoadSelectedItemsState()
        {
            AcAppServices.Document doc = AcAppServices.Core.Application.DocumentManager.MdiActiveDocument;
            // Needs an active document with a saved, non-empty list under its name; otherwise
            // nothing happens.
            if (doc == null || doc.UserData == null || !doc.UserData.Contains(doc.Name))
                return;
            List<PointCloudItem> previousItems = doc.UserData[doc.Name] as List<PointCloudItem>;
            if (previousItems == null || previousItems.Count <= 0) return;
            if (this.gv_pointcloud.IsVisible)
            {
                // Reselects every grid row that matches any saved item by CompareTo.
                Func<PointCloudItem, bool> pred = SearchFilter(previousItems.ToArray());
                IList<PointCloudItem> items = SearchGrid2(pred);
                if (items != null && items.Count() > 0)
                {
                    this.gv_pointcloud.SelectedItems.Clear();
                    // Cleared so that any SetSelection that follows diffs against an empty list
                    // and sends every restored item as selected.
                    selectedItems.Clear();
                    foreach (PointCloudItem item in items)
                    {
                        this.gv_pointcloud.SelectedItems.Add(item);
                    }
                }
            }
            else
            {
                // The tree supports a single selection, so only the first saved item is looked up.
                Func<PointCloudItem, bool> pred = SearchFilter(previousItems[0]);
                MTreeViewItem item = GetTreeViewItem(this.tv_pointcloud, pred);
                if (item != null)
                {
                    selectedItems.Clear();
                    item.IsSelected = true;
                }
            }
        }
        #endregion

        #region Keyboard Events
        private void UserControl_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.F1)
            {
                this.m_helpProvider.InvokeHelp();
            }
            // Escape clears the right-click flag first so that DeSelectItem is not skipped.
            if (e.Key == Key.Escape)
            {
                // Escape
                righClickMouseDown = false;
                DeSelectItem();
            }
        }
        private void UserControl_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // Only a single left press clears the right-click flag.
            if (e.ButtonState == MouseButtonState.Pressed && e.ChangedButton == MouseButton.Left && e.ClickCount == 1)
            {
                righClickMouseDown = false;
            }
            if (this.tv_pointcloud.IsVisible)
            {
                //cliking on whitespace or right mouse, it will clear all selected items
                DeSelectItem();
            }
        }
        #endregion
        #region ContextMenu

        private void ContextMenu_OnOpened(object sender, RoutedEventArgs e)
        {
            if (sender is ContextMenu)
            {
                ContextMenu menu = sender as ContextMenu;
                // A null visibility result checks both menu items.
                bool? visibility = PcDataAccessor.GetVisibility(menu.DataContext);
                CheckMenuItem(menu, "VisibilityOn_MenuItem", visibility == true || visibility == null);
                CheckMenuItem(menu, "VisibilityOff_MenuItem", visibility == false || visibility == null);
            }
        }
        private void CheckMenuItem(ContextMenu menu, string menuItemName, bool check)
        {
            // Blank names and names with no matching MenuItem in the menu's logical tree are
            // ignored.
            if (!(string.IsNullOrWhiteSpace(menuItemName)))
            {
                MenuItem menuItem = LogicalTreeHelper.FindLogicalNode(menu, menuItemName) as MenuItem;
                if (menuItem != null)
                {
                    menuItem.IsChecked = check;
                }
            }
        }
        #endregion
    }
}

#endregion //Main class
