/*
 * Finds uploader plugins and then shows an upload dialog. Discovery runs only while PluginsPath is
 * null or empty. It builds a folder under the user's local application data and creates it and its
 * plugins subfolder if missing. It then loads every matching file there as an assembly and adds an
 * instance of each concrete IMediaUploader type to Uploaders. Once the path is set, later calls
 * skip discovery and only show the dialog, and all callers in the process share the static path
 * and list.
 */
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using DevExpress.XtraEditors;
using MediaUploader;
namespace Licensing
{
    internal class PluginLoader
    {
        /// <summary>
        /// Set by LoadPlugins, this value also marks that discovery has already run.
        /// </summary>
        private static string pluginsPath;
        private static List<MediaUploader.IMediaUploader> uploaders;
        public PluginLoader() 
        { 
        }
        internal static string PluginsPath
        {
            get { return pluginsPath; }
            set { pluginsPath = value; }
        }
        internal static List<MediaUploader.IMediaUploader> Uploaders
        {
            get { return uploaders; }
            set { uploaders = value; }
        }
        internal static void LoadPlugins()
        {
            // If a caller assigns PluginsPath before the first call, discovery is skipped and
            // Uploaders is not created here.
            if (string.IsNullOrEmpty(PluginsPath))
            {
                string localAppData = System.Environment.GetFolderPath(System.Environment.SpecialFolder.LocalApplicationData);
                string appFolder = Path.Combine(localAppData, global::Licensing.StringResources.GetString(58314));
                if (!Directory.Exists(appFolder))
                {
                    Directory.CreateDirectory(appFolder);
                }
                PluginsPath = Path.Combine(appFolder, global::Licensing.StringResources.GetString(58365));
                if (!Directory.Exists(PluginsPath))
                {
                    Directory.CreateDirectory(PluginsPath);
                }
                // The list is created before scanning, so an empty plugins folder leaves an empty
                // list rather than null.
                Uploaders = new List<MediaUploader.IMediaUploader>();
                string[] files = Directory.GetFiles(PluginsPath, global::Licensing.StringResources.GetString(58380));
                foreach (string file in files)
                {
                    try
                    {
                        Assembly assembly = Assembly.LoadFile(file);
                        global::System.Type[] types = assembly.GetTypes();
                        foreach (global::System.Type type in types)
                        {
                            // Every concrete type assignable to the interface is created with its
                            // parameterless constructor; if one throws, the remaining types of
                            // that file are skipped.
                            if (!type.IsAbstract && !type.IsInterface && typeof(MediaUploader.IMediaUploader).IsAssignableFrom(type))
                            {
                                MediaUploader.IMediaUploader uploader = System.Activator.CreateInstance(type) as MediaUploader.IMediaUploader;
                                // Uploaders added before a later type throws stay in the list.
                                Uploaders.Add(uploader);
                            }
                        }
                    }
                    catch (System.Exception ex)
                    {
                        // The failure is reported with the exception message, and the loop goes on
                        // to the next file.
                        XtraMessageBox.Show(StringResources.GetString(58391) + ex.Message);
                    }
                }
            }
            // The dialog is shown on every call, after any discovery, and the using block disposes
            // the form when EnterDialog returns.
            using (var uploadForm = new global::Animator.VideoUtils.Frm_UploadVideo())
            {
                uploadForm.EnterDialog();
            }
        }
    }
}
