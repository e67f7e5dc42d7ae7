/*
 * Drives the second step of an add-file-type wizard hosted in WPF page navigation, sharing the
 * view model passed in by the caller. When the page loads it asks the view model for extractors
 * and navigates back, after reporting an error, if none load or loading throws. OK and Cancel end
 * the page function with Finished or Canceled for the calling page. Every way back goes through
 * GoBack, which restores the dialog title first.
 */
using System;
using System.Windows;
using System.Windows.Navigation;

using Connect.Client.ContentServiceClient.Resources;
using Connect.Client.ContentServiceClient.ViewModels;
using Connect.Client.Utilities;

namespace Connect.Client.ContentServiceClient.Controls
{
    /// <summary>
    /// Interaction logic for AddFileTypeWizardPage2.xaml
    /// </summary>
    public partial class AddFileTypeWizardPage2 : PageFunction<WizardResult>
    {
        public AddFileTypeWizardPage2(AddFileTypeViewModel viewModel)
        {
            this.InitializeComponent();
            // Loaded and GoBack cast DataContext back to AddFileTypeViewModel, so it must stay
            // that type.
            this.DataContext = viewModel;
        }

        private void BackButton_Click(object sender, RoutedEventArgs e)
        {
            this.GoBack();
        }

        private void OKButton_Click(object sender, RoutedEventArgs e)
        {
            // OnReturn ends this page function and hands the result to the page that started it.
            this.OnReturn(new ReturnEventArgs<WizardResult>(WizardResult.Finished));
        }

        private void CancelButton_Click(object sender, RoutedEventArgs e)
        {
            this.OnReturn(new ReturnEventArgs<WizardResult>(WizardResult.Canceled));
        }

        private void PageFunction_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                var viewModel = this.DataContext as AddFileTypeViewModel;
                viewModel.LoadExtractors();
                // With no extractors the extension cannot be handled, so the page leaves instead
                // of showing an empty choice.
                if (viewModel.Extractors.Count == 0)
                {
                    MessageBox.Show(global::Connect.Client.ContentServiceClient.Resources.Resources.NoRegisteredExtractorForExtensionMessage, 
                        global::Connect.Client.ContentServiceClient.Resources.Resources.AddFileTypeWizardTitle,
                         MessageBoxButton.OK, MessageBoxImage.Error);
                    this.GoBack();
                }
            }
            catch (Exception ex)
            {
                // Failures go to the app-wide handler, then the user is sent back rather than left
                // on a half-loaded page.
                AppHelper.GlobalExceptionHandler(ex);
                this.GoBack();
            }
        }

        private void GoBack()
        {
            var viewModel = this.DataContext as AddFileTypeViewModel;
            // The title is reset before navigating so the earlier page shows the wizard title
            // again.
            viewModel.DialogTitle = global::Connect.Client.ContentServiceClient.Resources.Resources.AddFileTypeWizardTitle;
            this.NavigationService.GoBack();
        }
    }
}
