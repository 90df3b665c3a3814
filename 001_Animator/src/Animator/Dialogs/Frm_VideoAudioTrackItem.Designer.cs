using Licensing;

namespace Animator.Dialogs
{
    partial class Frm_VideoAudioTrackItem
    {
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraLayout.LayoutControl _layoutControl;
        private DevExpress.XtraLayout.LayoutControlGroup _layoutControlGroupRoot;
        private DevExpress.XtraEditors.ButtonEdit _btnFilePath;
        private DevExpress.XtraLayout.LayoutControlItem _layoutItemFilePath;
        private DevExpress.XtraEditors.CheckEdit _checkBoxMute;
        private DevExpress.XtraLayout.LayoutControlItem _layoutItemMute;
        private System.Windows.Forms.OpenFileDialog _openFileDialog;
        private DevExpress.XtraEditors.SimpleButton _btnCancel;
        private DevExpress.XtraEditors.SimpleButton _btnOk;
        private DevExpress.XtraLayout.LayoutControlItem _layoutItemOk;
        private DevExpress.XtraLayout.LayoutControlItem _layoutItemCancel;
        private DevExpress.XtraLayout.EmptySpaceItem _emptySpaceButtons;
        private DevExpress.XtraEditors.SpinEdit _spinEditTimeBegin;
        private DevExpress.XtraLayout.LayoutControlItem _layoutItemTimeBegin;
        private DevExpress.XtraEditors.SpinEdit _spinEditDuration;
        private DevExpress.XtraLayout.LayoutControlItem _layoutItemDuration;
        private DevExpress.XtraLayout.LayoutControlGroup _layoutGroupAudio;
        private DevExpress.XtraEditors.SpinEdit _spinEditVolume;
        private DevExpress.XtraLayout.LayoutControlItem _layoutItemVolume;
        private DevExpress.XtraEditors.SpinEdit _spinThumbnailFrameIndex;
        private DevExpress.XtraEditors.PictureEdit _pictureBoxThumbnail;
        private DevExpress.XtraLayout.LayoutControlItem _layoutItemThumbnail;
        private DevExpress.XtraLayout.LayoutControlItem _layoutItemFrameIndex;
        private DevExpress.XtraEditors.SimpleButton _buttonPopupCustomThumbnail;
        private DevExpress.XtraLayout.LayoutControlItem _layoutItemCustomThumbnail;
        private DevExpress.XtraLayout.EmptySpaceItem _emptySpaceThumbnail;
        private DevExpress.XtraLayout.EmptySpaceItem _emptySpaceRight;
        private System.Windows.Forms.OpenFileDialog _openFileDialog2;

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
            this._layoutControl = new DevExpress.XtraLayout.LayoutControl();
            this._buttonPopupCustomThumbnail = new DevExpress.XtraEditors.SimpleButton();
            this._spinThumbnailFrameIndex = new DevExpress.XtraEditors.SpinEdit();
            this._pictureBoxThumbnail = new DevExpress.XtraEditors.PictureEdit();
            this._spinEditVolume = new DevExpress.XtraEditors.SpinEdit();
            this._spinEditDuration = new DevExpress.XtraEditors.SpinEdit();
            this._spinEditTimeBegin = new DevExpress.XtraEditors.SpinEdit();
            this._btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this._btnOk = new DevExpress.XtraEditors.SimpleButton();
            this._checkBoxMute = new DevExpress.XtraEditors.CheckEdit();
            this._btnFilePath = new DevExpress.XtraEditors.ButtonEdit();
            this._layoutControlGroupRoot = new DevExpress.XtraLayout.LayoutControlGroup();
            this._layoutItemFilePath = new DevExpress.XtraLayout.LayoutControlItem();
            this._layoutItemOk = new DevExpress.XtraLayout.LayoutControlItem();
            this._layoutItemCancel = new DevExpress.XtraLayout.LayoutControlItem();
            this._layoutItemTimeBegin = new DevExpress.XtraLayout.LayoutControlItem();
            this._layoutItemDuration = new DevExpress.XtraLayout.LayoutControlItem();
            this._layoutGroupAudio = new DevExpress.XtraLayout.LayoutControlGroup();
            this._layoutItemMute = new DevExpress.XtraLayout.LayoutControlItem();
            this._layoutItemVolume = new DevExpress.XtraLayout.LayoutControlItem();
            this._emptySpaceButtons = new DevExpress.XtraLayout.EmptySpaceItem();
            this._layoutItemThumbnail = new DevExpress.XtraLayout.LayoutControlItem();
            this._layoutItemFrameIndex = new DevExpress.XtraLayout.LayoutControlItem();
            this._layoutItemCustomThumbnail = new DevExpress.XtraLayout.LayoutControlItem();
            this._emptySpaceThumbnail = new DevExpress.XtraLayout.EmptySpaceItem();
            this._emptySpaceRight = new DevExpress.XtraLayout.EmptySpaceItem();
            this._openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this._openFileDialog2 = new System.Windows.Forms.OpenFileDialog();
            ((System.ComponentModel.ISupportInitialize)(this._layoutControl)).BeginInit();
            this._layoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._spinThumbnailFrameIndex.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._pictureBoxThumbnail.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._spinEditVolume.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._spinEditDuration.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._spinEditTimeBegin.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._checkBoxMute.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._btnFilePath.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._layoutControlGroupRoot)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._layoutItemFilePath)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._layoutItemOk)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._layoutItemCancel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._layoutItemTimeBegin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._layoutItemDuration)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._layoutGroupAudio)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._layoutItemMute)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._layoutItemVolume)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._emptySpaceButtons)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._layoutItemThumbnail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._layoutItemFrameIndex)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._layoutItemCustomThumbnail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._emptySpaceThumbnail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._emptySpaceRight)).BeginInit();
            this.SuspendLayout();
            // 
            // _layoutControl
            // 
            this._layoutControl.Controls.Add(this._buttonPopupCustomThumbnail);
            this._layoutControl.Controls.Add(this._spinThumbnailFrameIndex);
            this._layoutControl.Controls.Add(this._pictureBoxThumbnail);
            this._layoutControl.Controls.Add(this._spinEditVolume);
            this._layoutControl.Controls.Add(this._spinEditDuration);
            this._layoutControl.Controls.Add(this._spinEditTimeBegin);
            this._layoutControl.Controls.Add(this._btnCancel);
            this._layoutControl.Controls.Add(this._btnOk);
            this._layoutControl.Controls.Add(this._checkBoxMute);
            this._layoutControl.Controls.Add(this._btnFilePath);
            this._layoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this._layoutControl.Location = new System.Drawing.Point(0, 0);
            this._layoutControl.Name = StringResources.GetString(5077);
            this._layoutControl.Root = this._layoutControlGroupRoot;
            this._layoutControl.Size = new System.Drawing.Size(397, 356);
            this._layoutControl.TabIndex = 0;
            this._layoutControl.Text = StringResources.GetString(5077);
            // 
            // _buttonPopupCustomThumbnail
            // 
            this._buttonPopupCustomThumbnail.Location = new System.Drawing.Point(180, 177);
            this._buttonPopupCustomThumbnail.Name = StringResources.GetString(129055);
            this._buttonPopupCustomThumbnail.Size = new System.Drawing.Size(138, 22);
            this._buttonPopupCustomThumbnail.StyleController = this._layoutControl;
            this._buttonPopupCustomThumbnail.TabIndex = 18;
            this._buttonPopupCustomThumbnail.Text = StringResources.GetString(129096);
            this._buttonPopupCustomThumbnail.Click += new System.EventHandler(this._buttonPopupCustomThumbnail_Click);
            // 
            // _spinThumbnailFrameIndex
            // 
            this._spinThumbnailFrameIndex.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            this._spinThumbnailFrameIndex.Location = new System.Drawing.Point(180, 298);
            this._spinThumbnailFrameIndex.Name = StringResources.GetString(129145);
            this._spinThumbnailFrameIndex.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this._spinThumbnailFrameIndex.Properties.IsFloatValue = false;
            this._spinThumbnailFrameIndex.Properties.Mask.EditMask = StringResources.GetString(5430);
            this._spinThumbnailFrameIndex.Size = new System.Drawing.Size(205, 20);
            this._spinThumbnailFrameIndex.StyleController = this._layoutControl;
            this._spinThumbnailFrameIndex.TabIndex = 17;
            this._spinThumbnailFrameIndex.EditValueChanged += new System.EventHandler(this._spinThumbnailFrameIndex_EditValueChanged);
            // 
            // _pictureBoxThumbnail
            // 
            this._pictureBoxThumbnail.Location = new System.Drawing.Point(12, 193);
            this._pictureBoxThumbnail.Name = StringResources.GetString(52596);
            this._pictureBoxThumbnail.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Stretch;
            this._pictureBoxThumbnail.Size = new System.Drawing.Size(164, 101);
            this._pictureBoxThumbnail.StyleController = this._layoutControl;
            this._pictureBoxThumbnail.TabIndex = 16;
            // 
            // _spinEditVolume
            // 
            this._spinEditVolume.EditValue = new decimal(new int[] { 100, 0, 0, 0 });
            this._spinEditVolume.Location = new System.Drawing.Point(193, 69);
            this._spinEditVolume.Name = StringResources.GetString(49344);
            this._spinEditVolume.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this._spinEditVolume.Properties.MaxValue = new decimal(new int[] { 100, 0, 0, 0 });
            this._spinEditVolume.Size = new System.Drawing.Size(179, 20);
            this._spinEditVolume.StyleController = this._layoutControl;
            this._spinEditVolume.TabIndex = 14;
            // 
            // _spinEditDuration
            // 
            this._spinEditDuration.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            this._spinEditDuration.Location = new System.Drawing.Point(180, 153);
            this._spinEditDuration.Name = StringResources.GetString(5409);
            this._spinEditDuration.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this._spinEditDuration.Properties.Increment = new decimal(new int[] { 100, 0, 0, 0 });
            this._spinEditDuration.Properties.IsFloatValue = false;
            this._spinEditDuration.Properties.Mask.EditMask = StringResources.GetString(5430);
            this._spinEditDuration.Size = new System.Drawing.Size(205, 20);
            this._spinEditDuration.StyleController = this._layoutControl;
            this._spinEditDuration.TabIndex = 10;
            // 
            // _spinEditTimeBegin
            // 
            this._spinEditTimeBegin.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            this._spinEditTimeBegin.Location = new System.Drawing.Point(180, 129);
            this._spinEditTimeBegin.Name = StringResources.GetString(5479);
            this._spinEditTimeBegin.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this._spinEditTimeBegin.Properties.Increment = new decimal(new int[] { 100, 0, 0, 0 });
            this._spinEditTimeBegin.Properties.IsFloatValue = false;
            this._spinEditTimeBegin.Properties.Mask.EditMask = StringResources.GetString(5430);
            this._spinEditTimeBegin.Properties.MaxValue = new decimal(new int[] { 60000, 0, 0, 0 });
            this._spinEditTimeBegin.Properties.MinValue = new decimal(new int[] { 0, 0, 0, 0 });
            this._spinEditTimeBegin.Size = new System.Drawing.Size(205, 20);
            this._spinEditTimeBegin.StyleController = this._layoutControl;
            this._spinEditTimeBegin.TabIndex = 11;
            // 
            // _btnCancel
            // 
            this._btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this._btnCancel.Location = new System.Drawing.Point(307, 322);
            this._btnCancel.Name = StringResources.GetString(43370);
            this._btnCancel.Size = new System.Drawing.Size(78, 22);
            this._btnCancel.StyleController = this._layoutControl;
            this._btnCancel.TabIndex = 8;
            this._btnCancel.Text = StringResources.GetString(6363);
            // 
            // _btnOk
            // 
            this._btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this._btnOk.Location = new System.Drawing.Point(225, 322);
            this._btnOk.Name = StringResources.GetString(43395);
            this._btnOk.Size = new System.Drawing.Size(78, 22);
            this._btnOk.StyleController = this._layoutControl;
            this._btnOk.TabIndex = 7;
            this._btnOk.Text = StringResources.GetString(6387);
            // 
            // _checkBoxMute
            // 
            this._checkBoxMute.Location = new System.Drawing.Point(25, 93);
            this._checkBoxMute.Name = StringResources.GetString(129164);
            this._checkBoxMute.Properties.Caption = StringResources.GetString(129207);
            this._checkBoxMute.Size = new System.Drawing.Size(347, 19);
            this._checkBoxMute.StyleController = this._layoutControl;
            this._checkBoxMute.TabIndex = 5;
            // 
            // _btnFilePath
            // 
            this._btnFilePath.Location = new System.Drawing.Point(180, 12);
            this._btnFilePath.Name = StringResources.GetString(53966);
            this._btnFilePath.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this._btnFilePath.Size = new System.Drawing.Size(205, 20);
            this._btnFilePath.StyleController = this._layoutControl;
            this._btnFilePath.TabIndex = 4;
            this._btnFilePath.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.btnFilePath_ButtonClick);
            // 
            // _layoutControlGroupRoot
            // 
            this._layoutControlGroupRoot.CustomizationFormText = StringResources.GetString(5494);
            this._layoutControlGroupRoot.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this._layoutControlGroupRoot.GroupBordersVisible = false;
            this._layoutControlGroupRoot.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this._layoutItemFilePath,
            this._layoutItemOk,
            this._layoutItemCancel,
            this._layoutItemTimeBegin,
            this._layoutItemDuration,
            this._layoutGroupAudio,
            this._emptySpaceButtons,
            this._layoutItemThumbnail,
            this._layoutItemFrameIndex,
            this._layoutItemCustomThumbnail,
            this._emptySpaceThumbnail,
            this._emptySpaceRight});
            this._layoutControlGroupRoot.Location = new System.Drawing.Point(0, 0);
            this._layoutControlGroupRoot.Name = StringResources.GetString(5533);
            this._layoutControlGroupRoot.Size = new System.Drawing.Size(397, 356);
            this._layoutControlGroupRoot.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this._layoutControlGroupRoot.Text = StringResources.GetString(5533);
            this._layoutControlGroupRoot.TextVisible = false;
            // 
            // _layoutItemFilePath
            // 
            this._layoutItemFilePath.Control = this._btnFilePath;
            this._layoutItemFilePath.CustomizationFormText = StringResources.GetString(59631);
            this._layoutItemFilePath.Location = new System.Drawing.Point(0, 0);
            this._layoutItemFilePath.Name = StringResources.GetString(5784);
            this._layoutItemFilePath.Size = new System.Drawing.Size(377, 24);
            this._layoutItemFilePath.Text = StringResources.GetString(59631);
            this._layoutItemFilePath.TextSize = new System.Drawing.Size(164, 13);
            // 
            // _layoutItemOk
            // 
            this._layoutItemOk.Control = this._btnOk;
            this._layoutItemOk.CustomizationFormText = StringResources.GetString(5716);
            this._layoutItemOk.Location = new System.Drawing.Point(213, 310);
            this._layoutItemOk.MaxSize = new System.Drawing.Size(82, 26);
            this._layoutItemOk.MinSize = new System.Drawing.Size(82, 26);
            this._layoutItemOk.Name = StringResources.GetString(5716);
            this._layoutItemOk.Size = new System.Drawing.Size(82, 26);
            this._layoutItemOk.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this._layoutItemOk.Text = StringResources.GetString(5716);
            this._layoutItemOk.TextSize = new System.Drawing.Size(0, 0);
            this._layoutItemOk.TextToControlDistance = 0;
            this._layoutItemOk.TextVisible = false;
            // 
            // _layoutItemCancel
            // 
            this._layoutItemCancel.Control = this._btnCancel;
            this._layoutItemCancel.CustomizationFormText = StringResources.GetString(5939);
            this._layoutItemCancel.Location = new System.Drawing.Point(295, 310);
            this._layoutItemCancel.MaxSize = new System.Drawing.Size(82, 26);
            this._layoutItemCancel.MinSize = new System.Drawing.Size(82, 26);
            this._layoutItemCancel.Name = StringResources.GetString(5939);
            this._layoutItemCancel.Size = new System.Drawing.Size(82, 26);
            this._layoutItemCancel.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this._layoutItemCancel.Text = StringResources.GetString(5939);
            this._layoutItemCancel.TextSize = new System.Drawing.Size(0, 0);
            this._layoutItemCancel.TextToControlDistance = 0;
            this._layoutItemCancel.TextVisible = false;
            // 
            // _layoutItemTimeBegin
            // 
            this._layoutItemTimeBegin.Control = this._spinEditTimeBegin;
            this._layoutItemTimeBegin.CustomizationFormText = StringResources.GetString(5542);
            this._layoutItemTimeBegin.Location = new System.Drawing.Point(0, 117);
            this._layoutItemTimeBegin.Name = StringResources.GetString(6092);
            this._layoutItemTimeBegin.Size = new System.Drawing.Size(377, 24);
            this._layoutItemTimeBegin.Text = StringResources.GetString(5542);
            this._layoutItemTimeBegin.TextSize = new System.Drawing.Size(164, 13);
            // 
            // _layoutItemDuration
            // 
            this._layoutItemDuration.Control = this._spinEditDuration;
            this._layoutItemDuration.CustomizationFormText = StringResources.GetString(54012);
            this._layoutItemDuration.Location = new System.Drawing.Point(0, 141);
            this._layoutItemDuration.Name = StringResources.GetString(6175);
            this._layoutItemDuration.Size = new System.Drawing.Size(377, 24);
            this._layoutItemDuration.Text = StringResources.GetString(54012);
            this._layoutItemDuration.TextSize = new System.Drawing.Size(164, 13);
            // 
            // _layoutGroupAudio
            // 
            this._layoutGroupAudio.CustomizationFormText = StringResources.GetString(80158);
            this._layoutGroupAudio.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this._layoutItemMute,
            this._layoutItemVolume});
            this._layoutGroupAudio.Location = new System.Drawing.Point(0, 24);
            this._layoutGroupAudio.Name = StringResources.GetString(5869);
            this._layoutGroupAudio.Size = new System.Drawing.Size(377, 93);
            this._layoutGroupAudio.Text = StringResources.GetString(80158);
            // 
            // _layoutItemMute
            // 
            this._layoutItemMute.Control = this._checkBoxMute;
            this._layoutItemMute.CustomizationFormText = StringResources.GetString(5589);
            this._layoutItemMute.Location = new System.Drawing.Point(0, 24);
            this._layoutItemMute.Name = StringResources.GetString(5589);
            this._layoutItemMute.Size = new System.Drawing.Size(351, 23);
            this._layoutItemMute.Text = StringResources.GetString(5589);
            this._layoutItemMute.TextSize = new System.Drawing.Size(0, 0);
            this._layoutItemMute.TextToControlDistance = 0;
            this._layoutItemMute.TextVisible = false;
            // 
            // _layoutItemVolume
            // 
            this._layoutItemVolume.Control = this._spinEditVolume;
            this._layoutItemVolume.CustomizationFormText = StringResources.GetString(54087);
            this._layoutItemVolume.Location = new System.Drawing.Point(0, 0);
            this._layoutItemVolume.Name = StringResources.GetString(35448);
            this._layoutItemVolume.Size = new System.Drawing.Size(351, 24);
            this._layoutItemVolume.Text = StringResources.GetString(54087);
            this._layoutItemVolume.TextSize = new System.Drawing.Size(164, 13);
            // 
            // _emptySpaceButtons
            // 
            this._emptySpaceButtons.CustomizationFormText = StringResources.GetString(5753);
            this._emptySpaceButtons.Location = new System.Drawing.Point(0, 310);
            this._emptySpaceButtons.Name = StringResources.GetString(5753);
            this._emptySpaceButtons.Size = new System.Drawing.Size(213, 26);
            this._emptySpaceButtons.Text = StringResources.GetString(5753);
            this._emptySpaceButtons.TextSize = new System.Drawing.Size(0, 0);
            // 
            // _layoutItemThumbnail
            // 
            this._layoutItemThumbnail.Control = this._pictureBoxThumbnail;
            this._layoutItemThumbnail.CustomizationFormText = StringResources.GetString(129256);
            this._layoutItemThumbnail.Location = new System.Drawing.Point(0, 165);
            this._layoutItemThumbnail.Name = StringResources.GetString(5679);
            this._layoutItemThumbnail.Size = new System.Drawing.Size(168, 121);
            this._layoutItemThumbnail.Text = StringResources.GetString(129256);
            this._layoutItemThumbnail.TextLocation = DevExpress.Utils.Locations.Top;
            this._layoutItemThumbnail.TextSize = new System.Drawing.Size(164, 13);
            // 
            // _layoutItemFrameIndex
            // 
            this._layoutItemFrameIndex.Control = this._spinThumbnailFrameIndex;
            this._layoutItemFrameIndex.CustomizationFormText = StringResources.GetString(129281);
            this._layoutItemFrameIndex.Location = new System.Drawing.Point(0, 286);
            this._layoutItemFrameIndex.Name = StringResources.GetString(35039);
            this._layoutItemFrameIndex.Size = new System.Drawing.Size(377, 24);
            this._layoutItemFrameIndex.Text = StringResources.GetString(129281);
            this._layoutItemFrameIndex.TextSize = new System.Drawing.Size(164, 13);
            // 
            // _layoutItemCustomThumbnail
            // 
            this._layoutItemCustomThumbnail.Control = this._buttonPopupCustomThumbnail;
            this._layoutItemCustomThumbnail.CustomizationFormText = StringResources.GetString(35526);
            this._layoutItemCustomThumbnail.Location = new System.Drawing.Point(168, 165);
            this._layoutItemCustomThumbnail.Name = StringResources.GetString(35526);
            this._layoutItemCustomThumbnail.Size = new System.Drawing.Size(142, 26);
            this._layoutItemCustomThumbnail.Text = StringResources.GetString(35526);
            this._layoutItemCustomThumbnail.TextSize = new System.Drawing.Size(0, 0);
            this._layoutItemCustomThumbnail.TextToControlDistance = 0;
            this._layoutItemCustomThumbnail.TextVisible = false;
            // 
            // _emptySpaceThumbnail
            // 
            this._emptySpaceThumbnail.CustomizationFormText = StringResources.GetString(5908);
            this._emptySpaceThumbnail.Location = new System.Drawing.Point(168, 191);
            this._emptySpaceThumbnail.Name = StringResources.GetString(5908);
            this._emptySpaceThumbnail.Size = new System.Drawing.Size(142, 95);
            this._emptySpaceThumbnail.Text = StringResources.GetString(5908);
            this._emptySpaceThumbnail.TextSize = new System.Drawing.Size(0, 0);
            // 
            // _emptySpaceRight
            // 
            this._emptySpaceRight.CustomizationFormText = StringResources.GetString(6212);
            this._emptySpaceRight.Location = new System.Drawing.Point(310, 165);
            this._emptySpaceRight.Name = StringResources.GetString(6212);
            this._emptySpaceRight.Size = new System.Drawing.Size(67, 121);
            this._emptySpaceRight.Text = StringResources.GetString(6212);
            this._emptySpaceRight.TextSize = new System.Drawing.Size(0, 0);
            // 
            // _openFileDialog
            // 
            this._openFileDialog.DefaultExt = StringResources.GetString(60105);
            this._openFileDialog.Filter = StringResources.GetString(129342);
            this._openFileDialog.Title = StringResources.GetString(129488);
            // 
            // _openFileDialog2
            // 
            this._openFileDialog2.DefaultExt = StringResources.GetString(63314);
            this._openFileDialog2.Filter = StringResources.GetString(129509);
            this._openFileDialog2.Title = StringResources.GetString(129596);
            // 
            // Frm_VideoAudioTrackItem
            // 
            this.AcceptButton = this._btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this._btnCancel;
            this.ClientSize = new System.Drawing.Size(397, 356);
            this.Controls.Add(this._layoutControl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Name = StringResources.GetString(129625);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = StringResources.GetString(129672);
            ((System.ComponentModel.ISupportInitialize)(this._layoutControl)).EndInit();
            this._layoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._spinThumbnailFrameIndex.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._pictureBoxThumbnail.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._spinEditVolume.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._spinEditDuration.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._spinEditTimeBegin.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._checkBoxMute.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._btnFilePath.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._layoutControlGroupRoot)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._layoutItemFilePath)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._layoutItemOk)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._layoutItemCancel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._layoutItemTimeBegin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._layoutItemDuration)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._layoutGroupAudio)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._layoutItemMute)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._layoutItemVolume)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._emptySpaceButtons)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._layoutItemThumbnail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._layoutItemFrameIndex)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._layoutItemCustomThumbnail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._emptySpaceThumbnail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._emptySpaceRight)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
