using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Interop;
using System.Windows.Media;

using Connect.Client.ClientContract;
using Connect.Client.ClientContract.Helpers;
using Connect.Client.ClientContract.ViewModels;
using Connect.Client.ClientFramework.Currency.Consts;
using Connect.Client.ClientFramework.Currency.Entities;
using Connect.Client.ClientFramework.Currency.Interfaces;
using Connect.Client.ContentServiceClient.Controls;
using Connect.Client.ContentServiceClient.Currencies;
using Connect.Client.ContentServiceClient.Resources;
using Connect.Client.ContentServiceClient.ViewModels;
using static Connect.Client.ProviderFramework.ContentExplorerSharedApplication;
using Connect.Client.ProviderFramework.Currency.FrameworkInterfaces;
using Connect.Client.Service;
using Connect.Service.Contracts.Currency;
using Connect.Shared.ResourcesAndLocale;
using Connectivity.Request.VDrive;
using Connectivity.Request.VDrive.Currency;
using Connectivity.Request.VDrive.Request;
using Entity = Connect.Client.ClientFramework.Currency.Entities.Entity;
using Property = Connect.Client.ClientFramework.Currency.Entities.Property;

namespace Connect.Client.ContentServiceClient
{
  /// <summary>
  /// Implements of IContentProvider for ContentService.
  /// </summary>
  public class Provider : NotifyPropertyChangedAbstractBase, IClientProvider, IViewOptions, IClientProviderFilterable, IDisposable
  {
    #region Public const strings
    /// <summary>Property name for the SearchScopePath property.</summary>
    public const string SearchScopePathPropertyName = "SearchScopePath";

    /// <summary>Property name for the LastNavigateAndSearchContext property.</summary>
    public const string LastNavigateAndSearchContextPropertyName = "LastNavigateAndSearchContext";

    /// <summary>Property name for the TotalHits property.</summary>
    public const string TotalHitsPropertyName = "TotalHits";

    /// <summary>Property name for the Hits property.</summary>
    public const string HitsPropertyName = "Hits";

    /// <summary>Property name for the Searching property.</summary>
    public const string SearchingPropertyName = "Searching";

    /// <summary>Property name for the QueuedObjectJobCount property.</summary>
    public const string QueuedObjectJobCountPropertyName = "QueuedObjectJobCount";

    /// <summary>Property name for the GroupByProperty property.</summary>
    public const string GroupByPropertyPropertyName = "GroupByProperty";

    /// <summary>Property name for the LastSearchString property.</summary>
    public const string LastSearchStringPropertyName = "LastSearchString";

    /// <summary>Property name for the CurrentViewName property.</summary>
    public const string CurrentViewNamePropertyName = "CurrentViewName";

    /// <summary>Property name for the FilteringActive property.</summary>
    public const string FilteringActivePropertyName = "FilteringActive";

    /// <summary>data bound property on ContentSourceName changed</summary>
    public const string ContentSourceNameProperty = "ContentSourceName";

    /// <summary>data bound property on ContentSourceLocations changed</summary>
    public const string ContentSourceLocationsProperty = "ContentSourceLocations";
    #endregion Public const strings

    #region Public static events
    /// <summary>
    /// Event raised when the LastNavigateAndSearchContext property value
    /// changed.  Sender is the Provider sending the updated update
    /// context model.
    /// </summary>
    public static EventHandler LastNavigateAndSearchContextChanged;
    #endregion Public static events

    #region Private member values
    private String m_lastSearchString = String.Empty;
    private String m_currentViewName = String.Empty;
    private BreadcrumbData m_searchScopePath;
    private NavigateAndSearchContext m_lastNavAndSearchCtxt;
    private long m_totalHits = 0;
    private long m_hits = 0;
    private bool m_searching = false;
    private long m_queuedJobCnt = 0;
    private SortDescription m_groupByProperty;
    private HomeControl m_homeControl;
    private Connect.Client.ContentServiceClient.Controls.View m_view;
    private FiltersViewModel m_filtersViewModel;
    private HomeViewModel m_viewModel;
    private AdminControlViewModel m_AdminViewModel;
    private ImageSource m_imageSource;
    private bool m_IsLocal;
    private Connect.Service.Contracts.Currency.ContentSource m_ContentSource;
    private EntityClass[] serverEntityClasses;
    private Connectivity.Request.VDrive.Currency.ContentSource m_ProviderContentSource;
    private ViewOptionsViewModel m_viewOptions;
    private bool m_filteringActive = true;
    #endregion Private member values

    #region Properties

    /// <summary>Current search scope path.</summary>
    public BreadcrumbData SearchScopePath
    {
      get
      {
        return m_searchScopePath;
      }

      set
      {
        ChangeProperty(SearchScopePathPropertyName, ref m_searchScopePath, ref value);
        m_viewModel.SearchScopePath = m_searchScopePath;
      }
    }

    /// <summary>Last navigate and search context.</summary>
    public NavigateAndSearchContext LastNavigateAndSearchContext
    {
      get
      {
        return m_lastNavAndSearchCtxt;
      }

      set
      {
        m_lastNavAndSearchCtxt = value;
        if (Provider.LastNavigateAndSearchContextChanged != null)
        {
          Provider.LastNavigateAndSearchContextChanged(
                this,
                new NavigateAndSearchContextInvokedEventArgs(
                      m_lastNavAndSearchCtxt));
        }
      }
    }

    /// <summary>Breadcrumb navigator control for CES care.</summary>
    public BreadcrumbNavigator BreadcrumbNavigator
    {
      get
      {
        return m_viewModel.BreadcrumbNavigatorViewModel;
      }
    }

    /// <summary>Gets whether the statistics gathering is available for the
    /// provider or not </summary>
    public bool IsStatisticsEnabled
    {
      get
      {
        return m_viewModel.IsStatisticsEnabled;
      }
    }

    /// <summary>Total number of hits of the last search.</summary>
    public long TotalHits
    {
      get
      {
        return m_totalHits;
      }

      private set
      {
        ChangeProperty(TotalHitsPropertyName, ref m_totalHits, ref value);
      }
    }

    /// <summary>Number of hits retrieved.</summary>
    public long Hits
    {
      get
      {
        return m_hits;
      }

      private set
      {
        ChangeProperty(HitsPropertyName, ref m_hits, ref value);
      }
    }

    /// <summary>Whether the search is in progress for.</summary>
    public bool Searching
    {
      get
      {
        return m_searching;
      }

      private set
      {
        ChangeProperty(SearchingPropertyName, ref m_searching, ref value);
      }
    }

    /// <summary>Number of jobs that has been queued for object retrieval.</summary>
    public long QueuedObjectJobCount
    {
      get
      {
        return m_queuedJobCnt;
      }

      // set must be internal for callback setting on search.
      internal set
      {
        ChangeProperty(QueuedObjectJobCountPropertyName, ref m_queuedJobCnt, ref value);
      }
    }

    /// <summary>Property the results are grouped by.</summary>
    public SortDescription GroupByProperty
    {
      get
      {
        return m_groupByProperty;
      }

      set
      {
        if (ChangeProperty(GroupByPropertyPropertyName, ref m_groupByProperty, ref value))
        {
          m_viewModel.GroupByDescription = m_groupByProperty;
        }
      }
    }

    /// <summary>Last search string issued.</summary>
    public String LastSearchString
    {
      get
      {
        return m_lastSearchString;
      }

      private set
      {
        ChangeProperty(LastSearchStringPropertyName, ref m_lastSearchString, ref value);
      }
    }

    /// <summary>Last search string issued.</summary>
    public String LastSearchStringInternal
    {
      set
      {
        m_viewModel.LastSearchString = value;
      }
    }

    /// <summary>Name of the current view.</summary>
    public String CurrentViewName
    {
      get
      {
        return m_currentViewName;
      }

      private set
      {
        ChangeProperty(CurrentViewNamePropertyName, ref m_currentViewName, ref value);
      }
    }
    #endregion Properties

    #region Construction
    /// <summary>
    /// Constructor a provider.
    /// </summary>
    /// <param name="contentsource">Content source to provide.</param>
    /// <param name="errorHandler">Error handler callback.</param>
    /// <param name="app">The host</param>
    public Provider(Connectivity.Request.VDrive.Currency.ContentSource contentsource, 
                    Action<Exception> errorHandler,
                    IContentExplorerProviderApplication app)
    {
      this.m_ProviderContentSource = contentsource;
      // The configuration is read once here; later re-reads happen only when ContentSourceName or
      // ContentSourceLocations changes, or when ContentSource(true) is called. A null result is
      // tolerated: Name falls back to the resource name and ImageSource falls back to the home
      // icon.
      this.m_ContentSource = new ClientContent(contentsource.HostName).GetConfiguration();
      m_IsLocal = contentsource.IsLocalMachine;

      // Get entity class mapping from server.  This is not set on the GUI thread 
      // because on general principle, we don't want that thread blocked longer
      // than absolutely necessary.  For example, to ensure the Search Scope things
      // work first time, if they are going to work at all
      try
      {
        // If the server cannot be reached, the provider still builds with an empty class list.
        // Everything downstream (EntityInfoManager, filters, the home view model) must therefore
        // cope with zero entity classes rather than null.
        this.serverEntityClasses = new ClientContent(contentsource.HostName).GetSupportedEntityClasses();
      }
      catch (Exception)
      {
        this.serverEntityClasses = new List<EntityClass>().ToArray();
      }

      //force refresh
      this.PropertyChanged += new PropertyChangedEventHandler(this.Provider_PropertyChanged);

      // create viewModel.
      EntityInfoManager mgr = new EntityInfoManager(serverEntityClasses);

      this.m_filtersViewModel = new FiltersViewModel(app, contentsource.HostName, mgr);

      // The admin view model takes this provider as a back reference. It is created before
      // HomeViewModel because the home view model receives it as a constructor argument.
      this.m_AdminViewModel = new AdminControlViewModel(this);
      this.m_AdminViewModel.UpdateContentSource();

      // m_viewModel must exist before anything touches SearchScopePath, CurrentView or the other
      // pass-through properties, because they dereference it without a null check.
      m_viewModel = new HomeViewModel(m_filtersViewModel,
                                      this.m_AdminViewModel,
                                      this.serverEntityClasses,
                                      new ParentWindowDelegate(this.ParentWindow),
                                      app,
                                      mgr,
                                      contentsource.HostName);
      // This subscription mirrors view model state (searching, hits, scope, grouping) onto the
      // provider's own notifying properties. Dispose removes it again.
      m_viewModel.PropertyChanged += new PropertyChangedEventHandler(m_viewModel_PropertyChanged);

      // create views
      this.m_homeControl = new HomeControl(errorHandler);
      this.m_view = new Connect.Client.ContentServiceClient.Controls.View(app);

      // set data context on controls.
      this.m_homeControl.DataContext = this.m_viewModel;
      this.m_view.DataContext = this.m_viewModel;

      // CurrentView's setter also places m_view into the host, so a fresh control always starts in
      // thumbnail view. GetClientControl repeats this check in case the host has been emptied
      // since.
      if (this.m_homeControl.ViewHost.Content == null)
      {
        this.CurrentView = ViewIdentifierEnum.ThumbnailView;
      }

      VDriveRequestManager vdrm = VDriveRequestManager.Instance;

      // Runs last and in the background, so a slow or failing statistics call never delays or
      // breaks construction.
      GatherStatistics();
    }

    //provider
    void Provider_PropertyChanged(object sender, PropertyChangedEventArgs e)
    {
      switch (e.PropertyName)
      {
        case Provider.ContentSourceLocationsProperty:
        case Provider.ContentSourceNameProperty:
          // Both management notifications re-read the whole configuration. Name and ImageSource
          // then reflect the server state, except that the cached icon is not rebuilt.
          m_ContentSource = new ClientContent(this.NetworkName, false).GetConfiguration();
          break;
      }
    }

    //provider
    public void Dispose()
    {
      // Unhooks both handlers before the view model is disposed and nulled. Any property or method
      // that forwards to m_viewModel will throw after Dispose.
      this.PropertyChanged -= this.Provider_PropertyChanged;
      m_viewModel.PropertyChanged -= this.m_viewModel_PropertyChanged;
      m_viewModel.Dispose();
      m_viewModel = null;
    }

    internal FiltersViewModel FilterViewModel
    {
      get
      {
        return this.m_filtersViewModel;
      }
    }

    internal HomeViewModel HomeViewModel
    {
      get
      {
        return this.m_viewModel;
      }
    }

    internal AdminControlViewModel AdminViewModel
    {
      get
      {
        return this.m_AdminViewModel;
      }
    }

    /// <summary>
    /// Event handler for propery change events on view model.
    /// </summary>
    /// <param name="sender">Sending object.</param>
    /// <param name="e">Event arguments containing name of property that changed.</param>
    void m_viewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
    {
      // Only HomeViewModel is expected as sender. Any other sender leaves viewModel null, and a
      // matching property name would then throw.
      HomeViewModel viewModel = sender as HomeViewModel;

      switch (e.PropertyName)
      {
        case Provider.SearchScopePathPropertyName:
          this.SearchScopePath = viewModel.SearchScopePath;
          break;

        case Provider.SearchingPropertyName:
          this.Searching = viewModel.Searching;
          break;

        case Provider.TotalHitsPropertyName:
          this.TotalHits = viewModel.TotalHits;
          break;

        case Provider.HitsPropertyName:
          this.Hits = viewModel.Hits;
          break;

        // The view model's grouping name is translated to the host's naming convention before it
        // is exposed. The GroupByProperty setter then pushes the converted value back to the view
        // model.
        case "GroupByDescription":
          this.GroupByProperty = this.ConvertViewModelGroupPropertyName(viewModel.GroupByDescription);
          break;

        case Provider.LastSearchStringPropertyName:
          this.LastSearchString = viewModel.LastSearchString;
          break;

        case Provider.LastNavigateAndSearchContextPropertyName:
          this.LastNavigateAndSearchContext = viewModel.LastNavigateAndSearchContext;
          break;
      }
    }

    /// <summary>
    /// Adapter for group property names that violate Cie view convention.
    /// </summary>
    /// <param name="viewModelValue">sort description passed in to convert to view conventions.</param>
    /// <returns>sort description with Cie formatted PropertName.</returns>
    private SortDescription ConvertViewModelGroupPropertyName(SortDescription viewModelValue)
    {
      // Names outside the table pass through unchanged. An empty property name means no grouping,
      // for example ("", Ascending) becomes ("bynone", Ascending). The sort direction is always
      // kept.
      string propName = viewModelValue.PropertyName;
      switch (viewModelValue.PropertyName)
      {
        case "SortableEntityTypeName": propName = "bytype"; break;
        case "Name": propName = "byname"; break;
        case "CreateDate": propName = "bydate"; break;
        case "ModifiedDate": propName = "bymoddate"; break;
        case "": propName = "bynone"; break;
        default: break;
      }
      return new SortDescription(propName, viewModelValue.Direction);
    }

    #endregion Construction

    #region IClientProvider members

    /// <summary>Displayed name of Content Source.</summary>
    public virtual string Name
    {
      get
      {
        // A missing configuration or a blank name falls back to the localized default name.
        var name = (m_ContentSource == null || String.IsNullOrEmpty(m_ContentSource.Name)) ? Resources.Resources.ContentService : m_ContentSource.Name;
        // The host suffix is added only when a configuration was loaded, for example "Docs
        // (server1)". Without one, only the bare default name is shown.
        return (m_ContentSource == null) ? name : String.Format("{0} ({1})", name, m_ProviderContentSource.HostName);
      }
    }

    /// <summary>Network name of computer hosting the content source.</summary>
    public virtual string NetworkName
    {
      get { return m_ProviderContentSource.HostName; }
    }


    /// <summary>Id of provider instance.</summary>
    public virtual string IContentProviderId
    {
      get { return this.ProviderInstanceId; }
    }

    /// <summary>The image resource to use when displaying the 
    /// content source, if any.</summary>
    public virtual ImageSource ImageSource
    {
      get 
      {
        // The icon is chosen once and cached. A later change from local to remote, or a
        // configuration reload, does not update it.
        if (m_imageSource == null)
        {
          Exception ex;
          if (m_ContentSource == null)
          {
            // we should see an error thrown from GetConfiguration() later, so don't worry about it right now
            m_imageSource = ImageUtil.CreateImageFromBitmap(Resources.Resources.Home_16, out ex);
          }
          else
          {
            if (m_IsLocal == true)
            {
              m_imageSource = ImageUtil.CreateImageFromBitmap(Resources.Resources.Home_16, out ex);
            }
            else
            {
              m_imageSource = ImageUtil.CreateImageFromBitmap(Resources.Resources.RemoteVDrive_16, out ex);
            }
          }
        }
        return this.m_imageSource; 
      }
    }

    /// <summary>Id of provider instance.</summary>
    public String ProviderInstanceId
    {
      get
      {
        return m_viewModel.ProviderInstanceId;
      }
    }

    /// <summary>
    /// Returns the UI to render in the HTML media browser control.
    /// None of these methods should return null.
    /// </summary>
    /// <returns>UserControl which visually represents the instance of this Provider.</returns>
    public virtual Control GetClientControl()
    {
      // The host may have been emptied after construction, so the default view is reapplied before
      // the control is handed out.
      if (this.m_homeControl.ViewHost.Content == null)
      {
        this.CurrentView = ViewIdentifierEnum.ThumbnailView;
      }

      // This does not visually select the current view in the gui if window was reopened
      this.m_homeControl.Refresh();

      return this.m_homeControl;
    }

    /// <summary>Current view for UI.</summary>
    public ViewIdentifierEnum CurrentView
    {
      get
      {
        return this.m_viewModel.CurrentView;
      }

      set
      {
        this.m_viewModel.CurrentView = value;
        // Thumbnail and detail share the same View instance. Only ViewName differs, and any value
        // other than DetailView is treated as thumbnail.
        this.m_homeControl.ViewHost.Content = this.m_view;
        String viewName = (value == ViewIdentifierEnum.DetailView) ? "Home.DetailView" : "Home.ThumbnailView";
        this.m_view.ViewName = viewName;
        this.CurrentViewName = viewName;
      }
    }

    /// <summary>Whether current view support disabling of text labels in view options</summary>
    public bool CanDisableTextLabels
    {
      get { return this.m_viewModel.CanDisableTextLabels; }
    }

    /// <summary>Whether current view support disabling of the column header on detail views</summary>
    public bool CanHideColumnHeaders
    {
      get { return this.m_viewModel.CanHideColumnHeaders; }
    }

    /// <summary>View Option: icon size</summary>
    public double ViewIconSize
    {
      get { return this.m_viewModel.ViewIconSize; }
      set { this.m_viewModel.ViewIconSize = value; }
    }

    /// <summary>View Option: text labels maximum size</summary>
    public long ViewTextLabelsMaxSize
    {
      get { return this.m_viewModel.ViewTextLabelsMaxSize; }
      set { this.m_viewModel.ViewTextLabelsMaxSize = value; }
    }

    /// <summary>View Option: text labels</summary>
    public bool ViewTextLabels
    {
      get { return this.m_viewModel.ViewTextLabels; }
      set { this.m_viewModel.ViewTextLabels = value; }
    }

    /// <summary>View Option: column headers</summary>
    public bool ViewColumnHeaders
    {
      get { return this.m_viewModel.ViewColumnHeaders; }
      set { this.m_viewModel.ViewColumnHeaders = value; }
    }

    /// <summary>View Option: column header order</summary>
    public string ViewColumnHeaderOrder
    {
      get { return this.m_viewModel.ViewColumnHeaderOrder; }
      set { this.m_viewModel.ViewColumnHeaderOrder = value; }
    }

    /// <summary>
    /// Do initial populate for newly created content source and property bag or
    /// restore locations and scopes from persistance and apply selections.
    /// </summary>
    /// <param name="resetGlobalCfg">Reset List View and Filter State then do search</param>
    public void DoTopLevelFolderSearch(bool resetGlobalCfg)
    {
      this.m_viewModel.DoTopLevelFolderSearch(resetGlobalCfg);
    }

    /// <summary>
    /// Do search based on passed criteria.
    /// </summary>
    /// <param name="searchString">search text to search for.</param>
    /// <param name="resetGlobalCfg">Reset List View and Filter State then do search</param>
    public void DoSearch(string searchString, bool resetGlobalCfg)
    {
      this.m_viewModel.DoSearch(searchString, resetGlobalCfg);
    }

    /// <summary>
    /// Do browse for the given location.
    /// </summary>
    /// <param name="browseToLocation">search scope to browse for.</param>
    /// <param name="resetGlobalCfg">Reset List View and Filter State then do browse</param>
    public void DoBrowse(BreadcrumbData browseToLocation, bool resetGlobalCfg)
    {
      this.m_viewModel.DoBrowse(browseToLocation, resetGlobalCfg);
    }

    /// <summary>
    /// Redo the last executed search, if any.
    /// </summary>
    public void RedoLastSearch()
    {
      this.m_viewModel.RedoLastSearch();
    }

    /// <summary>
    /// Cancel the current search.
    /// </summary>
    public void CancelSearch()
    {
      this.m_viewModel.CancelSearch(false);
    }

    /// <summary>
    /// ClearSearch and Reset ViewModel's performingSearch flag if set
    /// </summary>
    public void ClearSearch()
    {
      this.m_viewModel.ClearSearch(false);
    }

    public bool SupportsDownload()
    {
      return false;
    }

    /// <summary>
    /// Low priority background task handler to retrieve thumbnails.
    /// </summary>
    public Action LowPriorityTaskHandler
    {
      get
      {
        return this.m_viewModel.LowPriorityTaskHandlerImpl;
      }
    }

    /// <summary>
    /// Compose XML configuration string for provider to save it as a favorite.
    /// </summary>
    /// <returns>Xml configuration string</returns>
    public string ComposeFavoriteXml()
    {
      return this.m_viewModel.ComposeFavoriteXml();
    }

    /// <summary>
    /// Restore a provider instance Filter/Search state from a xml formated configuration string.
    /// </summary>
    /// <param name="xmlAsString">XML serialized string containing configuration data.</param>
    /// <param name="includeSearchAndLocation">if true, also restores search and location from XML string.</param>
    public void RestoreFavorite(string xmlAsString, bool includeSearchAndLocation)
    {
      this.m_viewModel.RestoreFavorite(xmlAsString, includeSearchAndLocation);
    }

    public bool SupportsSavedSearches
    {
      get { return true; }
    }

    /// <summary>
    /// Indicates the short name of the provider type.
    /// Displayed in the Preferences dialog, etc.
    /// </summary>
    public string ProviderTypeShortName
    {
      get { return "VDrive"; }
    }

    /// <summary>
    /// Notifies the provider that it has become the active provider.
    /// </summary>
    /// <param name="resetContext">It is recommended that the caller of the method pass in 'true';
    /// however, the caller may pass 'false' on rare occasions. For exmaple, the 'false' value may be
    /// passed by ViewerMediaBrowerControl for providers other than the URL and File System.</param>
    public void SwitchTo(bool resetContext)
    {
      // No implementation is needed at this point
    }

    /// <summary>
    /// Notifies the provider that another provider has become the active provider.
    /// </summary>
    public void SwitchFrom()
    {
      // No implementation is needed at this point.
    }

    #endregion IClientProvider members

    #region IClientProviderViewOptions members

    /// <summary>
    /// Option View Model for the UI
    /// </summary>
    public ViewOptionsViewModel ViewOptions
    {
      // Lazy instantiation (must do here because it needs to get a (strongly-typed) reference to the outer instance
      get
      {
        // Created on first access rather than in the constructor because it needs a reference to
        // this fully built provider.
        if (m_viewOptions == null)
        {
          m_viewOptions = new ViewOptionsViewModel(this);
        }

        return m_viewOptions;
      }
    }

    /// <summary>Available view set options for current view.</summary>
    public ViewSupportedViewOptions CurrentViewSupportedViewOptions
    {
      get
      {
        // Returns null when the host holds no view or holds something other than an IClientView.
        // Callers must check for null.
        IClientView clientView = this.m_homeControl.ViewHost.Content as IClientView;
        if (clientView != null)
        {
          return clientView.SupportedViewOptions;
        }

        return null;
      }
    }


    #endregion IClientProviderViewOptions members

    #region IClientProviderSavedSearches members

    public SearchHistory SearchHistory
    {
      get
      {
        return m_viewModel.SearchHistory;
      }
      set
      {
        m_viewModel.SearchHistory = value;
      }
    }

    #endregion IClientProviderSavedSearches members

    #region Initialization

    public bool IsLocal
    {
      get
      {
        return m_IsLocal;
      }
    }

    #endregion Initialization

    #region IClientProviderFilterable Members

    public bool FilteringActive
    {
      get { return m_filteringActive; }
      set { m_filteringActive = value; }
    }

    Control IClientProviderFilterable.GetClientControl()
    {
      // A new control on each call, bound to the shared filters view model: a control has one
      // parent, and a closed filter dialog keeps the one it showed.
      return new Connect.Client.ContentServiceClient.Controls.FilterControl(this.m_filtersViewModel);
    }

    #endregion //IClientProviderFilterable Members

    #region ---- Hit Analyzer Methods  ----

    private void GatherStatistics()
    {
      try
      {
        // The culture-aware worker runs the server statistics query off the UI thread.
        // Cancellation is not supported, so the work runs to completion or failure.
        LocaleAwareBackgroundWorker slowServerAnalyzer = new LocaleAwareBackgroundWorker();

        slowServerAnalyzer.WorkerSupportsCancellation = false;

        slowServerAnalyzer.DoWork += this.ServerStatisticsGathererWorker;

        slowServerAnalyzer.RunWorkerAsync();
      }
      catch
      {
        // Even if this fails, the content explorer should still work - just with less visibility
      }
    }

    private void ServerStatisticsGathererWorker(object sender, DoWorkEventArgs e)
    {
      try
      {
        StatisticsRequest request = new StatisticsRequest(this.NetworkName);
        VDriveRequestManager.Instance.Execute(request);
        Dictionary<string, string> servers = new Dictionary<string, string>();
        foreach (Statistic stat in request.Result)
        {
          // If two statistics share a name, the later one wins instead of throwing, as Add would.
          servers[stat.Name] = stat.Value.ToString();
        }
        // Any failure of the request or the recording is swallowed. Statistics are optional for
        // the explorer.
        CIP.RecordWayPoint("ContentExplorer.ServerInfo", "ContentExplorer.ServerConfiguration", servers);
      }
      catch
      {
      }
    }

    # endregion ---- Hit Analyzer Methods   ----

    # region  ---- IContentExplorerProvider Methods -----------------------

    public IEntity ConvertToEntity(Object providerObject)
    {
      if (providerObject == null)
      {
        throw new ArgumentNullException("providerObject");
      }

      // Only SearchHit objects can be converted. Any other type raises
      // ArgumentOutOfRangeException, and null raises ArgumentNullException.
      if (providerObject is SearchHit)
      {
        SearchHit searchHit = providerObject as SearchHit;
        List<IProperty> properties = new List<IProperty>();

        // Set the system properties
        properties.Add(new Property(SystemPropertyNames.EntityClass, searchHit.Class));
        properties.Add(new Property(SystemPropertyNames.EntitySubClass, searchHit.SubClass));

        switch (searchHit.EntityClass)
        {
          case SearchHit.EntityClassEnum.Folder:
            properties.Add(new Property(SystemPropertyNames.FileSystemFullPath, searchHit.Location));
            // For folders, Location is the full path, so the entity name is taken from its last
            // path component. For example, C:\a\b gives b.
            properties.Add(new Property(SystemPropertyNames.FileSystemEntityName, Path.GetFileName(searchHit.Location)));
            break;
          case SearchHit.EntityClassEnum.File:
            // For files, Location is the containing folder and Name the file name. For example,
            // C:\a plus x.txt gives C:\a\x.txt, with entity name x.txt.
            properties.Add(new Property(SystemPropertyNames.FileSystemFullPath, Path.Combine(searchHit.Location, searchHit.Name)));
            properties.Add(new Property(SystemPropertyNames.FileSystemEntityName, Path.GetFileName(Path.Combine(searchHit.Location, searchHit.Name))));
            break;
          case SearchHit.EntityClassEnum.FileElement:
            // For element objects, Location constains the full name of the parent document
            properties.Add(new Property(SystemPropertyNames.FileSystemFullPath, Path.Combine(searchHit.Location, searchHit.ParentFileName)));
            properties.Add(new Property(SystemPropertyNames.FileSystemEntityName, searchHit.ParentFileName));
            properties.Add(new Property(SystemPropertyNames.FileSystemElementName, searchHit.Name));

            // Element hits also carry the application data property, read from the hit under its
            // system property id.
            properties.Add(new Property(SystemPropertyNames.ApplicationData, searchHit.GetProperty(Connect.Shared.ResourcesAndLocale.Properties.SysProp_ApplicationData_PropertyID)));
            break;
        }
        
        // Add all the properties from the hit.
        foreach (KeyValuePair<string, SearchHit.Property> prop in
          searchHit.PropertiesDictionary)
        {
          // Hit properties are appended after the system properties, so a hit property with the
          // same id as a system property appears twice in the list.
          properties.Add(new Property(prop.Value.Id, prop.Value.Value));
        }

        return new Entity(properties);
      }
      else
      {
        throw new ArgumentOutOfRangeException(String.Format(
          "providerObject '{0}'", providerObject.GetType()));
      }
    }

    public void PhysicalizeEntity(IEntity entity, out bool wasCancelled)
    {
      // For CS Provider, we are doing very simple thing here. Basically, we are just
      // using the basic .NET API to access the file system to validata the location properties in the entity.
      switch (entity.EntityClass)
      {
        case "connect.filesystem.folder":
        case "connect.filesystem.file":
        case "connect.filesystem.fileelement":
          ValidateEntityLocation(entity);
          break;
        default:
          throw new ArgumentOutOfRangeException("EntityClass");
      }

      wasCancelled = false;
    }

    private void ValidateEntityLocation(IEntity entity)
    {
      // The full path property is matched case-insensitively. An entity without it is rejected
      // with ArgumentNullException.
      IProperty location = entity.Properties.Find(p =>
        p.Name.Equals(SystemPropertyNames.FileSystemFullPath,
        StringComparison.InvariantCultureIgnoreCase));
      if (location == null)
      {
        throw new ArgumentNullException(SystemPropertyNames.FileSystemFullPath);
      }

      string fullPath = location.Value.ToString();

      FileSystemInfo info = null;
      switch (entity.EntityClass)
      {
        case "connect.filesystem.folder":
          info = new DirectoryInfo(fullPath);
          break;
        case "connect.filesystem.file":
        case "connect.filesystem.fileelement":
          info = new FileInfo(fullPath);
          break;
      }

      try
      {
        // Reading CreationTime resolves the path, which need not exist, so a missing path is
        // rejected too. Access or IO failures and a missing path are rewrapped as an
        // ApplicationException whose message is the path.
        DateTime current = info.CreationTime;
        if (!info.Exists)
        {
          throw new IOException(fullPath);
        }
      }
      catch (Exception e)
      {
        throw new ApplicationException(fullPath, e);
      }
    }

    # endregion // ---- IContentExplorerProvider  Methods -----------------------

    #region ---- ParentWindow Methods  ----

    [SuppressMessage("Microsoft.Globalization", "CA1303:DoNotPassLiteralsAsLocalizedParameters", MessageId = "System.Windows.Exception.set_Content(System.Object)", Justification = "Waiting for Interface design change")]
    internal void ParentWindow(Window window)
    {
      WindowInteropHelper windowInteropHelper = new WindowInteropHelper(window);
      // This assumes the home control is already shown in an HwndSource. Before it is displayed,
      // hs is null and the owner assignment throws.
      HwndSource hs = PresentationSource.FromVisual(this.m_homeControl) as HwndSource;
      windowInteropHelper.Owner = hs.Handle;
    }

    # endregion ---- ParentWindow Methods  ----

    #region ---- ContentSource Administration Methods  ----

    public Connect.Service.Contracts.Currency.ContentSource ContentSource(bool refresh)
    {
      if (refresh)
      {
        // Reloads the configuration only on request. Otherwise the cached value, which may be
        // null, is returned.
        this.m_ContentSource = new ClientContent(this.NetworkName, false).GetConfiguration();
      }
      return this.m_ContentSource;
    }

    internal void SetContentSourceDisplayName(string name)
    {
      new ClientContent(this.NetworkName, false).SetContentSourceDisplayName(name);
      // The notification triggers Provider_PropertyChanged, which reloads the cached configuration
      // after the server change.
      FirePropertyChanged(ContentSourceNameProperty);
    }

    internal void SetManagedLocation(string path, string description, string mappeddrive)
    {
      new ClientContent(this.NetworkName, false).SetManagedLocation(path, description, mappeddrive);
      // The server is updated first and the notification raised only on success. If the call
      // throws, the cache is left as it was.
      FirePropertyChanged(ContentSourceLocationsProperty);
    }

    internal void UpdateManagedLocation(string path, string networkpath, string description, string mappeddrive)
    {
      new ClientContent(this.NetworkName, false).UpdateManagedLocation(path, networkpath, description, mappeddrive);
      FirePropertyChanged(ContentSourceLocationsProperty);
    }

    internal void DeleteManagedLocation(string path)
    {
      new ClientContent(this.NetworkName, false).DeleteManagedLocation(path);
      FirePropertyChanged(ContentSourceLocationsProperty);
    }

    #endregion

    public void UpdateFilterEntityClasses()
    {
      this.m_filtersViewModel.UpdateEntityClasses();
    }

    #region ---- ParentWindowDelegate ----

    internal delegate void ParentWindowDelegate(Window window);

    #endregion
  }
}
