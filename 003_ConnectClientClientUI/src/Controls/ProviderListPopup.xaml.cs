using System.Windows;
using System.Windows.Media;
using Connect.Client.ClientUI.ViewModels;
using Connect.Client.ClientUI.Windows;

namespace Connect.Client.ClientUI.Controls
{
    /// <summary>
    /// The list of providers under the client control's provider button: a click makes a provider
    /// the active one, "Content sources..." opens their administration.
    /// </summary>
    internal partial class ProviderListPopup
    {
        internal ProviderListPopup()
        {
            InitializeComponent();
        }

        private ClientControlViewModel ViewModel
        {
            get { return (ClientControlViewModel)DataContext; }
        }

        private void ProviderButton_Click(object sender, RoutedEventArgs e)
        {
            IsOpen = false;
            ViewModel.ActiveProvider = (ProviderViewModel)((FrameworkElement)sender).Tag;
        }

        /// <summary>
        /// The command takes the client control, whose window owns the administration window.
        /// </summary>
        private void ConfigureButton_Click(object sender, RoutedEventArgs e)
        {
            IsOpen = false;
            DependencyObject element = PlacementTarget;
            while (element != null && !(element is ClientControl))
                element = VisualTreeHelper.GetParent(element);
            ViewModel.ConfigureProvidersCommand.Execute(element);
        }
    }
}
