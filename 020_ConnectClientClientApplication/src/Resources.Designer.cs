// The class over Resources.resx (what the resource designer writes): one property per entry.
namespace Connect.Client.ClientApplication {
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
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Connect.Client.ClientApplication.Resources", typeof(Resources).Assembly);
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
        
        internal static string RequiredServiceMissing {
            get {
                return ResourceManager.GetString("RequiredServiceMissing", resourceCulture);
            }
        }
        
        internal static string RequiredValueMissing_HostApplicationName {
            get {
                return ResourceManager.GetString("RequiredValueMissing_HostApplicationName", resourceCulture);
            }
        }
    }
}
