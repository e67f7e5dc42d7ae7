/*
 * Exercises the content service provider against a running content server. Searches are started
 * through the provider's Search, and their callbacks are queued on a SynchronizationContext owned
 * by the test. The test thread drains that queue until a completion flag is set. The search tests
 * build folders and files under a ContentServerRun and register the folder with ClientContent
 * before checking the names and properties of the hits. Other tests cover breadcrumb trails and
 * paths, property sorting, type and date filters, saved searches kept in an in-memory settings
 * store, and the XML round trip of a favourite search.
 */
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

    /// <summary>
    /// Puts these tests in the xUnit collection named Extraction, so they run one at a time
    /// alongside the other tests in that collection rather than in parallel with them.
    /// </summary>
    [Collection("Extraction")]
    public class ContentServiceProviderTests
    {
        /// <summary>
        /// The test thread as a UI thread: what background workers post back runs on it while it
        /// pumps (Mono's dispatcher can't take calls from other threads).
        /// </summary>
        sealed class UiThreadContext : SynchronizationContext
        {
            /// <summary>
            /// Holds the callbacks waiting to run. Post may add to it from any thread, and only
            /// Pump takes from it.
            /// </summary>
            readonly BlockingCollection<Action> m_queue = new BlockingCollection<Action>();

            /// <summary>
            /// Post never runs the callback itself. It wraps the callback with its state and queues
            /// it, so the work runs later on whichever thread calls Pump. Send is not overridden,
            /// so it keeps the base behaviour of calling the delegate directly on the caller's
            /// thread.
            /// </summary>
            public override void Post(SendOrPostCallback d, object state)
            {
                m_queue.Add(() => d(state));
            }

            /// <summary>
            /// Runs queued callbacks one at a time until done returns true. done is checked before
            /// each take, so a flag set by a callback stops the loop straight after that callback.
            /// If no single callback arrives within 60 seconds, the assertion fails the test
            /// instead of letting it hang.
            /// </summary>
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

        /// <summary>
        /// With a page size of two, three drawings must arrive as two pages. The completion
        /// callback asks for the next page while one exists, and it sets the flag only when no next
        /// page is left; a failure also sets it.
        /// </summary>
        [Fact]
        public void SearchPagesThroughTheServersResultsAndReportsCompletion()
        {
            using (var run = new ContentServerRun())
            {
                string drawings = run.NewFolder("drawings");
                foreach (string name in new[] { "A.dwg", "B.dwg", "C.dwg" })
                    File.WriteAllText(Path.Combine(drawings, name), name);
                new ClientContent(run.Host).SetManagedLocation(drawings, "", "");
                // With two hits per page, the three files split into A and B on the first page and
                // C on the second, which is what the page assertion expects.
                run.Server.PageSize = 2;

                // Matches Name@system against the pattern *.dwg. The sort on Name@system is what
                // makes the page order A, B, C fixed.
                var dwg = new QueryCondition { Property = new Property("Name@system", "Name", "*.dwg", true), Operator = QueryCondition.OperatorType.EQ, Rule = QueryCondition.RuleType.Must };
                var query = new SearchParameter { Conditions = new[] { dwg }, Sort = new[] { new Query.SortProperty { Name = "Name@system" } } };

                // The context is installed before the search starts, so whatever the search posts
                // back to the current context lands in this queue.
                var ui = new UiThreadContext();
                SynchronizationContext.SetSynchronizationContext(ui);
                var search = new Search(run.Host);
                var pages = new List<string[]>();
                var statuses = new List<SearchCompletedStatus>();
                bool done = false;
                // The first callback collects each page's names, and the second takes the
                // completion status and either requests the next page or ends the pump. The third
                // ends the pump on a failure and adds the exception text as a page, so the page
                // assertion fails and shows it.
                search.AsyncSearch(query,
                    results => pages.Add(results.SearchResult.Hits.Select(h => (string)h.Properties.Single(p => p.Id == "Name@system").Value).ToArray()),
                    (status, isInternal) =>
                    {
                        statuses.Add(status);
                        // Requesting the next page from inside the completion callback chains the
                        // pages: each page's completion starts the one after it.
                        if (search.CanNavigateToNextPage)
                            search.GetNextPageOfResults();
                        else
                            done = true;
                    },
                    (ex, isInternal) => { done = true; pages.Add(new[] { "failed: " + ex }); });
                try
                {
                    // Every callback above runs here on the test thread, so pages, statuses and
                    // done are only ever touched by one thread.
                    ui.Pump(() => done);
                }
                finally
                {
                    // Resetting to null keeps later tests on this thread from posting into a queue
                    // that no one pumps.
                    SynchronizationContext.SetSynchronizationContext(null);
                }

                Assert.Equal(new[] { new[] { "A.dwg", "B.dwg" }, new[] { "C.dwg" } }, pages);
                Assert.Equal(new[] { SearchCompletedStatus.Success, SearchCompletedStatus.Success }, statuses.ToArray());
                // After two pages the current page is 1, so the index counts from zero. From the
                // second page, the previous page is reachable.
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
                // If completion arrives before any results, hits becomes an empty array, which
                // still ends the pump. If results arrived first, the ?? keeps them. No next page
                // is ever requested.
                new Search(host).AsyncSearch(query, results => hits = results.SearchResult.Hits, (status, isInternal) => hits = hits ?? new Entity[0], (ex, isInternal) => error = ex);
                // The pump stops as soon as hits or error is set. Because results may set hits
                // before completion arrives, the pump can return before the completion callback
                // has run.
                ui.Pump(() => hits != null || error != null);
            }
            finally
            {
                SynchronizationContext.SetSynchronizationContext(null);
            }
            // A search failure fails the test here, after the context has been reset, rather than
            // inside the pump.
            Assert.Null(error);
            return hits;
        }

        /// <summary>
        /// Reads a hit's property by id, cast to a string. Single throws if the hit lacks that
        /// property or has it twice.
        /// </summary>
        static string Value(Entity hit, string id) => (string)hit.Properties.Single(p => p.Id == id).Value;

        [Fact]
        public void SearchInAFolderFindsTheDrawingItsFolderAndTheCardsProperties()
        {
            // The client's configuration is loaded as the client's start loads it (ContentServerRun).
            using (var run = new ContentServerRun())
            {
                string drawings = run.NewFolder("drawings");
                // The subfolder means the search must reach below the scope folder to find Stair
                // detail.dwg.
                string details = Directory.CreateDirectory(Path.Combine(drawings, "details")).FullName;
                File.WriteAllText(Path.Combine(details, "Stair detail.dwg"), "");
                File.WriteAllText(Path.Combine(drawings, "Stair plan.dwg"), "");
                var client = new ClientContent(run.Host);
                client.SetManagedLocation(drawings, "", "");
                // The managed folder's id becomes the breadcrumb id of the search scope.
                Guid drawingsId = client.GetManagedFolderId(drawings);

                // "stair" in the watched folder, as the provider asks it: what the folder holds and what its subfolders hold.
                var scope = new BreadcrumbData(drawingsId, "drawings", drawings, drawings, new FileSystemBreadcrumbData(drawings, FileSystemBreadcrumbDataType.Folder, drawingsId));
                // The lower-case term stair must match both capitalised names, one in the folder
                // itself and one in its subfolder.
                Entity[] hits = Hits(run.Host, HomeViewModel.BuildQuery(scope, "stair", true));
                // The names are ordered before comparing, since the order the server returns hits
                // in is not what is under test.
                Assert.Equal(new[] { "Stair detail.dwg", "Stair plan.dwg" }, hits.Select(h => Value(h, "Name@system")).OrderBy(n => n));

                // Go to folder: a file's Path is the folder that holds it, which the server finds.
                Entity detail = hits.Single(h => Value(h, "Name@system") == "Stair detail.dwg");
                // Path@system holds the full path of the folder that contains the file, here the
                // details subfolder, not the path of the file itself.
                Assert.Equal(details, Value(detail, "Path@system"));
                // Looks the folder up by that path through the request manager. Its id must equal
                // the hit's ParentId@system, so both name the same folder.
                var find = new Connectivity.Request.VDrive.Request.FindFolderRequest(Value(detail, "Path@system"), run.Host);
                Connectivity.Request.VDrive.VDriveRequestManager.Instance.Execute(find);
                Assert.Equal(Value(detail, "ParentId@system"), find.Result.ToString());

                // The properties card lists what the client configuration doesn't leave out.
                var card = detail.Properties.Where(p => !Connect.Client.ContentServiceClient.Configuration.ContentServiceConfig.Instance.ExcludedProperties.ContainsKey(p.Id));
                Assert.Contains(card, p => p.Id == "Name@system");
            }
        }

        [Fact]
        public void BrowsingTwoFoldersDownLeavesTheTrailAndUpCutsItBack()
        {
            string sep = Path.DirectorySeparatorChar.ToString();
            // Each crumb gets a fresh outer id, while its inner data carries Guid.Empty. The
            // assertions tell crumbs apart by the outer id.
            BreadcrumbData Folder(string path) => new BreadcrumbData(Guid.NewGuid(), path, path, path, new FileSystemBreadcrumbData(path, FileSystemBreadcrumbDataType.Folder, Guid.Empty));
            BreadcrumbData plans = Folder(sep + "plans"), level = Folder(sep + "plans" + sep + "level 1");

            // As HomeViewModel.SetScope does at each browse: the navigator is the provider's Breadcrumbs.
            var navigator = new BreadcrumbNavigator();
            // Each browse rebuilds the trail from the navigator's current collection plus the new
            // scope, then reinitialises the navigator with the result.
            foreach (BreadcrumbData scope in new[] { plans, level })
                navigator.Initialize(HomeViewModel.Trail(navigator.BreadcrumbCollection, scope), false, false);
            // The trail starts with a crumb whose id is Guid.Empty, followed by one crumb for each
            // folder browsed, in the order browsed.
            Assert.Equal(new[] { Guid.Empty, plans.Id, level.Id }, navigator.BreadcrumbCollection.Cast<BreadcrumbData>().Select(b => b.Id));

            // Up (the crumb before the last), then a browse there: the trail ends at it.
            navigator.Initialize(HomeViewModel.Trail(navigator.BreadcrumbCollection, plans), false, false);
            // Browsing to a crumb already in the trail cuts away what came after it instead of
            // appending a second copy.
            Assert.Equal(new[] { Guid.Empty, plans.Id }, navigator.BreadcrumbCollection.Cast<BreadcrumbData>().Select(b => b.Id));
        }

        [Fact]
        public void FileSystemBreadcrumbDataBuildsTheTrailOfAFolderPath()
        {
            string sep = Path.DirectorySeparatorChar.ToString();
            string folder = sep + "plans" + sep + "level 1";
            Guid id = Guid.NewGuid();

            // The trailing separator is trimmed: FullPath and FolderPath both come back without
            // it, and the last segment, level 1, is both the segment and the display name.
            var data = new FileSystemBreadcrumbData(folder + sep, FileSystemBreadcrumbDataType.Folder, id);
            Assert.Equal(folder, data.FullPath);
            Assert.Equal(folder, data.FolderPath);
            Assert.Equal("level 1", data.PathSegment);
            Assert.Equal("level 1", data.GetDisplayName());

            // For a file, FolderPath is the folder that holds it, and the segment keeps the
            // extension.
            var file = new FileSystemBreadcrumbData(folder + sep + "Stair.dwg", FileSystemBreadcrumbDataType.File, id);
            Assert.Equal(folder, file.FolderPath);
            Assert.Equal("Stair.dwg", file.PathSegment);
        }

        [Fact]
        public void PropertySorterOrdersPropertiesAsItsComparerSays()
        {
            // Name is the only property built with true as the last argument. The second sort puts
            // it first, which is consistent with IsSystem reading that flag.
            var props = new[] { ("Width", "2", false), ("Name", "Door", true), ("Area", "4", false) }
                .Select(p => (object)new PropertiesViewModel.Property(new SearchHit.Property(p.Item1, p.Item1 + "@acad", p.Item2, true, p.Item3), false, "Block")).ToArray();

            var sorter = new PropertySorter();
            // Sorting on Name ascending gives alphabetical order: Area, Name, Width.
            sorter.AddSort("Name", ListSortDirection.Ascending);
            Array.Sort(props, sorter);
            Assert.Equal(new[] { "Area", "Name", "Width" }, props.Select(p => ((PropertiesViewModel.Property)p).Name));

            sorter = new PropertySorter();
            // Descending on IsSystem puts the true entry, Name, first. Ties on that key fall to
            // Name descending, so Width comes before Area.
            sorter.AddSort("IsSystem", ListSortDirection.Descending);
            sorter.AddSort("Name", ListSortDirection.Descending);
            Array.Sort(props, sorter);
            Assert.Equal(new[] { "Name", "Width", "Area" }, props.Select(p => ((PropertiesViewModel.Property)p).Name));
        }

        [Fact]
        public void FiltersTypesAndDatesGoIntoTheSearch()
        {
            using (var run = new ContentServerRun())
            {
                string drawings = run.NewFolder("drawings");
                Directory.CreateDirectory(Path.Combine(drawings, "stair folder"));
                File.WriteAllText(Path.Combine(drawings, "Stair a.dwg"), "");
                File.WriteAllText(Path.Combine(drawings, "Stair b.dwt"), "");
                // Stair a.dwg is dated ten days back, while the .dwt file and the folder keep the
                // current time, so the date filters can separate them.
                File.SetLastWriteTimeUtc(Path.Combine(drawings, "Stair a.dwg"), DateTime.UtcNow.AddDays(-10));
                var client = new ClientContent(run.Host);
                client.SetManagedLocation(drawings, "", "");
                Guid id = client.GetManagedFolderId(drawings);
                var scope = new BreadcrumbData(id, "drawings", drawings, drawings, new FileSystemBreadcrumbData(drawings, FileSystemBreadcrumbDataType.Folder, id));
                // Builds the stair query for the scope, adds the type string and a DateModified
                // range (null leaves that end open), and returns the sorted names of the first
                // page's hits.
                string[] Found(string types, DateTime? from, DateTime? to)
                {
                    SearchParameter query = HomeViewModel.BuildQuery(scope, "stair", true);
                    // The date cases pass an empty type string, and their results still include
                    // both the folder and the .dwt file, so an empty string restricts no type.
                    HomeViewModel.AddFilters(query, types, "DateModified", from, to);
                    return Hits(run.Host, query).Select(h => Value(h, "Name@system")).OrderBy(n => n).ToArray();
                }

                // The types as FiltersViewModel.FilterQueryString writes them: drawings and folders.
                Assert.Equal(new[] { "Stair a.dwg", "stair folder" }, Found("((Class:=connect.filesystem.file AND (SubClass:=dwg)) OR (Class:=connect.filesystem.folder AND (SubClass:=)))", null, null));
                // The dates: changed in the past week; changed ten days ago (a custom range).
                Assert.Equal(new[] { "Stair b.dwt", "stair folder" }, Found("", DateTime.Now.AddDays(-7), null));
                // The range from eleven to nine days before today brackets only the ten-day-old
                // file. The folder and the .dwt file, written today, fall outside it.
                Assert.Equal(new[] { "Stair a.dwg" }, Found("", DateTime.Today.AddDays(-11), DateTime.Today.AddDays(-9)));
            }
        }

        /// <summary>The provider's user settings, in memory.</summary>
        sealed class MemorySettings : Connect.Client.ProviderFramework.Currency.FrameworkInterfaces.ISettingsManager
        {
            /// <summary>
            /// One dictionary serves every scope. The scope argument is ignored, so a value set
            /// under one scope is read back under every other.
            /// </summary>
            readonly Dictionary<string, string> m_values = new Dictionary<string, string>();
            /// <summary>
            /// A name that was never set reads as null.
            /// </summary>
            public string GetValue(Connect.Client.ClientFramework.Currency.Enums.SettingScope scope, string name) => m_values.TryGetValue(name, out string value) ? value : null;
            public void SetValue(Connect.Client.ClientFramework.Currency.Enums.SettingScope scope, string name, string value) => m_values[name] = value;
            public void RemoveValue(Connect.Client.ClientFramework.Currency.Enums.SettingScope scope, string name) => m_values.Remove(name);
            public void RemoveAllValues(Connect.Client.ClientFramework.Currency.Enums.SettingScope scope) => m_values.Clear();
            /// <summary>
            /// Returns the text unchanged; no variables are expanded.
            /// </summary>
            public string ExpandReplacementVariables(string sourceString) => sourceString;
        }

        [Fact]
        public void SavedSearchIsKeptInTheProvidersSettingsAndRunsAgain()
        {
            string path = Path.DirectorySeparatorChar + "plans";
            var folder = new FileSystemBreadcrumbData(path, FileSystemBreadcrumbDataType.Folder, Guid.NewGuid());
            // The search to be saved is the folder crumb plus the term stair.
            var search = new NavigateAndSearchContext(new BreadcrumbData(folder.Id, folder.GetDisplayName(), path, path, folder), "stair");
            var settings = new MemorySettings();
            string restored = null;
            // SavedSearches takes the settings store, a callback that returns the current state as
            // favourite XML, and a callback that receives a favourite's text when it is run. Here
            // the second callback only records that text.
            Connect.Client.ProviderFramework.Currency.Interfaces.ISavedSearchSupport saved = new SavedSearches(settings, () => HomeViewModel.ComposeFavoriteXml(search), favorite => restored = favorite);
            // The new entry takes its name from the search term.
            var stair = saved.AddCurrentStateToSavedSearches();
            Assert.Equal("stair", stair.Name);
            // Renaming the returned entry is enough for the new name to reach the settings, since
            // a second instance reads it back.
            stair.Name = "Stairs";

            // The provider made again finds it by its new name; running it restores the search.
            saved = new SavedSearches(settings, () => null, favorite => restored = favorite);
            var kept = Assert.Single(saved.SavedSearches);
            Assert.Equal("Stairs", kept.Name);
            // Running the entry hands its stored XML to the restore callback, and that XML must
            // parse back to a search equal to the one saved.
            saved.ExecuteSavedSearch(kept);
            Assert.Equal(search, HomeViewModel.ReadFavoriteXml(restored));

            saved.DeleteSavedSearch(kept);
            // After the deletion, yet another instance over the same settings finds no saved
            // searches.
            Assert.Empty(((Connect.Client.ProviderFramework.Currency.Interfaces.ISavedSearchSupport)new SavedSearches(settings, () => null, favorite => restored = favorite)).SavedSearches);
        }

        [Fact]
        public void FavouriteComposedAsXmlRestoresTheSameSearch()
        {
            string path = Path.DirectorySeparatorChar + "plans";
            Guid id = Guid.NewGuid();
            var folder = new FileSystemBreadcrumbData(path, FileSystemBreadcrumbDataType.Folder, id);
            var search = new NavigateAndSearchContext(new BreadcrumbData(id, folder.GetDisplayName(), path, path, folder), "stair");

            // Composes the search to XML and reads it straight back.
            NavigateAndSearchContext restored = HomeViewModel.ReadFavoriteXml(HomeViewModel.ComposeFavoriteXml(search));
            Assert.Equal(search, restored);
            // The crumb id and the inner tag are checked on their own as well, so they must
            // survive the round trip whatever the context's equality compares.
            Assert.Equal(id, restored.BreadcrumbData.Id);
            Assert.Equal(folder, restored.BreadcrumbData.Tag);
        }
    }
}
