/*
 * The first page of the add-file-type wizard collects the extension. The Next button checks
 * whether the extension is already indexed and strips a leading dot. It then titles the dialog and
 * navigates to page two. Page two's return value is forwarded as this page's own result, and
 * Cancel returns Canceled.
 */
using System;
using System.Windows;
using System.Windows.Navigation;

using Connect.Client.ContentServiceClient.ViewModels;

namespace Connect.Client.ContentServiceClient.Controls
{
    /// <summary>
    /// Interaction logic for AddFileTypeWizardPage1.xaml
    /// </summary>
    public partial class AddFileTypeWizardPage1 : PageFunction<WizardResult>
    {
        public AddFileTypeWizardPage1(AddFileTypeViewModel viewModel)
        {
            InitializeComponent();
            DataContext = viewModel;
        }

        /// <summary>
        /// Errors from the check or from navigation go to the global exception handler instead of
        /// escaping the click handler.
        /// </summary>
        private void NextButton_Click(object sender, RoutedEventArgs e)
        {
            var viewModel = DataContext as AddFileTypeViewModel;
            // The text is copied into the view model before the check, so the check sees the raw
            // input.
            viewModel.Extension = ExtensionTextBox.Text;
            try
            {
                bool? isExtensionAlreadyIndexed = viewModel.IsExtensionAlreadyIndexed();
                // A null answer aborts quietly and keeps the user on this page.
                if (isExtensionAlreadyIndexed == null)
                    return;

                if (isExtensionAlreadyIndexed.Value)
                {
                    MessageBox.Show(Connect.Client.ContentServiceClient.Resources.Resources.ExtensionAlreadyIndexedMessage,
                                    Connect.Client.ContentServiceClient.Resources.Resources.AddFileTypeWizardTitle,
                                    MessageBoxButton.OK,
                                    MessageBoxImage.Error);
                    return;
                }

                // For example, ".dwg" becomes "dwg", which yields a title of the wizard title plus
                // " - dwg".
                if (viewModel.Extension[0] == '.')
                    viewModel.Extension = viewModel.Extension.Substring(1);

                viewModel.DialogTitle = 
                    Connect.Client.ContentServiceClient.Resources.Resources.AddFileTypeWizardTitle + " - " +
                    viewModel.Extension;

                var page2 = new AddFileTypeWizardPage2(viewModel);
                // Subscribing before navigating ensures that page two's result bubbles up through
                // this page.
                page2.Return += new ReturnEventHandler<WizardResult>(WizardPage1_Return);
                NavigationService.Navigate(page2);
            }
            catch (Exception ex)
            {
                Utilities.AppHelper.GlobalExceptionHandler(ex);
            }
        }

        private void WizardPage1_Return(object sender, System.Windows.Navigation.ReturnEventArgs<WizardResult> e)
        {
            this.OnReturn(e);
        }


        private void CancelButton_Click(object sender, RoutedEventArgs e)
        {
            this.OnReturn(new ReturnEventArgs<WizardResult>(WizardResult.Canceled));
        }
    }
}
