/*
 * Lets the user pick a GIF file and place it on the timeline as a GifTrackItem. EnterDialog drives
 * the whole flow. It opens the file picker first, seeds the start offset from the visible window
 * and shows the form. It then builds the item from the path, start, duration and repeat box, and
 * hands it to the editor's current action for placing. The path editor's button reuses the same
 * picker, so the file can be changed while the form is open. A cancel at any step returns Cancel
 * with nothing added.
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
    // диалог добавления анимированного GIF на временную шкалу
    // ---------------------------------------------------------
    public class Frm_GifTrackItem : XtraForm
    {
        private System.ComponentModel.IContainer components = null;
        private LayoutControl layoutControl;
        private LayoutControlGroup Root;
        /// <summary>
        /// Holds the chosen GIF path; EnterDialog fills it before the form appears, and the user
        /// may still edit it by hand.
        /// </summary>
        private ButtonEdit edtPath;
        private SpinEdit edtStart;
        private SpinEdit edtDuration;
        private CheckEdit chkRepeatable;
        private SimpleButton btnOk;
        private SimpleButton btnCancel;
        /// <summary>
        /// Shared by EnterDialog and the path editor's button through EdPathButtonClick.
        /// </summary>
        private OpenFileDialog openFileDialog;

        // ---------------------------------------------------------
        /// <summary>
        /// конструктор
        /// </summary>
        // ---------------------------------------------------------
        public Frm_GifTrackItem()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.layoutControl = new LayoutControl();
            this.Root = new LayoutControlGroup();
            this.edtPath = new ButtonEdit();
            this.edtStart = new SpinEdit();
            this.edtDuration = new SpinEdit();
            this.chkRepeatable = new CheckEdit();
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
            this.chkRepeatable.Checked = true;
            // 
            // buttons
            // 
            this.btnOk.DialogResult = DialogResult.OK;
            this.btnOk.Text = Licensing.StringResources.GetString(6387);
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Text = Licensing.StringResources.GetString(6363);
            this.Root.AddItem(Licensing.StringResources.GetString(59631), this.edtPath);
            this.Root.AddItem(Licensing.StringResources.GetString(5542), this.edtStart);
            this.Root.AddItem(Licensing.StringResources.GetString(54012), this.edtDuration);
            this.Root.AddItem(string.Empty, this.chkRepeatable).TextVisible = false;
            this.Root.AddItem(string.Empty, this.btnOk).TextVisible = false;
            this.Root.AddItem(string.Empty, this.btnCancel).TextVisible = false;
            // 
            // openFileDialog
            // 
            this.openFileDialog.DefaultExt = "*.gif";
            this.openFileDialog.Filter = "GIF (*.gif)|*.gif";
            // 
            // Frm_GifTrackItem
            // 
            this.AcceptButton = this.btnOk;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(403, 220);
            this.Controls.Add(this.layoutControl);
            this.FormBorderStyle = FormBorderStyle.SizableToolWindow;
            this.Name = "Frm_GifTrackItem";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = Licensing.StringResources.GetString(24231);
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

            // The picker opens before the form; if it is cancelled, the form is never shown.
            if (!EdPathButtonClick())
                return DialogResult.Cancel;

            // смещение по умолчанию - левый край видимого окна
            edtStart.Value = (decimal)Math.Max(0, trackControl.Grapher.CurrentParams.VisualWindow.Xmin);

            // The path is checked again after OK because the user can type over it or pick another
            // file while the form is open.
            if (ShowDialog() != DialogResult.OK || !System.IO.File.Exists(edtPath.Text))
                return DialogResult.Cancel;

            // первый открытый, видимый и показанный на экране трек
            Track track = null;
            RectReal visibleRect = trackControl.Grapher.CurrentParams.VisualWindow;
            // Takes the first track in source order that is open, visible and whose background box
            // lies in the visual window; if there is none, nothing is added.
            foreach (Track trx in trackControl.TracksSource.Tracks)
            {
                if (!trx.IsOpened || !trx.Visible)
                    continue;
                BackgroundTrack btx = trackControl.GetBackgroundTrack(trx);
                if (!Globals.IsRectVisible(btx.Bounds, visibleRect))
                    continue;
                track = trx;
                break;
            }
            if (track == null)
                return DialogResult.Cancel;

            // Both spins hold whole milliseconds, so a start of 2000 and a duration of 5000 give
            // an item spanning 2000 to 7000 ms.
            TimeSpan start = TimeSpan.FromMilliseconds(Convert.ToDouble(edtStart.Value));
            TimeSpan end = start + TimeSpan.FromMilliseconds(Convert.ToDouble(edtDuration.Value));

            GifTrackItem gifTrackItem = new GifTrackItem(edtPath.Text, start, end, 1);
            gifTrackItem.Repeatable = chkRepeatable.Checked;
            gifTrackItem.Enabled = true;

            // Adding starts only when the commander's current action is a TrackDefaultAction.
            TrackDefaultAction action = Program.MainWindow.TracksEditorControl.Commander.CurrentAction as TrackDefaultAction;
            if (action != null)
                action.StartAddingTrackItem(gifTrackItem);

            trackControl.Repaint();
            return DialogResult.OK;
        }

        private void EdtPathButtonClick(object sender, ButtonPressedEventArgs e)
        {
            EdPathButtonClick();
        }

        /// <summary>
        /// Returns true and stores the chosen path only when the picker ends with OK; on cancel the
        /// existing path text stays as it was.
        /// </summary>
        private bool EdPathButtonClick()
        {
            this.openFileDialog.InitialDirectory = TimelineGlobals.Preferences.MediaPath;
            // Pre-fills the picker with the current path, so reopening it starts from the file
            // already chosen.
            this.openFileDialog.FileName = edtPath.Text;
            if (this.openFileDialog.ShowDialog() != DialogResult.OK)
                return false;
            this.edtPath.Text = openFileDialog.FileName;
            return true;
        }
    }
}
