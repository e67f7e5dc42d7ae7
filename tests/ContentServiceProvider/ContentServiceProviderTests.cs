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

        /// <summary>Runs the query through the provider's Search, pumping its answers on the test thread; the hits of its first page.</summary>
        static Entity[] Hits(string host, SearchParameter query)
        {
            var ui = new UiThreadContext();
            SynchronizationContext.SetSynchronizationContext(ui);
            Entity[] hits = null;
            Exception error = null;
            try
            {
                new Search(host).AsyncSearch(query, results => hits = results.SearchResult.Hits, (status, isInternal) => hits = hits ?? new Entity[0], (ex, isInternal) => error = ex);
                ui.Pump(() => hits != null || error != null);
            }
            finally
            {
                SynchronizationContext.SetSynchronizationContext(null);
            }
            Assert.Null(error);
            return hits;
        }

        static string Value(Entity hit, string id) => (string)hit.Properties.Single(p => p.Id == id).Value;

        [Fact]
        public void SearchInAFolderFindsTheDrawingItsFolderAndTheCardsProperties()
        {
            // The client's configuration is loaded as the client's start loads it (ContentServerRun).
            using (var run = new ContentServerRun())
            {
                string drawings = run.NewFolder("drawings");
                string details = Directory.CreateDirectory(Path.Combine(drawings, "details")).FullName;
                File.WriteAllText(Path.Combine(details, "Stair detail.dwg"), "");
                File.WriteAllText(Path.Combine(drawings, "Stair plan.dwg"), "");
                var client = new ClientContent(run.Host);
                client.SetManagedLocation(drawings, "", "");
                Guid drawingsId = client.GetManagedFolderId(drawings);

                // "stair" in the watched folder, as the provider asks it: what the folder holds and what its subfolders hold.
                var scope = new BreadcrumbData(drawingsId, "drawings", drawings, drawings, new FileSystemBreadcrumbData(drawings, FileSystemBreadcrumbDataType.Folder, drawingsId));
                Entity[] hits = Hits(run.Host, HomeViewModel.BuildQuery(scope, "stair", true));
                Assert.Equal(new[] { "Stair detail.dwg", "Stair plan.dwg" }, hits.Select(h => Value(h, "Name@system")).OrderBy(n => n));

                // Go to folder: a file's Path is the folder that holds it, which the server finds.
                Entity detail = hits.Single(h => Value(h, "Name@system") == "Stair detail.dwg");
                Assert.Equal(details, Value(detail, "Path@system"));
                var find = new Connectivity.Request.VDrive.Request.FindFolderRequest(Value(detail, "Path@system"), run.Host);
                Connectivity.Request.VDrive.VDriveRequestManager.Instance.Execute(find);
                Assert.Equal(Value(detail, "ParentId@system"), find.Result.ToString());

                // The properties card lists what the client configuration doesn't leave out.
                var card = detail.Properties.Where(p => !Connect.Client.ContentServiceClient.Configuration.ContentServiceConfig.Instance.ExcludedProperties.ContainsKey(p.Id));
                Assert.Contains(card, p => p.Id == "Name@system");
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
