// The class over Resources.resx (what the resource designer writes): one property per entry.
namespace Connect.Client.ContentServiceClient.Resources {
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal Resources() {
        }
        
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if ((resourceMan == null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Connect.Client.ContentServiceClient.Resources.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static string AddFileTypeWizardTitle {
            get {
                return ResourceManager.GetString("AddFileTypeWizardTitle", resourceCulture);
            }
        }
        
        internal static string AllWatchedFolders {
            get {
                return ResourceManager.GetString("AllWatchedFolders", resourceCulture);
            }
        }
        
        internal static string BlockReferenceNameIncludingBlockName {
            get {
                return ResourceManager.GetString("BlockReferenceNameIncludingBlockName", resourceCulture);
            }
        }
        
        internal static string CannotMapPath {
            get {
                return ResourceManager.GetString("CannotMapPath", resourceCulture);
            }
        }
        
        internal static string CollapseAllCommand {
            get {
                return ResourceManager.GetString("CollapseAllCommand", resourceCulture);
            }
        }
        
        internal static string Connecting {
            get {
                return ResourceManager.GetString("Connecting", resourceCulture);
            }
        }
        
        internal static string ConnectionFailure {
            get {
                return ResourceManager.GetString("ConnectionFailure", resourceCulture);
            }
        }
        
        internal static string ContentService {
            get {
                return ResourceManager.GetString("ContentService", resourceCulture);
            }
        }
        
        internal static string ErrorDetails {
            get {
                return ResourceManager.GetString("ErrorDetails", resourceCulture);
            }
        }
        
        internal static string ExpandAllCommand {
            get {
                return ResourceManager.GetString("ExpandAllCommand", resourceCulture);
            }
        }
        
        internal static string ExploreFileMenuItem {
            get {
                return ResourceManager.GetString("ExploreFileMenuItem", resourceCulture);
            }
        }
        
        internal static string ExploreFolderMenuItem {
            get {
                return ResourceManager.GetString("ExploreFolderMenuItem", resourceCulture);
            }
        }
        
        internal static string ExtensionAlreadyIndexedMessage {
            get {
                return ResourceManager.GetString("ExtensionAlreadyIndexedMessage", resourceCulture);
            }
        }
        
        internal static string FilterFromDateAfterToDateError {
            get {
                return ResourceManager.GetString("FilterFromDateAfterToDateError", resourceCulture);
            }
        }
        
        internal static string GoToFolderMenuItem {
            get {
                return ResourceManager.GetString("GoToFolderMenuItem", resourceCulture);
            }
        }
        
        internal static string GroupByDate_EarlyMonth {
            get {
                return ResourceManager.GetString("GroupByDate_EarlyMonth", resourceCulture);
            }
        }
        
        internal static string GroupByDate_EarlyWeek {
            get {
                return ResourceManager.GetString("GroupByDate_EarlyWeek", resourceCulture);
            }
        }
        
        internal static string GroupByDate_EarlyYear {
            get {
                return ResourceManager.GetString("GroupByDate_EarlyYear", resourceCulture);
            }
        }
        
        internal static string GroupByDate_LastWeek {
            get {
                return ResourceManager.GetString("GroupByDate_LastWeek", resourceCulture);
            }
        }
        
        internal static string GroupByDate_LongAgo {
            get {
                return ResourceManager.GetString("GroupByDate_LongAgo", resourceCulture);
            }
        }
        
        internal static string GroupByDate_Today {
            get {
                return ResourceManager.GetString("GroupByDate_Today", resourceCulture);
            }
        }
        
        internal static string GroupByDate_Yesterday {
            get {
                return ResourceManager.GetString("GroupByDate_Yesterday", resourceCulture);
            }
        }
        
        internal static string GroupByName_09 {
            get {
                return ResourceManager.GetString("GroupByName_09", resourceCulture);
            }
        }
        
        internal static string GroupByName_AH {
            get {
                return ResourceManager.GetString("GroupByName_AH", resourceCulture);
            }
        }
        
        internal static string GroupByName_IP {
            get {
                return ResourceManager.GetString("GroupByName_IP", resourceCulture);
            }
        }
        
        internal static string GroupByName_Other {
            get {
                return ResourceManager.GetString("GroupByName_Other", resourceCulture);
            }
        }
        
        internal static string GroupByName_QZ {
            get {
                return ResourceManager.GetString("GroupByName_QZ", resourceCulture);
            }
        }
        
        internal static string GroupByType_Files {
            get {
                return ResourceManager.GetString("GroupByType_Files", resourceCulture);
            }
        }
        
        internal static string GroupByType_Folders {
            get {
                return ResourceManager.GetString("GroupByType_Folders", resourceCulture);
            }
        }
        
        internal static string ImageAccessDenied {
            get {
                return ResourceManager.GetString("ImageAccessDenied", resourceCulture);
            }
        }
        
        internal static string ImageNotFound {
            get {
                return ResourceManager.GetString("ImageNotFound", resourceCulture);
            }
        }
        
        internal static string IndexingOptionsAddButtonTooltip {
            get {
                return ResourceManager.GetString("IndexingOptionsAddButtonTooltip", resourceCulture);
            }
        }
        
        internal static string IndexingOptionsRemoveButtonTooltip {
            get {
                return ResourceManager.GetString("IndexingOptionsRemoveButtonTooltip", resourceCulture);
            }
        }
        
        internal static string InvalidUNCPath {
            get {
                return ResourceManager.GetString("InvalidUNCPath", resourceCulture);
            }
        }
        
        internal static string NoRegisteredExtractorForExtensionMessage {
            get {
                return ResourceManager.GetString("NoRegisteredExtractorForExtensionMessage", resourceCulture);
            }
        }
        
        internal static string Personal {
            get {
                return ResourceManager.GetString("Personal", resourceCulture);
            }
        }
        
        internal static string PropertiesFileMenuItem {
            get {
                return ResourceManager.GetString("PropertiesFileMenuItem", resourceCulture);
            }
        }
        
        internal static string PropertiesSytemGroupName {
            get {
                return ResourceManager.GetString("PropertiesSytemGroupName", resourceCulture);
            }
        }
        
        internal static string PropertyTitle {
            get {
                return ResourceManager.GetString("PropertyTitle", resourceCulture);
            }
        }
        
        internal static string Public {
            get {
                return ResourceManager.GetString("Public", resourceCulture);
            }
        }
        
        internal static string RemoveFileTypePromptMessage {
            get {
                return ResourceManager.GetString("RemoveFileTypePromptMessage", resourceCulture);
            }
        }
        
        internal static string RemoveFileTypePromptTitle {
            get {
                return ResourceManager.GetString("RemoveFileTypePromptTitle", resourceCulture);
            }
        }
        
        internal static string RemoveFolderLabel {
            get {
                return ResourceManager.GetString("RemoveFolderLabel", resourceCulture);
            }
        }
        
        internal static string RemoveFolderMenuItem {
            get {
                return ResourceManager.GetString("RemoveFolderMenuItem", resourceCulture);
            }
        }
        
        internal static string RemoveMgdLocationMsg {
            get {
                return ResourceManager.GetString("RemoveMgdLocationMsg", resourceCulture);
            }
        }
        
        internal static string RemoveMgdLocationTitle {
            get {
                return ResourceManager.GetString("RemoveMgdLocationTitle", resourceCulture);
            }
        }
        
        internal static string RemoveWatchFolderQuestion {
            get {
                return ResourceManager.GetString("RemoveWatchFolderQuestion", resourceCulture);
            }
        }
        
        internal static string ResetFiltersPromptTitle {
            get {
                return ResourceManager.GetString("ResetFiltersPromptTitle", resourceCulture);
            }
        }
        
        internal static string ShowIndexingErrors {
            get {
                return ResourceManager.GetString("ShowIndexingErrors", resourceCulture);
            }
        }
        
        internal static string UnResolvedUNCPath {
            get {
                return ResourceManager.GetString("UnResolvedUNCPath", resourceCulture);
            }
        }
        
        internal static string UnknownPersistedDateFilterType {
            get {
                return ResourceManager.GetString("UnknownPersistedDateFilterType", resourceCulture);
            }
        }
        
        internal static string ZeroErrors {
            get {
                return ResourceManager.GetString("ZeroErrors", resourceCulture);
            }
        }
        
        internal static global::System.Drawing.Bitmap Clock_100 {
            get {
                object obj = ResourceManager.GetObject("Clock_100", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap FileElement {
            get {
                object obj = ResourceManager.GetObject("FileElement", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Folder_100 {
            get {
                object obj = ResourceManager.GetObject("Folder_100", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Home_16 {
            get {
                object obj = ResourceManager.GetObject("Home_16", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap Loading_100 {
            get {
                object obj = ResourceManager.GetObject("Loading_100", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap NoImage {
            get {
                object obj = ResourceManager.GetObject("NoImage", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap RemoteVDrive_16 {
            get {
                object obj = ResourceManager.GetObject("RemoteVDrive_16", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap warning_100x100 {
            get {
                object obj = ResourceManager.GetObject("warning_100x100", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
    }
}
