using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Collections.Concurrent;
using Xunit;

namespace Tests.ContentServiceProvider
{
    using Connect.Client.ClientContract.ViewModels;
    using Connect.Client.ContentServiceClient;
    using Connect.Client.ContentServiceClient.Currencies;
    using Connect.Client.ContentServiceClient.ViewModels;
    using Connect.Client.Service;
    using Connect.Service.Contracts.Currency;
    using Connectivity.Request.VDrive.Currency;
    using Tests.ContentService;

    public class ContentServiceProviderTests
    {
        /// <summary>
        /// The test thread as a UI thread: what background workers post back runs on it while it
        /// pumps (Mono's dispatcher can't take calls from other threads).
        /// </summary>
        sealed class UiThreadContext : SynchronizationContext
        {
            readonly BlockingCollection<Action> m_queue = new BlockingCollection<Action>();

            public override void Post(SendOrPostCallback d, object state)
            {
                m_queue.Add(() => d(state));
            }

            public void Pump(Func<bool> done)
            {
                while (!done())
                {
                    Action next;
                    Assert.True(m_queue.TryTake(out next, TimeSpan.FromSeconds(60)), "no answer from the search");
                    next();
                }
            }
        }

        [Fact]
        public void SearchPagesThroughTheServersResultsAndReportsCompletion()
        {
            using (var run = new ContentServerRun())
            {
                string drawings = run.NewFolder("drawings");
                foreach (string name in new[] { "A.dwg", "B.dwg", "C.dwg" })
                    File.WriteAllText(Path.Combine(drawings, name), name);
                new ClientContent(run.Host).SetManagedLocation(drawings, "", "");
                run.Server.PageSize = 2;

                var dwg = new QueryCondition { Property = new Property("Name@system", "Name", "*.dwg", true), Operator = QueryCondition.OperatorType.EQ, Rule = QueryCondition.RuleType.Must };
                var query = new SearchParameter { Conditions = new[] { dwg }, Sort = new[] { new Query.SortProperty { Name = "Name@system" } } };

                var ui = new UiThreadContext();
                SynchronizationContext.SetSynchronizationContext(ui);
                var search = new Search(run.Host);
                var pages = new List<string[]>();
                var statuses = new List<SearchCompletedStatus>();
                bool done = false;
                search.AsyncSearch(query,
                    results => pages.Add(results.SearchResult.Hits.Select(h => (string)h.Properties.Single(p => p.Id == "Name@system").Value).ToArray()),
                    (status, isInternal) =>
                    {
                        statuses.Add(status);
                        if (search.CanNavigateToNextPage)
                            search.GetNextPageOfResults();
                        else
                            done = true;
                    },
                    (ex, isInternal) => { done = true; pages.Add(new[] { "failed: " + ex }); });
                try
                {
                    ui.Pump(() => done);
                }
                finally
                {
                    SynchronizationContext.SetSynchronizationContext(null);
                }

                Assert.Equal(new[] { new[] { "A.dwg", "B.dwg" }, new[] { "C.dwg" } }, pages);
                Assert.Equal(new[] { SearchCompletedStatus.Success, SearchCompletedStatus.Success }, statuses.ToArray());
                Assert.Equal(1, search.CurrentPageInSearch);
                Assert.True(search.CanNavigateToPreviousPage);
            }
        }

        [Fact]
        public void FileSystemBreadcrumbDataBuildsTheTrailOfAFolderPath()
        {
            string sep = Path.DirectorySeparatorChar.ToString();
            string folder = sep + "plans" + sep + "level 1";
            Guid id = Guid.NewGuid();

            var data = new FileSystemBreadcrumbData(folder + sep, FileSystemBreadcrumbDataType.Folder, id);
            Assert.Equal(folder, data.FullPath);
            Assert.Equal(folder, data.FolderPath);
            Assert.Equal("level 1", data.PathSegment);
            Assert.Equal("level 1", data.GetDisplayName());

            var file = new FileSystemBreadcrumbData(folder + sep + "Stair.dwg", FileSystemBreadcrumbDataType.File, id);
            Assert.Equal(folder, file.FolderPath);
            Assert.Equal("Stair.dwg", file.PathSegment);
        }

        [Fact]
        public void PropertySorterOrdersPropertiesAsItsComparerSays()
        {
            var props = new[] { ("Width", "2", false), ("Name", "Door", true), ("Area", "4", false) }
                .Select(p => (object)new PropertiesViewModel.Property(new SearchHit.Property(p.Item1, p.Item1 + "@acad", p.Item2, true, p.Item3), false, "Block")).ToArray();

            var sorter = new PropertySorter();
            sorter.AddSort("Name", ListSortDirection.Ascending);
            Array.Sort(props, sorter);
            Assert.Equal(new[] { "Area", "Name", "Width" }, props.Select(p => ((PropertiesViewModel.Property)p).Name));

            sorter = new PropertySorter();
            sorter.AddSort("IsSystem", ListSortDirection.Descending);
            sorter.AddSort("Name", ListSortDirection.Descending);
            Array.Sort(props, sorter);
            Assert.Equal(new[] { "Name", "Width", "Area" }, props.Select(p => ((PropertiesViewModel.Property)p).Name));
        }

        [Fact]
        public void FavouriteComposedAsXmlRestoresTheSameSearch()
        {
            string path = Path.DirectorySeparatorChar + "plans";
            Guid id = Guid.NewGuid();
            var folder = new FileSystemBreadcrumbData(path, FileSystemBreadcrumbDataType.Folder, id);
            var search = new NavigateAndSearchContext(new BreadcrumbData(id, folder.GetDisplayName(), path, path, folder), "stair");

            NavigateAndSearchContext restored = HomeViewModel.ReadFavoriteXml(HomeViewModel.ComposeFavoriteXml(search));
            Assert.Equal(search, restored);
            Assert.Equal(id, restored.BreadcrumbData.Id);
            Assert.Equal(folder, restored.BreadcrumbData.Tag);
        }
    }
}
