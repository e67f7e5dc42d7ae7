namespace Connect.Client.ClientContract.Controls
{
    using System.Windows;
    using System.Windows.Controls;
    using Connect.Client.Utilities;

    /// <summary>
    /// Interaction logic for PageNavigator.xaml
    /// </summary>
    public partial class PageNavigator : UserControl
    {
        #region Constructor

        public PageNavigator()
        {
            this.InitializeComponent();
        }
        #endregion

        #region Properties

        /// <summary>
        /// Gets the PageNavigator view model accessor.
        /// </summary>
        public ViewModels.PageNavigator PageNavigatorViewModel
        {
            // Returns null when DataContext is not a ViewModels.PageNavigator.
            get
            {
                return this.DataContext as ViewModels.PageNavigator;
            }
        }
        #endregion

        #region Event handlers

        /// <summary>
        /// Handles the Click event of the PreviousButton control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="RoutedEventArgs"/> instance containing the event data.</param>
        private void PreviousButton_Click(object sender, RoutedEventArgs e)
        {
            // Errors from the view model, including a null view model, go to the global handler. A
            // failed page change therefore does not escape the click event.
            try
            {
                this.PageNavigatorViewModel.GotoPreviousPage();
            }
            catch (System.Exception ex)
            {
                AppHelper.GlobalExceptionHandler(ex);
            }
        }

        /// <summary>
        /// Handles the Click event of the NextButton control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="RoutedEventArgs"/> instance containing the event data.</param>
        private void NextButton_Click(object sender, RoutedEventArgs e)
        {
            // Handled the same way as the previous button. Any error goes to the global handler.
            try
            {
                this.PageNavigatorViewModel.GotoNextPage();
            }
            catch (System.Exception ex)
            {
                AppHelper.GlobalExceptionHandler(ex);
            }
        }
        #endregion
    }
}
