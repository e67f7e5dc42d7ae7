/*
 * Hosts the status bar area. When StatusBarService raises UpdateMessage, it shows a message or
 * progress panel in place of the normal status bar items. It keeps layout tabs, status bar
 * visibility and row layout in step with the LAYOUTTAB, STATUSBAR and STATUSBARORIENTATION system
 * variables, and accepts file drops outside SDI mode. Visibility and size changes end in
 * InformSizeChanged, which reports the scaled container height to the host.
 */
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.Internal;
using Autodesk.AutoCAD.Ribbon;
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using Application = Autodesk.AutoCAD.ApplicationServices.Core.Application;

namespace Autodesk.AutoCAD.StatusBar
{
    internal partial class StatusBarContainer
    {
        private static readonly TimeSpan MaxDoEventTime = TimeSpan.FromMilliseconds(200);

        public static readonly DependencyProperty ContainerOrientationProperty =
            DependencyProperty.Register(
                    "ContainerOrientation",
                    typeof(Orientation),
                    typeof(StatusBarContainer),
                    new PropertyMetadata(Orientation.Vertical, OnOrientationChanged));

        public Orientation ContainerOrientation
        {
            get { return (Orientation)GetValue(ContainerOrientationProperty); }
            set { SetValue(ContainerOrientationProperty, value); }
        }

        private static void OnOrientationChanged(
             object sender, DependencyPropertyChangedEventArgs e)
        {
            StatusBarContainer control = sender as StatusBarContainer;
            if (control != null)
            {
                control.ChangeOrientation((Orientation)e.NewValue);
            }
        }

        /// <summary>
        /// The attribute is only metadata: the property starts false like any bool and becomes true
        /// only when DISABLEFILETABSANDLAYOUTTABS is "yes" at load.
        /// </summary>
        [DefaultValue(false)]
        private bool IsLayoutTabsDisabled { get; set; }

        #region Creation and Initialization.
        public StatusBarContainer()
        {
            InitializeComponent();

            this.IsVisibleChanged += StatusBarContainer_IsVisibleChanged;

            Application.SystemVariableChanged
                += new SystemVariableChangedEventHandler(AcadApplication_SystemVariableChanged);

            // An orientation value of 1 means one row (Horizontal); any other value, 0 included,
            // gives the two-row Vertical layout.
            this.ContainerOrientation = ((short)Application.GetSystemVariable("STATUSBARORIENTATION") == 1) ?
                Orientation.Horizontal : Orientation.Vertical;
        }
        #endregion Creation and Initialization.

        #region Dynamic properties monitoring.
        /// <summary>
        /// IsVisibleChanged fires only on a real change, so the add and remove alternate and the
        /// handler is attached at most once; while hidden, the container receives no messages.
        /// </summary>
        private void StatusBarContainer_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            if (this.IsVisible)
            {
                StatusBarService.UpdateMessage += StatusBarService_UpdateMessage;
            }
            else
            {
                StatusBarService.UpdateMessage -= StatusBarService_UpdateMessage;
            }
        }

        private void StatusBarService_UpdateMessage(object sender, StatusBarService.UpdateMessageEventArgs e)
        {
            switch (e.Type)
            {
                // An empty or null message restores the normal items and collapses the panel. A
                // non-empty one shows the panel with the text alone, the bar Hidden so it keeps
                // its space.
                case StatusBarService.UpdateMessageType.SetMessage:
                    this.mTextBlock.Text = e.Message;
                    this.mProgressBar.Visibility = Visibility.Hidden;
                    ToggleControls(string.IsNullOrEmpty(e.Message));
                    break;
                // ToggleControls(false) swaps the normal items for the panel, and Value is reset
                // to the new Minimum, so a range of 10 to 50 starts at 10.
                case StatusBarService.UpdateMessageType.BeginProgress:
                    this.ToggleControls(false);
                    this.mProgressBar.Visibility = Visibility.Visible;
                    this.mTextBlock.Text = e.Message;
                    this.mProgressBar.Value = this.mProgressBar.Minimum = e.Minimum;
                    this.mProgressBar.Maximum = e.Maximum;
                    this.mPanel.Visibility = Visibility.Visible;
                    break;
                case StatusBarService.UpdateMessageType.UpdateProgress:
                    this.mProgressBar.Value = e.Value;
                    break;
            }

            // Pumps the dispatcher while the panel shows, or for an empty message so the restored
            // items can paint. Invoke queues an empty action at Render priority and waits for it,
            // letting queued work of that priority or higher run first, for at most MaxDoEventTime
            // (200 ms); an InvalidOperationException from it is ignored.
            if (this.mPanel.IsVisible || string.IsNullOrEmpty(e.Message))
            {
                try
                {
                    Dispatcher.Invoke(
                        new Action(() => { }),
                        StatusBarContainer.MaxDoEventTime,
                        DispatcherPriority.Render);
                }
                catch (InvalidOperationException) { }
            }
            e.Handled = true;
        }

        /// <summary>
        /// True shows the status bar items and collapses the message panel; false does the
        /// opposite, so exactly one of the two is visible.
        /// </summary>
        private void ToggleControls(bool showNormalItems)
        {
            this.mPanel.Visibility = showNormalItems ? Visibility.Collapsed : Visibility.Visible;
            this.mStatusBarControl.Visibility = showNormalItems ? Visibility.Visible : Visibility.Collapsed;
        }

        /// <summary>
        /// Copy is offered only outside SDI mode (SDI is read with 0 as fallback) and only for data
        /// Util.IsDroppableData accepts. Otherwise None is set and the event is marked handled so
        /// later handlers on the route leave it; PreviewDragOver repeats this test on each move.
        /// </summary>
        private void StatusBar_PreviewDragEnter(object sender, DragEventArgs e)
        {
            var result = DragDropEffects.Copy;
            var isSdiMode = (Util.GetSysVarSafely<short>("SDI", (short)0) != 0);
            if (isSdiMode || !Util.IsDroppableData(e.Data as System.Windows.DataObject))
            {
                result = DragDropEffects.None;
            }
            e.Effects = result;
            if (result == DragDropEffects.None)
            {
                e.Handled = true;
            }
        }

        private void StatusBar_PreviewDragOver(object sender, DragEventArgs e)
        {
            var result = DragDropEffects.Copy;
            var isSdiMode = (Util.GetSysVarSafely<short>("SDI", (short)0) != 0);
            if (isSdiMode || !Util.IsDroppableData(e.Data as System.Windows.DataObject))
            {
                result = DragDropEffects.None;
            }
            e.Effects = result;
            if (result == DragDropEffects.None)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Drops in SDI mode are ignored; otherwise the data, cast to a WPF DataObject, goes to
        /// Util.DropFiles.
        /// </summary>
        private void StatusBar_PreviewDrop(object sender, DragEventArgs e)
        {
            var isSdiMode = (Util.GetSysVarSafely<short>("SDI", (short)0) != 0);
            if (!isSdiMode)
            {
                Util.DropFiles(e.Data as System.Windows.DataObject);
            }
        }
        #endregion Dynamic properties monitoring.

        #region UI utilities
        private void AcadApplication_SystemVariableChanged(object sender, SystemVariableChangedEventArgs e)
        {
            if (e.Changed && e.Name == "LAYOUTTAB")
            {
                this.ShowLayoutControl();
            }

            if (e.Changed && e.Name == "STATUSBAR")
            {
                this.ShowStatusBarControl();
            }

            // The name is tested as the host reports it, like the LAYOUTTAB and STATUSBAR checks
            // above (a leading asterisk never matched).
            if (e.Changed && e.Name == "STATUSBARORIENTATION")
            {
                this.ContainerOrientation = ((short)Application.GetSystemVariable("STATUSBARORIENTATION") == 1) ?
                                Orientation.Horizontal : Orientation.Vertical;
            }
        }

        /// <summary>
        /// The first column reserves 125 units while the layout tabs show and none when they are
        /// collapsed, then the new height is reported.
        /// </summary>
        private void LayoutSwitchControl_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            this.mFirstColumn.MinWidth = ((bool)e.NewValue) ? 125 : 0;
            this.InformSizeChanged();
        }

        private void LayoutRoot_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            this.InformSizeChanged();
        }

        /// <summary>
        /// The variable set to "yes" in any case hides the tabs for good. Unset or empty follows
        /// LAYOUTTAB, and any other value leaves the tabs as they are until LAYOUTTAB changes;
        /// status bar visibility and height are applied on every load.
        /// </summary>
        private void StatusBarContainer_Loaded(object sender, RoutedEventArgs e)
        {
            string disableTabs = Environment.GetEnvironmentVariable("DISABLEFILETABSANDLAYOUTTABS");

            if (!string.IsNullOrEmpty(disableTabs))
            {
                if (disableTabs.Equals("yes", StringComparison.InvariantCultureIgnoreCase))
                {
                    this.IsLayoutTabsDisabled = true;
                    this.SetLayoutTabsVisbility(false);
                }
            }
            else
            {
                this.ShowLayoutControl();
            }

            this.ShowStatusBarControl();
            this.InformSizeChanged();
        }

        private void ShowLayoutControl()
        {
            // LAYOUTTAB 1 shows the tabs, any other value hides them; the same flag goes to
            // Utils.ShowOldLayoutTab before the tabs here are set.
            bool isLayoutTabsVisible = ((short)Application.GetSystemVariable("LAYOUTTAB") == 1);
            Utils.ShowOldLayoutTab(isLayoutTabsVisible);
            this.SetLayoutTabsVisbility(isLayoutTabsVisible);
        }

        private void SetLayoutTabsVisbility(bool bShow)
        {
            if (this.mLayoutSwitchControl == null)
            {
                return;
            }

            // Where the layout tabs have their own palette set (LayoutSwitchServices), they show there.
            if (this.IsLayoutTabsDisabled || ViewModel.LayoutSwitch.LayoutSwitchServices.LayoutPaletteSet != null)
            {
                bShow = false;
            }

            if (bShow)
            {
                this.mLayoutSwitchControl.Visibility = Visibility.Visible;
            }
            else
            {
                this.mLayoutSwitchControl.Visibility = Visibility.Collapsed;
            }
        }

        private void ShowStatusBarControl()
        {
            short statusBar = ((short)Application.GetSystemVariable("STATUSBAR"));
            // STATUSBAR 1 or 2 shows the status bar root; 0 or any other value collapses it.
            bool isStatusBarVisible = ((statusBar == 1) || (statusBar == 2));
            this.mStatusBarRoot.Visibility = (isStatusBarVisible) ? Visibility.Visible : Visibility.Collapsed;
        }

        /// <summary>
        /// Sends the height scaled by DeviceIndependentScale.Y and rounded up: 30 units at a scale
        /// of 1.25 gives 37.5, sent as 38. If both the status bar root and the layout tabs have
        /// zero height, 0 is sent whatever the root measures.
        /// </summary>
        private void InformSizeChanged()
        {
            double height = LayoutRoot.ActualHeight;
            if (this.mStatusBarRoot.ActualHeight == 0 && this.mLayoutSwitchControl.ActualHeight == 0)
            {
                height = 0;
            }

            height *= Util.DeviceIndependentScale.Y;
            Utils.SetStatusBarContainerHeight((int)Math.Ceiling(height));
        }

        /// <summary>
        /// Vertical selects the "TwoRows" state and Horizontal "OneRow", without transitions, so
        /// the layout switches at once.
        /// </summary>
        private void ChangeOrientation(Orientation orientation)
        {
            if (Orientation.Vertical == orientation)
            {
                VisualStateManager.GoToElementState(this.LayoutRoot, "TwoRows", false);
            }
            else if (orientation == Orientation.Horizontal)
            {
                VisualStateManager.GoToElementState(this.LayoutRoot, "OneRow", false);
            }
        }
        #endregion UI utilities
    }
}
