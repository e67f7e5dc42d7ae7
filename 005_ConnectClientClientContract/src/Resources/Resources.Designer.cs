// The class over Resources.resx (what the resource designer writes): one property per entry.
namespace Connect.Client.ClientContract.Resources {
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
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Connect.Client.ClientContract.Resources.Resources", typeof(Resources).Assembly);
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
        
        internal static string GroupByAscendingMenuHeader {
            get {
                return ResourceManager.GetString("GroupByAscendingMenuHeader", resourceCulture);
            }
        }
        
        internal static string GroupByDescendingMenuHeader {
            get {
                return ResourceManager.GetString("GroupByDescendingMenuHeader", resourceCulture);
            }
        }
        
        internal static string GroupByNoneMenuHeader {
            get {
                return ResourceManager.GetString("GroupByNoneMenuHeader", resourceCulture);
            }
        }
            
        internal static string FilterAnyDateRangeDes {
            get {
                return ResourceManager.GetString("FilterAnyDateRangeDes", resourceCulture);
            }
        }
        
        internal static string FilterPast24HoursDateRangeDes {
            get {
                return ResourceManager.GetString("FilterPast24HoursDateRangeDes", resourceCulture);
            }
        }
        
        internal static string FilterPast48HoursDateRangeDes {
            get {
                return ResourceManager.GetString("FilterPast48HoursDateRangeDes", resourceCulture);
            }
        }
        
        internal static string FilterPast7DaysDateRangeDes {
            get {
                return ResourceManager.GetString("FilterPast7DaysDateRangeDes", resourceCulture);
            }
        }
        
        internal static string FilterPast30DaysDateRangeDes {
            get {
                return ResourceManager.GetString("FilterPast30DaysDateRangeDes", resourceCulture);
            }
        }
        
        internal static string FilterCreateDatePropertyName {
            get {
                return ResourceManager.GetString("FilterCreateDatePropertyName", resourceCulture);
            }
        }
        
        internal static string FilterModifiedDatePropertyName {
            get {
                return ResourceManager.GetString("FilterModifiedDatePropertyName", resourceCulture);
            }
        }
    }
}
