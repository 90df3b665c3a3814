namespace YouTubeUploader
{
    using MediaUploader;
    using System;
    using System.Drawing;
    using System.IO;
    using System.Reflection;
    using System.Windows.Forms;
    using System.Xml;
    using System.Xml.Linq;

    /// <summary>
    /// Clase que necesita el FrameWork Marketing para invocar a los Uploader
    /// </summary>
    /// 
    public class UploadVideos : IMediaUploader
    {

        public string User { get; set; }
        public string Password { get; set; }
        public string DeveloperKey { get; set; }
        public string Account { get; set; }
        public string ApplicationName { get; set; }
        public int MaxQueue { get; set; }
        public int automaticRetries { get; set; }
        public int ChunkSize { get; set; }
        public double Latitutde { get; set; }
        public double Longitude { get; set; }

        public UploadVideos()
        {
            // constructor de la clase

            Initialize();
        }

        #region "Interface properties"
        /// <summary>
        /// Uploader Code
        /// </summary>
        public string UploaderID
        {
            get
            {
                return "Youtube";
            }
        }

        /// <summary>
        /// Uploader name
        /// </summary>
        public string UploaderName
        {
            get
            {
                return "Youtube Video Uploader";
            }
        }

        /// <summary>
        /// Configure the uploader
        /// </summary>
        public void ConfigureDialog()
        {
            // The configuration form is disposed when the dialog returns.
            using (FormConfigure f = new FormConfigure())
            {
                f.EnterDialog();
            }
        }
        
        /// <summary>
        /// Supports upload photos
        /// </summary>
        public bool SupportsPhotos
        {
            get { return false;}
        }

        /// <summary>
        /// Supports upload Videos
        /// </summary>
        public bool SupportsVideos
        {
            get { return true; }
        }

        /// <summary>
        /// Uploader icon
        /// </summary>
        public Image GetUploaderIcon
        {
            get
            {
                Assembly assy = Assembly.GetAssembly(typeof(UploadVideos));
                // The resource name is built from the assembly's default namespace and the
                // Resources folder. If it is not found, the property returns null rather than
                // throwing.
                Stream imageStream = assy.GetManifestResourceStream("YouTubeUploader.Resources.youtube.png");
                Image image = null;

                if (imageStream != null)
                {
                    using (Bitmap source = new Bitmap(imageStream))
                    {
                        image = new Bitmap(source);
                    }
                    imageStream.Close();
                }

                return image;
            }
        }

        /// <summary>
        /// Upload a photo to YouTube
        /// </summary>
        /// <param name="fileName">The full path of the file</param>
        /// <param name="title">Title of the photo</param>
        /// <param name="tags">Tags of the photo</param>
        /// <param name="description">Description of the photo</param>
        /// <param name="ispublic">True if the photo is public, False if not. This parameter is not used for Youtube</param>
        /// <param name="photoId">When the photo is uploaded, the photoId is added to this parameter</param>
        /// <param name="url">When the photo is uploaded, the photo URL is added to this parameter</param>
        /// <returns></returns>
        public bool UploadPhoto(string fileName, string title, string tags, string description, bool ispublic, out string photoId, out string url)
        {
            // Photos are not supported (SupportsPhotos is false), so this always returns false
            // with empty outputs.
            photoId = string.Empty;
            url = string.Empty;

            return false;
        }

        /// <summary>
        /// Upload a video to YouTube
        /// </summary>
        /// <param name="fileName">The full path of the file</param>
        /// <param name="title">Title of the video</param>
        /// <param name="tags">Tags of the video</param>
        /// <param name="description">Description of the Video</param>
        /// <param name="ispublic">True if the video is public, False if not</param>
        /// <param name="videoId">When the video is uploaded, the videoId is added to this parameter</param>
        /// <param name="url">When the video is uploaded, the video URL is added to this parameter</param>
        /// <returns></returns>
        public bool UploadVideo(string fileName, string title, string tags, string description, bool ispublic, out string videoId, out string url)
        {
            videoId = string.Empty;
            url = string.Empty;
            string DirDatosUsr = System.Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
            // This is the same Plugins folder that ReadConfig uses, so the upload list and
            // YouTubeInfo.xml sit side by side.
            DirDatosUsr = Path.Combine(Path.Combine(Path.Combine(DirDatosUsr, "BrareDex"), "MarketingData"), "Plugins");
            string DirFileCSV = Path.Combine(DirDatosUsr, "ficheroUpload.csv");
            if (!Directory.Exists(DirDatosUsr)) Directory.CreateDirectory(DirDatosUsr);

            if (Directory.Exists(DirDatosUsr))
            {
                // Every .csv file in the Plugins folder is deleted, so the check below normally
                // finds no file and the list is rebuilt on each call with only this video.
                foreach (string f in Directory.GetFiles(DirDatosUsr, "*.csv"))
                {
                    File.Delete(f);
                }
            }

            //preparar el fichero csv de entrada
            if (!File.Exists(DirFileCSV))
            {
                // Commas and line breaks in the title become spaces so the title keeps to one
                // column of the one data row.
                string TitlePreparado = title.Replace(",", " ").Replace(Environment.NewLine, " ");
                string DescriptionPreparado = description.Replace(",", " ").Replace(Environment.NewLine, " ");
                // The Private column is the inverse of ispublic, so a public video is written as
                // "FALSE".
                CreateCSV(DirFileCSV, TitlePreparado, DescriptionPreparado, tags.Replace(",", " ").Replace(Environment.NewLine, " "), "Entertainment", ispublic ? "FALSE" : "TRUE", fileName);
            }
            //llama a la pantalla para que procese el csv de entrada y además suba el/los vídeos.

            using (FormYouTubeUploader f = new FormYouTubeUploader())
            {
                f.csvFileName = DirFileCSV;
                // If the dialog is not closed with OK, the method returns false and videoId and
                // url stay empty.
                if (f.EnterDialog(User, Password, DeveloperKey, Account, ApplicationName, fileName) != System.Windows.Forms.DialogResult.OK)
                    return false;

                videoId = f.VideoID;
                url = f.URL;

                return true;
            }
        }

        #endregion

        public void Initialize()
        {
            string user, password, developerkey, account, aplication;
            // This runs from the constructor, so each new instance reads the configuration file
            // and creates it if it is missing.
            ReadConfig(out  user, out  password, out  developerkey, out  account, out aplication);
            User = user;
            Password = password;
            DeveloperKey = developerkey;
            Account = account;
            ApplicationName = aplication;

        }

        public string ReadConfig(out string user, out string password, out string developer_key, out string account, out string application_name)
        {
            string DirDatos = System.Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
            DirDatos = Path.Combine(Path.Combine(Path.Combine(DirDatos, "BrareDex"), "MarketingData"), "Plugins");
            string DirCompleta = Path.Combine(DirDatos, "YouTubeInfo.xml");

            if (!Directory.Exists(DirDatos)) Directory.CreateDirectory(DirDatos);
            // A blank file is written first so that the Load below always finds a YouTube element
            // holding one Data element; all settings then read back as empty strings.
            if (!File.Exists(DirCompleta)) {
                CrearDocumentoXML(DirCompleta);
            }

            user = "";
            password = "";
            developer_key = "";
            account = "";
            application_name = "";


            XmlDocument xDoc = new XmlDocument();
            // With no resolver, loading does not fetch any external DTD or entity that the file
            // refers to.
            xDoc.XmlResolver = null;
            xDoc.Load(DirCompleta);
            XmlNodeList xNodList = xDoc.GetElementsByTagName("YouTube");
            // This requires at least one YouTube element; if there is none, xNodList[0] is null
            // and the cast and call throw.
            XmlNodeList xNodLista = ((XmlElement)xNodList[0]).GetElementsByTagName("Data");
            // If there are several Data elements, the values from the last one win. Each Data
            // element must contain all five child tags, or the [0] access yields null and
            // InnerText throws.
            foreach (XmlElement xElem in xNodLista)
            {
                XmlNodeList usuario = xElem.GetElementsByTagName("UserName");
                user = usuario[0].InnerText;
                XmlNodeList passwd = xElem.GetElementsByTagName("Password");
                password = passwd[0].InnerText;
                XmlNodeList DevKey = xElem.GetElementsByTagName("DeveloperKey");
                developer_key = DevKey[0].InnerText;
                XmlNodeList acco = xElem.GetElementsByTagName("Account");
                account = acco[0].InnerText;
                XmlNodeList app = xElem.GetElementsByTagName("ApplicationName");
                application_name = app[0].InnerText;

            }
            // The result is always empty; the settings are returned only through the out
            // parameters.
            return string.Empty;
        }

        public void CreateCSV(string DirFileCSV, string Title, string Description, string Tags,string Category, string Private, string PathFileUpload)
        {
            string cabecera = "Title,Description,Tags,Category,Private,Path ";
            // Example row: "Demo,Short clip,tag1,Entertainment,FALSE,C:\v.mp4", with the values in
            // the same order as the header columns.
            string _DatosCsv = Title + "," + Description + "," + Tags + ',' + Category + ','+ Private + "," + PathFileUpload;
            // The header and the row are joined with "\n", and WriteLine then adds
            // Environment.NewLine after the row.
            string ficheroCsv = cabecera + "\n" + _DatosCsv;
            StreamWriter ficheroIn = new StreamWriter(DirFileCSV);
            ficheroIn.WriteLine(ficheroCsv);
            ficheroIn.Close();

        }

        protected void CrearDocumentoXML(string DirCompleta)
        {

            XDeclaration dec = new XDeclaration("1.0", "utf-8", "yes");
            XDocument xDoc = new XDocument(dec,
               // this is a comment
               new XComment("Configuration Data"),

                //the XML TAGs nested within each other
               new XElement("YouTube", //outer tag
               new XElement("Data", //inner tag
                       new XElement("UserName", ""),
                       new XElement("Password", ""),
                       new XElement("DeveloperKey", ""),
                       new XElement("Account", ""),
                       new XElement("ApplicationName", "")
                   ))
                );
            xDoc.Save(DirCompleta);

        }
    }
}
