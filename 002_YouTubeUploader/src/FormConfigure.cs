/*
 * A fixed-size modal dialog with one label and one text box for each entry in tags. EnterDialog
 * fills the boxes from UploadVideos.ReadConfig and shows the dialog. On OK it rebuilds the XML
 * file under the local application data folder from the box contents. On Cancel the file is not
 * touched. Callers should use EnterDialog rather than ShowDialog alone, because only EnterDialog
 * loads the values and saves them.
 */
namespace YouTubeUploader
{
    using System;
    using System.IO;
    using System.Windows.Forms;
    using System.Xml.Linq;

    /// <summary>
    /// Edits the account data the uploader reads from YouTubeInfo.xml in the Plugins folder
    /// </summary>
    public class FormConfigure : Form
    {
        /// <summary>
        /// ReadConfig's out values are paired with these names by index, so the two orders must
        /// match. Each name is used three times: as the label text, as the box name and as the XML
        /// element name.
        /// </summary>
        private readonly string[] tags = { "UserName", "Password", "DeveloperKey", "Account", "ApplicationName" };
        private readonly TextBox[] boxes;

        public FormConfigure()
        {
            Text = "Youtube";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            // Each entry adds 28 pixels of height, and 40 more pixels hold the button row. With
            // five entries the client area is 360 by 180.
            ClientSize = new System.Drawing.Size(360, 40 + tags.Length * 28);
            boxes = new TextBox[tags.Length];
            for (int i = 0; i < tags.Length; i++)
            {
                Controls.Add(new Label { Text = tags[i], Left = 8, Top = 11 + i * 28, Width = 110 });
                boxes[i] = new TextBox { Left = 120, Top = 8 + i * 28, Width = 230, Name = tags[i] };
                // Only the Password entry hides its typed characters.
                if (tags[i] == "Password")
                    boxes[i].UseSystemPasswordChar = true;
                Controls.Add(boxes[i]);
            }
            // Because the buttons carry a DialogResult, clicking either one closes the modal
            // dialog with that result, without any click handler. AcceptButton and CancelButton
            // also bind Enter and Esc to them.
            var ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Left = 194, Top = 8 + tags.Length * 28 };
            var cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Left = 275, Top = ok.Top };
            Controls.Add(ok);
            Controls.Add(cancel);
            AcceptButton = ok;
            CancelButton = cancel;
        }

        /// <summary>
        /// Shows the stored values; on OK they are written back to YouTubeInfo.xml
        /// </summary>
        public void EnterDialog()
        {
            string fileName = ConfigFile();
            new UploadVideos().ReadConfig(out string user, out string password, out string key, out string account, out string application);
            string[] values = { user, password, key, account, application };
            for (int i = 0; i < tags.Length; i++)
                boxes[i].Text = values[i];

            if (ShowDialog() != DialogResult.OK)
                return;

            // The file is rebuilt only from the boxes: a YouTube root holding one Data element,
            // whose children follow the order of tags. Nothing else from the old file survives.
            XElement data = new XElement("Data");
            for (int i = 0; i < tags.Length; i++)
                data.Add(new XElement(tags[i], boxes[i].Text));
            new XDocument(new XDeclaration("1.0", "utf-8", "yes"), new XComment("Configuration Data"),
                new XElement("YouTube", data)).Save(fileName);
        }

        internal static string ConfigFile()
        {
            string dir = System.Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
            // The nested Combine calls add three folder levels below the local application data
            // folder. Nothing here creates those folders, and XDocument.Save throws when the
            // folder does not exist.
            return Path.Combine(Path.Combine(Path.Combine(Path.Combine(dir, "BrareDex"), "MarketingData"), "Plugins"), "YouTubeInfo.xml");
        }
    }
}
