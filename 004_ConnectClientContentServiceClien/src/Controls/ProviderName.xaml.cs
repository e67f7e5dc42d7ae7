using System.Windows;
using Connect.Client.ContentServiceClient.ViewModels;

namespace Connect.Client.ContentServiceClient.Controls
{
    /// <summary>
    /// Asks for the display name of the content source.
    /// </summary>
    public partial class ProviderName : Window
    {
        public ProviderName(AdminControlViewModel viewModel)
        {
            DataContext = viewModel;
            InitializeComponent();
        }

        private void OKButton_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = true;
        }
    }
}
