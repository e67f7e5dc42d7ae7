namespace Autodesk.AutoCAD.Windows.Properties {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal Resources() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("Autodesk.AutoCAD.Windows.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Overrides the current thread's CurrentUICulture property for all
        ///   resource lookups using this strongly typed resource class.
        /// </summary>
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Color Scheme.
        /// </summary>
        internal static string ColorScheme {
            get {
                return ResourceManager.GetString("ColorScheme", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Error.
        /// </summary>
        internal static string ErrorInfo {
            get {
                return ResourceManager.GetString("ErrorInfo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The point cloud name cannot be empty.
        /// </summary>
        internal static string MsgPointCloudNameEmpty {
            get {
                return ResourceManager.GetString("MsgPointCloudNameEmpty", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The point cloud name cannot contain any of these characters.
        /// </summary>
        internal static string MsgPointCloudNameInvalid {
            get {
                return ResourceManager.GetString("MsgPointCloudNameInvalid", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to A point cloud with this name already exists.
        /// </summary>
        internal static string MsgPointCloudNameSame {
            get {
                return ResourceManager.GetString("MsgPointCloudNameSame", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to New Color Scheme.
        /// </summary>
        internal static string NewColorScheme {
            get {
                return ResourceManager.GetString("NewColorScheme", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Rename Color Scheme.
        /// </summary>
        internal static string RenameColorScheme {
            get {
                return ResourceManager.GetString("RenameColorScheme", resourceCulture);
            }
        }
    }
}
