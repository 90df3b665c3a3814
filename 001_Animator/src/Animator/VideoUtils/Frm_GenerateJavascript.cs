/*
 * Shows a modal dialog that exports the current timeline tracks as HTML5 canvas JavaScript and
 * opens the result in a browser. EnterDialog fills the controls from Program.UserSettings and the
 * track source, hooks SolveExpression only for the time ShowDialog runs, then writes the control
 * values back into the settings and saves them as XML. Each browser button calls
 * LaunchNetworkBrowser, which checks the inputs, creates the folders, writes three script files
 * through a Grapher sized to the canvas, finds a browser executable in the registry App Paths key
 * and starts it on the index page. Settings are saved once, when the dialog closes, not after each
 * export.
 */
using DevExpress.XtraEditors;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraLayout;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Docking;
using DevExpress.Utils;
using System.Diagnostics;
using System.IO;
using Microsoft.Win32;
using System.Web;
using VideoTimeline;
using VideoTimeline.Engine;
using Lorbefen.MediaGis.Core;
using Licensing;

namespace Animator.VideoUtils
{
    /// <summary>
    /// The export options are read from the controls at the moment a browser button is clicked, so
    /// edits in the open dialog take effect on the next export without closing it.
    /// </summary>
    public class Frm_GenerateJavascript : XtraForm
    {
        /////
        #region Construtor
        /////
        public Frm_GenerateJavascript()
        {
            // Builds the controls with their designer defaults (js, images, sounds, index.html,
            // zero canvas size); EnterDialog then overrides them from saved settings.
            InitializeComponent();
        }
        #endregion

        /////
        #region Dialog load
        /////
        public void EnterDialog()
        {
            // When the license status equals ShapeFlags.Grouped the method returns here, so the
            // dialog is not shown and the saved settings are neither read nor rewritten.
            if (Program.CurrentLicenseStatus == ShapeFlags.Grouped)
            {
                DialogResult result = XtraMessageBox.Show("This feature is not available in this setup");
                return;
            }
            
            #region setup usability of some controls
            // Both generation boxes are locked, so their designer value of true is what reaches
            // Source2JavaScript on every export.
            checkEdit_generateScripts.Enabled = false;
            checkEdit_generateHtml.Enabled = false;
            #endregion

            //copy information from settings
            checkEdit_copyImages.Checked = Program.UserSettings.Html5CopyUsedImages;
            checkEdit_copySounds.Checked = Program.UserSettings.Html5CopyUsedAudios;
            checkEdit_PreserveAspectRatio.Checked = Program.UserSettings.Html5PreserveAspectRatio;
            // Each text setting is applied only when non-empty, so a blank stored value keeps the
            // designer default such as "js" or "images" instead of clearing the field.
            if (!String.IsNullOrEmpty(Program.UserSettings.Html5TargetSubdirectory))
            {
                comboBoxEdit_targetDir.EditValue = Program.UserSettings.Html5TargetSubdirectory;
            }
            if (!String.IsNullOrEmpty(Program.UserSettings.Html5JavascriptSubdirectory))
            {
                textEdit_scriptSubDir.EditValue = Program.UserSettings.Html5JavascriptSubdirectory;
            }
            if (!String.IsNullOrEmpty(Program.UserSettings.Html5ImagesSubdirectory))
            {
                textEdit_imageSubDir.EditValue = Program.UserSettings.Html5ImagesSubdirectory;
            }
            if (!String.IsNullOrEmpty(Program.UserSettings.Html5SoundsSubdirectory))
            {
                textEdit_soundSubDir.EditValue = Program.UserSettings.Html5SoundsSubdirectory;
            }
            if (!String.IsNullOrEmpty(Program.UserSettings.Html5IndexPageSubdirectory))
            {
                textEdit_indexFile.EditValue = Program.UserSettings.Html5IndexPageSubdirectory;
            }
            if (!String.IsNullOrEmpty(Program.UserSettings.Html5CustomerName))
            {
                textEdit_custmerName.EditValue = Program.UserSettings.Html5CustomerName;
            }
            if (!String.IsNullOrEmpty(Program.UserSettings.Html5LastName))
            {
                textEdit_lastName.EditValue = Program.UserSettings.Html5LastName;
            }
            
            //poppulate templates combo
            String[] templateSubDirs = Directory.GetDirectories(TimelineGlobals.Preferences.HtmlTemplatesPath);
            // Every subfolder of the template path becomes a choice; the combo holds full paths,
            // and that full path later serves as the export target directory itself.
            foreach (String subdir in templateSubDirs)
            {
                comboBoxEdit_targetDir.Properties.Items.Add(subdir);
            }
            if (String.IsNullOrEmpty(Program.UserSettings.Html5TargetSubdirectory))
            {
                // With no saved target, the entry equal to the templates path combined with
                // canvasDefault is selected; if no such subfolder exists IndexOf gives -1 and the
                // combo is left without a selection.
                comboBoxEdit_targetDir.SelectedIndex = comboBoxEdit_targetDir.Properties.Items.IndexOf(
                    System.IO.Path.Combine(TimelineGlobals.Preferences.HtmlTemplatesPath, "canvasDefault"));
            }
            TrackControl tc = Program.MainWindow.TracksEditorControl.TrackControl;
            TracksSource csInfo = tc.TracksSource;
            // LaunchNetworkBrowser later tests textEdit_custmerName.Enabled to decide whether the
            // name query is appended to the page path.
            if (!csInfo.HasCustomerReferences())
            {
                textEdit_custmerName.Enabled = false;
                textEdit_lastName.Enabled = false;
            }
            // A stored size of 0 means none was saved, so the source's own size is shown; e.g.
            // stored width 0 with a 1280-wide source shows 1280, while a stored 800 shows 800
            // whatever the source width.
            if (Program.UserSettings.Html5CanvasWidth == 0)
                spinEdit_canvasWidth.Value = csInfo.Width;
            else
                spinEdit_canvasWidth.Value = Program.UserSettings.Html5CanvasWidth;
            if (Program.UserSettings.Html5CanvasHeight == 0)
                spinEdit_canvasHeight.Value = csInfo.Height;
            else
                spinEdit_canvasHeight.Value = Program.UserSettings.Html5CanvasHeight;


            // Exports run inside ShowDialog, so the handler is attached only for that span;
            // detaching afterwards keeps the shared track source from calling into this form
            // later.
            csInfo.SolveExpression += TracksSource_SolveExpression;
            ShowDialog();
            csInfo.SolveExpression -= TracksSource_SolveExpression;
            
            //backup html5 generator settings, these settings are important for future html5 generator calls
            //and this functions copies setting from GUI at the end of html5 generation.
            Program.UserSettings.Html5CopyUsedImages = checkEdit_copyImages.Checked;
            Program.UserSettings.Html5CopyUsedAudios = checkEdit_copySounds.Checked;
            Program.UserSettings.Html5PreserveAspectRatio = checkEdit_PreserveAspectRatio.Checked;
            // Convert.ToString turns a null EditValue into an empty string, which the load path
            // treats as no saved value next time.
            Program.UserSettings.Html5TargetSubdirectory = Convert.ToString(comboBoxEdit_targetDir.EditValue);
            Program.UserSettings.Html5JavascriptSubdirectory = Convert.ToString(textEdit_scriptSubDir.EditValue);
            Program.UserSettings.Html5ImagesSubdirectory = Convert.ToString(textEdit_imageSubDir.EditValue);
            Program.UserSettings.Html5SoundsSubdirectory = Convert.ToString(textEdit_soundSubDir.EditValue);
            Program.UserSettings.Html5IndexPageSubdirectory = Convert.ToString(textEdit_indexFile.EditValue);
            Program.UserSettings.Html5CustomerName = Convert.ToString(textEdit_custmerName.EditValue);
            Program.UserSettings.Html5LastName = Convert.ToString(textEdit_lastName.EditValue);
            // The cast truncates the decimal spin value, e.g. 640.7 is stored as 640.
            Program.UserSettings.Html5CanvasWidth = (int)spinEdit_canvasWidth.Value;
            Program.UserSettings.Html5CanvasHeight = (int)spinEdit_canvasHeight.Value;

            // The file goes into the folder held in EditorSession.LastMessage and is written on
            // every close, even when no export was made.
            String html5GuiConfigFilePath = System.IO.Path.Combine(EditorSession.LastMessage, "Html5GeneratorSettings.xml");
            Program.UserSettings.SaveToXml(html5GuiConfigFilePath);
        }

        /// <summary>
        /// The checks run in order and each failure shows a message and returns, so nothing after
        /// it happens; a missing image or script folder name stops before any folder is created.
        /// </summary>
        private void LaunchNetworkBrowser(BrowserId id)
        {
            if (String.IsNullOrEmpty(textEdit_imageSubDir.Text))
            {
                XtraMessageBox.Show("Image directory name is not specified");
                return;
            }
            if (String.IsNullOrEmpty(textEdit_scriptSubDir.Text))
            {
                XtraMessageBox.Show("Javascript directory name is not specified");
                return;
            }
            String targetDirectory = comboBoxEdit_targetDir.Text;
            if (String.IsNullOrEmpty(targetDirectory))
            {
                XtraMessageBox.Show("Target directory is not selected");
                return;
            }
            // Directory.CreateDirectory also creates missing parent folders, so a typed nested
            // target path works.
            if (!Directory.Exists(targetDirectory))
            {
                Directory.CreateDirectory(targetDirectory);
            }

            TrackControl tc = Program.MainWindow.TracksEditorControl.TrackControl;
            TracksSource trackInfo = tc.TracksSource;
            // This check comes after the target folder was created, so a failed export with no
            // animation bounds still leaves that folder in place.
            if (trackInfo.Bounds.IsInvalid())
            {
                XtraMessageBox.Show("No objects in animation");
                return;
            }

            // Folder names are combined under the target, e.g. target C:\out and images gives
            // C:\out\images; an empty sound name combines to the target itself, so sounds then
            // share the target folder.
            String imagesDirectoryPath = Path.Combine(targetDirectory, textEdit_imageSubDir.Text);
            String scriptsDirectoryPath = Path.Combine(targetDirectory, textEdit_scriptSubDir.Text);
            String soundsDirectoryPath = Path.Combine(targetDirectory, textEdit_soundSubDir.Text);
            if (!Directory.Exists(imagesDirectoryPath))
            {
                Directory.CreateDirectory(imagesDirectoryPath);
            }
            if (!Directory.Exists(scriptsDirectoryPath))
            {
                Directory.CreateDirectory(scriptsDirectoryPath);
            }
            if (!Directory.Exists(soundsDirectoryPath))
            {
                Directory.CreateDirectory(soundsDirectoryPath);
            }

            Grapher srcGrapher = Program.MainWindow.CurrentFrameContainer.CurrentFrameControl.Grapher;
            // A separate Grapher with the source DPI is built for the export, so the viewport and
            // aspect settings below do not alter the Grapher drawing the current frame.
            Grapher hgr = new Grapher(srcGrapher.DpiX, srcGrapher.DpiY);
            hgr.PreserveAspectRatio = checkEdit_PreserveAspectRatio.Checked;
            int canvasWidth = (int)spinEdit_canvasWidth.Value;
            int canvasHeight = (int)spinEdit_canvasHeight.Value;
            // The viewport takes the canvas size from the spin editors while the window takes the
            // track source width and height, so these two sizes set the mapping from track
            // coordinates to the canvas.
            hgr.SetViewPort(0, 0, canvasWidth, canvasHeight);
            hgr.SetWindow(0, trackInfo.Width, 0, trackInfo.Height);
            // The folder names with a trailing slash, e.g. "images/", are passed as relative
            // prefixes next to the absolute folder paths; the returned list is indexed 0 to 2
            // below, so it must hold at least three strings.
            List<string> files = trackInfo.Source2JavaScript(hgr, checkEdit_generateScripts.Checked, checkEdit_generateHtml.Checked, checkEdit_copyImages.Checked,
                imagesDirectoryPath, textEdit_imageSubDir.Text + "/", checkEdit_PreserveAspectRatio.Checked, checkEdit_copySounds.Checked, soundsDirectoryPath,
                textEdit_soundSubDir.Text + "/", "animation", false);

            // The strings are written in list order to TracksData.js, TracksPheno.js and
            // TracksAnimation.js; StreamWriter overwrites an existing file, so each export
            // replaces the previous scripts.
            TextWriter tw = new StreamWriter( Path.Combine(scriptsDirectoryPath, "TracksData.js"));
            tw.Write(files[0]);
            tw.Close();
            tw = new StreamWriter(Path.Combine(scriptsDirectoryPath, "TracksPheno.js"));
            tw.Write(files[1]);
            tw.Close();
            tw = new StreamWriter( Path.Combine(scriptsDirectoryPath, "TracksAnimation.js") );
            tw.Write(files[2]);
            tw.Close();

            // In a 64-bit process the Wow6432Node key, the 32-bit registry view, is read instead
            // of the native App Paths key.
            string path = @"SOFTWARE\Microsoft\Windows\CurrentVersion\App Paths";
            if (IntPtr.Size == 8)
            {
                path = @"SOFTWARE\Wow6432Node\Microsoft\Windows\CurrentVersion\App Paths";
            }
            String winAppPath = String.Empty;
            String browserPath = String.Empty;
            using (RegistryKey key = Registry.LocalMachine.OpenSubKey(path))
            {
                // Without an App Paths key (Mono on Linux) no browser is listed here and Debian's
                // chromium is used below.
                string[] keys = key != null ? key.GetSubKeyNames() : new string[0];
                // Each App Paths subkey name is an executable name; only the one matching the
                // requested browser, compared case-insensitively, is opened and its default value
                // read.
                foreach (string appName in keys)
                {
                    switch( id )
                    {
                        // For IE the default value is treated as a folder: quotes are stripped
                        // below and the entry is accepted only if the executable exists inside it.
                        case BrowserId.IE:
                            if (String.Compare(appName, "Iexplore.exe", true) == 0)
                            {
                                RegistryKey browserKey = key.OpenSubKey(appName);
                                winAppPath = Convert.ToString(browserKey.GetValue(String.Empty));
                                if (String.IsNullOrEmpty(winAppPath))
                                    continue;
                            }
                            break;
                        // For these browsers the default value is combined with the subkey name at
                        // once and the loop keeps scanning, so browserPath holds the last matching
                        // entry, with no existence check.
                        case BrowserId.Firefox:
                            if (String.Compare(appName, "Firefox.exe", true) == 0)
                            {
                                RegistryKey browserKey = key.OpenSubKey(appName);
                                browserPath = Path.Combine(Convert.ToString(browserKey.GetValue(String.Empty)) , appName);
                            }
                            break;
                        case BrowserId.Chrome:
                            if (String.Compare(appName, "chrome.exe", true) == 0)
                            {
                                RegistryKey browserKey = key.OpenSubKey(appName);
                                browserPath = Path.Combine(Convert.ToString(browserKey.GetValue(String.Empty)), appName);
                            }
                            break;
                        case BrowserId.Opera:
                            if (String.Compare(appName, "opera.exe", true) == 0)
                            {
                                RegistryKey browserKey = key.OpenSubKey(appName);
                                browserPath = Path.Combine(Convert.ToString(browserKey.GetValue(String.Empty)), appName);
                            }
                            break;
                        case BrowserId.Default:
                            if (String.Compare(appName, "cmd32.exe", true) == 0)
                            {
                                RegistryKey browserKey = key.OpenSubKey(appName);
                                browserPath = Path.Combine(Convert.ToString(browserKey.GetValue(String.Empty)), appName);
                            }
                            break;
                    }

                    if (!String.IsNullOrEmpty(winAppPath))
                    {
                        // e.g. a stored value "\"C:\Apps\Browser\"" becomes C:\Apps\Browser before
                        // the file check.
                        if( winAppPath.IndexOf("\"") >= 0 )
                        {
                            winAppPath = winAppPath.Replace("\"",String.Empty);
                        }
                        if (System.IO.File.Exists(Path.Combine(winAppPath, appName)))
                        {
                            browserPath = Path.Combine(winAppPath, appName);
                            // This break leaves the foreach, so the first IE entry whose
                            // executable exists wins.
                            break;
                        }
                    }
                }
            }
            if (String.IsNullOrEmpty(browserPath) && File.Exists("/usr/bin/chromium"))
            {
                browserPath = "/usr/bin/chromium";
            }
            if( String.IsNullOrEmpty(browserPath) )
            {
                XtraMessageBox.Show("Web Browser not found.");
                return;
            }

            // e.g. with target C:\out, index.html and names X and Y Z, the argument is
            // "C:\out\index.html?v_customer=X&v_lastName=Y+Z" in quotes.
            if (textEdit_custmerName.Enabled)
            {
                ProcessStartInfo startInfo = new ProcessStartInfo(browserPath);
                startInfo.CreateNoWindow = false;
                // With UseShellExecute false the browser executable is started directly with the
                // argument string instead of through the shell.
                startInfo.UseShellExecute = false;
                // The names are URL-encoded once, so a space in a name becomes "+". The whole
                // argument is quoted so a target path with spaces stays one argument.
                startInfo.Arguments = "\"" + Path.Combine(targetDirectory, textEdit_indexFile.Text) +
                    String.Format("?v_customer={0}&v_lastName={1}", 
                    HttpUtility.UrlEncode(textEdit_custmerName.Text), HttpUtility.UrlEncode(textEdit_lastName.Text)) + "\"";
                Process.Start(startInfo);
            }
            else
            {
                // Without customer references only the quoted index path is passed, so the page
                // opens without the name query.
                Process.Start(browserPath, "\"" + Path.Combine(targetDirectory, textEdit_indexFile.Text) + "\"");
            }
        }
        #endregion

        /////
        #region Events
        /////
        private void bi_generate_ItemClick(object sender, ItemClickEventArgs e)
        {
            // This button is captioned Close and only closes the form, which returns control to
            // EnterDialog after ShowDialog; exports are started by the browser buttons.
            Close();
        }
        /// <summary>
        /// The customer fields of a bound text are filled in by the page from its query
        /// (v_customer, v_lastName), so the export answers them with the field itself.
        /// </summary>
        private void TracksSource_SolveExpression(object sender, SolveExpressionEventArgs e)
        {
            // Only these two expressions, compared case-insensitively, are marked found; any other
            // expression sets Found to false.
            e.Found = String.Compare(e.Expression, "[Customer.Name]", true) == 0 || String.Compare(e.Expression, "[Customer.LastName]", true) == 0;
        }

        /// <summary>
        /// Each browser button passes its own BrowserId, which only selects the App Paths entry to
        /// look for.
        /// </summary>
        private void bi_ie_ItemClick(object sender, ItemClickEventArgs e)
        {
            LaunchNetworkBrowser(BrowserId.IE);
        }

        private void bi_firefox_ItemClick(object sender, ItemClickEventArgs e)
        {
            LaunchNetworkBrowser(BrowserId.Firefox);
        }

        private void bi_chrome_ItemClick(object sender, ItemClickEventArgs e)
        {
            LaunchNetworkBrowser(BrowserId.Chrome);
        }

        private void bi_safari_ItemClick(object sender, ItemClickEventArgs e)
        {
            LaunchNetworkBrowser(BrowserId.Safari);
        }

        private void bi_opera_ItemClick(object sender, ItemClickEventArgs e)
        {
            LaunchNetworkBrowser(BrowserId.Opera);
        }
        #endregion

        #region Browser Specification
        /// <summary>
        /// Selects the App Paths subkey name LaunchNetworkBrowser searches; IE, Firefox, Chrome,
        /// Safari and Opera each have a toolbar button.
        /// </summary>
        public enum BrowserId
        {
            IE,
            Firefox,
            Chrome,
            Safari,
            Opera,
            Default
        }
        #endregion
        /// <summary>
        /// Disposes the designer container, which owns the bar manager and image collection created
        /// with it, before the base form releases its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Designer
        /// <summary>
        /// Null until InitializeComponent runs, which is why Dispose checks it before use.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private LayoutControl layoutControl1;
        private LayoutControlGroup layoutControlGroup1;
        private CheckEdit checkEdit_copyImages;
        private CheckEdit checkEdit_generateScripts;
        private LayoutControlItem layoutItem_generateScripts;
        private LayoutControlItem layoutItem_copyImages;
        private TextEdit textEdit_imageSubDir;
        private TextEdit textEdit_scriptSubDir;
        private LayoutControlItem layoutItem_scriptSubDir;
        private LayoutControlItem layoutItem_imageSubDir;
        private TextEdit textEdit_indexFile;
        private LayoutControlItem layoutItem_indexFile;
        private CheckEdit checkEdit_PreserveAspectRatio;
        private LayoutControlItem layoutItem_preserveAspectRatio;
        private TextEdit textEdit_soundSubDir;
        private CheckEdit checkEdit_copySounds;
        private LayoutControlItem layoutItem_copySounds;
        private LayoutControlItem layoutItem_soundSubDir;
        /// <summary>
        /// Owns the bottom toolbar of browser and close buttons and is the menu manager of several
        /// editors.
        /// </summary>
        private BarManager barManager1;
        private Bar bar1;
        private BarLargeButtonItem bi_ie;
        private BarLargeButtonItem bi_firefox;
        private BarLargeButtonItem bi_chrome;
        private BarLargeButtonItem bi_safari;
        private BarLargeButtonItem bi_opera;
        private BarDockControl barDockControlTop;
        private BarDockControl barDockControlBottom;
        private BarDockControl barDockControlLeft;
        private BarDockControl barDockControlRight;
        private ImageCollection imageCollection1;
        private BarLargeButtonItem bi_generate;
        /// <summary>
        /// Holds a template subfolder path or a typed path; its text is used as the export target
        /// directory.
        /// </summary>
        private ComboBoxEdit comboBoxEdit_targetDir;
        private LayoutControlItem layoutItem_targetDir;
        private CheckEdit checkEdit_generateHtml;
        private LayoutControlItem layoutItem_generateHtml;
        /// <summary>
        /// Disabled when the tracks have no customer references; its Enabled flag, not its text,
        /// decides whether names go into the launch argument.
        /// </summary>
        private TextEdit textEdit_custmerName;
        private LayoutControlItem layoutItem_customerName;
        private TextEdit textEdit_lastName;
        private LayoutControlItem layoutItem_lastName;
        /// <summary>
        /// The designer value 0 of both canvas editors is replaced in EnterDialog by the saved size
        /// or the track source size.
        /// </summary>
        private SpinEdit spinEdit_canvasHeight;
        private SpinEdit spinEdit_canvasWidth;
        private LayoutControlItem layoutItem_canvasWidth;
        private LayoutControlItem layoutItem_canvasHeight;

        /// <summary>
        /// Bar item Ids 0 to 5 stay below MaxItemId 6, and each LargeImageIndex picks an image by
        /// its position in the collection, e.g. bi_ie uses 1, ie.png, and bi_generate uses 5,
        /// close.png.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Frm_GenerateJavascript));
            this.layoutControl1 = new LayoutControl();
            this.spinEdit_canvasHeight = new SpinEdit();
            this.barManager1 = new BarManager(this.components);
            this.bar1 = new Bar();
            this.bi_ie = new BarLargeButtonItem();
            this.bi_firefox = new BarLargeButtonItem();
            this.bi_chrome = new BarLargeButtonItem();
            this.bi_safari = new BarLargeButtonItem();
            this.bi_opera = new BarLargeButtonItem();
            this.bi_generate = new BarLargeButtonItem();
            this.barDockControlTop = new BarDockControl();
            this.barDockControlBottom = new BarDockControl();
            this.barDockControlLeft = new BarDockControl();
            this.barDockControlRight = new BarDockControl();
            this.imageCollection1 = new ImageCollection(this.components);
            this.spinEdit_canvasWidth = new SpinEdit();
            this.textEdit_lastName = new TextEdit();
            this.textEdit_custmerName = new TextEdit();
            this.checkEdit_generateHtml = new CheckEdit();
            this.comboBoxEdit_targetDir = new ComboBoxEdit();
            this.textEdit_soundSubDir = new TextEdit();
            this.checkEdit_copySounds = new CheckEdit();
            this.checkEdit_PreserveAspectRatio = new CheckEdit();
            this.textEdit_indexFile = new TextEdit();
            this.textEdit_imageSubDir = new TextEdit();
            this.textEdit_scriptSubDir = new TextEdit();
            this.checkEdit_copyImages = new CheckEdit();
            this.checkEdit_generateScripts = new CheckEdit();
            this.layoutControlGroup1 = new LayoutControlGroup();
            this.layoutItem_generateScripts = new LayoutControlItem();
            this.layoutItem_copyImages = new LayoutControlItem();
            this.layoutItem_scriptSubDir = new LayoutControlItem();
            this.layoutItem_imageSubDir = new LayoutControlItem();
            this.layoutItem_indexFile = new LayoutControlItem();
            this.layoutItem_preserveAspectRatio = new LayoutControlItem();
            this.layoutItem_copySounds = new LayoutControlItem();
            this.layoutItem_soundSubDir = new LayoutControlItem();
            this.layoutItem_targetDir = new LayoutControlItem();
            this.layoutItem_generateHtml = new LayoutControlItem();
            this.layoutItem_customerName = new LayoutControlItem();
            this.layoutItem_lastName = new LayoutControlItem();
            this.layoutItem_canvasWidth = new LayoutControlItem();
            this.layoutItem_canvasHeight = new LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_canvasHeight.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_canvasWidth.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_lastName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_custmerName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_generateHtml.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_targetDir.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_soundSubDir.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_copySounds.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_PreserveAspectRatio.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_indexFile.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_imageSubDir.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_scriptSubDir.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_copyImages.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_generateScripts.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItem_generateScripts)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItem_copyImages)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItem_scriptSubDir)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItem_imageSubDir)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItem_indexFile)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItem_preserveAspectRatio)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItem_copySounds)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItem_soundSubDir)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItem_targetDir)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItem_generateHtml)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItem_customerName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItem_lastName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItem_canvasWidth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItem_canvasHeight)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.spinEdit_canvasHeight);
            this.layoutControl1.Controls.Add(this.spinEdit_canvasWidth);
            this.layoutControl1.Controls.Add(this.textEdit_lastName);
            this.layoutControl1.Controls.Add(this.textEdit_custmerName);
            this.layoutControl1.Controls.Add(this.checkEdit_generateHtml);
            this.layoutControl1.Controls.Add(this.comboBoxEdit_targetDir);
            this.layoutControl1.Controls.Add(this.textEdit_soundSubDir);
            this.layoutControl1.Controls.Add(this.checkEdit_copySounds);
            this.layoutControl1.Controls.Add(this.checkEdit_PreserveAspectRatio);
            this.layoutControl1.Controls.Add(this.textEdit_indexFile);
            this.layoutControl1.Controls.Add(this.textEdit_imageSubDir);
            this.layoutControl1.Controls.Add(this.textEdit_scriptSubDir);
            this.layoutControl1.Controls.Add(this.checkEdit_copyImages);
            this.layoutControl1.Controls.Add(this.checkEdit_generateScripts);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(168, 90, 239, 350);
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(442, 373);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // spinEdit_canvasHeight
            // 
            this.spinEdit_canvasHeight.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.spinEdit_canvasHeight.Location = new System.Drawing.Point(157, 319);
            this.spinEdit_canvasHeight.MenuManager = this.barManager1;
            this.spinEdit_canvasHeight.Name = "spinEdit_canvasHeight";
            this.spinEdit_canvasHeight.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinEdit_canvasHeight.Size = new System.Drawing.Size(273, 20);
            this.spinEdit_canvasHeight.StyleController = this.layoutControl1;
            this.spinEdit_canvasHeight.TabIndex = 23;
            // 
            // barManager1
            // 
            this.barManager1.Bars.AddRange(new Bar[] { this.bar1 });
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.Items.AddRange(new BarItem[] {
                this.bi_ie,
                this.bi_firefox,
                this.bi_chrome,
                this.bi_safari,
                this.bi_opera,
                this.bi_generate});
            this.barManager1.LargeImages = this.imageCollection1;
            this.barManager1.MaxItemId = 6;
            // 
            // bar1
            // 
            this.bar1.BarName = "Tools";
            this.bar1.DockCol = 0;
            this.bar1.DockRow = 0;
            this.bar1.DockStyle = BarDockStyle.Bottom;
            this.bar1.LinksPersistInfo.AddRange(new LinkPersistInfo[] {
                new LinkPersistInfo(this.bi_ie),
                new LinkPersistInfo(this.bi_firefox),
                new LinkPersistInfo(this.bi_chrome),
                new LinkPersistInfo(this.bi_safari),
                new LinkPersistInfo(this.bi_opera),
                new LinkPersistInfo(this.bi_generate)});
            this.bar1.OptionsBar.AllowQuickCustomization = false;
            this.bar1.OptionsBar.DrawDragBorder = false;
            this.bar1.OptionsBar.UseWholeRow = true;
            this.bar1.Text = "Tools";
            // 
            // bi_ie
            // 
            this.bi_ie.Caption = "Internet Explorer";
            this.bi_ie.Hint = "Generate and show in Internet Explorer";
            this.bi_ie.Id = 0;
            this.bi_ie.LargeImageIndex = 1;
            this.bi_ie.Name = "bi_ie";
            this.bi_ie.ItemClick += new ItemClickEventHandler(this.bi_ie_ItemClick);
            // 
            // bi_firefox
            // 
            this.bi_firefox.Caption = "Firefox";
            this.bi_firefox.Hint = "Generate and show in Firefox";
            this.bi_firefox.Id = 1;
            this.bi_firefox.LargeImageIndex = 4;
            this.bi_firefox.Name = "bi_firefox";
            this.bi_firefox.ItemClick += new ItemClickEventHandler(this.bi_firefox_ItemClick);
            // 
            // bi_chrome
            // 
            this.bi_chrome.Caption = "Chrome";
            this.bi_chrome.Hint = "Generate and show in Chrome";
            this.bi_chrome.Id = 2;
            this.bi_chrome.LargeImageIndex = 0;
            this.bi_chrome.Name = "bi_chrome";
            this.bi_chrome.ItemClick += new ItemClickEventHandler(this.bi_chrome_ItemClick);
            // 
            // bi_safari
            // 
            this.bi_safari.Caption = "Safari";
            this.bi_safari.Hint = "Generate and show in Safari";
            this.bi_safari.Id = 3;
            this.bi_safari.LargeImageIndex = 3;
            this.bi_safari.Name = "bi_safari";
            this.bi_safari.ItemClick += new ItemClickEventHandler(this.bi_safari_ItemClick);
            // 
            // bi_opera
            // 
            this.bi_opera.Caption = "Opera";
            this.bi_opera.Hint = "Generate and show in Opera";
            this.bi_opera.Id = 4;
            this.bi_opera.LargeImageIndex = 2;
            this.bi_opera.Name = "bi_opera";
            this.bi_opera.ItemClick += new ItemClickEventHandler(this.bi_opera_ItemClick);
            // 
            // bi_generate
            // 
            this.bi_generate.Caption = "Close";
            this.bi_generate.Hint = "Close the dialog";
            this.bi_generate.Id = 5;
            this.bi_generate.LargeImageIndex = 5;
            this.bi_generate.Name = "bi_generate";
            this.bi_generate.ItemClick += new ItemClickEventHandler(this.bi_generate_ItemClick);
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Size = new System.Drawing.Size(442, 0);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 373);
            this.barDockControlBottom.Size = new System.Drawing.Size(442, 60);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 373);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(442, 0);
            this.barDockControlRight.Size = new System.Drawing.Size(0, 373);
            // 
            // imageCollection1
            // 
            this.imageCollection1.ImageSize = new System.Drawing.Size(32, 32);
            this.imageCollection1.ImageStream = ((ImageCollectionStreamer)(resources.GetObject("imageCollection1.ImageStream")));
            this.imageCollection1.Images.SetKeyName(0, "chrome.png");
            this.imageCollection1.Images.SetKeyName(1, "ie.png");
            this.imageCollection1.Images.SetKeyName(2, "opera.png");
            this.imageCollection1.Images.SetKeyName(3, "safari.png");
            this.imageCollection1.Images.SetKeyName(4, "firefox.png");
            this.imageCollection1.Images.SetKeyName(5, "close.png");
            // 
            // spinEdit_canvasWidth
            // 
            this.spinEdit_canvasWidth.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.spinEdit_canvasWidth.Location = new System.Drawing.Point(157, 295);
            this.spinEdit_canvasWidth.MenuManager = this.barManager1;
            this.spinEdit_canvasWidth.Name = "spinEdit_canvasWidth";
            this.spinEdit_canvasWidth.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinEdit_canvasWidth.Size = new System.Drawing.Size(273, 20);
            this.spinEdit_canvasWidth.StyleController = this.layoutControl1;
            this.spinEdit_canvasWidth.TabIndex = 22;
            // 
            // textEdit_lastName
            // 
            this.textEdit_lastName.EditValue = "";
            this.textEdit_lastName.Location = new System.Drawing.Point(157, 271);
            this.textEdit_lastName.MenuManager = this.barManager1;
            this.textEdit_lastName.Name = "textEdit_lastName";
            this.textEdit_lastName.Size = new System.Drawing.Size(273, 20);
            this.textEdit_lastName.StyleController = this.layoutControl1;
            this.textEdit_lastName.TabIndex = 21;
            // 
            // textEdit_custmerName
            // 
            this.textEdit_custmerName.EditValue = "";
            this.textEdit_custmerName.Location = new System.Drawing.Point(157, 247);
            this.textEdit_custmerName.MenuManager = this.barManager1;
            this.textEdit_custmerName.Name = "textEdit_custmerName";
            this.textEdit_custmerName.Size = new System.Drawing.Size(273, 20);
            this.textEdit_custmerName.StyleController = this.layoutControl1;
            this.textEdit_custmerName.TabIndex = 20;
            // 
            // checkEdit_generateHtml
            // 
            this.checkEdit_generateHtml.EditValue = true;
            this.checkEdit_generateHtml.Location = new System.Drawing.Point(12, 35);
            this.checkEdit_generateHtml.MenuManager = this.barManager1;
            this.checkEdit_generateHtml.Name = "checkEdit_generateHtml";
            this.checkEdit_generateHtml.Properties.Caption = "Generate HTML page";
            this.checkEdit_generateHtml.Size = new System.Drawing.Size(418, 19);
            this.checkEdit_generateHtml.StyleController = this.layoutControl1;
            this.checkEdit_generateHtml.TabIndex = 19;
            // 
            // comboBoxEdit_targetDir
            // 
            this.comboBoxEdit_targetDir.Location = new System.Drawing.Point(157, 127);
            this.comboBoxEdit_targetDir.MenuManager = this.barManager1;
            this.comboBoxEdit_targetDir.Name = "comboBoxEdit_targetDir";
            this.comboBoxEdit_targetDir.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_targetDir.Size = new System.Drawing.Size(273, 20);
            this.comboBoxEdit_targetDir.StyleController = this.layoutControl1;
            this.comboBoxEdit_targetDir.TabIndex = 18;
            // 
            // textEdit_soundSubDir
            // 
            this.textEdit_soundSubDir.EditValue = "sounds";
            this.textEdit_soundSubDir.Location = new System.Drawing.Point(157, 199);
            this.textEdit_soundSubDir.Name = "textEdit_soundSubDir";
            this.textEdit_soundSubDir.Size = new System.Drawing.Size(273, 20);
            this.textEdit_soundSubDir.StyleController = this.layoutControl1;
            this.textEdit_soundSubDir.TabIndex = 17;
            // 
            // checkEdit_copySounds
            // 
            this.checkEdit_copySounds.EditValue = true;
            this.checkEdit_copySounds.Location = new System.Drawing.Point(12, 81);
            this.checkEdit_copySounds.Name = "checkEdit_copySounds";
            this.checkEdit_copySounds.Properties.Caption = "Copy used sounds";
            this.checkEdit_copySounds.Size = new System.Drawing.Size(418, 19);
            this.checkEdit_copySounds.StyleController = this.layoutControl1;
            this.checkEdit_copySounds.TabIndex = 16;
            // 
            // checkEdit_PreserveAspectRatio
            // 
            this.checkEdit_PreserveAspectRatio.Enabled = false;
            this.checkEdit_PreserveAspectRatio.Location = new System.Drawing.Point(12, 104);
            this.checkEdit_PreserveAspectRatio.Name = "checkEdit_PreserveAspectRatio";
            this.checkEdit_PreserveAspectRatio.Properties.Caption = "Preserve aspect ratio";
            this.checkEdit_PreserveAspectRatio.Size = new System.Drawing.Size(418, 19);
            this.checkEdit_PreserveAspectRatio.StyleController = this.layoutControl1;
            this.checkEdit_PreserveAspectRatio.TabIndex = 15;
            // 
            // textEdit_indexFile
            // 
            this.textEdit_indexFile.EditValue = "index.html";
            this.textEdit_indexFile.Location = new System.Drawing.Point(157, 223);
            this.textEdit_indexFile.Name = "textEdit_indexFile";
            this.textEdit_indexFile.Size = new System.Drawing.Size(273, 20);
            this.textEdit_indexFile.StyleController = this.layoutControl1;
            this.textEdit_indexFile.TabIndex = 14;
            // 
            // textEdit_imageSubDir
            // 
            this.textEdit_imageSubDir.EditValue = "images";
            this.textEdit_imageSubDir.Location = new System.Drawing.Point(157, 175);
            this.textEdit_imageSubDir.Name = "textEdit_imageSubDir";
            this.textEdit_imageSubDir.Size = new System.Drawing.Size(273, 20);
            this.textEdit_imageSubDir.StyleController = this.layoutControl1;
            this.textEdit_imageSubDir.TabIndex = 13;
            // 
            // textEdit_scriptSubDir
            // 
            this.textEdit_scriptSubDir.EditValue = "js";
            this.textEdit_scriptSubDir.Location = new System.Drawing.Point(157, 151);
            this.textEdit_scriptSubDir.Name = "textEdit_scriptSubDir";
            this.textEdit_scriptSubDir.Size = new System.Drawing.Size(273, 20);
            this.textEdit_scriptSubDir.StyleController = this.layoutControl1;
            this.textEdit_scriptSubDir.TabIndex = 12;
            // 
            // checkEdit_copyImages
            // 
            this.checkEdit_copyImages.EditValue = true;
            this.checkEdit_copyImages.Location = new System.Drawing.Point(12, 58);
            this.checkEdit_copyImages.Name = "checkEdit_copyImages";
            this.checkEdit_copyImages.Properties.Caption = "Copy used images";
            this.checkEdit_copyImages.Size = new System.Drawing.Size(418, 19);
            this.checkEdit_copyImages.StyleController = this.layoutControl1;
            this.checkEdit_copyImages.TabIndex = 10;
            // 
            // checkEdit_generateScripts
            // 
            this.checkEdit_generateScripts.EditValue = true;
            this.checkEdit_generateScripts.Location = new System.Drawing.Point(12, 12);
            this.checkEdit_generateScripts.Name = "checkEdit_generateScripts";
            this.checkEdit_generateScripts.Properties.Caption = "Generate javascript files";
            this.checkEdit_generateScripts.Size = new System.Drawing.Size(418, 19);
            this.checkEdit_generateScripts.StyleController = this.layoutControl1;
            this.checkEdit_generateScripts.TabIndex = 9;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "Root";
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new BaseLayoutItem[] {
                this.layoutItem_generateScripts,
                this.layoutItem_copyImages,
                this.layoutItem_scriptSubDir,
                this.layoutItem_imageSubDir,
                this.layoutItem_indexFile,
                this.layoutItem_preserveAspectRatio,
                this.layoutItem_copySounds,
                this.layoutItem_soundSubDir,
                this.layoutItem_targetDir,
                this.layoutItem_generateHtml,
                this.layoutItem_customerName,
                this.layoutItem_lastName,
                this.layoutItem_canvasWidth,
                this.layoutItem_canvasHeight});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Size = new System.Drawing.Size(442, 373);
            this.layoutControlGroup1.Text = "layoutControlGroup1";
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutItem_generateScripts
            // 
            this.layoutItem_generateScripts.Control = this.checkEdit_generateScripts;
            this.layoutItem_generateScripts.CustomizationFormText = "layoutItem_generateScripts";
            this.layoutItem_generateScripts.Location = new System.Drawing.Point(0, 0);
            this.layoutItem_generateScripts.Name = "layoutItem_generateScripts";
            this.layoutItem_generateScripts.Size = new System.Drawing.Size(422, 23);
            this.layoutItem_generateScripts.Text = "layoutItem_generateScripts";
            this.layoutItem_generateScripts.TextSize = new System.Drawing.Size(0, 0);
            this.layoutItem_generateScripts.TextToControlDistance = 0;
            this.layoutItem_generateScripts.TextVisible = false;
            // 
            // layoutItem_copyImages
            // 
            this.layoutItem_copyImages.Control = this.checkEdit_copyImages;
            this.layoutItem_copyImages.CustomizationFormText = "layoutItem_copyImages";
            this.layoutItem_copyImages.Location = new System.Drawing.Point(0, 46);
            this.layoutItem_copyImages.Name = "layoutItem_copyImages";
            this.layoutItem_copyImages.Size = new System.Drawing.Size(422, 23);
            this.layoutItem_copyImages.Text = "layoutItem_copyImages";
            this.layoutItem_copyImages.TextSize = new System.Drawing.Size(0, 0);
            this.layoutItem_copyImages.TextToControlDistance = 0;
            this.layoutItem_copyImages.TextVisible = false;
            // 
            // layoutItem_scriptSubDir
            // 
            this.layoutItem_scriptSubDir.Control = this.textEdit_scriptSubDir;
            this.layoutItem_scriptSubDir.CustomizationFormText = "Javascript subdirectory:";
            this.layoutItem_scriptSubDir.Location = new System.Drawing.Point(0, 139);
            this.layoutItem_scriptSubDir.Name = "layoutItem_scriptSubDir";
            this.layoutItem_scriptSubDir.Size = new System.Drawing.Size(422, 24);
            this.layoutItem_scriptSubDir.Text = "Javascript subdirectory:";
            this.layoutItem_scriptSubDir.TextSize = new System.Drawing.Size(141, 13);
            // 
            // layoutItem_imageSubDir
            // 
            this.layoutItem_imageSubDir.Control = this.textEdit_imageSubDir;
            this.layoutItem_imageSubDir.CustomizationFormText = "Images subdirectory:";
            this.layoutItem_imageSubDir.Location = new System.Drawing.Point(0, 163);
            this.layoutItem_imageSubDir.Name = "layoutItem_imageSubDir";
            this.layoutItem_imageSubDir.Size = new System.Drawing.Size(422, 24);
            this.layoutItem_imageSubDir.Text = "Images subdirectory:";
            this.layoutItem_imageSubDir.TextSize = new System.Drawing.Size(141, 13);
            // 
            // layoutItem_indexFile
            // 
            this.layoutItem_indexFile.Control = this.textEdit_indexFile;
            this.layoutItem_indexFile.CustomizationFormText = "Index page:";
            this.layoutItem_indexFile.Location = new System.Drawing.Point(0, 211);
            this.layoutItem_indexFile.Name = "layoutItem_indexFile";
            this.layoutItem_indexFile.Size = new System.Drawing.Size(422, 24);
            this.layoutItem_indexFile.Text = "Index page:";
            this.layoutItem_indexFile.TextSize = new System.Drawing.Size(141, 13);
            // 
            // layoutItem_preserveAspectRatio
            // 
            this.layoutItem_preserveAspectRatio.Control = this.checkEdit_PreserveAspectRatio;
            this.layoutItem_preserveAspectRatio.CustomizationFormText = "layoutItem_preserveAspectRatio";
            this.layoutItem_preserveAspectRatio.Location = new System.Drawing.Point(0, 92);
            this.layoutItem_preserveAspectRatio.Name = "layoutItem_preserveAspectRatio";
            this.layoutItem_preserveAspectRatio.Size = new System.Drawing.Size(422, 23);
            this.layoutItem_preserveAspectRatio.Text = "layoutItem_preserveAspectRatio";
            this.layoutItem_preserveAspectRatio.TextSize = new System.Drawing.Size(0, 0);
            this.layoutItem_preserveAspectRatio.TextToControlDistance = 0;
            this.layoutItem_preserveAspectRatio.TextVisible = false;
            // 
            // layoutItem_copySounds
            // 
            this.layoutItem_copySounds.Control = this.checkEdit_copySounds;
            this.layoutItem_copySounds.CustomizationFormText = "layoutItem_copySounds";
            this.layoutItem_copySounds.Location = new System.Drawing.Point(0, 69);
            this.layoutItem_copySounds.Name = "layoutItem_copySounds";
            this.layoutItem_copySounds.Size = new System.Drawing.Size(422, 23);
            this.layoutItem_copySounds.Text = "layoutItem_copySounds";
            this.layoutItem_copySounds.TextSize = new System.Drawing.Size(0, 0);
            this.layoutItem_copySounds.TextToControlDistance = 0;
            this.layoutItem_copySounds.TextVisible = false;
            // 
            // layoutItem_soundSubDir
            // 
            this.layoutItem_soundSubDir.Control = this.textEdit_soundSubDir;
            this.layoutItem_soundSubDir.CustomizationFormText = "Sounds subdirectory:";
            this.layoutItem_soundSubDir.Location = new System.Drawing.Point(0, 187);
            this.layoutItem_soundSubDir.Name = "layoutItem_soundSubDir";
            this.layoutItem_soundSubDir.Size = new System.Drawing.Size(422, 24);
            this.layoutItem_soundSubDir.Text = "Sounds subdirectory:";
            this.layoutItem_soundSubDir.TextSize = new System.Drawing.Size(141, 13);
            // 
            // layoutItem_targetDir
            // 
            this.layoutItem_targetDir.Control = this.comboBoxEdit_targetDir;
            this.layoutItem_targetDir.CustomizationFormText = "layoutItem_targetDir";
            this.layoutItem_targetDir.Location = new System.Drawing.Point(0, 115);
            this.layoutItem_targetDir.Name = "layoutItem_targetDir";
            this.layoutItem_targetDir.Size = new System.Drawing.Size(422, 24);
            this.layoutItem_targetDir.Text = "Target directory:";
            this.layoutItem_targetDir.TextSize = new System.Drawing.Size(141, 13);
            // 
            // layoutItem_generateHtml
            // 
            this.layoutItem_generateHtml.Control = this.checkEdit_generateHtml;
            this.layoutItem_generateHtml.CustomizationFormText = "layoutItem_generateHtml";
            this.layoutItem_generateHtml.Location = new System.Drawing.Point(0, 23);
            this.layoutItem_generateHtml.Name = "layoutItem_generateHtml";
            this.layoutItem_generateHtml.Size = new System.Drawing.Size(422, 23);
            this.layoutItem_generateHtml.Text = "layoutItem_generateHtml";
            this.layoutItem_generateHtml.TextSize = new System.Drawing.Size(0, 0);
            this.layoutItem_generateHtml.TextToControlDistance = 0;
            this.layoutItem_generateHtml.TextVisible = false;
            // 
            // layoutItem_customerName
            // 
            this.layoutItem_customerName.Control = this.textEdit_custmerName;
            this.layoutItem_customerName.CustomizationFormText = "Customer:";
            this.layoutItem_customerName.Location = new System.Drawing.Point(0, 235);
            this.layoutItem_customerName.Name = "layoutItem_customerName";
            this.layoutItem_customerName.Size = new System.Drawing.Size(422, 24);
            this.layoutItem_customerName.Text = "Customer name:";
            this.layoutItem_customerName.TextSize = new System.Drawing.Size(141, 13);
            // 
            // layoutItem_lastName
            // 
            this.layoutItem_lastName.Control = this.textEdit_lastName;
            this.layoutItem_lastName.CustomizationFormText = "Last name:";
            this.layoutItem_lastName.Location = new System.Drawing.Point(0, 259);
            this.layoutItem_lastName.Name = "layoutItem_lastName";
            this.layoutItem_lastName.Size = new System.Drawing.Size(422, 24);
            this.layoutItem_lastName.Text = "Last name:";
            this.layoutItem_lastName.TextSize = new System.Drawing.Size(141, 13);
            // 
            // layoutItem_canvasWidth
            // 
            this.layoutItem_canvasWidth.Control = this.spinEdit_canvasWidth;
            this.layoutItem_canvasWidth.CustomizationFormText = "Canvas width:";
            this.layoutItem_canvasWidth.Location = new System.Drawing.Point(0, 283);
            this.layoutItem_canvasWidth.Name = "layoutItem_canvasWidth";
            this.layoutItem_canvasWidth.Size = new System.Drawing.Size(422, 24);
            this.layoutItem_canvasWidth.Text = "Canvas width:";
            this.layoutItem_canvasWidth.TextSize = new System.Drawing.Size(141, 13);
            // 
            // layoutItem_canvasHeight
            // 
            this.layoutItem_canvasHeight.Control = this.spinEdit_canvasHeight;
            this.layoutItem_canvasHeight.CustomizationFormText = "Canvas height:";
            this.layoutItem_canvasHeight.Location = new System.Drawing.Point(0, 307);
            this.layoutItem_canvasHeight.Name = "layoutItem_canvasHeight";
            this.layoutItem_canvasHeight.Size = new System.Drawing.Size(422, 46);
            this.layoutItem_canvasHeight.Text = "Canvas height:";
            this.layoutItem_canvasHeight.TextSize = new System.Drawing.Size(141, 13);
            // 
            // Frm_GenerateJavascript
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(442, 433);
            this.Controls.Add(this.layoutControl1);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Frm_GenerateJavascript";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Generate HTML5 animation";
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_canvasHeight.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_canvasWidth.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_lastName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_custmerName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_generateHtml.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_targetDir.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_soundSubDir.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_copySounds.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_PreserveAspectRatio.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_indexFile.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_imageSubDir.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_scriptSubDir.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_copyImages.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_generateScripts.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItem_generateScripts)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItem_copyImages)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItem_scriptSubDir)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItem_imageSubDir)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItem_indexFile)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItem_preserveAspectRatio)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItem_copySounds)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItem_soundSubDir)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItem_targetDir)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItem_generateHtml)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItem_customerName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItem_lastName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItem_canvasWidth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItem_canvasHeight)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
