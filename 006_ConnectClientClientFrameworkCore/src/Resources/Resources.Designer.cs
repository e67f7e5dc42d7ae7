namespace Connect.Client.ClientFramework.Core.Resources {
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    public class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if ((resourceMan == null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Connect.Client.ClientFramework.Core.Resources.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        public static string DefaultCommandAlreadyExistsError {
            get {
                return ResourceManager.GetString("DefaultCommandAlreadyExistsError", resourceCulture);
            }
        }
        
        public static string FailedToLoadSettingsFile {
            get {
                return ResourceManager.GetString("FailedToLoadSettingsFile", resourceCulture);
            }
        }
        
        public static string FileNameNotRooted {
            get {
                return ResourceManager.GetString("FileNameNotRooted", resourceCulture);
            }
        }
        
        public static string FileNameUnresolvedReplacementVariable {
            get {
                return ResourceManager.GetString("FileNameUnresolvedReplacementVariable", resourceCulture);
            }
        }
        
        public static string InvalidEntityType {
            get {
                return ResourceManager.GetString("InvalidEntityType", resourceCulture);
            }
        }
        
        public static string PhysicalizeEntityFailed {
            get {
                return ResourceManager.GetString("PhysicalizeEntityFailed", resourceCulture);
            }
        }
        
        public static string ProviderNotRegistered {
            get {
                return ResourceManager.GetString("ProviderNotRegistered", resourceCulture);
            }
        }
        
        public static string RequiredRuntimeServiceMissing {
            get {
                return ResourceManager.GetString("RequiredRuntimeServiceMissing", resourceCulture);
            }
        }
        
        public static string RuntimeServiceRegistrationError_AlreadyRegistered {
            get {
                return ResourceManager.GetString("RuntimeServiceRegistrationError_AlreadyRegistered", resourceCulture);
            }
        }
        
        public static string RuntimeServiceRegistrationError_InterfaceNotImplemented {
            get {
                return ResourceManager.GetString("RuntimeServiceRegistrationError_InterfaceNotImplemented", resourceCulture);
            }
        }
        
        public static string RuntimeServiceRegistrationError_Loading {
            get {
                return ResourceManager.GetString("RuntimeServiceRegistrationError_Loading", resourceCulture);
            }
        }
        
        public static string ServiceMustBeStarted {
            get {
                return ResourceManager.GetString("ServiceMustBeStarted", resourceCulture);
            }
        }
        
        public static string WellKnownHostCommandAlreadyExistsError {
            get {
                return ResourceManager.GetString("WellKnownHostCommandAlreadyExistsError", resourceCulture);
            }
        }
    }
}
