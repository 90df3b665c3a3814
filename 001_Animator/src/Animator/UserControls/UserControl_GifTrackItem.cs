using System;
using System.Windows.Forms;
using Lorbefen.MediaGis.Core;
using VideoTimeline.TrackItems;
using VideoTimeline.TracksCore;
using VideoTimeline.CommanderCore;

namespace Animator.UserControls
{
    public partial class UserControl_GifTrackItem : DevExpress.XtraEditors.XtraUserControl
    {
        #region Fields
        Track _track;           // track reference
        int _oid;               // track item oid
        bool _inUpdate = false; // inUpdate State
        #endregion

        #region Constructors

        /// <summary>
        /// Constructor.
        /// </summary>
        public UserControl_GifTrackItem()
        {
            InitializeComponent();
        }

        #endregion

        #region Public & Internal Methods
        /// <summary>
        /// Update control from track item
        /// </summary>
        /// <param name="track">Specified track</param>
        /// <param name="oid">OID of track item to update control fields</param>
        public void UpdateControl(Track track, int oid)
        {
            _track = track;
            _oid = oid;
            GifTrackItem trackItem = track.LoadTrackItem(oid) as GifTrackItem;
            if (trackItem == null)
                return;

            // don't validate changes on control update
            openFileDialog_Image.InitialDirectory = Globals.Preferences.ImagesPath;
            // Setting Value, Checked and Text below raises EditValueChanged, so OnValueChanged
            // must see this flag set first or each assignment would write a half-loaded state back
            // to the track.
            _inUpdate = true;

            // update controls
            EditImage.Text = trackItem.ImageShape.ImageName;
            // The spin editors clamp the start to 0..60000 ms and the duration to 100..60000 ms, so
            // a stored value outside that range is shown clamped, and the next user edit writes the
            // clamped value back.
            this.spinTrackStart.Value = Convert.ToDecimal(trackItem.TrackStart.TotalMilliseconds);
            this.spinDuration.Value = Convert.ToDecimal(trackItem.Duration.TotalMilliseconds);
            this.checkEditRepeatable.Checked = trackItem.Repeatable;

            // end update controls
            _inUpdate = false;
        }

        /// <summary>
        /// Update user control changes
        /// </summary>
        public void UpdateTrackItem()
        {
            // update track item
            GifTrackItem trackItem = _track.LoadTrackItem(_oid) as GifTrackItem;
            // The item is reloaded by oid on every change, so an item removed or no longer a
            // GifTrackItem is silently ignored.
            if (trackItem == null)
                return;

            TimeSpan trackStart = TimeSpan.FromMilliseconds(Convert.ToDouble(this.spinTrackStart.Value));

            // Every field is written on each change, not only the one that fired, so all editors
            // must already hold the item's current values.
            trackItem.ImageShape.ImageName = EditImage.Text;
            trackItem.TrackStart = trackStart;
            trackItem.Duration = TimeSpan.FromMilliseconds(Convert.ToDouble(spinDuration.Value));
            trackItem.Repeatable = checkEditRepeatable.Checked;

            // update track item and invalidate views
            _track.UpdateTrackItem(_oid, trackItem);

            UserControl_TracksEditor tracksEditorControl = Licensing.Program.MainWindow.TracksEditorControl;
            // The timeline is repainted after the track update so it draws the new start and
            // duration.
            tracksEditorControl.TrackControl.Repaint();

            // The sizer is only moved when the track action is the active default action.
            if (tracksEditorControl.Commander.DefaultAction is TrackDefaultAction)
            {
                TrackDefaultAction trackDefaultAction = tracksEditorControl.Commander.DefaultAction as TrackDefaultAction;
                trackDefaultAction.UpdateSizerPos();
            }
            Licensing.Program.MainWindow.CurrentFrameContainer.CurrentFrameControl.Repaint();
            Licensing.Program.MainWindow.CreatePreviewShapeEditor();
        }
        #endregion

        #region Event Handlers

        /// <summary>
        /// Image file selection
        /// </summary>
        private void EditImage_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // Seeding FileName with the current text lets the dialog open on the current file;
            // cancelling leaves the text unchanged.
            openFileDialog_Image.FileName = EditImage.Text;

            if (openFileDialog_Image.ShowDialog() != DialogResult.OK)
                return;

            EditImage.Text = openFileDialog_Image.FileName;
        }

        /// <summary>
        /// Edit selection
        /// </summary>
        private void simpleButtonEditSelection_Click(object sender, EventArgs e)
        {
            Licensing.Program.MainWindow.EditSelection();
        }

        /// <summary>
        /// Specified event handler for all user control events that can change data
        /// </summary>
        private void OnValueChanged(object sender, EventArgs e)
        {
            // Skips writes caused by UpdateControl filling the editors; only user edits reach
            // UpdateTrackItem.
            if (_inUpdate)
                return;

            UpdateTrackItem();
        }

        #endregion
    }
}
