using System;
using System.Windows.Forms;
using VideoTimeline;
using VideoTimeline.CommanderCore;
using VideoTimeline.TracksCore;

namespace Animator
{
    /// <summary>
    /// The timeline of the main window: the time ruler above the track control, the track
    /// commander that turns mouse and keys into track actions, and the in-memory storage that
    /// opens and saves the project of the control's tracks source.
    /// </summary>
    public class UserControl_TracksEditor : DevExpress.XtraEditors.XtraUserControl
    {
        #region Fields
        private System.ComponentModel.IContainer components = null;
        private TimelineRuler timelineRuler;
        private TrackControl trackControl;
        private TrackCommander trackCommander;
        #endregion

        #region Constructors

        /// <summary>
        /// Constructor.
        /// </summary>
        public UserControl_TracksEditor()
        {
            InitializeComponent();
            // The storage registers itself as the source's storage, so Open and Save of the
            // tracks source go through it.
            new MemSourceStorage(trackControl.TracksSource);
        }

        #endregion

        #region Public & Internal Properties

        public TrackControl TrackControl
        {
            get { return trackControl; }
        }

        public TimelineRuler TimelineRuler
        {
            get { return timelineRuler; }
        }

        public TrackCommander Commander
        {
            get { return trackCommander; }
        }

        /// <summary>
        /// The storage the tracks source opens and saves the project through.
        /// </summary>
        public BaseSourceStorage Storage
        {
            get { return trackControl.TracksSource.Storage; }
        }

        #endregion

        #region Public & Internal Methods

        /// <summary>
        /// Appends an empty track with the given name and shows it.
        /// </summary>
        public Track AddTrack(string name)
        {
            Track track = trackControl.TracksSource.AddTrack(name);
            trackControl.Repaint();
            return track;
        }

        /// <summary>
        /// Ends editing when the window closes: running actions stop and the tracks are dropped.
        /// </summary>
        public void Finish()
        {
            trackCommander.Clear();
            trackControl.TracksSource.Close();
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
            this.components = new System.ComponentModel.Container();
            this.trackControl = new TrackControl();
            this.timelineRuler = new TimelineRuler();
            this.trackCommander = new TrackCommander(this.components);
            this.SuspendLayout();
            // 
            // trackControl
            // 
            this.trackControl.Dock = DockStyle.Fill;
            this.trackControl.Location = new System.Drawing.Point(0, 30);
            this.trackControl.Name = "trackControl";
            this.trackControl.Size = new System.Drawing.Size(976, 121);
            this.trackControl.TabIndex = 0;
            // 
            // timelineRuler
            // 
            this.timelineRuler.AutoDrag = true;
            this.timelineRuler.CurrentFrame = 0;
            this.timelineRuler.Dock = DockStyle.Top;
            this.timelineRuler.Font = new System.Drawing.Font("Tahoma", 7F);
            this.timelineRuler.Location = new System.Drawing.Point(0, 0);
            this.timelineRuler.Name = "timelineRuler";
            this.timelineRuler.RulerDivisions = 10;
            this.timelineRuler.SelectionAreaHeight = 10;
            this.timelineRuler.ShowToolTip = true;
            this.timelineRuler.Size = new System.Drawing.Size(976, 30);
            this.timelineRuler.TabIndex = 1;
            this.timelineRuler.ToolTipInterval = 5000;
            this.timelineRuler.TrackControl = this.trackControl;
            // 
            // trackCommander
            // 
            this.trackCommander.FollowTrackItemEnter = false;
            this.trackCommander.FollowTrackItemLeave = false;
            this.trackCommander.PartialSelect = false;
            this.trackCommander.TrackControl = this.trackControl;
            this.trackCommander.UseFullViewCursor = true;
            this.trackCommander.UseOrto = false;
            // 
            // UserControl_TracksEditor
            // 
            this.Controls.Add(this.trackControl);
            this.Controls.Add(this.timelineRuler);
            this.Name = "UserControl_TracksEditor";
            this.Size = new System.Drawing.Size(976, 151);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
