/*
 * Supplies WPF helpers for showing search hits, plus a client-side ManagedLocation model built
 * from the service contract type. A value converter turns a view identifier into a visibility, and
 * a comparer orders SearchHit rows by the column names the base comparer provides, with "Other"
 * groups pushed to the end. Template and style selectors pick a resource key from the hit's entity
 * class and icon size, then look it up from the container element. ViewCommands creates three
 * routed commands once. ManagedLocation copies the contract's fields and derives its display name,
 * preferred path and access label from Mapping, NetworkPath and LocalPath.
 */
using System.ComponentModel;
using System.Windows.Controls;
using System.Windows.Data;
using Connect.Client.ClientContract;
using Connect.Client.ContentServiceClient.Currencies;
using Connect.Client.ContentServiceClient.Resources;
using System;

namespace Connect.Client.ContentServiceClient.Controls
{
    /// <summary>
    /// One-way converter: the control is shown only for the checked-out view and collapsed for
    /// every other view.
    /// </summary>
    public class ViewNameToVisibilityConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            System.Windows.Visibility viz = System.Windows.Visibility.Visible;
            // A null or non-ViewIdentifierEnum value makes the unboxing cast throw, the catch
            // swallows it, and the result stays Visible.
            try
            {
                ViewIdentifierEnum viewID = (ViewIdentifierEnum)value;
                if (viewID == ViewIdentifierEnum.CheckedOutView)
                {
                    viz = System.Windows.Visibility.Visible;
                }
                else
                {
                    viz = System.Windows.Visibility.Collapsed;
                }
            }
            catch( System.Exception ) {}
            return viz;
        }
        /// <summary>
        /// Returning null means nothing is pushed back to the source, so bindings through this
        /// converter are effectively one-way.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return null;
        }
    }

    /// <summary>
    /// Orders SearchHit items by walking the sort columns in order until one of them differs, then
    /// breaks ties by Id.
    /// </summary>
    class SearchHitClassSorter : ListViewCustomComparer
    {
        public override int Compare(object x, object y)
        {
            int i = 0;

            // Any exception, for example a non-SearchHit item or a column name missing from
            // sortColumns, makes the two items compare as equal (0).
            try {
                SearchHit shx = (SearchHit)x;
                SearchHit shy = (SearchHit)y;

                string strx = string.Empty;
                string stry = string.Empty;

                DateTime datex = DateTime.Now;
                DateTime datey = DateTime.Now;

                int flag = 0;

                // Captures the direction of the first column other than GroupBySortOrder, and the
                // final Id tie-break uses it; if no such column exists it stays null and the
                // tie-break runs descending.
                bool? sortAsc = null;
                // Columns are tried in the order GetSortColumnList returns them, so earlier
                // columns take priority and later ones only break ties.
                foreach (var item in GetSortColumnList())
                {
                    if (!sortAsc.HasValue && item.CompareTo("GroupBySortOrder") != 0)
                    {
                        sortAsc = sortColumns[item] == ListSortDirection.Ascending;
                    }
                    switch(item)
                    {
                        case "GroupBySortOrder":
                            strx = shx.GroupByName;
                            stry = shy.GroupByName;
                            break;
                        case "SortableEntityTypeName":
                            strx = shx.SortableEntityTypeName.ToString();
                            stry = shy.SortableEntityTypeName.ToString();
                            break;
                        case "Name":
                            strx = shx.Name;
                            stry = shy.Name;
                            break;
                        case "CreateDate":
                            flag = 1;
                            datex = shx.CreateDate;
                            datey = shy.CreateDate;
                            break;
                        case "ModifiedDate":
                            flag = 1;
                            datex = shx.ModifiedDate;
                            datey = shy.ModifiedDate;
                            break;
                        case "Location":
                            strx = shx.Location;
                            stry = shy.Location;
                            break;
                        // An unknown column name leaves the values from the previous column in
                        // strx, stry, datex and datey, so they are compared again.
                        default:
                            break;
                    }

                    // Once a date column has set flag to 1, nothing in the loop sets it back to 0,
                    // so any later column is compared through the date branch.
                    if (flag == 0)  // String compare
                    {
                        if (sortColumns[item] == ListSortDirection.Ascending)
                        {
                            i = String.Compare(strx, stry);
                        }
                        else
                        {
                            // Descending order is produced by swapping the arguments rather than
                            // negating the result.
                            i = String.Compare(stry, strx);
                        }
                        // This override ignores the sort direction: a group named Other always
                        // sorts after any other group, in ascending and descending order alike.
                        if (item == "GroupBySortOrder" && shx.GroupByName != shy.GroupByName)
                        {
                            // Returning 1 places x after y; when both are Other, the earlier
                            // inequality check has already excluded this block.
                            if (shx.GroupByName == Resources.Resources.GroupByName_Other)
                            {
                                i = 1;
                            }
                            else if (shy.GroupByName == Resources.Resources.GroupByName_Other)
                            {
                                i = -1;
                            }
                        }
                    }
                    else if (flag == 1)  //Date compare
                    {
                        if (sortColumns[item] == ListSortDirection.Ascending)
                        {
                            i = System.DateTime.Compare(datex, datey);
                        }
                        else
                        {
                            i = System.DateTime.Compare(datey, datex);
                        }
                    }
                    if (i != 0) //end search when not equal
                    {
                        break;
                    }
                }
                // Equal on every column, so Id gives a stable, repeatable order; for example Ids 3
                // and 7 with an ascending first column give a negative result, and with a
                // descending one a positive result.
                if (0 == i)
                {
                    i = shx.Id.CompareTo(shy.Id) * (sortAsc.HasValue && sortAsc.Value ? 1 : -1);
                }
            } catch ( Exception )
            {
                return 0;
            }
            return i;
        }
    }

    /// <summary>
    /// Chooses the list item template by key, using the extra-small variant when the hit's view
    /// uses 16-pixel icons.
    /// </summary>
    public class ListboxTemplateSelector : DataTemplateSelector
    {
        public override System.Windows.DataTemplate SelectTemplate(object item, System.Windows.DependencyObject container)
        {
            // The as-cast yields null for items that are not SearchHit, and the next line
            // dereferences it without a check.
            SearchHit searchHit = item as SearchHit;
            string templateName = "SearchHitTemplate";
            double xsmallIconSize = 16;
            if (searchHit.ViewModel.ViewIconSize == xsmallIconSize)
            {
                // With 16-pixel icons the key becomes "ExtraSmallSearchHitTemplate"; any other
                // size keeps "SearchHitTemplate".
                templateName = "ExtraSmall" + templateName;
            }
            // FindResource searches up the element tree and the application resources and throws
            // if the key is not found; containers that are not FrameworkElement fall back to the
            // base selector.
            System.Windows.DataTemplate template = (container is System.Windows.FrameworkElement) ?
                (container as System.Windows.FrameworkElement).FindResource(templateName) as System.Windows.DataTemplate
                :
                base.SelectTemplate(item, container);
            return template;
        }
    }

    /// <summary>
    /// Styles context menu entries: command items and separators each get their own style, and
    /// anything else gets null, which leaves the default style.
    /// </summary>
    class ContextMenuItemStyleSelector : System.Windows.Controls.StyleSelector
    {
        /// <summary>
        /// These static styles are shared by every instance and must be assigned before menus are
        /// built, or the selector returns null for those items too.
        /// </summary>
        static public System.Windows.Style CommandsContextMenuItemStyle;
        static public System.Windows.Style SeparatorStyle;

        public override System.Windows.Style SelectStyle(object item, System.Windows.DependencyObject container)
        {
            if (item is ClientFramework.Currency.Interfaces.IClientCommand)
            {
                return CommandsContextMenuItemStyle;
            }
            else if (item is System.Windows.Controls.Separator)
            {
                return SeparatorStyle;
            }
            return null;
        }
    }

    /// <summary>
    /// Picks a detail column's cell template from the column's DataType and the hit's entity class,
    /// falling back to the empty template.
    /// </summary>
    public class DataGridTemplateSelector : DataTemplateSelector
    {
        public enum DataTypeEnum
        {
            Image,
            Name, 
            Date,
            ModDate,
            Location
        };

        /// <summary>
        /// Set per selector instance, so each column needs its own selector configured with the
        /// matching DataType.
        /// </summary>
        public DataTypeEnum DataType { get; set;}

        public override System.Windows.DataTemplate SelectTemplate(object item, System.Windows.DependencyObject container)
        {

            // Stays as the result for null items and for any entity class that a case below does
            // not match.
            string templateName = "EmptyDetailColumnDataTemplate";
            if (item != null)
            {
                SearchHit searchHit = item as SearchHit;
                switch (DataType)
                {
                    // Creation and modification dates are shown only for files, file elements and
                    // folders; other classes get the empty template.
                    case DataTypeEnum.Date:
                        if ((searchHit.EntityClass == SearchHit.EntityClassEnum.File) ||
                            (searchHit.EntityClass == SearchHit.EntityClassEnum.FileElement) ||
                            (searchHit.EntityClass == SearchHit.EntityClassEnum.Folder))
                        {
                            templateName = "DateColumnDataTemplate";                            
                        }
                        break;

                    case DataTypeEnum.ModDate:
                        if ((searchHit.EntityClass == SearchHit.EntityClassEnum.File) ||
                            (searchHit.EntityClass == SearchHit.EntityClassEnum.FileElement) ||
                            (searchHit.EntityClass == SearchHit.EntityClassEnum.Folder))
                        {
                            templateName = "ModDateColumnDataTemplate";
                        }
                        break;

                    case DataTypeEnum.Image:
                        // Only files vary by icon size, where 16 means the extra-small image
                        // template; folders and file elements each have one fixed template.
                        if( searchHit.EntityClass == SearchHit.EntityClassEnum.File )
                        {
                            double xsmallFileIconSize = 16;
                            if( searchHit.ViewModel.ViewIconSize == xsmallFileIconSize )
                            {
                                templateName = "ExtraSmallImageColumnDataTemplate";
                            }
                            else
                            {
                                templateName = "ImageColumnDataTemplate";
                            }
                        }
                        else if( searchHit.EntityClass == SearchHit.EntityClassEnum.Folder )
                        {
                            templateName = "FolderColumnDataTemplate";
                        }
                        else if (searchHit.EntityClass == SearchHit.EntityClassEnum.FileElement )
                        {
                            templateName = "FileElementColumnDataTemplate";
                        }
                        break;

                    // Files and folders show their own location, while a file element shows its
                    // parent's location.
                    case DataTypeEnum.Location:
                        if (searchHit.EntityClass == SearchHit.EntityClassEnum.File)
                        {
                            templateName = "LocationColumnDataTemplate";
                        }
                        else if (searchHit.EntityClass == SearchHit.EntityClassEnum.Folder)
                        {
                            templateName = "LocationColumnDataTemplate";
                        }
                        else if (searchHit.EntityClass == SearchHit.EntityClassEnum.FileElement)
                        {
                            templateName = "ParentLocationColumnDataTemplate";
                        }
                        break;

                    case DataTypeEnum.Name:
                        if( searchHit.EntityClass == SearchHit.EntityClassEnum.Folder )
                        {
                            templateName = "FolderNameColumnDataTemplate";
                        }
                        else if( searchHit.EntityClass == SearchHit.EntityClassEnum.File || 
                            searchHit.EntityClass == SearchHit.EntityClassEnum.FileElement )
                        {
                            templateName = "NameColumnDataTemplate";
                        }
                        break;
                }
            }
            return (container is System.Windows.FrameworkElement) ?
                (container as System.Windows.FrameworkElement).FindResource(templateName) as System.Windows.DataTemplate
                :
                base.SelectTemplate(item, container);
        }
    }

    /// <summary>
    /// Holds routed commands that views can bind to by reference; each is created once in the
    /// static constructor.
    /// </summary>
    public static class ViewCommands
    {
        public static System.Windows.Input.RoutedUICommand CollapseAllCommand { get; private set; }
        public static System.Windows.Input.RoutedUICommand ExpandAllCommand { get; private set; }
        public static System.Windows.Input.RoutedUICommand FolderStatisticsCommand { get; private set; }
        static ViewCommands()
        {
            CollapseAllCommand = new System.Windows.Input.RoutedUICommand(
                Resources.Resources.CollapseAllCommand,
                "CollapseAllName",
                typeof(ViewCommands));

            ExpandAllCommand = new System.Windows.Input.RoutedUICommand(
                Resources.Resources.ExpandAllCommand,
                "ExpandAllName",
                typeof(ViewCommands));

            // Unlike the other two commands, this display text is a fixed literal rather than a
            // localized resource.
            FolderStatisticsCommand = new System.Windows.Input.RoutedUICommand(
                "Stats...",
                "StatsName",
                typeof(ViewCommands));
        }
    }
}

namespace Connect.Client.ContentServiceClient.Currencies
{
    public class ManagedLocation
    {
        public ManagedLocation() { }
        
        /// <summary>
        /// Copies the service contract's fields into the client model; a null location argument
        /// throws on the first property access.
        /// </summary>
        public ManagedLocation( global::Connect.Service.Contracts.Currency.ManagedLocation location )
        {
            Description = location.Description;
            LocalPath = location.LocalPath;
            NetworkPath = location.NetworkPath;
            Mapping = location.Mapping;
            Id = location.Id;

            // dig into local path and grab folder name
            if( !string.IsNullOrEmpty( LocalPath ) )
            {
                // DirectoryInfo.Name is the last path segment, so a LocalPath of C:\Data\Projects
                // gives the folder name Projects.
                System.IO.DirectoryInfo info = new System.IO.DirectoryInfo( LocalPath );
                FolderName = info.Name;
            }
        }
        public string Description { get; set; }
        public string LocalPath { get; set; }
        public string NetworkPath { get; set; }
        public string Mapping { get; set; }
        public Guid Id { get; set; }
        public string FolderName { get; set; }
        /// <summary>
        /// Display name: the last segment of LocalPath, with the resolved path appended in
        /// parentheses when a Mapping exists; it is empty when Mapping, NetworkPath and LocalPath
        /// are all empty.
        /// </summary>
        public string Name
        {
            get
            {
                string resolvedPath = ResolvedNetworkPathIncludingMapping;
                string name = string.Empty;
                
                if( !string.IsNullOrEmpty(resolvedPath) )
                {
                    try
                    {
                        // This reads LocalPath, not the resolved path, so when only NetworkPath or
                        // Mapping is set, DirectoryInfo throws on the null path and the catch
                        // falls back to the resolved path.
                        System.IO.DirectoryInfo info = new System.IO.DirectoryInfo( LocalPath );
                        if( string.IsNullOrEmpty(Mapping) )
                        {
                            name = info.Name;
                        }
                        else
                        {
                            // For example, LocalPath C:\Work with Mapping M:\ gives "Work (M:\)".
                            name = string.Format("{0} ({1})", info.Name, resolvedPath );
                        }
                    }
                    catch(Exception)
                    {
                        name = resolvedPath;
                    }
                }
                return name;
            }
        }
        /// <summary>
        /// Picks the first non-empty value in the order Mapping, NetworkPath, LocalPath.
        /// </summary>
        public string ResolvedNetworkPathIncludingMapping
        {
            get
            {
                string path = !string.IsNullOrEmpty(Mapping) ? Mapping : NetworkPath;
                if( string.IsNullOrEmpty(path) )
                {
                    path = LocalPath;
                }
                return path;
            }
        }
        /// <summary>
        /// Same fallback as above but skips Mapping: NetworkPath if present, otherwise LocalPath.
        /// </summary>
        public string ResolvedPathExcludingMapping
        {
            get
            {
                if (string.IsNullOrEmpty(NetworkPath))
                {
                    return LocalPath;
                }
                return NetworkPath;
            }
        }
        /// <summary>
        /// A location counts as Public when it has either a network path or a mapping, and Personal
        /// when it has only a local path.
        /// </summary>
        public string ResolvedAccessExcludingMapping 
        {
            get
            {
                if (!string.IsNullOrEmpty(NetworkPath) || !string.IsNullOrEmpty(Mapping))
                {
                    return Resources.Resources.Public;
                }
                return Resources.Resources.Personal;
            }
        }
    }
}
