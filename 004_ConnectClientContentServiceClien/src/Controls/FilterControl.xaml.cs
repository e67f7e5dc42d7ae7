using System.Windows.Controls;
using Connect.Client.ContentServiceClient.ViewModels;

namespace Connect.Client.ContentServiceClient.Controls
{
    /// <summary>
    /// The filters of the provider: the entity classes and subclasses to show and the date range.
    /// It edits the filters' not yet persisted values; applying the changes persists them.
    /// </summary>
    public partial class FilterControl : UserControl
    {
        internal FilterControl(FiltersViewModel viewModel)
        {
            InitializeComponent();
            DataContext = viewModel;
            // Shown, it edits the applied filters; made only to apply or reset them, it changes nothing.
            Loaded += (sender, e) => viewModel.PrepUncommittedFilterSettings();
        }
    }
}
