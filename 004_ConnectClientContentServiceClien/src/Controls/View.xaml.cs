using System.ComponentModel;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using Connect.Client.ContentServiceClient.Currencies;
using Connect.Client.ContentServiceClient.ViewModels;
using Connect.Client.ClientContract;
using Connect.Client.ProviderFramework.Currency.FrameworkInterfaces;

namespace Connect.Client.ContentServiceClient.Controls
{
    /// <summary>
    /// The view of the search hits, in thumbnail or detail form (ViewName). Its data context is
    /// the HomeViewModel.
    /// </summary>
    public partial class View : UserControl, IClientView
    {
        public View(IContentExplorerProviderApplication app)
        {
            InitializeComponent();
            DataContextChanged += (sender, e) =>
            {
                var model = e.NewValue as HomeViewModel;
                if (model == null)
                    return;
                model.PropertyChanged += (o, args) => { if (args.PropertyName == "GroupByDescription") ShowGroups(model); };
                ShowGroups(model);
            };
        }

        /// <summary>The hits in groups (GroupByName), in their groups' order, while a Group By is chosen.</summary>
        private static void ShowGroups(HomeViewModel model)
        {
            ICollectionView hits = CollectionViewSource.GetDefaultView(model.SearchHits);
            hits.GroupDescriptions.Clear();
            hits.SortDescriptions.Clear();
            if (string.IsNullOrEmpty(model.GroupByDescription.PropertyName))
                return;
            hits.SortDescriptions.Add(new SortDescription("GroupBySortOrder", ListSortDirection.Ascending));
            hits.GroupDescriptions.Add(new PropertyGroupDescription(SearchHit.GroupByNamePropertyName));
        }

        /// <summary>A double click on a hit runs its default command (explore for a folder or a block).</summary>
        private void SearchHit_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            ((HomeViewModel)DataContext).RunDefaultCommand((SearchHit)((ListViewItem)sender).DataContext);
        }

        /// <summary>"Home.ThumbnailView" or "Home.DetailView".</summary>
        public string ViewName { get; set; }

        public ViewSupportedViewOptions SupportedViewOptions
        {
            get
            {
                // The group-by names are those the provider converts the view model's to.
                GroupByOption[] groupBy =
                {
                    new GroupByOption { Name = "bytype", DisplayName = "Type" },
                    new GroupByOption { Name = "byname", DisplayName = "Name" },
                    new GroupByOption { Name = "bydate", DisplayName = "Date created" },
                    new GroupByOption { Name = "bymoddate", DisplayName = "Date modified" },
                };
                return new ViewSupportedViewOptions(true, new[] { ViewIdentifierEnum.ThumbnailView, ViewIdentifierEnum.DetailView }, groupBy, true, ViewName == "Home.DetailView", null);
            }
        }
    }
}
