/*
 * Shows one subtitles track item, found by its track and oid, in editors for start, duration,
 * repeat and subtitle selection, and writes every change straight back to the track. UpdateControl
 * must run first, because it binds the track and oid and fills the editors while _inUpdate is set.
 * Each editor's EditValueChanged goes to OnValueChanged. That handler calls UpdateTrackItem, which
 * reloads the item, copies all editor values into it, stores it and repaints the track view and
 * the current frame. The subtitles text goes through a separate dialog, and the same write-back
 * path runs after it.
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
    /// Side panel page of a subtitles track item; every edit is written back to the track at once.
    /// </summary>
    public class UserControl_SubtitlesTrackItem : DevExpress.XtraEditors.XtraUserControl
    {
        #region Fields
        /// <summary>
        /// Null until UpdateControl runs; while it is null, OnValueChanged and the subtitles button
        /// do nothing.
        /// </summary>
        Track _track;           // track reference
        int _oid;               // track item oid
        /// <summary>
        /// True only while UpdateControl fills the editors, so the change events it raises are not
        /// written back.
        /// </summary>
        bool _inUpdate = false; // inUpdate State
        #endregion

        #region Designer fields
        private System.ComponentModel.IContainer components = null;
        private LayoutControl layoutControl;
        private SpinEdit spinTrackStart;
        private SpinEdit spinDuration;
        private CheckEdit checkEditRepeatable;
        private ComboBoxEdit comboSelection;
        private SimpleButton simpleButtonEditSubtitles;
        private SimpleButton simpleButtonEditSelection;
        #endregion

        #region Constructors

        /// <summary>
        /// Constructor.
        /// </summary>
        public UserControl_SubtitlesTrackItem()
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
            // If the oid no longer loads, or loads another item type, the editors keep their old
            // values, but _track and _oid are already rebound.
            SubtitlesTrackItem trackItem = track.LoadTrackItem(oid) as SubtitlesTrackItem;
            if (trackItem == null)
                return;

            // Setting the editors raises EditValueChanged; the flag keeps those writes out.
            _inUpdate = true;
            // The editors hold whole milliseconds, so a start of 2.5 s shows as 2500.
            this.spinTrackStart.Value = Convert.ToDecimal(trackItem.TrackStart.TotalMilliseconds);
            this.spinDuration.Value = Convert.ToDecimal(trackItem.Duration.TotalMilliseconds);
            this.checkEditRepeatable.Checked = trackItem.Repeatable;
            // The combo lists Enum.GetNames in value order, so the index matches the enum value
            // when the values run 0, 1, 2 and so on.
            this.comboSelection.SelectedIndex = (int)trackItem.SubtitleSelection;
            _inUpdate = false;
        }

        /// <summary>
        /// Update user control changes
        /// </summary>
        public void UpdateTrackItem()
        {
            // Relies on UpdateControl having set _track.
            SubtitlesTrackItem trackItem = _track.LoadTrackItem(_oid) as SubtitlesTrackItem;
            // The item is reloaded by oid on every change; one removed meanwhile is ignored.
            if (trackItem == null)
                return;
            trackItem.TrackStart = TimeSpan.FromMilliseconds(Convert.ToDouble(this.spinTrackStart.Value));
            trackItem.Duration = TimeSpan.FromMilliseconds(Convert.ToDouble(this.spinDuration.Value));
            trackItem.Repeatable = this.checkEditRepeatable.Checked;
            // An index of -1, with nothing selected, is stored as enum value 0.
            trackItem.SubtitleSelection = (SubtitleSelection)Math.Max(0, this.comboSelection.SelectedIndex);

            // update track item and invalidate views
            _track.UpdateTrackItem(_oid, trackItem);

            UserControl_TracksEditor tracksEditorControl = Licensing.Program.MainWindow.TracksEditorControl;
            tracksEditorControl.TrackControl.Repaint();
            // Only when the commander's default action is a TrackDefaultAction is its sizer
            // repositioned after the item changed.
            TrackDefaultAction trackDefaultAction = tracksEditorControl.Commander.DefaultAction as TrackDefaultAction;
            if (trackDefaultAction != null)
                trackDefaultAction.UpdateSizerPos();
            Licensing.Program.MainWindow.CurrentFrameContainer.CurrentFrameControl.Repaint();
            Licensing.Program.MainWindow.CreatePreviewShapeEditor();
        }
        #endregion

        #region Event Handlers
        /// <summary>
        /// The subtitles are edited in their own dialog and written back on OK.
        /// </summary>
        private void simpleButtonEditSubtitles_Click(object sender, EventArgs e)
        {
            SubtitlesTrackItem trackItem = _track == null ? null : _track.LoadTrackItem(_oid) as SubtitlesTrackItem;
            if (trackItem == null)
                return;
            using (Animator.Dialogs.Frm_EditSubtitles frmEditSubtitles = new Animator.Dialogs.Frm_EditSubtitles())
            {
                // The dialog is disposed on leaving the using block; any result other than OK
                // returns with nothing written.
                if (frmEditSubtitles.EnterDialog(trackItem.Subtitles) != DialogResult.OK)
                    return;
            }
            // The item holding the edited Subtitles is stored first, so the reload inside
            // UpdateTrackItem sees them before it copies the editor values in.
            _track.UpdateTrackItem(_oid, trackItem);
            UpdateTrackItem();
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

            // One change writes back every editor value, not only the value that changed.
            UpdateTrackItem();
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
            this.spinTrackStart = new SpinEdit();
            this.spinDuration = new SpinEdit();
            this.checkEditRepeatable = new CheckEdit();
            this.comboSelection = new ComboBoxEdit();
            this.simpleButtonEditSubtitles = new SimpleButton();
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
            this.comboSelection.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboSelection.Properties.Items.AddRange(Enum.GetNames(typeof(SubtitleSelection)));

            this.layoutControl.Root.AddItem("Track Start (ms)", this.spinTrackStart);
            this.spinTrackStart.EditValueChanged += new EventHandler(this.OnValueChanged);
            this.layoutControl.Root.AddItem("Duration (ms)", this.spinDuration);
            this.spinDuration.EditValueChanged += new EventHandler(this.OnValueChanged);
            this.checkEditRepeatable.Properties.Caption = "Repeat";
            this.checkEditRepeatable.EditValueChanged += new EventHandler(this.OnValueChanged);
            this.layoutControl.Root.AddItem(string.Empty, this.checkEditRepeatable).TextVisible = false;
            this.layoutControl.Root.AddItem("Subtitle Selection", this.comboSelection);
            this.comboSelection.EditValueChanged += new EventHandler(this.OnValueChanged);
            this.simpleButtonEditSubtitles.Text = "Edit Subtitles";
            this.simpleButtonEditSubtitles.Click += new EventHandler(this.simpleButtonEditSubtitles_Click);
            this.layoutControl.Root.AddItem(string.Empty, this.simpleButtonEditSubtitles).TextVisible = false;
            this.simpleButtonEditSelection.Text = "Edit Selection";
            this.simpleButtonEditSelection.Click += new EventHandler(this.simpleButtonEditSelection_Click);
            this.layoutControl.Root.AddItem(string.Empty, this.simpleButtonEditSelection).TextVisible = false;
            this.Controls.Add(this.layoutControl);
            this.Name = "UserControl_SubtitlesTrackItem";
            this.Size = new System.Drawing.Size(300, 320);
            this.layoutControl.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
