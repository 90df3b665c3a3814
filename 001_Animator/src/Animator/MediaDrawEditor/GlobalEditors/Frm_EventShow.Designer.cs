namespace Animator.MediaDrawEditor.GlobalEditors
{
    partial class Frm_EventShow
    {
        private System.ComponentModel.IContainer components = null;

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
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Frm_EventShow));
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.comboBoxEditShape = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxEditTrigger = new DevExpress.XtraEditors.ComboBoxEdit();
            this.checkEditEnabled = new DevExpress.XtraEditors.CheckEdit();
            this.userControl_Easing1 = new Animator.MediaDrawEditor.GlobalEditors.UserControls.UserControl_Easing();
            this.simpleButtonCancel = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonOK = new DevExpress.XtraEditors.SimpleButton();
            this.textEditDurarion = new DevExpress.XtraEditors.TextEdit();
            this.textEditDelay = new DevExpress.XtraEditors.TextEdit();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItemDelay = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemDuration = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemOK = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItemCancel = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemEasing = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemEnabled = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemTrigger = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemShape = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditShape.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditTrigger.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditEnabled.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditDurarion.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditDelay.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemDelay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemDuration)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemOK)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemCancel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemEasing)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemEnabled)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemTrigger)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemShape)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.comboBoxEditShape);
            this.layoutControl1.Controls.Add(this.comboBoxEditTrigger);
            this.layoutControl1.Controls.Add(this.checkEditEnabled);
            this.layoutControl1.Controls.Add(this.userControl_Easing1);
            this.layoutControl1.Controls.Add(this.simpleButtonCancel);
            this.layoutControl1.Controls.Add(this.simpleButtonOK);
            this.layoutControl1.Controls.Add(this.textEditDurarion);
            this.layoutControl1.Controls.Add(this.textEditDelay);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = Licensing.StringResources.GetString(5077);
            this.layoutControl1.OptionsView.AllowHotTrack = true;
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(467, 370);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = Licensing.StringResources.GetString(5077);
            // 
            // comboBoxEditShape
            // 
            this.comboBoxEditShape.Location = new System.Drawing.Point(88, 60);
            this.comboBoxEditShape.Name = Licensing.StringResources.GetString(34092);
            this.comboBoxEditShape.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete, "", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, Licensing.StringResources.GetString(34125), null, null, true)});
            this.comboBoxEditShape.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEditShape.Size = new System.Drawing.Size(367, 20);
            this.comboBoxEditShape.StyleController = this.layoutControl1;
            this.comboBoxEditShape.TabIndex = 47;
            this.comboBoxEditShape.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.comboBoxEditShape_ButtonClick);
            // 
            // comboBoxEditTrigger
            // 
            this.comboBoxEditTrigger.Location = new System.Drawing.Point(166, 12);
            this.comboBoxEditTrigger.Name = Licensing.StringResources.GetString(34154);
            this.comboBoxEditTrigger.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditTrigger.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEditTrigger.Size = new System.Drawing.Size(289, 20);
            this.comboBoxEditTrigger.StyleController = this.layoutControl1;
            this.comboBoxEditTrigger.TabIndex = 49;
            this.comboBoxEditTrigger.SelectedIndexChanged += new System.EventHandler(this.comboBoxEditTrigger_SelectedIndexChanged);
            // 
            // checkEditEnabled
            // 
            this.checkEditEnabled.Location = new System.Drawing.Point(12, 12);
            this.checkEditEnabled.Name = Licensing.StringResources.GetString(34396);
            this.checkEditEnabled.Properties.Caption = Licensing.StringResources.GetString(34429);
            this.checkEditEnabled.Size = new System.Drawing.Size(74, 19);
            this.checkEditEnabled.StyleController = this.layoutControl1;
            this.checkEditEnabled.TabIndex = 46;
            // 
            // userControl_Easing1
            // 
            this.userControl_Easing1.Location = new System.Drawing.Point(12, 84);
            this.userControl_Easing1.Name = Licensing.StringResources.GetString(34870);
            this.userControl_Easing1.Size = new System.Drawing.Size(443, 241);
            this.userControl_Easing1.TabIndex = 15;
            // 
            // simpleButtonCancel
            // 
            this.simpleButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.simpleButtonCancel.Location = new System.Drawing.Point(368, 329);
            this.simpleButtonCancel.Name = Licensing.StringResources.GetString(6344);
            this.simpleButtonCancel.Size = new System.Drawing.Size(87, 29);
            this.simpleButtonCancel.StyleController = this.layoutControl1;
            this.simpleButtonCancel.TabIndex = 8;
            this.simpleButtonCancel.Text = Licensing.StringResources.GetString(6363);
            // 
            // simpleButtonOK
            // 
            this.simpleButtonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.simpleButtonOK.Location = new System.Drawing.Point(274, 329);
            this.simpleButtonOK.Name = Licensing.StringResources.GetString(6376);
            this.simpleButtonOK.Size = new System.Drawing.Size(90, 29);
            this.simpleButtonOK.StyleController = this.layoutControl1;
            this.simpleButtonOK.TabIndex = 7;
            this.simpleButtonOK.Text = Licensing.StringResources.GetString(6387);
            // 
            // textEditDurarion
            // 
            this.textEditDurarion.Location = new System.Drawing.Point(311, 36);
            this.textEditDurarion.Name = Licensing.StringResources.GetString(34851);
            this.textEditDurarion.Properties.Mask.EditMask = Licensing.StringResources.GetString(34846);
            this.textEditDurarion.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.textEditDurarion.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.textEditDurarion.Size = new System.Drawing.Size(144, 20);
            this.textEditDurarion.StyleController = this.layoutControl1;
            this.textEditDurarion.TabIndex = 5;
            // 
            // textEditDelay
            // 
            this.textEditDelay.Location = new System.Drawing.Point(88, 36);
            this.textEditDelay.Name = Licensing.StringResources.GetString(6294);
            this.textEditDelay.Properties.Mask.EditMask = Licensing.StringResources.GetString(34846);
            this.textEditDelay.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.textEditDelay.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.textEditDelay.Size = new System.Drawing.Size(143, 20);
            this.textEditDelay.StyleController = this.layoutControl1;
            this.textEditDelay.TabIndex = 4;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = Licensing.StringResources.GetString(5533);
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItemDelay,
            this.layoutControlItemDuration,
            this.layoutControlItemOK,
            this.emptySpaceItem1,
            this.layoutControlItemCancel,
            this.layoutControlItemEasing,
            this.layoutControlItemEnabled,
            this.layoutControlItemTrigger,
            this.layoutControlItemShape});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = Licensing.StringResources.GetString(5533);
            this.layoutControlGroup1.Size = new System.Drawing.Size(467, 370);
            this.layoutControlGroup1.Text = Licensing.StringResources.GetString(5533);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItemDelay
            // 
            this.layoutControlItemDelay.Control = this.textEditDelay;
            this.layoutControlItemDelay.CustomizationFormText = Licensing.StringResources.GetString(34915);
            this.layoutControlItemDelay.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItemDelay.Name = Licensing.StringResources.GetString(5784);
            this.layoutControlItemDelay.Size = new System.Drawing.Size(223, 24);
            this.layoutControlItemDelay.Text = Licensing.StringResources.GetString(34915);
            this.layoutControlItemDelay.TextSize = new System.Drawing.Size(72, 13);
            // 
            // layoutControlItemDuration
            // 
            this.layoutControlItemDuration.Control = this.textEditDurarion;
            this.layoutControlItemDuration.CustomizationFormText = Licensing.StringResources.GetString(67779);
            this.layoutControlItemDuration.Location = new System.Drawing.Point(223, 24);
            this.layoutControlItemDuration.Name = Licensing.StringResources.GetString(5589);
            this.layoutControlItemDuration.Size = new System.Drawing.Size(224, 24);
            this.layoutControlItemDuration.Text = Licensing.StringResources.GetString(34942);
            this.layoutControlItemDuration.TextSize = new System.Drawing.Size(72, 13);
            // 
            // layoutControlItemOK
            // 
            this.layoutControlItemOK.Control = this.simpleButtonOK;
            this.layoutControlItemOK.CustomizationFormText = Licensing.StringResources.GetString(5716);
            this.layoutControlItemOK.Location = new System.Drawing.Point(262, 317);
            this.layoutControlItemOK.MaxSize = new System.Drawing.Size(94, 33);
            this.layoutControlItemOK.MinSize = new System.Drawing.Size(94, 33);
            this.layoutControlItemOK.Name = Licensing.StringResources.GetString(5716);
            this.layoutControlItemOK.Size = new System.Drawing.Size(94, 33);
            this.layoutControlItemOK.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItemOK.Text = Licensing.StringResources.GetString(5716);
            this.layoutControlItemOK.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemOK.TextToControlDistance = 0;
            this.layoutControlItemOK.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.CustomizationFormText = Licensing.StringResources.GetString(5753);
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 317);
            this.emptySpaceItem1.Name = Licensing.StringResources.GetString(5753);
            this.emptySpaceItem1.Size = new System.Drawing.Size(262, 33);
            this.emptySpaceItem1.Text = Licensing.StringResources.GetString(5753);
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItemCancel
            // 
            this.layoutControlItemCancel.Control = this.simpleButtonCancel;
            this.layoutControlItemCancel.CustomizationFormText = Licensing.StringResources.GetString(5939);
            this.layoutControlItemCancel.Location = new System.Drawing.Point(356, 317);
            this.layoutControlItemCancel.MaxSize = new System.Drawing.Size(91, 33);
            this.layoutControlItemCancel.MinSize = new System.Drawing.Size(91, 33);
            this.layoutControlItemCancel.Name = Licensing.StringResources.GetString(5939);
            this.layoutControlItemCancel.Size = new System.Drawing.Size(91, 33);
            this.layoutControlItemCancel.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItemCancel.Text = Licensing.StringResources.GetString(5939);
            this.layoutControlItemCancel.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemCancel.TextToControlDistance = 0;
            this.layoutControlItemCancel.TextVisible = false;
            // 
            // layoutControlItemEasing
            // 
            this.layoutControlItemEasing.Control = this.userControl_Easing1;
            this.layoutControlItemEasing.CustomizationFormText = Licensing.StringResources.GetString(6006);
            this.layoutControlItemEasing.Location = new System.Drawing.Point(0, 72);
            this.layoutControlItemEasing.Name = Licensing.StringResources.GetString(35623);
            this.layoutControlItemEasing.Size = new System.Drawing.Size(447, 245);
            this.layoutControlItemEasing.Text = Licensing.StringResources.GetString(6006);
            this.layoutControlItemEasing.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemEasing.TextToControlDistance = 0;
            this.layoutControlItemEasing.TextVisible = false;
            // 
            // layoutControlItemEnabled
            // 
            this.layoutControlItemEnabled.Control = this.checkEditEnabled;
            this.layoutControlItemEnabled.CustomizationFormText = Licensing.StringResources.GetString(5679);
            this.layoutControlItemEnabled.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItemEnabled.Name = Licensing.StringResources.GetString(5679);
            this.layoutControlItemEnabled.Size = new System.Drawing.Size(78, 24);
            this.layoutControlItemEnabled.Text = Licensing.StringResources.GetString(5679);
            this.layoutControlItemEnabled.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemEnabled.TextToControlDistance = 0;
            this.layoutControlItemEnabled.TextVisible = false;
            // 
            // layoutControlItemTrigger
            // 
            this.layoutControlItemTrigger.Control = this.comboBoxEditTrigger;
            this.layoutControlItemTrigger.CustomizationFormText = Licensing.StringResources.GetString(36020);
            this.layoutControlItemTrigger.Location = new System.Drawing.Point(78, 0);
            this.layoutControlItemTrigger.Name = Licensing.StringResources.GetString(6092);
            this.layoutControlItemTrigger.Size = new System.Drawing.Size(369, 24);
            this.layoutControlItemTrigger.Text = Licensing.StringResources.GetString(36020);
            this.layoutControlItemTrigger.TextSize = new System.Drawing.Size(72, 13);
            // 
            // layoutControlItemShape
            // 
            this.layoutControlItemShape.Control = this.comboBoxEditShape;
            this.layoutControlItemShape.CustomizationFormText = Licensing.StringResources.GetString(36090);
            this.layoutControlItemShape.Location = new System.Drawing.Point(0, 48);
            this.layoutControlItemShape.Name = Licensing.StringResources.GetString(6175);
            this.layoutControlItemShape.Size = new System.Drawing.Size(447, 24);
            this.layoutControlItemShape.Text = Licensing.StringResources.GetString(36090);
            this.layoutControlItemShape.TextSize = new System.Drawing.Size(72, 13);
            // 
            // Frm_EventShow
            // 
            this.AcceptButton = this.simpleButtonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.simpleButtonCancel;
            this.ClientSize = new System.Drawing.Size(467, 370);
            this.Controls.Add(this.layoutControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject(Licensing.StringResources.GetString(6435))));
            this.Name = Licensing.StringResources.GetString(78807);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = Licensing.StringResources.GetString(20161);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditShape.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditTrigger.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditEnabled.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditDurarion.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditDelay.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemDelay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemDuration)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemOK)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemCancel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemEasing)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemEnabled)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemTrigger)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemShape)).EndInit();
            this.ResumeLayout(false);
        }

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraEditors.SimpleButton simpleButtonOK;
        private DevExpress.XtraEditors.TextEdit textEditDurarion;
        private DevExpress.XtraEditors.TextEdit textEditDelay;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemDelay;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemDuration;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemOK;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraEditors.SimpleButton simpleButtonCancel;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemCancel;
        private Animator.MediaDrawEditor.GlobalEditors.UserControls.UserControl_Easing userControl_Easing1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemEasing;
        private DevExpress.XtraEditors.CheckEdit checkEditEnabled;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemEnabled;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditTrigger;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemTrigger;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditShape;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemShape;
    }
}
