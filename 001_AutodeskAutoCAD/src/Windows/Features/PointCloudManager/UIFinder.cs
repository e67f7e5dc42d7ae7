using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Media;
using System.Windows.Controls;
using System.Windows.Media.Animation;

namespace Autodesk.AutoCAD.Windows.Help
{
    using RibbonItem = Autodesk.Windows.RibbonItem;
    using RibbonItemCollection = Autodesk.Windows.RibbonItemCollection;
    using RibbonCommandItem = Autodesk.Windows.RibbonCommandItem;
    using RibbonToolTip = Autodesk.Windows.RibbonToolTip;
    using RibbonListButton = Autodesk.Windows.RibbonListButton;
    using RibbonRowPanel = Autodesk.Windows.RibbonRowPanel;
    using RibbonList = Autodesk.Windows.RibbonList;
    using RibbonSlider = Autodesk.Windows.RibbonSlider;
    using RibbonSpinner = Autodesk.Windows.RibbonSpinner;
    using Win32 = Autodesk.AutoCAD.Ribbon.Win32;

    class UIFinderItem
    {
        private static UIFinderPointer m_Pointer;

        /// <summary>
        /// The base item always reports CanShow and points at nothing.
        /// </summary>
        virtual internal DisplayStatus ShowMe() { return DisplayStatus.CanShow; }
        virtual internal void HideMe() { Pointer.Close(); }
        virtual internal bool IsMe(string sTopic, bool bTopic) { return false; }

        protected void ShowMeAt(Rect rc, string label = null) { Pointer.Open(rc, label); }
        protected void ShowMeAt(Point pt, string label = null) { Pointer.Open(pt, label); }
        protected void ShowMeWith(FrameworkElement element, string label = null) { Pointer.Open(element, label); }

        /// <summary>
        /// Created lazily and shared by every finder item, so only one pointer is ever on screen.
        /// Opening a new one moves it.
        /// </summary>
        private static UIFinderPointer Pointer
        {
            get
            {
                if (m_Pointer == null)
                    m_Pointer = new UIFinderPointer();
                return m_Pointer;
            }
        }

        internal enum DisplayStatus
        {
            CanShow,
            Obscured,
            Invisible
        }

        class UIFinderPointer : Window
        {
            const int m_tipOffset = 14;
            const int m_verticOffset = 5;
            const double m_movement = 10.0;
            const double m_duration = 0.5;

            TranslateTransform m_trans;
            DoubleAnimation m_offsetAnim;
            Border m_innerBorder;
            TextBlock m_label;

            internal UIFinderPointer()
            {
                // The pointer must not take clicks or focus from the window it points at.
                IsHitTestVisible = false;
                this.WindowStyle = WindowStyle.None;
                this.AllowsTransparency = true;
                this.ResizeMode = ResizeMode.NoResize;
                this.SizeToContent = SizeToContent.WidthAndHeight;
                this.ShowInTaskbar = false;
                this.ShowActivated = false;
                this.Topmost = true;
                this.Background = Brushes.Transparent;

                // Create a Canvas as root
                Canvas root = new Canvas();
                // The fixed canvas size sets the pointer window's size through SizeToContent.
                root.Width = 220;
                root.Height = 150;

                // create arrow
                Image arrow = new Image();
                arrow.Width = 30;
                arrow.Height = 60;
                Canvas.SetLeft(arrow, 0);
                Canvas.SetTop(arrow, 0);
                Canvas.SetZIndex(arrow, 1);
                m_trans = new TranslateTransform(0, 0);
                arrow.RenderTransform = m_trans;
                arrow.Source = new System.Windows.Media.Imaging.BitmapImage(new Uri("pack://application:,,,/AcWindows;component/Resources/images/UIfinder_arrow.png"));
                root.Children.Add(arrow);

                // create a inner border, which will host the text label
                m_innerBorder = new Border();
                Canvas.SetLeft(m_innerBorder, 20);
                Canvas.SetTop(m_innerBorder, 50);
                m_innerBorder.BorderBrush = new SolidColorBrush(Color.FromRgb(136, 136, 136));
                m_innerBorder.BorderThickness = new Thickness(1.0);
                m_innerBorder.CornerRadius = new CornerRadius(4.0);
                m_innerBorder.HorizontalAlignment = System.Windows.HorizontalAlignment.Right;
                m_innerBorder.VerticalAlignment = System.Windows.VerticalAlignment.Bottom;
                m_innerBorder.Background = new SolidColorBrush(Color.FromRgb(238, 238, 238));
                System.Windows.Media.Effects.DropShadowEffect effect = new System.Windows.Media.Effects.DropShadowEffect();
                effect.Direction = 300;
                effect.Opacity = 0.4;
                effect.BlurRadius = 4;
                effect.ShadowDepth = 5;
                m_innerBorder.Effect = effect;
                m_innerBorder.Width = 200;

                // create a text block holder the label
                m_label = new TextBlock();
                m_label.TextWrapping = TextWrapping.Wrap;
                // The label's horizontal margin reuses the animation distance of 10.
                m_label.Margin = new Thickness(m_movement, 7, m_movement, 7);
                m_label.FontSize = 12;
                m_label.FontFamily = new FontFamily("Arial");

                m_innerBorder.Child = m_label;

                root.Children.Add(m_innerBorder);

                this.Content = root;

                // create an animation
                m_offsetAnim = new DoubleAnimation(0, m_movement, new Duration(TimeSpan.FromSeconds(m_duration)));
                m_offsetAnim.AutoReverse = true;
                m_offsetAnim.RepeatBehavior = RepeatBehavior.Forever;
            }

            internal void Open(FrameworkElement target, string label = null)
            {
                Point pt1 = new Point(0, 0), pt2 = new Point(target.ActualWidth, target.ActualHeight);
                // PointToScreen gives device pixels, which the Rect overload converts.
                Rect rc = new Rect(target.PointToScreen(pt1), target.PointToScreen(pt2));
                Open(rc, label);
            }
            internal void Open(Rect boundBox, string label = null)
            {
                Rect rc = Ribbon.Util.FromPixelToDIP(boundBox);
                // Window Top and Left are in DIPs, so the box is converted first. The arrow tip
                // sits m_tipOffset to the right of the window's left edge, so the window is
                // shifted left to centre the tip on the box. It is also raised by m_verticOffset
                // to overlap the bottom edge. For example, a box with Left 100, Right 200 and
                // Bottom 50 gives Top 45 and Left 136.
                Open(rc.Bottom - m_verticOffset, (rc.Left + rc.Right) / 2 - m_tipOffset, label);
            }
            internal void Open(Point pt, string label = null)
            {
                Point pt1 = Ribbon.Util.FromPixelToDIP(pt);
                // Only the horizontal tip offset applies here, so the tip lands on the point
                // itself.
                Open(pt1.Y, pt1.X - m_tipOffset, label);
            }
            private void Open(double top, double left, string label = null)
            {
                Top = top;
                Left = left;
                ShowLabel(label);
                // The arrow bobs from 0 to 10 DIPs over 0.5 s, then auto-reverses, so one full
                // cycle takes 1 s and repeats until closed.
                m_trans.BeginAnimation(TranslateTransform.YProperty, m_offsetAnim);
                this.Show();
            }
            internal void Close()
            {
                Hide();
                // Resets the base Y value of the transform after hiding.
                m_trans.Y = 0;
            }

            private void ShowLabel(string label)
            {
                // Null or empty text hides the label box and leaves only the arrow.
                if (string.IsNullOrEmpty(label))
                    m_innerBorder.Visibility = System.Windows.Visibility.Hidden;
                else
                {
                    m_innerBorder.Visibility = System.Windows.Visibility.Visible;
                    m_label.Text = label;
                }
            }
        }
    }

    // Work as a data source for tool finding firstly, later other UI may be added
    abstract class UIFinderSource
    {
        abstract internal UIFinderItem FindMe(string sTopic, bool bTopic);

        /// <summary>
        /// Depth-first and pre-order, returning the first element whose DataContext is a T that
        /// passes match. A null match accepts any T.
        /// </summary>
        internal static FrameworkElement FindDataContext<T>(DependencyObject parent, Predicate<T> match = null) where T : class
        {
            FrameworkElement curElement = parent as FrameworkElement;
            if (curElement != null)
            {
                if (curElement.DataContext is T)
                {
                    if (match == null || match(curElement.DataContext as T))
                        return curElement;
                }
            }
            int iCount = System.Windows.Media.VisualTreeHelper.GetChildrenCount(parent);
            for (int i = 0; i < iCount; i++)
            {
                FrameworkElement result = FindDataContext<T>(System.Windows.Media.VisualTreeHelper.GetChild(parent, i), match);
                if (result != null)
                    return result;
            }
            return null;
        }

        /// <summary>
        /// Collects every match, but does not descend into a matched element, so nested matches
        /// below it are left out.
        /// </summary>
        internal static void FindDataContext<T>(DependencyObject parent, IList<FrameworkElement> items, Predicate<T> match = null) where T : class
        {
            FrameworkElement curElement = parent as FrameworkElement;
            if (curElement != null)
            {
                if (curElement.DataContext is T)
                {
                    if (match == null || match(curElement.DataContext as T))
                    {
                        items.Add(curElement);
                        return;
                    }
                }
            }
            int iCount = System.Windows.Media.VisualTreeHelper.GetChildrenCount(parent);
            for (int i = 0; i < iCount; i++)
            {
                 FindDataContext<T>(System.Windows.Media.VisualTreeHelper.GetChild(parent, i), items, match);
            }
        }
    }

    class UIFinderErrorItem : UIFinderItem
    {
        internal UIFinderErrorItem(string sError)
        {
            Error = sError;
        }

        internal string Error { get; set; }

        /// <summary>
        /// Error items show no pointer, so there is nothing to close.
        /// </summary>
        internal override void  HideMe() { }
    }

    class UIFinderRibbonItem : UIFinderItem
    {
        internal enum RibbonItemLocation
        {
            Flyout = 0,
            Pin_flyout,
            Panel,
            Floating
        }

        // it could be popup item, may not be visible now
        FrameworkElement m_uiItem;
        RibbonItemLocation m_location;

        internal RibbonItem Item { get { return UIItem.DataContext as RibbonItem; } }
        internal FrameworkElement UIItem { get { return m_uiItem; } set { m_uiItem = value; } }
        internal RibbonItemLocation Location { get { return m_location; } set { m_location = value; } }

        internal UIFinderRibbonItem(FrameworkElement uiItem, RibbonItemLocation location)
        {
            m_uiItem = uiItem;
            m_location = location;
        }

        // default to panel
        internal UIFinderRibbonItem(FrameworkElement uiItem)
        {
            m_uiItem = uiItem;
            m_location = RibbonItemLocation.Panel;
        }

        static internal string GetIdOrHelpTopic(RibbonItem item, bool bTopic)
        {
            string id = null;

            if (!bTopic)
            {
                // Precedence order: a menu macro in Tag wins over command-button and
                // dialog-launcher ids.
                if (item.Tag is Internal.Windows.RibbonMenuMacro)
                    id = ((Internal.Windows.RibbonMenuMacro)item.Tag).ElementID;
                else if (item is Ribbon.RibbonCommandButton)
                    id = ((Ribbon.RibbonCommandButton)item).MenuMacroId;
                else if (item is Ribbon.DialogLauncher)
                    id = ((Ribbon.DialogLauncher)item).MenuMacroId;
            }
            else if (bTopic)
            {
                // The tooltip's help topic is tried first. The command tooltip data is tried only
                // when that yields nothing.
                if (item.ToolTip != null && item.ToolTip is RibbonToolTip)
                    id = ((RibbonToolTip)(item.ToolTip as RibbonToolTip)).HelpTopic;

                if (string.IsNullOrEmpty(id) && item is RibbonCommandItem)
                {
                    Internal.Windows.CommandToolTipData toolTipData = Internal.Windows.ToolTipUtil.GetToolTipData(item as RibbonCommandItem);
                    if (toolTipData != null)
                        id = !string.IsNullOrEmpty(toolTipData.HelpTopic) ? toolTipData.HelpTopic : HelpInformation.GetTopicFromMacro(toolTipData.Macro);
                }
            }
            // Ids and topics are upper-cased, so callers comparing with == must pass an upper-case
            // sTopic.
            return id != null ? id.ToUpper() : null;
        }

        override internal bool IsMe(string sTopic, bool bTopic)
        {
            // The plain == compare is case-sensitive against the upper-cased id.
            return sTopic == GetIdOrHelpTopic(Item, bTopic);
        }
        virtual internal bool IsMe(RibbonItem ribbonItem)
        {
            return Item == ribbonItem;
        }

        internal override DisplayStatus ShowMe()
        {
            DisplayStatus status = CanShow();
            if (status == DisplayStatus.CanShow)
                ShowMeWith(m_uiItem);
            return status;
        }

        internal DisplayStatus CanShow()
        {
            // Panel items must be on screen and unobscured. Pinned-flyout and floating items are
            // only checked for being obscured. Flyout items always pass.
            if (Location == RibbonItemLocation.Panel)
            {
                if (!IsVisible(UIItem))         // is it off screen?
                    return DisplayStatus.Invisible;

                if (IsObscured(UIItem))
                    return DisplayStatus.Obscured;
            }
            else if (Location == RibbonItemLocation.Pin_flyout
                    || Location == RibbonItemLocation.Floating)
            {
                if (IsObscured(UIItem))
                    return DisplayStatus.Obscured;
            }

            return DisplayStatus.CanShow;
        }

        static internal bool IsVisible(FrameworkElement element)
        {
            var source = PresentationSource.FromVisual(element) as System.Windows.Interop.HwndSource;
            Win32.RECT mainWnd;
            Win32.GetWindowRect(source.Handle, out mainWnd);
            // A zero-width or zero-height host window is treated as not visible.
            if (mainWnd.Right == mainWnd.Left || mainWnd.Bottom == mainWnd.Top)
                return false;

            Point pt1 = new Point(0, 0), pt2 = new Point(element.ActualWidth, element.ActualHeight);
            Rect bounds = new Rect(element.PointToScreen(pt1), element.PointToScreen(pt2));

            // Any part of the element inside the host window's rectangle counts as visible.
            if (bounds.Right < mainWnd.Left || bounds.Left > mainWnd.Right
                || bounds.Bottom < mainWnd.Top || bounds.Top > mainWnd.Bottom)
                return false;

            return true;
        }

        static internal bool IsObscured(FrameworkElement element)
        {
            var source = PresentationSource.FromVisual(element) as System.Windows.Interop.HwndSource;
            IntPtr root = source.Handle;
            IntPtr win = root;
            // Climb through WS_CHILD windows to the top-level window, because only top-level
            // windows take part in the z-order walk below.
            while ((Win32.GetWindowLong(win, Win32.GWL_STYLE) & Win32.WS_CHILD) > 0
                    && (win = Win32.GetParent(win)) != IntPtr.Zero)
            {
                root = win;
            }

            // If the host's top-level window is first in z-order, no window can be above it, so
            // the element counts as not obscured.
            IntPtr wTop = Win32.GetWindow(root, Win32.GW_HWNDFIRST);
            if (wTop == root)
                return false;

            // to narrow down the size of the bounding box to tolerate Windows rounding error
            Point pt1 = new Point(0, 0), pt2 = new Point(element.ActualWidth, element.ActualHeight);
            Rect bounds = new Rect(element.PointToScreen(pt1), element.PointToScreen(pt2));
            // Shrinks each side by 30% of the size, so only the middle 40% is tested and edge
            // overlaps from rounding don't count. For example, a 100x40 box becomes 40x16 around
            // the same centre.
            bounds.Inflate(-bounds.Width * 0.3, -bounds.Height * 0.3);

            // walk the windows above in z-order and test whether a visible one overlaps the bounds
            for (; wTop != root; wTop = Win32.GetWindow(wTop, Win32.GW_HWNDNEXT))
            {
                if (Win32.IsWindowVisible(wTop))
                {
                    Win32.RECT rcTop;
                    Win32.GetWindowRect(wTop, out rcTop);

                    // A strict overlap test, so a window that only touches the shrunk bounds does
                    // not count.
                    if (rcTop.Left < bounds.Right && rcTop.Right > bounds.Left && rcTop.Top < bounds.Bottom && rcTop.Bottom > bounds.Top)
                        return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Descent stops at the first element whose DataContext is a RibbonItem. List buttons
        /// become popup items, other command-like items become panel items, and any other item type
        /// is dropped along with its subtree.
        /// </summary>
        static internal void LoadRibbonItem(FrameworkElement uiItem, ICollection<UIFinderRibbonItem> Items)
        {
            RibbonItem item = uiItem.DataContext as RibbonItem;
            if (item != null)
            {
                if (item is RibbonListButton)
                    Items.Add(new UIFinderPopupItem(uiItem));
                else if (IsNonFlyoutItem(item))
                    Items.Add(new UIFinderRibbonItem(uiItem));
            }
            else
            {
                int iCount = System.Windows.Media.VisualTreeHelper.GetChildrenCount(uiItem);
                for (int i = 0; i < iCount; i++)
                {
                    FrameworkElement child = System.Windows.Media.VisualTreeHelper.GetChild(uiItem, i) as FrameworkElement;
                    if (child != null)
                        LoadRibbonItem(child, Items);
                }
            }
        }

        static internal RibbonItem FindItem(IList<RibbonItem> items, string sTopic, bool bTopic)
        {
            foreach (var item in items)
            {
                // Row panels and list buttons are only containers: they are searched recursively
                // but never matched themselves.
                if (item is RibbonRowPanel || item is RibbonListButton)
                {
                    RibbonItemCollection subItems;
                    if (item is RibbonRowPanel)
                        subItems = (item as RibbonRowPanel).Items;
                    else
                        subItems = (item as RibbonListButton).Items;

                    RibbonItem foundItem = FindItem(subItems, sTopic, bTopic);
                    if (foundItem != null)
                        return foundItem;
                }
                else
                {
                    if (sTopic == GetIdOrHelpTopic(item, bTopic))
                        return item;
                }
            }

            return null;
        }

        static internal bool FindItem(IList<RibbonItem> items, RibbonItem findItem)
        {
            foreach (var item in items)
            {
                if (item is RibbonRowPanel || item is RibbonListButton)
                {
                    RibbonItemCollection subItems;
                    if (item is RibbonRowPanel)
                        subItems = (item as RibbonRowPanel).Items;
                    else
                        subItems = (item as RibbonListButton).Items;

                    if (FindItem(subItems, findItem))
                        return true;
                }
                else
                {
                    if (findItem == item)
                        return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Only these item types are treated as pointable leaves.
        /// </summary>
        static internal bool IsNonFlyoutItem(RibbonItem ribbonItem)
        {
            return ribbonItem is RibbonCommandItem ||
            ribbonItem is RibbonList ||
            ribbonItem is Autodesk.Internal.Windows.RibbonCompositeItem ||
            ribbonItem is RibbonSlider ||
            ribbonItem is RibbonSpinner;
        }
    }

    class UIFinderFlyoutItem : UIFinderRibbonItem
    {
        protected RibbonItem m_CurrentSubItem;

        protected UIFinderFlyoutItem(FrameworkElement flyoutBtn)
            : base(flyoutBtn)
        {
        }

        internal override DisplayStatus ShowMe()
        {
            DisplayStatus status = CanShow();
            if (status != DisplayStatus.CanShow)
                return status;

            // The flyout is opened before FindSubItem, because the sub item is searched for in the
            // flyout's visual content.
            Flyout.IsOpen = true;

            UIFinderRibbonItem item = FindSubItem();
            return item.ShowMe();
        }

        internal override void HideMe()
        {
            base.HideMe();
            Flyout.IsOpen = false;
        }

        virtual protected UIFinderRibbonItem FindSubItem()
        {
            List<UIFinderRibbonItem> items = new List<UIFinderRibbonItem>();
            UIFinderRibbonItem.LoadRibbonItem(Flyout.Child as FrameworkElement, items);

            UIFinderRibbonItem foundItem = null;
            foreach (UIFinderRibbonItem item in items)
            {
                if (item.IsMe(m_CurrentSubItem))
                {
                    foundItem = item;
                    break;
                }
            }
            // Marking the item as Flyout makes CanShow skip the visibility and obscured checks.
            foundItem.Location = RibbonItemLocation.Flyout;
            return foundItem;
        }

        virtual protected System.Windows.Controls.Primitives.Popup Flyout
        {
            get
            {
                return null;
            }
        }
    }

    class UIFinderPopupItem : UIFinderFlyoutItem
    {
        System.Windows.Controls.Primitives.Popup m_popup;

        internal UIFinderPopupItem(FrameworkElement uiElemnt)
            : base(uiElemnt)
        {
        }

        override protected System.Windows.Controls.Primitives.Popup Flyout
        {
            get
            {
                if (m_popup == null)
                    m_popup = Ribbon.Util.FindVisualChild<System.Windows.Controls.Primitives.Popup>(UIItem);
                return m_popup;
            }
        }

        override protected UIFinderRibbonItem FindSubItem()
        {
            FrameworkElement foundItem = UIFinderSource.FindDataContext<RibbonItem>(Flyout.Child as FrameworkElement, item => item == m_CurrentSubItem);
            UIFinderRibbonItem finderItem = new UIFinderRibbonItem(foundItem, RibbonItemLocation.Flyout);
            return finderItem;
        }

        internal override bool IsMe(string sTopic, bool bTopic)
        {
            // IsMe stores the matched sub item for the later ShowMe. IsMe must therefore run on
            // this instance before ShowMe.
            m_CurrentSubItem = null;

            RibbonListButton listBtn = Item as RibbonListButton;
            m_CurrentSubItem = UIFinderRibbonItem.FindItem(listBtn.Items, sTopic, bTopic);
            return m_CurrentSubItem != null;
        }

        internal override bool IsMe(RibbonItem ribbonItem)
        {
            m_CurrentSubItem = null;

            // check the top item
            if (Item == ribbonItem)
                return true;

            RibbonListButton listBtn = Item as RibbonListButton;
            // Only direct children are checked here, unlike the recursive search in FindItem.
            foreach (var item in listBtn.Items)
            {
                if (item == ribbonItem)
                {
                    m_CurrentSubItem = item;
                    return true;
                }
            }

            return false;
        }

        internal override DisplayStatus ShowMe()
        {
            // For a disabled list button, the pointer aims at the button itself and the popup is
            // not opened.
            if (!Item.IsEnabled)
            {
                DisplayStatus status = CanShow();
                if (status == DisplayStatus.CanShow)
                    ShowMeWith(UIItem);
                return status;
            }

            return base.ShowMe();
        }        
    }
}
