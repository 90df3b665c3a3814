using Licensing;

namespace Animator.MediaDrawEditor.GlobalEditors {
    partial class Frm_EventPlaySound {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Frm_EventPlaySound));
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.spDuration = new DevExpress.XtraEditors.SpinEdit();
            this.txtUrlSound = new DevExpress.XtraEditors.TextEdit();
            this.chkEnabled = new DevExpress.XtraEditors.CheckEdit();
            this.spDelay = new DevExpress.XtraEditors.SpinEdit();
            this.buttonFile = new DevExpress.XtraEditors.ButtonEdit();
            this.speVolume = new DevExpress.XtraEditors.SpinEdit();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.btnOK = new DevExpress.XtraEditors.SimpleButton();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutItemOk = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutItemCancel = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutItemVolume = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutItemFile = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutItemDelay = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutItemEnabled = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutItemUrl = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutItemDuration = new DevExpress.XtraLayout.LayoutControlItem();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.cbTrigger = new DevExpress.XtraEditors.ComboBoxEdit();
            this.layoutItemTrigger = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spDuration.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUrlSound.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkEnabled.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spDelay.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonFile.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.speVolume.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemOk)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemCancel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemVolume)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemFile)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemDelay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemEnabled)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemUrl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemDuration)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbTrigger.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemTrigger)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.cbTrigger);
            this.layoutControl1.Controls.Add(this.spDuration);
            this.layoutControl1.Controls.Add(this.txtUrlSound);
            this.layoutControl1.Controls.Add(this.chkEnabled);
            this.layoutControl1.Controls.Add(this.spDelay);
            this.layoutControl1.Controls.Add(this.buttonFile);
            this.layoutControl1.Controls.Add(this.speVolume);
            this.layoutControl1.Controls.Add(this.btnCancel);
            this.layoutControl1.Controls.Add(this.btnOK);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = StringResources.GetString(5077);
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(409, 208);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = StringResources.GetString(5077);
            // 
            // spDuration
            // 
            this.spDuration.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spDuration.Location = new System.Drawing.Point(93, 108);
            this.spDuration.Name = StringResources.GetString(5409);
            this.spDuration.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spDuration.Size = new System.Drawing.Size(304, 20);
            this.spDuration.StyleController = this.layoutControl1;
            this.spDuration.TabIndex = 45;
            // 
            // txtUrlSound
            // 
            this.txtUrlSound.Location = new System.Drawing.Point(93, 60);
            this.txtUrlSound.Name = StringResources.GetString(127090);
            this.txtUrlSound.Size = new System.Drawing.Size(304, 20);
            this.txtUrlSound.StyleController = this.layoutControl1;
            this.txtUrlSound.TabIndex = 44;
            // 
            // chkEnabled
            // 
            this.chkEnabled.Location = new System.Drawing.Point(12, 12);
            this.chkEnabled.Name = StringResources.GetString(34396);
            this.chkEnabled.Properties.Caption = StringResources.GetString(34429);
            this.chkEnabled.Size = new System.Drawing.Size(74, 19);
            this.chkEnabled.StyleController = this.layoutControl1;
            this.chkEnabled.TabIndex = 43;
            // 
            // spDelay
            // 
            this.spDelay.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spDelay.Location = new System.Drawing.Point(93, 84);
            this.spDelay.Name = StringResources.GetString(127111);
            this.spDelay.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spDelay.Properties.IsFloatValue = false;
            this.spDelay.Properties.Mask.EditMask = StringResources.GetString(5430);
            this.spDelay.Size = new System.Drawing.Size(304, 20);
            this.spDelay.StyleController = this.layoutControl1;
            this.spDelay.TabIndex = 14;
            // 
            // buttonFile
            // 
            this.buttonFile.Location = new System.Drawing.Point(93, 36);
            this.buttonFile.Name = StringResources.GetString(53966);
            this.buttonFile.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.buttonFile.Size = new System.Drawing.Size(304, 20);
            this.buttonFile.StyleController = this.layoutControl1;
            this.buttonFile.TabIndex = 13;
            this.buttonFile.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.OnChooseFile);
            // 
            // speVolume
            // 
            this.speVolume.EditValue = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.speVolume.Location = new System.Drawing.Point(93, 132);
            this.speVolume.Name = StringResources.GetString(127126);
            this.speVolume.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.speVolume.Properties.IsFloatValue = false;
            this.speVolume.Properties.Mask.EditMask = StringResources.GetString(5430);
            this.speVolume.Properties.MaxValue = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.speVolume.Size = new System.Drawing.Size(304, 20);
            this.speVolume.StyleController = this.layoutControl1;
            this.speVolume.TabIndex = 12;
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(313, 156);
            this.btnCancel.Name = StringResources.GetString(6344);
            this.btnCancel.Size = new System.Drawing.Size(84, 29);
            this.btnCancel.StyleController = this.layoutControl1;
            this.btnCancel.TabIndex = 10;
            this.btnCancel.Text = StringResources.GetString(6363);
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(220, 156);
            this.btnOK.Name = StringResources.GetString(6376);
            this.btnOK.Size = new System.Drawing.Size(89, 29);
            this.btnOK.StyleController = this.layoutControl1;
            this.btnOK.TabIndex = 9;
            this.btnOK.Text = StringResources.GetString(6387);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = StringResources.GetString(5494);
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutItemOk,
            this.layoutItemCancel,
            this.emptySpaceItem1,
            this.layoutItemVolume,
            this.layoutItemFile,
            this.layoutItemDelay,
            this.layoutItemEnabled,
            this.layoutItemUrl,
            this.layoutItemDuration,
            this.layoutItemTrigger});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = StringResources.GetString(5533);
            this.layoutControlGroup1.Size = new System.Drawing.Size(409, 208);
            this.layoutControlGroup1.Text = StringResources.GetString(5533);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutItemOk
            // 
            this.layoutItemOk.Control = this.btnOK;
            this.layoutItemOk.CustomizationFormText = StringResources.GetString(6092);
            this.layoutItemOk.Location = new System.Drawing.Point(208, 144);
            this.layoutItemOk.MaxSize = new System.Drawing.Size(93, 33);
            this.layoutItemOk.MinSize = new System.Drawing.Size(93, 33);
            this.layoutItemOk.Name = StringResources.GetString(6092);
            this.layoutItemOk.Size = new System.Drawing.Size(93, 44);
            this.layoutItemOk.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutItemOk.Text = StringResources.GetString(6092);
            this.layoutItemOk.TextSize = new System.Drawing.Size(0, 0);
            this.layoutItemOk.TextToControlDistance = 0;
            this.layoutItemOk.TextVisible = false;
            // 
            // layoutItemCancel
            // 
            this.layoutItemCancel.Control = this.btnCancel;
            this.layoutItemCancel.CustomizationFormText = StringResources.GetString(6175);
            this.layoutItemCancel.Location = new System.Drawing.Point(301, 144);
            this.layoutItemCancel.MaxSize = new System.Drawing.Size(88, 33);
            this.layoutItemCancel.MinSize = new System.Drawing.Size(88, 33);
            this.layoutItemCancel.Name = StringResources.GetString(6175);
            this.layoutItemCancel.Size = new System.Drawing.Size(88, 44);
            this.layoutItemCancel.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutItemCancel.Text = StringResources.GetString(6175);
            this.layoutItemCancel.TextSize = new System.Drawing.Size(0, 0);
            this.layoutItemCancel.TextToControlDistance = 0;
            this.layoutItemCancel.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.CustomizationFormText = StringResources.GetString(5753);
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 144);
            this.emptySpaceItem1.Name = StringResources.GetString(5753);
            this.emptySpaceItem1.Size = new System.Drawing.Size(208, 44);
            this.emptySpaceItem1.Text = StringResources.GetString(5753);
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutItemVolume
            // 
            this.layoutItemVolume.Control = this.speVolume;
            this.layoutItemVolume.CustomizationFormText = StringResources.GetString(127155);
            this.layoutItemVolume.Location = new System.Drawing.Point(0, 120);
            this.layoutItemVolume.Name = StringResources.GetString(35526);
            this.layoutItemVolume.Size = new System.Drawing.Size(389, 24);
            this.layoutItemVolume.Text = StringResources.GetString(127190);
            this.layoutItemVolume.TextSize = new System.Drawing.Size(77, 13);
            // 
            // layoutItemFile
            // 
            this.layoutItemFile.Control = this.buttonFile;
            this.layoutItemFile.CustomizationFormText = StringResources.GetString(5589);
            this.layoutItemFile.Location = new System.Drawing.Point(0, 24);
            this.layoutItemFile.Name = StringResources.GetString(5589);
            this.layoutItemFile.Size = new System.Drawing.Size(389, 24);
            this.layoutItemFile.Text = StringResources.GetString(127223);
            this.layoutItemFile.TextSize = new System.Drawing.Size(77, 13);
            // 
            // layoutItemDelay
            // 
            this.layoutItemDelay.Control = this.spDelay;
            this.layoutItemDelay.CustomizationFormText = StringResources.GetString(34915);
            this.layoutItemDelay.Location = new System.Drawing.Point(0, 72);
            this.layoutItemDelay.Name = StringResources.GetString(5679);
            this.layoutItemDelay.Size = new System.Drawing.Size(389, 24);
            this.layoutItemDelay.Text = StringResources.GetString(34915);
            this.layoutItemDelay.TextSize = new System.Drawing.Size(77, 13);
            // 
            // layoutItemEnabled
            // 
            this.layoutItemEnabled.Control = this.chkEnabled;
            this.layoutItemEnabled.CustomizationFormText = StringResources.GetString(5784);
            this.layoutItemEnabled.Location = new System.Drawing.Point(0, 0);
            this.layoutItemEnabled.Name = StringResources.GetString(5784);
            this.layoutItemEnabled.Size = new System.Drawing.Size(78, 24);
            this.layoutItemEnabled.Text = StringResources.GetString(5784);
            this.layoutItemEnabled.TextSize = new System.Drawing.Size(0, 0);
            this.layoutItemEnabled.TextToControlDistance = 0;
            this.layoutItemEnabled.TextVisible = false;
            // 
            // layoutItemUrl
            // 
            this.layoutItemUrl.Control = this.txtUrlSound;
            this.layoutItemUrl.CustomizationFormText = StringResources.GetString(127250);
            this.layoutItemUrl.Location = new System.Drawing.Point(0, 48);
            this.layoutItemUrl.Name = StringResources.GetString(5716);
            this.layoutItemUrl.Size = new System.Drawing.Size(389, 24);
            this.layoutItemUrl.Text = StringResources.GetString(127250);
            this.layoutItemUrl.TextSize = new System.Drawing.Size(77, 13);
            // 
            // layoutItemDuration
            // 
            this.layoutItemDuration.Control = this.spDuration;
            this.layoutItemDuration.CustomizationFormText = StringResources.GetString(127273);
            this.layoutItemDuration.Location = new System.Drawing.Point(0, 96);
            this.layoutItemDuration.Name = StringResources.GetString(5939);
            this.layoutItemDuration.Size = new System.Drawing.Size(389, 24);
            this.layoutItemDuration.Text = StringResources.GetString(127273);
            this.layoutItemDuration.TextSize = new System.Drawing.Size(77, 13);
            // 
            // openFileDialog
            // 
            this.openFileDialog.DefaultExt = StringResources.GetString(54153);
            this.openFileDialog.Filter = StringResources.GetString(127294);
            // 
            // cbTrigger
            // 
            this.cbTrigger.Location = new System.Drawing.Point(171, 12);
            this.cbTrigger.Name = StringResources.GetString(34154);
            this.cbTrigger.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbTrigger.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.cbTrigger.Size = new System.Drawing.Size(226, 20);
            this.cbTrigger.StyleController = this.layoutControl1;
            this.cbTrigger.TabIndex = 46;
            // 
            // layoutItemTrigger
            // 
            this.layoutItemTrigger.Control = this.cbTrigger;
            this.layoutItemTrigger.CustomizationFormText = StringResources.GetString(36020);
            this.layoutItemTrigger.Location = new System.Drawing.Point(78, 0);
            this.layoutItemTrigger.Name = StringResources.GetString(35039);
            this.layoutItemTrigger.Size = new System.Drawing.Size(311, 24);
            this.layoutItemTrigger.Text = StringResources.GetString(36020);
            this.layoutItemTrigger.TextSize = new System.Drawing.Size(77, 13);
            // 
            // Frm_EventPlaySound
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(409, 208);
            this.Controls.Add(this.layoutControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject(StringResources.GetString(6435))));
            this.Name = StringResources.GetString(127650);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = StringResources.GetString(127687);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.spDuration.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUrlSound.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkEnabled.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spDelay.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonFile.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.speVolume.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemOk)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemCancel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemVolume)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemFile)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemDelay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemEnabled)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemUrl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemDuration)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbTrigger.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemTrigger)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.SimpleButton btnOK;
        private DevExpress.XtraLayout.LayoutControlItem layoutItemOk;
        private DevExpress.XtraLayout.LayoutControlItem layoutItemCancel;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraEditors.SpinEdit speVolume;
        private DevExpress.XtraLayout.LayoutControlItem layoutItemVolume;
        private DevExpress.XtraEditors.ButtonEdit buttonFile;
        private DevExpress.XtraLayout.LayoutControlItem layoutItemFile;
        private System.Windows.Forms.OpenFileDialog openFileDialog;
        private DevExpress.XtraEditors.SpinEdit spDelay;
        private DevExpress.XtraLayout.LayoutControlItem layoutItemDelay;
        private DevExpress.XtraEditors.CheckEdit chkEnabled;
        private DevExpress.XtraLayout.LayoutControlItem layoutItemEnabled;
        private DevExpress.XtraEditors.TextEdit txtUrlSound;
        private DevExpress.XtraLayout.LayoutControlItem layoutItemUrl;
        private DevExpress.XtraEditors.SpinEdit spDuration;
        private DevExpress.XtraLayout.LayoutControlItem layoutItemDuration;
        private DevExpress.XtraEditors.ComboBoxEdit cbTrigger;
        private DevExpress.XtraLayout.LayoutControlItem layoutItemTrigger;
    }
}
