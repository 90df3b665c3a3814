using System;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;
using Lorbefen.MediaGis.Core;
using Licensing;
using VideoTimeline;
using VideoTimeline.CommanderCore;
using VideoTimeline.Engine;
using VideoTimeline.TrackItems;
using VideoTimeline.TracksCore;

namespace Animator.Dialogs
{
    public class Frm_ImageTrackItem : XtraForm
    {
        private System.ComponentModel.IContainer components = null;
        private LayoutControl layoutControl1;
        private LayoutControlGroup Root;
        private ButtonEdit edtPath;
        private LayoutControlItem OpenFileContainer;
        private ComboBoxEdit edtZoomMode;
        private LayoutControlItem ZoomModeContainer;
        private SimpleButton btnCancel;
        private SimpleButton btnOk;
        private LayoutControlItem btnCancelContainer;
        private LayoutControlItem btnOkContainer;
        private EmptySpaceItem TopFakeContainer;
        private System.Windows.Forms.OpenFileDialog OpenFileDialog;
        private SpinEdit edtEnd;
        private LayoutControlItem TrackEndContainer;
        private SpinEdit edtStart;
        private LayoutControlItem TrackStartContainer;

        public Frm_ImageTrackItem()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null) components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.layoutControl1 = new LayoutControl();
            this.edtStart = new DevExpress.XtraEditors.SpinEdit();
            this.edtEnd = new DevExpress.XtraEditors.SpinEdit();
            this.btnOk = new SimpleButton();
            this.btnCancel = new SimpleButton();
            this.edtZoomMode = new ComboBoxEdit();
            this.edtPath = new ButtonEdit();
            this.Root = new LayoutControlGroup();
            this.OpenFileContainer = new LayoutControlItem();
            this.ZoomModeContainer = new LayoutControlItem();
            this.btnCancelContainer = new LayoutControlItem();
            this.btnOkContainer = new LayoutControlItem();
            this.TopFakeContainer = new EmptySpaceItem();
            this.TrackStartContainer = new LayoutControlItem();
            this.TrackEndContainer = new LayoutControlItem();
            this.OpenFileDialog = new System.Windows.Forms.OpenFileDialog();
            ((System.ComponentModel.ISupportInitialize)this.layoutControl1).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edtStart.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtEnd.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtZoomMode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtPath.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.OpenFileContainer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ZoomModeContainer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnCancelContainer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnOkContainer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TopFakeContainer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TrackStartContainer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TrackEndContainer)).BeginInit();
            this.SuspendLayout();

            this.layoutControl1.Controls.Add(this.edtStart);
            this.layoutControl1.Controls.Add(this.edtEnd);
            this.layoutControl1.Controls.Add(this.btnCancel);
            this.layoutControl1.Controls.Add(this.btnOk);
            this.layoutControl1.Controls.Add(this.edtZoomMode);
            this.layoutControl1.Controls.Add(this.edtPath);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.Root;
            this.layoutControl1.Size = new System.Drawing.Size(403, 153);
            this.layoutControl1.TabIndex = 0;

            this.edtStart.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.edtStart.Location = new System.Drawing.Point(130, 60);
            this.edtStart.Name = "edtStart";
            this.edtStart.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.edtStart.Properties.Increment = new decimal(new int[] { 100, 0, 0, 0 });
            this.edtStart.Properties.IsFloatValue = false;
            this.edtStart.Properties.Mask.EditMask = "N00";
            this.edtStart.Properties.MaxValue = new decimal(new int[] { 60000, 0, 0, 0 });
            this.edtStart.Properties.MinValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.edtStart.Size = new System.Drawing.Size(261, 20);
            this.edtStart.StyleController = this.layoutControl1;
            this.edtStart.TabIndex = 11;

            this.edtEnd.EditValue = new decimal(new int[] {7000,0,0,0});
            this.edtEnd.Location = new System.Drawing.Point(130, 84);
            this.edtEnd.Name = "edtEnd";
            this.edtEnd.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton()});
            this.edtEnd.Properties.Increment = new decimal(new int[] { 100, 0, 0, 0 });
            this.edtEnd.Properties.IsFloatValue = false;
            this.edtEnd.Properties.Mask.EditMask = "N00";
            this.edtEnd.Properties.MaxValue = new decimal(new int[] { 60000, 0, 0, 0 });
            this.edtEnd.Properties.MinValue = new decimal(new int[] { 100, 0, 0, 0 });
            this.edtEnd.Size = new System.Drawing.Size(261, 20);
            this.edtEnd.StyleController = this.layoutControl1;
            this.edtEnd.TabIndex = 8;
            
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(313, 108);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(78, 22);
            this.btnCancel.StyleController = this.layoutControl1;
            this.btnCancel.TabIndex = 7;
            this.btnCancel.Text = "Отмена";
            
            this.btnOk.Cursor = System.Windows.Forms.Cursors.Default;
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Location = new System.Drawing.Point(231, 108);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(78, 22);
            this.btnOk.StyleController = this.layoutControl1;
            this.btnOk.TabIndex = 6;
            this.btnOk.Text = "OK";

            this.edtZoomMode.Location = new System.Drawing.Point(130, 36);
            this.edtZoomMode.Name = "edtZoomMode";
            this.edtZoomMode.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.edtZoomMode.Properties.Items.AddRange(new object[] {Animator.Localization.Strings.ImageTrackItems_Stretched, Animator.Localization.Strings.ImageTrackItems_FittedToWindow});
            this.edtZoomMode.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            this.edtZoomMode.Size = new System.Drawing.Size(261, 20);
            this.edtZoomMode.StyleController = this.layoutControl1;
            this.edtZoomMode.TabIndex = 5;

            this.edtPath.Location = new System.Drawing.Point(130, 12);
            this.edtPath.Name = "edtPath";
            this.edtPath.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {new DevExpress.XtraEditors.Controls.EditorButton()});
            this.edtPath.Size = new System.Drawing.Size(261, 20);
            this.edtPath.StyleController = this.layoutControl1;
            this.edtPath.TabIndex = 4;
            this.edtPath.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.EdtPathButtonClick);

            this.Root.CustomizationFormText = "Root";
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new BaseLayoutItem[] {
            this.OpenFileContainer,
            this.ZoomModeContainer,
            this.btnCancelContainer,
            this.btnOkContainer,
            this.TopFakeContainer,
            this.TrackStartContainer,
            this.TrackEndContainer});
            this.Root.Location = new System.Drawing.Point(0, 0);
            this.Root.Name = "Root";
            this.Root.Size = new System.Drawing.Size(403, 153);
            this.Root.Text = "Root";
            this.Root.TextVisible = false;

            this.OpenFileContainer.Control = this.edtPath;
            this.OpenFileContainer.CustomizationFormText = "Путь к файлу";
            this.OpenFileContainer.Location = new System.Drawing.Point(0, 0);
            this.OpenFileContainer.Name = "OpenFileContainer";
            this.OpenFileContainer.Size = new System.Drawing.Size(383, 24);
            this.OpenFileContainer.Text = "Путь к файлу";
            this.OpenFileContainer.TextSize = new System.Drawing.Size(114, 13);

            this.ZoomModeContainer.Control = this.edtZoomMode;
            this.ZoomModeContainer.CustomizationFormText = "Аппроксимация";
            this.ZoomModeContainer.Location = new System.Drawing.Point(0, 24);
            this.ZoomModeContainer.Name = "ZoomModeContainer";
            this.ZoomModeContainer.Size = new System.Drawing.Size(383, 24);
            this.ZoomModeContainer.Text = "Аппроксимация";
            this.ZoomModeContainer.TextSize = new System.Drawing.Size(114, 13);

            this.btnCancelContainer.Control = this.btnCancel;
            this.btnCancelContainer.CustomizationFormText = "Отмена";
            this.btnCancelContainer.Location = new System.Drawing.Point(301, 96);
            this.btnCancelContainer.MaxSize = new System.Drawing.Size(82, 26);
            this.btnCancelContainer.MinSize = new System.Drawing.Size(82, 26);
            this.btnCancelContainer.Name = "btnCancelContainer";
            this.btnCancelContainer.Size = new System.Drawing.Size(82, 37);
            this.btnCancelContainer.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.btnCancelContainer.Text = "Отмена";
            this.btnCancelContainer.TextSize = new System.Drawing.Size(0, 0);
            this.btnCancelContainer.TextToControlDistance = 0;
            this.btnCancelContainer.TextVisible = false;

            this.btnOkContainer.Control = this.btnOk;
            this.btnOkContainer.CustomizationFormText = "Ок";
            this.btnOkContainer.Location = new System.Drawing.Point(219, 96);
            this.btnOkContainer.MaxSize = new System.Drawing.Size(82, 26);
            this.btnOkContainer.MinSize = new System.Drawing.Size(82, 26);
            this.btnOkContainer.Name = "btnOkContainer";
            this.btnOkContainer.Size = new System.Drawing.Size(82, 37);
            this.btnOkContainer.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.btnOkContainer.Text = "Ок";
            this.btnOkContainer.TextSize = new System.Drawing.Size(0, 0);
            this.btnOkContainer.TextToControlDistance = 0;
            this.btnOkContainer.TextVisible = false;

            this.TopFakeContainer.CustomizationFormText = "Низ";
            this.TopFakeContainer.Location = new System.Drawing.Point(0, 96);
            this.TopFakeContainer.Name = "TopFakeContainer";
            this.TopFakeContainer.Size = new System.Drawing.Size(219, 37);
            this.TopFakeContainer.Text = "Низ";
            this.TopFakeContainer.TextSize = new System.Drawing.Size(0, 0);

            this.TrackStartContainer.Control = this.edtStart;
            this.TrackStartContainer.CustomizationFormText = Animator.Localization.Strings.MediaTrackItemDefaultVM_Start;
            this.TrackStartContainer.Location = new System.Drawing.Point(0, 48);
            this.TrackStartContainer.Name = "TrackStartContainer";
            this.TrackStartContainer.Size = new System.Drawing.Size(383, 24);
            this.TrackStartContainer.Text = Animator.Localization.Strings.MediaTrackItemDefaultVM_Start;
            this.TrackStartContainer.TextSize = new System.Drawing.Size(114, 13);

            this.TrackEndContainer.Control = this.edtEnd;
            this.TrackEndContainer.CustomizationFormText = Animator.Localization.Strings.MediaTrackItemDefaultVM_End;
            this.TrackEndContainer.Location = new System.Drawing.Point(0, 72);
            this.TrackEndContainer.Name = "TrackEndContainer";
            this.TrackEndContainer.Size = new System.Drawing.Size(383, 24);
            this.TrackEndContainer.Text = Animator.Localization.Strings.MediaTrackItemDefaultVM_End;
            this.TrackEndContainer.TextSize = new System.Drawing.Size(114, 13);

            this.OpenFileDialog.DefaultExt = "*.bmp";
            this.OpenFileDialog.Filter = "Windows Bitmap (*.bmp)|*.bmp|Windows Metafile (*.wmf)|*.wmf|Windows Enhanced " +
                "Metafile (*.emf)|*.emf|JPEG (*.jpg;*.jpeg)|*.jpg;*.jpeg|PNG (*.png)|*.png";
            this.OpenFileDialog.Title = Animator.Localization.Strings.ImageTrackItems_SelectImage;

            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(403, 153);
            this.Controls.Add(this.layoutControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Name = "Frm_MediaTrackItem";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = Animator.Localization.Strings.ImageTrackItems_AddImage;
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.edtStart.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtEnd.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtZoomMode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtPath.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.OpenFileContainer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ZoomModeContainer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnCancelContainer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnOkContainer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TopFakeContainer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TrackStartContainer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TrackEndContainer)).EndInit();
            this.ResumeLayout(false);

        }

        public DialogResult EnterDialog(string fileName)
        {
            Track track = null;
            TrackControl trackControl = Program.MainWindow.TracksEditorControl.TrackControl;

            edtZoomMode.SelectedIndex = 0;
            edtStart.Value = (decimal)trackControl.Grapher.CurrentParams.VisualWindow.Xmin;
            if (string.IsNullOrEmpty(fileName) || !System.IO.File.Exists(fileName))
            {
                OpenFileDialog.InitialDirectory = Globals.Preferences.ImagesPath;
                if (!EdPathButtonClick()) return DialogResult.Cancel;

                DialogResult d = ShowDialog();
                if (d != DialogResult.OK || string.IsNullOrEmpty(edtPath.Text) || !System.IO.File.Exists(edtPath.Text))
                {
                    return DialogResult.Cancel;
                }
            }
            else
            {
                this.edtPath.Text = fileName;
            }

            RectReal visibleRect = trackControl.Grapher.CurrentParams.VisualWindow;

            foreach (Track trx in trackControl.TracksSource.Tracks)
            {
                if(!trx.IsOpened) continue;

                if(!trx.Visible) continue;
                
                BackgroundTrack btx = trackControl.GetBackgroundTrack(trx);
                if (!Globals.IsRectVisible(btx.Bounds, visibleRect)) continue;
                
                track = trx;
                break;
            }

            if (track == null)
            {
                return DialogResult.Cancel;
            }

            TimeSpan start = TimeSpan.FromMilliseconds(Convert.ToDouble(edtStart.Value));
            TimeSpan end = start + TimeSpan.FromMilliseconds(Convert.ToDouble(edtEnd.Value));

            ImageTrackItem mediaTrackItem = new ImageTrackItem(edtPath.Text, start, end, 1);
            mediaTrackItem.ZoomMode = (ZoomMode)edtZoomMode.SelectedIndex;
            
            //создаем превьюшку
            bool fromCache;
            var image = Globals.Preferences.GetImage(edtPath.Text, out fromCache);
            mediaTrackItem.Thumbnail = image;
            if(fromCache) { image.Dispose(); image = null; }

            mediaTrackItem.Enabled = true;
            TrackDefaultAction commanderAction = Program.MainWindow.VideoTimelineWidget.Commander.CurrentAction as TrackDefaultAction;
            if (commanderAction != null) commanderAction.StartAddingTrackItem(mediaTrackItem);

            Program.MainWindow.TracksEditorControl.TrackControl.Repaint();
            return DialogResult.OK;
        }

        private void EdtPathButtonClick(object sender, ButtonPressedEventArgs e)
        {
            if (e.Button.Kind != ButtonPredefines.Ellipsis) return;
            EdPathButtonClick();
        }

        private bool EdPathButtonClick()
        {
            this.OpenFileDialog.InitialDirectory = TimelineGlobals.Preferences.MediaPath;
            this.OpenFileDialog.FileName = edtPath.Text;
            if (this.OpenFileDialog.ShowDialog() != DialogResult.OK) return false;
            this.edtPath.Text = OpenFileDialog.FileName;
            return true;
        }
    }
}
