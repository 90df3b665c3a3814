using System;
using System.Windows.Forms;
using Lorbefen.MediaGis.Core;
using Lorbefen.MediaGis.WinForms;
using Animator.MediaDrawEditor;
using VideoTimeline.MemCad;

namespace Animator
{
    /// <summary>
    /// The current frame preview of the main window: a drawing control that shows the frame of
    /// the timeline ruler, its commander, and one in-memory layer that holds the shape of the
    /// selected track item while it is edited on the frame.
    /// </summary>
    public class UserControl_CurrentFrameContainer : DevExpress.XtraEditors.XtraUserControl
    {
        #region Fields
        private System.ComponentModel.IContainer components = null;
        private DrawEditorControl currentFrameControl;
        private Commander commander;
        private MemoryCad cadPreview;   // data source of the preview
        private Layer currentFrameLayer; // layer of the edited shape
        #endregion

        #region Constructors

        /// <summary>
        /// Constructor.
        /// </summary>
        public UserControl_CurrentFrameContainer()
        {
            InitializeComponent();

            cadPreview = new MemoryCad();
            cadPreview.New();
            cadPreview.CoordSystem = CoordSystem.Planar;
            cadPreview.Bounds = RectReal.Invalid;
            cadPreview.AerialViewLayerName = string.Empty;
            currentFrameLayer = cadPreview.Layers[cadPreview.AddLayer("Static", null)];
            cadPreview.CurrentLayerName = "Static";
            currentFrameControl.DataSource = cadPreview;

            // The control is registered only once it has its data source, so the commander's
            // actions find a layer to work on.
            commander.MapControls.Add(currentFrameControl);
        }

        #endregion

        #region Public & Internal Properties

        public DrawEditorControl CurrentFrameControl
        {
            get { return currentFrameControl; }
        }

        public Commander Commander
        {
            get { return commander; }
        }

        public Layer CurrentFrameLayer
        {
            get { return currentFrameLayer; }
        }

        #endregion

        #region Public & Internal Methods

        /// <summary>
        /// Fits the whole frame of the tracks source into the control after a size or source
        /// change.
        /// </summary>
        public void CurrentFrameControlSizeChanged()
        {
            if (currentFrameControl.TimelineRuler == null || currentFrameControl.ClientSize.Width <= 0 || currentFrameControl.ClientSize.Height <= 0)
                return;
            VideoTimeline.TracksSource source = currentFrameControl.TimelineRuler.TrackControl.TracksSource;
            RectReal displayRect = new RectReal(0, 0, source.Width, source.Height);
            currentFrameControl.Grapher.SetViewPort(currentFrameControl.ClientSize);
            currentFrameControl.Grapher.SetWindow(displayRect);
            currentFrameControl.ZoomWindow(displayRect);
        }

        #endregion

        #region Event Handlers

        private void currentFrameControl_SizeChanged(object sender, EventArgs e)
        {
            CurrentFrameControlSizeChanged();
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
            this.currentFrameControl = new DrawEditorControl();
            this.commander = new Commander(this.components);
            this.SuspendLayout();
            // 
            // currentFrameControl
            // 
            this.currentFrameControl.Dock = DockStyle.Fill;
            this.currentFrameControl.EditingMode = EditingMode.Drawing;
            this.currentFrameControl.Location = new System.Drawing.Point(0, 0);
            this.currentFrameControl.Name = "currentFrameControl";
            this.currentFrameControl.Size = new System.Drawing.Size(521, 223);
            this.currentFrameControl.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            this.currentFrameControl.TabIndex = 0;
            this.currentFrameControl.SizeChanged += new EventHandler(this.currentFrameControl_SizeChanged);
            // 
            // UserControl_CurrentFrameContainer
            // 
            this.Controls.Add(this.currentFrameControl);
            this.Name = "UserControl_CurrentFrameContainer";
            this.Size = new System.Drawing.Size(521, 223);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
