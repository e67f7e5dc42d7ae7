using System.Windows.Controls;
using Connect.Client.ContentServiceClient.ViewModels;

namespace Connect.Client.ContentServiceClient.Controls
{
    /// <summary>
    /// The file types the content source indexes, with their extractors; adding one opens the
    /// add-file-type wizard. It reads the content source of the administration around it.
    /// </summary>
    public partial class IndexingOptions : UserControl
    {
        private IndexingOptionsViewModel m_viewModel;

        public IndexingOptions()
        {
            InitializeComponent();
            m_viewModel = new IndexingOptionsViewModel(this);
            IndexingOptionsPanel.DataContext = m_viewModel;
            Loaded += (s, e) =>
            {
                AdminControlViewModel admin = DataContext as AdminControlViewModel;
                if (admin != null)
                    m_viewModel.Initialize(admin.NetworkName, admin.IsLocal);
            };
        }
    }
}
