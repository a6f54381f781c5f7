#pragma warning disable 1591

namespace ALTETRORES.Properties {
    
    
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public partial class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal Resources() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("ALTETRORES.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Overrides the current thread's CurrentUICulture property for all
        ///   resource lookups using this strongly typed resource class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        public static string IDS_PJM_MAIN_STATUS_ERROR {
            get {
                return ResourceManager.GetString("IDS_PJM_MAIN_STATUS_ERROR", resourceCulture);
            }
        }
        
        public static string IDS_PJM_MAIN_STOP_PRINTING {
            get {
                return ResourceManager.GetString("IDS_PJM_MAIN_STOP_PRINTING", resourceCulture);
            }
        }
        
        public static string IDS_PJM_STATUS_SENDING {
            get {
                return ResourceManager.GetString("IDS_PJM_STATUS_SENDING", resourceCulture);
            }
        }
        
        public static string IDS_PJM_STATUS_WAITING {
            get {
                return ResourceManager.GetString("IDS_PJM_STATUS_WAITING", resourceCulture);
            }
        }
    }
}
