/*
 * Hosts the add-file-type wizard in a navigation window. The constructor builds the view model
 * from the client content, binds it as DataContext and navigates to it. When the view model raises
 * WizardReturn, the dialog result becomes true only for Finished. Escape closes the window without
 * setting a result.
 */
using System.Windows;
using System.Windows.Input;
using System.Windows.Navigation;
using Connect.Client.ContentServiceClient.ViewModels;
using Connect.Client.Service;

namespace Connect.Client.ContentServiceClient.Windows
{
    /// <summary>
    /// Interaction logic for AddFileType Wizard.
    /// </summary>
    public partial class AddFileTypeWizard : NavigationWindow
    {
        /// <summary>
        /// Creates a new instance of the class.
        /// </summary>
        public AddFileTypeWizard(ClientContent clientContent)
        {
            InitializeComponent();

            this.WizardViewModel = new AddFileTypeViewModel(clientContent);
            
            this.DataContext = this.WizardViewModel;

            this.WizardViewModel.WizardReturn += AddFileTypeWizard_WizardReturn;

            this.Navigate(this.WizardViewModel);
        }

        private void AddFileTypeWizard_WizardReturn(object sender, WizardReturnEventArgs e)
        {
            // Keeps the view model returned by the wizard pages on the WizardViewModel property.
            this.WizardViewModel = e.WizardViewModel;
            // The result is set only once, and setting it closes a window shown with ShowDialog.
            if (!this.DialogResult.HasValue)
            {
                this.DialogResult = e.WizardResult == WizardResult.Finished;
            }
        }

        /// <summary>
        /// The view model for this wizard.
        /// </summary>
        public AddFileTypeViewModel WizardViewModel { get; set; }

        private void NavigationWindow_Loaded(object sender, RoutedEventArgs e)
        {
            Utilities.WindowHelper.DisableMaximize(this);
            Utilities.WindowHelper.DisableMinimize(this);
        }

        private void NavigationWindow_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Escape)
            {
                // Handled stops the key from reaching the pages. Closing without a result makes
                // ShowDialog report no success.
                e.Handled = true;
                this.Close();
            }
        }
    }
}
