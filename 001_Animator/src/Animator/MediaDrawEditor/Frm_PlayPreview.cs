/*
 * Turns the timeline's frame rate into a frame range and a tick interval, then a timer walks that
 * range, fetching each frame image from the timeline source and wrapping back to the start after
 * the last frame. EnterDialog must run before any tick, because it sets the source, range and
 * interval the tick handler reads. The form owns the shown image, disposing it when it is replaced
 * and when the form closes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using VideoTimeline;
using VideoTimeline.MediaDraw.Shapes;
using VideoTimeline.TrackItems;

namespace Animator.MediaDrawEditor
{
    /// <summary>
    /// Plays the frames of the edited animation in a loop, at the frame rate of the timeline.
    /// The frames come from the timeline source, so what was saved into the track is what plays.
    /// </summary>
    public class Frm_PlayPreview : DevExpress.XtraEditors.XtraForm
    {
        private PictureBox pictureFrame;
        private Timer timerFrames;
        private System.ComponentModel.IContainer components = null;

        private TracksSource source;
        private int firstFrame;
        private int lastFrame;
        private int currentFrame;

        public Frm_PlayPreview()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Plays the span of item, or for a nested animation (no item) the shape's duration from
        /// the ruler's current frame.
        /// </summary>
        public DialogResult EnterDialog(AnimatorTrackItem item, MediaAnimatorShape shape, TimelineRuler ruler, TracksSource source)
        {
            this.source = source;
            // A rate of zero or less falls back to 25 fps, so the frame math and the timer
            // interval below never divide by zero.
            double rate = source.FrameRate > 0 ? source.FrameRate : 25;
            if (item != null)
            {
                // Start and end are truncated to whole frames: a 2 s start with a 3 s duration at
                // 25 fps plays frames 50 to 125.
                firstFrame = (int)(item.TrackStart.TotalSeconds * rate);
                lastFrame = (int)((item.TrackStart + item.Duration).TotalSeconds * rate);
            }
            else
            {
                firstFrame = ruler.CurrentFrame;
                // The shape's Duration is read as milliseconds: 2000 at 25 fps adds 50 frames
                // after the ruler's frame.
                lastFrame = firstFrame + (int)(shape.Duration / 1000.0 * rate);
            }
            // The end is clamped only when the source reports a frame count.
            if (source.TotalFrames > 0)
                lastFrame = Math.Min(lastFrame, source.TotalFrames - 1);
            currentFrame = firstFrame;
            ClientSize = new Size(Math.Max(160, source.Width / 2), Math.Max(90, source.Height / 2));
            // One tick per frame: 1000 / 25 gives 40 ms, and the interval is never below 1 ms.
            timerFrames.Interval = Math.Max(1, (int)(1000 / rate));
            timerFrames.Start();
            return ShowDialog();
        }

        private void OnFrameTick(object sender, EventArgs e)
        {
            // The previous image is disposed only after the new one is set, so the box never holds
            // a disposed image.
            Image old = pictureFrame.Image;
            pictureFrame.Image = source.GetImageFromFrame(currentFrame, true);
            if (old != null)
                old.Dispose();
            // lastFrame is shown too before the loop returns to firstFrame.
            currentFrame = currentFrame >= lastFrame ? firstFrame : currentFrame + 1;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The timer stops first, so no tick can set an image after this one is disposed.
                timerFrames.Stop();
                if (pictureFrame.Image != null)
                    pictureFrame.Image.Dispose();
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.pictureFrame = new System.Windows.Forms.PictureBox();
            this.timerFrames = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.pictureFrame)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureFrame
            // 
            this.pictureFrame.BackColor = System.Drawing.Color.Black;
            this.pictureFrame.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureFrame.Name = "pictureFrame";
            this.pictureFrame.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureFrame.TabStop = false;
            // 
            // timerFrames
            // 
            this.timerFrames.Tick += new System.EventHandler(this.OnFrameTick);
            // 
            // Frm_PlayPreview
            // 
            this.ClientSize = new System.Drawing.Size(480, 270);
            this.Controls.Add(this.pictureFrame);
            this.Name = "Frm_PlayPreview";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Frm_PlayPreview";
            ((System.ComponentModel.ISupportInitialize)(this.pictureFrame)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
