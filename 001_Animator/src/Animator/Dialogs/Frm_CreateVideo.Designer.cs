using Licensing;

namespace Animator.Dialogs
{
    partial class Frm_CreateVideo
    {
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraLayout.LayoutControl _layoutControl;
        private DevExpress.XtraLayout.LayoutControlGroup _layoutControlGroupRoot;
        private DevExpress.XtraEditors.ButtonEdit _btnFilePath;
        private DevExpress.XtraLayout.LayoutControlItem _layoutItemFilePath;
        private DevExpress.XtraEditors.PictureEdit _pictureBoxFrame;
        private DevExpress.XtraLayout.LayoutControlItem _layoutItemFrame;
        private System.Windows.Forms.ProgressBar _progressBar;
        private DevExpress.XtraLayout.LayoutControlItem _layoutItemProgress;
        private DevExpress.XtraEditors.SimpleButton _btnOk;
        private DevExpress.XtraEditors.SimpleButton _btnCancel;
        private DevExpress.XtraLayout.LayoutControlItem _layoutItemOk;
        private DevExpress.XtraLayout.LayoutControlItem _layoutItemCancel;
        private DevExpress.XtraLayout.EmptySpaceItem _emptySpaceButtons;
        private System.Windows.Forms.SaveFileDialog _saveFileDialog;
        private System.Windows.Forms.Timer _timerPreview;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this._layoutControl = new DevExpress.XtraLayout.LayoutControl();
            this._btnFilePath = new DevExpress.XtraEditors.ButtonEdit();
            this._pictureBoxFrame = new DevExpress.XtraEditors.PictureEdit();
            this._progressBar = new System.Windows.Forms.ProgressBar();
            this._btnOk = new DevExpress.XtraEditors.SimpleButton();
            this._btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this._layoutControlGroupRoot = new DevExpress.XtraLayout.LayoutControlGroup();
            this._layoutItemFilePath = new DevExpress.XtraLayout.LayoutControlItem();
            this._layoutItemFrame = new DevExpress.XtraLayout.LayoutControlItem();
            this._layoutItemProgress = new DevExpress.XtraLayout.LayoutControlItem();
            this._layoutItemOk = new DevExpress.XtraLayout.LayoutControlItem();
            this._layoutItemCancel = new DevExpress.XtraLayout.LayoutControlItem();
            this._emptySpaceButtons = new DevExpress.XtraLayout.EmptySpaceItem();
            this._saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this._timerPreview = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this._layoutControl)).BeginInit();
            this._layoutControl.SuspendLayout();
            this.SuspendLayout();
            // 
            // _layoutControl
            // 
            this._layoutControl.Controls.Add(this._btnFilePath);
            this._layoutControl.Controls.Add(this._pictureBoxFrame);
            this._layoutControl.Controls.Add(this._progressBar);
            this._layoutControl.Controls.Add(this._btnOk);
            this._layoutControl.Controls.Add(this._btnCancel);
            this._layoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this._layoutControl.Name = "_layoutControl";
            this._layoutControl.Root = this._layoutControlGroupRoot;
            this._layoutControl.TabIndex = 0;
            // 
            // _btnFilePath
            // 
            this._btnFilePath.Name = "_btnFilePath";
            this._btnFilePath.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this._btnFilePath.StyleController = this._layoutControl;
            this._btnFilePath.TabIndex = 1;
            this._btnFilePath.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.btnFilePath_ButtonClick);
            // 
            // _pictureBoxFrame
            // 
            this._pictureBoxFrame.Name = "_pictureBoxFrame";
            this._pictureBoxFrame.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
            this._pictureBoxFrame.StyleController = this._layoutControl;
            this._pictureBoxFrame.TabIndex = 2;
            // 
            // _progressBar
            // 
            this._progressBar.Name = "_progressBar";
            this._progressBar.TabIndex = 3;
            // 
            // _btnOk
            // 
            this._btnOk.Name = "_btnOk";
            this._btnOk.StyleController = this._layoutControl;
            this._btnOk.TabIndex = 4;
            this._btnOk.Text = StringResources.GetString(6387);
            this._btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // _btnCancel
            // 
            this._btnCancel.Name = "_btnCancel";
            this._btnCancel.StyleController = this._layoutControl;
            this._btnCancel.TabIndex = 5;
            this._btnCancel.Text = StringResources.GetString(6363);
            this._btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // _layoutControlGroupRoot
            // 
            this._layoutControlGroupRoot.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this._layoutControlGroupRoot.GroupBordersVisible = false;
            this._layoutControlGroupRoot.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this._layoutItemFilePath,
            this._layoutItemFrame,
            this._layoutItemProgress,
            this._layoutItemOk,
            this._layoutItemCancel,
            this._emptySpaceButtons});
            this._layoutControlGroupRoot.Name = "_layoutControlGroupRoot";
            this._layoutControlGroupRoot.TextVisible = false;
            // 
            // _layoutItemFilePath
            // 
            this._layoutItemFilePath.Control = this._btnFilePath;
            this._layoutItemFilePath.Location = new System.Drawing.Point(0, 0);
            this._layoutItemFilePath.Name = "_layoutItemFilePath";
            this._layoutItemFilePath.Size = new System.Drawing.Size(400, 24);
            this._layoutItemFilePath.Text = StringResources.GetString(59631);
            // 
            // _layoutItemFrame
            // 
            this._layoutItemFrame.Control = this._pictureBoxFrame;
            this._layoutItemFrame.Location = new System.Drawing.Point(0, 24);
            this._layoutItemFrame.Name = "_layoutItemFrame";
            this._layoutItemFrame.Size = new System.Drawing.Size(400, 240);
            this._layoutItemFrame.TextVisible = false;
            // 
            // _layoutItemProgress
            // 
            this._layoutItemProgress.Control = this._progressBar;
            this._layoutItemProgress.Location = new System.Drawing.Point(0, 264);
            this._layoutItemProgress.Name = "_layoutItemProgress";
            this._layoutItemProgress.Size = new System.Drawing.Size(400, 24);
            this._layoutItemProgress.TextVisible = false;
            // 
            // _emptySpaceButtons
            // 
            this._emptySpaceButtons.Location = new System.Drawing.Point(0, 288);
            this._emptySpaceButtons.Name = "_emptySpaceButtons";
            this._emptySpaceButtons.Size = new System.Drawing.Size(240, 26);
            // 
            // _layoutItemOk
            // 
            this._layoutItemOk.Control = this._btnOk;
            this._layoutItemOk.Location = new System.Drawing.Point(240, 288);
            this._layoutItemOk.Name = "_layoutItemOk";
            this._layoutItemOk.Size = new System.Drawing.Size(80, 26);
            this._layoutItemOk.TextVisible = false;
            // 
            // _layoutItemCancel
            // 
            this._layoutItemCancel.Control = this._btnCancel;
            this._layoutItemCancel.Location = new System.Drawing.Point(320, 288);
            this._layoutItemCancel.Name = "_layoutItemCancel";
            this._layoutItemCancel.Size = new System.Drawing.Size(80, 26);
            this._layoutItemCancel.TextVisible = false;
            // 
            // _saveFileDialog
            // 
            this._saveFileDialog.DefaultExt = "avi";
            // 
            // _timerPreview
            // 
            this._timerPreview.Tick += new System.EventHandler(this.timerPreview_Tick);
            // 
            // Frm_CreateVideo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(420, 334);
            this.Controls.Add(this._layoutControl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Name = "Frm_CreateVideo";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Frm_CreateVideo_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this._layoutControl)).EndInit();
            this._layoutControl.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
