using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using VideoTimeline;
using VideoTimeline.TrackItems;
using VideoTimeline.TracksCore;

namespace Animator.UserControls
{
    /// <summary>
    /// Lists the media files (images, animated gifs, videos, sounds) that the track items of a
    /// tracks source use, each file once, in track order.
    /// </summary>
    public class UserControl_GalleryMediaCollection : DevExpress.XtraEditors.XtraUserControl
    {
        #region Fields
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.ListBoxControl listBoxMedia;
        #endregion

        #region Constructors

        /// <summary>
        /// Constructor.
        /// </summary>
        public UserControl_GalleryMediaCollection()
        {
            InitializeComponent();
        }

        #endregion

        #region Public & Internal Methods

        /// <summary>
        /// Fills the list from the items of every track of the source.
        /// </summary>
        /// <param name="source">Tracks source whose media are shown</param>
        public void EnterControl(TracksSource source)
        {
            List<string> files = new List<string>();
            foreach (Track track in source.Tracks)
            {
                foreach (TrackItemStorage storage in track.GetTrackItemStorageEnumerator())
                {
                    // deleted items stay in the storage until the track is saved
                    if (storage.IsDeleted)
                        continue;
                    AddMediaFiles(storage.LoadTrackItem(), files);
                }
            }

            listBoxMedia.Items.Clear();
            foreach (string file in files)
                listBoxMedia.Items.Add(Path.GetFileName(file));
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Adds the media file of a track item, or of the items of a group, when not listed yet.
        /// </summary>
        private static void AddMediaFiles(TrackItem trackItem, List<string> files)
        {
            string file = null;
            if (trackItem is GroupTrackItem)
            {
                foreach (TrackItem item in ((GroupTrackItem)trackItem).TrackItems)
                    AddMediaFiles(item, files);
            }
            else if (trackItem is ImageTrackItem)
                file = ((ImageTrackItem)trackItem).ImageShape.ImageName;
            else if (trackItem is GifTrackItem)
                file = ((GifTrackItem)trackItem).ImageShape.ImageName;
            else if (trackItem is VideoTrackItem)
                file = ((VideoTrackItem)trackItem).FileName;
            else if (trackItem is AudioTrackItem)
                file = ((AudioTrackItem)trackItem).FileName;

            if (!string.IsNullOrEmpty(file) && !files.Contains(file))
                files.Add(file);
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.listBoxMedia = new DevExpress.XtraEditors.ListBoxControl();
            ((System.ComponentModel.ISupportInitialize)(this.listBoxMedia)).BeginInit();
            this.SuspendLayout();
            // 
            // listBoxMedia
            // 
            this.listBoxMedia.Dock = DockStyle.Fill;
            this.listBoxMedia.Location = new System.Drawing.Point(0, 0);
            this.listBoxMedia.Name = "listBoxMedia";
            this.listBoxMedia.Size = new System.Drawing.Size(300, 200);
            this.listBoxMedia.TabIndex = 0;
            // 
            // UserControl_GalleryMediaCollection
            // 
            this.Controls.Add(this.listBoxMedia);
            this.Name = "UserControl_GalleryMediaCollection";
            this.Size = new System.Drawing.Size(300, 200);
            ((System.ComponentModel.ISupportInitialize)(this.listBoxMedia)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
