/*
 * Tests client-contract helpers. SearchHistory is tested for back and forward navigation, and
 * ObservableCollectionEx for change notices held back under a lock. ViewOptionsViewModel is tested
 * for writing a view's default settings into an IViewOptions double, and a ListViewCustomComparer
 * subclass for sorting rows by several columns. Two UI utilities are checked too: file size text
 * and download progress. Every test builds its own objects, except DownloadProgress, which is a
 * shared instance.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Connect.Client.ClientContract;
using Connect.Client.ClientContract.Helpers;
using Connect.Client.ClientContract.ViewModels;
using Connect.Client.ProviderFramework.Currency.Interfaces;
using Connect.Client.ProviderFramework.Currency.Objects;
using Connect.Client.Utilities;
using Xunit;

namespace Tests.ContentExplorer
{
    public class SearchHistoryTests
    {
        /// <summary>
        /// Each crumb string is used for all three string arguments of a Breadcrumb, with null for
        /// the fourth.
        /// </summary>
        static SearchHistoryItem Item(string search, params string[] crumbs)
        {
            return new SearchHistoryItem
            {
                SearchString = search,
                Breadcrumb = crumbs.Select(c => (IBreadcrumb)new Breadcrumb(c, c, c, null)).ToList()
            };
        }

        [Fact]
        public void GoesBackAndForwardThroughTheSearches()
        {
            var history = new SearchHistory();
            Assert.False(history.CanGoBack);
            Assert.False(history.CanGoForward);

            history.Add(Item("walls"));
            history.Add(Item("doors", "Projects"));
            history.Add(Item("windows", "Projects", "Tower"));
            // Add moves Current to the newest entry.
            Assert.Equal("windows", history.Current.SearchString);
            Assert.True(history.CanGoBack);
            Assert.False(history.CanGoForward);

            history.GoBack();
            history.GoBack();
            Assert.Equal("walls", history.Current.SearchString);
            // At the first entry there is nothing behind it.
            Assert.False(history.CanGoBack);
            Assert.True(history.CanGoForward);

            history.GoForward();
            Assert.Equal("doors", history.Current.SearchString);
            // The entry kept its single breadcrumb, whose ShortName is the crumb text.
            Assert.Equal("Projects", history.Current.Breadcrumb.Single().ShortName);
        }

        [Fact]
        public void ASearchAfterGoingBackDropsTheForwardOnes()
        {
            var history = new SearchHistory();
            history.Add(Item("walls"));
            history.Add(Item("doors"));
            history.Add(Item("windows"));
            history.GoBack();
            history.GoBack();

            // Adding while back at "walls" drops "doors" and "windows", so the history becomes
            // walls then roofs.
            history.Add(Item("roofs"));
            Assert.Equal("roofs", history.Current.SearchString);
            Assert.False(history.CanGoForward);
            history.GoBack();
            Assert.Equal("walls", history.Current.SearchString);
            Assert.False(history.CanGoBack);
        }

        [Fact]
        public void TheSameSearchInTheSamePlaceIsKeptOnce()
        {
            var history = new SearchHistory();
            history.Add(Item("walls", "Projects"));
            // The same search string with the same breadcrumb is not added again, so there is
            // still one entry; a different breadcrumb counts as a new place.
            history.Add(Item("walls", "Projects"));
            Assert.False(history.CanGoBack);

            history.Add(Item("walls", "Archive"));
            Assert.True(history.CanGoBack);

            // Clear leaves nothing to move to in either direction.
            history.Clear();
            Assert.False(history.CanGoBack);
            Assert.False(history.CanGoForward);
        }
    }

    public class ObservableCollectionExTests
    {
        /// <summary>
        /// Records the name of each CollectionChanged action in the order raised.
        /// </summary>
        static List<string> Listen(ObservableCollectionEx<string> collection)
        {
            var actions = new List<string>();
            collection.CollectionChanged += (sender, e) => actions.Add(e.Action.ToString());
            return actions;
        }

        [Fact]
        public void ChangesUnderALockComeOutAsOneReset()
        {
            var collection = new ObservableCollectionEx<string>(new[] { "a" });
            var actions = Listen(collection);

            // While the lock is held, no event is raised. Disposing it raises one Reset for all
            // three changes, with the contents already final.
            using (collection.CreateOnCollectionChangedLock())
            {
                collection.Add("b");
                collection.Add("c");
                collection.Remove("a");
                Assert.Empty(actions);
            }

            Assert.Equal(new[] { "Reset" }, actions);
            Assert.Equal(new[] { "b", "c" }, collection);
        }

        [Fact]
        public void NestedLocksReportOnceTheLastIsReleased()
        {
            var collection = new ObservableCollectionEx<string>();
            var actions = Listen(collection);

            // The manual lock and the disposable lock nest. Releasing the inner one leaves the
            // outer held, so the Reset waits for UnlockOnCollectionChanged.
            collection.LockOnCollectionChanged();
            using (collection.CreateOnCollectionChangedLock())
                collection.Add("a");
            Assert.Empty(actions);

            collection.UnlockOnCollectionChanged();
            Assert.Equal(new[] { "Reset" }, actions);
        }

        [Fact]
        public void ALockWithoutChangesReportsNothing()
        {
            var collection = new ObservableCollectionEx<string>();
            var actions = Listen(collection);

            using (collection.CreateOnCollectionChangedLock())
            {
            }
            // A lock with no changes raises nothing on release, and Clear on the empty collection
            // raises nothing either.
            collection.Clear();
            Assert.Empty(actions);
        }

        [Fact]
        public void UnlockedChangesAreReportedOneByOne()
        {
            var collection = new ObservableCollectionEx<string>();
            var actions = Listen(collection);

            collection.Add("a");
            // ReplaceItem returns true and raises Replace when the old item is present. It returns
            // false and raises nothing when it isn't; Clear then raises Reset.
            Assert.True(collection.ReplaceItem("a", "b"));
            Assert.False(collection.ReplaceItem("x", "y"));
            collection.Clear();

            Assert.Equal(new[] { "Add", "Replace", "Reset" }, actions);
        }
    }

    /// <summary>A provider's view options as the view-options view model changes them.</summary>
    class ViewOptions : IViewOptions
    {
        public event PropertyChangedEventHandler PropertyChanged;
        public ViewIdentifierEnum CurrentView { get; set; }
        public string CurrentViewName { get; set; }
        public ViewSupportedViewOptions CurrentViewSupportedViewOptions { get; set; }
        public bool CanDisableTextLabels { get { return true; } }
        public bool CanHideColumnHeaders { get { return true; } }
        public double ViewIconSize { get; set; }
        public bool ViewTextLabels { get; set; }
        public long ViewTextLabelsMaxSize { get; set; }
        public bool ViewColumnHeaders { get; set; }
        public string ViewColumnHeaderOrder { get; set; }
        /// <summary>
        /// Holds every value written to GroupByProperty, so the getter returns the latest one, or a
        /// default SortDescription if none was written.
        /// </summary>
        public List<SortDescription> Groupings = new List<SortDescription>();

        /// <summary>
        /// The setter appends the value and raises PropertyChanged, which is how the view model's
        /// writes become visible to the assertions.
        /// </summary>
        public SortDescription GroupByProperty
        {
            get { return Groupings.LastOrDefault(); }
            set
            {
                Groupings.Add(value);
                if (PropertyChanged != null)
                    PropertyChanged(this, new PropertyChangedEventArgs("GroupByProperty"));
            }
        }
    }

    public class ViewOptionsViewModelTests
    {
        /// <summary>
        /// The view supports thumbnail and details views and one group-by option, Type. Its default
        /// setting is the details view with icon size 48, text labels on, and grouping by groupBy.
        /// </summary>
        static ViewOptions Options(string groupBy)
        {
            var byType = new GroupByOption { DisplayName = "Type", Name = "Type" };
            var setting = new ViewOptionsSetting { ViewIdentifier = ViewIdentifierEnum.DetailsView, ViewIconSize = 48, IsViewTextLabelsOn = true, GroupBy = groupBy };
            return new ViewOptions
            {
                CurrentViewName = "Home.DetailView",
                CurrentViewSupportedViewOptions = new ViewSupportedViewOptions(true, new[] { ViewIdentifierEnum.ThumbnailView, ViewIdentifierEnum.DetailsView }, new[] { byType }, true, true, setting)
            };
        }

        [Fact]
        public void TakesTheViewsDefaultsAndWritesTheGroupingThrough()
        {
            var options = Options("Type");
            // The constructor alone writes the view's defaults into options.
            var model = new ViewOptionsViewModel(options);

            Assert.Equal(ViewIdentifierEnum.DetailsView, options.CurrentView);
            Assert.Equal(48, options.ViewIconSize);
            Assert.True(options.ViewTextLabels);
            Assert.Equal(32, options.ViewTextLabelsMaxSize);
            Assert.Equal(new SortDescription("Type", ListSortDirection.Ascending), options.GroupByProperty);

            // Clearing Ascending and setting Descending writes a new SortDescription, with the
            // same property and descending order, through GroupByProperty.
            model.GroupBy.Ascending = false;
            model.GroupBy.Descending = true;
            Assert.Equal(new SortDescription("Type", ListSortDirection.Descending), options.GroupByProperty);
            Assert.True(model.GroupBy.IsEqualTo(options.GroupByProperty));
        }

        [Fact]
        public void NoDefaultGroupingMeansNone()
        {
            var options = Options(null);
            var model = new ViewOptionsViewModel(options);
            Assert.True(model.GroupBy.None);
            // A null default grouping selects None, written out as GroupByOptions.NoneName with
            // ascending order.
            Assert.Equal(new SortDescription(GroupByOptions.NoneName, ListSortDirection.Ascending), options.GroupByProperty);
        }

        [Fact]
        public void TheGroupByMenuListsTheViewsOptionsThenOrderAndNone()
        {
            var model = new ViewOptionsViewModel(Options("Type"));
            // The menu lists the view's options, a null separator, the two orders, another null,
            // then None; Tag tells "by" items from "order" items.
            Assert.Equal(new[] { "Type", null, "Ascending", "Descending", null, "bynone" }, model.SupportedGroupByOptions.Select(o => o == null ? null : o.Name));
            Assert.Equal(new[] { "Type", null, "Ascending", "Descending", null, "(None)" }, model.SupportedGroupByOptions.Select(o => o == null ? null : o.DisplayName));
            Assert.Equal(new object[] { "by", null, "order", "order", null, "by" }, model.SupportedGroupByOptions.Select(o => o == null ? null : o.Tag));
        }
    }

    public class ListViewCustomComparerTests
    {
        /// <summary>
        /// Compares rows as dictionaries, column by column, in GetSortColumnList order. The first
        /// non-zero ordinal result decides, negated for a descending column.
        /// </summary>
        class ByColumns : ListViewCustomComparer
        {
            public override int Compare(object x, object y)
            {
                var a = (Dictionary<string, string>)x;
                var b = (Dictionary<string, string>)y;
                foreach (string column in GetSortColumnList())
                {
                    int result = string.CompareOrdinal(a[column], b[column]);
                    if (result != 0)
                        return sortColumns[column] == ListSortDirection.Ascending ? result : -result;
                }
                return 0;
            }
        }

        [Fact]
        public void SortsByTheColumnsInTheOrderTheyWereAdded()
        {
            var rows = new List<Dictionary<string, string>>
            {
                new Dictionary<string, string> { { "Type", "dwg" }, { "Name", "b" } },
                new Dictionary<string, string> { { "Type", "pdf" }, { "Name", "a" } },
                new Dictionary<string, string> { { "Type", "dwg" }, { "Name", "c" } },
            };
            var comparer = new ByColumns();
            comparer.AddSort("Type", ListSortDirection.Ascending);
            comparer.AddSort("Name", ListSortDirection.Descending);
            rows.Sort(comparer.Compare);
            Assert.Equal(new[] { "c", "b", "a" }, rows.Select(r => r["Name"]));

            // Adding Type again changes its direction in place, so Type stays the first key.
            // Descending puts pdf's "a" first, then the dwg rows by Name descending: c, then b.
            comparer.AddSort("Type", ListSortDirection.Descending);
            rows.Sort(comparer.Compare);
            Assert.Equal(new[] { "a", "c", "b" }, rows.Select(r => r["Name"]));
        }
    }

    public class UtilitiesTests
    {
        [Fact]
        public void FileSizesReadAsTheUserReadsThem()
        {
            // Input is a byte count as text. 1536 is 1.5 × 1024, shown with one decimal; 20 × 1024
            // × 1024 shows as a whole "20 MB"; text that isn't a number gives null.
            Assert.Equal("512 bytes", UIUtil.ToFileSizeDisplayFormat("512"));
            Assert.Equal("1.5 KB", UIUtil.ToFileSizeDisplayFormat("1536"));
            Assert.Equal("20 MB", UIUtil.ToFileSizeDisplayFormat((20L * 1024 * 1024).ToString()));
            Assert.Null(UIUtil.ToFileSizeDisplayFormat("1.5 KB"));
        }

        [Fact]
        public void TheDownloadProgressHidesWhenTheDownloadsAreCancelled()
        {
            // The instance is shared, so the test sets both counts itself before cancelling.
            var progress = DownloadProgress.Instance;
            var changes = new List<string>();
            progress.PropertyChanged += (sender, e) => changes.Add(e.PropertyName);
            progress.NumTotalFilesToDownload = 3;
            progress.NumCurrentFilesDownloaded = 1;
            // Cancelling resets both counts, raising NumCurrentFilesDownloaded before
            // NumTotalFilesToDownload.
            progress.CancelDownloads();
            Assert.Equal(0, progress.NumTotalFilesToDownload);
            Assert.Equal(new[] { "NumTotalFilesToDownload", "NumCurrentFilesDownloaded", "NumCurrentFilesDownloaded", "NumTotalFilesToDownload" }, changes);
        }
    }
}
