/*
 * Holds the options for an HTML5 export and stores them in a small XML file. The constructor sets
 * defaults. LoadSettings overwrites only the values whose elements it finds in the file, and
 * SaveSettings writes all thirteen values as child elements of one root element. Every element
 * name, the root's included, comes from the string table through StringManager.GetString, so
 * loading and saving agree only while both look up the same keys. Save, SaveToFile, SaveToXml and
 * Serialize add no behavior of their own and pass straight to SaveSettings.
 */
using System;
using System.Text;
using System.Xml;
using System.IO;

namespace Licensing
{
    /// <summary>
    /// No property checks its value, so negative canvas sizes or null directories are stored as
    /// given and only show up when the settings are saved.
    /// </summary>
    internal class Html5ExportSettings
    {
        public Html5ExportSettings()
        {
            // The skin default comes from the string table rather than a literal, so it follows
            // whatever that table returns for this key.
            SkinStyle = Lorbefen.MediaGis.StringManager.StringManager.GetString(StringConstant.MetroSkin);
            Html5CopyUsedImages = true;
            Html5CopyUsedAudios = true;
            Html5PreserveAspectRatio = false;
            // The canvas defaults to 450 by 400. The subdirectory and name properties get no
            // default and stay null until they are loaded or set.
            Html5CanvasWidth = 450;
            Html5CanvasHeight = 400;
        }
        
        string skinStyle;
        public string SkinStyle
        {
            get { return skinStyle; }
            set { skinStyle = value; }
        }

        bool html5CopyUsedImages;
        public bool Html5CopyUsedImages
        {
            get { return html5CopyUsedImages; }
            set { html5CopyUsedImages = value; }
        }

        bool html5CopyUsedAudios;
        public bool Html5CopyUsedAudios
        {
            get { return html5CopyUsedAudios; }
            set { html5CopyUsedAudios = value; }
        }

        bool html5PreserveAspectRatio;
        public bool Html5PreserveAspectRatio
        {
            get { return html5PreserveAspectRatio; }
            set { html5PreserveAspectRatio = value; }
        }

        /// <summary>
        /// This is null after construction. SaveSettings writes a null as an empty element, and a
        /// later load reads that back as an empty string, not null.
        /// </summary>
        string html5TargetSubdirectory;
        public string Html5TargetSubdirectory
        {
            get { return html5TargetSubdirectory; }
            set { html5TargetSubdirectory = value; }
        }

        string html5JavascriptSubdirectory;
        public string Html5JavascriptSubdirectory
        {
            get { return html5JavascriptSubdirectory; }
            set { html5JavascriptSubdirectory = value; }
        }

        string html5ImagesSubdirectory;
        public string Html5ImagesSubdirectory
        {
            get { return html5ImagesSubdirectory; }
            set { html5ImagesSubdirectory = value; }
        }

        string html5SoundsSubdirectory;
        public string Html5SoundsSubdirectory
        {
            get { return html5SoundsSubdirectory; }
            set { html5SoundsSubdirectory = value; }
        }

        string html5IndexPageSubdirectory;
        public string Html5IndexPageSubdirectory
        {
            get { return html5IndexPageSubdirectory; }
            set { html5IndexPageSubdirectory = value; }
        }

        string html5CustomerName;
        public string Html5CustomerName
        {
            get { return html5CustomerName; }
            set { html5CustomerName = value; }
        }

        string html5LastName;
        public string Html5LastName
        {
            get { return html5LastName; }
            set { html5LastName = value; }
        }

        int html5CanvasWidth;
        public int Html5CanvasWidth
        {
            get { return html5CanvasWidth; }
            set { html5CanvasWidth = value; }
        }

        int html5CanvasHeight;
        public int Html5CanvasHeight
        {
            get { return html5CanvasHeight; }
            set { html5CanvasHeight = value; }
        }
        
        public void LoadSettings(string fullPathFilename)
        {
            // A missing file is not an error: the method returns and every property keeps its
            // constructor or earlier value.
            if (!File.Exists(fullPathFilename))
                return;

            XmlDocument xdocResourceManager = new XmlDocument();
            // With no resolver, Load does not fetch external resources such as a DTD the file
            // refers to.
            xdocResourceManager.XmlResolver = null;
            // Malformed XML throws here, before any property has changed.
            xdocResourceManager.Load(fullPathFilename);
            // This searches the whole document and only the first match is used, so any later
            // element with the root's name is ignored.
            XmlNodeList modelItemList = xdocResourceManager.GetElementsByTagName(Lorbefen.MediaGis.StringManager.StringManager.GetString(StringConstant.modelItemsElement));
            // If the root element is absent, nothing is read and no error is raised.
            if (modelItemList.Count > 0)
            {

                // GetElementsByTagName searches all descendants of the root, not only its direct
                // children, and each block takes the first match. A missing element leaves its
                // property unchanged, so a file with fewer elements loads on top of the defaults.
                XmlNodeList nodes = ((XmlElement)modelItemList[0]).GetElementsByTagName(Lorbefen.MediaGis.StringManager.StringManager.GetString(StringConstant.ExportSettingSkinStyle));
                if (nodes.Count > 0)
                {
                    SkinStyle = nodes[0].InnerText;
                }
                nodes = ((XmlElement)modelItemList[0]).GetElementsByTagName(Lorbefen.MediaGis.StringManager.StringManager.GetString(StringConstant.ExportSettingHtml5CopyUsedImages));
                if (nodes.Count > 0)
                {
                    // XmlConvert.ToBoolean accepts true, false, 1 and 0 after trimming whitespace,
                    // and any other text throws FormatException. Properties assigned before that
                    // point keep their new values, so one bad entry leaves a half-loaded object.
                    Html5CopyUsedImages = XmlConvert.ToBoolean(nodes[0].InnerText);
                }
                nodes = ((XmlElement)modelItemList[0]).GetElementsByTagName(Lorbefen.MediaGis.StringManager.StringManager.GetString(StringConstant.ExportSettingsCopyUsedAudios));
                if (nodes.Count > 0)
                {
                    Html5CopyUsedAudios = XmlConvert.ToBoolean(nodes[0].InnerText);
                }
                nodes = ((XmlElement)modelItemList[0]).GetElementsByTagName(Lorbefen.MediaGis.StringManager.StringManager.GetString(StringConstant.ExportSettingsPreserveAspectRatio));
                if (nodes.Count > 0)
                {
                    Html5PreserveAspectRatio = XmlConvert.ToBoolean(nodes[0].InnerText);
                }
                nodes = ((XmlElement)modelItemList[0]).GetElementsByTagName(Lorbefen.MediaGis.StringManager.StringManager.GetString(StringConstant.ExportSettingsTargetSubdirectory));
                if (nodes.Count > 0)
                {
                    // The InnerText of an empty element is the empty string, so a directory saved
                    // as null comes back as empty.
                    Html5TargetSubdirectory = nodes[0].InnerText;
                }
                nodes = ((XmlElement)modelItemList[0]).GetElementsByTagName(Lorbefen.MediaGis.StringManager.StringManager.GetString(StringConstant.ExportSettingsJavascriptSubdirectory));
                if (nodes.Count > 0)
                {
                    Html5JavascriptSubdirectory = nodes[0].InnerText;
                }
                nodes = ((XmlElement)modelItemList[0]).GetElementsByTagName(Lorbefen.MediaGis.StringManager.StringManager.GetString(StringConstant.ExportSettingsImagesSubdirectory));
                if (nodes.Count > 0)
                {
                    Html5ImagesSubdirectory = nodes[0].InnerText;
                }
                nodes = ((XmlElement)modelItemList[0]).GetElementsByTagName(Lorbefen.MediaGis.StringManager.StringManager.GetString(StringConstant.ExportSettingsSoundsSubdirectory));
                if (nodes.Count > 0)
                {
                    Html5SoundsSubdirectory = nodes[0].InnerText;
                }
                nodes = ((XmlElement)modelItemList[0]).GetElementsByTagName(Lorbefen.MediaGis.StringManager.StringManager.GetString(StringConstant.ExportSettingsIndexPageSubdirectory));
                if (nodes.Count > 0)
                {
                    Html5IndexPageSubdirectory = nodes[0].InnerText;
                }
                nodes = ((XmlElement)modelItemList[0]).GetElementsByTagName(Lorbefen.MediaGis.StringManager.StringManager.GetString(StringConstant.ExportSettingsCustomer));
                if (nodes.Count > 0)
                {
                    Html5CustomerName = nodes[0].InnerText;
                }
                nodes = ((XmlElement)modelItemList[0]).GetElementsByTagName(Lorbefen.MediaGis.StringManager.StringManager.GetString(StringConstant.ExportSettingsLast));
                if (nodes.Count > 0)
                {
                    Html5LastName = nodes[0].InnerText;
                }
                nodes = ((XmlElement)modelItemList[0]).GetElementsByTagName(Lorbefen.MediaGis.StringManager.StringManager.GetString(StringConstant.ExportSettingsWidth));
                if (nodes.Count > 0)
                {
                    // Non-numeric text throws FormatException and a value outside the Int32 range
                    // throws OverflowException. For example, 450 reads back as 450, but 4.5e2
                    // fails because exponents are not accepted.
                    Html5CanvasWidth = XmlConvert.ToInt32(nodes[0].InnerText);
                }
                nodes = ((XmlElement)modelItemList[0]).GetElementsByTagName(Lorbefen.MediaGis.StringManager.StringManager.GetString(StringConstant.ExportSettingsHeight));
                if (nodes.Count > 0)
                {
                    // Height is the last value read, and nothing checks that width and height are
                    // positive.
                    Html5CanvasHeight = XmlConvert.ToInt32(nodes[0].InnerText);
                }
            }
        }

        /// <summary>
        /// Creates the file at the given path, or overwrites it if it exists. Unlike LoadSettings,
        /// it does not check the path first.
        /// </summary>
        public void SaveSettings(string fullPathFilename)
        {
            XmlWriterSettings settings = new XmlWriterSettings();
            settings.NewLineOnAttributes = false;
            settings.NewLineChars = Environment.NewLine;
            settings.Indent = true;
            settings.IndentChars = (new string(' ', 4));
            // UTF8Encoding(false) leaves out the byte order mark, so the file starts directly with
            // the XML declaration.
            settings.Encoding = new UTF8Encoding(false);
            XmlWriter xmlWriter = XmlWriter.Create(fullPathFilename, settings);
            // WriteStartDocument writes the XML declaration before the single root element.
            xmlWriter.WriteStartDocument();
            xmlWriter.WriteStartElement(Lorbefen.MediaGis.StringManager.StringManager.GetString(StringConstant.modelItemsElement));

            // Elements are written in a fixed order, but LoadSettings finds each one by name, so
            // the order does not affect reading. A null string property is written as an empty
            // element.
            xmlWriter.WriteElementString(Lorbefen.MediaGis.StringManager.StringManager.GetString(StringConstant.ExportSettingSkinStyle), SkinStyle);
            // XmlConvert.ToString writes booleans as lowercase true or false, the form that
            // ToBoolean reads back.
            xmlWriter.WriteElementString(Lorbefen.MediaGis.StringManager.StringManager.GetString(StringConstant.ExportSettingHtml5CopyUsedImages), XmlConvert.ToString(Html5CopyUsedImages));
            xmlWriter.WriteElementString(Lorbefen.MediaGis.StringManager.StringManager.GetString(StringConstant.ExportSettingsCopyUsedAudios), XmlConvert.ToString(Html5CopyUsedAudios));
            xmlWriter.WriteElementString(Lorbefen.MediaGis.StringManager.StringManager.GetString(StringConstant.ExportSettingsPreserveAspectRatio), XmlConvert.ToString(Html5PreserveAspectRatio));
            xmlWriter.WriteElementString(Lorbefen.MediaGis.StringManager.StringManager.GetString(StringConstant.ExportSettingsTargetSubdirectory), Html5TargetSubdirectory);
            xmlWriter.WriteElementString(Lorbefen.MediaGis.StringManager.StringManager.GetString(StringConstant.ExportSettingsJavascriptSubdirectory), Html5JavascriptSubdirectory);
            xmlWriter.WriteElementString(Lorbefen.MediaGis.StringManager.StringManager.GetString(StringConstant.ExportSettingsImagesSubdirectory), Html5ImagesSubdirectory);
            xmlWriter.WriteElementString(Lorbefen.MediaGis.StringManager.StringManager.GetString(StringConstant.ExportSettingsSoundsSubdirectory), Html5SoundsSubdirectory);
            xmlWriter.WriteElementString(Lorbefen.MediaGis.StringManager.StringManager.GetString(StringConstant.ExportSettingsIndexPageSubdirectory), Html5IndexPageSubdirectory);
            xmlWriter.WriteElementString(Lorbefen.MediaGis.StringManager.StringManager.GetString(StringConstant.ExportSettingsCustomer), Html5CustomerName);
            xmlWriter.WriteElementString(Lorbefen.MediaGis.StringManager.StringManager.GetString(StringConstant.ExportSettingsLast), Html5LastName);
            // Integers are written in invariant form, for example 450 with no group separator,
            // which matches XmlConvert.ToInt32 on load.
            xmlWriter.WriteElementString(Lorbefen.MediaGis.StringManager.StringManager.GetString(StringConstant.ExportSettingsWidth), XmlConvert.ToString(Html5CanvasWidth));
            xmlWriter.WriteElementString(Lorbefen.MediaGis.StringManager.StringManager.GetString(StringConstant.ExportSettingsHeight), XmlConvert.ToString(Html5CanvasHeight));
            // Closes the root element; WriteEndDocument then closes anything still open.
            xmlWriter.WriteEndElement();
            xmlWriter.WriteEndDocument();
            xmlWriter.Flush();
            // Close releases the file so a later LoadSettings or SaveSettings can open it.
            xmlWriter.Close();
        }

        // The callers name the save by their own words; each writes the same file as SaveSettings.
        public void Save(string fullPathFilename)
        {
            SaveSettings(fullPathFilename);
        }

        /// <summary>
        /// This has the same effect as SaveSettings, including overwriting an existing file.
        /// </summary>
        public void SaveToFile(string fullPathFilename)
        {
            SaveSettings(fullPathFilename);
        }

        /// <summary>
        /// Writes the XML file through SaveSettings; no XML string is returned.
        /// </summary>
        public void SaveToXml(string fullPathFilename)
        {
            SaveSettings(fullPathFilename);
        }

        /// <summary>
        /// No serializer is involved here; the file layout is the one SaveSettings writes element
        /// by element.
        /// </summary>
        public void Serialize(string fullPathFilename)
        {
            SaveSettings(fullPathFilename);
        }
    }
}
