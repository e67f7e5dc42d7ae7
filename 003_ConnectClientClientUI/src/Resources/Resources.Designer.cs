// The class over Resources.resx (what the resource designer writes): one property per entry.
namespace Connect.Client.ClientUI.Resources {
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
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Connect.Client.ClientUI.Resources.Resources", typeof(Resources).Assembly);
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
        
        internal static string DefaultSearchText {
            get {
                return ResourceManager.GetString("DefaultSearchText", resourceCulture);
            }
        }
        
        internal static string DefaultSearchTextWithName {
            get {
                return ResourceManager.GetString("DefaultSearchTextWithName", resourceCulture);
            }
        }
        
        internal static string Error {
            get {
                return ResourceManager.GetString("Error", resourceCulture);
            }
        }
        
        internal static string ExceptionControlViewDetailsDialogTitle {
            get {
                return ResourceManager.GetString("ExceptionControlViewDetailsDialogTitle", resourceCulture);
            }
        }
        
        internal static string GoBackCommandTooltip {
            get {
                return ResourceManager.GetString("GoBackCommandTooltip", resourceCulture);
            }
        }
        
        internal static string GoUpCommandTooltip {
            get {
                return ResourceManager.GetString("GoUpCommandTooltip", resourceCulture);
            }
        }
        
        internal static string RemoveSavedSearchPrompt {
            get {
                return ResourceManager.GetString("RemoveSavedSearchPrompt", resourceCulture);
            }
        }
        
        internal static string RemoveSavedSearchTitle {
            get {
                return ResourceManager.GetString("RemoveSavedSearchTitle", resourceCulture);
            }
        }
        
        internal static string RequestExceptionTitle {
            get {
                return ResourceManager.GetString("RequestExceptionTitle", resourceCulture);
            }
        }
        
        internal static string SelectProviderListItem {
            get {
                return ResourceManager.GetString("SelectProviderListItem", resourceCulture);
            }
        }
        
        internal static string SuggestedSearch_SavedSearchGroupName {
            get {
                return ResourceManager.GetString("SuggestedSearch_SavedSearchGroupName", resourceCulture);
            }
        }
        
        internal static string SuggestedSearch_SessionHistoryGroupName {
            get {
                return ResourceManager.GetString("SuggestedSearch_SessionHistoryGroupName", resourceCulture);
            }
        }
    }
}
