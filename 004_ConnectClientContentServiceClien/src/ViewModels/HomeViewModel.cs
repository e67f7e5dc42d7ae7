using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows;
using System.Xml.Linq;
using Connect.Client.ClientContract;
using Connect.Client.ClientContract.Helpers;
using Connect.Client.ClientContract.ViewModels;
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
        private SortDescription m_groupByDescription = new SortDescription(string.Empty, ListSortDirection.Ascending);
        private NavigateAndSearchContext m_lastNavAndSearchCtxt;
        private SearchHit m_selectedSearchHit;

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
            m_groupByData = new GroupByData(entityInfoManager);
            m_search = new Search(server);
            ProviderInstanceId = Guid.NewGuid().ToString();
            SearchHits = new ObservableCollectionEx<SearchHit>();
            SearchHistory = new SearchHistory();
            ViewIconSize = 100;
            m_searchScopePath = RootBreadcrumb();

            BreadcrumbNavigatorViewModel = new BreadcrumbNavigator();
            BreadcrumbNavigatorViewModel.BreadcrumbPathChanged += BreadcrumbNavigator_PathChanged;
            PageNavigator = new PageNavigator();
            PageNavigator.NextPageAction = (step, flag) => { Searching = true; m_search.GetNextPageOfResults(); };
            PageNavigator.PreviousPageAction = (step, flag) => { Searching = true; m_search.GetPreviousPageOfResults(); };

            // The provider's commands on the hits (context menu of the view).
            if (app != null && app.CommandManager != null)
            {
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

        public ObservableCollectionEx<SearchHit> SearchHits { get; private set; }

        /// <summary>Ids of the properties the basic search looks in (lower case).</summary>
        public string[] BasicSearchProperties
        {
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
                if (ChangeProperty("GroupByDescription", ref m_groupByDescription, ref grouping))
                {
                    foreach (SearchHit hit in SearchHits)
                        m_groupByData.SetSearchHitGroupByInfo(hit, name, grouping.Direction == ListSortDirection.Ascending);
                }
            }
        }

        public ViewIdentifierEnum CurrentView { get; set; }

        public bool CanDisableTextLabels
        {
            get { return CurrentView != ViewIdentifierEnum.DetailView; }
        }

        public bool CanHideColumnHeaders
        {
            get { return CurrentView == ViewIdentifierEnum.DetailView; }
        }

        public double ViewIconSize { get; set; }

        public long ViewTextLabelsMaxSize { get; set; }

        public bool ViewTextLabels { get; set; }

        public bool ViewColumnHeaders { get; set; }

        public string ViewColumnHeaderOrder { get; set; }

        #endregion Properties

        #region Searching

        /// <summary>Searches the text within the current search scope.</summary>
        public void DoSearch(string searchString, bool resetGlobalCfg)
        {
            LastSearchString = searchString ?? string.Empty;
            RunQuery(SearchScopePath, LastSearchString, SearchParameter.SearchTypeEnum.Basic);
        }

        /// <summary>Searches the text within the given scope.</summary>
        public void DoFind(BreadcrumbData scope, bool resetGlobalCfg, string searchString)
        {
            SetScope(scope);
            DoSearch(searchString, resetGlobalCfg);
        }

        /// <summary>Lists what the given scope holds.</summary>
        public void DoBrowse(BreadcrumbData scope, bool resetGlobalCfg)
        {
            SetScope(scope);
            LastSearchString = string.Empty;
            RunQuery(scope, string.Empty, SearchParameter.SearchTypeEnum.Unchanged);
        }

        /// <summary>Lists the watched folders.</summary>
        public void DoTopLevelFolderSearch(bool resetGlobalCfg)
        {
            DoBrowse(RootBreadcrumb(), resetGlobalCfg);
        }

        /// <summary>Lists the folder with the given id (the watched folders when it is empty).</summary>
        public void DoGoToFolder(Guid folderId, string folderName, string displayPath, bool resetGlobalCfg)
        {
            if (folderId == Guid.Empty)
                DoTopLevelFolderSearch(resetGlobalCfg);
            else
                DoBrowse(FolderBreadcrumb(folderId, displayPath), resetGlobalCfg);
        }

        public void RedoLastSearch()
        {
            Searching = true;
            m_search.AsyncSearchCurrent(true);
        }

        public void CancelSearch(bool clearResults)
        {
            m_search.CancelAsync();
            Searching = false;
            if (clearResults)
                SearchHits.Clear();
        }

        public void ClearSearch(bool resetGlobalCfg)
        {
            CancelSearch(true);
            LastSearchString = string.Empty;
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

        /// <summary>Loads the thumbnails of the hits shown, one at a time in the background.</summary>
        public void LowPriorityTaskHandlerImpl()
        {
            foreach (SearchHit hit in SearchHits.ToArray())
            {
                if (!hit.IsThumbnailImageLoaded)
                {
                    var image = hit.ThumbnailImageSource;
                }
            }
        }

        private void SetScope(BreadcrumbData scope)
        {
            SearchScopePath = scope;
            BreadcrumbNavigatorViewModel.Initialize(scope.Id == Guid.Empty ? new[] { scope } : new[] { RootBreadcrumb(), scope }, false, false);
        }

        private void BreadcrumbNavigator_PathChanged(object sender, EventArgs e)
        {
            BreadcrumbPathChangedEventArgs args = e as BreadcrumbPathChangedEventArgs;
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
            Query.Group[] groups = null;
            FileSystemBreadcrumbData data = scope.Tag as FileSystemBreadcrumbData;
            if (!string.IsNullOrEmpty(searchString))
            {
                conditions.Add(Condition(Properties.SysProp_Name_PropertyID, searchString, QueryCondition.OperatorType.Has, QueryCondition.RuleType.Must));
                if (data != null && data.DataType == FileSystemBreadcrumbDataType.Folder)
                {
                    // Below the folder, not the folder itself: what it holds (a file's Path is the
                    // folder that holds it) and what lies in its subfolders.
                    groups = new[] { new Query.Group { Rule = Query.Group.RuleType.Must, Conditions = new[] {
                        Condition(Properties.SysProp_Path_PropertyID, data.FullPath, QueryCondition.OperatorType.EQ, QueryCondition.RuleType.May),
                        Condition(Properties.SysProp_Path_PropertyID, data.FullPath + Path.DirectorySeparatorChar + "*", QueryCondition.OperatorType.EQ, QueryCondition.RuleType.May) } } };
                    conditions.Add(Condition(Properties.SysProp_Id_PropertyID, scope.Id.ToString(), QueryCondition.OperatorType.EQ, QueryCondition.RuleType.MustNot));
                }
                else if (data != null)
                    conditions.Add(Condition(Properties.SysProp_ParentId_PropertyID, scope.Id.ToString(), QueryCondition.OperatorType.EQ, QueryCondition.RuleType.Must));
            }
            else
            {
                // The watched folders are the entities without a parent.
                string parent = scope.Id == Guid.Empty ? string.Empty : scope.Id.ToString();
                conditions.Add(Condition(Properties.SysProp_ParentId_PropertyID, parent, QueryCondition.OperatorType.EQ, QueryCondition.RuleType.Must));
            }
            if (!showFolders)
                conditions.Add(Condition(Properties.SysProp_Class_PropertyID, FolderClass, QueryCondition.OperatorType.EQ, QueryCondition.RuleType.MustNot));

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
            return new QueryCondition { Property = new Property(propertyId, propertyId.Split('@')[0], value, true), Operator = op, Rule = rule };
        }

        private void RunQuery(BreadcrumbData scope, string searchString, SearchParameter.SearchTypeEnum searchType)
        {
            SearchParameter query = BuildQuery(scope, searchString, string.IsNullOrEmpty(searchString) || m_filters.IsFolderTypeSelected);
            query.SearchType = searchType;
            query.Tag = scope;
            Searching = true;
            m_search.AsyncSearch(query, OnSearchResults, OnSearchCompleted, OnSearchError);
        }

        private void OnSearchResults(SearchResultEx results)
        {
            SearchHits.Clear();
            foreach (Entity entity in results.SearchResult.Hits)
            {
                SearchHit hit = new SearchHit { ViewModel = this, AllPropertiesReturned = entity.AllPropertiesReturned };
                foreach (Property p in entity.Properties)
                    hit.PropertiesDictionary[p.Id] = new SearchHit.Property(p.Name, p.Id, p.Value == null ? string.Empty : p.Value.ToString(), true, p.Id.EndsWith("@" + Providers.SYSTEM_PROPERTY_PROVIDER_ID, StringComparison.OrdinalIgnoreCase));
                hit.EntityInfo = EntityInfoManager.GetSupportedEntityInfo(hit.Class, hit.SubClass)
                    ?? new EntityInfoManager.SupportedEntityInfo { EntityClass = hit.Class, EntitySubClass = hit.SubClass, EntityClassName = hit.Class, EntitySubClassName = hit.SubClass, IsContainer = hit.EntityClass == SearchHit.EntityClassEnum.Folder };
                hit.Commands = m_app != null && m_app.CommandManager != null ? m_app.CommandManager.GetCommands(hit.Class.ToLower(), hit.SubClass.ToLower()) : new System.Collections.Generic.List<System.Collections.Generic.List<Connect.Client.ClientFramework.Currency.Interfaces.IClientCommand>>();
                m_groupByData.SetSearchHitGroupByInfo(hit, m_groupByDescription.PropertyName, m_groupByDescription.Direction == ListSortDirection.Ascending);
                SearchHits.Add(hit);
            }
            TotalHits = results.SearchResult.TotalHits;
            Hits = SearchHits.Count;
            PageNavigator.CurrentPageDisplayInfo = string.Format("{0} ({1})", m_search.CurrentPageInSearch + 1, TotalHits);
        }

        private void OnSearchCompleted(SearchCompletedStatus status, bool isInternal)
        {
            Searching = false;
            LastNavigateAndSearchContext = new NavigateAndSearchContext(SearchScopePath, LastSearchString);
            if (m_app != null)
                m_app.RecordHistory();
        }

        private void OnSearchError(Exception ex, bool isInternal)
        {
            Searching = false;
            if (ex != null)
                ContentExplorerSharedApplication.HandleException(ex);
        }

        #endregion Searching

        #region Breadcrumbs and favourites

        private static BreadcrumbData RootBreadcrumb()
        {
            return new BreadcrumbData(Guid.Empty, Resources.Resources.AllWatchedFolders, string.Empty, string.Empty, null);
        }

        private static BreadcrumbData FolderBreadcrumb(Guid id, string path)
        {
            FileSystemBreadcrumbData data = new FileSystemBreadcrumbData(path, FileSystemBreadcrumbDataType.Folder, id);
            return new BreadcrumbData(id, data.GetDisplayName(), data.FullPath, data.FullPath, data);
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
            Guid id = new Guid((string)favorite.Attribute("ScopeId"));
            BreadcrumbData scope = id == Guid.Empty ? RootBreadcrumb() : FolderBreadcrumb(id, (string)favorite.Attribute("ScopePath"));
            return new NavigateAndSearchContext(scope, (string)favorite.Attribute("SearchString"));
        }

        public string ComposeFavoriteXml()
        {
            return ComposeFavoriteXml(new NavigateAndSearchContext(SearchScopePath, LastSearchString));
        }

        public void RestoreFavorite(string xmlAsString, bool includeSearchAndLocation)
        {
            if (!includeSearchAndLocation)
                return;
            NavigateAndSearchContext favorite = ReadFavoriteXml(xmlAsString);
            if (string.IsNullOrEmpty(favorite.SearchString))
                DoBrowse(favorite.BreadcrumbData, true);
            else
                DoFind(favorite.BreadcrumbData, true, favorite.SearchString);
        }

        #endregion Breadcrumbs and favourites

        public void Dispose()
        {
            m_search.CancelAsync();
            BreadcrumbNavigatorViewModel.BreadcrumbPathChanged -= BreadcrumbNavigator_PathChanged;
        }
    }
}
