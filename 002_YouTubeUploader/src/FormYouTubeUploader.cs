namespace YouTubeUploader
{
    using System;
    using System.IO;
    using System.Security.Cryptography;
    using System.Windows.Forms;

    /// <summary>
    /// Stand-in for the online upload: the video service can't be reached, so this form does the
    /// upload's work locally. It lists the rows of the upload CSV, and on Upload copies the video
    /// into the Plugins folder's Uploaded folder under an id made from its contents, answering
    /// with that id and the copy's URL.
    /// </summary>
    public class FormYouTubeUploader : Form
    {
        private readonly ListView list = new ListView { View = View.Details, Dock = DockStyle.Fill, FullRowSelect = true };
        private readonly Button upload = new Button { Text = "Upload", Dock = DockStyle.Bottom };
        private string videoFile;

        public string csvFileName { get; set; }

        public string VideoID { get; private set; }

        public string URL { get; private set; }

        public FormYouTubeUploader()
        {
            Text = "Youtube Video Uploader";
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new System.Drawing.Size(560, 200);
            Controls.Add(list);
            Controls.Add(upload);
            upload.Click += (sender, e) => { Upload(); DialogResult = DialogResult.OK; };
        }

        /// <summary>
        /// Shows the upload list; returns OK once the video is uploaded
        /// </summary>
        public DialogResult EnterDialog(string user, string password, string developerKey, string account, string applicationName, string fileName)
        {
            videoFile = fileName;
            string[] lines = File.ReadAllLines(csvFileName);
            foreach (string column in lines[0].Trim().Split(','))
                list.Columns.Add(column, 90);
            for (int i = 1; i < lines.Length; i++)
                if (lines[i].Length > 0)
                    list.Items.Add(new ListViewItem(lines[i].Split(',')));
            return ShowDialog();
        }

        private void Upload()
        {
            string folder = Path.Combine(Path.GetDirectoryName(csvFileName), "Uploaded");
            Directory.CreateDirectory(folder);
            using (var sha = SHA1.Create())
            using (var stream = File.OpenRead(videoFile))
                VideoID = Convert.ToBase64String(sha.ComputeHash(stream)).Substring(0, 11).Replace('+', '-').Replace('/', '_');
            string target = Path.Combine(folder, VideoID + Path.GetExtension(videoFile));
            File.Copy(videoFile, target, true);
            URL = new Uri(target).AbsoluteUri;
        }
    }
}
