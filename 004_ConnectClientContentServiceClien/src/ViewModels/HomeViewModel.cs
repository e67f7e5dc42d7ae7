/*
 * Turns a search text, a browse of a scope or a jump to a folder into a SearchParameter, runs it
 * through a Search object and rebuilds SearchHits from each page of results. Scope changes go
 * through SetScope, which updates SearchScopePath and the breadcrumb trail together. Text searches
 * also get the type groups and date range from the FiltersViewModel, and browses do not. Searching
 * is set before each request and cleared by the completion or error callback, and completion
 * records the scope and text as the last context. Favourites store the scope and text as a small
 * XML string, which is read back to browse or search again.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows;
using System.Xml.Linq;
using Connect.Client.ClientContract;
using Connect.Client.ClientContract.Helpers;
using Connect.Client.ClientContract.ViewModels;
using Connect.Client.ClientFramework.Currency.Interfaces;
using Connect.Client.ContentServiceClient.Commands;
using Connect.Client.ContentServiceClient.Currencies;
using Connect.Client.ProviderFramework;
using Connect.Client.ProviderFramework.Currency.FrameworkInterfaces;
using Connect.Service.Contracts.Currency;
using Connect.Shared.ResourcesAndLocale;
using Connectivity.Request.VDrive.Currency;

namespace Connect.Client.ContentServiceClient.ViewModels
{
    /// <summary>
    /// The provider's main view model: it turns a search text, a browse or a go-to-folder into a
    /// query of the content service (within the search scope, with the filters), sends it page by
    /// page through Search, and shows the hits (SearchHits) grouped as the view options say. The
    /// provider mirrors its Searching, hits, scope and grouping.
    /// </summary>
    internal class HomeViewModel : NotifyPropertyChangedAbstractBase, IDisposable
    {
        /// <summary>
        /// Class value of folder entities; a query excludes it when folders are not to be shown.
        /// </summary>
        private const string FolderClass = "connect.filesystem.folder";

        private readonly FiltersViewModel m_filters;
        private readonly AdminControlViewModel m_admin;
        private readonly Provider.ParentWindowDelegate m_parentWindow;
        private readonly IContentExplorerProviderApplication m_app;
        private readonly GroupByData m_groupByData;
        private readonly Search m_search;

        private BreadcrumbData m_searchScopePath;
        private string m_lastSearchString = string.Empty;
        private bool m_searching;
        private long m_totalHits;
        private long m_hits;
        /// <summary>
        /// An empty property name means the hits are not grouped.
        /// </summary>
        private SortDescription m_groupByDescription = new SortDescription(string.Empty, ListSortDirection.Ascending);
        private NavigateAndSearchContext m_lastNavAndSearchCtxt;
        private SearchHit m_selectedSearchHit;
        private ViewIdentifierEnum m_currentView;
        private double m_viewIconSize;
        private bool m_viewTextLabels = true;
        private bool m_viewColumnHeaders = true;

        internal HomeViewModel(FiltersViewModel filters, AdminControlViewModel admin, EntityClass[] serverEntityClasses,
                               Provider.ParentWindowDelegate parentWindow, IContentExplorerProviderApplication app,
                               EntityInfoManager entityInfoManager, string server)
        {
            m_filters = filters;
            m_admin = admin;
            m_parentWindow = parentWindow;
            m_app = app;
            EntityInfoManager = entityInfoManager;
            Server = server;
            // Gives each hit its group from the property named by GroupByDescription.
            m_groupByData = new GroupByData(entityInfoManager);
            m_search = new Search(server);
            // Each instance of the view model gets a new id.
            ProviderInstanceId = Guid.NewGuid().ToString();
            SearchHits = new ObservableCollectionEx<SearchHit>();
            SearchHistory = new SearchHistory();
            // Set through the property so the view is told of the starting icon size.
            ViewIconSize = 100;
            // Starts at the root crumb, whose empty id stands for the watched folders.
            m_searchScopePath = RootBreadcrumb();

            BreadcrumbNavigatorViewModel = new BreadcrumbNavigator();
            // A crumb change that asks for a reload browses that crumb (see
            // BreadcrumbNavigator_PathChanged).
            BreadcrumbNavigatorViewModel.BreadcrumbPathChanged += BreadcrumbNavigator_PathChanged;
            PageNavigator = new PageNavigator();
            // A page move is ignored when Search has no page in that direction; otherwise
            // Searching is set, and the page arrives through the callbacks given in RunQuery.
            PageNavigator.NextPageAction = (step, flag) => { if (m_search.CanNavigateToNextPage) { Searching = true; m_search.GetNextPageOfResults(); } };
            PageNavigator.PreviousPageAction = (step, flag) => { if (m_search.CanNavigateToPreviousPage) { Searching = true; m_search.GetPreviousPageOfResults(); } };
            // Enabled only for an IClientCommand parameter, and only when a hit is selected that
            // the command accepts; exceptions go to the shared handler.
            RunCommand = new CommandRouter(o => o is IClientCommand && SelectedSearchHit != null && ((IClientCommand)o).CanExecute(SelectedSearchHit),
                                           o => ((IClientCommand)o).Execute(SelectedSearchHit), ContentExplorerSharedApplication.HandleException);

            // The provider's commands on the hits (context menu of the view).
            if (app != null && app.CommandManager != null)
            {
                // Those of a provider of this id made before (one that failed to start is never disposed) go first.
                app.CommandManager.RemoveProvider();
                app.CommandManager.AddProviderCommand(new ExploreFolder(this), true);
                app.CommandManager.AddProviderCommand(new GoToFolder(this, "connect.filesystem.file"), false);
                app.CommandManager.AddProviderCommand(new GoToFolder(this, "connect.filesystem.fileelement"), false);
                app.CommandManager.AddProviderCommand(new RemoveFolder(this), false);
                app.CommandManager.AddProviderCommand(new ExploreFileElement(this, "acdbblocktablerecord"), true);
                app.CommandManager.AddProviderCommand(new ShowProperties(this, "connect.filesystem.file"), false);
                app.CommandManager.AddProviderCommand(new ShowProperties(this, "connect.filesystem.fileelement"), false);
            }
        }

        #region Properties

        public string Server { get; private set; }

        public string ProviderInstanceId { get; private set; }

        internal EntityInfoManager EntityInfoManager { get; private set; }

        public BreadcrumbNavigator BreadcrumbNavigatorViewModel { get; private set; }

        public PageNavigator PageNavigator { get; private set; }

        public SearchHistory SearchHistory { get; set; }

        /// <summary>Runs a command of the hits' context menu (the parameter) on the hit selected, the one the menu is for.</summary>
        public System.Windows.Input.ICommand RunCommand { get; private set; }

        public ObservableCollectionEx<SearchHit> SearchHits { get; private set; }

        /// <summary>Ids of the properties the basic search looks in (lower case).</summary>
        public string[] BasicSearchProperties
        {
            // Builds a new array on each read, holding the name property id in lower case.
            get { return new[] { Properties.SysProp_Name_PropertyID.ToLower() }; }
        }

        public bool IsLocalService
        {
            get { return m_admin.IsLocal; }
        }

        public bool IsStatisticsEnabled
        {
            get { return true; }
        }

        public SearchHit SelectedSearchHit
        {
            get { return m_selectedSearchHit; }
            set { ChangeProperty("SelectedSearchHit", ref m_selectedSearchHit, ref value); }
        }

        public BreadcrumbData SearchScopePath
        {
            get { return m_searchScopePath; }
            set { ChangeProperty(Provider.SearchScopePathPropertyName, ref m_searchScopePath, ref value); }
        }

        public string LastSearchString
        {
            get { return m_lastSearchString; }
            set { ChangeProperty(Provider.LastSearchStringPropertyName, ref m_lastSearchString, ref value); }
        }

        public bool Searching
        {
            get { return m_searching; }
            private set { ChangeProperty(Provider.SearchingPropertyName, ref m_searching, ref value); }
        }

        public long TotalHits
        {
            get { return m_totalHits; }
            private set { ChangeProperty(Provider.TotalHitsPropertyName, ref m_totalHits, ref value); }
        }

        public long Hits
        {
            get { return m_hits; }
            private set { ChangeProperty(Provider.HitsPropertyName, ref m_hits, ref value); }
        }

        public NavigateAndSearchContext LastNavigateAndSearchContext
        {
            get { return m_lastNavAndSearchCtxt; }
            private set { ChangeProperty(Provider.LastNavigateAndSearchContextPropertyName, ref m_lastNavAndSearchCtxt, ref value); }
        }

        /// <summary>
        /// The hits' property they are grouped by ("" for none). The view options name it as the
        /// provider does ("bytype", "byname", "bydate", "bymoddate", "bynone").
        /// </summary>
        public SortDescription GroupByDescription
        {
            get { return m_groupByDescription; }
            set
            {
                string name;
                // Maps view option names to SearchHit property names. For example, "bydate"
                // becomes SearchHit.CreateDatePropertyName with the direction kept, "bynone" and a
                // null name become "" (no grouping), and any other name is used as it is.
                switch (value.PropertyName)
                {
                    case "bytype": name = SearchHit.SortableEntityTypeNamePropertyName; break;
                    case "byname": name = SearchHit.NamePropertyName; break;
                    case "bydate": name = SearchHit.CreateDatePropertyName; break;
                    case "bymoddate": name = SearchHit.ModifiedDatePropertyName; break;
                    case "bynone": name = string.Empty; break;
                    default: name = value.PropertyName ?? string.Empty; break;
                }
                SortDescription grouping = new SortDescription(name, value.Direction);
                // The hits have their groups before the view, told of the change, shows them.
                foreach (SearchHit hit in SearchHits)
                    m_groupByData.SetSearchHitGroupByInfo(hit, name, grouping.Direction == ListSortDirection.Ascending);
                // Stored after the existing hits are regrouped; OnSearchResults reads this value
                // to group the hits of later pages the same way.
                ChangeProperty("GroupByDescription", ref m_groupByDescription, ref grouping);
            }
        }

        public ViewIdentifierEnum CurrentView
        {
            get { return m_currentView; }
            set { ChangeProperty("CurrentView", ref m_currentView, ref value); }
        }

        public bool CanDisableTextLabels
        {
            // Text labels can be turned off in every view except the detail view, and column
            // headers can be hidden only in it.
            get { return CurrentView != ViewIdentifierEnum.DetailView; }
        }

        public bool CanHideColumnHeaders
        {
            get { return CurrentView == ViewIdentifierEnum.DetailView; }
        }

        public double ViewIconSize
        {
            get { return m_viewIconSize; }
            set { ChangeProperty("ViewIconSize", ref m_viewIconSize, ref value); }
        }

        public long ViewTextLabelsMaxSize { get; set; }

        public bool ViewTextLabels
        {
            get { return m_viewTextLabels; }
            set { ChangeProperty("ViewTextLabels", ref m_viewTextLabels, ref value); }
        }

        public bool ViewColumnHeaders
        {
            get { return m_viewColumnHeaders; }
            set { ChangeProperty("ViewColumnHeaders", ref m_viewColumnHeaders, ref value); }
        }

        public string ViewColumnHeaderOrder { get; set; }

        #endregion Properties

        #region Searching

        /// <summary>Searches the text within the current search scope.</summary>
        public void DoSearch(string searchString, bool resetGlobalCfg)
        {
            // A null text is stored as "", which RunQuery treats as a browse of the scope.
            LastSearchString = searchString ?? string.Empty;
            // Within the last breadcrumb: Back may have put another trail back.
            SetScope(BreadcrumbNavigatorViewModel.Current ?? SearchScopePath);
            // Passes Basic explicitly, and this replaces the search type that BuildQuery picks.
            RunQuery(SearchScopePath, LastSearchString, SearchParameter.SearchTypeEnum.Basic);
        }

        /// <summary>Searches the text within the given scope.</summary>
        public void DoFind(BreadcrumbData scope, bool resetGlobalCfg, string searchString)
        {
            SetScope(scope);
            // Sets the scope first; DoSearch then takes the scope through the breadcrumb
            // navigator.
            DoSearch(searchString, resetGlobalCfg);
        }

        /// <summary>Lists what the given scope holds.</summary>
        public void DoBrowse(BreadcrumbData scope, bool resetGlobalCfg)
        {
            SetScope(scope);
            LastSearchString = string.Empty;
            // An empty text makes RunQuery skip the filters and makes BuildQuery list the scope's
            // direct children, folders included.
            RunQuery(scope, string.Empty, SearchParameter.SearchTypeEnum.Unchanged);
        }

        /// <summary>Lists the watched folders.</summary>
        public void DoTopLevelFolderSearch(bool resetGlobalCfg)
        {
            // A fresh root crumb, so the trail becomes the root alone.
            DoBrowse(RootBreadcrumb(), resetGlobalCfg);
        }

        /// <summary>Lists the folder with the given id (the watched folders when it is empty).</summary>
        public void DoGoToFolder(Guid folderId, string folderName, string displayPath, bool resetGlobalCfg)
        {
            // Guid.Empty is the root's id, so this lists the watched folders instead of building a
            // folder crumb.
            if (folderId == Guid.Empty)
                DoTopLevelFolderSearch(resetGlobalCfg);
            else
                DoBrowse(FolderBreadcrumb(folderId, displayPath), resetGlobalCfg);
        }

        /// <summary>Runs the last search or browse again, with the filters as they are now.</summary>
        public void RedoLastSearch()
        {
            // Keeps the scope and the text, but RunQuery reads the filters again, so changed
            // filters take effect.
            RunQuery(SearchScopePath, LastSearchString, SearchParameter.SearchTypeEnum.Unchanged);
        }

        public void CancelSearch(bool clearResults)
        {
            // Cancels the request and clears Searching at once; the hits stay unless clearResults
            // is set.
            m_search.CancelAsync();
            Searching = false;
            if (clearResults)
                SearchHits.Clear();
        }

        public void ClearSearch(bool resetGlobalCfg)
        {
            CancelSearch(true);
            LastSearchString = string.Empty;
            // The counts are reset here because CancelSearch leaves them as they were.
            TotalHits = 0;
            Hits = 0;
        }

        public void RemoveManagedLocation(string path)
        {
            m_admin.DeleteManagedLocation(path);
        }

        public void ParentWindow(Window window)
        {
            m_parentWindow(window);
        }

        /// <summary>Runs the default command of the hit's class and sub class, as a double click on it does.</summary>
        internal void RunDefaultCommand(SearchHit hit)
        {
            // Looks up the class and sub class in lower case; without an application or a command
            // manager, nothing runs.
            IClientCommand command = m_app == null || m_app.CommandManager == null ? null : m_app.CommandManager.GetDefaultCommand(hit.Class.ToLower(), hit.SubClass.ToLower());
            if (command != null && command.CanExecute(hit))
                command.Execute(hit);
        }

        /// <summary>Loads the thumbnails of the hits shown, one at a time in the background.</summary>
        public void LowPriorityTaskHandlerImpl()
        {
            // Iterates over a copy, so hits that are added or removed while thumbnails load do not
            // break the loop.
            foreach (SearchHit hit in SearchHits.ToArray())
            {
                if (!hit.IsThumbnailImageLoaded)
                {
                    // Reading the property is what loads the image; the value itself is not used.
                    var image = hit.ThumbnailImageSource;
                }
            }
        }

        private void SetScope(BreadcrumbData scope)
        {
            SearchScopePath = scope;
            // The trail keeps the crumbs now shown that lie above the new scope, so browsing into
            // a subfolder extends the trail and going up shortens it.
            BreadcrumbNavigatorViewModel.Initialize(Trail(BreadcrumbNavigatorViewModel.BreadcrumbCollection, scope), false, false);
        }

        private void BreadcrumbNavigator_PathChanged(object sender, EventArgs e)
        {
            BreadcrumbPathChangedEventArgs args = e as BreadcrumbPathChangedEventArgs;
            // Only a change that asks for a reload and carries a crumb starts a browse.
            if (args != null && args.ReloadData && args.BreadcrumbData != null)
                DoBrowse(args.BreadcrumbData, args.ResetGlobalCfg);
        }

        /// <summary>
        /// The query of a search text (hits whose name has it) or, without text, of a browse (what
        /// the scope holds directly), within the scope and with the filters applied.
        /// </summary>
        internal static SearchParameter BuildQuery(BreadcrumbData scope, string searchString, bool showFolders)
        {
            var conditions = new System.Collections.Generic.List<QueryCondition>();
            // Stays null unless a text search is scoped to a folder.
            Query.Group[] groups = null;
            // Null for the root crumb, whose Tag is null.
            FileSystemBreadcrumbData data = scope.Tag as FileSystemBreadcrumbData;
            if (!string.IsNullOrEmpty(searchString))
            {
                // Every text search needs the name to contain the text (operator Has).
                conditions.Add(Condition(Properties.SysProp_Name_PropertyID, searchString, QueryCondition.OperatorType.Has, QueryCondition.RuleType.Must));
                // A folder scope matches anything below it by path, and any other file system
                // crumb matches only its direct children by parent id. The root (null data) adds
                // no scope condition, so the text is searched across all entities.
                if (data != null && data.DataType == FileSystemBreadcrumbDataType.Folder)
                {
                    // Below the folder, not the folder itself: what it holds (a file's Path is the
                    // folder that holds it) and what lies in its subfolders.
                    groups = new[] { new Query.Group { Rule = Query.Group.RuleType.Must, Conditions = new[] {
                        Condition(Properties.SysProp_Path_PropertyID, data.FullPath, QueryCondition.OperatorType.EQ, QueryCondition.RuleType.May),
                        Condition(Properties.SysProp_Path_PropertyID, data.FullPath + Path.DirectorySeparatorChar + "*", QueryCondition.OperatorType.EQ, QueryCondition.RuleType.May) } } };
                    // Leaves out the scope folder itself by its id. For example, a scope of
                    // C:\Data matches a Path equal to C:\Data or to C:\Data\*, and one of these
                    // two May conditions must hold.
                    conditions.Add(Condition(Properties.SysProp_Id_PropertyID, scope.Id.ToString(), QueryCondition.OperatorType.EQ, QueryCondition.RuleType.MustNot));
                }
                else if (data != null)
                    conditions.Add(Condition(Properties.SysProp_ParentId_PropertyID, scope.Id.ToString(), QueryCondition.OperatorType.EQ, QueryCondition.RuleType.Must));
            }
            else
            {
                // The watched folders are the entities without a parent.
                string parent = scope.Id == Guid.Empty ? string.Empty : scope.Id.ToString();
                // A browse lists direct children by ParentId. At the root, the empty id becomes
                // "", which selects the entities without a parent.
                conditions.Add(Condition(Properties.SysProp_ParentId_PropertyID, parent, QueryCondition.OperatorType.EQ, QueryCondition.RuleType.Must));
            }
            // RunQuery passes true for a browse or when the folder type is selected in the
            // filters.
            if (!showFolders)
                conditions.Add(Condition(Properties.SysProp_Class_PropertyID, FolderClass, QueryCondition.OperatorType.EQ, QueryCondition.RuleType.MustNot));

            // Sorts by class descending, then by name. SearchType here follows the text, but
            // RunQuery overwrites it with its own argument.
            return new SearchParameter
            {
                Conditions = conditions.ToArray(),
                Groups = groups,
                Sort = new[] { new Query.SortProperty { Name = Properties.SysProp_Class_PropertyID, Direction = Query.SortProperty.DirectionType.Descending }, new Query.SortProperty { Name = Properties.SysProp_Name_PropertyID } },
                SearchType = string.IsNullOrEmpty(searchString) ? SearchParameter.SearchTypeEnum.Unchanged : SearchParameter.SearchTypeEnum.Basic,
            };
        }

        private static QueryCondition Condition(string propertyId, string value, QueryCondition.OperatorType op, QueryCondition.RuleType rule)
        {
            // The property's name is the part of the id before '@'; for example, an id "Name@p"
            // gives "Name".
            return new QueryCondition { Property = new Property(propertyId, propertyId.Split('@')[0], value, true), Operator = op, Rule = rule };
        }

        /// <summary>
        /// The group of the bracket at <paramref name="at"/> of a filter string as
        /// FiltersViewModel.FilterQueryString makes it, leaving <paramref name="at"/> past the
        /// bracket: "(Class:=c AND (SubClass:=x OR SubClass:=y))" is a group whose condition
        /// (Class is c) and group (SubClass is x or y) must hold; of parts joined by OR, one must.
        /// </summary>
        private static Query.Group ParseFilter(string filter, ref int at)
        {
            var conditions = new System.Collections.Generic.List<QueryCondition>();
            var groups = new System.Collections.Generic.List<Query.Group>();
            bool or = false;
            // Entered with at on the '(' and moved past it first; the loop stops at this bracket's
            // ')' or at the end of the string.
            for (at++; at < filter.Length && filter[at] != ')'; )
            {
                if (filter[at] == '(')
                    groups.Add(ParseFilter(filter, ref at));
                else if (filter[at] == ' ')
                {
                    // " OR " or " AND "
                    or |= string.CompareOrdinal(filter, at, " OR ", 0, 4) == 0;
                    // Jumps from the space before the joining word to the character after the next
                    // space; in " AND x", at moves to x.
                    at = filter.IndexOf(' ', at + 1) + 1;
                }
                else
                {
                    // "Name:=value": the system property Name is value ("" for none).
                    int sign = filter.IndexOf(":=", at), end = filter.IndexOfAny(new[] { ' ', ')' }, sign);
                    // For example, "Class:=c)" adds Class with the system provider suffix equal to
                    // "c" and leaves at on the ')'. The rule given here is replaced after the
                    // loop.
                    conditions.Add(Condition(filter.Substring(at, sign - at) + "@" + Providers.SYSTEM_PROPERTY_PROVIDER_ID, filter.Substring(sign + 2, end - sign - 2), QueryCondition.OperatorType.EQ, QueryCondition.RuleType.Must));
                    at = end;
                }
            }
            // Skips the closing ')', so the caller continues after this group.
            at++;
            // A single OR among this bracket's parts makes all of its conditions and groups May,
            // so any one of them suffices; otherwise all are Must. For example, "(SubClass:=x OR
            // SubClass:=y)" makes both conditions May.
            conditions.ForEach(c => c.Rule = or ? QueryCondition.RuleType.May : QueryCondition.RuleType.Must);
            groups.ForEach(g => g.Rule = or ? Query.Group.RuleType.May : Query.Group.RuleType.Must);
            return new Query.Group { Conditions = conditions.ToArray(), Groups = groups.ToArray() };
        }

        /// <summary>
        /// The applied filters of a search: the types of FilterQueryString must hold, and the
        /// chosen date property must lie in the date range (none for any time).
        /// </summary>
        private void AddFilters(SearchParameter query)
        {
            DateTime? from = null, to = null;
            // A custom range uses both stored dates as its bounds.
            if (m_filters.IsCustomDateRangeOnPersisted)
            {
                from = m_filters.SelectedCustomFromDatePersisted;
                to = m_filters.SelectedCustomToDatePersisted;
            }
            else
            {
                // A predefined range sets only the start, relative to now, so it has no upper
                // bound. For example, Past7Days gives from = now minus 7 days and leaves to null.
                // Any other value, such as any time, leaves both null and adds no date condition.
                switch (m_filters.SelectedPreDefinedDateRangePersisted.Query)
                {
                    case Connect.Client.QueryParser.Resource.Past24Hours: from = DateTime.Now.AddHours(-24); break;
                    case Connect.Client.QueryParser.Resource.Past48Hours: from = DateTime.Now.AddHours(-48); break;
                    case Connect.Client.QueryParser.Resource.Past7Days: from = DateTime.Now.AddDays(-7); break;
                    case Connect.Client.QueryParser.Resource.Past30Days: from = DateTime.Now.AddDays(-30); break;
                }
            }
            // The static overload adds the system provider suffix to the selected date property.
            AddFilters(query, m_filters.FilterQueryString, m_filters.SelectedDatePropertyPersisted.PropertyName, from, to);
        }

        /// <summary>Adds the types (a FilterQueryString) and the range of the date property to the query.</summary>
        internal static void AddFilters(SearchParameter query, string types, string dateProperty, DateTime? from, DateTime? to)
        {
            // An empty type string adds no group.
            if (types.Length > 0)
            {
                int at = 0;
                // at 0 points at the string's opening '(', so ParseFilter reads the outermost
                // bracket.
                Query.Group group = ParseFilter(types, ref at);
                // The outermost group must hold, whatever rule ParseFilter's caller logic would
                // give it.
                group.Rule = Query.Group.RuleType.Must;
                // Appended after any scope group that BuildQuery made, so both groups must hold.
                query.Groups = (query.Groups ?? new Query.Group[0]).Concat(new[] { group }).ToArray();
            }
            string date = dateProperty + "@" + Providers.SYSTEM_PROPERTY_PROVIDER_ID;
            var conditions = query.Conditions.ToList();
            // The bounds are inclusive and sent as UTC, in invariant round-trip ("o") text.
            if (from != null)
                conditions.Add(Condition(date, from.Value.ToUniversalTime().ToString("o", System.Globalization.CultureInfo.InvariantCulture), QueryCondition.OperatorType.GTEQ, QueryCondition.RuleType.Must));
            if (to != null)
                conditions.Add(Condition(date, to.Value.ToUniversalTime().ToString("o", System.Globalization.CultureInfo.InvariantCulture), QueryCondition.OperatorType.LTEQ, QueryCondition.RuleType.Must));
            query.Conditions = conditions.ToArray();
        }

        private void RunQuery(BreadcrumbData scope, string searchString, SearchParameter.SearchTypeEnum searchType)
        {
            // Folders are shown when browsing or when the filter types include folders; otherwise
            // the folder class is excluded.
            SearchParameter query = BuildQuery(scope, searchString, string.IsNullOrEmpty(searchString) || m_filters.IsFolderTypeSelected);
            // Only text searches are filtered; a browse lists the scope unfiltered.
            if (!string.IsNullOrEmpty(searchString))
                AddFilters(query);
            query.SearchType = searchType;
            // The scope travels with the query as its Tag.
            query.Tag = scope;
            // Set before the request; OnSearchCompleted or OnSearchError clears it.
            Searching = true;
            m_search.AsyncSearch(query, OnSearchResults, OnSearchCompleted, OnSearchError);
        }

        private void OnSearchResults(SearchResultEx results)
        {
            // Each page of results replaces the hits shown.
            SearchHits.Clear();
            foreach (Entity entity in results.SearchResult.Hits)
            {
                SearchHit hit = new SearchHit { ViewModel = this, AllPropertiesReturned = entity.AllPropertiesReturned };
                // Properties are keyed by id, so a repeated id keeps its last value. A null value
                // becomes "", and a property counts as a system property when its id ends in "@"
                // plus the system provider id, ignoring case.
                foreach (Property p in entity.Properties)
                    hit.PropertiesDictionary[p.Id] = new SearchHit.Property(p.Name, p.Id, p.Value == null ? string.Empty : p.Value.ToString(), true, p.Id.EndsWith("@" + Providers.SYSTEM_PROPERTY_PROVIDER_ID, StringComparison.OrdinalIgnoreCase));
                // An unsupported class and sub class get info built from their raw names, marked
                // as a container only for a folder.
                hit.EntityInfo = EntityInfoManager.GetSupportedEntityInfo(hit.Class, hit.SubClass)
                    ?? new EntityInfoManager.SupportedEntityInfo { EntityClass = hit.Class, EntitySubClass = hit.SubClass, EntityClassName = hit.Class, EntitySubClassName = hit.SubClass, IsContainer = hit.EntityClass == SearchHit.EntityClassEnum.Folder };
                // Without a command manager, the hit gets an empty command list.
                hit.Commands = m_app != null && m_app.CommandManager != null ? m_app.CommandManager.GetCommands(hit.Class.ToLower(), hit.SubClass.ToLower()) : new System.Collections.Generic.List<System.Collections.Generic.List<Connect.Client.ClientFramework.Currency.Interfaces.IClientCommand>>();
                // Grouped by the current GroupByDescription, so a new page matches the view's
                // grouping.
                m_groupByData.SetSearchHitGroupByInfo(hit, m_groupByDescription.PropertyName, m_groupByDescription.Direction == ListSortDirection.Ascending);
                SearchHits.Add(hit);
            }
            // TotalHits is the server's count across all pages, while Hits counts only this page.
            TotalHits = results.SearchResult.TotalHits;
            Hits = SearchHits.Count;
            // The page index is zero based; for example, index 0 with 57 total hits shows "1
            // (57)".
            PageNavigator.CurrentPageDisplayInfo = string.Format("{0} ({1})", m_search.CurrentPageInSearch + 1, TotalHits);
        }

        private void OnSearchCompleted(SearchCompletedStatus status, bool isInternal)
        {
            Searching = false;
            // Recorded after completion, so the history and favourites see the scope and text of
            // the search that finished.
            LastNavigateAndSearchContext = new NavigateAndSearchContext(SearchScopePath, LastSearchString);
            if (m_app != null)
                m_app.RecordHistory();
        }

        private void OnSearchError(Exception ex, bool isInternal)
        {
            Searching = false;
            // A null exception only clears Searching.
            if (ex != null)
                ContentExplorerSharedApplication.HandleException(ex);
        }

        #endregion Searching

        #region Breadcrumbs and favourites

        private static BreadcrumbData RootBreadcrumb()
        {
            // An id of Guid.Empty and a null tag mark the root; BuildQuery, Trail and the
            // favourites all test the id.
            return new BreadcrumbData(Guid.Empty, Resources.Resources.AllWatchedFolders, string.Empty, string.Empty, null);
        }

        private static BreadcrumbData FolderBreadcrumb(Guid id, string path)
        {
            FileSystemBreadcrumbData data = new FileSystemBreadcrumbData(path, FileSystemBreadcrumbDataType.Folder, id);
            // Both the name and the path are the full path; Trail compares names as paths.
            return new BreadcrumbData(id, data.GetDisplayName(), data.FullPath, data.FullPath, data);
        }

        /// <summary>
        /// The breadcrumbs of a scope: the root, those shown that hold the scope (the folders browsed
        /// down through, in order; a crumb's Name is its full path), then the scope; the root alone for the root.
        /// </summary>
        internal static BreadcrumbData[] Trail(System.Collections.IEnumerable shown, BreadcrumbData scope)
        {
            // The root's trail is the root alone.
            if (scope.Id == Guid.Empty)
                return new[] { scope };
            // Keeps the shown crumbs whose full path plus a separator begins the scope's name. For
            // example, for scope C:\Data\A\B, the crumb C:\Data\A is kept, C:\Data\AB is not, and
            // the scope itself is not repeated. The root is left out of the shown crumbs because
            // it is put first.
            return new[] { RootBreadcrumb() }
                .Concat(shown.OfType<BreadcrumbData>().Where(b => b.Id != Guid.Empty && scope.Name.StartsWith(b.Name.TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar, StringComparison.OrdinalIgnoreCase)))
                .Concat(new[] { scope }).ToArray();
        }

        /// <summary>The search text and scope as a favourite: &lt;Favorite SearchString="" ScopeId="" ScopePath=""/&gt;.</summary>
        internal static string ComposeFavoriteXml(NavigateAndSearchContext context)
        {
            return new XElement("Favorite",
                new XAttribute("SearchString", context.SearchString ?? string.Empty),
                new XAttribute("ScopeId", context.BreadcrumbData.Id),
                new XAttribute("ScopePath", context.BreadcrumbData.Id == Guid.Empty ? string.Empty : context.BreadcrumbData.Name)).ToString();
        }

        /// <summary>The search text and scope of a favourite that ComposeFavoriteXml made.</summary>
        internal static NavigateAndSearchContext ReadFavoriteXml(string xml)
        {
            XElement favorite = XElement.Parse(xml);
            // A missing or malformed ScopeId makes the Guid constructor throw.
            Guid id = new Guid((string)favorite.Attribute("ScopeId"));
            BreadcrumbData scope = id == Guid.Empty ? RootBreadcrumb() : FolderBreadcrumb(id, (string)favorite.Attribute("ScopePath"));
            // A missing SearchString attribute gives null, which RestoreFavorite treats as a
            // browse.
            return new NavigateAndSearchContext(scope, (string)favorite.Attribute("SearchString"));
        }

        public string ComposeFavoriteXml()
        {
            return ComposeFavoriteXml(new NavigateAndSearchContext(SearchScopePath, LastSearchString));
        }

        public void RestoreFavorite(string xmlAsString, bool includeSearchAndLocation)
        {
            // Nothing is restored when the search and location are not included.
            if (!includeSearchAndLocation)
                return;
            NavigateAndSearchContext favorite = ReadFavoriteXml(xmlAsString);
            // An empty text browses the scope; otherwise the text is searched within it.
            if (string.IsNullOrEmpty(favorite.SearchString))
                DoBrowse(favorite.BreadcrumbData, true);
            else
                DoFind(favorite.BreadcrumbData, true, favorite.SearchString);
        }

        #endregion Breadcrumbs and favourites

        public void Dispose()
        {
            // Cancels any request, unsubscribes from the navigator and removes the commands the
            // constructor added.
            m_search.CancelAsync();
            BreadcrumbNavigatorViewModel.BreadcrumbPathChanged -= BreadcrumbNavigator_PathChanged;
            if (m_app != null && m_app.CommandManager != null)
                m_app.CommandManager.RemoveProvider();
        }
    }
}
