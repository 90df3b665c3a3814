/*
 * Startup builds a per-user working folder under local application data with subfolders for
 * images, templates, HTML templates, videos and command files, and publishes each path to the
 * shared preferences. It seeds the HTML templates and the style library from copies beside the
 * executable, then reads the license file and caches its facts in static fields. After registering
 * media shapes and opening the button library, it creates the main form, loads export and field
 * settings from the command-file folder, applies the skin and runs the message loop. The static
 * properties then hand these objects and cached license values to the rest of the program.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Lorbefen.MediaGis.Core;
using VideoTimeline.Engine;
using VideoTimeline.MediaDraw;

namespace Licensing
{
	/// <summary>
	/// Summary description for Program.
	/// </summary>
	internal static class Program
	{
		/// <summary>
		/// Set once in Main just before Application.Run, so MainWindow returns null until then.
		/// </summary>
		private static Animator.MainForm mainForm;

        /// <summary>
        /// Loaded from the preferences file in the command-file folder; it also supplies the skin
        /// style applied to the main form.
        /// </summary>
        private static Html5ExportSettings userSettings;
        private static Animator.FieldsSettings fieldsSettings;

        /// <summary>
        /// The license fields are written only by LoadLicense and keep their defaults (false, null,
        /// zero) until it runs.
        /// </summary>
        private static bool licenseBlocked;
        private static string licenseOwner;
        private static string licenseHash;
        private static short licenseLevel;
        private static bool licenseValid;
        private static bool licenseTimeLimited;
        private static string licenseEmail;
        private static ShapeFlags licenseStatus;
        /// <summary>
        /// Read during type initialization, before Main starts, so ProductName is ready when
        /// LoadLicense passes it to the license manager.
        /// </summary>
        private static string productName = StringResources.GetString(50251);


        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        private static void Main()
        {
            // CreateDirectory also creates any missing intermediate folders, so the two nested
            // names under local application data come into being in one call.
            string tmpPath = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
            string appFolderPath = Path.Combine( Path.Combine(tmpPath,StringResources.GetString(49762)), StringResources.GetString(49785));
                        if( ! Directory.Exists(appFolderPath))
            {
                  Directory.CreateDirectory( appFolderPath);
            }

            // images path
            string imagesPath = Path.Combine(appFolderPath, StringResources.GetString(49812));
            if( ! Directory.Exists(imagesPath))
			{
				DirectoryInfo dirInfo1 = Directory.CreateDirectory( imagesPath);
			}
			// The images folder also becomes the timeline's media path, so both libraries read
			// media from the same place.
			Lorbefen.MediaGis.Core.Globals.Preferences.ImagesPath = imagesPath;
			VideoTimeline.Engine.TimelineGlobals.Preferences.MediaPath =
				Lorbefen.MediaGis.Core.Globals.Preferences.ImagesPath;

            // templates path
            string templatesPath = Path.Combine(appFolderPath, StringResources.GetString(49823));
            if( ! Directory.Exists(templatesPath))
            {
                  Directory.CreateDirectory( templatesPath);
            }
            VideoTimeline.Engine.TimelineGlobals.Preferences.TemplatesPath = templatesPath;

            // html templates path
            string htmlTemplatesPath = Path.Combine(appFolderPath, StringResources.GetString(49842));
            if( ! Directory.Exists(htmlTemplatesPath))
            {
                  Directory.CreateDirectory( htmlTemplatesPath);
            }
            // An empty templates folder gets the page templates shipped beside the program
            // (HtmlTemplates\canvasDefault\index.html is the export dialog's default target).
            string shippedTemplates = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "HtmlTemplates");
            // Copying happens only while the user's folder has no entries at all, so once anything
            // exists there the shipped templates are never copied over user edits.
            if (Directory.Exists(shippedTemplates) && Directory.GetFileSystemEntries(htmlTemplatesPath).Length == 0)
            {
                foreach (string file in Directory.GetFiles(shippedTemplates, "*", SearchOption.AllDirectories))
                {
                    // The suffix keeps its leading separator, so plain concatenation is used: for
                    // a shipped file ending in \canvasDefault\index.html the suffix
                    // \canvasDefault\index.html is appended to htmlTemplatesPath, whereas
                    // Path.Combine would treat that rooted suffix as the whole path.
                    string dest = htmlTemplatesPath + file.Substring(shippedTemplates.Length);
                    // File.Copy does not create folders, so each nested subfolder is made before
                    // its file is copied.
                    Directory.CreateDirectory(Path.GetDirectoryName(dest));
                    File.Copy(file, dest);
                }
            }
            VideoTimeline.Engine.TimelineGlobals.Preferences.HtmlTemplatesPath = htmlTemplatesPath;


			// videos path
			string videosPath = Path.Combine(appFolderPath, StringResources.GetString(49869));
			if( ! Directory.Exists(videosPath))
			{
				DirectoryInfo dirInfo1 = Directory.CreateDirectory( videosPath);
			}
			VideoTimeline.Engine.TimelineGlobals.Preferences.VideosPath = videosPath;

			// command file

			string commandFilesPathTmp = Path.Combine(appFolderPath, StringResources.GetString(49882));
			if( !Directory.Exists( commandFilesPathTmp ) )
			{
				DirectoryInfo dirInfo1 = Directory.CreateDirectory( commandFilesPathTmp );
			}
			// Every later step (button library, preferences, field config, license certificate)
			// builds its path from EditorSession.LastMessage, so this assignment must come before
			// them.
			EditorSession.LastMessage = commandFilesPathTmp;
			// The style library ships beside the program; the working folder gets it on first start.
			string shippedStyles = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "StyleLibrary.xml");
			string styleLibrary = Path.Combine(commandFilesPathTmp, "StyleLibrary.xml");
			// Copied only when absent, so an edited library in the working folder is kept.
			if (File.Exists(shippedStyles) && !File.Exists(styleLibrary))
				File.Copy(shippedStyles, styleLibrary);

			// init license manager
			LoadLicense();
	
			// register media shapes
			MediaGlobals.RegisterMediaShapes();
			// the button library the button editor saves
			MediaGlobals.ButtonsLibrary.Open(Path.Combine(EditorSession.LastMessage, StringResources.GetString(43814)));
			// Both calls have to come before any window is created, which is why the main form is
			// constructed only afterwards.
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);

            mainForm  = new Animator.MainForm();

			userSettings = new Html5ExportSettings();
			string preferencesFile = Path.Combine( EditorSession.LastMessage, StringResources.GetString(6945));

            userSettings.LoadSettings(preferencesFile);

			fieldsSettings = new Animator.FieldsSettings();
        
            string configFile = Path.Combine( EditorSession.LastMessage, StringResources.GetString(49897));
            fieldsSettings.LoadFromFile( configFile);

            // The skin is set after the settings load and before Application.Run shows the form.
            mainForm.LookAndFeelComponent.LookAndFeel.SetSkinStyle( userSettings.SkinStyle );
            Application.Run( mainForm );

        }

        public static Animator.MainForm MainWindow
        {
            get
            {
                return mainForm;
            }
        }

        public static Html5ExportSettings UserSettings
        {
            get
            {
                return userSettings;
            }
        }

        public static Animator.FieldsSettings FieldSettings
        {
            get
            {
                return fieldsSettings;
            }
        }

		/// <summary>
		/// Opens the certificate in the command-file folder; if it cannot be loaded, a default key
		/// is written and saved so a file exists from then on. The manager's results are cached in
		/// the static fields. A certificate that is neither valid, blocked nor in any status is
		/// deleted, so the next start falls into the failed-load branch and writes the default key
		/// again.
		/// </summary>
		public static void LoadLicense()
		{
			string certificateFile = Path.Combine(EditorSession.LastMessage
                , StringResources.GetString(49932));

			QuotaTracker licManager = new QuotaTracker(DrawOperation.Create,
				certificateFile, ProductName);

			if(!licManager.Load())
			{
				licManager.LicenseKey = StringResources.GetString(49969);
				licManager.Save();
			}
			licenseValid = licManager.IsValid();
			licenseStatus = licManager.Status;
			licenseLevel = licManager.TertiaryAvailable;
			licenseTimeLimited = licManager.IsTimeLimited();
			licenseEmail = licManager.Email;
			licenseBlocked = licManager.IsBlocked;
			licenseOwner = licManager.Owner;
			if(licManager.Status == ShapeFlags.None && !licManager.IsValid())
			{
				if(!licManager.IsBlocked)
				{
					File.Delete(certificateFile);
				}
			}
			// The hash comes from the manager in memory, so it is still set after the certificate
			// file has been deleted.
			licenseHash = licManager.GetHash();
		}

        public static string ProductName
		{
			get
			{
				return productName;
			}
		}

		/// <summary>
		/// Like the LicenseOwner and LicenseHash setters, this changes only the cached value, not
		/// the certificate file.
		/// </summary>
		public static bool IsLicenseBlocked
		{
			get
			{
				return licenseBlocked;
			}
			set
			{
				licenseBlocked = value;
			}
		}

		public static string LicenseOwner
		{
			get
			{
				return licenseOwner;
			}
			set
			{
				licenseOwner = value;
			}
		}

		public static string LicenseHash
		{
			get
			{
				return licenseHash;
			}
			set
			{
				licenseHash = value;
			}
		}

		public static short LicenseLevel
		{
			get
			{
				return licenseLevel;
			}
		}

		public static bool IsLicenseValid
		{
			get
			{
				return licenseValid;
			}
		}
		public static bool IsLicenseTimeLimited
		{
			get
			{
				return licenseTimeLimited;
			}
		}
		public static string LicenseEmail
		{
			get
			{
				return licenseEmail;
			}
		}
		public static ShapeFlags CurrentLicenseStatus
		{
			get
			{
				return licenseStatus;
			}
		}

	}
}
