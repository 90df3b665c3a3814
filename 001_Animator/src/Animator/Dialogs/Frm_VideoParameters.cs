/*
 * Edits the project's frame size, frame rate, background color, default track count, poster image
 * path and description. EnterDialog copies these from the given TracksSource into the controls and
 * shows the form. Only on OK does it write them all back, mark the source as changed and refresh
 * the current frame view and track control. Any other result leaves the source untouched.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraLayout;
using VideoTimeline;

namespace Animator.Dialogs
{
    // ---------------------------------------------------------
    // параметры видео (проекта): размер кадра, частота кадров, фон
    // ---------------------------------------------------------
    public class Frm_VideoParameters : XtraForm
    {
        private System.ComponentModel.IContainer components = null;
        private LayoutControl layoutControl;
        /// <summary>
        /// Width and height accept whole pixels from 16 to 8192.
        /// </summary>
        private SpinEdit spinWidth;
        private SpinEdit spinHeight;
        /// <summary>
        /// Ranges from 1 to 120 and, unlike the other spins, is not limited to whole numbers, so a
        /// fractional rate can be kept.
        /// </summary>
        private SpinEdit spinFrameRate;
        private ColorEdit colorBack;
        /// <summary>
        /// Accepts 1 to 100 and is written to DefaultTrackCount.
        /// </summary>
        private SpinEdit spinTrackCount;
        private ButtonEdit edtPosterImage;
        private MemoEdit memoDescription;
        private SimpleButton btnOk;
        private SimpleButton btnCancel;
        private OpenFileDialog openFileDialog;

        public Frm_VideoParameters()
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
            this.spinWidth = new SpinEdit();
            this.spinHeight = new SpinEdit();
            this.spinFrameRate = new SpinEdit();
            this.colorBack = new ColorEdit();
            this.spinTrackCount = new SpinEdit();
            this.edtPosterImage = new ButtonEdit();
            this.memoDescription = new MemoEdit();
            this.btnOk = new SimpleButton();
            this.btnCancel = new SimpleButton();
            this.openFileDialog = new OpenFileDialog();
            this.layoutControl.SuspendLayout();
            this.SuspendLayout();
            this.layoutControl.Dock = DockStyle.Fill;
            this.layoutControl.Root = new LayoutControlGroup();
            this.layoutControl.Root.GroupBordersVisible = false;
            this.layoutControl.Root.TextVisible = false;
            foreach (SpinEdit spin in new SpinEdit[] { this.spinWidth, this.spinHeight })
            {
                spin.Properties.IsFloatValue = false;
                spin.Properties.MinValue = 16;
                spin.Properties.MaxValue = 8192;
            }
            this.spinFrameRate.Properties.MinValue = 1;
            this.spinFrameRate.Properties.MaxValue = 120;
            this.spinTrackCount.Properties.IsFloatValue = false;
            this.spinTrackCount.Properties.MinValue = 1;
            this.spinTrackCount.Properties.MaxValue = 100;
            this.edtPosterImage.Properties.Buttons.Add(new EditorButton());
            this.edtPosterImage.ButtonClick += new ButtonPressedEventHandler(this.EdtPosterImageButtonClick);
            this.openFileDialog.Filter = "Images (*.bmp;*.jpg;*.jpeg;*.png;*.gif)|*.bmp;*.jpg;*.jpeg;*.png;*.gif";
            this.btnOk.DialogResult = DialogResult.OK;
            this.btnOk.Text = Licensing.StringResources.GetString(6387);
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Text = Licensing.StringResources.GetString(6363);
            this.layoutControl.Root.AddItem("Width", this.spinWidth);
            this.layoutControl.Root.AddItem("Height", this.spinHeight);
            this.layoutControl.Root.AddItem("Frame Rate", this.spinFrameRate);
            this.layoutControl.Root.AddItem("Back Color", this.colorBack);
            this.layoutControl.Root.AddItem("Tracks", this.spinTrackCount);
            this.layoutControl.Root.AddItem("Poster Image", this.edtPosterImage);
            this.layoutControl.Root.AddItem("Description", this.memoDescription);
            this.layoutControl.Root.AddItem(string.Empty, this.btnOk).TextVisible = false;
            this.layoutControl.Root.AddItem(string.Empty, this.btnCancel).TextVisible = false;
            this.AcceptButton = this.btnOk;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(403, 360);
            this.Controls.Add(this.layoutControl);
            this.FormBorderStyle = FormBorderStyle.SizableToolWindow;
            this.Name = "Frm_VideoParameters";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = Licensing.StringResources.GetString(81283);
            this.layoutControl.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        // ---------------------------------------------------------
        /// <summary>
        /// Показывает параметры источника и записывает их при ОК
        /// </summary>
        // ---------------------------------------------------------
        public DialogResult EnterDialog(TracksSource tracksSource)
        {
            spinWidth.Value = tracksSource.Width;
            spinHeight.Value = tracksSource.Height;
            // FrameRate is a double, so it is converted to decimal for the spin and back to double
            // on OK.
            spinFrameRate.Value = Convert.ToDecimal(tracksSource.FrameRate);
            colorBack.Color = tracksSource.BackColor;
            spinTrackCount.Value = tracksSource.DefaultTrackCount;
            edtPosterImage.Text = tracksSource.PosterImage;
            memoDescription.Text = tracksSource.Description;

            DialogResult result = ShowDialog();
            if (result != DialogResult.OK)
                return result;

            // The size spins take only whole values, so the conversion to int keeps the entered
            // number.
            tracksSource.Width = Convert.ToInt32(spinWidth.Value);
            tracksSource.Height = Convert.ToInt32(spinHeight.Value);
            tracksSource.FrameRate = Convert.ToDouble(spinFrameRate.Value);
            tracksSource.BackColor = colorBack.Color;
            tracksSource.DefaultTrackCount = Convert.ToInt32(spinTrackCount.Value);
            tracksSource.PosterImage = edtPosterImage.Text;
            tracksSource.Description = memoDescription.Text;
            // All the new values, the frame size included, are stored before the frame view is
            // told its size changed, so the view can use the new size.
            tracksSource.HasChanged = true;

            // размер кадра изменился - перестраиваем окно текущего кадра
            Licensing.Program.MainWindow.CurrentFrameContainer.CurrentFrameControlSizeChanged();
            Licensing.Program.MainWindow.TracksEditorControl.TrackControl.Repaint();
            return result;
        }

        private void EdtPosterImageButtonClick(object sender, ButtonPressedEventArgs e)
        {
            // Pre-fills the picker with the current path; on cancel the existing text stays.
            openFileDialog.FileName = edtPosterImage.Text;
            if (openFileDialog.ShowDialog() != DialogResult.OK)
                return;
            edtPosterImage.Text = openFileDialog.FileName;
        }
    }
}
