// The class over Resources.resx (what the resource designer writes): one property per entry.
namespace Connect.Client.ProviderFramework {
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
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Connect.Client.ProviderFramework.Resources", typeof(Resources).Assembly);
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
        
        internal static string ErrorDetailsTitle {
            get {
                return ResourceManager.GetString("ErrorDetailsTitle", resourceCulture);
            }
        }
        
        internal static string ProviderAlreadyExists {
            get {
                return ResourceManager.GetString("ProviderAlreadyExists", resourceCulture);
            }
        }
        
        internal static string ProviderNotFound {
            get {
                return ResourceManager.GetString("ProviderNotFound", resourceCulture);
            }
        }
        
        internal static string SetActiveProviderPrompt {
            get {
                return ResourceManager.GetString("SetActiveProviderPrompt", resourceCulture);
            }
        }
        
        internal static global::System.Drawing.Bitmap Warning_16 {
            get {
                object obj = ResourceManager.GetObject("Warning_16", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
    }
}
