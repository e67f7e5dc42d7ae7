/*
 * Supplies the view models behind a filter and folder-picker UI: small key-compared value types
 * for date ranges and date properties, an entity-type filter entry, a lazily loaded folder tree,
 * and the grouping of search hits into named categories. FolderViewModel builds the root
 * BrowseFolder nodes, either from local special folders and drives or from this machine's shares,
 * and hands every node the same deny list. Each BrowseFolder loads its children only on first
 * expansion, which it tracks with a null sentinel child. AutoExpandManagedLocations uses that by
 * expanding nodes level by level toward each managed location. GroupByData builds its ordered
 * category list once in its constructor, and SetSearchHitGroupByInfo then stamps each hit with a
 * category name and a sort number that depends on the sort direction.
 */
namespace Connect.Client.ContentServiceClient.ViewModels
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.ComponentModel;
    using System.Linq;
    using System.Windows.Media;

    using WinResources = Connect.Client.ContentServiceClient.Resources.Resources;
    using Connect.Client.ContentServiceClient;
    using Connect.Client.ContentServiceClient.Currencies;
    using Connect.Client.ContentServiceClient.Utils;
    using Connect.Client.ClientContract;
    using Connect.Client.ClientContract.Helpers;
    using Connect.Client.ContentServiceClient.Controls;

    using Connect.Service.Contracts.Currency;
    using ManagedLocation = Connect.Client.ContentServiceClient.Currencies.ManagedLocation;

    /// <summary>
    /// Pairs a display label with a query string; equality looks only at Query, so two ranges with
    /// different labels but the same query are equal.
    /// </summary>
    public class DateRange
    {
        public DateRange(string description, string query)
        {
            Description = description;
            Query       = query;
        }

        public string Description {get; private set;}

        public string Query {get; private set;}

        public override bool Equals(object obj)
        {
            if ((obj == null) || (this.GetType() != obj.GetType()))
            {
                return false;
            }
            DateRange range = obj as DateRange;
            // A null query and an empty query count as the same, so both mean "no range" when
            // compared.
            if (string.IsNullOrEmpty(Query) && string.IsNullOrEmpty(range.Query))
            {
                return true;
            }
            // Uses the culture-sensitive, case-sensitive overload of string.Compare.
            return string.Compare(Query, range.Query) == 0;
        }

        public override int GetHashCode()
        {
            // concat and then hash
            return (Query + Description).GetHashCode();
        }
    }

    /// <summary>
    /// Pairs a display label with a property name; equality looks only at PropertyName.
    /// </summary>
    public class DateProperty
    {
        public DateProperty(string description, string propertyName)
        {
            Description  = description;
            PropertyName = propertyName;
        }

        public string Description {get; private set;}

        public string PropertyName {get; private set;}

        public override bool Equals(object obj)
        {
            if ((obj == null) || (this.GetType() != obj.GetType()))
            {
                return false;
            }
            DateProperty propName = obj as DateProperty;
            // Case-sensitive, culture-sensitive comparison; the description plays no part.
            return string.Compare(PropertyName, propName.PropertyName) == 0;
        }

        public override int GetHashCode()
        {
            // concat and then hash
            return (PropertyName + Description).GetHashCode();
        }
    }

    /// <summary>
    /// One entity class and subclass that can be switched on or off in a filter; both enabled flags
    /// start from the constructor value and can then be set independently of each other.
    /// </summary>
    public class FilterableItem
    {
        public FilterableItem(string entityClass, SubEntityClass entitySubClass, bool enabled, bool nativeToHost, bool isSearchOnly, ImageSource imageSource)
        {
            EntityClass             = entityClass;
            EntitySubClass          = entitySubClass;
            EnabledPersisted        = enabled;
            EnabledNotYetPersisted  = enabled;
            NativeToHost            = nativeToHost;
            IsSearchOnly            = isSearchOnly;
            EntityImage             = imageSource;
        }

        public string EntityClass {get; private set;}

        public SubEntityClass EntitySubClass {get; private set;}

        public bool EnabledPersisted {get; set;}

        public bool EnabledNotYetPersisted {get; set;}

        public bool NativeToHost {get; private set;}

        public bool IsSearchOnly {get; private set;}

        /// <summary>
        /// Builds class, delimiter and subclass system name into one key, then trims and lowercases
        /// it, so entries differing only in case give the same id.
        /// </summary>
        public string FullEntityId { get { return string.Concat(EntityClass, FiltersViewModel.SECONDARYDELIMITER, EntitySubClass.SystemName).Trim().ToLower(); } }

        public ImageSource EntityImage { get; private set; }

        /// <summary>
        /// Folder and file-element classes (matched case-insensitively) and one specific subclass
        /// system name show the subclass friendly name; every other entry shows the raw system
        /// name.
        /// </summary>
        public string DisplayName
        {
            get {
                // special display names for Folders and File Elements
                if (string.Compare(EntityClass, "connect.filesystem.folder",     true) == 0 ||
                    string.Compare(EntityClass, "connect.filesystem.fileelement",true) == 0) {
                   return EntitySubClass.FriendlyName;
                }
            
                if (string.Compare(EntitySubClass.SystemName, "FSSN_0B66AE4B-C7B0-40C8-B528-1123A95EA84D", true) == 0)
                {
                    return EntitySubClass.FriendlyName;
                }
                else
                {
                    return EntitySubClass.SystemName;
                }
            }
        }
    }

    /// <summary>
    /// Holds the root folders for a folder picker in one of two modes: local (special folders and
    /// fixed drives) or shared (shares of this machine, optionally narrowed to one path).
    /// </summary>
    public class FolderViewModel : NotifyPropertyChangedAbstractBase
    {
        public FolderViewModel(AdminControlViewModel configurationData)
        {
            IsSharedPaths = false;
            m_configurationData = configurationData;
            SpecialFolders = new ObservableCollection<BrowseFolder>();
        }

        public FolderViewModel(AdminControlViewModel configurationData, bool issharedpaths, string filterpath)
        {
            IsSharedPaths = issharedpaths;
            m_configurationData = configurationData;
            SpecialFolders = new ObservableCollection<BrowseFolder>();

            SharedFilterPath = filterpath;
        }

        public bool IsSharedPaths {get; set;}

        public string SharedFilterPath {get; set;}

        public ObservableCollection<BrowseFolder> SpecialFolders {get; set;}

        /// <summary>
        /// Stores paths lowercased so that later ToLower lookups by the folders match regardless of
        /// case; a path already present is not added twice.
        /// </summary>
        public void AddPathToDeny(string path)
        {
            if(!m_pathsToDeny.Contains(path.ToLower()))
            {
                m_pathsToDeny.Add(path.ToLower());
            }
        }

        /// <summary>
        /// Appends to SpecialFolders without clearing it first, so each call adds another set of
        /// roots.
        /// </summary>
        public void Load()
        {
            if(!IsSharedPaths)
            {
                // In local mode the roots are the desktop, the personal documents folder and each
                // fixed drive that is ready, not a substituted drive and a local disk; each root's
                // children are loaded at once.
                AddSpecialFolder(Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory));
                AddSpecialFolder(Environment.GetFolderPath(Environment.SpecialFolder.Personal));
                foreach (System.IO.DriveInfo dInfo in System.IO.DriveInfo.GetDrives())
                {
                    if (dInfo.DriveType == System.IO.DriveType.Fixed && dInfo.IsReady && !Win32Util.IsSubstDrive(dInfo) && Win32Util.IsALocalDisk(dInfo.Name))
                    {
                        AddSpecialFolder(dInfo.Name);
                    }
                }
            }
            else
            {
                List<ShareFolder> serverSharedFolders = new List<ShareFolder>();

                // Fills the list with the shares of the local machine, each giving a server name
                // and a share name.
                Win32Util.GetShares(Environment.MachineName, serverSharedFolders);
                foreach(ShareFolder share in serverSharedFolders)
                {
                    // the important part here is that we also get the local path (under Server) as well
                    string uncPath = @"\\" + share.Server + @"\" + share.NetPath;    // this is shares path   
                    string path = uncPath;

                    // if we have a SharedFilterPath then only load the directories that are relevant
                    if(!string.IsNullOrEmpty(SharedFilterPath))
                    {
                        string localPath = Win32Util.UNCPathtoLocalPath(uncPath);
                        bool parentOfB = IsPathAParentofPathB(localPath, SharedFilterPath);
                        // A share is kept only if its local path equals the filter path
                        // (case-insensitively) or is an ancestor of it by whole segments. Equal
                        // paths also pass IsPathAParentofPathB, so they take the next branch with
                        // an empty or single-separator remainder.
                        if((string.Compare(localPath, SharedFilterPath, true) != 0) && (!parentOfB))
                        {
                            // this path is not necessary for loading, skip
                            continue;
                        }
                        else if (parentOfB)
                        {
                            // this path is a parent of our pathfilter, lets only load the necessary paths further down the tree
                            string remainingPath = SharedFilterPath.Substring(localPath.TrimEnd(System.IO.Path.DirectorySeparatorChar).Length);
                            path = path + remainingPath;
                        }
                    }
                   
                    // Shared nodes are created without a sentinel, so LoadSubFolders returns at
                    // once for them and they show no loaded children.
                    BrowseFolder sFolder = new BrowseFolder(path, false, m_configurationData, IsSharedPaths, m_pathsToDeny);
                    SpecialFolders.Add(sFolder);
                }
            }
        }

        /// <summary>
        /// Compares whole backslash-separated segments case-sensitively after trimming trailing
        /// separators. C:\Data is a parent of C:\Data\Proj, C:\Dat is not a parent of C:\Data, and
        /// equal paths return true.
        /// </summary>
        public static bool IsPathAParentofPathB(string pathA, string pathB)
        {
            //clean up paths
            pathA = pathA.TrimEnd(System.IO.Path.DirectorySeparatorChar);
            pathB = pathB.TrimEnd(System.IO.Path.DirectorySeparatorChar);

            string [] Adirs = pathA.Split('\\');
            string [] Bdirs = pathB.Split('\\');

            // More segments in A than in B also keeps the loop below inside Bdirs' bounds.
            if (Adirs.Length > Bdirs.Length)
            {
                // A cannot be a parent of B
                return false;
            }
            // iterate through the paths and make sure its works out
            for(int i=0; i<Adirs.Length; i++)
            {
                if (String.Compare(Adirs[i],Bdirs[i]) != 0)
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// For each managed location, finds a root whose path is a prefix of it and walks down one
        /// segment at a time. Each step sets IsExpanded on the current node, which loads its
        /// children through the property setter, and then looks for the child with the exact
        /// combined path. A missing child leaves the walk on the current node while the path keeps
        /// growing. The node reached last is found but not itself expanded.
        /// </summary>
        public void AutoExpandManagedLocations()
        {
            foreach(ManagedLocation managedLocation in m_configurationData.ManagedLocations)
            {
                string location = IsSharedPaths ? managedLocation.NetworkPath : managedLocation.LocalPath;
                BrowseFolder closestMatchFolder = SpecialFolders.FindFolderAncestor(location);
                if (closestMatchFolder != null)
                {
                    // set current item to expanded
                    closestMatchFolder.IsExpanded = true;

                    // figure out paths that need expansion also
                    string currentPath = closestMatchFolder.Location;
                    // Safe to cut here because FindFolderAncestor only returns a folder whose
                    // Location is a prefix of location.
                    string pathToReach = location.Substring(currentPath.Length);
                    System.Text.RegularExpressions.Regex regex = new System.Text.RegularExpressions.Regex(@"[^/\\]*"); // regExp for path segments between separators
                    // The pattern also produces empty matches at each separator and at the end;
                    // those are skipped below. Example: root C:\ and location C:\Data\Proj give
                    // segments Data and Proj.
                    System.Text.RegularExpressions.MatchCollection matches = regex.Matches(pathToReach);
                    foreach (System.Text.RegularExpressions.Match match in matches)
                    {
                        if (!string.IsNullOrEmpty(match.Value))
                        {
                            currentPath = System.IO.Path.Combine(currentPath, match.Value);
                            closestMatchFolder.IsExpanded = true;
                            BrowseFolder closestMatchSubFolder = closestMatchFolder.SubFolders.FindMatchingFolder(currentPath);
                            if (closestMatchSubFolder != null)
                            {
                                closestMatchFolder = closestMatchSubFolder;
                            }
                        }
                    }
               }
            }
        }

        /// <summary>
        /// Skips null or empty paths and paths on the deny list; each root is created with a
        /// sentinel and loaded right away, so its first level of children is present before the
        /// user expands it.
        /// </summary>
        private void AddSpecialFolder(string path)
        {
            if(path != null && path.Length > 0 && !m_pathsToDeny.Contains(path.ToLower()))
            {
                BrowseFolder folder = new BrowseFolder(path, true, m_configurationData, IsSharedPaths, m_pathsToDeny);
                folder.LoadSubFolders();
                SpecialFolders.Add(folder);
            }
        }

        private AdminControlViewModel m_configurationData;
        private List<string> m_pathsToDeny = new List<string>();
    }
    
    /// <summary>
    /// One node of the folder tree. Its managed and selectable flags are computed once from its
    /// location at construction, and its children are loaded once, on first expansion.
    /// </summary>
    public class BrowseFolder : NotifyPropertyChangedAbstractBase
    {
        public BrowseFolder(string location, bool hasSubFolders, AdminControlViewModel configurationData, bool issharedpaths, List<string> pathsToDeny)
        {
            IsSharedPaths = issharedpaths;
            // New folders can be created only in local mode.
            AllowNewFolder = !IsSharedPaths;
            m_configurationData = configurationData;

            if(pathsToDeny != null)
            {
                // Keeps a reference to the caller's list, so all nodes of one FolderViewModel
                // share one deny list and later additions affect children loaded afterwards; a
                // null argument leaves this node with its own empty list.
                m_pathsToDeny = pathsToDeny;
            }
            Location = location;
            IsManagedFolder = CalcIsManagedFolder();
            IsManagedSubfolder = false;
            IsSelectable = CalcSelectableFolder();
            SubFolders = new ObservableCollection<BrowseFolder>();
            if (hasSubFolders)
            {
                // The null child gives the node something to expand before its real children are
                // read; LoadSubFolders removes it.
                SubFolders.Add(null); //sentinel marker
                HasSentinel = true;
            }
        }

        public bool IsSharedPaths {get; set;}

        public bool AllowNewFolder {get; set;}

        public string Location {get; set;}

        public ObservableCollection<BrowseFolder> SubFolders {get; set;}

        /// <summary>
        /// Shared nodes show their full location; local nodes show only the last segment, falling
        /// back to the full path for drive roots. Setting the name replaces the whole Location, and
        /// an empty value is ignored.
        /// </summary>
        public string FolderName
        {
            get 
            {
                if (IsSharedPaths)
                {
                    return Location;
                }
                else
                {
                    string name = System.IO.Path.GetFileName(Location);

                    // roots like "C:\" have no file name; displaying empty name is not helpful
                    if (name.Length == 0)
                    {
                        name = Location;
                    }

                    return name;
                }
            }
            set
            {
                if (value.Length > 0)
                {
                    Location = value;
                }
            }
        }

        public const string IsExpandedPropertyName = "IsExpanded";
        private bool _isExpanded;
        public bool IsExpanded
        {
            get { return _isExpanded; }
            set
            {
                // Children load when the flag changes; because of the sentinel, only the first
                // change reads the disk, and collapsing or re-expanding does nothing more.
                if (ChangeProperty<bool>(IsExpandedPropertyName, ref _isExpanded, ref value))
                {
                    LoadSubFolders();
                }
            }
        }

        public const string IsSelectedPropertyName = "IsSelected";
        private bool _isSelected;
        public bool IsSelected
        {
            get { return _isSelected; }
            set { ChangeProperty<bool>(IsSelectedPropertyName, ref _isSelected, ref value); }
        }

        public const string IsManagedFolderPropertyName  = "IsManagedFolder";
        private bool _isManagedFolder;
        public bool IsManagedFolder
        {
            get { return _isManagedFolder; }
            set { ChangeProperty<bool>(IsManagedFolderPropertyName, ref _isManagedFolder, ref value); }
        }

        public const string IsSelectablePropertyName = "IsSelectable";
        private bool _isSelectable;
        public bool IsSelectable
        {
            get { return _isSelectable; }
            set { ChangeProperty<bool>(IsSelectablePropertyName, ref _isSelectable, ref value); }
        }

        public const string IsManagedSubfolderPropertyName = "IsManagedSubfolder";
        private bool _isManagedSubfolder;
        public bool IsManagedSubfolder
        {
            get { return _isManagedSubfolder; }
            set { ChangeProperty<bool>(IsManagedSubfolderPropertyName, ref _isManagedSubfolder, ref value); }
        }

        /// <summary>
        /// Adds a node without a sentinel. It counts as a managed subfolder only when this node is
        /// itself a managed folder, while LoadSubFolders also passes the flag on from managed
        /// subfolders.
        /// </summary>
        public BrowseFolder AddNewFolder(string fullPath)
        {
            BrowseFolder retVal =  new BrowseFolder(fullPath, false, m_configurationData, IsSharedPaths, m_pathsToDeny);
            retVal.IsManagedSubfolder = IsManagedFolder;
            SubFolders.Add(retVal);
            return retVal;
        }

        /// <summary>
        /// Runs at most once per node: the sentinel is removed before any disk access, so a failure
        /// leaves an empty child list and no later retry.
        /// </summary>
        public void LoadSubFolders()
        {
            if (!HasSentinel)
            {
                return;
            }
            HasSentinel = false;
            //remove sentinel
            SubFolders.RemoveAt(0);

            System.IO.DirectoryInfo myDir;
            try
            {
                // The constructor can throw for bad or vanished paths; the node then stays without
                // children.
                myDir = new System.IO.DirectoryInfo(Location);
            }
            catch (System.Exception)
            {
                // we cannot access drives that are deleted on the mapped share  even if they are mapped
                return;
            }

            try 
            {
                foreach (System.IO.DirectoryInfo subDir in myDir.GetDirectories())
                {
                    // Hidden and system directories are left out of the tree.
                    if(((subDir.Attributes & System.IO.FileAttributes.Directory) == System.IO.FileAttributes.Directory) &&   // is a directory              
                        ((subDir.Attributes & System.IO.FileAttributes.Hidden) != System.IO.FileAttributes.Hidden) &&       // is not a hidden folder
                        ((subDir.Attributes & System.IO.FileAttributes.System) != System.IO.FileAttributes.System))         // is not a system folder
                    {
                        bool subHasSubDir = false;
                        try 
                        {
                            // A child gets a sentinel only if it has at least one subdirectory; a
                            // child whose contents cannot be read is treated as having none.
                            subHasSubDir = subDir.GetDirectories().Length > 0;
                        }
                        catch (System.Exception)
                        {
                        }
                        // The deny list holds lowercased paths, so the full name is lowercased for
                        // the lookup.
                        if(!m_pathsToDeny.Contains(subDir.FullName.ToLower()))
                        {
                            BrowseFolder subFolder = new BrowseFolder(subDir.FullName, subHasSubDir, m_configurationData, IsSharedPaths, m_pathsToDeny);
                            // Anything below a managed folder, at any depth, is marked as a
                            // managed subfolder.
                            subFolder.IsManagedSubfolder = IsManagedFolder || IsManagedSubfolder;
                            SubFolders.Add(subFolder);
                        }
                    }
                }
            }
            catch(System.Exception)
            {
                // If we cannot read the path then just dont load it, some directorys are not readable.
            }
        }

        /// <summary>
        /// True only when this node's path equals a managed location's path for the current mode,
        /// case-insensitively; a trailing separator on only one side stops the match.
        /// </summary>
        private bool CalcIsManagedFolder()
        {
            foreach (ManagedLocation managedLocation in m_configurationData.ManagedLocations)
            {
                string location = IsSharedPaths ? managedLocation.NetworkPath : managedLocation.LocalPath;
                if(string.Compare(location, Location, true) == 0)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// UNC paths are always selectable; a local path is selectable unless it is a volume root.
        /// Example: C:\ has root C:\ and is not selectable, while C:\Data has root C:\ and is.
        /// </summary>
        private bool CalcSelectableFolder()
        {
            if (Location.StartsWith(@"\\"))
            {
                return true;
            }
            if (string.Compare(System.IO.Path.GetPathRoot(Location), Location, true) != 0)
            {
                return true;
            }
            return false;
        }

        private bool HasSentinel {get; set;}
        private AdminControlViewModel m_configurationData; 
        private List<string> m_pathsToDeny = new List<string>();    //represents folders user cannot pick from
    }

    static class ExtensionMethods
    {
        /// <summary>
        /// Exact, case-insensitive match on Location among direct members only; no recursion into
        /// SubFolders.
        /// </summary>
        public static BrowseFolder FindMatchingFolder(this ObservableCollection<BrowseFolder> folders, string path)
        {
            foreach (BrowseFolder folder in folders)
            {
                if (string.Compare(path, folder.Location, true) == 0)
                {
                    return folder;
                }
            }
            return null;
        }

        /// <summary>
        /// Returns the first folder, in collection order, whose Location is a case-insensitive
        /// string prefix of path; this is not the longest match and not a whole-segment check.
        /// </summary>
        public static BrowseFolder FindFolderAncestor(this ObservableCollection<BrowseFolder> folders, string path)
        {
            foreach (BrowseFolder folder in folders)
            {
                if (path.StartsWith(folder.Location, true, System.Globalization.CultureInfo.InvariantCulture))
                {
                    return folder;
                }
            }
            return null;
        }
    }

    /// <summary>
    /// One named group for search results; every category starts expanded.
    /// </summary>
    [System.Diagnostics.DebuggerDisplay("Name='{Name}', Type='{Type}', IsExpanded='{IsExpanded}'")]
    class GroupByCategory
    {
        /// <summary>
        /// Private, so callers must supply a name and a type.
        /// </summary>
        GroupByCategory()
        {
        }

        public GroupByCategory(string name, TypeEnum type)
        {
            Name = name;
            Type = type;
            IsExpanded = true;
        }

        public string Name {get; private set;}

        public TypeEnum Type {get; private set;}

        public bool IsExpanded { get; set; }
    }

    /// <summary>
    /// The ordered list of group-by categories and the rules that place a search hit into one of
    /// them with a sort number.
    /// </summary>
    class GroupByData : NotifyPropertyChangedAbstractBase
    {
        public const bool DefaultIsExpanded = true;
        
        // Categories represent the logical groups
        public ObservableCollectionEx<GroupByCategory> Categories {get; private set;}

        /// <summary>
        /// Builds the list in a fixed order: Folders, Files, one category per supported
        /// file-element subclass, five name buckets, then seven date buckets. _fileElementCount
        /// records how many file-element categories were added, for the descending type order.
        /// </summary>
        public GroupByData(EntityInfoManager entityInfoManager)
        {
            Categories = new ObservableCollectionEx<GroupByCategory>();

            // held order in sync with TypeEnum:
            Categories.Add(new GroupByCategory(WinResources.GroupByType_Folders,  TypeEnum.Type_Folders));
            Categories.Add(new GroupByCategory(WinResources.GroupByType_Files,    TypeEnum.Type_Files));

            // add categories from FileElements (any number)
            foreach (EntityInfoManager.SupportedEntityInfo info in entityInfoManager.GetSupportedEntityInfos("connect.filesystem.fileelement"))
            {
                Categories.Add(new GroupByCategory(info.EntitySubClassName, TypeEnum.Type_FileElements));
                _fileElementCount++;
            }

            // held order in sync with TypeEnum:
            Categories.Add(new GroupByCategory(WinResources.GroupByName_AH,       TypeEnum.Name_AH));
            Categories.Add(new GroupByCategory(WinResources.GroupByName_IP,       TypeEnum.Name_IP));
            Categories.Add(new GroupByCategory(WinResources.GroupByName_QZ,       TypeEnum.Name_QZ));
            Categories.Add(new GroupByCategory(WinResources.GroupByName_09,       TypeEnum.Name_09));
            Categories.Add(new GroupByCategory(WinResources.GroupByName_Other,    TypeEnum.Name_Other));

            // held order in sync with TypeEnum:
            Categories.Add(new GroupByCategory(WinResources.GroupByDate_Today,    TypeEnum.Date_Today));
            Categories.Add(new GroupByCategory(WinResources.GroupByDate_Yesterday,TypeEnum.Date_Yesterday));
            Categories.Add(new GroupByCategory(WinResources.GroupByDate_EarlyWeek,TypeEnum.Date_EarlyWeek));
            Categories.Add(new GroupByCategory(WinResources.GroupByDate_LastWeek, TypeEnum.Date_LastWeek));
            Categories.Add(new GroupByCategory(WinResources.GroupByDate_EarlyMonth,TypeEnum.Date_EarlyMonth));
            Categories.Add(new GroupByCategory(WinResources.GroupByDate_EarlyYear, TypeEnum.Date_EarlyYear));
            Categories.Add(new GroupByCategory(WinResources.GroupByDate_LongAgo,   TypeEnum.Date_LongAgo));
        }

        /// <summary>
        /// Clears any earlier grouping first, so an empty property leaves the hit ungrouped with
        /// sort order 0. Property names are matched case-sensitively, and an unknown name throws
        /// ArgumentException.
        /// </summary>
        public void SetSearchHitGroupByInfo(SearchHit searchHit, string groupByProperty, bool ascending)
        {
            searchHit.GroupByName = null;
            searchHit.GroupBySortOrder = 0;
            if (string.IsNullOrEmpty(groupByProperty))
            {
                return;
            }
            switch (groupByProperty) // propertyName
            {
                case "SortableEntityTypeName":
                    SetGroupByTypeInfo(searchHit, ascending);
                    return;
                case "Name":
                    SetGroupByNameInfo(searchHit, ascending);
                    return;
                case "CreateDate":
                    SetGroupByDateInfo(searchHit, searchHit.CreateDate, ascending);
                    return;
                case "ModifiedDate":
                    SetGroupByDateInfo(searchHit, searchHit.ModifiedDate, ascending);
                    return;
                default:
                    throw new ArgumentException(string.Format("SetSearchHitGroupByInfo: unsupported group-by name: {0}", groupByProperty));
            }
        }

        /// <summary>
        /// Matches the category name case-sensitively; an unknown name reports the default of
        /// expanded.
        /// </summary>
        public bool IsExpanded(string category)
        {
            GroupByCategory groupByCategory = FindGroupByCategoryByName(category);
            if (groupByCategory == null)
            {
                return DefaultIsExpanded;
            }
            return groupByCategory.IsExpanded;
        }

        /// <summary>
        /// An unknown category name is ignored.
        /// </summary>
        public void SetIsExpanded(string category, bool isExpanded)
        {
            GroupByCategory groupByCategory = FindGroupByCategoryByName(category);
            if (groupByCategory == null)
            {
                return;
            }
            // GroupByCategory raises no change events of its own, so the collection update below
            // is what lets bound views see the new state.
            groupByCategory.IsExpanded = isExpanded;
            Categories.UpdateItem(groupByCategory);
        }

        public void SetIsExpanded(bool isExpanded)
        {
            // set IsExpanded for all categories
            foreach (GroupByCategory groupByCategory in Categories)
            {
                groupByCategory.IsExpanded = isExpanded;
                Categories.UpdateItem(groupByCategory); // trigger INotifyPropertyChanged
            }
        }
        
        /// <summary>
        /// Returns the first category of that type; with several file-element categories, only the
        /// first would be found.
        /// </summary>
        GroupByCategory FindGroupByCategoryByType(TypeEnum type)
        {
            foreach (GroupByCategory groupByCategory in Categories)
            {
                if (groupByCategory.Type == type)
                {
                    return groupByCategory;
                }
            }
            return null;
        }

        /// <summary>
        /// Case-sensitive; if two categories share a display name, the first in list order wins.
        /// </summary>
        GroupByCategory FindGroupByCategoryByName(string name)
        {
            foreach (GroupByCategory groupByCategory in Categories)
            {
                if (string.Compare(name, groupByCategory.Name) == 0)
                {
                    return groupByCategory;
                }
            }
            return null;
        }

        int _fileElementCount; // number of categories

        /// <summary>
        /// Ascending numbers: Folders 1, Files 2, file elements 2 + SortOrder. Descending with
        /// three file-element categories: Folders 5, Files 4, and elements with SortOrder 1, 2 and
        /// 3 get 2, 1 and 0.
        /// </summary>
        void SetGroupByTypeInfo(SearchHit searchHit, bool ascendingOrder)
        {
            switch (searchHit.EntityClass)
            {
                case SearchHit.EntityClassEnum.Folder: // Folders
                    searchHit.GroupByName      = FindGroupByCategoryByType(TypeEnum.Type_Folders).Name;
                    searchHit.GroupBySortOrder = ascendingOrder ? 1 : _fileElementCount + 2;
                    return;
                case SearchHit.EntityClassEnum.File: // Files
                    searchHit.GroupByName      = FindGroupByCategoryByType(TypeEnum.Type_Files).Name;
                    searchHit.GroupBySortOrder = ascendingOrder ? 2 : _fileElementCount + 1;
                    return;
                case SearchHit.EntityClassEnum.FileElement: // FileElements .. several categories possible
                    // Requires the hit's EntityTypeName to equal one of the file-element category
                    // names, because the result is dereferenced directly.
                    searchHit.GroupByName      = FindGroupByCategoryByName(searchHit.EntityTypeName).Name;
                    searchHit.GroupBySortOrder = ascendingOrder ? 3 + (searchHit.SortOrder - 1) : _fileElementCount - searchHit.SortOrder;
                    return;
                default:
                    return; // group is unassigned
            }
        }

        /// <summary>
        /// Buckets by the first character, case-insensitively: A-H, I-P, Q-Z, digits, and
        /// everything else (punctuation, non-ASCII letters, empty names). Ascending order is Other
        /// 1, A-H 2, I-P 3, Q-Z 4, digits 5, and descending reverses it. Name must not be null,
        /// since Regex.Match rejects null input.
        /// </summary>
        void SetGroupByNameInfo(SearchHit searchHit, bool ascendingOrder)
        {
            if (new System.Text.RegularExpressions.Regex("^[A-H]", System.Text.RegularExpressions.RegexOptions.IgnoreCase).Match(searchHit.Name).Success)
            {
                searchHit.GroupByName      = FindGroupByCategoryByType(TypeEnum.Name_AH).Name;
                searchHit.GroupBySortOrder = ascendingOrder ? 2 : 4;
                return;
            }
            if (new System.Text.RegularExpressions.Regex("^[I-P]", System.Text.RegularExpressions.RegexOptions.IgnoreCase).Match(searchHit.Name).Success)
            {
                searchHit.GroupByName      = FindGroupByCategoryByType(TypeEnum.Name_IP).Name;
                searchHit.GroupBySortOrder = ascendingOrder ? 3 : 3;
                return;
            }
            if (new System.Text.RegularExpressions.Regex("^[Q-Z]", System.Text.RegularExpressions.RegexOptions.IgnoreCase).Match(searchHit.Name).Success)
            {
                searchHit.GroupByName      = FindGroupByCategoryByType(TypeEnum.Name_QZ).Name;
                searchHit.GroupBySortOrder = ascendingOrder ? 4 : 2;
                return;
            }
            if (new System.Text.RegularExpressions.Regex("^[0-9]", System.Text.RegularExpressions.RegexOptions.IgnoreCase).Match(searchHit.Name).Success)
            {
                searchHit.GroupByName      = FindGroupByCategoryByType(TypeEnum.Name_09).Name;
                searchHit.GroupBySortOrder = ascendingOrder ? 5 : 1;
                return;
            }
            searchHit.GroupByName      = FindGroupByCategoryByType(TypeEnum.Name_Other).Name;
            searchHit.GroupBySortOrder = ascendingOrder ? 1 : 5;
        }

        /// <summary>
        /// Tests run in order and the first match wins; ascending numbers go from LongAgo 1 up to
        /// Today 7, and descending reverses them. Week tests use the day-of-week number with Sunday
        /// as 0.
        /// </summary>
        void SetGroupByDateInfo(SearchHit searchHit, DateTime date, bool ascendingOrder)
        {
            DateTime now = DateTime.Now;
            TimeSpan span = now - date;

            if (span.Days == 0 && now.Day == date.Day)
            {
                searchHit.GroupByName      = FindGroupByCategoryByType(TypeEnum.Date_Today).Name;
                searchHit.GroupBySortOrder = ascendingOrder ? 7 : 1;
                return;
            }
            // Compares day-of-month numbers directly, so the difference is only 1 when both dates
            // fall in the same month.
            if (span.Days <= 1 && now.Day - date.Day == 1)
            {
                searchHit.GroupByName      = FindGroupByCategoryByType(TypeEnum.Date_Yesterday).Name;
                searchHit.GroupBySortOrder = ascendingOrder ? 6 : 2;
                return;
            }
            // Example: on a Wednesday (3) a span of 0 to 2 whole days lands here; on a Sunday this
            // test never matches.
            if (span.Days < (int)now.DayOfWeek)
            {
                searchHit.GroupByName      = FindGroupByCategoryByType(TypeEnum.Date_EarlyWeek).Name;
                searchHit.GroupBySortOrder = ascendingOrder ? 5 : 3;
                return;
            }
            // Example: on a Wednesday spans of 4 to 10 days land here, while a span of exactly 3
            // matches neither week test and falls through to the month tests.
            if ((int)now.DayOfWeek+1 <= span.Days && span.Days <= (int)now.DayOfWeek+7)
            {
                searchHit.GroupByName      = FindGroupByCategoryByType(TypeEnum.Date_LastWeek).Name;
                searchHit.GroupBySortOrder = ascendingOrder ? 4 : 4;
                return;
            }
            // Earlier in the current calendar month.
            if (date.Year == now.Year && date.Month == now.Month && date.Day < now.Day)
            {
                searchHit.GroupByName      = FindGroupByCategoryByType(TypeEnum.Date_EarlyMonth).Name;
                searchHit.GroupBySortOrder = ascendingOrder ? 3 : 5;
                return;
            }
            // An earlier month of the current year; anything else, including dates in other years,
            // goes to LongAgo.
            if (date.Year == now.Year && date.Month < now.Month)
            {
                searchHit.GroupByName      = FindGroupByCategoryByType(TypeEnum.Date_EarlyYear).Name;
                searchHit.GroupBySortOrder = ascendingOrder ? 2 : 6;
                return;
            }
            searchHit.GroupByName      = FindGroupByCategoryByType(TypeEnum.Date_LongAgo).Name;
            searchHit.GroupBySortOrder = ascendingOrder ? 1 : 7;
        }
    }
}
