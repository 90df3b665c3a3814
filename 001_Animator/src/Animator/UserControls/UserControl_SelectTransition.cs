using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using VideoTimeline.TrackItems;
using VideoTimeline.TracksCore;
using VideoTimeline.Transitions;

namespace Animator.UserControls
{
    /// <summary>
    /// Picks the transition effect and its length (in frames) at the start or the end of an image
    /// or video item. Edits are kept until UpdateTrackItem, or until CloseControl when they are
    /// still pending, so a dialog that is cancelled leaves the item unchanged.
    /// </summary>
    public class UserControl_SelectTransition : DevExpress.XtraEditors.XtraUserControl
    {
        #region Fields
        Track _track;           // track reference
        int _oid;               // track item oid
        double _fps;            // frames per second of the source
        bool _isStart;          // start (true) or end (false) transition
        bool _inUpdate = false; // inUpdate State
        bool _pending = false;  // edits not yet written to the item
        #endregion

        #region Designer fields
        private System.ComponentModel.IContainer components = null;
        private LayoutControl layoutControl;
        private ComboBoxEdit comboEffect;
        private SpinEdit spinFrames;
        #endregion

        #region Constructors

        /// <summary>
        /// Constructor.
        /// </summary>
        public UserControl_SelectTransition()
        {
            InitializeComponent();
        }

        #endregion

        #region Public & Internal Methods
        /// <summary>
        /// Shows the start or end transition of the item.
        /// </summary>
        /// <param name="trackItem">Image or video item; a video with audio is edited on its video part</param>
        /// <param name="track">Track of the item</param>
        /// <param name="oid">OID of the item in the track</param>
        /// <param name="fps">Frame rate the length is counted in</param>
        /// <param name="isStart">true for the start transition, false for the end one</param>
        public void EnterControl(BaseTrackItem trackItem, Track track, int oid, double fps, bool isStart)
        {
            _track = track;
            _oid = oid;
            _fps = fps > 0 ? fps : 25;
            _isStart = isStart;
            _pending = false;

            TransEffects effect;
            TimeSpan duration;
            bool supported = GetTransition(trackItem, out effect, out duration);
            // Items without transitions (GIF, text...) show the control disabled.
            this.Enabled = supported;

            _inUpdate = true;
            this.layoutControl.Root.Text = isStart ? "Transition at start" : "Transition at end";
            this.comboEffect.SelectedIndex = supported ? (int)effect : 0;
            this.spinFrames.Value = supported ? Convert.ToDecimal(Math.Round(duration.TotalSeconds * _fps)) : 0;
            _inUpdate = false;
        }

        /// <summary>
        /// Writes the chosen transition into the item.
        /// </summary>
        public void UpdateTrackItem()
        {
            _pending = false;
            if (_track == null)
                return;
            BaseTrackItem trackItem = _track.LoadTrackItem(_oid) as BaseTrackItem;
            if (trackItem == null)
                return;

            TransEffects effect = (TransEffects)Math.Max(0, this.comboEffect.SelectedIndex);
            TimeSpan duration = TimeSpan.FromSeconds(Convert.ToDouble(this.spinFrames.Value) / _fps);
            if (!SetTransition(trackItem, effect, duration))
                return;

            _track.UpdateTrackItem(_oid, trackItem);
            Licensing.Program.MainWindow.TracksEditorControl.TrackControl.Repaint();
            Licensing.Program.MainWindow.CurrentFrameContainer.CurrentFrameControl.Repaint();
        }

        /// <summary>
        /// Leaves the item: edits still pending are written, then the item is released.
        /// </summary>
        public void CloseControl()
        {
            if (_pending)
                UpdateTrackItem();
            _track = null;
        }
        #endregion

        #region Private Methods
        private static BaseTrackItem GetTransitionItem(BaseTrackItem trackItem)
        {
            VideoAudioTrackItem videoAudio = trackItem as VideoAudioTrackItem;
            if (videoAudio != null)
                return videoAudio.TrackItems.Count > 0 ? videoAudio.TrackItems[0] as BaseTrackItem : null;
            return trackItem;
        }

        private bool GetTransition(BaseTrackItem trackItem, out TransEffects effect, out TimeSpan duration)
        {
            effect = TransEffects.None;
            duration = TimeSpan.Zero;
            trackItem = GetTransitionItem(trackItem);
            ImageTrackItem image = trackItem as ImageTrackItem;
            VideoTrackItem video = trackItem as VideoTrackItem;
            if (image != null)
            {
                effect = _isStart ? image.TransitionStart : image.TransitionEnd;
                duration = _isStart ? image.TransitionDurationStart : image.TransitionDurationEnd;
                return true;
            }
            if (video != null)
            {
                effect = _isStart ? video.TransitionStart : video.TransitionEnd;
                duration = _isStart ? video.TransitionDurationStart : video.TransitionDurationEnd;
                return true;
            }
            return false;
        }

        private bool SetTransition(BaseTrackItem trackItem, TransEffects effect, TimeSpan duration)
        {
            trackItem = GetTransitionItem(trackItem);
            ImageTrackItem image = trackItem as ImageTrackItem;
            VideoTrackItem video = trackItem as VideoTrackItem;
            if (image != null)
            {
                if (_isStart) { image.TransitionStart = effect; image.TransitionDurationStart = duration; }
                else { image.TransitionEnd = effect; image.TransitionDurationEnd = duration; }
                return true;
            }
            if (video != null)
            {
                if (_isStart) { video.TransitionStart = effect; video.TransitionDurationStart = duration; }
                else { video.TransitionEnd = effect; video.TransitionDurationEnd = duration; }
                return true;
            }
            return false;
        }
        #endregion

        #region Event Handlers
        private void OnValueChanged(object sender, EventArgs e)
        {
            if (_inUpdate)
                return;
            _pending = true;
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
            this.comboEffect = new ComboBoxEdit();
            this.spinFrames = new SpinEdit();
            this.layoutControl.SuspendLayout();
            this.SuspendLayout();
            this.layoutControl.Dock = DockStyle.Fill;
            this.layoutControl.Root = new LayoutControlGroup();
            this.layoutControl.Root.GroupBordersVisible = true;
            this.comboEffect.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboEffect.Properties.Items.AddRange(Enum.GetNames(typeof(TransEffects)));
            this.comboEffect.EditValueChanged += new EventHandler(this.OnValueChanged);
            this.spinFrames.Properties.IsFloatValue = false;
            this.spinFrames.Properties.MinValue = 0;
            this.spinFrames.Properties.MaxValue = 1000;
            this.spinFrames.EditValueChanged += new EventHandler(this.OnValueChanged);
            this.layoutControl.Root.AddItem("Effect", this.comboEffect);
            this.layoutControl.Root.AddItem("Frames", this.spinFrames);
            this.Controls.Add(this.layoutControl);
            this.Name = "UserControl_SelectTransition";
            this.Size = new System.Drawing.Size(300, 110);
            this.layoutControl.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
