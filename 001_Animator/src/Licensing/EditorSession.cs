namespace Licensing
{
    /// <summary>Represents common functionalities that can be used during the entire life-span of the application.</summary>
    internal class EditorSession
    {
        private static IDrawEditorHost host;
        /// <summary>
        /// Starts at 0 until a caller assigns a scale, so consumers must tolerate a zero value.
        /// </summary>
        private static double scale = 0;
        /// <summary>
        /// Defaults to true, so the main interface is exposed unless a caller turns it off.
        /// </summary>
        private static bool isEnabled = true;
        private static Animator.MediaDrawEditor.Actions.Frm_AddPolyShape addPolyShapeForm;
        private static Animator.MediaDrawEditor.Miscel.Frm_ActionContainer actionContainerForm;
        private static System.Resources.ResourceManager resourceManager = null;
        private static System.Globalization.CultureInfo culture;
        private static string tempFilePath;
        private static DevExpress.Utils.WaitDialogForm waitDialog;
        private static string lastMessage;
        
        /// <summary>Gets or sets the current editor host</summary>
        public static IDrawEditorHost Host {
            get {
                return host;
            }
            set {
                host = value;
            }
        }
        
        /// <summary>Gets or sets the scale value</summary>
        public static double Scale {
            get {
                return scale;
            }
            set {
                scale = value;
            }
        }
        
        /// <summary>Gets or sets a value indicating whether Main User Interface should be exposed or not</summary>
        public static bool IsEnabled {
            get {
                return isEnabled;
            }
            set {
                isEnabled = value;
            }
        }
        
        /// <summary>Gets or sets the Polygon Shape Form; the previous form is disposed when a new one is assigned</summary>
        public static Animator.MediaDrawEditor.Actions.Frm_AddPolyShape AddPolyShapeForm {
            get {
                return addPolyShapeForm;
            }
            set {
                // Assigning a new form, including null or the same instance, disposes the current
                // one first, so a caller must not keep using the old reference after reassigning;
                // setting it to itself leaves a disposed form stored.
                if ((addPolyShapeForm != null)) {
                    addPolyShapeForm.Dispose();
                }
                addPolyShapeForm = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the shared action container form, created on first use for the current host form
        /// </summary>
        public static Animator.MediaDrawEditor.Miscel.Frm_ActionContainer ActionContainerForm {
            get {
                // Created lazily on first read and then reused; reading it requires Host to be
                // set, since Host.Form is dereferenced here.
                if ((actionContainerForm == null)) {
                    actionContainerForm = new Animator.MediaDrawEditor.Miscel.Frm_ActionContainer();
                    // The dialog is bound to whichever host form is current at creation time; a
                    // later change of Host does not rebind an existing instance, so set the
                    // property to null to force a new one.
                    actionContainerForm.EnterDialog(Host.Form);
                }
                return actionContainerForm;
            }
            set {
                // Same disposal rule as AddPolyShapeForm: the previous container is disposed
                // before the new value is stored.
                if ((actionContainerForm != null)) {
                    actionContainerForm.Dispose();
                }
                actionContainerForm = value;
            }
        }
        
        /// <summary>
        ///  Returns the cached ResourceManager instance used by this class.
        ///</summary>
        internal static System.Resources.ResourceManager LocalizedResources {
            get {
                // Built once per application and cached; the base name comes from StringResources
                // and the lookup uses this assembly.
                if ((resourceManager == null)) {
                    resourceManager = new System.Resources.ResourceManager(StringResources.GetString(143743), typeof(EditorSession).Assembly);
                }
                return resourceManager;
            }
        }
        
        /// <summary>
        ///   Overrides the current thread's CurrentUICulture property for all
        ///   resource lookups using this strongly typed resource class.
        ///</summary>
        internal static System.Globalization.CultureInfo Culture {
            get {
                // Null means lookups fall back to the thread's CurrentUICulture.
                return culture;
            }
            set {
                culture = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the path of the temporary file that the delete-file commands remove
        /// </summary>
        internal static string TempFilePath {
            get {
                return tempFilePath;
            }
            set {
                tempFilePath = value;
            }
        }
        
        /// <summary>Gets or sets an instance of Wait object Dialog form, which shows the progress bar while show rendering, etc.,</summary>
        internal static DevExpress.Utils.WaitDialogForm WaitDialog {
            get {
                return waitDialog;
            }
            set {
                waitDialog = value;
            }
        }
        
        /// <summary>Gets or sets the last message</summary>
        internal static string LastMessage {
            get {
                return lastMessage;
            }
            set {
                lastMessage = value;
            }
        }
    }
}
