/*
 * Adds a plain text item or a subtitles item to the timeline from typed text, with a start offset,
 * duration and repeat flag. EnterDialog seeds the start from the visible window and shows the
 * form. It requires non-empty text and an open, visible, on-screen track. It then builds either a
 * SubtitlesTrackItem holding one subtitle or a MultilineTextTrackItem. Either way the item's text
 * shape is stretched over the whole frame and handed to the current action for placing. A cancel,
 * empty text or no suitable track returns Cancel with nothing added.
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
using VideoTimeline.MediaDraw.Shapes;
using VideoTimeline.TrackItems;
using VideoTimeline.TracksCore;

namespace Animator.Dialogs
{
    // ---------------------------------------------------------
    // диалог добавления текста (или субтитров) на временную шкалу
    // ---------------------------------------------------------
    public class Frm_TextTrackitem : XtraForm
    {
        private System.ComponentModel.IContainer components = null;
        private LayoutControl layoutControl;
        private LayoutControlGroup Root;
        /// <summary>
        /// Multiline input; its whole text becomes either the item's text or the single subtitle's
        /// dialog.
        /// </summary>
        private MemoEdit edtText;
        private SpinEdit edtStart;
        private SpinEdit edtDuration;
        /// <summary>
        /// Repeat starts unchecked in this dialog, whereas the GIF dialog starts with it checked.
        /// </summary>
        private CheckEdit chkRepeatable;
        private SimpleButton btnOk;
        private SimpleButton btnCancel;

        // ---------------------------------------------------------
        /// <summary>
        /// конструктор
        /// </summary>
        // ---------------------------------------------------------
        public Frm_TextTrackitem()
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
            this.edtText = new MemoEdit();
            this.edtStart = new SpinEdit();
            this.edtDuration = new SpinEdit();
            this.chkRepeatable = new CheckEdit();
            this.btnOk = new SimpleButton();
            this.btnCancel = new SimpleButton();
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
            // 
            // buttons
            // 
            this.btnOk.DialogResult = DialogResult.OK;
            this.btnOk.Text = Licensing.StringResources.GetString(6387);
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Text = Licensing.StringResources.GetString(6363);
            this.Root.AddItem(Licensing.StringResources.GetString(6006), this.edtText);
            this.Root.AddItem(Licensing.StringResources.GetString(5542), this.edtStart);
            this.Root.AddItem(Licensing.StringResources.GetString(54012), this.edtDuration);
            this.Root.AddItem(string.Empty, this.chkRepeatable).TextVisible = false;
            this.Root.AddItem(string.Empty, this.btnOk).TextVisible = false;
            this.Root.AddItem(string.Empty, this.btnCancel).TextVisible = false;
            // 
            // Frm_TextTrackitem
            // 
            this.AcceptButton = this.btnOk;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(403, 220);
            this.Controls.Add(this.layoutControl);
            this.FormBorderStyle = FormBorderStyle.SizableToolWindow;
            this.Name = "Frm_TextTrackitem";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = Licensing.StringResources.GetString(5860);
            this.layoutControl.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        // ---------------------------------------------------------
        /// <summary>
        /// Открытие диалога. subtitles = true добавляет элемент субтитров с одной репликой на
        /// всю длительность, иначе - многострочный текст.
        /// </summary>
        // ---------------------------------------------------------
        public DialogResult EnterDialog(bool subtitles)
        {
            TrackControl trackControl = Program.MainWindow.TracksEditorControl.TrackControl;

            // смещение по умолчанию - левый край видимого окна
            edtStart.Value = (decimal)Math.Max(0, trackControl.Grapher.CurrentParams.VisualWindow.Xmin);

            // Empty text is treated the same as pressing Cancel.
            if (ShowDialog() != DialogResult.OK || string.IsNullOrEmpty(edtText.Text))
                return DialogResult.Cancel;

            // первый открытый, видимый и показанный на экране трек
            Track track = null;
            RectReal visibleRect = trackControl.Grapher.CurrentParams.VisualWindow;
            // Same track rule as the GIF dialog: the first open, visible track whose background
            // box lies in the visual window.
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

            TimeSpan start = TimeSpan.FromMilliseconds(Convert.ToDouble(edtStart.Value));
            // Kept separate from the end time because the subtitle's own times are relative to the
            // item.
            TimeSpan duration = TimeSpan.FromMilliseconds(Convert.ToDouble(edtDuration.Value));

            BaseTrackItem trackItem;
            MediaTextExShape textShape;
            if (subtitles)
            {
                SubtitlesTrackItem subtitlesTrackItem = new SubtitlesTrackItem(start, start + duration, 1);
                // Subtitle times count from the item's start. A start of 2000 and a duration of
                // 5000 give an item spanning 2000 to 7000 and a subtitle spanning 0 to 5000,
                // covering the whole item.
                subtitlesTrackItem.Subtitles.Add(new Subtitle { Start = TimeSpan.Zero, End = duration, Dialog = edtText.Text });
                trackItem = subtitlesTrackItem;
                textShape = subtitlesTrackItem.TextShape;
                // без текста форма не попадает в HTML5 экспорт; при показе текст заменяется репликой
                textShape.Text = edtText.Text;
            }
            else
            {
                MultilineTextTrackItem textTrackItem = new MultilineTextTrackItem(edtText.Text, start, start + duration, 1);
                trackItem = textTrackItem;
                textShape = textTrackItem.TextShape;
            }

            // текст занимает весь кадр: Points[0] - верхний левый угол
            textShape.Points[0] = new PointReal(0, trackControl.TracksSource.Height);
            // Width and Height come from the track source, so the shape is the size of the frame.
            // Placing its top-left corner at y = Height with a height of Height makes it cover y
            // from 0 to Height.
            textShape.Width = trackControl.TracksSource.Width;
            textShape.Height = trackControl.TracksSource.Height;
            // Both item kinds share these BaseTrackItem settings, so they are applied once after
            // the branch.
            trackItem.Repeatable = chkRepeatable.Checked;
            trackItem.Enabled = true;

            // Adding starts only when the commander's current action is a TrackDefaultAction.
            TrackDefaultAction action = Program.MainWindow.TracksEditorControl.Commander.CurrentAction as TrackDefaultAction;
            if (action != null)
                action.StartAddingTrackItem(trackItem);

            trackControl.Repaint();
            return DialogResult.OK;
        }
    }
}
