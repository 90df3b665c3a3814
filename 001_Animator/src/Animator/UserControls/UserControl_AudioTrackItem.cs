/*
 * Edits one audio track item, reading it by oid from a track: its file, start, duration, repeat
 * flag, volume and fade percentages. UpdateControl binds the page to the track and oid and fills
 * the editors while _inUpdate is set. It also points the file dialog at the media path preference.
 * After that, each editor change passes through OnValueChanged to UpdateTrackItem. That method
 * reloads the item, writes every field back and stores it in the track. It then refreshes the
 * track control, the sizer of the default action, the current frame and the preview shape editor
 * of the main window. Volume and fades are stored as fractions but edited as whole percents.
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
    /// Side panel page of an audio track item; every edit is written back to the track at once.
    /// </summary>
    public class UserControl_AudioTrackItem : DevExpress.XtraEditors.XtraUserControl
    {
        #region Fields
        /// <summary>
        /// Set by UpdateControl; _track stays null until then, and OnValueChanged checks it before
        /// writing.
        /// </summary>
        Track _track;           // track reference
        int _oid;               // track item oid
        /// <summary>
        /// True only while UpdateControl writes into the editors.
        /// </summary>
        bool _inUpdate = false; // inUpdate State
        #endregion

        #region Designer fields
        private System.ComponentModel.IContainer components = null;
        private LayoutControl layoutControl;
        private ButtonEdit editFile;
        private SpinEdit spinTrackStart;
        private SpinEdit spinDuration;
        private CheckEdit checkEditRepeatable;
        private SpinEdit spinVolume;
        private SpinEdit spinFadeIn;
        private SpinEdit spinFadeOut;
        /// <summary>
        /// Picker for the audio file; each UpdateControl sets its initial folder from the media
        /// path preference.
        /// </summary>
        private OpenFileDialog openFileDialog_Audio;
        #endregion

        #region Constructors

        /// <summary>
        /// Constructor.
        /// </summary>
        public UserControl_AudioTrackItem()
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
            // Track and oid are stored before the type check, so they stay bound even when the oid
            // is not an audio item; later edits then reload nothing and write nothing.
            _track = track;
            _oid = oid;
            AudioTrackItem trackItem = track.LoadTrackItem(oid) as AudioTrackItem;
            if (trackItem == null)
                return;

            // Setting the editors raises EditValueChanged; the flag keeps those writes out.
            _inUpdate = true;
            this.openFileDialog_Audio.InitialDirectory = VideoTimeline.Engine.TimelineGlobals.Preferences.MediaPath;
            this.editFile.Text = trackItem.FileName;
            this.spinTrackStart.Value = Convert.ToDecimal(trackItem.TrackStart.TotalMilliseconds);
            this.spinDuration.Value = Convert.ToDecimal(trackItem.Duration.TotalMilliseconds);
            this.checkEditRepeatable.Checked = trackItem.Repeatable;
            // Volume and fades are kept as 0..1 and shown as percent.
            this.spinVolume.Value = Convert.ToDecimal(Math.Round(trackItem.Volume * 100));
            // Rounding to whole percents: a stored fade of 0.333 shows as 33.
            this.spinFadeIn.Value = Convert.ToDecimal(Math.Round(trackItem.FadeInPercent * 100));
            this.spinFadeOut.Value = Convert.ToDecimal(Math.Round(trackItem.FadeOutPercent * 100));
            _inUpdate = false;
        }

        /// <summary>
        /// Update user control changes
        /// </summary>
        public void UpdateTrackItem()
        {
            // Because all fields are rewritten below, a change to any one editor also stores the
            // rounded percents shown in the others.
            AudioTrackItem trackItem = _track.LoadTrackItem(_oid) as AudioTrackItem;
            // The item is reloaded by oid on every change; one removed meanwhile is ignored.
            if (trackItem == null)
                return;
            trackItem.FileName = this.editFile.Text;
            trackItem.TrackStart = TimeSpan.FromMilliseconds(Convert.ToDouble(this.spinTrackStart.Value));
            trackItem.Duration = TimeSpan.FromMilliseconds(Convert.ToDouble(this.spinDuration.Value));
            trackItem.Repeatable = this.checkEditRepeatable.Checked;
            // Percent back to fraction: 75 becomes 0.75, and a volume once stored as 0.333 and
            // shown as 33 is saved as 0.33.
            trackItem.Volume = Convert.ToDouble(this.spinVolume.Value) / 100;
            trackItem.FadeInPercent = Convert.ToDouble(this.spinFadeIn.Value) / 100;
            trackItem.FadeOutPercent = Convert.ToDouble(this.spinFadeOut.Value) / 100;

            // update track item and invalidate views
            _track.UpdateTrackItem(_oid, trackItem);

            UserControl_TracksEditor tracksEditorControl = Licensing.Program.MainWindow.TracksEditorControl;
            tracksEditorControl.TrackControl.Repaint();
            TrackDefaultAction trackDefaultAction = tracksEditorControl.Commander.DefaultAction as TrackDefaultAction;
            if (trackDefaultAction != null)
                trackDefaultAction.UpdateSizerPos();
            Licensing.Program.MainWindow.CurrentFrameContainer.CurrentFrameControl.Repaint();
            Licensing.Program.MainWindow.CreatePreviewShapeEditor();
        }
        #endregion

        #region Event Handlers
        /// <summary>
        /// Audio file selection
        /// </summary>
        private void EditFile_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // Opens on the current path. Cancel leaves the text as it is. OK sets the text, and
            // its EditValueChanged then writes the item through OnValueChanged.
            openFileDialog_Audio.FileName = editFile.Text;
            if (openFileDialog_Audio.ShowDialog() != DialogResult.OK)
                return;
            editFile.Text = openFileDialog_Audio.FileName;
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
            // Skips writes caused by UpdateControl filling the editors.
            if (_inUpdate || _track == null)
                return;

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
        /// Volume and fade spins are whole numbers from 0 to 100. Duration starts at 100 ms and
        /// both times reach at most 3600000 ms, one hour. The dialog offers wave and MP3 files, and
        /// every editor's EditValueChanged goes to OnValueChanged.
        /// </summary>
        private void InitializeComponent()
        {
            this.layoutControl = new LayoutControl();
            this.editFile = new ButtonEdit();
            this.spinTrackStart = new SpinEdit();
            this.spinDuration = new SpinEdit();
            this.checkEditRepeatable = new CheckEdit();
            this.spinVolume = new SpinEdit();
            this.spinFadeIn = new SpinEdit();
            this.spinFadeOut = new SpinEdit();
            this.openFileDialog_Audio = new OpenFileDialog();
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
            this.editFile.Properties.Buttons.Add(new DevExpress.XtraEditors.Controls.EditorButton());
            this.editFile.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.EditFile_ButtonClick);
            this.openFileDialog_Audio.Filter = "Wave (*.wav)|*.wav|MP3 (*.mp3)|*.mp3";
            foreach (SpinEdit spin in new SpinEdit[] { this.spinVolume, this.spinFadeIn, this.spinFadeOut })
            {
                spin.Properties.IsFloatValue = false;
                spin.Properties.MinValue = 0;
                spin.Properties.MaxValue = 100;
            }

            this.layoutControl.Root.AddItem("Audio File", this.editFile);
            this.editFile.EditValueChanged += new EventHandler(this.OnValueChanged);
            this.layoutControl.Root.AddItem("Track Start (ms)", this.spinTrackStart);
            this.spinTrackStart.EditValueChanged += new EventHandler(this.OnValueChanged);
            this.layoutControl.Root.AddItem("Duration (ms)", this.spinDuration);
            this.spinDuration.EditValueChanged += new EventHandler(this.OnValueChanged);
            this.checkEditRepeatable.Properties.Caption = "Repeat";
            this.checkEditRepeatable.EditValueChanged += new EventHandler(this.OnValueChanged);
            this.layoutControl.Root.AddItem(string.Empty, this.checkEditRepeatable).TextVisible = false;
            this.layoutControl.Root.AddItem("Volume (%)", this.spinVolume);
            this.spinVolume.EditValueChanged += new EventHandler(this.OnValueChanged);
            this.layoutControl.Root.AddItem("Fade In (%)", this.spinFadeIn);
            this.spinFadeIn.EditValueChanged += new EventHandler(this.OnValueChanged);
            this.layoutControl.Root.AddItem("Fade Out (%)", this.spinFadeOut);
            this.spinFadeOut.EditValueChanged += new EventHandler(this.OnValueChanged);
            this.Controls.Add(this.layoutControl);
            this.Name = "UserControl_AudioTrackItem";
            this.Size = new System.Drawing.Size(300, 320);
            this.layoutControl.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
