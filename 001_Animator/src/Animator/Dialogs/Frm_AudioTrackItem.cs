/*
 * Adds an audio clip to the timeline. EnterDialog first asks for a sound file, then shows the form
 * with its start, duration, volume and repeat settings; on OK it builds an AudioTrackItem and
 * hands it to the track editor's current action. The file picker serves both the opening step and
 * the path box's button, and for wave files it also fills in the duration from the file.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraLayout;
using Lorbefen.MediaGis.Core;
using Licensing;
using VideoTimeline;
using VideoTimeline.CommanderCore;
using VideoTimeline.Engine;
using VideoTimeline.TrackItems;
using VideoTimeline.TracksCore;

namespace Animator.Dialogs
{
    // ---------------------------------------------------------
    // диалог добавления звука на временную шкалу
    // ---------------------------------------------------------
    public class Frm_AudioTrackItem : XtraForm
    {
        private System.ComponentModel.IContainer components = null;
        private LayoutControl layoutControl;
        private LayoutControlGroup Root;
        private ButtonEdit edtPath;
        private SpinEdit edtStart;
        private SpinEdit edtDuration;
        private CheckEdit chkRepeatable;
        private SpinEdit edtVolume;
        private SimpleButton btnOk;
        private SimpleButton btnCancel;
        private OpenFileDialog openFileDialog;

        // ---------------------------------------------------------
        /// <summary>
        /// конструктор
        /// </summary>
        // ---------------------------------------------------------
        public Frm_AudioTrackItem()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// The spin ranges cap start and duration at 3,600,000 ms, which is one hour. A duration
        /// under 100 ms can't be entered, and the duration starts at 5000.
        /// </summary>
        private void InitializeComponent()
        {
            this.layoutControl = new LayoutControl();
            this.Root = new LayoutControlGroup();
            this.edtPath = new ButtonEdit();
            this.edtStart = new SpinEdit();
            this.edtDuration = new SpinEdit();
            this.chkRepeatable = new CheckEdit();
            this.edtVolume = new SpinEdit();
            this.btnOk = new SimpleButton();
            this.btnCancel = new SimpleButton();
            this.openFileDialog = new OpenFileDialog();
            this.layoutControl.SuspendLayout();
            this.SuspendLayout();
            // 
            // layoutControl
            // 
            this.layoutControl.Dock = DockStyle.Fill;
            this.layoutControl.Root = this.Root;
            this.Root.GroupBordersVisible = false;
            this.Root.TextVisible = false;
            // 
            // edtPath
            // 
            this.edtPath.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton() });
            this.edtPath.ButtonClick += new ButtonPressedEventHandler(this.EdtPathButtonClick);
            // 
            // edtStart, edtDuration: whole milliseconds, as in the other track item dialogs
            // 
            this.edtStart.Properties.IsFloatValue = false;
            this.edtStart.Properties.Increment = 100;
            this.edtStart.Properties.MinValue = 0;
            this.edtStart.Properties.MaxValue = 3600000;
            this.edtDuration.Properties.IsFloatValue = false;
            this.edtDuration.Properties.Increment = 100;
            this.edtDuration.Properties.MinValue = 100;
            this.edtDuration.Properties.MaxValue = 3600000;
            this.edtDuration.Value = 5000;
            this.chkRepeatable.Properties.Caption = "Repeat";
            this.chkRepeatable.Checked = false;
            // громкость в процентах
            this.edtVolume.Properties.IsFloatValue = false;
            this.edtVolume.Properties.MinValue = 0;
            this.edtVolume.Properties.MaxValue = 100;
            this.edtVolume.Value = 100;
            // 
            // buttons
            // 
            this.btnOk.DialogResult = DialogResult.OK;
            this.btnOk.Text = StringResources.GetString(6387);
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Text = StringResources.GetString(6363);
            this.Root.AddItem(StringResources.GetString(59631), this.edtPath);
            this.Root.AddItem(StringResources.GetString(5542), this.edtStart);
            this.Root.AddItem(StringResources.GetString(54012), this.edtDuration);
            this.Root.AddItem(StringResources.GetString(54087), this.edtVolume);
            this.Root.AddItem(string.Empty, this.chkRepeatable).TextVisible = false;
            this.Root.AddItem(string.Empty, this.btnOk).TextVisible = false;
            this.Root.AddItem(string.Empty, this.btnCancel).TextVisible = false;
            // 
            // openFileDialog
            // 
            this.openFileDialog.DefaultExt = "*.wav";
            this.openFileDialog.Filter = "Wave (*.wav)|*.wav|MP3 (*.mp3)|*.mp3";
            // 
            // Frm_AudioTrackItem
            // 
            this.AcceptButton = this.btnOk;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(403, 220);
            this.Controls.Add(this.layoutControl);
            this.FormBorderStyle = FormBorderStyle.SizableToolWindow;
            this.Name = "Frm_AudioTrackItem";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = StringResources.GetString(80158);
            this.layoutControl.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        // ---------------------------------------------------------
        /// <summary>
        /// Открытие диалога: файл выбирается сразу, затем задаются смещение и длительность
        /// </summary>
        // ---------------------------------------------------------
        public DialogResult EnterDialog()
        {
            TrackControl trackControl = Program.MainWindow.TracksEditorControl.TrackControl;

            // Cancelling the file picker cancels the whole dialog before the form is shown.
            if (!EdPathButtonClick())
                return DialogResult.Cancel;

            // смещение по умолчанию - левый край видимого окна
            edtStart.Value = (decimal)Math.Max(0, trackControl.Grapher.CurrentParams.VisualWindow.Xmin);

            // Both OK and an existing file are needed; a typed path that names no file ends the
            // dialog with Cancel.
            if (ShowDialog() != DialogResult.OK || !System.IO.File.Exists(edtPath.Text))
                return DialogResult.Cancel;

            // первый открытый, видимый и показанный на экране трек
            Track track = null;
            RectReal visibleRect = trackControl.Grapher.CurrentParams.VisualWindow;
            foreach (Track trx in trackControl.TracksSource.Tracks)
            {
                if (!trx.IsOpened || !trx.Visible)
                    continue;
                BackgroundTrack btx = trackControl.GetBackgroundTrack(trx);
                // A track counts only if its background strip overlaps the visible window, so a
                // track scrolled out of view is passed over even when it is open and visible.
                if (!Globals.IsRectVisible(btx.Bounds, visibleRect))
                    continue;
                track = trx;
                break;
            }
            // With no such track nothing is added, and the entered values are dropped.
            if (track == null)
                return DialogResult.Cancel;

            TimeSpan start = TimeSpan.FromMilliseconds(Convert.ToDouble(edtStart.Value));
            // The end is start plus duration: a start of 1500 and a duration of 5000 give a span
            // from 1.5 s to 6.5 s.
            TimeSpan end = start + TimeSpan.FromMilliseconds(Convert.ToDouble(edtDuration.Value));

            AudioTrackItem audioTrackItem = new AudioTrackItem(edtPath.Text, start, end, 1);
            // The percent becomes a fraction, so 75 gives 0.75.
            audioTrackItem.Volume = Convert.ToDouble(edtVolume.Value) / 100;
            audioTrackItem.Repeatable = chkRepeatable.Checked;
            audioTrackItem.Enabled = true;

            // The item is passed to StartAddingTrackItem only while the current action is a
            // TrackDefaultAction.
            TrackDefaultAction action = Program.MainWindow.TracksEditorControl.Commander.CurrentAction as TrackDefaultAction;
            if (action != null)
                action.StartAddingTrackItem(audioTrackItem);

            trackControl.Repaint();
            return DialogResult.OK;
        }

        private void EdtPathButtonClick(object sender, ButtonPressedEventArgs e)
        {
            EdPathButtonClick();
        }

        private bool EdPathButtonClick()
        {
            this.openFileDialog.InitialDirectory = TimelineGlobals.Preferences.MediaPath;
            this.openFileDialog.FileName = edtPath.Text;
            if (this.openFileDialog.ShowDialog() != DialogResult.OK)
                return false;
            this.edtPath.Text = openFileDialog.FileName;
            // длительность wave-файла берётся из самого файла
            if (string.Compare(System.IO.Path.GetExtension(edtPath.Text), ".wav", true) == 0)
            {
                // The length is rounded to whole milliseconds and clamped to the duration spin
                // range, so 2345.6 ms gives 2346 and 40 ms gives 100. Other file types keep the
                // duration already set.
                using (NAudio.Wave.WaveFileReader reader = new NAudio.Wave.WaveFileReader(edtPath.Text))
                    edtDuration.Value = Math.Max(100, Math.Min(3600000, Convert.ToDecimal(Math.Round(reader.TotalTime.TotalMilliseconds))));
            }
            return true;
        }
    }
}
