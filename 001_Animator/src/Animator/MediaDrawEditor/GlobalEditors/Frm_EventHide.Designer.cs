namespace Animator.MediaDrawEditor.GlobalEditors
{
    using Licensing;

    public partial class Frm_EventHide
    {
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraLayout.LayoutControl layoutControl;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup;
        private DevExpress.XtraEditors.SimpleButton sbCancel;
        private DevExpress.XtraEditors.SimpleButton sbOk;
        private DevExpress.XtraEditors.TextEdit ceDuration;
        private DevExpress.XtraEditors.TextEdit ceDelay;
        private DevExpress.XtraLayout.LayoutControlItem lciDelay;
        private DevExpress.XtraLayout.LayoutControlItem lciDuration;
        private DevExpress.XtraLayout.LayoutControlItem lciOk;
        private DevExpress.XtraLayout.LayoutControlItem lciCancel;
        private Animator.MediaDrawEditor.GlobalEditors.UserControls.UserControl_Easing userControlEasing;
        private DevExpress.XtraLayout.LayoutControlItem lciEasing;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem;
        private DevExpress.XtraEditors.CheckEdit ceEnabled;
        private DevExpress.XtraLayout.LayoutControlItem lciEnabled;
        private DevExpress.XtraEditors.ComboBoxEdit cbeTrigger;
        private DevExpress.XtraLayout.LayoutControlItem lciTrigger;
        private DevExpress.XtraEditors.ComboBoxEdit ceShapeName;
        private DevExpress.XtraLayout.LayoutControlItem lciShapeName;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Frm_EventHide));
            this.layoutControl = new DevExpress.XtraLayout.LayoutControl();
            this.ceShapeName = new DevExpress.XtraEditors.ComboBoxEdit();
            this.cbeTrigger = new DevExpress.XtraEditors.ComboBoxEdit();
            this.ceEnabled = new DevExpress.XtraEditors.CheckEdit();
            this.userControlEasing = new Animator.MediaDrawEditor.GlobalEditors.UserControls.UserControl_Easing();
            this.sbCancel = new DevExpress.XtraEditors.SimpleButton();
            this.sbOk = new DevExpress.XtraEditors.SimpleButton();
            this.ceDuration = new DevExpress.XtraEditors.TextEdit();
            this.ceDelay = new DevExpress.XtraEditors.TextEdit();
            this.layoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lciDelay = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciDuration = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciOk = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciCancel = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciEasing = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem = new DevExpress.XtraLayout.EmptySpaceItem();
            this.lciEnabled = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciTrigger = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciShapeName = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).BeginInit();
            this.layoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ceShapeName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbeTrigger.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceEnabled.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceDuration.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceDelay.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciDelay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciDuration)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciOk)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciCancel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciEasing)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciEnabled)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciTrigger)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciShapeName)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl
            // 
            this.layoutControl.Controls.Add(this.ceShapeName);
            this.layoutControl.Controls.Add(this.cbeTrigger);
            this.layoutControl.Controls.Add(this.ceEnabled);
            this.layoutControl.Controls.Add(this.userControlEasing);
            this.layoutControl.Controls.Add(this.sbCancel);
            this.layoutControl.Controls.Add(this.sbOk);
            this.layoutControl.Controls.Add(this.ceDuration);
            this.layoutControl.Controls.Add(this.ceDelay);
            this.layoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl.Location = new System.Drawing.Point(0, 0);
            this.layoutControl.Name = StringResources.GetString(5077);
            this.layoutControl.OptionsView.AllowHotTrack = true;
            this.layoutControl.Root = this.layoutControlGroup;
            this.layoutControl.Size = new System.Drawing.Size(476, 402);
            this.layoutControl.TabIndex = 0;
            this.layoutControl.Text = StringResources.GetString(5077);
            // 
            // ceShapeName
            // 
            this.ceShapeName.Location = new System.Drawing.Point(88, 60);
            this.ceShapeName.Name = StringResources.GetString(34092);
            this.ceShapeName.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete, "", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, StringResources.GetString(34125), null, null, true)});
            this.ceShapeName.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.ceShapeName.Size = new System.Drawing.Size(376, 20);
            this.ceShapeName.StyleController = this.layoutControl;
            this.ceShapeName.TabIndex = 27;
            this.ceShapeName.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.ceShapeName_ButtonClick);
            // 
            // cbeTrigger
            // 
            this.cbeTrigger.Location = new System.Drawing.Point(178, 12);
            this.cbeTrigger.Name = StringResources.GetString(34154);
            this.cbeTrigger.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbeTrigger.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cbeTrigger.Size = new System.Drawing.Size(286, 20);
            this.cbeTrigger.StyleController = this.layoutControl;
            this.cbeTrigger.TabIndex = 27;
            this.cbeTrigger.SelectedIndexChanged += new System.EventHandler(this.cbeTrigger_SelectedIndexChanged);
            // 
            // ceEnabled
            // 
            this.ceEnabled.Location = new System.Drawing.Point(12, 12);
            this.ceEnabled.Name = StringResources.GetString(34396);
            this.ceEnabled.Properties.Caption = StringResources.GetString(34429);
            this.ceEnabled.Size = new System.Drawing.Size(86, 19);
            this.ceEnabled.StyleController = this.layoutControl;
            this.ceEnabled.TabIndex = 29;
            // 
            // userControlEasing
            // 
            this.userControlEasing.Location = new System.Drawing.Point(12, 84);
            this.userControlEasing.Name = StringResources.GetString(34870);
            this.userControlEasing.Size = new System.Drawing.Size(452, 280);
            this.userControlEasing.TabIndex = 15;
            // 
            // sbCancel
            // 
            this.sbCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.sbCancel.Location = new System.Drawing.Point(369, 368);
            this.sbCancel.Name = StringResources.GetString(6344);
            this.sbCancel.Size = new System.Drawing.Size(95, 22);
            this.sbCancel.StyleController = this.layoutControl;
            this.sbCancel.TabIndex = 8;
            this.sbCancel.Text = StringResources.GetString(6363);
            // 
            // sbOk
            // 
            this.sbOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.sbOk.Location = new System.Drawing.Point(278, 368);
            this.sbOk.Name = StringResources.GetString(6376);
            this.sbOk.Size = new System.Drawing.Size(87, 22);
            this.sbOk.StyleController = this.layoutControl;
            this.sbOk.TabIndex = 7;
            this.sbOk.Text = StringResources.GetString(6387);
            // 
            // ceDuration
            // 
            this.ceDuration.Location = new System.Drawing.Point(316, 36);
            this.ceDuration.Name = StringResources.GetString(34851);
            this.ceDuration.Properties.Mask.EditMask = StringResources.GetString(34846);
            this.ceDuration.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.ceDuration.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.ceDuration.Size = new System.Drawing.Size(148, 20);
            this.ceDuration.StyleController = this.layoutControl;
            this.ceDuration.TabIndex = 5;
            // 
            // ceDelay
            // 
            this.ceDelay.Location = new System.Drawing.Point(88, 36);
            this.ceDelay.Name = StringResources.GetString(6294);
            this.ceDelay.Properties.Mask.EditMask = StringResources.GetString(34846);
            this.ceDelay.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.ceDelay.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.ceDelay.Size = new System.Drawing.Size(148, 20);
            this.ceDelay.StyleController = this.layoutControl;
            this.ceDelay.TabIndex = 4;
            // 
            // layoutControlGroup
            // 
            this.layoutControlGroup.CustomizationFormText = StringResources.GetString(5533);
            this.layoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lciDelay,
            this.lciDuration,
            this.lciOk,
            this.lciCancel,
            this.lciEasing,
            this.emptySpaceItem,
            this.lciEnabled,
            this.lciTrigger,
            this.lciShapeName});
            this.layoutControlGroup.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup.Name = StringResources.GetString(5533);
            this.layoutControlGroup.Size = new System.Drawing.Size(476, 402);
            this.layoutControlGroup.Text = StringResources.GetString(5533);
            this.layoutControlGroup.TextVisible = false;
            // 
            // lciDelay
            // 
            this.lciDelay.Control = this.ceDelay;
            this.lciDelay.CustomizationFormText = StringResources.GetString(34915);
            this.lciDelay.Location = new System.Drawing.Point(0, 24);
            this.lciDelay.Name = StringResources.GetString(5784);
            this.lciDelay.Size = new System.Drawing.Size(228, 24);
            this.lciDelay.Text = StringResources.GetString(34915);
            this.lciDelay.TextSize = new System.Drawing.Size(72, 13);
            // 
            // lciDuration
            // 
            this.lciDuration.Control = this.ceDuration;
            this.lciDuration.CustomizationFormText = StringResources.GetString(34942);
            this.lciDuration.Location = new System.Drawing.Point(228, 24);
            this.lciDuration.Name = StringResources.GetString(5589);
            this.lciDuration.Size = new System.Drawing.Size(228, 24);
            this.lciDuration.Text = StringResources.GetString(34942);
            this.lciDuration.TextSize = new System.Drawing.Size(72, 13);
            // 
            // lciOk
            // 
            this.lciOk.Control = this.sbOk;
            this.lciOk.CustomizationFormText = StringResources.GetString(5716);
            this.lciOk.Location = new System.Drawing.Point(266, 356);
            this.lciOk.MaxSize = new System.Drawing.Size(91, 26);
            this.lciOk.MinSize = new System.Drawing.Size(91, 26);
            this.lciOk.Name = StringResources.GetString(5716);
            this.lciOk.Size = new System.Drawing.Size(91, 26);
            this.lciOk.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lciOk.Text = StringResources.GetString(5716);
            this.lciOk.TextSize = new System.Drawing.Size(0, 0);
            this.lciOk.TextToControlDistance = 0;
            this.lciOk.TextVisible = false;
            // 
            // lciCancel
            // 
            this.lciCancel.Control = this.sbCancel;
            this.lciCancel.CustomizationFormText = StringResources.GetString(5939);
            this.lciCancel.Location = new System.Drawing.Point(357, 356);
            this.lciCancel.MaxSize = new System.Drawing.Size(99, 26);
            this.lciCancel.MinSize = new System.Drawing.Size(99, 26);
            this.lciCancel.Name = StringResources.GetString(5939);
            this.lciCancel.Size = new System.Drawing.Size(99, 26);
            this.lciCancel.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lciCancel.Text = StringResources.GetString(5939);
            this.lciCancel.TextSize = new System.Drawing.Size(0, 0);
            this.lciCancel.TextToControlDistance = 0;
            this.lciCancel.TextVisible = false;
            // 
            // lciEasing
            // 
            this.lciEasing.Control = this.userControlEasing;
            this.lciEasing.CustomizationFormText = StringResources.GetString(6006);
            this.lciEasing.Location = new System.Drawing.Point(0, 72);
            this.lciEasing.Name = StringResources.GetString(35623);
            this.lciEasing.Size = new System.Drawing.Size(456, 284);
            this.lciEasing.Text = StringResources.GetString(6006);
            this.lciEasing.TextSize = new System.Drawing.Size(0, 0);
            this.lciEasing.TextToControlDistance = 0;
            this.lciEasing.TextVisible = false;
            // 
            // emptySpaceItem
            // 
            this.emptySpaceItem.CustomizationFormText = StringResources.GetString(5753);
            this.emptySpaceItem.Location = new System.Drawing.Point(0, 356);
            this.emptySpaceItem.Name = StringResources.GetString(5753);
            this.emptySpaceItem.Size = new System.Drawing.Size(266, 26);
            this.emptySpaceItem.Text = StringResources.GetString(5753);
            this.emptySpaceItem.TextSize = new System.Drawing.Size(0, 0);
            // 
            // lciEnabled
            // 
            this.lciEnabled.Control = this.ceEnabled;
            this.lciEnabled.CustomizationFormText = StringResources.GetString(5679);
            this.lciEnabled.Location = new System.Drawing.Point(0, 0);
            this.lciEnabled.Name = StringResources.GetString(5679);
            this.lciEnabled.Size = new System.Drawing.Size(90, 24);
            this.lciEnabled.Text = StringResources.GetString(5679);
            this.lciEnabled.TextSize = new System.Drawing.Size(0, 0);
            this.lciEnabled.TextToControlDistance = 0;
            this.lciEnabled.TextVisible = false;
            // 
            // lciTrigger
            // 
            this.lciTrigger.Control = this.cbeTrigger;
            this.lciTrigger.CustomizationFormText = StringResources.GetString(36020);
            this.lciTrigger.Location = new System.Drawing.Point(90, 0);
            this.lciTrigger.Name = StringResources.GetString(6092);
            this.lciTrigger.Size = new System.Drawing.Size(366, 24);
            this.lciTrigger.Text = StringResources.GetString(36020);
            this.lciTrigger.TextSize = new System.Drawing.Size(72, 13);
            // 
            // lciShapeName
            // 
            this.lciShapeName.Control = this.ceShapeName;
            this.lciShapeName.CustomizationFormText = StringResources.GetString(36090);
            this.lciShapeName.Location = new System.Drawing.Point(0, 48);
            this.lciShapeName.Name = StringResources.GetString(6175);
            this.lciShapeName.Size = new System.Drawing.Size(456, 24);
            this.lciShapeName.Text = StringResources.GetString(36090);
            this.lciShapeName.TextSize = new System.Drawing.Size(72, 13);
            // 
            // Frm_EventHide
            // 
            this.AcceptButton = this.sbOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.sbCancel;
            this.ClientSize = new System.Drawing.Size(476, 402);
            this.Controls.Add(this.layoutControl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject(StringResources.GetString(6435))));
            this.Name = StringResources.GetString(154988);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = StringResources.GetString(153841);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).EndInit();
            this.layoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ceShapeName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbeTrigger.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceEnabled.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceDuration.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceDelay.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciDelay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciDuration)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciOk)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciCancel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciEasing)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciEnabled)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciTrigger)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciShapeName)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
