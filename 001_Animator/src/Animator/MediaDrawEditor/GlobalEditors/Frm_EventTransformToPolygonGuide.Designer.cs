using Licensing;

namespace Animator.MediaDrawEditor.GlobalEditors
{
    partial class Frm_EventTransformToPolygonGuide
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Frm_EventTransformToPolygonGuide));
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.cb_ShapeName = new DevExpress.XtraEditors.ComboBoxEdit();
            this.cb_Trigger = new DevExpress.XtraEditors.ComboBoxEdit();
            this.chkb_Enabled = new DevExpress.XtraEditors.CheckEdit();
            this.btn_Cancel = new DevExpress.XtraEditors.SimpleButton();
            this.btn_OK = new DevExpress.XtraEditors.SimpleButton();
            this.cb_PolygonGuide = new DevExpress.XtraEditors.ComboBoxEdit();
            this.ucEasing = new Animator.MediaDrawEditor.GlobalEditors.UserControls.UserControl_Easing();
            this.ece_Duration = new DevExpress.XtraEditors.TextEdit();
            this.ece_Delay = new DevExpress.XtraEditors.TextEdit();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lci_Delay = new DevExpress.XtraLayout.LayoutControlItem();
            this.lci_Duration = new DevExpress.XtraLayout.LayoutControlItem();
            this.lci_Easing = new DevExpress.XtraLayout.LayoutControlItem();
            this.lci_PolygonGuide = new DevExpress.XtraLayout.LayoutControlItem();
            this.lci_OK = new DevExpress.XtraLayout.LayoutControlItem();
            this.lci_Cancel = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.lci_Enabled = new DevExpress.XtraLayout.LayoutControlItem();
            this.lci_Trigger = new DevExpress.XtraLayout.LayoutControlItem();
            this.lci_ShapeName = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cb_ShapeName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_Trigger.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkb_Enabled.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_PolygonGuide.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ece_Duration.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ece_Delay.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_Delay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_Duration)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_Easing)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_PolygonGuide)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_OK)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_Cancel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_Enabled)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_Trigger)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_ShapeName)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.cb_ShapeName);
            this.layoutControl1.Controls.Add(this.cb_Trigger);
            this.layoutControl1.Controls.Add(this.chkb_Enabled);
            this.layoutControl1.Controls.Add(this.btn_Cancel);
            this.layoutControl1.Controls.Add(this.btn_OK);
            this.layoutControl1.Controls.Add(this.cb_PolygonGuide);
            this.layoutControl1.Controls.Add(this.ucEasing);
            this.layoutControl1.Controls.Add(this.ece_Duration);
            this.layoutControl1.Controls.Add(this.ece_Delay);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = StringResources.GetString(5077);
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(306, 207, 250, 350);
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(447, 325);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = StringResources.GetString(5077);
            // 
            // cb_ShapeName
            // 
            this.cb_ShapeName.Location = new System.Drawing.Point(126, 60);
            this.cb_ShapeName.Name = StringResources.GetString(34092);
            this.cb_ShapeName.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete, "", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, StringResources.GetString(34125), null, null, true)});
            this.cb_ShapeName.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cb_ShapeName.Size = new System.Drawing.Size(309, 20);
            this.cb_ShapeName.StyleController = this.layoutControl1;
            this.cb_ShapeName.TabIndex = 49;
            this.cb_ShapeName.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.cb_ShapeName_ButtonClick);
            // 
            // cb_Trigger
            // 
            this.cb_Trigger.Location = new System.Drawing.Point(211, 12);
            this.cb_Trigger.Name = StringResources.GetString(34154);
            this.cb_Trigger.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cb_Trigger.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cb_Trigger.Size = new System.Drawing.Size(224, 20);
            this.cb_Trigger.StyleController = this.layoutControl1;
            this.cb_Trigger.TabIndex = 53;
            this.cb_Trigger.SelectedIndexChanged += new System.EventHandler(this.cb_Trigger_SelectedIndexChanged);
            // 
            // chkb_Enabled
            // 
            this.chkb_Enabled.Location = new System.Drawing.Point(12, 12);
            this.chkb_Enabled.Name = StringResources.GetString(34396);
            this.chkb_Enabled.Properties.Caption = StringResources.GetString(34429);
            this.chkb_Enabled.Size = new System.Drawing.Size(81, 19);
            this.chkb_Enabled.StyleController = this.layoutControl1;
            this.chkb_Enabled.TabIndex = 50;
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btn_Cancel.Location = new System.Drawing.Point(345, 291);
            this.btn_Cancel.Name = StringResources.GetString(43370);
            this.btn_Cancel.Size = new System.Drawing.Size(90, 22);
            this.btn_Cancel.StyleController = this.layoutControl1;
            this.btn_Cancel.TabIndex = 25;
            this.btn_Cancel.Text = StringResources.GetString(6363);
            // 
            // btn_OK
            // 
            this.btn_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btn_OK.Location = new System.Drawing.Point(265, 291);
            this.btn_OK.Name = StringResources.GetString(43395);
            this.btn_OK.Size = new System.Drawing.Size(76, 22);
            this.btn_OK.StyleController = this.layoutControl1;
            this.btn_OK.TabIndex = 24;
            this.btn_OK.Text = StringResources.GetString(6387);
            // 
            // cb_PolygonGuide
            // 
            this.cb_PolygonGuide.Location = new System.Drawing.Point(126, 267);
            this.cb_PolygonGuide.Name = StringResources.GetString(155721);
            this.cb_PolygonGuide.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cb_PolygonGuide.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cb_PolygonGuide.Size = new System.Drawing.Size(309, 20);
            this.cb_PolygonGuide.StyleController = this.layoutControl1;
            this.cb_PolygonGuide.TabIndex = 7;
            // 
            // ucEasing
            // 
            this.ucEasing.Location = new System.Drawing.Point(12, 84);
            this.ucEasing.Name = StringResources.GetString(34870);
            this.ucEasing.Size = new System.Drawing.Size(423, 179);
            this.ucEasing.TabIndex = 23;
            // 
            // ece_Duration
            // 
            this.ece_Duration.Location = new System.Drawing.Point(339, 36);
            this.ece_Duration.Name = StringResources.GetString(67348);
            this.ece_Duration.Properties.Mask.EditMask = StringResources.GetString(34846);
            this.ece_Duration.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.ece_Duration.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.ece_Duration.Size = new System.Drawing.Size(96, 20);
            this.ece_Duration.StyleController = this.layoutControl1;
            this.ece_Duration.TabIndex = 17;
            // 
            // ece_Delay
            // 
            this.ece_Delay.Location = new System.Drawing.Point(126, 36);
            this.ece_Delay.Name = StringResources.GetString(67367);
            this.ece_Delay.Properties.Mask.EditMask = StringResources.GetString(34846);
            this.ece_Delay.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.ece_Delay.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.ece_Delay.Size = new System.Drawing.Size(95, 20);
            this.ece_Delay.StyleController = this.layoutControl1;
            this.ece_Delay.TabIndex = 16;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = StringResources.GetString(5494);
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lci_Delay,
            this.lci_Duration,
            this.lci_Easing,
            this.lci_PolygonGuide,
            this.lci_OK,
            this.lci_Cancel,
            this.emptySpaceItem1,
            this.lci_Enabled,
            this.lci_Trigger,
            this.lci_ShapeName});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = StringResources.GetString(5533);
            this.layoutControlGroup1.Size = new System.Drawing.Size(447, 325);
            this.layoutControlGroup1.Text = StringResources.GetString(5533);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // lci_Delay
            // 
            this.lci_Delay.Control = this.ece_Delay;
            this.lci_Delay.CustomizationFormText = StringResources.GetString(34915);
            this.lci_Delay.Location = new System.Drawing.Point(0, 24);
            this.lci_Delay.Name = StringResources.GetString(5784);
            this.lci_Delay.Size = new System.Drawing.Size(213, 24);
            this.lci_Delay.Text = StringResources.GetString(34915);
            this.lci_Delay.TextSize = new System.Drawing.Size(110, 13);
            // 
            // lci_Duration
            // 
            this.lci_Duration.Control = this.ece_Duration;
            this.lci_Duration.CustomizationFormText = StringResources.GetString(34942);
            this.lci_Duration.Location = new System.Drawing.Point(213, 24);
            this.lci_Duration.Name = StringResources.GetString(5589);
            this.lci_Duration.Size = new System.Drawing.Size(214, 24);
            this.lci_Duration.Text = StringResources.GetString(34942);
            this.lci_Duration.TextSize = new System.Drawing.Size(110, 13);
            // 
            // lci_Easing
            // 
            this.lci_Easing.Control = this.ucEasing;
            this.lci_Easing.CustomizationFormText = StringResources.GetString(6006);
            this.lci_Easing.Location = new System.Drawing.Point(0, 72);
            this.lci_Easing.Name = StringResources.GetString(5679);
            this.lci_Easing.Size = new System.Drawing.Size(427, 183);
            this.lci_Easing.Text = StringResources.GetString(6006);
            this.lci_Easing.TextSize = new System.Drawing.Size(0, 0);
            this.lci_Easing.TextToControlDistance = 0;
            this.lci_Easing.TextVisible = false;
            // 
            // lci_PolygonGuide
            // 
            this.lci_PolygonGuide.Control = this.cb_PolygonGuide;
            this.lci_PolygonGuide.CustomizationFormText = StringResources.GetString(155762);
            this.lci_PolygonGuide.Location = new System.Drawing.Point(0, 255);
            this.lci_PolygonGuide.Name = StringResources.GetString(5716);
            this.lci_PolygonGuide.Size = new System.Drawing.Size(427, 24);
            this.lci_PolygonGuide.Text = StringResources.GetString(155762);
            this.lci_PolygonGuide.TextSize = new System.Drawing.Size(110, 13);
            // 
            // lci_OK
            // 
            this.lci_OK.Control = this.btn_OK;
            this.lci_OK.CustomizationFormText = StringResources.GetString(5939);
            this.lci_OK.Location = new System.Drawing.Point(253, 279);
            this.lci_OK.MaxSize = new System.Drawing.Size(80, 26);
            this.lci_OK.MinSize = new System.Drawing.Size(80, 26);
            this.lci_OK.Name = StringResources.GetString(5939);
            this.lci_OK.Size = new System.Drawing.Size(80, 26);
            this.lci_OK.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lci_OK.Text = StringResources.GetString(5939);
            this.lci_OK.TextSize = new System.Drawing.Size(0, 0);
            this.lci_OK.TextToControlDistance = 0;
            this.lci_OK.TextVisible = false;
            // 
            // lci_Cancel
            // 
            this.lci_Cancel.Control = this.btn_Cancel;
            this.lci_Cancel.CustomizationFormText = StringResources.GetString(6092);
            this.lci_Cancel.Location = new System.Drawing.Point(333, 279);
            this.lci_Cancel.MaxSize = new System.Drawing.Size(94, 26);
            this.lci_Cancel.MinSize = new System.Drawing.Size(94, 26);
            this.lci_Cancel.Name = StringResources.GetString(6092);
            this.lci_Cancel.Size = new System.Drawing.Size(94, 26);
            this.lci_Cancel.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lci_Cancel.Text = StringResources.GetString(6092);
            this.lci_Cancel.TextSize = new System.Drawing.Size(0, 0);
            this.lci_Cancel.TextToControlDistance = 0;
            this.lci_Cancel.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.CustomizationFormText = StringResources.GetString(5753);
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 279);
            this.emptySpaceItem1.Name = StringResources.GetString(5753);
            this.emptySpaceItem1.Size = new System.Drawing.Size(253, 26);
            this.emptySpaceItem1.Text = StringResources.GetString(5753);
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // lci_Enabled
            // 
            this.lci_Enabled.Control = this.chkb_Enabled;
            this.lci_Enabled.CustomizationFormText = StringResources.GetString(6175);
            this.lci_Enabled.Location = new System.Drawing.Point(0, 0);
            this.lci_Enabled.Name = StringResources.GetString(6175);
            this.lci_Enabled.Size = new System.Drawing.Size(85, 24);
            this.lci_Enabled.Text = StringResources.GetString(6175);
            this.lci_Enabled.TextSize = new System.Drawing.Size(0, 0);
            this.lci_Enabled.TextToControlDistance = 0;
            this.lci_Enabled.TextVisible = false;
            // 
            // lci_Trigger
            // 
            this.lci_Trigger.Control = this.cb_Trigger;
            this.lci_Trigger.CustomizationFormText = StringResources.GetString(36020);
            this.lci_Trigger.Location = new System.Drawing.Point(85, 0);
            this.lci_Trigger.Name = StringResources.GetString(35039);
            this.lci_Trigger.Size = new System.Drawing.Size(342, 24);
            this.lci_Trigger.Text = StringResources.GetString(36020);
            this.lci_Trigger.TextSize = new System.Drawing.Size(110, 13);
            // 
            // lci_ShapeName
            // 
            this.lci_ShapeName.Control = this.cb_ShapeName;
            this.lci_ShapeName.CustomizationFormText = StringResources.GetString(36090);
            this.lci_ShapeName.Location = new System.Drawing.Point(0, 48);
            this.lci_ShapeName.Name = StringResources.GetString(35526);
            this.lci_ShapeName.Size = new System.Drawing.Size(427, 24);
            this.lci_ShapeName.Text = StringResources.GetString(36090);
            this.lci_ShapeName.TextSize = new System.Drawing.Size(110, 13);
            // 
            // Frm_EventTransformToPolygonGuide
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(447, 325);
            this.Controls.Add(this.layoutControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject(StringResources.GetString(6435))));
            this.Name = StringResources.GetString(155809);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = StringResources.GetString(153788);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cb_ShapeName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_Trigger.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkb_Enabled.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_PolygonGuide.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ece_Duration.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ece_Delay.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_Delay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_Duration)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_Easing)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_PolygonGuide)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_OK)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_Cancel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_Enabled)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_Trigger)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_ShapeName)).EndInit();
            this.ResumeLayout(false);
        }

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraEditors.TextEdit ece_Delay;
        private DevExpress.XtraLayout.LayoutControlItem lci_Delay;
        private DevExpress.XtraEditors.TextEdit ece_Duration;
        private DevExpress.XtraLayout.LayoutControlItem lci_Duration;
        private Animator.MediaDrawEditor.GlobalEditors.UserControls.UserControl_Easing ucEasing;
        private DevExpress.XtraLayout.LayoutControlItem lci_Easing;
        private DevExpress.XtraEditors.ComboBoxEdit cb_PolygonGuide;
        private DevExpress.XtraLayout.LayoutControlItem lci_PolygonGuide;
        private DevExpress.XtraEditors.SimpleButton btn_OK;
        private DevExpress.XtraLayout.LayoutControlItem lci_OK;
        private DevExpress.XtraEditors.SimpleButton btn_Cancel;
        private DevExpress.XtraLayout.LayoutControlItem lci_Cancel;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraEditors.CheckEdit chkb_Enabled;
        private DevExpress.XtraLayout.LayoutControlItem lci_Enabled;
        private DevExpress.XtraEditors.ComboBoxEdit cb_Trigger;
        private DevExpress.XtraLayout.LayoutControlItem lci_Trigger;
        private DevExpress.XtraEditors.ComboBoxEdit cb_ShapeName;
        private DevExpress.XtraLayout.LayoutControlItem lci_ShapeName;
    }
}
