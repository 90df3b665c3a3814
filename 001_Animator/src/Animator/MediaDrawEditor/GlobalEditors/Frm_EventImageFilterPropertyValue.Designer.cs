namespace Animator.MediaDrawEditor.GlobalEditors
{
	partial class Frm_EventImageFilterPropertyValue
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

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Frm_EventImageFilterPropertyValue));
			this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
			this.panelControl4 = new DevExpress.XtraEditors.PanelControl();
			this.dglCBFilters = new DevExpress.XtraEditors.ListBoxControl();
			this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
			this.lbxFilterProerties = new DevExpress.XtraEditors.ListBoxControl();
			this.btnOK = new DevExpress.XtraEditors.SimpleButton();
			this.EasingFunctionControl = new Animator.MediaDrawEditor.GlobalEditors.UserControls.UserControl_Easing();
			this.chbbase_enabled = new DevExpress.XtraEditors.CheckEdit();
			this.txt_durationms = new DevExpress.XtraEditors.TextEdit();
			this.txt_delayms = new DevExpress.XtraEditors.TextEdit();
			this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
			this.layoutControlItemEnabled = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItemDelay = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItemDuration = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItemEasing = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItemProperties = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItemOK = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItemCancel = new DevExpress.XtraLayout.LayoutControlItem();
			this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
			this.layoutControlItemFilters = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItemValue = new DevExpress.XtraLayout.LayoutControlItem();
			this.cbTriggers = new DevExpress.XtraEditors.ComboBoxEdit();
			this.layoutControlItemTrigger = new DevExpress.XtraLayout.LayoutControlItem();
			((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
			this.layoutControl1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.panelControl4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dglCBFilters)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lbxFilterProerties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.chbbase_enabled.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txt_durationms.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txt_delayms.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemEnabled)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemDelay)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemDuration)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemEasing)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemProperties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemOK)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemCancel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemFilters)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemValue)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cbTriggers.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemTrigger)).BeginInit();
			this.SuspendLayout();
			// 
			// layoutControl1
			// 
			this.layoutControl1.Controls.Add(this.cbTriggers);
			this.layoutControl1.Controls.Add(this.panelControl4);
			this.layoutControl1.Controls.Add(this.dglCBFilters);
			this.layoutControl1.Controls.Add(this.btnCancel);
			this.layoutControl1.Controls.Add(this.lbxFilterProerties);
			this.layoutControl1.Controls.Add(this.btnOK);
			this.layoutControl1.Controls.Add(this.EasingFunctionControl);
			this.layoutControl1.Controls.Add(this.chbbase_enabled);
			this.layoutControl1.Controls.Add(this.txt_durationms);
			this.layoutControl1.Controls.Add(this.txt_delayms);
			this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.layoutControl1.Location = new System.Drawing.Point(0, 0);
			this.layoutControl1.Name = Licensing.StringResources.GetString(5077);
			this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(324, 277, 250, 350);
			this.layoutControl1.Root = this.layoutControlGroup1;
			this.layoutControl1.Size = new System.Drawing.Size(516, 513);
			this.layoutControl1.TabIndex = 0;
			this.layoutControl1.Text = Licensing.StringResources.GetString(5077);
			// 
			// panelControl4
			// 
			this.panelControl4.Location = new System.Drawing.Point(145, 435);
			this.panelControl4.Name = Licensing.StringResources.GetString(52621);
			this.panelControl4.Size = new System.Drawing.Size(359, 40);
			this.panelControl4.TabIndex = 29;
			// 
			// dglCBFilters
			// 
			this.dglCBFilters.Location = new System.Drawing.Point(12, 237);
			this.dglCBFilters.Name = Licensing.StringResources.GetString(88419);
			this.dglCBFilters.Size = new System.Drawing.Size(492, 63);
			this.dglCBFilters.StyleController = this.layoutControl1;
			this.dglCBFilters.TabIndex = 28;
			this.dglCBFilters.SelectedIndexChanged += new System.EventHandler(this.dglCBFilters_SelectedIndexChanged);
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(418, 479);
			this.btnCancel.Name = Licensing.StringResources.GetString(6344);
			this.btnCancel.Size = new System.Drawing.Size(86, 22);
			this.btnCancel.StyleController = this.layoutControl1;
			this.btnCancel.TabIndex = 11;
			this.btnCancel.Text = Licensing.StringResources.GetString(6363);
			// 
			// lbxFilterProerties
			// 
			this.lbxFilterProerties.Location = new System.Drawing.Point(12, 320);
			this.lbxFilterProerties.Name = Licensing.StringResources.GetString(88456);
			this.lbxFilterProerties.Size = new System.Drawing.Size(492, 111);
			this.lbxFilterProerties.StyleController = this.layoutControl1;
			this.lbxFilterProerties.TabIndex = 7;
			this.lbxFilterProerties.SelectedIndexChanged += new System.EventHandler(this.lbxFilterProerties_SelectedIndexChanged);
			// 
			// btnOK
			// 
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOK.Location = new System.Drawing.Point(330, 479);
			this.btnOK.Name = Licensing.StringResources.GetString(6376);
			this.btnOK.Size = new System.Drawing.Size(84, 22);
			this.btnOK.StyleController = this.layoutControl1;
			this.btnOK.TabIndex = 10;
			this.btnOK.Text = Licensing.StringResources.GetString(6387);
			// 
			// EasingFunctionControl
			// 
			this.EasingFunctionControl.Location = new System.Drawing.Point(12, 60);
			this.EasingFunctionControl.Name = Licensing.StringResources.GetString(34870);
			this.EasingFunctionControl.Size = new System.Drawing.Size(492, 157);
			this.EasingFunctionControl.TabIndex = 26;
			// 
			// chbbase_enabled
			// 
			this.chbbase_enabled.Location = new System.Drawing.Point(12, 12);
			this.chbbase_enabled.Name = Licensing.StringResources.GetString(34396);
			this.chbbase_enabled.Properties.Caption = Licensing.StringResources.GetString(34429);
			this.chbbase_enabled.Size = new System.Drawing.Size(81, 19);
			this.chbbase_enabled.StyleController = this.layoutControl1;
			this.chbbase_enabled.TabIndex = 27;
			// 
			// txt_durationms
			// 
			this.txt_durationms.Location = new System.Drawing.Point(393, 36);
			this.txt_durationms.Name = Licensing.StringResources.GetString(34851);
			this.txt_durationms.Properties.Mask.EditMask = Licensing.StringResources.GetString(34846);
			this.txt_durationms.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
			this.txt_durationms.Properties.Mask.UseMaskAsDisplayFormat = true;
			this.txt_durationms.Size = new System.Drawing.Size(111, 20);
			this.txt_durationms.StyleController = this.layoutControl1;
			this.txt_durationms.TabIndex = 25;
			// 
			// txt_delayms
			// 
			this.txt_delayms.Location = new System.Drawing.Point(145, 36);
			this.txt_delayms.Name = Licensing.StringResources.GetString(6294);
			this.txt_delayms.Properties.Mask.EditMask = Licensing.StringResources.GetString(34846);
			this.txt_delayms.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
			this.txt_delayms.Properties.Mask.UseMaskAsDisplayFormat = true;
			this.txt_delayms.Size = new System.Drawing.Size(111, 20);
			this.txt_delayms.StyleController = this.layoutControl1;
			this.txt_delayms.TabIndex = 24;
			// 
			// layoutControlGroup1
			// 
			this.layoutControlGroup1.CustomizationFormText = Licensing.StringResources.GetString(5494);
			this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
			this.layoutControlGroup1.GroupBordersVisible = false;
			this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
			this.layoutControlItemEnabled,
			this.layoutControlItemDelay,
			this.layoutControlItemDuration,
			this.layoutControlItemEasing,
			this.layoutControlItemProperties,
			this.layoutControlItemOK,
			this.layoutControlItemCancel,
			this.emptySpaceItem1,
			this.layoutControlItemFilters,
			this.layoutControlItemValue,
			this.layoutControlItemTrigger});
			this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
			this.layoutControlGroup1.Name = Licensing.StringResources.GetString(5533);
			this.layoutControlGroup1.Size = new System.Drawing.Size(516, 513);
			this.layoutControlGroup1.Text = Licensing.StringResources.GetString(5533);
			this.layoutControlGroup1.TextVisible = false;
			// 
			// layoutControlItemEnabled
			// 
			this.layoutControlItemEnabled.Control = this.chbbase_enabled;
			this.layoutControlItemEnabled.CustomizationFormText = Licensing.StringResources.GetString(5784);
			this.layoutControlItemEnabled.Location = new System.Drawing.Point(0, 0);
			this.layoutControlItemEnabled.Name = Licensing.StringResources.GetString(5784);
			this.layoutControlItemEnabled.Size = new System.Drawing.Size(85, 24);
			this.layoutControlItemEnabled.Text = Licensing.StringResources.GetString(5784);
			this.layoutControlItemEnabled.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItemEnabled.TextToControlDistance = 0;
			this.layoutControlItemEnabled.TextVisible = false;
			// 
			// layoutControlItemDelay
			// 
			this.layoutControlItemDelay.Control = this.txt_delayms;
			this.layoutControlItemDelay.CustomizationFormText = Licensing.StringResources.GetString(34915);
			this.layoutControlItemDelay.Location = new System.Drawing.Point(0, 24);
			this.layoutControlItemDelay.Name = Licensing.StringResources.GetString(5589);
			this.layoutControlItemDelay.Size = new System.Drawing.Size(248, 24);
			this.layoutControlItemDelay.Text = Licensing.StringResources.GetString(34915);
			this.layoutControlItemDelay.TextSize = new System.Drawing.Size(129, 13);
			// 
			// layoutControlItemDuration
			// 
			this.layoutControlItemDuration.Control = this.txt_durationms;
			this.layoutControlItemDuration.CustomizationFormText = Licensing.StringResources.GetString(34942);
			this.layoutControlItemDuration.Location = new System.Drawing.Point(248, 24);
			this.layoutControlItemDuration.Name = Licensing.StringResources.GetString(5679);
			this.layoutControlItemDuration.Size = new System.Drawing.Size(248, 24);
			this.layoutControlItemDuration.Text = Licensing.StringResources.GetString(34942);
			this.layoutControlItemDuration.TextSize = new System.Drawing.Size(129, 13);
			// 
			// layoutControlItemEasing
			// 
			this.layoutControlItemEasing.Control = this.EasingFunctionControl;
			this.layoutControlItemEasing.CustomizationFormText = Licensing.StringResources.GetString(6006);
			this.layoutControlItemEasing.Location = new System.Drawing.Point(0, 48);
			this.layoutControlItemEasing.Name = Licensing.StringResources.GetString(5716);
			this.layoutControlItemEasing.Size = new System.Drawing.Size(496, 161);
			this.layoutControlItemEasing.Text = Licensing.StringResources.GetString(6006);
			this.layoutControlItemEasing.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItemEasing.TextToControlDistance = 0;
			this.layoutControlItemEasing.TextVisible = false;
			// 
			// layoutControlItemProperties
			// 
			this.layoutControlItemProperties.Control = this.lbxFilterProerties;
			this.layoutControlItemProperties.CustomizationFormText = Licensing.StringResources.GetString(88481);
			this.layoutControlItemProperties.Location = new System.Drawing.Point(0, 292);
			this.layoutControlItemProperties.Name = Licensing.StringResources.GetString(5939);
			this.layoutControlItemProperties.Size = new System.Drawing.Size(496, 131);
			this.layoutControlItemProperties.Text = Licensing.StringResources.GetString(88481);
			this.layoutControlItemProperties.TextLocation = DevExpress.Utils.Locations.Top;
			this.layoutControlItemProperties.TextSize = new System.Drawing.Size(129, 13);
			// 
			// layoutControlItemOK
			// 
			this.layoutControlItemOK.Control = this.btnOK;
			this.layoutControlItemOK.CustomizationFormText = Licensing.StringResources.GetString(6092);
			this.layoutControlItemOK.Location = new System.Drawing.Point(318, 467);
			this.layoutControlItemOK.MaxSize = new System.Drawing.Size(88, 26);
			this.layoutControlItemOK.MinSize = new System.Drawing.Size(88, 26);
			this.layoutControlItemOK.Name = Licensing.StringResources.GetString(6092);
			this.layoutControlItemOK.Size = new System.Drawing.Size(88, 26);
			this.layoutControlItemOK.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.layoutControlItemOK.Text = Licensing.StringResources.GetString(6092);
			this.layoutControlItemOK.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItemOK.TextToControlDistance = 0;
			this.layoutControlItemOK.TextVisible = false;
			// 
			// layoutControlItemCancel
			// 
			this.layoutControlItemCancel.Control = this.btnCancel;
			this.layoutControlItemCancel.CustomizationFormText = Licensing.StringResources.GetString(6175);
			this.layoutControlItemCancel.Location = new System.Drawing.Point(406, 467);
			this.layoutControlItemCancel.MaxSize = new System.Drawing.Size(90, 26);
			this.layoutControlItemCancel.MinSize = new System.Drawing.Size(90, 26);
			this.layoutControlItemCancel.Name = Licensing.StringResources.GetString(6175);
			this.layoutControlItemCancel.Size = new System.Drawing.Size(90, 26);
			this.layoutControlItemCancel.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.layoutControlItemCancel.Text = Licensing.StringResources.GetString(6175);
			this.layoutControlItemCancel.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItemCancel.TextToControlDistance = 0;
			this.layoutControlItemCancel.TextVisible = false;
			// 
			// emptySpaceItem1
			// 
			this.emptySpaceItem1.CustomizationFormText = Licensing.StringResources.GetString(5753);
			this.emptySpaceItem1.Location = new System.Drawing.Point(0, 467);
			this.emptySpaceItem1.Name = Licensing.StringResources.GetString(5753);
			this.emptySpaceItem1.Size = new System.Drawing.Size(318, 26);
			this.emptySpaceItem1.Text = Licensing.StringResources.GetString(5753);
			this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
			// 
			// layoutControlItemFilters
			// 
			this.layoutControlItemFilters.Control = this.dglCBFilters;
			this.layoutControlItemFilters.CustomizationFormText = Licensing.StringResources.GetString(88538);
			this.layoutControlItemFilters.Location = new System.Drawing.Point(0, 209);
			this.layoutControlItemFilters.Name = Licensing.StringResources.GetString(35039);
			this.layoutControlItemFilters.Size = new System.Drawing.Size(496, 83);
			this.layoutControlItemFilters.Text = Licensing.StringResources.GetString(88571);
			this.layoutControlItemFilters.TextLocation = DevExpress.Utils.Locations.Top;
			this.layoutControlItemFilters.TextSize = new System.Drawing.Size(129, 13);
			// 
			// layoutControlItemValue
			// 
			this.layoutControlItemValue.Control = this.panelControl4;
			this.layoutControlItemValue.CustomizationFormText = Licensing.StringResources.GetString(88624);
			this.layoutControlItemValue.Location = new System.Drawing.Point(0, 423);
			this.layoutControlItemValue.Name = Licensing.StringResources.GetString(35526);
			this.layoutControlItemValue.Size = new System.Drawing.Size(496, 44);
			this.layoutControlItemValue.Text = Licensing.StringResources.GetString(88624);
			this.layoutControlItemValue.TextSize = new System.Drawing.Size(129, 13);
			// 
			// cbTriggers
			// 
			this.cbTriggers.Location = new System.Drawing.Point(230, 12);
			this.cbTriggers.Name = Licensing.StringResources.GetString(34154);
			this.cbTriggers.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.cbTriggers.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
			this.cbTriggers.Size = new System.Drawing.Size(274, 20);
			this.cbTriggers.StyleController = this.layoutControl1;
			this.cbTriggers.TabIndex = 29;
			// 
			// layoutControlItemTrigger
			// 
			this.layoutControlItemTrigger.Control = this.cbTriggers;
			this.layoutControlItemTrigger.CustomizationFormText = Licensing.StringResources.GetString(36020);
			this.layoutControlItemTrigger.Location = new System.Drawing.Point(85, 0);
			this.layoutControlItemTrigger.Name = Licensing.StringResources.GetString(35448);
			this.layoutControlItemTrigger.Size = new System.Drawing.Size(411, 24);
			this.layoutControlItemTrigger.Text = Licensing.StringResources.GetString(36020);
			this.layoutControlItemTrigger.TextSize = new System.Drawing.Size(129, 13);
			// 
			// Frm_EventImageFilterPropertyValue
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(516, 513);
			this.Controls.Add(this.layoutControl1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject(Licensing.StringResources.GetString(6435))));
			this.Name = Licensing.StringResources.GetString(88641);
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = Licensing.StringResources.GetString(88708);
			((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
			this.layoutControl1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.panelControl4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dglCBFilters)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lbxFilterProerties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.chbbase_enabled.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txt_durationms.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txt_delayms.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemEnabled)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemDelay)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemDuration)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemEasing)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemProperties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemOK)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemCancel)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemFilters)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemValue)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cbTriggers.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemTrigger)).EndInit();
			this.ResumeLayout(false);
		}

		#endregion

		private DevExpress.XtraLayout.LayoutControl layoutControl1;
		private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
		private Animator.MediaDrawEditor.GlobalEditors.UserControls.UserControl_Easing EasingFunctionControl;
		private DevExpress.XtraEditors.CheckEdit chbbase_enabled;
		private DevExpress.XtraEditors.TextEdit txt_durationms;
		private DevExpress.XtraEditors.TextEdit txt_delayms;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItemEnabled;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItemDelay;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItemDuration;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItemEasing;
		private DevExpress.XtraEditors.ListBoxControl lbxFilterProerties;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItemProperties;
		private DevExpress.XtraEditors.SimpleButton btnCancel;
		private DevExpress.XtraEditors.SimpleButton btnOK;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItemOK;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItemCancel;
		private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
		private DevExpress.XtraEditors.ListBoxControl dglCBFilters;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItemFilters;
		private DevExpress.XtraEditors.PanelControl panelControl4;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItemValue;
		private DevExpress.XtraEditors.ComboBoxEdit cbTriggers;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItemTrigger;
	}
}
