/*
 * A dialog that uploads one video at a time through plug-in uploaders. EnterDialog fills the combo
 * and the uploaders list together, in the same order, from PluginLoader.Uploaders, keeping only
 * non-null entries that support videos; the combo index can therefore index the list. Picking an
 * uploader shows its icon and enables Configure and Upload. Upload checks that the file exists,
 * then passes the file, title, tags, description and public flag to the uploader under a wait
 * cursor, and shows the returned video id and URL, or clears them when the upload reports failure.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraLayout;
using MediaUploader;
using VideoTimeline;
using VideoTimeline.Engine;
using Licensing;

namespace Animator.VideoUtils
{
    public class Frm_UploadVideo : XtraForm
    {
        /////
        #region Fields
        /////
        private System.ComponentModel.IContainer components = null;
        private LayoutControl layoutControl;
        private ComboBoxEdit listUploaders;
        private PictureEdit pictureIcon;
        private ButtonEdit edtFile;
        private TextEdit edtTitle;
        private TextEdit edtTags;
        private MemoEdit memoDescription;
        private CheckEdit chkPublic;
        private SimpleButton btnConfigure;
        private SimpleButton btnUpload;
        private SimpleButton btnClose;
        private TextEdit edtVideoId;
        private TextEdit edtUrl;
        private OpenFileDialog openFileDialog;
        // the uploaders in list order
        private readonly List<IMediaUploader> uploaders = new List<IMediaUploader>();
        #endregion

        /////
        #region Construtor
        /////
        public Frm_UploadVideo()
        {
            InitializeComponent();
        }
        #endregion

        /////
        #region Dialog load
        /////
        /// <summary>
        /// Lists the loaded plug-ins that upload videos and lets the user upload one video at a time.
        /// </summary>
        public void EnterDialog()
        {
            // With no plug-in list, or no video uploader in it, the combo stays empty and both
            // buttons stay disabled.
            if (PluginLoader.Uploaders != null)
            {
                foreach (IMediaUploader uploader in PluginLoader.Uploaders)
                {
                    if (uploader == null || !uploader.SupportsVideos)
                        continue;
                    uploaders.Add(uploader);
                    listUploaders.Properties.Items.Add(uploader.UploaderName);
                }
            }
            // Setting the index raises SelectedIndexChanged, which loads the first uploader's
            // icon; the UpdateButtons call that follows also covers the case with no uploaders.
            if (uploaders.Count > 0)
                listUploaders.SelectedIndex = 0;
            UpdateButtons();
            ShowDialog();
        }
        #endregion

        /////
        #region Events
        /////
        private IMediaUploader SelectedUploader
        {
            // Any index outside the list, including -1 when nothing is selected, gives null.
            get { return listUploaders.SelectedIndex >= 0 && listUploaders.SelectedIndex < uploaders.Count ? uploaders[listUploaders.SelectedIndex] : null; }
        }

        private void UpdateButtons()
        {
            btnConfigure.Enabled = SelectedUploader != null;
            btnUpload.Enabled = SelectedUploader != null;
        }

        private void OnUploaderSelected(object sender, EventArgs e)
        {
            IMediaUploader uploader = SelectedUploader;
            pictureIcon.Image = uploader != null ? uploader.GetUploaderIcon : null;
            UpdateButtons();
        }

        private void OnFileButtonClick(object sender, ButtonPressedEventArgs e)
        {
            // The browse dialog starts in the media folder from the preferences, with the current
            // text preselected as the file name.
            openFileDialog.InitialDirectory = TimelineGlobals.Preferences.MediaPath;
            openFileDialog.FileName = edtFile.Text;
            if (openFileDialog.ShowDialog() != DialogResult.OK)
                return;
            edtFile.Text = openFileDialog.FileName;
            // The title is filled only when it is empty; "clips\intro.mp4" gives "intro".
            if (string.IsNullOrEmpty(edtTitle.Text))
                edtTitle.Text = System.IO.Path.GetFileNameWithoutExtension(edtFile.Text);
        }

        private void OnConfigureClick(object sender, EventArgs e)
        {
            IMediaUploader uploader = SelectedUploader;
            if (uploader != null)
                uploader.ConfigureDialog();
        }

        private void OnUploadClick(object sender, EventArgs e)
        {
            IMediaUploader uploader = SelectedUploader;
            if (uploader == null)
                return;
            // A missing file shows a warning with the path as its message and no upload is made.
            if (!System.IO.File.Exists(edtFile.Text))
            {
                XtraMessageBox.Show(edtFile.Text, Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            string videoId, url;
            Cursor = Cursors.WaitCursor;
            bool uploaded;
            // The finally block restores the cursor even if UploadVideo throws; the exception then
            // propagates and the result fields are left unchanged.
            try
            {
                uploaded = uploader.UploadVideo(edtFile.Text, edtTitle.Text, edtTags.Text, memoDescription.Text, chkPublic.Checked, out videoId, out url);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
            // When UploadVideo returns false, both result fields are cleared rather than showing
            // the out values.
            edtVideoId.Text = uploaded ? videoId : string.Empty;
            edtUrl.Text = uploaded ? url : string.Empty;
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.layoutControl = new LayoutControl();
            this.listUploaders = new ComboBoxEdit();
            this.pictureIcon = new PictureEdit();
            this.edtFile = new ButtonEdit();
            this.edtTitle = new TextEdit();
            this.edtTags = new TextEdit();
            this.memoDescription = new MemoEdit();
            this.chkPublic = new CheckEdit();
            this.btnConfigure = new SimpleButton();
            this.btnUpload = new SimpleButton();
            this.btnClose = new SimpleButton();
            this.edtVideoId = new TextEdit();
            this.edtUrl = new TextEdit();
            this.openFileDialog = new OpenFileDialog();
            this.layoutControl.SuspendLayout();
            this.SuspendLayout();
            this.layoutControl.Dock = DockStyle.Fill;
            this.layoutControl.Root = new LayoutControlGroup();
            this.layoutControl.Root.GroupBordersVisible = false;
            this.layoutControl.Root.TextVisible = false;
            this.listUploaders.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            this.listUploaders.SelectedIndexChanged += new EventHandler(this.OnUploaderSelected);
            this.edtFile.Properties.Buttons.Add(new EditorButton());
            this.edtFile.ButtonClick += new ButtonPressedEventHandler(this.OnFileButtonClick);
            this.openFileDialog.Filter = "Video (*.avi;*.wmv;*.mpg;*.mpeg;*.mp4;*.mkv;*.flv)|*.avi;*.wmv;*.mpg;*.mpeg;*.mp4;*.mkv;*.flv";
            this.chkPublic.Properties.Caption = "Public";
            this.chkPublic.Checked = true;
            this.edtVideoId.Properties.ReadOnly = true;
            this.edtUrl.Properties.ReadOnly = true;
            this.btnConfigure.Text = "Configure";
            this.btnConfigure.Click += new EventHandler(this.OnConfigureClick);
            this.btnUpload.Text = "Upload";
            this.btnUpload.Click += new EventHandler(this.OnUploadClick);
            this.btnClose.DialogResult = DialogResult.Cancel;
            this.btnClose.Text = Licensing.StringResources.GetString(6363);
            this.layoutControl.Root.AddItem("Uploader", this.listUploaders);
            this.layoutControl.Root.AddItem(string.Empty, this.pictureIcon).TextVisible = false;
            this.layoutControl.Root.AddItem(string.Empty, this.btnConfigure).TextVisible = false;
            this.layoutControl.Root.AddItem(Licensing.StringResources.GetString(59631), this.edtFile);
            this.layoutControl.Root.AddItem("Title", this.edtTitle);
            this.layoutControl.Root.AddItem("Tags", this.edtTags);
            this.layoutControl.Root.AddItem("Description", this.memoDescription);
            this.layoutControl.Root.AddItem(string.Empty, this.chkPublic).TextVisible = false;
            this.layoutControl.Root.AddItem(string.Empty, this.btnUpload).TextVisible = false;
            this.layoutControl.Root.AddItem("Video ID", this.edtVideoId);
            this.layoutControl.Root.AddItem("URL", this.edtUrl);
            this.layoutControl.Root.AddItem(string.Empty, this.btnClose).TextVisible = false;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(460, 560);
            this.Controls.Add(this.layoutControl);
            this.FormBorderStyle = FormBorderStyle.SizableToolWindow;
            this.Name = "Frm_UploadVideo";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = Licensing.StringResources.GetString(83428);
            this.layoutControl.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
