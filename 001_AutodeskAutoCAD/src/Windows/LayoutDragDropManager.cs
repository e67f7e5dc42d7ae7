/*
 * Reorders layout tabs by drag and drop, driven by two attached advisor properties. Setting
 * DragSourceAdvisor hooks mouse handlers on an element. A left press on a layout tab whose title
 * isn't being edited arms a drag, and a small move then calls DragStarted. DragStarted snapshots
 * every tab's position and the selected draggable tabs, then blocks inside DragDrop.DoDragDrop.
 * While it blocks, the handlers hooked through DropTargetAdvisor move the insertion index across
 * tab centres and position the "DragDropArrow" popup. PreviewDrop passes the collected models and
 * that index to TabsData.DropTab. All state lives in static fields shared by every registered
 * element; DragStarted clears most of it once DoDragDrop returns.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls.Primitives;
using Autodesk.AutoCAD.Ribbon;
using System.Windows.Input;
using System.Windows.Controls;
using System.Windows.Media;
using System.Linq;
using Autodesk.AutoCAD.Internal;
using System.Runtime.CompilerServices;
using Autodesk.AutoCAD.ViewModel.LayoutSwitch;
using Autodesk.AutoCAD.ViewModel;
using Autodesk.AutoCAD.Windows.Features;

namespace Autodesk.AutoCAD.Windows
{
	//This class handle the reorder layout tabs through drag & drop
	internal static class LayoutDragDropManager
	{
        /// <summary>
        /// Changes to either attached property are routed to the matching callback, which hooks or
        /// unhooks the event handlers.
        /// </summary>
        public static readonly DependencyProperty DragSourceAdvisorProperty = DependencyProperty.RegisterAttached("DragSourceAdvisor", typeof(IDragSourceAdvisor), typeof(LayoutDragDropManager), new FrameworkPropertyMetadata(new PropertyChangedCallback(OnDragSourceAdvisorChanged)));
        public static readonly DependencyProperty DropTargetAdvisorProperty = DependencyProperty.RegisterAttached("DropTargetAdvisor", typeof(IDropTargetAdvisor), typeof(LayoutDragDropManager), new FrameworkPropertyMetadata(new PropertyChangedCallback(OnDropTargetAdvisorChanged)));

        /// <summary>
        /// The tab under the left press, taken from e.Source. It is cleared at the end of
        /// DragStarted.
        /// </summary>
        private static UIElement mDraggedElt;
        private static UIElement mDropTarget;                        // The drop target over which the dragged element is hovering.
        /// <summary>
        /// The tab control item index of the tab that was pressed, or -1 if none. It seeds the
        /// first drop index.
        /// </summary>
        private static int mMainDraggedElementIndex = -1;
        private static bool mIsMouseDown;                            // Set to 'true' when mouse is held down.
        private static bool mDragStarted;                            // Set to 'true' when drag starts.

        /// <summary>
        /// Kept in top container coordinates. It is set on press and updated during drag over only
        /// when X changes.
        /// </summary>
        private static Point mPrevMouseLocation;
        /// <summary>
        /// The last effect for which the cursor was refreshed. DropTarget_PreviewDrop reads it to
        /// choose between move and copy.
        /// </summary>
        private static DragDropEffects mPrevEffect = DragDropEffects.None;
        /// <summary>
        /// Holds one entry per tab that has a generated container and a TabItemData model, in item
        /// order, with each tab's start X taken at drag start.
        /// </summary>
        private static List<DragDropData> mCurrentOrderTabCollection;
        private static List<TabItem> mDraggedElements;               // tab items selected for dragging
        private static int mDropIndex = -1;                          // The insertion index for the dragged element.
        /// <summary>
        /// The arrow's horizontal offset in pixels. CalArrowHorizontal recomputes it when the first
        /// drop index is chosen, and later steps add or subtract whole tab widths.
        /// </summary>
        private static double mHorizontal = HorizaontalInit;
        private static readonly double HorizaontalInit = 5;
        /// <summary>
        /// True between a drag enter and the next drag leave. Drop handling and cursor updates are
        /// gated on it.
        /// </summary>
        private static bool mIsInDropArea = false;
        private static Popup mArrow = null;
        private static TabControl mParent = null;

        private static IDragSourceAdvisor CurrentDragSourceAdvisor
        {
            get;
            set;
        }

        private static IDropTargetAdvisor CurrentDropTargetAdvisor
        {
            get;
            set;
        }

        /// <summary>
        /// Resolved from mDraggedElt on first use, then kept in mParent and reused for later drags.
        /// </summary>
        private static TabControl ParentTabControl
        {
            get
            {
                if (mParent == null)
                {
                    mParent = Util.FindVisualParent<TabControl>(mDraggedElt);
                }
                return mParent;
            }
        }

        /// <summary>
        /// Searches the children of the tab control's visual parent for a popup named
        /// "DragDropArrow" and caches it once found. While it is null, showing, hiding and moving
        /// the arrow do nothing.
        /// </summary>
        private static Popup Arrow
        {
            get
            {
                if ((mArrow == null) && ParentTabControl != null)
                {
                    DependencyObject parent = VisualTreeHelper.GetParent(ParentTabControl);
                    if (parent != null)
                    {
                        DependencyObject obj = Util.FindChildByName(parent, "DragDropArrow");
                        if (obj != null)
                        {
                            mArrow = obj as Popup;
                        }
                    }
                }
                return mArrow;
            }
        }

        /// <summary>
        /// Passed to DoDragDrop, so the drag can end as either a copy or a move.
        /// </summary>
        private static DragDropEffects AllowedEffects
        {
            get
            {
                return (DragDropEffects.Copy | DragDropEffects.Move);
            }
        }

        public static void SetDragSourceAdvisor(DependencyObject depObj, IDragSourceAdvisor advisor)
        {
            depObj.SetValue(DragSourceAdvisorProperty, advisor);
        }

        public static void SetDropTargetAdvisor(DependencyObject depObj, IDropTargetAdvisor advisor)
        {
            depObj.SetValue(DropTargetAdvisorProperty, advisor);
        }

        public static IDragSourceAdvisor GetDragSourceAdvisor(DependencyObject depObj)
        {
            return (depObj.GetValue(DragSourceAdvisorProperty) as IDragSourceAdvisor);
        }

        public static IDropTargetAdvisor GetDropTargetAdvisor(DependencyObject depObj)
        {
            return (depObj.GetValue(DropTargetAdvisorProperty) as IDropTargetAdvisor);
        }

        /// <summary>
        /// Handlers are attached only when an advisor is first set (null to non-null) and detached
        /// only when it is cleared. Replacing one advisor with another changes neither the handlers
        /// nor SourceUI.
        /// </summary>
        private static void OnDragSourceAdvisorChanged(DependencyObject depObj, DependencyPropertyChangedEventArgs args)
        {
            UIElement element = depObj as UIElement;
            if ((args.NewValue != null) && (args.OldValue == null))
            {
                element.PreviewMouseLeftButtonDown += new MouseButtonEventHandler(DragSource_PreviewMouseLeftButtonDown);
                element.PreviewMouseMove += new MouseEventHandler(DragSource_PreviewMouseMove);
                element.PreviewMouseUp += new MouseButtonEventHandler(DragSource_PreviewMouseUp);
                element.GiveFeedback += new GiveFeedbackEventHandler(DragSource_GiveFeedback);
                IDragSourceAdvisor advisor = args.NewValue as IDragSourceAdvisor;
                advisor.SourceUI = element;
            }
            else if ((args.NewValue == null) && (args.OldValue != null))
            {
                element.PreviewMouseLeftButtonDown -= new MouseButtonEventHandler(DragSource_PreviewMouseLeftButtonDown);
                element.PreviewMouseMove -= new MouseEventHandler(DragSource_PreviewMouseMove);
                element.PreviewMouseUp -= new MouseButtonEventHandler(DragSource_PreviewMouseUp);
                element.GiveFeedback -= new GiveFeedbackEventHandler(DragSource_GiveFeedback);
            }
        }

        /// <summary>
        /// Wires the element and, when it sits under a TabControl, that control's logical parent. A
        /// drop released on the surrounding container then still reaches DropTarget_PreviewDrop.
        /// </summary>
        private static void OnDropTargetAdvisorChanged(DependencyObject depObj, DependencyPropertyChangedEventArgs args)
        {
            UIElement element = depObj as UIElement;
            if ((args.NewValue != null) && (args.OldValue == null))
            {
                element.PreviewDragEnter += new DragEventHandler(DropTarget_PreviewDragEnter);
                element.PreviewDrop += new DragEventHandler(DropTarget_PreviewDrop);
                element.PreviewDragOver += new DragEventHandler(DropTarget_PreviewDragOver);
                element.PreviewDragLeave += new DragEventHandler(DropTarget_PreviewDragLeave);
                element.AllowDrop = true;
                // The lookup happens when the advisor is set. If the element is not under a
                // TabControl at that moment, only the element itself is wired.
                TabControl parentTabControl = Util.FindVisualParent<TabControl>(element);
                if ((parentTabControl != null) && (parentTabControl.Parent != null))
                {
                    UIElement parent = parentTabControl.Parent as UIElement;
                    parent.PreviewDrop += new DragEventHandler(DropTarget_PreviewDrop);
                    parent.AllowDrop = true;
                }
                IDropTargetAdvisor advisor = args.NewValue as IDropTargetAdvisor;
                advisor.TargetUI = element;
            }
            else if ((args.NewValue == null) && (args.OldValue != null))
            {
                element.PreviewDragEnter -= new DragEventHandler(DropTarget_PreviewDragEnter);
                element.PreviewDrop -= new DragEventHandler(DropTarget_PreviewDrop);
                element.PreviewDragOver -= new DragEventHandler(DropTarget_PreviewDragOver);
                element.PreviewDragLeave -= new DragEventHandler(DropTarget_PreviewDragLeave);
                element.AllowDrop = false;
                TabControl parentTabControl = Util.FindVisualParent<TabControl>(element);
                if ((parentTabControl != null) && (parentTabControl.Parent != null))
                {
                    UIElement parent = parentTabControl.Parent as UIElement;
                    parent.PreviewDrop -= new DragEventHandler(DropTarget_PreviewDrop);
                    parent.AllowDrop = false;
                }
            }
        }

        /// <summary>
        /// Acts only while the pointer is inside the drop area and an index has been chosen. The
        /// owning TabsData must also accept the drop target.
        /// </summary>
        private static void DropTarget_PreviewDrop(object sender, DragEventArgs e)
        {
            if (ParentTabControl == null || !mIsInDropArea || mDropIndex == -1) return;

            //mouse is in drop area
            TabsData pageComposite = ParentTabControl.DataContext as TabsData;
            if (pageComposite == null || !pageComposite.IsDropAllowed(mDraggedElt, mDropTarget))
            {
                return;
            }

            List<TabItemData> models = new List<TabItemData>();
            // Tabs without a TabItemData model are skipped, so the list may be shorter than
            // mDraggedElements.
            foreach (TabItem item in mDraggedElements)
            {
                TabItemData model = item.DataContext as TabItemData;
                if (model != null)
                {
                    models.Add(model);
                }
            }

            // This is true only when the last effect recorded by DragSource_GiveFeedback was Move.
            // Copy and None both give false.
            bool isMove = (mPrevEffect == DragDropEffects.Move);
            pageComposite.DropTab(models, mDropIndex, isMove);
            // Both the element and the tab control's parent listen for PreviewDrop. After this
            // reset, a second call for the same drop returns at the first check.
            mDropIndex = -1;//reset it after handled

            e.Handled = true;
        }

        /// <summary>
        /// Runs repeatedly while dragging over a target. It moves mDropIndex one slot at a time as
        /// the pointer crosses the centre of the neighbouring tab, and redraws the arrow when the
        /// index changes.
        /// </summary>
        private static void DropTarget_PreviewDragOver(object sender, DragEventArgs e)
        {
            if (ParentTabControl == null)
            {
                return;
            }

            //verify if something is dragged
            TabItem draggedElement = mDraggedElt as TabItem;
            if (draggedElement == null || mDraggedElements == null || mDraggedElements.Count == 0)
                return;

            Point currentPosition = e.GetPosition(CurrentDragSourceAdvisor.GetTopContainer());

            double deltaX = currentPosition.X - mPrevMouseLocation.X;

            //not moving
            if (currentPosition.X == mPrevMouseLocation.X) return;

            // Determine if mouse is moving in left or right direction.
            bool isMovingtoRight = deltaX > 0;
            mPrevMouseLocation = currentPosition;

            bool drawArrow = false;
            // On the first movement, the index is set relative to the pressed tab. If the main tab
            // is at index 2, moving right gives 3 (after it) and moving left gives 2 (before it).
            if (mDropIndex == -1)
            {
                mDropIndex = isMovingtoRight ? (mMainDraggedElementIndex + 1) : mMainDraggedElementIndex;
                CalArrowHorizontal(mDropIndex);
                drawArrow = true;
                ShowDragArrow();
            }
            else
            {
                if (isMovingtoRight)
                {
                    // An index equal to Count means the slot after the last tab, so it cannot
                    // advance further right.
                    if (mDropIndex != mCurrentOrderTabCollection.Count)
                    {
                        DragDropData data = mCurrentOrderTabCollection[mDropIndex];
                        // For a tab that starts at 100 with a width of 80, the centre is 140.
                        // Passing X 141 raises the index by one and moves the arrow right by 80.
                        double dropTargetCenter = data.OriginalStartPosition + data.tabItem.ActualWidth / 2;

                        if (currentPosition.X > dropTargetCenter)
                        {
                            mDropIndex++;
                            mHorizontal = mHorizontal + data.tabItem.ActualWidth;
                            drawArrow = true;
                        }
                    }
                }
                else
                {
                    if (mDropIndex > 0)
                    {
                        DragDropData data = mCurrentOrderTabCollection[mDropIndex - 1];
                        LayoutData model = data.tabItem.DataContext as LayoutData;
                        // Index 1 can drop to 0 only if tab 0's model is a LayoutData with
                        // IsLayout set; otherwise the first slot is never offered.
                        if (mDropIndex != 1 || (mDropIndex == 1 && model != null && model.IsLayout))
                        {
                            double dropTargetCenter = data.OriginalStartPosition + data.tabItem.ActualWidth / 2;

                            if (currentPosition.X < dropTargetCenter)
                            {
                                mDropIndex--;
                                mHorizontal = mHorizontal - data.tabItem.ActualWidth;
                                drawArrow = true;
                            }
                        }
                    }
                }
            }

            if (drawArrow)
            {
                UpdateDragArrow();
            }

            // Modifiers equals Control only when Control is the sole modifier held. Ctrl+Shift
            // therefore still gives Move.
            if (Keyboard.Modifiers == ModifierKeys.Control)
            {
                e.Effects = DragDropEffects.Copy;
            }
            else
            {
                e.Effects = DragDropEffects.Move;
            }

            e.Handled = true;
        }

        // Some other UIElement is being dragged around our control 
        private static void DropTarget_PreviewDragEnter(object sender, DragEventArgs e)
        {
            // Remembered for the IsDropAllowed check at drop time.
            mDropTarget = sender as UIElement;
            if (Keyboard.Modifiers == ModifierKeys.Control)
            {
                e.Effects = DragDropEffects.Copy;
            }
            else
            {
                e.Effects = DragDropEffects.Move;
            }

            // Only the first enter after a leave shows the arrow and refreshes the cursor. Enters
            // on further elements while still inside do nothing more.
            if (!mIsInDropArea)
            {
                mIsInDropArea = true;
                ShowDragArrow();
                Utils.RefreshDragCursor(false, ((e.Effects == DragDropEffects.Copy) ? true : false), mPrevMouseLocation);
            }

            e.Handled = true;
        }

        // Some other UIElement is being dragged around our control 
        private static void DropTarget_PreviewDragLeave(object sender, DragEventArgs e)
        {
            e.Effects = DragDropEffects.None;
            if (mIsInDropArea)
            {
                mIsInDropArea = false;
                HideDragArrow();
                // Outside the drop area the cursor shows "no drop". DragStarted clears the
                // cursor override when the drag ends.
                Mouse.OverrideCursor = Cursors.No;
            }

            e.Handled = true;
        }

        private static void DragSource_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // This advisor is also used by later mouse moves and by DragStarted.
            CurrentDragSourceAdvisor = GetDragSourceAdvisor(sender as DependencyObject);
            if (!CurrentDragSourceAdvisor.IsDraggable(e.Source as UIElement)) return;

            mDraggedElt = e.Source as UIElement;
            if (ParentTabControl == null)
            {
                return;
            }

            // No selection of text boxes, buttons, etc.
            TabItem draggedElement = mDraggedElt as TabItem;
            if (draggedElement == null)
            {
                return;
            }

            // Only tabs with a LayoutData model whose title is not being edited can arm a drag.
            LayoutData model = draggedElement.DataContext as LayoutData;
            //don't start drag if  it's rename
            if (model == null || model.IsTitleEditing)
            {
                return;
            }

            // The press position is the reference for IsDragGesture. Setting mIsMouseDown arms the
            // move handler.
            mPrevMouseLocation = e.GetPosition(CurrentDragSourceAdvisor.GetTopContainer());
            mIsMouseDown = true;
        }


        /// <summary>
        /// Refreshes the cursor only when the effect changes to Copy or Move while inside the drop
        /// area. Recording it in mPrevEffect skips repeats with the same effect. Outside the area
        /// nothing is recorded, so re-entering refreshes again.
        /// </summary>
        private static void DragSource_GiveFeedback(object sender, GiveFeedbackEventArgs e)
        {
            if (mPrevEffect != e.Effects)
            {
                if ((e.Effects == DragDropEffects.Copy || e.Effects == DragDropEffects.Move))
                {
                    if (mIsInDropArea)
                    {
                        Utils.RefreshDragCursor(false, ((e.Effects == DragDropEffects.Copy) ? true : false), mPrevMouseLocation);
                        mPrevEffect = e.Effects;
                    }
                }
            }
            e.Handled = true;
        }

        // Track left mouse up or down event, eventual drag over tab to accepted object check
        private static void DragSource_PreviewMouseMove(object sender, MouseEventArgs e)
        {
            // If the mouse moves a significant delta while the left button is pressed, start a drag operation.
            if (mIsMouseDown)
            {
                Point mousePos = e.GetPosition(CurrentDragSourceAdvisor.GetTopContainer());
                if (IsDragGesture(mousePos))
                {
                    DragStarted(sender as UIElement);
                }
            }

            // Resetting to None forces the next feedback for any Copy or Move effect to refresh
            // the cursor.
            if (mDragStarted)
            {
                mPrevEffect = DragDropEffects.None;
            }
        }

        /// <summary>
        /// Disarms the gesture, so a press and release without enough movement never starts a drag.
        /// </summary>
        private static void DragSource_PreviewMouseUp(object sender, MouseButtonEventArgs e)
        {
            mIsMouseDown = false;
            mDragStarted = false;
        }

        // Handle drag & drop initialization
        private static void DragStarted(UIElement uiElt)
        {           
            TabItem draggedElement = mDraggedElt as TabItem;
            if (draggedElement == null || ParentTabControl == null)
            {
                return;
            }

            LayoutTabsData pc = ParentTabControl.DataContext as LayoutTabsData;
            if (pc == null || pc.IsOEMReadOnly)
            {
                return;
            }

            LayoutData model = draggedElement.DataContext as LayoutData;
            if (model == null || !model.IsSelected)
            {
                //Don't start drag if layout is not selected
                return;
            }

            pc.DragStarted();
            mDragStarted = true;
            Utils.SetIsDragLayout(true);
            mDraggedElt.TranslatePoint(new Point(0, 0), ParentTabControl);

            // Disarmed before the blocking call, so later moves cannot start a second drag from
            // the same press.
            mIsMouseDown = false;
            Mouse.Capture(mDraggedElt);

            // Prepare some variables
            try
            {
                //Prepare drag data
                DataObject data = CurrentDragSourceAdvisor.GetDataObject(mDraggedElt);

                mCurrentOrderTabCollection = new List<DragDropData>();
                mDraggedElements = new List<TabItem>();

                int extraSelecteds = -1;
                mMainDraggedElementIndex = -1;
                // For example, three tabs 80 wide sit at X 0, 80 and 160, and the pressed tab is
                // item 1. The snapshot gets all three positions, and mMainDraggedElementIndex
                // becomes 1. Selected draggable tabs also go into mDraggedElements, in item order.
                for (int i = 0; i < ParentTabControl.Items.Count; i++)
                {
                    TabItem element = ParentTabControl.ItemContainerGenerator.ContainerFromIndex(i) as TabItem;
                    if (element != null)
                    {
                        TabItemData itemMode = element.DataContext as TabItemData;
                        if (itemMode != null)
                        {
                            if (IsSelected(element) && itemMode.IsDraggable())
                            {
                                mDraggedElements.Add(element);
                                if (draggedElement == element)//main tab
                                {
                                    mMainDraggedElementIndex = i;
                                    extraSelecteds = mMainDraggedElementIndex;
                                }

                                if (mMainDraggedElementIndex != -1)
                                {
                                    //+1 for tabs after  mMainDraggedElementIndex because main tab is before it.
                                    extraSelecteds++;
                                }
                            }

                            // X is measured relative to ParentTabControl, and both start positions
                            // are equal at this point.
                            Point elemPoint = element.TranslatePoint(new Point(0, 0), ParentTabControl);//get TabItem location
                            DragDropData tabData = new DragDropData();
                            tabData.tabItem = element;
                            tabData.OriginalStartPosition = elemPoint.X;
                            tabData.CurrentStartPosition = elemPoint.X;
                            mCurrentOrderTabCollection.Add(tabData);
                        }
                    }
                }

                // Reset before DoDragDrop, because the drop target handlers read these fields
                // while it blocks.
                mDropIndex = -1;
                mPrevEffect = DragDropEffects.None;
                Utils.UpdateLayoutSelection();
                // Returns the final effect only after a drop or a cancel. Every drag over and drop
                // handler runs before that.
                DragDropEffects de = DragDrop.DoDragDrop(mDraggedElt, data, AllowedEffects);

                // Cleans up after the drag: the advisor gets the outcome, then the arrow, flags,
                // cursor override and snapshots are reset.
                CurrentDragSourceAdvisor.FinishDrag(mDraggedElt, de);
                Utils.SetIsDragLayout(false);
                HideDragArrow();
                mIsInDropArea = false;
                mDragStarted = false;
                Mouse.OverrideCursor = null;
                mCurrentOrderTabCollection = null;
                mDraggedElements = null;
            }
            catch (Exception)
            {
            }

            // Reached whether DoDragDrop completed or threw, because the catch above absorbs
            // exceptions.
            Mouse.Capture(null);

            mDraggedElt = null;  // Just to be clean.

            return;
        }

        private static bool IsDragGesture(Point point)
        {
            // Either axis alone is enough. If the system minimum is 4, a 2-pixel move in one
            // direction counts as a drag.
            bool hGesture = Math.Abs(point.X - mPrevMouseLocation.X) >= SystemParameters.MinimumHorizontalDragDistance / 2;
            bool vGesture = Math.Abs(point.Y - mPrevMouseLocation.Y) >= SystemParameters.MinimumVerticalDragDistance / 2;

            return (hGesture | vGesture);
        }

        private static void ShowDragArrow()
        {
            if (Arrow != null && !Arrow.IsOpen)
            {
                Arrow.IsOpen = true;
            }
        }

        private static void HideDragArrow()
        {
            if (Arrow != null && Arrow.IsOpen)
            {
                Arrow.IsOpen = false;
            }
        }

        private static void UpdateDragArrow()
        {
            if (Arrow != null)
            {
                Arrow.HorizontalOffset = mHorizontal;
            }
        }

        /// <summary>
        /// Adds the widths of every tab before the index to the initial offset. With
        /// HorizaontalInit 5 and an index of 2 over tabs 80 and 60 wide, the result is 145.
        /// </summary>
        private static void CalArrowHorizontal(int index)
        {
            mHorizontal = HorizaontalInit;
            for (int i = 0; i < index; i++)
            {
                mHorizontal = mHorizontal + mCurrentOrderTabCollection[i].tabItem.ActualWidth;
            }
        }

        /// <summary>
        /// Returns false for a null tab or for one whose model isn't a TabItemData.
        /// </summary>
        private static bool IsSelected(TabItem tabItem)
        {
            if (tabItem != null)
            {
                TabItemData model = tabItem.DataContext as TabItemData;
                if (model != null)
                {
                    return model.IsSelected;
                }
            }

            return false;
        }

    }
}
