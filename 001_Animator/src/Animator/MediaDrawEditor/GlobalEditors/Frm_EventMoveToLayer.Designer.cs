namespace Animator.MediaDrawEditor.GlobalEditors
{
    public partial class Frm_EventMoveToLayer
    {
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraLayout.LayoutControl layoutControl;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup;
        private DevExpress.XtraEditors.CheckEdit ceEnabled;
        private DevExpress.XtraLayout.LayoutControlItem lciCeEnabled;
        private DevExpress.XtraEditors.ComboBoxEdit cbeTrigger;
        private DevExpress.XtraLayout.LayoutControlItem lciCbeTrigger;
        private DevExpress.XtraEditors.TextEdit ceDelay;
        private DevExpress.XtraLayout.LayoutControlItem lciCeDelay;
        private DevExpress.XtraEditors.TextEdit ceDuration;
        private DevExpress.XtraLayout.LayoutControlItem lciCeDuration;
        private DevExpress.XtraEditors.ComboBoxEdit ceShapeName;
        private DevExpress.XtraLayout.LayoutControlItem lciCeShapeName;
        private DevExpress.XtraEditors.ComboBoxEdit cbeLayerName;
        private DevExpress.XtraLayout.LayoutControlItem lciCbeLayerName;
        private Animator.MediaDrawEditor.GlobalEditors.UserControls.UserControl_Easing userControlEasing;
        private DevExpress.XtraLayout.LayoutControlItem lciUserControlEasing;
        private DevExpress.XtraEditors.SimpleButton sbOk;
        private DevExpress.XtraLayout.LayoutControlItem lciSbOk;
        private DevExpress.XtraEditors.SimpleButton sbCancel;
        private DevExpress.XtraLayout.LayoutControlItem lciSbCancel;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Frm_EventMoveToLayer));
            this.layoutControl = new DevExpress.XtraLayout.LayoutControl();
            this.layoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this.ceEnabled = new DevExpress.XtraEditors.CheckEdit();
            this.lciCeEnabled = new DevExpress.XtraLayout.LayoutControlItem();
            this.cbeTrigger = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lciCbeTrigger = new DevExpress.XtraLayout.LayoutControlItem();
            this.ceDelay = new DevExpress.XtraEditors.TextEdit();
            this.lciCeDelay = new DevExpress.XtraLayout.LayoutControlItem();
            this.ceDuration = new DevExpress.XtraEditors.TextEdit();
            this.lciCeDuration = new DevExpress.XtraLayout.LayoutControlItem();
            this.ceShapeName = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lciCeShapeName = new DevExpress.XtraLayout.LayoutControlItem();
            this.cbeLayerName = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lciCbeLayerName = new DevExpress.XtraLayout.LayoutControlItem();
            this.userControlEasing = new Animator.MediaDrawEditor.GlobalEditors.UserControls.UserControl_Easing();
            this.lciUserControlEasing = new DevExpress.XtraLayout.LayoutControlItem();
            this.sbOk = new DevExpress.XtraEditors.SimpleButton();
            this.lciSbOk = new DevExpress.XtraLayout.LayoutControlItem();
            this.sbCancel = new DevExpress.XtraEditors.SimpleButton();
            this.lciSbCancel = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).BeginInit();
            this.layoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbeTrigger.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceDelay.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceDuration.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceShapeName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbeLayerName.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl
            // 
            this.layoutControl.Controls.Add(this.ceEnabled);
            this.layoutControl.Controls.Add(this.cbeTrigger);
            this.layoutControl.Controls.Add(this.ceDelay);
            this.layoutControl.Controls.Add(this.ceDuration);
            this.layoutControl.Controls.Add(this.ceShapeName);
            this.layoutControl.Controls.Add(this.cbeLayerName);
            this.layoutControl.Controls.Add(this.userControlEasing);
            this.layoutControl.Controls.Add(this.sbOk);
            this.layoutControl.Controls.Add(this.sbCancel);
            this.layoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl.Location = new System.Drawing.Point(0, 0);
            this.layoutControl.Name = Licensing.StringResources.GetString(5077);
            this.layoutControl.Root = this.layoutControlGroup;
            this.layoutControl.Size = new System.Drawing.Size(476, 292);
            this.layoutControl.TabIndex = 0;
            // 
            // ceEnabled
            // 
            this.ceEnabled.Properties.Caption = Licensing.StringResources.GetString(34429);
            this.ceEnabled.Location = new System.Drawing.Point(12, 12);
            this.ceEnabled.Name = "ceEnabled";
            this.ceEnabled.Size = new System.Drawing.Size(86, 20);
            this.ceEnabled.TabIndex = 1;
            // 
            // cbeTrigger
            // 
            this.cbeTrigger.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbeTrigger.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cbeTrigger.Location = new System.Drawing.Point(102, 12);
            this.cbeTrigger.Name = "cbeTrigger";
            this.cbeTrigger.Size = new System.Drawing.Size(362, 20);
            this.cbeTrigger.StyleController = this.layoutControl;
            this.cbeTrigger.TabIndex = 3;
            this.cbeTrigger.SelectedIndexChanged += new System.EventHandler(this.cbeTrigger_SelectedIndexChanged);
            // 
            // ceDelay
            // 
            this.ceDelay.Properties.Mask.EditMask = Licensing.StringResources.GetString(34846);
            this.ceDelay.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.ceDelay.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.ceDelay.Location = new System.Drawing.Point(12, 36);
            this.ceDelay.Name = "ceDelay";
            this.ceDelay.Size = new System.Drawing.Size(224, 20);
            this.ceDelay.StyleController = this.layoutControl;
            this.ceDelay.TabIndex = 5;
            // 
            // ceDuration
            // 
            this.ceDuration.Properties.Mask.EditMask = Licensing.StringResources.GetString(34846);
            this.ceDuration.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.ceDuration.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.ceDuration.Location = new System.Drawing.Point(240, 36);
            this.ceDuration.Name = "ceDuration";
            this.ceDuration.Size = new System.Drawing.Size(224, 20);
            this.ceDuration.StyleController = this.layoutControl;
            this.ceDuration.TabIndex = 7;
            // 
            // ceShapeName
            // 
            this.ceShapeName.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
            this.ceShapeName.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.ceShapeName.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.combo_ButtonClick);
            this.ceShapeName.Location = new System.Drawing.Point(12, 60);
            this.ceShapeName.Name = "ceShapeName";
            this.ceShapeName.Size = new System.Drawing.Size(452, 20);
            this.ceShapeName.StyleController = this.layoutControl;
            this.ceShapeName.TabIndex = 9;
            // 
            // cbeLayerName
            // 
            this.cbeLayerName.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbeLayerName.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cbeLayerName.Location = new System.Drawing.Point(12, 84);
            this.cbeLayerName.Name = "cbeLayerName";
            this.cbeLayerName.Size = new System.Drawing.Size(452, 20);
            this.cbeLayerName.StyleController = this.layoutControl;
            this.cbeLayerName.TabIndex = 11;
            // 
            // userControlEasing
            // 
            this.userControlEasing.Location = new System.Drawing.Point(12, 108);
            this.userControlEasing.Name = "userControlEasing";
            this.userControlEasing.Size = new System.Drawing.Size(452, 146);
            this.userControlEasing.TabIndex = 13;
            // 
            // sbOk
            // 
            this.sbOk.Text = Licensing.StringResources.GetString(6387);
            this.sbOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.sbOk.Location = new System.Drawing.Point(278, 258);
            this.sbOk.Name = "sbOk";
            this.sbOk.Size = new System.Drawing.Size(87, 22);
            this.sbOk.TabIndex = 15;
            // 
            // sbCancel
            // 
            this.sbCancel.Text = Licensing.StringResources.GetString(6363);
            this.sbCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.sbCancel.Location = new System.Drawing.Point(369, 258);
            this.sbCancel.Name = "sbCancel";
            this.sbCancel.Size = new System.Drawing.Size(95, 22);
            this.sbCancel.TabIndex = 17;
            // 
            // layoutControlGroup
            // 
            this.layoutControlGroup.GroupBordersVisible = false;
            this.layoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lciCeEnabled,
            this.lciCbeTrigger,
            this.lciCeDelay,
            this.lciCeDuration,
            this.lciCeShapeName,
            this.lciCbeLayerName,
            this.lciUserControlEasing,
            this.lciSbOk,
            this.lciSbCancel});
            this.layoutControlGroup.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup.Name = Licensing.StringResources.GetString(5533);
            this.layoutControlGroup.Size = new System.Drawing.Size(476, 292);
            this.layoutControlGroup.TextVisible = false;
            // 
            // lciCeEnabled
            // 
            this.lciCeEnabled.Control = this.ceEnabled;
            this.lciCeEnabled.Location = new System.Drawing.Point(0, 0);
            this.lciCeEnabled.Name = "lciCeEnabled";
            this.lciCeEnabled.Size = new System.Drawing.Size(90, 24);
            this.lciCeEnabled.TextVisible = false;
            // 
            // lciCbeTrigger
            // 
            this.lciCbeTrigger.Control = this.cbeTrigger;
            this.lciCbeTrigger.Location = new System.Drawing.Point(90, 0);
            this.lciCbeTrigger.Name = "lciCbeTrigger";
            this.lciCbeTrigger.Size = new System.Drawing.Size(366, 24);
            this.lciCbeTrigger.Text = Licensing.StringResources.GetString(36020);
            this.lciCbeTrigger.TextSize = new System.Drawing.Size(90, 13);
            // 
            // lciCeDelay
            // 
            this.lciCeDelay.Control = this.ceDelay;
            this.lciCeDelay.Location = new System.Drawing.Point(0, 24);
            this.lciCeDelay.Name = "lciCeDelay";
            this.lciCeDelay.Size = new System.Drawing.Size(228, 24);
            this.lciCeDelay.Text = Licensing.StringResources.GetString(34915);
            this.lciCeDelay.TextSize = new System.Drawing.Size(90, 13);
            // 
            // lciCeDuration
            // 
            this.lciCeDuration.Control = this.ceDuration;
            this.lciCeDuration.Location = new System.Drawing.Point(228, 24);
            this.lciCeDuration.Name = "lciCeDuration";
            this.lciCeDuration.Size = new System.Drawing.Size(228, 24);
            this.lciCeDuration.Text = Licensing.StringResources.GetString(34942);
            this.lciCeDuration.TextSize = new System.Drawing.Size(90, 13);
            // 
            // lciCeShapeName
            // 
            this.lciCeShapeName.Control = this.ceShapeName;
            this.lciCeShapeName.Location = new System.Drawing.Point(0, 48);
            this.lciCeShapeName.Name = "lciCeShapeName";
            this.lciCeShapeName.Size = new System.Drawing.Size(456, 24);
            this.lciCeShapeName.Text = Licensing.StringResources.GetString(36090);
            this.lciCeShapeName.TextSize = new System.Drawing.Size(90, 13);
            // 
            // lciCbeLayerName
            // 
            this.lciCbeLayerName.Control = this.cbeLayerName;
            this.lciCbeLayerName.Location = new System.Drawing.Point(0, 72);
            this.lciCbeLayerName.Name = "lciCbeLayerName";
            this.lciCbeLayerName.Size = new System.Drawing.Size(456, 24);
            this.lciCbeLayerName.Text = "LayerName";
            this.lciCbeLayerName.TextSize = new System.Drawing.Size(90, 13);
            // 
            // lciUserControlEasing
            // 
            this.lciUserControlEasing.Control = this.userControlEasing;
            this.lciUserControlEasing.Location = new System.Drawing.Point(0, 96);
            this.lciUserControlEasing.Name = "lciUserControlEasing";
            this.lciUserControlEasing.Size = new System.Drawing.Size(456, 150);
            this.lciUserControlEasing.TextVisible = false;
            // 
            // lciSbOk
            // 
            this.lciSbOk.Control = this.sbOk;
            this.lciSbOk.Location = new System.Drawing.Point(266, 246);
            this.lciSbOk.Name = "lciSbOk";
            this.lciSbOk.Size = new System.Drawing.Size(91, 26);
            this.lciSbOk.TextVisible = false;
            // 
            // lciSbCancel
            // 
            this.lciSbCancel.Control = this.sbCancel;
            this.lciSbCancel.Location = new System.Drawing.Point(357, 246);
            this.lciSbCancel.Name = "lciSbCancel";
            this.lciSbCancel.Size = new System.Drawing.Size(99, 26);
            this.lciSbCancel.TextVisible = false;
            // 
            // Frm_EventMoveToLayer
            // 
            this.AcceptButton = this.sbOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.sbCancel;
            this.ClientSize = new System.Drawing.Size(476, 292);
            this.Controls.Add(this.layoutControl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject(Licensing.StringResources.GetString(6435))));
            this.Name = "Frm_EventMoveToLayer";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).EndInit();
            this.layoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cbeTrigger.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceDelay.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceDuration.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceShapeName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbeLayerName.Properties)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
