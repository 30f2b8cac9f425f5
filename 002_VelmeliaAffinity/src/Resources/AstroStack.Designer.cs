namespace Velmelia.Affinity.Resources {
    /// <summary>
    ///    The strings of the astro stack persona, looked up in AstroStack.resx.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class AstroStack {

        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal AstroStack() {
        }

        /// <summary>
        ///    Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Velmelia.Affinity.Resources.AstroStack", typeof(AstroStack).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        /// <summary>
        ///    Overrides the current thread's CurrentUICulture property for all
        ///    resource lookups using this strongly typed resource class.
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

        public static string FilesPageShortTitle {
            get {
                return ResourceManager.GetString("FilesPageShortTitle", resourceCulture);
            }
        }

        public static string FilesPageTitle {
            get {
                return ResourceManager.GetString("FilesPageTitle", resourceCulture);
            }
        }

        public static string OptionsPageShortTitle {
            get {
                return ResourceManager.GetString("OptionsPageShortTitle", resourceCulture);
            }
        }

        public static string OptionsPageTitle {
            get {
                return ResourceManager.GetString("OptionsPageTitle", resourceCulture);
            }
        }

        public static string PreviewPageShortTitle {
            get {
                return ResourceManager.GetString("PreviewPageShortTitle", resourceCulture);
            }
        }

        public static string PreviewPageTitle {
            get {
                return ResourceManager.GetString("PreviewPageTitle", resourceCulture);
            }
        }

        public static string RAWOptionsPageShortTitle {
            get {
                return ResourceManager.GetString("RAWOptionsPageShortTitle", resourceCulture);
            }
        }

        public static string RAWOptionsPageTitle {
            get {
                return ResourceManager.GetString("RAWOptionsPageTitle", resourceCulture);
            }
        }

        public static string ResultsPage_RemoveImages_Message {
            get {
                return ResourceManager.GetString("ResultsPage_RemoveImages_Message", resourceCulture);
            }
        }

        public static string ResultsPageShortTitle {
            get {
                return ResourceManager.GetString("ResultsPageShortTitle", resourceCulture);
            }
        }

        public static string ResultsPageTitle {
            get {
                return ResourceManager.GetString("ResultsPageTitle", resourceCulture);
            }
        }

        public static string Workspace_ErrorTitle {
            get {
                return ResourceManager.GetString("Workspace_ErrorTitle", resourceCulture);
            }
        }

        public static string Workspace_ExitErrorMessage {
            get {
                return ResourceManager.GetString("Workspace_ExitErrorMessage", resourceCulture);
            }
        }

        public static string Workspace_Title {
            get {
                return ResourceManager.GetString("Workspace_Title", resourceCulture);
            }
        }
    }
}
