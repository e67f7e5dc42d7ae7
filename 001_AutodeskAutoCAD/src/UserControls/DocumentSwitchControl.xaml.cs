/*
 * Runs the drawing file tab strip. The control measures template parts once, and static helpers
 * use those widths to size a tab and the room the tabs have. A shared timer delays hover
 * thumbnails. Clicks, context menus and drops are blocked when document activation is off or the
 * SDI system variable is set. Save-all and close-others requests are carried out after the tab
 * context menu closes. Mouse-enter handlers put a ThumbnailOpenEventArgs in the timer's Tag and
 * subscribe ThumbnailToShowTimeout; leave and click handlers stop the timer. The converters at the
 * end turn binding values into what the tab XAML needs.
 */
using Autodesk.AutoCAD.ApplicationServices.Core;
using Autodesk.AutoCAD.Colors;
using Autodesk.AutoCAD.Ribbon;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.ViewModel;
using Autodesk.AutoCAD.ViewModel.DocumentSwitch;
using Autodesk.AutoCAD.Windows;
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.IO;
using System.IO.MemoryMappedFiles;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Interop;
using System.Windows.Threading;
using Application = Autodesk.AutoCAD.ApplicationServices.Core.Application;
using DataObject = System.Windows.DataObject;
using DragEventArgs = System.Windows.DragEventArgs;

namespace Autodesk.AutoCAD.UserControls
{
#pragma warning disable 1591
    /// <summary>
    /// Interaction logic for DocumentSwitchControl.xaml
    /// </summary>
    public partial class DocumentSwitchControl : UserControl
    {
        //variables
        private const int mThumbnailToShowTimeInMS = 500;
        #region Memebers
        //Grid width
        private static double mCloseButtonWidth = 16;
        /// <summary>
        /// These widths are static, so every instance shares them. They keep the values set here
        /// until DocumentSwitchControl_Loaded overwrites them with the measured sizes of the
        /// template parts.
        /// </summary>
        private static double mStrokeWidth = 23;
        private static double mOverflowComboBoxWidth = 20;
        private static double mNewTabButtonWidth = 42.5;
        private static double mControlMargin = 20;
        /// <summary>
        /// Once DocumentSwitchControl_Loaded stores the measured widths it sets this to true. After
        /// that, every later Loaded event in any instance returns at once.
        /// </summary>
        private static bool bControlWidthsSaved = false;
        #endregion

        //fields
        private DispatcherTimer mThumbnailToShowTimer = new DispatcherTimer();

        /// <summary>
        /// The one DispatcherTimer field is shared by tab hover, overflow hover, clicks and the
        /// close button. At most one thumbnail request is pending at a time, and each new hover
        /// replaces the Tag of the last one.
        /// </summary>
        public DocumentSwitchControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Holds the item under the mouse and where the hover began. It rides in the timer's Tag so
        /// ThumbnailToShowTimeout can choose between the tab thumbnails and the overflow
        /// thumbnails.
        /// </summary>
        internal class ThumbnailOpenEventArgs
        {
            internal enum ThumbnailLocation
            {
                Tabs,
                Overflow
            }

            public DependencyObject Content { get; private set; }
            public ThumbnailLocation Location { get; private set; }

            public ThumbnailOpenEventArgs(DependencyObject obj, ThumbnailLocation loc)
            {
                Content = obj;
                Location = loc;
            }
        }

        /// <summary>
        /// This allows control to raise AutomationPeer to get more detailed accessibility information and to 
        /// use the accessibility infrastructure
        /// </summary>
        protected override System.Windows.Automation.Peers.AutomationPeer OnCreateAutomationPeer()
        {
            //Ideally areas that are embedded in a control should be handled by its Automation Peer, but because the host control
            //does not track its activation/selection, just have its Automation Peer return the peer for the top most control
            //to track selections. This also handles tooltips on controls. In this case, tooltips are set for the + (TabButton) control
            //and the left most point on the drawing tabs. So, in the automation peer, make the top most control ie.
            //DockPanel(parent of them) to track the wrapped children controls and return the automation peer for this control

            // find the tab buttuon, which is the NewTabButton defined in XAML
            System.Windows.Controls.Button tabButton = Util.FindChildByName(this, "NewTabButton") as System.Windows.Controls.Button;
            // The peer needs the new-tab button as a UIElement. If the button isn't found, this
            // stays null and no custom peer is made.
            System.Windows.UIElement tabButtonParent = null;
            if (tabButton != null)
            {
                tabButtonParent = (System.Windows.UIElement)tabButton;
            }
            // A custom peer is returned only when both the tabDrawings element from the XAML and
            // the button exist. Returning null gives this control no automation peer.
            if (tabDrawings != null && tabButtonParent != null)
            {
                return new CustomTabControlAutomationPeer(tabDrawings, tabButtonParent);
            }
            return null;
        }

        #region Window width calculator

        /// <summary>
        /// Finds the width a tab needs. The text width (name, a "*" if modified, and the partial
        /// suffix) is clamped to the name panel's min and max, and the stroke and close-button
        /// widths are added. When hasIcon is set, the lock icon width is added too. With the
        /// starting field values (stroke 23, close 16), a text width clamped to 50 gives 50 + 23 +
        /// 16 = 89.
        /// </summary>
        public static double GetTabItemWidth(string title, bool hasSuffix, bool hasIcon, bool isModified)
        {
            // A null or empty title gives 0, so a tab with no name takes no room. This also skips
            // the "*" and the suffix.
            if (string.IsNullOrEmpty(title))
                return 0;

            if (isModified)
            {
                title = title + "*";
            }

            string partialSuffix = "";
            if (hasSuffix)
            {
                // The suffix is a space plus the localized "partial" word. Its width is measured
                // apart from the title and then added to it.
                partialSuffix = " " + ResxResource.GetString("DocSwitch_Partial");
            }

            double partialWidth = DocumentSwitchUtility.CalculateFormattedTextWidth(partialSuffix);
            double totalTextWidth = DocumentSwitchUtility.CalculateFormattedTextWidth(title) + partialWidth;

            //make sure it is within the min and max range
            if (totalTextWidth <= DocumentSwitchUtility.TabitemMinWidthWithoutLock)
            {
                totalTextWidth = DocumentSwitchUtility.TabitemMinWidthWithoutLock;
            }

            if (totalTextWidth >= DocumentSwitchUtility.TabitemMaxWidthWithoutLock)
            {
                totalTextWidth = DocumentSwitchUtility.TabitemMaxWidthWithoutLock;
            }

            //the close button is only visible when it is a tabitem.
            if (hasIcon)
            {
                return totalTextWidth + mStrokeWidth + mCloseButtonWidth + DocumentSwitchUtility.LockIconWidthPlusMargin;
            }

            return totalTextWidth + mStrokeWidth + mCloseButtonWidth;
        }

        public static double GetTotalAvailableTabSpace()
        {
            // The room the tabs have is the main window's width in device-independent units, less
            // the fixed parts of the strip. With the starting values (margin 20, stroke 23,
            // new-tab 42.5, overflow 20), a window 1000 wide leaves 1000 − 105.5 = 894.5.
            double totalWidth = Application.MainWindow.DeviceIndependentSize.Width;
            totalWidth = totalWidth - mControlMargin - mStrokeWidth - mNewTabButtonWidth - mOverflowComboBoxWidth;
            // A window narrower than the fixed parts gives 0, never a negative width.
            if (totalWidth > 0)
                return totalWidth;

            return 0;
        }
        #endregion

        /// <summary>
        /// Reads real widths from the loaded template into the static fields and the
        /// DocumentSwitchUtility limits. GetTabItemWidth and GetTotalAvailableTabSpace then match
        /// the XAML. Any part that can't be found keeps its earlier value.
        /// </summary>
        private void DocumentSwitchControl_Loaded(object sender, RoutedEventArgs e)
        {
            //bContronlWidthsSaved is only set in this scenario.
            //when drawings are switch between icon view and full view, the grid width should not be recalculated
            if (bControlWidthsSaved)
            {
                return;
            }

            Grid itmcontent = Util.FindChildByName(this, "TabItemContentGrid") as Grid;
            // Without the tab content grid the flag is not set, so the measuring is tried again on
            // the next Loaded.
            if (itmcontent == null)
            {
                return;
            }

            ComboBox overflowComboBox = Util.FindChildByName(this, "OverflowComboBox") as ComboBox;
            if (overflowComboBox != null)
            {
                mOverflowComboBoxWidth = overflowComboBox.Width;
            }

            Button newTabButton = Util.FindChildByName(this, "NewTabButton") as Button;
            if (newTabButton != null)
            {
                // The new-tab width includes both side margins, since the margins take room in the
                // strip as well.
                mNewTabButtonWidth = newTabButton.ActualWidth + newTabButton.Margin.Left + newTabButton.Margin.Right;
            }

            StackPanel drawingNameStackPanel = Util.FindChildByName(itmcontent, "DrawingNameStackPanel") as StackPanel;
            if (drawingNameStackPanel != null)
            {
                // The name panel's MaxWidth and MinWidth are rounded up to whole pixels. These
                // become the clamp limits for tabs without a lock icon, used by GetTabItemWidth
                // and NameTextBlockWidthConvertor.
                DocumentSwitchUtility.TabitemMaxWidthWithoutLock = (int)Math.Ceiling(drawingNameStackPanel.MaxWidth);
                DocumentSwitchUtility.TabitemMinWidthWithoutLock = (int)Math.Ceiling(drawingNameStackPanel.MinWidth);
            }

            Grid leftStrokeGrid = Util.FindChildByName(itmcontent, "LeftStrokeGrid") as Grid;
            if (leftStrokeGrid != null)
            {
                // ActualWidth is only correct after layout. That is why these widths are taken in
                // Loaded and not in the constructor.
                mStrokeWidth = leftStrokeGrid.ActualWidth;
            }

            Button closeButton = Util.FindChildByName(itmcontent, "closeButton") as Button;
            if (closeButton != null)
            {
                mCloseButtonWidth = closeButton.ActualWidth;
            }

            // The flag is set even when some of the optional parts were missing. Those parts keep
            // their earlier widths for good.
            bControlWidthsSaved = true;
        }

        #region Tooltips
        //show thumbnails when mouse enter for a while.
        private void TabItemContentGrid_MouseEnter(object sender, MouseEventArgs e)
        {
            // While document activation is off, no thumbnail timer is started for tabs.
            if (!Application.DocumentManager.DocumentActivationEnabled)
            {
                return;
            }

            System.Windows.Controls.Grid contentGrid = sender as System.Windows.Controls.Grid;
            if (contentGrid != null)
            {
                System.Windows.Controls.TabItem item = Util.FindVisualParent<System.Windows.Controls.TabItem>(contentGrid);
                // Only items whose content is WindowData and that have a thumbnail start the
                // timer.
                WindowData windowData = item.Content as WindowData;
                if (windowData == null || !windowData.HasThumbnail)
                    return;

                // The timer is stopped and given a fresh 500 ms interval before the new Tag goes
                // in. This way the delay counts from this hover, not from an earlier one.
                mThumbnailToShowTimer.Stop();
                mThumbnailToShowTimer.Interval = new TimeSpan(0, 0, 0, 0, mThumbnailToShowTimeInMS);
                ThumbnailOpenEventArgs args = new ThumbnailOpenEventArgs(windowData, ThumbnailOpenEventArgs.ThumbnailLocation.Tabs);
                mThumbnailToShowTimer.Tag = args;
                // MouseLeave removes this handler. A handler made from the same target and method
                // compares equal, so it can be removed.
                mThumbnailToShowTimer.Tick += new EventHandler(ThumbnailToShowTimeout);
                mThumbnailToShowTimer.Start();
            }
        }

        private void TabItemContentGrid_MouseLeave(object sender, MouseEventArgs e)
        {
            // Stopping here cancels a pending thumbnail when the pointer leaves before the 500 ms
            // is up.
            mThumbnailToShowTimer.Stop();
            mThumbnailToShowTimer.Tick -= new EventHandler(ThumbnailToShowTimeout);
        }

        //show thumbails when mouse enter for a while.
        private void ComboxBoxItem_MouseEnter(object sender, MouseEventArgs e)
        {
            System.Windows.Controls.Grid contentGrid = sender as System.Windows.Controls.Grid;
            if (contentGrid != null)
            {
                System.Windows.Controls.ComboBoxItem item = Util.FindVisualParent<System.Windows.Controls.ComboBoxItem>(contentGrid);
                WindowData windowData = item.Content as WindowData;
                if (windowData == null || !windowData.HasThumbnail)
                    return;

                mThumbnailToShowTimer.Stop();
                mThumbnailToShowTimer.Interval = new TimeSpan(0, 0, 0, 0, mThumbnailToShowTimeInMS);
                ThumbnailOpenEventArgs args = new ThumbnailOpenEventArgs(windowData, ThumbnailOpenEventArgs.ThumbnailLocation.Overflow);
                mThumbnailToShowTimer.Tag = args;
                mThumbnailToShowTimer.Tick += new EventHandler(ThumbnailToShowTimeout);
                mThumbnailToShowTimer.Start();
            }
        }

        private void ComboxBoxItem_MouseLeave(object sender, MouseEventArgs e)
        {
            mThumbnailToShowTimer.Stop();
            mThumbnailToShowTimer.Tick -= new EventHandler(ThumbnailToShowTimeout);
        }

        private void ThumbnailToShowTimeout(object sender, EventArgs args)
        {
            // The timer is stopped first, so each hover opens thumbnails only once.
            mThumbnailToShowTimer.Stop();

            //if the mouse left the controllers, do not open thumbnails.
            ThumbnailOpenEventArgs arg = mThumbnailToShowTimer.Tag as ThumbnailOpenEventArgs;
            if (arg == null || arg.Content == null)
            {
                return;
            }

            // Only DrawingWindowData can open thumbnails. Other WindowData kinds do nothing here.
            DrawingWindowData windowData = arg.Content as DrawingWindowData;
            if (windowData == null)
            {
                return;
            }

            switch (arg.Location)
            {
                case ThumbnailOpenEventArgs.ThumbnailLocation.Overflow:
                    windowData.OpenOverflowThumbnails();
                    break;
                case ThumbnailOpenEventArgs.ThumbnailLocation.Tabs:
                    windowData.OpenTabThumbnails();
                    break;
            }
        }

        /// <summary>
        /// Centers the popup under its target. With a target 200 wide and a popup 300 wide, x =
        /// (200 − 300) / 2 = −50. The popup then overhangs by 50 on each side, and y is the
        /// target's height. No primary axis is set, so WPF has no axis to flip along when the popup
        /// runs off the screen.
        /// </summary>
        private CustomPopupPlacement[] ModelLayoutPreviewPopup_PlacePopup(Size popupSize, Size targetSize, Point offset)
        {
            double placementX = (targetSize.Width - popupSize.Width) / 2;

            double placementY = targetSize.Height;

            CustomPopupPlacement p1 = new CustomPopupPlacement(new Point(placementX, placementY), PopupPrimaryAxis.None);



            CustomPopupPlacement[] ttplaces = new CustomPopupPlacement[] { p1 };

            return ttplaces;
        }

        #endregion
        #region Thumbnail mouse hover
        /// <summary>
        /// Marks a thumbnail preview as hovered. It also flags a preview as first or last when it
        /// sits at index 0 or at Count − 1 of its ListBox. This handler only ever sets that flag to
        /// true; it never clears it.
        /// </summary>
        private void ThumbnailItem_MouseEnter(object sender, MouseEventArgs e)
        {
            // While document activation is off, no preview is marked as hovered.
            if (!Application.DocumentManager.DocumentActivationEnabled)
            {
                return;
            }

            System.Windows.Controls.Button contentButton = sender as System.Windows.Controls.Button;
            if (contentButton == null)
            {
                return;
            }

            System.Windows.Controls.ListBoxItem item = Util.FindVisualParent<System.Windows.Controls.ListBoxItem>(contentButton);
            if (item == null)
            {
                return;
            }

            ThumbnailPreview thumbnailPreview = item.Content as ThumbnailPreview;
            if (thumbnailPreview != null)
            {
                ListBox thumbnailList = Util.FindVisualParent<ListBox>(item);

                if (thumbnailList != null)
                {
                    // IndexOf returns −1 when the preview isn't in the list. In that case the flag
                    // is left as it is.
                    int index = thumbnailList.Items.IndexOf(thumbnailPreview);
                    if (index == 0 || index == (thumbnailList.Items.Count - 1))
                    {
                        thumbnailPreview.IsFirstOrLast = true;
                    }
                }
                thumbnailPreview.IsMouseOverOnPreview = true;
            }
        }

        private void ThumbnailItem_MouseLeave(object sender, MouseEventArgs e)
        {
            System.Windows.Controls.Button contentButton = sender as System.Windows.Controls.Button;
            if (contentButton == null)
            {
                return;
            }

            // Only the hover flag is cleared on leave. IsFirstOrLast keeps whatever value
            // MouseEnter gave it.
            ThumbnailPreview thumbnailPreview = Util.FindVisualParent<System.Windows.Controls.ListBoxItem>(contentButton).Content as ThumbnailPreview;
            if (thumbnailPreview != null)
            {
                thumbnailPreview.IsMouseOverOnPreview = false;
            }

        }
        #endregion

        #region File tab grid event handlers

        private void RootGrid_ContextMenuOpening(object sender, ContextMenuEventArgs e)
        {
            // Marking the event handled stops the tab context menu from opening while document
            // activation is off.
            if (!Application.DocumentManager.DocumentActivationEnabled)
                e.Handled = true;
        }

        /// <summary>
        /// Runs the work that menu commands only requested. Saves go first, then the closes.
        /// </summary>
        private void ContextMenu_Closed(object sender, RoutedEventArgs e)
        {
            //document close may be async, so append the closing behavior to the queue. 
            //Documents will be closed from TOP - MDI ACTIVE DOCUMENT.

            ContextMenu submenuContainer = sender as ContextMenu;
            if (submenuContainer == null)
            {
                return;
            }

            // The pending flags are read from the shared DocumentGallery, not from this control's
            // DataContext.
            FileTabsData fileTabsData = DataSource.Instance.DocumentGallery as FileTabsData;
            if (fileTabsData == null)
            {
                return;
            }

            //we will save the files by order
            if (fileTabsData.SaveAllPending)
            {
                // Modified windows are saved in the order of TabsDropDownCollection. Unmodified
                // ones are skipped.
                foreach (WindowData window in fileTabsData.TabsDropDownCollection)
                {
                    if (window.IsModified)
                    {
                        window.Save();
                    }
                }

                // The flag is cleared after the loop, so the saves don't run again on the next
                // menu close.
                fileTabsData.SaveAllPending = false;
            }


            //windowToBeRetained will be set in FileTabsData.CloseAllOtherDocuments
            if (fileTabsData.WindowToBeRetained != null)
            {
                //create a copy since the closing function will modify the original collection
                List<WindowData> windowCollection = new List<WindowData>();
                // Every window except WindowToBeRetained is closed, compared by reference. If none
                // matches, all of them close.
                windowCollection.AddRange(fileTabsData.TabsDropDownCollection);

                foreach (WindowData wndData in windowCollection)
                {
                    //close all the documents except the one to be retained
                    if (wndData != fileTabsData.WindowToBeRetained)
                    {
                        wndData.Close();
                    }
                }

                // The reset means a later menu close won't close documents again.
                fileTabsData.WindowToBeRetained = null;
            }
        }

        private void TabItemContentGrid_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            System.Windows.Controls.Grid contentGrid = sender as System.Windows.Controls.Grid;
            if (contentGrid == null)
            {
                return;
            }

            // A mouse-up on a tab's content activates the tab that the view model marked as
            // pending. Nothing happens when the DataContext is not FileTabsData.
            FileTabsData tabsdata = DataContext as FileTabsData;
            if (tabsdata != null)
            {
                tabsdata.ActivatePendingTab();
            }
        }

        private void TabItemContentGrid_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            System.Windows.Controls.Grid contentGrid = sender as System.Windows.Controls.Grid;
            if (contentGrid == null)
            {
                return;
            }

            System.Windows.Controls.TabItem item = Util.FindVisualParent<System.Windows.Controls.TabItem>(contentGrid);
            WindowData windowData = item.Content as WindowData;
            if (windowData != null)
            {
                // Pressing a tab cancels any pending or open thumbnails, whether or not activation
                // is allowed.
                mThumbnailToShowTimer.Stop();
                windowData.CloseThumbnails(false);
            }

            // The click is handled after the thumbnails close, so a blocked click still closes
            // them.
            if (!Application.DocumentManager.DocumentActivationEnabled)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// The new-tab button ignores presses while document activation is off.
        /// </summary>
        private void TabButton_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            if (!Application.DocumentManager.DocumentActivationEnabled)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Closes thumbnails when an overflow item is pressed. Unlike the tab handler, it never
        /// blocks the press.
        /// </summary>
        private void ComboboxItem_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            System.Windows.Controls.Grid comboboxContentGrid = sender as System.Windows.Controls.Grid;
            if (comboboxContentGrid == null)
            {
                return;
            }

            System.Windows.Controls.ComboBoxItem comboboxItem = Util.FindVisualParent<System.Windows.Controls.ComboBoxItem>(comboboxContentGrid);
            WindowData windowData = comboboxItem.Content as WindowData;
            if (windowData != null)
            {
                mThumbnailToShowTimer.Stop();
                windowData.CloseThumbnails(false);
            }
        }

        /// <summary>
        /// Hovering the close button hides the tab's thumbnails, so they don't cover it.
        /// </summary>
        private void CloseButton_MouseEnter(object sender, MouseEventArgs e)
        {
            System.Windows.Controls.Button contentButton = sender as System.Windows.Controls.Button;
            if (contentButton == null)
            {
                return;
            }

            System.Windows.Controls.TabItem item = Util.FindVisualParent<System.Windows.Controls.TabItem>(contentButton);
            WindowData windowData = item.Content as WindowData;
            if (windowData != null)
            {
                mThumbnailToShowTimer.Stop();
                windowData.CloseThumbnails(false);
            }
        }

        private void CloseButton_MouseLeave(object sender, MouseEventArgs e)
        {
            // The timer restarts with whatever Tag and Tick handlers it still has. Once it fires,
            // the thumbnails for the stored item can open again.
            mThumbnailToShowTimer.Start();
        }
        #endregion
        #region DragDrop Private Methods
        /// <summary>
        /// A drop is accepted as Copy only when the SDI system variable reads 0 (it defaults to 0
        /// if it can't be read) and Util.IsDroppableData accepts the data. Anything else is refused
        /// and marked handled, which stops further handling of the tunneling event.
        /// </summary>
        private void FileTab_PreviewDragEnter(object sender, DragEventArgs e)
        {
            DragDropEffects dragEffect = DragDropEffects.Copy;
            bool isSDIMode = (Util.GetSysVarSafely<short>("SDI", 0) != 0);

            if (isSDIMode || 
                !Util.IsDroppableData( e.Data as DataObject ))
                dragEffect = DragDropEffects.None;

            e.Effects = dragEffect;
            if (dragEffect == DragDropEffects.None)
                e.Handled = true;
        }


        /// <summary>
        /// This repeats the test in FileTab_PreviewDragEnter. WPF asks again on every move, so the
        /// cursor effect stays the same.
        /// </summary>
        private void FileTab_PreviewDragOver(object sender, DragEventArgs e)
        {
            DragDropEffects dragEffect = DragDropEffects.Copy;
            bool isSDIMode = (Util.GetSysVarSafely<short>("SDI", 0) != 0);

            if (isSDIMode ||
                !Util.IsDroppableData( e.Data as DataObject ))
                dragEffect = DragDropEffects.None;

            e.Effects = dragEffect;
            if (dragEffect == DragDropEffects.None)
                e.Handled = true;
        }

        private void FileTab_PreviewDrop(object sender, DragEventArgs e)
        {                 
            // Files are dropped only when SDI is 0. The event is not marked handled in either
            // case.
            bool isSDIMode = (Util.GetSysVarSafely<short>("SDI", 0) != 0);

            if (!isSDIMode)
            {
                Util.DropFiles( e.Data as DataObject );
            }
        }
        #endregion
    }

    /// <summary>
    /// Passes values through in both directions unless the current window
    /// binding is disabled, which works around the TabItem IsSelected
    /// two-way binding issue with synced values on source/target.
    /// </summary>
    public class TabSelectedItemBindingConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // The flag is static on FileTabsData. Turning it on freezes every binding that uses
            // this converter, in both directions.
            if (FileTabsData.DisableCurrentWindowBinding)
            {
                // Leave target as is
                return Binding.DoNothing;
            }

            return value;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (FileTabsData.DisableCurrentWindowBinding)
            {
                // Leave source as is
                return Binding.DoNothing;
            }

            return value;
        }
    }


    /// <summary>
    /// Returns a Visibility, not a bool: any nonzero new-tab mode gives Visible, and 0 gives
    /// Collapsed. A null value converts to 0. A value that can't be turned into a short throws.
    /// </summary>
    public class NewTabModeToBoolConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            short newTabValue = System.Convert.ToInt16(value);
            if (newTabValue != 0)
                return Visibility.Visible;

            return Visibility.Collapsed;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // The binding only goes one way, so converting back is not supported.
            throw new NotSupportedException();
        }
    }

    /// <summary>
    /// The parameter must be a StringCollection. Mode 1 picks entry 1, and every other mode, such
    /// as 0 or 2, picks entry 0. Without a collection the tooltip is empty.
    /// </summary>
    public class NewTabModeToToolTipTextConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            short newTabValue = System.Convert.ToInt16(value);
            StringCollection toolTipText = parameter as StringCollection;

            if (toolTipText != null)
            {
                if (newTabValue == 1)
                    return toolTipText[1];
                else
                    return toolTipText[0];
            }

            return "";
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }

    /// <summary>
    /// The bound value says whether the tab shows a lock. The parameter "max" or "min", in any
    /// case, picks which limit to return. Any other string gives the max width with lock.
    /// </summary>
    public class NameTextBlockWidthConvertor : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            string widthType = parameter as string;
            // The "without lock" limits here are the ones DocumentSwitchControl_Loaded reads from
            // the name panel.
            if (widthType.Equals("max", StringComparison.InvariantCultureIgnoreCase))
            {
                return ((bool)value)
                    ? DocumentSwitchUtility.TabitemMaxWidthWithLock
                    : DocumentSwitchUtility.TabitemMaxWidthWithoutLock;
            }
            else if (widthType.Equals("min", StringComparison.InvariantCultureIgnoreCase))
            {
                return ((bool)value)
                    ? DocumentSwitchUtility.TabitemMinWidthWithLock
                    : DocumentSwitchUtility.TabitemMinWidthWithoutLock;
            }

            return DocumentSwitchUtility.TabitemMaxWidthWithLock;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return value;
        }
    }

    /// <summary>
    /// Decides whether a thumbnail popup is open. The values are: WindowData [0],
    /// all-thumbnails-open [1], overflow drop-down open [2], tabs drop-down open [3], and vertical
    /// layout [4]. For example, "vertical" with a thumbnail-bearing item and values true, false,
    /// true, false returns true.
    /// </summary>
    public class ThumbnailPopupOpenConvertor : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            foreach (object val in values)
            {
                // Any unset input, as happens while bindings are still resolving, keeps the popup
                // closed.
                if (val == DependencyProperty.UnsetValue)
                    return false;
            }

            String parameterString = parameter as string;
            if (String.IsNullOrEmpty(parameterString))
            {
                return false;
            }

            // "dropdown" skips the layout check and never reads values[4]. "vertical" accepts only
            // a horizontal layout and "horizontal" only a vertical one. Any other parameter passes
            // whatever the layout.
            if (!parameterString.Equals("dropdown", StringComparison.InvariantCultureIgnoreCase))
            {
                bool isVertical = (bool)values[4];
                if (parameterString.Equals("vertical", StringComparison.InvariantCultureIgnoreCase))
                {
                    if (isVertical)
                        return false;
                }

                if (parameterString.Equals("horizontal", StringComparison.InvariantCultureIgnoreCase))
                {
                    if (!isVertical)
                        return false;
                }
            }

            WindowData windowData = null;
            bool AreAllThumbnailsOpen = false;
            bool overflowComboboxIsDropDownOpen = false;
            bool TabsComboboxIsDropDownOpen = false;
            windowData = values[0] as WindowData;
            AreAllThumbnailsOpen = (bool)values[1];

            if (!AreAllThumbnailsOpen)
                return false;

            overflowComboboxIsDropDownOpen = (bool)values[2];
            TabsComboboxIsDropDownOpen = (bool)values[3];

            if ((windowData != null) && (!windowData.HasThumbnail))
            {
                return false;
            }

            // Reaching here means all thumbnails are open. If either drop-down is also open, the
            // popup stays open.
            if (overflowComboboxIsDropDownOpen || TabsComboboxIsDropDownOpen)
            {
                if (AreAllThumbnailsOpen)
                    return true;
            }

            // If neither drop-down is open, the item's thumbnails are closed with true and the
            // popup reports closed. This makes Convert change view-model state as well as return a
            // value.
            if (windowData != null)
            {
                //close the mouseover tab
                windowData.CloseThumbnails(true);
            }

            return false;
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, System.Globalization.CultureInfo culture)
        {
            // Every source gets the same incoming value back, one copy for each target type.
            return Array.ConvertAll(targetTypes, t => value);
        }
    }

#pragma warning restore 1591
}
