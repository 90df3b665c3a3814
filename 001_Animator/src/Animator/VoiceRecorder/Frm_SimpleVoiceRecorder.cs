/*
 * Records a wave file by pulling data on a 100 ms timer. StartRecording opens the input, if one is
 * named, and a writer that uses its format, then resets the byte count and starts the stopwatch
 * and timer. Each tick's Capture works out how many bytes the elapsed time calls for and writes
 * only the missing part, so the file's length follows wall-clock time whether input data exists or
 * not. StopRecording takes a last capture and closes both files. A non-null writer is what
 * IsRecording means.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraLayout;
using Licensing;
using NAudio.Wave;
using VideoTimeline.Engine;

namespace Animator.VoiceRecorder
{
    /// <summary>
    /// Records a voice clip into a wave file of the media folder. The record button starts and
    /// stops; OK keeps the clip, Cancel deletes it.
    /// There is no microphone device here: the input is the wave file named by the environment
    /// variable ANIMATOR_MICROPHONE, played in a loop in real time, or silence (44.1 kHz, 16-bit,
    /// mono) when it is not set.
    /// </summary>
    public class Frm_SimpleVoiceRecorder : XtraForm
    {
        public const string MICROPHONE_VARIABLE = "ANIMATOR_MICROPHONE";

        private System.ComponentModel.IContainer components = null;
        private LayoutControl layoutControl;
        private ButtonEdit edtPath;
        private SimpleButton btnRecord;
        private LabelControl lblTime;
        private SimpleButton btnOk;
        private SimpleButton btnCancel;
        private SaveFileDialog saveFileDialog;
        private Timer timerRecord;

        /// <summary>
        /// Null when no input is named; Capture then writes its zero-filled buffer, which is
        /// silence.
        /// </summary>
        private WaveFileReader input;
        private WaveFileWriter writer;
        private Stopwatch watch = new Stopwatch();
        /// <summary>
        /// Bytes written since StartRecording; it is kept after stopping, so Cancel can tell that a
        /// clip was made.
        /// </summary>
        private long bytesWritten;

        public Frm_SimpleVoiceRecorder()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            // Stopping here closes the writer and the input even when the form is closed without
            // OK or Cancel.
            if (disposing)
            {
                StopRecording();
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.layoutControl = new LayoutControl();
            this.edtPath = new ButtonEdit();
            this.btnRecord = new SimpleButton();
            this.lblTime = new LabelControl();
            this.btnOk = new SimpleButton();
            this.btnCancel = new SimpleButton();
            this.saveFileDialog = new SaveFileDialog();
            this.timerRecord = new Timer(this.components);
            this.layoutControl.SuspendLayout();
            this.SuspendLayout();
            this.layoutControl.Dock = DockStyle.Fill;
            this.layoutControl.Root = new LayoutControlGroup();
            this.layoutControl.Root.GroupBordersVisible = false;
            this.layoutControl.Root.TextVisible = false;
            this.edtPath.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton() });
            this.edtPath.ButtonClick += new ButtonPressedEventHandler(this.EdtPathButtonClick);
            this.btnRecord.Text = StringResources.GetString(83547);
            this.btnRecord.Click += new EventHandler(this.BtnRecordClick);
            this.lblTime.Text = TimeSpan.Zero.ToString(@"mm\:ss\.f");
            this.btnOk.Text = StringResources.GetString(6387);
            this.btnOk.Click += new EventHandler(this.BtnOkClick);
            this.btnCancel.Text = StringResources.GetString(6363);
            this.btnCancel.Click += new EventHandler(this.BtnCancelClick);
            this.layoutControl.Root.AddItem(StringResources.GetString(59631), this.edtPath);
            this.layoutControl.Root.AddItem(string.Empty, this.btnRecord).TextVisible = false;
            this.layoutControl.Root.AddItem(string.Empty, this.lblTime).TextVisible = false;
            this.layoutControl.Root.AddItem(string.Empty, this.btnOk).TextVisible = false;
            this.layoutControl.Root.AddItem(string.Empty, this.btnCancel).TextVisible = false;
            this.saveFileDialog.DefaultExt = "wav";
            this.timerRecord.Interval = 100;
            this.timerRecord.Tick += new EventHandler(this.TimerRecordTick);
            this.ClientSize = new System.Drawing.Size(360, 170);
            this.Controls.Add(this.layoutControl);
            this.FormBorderStyle = FormBorderStyle.SizableToolWindow;
            this.Name = "Frm_SimpleVoiceRecorder";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = StringResources.GetString(83547);
            this.layoutControl.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// The wave file recorded into.
        /// </summary>
        public string FileName
        {
            get { return edtPath.Text; }
            set { edtPath.Text = value; }
        }

        public bool IsRecording
        {
            get { return writer != null; }
        }

        /// <summary>
        /// Shows the recorder; the new clip's name is made from the time, in the media folder.
        /// </summary>
        public DialogResult ShowRecorderDialog()
        {
            // Replaces any earlier file name each time the dialog is shown.
            FileName = Path.Combine(TimelineGlobals.Preferences.MediaPath, DateTime.Now.ToString("yyyyMMdd_HHmmss") + ".wav");
            return ShowDialog();
        }

        /// <summary>
        /// Opens the input and the file recorded into.
        /// </summary>
        public void StartRecording()
        {
            string microphone = Environment.GetEnvironmentVariable(MICROPHONE_VARIABLE);
            // The reader opens the file at once, so an unreadable input fails here, before any
            // output file is created.
            input = string.IsNullOrEmpty(microphone) ? null : new WaveFileReader(microphone);
            // Creates the target folder if it is missing; GetFullPath resolves a relative name
            // against the current directory first.
            Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(FileName)));
            // The writer takes the input's format, so the bytes read can be copied without
            // conversion.
            writer = new WaveFileWriter(FileName, input != null ? input.WaveFormat : new WaveFormat(44100, 16, 1));
            bytesWritten = 0;
            watch.Restart();
            timerRecord.Start();
        }

        /// <summary>
        /// Takes what the input delivered since the last call: the bytes of the time elapsed
        /// since the recording started, less those written already.
        /// </summary>
        public void Capture()
        {
            if (writer == null)
                return;
            WaveFormat format = writer.WaveFormat;
            // For 44.1 kHz 16-bit mono, AverageBytesPerSecond is 88200 and BlockAlign is 2. After
            // 0.10002 s that gives 8821, which is cut to 8820 so that no sample is split; the
            // buffer then holds 8820 minus the bytes already written.
            long due = (long)(watch.Elapsed.TotalSeconds * format.AverageBytesPerSecond);
            due -= due % format.BlockAlign;
            // Math.Max gives an empty buffer when nothing new is due.
            byte[] buffer = new byte[Math.Max(0, due - bytesWritten)];
            int count = 0;
            while (input != null && count < buffer.Length)
            {
                int read = input.Read(buffer, count, buffer.Length - count);
                if (read == 0)
                {
                    // A read of 0 at the end rewinds the input to loop it; if the input is already
                    // at position 0, it has no data, and the rest of the buffer stays zero.
                    if (input.Position == 0)
                        break;
                    input.Position = 0;
                }
                count += read;
            }
            // The whole buffer is written even when fewer bytes were read, so the recorded time
            // keeps pace with the clock.
            writer.Write(buffer, 0, buffer.Length);
            bytesWritten += buffer.Length;
            lblTime.Text = writer.TotalTime.ToString(@"mm\:ss\.f");
        }

        public void StopRecording()
        {
            if (writer == null)
                return;
            // The last capture runs before the stopwatch stops, so the final interval since the
            // previous tick is included.
            Capture();
            timerRecord.Stop();
            watch.Stop();
            // Disposing the writer finishes and closes the wave file.
            writer.Dispose();
            writer = null;
            if (input != null)
                input.Dispose();
            input = null;
        }

        private void TimerRecordTick(object sender, EventArgs e)
        {
            Capture();
        }

        private void BtnRecordClick(object sender, EventArgs e)
        {
            if (IsRecording)
                StopRecording();
            else
                StartRecording();
        }

        private void BtnOkClick(object sender, EventArgs e)
        {
            StopRecording();
            DialogResult = DialogResult.OK;
        }

        private void BtnCancelClick(object sender, EventArgs e)
        {
            // Checked before StopRecording, which clears the writer; a file that already existed
            // at this path is deleted only when this dialog recorded into it.
            bool recorded = IsRecording || bytesWritten > 0;
            StopRecording();
            if (recorded && File.Exists(FileName))
                File.Delete(FileName);
            DialogResult = DialogResult.Cancel;
        }

        private void EdtPathButtonClick(object sender, ButtonPressedEventArgs e)
        {
            // The path is locked while recording, because the writer holds that file open.
            if (IsRecording)
                return;
            saveFileDialog.InitialDirectory = Path.GetDirectoryName(FileName);
            saveFileDialog.FileName = Path.GetFileName(FileName);
            if (saveFileDialog.ShowDialog() == DialogResult.OK)
                FileName = saveFileDialog.FileName;
        }
    }
}
