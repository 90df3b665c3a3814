using Licensing;

namespace Animator.MediaDrawEditor.BuildParticles
{
  partial class UCActionExplosion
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
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCActionExplosion));
      this.layoutControl = new DevExpress.XtraLayout.LayoutControl();
      this.epsilon_spnEdit = new DevExpress.XtraEditors.SpinEdit();
      this.depth_spnEdit = new DevExpress.XtraEditors.SpinEdit();
      this.expRate_spnEdit = new DevExpress.XtraEditors.SpinEdit();
      this.power_spnEdit = new DevExpress.XtraEditors.SpinEdit();
      this.areaGuide_cmbEdit = new DevExpress.XtraEditors.ComboBoxEdit();
      this.yOffset_spnEdit = new DevExpress.XtraEditors.SpinEdit();
      this.xOffset_spnEdit = new DevExpress.XtraEditors.SpinEdit();
      this.description_lbl = new DevExpress.XtraEditors.LabelControl();
      this.layoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
      this.description_item = new DevExpress.XtraLayout.LayoutControlItem();
      this.xOffset_item = new DevExpress.XtraLayout.LayoutControlItem();
      this.yOffset_item = new DevExpress.XtraLayout.LayoutControlItem();
      this.areaGuide_item = new DevExpress.XtraLayout.LayoutControlItem();
      this.power_item = new DevExpress.XtraLayout.LayoutControlItem();
      this.expRate_item = new DevExpress.XtraLayout.LayoutControlItem();
      this.epsilon_item = new DevExpress.XtraLayout.LayoutControlItem();
      this.depth_item = new DevExpress.XtraLayout.LayoutControlItem();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).BeginInit();
      this.layoutControl.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.epsilon_spnEdit.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.depth_spnEdit.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.expRate_spnEdit.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.power_spnEdit.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.areaGuide_cmbEdit.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.yOffset_spnEdit.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.xOffset_spnEdit.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.description_item)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.xOffset_item)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.yOffset_item)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.areaGuide_item)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.power_item)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.expRate_item)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.epsilon_item)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.depth_item)).BeginInit();
      this.SuspendLayout();
      // 
      // layoutControl
      // 
      this.layoutControl.Controls.Add(this.epsilon_spnEdit);
      this.layoutControl.Controls.Add(this.depth_spnEdit);
      this.layoutControl.Controls.Add(this.expRate_spnEdit);
      this.layoutControl.Controls.Add(this.power_spnEdit);
      this.layoutControl.Controls.Add(this.areaGuide_cmbEdit);
      this.layoutControl.Controls.Add(this.yOffset_spnEdit);
      this.layoutControl.Controls.Add(this.xOffset_spnEdit);
      this.layoutControl.Controls.Add(this.description_lbl);
      this.layoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
      this.layoutControl.Location = new System.Drawing.Point(0, 0);
      this.layoutControl.Name = StringResources.GetString(5077);
      this.layoutControl.Root = this.layoutControlGroup;
      this.layoutControl.Size = new System.Drawing.Size(286, 267);
      this.layoutControl.TabIndex = 1;
      this.layoutControl.Text = StringResources.GetString(5077);
      // 
      // epsilon_spnEdit
      // 
      this.epsilon_spnEdit.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
      this.epsilon_spnEdit.Location = new System.Drawing.Point(98, 225);
      this.epsilon_spnEdit.Name = StringResources.GetString(104641);
      this.epsilon_spnEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton()});
      this.epsilon_spnEdit.Size = new System.Drawing.Size(176, 20);
      this.epsilon_spnEdit.StyleController = this.layoutControl;
      this.epsilon_spnEdit.TabIndex = 11;
      this.epsilon_spnEdit.ToolTip = resources.GetString(StringResources.GetString(104660));
      this.epsilon_spnEdit.EditValueChanged += new System.EventHandler(this.epsilon_spnEdit_EditValueChanged);
      // 
      // depth_spnEdit
      // 
      this.depth_spnEdit.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
      this.depth_spnEdit.Location = new System.Drawing.Point(98, 201);
      this.depth_spnEdit.Name = StringResources.GetString(104695);
      this.depth_spnEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton()});
      this.depth_spnEdit.Size = new System.Drawing.Size(176, 20);
      this.depth_spnEdit.StyleController = this.layoutControl;
      this.depth_spnEdit.TabIndex = 10;
      this.depth_spnEdit.ToolTip = StringResources.GetString(104710);
      this.depth_spnEdit.EditValueChanged += new System.EventHandler(this.depth_spnEdit_EditValueChanged);
      // 
      // expRate_spnEdit
      // 
      this.expRate_spnEdit.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
      this.expRate_spnEdit.Location = new System.Drawing.Point(98, 177);
      this.expRate_spnEdit.Name = StringResources.GetString(36487);
      this.expRate_spnEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton()});
      this.expRate_spnEdit.Size = new System.Drawing.Size(176, 20);
      this.expRate_spnEdit.StyleController = this.layoutControl;
      this.expRate_spnEdit.TabIndex = 10;
      this.expRate_spnEdit.ToolTip = StringResources.GetString(104819);
      this.expRate_spnEdit.EditValueChanged += new System.EventHandler(this.expRate_spnEdit_EditValueChanged);
      // 
      // power_spnEdit
      // 
      this.power_spnEdit.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
      this.power_spnEdit.Location = new System.Drawing.Point(98, 153);
      this.power_spnEdit.Name = StringResources.GetString(36558);
      this.power_spnEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton()});
      this.power_spnEdit.Size = new System.Drawing.Size(176, 20);
      this.power_spnEdit.StyleController = this.layoutControl;
      this.power_spnEdit.TabIndex = 9;
      this.power_spnEdit.ToolTip = StringResources.GetString(104987);
      this.power_spnEdit.EditValueChanged += new System.EventHandler(this.power_spnEdit_EditValueChanged);
      // 
      // areaGuide_cmbEdit
      // 
      this.areaGuide_cmbEdit.Location = new System.Drawing.Point(98, 129);
      this.areaGuide_cmbEdit.Name = StringResources.GetString(43178);
      this.areaGuide_cmbEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
      this.areaGuide_cmbEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
      this.areaGuide_cmbEdit.Size = new System.Drawing.Size(176, 20);
      this.areaGuide_cmbEdit.StyleController = this.layoutControl;
      this.areaGuide_cmbEdit.TabIndex = 10;
      this.areaGuide_cmbEdit.ToolTip = StringResources.GetString(105133);
      this.areaGuide_cmbEdit.SelectedIndexChanged += new System.EventHandler(this.areaGuide_cmbEdit_SelectedIndexChanged);
      this.areaGuide_cmbEdit.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.areaGuide_cmbEdit_ButtonClick);
      // 
      // yOffset_spnEdit
      // 
      this.yOffset_spnEdit.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
      this.yOffset_spnEdit.Location = new System.Drawing.Point(98, 105);
      this.yOffset_spnEdit.Name = StringResources.GetString(56572);
      this.yOffset_spnEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton()});
      this.yOffset_spnEdit.Size = new System.Drawing.Size(176, 20);
      this.yOffset_spnEdit.StyleController = this.layoutControl;
      this.yOffset_spnEdit.TabIndex = 9;
      this.yOffset_spnEdit.ToolTip = StringResources.GetString(105289);
      this.yOffset_spnEdit.EditValueChanged += new System.EventHandler(this.yOffset_spnEdit_EditValueChanged);
      // 
      // xOffset_spnEdit
      // 
      this.xOffset_spnEdit.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
      this.xOffset_spnEdit.Location = new System.Drawing.Point(98, 81);
      this.xOffset_spnEdit.Name = StringResources.GetString(56739);
      this.xOffset_spnEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton()});
      this.xOffset_spnEdit.Size = new System.Drawing.Size(176, 20);
      this.xOffset_spnEdit.StyleController = this.layoutControl;
      this.xOffset_spnEdit.TabIndex = 8;
      this.xOffset_spnEdit.ToolTip = StringResources.GetString(105386);
      this.xOffset_spnEdit.EditValueChanged += new System.EventHandler(this.xOffset_spnEdit_EditValueChanged);
      // 
      // description_lbl
      // 
      this.description_lbl.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
      this.description_lbl.Location = new System.Drawing.Point(12, 12);
      this.description_lbl.Name = StringResources.GetString(38066);
      this.description_lbl.Size = new System.Drawing.Size(262, 65);
      this.description_lbl.StyleController = this.layoutControl;
      this.description_lbl.TabIndex = 7;
      this.description_lbl.Text = resources.GetString(StringResources.GetString(42672));
      // 
      // layoutControlGroup
      // 
      this.layoutControlGroup.CustomizationFormText = StringResources.GetString(5494);
      this.layoutControlGroup.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
      this.layoutControlGroup.GroupBordersVisible = false;
      this.layoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
        this.description_item,
        this.xOffset_item,
        this.yOffset_item,
        this.areaGuide_item,
        this.power_item,
        this.expRate_item,
        this.epsilon_item,
        this.depth_item});
      this.layoutControlGroup.Location = new System.Drawing.Point(0, 0);
      this.layoutControlGroup.Name = StringResources.GetString(5494);
      this.layoutControlGroup.Size = new System.Drawing.Size(286, 267);
      this.layoutControlGroup.Text = StringResources.GetString(5494);
      this.layoutControlGroup.TextVisible = false;
      // 
      // description_item
      // 
      this.description_item.Control = this.description_lbl;
      this.description_item.CustomizationFormText = StringResources.GetString(5784);
      this.description_item.Location = new System.Drawing.Point(0, 0);
      this.description_item.Name = StringResources.GetString(5784);
      this.description_item.Size = new System.Drawing.Size(266, 69);
      this.description_item.Text = StringResources.GetString(5784);
      this.description_item.TextSize = new System.Drawing.Size(0, 0);
      this.description_item.TextToControlDistance = 0;
      this.description_item.TextVisible = false;
      // 
      // xOffset_item
      // 
      this.xOffset_item.Control = this.xOffset_spnEdit;
      this.xOffset_item.CustomizationFormText = StringResources.GetString(20522);
      this.xOffset_item.Location = new System.Drawing.Point(0, 69);
      this.xOffset_item.Name = StringResources.GetString(5589);
      this.xOffset_item.Size = new System.Drawing.Size(266, 24);
      this.xOffset_item.Text = StringResources.GetString(20522);
      this.xOffset_item.TextSize = new System.Drawing.Size(82, 13);
      // 
      // yOffset_item
      // 
      this.yOffset_item.Control = this.yOffset_spnEdit;
      this.yOffset_item.CustomizationFormText = StringResources.GetString(20669);
      this.yOffset_item.Location = new System.Drawing.Point(0, 93);
      this.yOffset_item.Name = StringResources.GetString(5679);
      this.yOffset_item.Size = new System.Drawing.Size(266, 24);
      this.yOffset_item.Text = StringResources.GetString(20669);
      this.yOffset_item.TextSize = new System.Drawing.Size(82, 13);
      // 
      // areaGuide_item
      // 
      this.areaGuide_item.Control = this.areaGuide_cmbEdit;
      this.areaGuide_item.CustomizationFormText = StringResources.GetString(43306);
      this.areaGuide_item.Location = new System.Drawing.Point(0, 117);
      this.areaGuide_item.Name = StringResources.GetString(5716);
      this.areaGuide_item.Size = new System.Drawing.Size(266, 24);
      this.areaGuide_item.Text = StringResources.GetString(43306);
      this.areaGuide_item.TextSize = new System.Drawing.Size(82, 13);
      // 
      // power_item
      // 
      this.power_item.Control = this.power_spnEdit;
      this.power_item.CustomizationFormText = StringResources.GetString(76541);
      this.power_item.Location = new System.Drawing.Point(0, 141);
      this.power_item.Name = StringResources.GetString(5939);
      this.power_item.Size = new System.Drawing.Size(266, 24);
      this.power_item.Text = StringResources.GetString(76541);
      this.power_item.TextSize = new System.Drawing.Size(82, 13);
      // 
      // expRate_item
      // 
      this.expRate_item.Control = this.expRate_spnEdit;
      this.expRate_item.CustomizationFormText = StringResources.GetString(105483);
      this.expRate_item.Location = new System.Drawing.Point(0, 165);
      this.expRate_item.Name = StringResources.GetString(6092);
      this.expRate_item.Size = new System.Drawing.Size(266, 24);
      this.expRate_item.Text = StringResources.GetString(105483);
      this.expRate_item.TextSize = new System.Drawing.Size(82, 13);
      // 
      // epsilon_item
      // 
      this.epsilon_item.Control = this.epsilon_spnEdit;
      this.epsilon_item.CustomizationFormText = StringResources.GetString(76556);
      this.epsilon_item.Location = new System.Drawing.Point(0, 213);
      this.epsilon_item.Name = StringResources.GetString(35039);
      this.epsilon_item.Size = new System.Drawing.Size(266, 34);
      this.epsilon_item.Text = StringResources.GetString(76556);
      this.epsilon_item.TextSize = new System.Drawing.Size(82, 13);
      // 
      // depth_item
      // 
      this.depth_item.Control = this.depth_spnEdit;
      this.depth_item.CustomizationFormText = StringResources.GetString(105516);
      this.depth_item.Location = new System.Drawing.Point(0, 189);
      this.depth_item.Name = StringResources.GetString(6175);
      this.depth_item.Size = new System.Drawing.Size(266, 24);
      this.depth_item.Text = StringResources.GetString(105516);
      this.depth_item.TextSize = new System.Drawing.Size(82, 13);
      // 
      // UCActionExplosion
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.layoutControl);
      this.Name = StringResources.GetString(105527);
      this.Size = new System.Drawing.Size(286, 267);
      ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).EndInit();
      this.layoutControl.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.epsilon_spnEdit.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.depth_spnEdit.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.expRate_spnEdit.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.power_spnEdit.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.areaGuide_cmbEdit.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.yOffset_spnEdit.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.xOffset_spnEdit.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.description_item)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.xOffset_item)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.yOffset_item)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.areaGuide_item)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.power_item)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.expRate_item)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.epsilon_item)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.depth_item)).EndInit();
      this.ResumeLayout(false);
    }

    private DevExpress.XtraLayout.LayoutControl layoutControl;
    private DevExpress.XtraEditors.SpinEdit epsilon_spnEdit;
    private DevExpress.XtraEditors.SpinEdit depth_spnEdit;
    private DevExpress.XtraEditors.SpinEdit expRate_spnEdit;
    private DevExpress.XtraEditors.SpinEdit power_spnEdit;
    private DevExpress.XtraEditors.ComboBoxEdit areaGuide_cmbEdit;
    private DevExpress.XtraEditors.SpinEdit yOffset_spnEdit;
    private DevExpress.XtraEditors.SpinEdit xOffset_spnEdit;
    private DevExpress.XtraEditors.LabelControl description_lbl;
    private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup;
    private DevExpress.XtraLayout.LayoutControlItem description_item;
    private DevExpress.XtraLayout.LayoutControlItem xOffset_item;
    private DevExpress.XtraLayout.LayoutControlItem yOffset_item;
    private DevExpress.XtraLayout.LayoutControlItem areaGuide_item;
    private DevExpress.XtraLayout.LayoutControlItem power_item;
    private DevExpress.XtraLayout.LayoutControlItem expRate_item;
    private DevExpress.XtraLayout.LayoutControlItem epsilon_item;
    private DevExpress.XtraLayout.LayoutControlItem depth_item;
  }
}
