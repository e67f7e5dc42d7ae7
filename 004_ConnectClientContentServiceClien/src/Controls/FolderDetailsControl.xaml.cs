using System;
using System.Windows;
using Connect.Client.ContentServiceClient.Currencies;
using Connect.Client.ContentServiceClient.ViewModels;

namespace Connect.Client.ContentServiceClient.Controls
{
    /// <summary>
    /// Edits a watched folder (a new one or one of the list): its network path, description and
    /// mapping. Its data context is the ManagedLocation edited.
    /// </summary>
    public partial class FolderDetailsControl : Window
    {
        private bool m_newFolder;

        public FolderDetailsControl(bool newFolder)
        {
            m_newFolder = newFolder;
            InitializeComponent();
        }

        /// <summary>Set when the dialog ended because of a failure.</summary>
        public Exception ResultException { get; private set; }

        public void Select(AdminControlViewModel viewModel, object selected)
        {
            DataContext = selected as ManagedLocation;
        }

        private void OKButton_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = true;
        }
    }
}
