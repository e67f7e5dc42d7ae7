/*
 * Supplies the WPF glue for status bar items: two one-way value converters, a bindable tooltip
 * model, and attached properties in StatusBarHelper. Each attached property's change callback
 * subscribes or unsubscribes an element event, and the handler routes it to the item in the
 * element's DataContext. Mouse-down goes to the item's OnMouseDown, and tooltip opening goes to a
 * builder that turns a string tooltip into a StatusBarToolTip through DIESEL evaluation and a
 * regex. List box clicks run a Command found by reflection. Other properties position a tooltip
 * pointer under its target and apply a tray item's initial visual state once.
 */
using System;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Data;
using System.Windows.Controls;
using Autodesk.AutoCAD.ApplicationServices.Core;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Interop;
using System.Globalization;
using System.Linq;
using Autodesk.AutoCAD.Ribbon;
using System.Reflection;
using Autodesk.AutoCAD.Internal.StatusBar;

namespace Autodesk.AutoCAD.StatusBar
{
    /// <summary>
    /// Produces true for a null value and false otherwise; ConvertBack throws, so only one-way
    /// bindings work.
    /// </summary>
    internal class IsNullConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return (value == null);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }

    internal class CheckTypeConverter : IValueConverter
    {
        public Type RequiredType { get; set; }
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // A Type passed as the converter parameter overrides RequiredType; with neither set
            // the result is false, and a null value is never an instance.
            Type parType = (parameter is Type) ? parameter as Type : RequiredType;
            return parType != null && parType.IsInstanceOfType(value);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }

    /// <summary>
    /// Bindable model of a structured status bar tooltip: a header, a short state text, body
    /// content and optional expander content, filled either directly by panes or by parsing a
    /// tooltip string.
    /// </summary>
    public class StatusBarToolTip : DependencyObject
    {
        public static readonly DependencyProperty HeaderProperty = DependencyProperty.Register("Header",
            typeof(object), typeof(StatusBarToolTip), new PropertyMetadata(null));

        public object Header
        {
            get { return GetValue(HeaderProperty); }
            set { SetValue(HeaderProperty, value); }
        }

        /// <summary>
        /// Defaults to true; the string parser sets it false when the state text starts with "~".
        /// </summary>
        internal static readonly DependencyProperty HighlightStateProperty = DependencyProperty.Register("HighlightState",
            typeof(bool), typeof(StatusBarToolTip), new PropertyMetadata(true));
        internal bool HighlightState
        {
            get { return (bool)GetValue(HighlightStateProperty); }
            set { SetValue(HighlightStateProperty, value); }
        }

        public static readonly DependencyProperty StateProperty = DependencyProperty.Register("State",
            typeof(string), typeof(StatusBarToolTip), new PropertyMetadata(null));
        public string State
        {
            get { return (string)GetValue(StateProperty); }
            set { SetValue(StateProperty, value); }
        }

        public static readonly DependencyProperty ContentProperty = DependencyProperty.Register("Content",
            typeof(object), typeof(StatusBarToolTip), new PropertyMetadata(null));
        public object Content
        {
            get { return (object)GetValue(ContentProperty); }
            set { SetValue(ContentProperty, value); }
        }

        public static readonly DependencyProperty ExpanderContentProperty = DependencyProperty.Register("ExpanderContent",
            typeof(object), typeof(StatusBarToolTip), new PropertyMetadata(null));
        public object ExpanderContent
        {
            get { return (object)GetValue(ExpanderContentProperty); }
            set { SetValue(ExpanderContentProperty, value); }
        }

    }

    internal static class StatusBarHelper
    {
        public enum CheckMode
        {
            None,
            Placeholder,
            Checkable
        }

        public static readonly DependencyProperty HandleMouseDownProperty = DependencyProperty.RegisterAttached(
            "HandleMouseDown", typeof(bool), typeof(StatusBarHelper), new PropertyMetadata(false, OnHandleMouseDownChanged));

        public static bool GetHandleMouseDown(DependencyObject obj)
        {
            return (bool)obj.GetValue(HandleMouseDownProperty);
        }

        public static void SetHandleMouseDown(DependencyObject obj, bool value)
        {
            obj.SetValue(HandleMouseDownProperty, value);
        }

        private static void OnHandleMouseDownChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            UIElement element = sender as UIElement;

            if (element == null)
            {
                return;
            }

            if (((bool)e.NewValue))
            {
                // Passing true for handledEventsToo makes the handler run even when a child
                // control has already handled the mouse-down; removal with a new delegate still
                // matches because delegates to the same static method compare equal.
                element.AddHandler(Mouse.MouseDownEvent, new MouseButtonEventHandler(OnMouseDown), true);
            }
            else
            {
                element.RemoveHandler(Mouse.MouseDownEvent, new MouseButtonEventHandler(OnMouseDown));
            }
        }

        /// <summary>
        /// Forwards the click to the StatusBarItem bound as DataContext; other data contexts are
        /// ignored.
        /// </summary>
        private static void OnMouseDown(object sender, MouseButtonEventArgs e)
        {
            FrameworkElement indicator = sender as FrameworkElement;
            if (indicator == null)
                return;
            StatusBarItem item = indicator.DataContext as StatusBarItem;
            if (item != null)
                item.OnMouseDown(sender, e);
        }

        internal static readonly DependencyProperty ToolTipOpenProperty = DependencyProperty.RegisterAttached(
            "ToolTipOpen", typeof(bool), typeof(StatusBarHelper), new PropertyMetadata(false, OnToolTipOpenChanged));

        internal static bool GetToolTipOpen(DependencyObject obj)
        {
            return (bool)obj.GetValue(ToolTipOpenProperty);
        }

        internal static void SetToolTipOpen(DependencyObject obj, bool value)
        {
            obj.SetValue(ToolTipOpenProperty, value);
        }

        private static void OnToolTipOpenChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            FrameworkElement element = sender as FrameworkElement;

            if (element == null)
            {
                return;
            }

            if (((bool)e.NewValue))
            {
                // WPF raises ToolTipOpening only when ToolTip is non-null, so an empty string is
                // set as a placeholder to get the event; the handler then replaces it with the
                // real tooltip.
                if (element.ToolTip == null)
                    element.ToolTip = "";
                element.ToolTipOpening += OnToolTipOpening;
            }
            else
            {
                element.ToolTipOpening -= OnToolTipOpening;
            }
        }

        private static void OnToolTipOpening(object sender, RoutedEventArgs e)
        {
            FrameworkElement element = sender as FrameworkElement;

            StatusBarItem item = element.DataContext as StatusBarItem;
            // Setting an empty tooltip and marking the event handled cancels the popup for items
            // with nothing to show.
            if (item == null || item.ToolTip == null)
            {
                element.ToolTip = "";
                e.Handled = true;
                return;
            }

            PopupPane popupPane;
            if (item is PopupPane)
            {
                popupPane = item as PopupPane;
                // No tooltip is shown while the pane's own popup is open.
                if (popupPane != null)
                    if (popupPane.IsPopupOpened)
                    {
                        element.ToolTip = "";
                        e.Handled = true;
                        return;
                    }
            }

            // Non-string tooltips, such as a StatusBarToolTip a pane set itself, are shown
            // unchanged.
            object toolTip = item.ToolTip;
            if (toolTip is string)
            {
                // Only Pane items carry a checked state; other items pass null, which the parser
                // maps to "2".
                bool? isChecked = item is Pane ? ((Pane)item).IsChecked : default(bool?);
                // The element's current StatusBarToolTip, if any, is passed in and updated in
                // place instead of being replaced.
                toolTip = GetStatusBarToolTipFromSting(toolTip as string, isChecked, element.ToolTip as StatusBarToolTip);
            }

            element.ToolTip = toolTip;
        }
        /// <summary>
        /// Builds a StatusBarToolTip from a tooltip string. r1 reads "header - state" on the first
        /// line and takes everything after the first newline as content, so "Grid - On\nShows the
        /// grid" gives Header "Grid", State "On" and Content "Shows the grid". Because the header
        /// group is greedy, the last " - " on the first line is where it splits. Without " - ", r2
        /// takes the whole first line as the header with an empty state.
        /// </summary>
        private static object GetStatusBarToolTipFromSting(string s, bool? isChecked, StatusBarToolTip oldToolTip)
        {
            //                                             header              state               content
            Regex r1 = new Regex(@"([^\n]*) - ([^\n]*)(?:\n(.*))?", RegexOptions.Singleline);
            Regex r2 = new Regex(@"([^\n]*)()(?:\n(.*))?", RegexOptions.Singleline);

            // The $(checked) token becomes 1 or 0 for a checked or unchecked pane and 2 when there
            // is no checked state, so a DIESEL expression can choose its text by state.
            if (isChecked != null)
                s = s.Replace("$(checked)", isChecked.Value ? "1" : "0");
            else
                s = s.Replace("$(checked)", "2");

            var evaluated = Autodesk.AutoCAD.ApplicationServices.Core.Application.EvaluateDiesel(s);

            // An empty evaluation yields an empty string rather than a StatusBarToolTip.
            if (string.IsNullOrEmpty(evaluated))
                return "";

            var match = r1.Match(evaluated);
            if (match == null || match.Success == false)
                match = r2.Match(evaluated);
            if (match == null || match.Success == false)
                return s;

            var toolTip = oldToolTip != null ? oldToolTip : new StatusBarToolTip();
            toolTip.Header = match.Groups[1].ToString();
            toolTip.Content = match.Groups[3].ToString();
            var state = match.Groups[2].ToString();
            // A leading "~" marks the state as not highlighted and is stripped, so "~Off" shows
            // "Off" without highlight.
            if (state.StartsWith("~"))
            {
                toolTip.State = state.Substring(1);
                toolTip.HighlightState = false;
            }
            else
            {
                toolTip.State = state;
                toolTip.HighlightState = true;
            }
            return toolTip;
        }

        /// <summary>
        /// Applies only to ListBoxItem elements; on other elements the value is stored but no
        /// handler is attached.
        /// </summary>
        public static readonly DependencyProperty IsExecutableProperty = DependencyProperty.RegisterAttached("IsExecutable",
            typeof(bool), typeof(StatusBarHelper), new PropertyMetadata(false, OnIsExecutableChanged));

        public static bool GetIsExecutable(DependencyObject obj)
        {
            return (bool)obj.GetValue(IsExecutableProperty);
        }

        public static void SetIsExecutable(DependencyObject obj, bool value)
        {
            obj.SetValue(IsExecutableProperty, value);
        }

        private static void OnIsExecutableChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            ListBoxItem element = sender as ListBoxItem;

            if (element == null)
            {
                return;
            }

            if (((bool)e.NewValue))
            {
                element.AddHandler(Mouse.MouseDownEvent, new MouseButtonEventHandler(OnListBoxItemMouseDown), true);
            }
            else
            {
                element.RemoveHandler(Mouse.MouseDownEvent, new MouseButtonEventHandler(OnListBoxItemMouseDown));
            }
        }

        private static void OnListBoxItemMouseDown(object sender, MouseButtonEventArgs e)
        {
            // Only the left and right buttons execute; middle and extra buttons are ignored.
            if (e.ChangedButton != MouseButton.Left && e.ChangedButton != MouseButton.Right)
                return;

            ListBoxItem element = sender as ListBoxItem;
            if (element == null)
                return;
            // Command and CommandParameter are looked up by reflection on the item's Content, so
            // any content type with public properties of those names works; a missing command does
            // nothing.
            System.Windows.Input.ICommand command = TryGetValue<System.Windows.Input.ICommand>(element.Content, "Command", null);
            if (command != null)
                command.Execute(TryGetValue<object>(element.Content, "CommandParameter", null));
        }

        /// <summary>
        /// Reads a public property by name and returns defaultValue when the object is null, the
        /// name is empty, the property is missing or not readable, or the value is not a T; a null
        /// value also falls to the default because null fails the type check.
        /// </summary>
        private static T TryGetValue<T>(object obj, string propertyName, T defaultValue)
        {
            if (obj == null || string.IsNullOrEmpty(propertyName))
                return defaultValue;

            Type type = obj.GetType();
            PropertyInfo property = type.GetProperty(propertyName);
            if (property == null || !property.CanRead)
                return defaultValue;

            object value = property.GetValue(obj, null);
            if (!(value is T))
                return defaultValue;

            return (T)value;
        }

        public static readonly DependencyProperty CheckModeProperty = DependencyProperty.RegisterAttached("CheckMode",
            typeof(CheckMode), typeof(StatusBarHelper), new PropertyMetadata(CheckMode.None));

        public static CheckMode GetCheckMode(DependencyObject obj)
        {
            return (CheckMode)obj.GetValue(CheckModeProperty);
        }

        public static void SetCheckMode(DependencyObject obj, CheckMode value)
        {
            obj.SetValue(CheckModeProperty, value);
        }

        /// <summary>
        /// When true, the element's Loaded handler shifts it horizontally so it points at the
        /// centre of the tooltip's placement target.
        /// </summary>
        public static readonly DependencyProperty PointToPlacementTargetProperty = DependencyProperty.RegisterAttached("PointToPlacementTarget",
                typeof(bool), typeof(StatusBarHelper), new PropertyMetadata(false, OnPointToPlacementTargetChanged));

        public static bool GetPointToPlacementTarget(DependencyObject obj)
        {
            return (bool)obj.GetValue(PointToPlacementTargetProperty);
        }

        public static void SetPointToPlacementTarget(DependencyObject obj, bool value)
        {
            obj.SetValue(PointToPlacementTargetProperty, value);
        }

        private static void OnPointToPlacementTargetChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            FrameworkElement element = sender as FrameworkElement;

            if (element == null)
            {
                return;
            }

            if (((bool)e.NewValue))
            {
                element.Loaded += OnIndicatorLoaded;
            }
            else
            {
                element.Loaded -= OnIndicatorLoaded;
            }
        }

        private static void OnIndicatorLoaded(object sender, RoutedEventArgs e)
        {
            FrameworkElement element = (FrameworkElement)sender;
            // The move is queued on the dispatcher rather than run inside Loaded, so it happens
            // after the current Loaded processing finishes.
            element.Dispatcher.BeginInvoke(new Action<FrameworkElement>(MoveIndicator), element);
        }

        /// <summary>
        /// Takes the top centre of the anchor in screen coordinates, shifts it left by half the
        /// indicator width, converts it into the owner's coordinates and clamps it to the owner.
        /// Example: an anchor centre at owner x 100 and an indicator width of 10 give x 95; with an
        /// owner width of 200, a result of 195 is clamped to 190. Nothing moves unless the
        /// indicator is visible, has a FrameworkElement parent, and sits in a ToolTip template
        /// whose placement target is a FrameworkElement.
        /// </summary>
        private static void MoveIndicator(FrameworkElement indicator)
        {
            if (!indicator.IsVisible)
                return;
            FrameworkElement owner = indicator.Parent as FrameworkElement;
            if (owner == null)
                return;
            ToolTip toolTip = indicator.TemplatedParent as ToolTip;
            if (toolTip == null)
                return;
            FrameworkElement anchor = toolTip.PlacementTarget as FrameworkElement;
            if (anchor == null)
                return;
            Point position = anchor.PointToScreen(new Point(anchor.ActualWidth / 2, 0));
            position.X -= indicator.ActualWidth / 2.0;
            position = owner.PointFromScreen(position);
            double x = Math.Max(0, position.X);
            // If the indicator is wider than the owner, the upper bound is negative and wins over
            // the lower clamp.
            x = Math.Min(x, owner.ActualWidth - indicator.ActualWidth);
            indicator.RenderTransform = new TranslateTransform(x, 0);
        }

        /// <summary>
        /// Defaults to "NoAnimation"; the change callback runs only when the value changes, not for
        /// the default.
        /// </summary>
        public static readonly DependencyProperty InitialStateProperty = DependencyProperty.RegisterAttached(
            "InitialState", typeof(string), typeof(StatusBarHelper), new PropertyMetadata("NoAnimation", OnInitialStateChanged));

        public static string GetInitialState(DependencyObject obj)
        {
            return (string)obj.GetValue(InitialStateProperty);
        }

        public static void SetInitialState(DependencyObject obj, string value)
        {
            obj.SetValue(InitialStateProperty, value);
        }

        /// <summary>
        /// Applies a tray item's initial visual state only while its AllowsAnimation flag is set;
        /// TrayItemCollection sets that flag and plays "Pulse" when a tray item is inserted. The
        /// flag is cleared first, so later value changes return early and do not animate again.
        /// </summary>
        private static void OnInitialStateChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            if (e.NewValue == null)
                return;
            FrameworkElement element = sender as FrameworkElement;
            if (element == null)
                return;
            TrayItem trayItem = element.DataContext as TrayItem;
            if (trayItem == null)
                return;

            if (!trayItem.AllowsAnimation)
                return;
            trayItem.AllowsAnimation = false;

            // The state is applied now if the element is already loaded, and the Loaded
            // subscription reapplies it on the next load; that handler unsubscribes itself.
            if (element.IsLoaded)
                VisualStateManager.GoToElementState(element, (string)e.NewValue, true);
            element.Loaded += OnElementLoaded;
        }

        private static void OnElementLoaded(object sender, RoutedEventArgs e)
        {
            FrameworkElement element = (FrameworkElement)sender;
            element.Loaded -= OnElementLoaded;
            // Reads the current InitialState value, which may differ from the value that triggered
            // the subscription.
            VisualStateManager.GoToElementState(element, GetInitialState(element), true);
        }
    }
}
