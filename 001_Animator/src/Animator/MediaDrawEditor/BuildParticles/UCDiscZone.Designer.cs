using Licensing;

namespace Animator.MediaDrawEditor.BuildParticles
{
    partial class UCDiscZone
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
            this.layoutControl = new DevExpress.XtraLayout.LayoutControl();
            this.spinInnerRadius = new DevExpress.XtraEditors.SpinEdit();
            this.labelDescription = new DevExpress.XtraEditors.LabelControl();
            this.spinOuterRadius = new DevExpress.XtraEditors.SpinEdit();
            this.spinCenterX = new DevExpress.XtraEditors.SpinEdit();
            this.comboAreaGuide = new DevExpress.XtraEditors.ComboBoxEdit();
            this.spinCenterY = new DevExpress.XtraEditors.SpinEdit();
            this.layoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutItemDescription = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutItemCenterX = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutItemCenterY = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutItemAreaGuide = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutItemOuterRadius = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutItemInnerRadius = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).BeginInit();
            this.layoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spinInnerRadius.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinOuterRadius.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinCenterX.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboAreaGuide.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinCenterY.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemDescription)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemCenterX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemCenterY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemAreaGuide)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemOuterRadius)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemInnerRadius)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl
            // 
            this.layoutControl.Controls.Add(this.spinInnerRadius);
            this.layoutControl.Controls.Add(this.labelDescription);
            this.layoutControl.Controls.Add(this.spinOuterRadius);
            this.layoutControl.Controls.Add(this.spinCenterX);
            this.layoutControl.Controls.Add(this.comboAreaGuide);
            this.layoutControl.Controls.Add(this.spinCenterY);
            this.layoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl.Location = new System.Drawing.Point(0, 0);
            this.layoutControl.Name = StringResources.GetString(5077);
            this.layoutControl.Root = this.layoutControlGroup;
            this.layoutControl.Size = new System.Drawing.Size(253, 206);
            this.layoutControl.TabIndex = 0;
            this.layoutControl.Text = StringResources.GetString(5077);
            // 
            // spinInnerRadius
            // 
            this.spinInnerRadius.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.spinInnerRadius.Location = new System.Drawing.Point(86, 151);
            this.spinInnerRadius.Name = StringResources.GetString(72240);
            this.spinInnerRadius.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinInnerRadius.Size = new System.Drawing.Size(155, 20);
            this.spinInnerRadius.StyleController = this.layoutControl;
            this.spinInnerRadius.TabIndex = 19;
            this.spinInnerRadius.ToolTip = StringResources.GetString(73041);
            this.spinInnerRadius.EditValueChanged += new System.EventHandler(this.spinInnerRadius_EditValueChanged);
            // 
            // labelDescription
            // 
            this.labelDescription.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelDescription.Location = new System.Drawing.Point(12, 12);
            this.labelDescription.Name = StringResources.GetString(38066);
            this.labelDescription.Size = new System.Drawing.Size(229, 39);
            this.labelDescription.StyleController = this.layoutControl;
            this.labelDescription.TabIndex = 16;
            this.labelDescription.Text = StringResources.GetString(73124);
            // 
            // spinOuterRadius
            // 
            this.spinOuterRadius.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.spinOuterRadius.Location = new System.Drawing.Point(86, 127);
            this.spinOuterRadius.Name = StringResources.GetString(51772);
            this.spinOuterRadius.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinOuterRadius.Size = new System.Drawing.Size(155, 20);
            this.spinOuterRadius.StyleController = this.layoutControl;
            this.spinOuterRadius.TabIndex = 18;
            this.spinOuterRadius.ToolTip = StringResources.GetString(73324);
            this.spinOuterRadius.EditValueChanged += new System.EventHandler(this.spinOuterRadius_EditValueChanged);
            // 
            // spinCenterX
            // 
            this.spinCenterX.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.spinCenterX.Location = new System.Drawing.Point(86, 55);
            this.spinCenterX.Name = StringResources.GetString(38349);
            this.spinCenterX.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinCenterX.Size = new System.Drawing.Size(155, 20);
            this.spinCenterX.StyleController = this.layoutControl;
            this.spinCenterX.TabIndex = 14;
            this.spinCenterX.ToolTip = StringResources.GetString(73407);
            this.spinCenterX.EditValueChanged += new System.EventHandler(this.spinCenterX_EditValueChanged);
            // 
            // comboAreaGuide
            // 
            this.comboAreaGuide.Location = new System.Drawing.Point(86, 103);
            this.comboAreaGuide.Name = StringResources.GetString(43178);
            this.comboAreaGuide.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
            this.comboAreaGuide.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboAreaGuide.Size = new System.Drawing.Size(155, 20);
            this.comboAreaGuide.StyleController = this.layoutControl;
            this.comboAreaGuide.TabIndex = 17;
            this.comboAreaGuide.ToolTip = StringResources.GetString(73448);
            this.comboAreaGuide.SelectedIndexChanged += new System.EventHandler(this.comboAreaGuide_SelectedIndexChanged);
            this.comboAreaGuide.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.comboAreaGuide_ButtonClick);
            // 
            // spinCenterY
            // 
            this.spinCenterY.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.spinCenterY.Location = new System.Drawing.Point(86, 79);
            this.spinCenterY.Name = StringResources.GetString(37928);
            this.spinCenterY.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinCenterY.Size = new System.Drawing.Size(155, 20);
            this.spinCenterY.StyleController = this.layoutControl;
            this.spinCenterY.TabIndex = 15;
            this.spinCenterY.ToolTip = StringResources.GetString(73529);
            this.spinCenterY.EditValueChanged += new System.EventHandler(this.spinCenterY_EditValueChanged);
            // 
            // layoutControlGroup
            // 
            this.layoutControlGroup.CustomizationFormText = StringResources.GetString(5494);
            this.layoutControlGroup.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup.GroupBordersVisible = false;
            this.layoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
                this.layoutItemDescription,
                this.layoutItemCenterX,
                this.layoutItemCenterY,
                this.layoutItemAreaGuide,
                this.layoutItemOuterRadius,
                this.layoutItemInnerRadius});
            this.layoutControlGroup.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup.Name = StringResources.GetString(5494);
            this.layoutControlGroup.Size = new System.Drawing.Size(253, 206);
            this.layoutControlGroup.Text = StringResources.GetString(5494);
            this.layoutControlGroup.TextVisible = false;
            // 
            // layoutItemDescription
            // 
            this.layoutItemDescription.Control = this.labelDescription;
            this.layoutItemDescription.CustomizationFormText = StringResources.GetString(5784);
            this.layoutItemDescription.Location = new System.Drawing.Point(0, 0);
            this.layoutItemDescription.Name = StringResources.GetString(5784);
            this.layoutItemDescription.Size = new System.Drawing.Size(233, 43);
            this.layoutItemDescription.Text = StringResources.GetString(5784);
            this.layoutItemDescription.TextSize = new System.Drawing.Size(0, 0);
            this.layoutItemDescription.TextToControlDistance = 0;
            this.layoutItemDescription.TextVisible = false;
            // 
            // layoutItemCenterX
            // 
            this.layoutItemCenterX.Control = this.spinCenterX;
            this.layoutItemCenterX.CustomizationFormText = StringResources.GetString(73570);
            this.layoutItemCenterX.Location = new System.Drawing.Point(0, 43);
            this.layoutItemCenterX.Name = StringResources.GetString(5589);
            this.layoutItemCenterX.Size = new System.Drawing.Size(233, 24);
            this.layoutItemCenterX.Text = StringResources.GetString(73570);
            this.layoutItemCenterX.TextSize = new System.Drawing.Size(70, 13);
            // 
            // layoutItemCenterY
            // 
            this.layoutItemCenterY.Control = this.spinCenterY;
            this.layoutItemCenterY.CustomizationFormText = StringResources.GetString(73591);
            this.layoutItemCenterY.Location = new System.Drawing.Point(0, 67);
            this.layoutItemCenterY.Name = StringResources.GetString(5679);
            this.layoutItemCenterY.Size = new System.Drawing.Size(233, 24);
            this.layoutItemCenterY.Text = StringResources.GetString(73591);
            this.layoutItemCenterY.TextSize = new System.Drawing.Size(70, 13);
            // 
            // layoutItemAreaGuide
            // 
            this.layoutItemAreaGuide.Control = this.comboAreaGuide;
            this.layoutItemAreaGuide.CustomizationFormText = StringResources.GetString(43306);
            this.layoutItemAreaGuide.Location = new System.Drawing.Point(0, 91);
            this.layoutItemAreaGuide.Name = StringResources.GetString(5716);
            this.layoutItemAreaGuide.Size = new System.Drawing.Size(233, 24);
            this.layoutItemAreaGuide.Text = StringResources.GetString(43306);
            this.layoutItemAreaGuide.TextSize = new System.Drawing.Size(70, 13);
            // 
            // layoutItemOuterRadius
            // 
            this.layoutItemOuterRadius.Control = this.spinOuterRadius;
            this.layoutItemOuterRadius.CustomizationFormText = StringResources.GetString(73612);
            this.layoutItemOuterRadius.Location = new System.Drawing.Point(0, 115);
            this.layoutItemOuterRadius.Name = StringResources.GetString(5939);
            this.layoutItemOuterRadius.Size = new System.Drawing.Size(233, 24);
            this.layoutItemOuterRadius.Text = StringResources.GetString(73612);
            this.layoutItemOuterRadius.TextSize = new System.Drawing.Size(70, 13);
            // 
            // layoutItemInnerRadius
            // 
            this.layoutItemInnerRadius.Control = this.spinInnerRadius;
            this.layoutItemInnerRadius.CustomizationFormText = StringResources.GetString(73641);
            this.layoutItemInnerRadius.Location = new System.Drawing.Point(0, 139);
            this.layoutItemInnerRadius.Name = StringResources.GetString(6092);
            this.layoutItemInnerRadius.Size = new System.Drawing.Size(233, 47);
            this.layoutItemInnerRadius.Text = StringResources.GetString(73641);
            this.layoutItemInnerRadius.TextSize = new System.Drawing.Size(70, 13);
            // 
            // UCDiscZone
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl);
            this.Name = StringResources.GetString(73670);
            this.Size = new System.Drawing.Size(253, 206);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).EndInit();
            this.layoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.spinInnerRadius.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinOuterRadius.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinCenterX.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboAreaGuide.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinCenterY.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemDescription)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemCenterX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemCenterY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemAreaGuide)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemOuterRadius)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemInnerRadius)).EndInit();
            this.ResumeLayout(false);
        }

        private DevExpress.XtraLayout.LayoutControl layoutControl;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup;
        private DevExpress.XtraEditors.SpinEdit spinInnerRadius;
        private DevExpress.XtraEditors.LabelControl labelDescription;
        private DevExpress.XtraEditors.SpinEdit spinOuterRadius;
        private DevExpress.XtraEditors.SpinEdit spinCenterX;
        private DevExpress.XtraEditors.ComboBoxEdit comboAreaGuide;
        private DevExpress.XtraEditors.SpinEdit spinCenterY;
        private DevExpress.XtraLayout.LayoutControlItem layoutItemDescription;
        private DevExpress.XtraLayout.LayoutControlItem layoutItemCenterX;
        private DevExpress.XtraLayout.LayoutControlItem layoutItemCenterY;
        private DevExpress.XtraLayout.LayoutControlItem layoutItemAreaGuide;
        private DevExpress.XtraLayout.LayoutControlItem layoutItemOuterRadius;
        private DevExpress.XtraLayout.LayoutControlItem layoutItemInnerRadius;
    }
}
