using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.ViewModel.LayoutSwitch;
using Autodesk.AutoCAD.Internal;
using Autodesk.AutoCAD.Internal.UI;
using Autodesk.AutoCAD.Ribbon;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.ViewModel.DocumentSwitch;
using System;
using System.Linq;
using System.Text;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Interop;
using System.Windows.Media;
using System.Windows.Shapes;
using Autodesk.AutoCAD.Windows;
using Application = Autodesk.AutoCAD.ApplicationServices.Core.Application;
using Microsoft.Win32;
namespace Autodesk.AutoCAD.UserControls
{
    /// <summary>
    /// Interaction logic for LayoutSwitchControl.xaml
    /// </summary>
    public partial class LayoutSwitchControl : UserControl
    {
        private bool mLeftButtonDown = false;
        /// <summary>
        /// Despite its name, this flag is set only by a right-button press on the grid and cleared
        /// by the matching right-button release. That pairing lets the grid open a menu only when
        /// the press also started inside this control.
        /// </summary>
        private Delegate mTruncate = null;
        private TabItem mClickedTabItem = null;
        public static double mOverflowComboBoxWidth = 20;
        public static double mNewTabButtonWidth = 38.5;
        public static double mStrokeWidth = 12.5;
        private delegate string ProcessOriginalText(TextOperationParameters parameters);
        private static bool bControlWidthsSaved = false;
        private static double mMaxHeaderWidth = 180;
        private static double mMinHeaderWidth = 40;

        /// <summary>
        /// The delegate is built once, by reflection, from the public TruncateText method and then
        /// cached. If the signatures do not match, or the lookup fails, the getter returns null
        /// instead of throwing.
        /// </summary>
        public Delegate TruncateDelegate
        {
            get
            {
                try
                {
                    // Get the method that we want to use as a delegate value
                    MethodInfo method = typeof(LayoutSwitchControl).GetMethod("TruncateText", BindingFlags.Public | BindingFlags.Instance);
                    // Create a delegate from the MethodInfo and the target object
                    if (mTruncate == null)
                    {
                        // ProcessOriginalText takes a TextOperationParameters, while TruncateText
                        // takes an object. CreateDelegate can still bind the two because the
                        // parameter is a reference type, so the conversion is contravariant.
                        mTruncate = Delegate.CreateDelegate(typeof(ProcessOriginalText), this, method);
                    }
                    return mTruncate;
                }
                catch (System.Exception)
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// public constructor.
        /// </summary>
        public LayoutSwitchControl()
        {
            InitializeComponent();
            Popup popup = new Popup();
            popup.Name = "DragDropArrow";
            popup.IsOpen = false;
            popup.Placement = PlacementMode.Top;
            popup.AllowsTransparency = true;
            popup.VerticalOffset = -2;
            Canvas canvas = new Canvas(); 
            canvas.Background = Brushes.Transparent;
            canvas.Width = 14;
            canvas.Height = 10;
            PointCollection pc = new PointCollection();
            pc.Add(new Point(0, 0));
            pc.Add(new Point(14, 0));
            pc.Add(new Point(7, 10));
            pc.Add(new Point(0, 0));
            Polygon polygon = new Polygon();
            polygon.Points = pc;
            polygon.Fill = Brushes.Black;
            canvas.Children.Add(polygon);
            popup.Child = canvas;
            rootGrid.Children.Add(popup);
            object advisor = this.Resources["advisor"];
            DragDropAdvisor dAdvisor = advisor as DragDropAdvisor;

            if (dAdvisor != null)
            {
                // These lines assume the two advisor setters sit at index 1 and 2, just after
                // Header in the XAML. Removing index 1 twice drops both, and they are then added
                // again with the advisor looked up in code. If setters are reordered or added in
                // the XAML, the wrong ones get removed.
                this.LayoutTabs.ItemContainerStyle.Setters.RemoveAt(1);
                this.LayoutTabs.ItemContainerStyle.Setters.RemoveAt(1);
                this.LayoutTabs.ItemContainerStyle.Setters.Add(new Setter(LayoutDragDropManager.DragSourceAdvisorProperty, dAdvisor));
                this.LayoutTabs.ItemContainerStyle.Setters.Add(new Setter(LayoutDragDropManager.DropTargetAdvisorProperty, dAdvisor));
            }
        }

        /// <summary>
        /// The width is the text width clamped to the header range, plus a stroke on each side.
        /// With the defaults, a 10-pixel name becomes 12.5 + 40 + 12.5 = 65, and a 300-pixel name
        /// becomes 12.5 + 180 + 12.5 = 205. A null or empty name gives 0.
        /// </summary>
        public static double GetTabItemWidth(string name)
        {
            if (string.IsNullOrEmpty(name)) return 0;
            double formattedWidth = DocumentSwitchUtility.CalculateFormattedTextWidth(name);
            if (formattedWidth <= mMinHeaderWidth)
                formattedWidth = mMinHeaderWidth;
            if (formattedWidth >= mMaxHeaderWidth)
                formattedWidth = mMaxHeaderWidth;
            return (mStrokeWidth + formattedWidth + mStrokeWidth);
        }

        /// <summary>
        /// Method used for truncation and set as delegate to LayoutTabItem.
        /// </summary>
        public string TruncateText(object parameter)
        {
            // If the argument is not TextOperationParameters, the result is an empty string. The
            // max width is floored to whole pixels before truncation.
            TextOperationParameters textParameters = parameter as TextOperationParameters;
            if (textParameters == null)
                return "";
            else
                return DocumentSwitchUtility.Truncate(textParameters.OriginalText, (int)Math.Floor(textParameters.MaxWidth), textParameters.FontWeightValue);
        }

        /// <summary>
        /// Event handler function for Mouse Right button up on Overflow in LayoutSwitchControl.
        /// Intercepts events in ContextMenu created from Layouts in the Overflow ComboBox.
        /// </summary>
        private void OverFlowList_MouseRightButtonUp(object sender, MouseButtonEventArgs e)
        {
            // Marking the release as handled keeps it from bubbling up to the grid, which would
            // otherwise open the layout context menu over the overflow list.
            e.Handled = true;
            return;
        }

        /// <summary>
        /// Event handler function for Mouse Right button down on LayoutSwitchControl.
        /// This function gets called on each mouse right click.
        /// To work, this flag requires that the event finishes a Right Click (a mouse button up right must come after this)
        /// </summary>
        private void LayoutTab_MouseRightButtonDown(object sender, MouseButtonEventArgs e)
        {
            mLeftButtonDown = true;
        }

        /// <summary>
        /// Event handler function for Mouse Right button up on LayoutSwitchControl.
        /// </summary>
        protected void LayoutTab_MouseRightButtonUp(object sender, MouseButtonEventArgs e)
        {
            // A release without a press on this control is ignored. This stops a menu from opening
            // when the press happened elsewhere, for example over a tab header that handled its
            // own press.
            if (!mLeftButtonDown) return;
            mLeftButtonDown = false;

            LayoutTabsData layoutTabsData = DataContext as LayoutTabsData;
            if (layoutTabsData == null || !layoutTabsData.CanLayoutSwitch)
                return;
            Document doc = layoutTabsData.Doc;
            
            if (doc == null || doc.Editor == null || doc.IsDisposed)
                return;
            HwndSource hwndSource = PresentationSource.FromVisual(this) as HwndSource;
            if (hwndSource != null) 
            { 
                IntPtr hWnd = hwndSource.Handle;

                LayoutContextMenu menu;
                // The empty-area menu is invoked with index 0 and a fixed flag mask, whatever tab
                // is under the cursor.
                uint wflag = 0xFFDC;
                menu = new LayoutContextMenu(LayoutContextMenuHandler, wflag, 0);
                menu.Invoke(doc, 0, hWnd);
            }
        }

        /// <summary>
        /// Event handler function for Mouse Right button down on LayoutSwitchControl.
        /// This function gets called on each mouse right click.
        /// </summary>
        protected void LayoutTabItem_MouseRightButtonDown(object sender, MouseButtonEventArgs e)
        {
            LayoutTabItemGrid headerGrid = sender as LayoutTabItemGrid;
            if (headerGrid != null)
            {
                headerGrid.CanShowLayoutPreview = false;
            }
        }

        /// <summary>
        /// Event handler function for Mouse Right button up on LayoutSwitchControl.
        /// </summary>
        protected void LayoutTabItem_MouseRightButtonUp(object sender, MouseButtonEventArgs e)
        {
            // The release is marked handled so the grid-level handler does not also open the
            // general menu. The flag set by the grid's press stays true until the next grid
            // release.
            e.Handled = true;
            Grid layoutHeaderGrid = sender as Grid;
            if (layoutHeaderGrid != null)
            {
                //Find the Page[TabItem] to which the clicked header belongs to
                mClickedTabItem = Util.FindVisualParent<TabItem>(layoutHeaderGrid);
                LayoutData clickedTabLayout = layoutHeaderGrid.DataContext as LayoutData;
                LayoutTabsData layoutTabsData = this.DataContext as LayoutTabsData;
                if (layoutTabsData != null && clickedTabLayout != null && layoutTabsData.CanLayoutSwitch && !clickedTabLayout.IsTitleEditing)
                {
                    int clickedIndex = layoutTabsData.TabsDropDownCollection.IndexOf(clickedTabLayout);
                    //Get LayoutManager for Current document
                    Document mDoc = Application.DocumentManager.MdiActiveDocument;
                    if (mDoc == null || mDoc.Editor == null || !mDoc.Editor.IsQuiescent)
                        return;
                    // Don't provide layout right-clicking context menu while in Block Editor
                    string errMsg;
                    if (Internal.Utils.IsDocumentInBlockEditor(mDoc))
                    {
                        errMsg = ResxResource.GetString("QV_BeditLayoutOptionsNotAvailable");
                        errMsg += "\n";
                        mDoc.Editor.WriteMessage(errMsg);
                        return;
                    }

                    HwndSource hwndSource = PresentationSource.FromVisual(this) as HwndSource;
                    if (hwndSource != null) 
                    { 
                        IntPtr hWnd = hwndSource.Handle;
                        LayoutContextMenu menu;
                        // STATUSBARORIENTATION is read as a short. A value of 1 picks the 0x8000
                        // menu flag, and any other value picks 0x4000. These are the same values
                        // the handler later compares as commands to switch the orientation.
                        bool bIsV = ((short)Application.GetSystemVariable("STATUSBARORIENTATION") == 1);
                        uint wflag = bIsV ? (uint)0x8000 : (uint)0x4000;
                        // Index 0 in TabsDropDownCollection is taken to be Model space, so it gets
                        // a larger set of excluded entries (0x381C) than a paper layout does
                        // (0x2000).
                        if (clickedIndex == 0) // Clicked Layout Tab corresponds to the Model Space
                        {
                            wflag |= 0x381C;
                            menu = new LayoutContextMenu(LayoutContextMenuHandler, wflag, 0);
                        }
                        else
                        {
                            wflag |= 0x2000 ; // exclude Delete command
                            menu = new LayoutContextMenu(LayoutContextMenuHandler, wflag, 0);
                        }
                        menu.Invoke(mDoc, clickedIndex, hWnd);
                    }
                }
            }
        }
        
        /// <summary>
        /// Event handler function for Layout Context Menu
        /// </summary>
        protected bool LayoutContextMenuHandler(LayoutContextMenu.Command cmd)
        {
            bool retVal = false;
            if (cmd == LayoutContextMenu.Command.RenameLayout)
            {
                // mClickedTabItem is set only by a right-button release on a tab header. A Rename
                // that comes from the empty-area menu finds it null and does nothing.
                if (mClickedTabItem != null)
                {
                    //Retrieve the DoubleClickEditTextBox from LayoutTabItem
                    DoubleClickEditTextBox doubleClickTextBlock = Util.FindVisualChild<DoubleClickEditTextBox>(mClickedTabItem);
                    if (doubleClickTextBlock != null)
                    {
                        LayoutData layoutStrip = doubleClickTextBlock.DataContext as LayoutData;
                        if (layoutStrip != null)
                        {
                            // Clicked Header Updates its MdiTabGroup with the new Name
                            LayoutTabsData.LayoutPendingEdit = layoutStrip.Title;
                        }
                        retVal = true;
                    }
                }
                // The clicked tab is cleared whether or not the rename went ahead, so a later
                // Rename cannot act on a tab from an earlier click.
                mClickedTabItem = null;
            }
            else if (cmd == LayoutContextMenu.Command.SelectAllLayouts)
            {
                LayoutTabsData layoutTabsData = this.DataContext as LayoutTabsData;
                if (layoutTabsData != null)
                {
                    layoutTabsData.SelectAllLayouts();
                    // Returning false for Select All differs from the other commands, which return
                    // true when handled.
                    retVal = false;
                }

            }
            else if (cmd == (LayoutContextMenu.Command)0x4000)
            {
                bool bIsV = ((short)Application.GetSystemVariable("STATUSBARORIENTATION") == 1);
                if (bIsV)
                    Application.SetSystemVariable("STATUSBARORIENTATION", 0);

                retVal = true;
            }
            else if (cmd == (LayoutContextMenu.Command)0x8000)
            {
                bool bIsV = ((short)Application.GetSystemVariable("STATUSBARORIENTATION") == 1);
                if (!bIsV)
                    Application.SetSystemVariable("STATUSBARORIENTATION", 1);
                retVal = true;
            }
            return retVal;
        }

        /// <summary>
        /// Event handler function for initialization of LayoutSwitchControl.
        /// </summary>
        private void LayoutSwitchControl_Loaded(object sender, RoutedEventArgs e)
        {
            //Please update this method if LayoutSwitchControl.xaml is changed.
            if (bControlWidthsSaved)
                return;

            ComboBox comboBox = Util.FindChildByName(this, "DropDownbutton") as ComboBox;
            if (comboBox != null)
            {
                mOverflowComboBoxWidth = comboBox.Width;
            }

            Button newtabButton = Util.FindChildByName(this, "NewTabButton") as Button;
            if (newtabButton != null)
            {
                // ActualWidth is 0 until layout has run, so if the button has not been measured
                // yet when Loaded fires, this may store 0.
                mNewTabButtonWidth = newtabButton.ActualWidth;
            }
            // These casts throw if either resource is missing, because TryFindResource returns
            // null.
            mMaxHeaderWidth = (double)this.TryFindResource("EditableTextBlockMaxWidth");
            mMinHeaderWidth = (double)this.TryFindResource("EditableTextBlockMinWidth");
            bControlWidthsSaved = true;
        }

        /// <summary>
        /// Event handler function for Single Mouse Click on LayoutData (LayoutHeader).
        /// </summary>
        private void DoubleClickEditTextBox_MouseSingleClicked(object sender, RoutedEventArgs e)
        {
            DoubleClickEditTextBox doubleClickEditTextBox = sender as DoubleClickEditTextBox;
            if (doubleClickEditTextBox == null)
                return;
            this.DoSelectOnMouseDown(doubleClickEditTextBox.DataContext as LayoutData);
        }

        /// <summary>
        /// Event handler function for Mouse Left button down on LayoutTabItem.
        /// </summary>
        private void LayoutTabItem_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            Grid layoutHeader = sender as Grid;
            if (layoutHeader == null)
                return;
            this.DoSelectOnMouseDown(layoutHeader.DataContext as LayoutData);
        }

        private void LayoutTabItem_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            Grid layoutHeader = sender as Grid;
            if (layoutHeader == null)
                return;
            this.DoSelectOnMouseUp(layoutHeader.DataContext as LayoutData);
        }
        /// <summary>
        /// Event handler function for overflow combo box selection change on LayoutSwitchControl.
        /// </summary>
        private void OverflowComboBox_SelectionChanged(object sender, SelectionChangedEventArgs args)
        {
            LayoutTabsData layoutTabsData = this.DataContext as LayoutTabsData;
            System.Windows.Controls.ComboBox combobox = sender as System.Windows.Controls.ComboBox;
            if (layoutTabsData == null || !layoutTabsData.CanLayoutSwitch || combobox == null)
                return;

            LayoutData clickedItem = combobox.SelectedItem as LayoutData;
            if(clickedItem == null)
                return;
            
            // The item is looked up again by GlobalName so that CurrentLayout is set to the
            // instance held in the collection, not the combo box's selected object.
            LayoutData LayoutData = layoutTabsData.FindLayoutWithGlobalName(clickedItem.GlobalName);
            if (LayoutData != null)
            {
                layoutTabsData.ResetSelectionFlag = true;
                layoutTabsData.CurrentLayout = LayoutData;
            }
            Util.GiveAcadFocus();
        }

        /// <summary>
        /// Event handler function for Mouse Left button down on Overflow in LayoutSwitchControl.
        /// Intercepts the event if there are too many layouts to display and the combo box is unavailable.
        /// </summary>
        private void OverFlowButton_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            LayoutTabsData layoutTabsData = this.DataContext as LayoutTabsData;
            if(layoutTabsData == null || !layoutTabsData.CanLayoutSwitch)
                e.Handled = true;
        }

        /// <summary>
        /// Event handler function for Mouse Double Click on LayoutHeader(LayoutData).
        /// </summary>
        private void DoubleClickEditTextBox_MouseDoubleClick(object sender, EventArgs e)
        {
            LayoutTabsData layoutTabsData = this.DataContext as LayoutTabsData;
            if (layoutTabsData == null || !layoutTabsData.CanLayoutSwitch)
                return;

            DoubleClickEditTextBox doubleClickTextBlock = sender as DoubleClickEditTextBox;
            if (doubleClickTextBlock == null)
                return;
            LayoutData layoutData = doubleClickTextBlock.DataContext as LayoutData;
            if (layoutData != null && layoutData.IsEditable)
            {
                LayoutTabsData.LayoutPendingEdit = layoutData.Title;
            }
        }
        /// <summary>
        /// Event handler function for EditEnd on LayoutData(LayoutHeader).
        /// </summary>
        private void DoubleClickEditTextBox_EditEnded(object sender, EventArgs e)
        {
            // While LayoutTabsData is initializing, the pending edit is left as it is, so an edit
            // that ends during setup does not clear a rename that is under way.
            if (!LayoutTabsData.IsInitializing)
            {
                LayoutTabsData.LayoutPendingEdit = "";
            }
        }
        /// <summary>
        /// Event handler function for the ToolTip of the tabs on Layout.
        /// </summary>
        private void LayoutTabItem_ToolTipOpening(object sender, ToolTipEventArgs e)
        {
            Grid headerGrid = sender as Grid;
            if (headerGrid == null)
                return;
            LayoutData layoutData = headerGrid.DataContext as LayoutData;
            if (layoutData == null)
                return;
            LayoutTabsData layoutTabsData = this.DataContext as LayoutTabsData;
            if (layoutTabsData == null)
                return;
            layoutTabsData.RefreshLayoutImage(layoutData);
        }
        /// <summary>
        /// DoSelectOnMouseUp
        /// </summary>
        private void DoSelectOnMouseUp(LayoutData layoutData)
        {
            LayoutTabsData layoutTabsData = this.DataContext as LayoutTabsData;
            if (layoutData == null || layoutTabsData == null || !layoutTabsData.CanLayoutSwitch)
                return;
            ModifierKeys modifiers = System.Windows.Input.Keyboard.Modifiers;

            // Only Ctrl on its own toggles the tab. Ctrl held with other modifiers falls to the
            // plain-click path.
            if (modifiers == ModifierKeys.Control)
            {
                layoutData.IsSelected = !layoutData.IsSelected;
            }
            else
            {
                // A plain release finishes a click that the press deferred on an already-selected
                // tab. Because a drag needs the press and the release to happen in separate steps,
                // the tab becomes current only once the button is released.
                if (layoutTabsData.ClickedSelectedTab != null)
                {
                    // Handle the click as a single click. Don't do the multiple selection
                    // Find that layout and do the needful.
                    LayoutData newLayoutData = layoutTabsData.FindLayoutWithGlobalName(layoutTabsData.ClickedSelectedTab.GlobalName);
                    if (newLayoutData != null)
                    {
                        layoutTabsData.ResetSelectionFlag = true;
                        layoutTabsData.CurrentLayout = newLayoutData;
                    }
                    layoutTabsData.ClickedSelectedTab = null;
                }
            }
        }

        /// <summary>
        /// DoSelectOnMouseDown
        /// </summary>
        private void DoSelectOnMouseDown(LayoutData layoutData)
        {
            LayoutTabsData layoutTabsData = this.DataContext as LayoutTabsData;
            if (layoutData == null || layoutTabsData == null || !layoutTabsData.CanLayoutSwitch)
                return;

            ModifierKeys modifiers = System.Windows.Input.Keyboard.Modifiers;

            // With Shift, the range runs from the current layout to the clicked one, and any
            // earlier selection is cleared first.
            if (modifiers == ModifierKeys.Shift)
            {
                layoutTabsData.ResetSelection();
                layoutTabsData.SelectBetween(layoutTabsData.CurrentLayout, layoutData);
            }
            else if (modifiers == ModifierKeys.Control)
            {
                // Do nothing. Mouse Up will be handled in the Mouse Up event.
            }
            else
            {
                //Get the LayoutData(Layout) from the LayoutStripCollection of LayoutTabsData.
                LayoutData clickedLayoutTabData = layoutTabsData.FindLayoutWithGlobalName(layoutData.GlobalName);
                if (clickedLayoutTabData == null)
                    return;

                // On a press over a tab that is selected but not current, nothing changes yet. The
                // tab is recorded so that the release, or a drag, decides what happens.
                if (layoutData.IsSelected && (clickedLayoutTabData != layoutTabsData.CurrentLayout))
                {
                    // Hold off on doing anything in case we are doing a Drag and Drop operation.
                    layoutTabsData.ClickedSelectedTab = layoutData;
                }
                else
                {
                    if (layoutTabsData.CurrentLayout != clickedLayoutTabData)
                    {
                        // Set it as the new Layout.
                        layoutTabsData.MakeActivationPending = true;
                        layoutTabsData.ResetSelectionFlag = true;

                        // Set the CurrentLayout.  This will also activate it.
                        layoutTabsData.CurrentLayout = clickedLayoutTabData;
                        // CurrentLayout's setter may change CanLayoutSwitch, so it is checked
                        // again before the pending activation runs.
                        if (layoutTabsData.CanLayoutSwitch)
                        {
                            // We're OK to switch, so make sure the current layout is activated.
                            layoutTabsData.ActivatePendingLayout();
                        }

                    }
                    // Set focus on the Command line, so subsequent events
                    // can happen while not having to press the <ESC> key first to do them.
                    Util.GiveAcadFocus();
                }
            }
        }


        private void LayoutMainControl_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            LayoutTabsData layoutTabsData = this.DataContext as LayoutTabsData;

            if (layoutTabsData == null)
                return;

            layoutTabsData.Layout_SizeChanged(e.NewSize);
        }

        /// <summary>
        /// When the control becomes visible again, the view model gets the present size, since
        /// SizeChanged may not fire if the size did not change while the control was hidden.
        /// </summary>
        private void LayoutMainControl_IsVisibleChanged( object sender, DependencyPropertyChangedEventArgs e )
        {
            LayoutTabsData layoutTabsData = this.DataContext as LayoutTabsData;
            if ( layoutTabsData == null )
                return;

            Size size = new Size();
            size.Height = this.ActualHeight;
            size.Width = this.ActualWidth;
            layoutTabsData.Layout_SizeChanged( size );
        }
    }
    public class LayoutNameTruncationConvertor : IMultiValueConverter
    {
        #region IMultiValueConverter Members

        public object Convert(object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // While any binding is still unresolved, the converter returns an empty string.
            // Otherwise values[0] must be the text and values[1] a double width.
            foreach (Object value in values)
            {
                if (value == DependencyProperty.UnsetValue)
                {
                    return "";
                }
            }
            double maxWidth = (double)values[1];
            return DocumentSwitchUtility.Truncate((string)values[0], false, (int)Math.Floor(maxWidth), false);
        }

        public object[] ConvertBack(object value, Type[] targetTypes,
            object parameter, System.Globalization.CultureInfo culture)
        {
            // Converting back copies the same value into every target type. It does not recover
            // the text from before truncation.
            return Array.ConvertAll<Type, object>(targetTypes, delegate(Type t)
            {
                return value;
            });
        }

        #endregion
    }
}
