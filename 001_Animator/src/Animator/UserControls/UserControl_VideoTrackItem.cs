/*
 * Binds a set of editors to one track item, found by track and oid. UpdateControl loads the item
 * and finds its video part (the item itself, or the first child of a video-with-audio item) and
 * its audio part (the second child). It then fills the editors while _inUpdate is set. Every
 * editor's EditValueChanged goes to OnValueChanged, which calls UpdateTrackItem. That method
 * reloads the item by oid, copies every editor value onto it, stores it back through
 * Track.UpdateTrackItem and has the main window redraw the track view, the sizer, the current
 * frame and the preview. Edits are ignored until UpdateControl has run once, because _track stays
 * null until then.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using VideoTimeline.TrackItems;
using VideoTimeline.TracksCore;
using VideoTimeline.CommanderCore;

namespace Animator.UserControls
{
    /// <summary>
    /// Side panel page of a video or video-with-audio track item; every edit is written back to the track at once.
    /// </summary>
    public class UserControl_VideoTrackItem : DevExpress.XtraEditors.XtraUserControl
    {
        #region Fields
        /// <summary>
        /// Set only by UpdateControl; while it is null, OnValueChanged drops every edit.
        /// </summary>
        Track _track;           // track reference
        /// <summary>
        /// Key passed to LoadTrackItem and UpdateTrackItem on each write.
        /// </summary>
        int _oid;               // track item oid
        bool _inUpdate = false; // inUpdate State
        #endregion

        #region Designer fields
        private System.ComponentModel.IContainer components = null;
        private LayoutControl layoutControl;
        private TextEdit editFile;
        private SpinEdit spinTrackStart;
        private SpinEdit spinDuration;
        private CheckEdit checkEditRepeatable;
        private SpinEdit spinCutFromStart;
        private SpinEdit spinSpeed;
        private CheckEdit checkEditReverse;
        private ComboBoxEdit comboZoomMode;
        private SpinEdit spinVolume;
        private CheckEdit checkEditRandomStart;
        private CheckEdit checkEditRandomEnd;
        private SimpleButton simpleButtonEditSelection;
        #endregion

        #region Constructors

        /// <summary>
        /// Constructor.
        /// </summary>
        public UserControl_VideoTrackItem()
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
            // _track and _oid are already switched before this check, so if the new item has no
            // video part the editors keep the old values, but later edits target the new oid,
            // where UpdateTrackItem returns at once.
            BaseTrackItem trackItem = track.LoadTrackItem(oid) as BaseTrackItem;
            VideoTrackItem video = GetVideo(trackItem);
            if (video == null)
                return;
            AudioTrackItem audio = GetAudio(trackItem);

            // Setting the editors raises EditValueChanged; the flag keeps those writes out.
            _inUpdate = true;
            this.editFile.Text = video.FileName;
            this.spinTrackStart.Value = Convert.ToDecimal(trackItem.TrackStart.TotalMilliseconds);
            this.spinDuration.Value = Convert.ToDecimal(trackItem.Duration.TotalMilliseconds);
            this.checkEditRepeatable.Checked = trackItem.Repeatable;
            this.spinCutFromStart.Value = Convert.ToDecimal(video.CutFromStart.TotalMilliseconds);
            this.spinSpeed.Value = Convert.ToDecimal(video.SpeedFactor);
            this.checkEditReverse.Checked = video.Reverse;
            // The combo items come from Enum.GetNames, which lists names in value order, so this
            // index equals the ZoomMode value only while the values run 0, 1, 2 without gaps.
            this.comboZoomMode.SelectedIndex = (int)video.ZoomMode;
            // Only a video with its own audio has a volume.
            this.spinVolume.Enabled = audio != null;
            // Volume is stored as a fraction and shown as a rounded percentage; 0.756 becomes 75.6
            // and then 76. Without an audio part the spin shows 100 and is disabled.
            this.spinVolume.Value = audio != null ? Convert.ToDecimal(Math.Round(audio.Volume * 100)) : 100;
            this.checkEditRandomStart.Checked = video.ApplyRandomTransitionAtStart;
            this.checkEditRandomEnd.Checked = video.ApplyRandomTransitionAtEnd;
            _inUpdate = false;
        }

        /// <summary>
        /// Update user control changes
        /// </summary>
        public void UpdateTrackItem()
        {
            BaseTrackItem trackItem = _track.LoadTrackItem(_oid) as BaseTrackItem;
            VideoTrackItem video = GetVideo(trackItem);
            // The item is reloaded by oid on every change; one removed meanwhile is ignored.
            if (video == null)
                return;
            AudioTrackItem audio = GetAudio(trackItem);

            // Spin values are decimal milliseconds; 2500 becomes a TimeSpan of 2.5 seconds.
            TimeSpan trackStart = TimeSpan.FromMilliseconds(Convert.ToDouble(this.spinTrackStart.Value));
            TimeSpan duration = TimeSpan.FromMilliseconds(Convert.ToDouble(this.spinDuration.Value));
            // The parts of a video with audio keep the same timing; the group box follows them.
            GroupTrackItem group = trackItem as GroupTrackItem;
            if (group != null)
            {
                foreach (TrackItem child in group.TrackItems)
                {
                    BaseTrackItem part = child as BaseTrackItem;
                    if (part == null)
                        continue;
                    part.TrackStart = trackStart;
                    part.Duration = duration;
                    part.Repeatable = this.checkEditRepeatable.Checked;
                }
                // Runs after the children have been changed and before the group's own start and
                // duration are set below.
                group.UpdateBounds();
            }
            trackItem.TrackStart = trackStart;
            trackItem.Duration = duration;
            trackItem.Repeatable = this.checkEditRepeatable.Checked;
            video.CutFromStart = TimeSpan.FromMilliseconds(Convert.ToDouble(this.spinCutFromStart.Value));
            video.SpeedFactor = Convert.ToDouble(this.spinSpeed.Value);
            video.Reverse = this.checkEditReverse.Checked;
            // SelectedIndex is -1 when nothing is selected; Math.Max maps that to the value 0.
            video.ZoomMode = (ZoomMode)Math.Max(0, this.comboZoomMode.SelectedIndex);
            if (audio != null)
                audio.Volume = Convert.ToDouble(this.spinVolume.Value) / 100;
            video.ApplyRandomTransitionAtStart = this.checkEditRandomStart.Checked;
            video.ApplyRandomTransitionAtEnd = this.checkEditRandomEnd.Checked;

            // update track item and invalidate views
            _track.UpdateTrackItem(_oid, trackItem);

            UserControl_TracksEditor tracksEditorControl = Licensing.Program.MainWindow.TracksEditorControl;
            tracksEditorControl.TrackControl.Repaint();
            // The sizer is moved only when the commander's default action is a TrackDefaultAction;
            // with any other action this step is skipped.
            TrackDefaultAction trackDefaultAction = tracksEditorControl.Commander.DefaultAction as TrackDefaultAction;
            if (trackDefaultAction != null)
                trackDefaultAction.UpdateSizerPos();
            Licensing.Program.MainWindow.CurrentFrameContainer.CurrentFrameControl.Repaint();
            Licensing.Program.MainWindow.CreatePreviewShapeEditor();
        }
        #endregion

        #region Event Handlers
        /// <summary>
        /// The video part: the item itself or the first part of a video with audio.
        /// </summary>
        private static VideoTrackItem GetVideo(BaseTrackItem trackItem)
        {
            // A video-with-audio item with no children, or whose first child is not a
            // VideoTrackItem, yields null, and then neither UpdateControl nor UpdateTrackItem does
            // anything.
            VideoAudioTrackItem videoAudio = trackItem as VideoAudioTrackItem;
            if (videoAudio != null)
                return videoAudio.TrackItems.Count > 0 ? videoAudio.TrackItems[0] as VideoTrackItem : null;
            return trackItem as VideoTrackItem;
        }

        /// <summary>
        /// The audio part of a video with audio, or null.
        /// </summary>
        private static AudioTrackItem GetAudio(BaseTrackItem trackItem)
        {
            VideoAudioTrackItem videoAudio = trackItem as VideoAudioTrackItem;
            // Needs at least two children, and the second must be an AudioTrackItem; otherwise the
            // volume editor is disabled and its value is never written.
            return videoAudio != null && videoAudio.TrackItems.Count > 1 ? videoAudio.TrackItems[1] as AudioTrackItem : null;
        }

        /// <summary>
        /// Edit selection
        /// </summary>
        private void simpleButtonEditSelection_Click(object sender, EventArgs e)
        {
            // Hands the request to the main window; this control keeps no selection of its own.
            Licensing.Program.MainWindow.EditSelection();
        }

        /// <summary>
        /// Specified event handler for all user control events that can change data
        /// </summary>
        private void OnValueChanged(object sender, EventArgs e)
        {
            // Skips writes caused by UpdateControl filling the editors.
            if (_inUpdate || _track == null)
                return;

            // Every single change rewrites the whole item from all editors, not just the field
            // that changed.
            UpdateTrackItem();
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the editors in code and adds them to the root group in display order. Every
        /// editor except the file box and the button is wired to OnValueChanged. Ranges: start and
        /// cut 0 to 3600000 ms, duration 100 to 3600000 ms, all in steps of 100; speed 0.1 to 10 in
        /// steps of 0.1; volume up to 100.
        /// </summary>
        private void InitializeComponent()
        {
            this.layoutControl = new LayoutControl();
            this.editFile = new TextEdit();
            this.spinTrackStart = new SpinEdit();
            this.spinDuration = new SpinEdit();
            this.checkEditRepeatable = new CheckEdit();
            this.spinCutFromStart = new SpinEdit();
            this.spinSpeed = new SpinEdit();
            this.checkEditReverse = new CheckEdit();
            this.comboZoomMode = new ComboBoxEdit();
            this.spinVolume = new SpinEdit();
            this.checkEditRandomStart = new CheckEdit();
            this.checkEditRandomEnd = new CheckEdit();
            this.simpleButtonEditSelection = new SimpleButton();
            this.layoutControl.SuspendLayout();
            this.SuspendLayout();
            this.layoutControl.Dock = DockStyle.Fill;
            this.layoutControl.Root = new LayoutControlGroup();
            this.layoutControl.Root.GroupBordersVisible = false;
            this.layoutControl.Root.TextVisible = false;
            // Start and duration are whole milliseconds.
            this.spinTrackStart.Properties.IsFloatValue = false;
            this.spinTrackStart.Properties.Increment = 100;
            this.spinTrackStart.Properties.MaxValue = 3600000;
            this.spinDuration.Properties.IsFloatValue = false;
            this.spinDuration.Properties.Increment = 100;
            this.spinDuration.Properties.MinValue = 100;
            this.spinDuration.Properties.MaxValue = 3600000;
            this.editFile.Properties.ReadOnly = true;
            this.spinCutFromStart.Properties.IsFloatValue = false;
            this.spinCutFromStart.Properties.Increment = 100;
            this.spinCutFromStart.Properties.MaxValue = 3600000;
            this.spinSpeed.Properties.Increment = 0.1m;
            this.spinSpeed.Properties.MinValue = 0.1m;
            this.spinSpeed.Properties.MaxValue = 10;
            this.spinVolume.Properties.IsFloatValue = false;
            this.spinVolume.Properties.MaxValue = 100;
            this.comboZoomMode.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboZoomMode.Properties.Items.AddRange(Enum.GetNames(typeof(ZoomMode)));

            this.layoutControl.Root.AddItem("Video File", this.editFile);
            this.layoutControl.Root.AddItem("Track Start (ms)", this.spinTrackStart);
            this.spinTrackStart.EditValueChanged += new EventHandler(this.OnValueChanged);
            this.layoutControl.Root.AddItem("Duration (ms)", this.spinDuration);
            this.spinDuration.EditValueChanged += new EventHandler(this.OnValueChanged);
            this.checkEditRepeatable.Properties.Caption = "Repeat";
            this.checkEditRepeatable.EditValueChanged += new EventHandler(this.OnValueChanged);
            this.layoutControl.Root.AddItem(string.Empty, this.checkEditRepeatable).TextVisible = false;
            this.layoutControl.Root.AddItem("Cut From Start (ms)", this.spinCutFromStart);
            this.spinCutFromStart.EditValueChanged += new EventHandler(this.OnValueChanged);
            this.layoutControl.Root.AddItem("Speed Factor", this.spinSpeed);
            this.spinSpeed.EditValueChanged += new EventHandler(this.OnValueChanged);
            this.checkEditReverse.Properties.Caption = "Reverse";
            this.checkEditReverse.EditValueChanged += new EventHandler(this.OnValueChanged);
            this.layoutControl.Root.AddItem(string.Empty, this.checkEditReverse).TextVisible = false;
            this.layoutControl.Root.AddItem("ZoomMode", this.comboZoomMode);
            this.comboZoomMode.EditValueChanged += new EventHandler(this.OnValueChanged);
            this.layoutControl.Root.AddItem("Volume (%)", this.spinVolume);
            this.spinVolume.EditValueChanged += new EventHandler(this.OnValueChanged);
            this.checkEditRandomStart.Properties.Caption = "Apply random transition at start";
            this.checkEditRandomStart.EditValueChanged += new EventHandler(this.OnValueChanged);
            this.layoutControl.Root.AddItem(string.Empty, this.checkEditRandomStart).TextVisible = false;
            this.checkEditRandomEnd.Properties.Caption = "Apply random transition at end";
            this.checkEditRandomEnd.EditValueChanged += new EventHandler(this.OnValueChanged);
            this.layoutControl.Root.AddItem(string.Empty, this.checkEditRandomEnd).TextVisible = false;
            this.simpleButtonEditSelection.Text = "Edit Selection";
            this.simpleButtonEditSelection.Click += new EventHandler(this.simpleButtonEditSelection_Click);
            this.layoutControl.Root.AddItem(string.Empty, this.simpleButtonEditSelection).TextVisible = false;
            this.Controls.Add(this.layoutControl);
            this.Name = "UserControl_VideoTrackItem";
            this.Size = new System.Drawing.Size(300, 320);
            this.layoutControl.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
