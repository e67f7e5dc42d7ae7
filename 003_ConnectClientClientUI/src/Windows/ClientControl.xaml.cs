using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Documents;
using System.Windows.Controls.Primitives;
using System.Windows.Data;

using Connect.Client.ClientApplication;
using Connect.Client.ProviderFramework.Currency.Interfaces;
using Connect.Client.Utilities;

namespace Connect.Client.ClientUI.Windows
{
    /// <summary>
    /// Interaction logic for ClientControl.xaml
    /// The main User Interface of the application.
    /// </summary>
    public partial class ClientControl : UserControl
    {
        #region Private Members
        private ViewModels.ClientControlViewModel vm;
        private Controls.ProviderListPopup p = new Controls.ProviderListPopup();
        private Controls.SuggestedSearchesPopup m_suggestedSearchesPopup;
        private BindingBase _textBoxStyleBinding;
        private ToggleButton m_viewOptionsButton;
        private Action m_handlingCompleted;
        #endregion

        #region Constructor

        /// <summary>
        /// Constructor for the main window
        /// </summary>
        public ClientControl()
        {
            InitializeComponent();

            // Take the FontStyle MultiBinding from the XAML before anything sets FontStyle
            // directly. SearchTextBox_GotFocus assigns a local value, which replaces the binding.
            // SearchTextBox_LostFocus puts this saved instance back.
            _textBoxStyleBinding = BindingOperations.GetMultiBinding(SearchTextBox, Control.FontStyleProperty);

            //init
            vm = new ViewModels.ClientControlViewModel();

            //Bind the back and up commands
            this.CommandBindings.AddRange(new CommandBinding[] {
            new CommandBinding(
                Commands.UpCommand,
                new ExecutedRoutedEventHandler(UpCommandExecuted),
                new CanExecuteRoutedEventHandler(UpCommandCanExecute)
            ),
            new CommandBinding(
                Commands.BackCommand,
                new ExecutedRoutedEventHandler(BackCommandExecuted),
                new CanExecuteRoutedEventHandler(BackCommmandCanExecute)
            )
        });

            //Set the data context
            this.DataContext = vm;

            //Init the search history popup
            m_suggestedSearchesPopup = new Controls.SuggestedSearchesPopup();
            m_suggestedSearchesPopup.DataContext = vm.SuggestedSearchesPopupViewModel;
            m_suggestedSearchesPopup.Placement = PlacementMode.Bottom;
            m_suggestedSearchesPopup.PlacementTarget = SearchTextBox;
            m_suggestedSearchesPopup.HorizontalOffset = 0;
            m_suggestedSearchesPopup.VerticalOffset = 0;
            m_suggestedSearchesPopup.StaysOpen = false;
            m_suggestedSearchesPopup.IsOpen = false;
        }
        #endregion

        #region Command binding Actions

        /// <summary>
        /// Up Command's CanExecuteRoutedEventHandler
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">CanExecuteRoutedEventArgs</param>
        private void UpCommandCanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            bool result = false;

            try
            {
                // A null ActiveProvider or command throws here. The empty catch turns that into a
                // disabled Up command instead of an exception out of command routing.
                result = vm.ActiveProvider.GoUpCommand.CanExecute(null);
            }
            catch
            {
            }

            e.CanExecute = result;
        }


        /// <summary>
        /// Up Command's ExecutedRoutedEventHandler
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">ExecutedRoutedEventArgs</param>
        private void UpCommandExecuted(object sender, ExecutedRoutedEventArgs e)
        {
            vm.ActiveProvider.GoUpCommand.Execute(null);
        }


        /// <summary>
        /// Back Command's CanExecuteRoutedEventHandler
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">CanExecuteRoutedEventArgs</param>
        private void BackCommmandCanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            bool result = false;

            try
            {
                // Same pattern as Up: any failure while asking the provider leaves Back disabled.
                result = vm.ActiveProvider.GoBackCommand.CanExecute(null);
            }
            catch
            {
            }

            e.CanExecute = result;
        }


        /// <summary>
        /// Back Command's ExecutedRoutedEventHandler
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">ExecutedRoutedEventArgs</param>
        private void BackCommandExecuted(object sender, ExecutedRoutedEventArgs e)
        {
            vm.ActiveProvider.GoBackCommand.Execute(null);
        }
        #endregion

        #region EventHandlerDefinitons

        /// <summary>
        /// Event handler for the Search History button
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">RoutedEventArgs</param>
        private void SearchHistoryButton_Click(object sender, RoutedEventArgs e)
        {

            //if the button is pressed and the popup is open, set the current
            //search text to null so that all suggestions are displayed.

            ViewModels.ClientControlViewModel cControlVm = this.DataContext as ViewModels.ClientControlViewModel;
                // The popup spans the text box plus the clear, search and history buttons, so it
                // lines up with the whole search bar. Because this uses ActualWidth, the result is
                // zero until layout has run.
                m_suggestedSearchesPopup.Width = SearchTextBox.ActualWidth + SearchClearCancelButton.ActualWidth + SearchButton.ActualWidth + SearchHistoryButton.ActualWidth;
            cControlVm.CurrentSearchText = String.Empty;
            // The popup opens only when the view model reports suggestions, so an empty history
            // leaves it closed.
            m_suggestedSearchesPopup.IsOpen = cControlVm.SuggestedSearchesPopupViewModel.HasSuggestedSearches;

            // Focus returns to the text box so arrow keys reach SearchTextBox_PreviewKeyDown and
            // typing continues to filter.
            SearchTextBox.Focus();
        }

        /// <summary>
        /// Event handler for the url list drop down button click
        /// </summary>
        /// <param name="sender">sender</param>
		/// <param name="e">RoutedEventArgs</param>
        private void ShowProvidersList_Click(object sender, RoutedEventArgs e)
        {
            // This popup instance is shared and reused on every click, so its DataContext is
            // refreshed each time.
            p.DataContext = this.DataContext;
            p.Placement = PlacementMode.RelativePoint;
            p.PlacementTarget = ProvidersStackPanel;
            p.HorizontalOffset = 0;
            // RelativePoint places the popup from the top-left of ProvidersStackPanel. Offsetting
            // by the clicked button's height puts it just below the button.
            p.VerticalOffset = (sender as Button).ActualHeight;
            p.StaysOpen = false;
            p.IsOpen = true;
            e.Handled = true;
        }

        /// <summary>
        /// Update the tool tip of the provider image
        /// </summary>
        /// <param name="sender">sender</param>
		/// <param name="e">ToolTipEventArgs</param>
        private void Image_ToolTipOpening(object sender, ToolTipEventArgs e)
        {
            Image img = sender as Image;
            ViewModels.ClientControlViewModel cControlVm = this.DataContext as ViewModels.ClientControlViewModel;
            // The tooltip is read when it opens, so it shows the provider that is active now
            // rather than a stale bound value.
            img.ToolTip = cControlVm.ActiveProvider.Name;
        }

        /// <summary>
        /// Handle Mouse Click on Breadcrumb item
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">MouseButtonEventArgs</param>
        private void BreadcrumbText_MouseUp(object sender, MouseButtonEventArgs e)
        {
            ViewModels.ClientControlViewModel cControlVm = this.DataContext as ViewModels.ClientControlViewModel;
            // The Tag carries the bound IBreadcrumb from the item template. Setting it as the
            // current breadcrumb is how the provider navigates.
            cControlVm.ActiveProvider.CurrentBreadcrumb = (IBreadcrumb)((FrameworkElement)sender).Tag;
        }


        /// <summary>
        /// Search TextBox's Key up event.
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">KeyEventArgs</param>
        private void SearchTextBox_KeyUp(object sender, KeyEventArgs e)
        {
            //If the user is processing search history, don't allow them
            //to fire off the search and don't update the suggestions.
            if (Key.Up == e.Key || Key.Down == e.Key)
            {
                // Up and Down are handled in PreviewKeyDown, which moves the selection in the
                // popup. Returning here keeps the key release from rebuilding the suggestions and
                // losing that selection.
                return;
            }

            if (Key.Return == e.Key)
            {
                if (m_suggestedSearchesPopup.IsOpen)
                {
                    // The popup closes before the search runs so it does not stay over the
                    // results.
                    m_suggestedSearchesPopup.IsOpen = false;
                }

                //First check if any of the suggested search text suggesters
                //have an indexed item. If so, we're done after executing the
                //search.
                ViewModels.SuggestedSearchesPopupViewModel popup = m_suggestedSearchesPopup.DataContext as ViewModels.SuggestedSearchesPopupViewModel;

                // The first suggester that reports an executed selection ends the handling. That
                // search has already run, so the typed text must not be submitted as well.
                foreach (ViewModels.SearchSuggesterViewModel sugg in popup.SearchSuggesters)
                {
                    if (sugg.ExecuteSelectedSearch())
                    {
                        //We've already executed because one of the suggesters was indexed.
                        //We don't want to submit the current search text back to the provider.
                        return;
                    }
                }

                //The user hit enter while not highlighting a suggested search,
                //so execute the search the normal way.

                ViewModels.ClientControlViewModel cControlVm = this.DataContext as ViewModels.ClientControlViewModel;
                // The text goes into the suggestion history before the search is executed, so it
                // is listed even if the provider's search fails.
                cControlVm.AddSuggestedSearch(SearchTextBox.Text);
                cControlVm.ActiveProvider.DoSearchCommand.Execute(SearchTextBox.Text);
                return;
            }

            //Otherwise, update the suggestions.

            ViewModels.ClientControlViewModel cControlVm2 = this.DataContext as ViewModels.ClientControlViewModel;
            cControlVm2.CurrentSearchText = SearchTextBox.Text;
            // Setting CurrentSearchText refilters the suggestions. That has to happen before
            // HasSuggestedSearches is read to decide whether the popup is open.
            m_suggestedSearchesPopup.IsOpen = cControlVm2.SuggestedSearchesPopupViewModel.HasSuggestedSearches;
            //Set the Popup Width to Textbox width + Search-Clear-Cancel-History Button width so that Popup do not overlap the buttons
            m_suggestedSearchesPopup.Width = SearchTextBox.ActualWidth + SearchClearCancelButton.ActualWidth + SearchButton.ActualWidth + SearchHistoryButton.ActualWidth;
        }


        /// <summary>
        /// Event handler for the saved searches button
        /// </summary>
        /// <param name="sender">sender</param>
		/// <param name="e">RoutedEventArgs</param>
        private void SavedSearchesButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // IsChecked is a nullable bool. The comparison with true is already false for
                // null, so the list opens only when the toggle has just been checked.
                if(((sender as ToggleButton).IsChecked == true) && ((sender as ToggleButton).IsChecked.HasValue == true))
                {
                    ShowSavedSearchesList();
                }
                e.Handled = true;
            }
            catch (Exception exp)
            {
                // Failures go to the application's handler instead of escaping the click event.
                ClientApplication.Application.Instance.HandleException(exp);
            }
        }


        /// <summary>
        /// Displays the Saved Searches list
        /// </summary>
        /// <returns>The Saved Searches list instance</returns>
        private Controls.SavedSearches ShowSavedSearchesList()
        {
            ViewModels.ClientControlViewModel cControlVm = this.DataContext as ViewModels.ClientControlViewModel;
            Controls.SavedSearches ss = new Controls.SavedSearches(new ViewModels.ClientControlViewModel.SavedSearchExecutedDelegate(cControlVm.SavedSearchExecuted));
            // The add button lives inside the ContentPresenter's data template, so it has to be
            // found by name in the generated tree. If it is not found, the popup is created but
            // never opened.
            Button saveSearchButton = UIUtil.GetChild<Button>(SavedSearches, "SavedSearchesAddButton");
            if (saveSearchButton != null)
            {
                // A new popup is built on each call. The Closed handler is attached per instance
                // and removed again in SavedSearches_Closed.
                ss.Closed += new EventHandler(SavedSearches_Closed);
                ss.DataContext = cControlVm.ActiveProvider.SavedSearches;
                ss.Placement = PlacementMode.RelativePoint;
                ss.PlacementTarget = saveSearchButton;
                ss.HorizontalOffset = 0;
                // The popup is placed relative to the add button and shifted down by the button's
                // height, so it appears below the button.
                ss.VerticalOffset = saveSearchButton.ActualHeight;
                ss.StaysOpen = false;
                ss.IsOpen = true;
            }

            // The instance is returned even when it was not opened, so callers always get a
            // non-null object.
            return ss;
        }


        /// <summary>
        /// Event handler for the popup closed event
        /// </summary>
        /// <param name="sender">Popup</param>
        /// <param name="e">EventArgs</param>
        private void SavedSearches_Closed(object sender, EventArgs e)
        {
            Controls.SavedSearches ss = sender as Controls.SavedSearches;
            if (ss == null)
            {
                return;
            }

            // Unsubscribing lets the discarded popup instance drop its reference to this control.
            ss.Closed -= new EventHandler(SavedSearches_Closed);

            ToggleButton btn = UIUtil.GetChild<ToggleButton>(this.SavedSearches, "SavedSearchesButton");
            // If the pointer is over the toggle, the close was caused by clicking the toggle
            // itself. Its own Click will uncheck it, and unchecking here as well would let that
            // click check it again and reopen the list.
            if (btn != null && !btn.IsMouseOver)
            {
                btn.IsChecked = false;
            }
        }


        /// <summary>
        /// Event handler for the saved searches button
        /// </summary>
        /// <param name="sender">sender</param>
		/// <param name="e">RoutedEventArgs</param>
        private void SavedSearchesAddButton_Click(object sender, RoutedEventArgs e)
        {
            // The list is opened first so the add operation starts inside a visible popup.
            Controls.SavedSearches ss = ShowSavedSearchesList();
            ss.InitiateAddOperation();
        }


        /// <summary>
        /// Gets the view options toggle button.
        /// </summary>
        private ToggleButton ViewOptionsButton
        {
            get
            {
                // The toggle exists only once the template has been applied. The lookup is cached
                // when it succeeds and retried while it still returns null.
                if (m_viewOptionsButton == null)
                {
                    m_viewOptionsButton = UIUtil.GetChild<ToggleButton>(OptionsAreaContentPresenter, "ViewOptionsButton");
                }

                return m_viewOptionsButton;
            }
        }


        /// <summary>
        /// Event handler for the ViewOptions button
        /// </summary>
        /// <param name="sender">sender</param>
		/// <param name="e">RoutedEventArgs</param>
        private void ViewOptionsButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // This opens only on the transition to checked. Clicking again to uncheck falls
                // through, and StaysOpen = false closes the popup that is already showing.
                if (ViewOptionsButton.IsChecked == true && ViewOptionsButton.IsChecked.HasValue == true)
                {
                    Popup vo = new Controls.ViewOptionsPopup();
                    vo.DataContext = this.DataContext;
                    // The popup takes its height from the active provider's view options control,
                    // so each provider sizes its own options area.
                    vo.Height = vm.ActiveProvider.ViewOptionsControl.Height;
                    vo.Placement = PlacementMode.Relative;
                    vo.PlacementTarget = ViewOptionsButton;
                    vo.HorizontalOffset = 0;
                    vo.StaysOpen = false;
                    // Each open creates a new popup with its own Closed subscription.
                    vo.Closed += new EventHandler(vo_Closed);
                    vo.IsOpen = true;
                }

                e.Handled = true;
            }
            catch (Exception exp)
            {
                ClientApplication.Application.Instance.HandleException(exp);
            }
        }


        void vo_Closed(object sender, EventArgs e)
        {
            // This uses the same rule as SavedSearches_Closed: leave the toggle alone when the
            // click on it caused the close.
            if (!ViewOptionsButton.IsMouseOver)
            {
                ViewOptionsButton.IsChecked = false;
            }
        }
        #endregion

        #region HandleRequestExceptionMethods

        /// <summary>
        /// This method is invoked to display any exceptions in client control host.
        /// </summary>
        /// <param name="ex">Exception object</param>
        /// <param name="handlingCompleted">Completion handler</param>
        /// <returns>Returns a bool to indicate if the handling was successful or not.</returns>
        public bool DisplayException(Exception ex, Action handlingCompleted)
        {
            //store the handlingCompleted action
            this.m_handlingCompleted = handlingCompleted;

            //defer it to UI thread
            if (!this.Dispatcher.CheckAccess())
            {
                ShowErrorMessageDelegate showErrorMessage = new ShowErrorMessageDelegate(ShowErrorMessage);
                // Dispatcher.Invoke is synchronous, so the error state is set before this method
                // returns on a background thread as well.
                this.Dispatcher.Invoke(showErrorMessage, ClientUI.Resources.Resources.RequestExceptionTitle, ex);

                return true;
            }

            ShowErrorMessage(ClientUI.Resources.Resources.RequestExceptionTitle, ex);

            // The return value is always true; it does not report whether an error was actually
            // shown.
            return true;
        }

        /// <summary>
        /// Delegate to show error message to end user.
        /// </summary>
        /// <param name="title">String title</param>
        /// <param name="e">Exception object</param>
        private delegate void ShowErrorMessageDelegate(String title, Exception e);

        /// <summary>
        /// This method displays Error message in client control host.
        /// Its value added task is to invoke the handler after user's response.
        /// </summary>
        /// <param name="title">String title.</param>
        /// <param name="e">Exception object.</param>
        private void ShowErrorMessage(String title, Exception e)
        {
            // Without an active provider there is nowhere to show the error, so nothing is
            // displayed. The stored completion action then runs only if a later error is answered.
            if (vm != null && vm.ActiveProvider != null)
            {
                // The provider calls the given action once the user responds to the error prompt.
                vm.ActiveProvider.SetErrorState(true, e, new Action(this.EndExceptionNotificationAndHostCurrentProviderClientControl));
            }
        }

        /// <summary>
        /// This method is invoked by exception source to end the exception notification.
        /// It ensures the client control host restores its native state.
        /// The method is registered as a call back hander so it will be called when user responds the exception prompt.
        /// </summary>
        private void EndExceptionNotificationAndHostCurrentProviderClientControl()
        {
            try
            {
                // The caller's completion action runs before the provider leaves its error state.
                // If it throws, the error state is not cleared, and the exception goes to the
                // global handler.
                this.EndExceptionNotification();

                vm.ActiveProvider.SetErrorState(false, null, null);
            }
            catch (Exception e)
            {
                Client.Utilities.AppHelper.GlobalExceptionHandler(e);
            }
        }

        /// <summary>
        /// This method invokes the ExceptionHandlingCompleted action to end the exception notification.
        /// </summary>
        private void EndExceptionNotification()
        {
            if (m_handlingCompleted != null)
            {
                m_handlingCompleted();
            }
        }

        #endregion
        /// <summary>
        /// Clear the text box when it receives focus and the text is the current client default text
        /// </summary>
        private void SearchTextBox_GotFocus(object sender, RoutedEventArgs e)
        {
            // Focus clears the text only when it still equals the prompt string, so real search
            // text typed by the user survives a focus change.
            if (SearchTextBox.Text == vm.ActiveProvider.CurrentSearchScopePromptString)
            {
                ViewModels.ClientControlViewModel cControlVm = this.DataContext as ViewModels.ClientControlViewModel;
                cControlVm.ActiveProvider.ClearSearchText();
                // Setting FontStyle locally replaces the italic prompt binding while editing.
                // LostFocus restores the binding.
                SearchTextBox.FontStyle = FontStyles.Normal;
            }
        }

        private void SearchTextBox_LostFocus(object sender, RoutedEventArgs e)
        {
            // Restore the binding so the font style returns to italic if the text is the default text
            BindingOperations.SetBinding(SearchTextBox, Control.FontStyleProperty, _textBoxStyleBinding);
        }

        private void SearchTextBox_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            // make sure the suggestions are up to date and always shown when up or down is clicked
            if (e.Key == Key.Down || e.Key == Key.Up)
            {
                // While the popup is open, arrow keys belong to it. Marking the event handled,
                // when the popup takes the key, stops the caret from moving in the text box.
                if (m_suggestedSearchesPopup.IsOpen)
                {
                    // Allow the drop down to process the up / down action
                    e.Handled = m_suggestedSearchesPopup.HandleKeyboardNavigation(e.Key);
                    return;
                }

                // Re-generate the search suggestions
                ViewModels.ClientControlViewModel cControlVm = this.DataContext as ViewModels.ClientControlViewModel;
                // When the popup is closed, an arrow key rebuilds the suggestions from the current
                // text and opens the list if any exist.
                m_suggestedSearchesPopup.Width = SearchTextBox.ActualWidth + SearchClearCancelButton.ActualWidth + SearchButton.ActualWidth + SearchHistoryButton.ActualWidth;
                cControlVm.CurrentSearchText = SearchTextBox.Text;
                m_suggestedSearchesPopup.IsOpen = cControlVm.SuggestedSearchesPopupViewModel.HasSuggestedSearches;
            }
        }

    }

    #region IMultiValueConverter
    /// <summary>
    /// ProgressBarBrushConverter
    /// </summary>
    public class ProgressBarBrushConverter : IMultiValueConverter
    {
        /// <summary>
        /// Create the brush for the progress bar
        /// </summary>
        /// <param name="values">object[]</param>
        public object Convert(object[] values, System.Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            DrawingBrush db = null;

            // The XAML supplies five values in this order: brush, IsIndeterminate, width, height,
            // brush width. Any other shape yields no brush and so no background.
            if (null == values || 5 != values.Length)
            {
                return null;
            }

            if (values[0] is Brush == false)
            {
                return null;
            }

            Brush brushToUse = (Brush)values[0];
            // These direct casts assume the bindings delivered real bool and double values. An
            // unset value throws here.
            bool isIndeterminate = (bool)values[1];
            double width = (double)values[2];
            double height = (double)values[3];
            double brushWidth = (double)values[4];

            // ActualWidth and ActualHeight are 0 before the first layout pass. Returning null then
            // leaves the background empty instead of building a zero-sized brush.
            if (0d >= width || Double.IsInfinity(width) || Double.IsNaN(width))
            {
                return null;
            }

            if (0d >= height || Double.IsInfinity(height) || Double.IsNaN(height))
            {
                return null;
            }

            if (0d >= brushWidth || Double.IsInfinity(brushWidth) || Double.IsNaN(brushWidth))
            {
                return null;
            }

            // The brush needs to be at least as big as the progress bar
            db = new DrawingBrush();
            // Viewport and Viewbox match and Stretch is None, so drawing units map 1:1 to pixels
            // of the bar.
            db.Viewport = new Rect(0, 0, width, height);
            db.Viewbox = new Rect(0, 0, width, height);
            db.ViewportUnits = BrushMappingMode.Absolute;
            db.ViewboxUnits = BrushMappingMode.Absolute;
            db.TileMode = TileMode.None;
            db.Stretch = Stretch.None;

            DrawingGroup dg = new DrawingGroup();
            DrawingContext drawingContext = dg.Open();

            if (false != isIndeterminate)
            {
                // The moving block is half the brush width. The template passes ActualWidth as
                // both width and brush width, so a 200-pixel bar gets a 100-pixel block.
                double singleWidth = brushWidth / 2;

                // Draw one rectangle with the solid brush
                // before animating.
                drawingContext.DrawRectangle(
                    brushToUse,
                    null,
                    new Rect(0, 0, singleWidth, height)
                    );

                //Create a DoubleAnimation to animate
                //the X of the TranslateTransform.
                double totalTime = 3000;
                DoubleAnimation translateAnimation =
                new DoubleAnimation();
                translateAnimation.Duration = new Duration(TimeSpan.FromMilliseconds(totalTime));
                translateAnimation.RepeatBehavior = RepeatBehavior.Forever;
                // The block moves from -singleWidth to brushWidth. For a 200-pixel bar that is
                // -100 to 200 over 3 seconds, so the block starts fully off the left edge and ends
                // fully past the right edge before repeating.
                translateAnimation.From = -singleWidth;
                translateAnimation.To = brushWidth;

                // Animate the rectangle to the left.
                TranslateTransform translateTransform =
                    new TranslateTransform();
                // The animation runs on the brush transform, not on the drawing. Every input
                // change, such as a resize, builds a new brush with a new animation.
                translateTransform.BeginAnimation(
                    TranslateTransform.XProperty,
                    translateAnimation);
                db.Transform = translateTransform;
            }
            else
            {
                // In determinate mode the brush fills the whole bar with a static rectangle.
                drawingContext.DrawRectangle(
                    brushToUse,
                    null,
                    new Rect(0, 0, width, height)
                    );
            }

            // The drawing content is committed only on Close, so Close has to come before the
            // group is used as the brush's drawing.
            drawingContext.Close();
            db.Drawing = dg;

            return db;
        }

        /// <summary>
        /// IMultiValueConverter.ConvertBack
        /// </summary>
        public object[] ConvertBack(object value, System.Type[] targetTypes, object parameter, System.Globalization.CultureInfo culture)
        {
            return null;
        }
    }

    /// <summary>
    ///  converter to determine whether the leading arrow should be visible
    /// </summary>
    public class BreadCrumbLeadingArrowVisibilityConverter : IValueConverter
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public BreadCrumbLeadingArrowVisibilityConverter()
        {
            // The provider framework is resolved once per converter instance, when the XAML
            // resource is created.
            _pf = Client.ClientFramework.Core.Services.RuntimeServiceManager.Instance.GetService<Client.ClientFramework.Core.ServiceInterfaces.IProviderFramework>();
        }

        /// <summary>
        /// determines the visibility of the leading arrow from the breadcrumb's position
        /// </summary>
        /// <param name="value">object</param>
        /// <param name="targetType">Type</param>
        /// <param name="parameter">object[]</param>
        /// <param name="culture">CultureInfo</param>
        /// <returns>Whether or not the arrow at the start of each breadcrumb should be visible</returns>
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            Visibility result = Visibility.Visible;

            IBreadcrumb breadcrumb = value as IBreadcrumb;

            if (breadcrumb == null)
            {
                return result;
            }
            if (_pf == null)
            {
                return result;
            }

            // The position comes from the framework's active provider, not from the item's own
            // list. A breadcrumb missing from that list gives -1 and keeps its arrow.
            int pos = _pf.ActiveProvider.Provider.Breadcrumbs.IndexOf(breadcrumb);

            // since the arrow is defined at index 0 only arrows not at index 0 should be visible
            result = pos == 0 ? Visibility.Collapsed : Visibility.Visible;

            return result;
        }

        /// <summary>
        /// not implemented
        /// </summary>
        /// <param name="value">object</param>
        /// <param name="targetType">Type</param>
        /// <param name="parameter">object</param>
        /// <param name="culture">CultureInfo</param>
        /// <returns>null</returns>
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return null;
        }

        private Client.ClientFramework.Core.ServiceInterfaces.IProviderFramework _pf;

    }

    /// <summary>
    /// Convert the search text and provider default text to the correct font style
    /// </summary>
    public class SearchTextBoxFontStyleConverter : IMultiValueConverter
    {
        /// <summary>
        /// Convert the values to the desired tex font style.
        /// </summary>
        /// <param name="values">Array of objects</param>
        /// <param name="targetType">System.Type</param>
        /// <param name="parameter">System.Object</param>
        /// <param name="culture">System.Globalization.CultureInfo</param>
        /// <returns>Font Style</returns>
        public object Convert(object[] values, System.Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (null == values || values.Length != 2)
            {
                // The binding must supply exactly the text and the prompt string. Anything else
                // throws rather than picking a style.
                throw new ArgumentException("values");
            }

            // Both values are converted with ToString, so a null in either position throws. Empty
            // text, or text equal to the prompt, is shown italic; for example a prompt of "Search"
            // typed exactly as "Search" stays italic.
            if (!String.IsNullOrEmpty(values[0].ToString()) && 
                 String.Compare(values[0].ToString(), values[1].ToString()) != 0)
            {
                return FontStyles.Normal;
            }

            return FontStyles.Italic;
        }

        /// <summary>
        /// IMultiValueConverter.ConvertBack
        /// </summary>
        public object[] ConvertBack(object value, System.Type[] targetTypes, object parameter, System.Globalization.CultureInfo culture)
        {
            return null;
        }
    }
    #endregion

    #region Commands

    /// <summary>
    /// Commands for MainWindow
    /// </summary>
    class Commands
    {
        /// <summary>
        /// A RoutedCommand for UpCommand
        /// </summary>
        public static RoutedUICommand UpCommand =
            new RoutedUICommand(
                            "Up a level",
                            "UpCommand",
                            typeof(ClientControl),
                            new InputGestureCollection(
                                    new InputGesture[]
                                    {
                                        new KeyGesture( Key.Up, ModifierKeys.Alt )
                                    }
                             )
                            );


        /// <summary>
        /// A RoutedCommand for BackCommand
        /// </summary>
        public static RoutedUICommand BackCommand =
            new RoutedUICommand(
                            "BackCommand",
                            "BackCommand",
                            typeof(ClientControl),
                            new InputGestureCollection(
                                    new InputGesture[]
                                    {
                                        new KeyGesture( Key.Back ),
                                        new KeyGesture( Key.Left, ModifierKeys.Alt ),
                                        new ExtendedMouseGesture( MouseButton.XButton1)
                                    }
                             )
                            );
    }
    #endregion

    #region ExtendedMouseGesture

    /// <summary>
    /// Extention to Mouse Gesture.
    /// MouseGesture supports only the standard Left, Right, and Middle buttons.
    /// Ref: http://msdn.microsoft.com/en-us/library/system.windows.input.mousebutton.aspx
    /// This class extends the Mouse Gesture by adding support for support for the XBUTTON1 and XBUTTON2 buttons.
    /// </summary>
    class ExtendedMouseGesture : MouseGesture
    {
        // The mouse button as an MouseButton enumeration.
        private readonly MouseButton m_mouseButton;

        /// <summary>
        /// Constructor - instantiation of the class
        /// </summary>
        /// <param name="mouseButton">MouseButton</param>
        internal ExtendedMouseGesture(MouseButton mouseButton)
        {
            m_mouseButton = mouseButton;
        }

        /// <summary>
        /// provides an accessible indication of the click state of the mouse buttons
        /// </summary>
        /// <param name="targetElement">object</param>
        /// <param name="inputEventArgs">InputEventArgs</param>
        /// <returns>true if the click state matches the one to be considered for extended mouse gesture, else false</returns>
        public override bool Matches(object targetElement, InputEventArgs inputEventArgs)
        {
            // Only mouse input can match. Keyboard or stylus events are rejected before the button
            // state is checked.
            MouseDevice device = inputEventArgs.Device as MouseDevice;
            if (null != device)
            {
                // Matching goes by button state, not by which button raised the event. Any mouse
                // event that arrives while the X button is held counts as a match, and buttons
                // other than XButton1 and XButton2 never match.
                switch (m_mouseButton)
                {
                    case MouseButton.XButton1:
                        if (device.XButton1 == MouseButtonState.Pressed)
                        {
                            return true;
                        }
                        break;

                    case MouseButton.XButton2:
                        if (device.XButton2 == MouseButtonState.Pressed)
                        {
                            return true;
                        }
                        break;
                }
            }

            return false;
        }
    }
    #endregion

    #region IMultiConverter
    /// <summary>
    /// Convert the search text to the clear button visibility
    /// </summary>
    public class ClearCancelButtonVisibilityConverter : IMultiValueConverter
    {
        /// <summary>
        /// Convert the values to the desired result
        /// </summary>
        /// <param name="values">Array of objects</param>
        /// <param name="targetType">Type</param>
        /// <param name="parameter">System.Object</param>
        /// <param name="culture">System.Globalization.CultureInfo</param>
        /// <returns>Visibility of the clear button</returns>
        public object Convert(object[] values, System.Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            try
            {
                // A null value makes ToString throw, and the catch then shows the button.
                string search = values[0].ToString();
                string providerDefault = values[1].ToString();

                // String.Compare is case-sensitive and culture-aware. The button is hidden only
                // when the text equals the prompt exactly, so empty text against a non-empty
                // prompt still shows it.
                if (String.Compare(search, providerDefault) != 0)
                {
                    return Visibility.Visible;
                }
                else
                {
                    return Visibility.Collapsed;
                }
            }
            catch
            {
                // On any failure the button is shown, so the user can still clear the search.
                return Visibility.Visible;
            }
        }

        /// <summary>
        /// IMultiValueConverter.ConvertBack
        /// </summary>
        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
    #endregion
}
