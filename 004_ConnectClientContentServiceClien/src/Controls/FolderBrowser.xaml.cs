using System.Windows;
using Connect.Client.ContentServiceClient.ViewModels;

namespace Connect.Client.ContentServiceClient.Controls
{
    /// <summary>
    /// Picks a folder to watch from the folders of this machine; its data context is a
    /// FolderViewModel, loaded when the window is.
    /// </summary>
    public partial class FolderBrowser : Window
    {
        public FolderBrowser()
        {
            InitializeComponent();
            Loaded += (s, e) => ((FolderViewModel)DataContext).Load();
        }

        /// <summary>The path of the folder chosen.</summary>
        public string SelectedFolder { get; private set; }

        private void OKButton_Click(object sender, RoutedEventArgs e)
        {
            BrowseFolder folder = FolderTree.SelectedItem as BrowseFolder;
            if (folder == null)
                return;
            SelectedFolder = folder.Location;
            DialogResult = true;
        }
    }
}
