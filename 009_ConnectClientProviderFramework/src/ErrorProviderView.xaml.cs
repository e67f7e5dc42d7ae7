/*
 * Shows a provider's failure state as a user control that holds an optional retry callback and the
 * list of exceptions behind the failure. List box items act as buttons: selecting the item named
 * RetryButton runs the callback, and selecting ViewDetailsButton shows every error message with
 * its chain of inner exceptions. A retry that returns false shows the same details dialog.
 */
namespace Connect.Client.ProviderFramework
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Windows;
    using System.Windows.Controls;

    /// <summary>
    /// Interaction logic for ErrorProviderView.xaml
    /// </summary>
    public partial class ErrorProviderView : UserControl
    {
        private Func<bool> m_retryHandler;
        private List<Exception> _errors;

        public ErrorProviderView(Func<bool> d, List<Exception> errors)
        {
            InitializeComponent();

            m_retryHandler = d;
            _errors = errors;
        }

        private void ConfigureUI()
        {
            // Hides the retry item when no callback was supplied, since selecting it would then do
            // nothing.
            RetryButton.Visibility = (m_retryHandler == null) ? Visibility.Collapsed : Visibility.Visible;
        }

        /// <summary>
        /// Selection works as a click: the handler dispatches on the selected item's Name and then
        /// clears the selection, so the same item can be chosen again.
        /// </summary>
        private void ListBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            ListBoxItem item = (sender as ListBox).SelectedItem as ListBoxItem;
            // Null when the selection has been cleared, including by the reset at the end of this
            // handler, which raises the event again with no item.
            if (item == null)
            {
                return;
            }

            // Items with any other name do nothing except have their selection cleared.
            switch (item.Name)
            {
                case "RetryButton":
                    RetryButton_Click();
                    break;

                case "ViewDetailsButton":
                    ViewDetailsButton_Click();
                    break;
            }

            (sender as ListBox).SelectedItem = null;
        }
        private void ViewDetailsButton_Click()
        {
            MessageBox.Show(BuildErrorMessage(), Connect.Client.ProviderFramework.Resources.ErrorDetailsTitle, MessageBoxButton.OK, MessageBoxImage.Asterisk);
        }

        private void RetryButton_Click()
        {
           
            if (m_retryHandler != null)
            {
                try
                {
                    this.Cursor = System.Windows.Input.Cursors.Wait;

                    // A false result means the retry failed, so the details dialog shows the same
                    // error list that was passed to the constructor.
                    if (!m_retryHandler())
                    {
                        MessageBox.Show(BuildErrorMessage(), Connect.Client.ProviderFramework.Resources.ErrorDetailsTitle, MessageBoxButton.OK, MessageBoxImage.Asterisk);
                    }
                }
                catch (Exception ex)
                {
                    // An exception thrown by the handler is only traced, with no dialog shown to
                    // the user.
                    Trace.WriteLine(ex.Message);
                }
                finally
                {
                    // Runs even when the handler throws, so the wait cursor is always reset.
                    this.Cursor = System.Windows.Input.Cursors.Arrow;
                }
            }
        }

        /// <summary>
        /// Example: for two exceptions, the first wrapping an inner one, the result is the first
        /// message, the inner message, a line of underscores and a blank line, then the second
        /// message, each followed by a newline. An empty list gives an empty string.
        /// </summary>
        private string BuildErrorMessage()
        {
            string errorMessage = string.Empty;
            int errornum = 0;
            foreach (Exception ex in _errors)
            {
                // The separator goes only between entries, never before the first one.
                if (errornum > 0)
                {
                    errorMessage += "____________________" + Environment.NewLine + Environment.NewLine;
                }
                Exception exc = ex;
                while (exc != null)
                {
                    errorMessage += exc.Message + Environment.NewLine;
                    exc = exc.InnerException;
                }
                errornum++;
            }
            return errorMessage;
        }


   }
}
