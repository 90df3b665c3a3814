namespace Animator.MediaDrawEditor.BuildParticles
{
    using DevExpress.Utils;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraLayout;
    using Licensing;

    partial class UCActionGravityWell
    {
        private System.ComponentModel.IContainer components = null;
        private LayoutControl layoutControl;
        private SpinEdit spxEpsilon;
        private SpinEdit spxPower;
        private ComboBoxEdit cmbAreaGuide;
        private SpinEdit spxSinkPointY;
        private SpinEdit spxSinkPointX;
        private LabelControl lblDescription;
        private LayoutControlGroup layoutControlGroupRoot;
        private LayoutControlItem layoutItemDescription;
        private LayoutControlItem layoutItemSinkPointX;
        private LayoutControlItem layoutItemSinkPointY;
        private LayoutControlItem layoutItemAreaGuide;
        private LayoutControlItem layoutItemPower;
        private LayoutControlItem layoutItemEpsilon;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCActionGravityWell));
            this.layoutControl = new LayoutControl();
            this.spxEpsilon = new SpinEdit();
            this.spxPower = new SpinEdit();
            this.cmbAreaGuide = new ComboBoxEdit();
            this.spxSinkPointY = new SpinEdit();
            this.spxSinkPointX = new SpinEdit();
            this.lblDescription = new LabelControl();
            this.layoutControlGroupRoot = new LayoutControlGroup();
            this.layoutItemDescription = new LayoutControlItem();
            this.layoutItemSinkPointX = new LayoutControlItem();
            this.layoutItemSinkPointY = new LayoutControlItem();
            this.layoutItemAreaGuide = new LayoutControlItem();
            this.layoutItemPower = new LayoutControlItem();
            this.layoutItemEpsilon = new LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).BeginInit();
            this.layoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spxEpsilon.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spxPower.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbAreaGuide.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spxSinkPointY.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spxSinkPointX.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupRoot)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemDescription)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemSinkPointX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemSinkPointY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemAreaGuide)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemPower)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemEpsilon)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl
            // 
            this.layoutControl.Controls.Add(this.spxEpsilon);
            this.layoutControl.Controls.Add(this.spxPower);
            this.layoutControl.Controls.Add(this.cmbAreaGuide);
            this.layoutControl.Controls.Add(this.spxSinkPointY);
            this.layoutControl.Controls.Add(this.spxSinkPointX);
            this.layoutControl.Controls.Add(this.lblDescription);
            this.layoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl.Location = new System.Drawing.Point(0, 0);
            this.layoutControl.Name = StringResources.GetString(5077);
            this.layoutControl.Root = this.layoutControlGroupRoot;
            this.layoutControl.Size = new System.Drawing.Size(254, 221);
            this.layoutControl.TabIndex = 2;
            this.layoutControl.Text = StringResources.GetString(5077);
            // 
            // spxEpsilon
            // 
            this.spxEpsilon.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.spxEpsilon.Location = new System.Drawing.Point(76, 177);
            this.spxEpsilon.Name = StringResources.GetString(104641);
            this.spxEpsilon.Properties.Buttons.AddRange(new EditorButton[] {
                new EditorButton()});
            this.spxEpsilon.Size = new System.Drawing.Size(166, 20);
            this.spxEpsilon.StyleController = this.layoutControl;
            this.spxEpsilon.TabIndex = 11;
            this.spxEpsilon.ToolTip = resources.GetString(StringResources.GetString(104660));
            this.spxEpsilon.EditValueChanged += new System.EventHandler(this.spxEpsilon_EditValueChanged);
            // 
            // spxPower
            // 
            this.spxPower.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.spxPower.Location = new System.Drawing.Point(76, 153);
            this.spxPower.Name = StringResources.GetString(36558);
            this.spxPower.Properties.Buttons.AddRange(new EditorButton[] {
                new EditorButton()});
            this.spxPower.Size = new System.Drawing.Size(166, 20);
            this.spxPower.StyleController = this.layoutControl;
            this.spxPower.TabIndex = 9;
            this.spxPower.ToolTip = StringResources.GetString(123711);
            this.spxPower.EditValueChanged += new System.EventHandler(this.spxPower_EditValueChanged);
            // 
            // cmbAreaGuide
            // 
            this.cmbAreaGuide.Location = new System.Drawing.Point(76, 129);
            this.cmbAreaGuide.Name = StringResources.GetString(43178);
            this.cmbAreaGuide.Properties.Buttons.AddRange(new EditorButton[] {
                new EditorButton(ButtonPredefines.Combo),
                new EditorButton(ButtonPredefines.Delete)});
            this.cmbAreaGuide.Properties.TextEditStyle = TextEditStyles.HideTextEditor;
            this.cmbAreaGuide.Size = new System.Drawing.Size(166, 20);
            this.cmbAreaGuide.StyleController = this.layoutControl;
            this.cmbAreaGuide.TabIndex = 10;
            this.cmbAreaGuide.ToolTip = StringResources.GetString(105133);
            this.cmbAreaGuide.SelectedIndexChanged += new System.EventHandler(this.cmbAreaGuide_SelectedIndexChanged);
            this.cmbAreaGuide.ButtonClick += new ButtonPressedEventHandler(this.cmbAreaGuide_ButtonClick);
            // 
            // spxSinkPointY
            // 
            this.spxSinkPointY.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.spxSinkPointY.Location = new System.Drawing.Point(76, 105);
            this.spxSinkPointY.Name = StringResources.GetString(56572);
            this.spxSinkPointY.Properties.Buttons.AddRange(new EditorButton[] {
                new EditorButton()});
            this.spxSinkPointY.Size = new System.Drawing.Size(166, 20);
            this.spxSinkPointY.StyleController = this.layoutControl;
            this.spxSinkPointY.TabIndex = 9;
            this.spxSinkPointY.ToolTip = StringResources.GetString(123849);
            this.spxSinkPointY.EditValueChanged += new System.EventHandler(this.spxSinkPointY_EditValueChanged);
            // 
            // spxSinkPointX
            // 
            this.spxSinkPointX.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.spxSinkPointX.Location = new System.Drawing.Point(76, 81);
            this.spxSinkPointX.Name = StringResources.GetString(56739);
            this.spxSinkPointX.Properties.Buttons.AddRange(new EditorButton[] {
                new EditorButton()});
            this.spxSinkPointX.Size = new System.Drawing.Size(166, 20);
            this.spxSinkPointX.StyleController = this.layoutControl;
            this.spxSinkPointX.TabIndex = 8;
            this.spxSinkPointX.ToolTip = StringResources.GetString(123999);
            this.spxSinkPointX.EditValueChanged += new System.EventHandler(this.spxSinkPointX_EditValueChanged);
            // 
            // lblDescription
            // 
            this.lblDescription.AutoSizeMode = LabelAutoSizeMode.Vertical;
            this.lblDescription.Location = new System.Drawing.Point(12, 12);
            this.lblDescription.Name = StringResources.GetString(38066);
            this.lblDescription.Size = new System.Drawing.Size(230, 65);
            this.lblDescription.StyleController = this.layoutControl;
            this.lblDescription.TabIndex = 7;
            this.lblDescription.Text = StringResources.GetString(124149);
            // 
            // layoutControlGroupRoot
            // 
            this.layoutControlGroupRoot.CustomizationFormText = StringResources.GetString(5494);
            this.layoutControlGroupRoot.EnableIndentsWithoutBorders = DefaultBoolean.True;
            this.layoutControlGroupRoot.GroupBordersVisible = false;
            this.layoutControlGroupRoot.Items.AddRange(new BaseLayoutItem[] {
                this.layoutItemDescription,
                this.layoutItemSinkPointX,
                this.layoutItemSinkPointY,
                this.layoutItemAreaGuide,
                this.layoutItemPower,
                this.layoutItemEpsilon});
            this.layoutControlGroupRoot.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroupRoot.Name = StringResources.GetString(5494);
            this.layoutControlGroupRoot.Size = new System.Drawing.Size(254, 221);
            this.layoutControlGroupRoot.Text = StringResources.GetString(5494);
            this.layoutControlGroupRoot.TextVisible = false;
            // 
            // layoutItemDescription
            // 
            this.layoutItemDescription.Control = this.lblDescription;
            this.layoutItemDescription.CustomizationFormText = StringResources.GetString(5784);
            this.layoutItemDescription.Location = new System.Drawing.Point(0, 0);
            this.layoutItemDescription.Name = StringResources.GetString(5784);
            this.layoutItemDescription.Size = new System.Drawing.Size(234, 69);
            this.layoutItemDescription.Text = StringResources.GetString(5784);
            this.layoutItemDescription.TextSize = new System.Drawing.Size(0, 0);
            this.layoutItemDescription.TextToControlDistance = 0;
            this.layoutItemDescription.TextVisible = false;
            // 
            // layoutItemSinkPointX
            // 
            this.layoutItemSinkPointX.Control = this.spxSinkPointX;
            this.layoutItemSinkPointX.CustomizationFormText = StringResources.GetString(20522);
            this.layoutItemSinkPointX.Location = new System.Drawing.Point(0, 69);
            this.layoutItemSinkPointX.Name = StringResources.GetString(5589);
            this.layoutItemSinkPointX.Size = new System.Drawing.Size(234, 24);
            this.layoutItemSinkPointX.Text = StringResources.GetString(20522);
            this.layoutItemSinkPointX.TextSize = new System.Drawing.Size(60, 13);
            // 
            // layoutItemSinkPointY
            // 
            this.layoutItemSinkPointY.Control = this.spxSinkPointY;
            this.layoutItemSinkPointY.CustomizationFormText = StringResources.GetString(20669);
            this.layoutItemSinkPointY.Location = new System.Drawing.Point(0, 93);
            this.layoutItemSinkPointY.Name = StringResources.GetString(5679);
            this.layoutItemSinkPointY.Size = new System.Drawing.Size(234, 24);
            this.layoutItemSinkPointY.Text = StringResources.GetString(20669);
            this.layoutItemSinkPointY.TextSize = new System.Drawing.Size(60, 13);
            // 
            // layoutItemAreaGuide
            // 
            this.layoutItemAreaGuide.Control = this.cmbAreaGuide;
            this.layoutItemAreaGuide.CustomizationFormText = StringResources.GetString(43306);
            this.layoutItemAreaGuide.Location = new System.Drawing.Point(0, 117);
            this.layoutItemAreaGuide.Name = StringResources.GetString(5716);
            this.layoutItemAreaGuide.Size = new System.Drawing.Size(234, 24);
            this.layoutItemAreaGuide.Text = StringResources.GetString(43306);
            this.layoutItemAreaGuide.TextSize = new System.Drawing.Size(60, 13);
            // 
            // layoutItemPower
            // 
            this.layoutItemPower.Control = this.spxPower;
            this.layoutItemPower.CustomizationFormText = StringResources.GetString(76541);
            this.layoutItemPower.Location = new System.Drawing.Point(0, 141);
            this.layoutItemPower.Name = StringResources.GetString(5939);
            this.layoutItemPower.Size = new System.Drawing.Size(234, 24);
            this.layoutItemPower.Text = StringResources.GetString(76541);
            this.layoutItemPower.TextSize = new System.Drawing.Size(60, 13);
            // 
            // layoutItemEpsilon
            // 
            this.layoutItemEpsilon.Control = this.spxEpsilon;
            this.layoutItemEpsilon.CustomizationFormText = StringResources.GetString(76556);
            this.layoutItemEpsilon.Location = new System.Drawing.Point(0, 165);
            this.layoutItemEpsilon.Name = StringResources.GetString(35039);
            this.layoutItemEpsilon.Size = new System.Drawing.Size(234, 36);
            this.layoutItemEpsilon.Text = StringResources.GetString(76556);
            this.layoutItemEpsilon.TextSize = new System.Drawing.Size(60, 13);
            // 
            // UCActionGravityWell
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl);
            this.Name = StringResources.GetString(124541);
            this.Size = new System.Drawing.Size(254, 221);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).EndInit();
            this.layoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.spxEpsilon.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spxPower.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbAreaGuide.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spxSinkPointY.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spxSinkPointX.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupRoot)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemDescription)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemSinkPointX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemSinkPointY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemAreaGuide)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemPower)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutItemEpsilon)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
