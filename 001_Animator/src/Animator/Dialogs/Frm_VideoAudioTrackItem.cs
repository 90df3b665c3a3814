/*
 * Lets the user pick a media file, turns some video formats into an .avi through an external
 * ffmpeg process, previews a thumbnail and, on OK, adds a timeline item through the editor's
 * current action. EnterDialog calls Navigate before the form is shown, so the file picker comes
 * first, and cancelling it or a failed conversion ends the call without showing the dialog.
 * Navigate fills the duration, the frame-index range and the thumbnail from a FrameGrabber.
 * Changing the frame index reopens the file to grab that frame, and the custom-thumbnail button
 * loads any image file instead. The Mute box chooses between a video-only item and a combined
 * video-and-audio item.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using VideoTimeline;
using VideoTimeline.Engine;
using Lorbefen.MediaGis.Core;
using VideoTimeline.MediaDraw;
using VideoTimeline.TracksCore;
using VideoTimeline.TrackItems;
using VideoTimeline.CommanderCore;
using System.Drawing;
using System.IO;
using Licensing;

namespace Animator.Dialogs
{
    public partial class Frm_VideoAudioTrackItem : DevExpress.XtraEditors.XtraForm
    {
        public Frm_VideoAudioTrackItem()
        {
            this.InitializeComponent();
        }

        public void EnterDialog()
        {
            Track activeTrack = null;
            if (!this.Navigate())
            {
                return;
            }
            TrackControl trackControl = Program.MainWindow.TracksEditorControl.TrackControl;

            // The left edge of the visible window becomes the default start, read as milliseconds,
            // the same unit used to build beginTime below.
            _spinEditTimeBegin.Value = (decimal)trackControl.Grapher.CurrentParams.VisualWindow.Xmin;

            _openFileDialog.InitialDirectory = TimelineGlobals.Preferences.MediaPath;

            DialogResult dialogResult = base.ShowDialog();

            // The path is checked again because the user can edit the text after Navigate filled
            // it in.
            if (dialogResult != DialogResult.OK
                || string.IsNullOrEmpty(_btnFilePath.Text)
                || !File.Exists(_btnFilePath.Text))
            {
                return;
            }

            RectReal visualWindow = trackControl.Grapher.CurrentParams.VisualWindow;

            // Only the first track that is opened, visible and whose background lies in the
            // visible window is accepted. If there is none, the dialog's input is dropped. The
            // track is not passed to the new item; it only decides whether one is added.
            foreach (Track track in trackControl.TracksSource.Tracks)
            {
                if (track.IsOpened)
                {
                    if (track.Visible)
                    {
                        BackgroundTrack back = trackControl.GetBackgroundTrack(track);

                        if (Globals.IsRectVisible(back.Bounds, visualWindow))
                        {
                            activeTrack = track;
                            break;
                        }
                    }
                }
            }
            if (activeTrack == null)
            {
                return;
            }

            FrameGrabber grabber = new FrameGrabber(_btnFilePath.Text);

            TimeSpan beginTime = TimeSpan.FromMilliseconds(Convert.ToDouble(_spinEditTimeBegin.Value));

            // MediaLength is multiplied by 1000, so it is in seconds. A length of 12.5 gives 12500
            // ms. A duration of 0 keeps the full length, and a duration of 5000 gives endTime =
            // beginTime + 5 s.
            double mediaLength = grabber.MediaLength * 1000;

            double durationMs = Convert.ToDouble(_spinEditDuration.Value);
            if (durationMs > 0)
            {
                mediaLength = Math.Min(mediaLength, durationMs);
            }

            TimeSpan endTime = beginTime + TimeSpan.FromMilliseconds(mediaLength);

            if (!_checkBoxMute.Checked)
            {
                VideoAudioTrackItem videoAudion = new VideoAudioTrackItem(_btnFilePath.Text, beginTime, endTime, 1);
                // The combined item is expected to hold the video at index 0 and the audio at
                // index 1.
                VideoTrackItem video = videoAudion.TrackItems[0] as VideoTrackItem;
                video.ZoomMode = ZoomMode.UniformToFill;
                video.Thumbnail = _pictureBoxThumbnail.Image;

                AudioTrackItem audio = videoAudion.TrackItems[1] as AudioTrackItem;
                // The 0 to 100 spin value becomes a 0 to 1 gain, so 75 gives 0.75.
                audio.Volume = (float)_spinEditVolume.Value / 100f;

                // The item is only added while the current commander action is a
                // TrackDefaultAction. Otherwise nothing is added, but the repaint below still
                // runs.
                TrackDefaultAction actionVideoAudio = Program.MainWindow.Editor.Commander.CurrentAction as TrackDefaultAction;
                if (actionVideoAudio != null)
                {
                    actionVideoAudio.StartAddingTrackItem(videoAudion);
                }
            }
            else
            {
                VideoTrackItem videoOnly = new VideoTrackItem(_btnFilePath.Text, beginTime, endTime, 1);
                videoOnly.ZoomMode = ZoomMode.UniformToFill;
                videoOnly.Thumbnail = _pictureBoxThumbnail.Image;

                TrackDefaultAction actionVideoOnly = Program.MainWindow.Editor.Commander.CurrentAction as TrackDefaultAction;
                if (actionVideoOnly != null)
                {
                    actionVideoOnly.StartAddingTrackItem(videoOnly);
                }
            }
            Program.MainWindow.TracksEditorControl.TrackControl.Repaint();
        }

        private void btnFilePath_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // Only the ellipsis button opens the picker; other button kinds are ignored.
            if (e.Button.Kind != DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis)
            {
                return;
            }

            this.Navigate();
        }

        /// <summary>
        /// Writes an .avi with the source's file name into the media folder, and -y overwrites an
        /// existing file there. On a non-zero exit code it shows ffmpeg's error output and returns
        /// an empty string, which Navigate treats as failure. The finally block restores the cursor
        /// on every path.
        /// </summary>
        private string ConvertVideo(string sourcePath)
        {
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                string destPath = Path.Combine(TimelineGlobals.Preferences.MediaPath,
                    Path.ChangeExtension(Path.GetFileName(sourcePath), "avi"));

                // These ffmpeg options force a 4:3 aspect, a 4000k bitrate capped at 10000k, and
                // 25 frames per second.
                string param = string.Format(" -y -i \"{0}\" -aspect 4:3 -b 4000k -maxrate 10000k -r 25 \"{1}\"",
                    sourcePath, destPath);

                string ffmpeg = CachePreferences.FFMPEG;

                ProcessStartInfo startInfo = new ProcessStartInfo(ffmpeg, param);
                startInfo.WorkingDirectory = Path.GetDirectoryName(ffmpeg);
                startInfo.UseShellExecute = false;
                startInfo.CreateNoWindow = true;
                startInfo.RedirectStandardOutput = true;
                startInfo.RedirectStandardError = true;

                System.Diagnostics.Process process = System.Diagnostics.Process.Start(startInfo);

                StreamReader reader = process.StandardError;
                // Standard error is read to the end before WaitForExit, so the child process
                // cannot stall on a full error pipe while the dialog waits for it.
                string output = reader.ReadToEnd();

                process.WaitForExit();
                int result = process.ExitCode;
                process.Close();

                reader.Close();
                if (result != 0)
                {
                    DialogResult dialogResult = XtraMessageBox.Show(output);
                    return string.Empty;
                }
                return destPath;
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        private bool Navigate()
        {
            _openFileDialog.InitialDirectory = TimelineGlobals.Preferences.MediaPath;
            _openFileDialog.FileName = _btnFilePath.Text;
            if (_openFileDialog.ShowDialog() != DialogResult.OK)
            {
                return false;
            }

            string sourcePath = _openFileDialog.FileName;
            string extension = Path.GetExtension(sourcePath).ToLower();
            // Only these extensions are converted; any other file is used as picked.
            if (string.Compare(extension, ".wmv", true) == 0
                || string.Compare(extension, ".mpg", true) == 0
                || string.Compare(extension, ".mpeg", true) == 0
                || string.Compare(extension, ".mvb", true) == 0
                || string.Compare(extension, ".mkv", true) == 0
                || string.Compare(extension, ".mp4", true) == 0
                || string.Compare(extension, ".flv", true) == 0)
            {
                sourcePath = ConvertVideo(sourcePath);
                if (string.IsNullOrEmpty(sourcePath))
                {
                    return false;
                }
            }
            // The path is stored before the file is opened, so it stays in the box even if opening
            // it fails below.
            _btnFilePath.Text = sourcePath;

            if (File.Exists(_btnFilePath.Text))
            {
                FrameGrabber grabber;
                try
                {
                    grabber = new FrameGrabber(sourcePath);
                }
                catch (Exception ex)
                {
                    DialogResult dialogResult = XtraMessageBox.Show(ex.Message);
                    return false;
                }

                // The duration defaults to the whole media length in milliseconds.
                _spinEditDuration.Value = Convert.ToDecimal(grabber.MediaLength * 1000);

                _spinThumbnailFrameIndex.Properties.MinValue = new decimal(0);
                // The frame range is 0 to FrameCount - 1 and starts at the middle frame: 101
                // frames give a maximum of 100 and index 50. With no frames both are 0, and the
                // thumbnail is taken at half the media length instead.
                _spinThumbnailFrameIndex.Properties.MaxValue = (decimal)Math.Max(0, grabber.FrameCount - 1);
                int index = grabber.FrameCount / 2;
                // Setting the value can raise _spinThumbnailFrameIndex_EditValueChanged, which
                // opens the file again and grabs the same frame.
                _spinThumbnailFrameIndex.Value = (decimal)index;
                if (grabber.FrameCount > 0)
                {
                    _pictureBoxThumbnail.Image = grabber.GetImage(index);
                }
                else
                {
                    _pictureBoxThumbnail.Image = grabber.GetImageAtTime(grabber.MediaLength / 2);
                }

                grabber = null;
            }
            return true;
        }

        private void _spinThumbnailFrameIndex_EditValueChanged(object sender, EventArgs e)
        {
            if (!File.Exists(_btnFilePath.Text))
            {
                return;
            }

            // A new FrameGrabber is opened for each change of the index. When the file reports no
            // frames, the current thumbnail is kept.
            FrameGrabber grabber = null;
            try
            {
                grabber = new FrameGrabber(_btnFilePath.Text);
            }
            catch (Exception ex)
            {
                DialogResult dialogResult = XtraMessageBox.Show(ex.Message);
                return;
            }

            int index = Convert.ToInt32(_spinThumbnailFrameIndex.Value);
            if (grabber.FrameCount > 0)
            {
                _pictureBoxThumbnail.Image = grabber.GetImage(index);
            }

            grabber = null;
        }

        private void _buttonPopupCustomThumbnail_Click(object sender, EventArgs e)
        {
            if (_openFileDialog2.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            // This image becomes the item's Thumbnail in EnterDialog. A later change of the frame
            // index replaces it with a grabbed frame.
            _pictureBoxThumbnail.Image = Image.FromFile(_openFileDialog2.FileName);
        }
    }
}
