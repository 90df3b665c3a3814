using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using AviFile;
using DevExpress.XtraEditors;
using Licensing;
using VideoTimeline;
using VideoTimeline.Engine;

namespace Animator.Dialogs
{
    /// <summary>
    /// Renders the frames of the main window's tracks one after the other: as a preview shown at
    /// the frame rate, or into an AVI file in the videos folder.
    /// </summary>
    public partial class Frm_CreateVideo : DevExpress.XtraEditors.XtraForm
    {
        TracksSource _TracksSource;
        bool _Preview;
        bool _Running;
        bool _Cancel;
        int _Frame;

        public Frm_CreateVideo()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// The file the video is written to.
        /// </summary>
        public string FileName
        {
            get { return _btnFilePath.Text; }
            set { _btnFilePath.Text = value; }
        }

        /// <summary>
        /// Opens the dialog on the main window's tracks; preview plays the frames without writing
        /// a file.
        /// </summary>
        public DialogResult EnterDialog(bool preview)
        {
            _TracksSource = Program.MainWindow.TracksEditor.TrackControl.TracksSource;
            _Preview = preview;
            this.Text = StringResources.GetString(preview ? 80466 : 80747);
            _layoutItemFilePath.Visibility = preview ? DevExpress.XtraLayout.Utils.LayoutVisibility.Never : DevExpress.XtraLayout.Utils.LayoutVisibility.Always;

            // The video is named after the project and goes to the videos folder; an unsaved
            // project asks for the name when the writing starts.
            if (!string.IsNullOrEmpty(_TracksSource.FileName))
            {
                FileName = Path.Combine(TimelineGlobals.Preferences.VideosPath, Path.ChangeExtension(Path.GetFileName(_TracksSource.FileName), "avi"));
            }
            _progressBar.Maximum = Math.Max(1, _TracksSource.TotalFrames);
            _pictureBoxFrame.Image = _TracksSource.GetImageFromFrame(0, true);

            return ShowDialog();
        }

        /// <summary>
        /// Writes every frame of source into fileName; returns the number of frames written.
        /// Between frames progress is called with the frame just written, and the writing stops
        /// when it returns false.
        /// </summary>
        public static int CreateVideo(TracksSource source, string fileName, Func<int, Image, bool> progress)
        {
            int totalFrames = source.TotalFrames;
            if (totalFrames <= 0)
            {
                return 0;
            }
            AviManager aviManager = new AviManager(fileName);
            VideoStream videoStream = null;
            TimelineGlobals.PlayingSequentially = true;
            try
            {
                for (int frame = 0; frame < totalFrames; frame++)
                {
                    using (Bitmap bitmap = (Bitmap)source.GetImageFromFrame(frame, true))
                    {
                        if (videoStream == null)
                        {
                            videoStream = aviManager.AddVideoStream(source.FrameRate, bitmap);
                        }
                        else
                        {
                            videoStream.AddFrame(bitmap);
                        }
                        if (progress != null && !progress(frame, bitmap))
                        {
                            break;
                        }
                    }
                }
            }
            finally
            {
                aviManager.Close();
                EndSequentialPlay();
            }
            return videoStream.CountFrames;
        }

        /// <summary>
        /// Drops what the sequential play cached: frame grabbers and particle states.
        /// </summary>
        static void EndSequentialPlay()
        {
            TimelineGlobals.PlayingSequentially = false;
            TimelineGlobals.CachedFrameGrabbers.Clear();
            TimelineGlobals.CachedParticleEvents.Clear();
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            if (_Running)
            {
                return;
            }
            if (_Preview)
            {
                _Frame = 0;
                _Running = true;
                TimelineGlobals.PlayingSequentially = true;
                _timerPreview.Interval = Math.Max(1, (int)(1000 / _TracksSource.FrameRate));
                _timerPreview.Start();
                return;
            }
            if (string.IsNullOrEmpty(FileName) && !this.Navigate())
            {
                return;
            }
            Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(FileName)));
            _Running = true;
            _Cancel = false;
            _btnOk.Enabled = false;
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                CreateVideo(_TracksSource, FileName, (frame, bitmap) =>
                    {
                        ShowFrame(frame, bitmap);
                        Application.DoEvents();
                        return !_Cancel;
                    });
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.Message);
                return;
            }
            finally
            {
                _Running = false;
                _btnOk.Enabled = true;
                Cursor.Current = Cursors.Default;
            }
            if (!_Cancel)
            {
                this.DialogResult = DialogResult.OK;
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            if (_Running)
            {
                _Cancel = true;
                StopPreview();
                return;
            }
            this.DialogResult = DialogResult.Cancel;
        }

        private void timerPreview_Tick(object sender, EventArgs e)
        {
            if (_Frame >= _TracksSource.TotalFrames)
            {
                StopPreview();
                return;
            }
            using (Image image = _TracksSource.GetImageFromFrame(_Frame, true))
            {
                ShowFrame(_Frame, image);
            }
            _Frame++;
        }

        private void StopPreview()
        {
            if (!_Preview)
            {
                return;
            }
            _timerPreview.Stop();
            _Running = false;
            EndSequentialPlay();
        }

        /// <summary>
        /// Shows a copy of the frame and moves the progress bar to it.
        /// </summary>
        private void ShowFrame(int frame, Image image)
        {
            Image old = _pictureBoxFrame.Image;
            _pictureBoxFrame.Image = new Bitmap(image);
            if (old != null)
            {
                old.Dispose();
            }
            _progressBar.Value = Math.Min(_progressBar.Maximum, frame + 1);
        }

        private void btnFilePath_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            this.Navigate();
        }

        private bool Navigate()
        {
            _saveFileDialog.InitialDirectory = TimelineGlobals.Preferences.VideosPath;
            _saveFileDialog.FileName = Path.GetFileName(FileName);
            if (_saveFileDialog.ShowDialog() != DialogResult.OK)
            {
                return false;
            }
            FileName = _saveFileDialog.FileName;
            return true;
        }

        private void Frm_CreateVideo_FormClosing(object sender, FormClosingEventArgs e)
        {
            // A video being written is stopped first; the dialog closes once the file is complete.
            if (_Running && !_Preview)
            {
                _Cancel = true;
                e.Cancel = true;
                return;
            }
            StopPreview();
        }
    }
}
