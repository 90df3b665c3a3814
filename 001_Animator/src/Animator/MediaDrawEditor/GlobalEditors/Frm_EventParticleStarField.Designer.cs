namespace Animator.MediaDrawEditor.GlobalEditors
{
	partial class Frm_EventParticleStarField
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
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Frm_EventParticleStarField));
			this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
			this.cbe_shape = new DevExpress.XtraEditors.ComboBoxEdit();
			this.cmb_trigger = new DevExpress.XtraEditors.ComboBoxEdit();
			this.cmbCompositeOperation = new DevExpress.XtraEditors.ComboBoxEdit();
			this.spin_runAhead = new DevExpress.XtraEditors.SpinEdit();
			this.cbEnabled = new DevExpress.XtraEditors.CheckEdit();
			this.cmb_particleType = new DevExpress.XtraEditors.ComboBoxEdit();
			this.spinVelocityY = new DevExpress.XtraEditors.SpinEdit();
			this.cmb_effectArea = new DevExpress.XtraEditors.ComboBoxEdit();
			this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
			this.spinVelocityX = new DevExpress.XtraEditors.SpinEdit();
			this.clrColor2 = new DevExpress.XtraEditors.ColorEdit();
			this.btnOk = new DevExpress.XtraEditors.SimpleButton();
			this.ste_delay = new DevExpress.XtraEditors.TextEdit();
			this.clrColor1 = new DevExpress.XtraEditors.ColorEdit();
			this.ste_duration = new DevExpress.XtraEditors.TextEdit();
			this.userControl_Easing1 = new Animator.MediaDrawEditor.GlobalEditors.UserControls.UserControl_Easing();
			this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
			this.layoutItemDelay = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutItemDuration = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutItemEasing = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutItemColor1 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutItemColor2 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutItemOk = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutItemCancel = new DevExpress.XtraLayout.LayoutControlItem();
			this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
			this.layoutItemVelocityX = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutItemVelocityY = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutItemEnabled = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutItemEffectArea = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutItemParticleType = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutItemRunAhead = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutItemCompositeOperation = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutItemTrigger = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutItemShape = new DevExpress.XtraLayout.LayoutControlItem();
			((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
			this.layoutControl1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.cbe_shape.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cmb_trigger.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cmbCompositeOperation.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.spin_runAhead.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cbEnabled.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cmb_particleType.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.spinVelocityY.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cmb_effectArea.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.spinVelocityX.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.clrColor2.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ste_delay.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.clrColor1.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ste_duration.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutItemDelay)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutItemDuration)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutItemEasing)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutItemColor1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutItemColor2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutItemOk)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutItemCancel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutItemVelocityX)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutItemVelocityY)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutItemEnabled)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutItemEffectArea)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutItemParticleType)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutItemRunAhead)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutItemCompositeOperation)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutItemTrigger)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutItemShape)).BeginInit();
			this.SuspendLayout();
			// 
			// layoutControl1
			// 
			this.layoutControl1.Controls.Add(this.cbe_shape);
			this.layoutControl1.Controls.Add(this.cmb_trigger);
			this.layoutControl1.Controls.Add(this.cmbCompositeOperation);
			this.layoutControl1.Controls.Add(this.spin_runAhead);
			this.layoutControl1.Controls.Add(this.cbEnabled);
			this.layoutControl1.Controls.Add(this.cmb_particleType);
			this.layoutControl1.Controls.Add(this.spinVelocityY);
			this.layoutControl1.Controls.Add(this.cmb_effectArea);
			this.layoutControl1.Controls.Add(this.btnCancel);
			this.layoutControl1.Controls.Add(this.spinVelocityX);
			this.layoutControl1.Controls.Add(this.clrColor2);
			this.layoutControl1.Controls.Add(this.btnOk);
			this.layoutControl1.Controls.Add(this.ste_delay);
			this.layoutControl1.Controls.Add(this.clrColor1);
			this.layoutControl1.Controls.Add(this.ste_duration);
			this.layoutControl1.Controls.Add(this.userControl_Easing1);
			this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.layoutControl1.Location = new System.Drawing.Point(0, 0);
			this.layoutControl1.Name = Licensing.StringResources.GetString(5077);
			this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(369, 269, 250, 350);
			this.layoutControl1.Root = this.layoutControlGroup1;
			this.layoutControl1.Size = new System.Drawing.Size(464, 460);
			this.layoutControl1.TabIndex = 0;
			this.layoutControl1.Text = Licensing.StringResources.GetString(5077);
			// 
			// cbe_shape
			// 
			this.cbe_shape.Location = new System.Drawing.Point(164, 60);
			this.cbe_shape.Name = Licensing.StringResources.GetString(34092);
			this.cbe_shape.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete, "", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, Licensing.StringResources.GetString(34125), null, null, true)});
			this.cbe_shape.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.cbe_shape.Size = new System.Drawing.Size(288, 20);
			this.cbe_shape.StyleController = this.layoutControl1;
			this.cbe_shape.TabIndex = 44;
			this.cbe_shape.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.cbe_shape_ButtonClick);
			// 
			// cmb_trigger
			// 
			this.cmb_trigger.Location = new System.Drawing.Point(251, 12);
			this.cmb_trigger.Name = Licensing.StringResources.GetString(34154);
			this.cmb_trigger.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.cmb_trigger.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.cmb_trigger.Size = new System.Drawing.Size(201, 20);
			this.cmb_trigger.StyleController = this.layoutControl1;
			this.cmb_trigger.TabIndex = 44;
			this.cmb_trigger.SelectedIndexChanged += new System.EventHandler(this.cmb_trigger_SelectedIndexChanged);
			// 
			// cmbCompositeOperation
			// 
			this.cmbCompositeOperation.Location = new System.Drawing.Point(164, 234);
			this.cmbCompositeOperation.Name = Licensing.StringResources.GetString(34189);
			this.cmbCompositeOperation.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.OK, "", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject2, Licensing.StringResources.GetString(34208), null, null, true)});
			this.cmbCompositeOperation.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.cmbCompositeOperation.Size = new System.Drawing.Size(288, 20);
			this.cmbCompositeOperation.StyleController = this.layoutControl1;
			this.cmbCompositeOperation.TabIndex = 23;
			this.cmbCompositeOperation.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.cmbCompositeOperation_ButtonClick);
			// 
			// spin_runAhead
			// 
			this.spin_runAhead.EditValue = new decimal(new int[] {
			0,
			0,
			0,
			0});
			this.spin_runAhead.Location = new System.Drawing.Point(164, 306);
			this.spin_runAhead.Name = Licensing.StringResources.GetString(51772);
			this.spin_runAhead.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton()});
			this.spin_runAhead.Properties.IsFloatValue = false;
			this.spin_runAhead.Properties.Mask.EditMask = Licensing.StringResources.GetString(5430);
			this.spin_runAhead.Size = new System.Drawing.Size(288, 20);
			this.spin_runAhead.StyleController = this.layoutControl1;
			this.spin_runAhead.TabIndex = 45;
			// 
			// cbEnabled
			// 
			this.cbEnabled.Location = new System.Drawing.Point(12, 12);
			this.cbEnabled.Name = Licensing.StringResources.GetString(34396);
			this.cbEnabled.Properties.Caption = Licensing.StringResources.GetString(34429);
			this.cbEnabled.Size = new System.Drawing.Size(83, 19);
			this.cbEnabled.StyleController = this.layoutControl1;
			this.cbEnabled.TabIndex = 41;
			// 
			// cmb_particleType
			// 
			this.cmb_particleType.Location = new System.Drawing.Point(164, 282);
			this.cmb_particleType.Name = Licensing.StringResources.GetString(34361);
			this.cmb_particleType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.cmb_particleType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.cmb_particleType.Size = new System.Drawing.Size(288, 20);
			this.cmb_particleType.StyleController = this.layoutControl1;
			this.cmb_particleType.TabIndex = 44;
			// 
			// spinVelocityY
			// 
			this.spinVelocityY.EditValue = new decimal(new int[] {
			0,
			0,
			0,
			0});
			this.spinVelocityY.Location = new System.Drawing.Point(164, 354);
			this.spinVelocityY.Name = Licensing.StringResources.GetString(37928);
			this.spinVelocityY.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton()});
			this.spinVelocityY.Properties.IsFloatValue = false;
			this.spinVelocityY.Properties.Mask.EditMask = Licensing.StringResources.GetString(5430);
			this.spinVelocityY.Size = new System.Drawing.Size(288, 20);
			this.spinVelocityY.StyleController = this.layoutControl1;
			this.spinVelocityY.TabIndex = 29;
			// 
			// cmb_effectArea
			// 
			this.cmb_effectArea.Location = new System.Drawing.Point(164, 258);
			this.cmb_effectArea.Name = Licensing.StringResources.GetString(88231);
			this.cmb_effectArea.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.cmb_effectArea.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.cmb_effectArea.Size = new System.Drawing.Size(288, 20);
			this.cmb_effectArea.StyleController = this.layoutControl1;
			this.cmb_effectArea.TabIndex = 43;
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(361, 426);
			this.btnCancel.Name = Licensing.StringResources.GetString(6344);
			this.btnCancel.Size = new System.Drawing.Size(91, 22);
			this.btnCancel.StyleController = this.layoutControl1;
			this.btnCancel.TabIndex = 27;
			this.btnCancel.Text = Licensing.StringResources.GetString(6363);
			// 
			// spinVelocityX
			// 
			this.spinVelocityX.EditValue = new decimal(new int[] {
			0,
			0,
			0,
			0});
			this.spinVelocityX.Location = new System.Drawing.Point(164, 330);
			this.spinVelocityX.Name = Licensing.StringResources.GetString(38349);
			this.spinVelocityX.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton()});
			this.spinVelocityX.Properties.IsFloatValue = false;
			this.spinVelocityX.Properties.Mask.EditMask = Licensing.StringResources.GetString(5430);
			this.spinVelocityX.Size = new System.Drawing.Size(288, 20);
			this.spinVelocityX.StyleController = this.layoutControl1;
			this.spinVelocityX.TabIndex = 28;
			// 
			// clrColor2
			// 
			this.clrColor2.EditValue = System.Drawing.Color.Empty;
			this.clrColor2.Location = new System.Drawing.Point(164, 402);
			this.clrColor2.Name = Licensing.StringResources.GetString(34804);
			this.clrColor2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
			new DevExpress.XtraEditors.Controls.EditorButton()});
			this.clrColor2.Size = new System.Drawing.Size(288, 20);
			this.clrColor2.StyleController = this.layoutControl1;
			this.clrColor2.TabIndex = 32;
			// 
			// btnOk
			// 
			this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOk.Location = new System.Drawing.Point(284, 426);
			this.btnOk.Name = Licensing.StringResources.GetString(6376);
			this.btnOk.Size = new System.Drawing.Size(73, 22);
			this.btnOk.StyleController = this.layoutControl1;
			this.btnOk.TabIndex = 26;
			this.btnOk.Text = Licensing.StringResources.GetString(6387);
			// 
			// ste_delay
			// 
			this.ste_delay.Location = new System.Drawing.Point(164, 36);
			this.ste_delay.Name = Licensing.StringResources.GetString(6294);
			this.ste_delay.Properties.Mask.EditMask = Licensing.StringResources.GetString(34846);
			this.ste_delay.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
			this.ste_delay.Properties.Mask.UseMaskAsDisplayFormat = true;
			this.ste_delay.Size = new System.Drawing.Size(67, 20);
			this.ste_delay.StyleController = this.layoutControl1;
			this.ste_delay.TabIndex = 28;
			// 
			// clrColor1
			// 
			this.clrColor1.EditValue = System.Drawing.Color.Empty;
			this.clrColor1.Location = new System.Drawing.Point(164, 378);
			this.clrColor1.Name = Licensing.StringResources.GetString(34825);
			this.clrColor1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
			new DevExpress.XtraEditors.Controls.EditorButton()});
			this.clrColor1.Size = new System.Drawing.Size(288, 20);
			this.clrColor1.StyleController = this.layoutControl1;
			this.clrColor1.TabIndex = 31;
			this.clrColor1.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.clrColor_ButtonClick);
			// 
			// ste_duration
			// 
			this.ste_duration.Location = new System.Drawing.Point(387, 36);
			this.ste_duration.Name = Licensing.StringResources.GetString(34851);
			this.ste_duration.Properties.Mask.EditMask = Licensing.StringResources.GetString(34846);
			this.ste_duration.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
			this.ste_duration.Properties.Mask.UseMaskAsDisplayFormat = true;
			this.ste_duration.Size = new System.Drawing.Size(65, 20);
			this.ste_duration.StyleController = this.layoutControl1;
			this.ste_duration.TabIndex = 29;
			// 
			// userControl_Easing1
			// 
			this.userControl_Easing1.Location = new System.Drawing.Point(12, 84);
			this.userControl_Easing1.Name = Licensing.StringResources.GetString(34870);
			this.userControl_Easing1.Size = new System.Drawing.Size(440, 146);
			this.userControl_Easing1.TabIndex = 30;
			// 
			// layoutControlGroup1
			// 
			this.layoutControlGroup1.CustomizationFormText = Licensing.StringResources.GetString(5533);
			this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
			this.layoutControlGroup1.GroupBordersVisible = false;
			this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
			this.layoutItemDelay,
			this.layoutItemDuration,
			this.layoutItemEasing,
			this.layoutItemColor1,
			this.layoutItemColor2,
			this.layoutItemOk,
			this.layoutItemCancel,
			this.emptySpaceItem1,
			this.layoutItemVelocityX,
			this.layoutItemVelocityY,
			this.layoutItemEnabled,
			this.layoutItemEffectArea,
			this.layoutItemParticleType,
			this.layoutItemRunAhead,
			this.layoutItemCompositeOperation,
			this.layoutItemTrigger,
			this.layoutItemShape});
			this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
			this.layoutControlGroup1.Name = Licensing.StringResources.GetString(5533);
			this.layoutControlGroup1.Size = new System.Drawing.Size(464, 460);
			this.layoutControlGroup1.Text = Licensing.StringResources.GetString(5533);
			this.layoutControlGroup1.TextVisible = false;
			// 
			// layoutItemDelay
			// 
			this.layoutItemDelay.Control = this.ste_delay;
			this.layoutItemDelay.CustomizationFormText = Licensing.StringResources.GetString(34915);
			this.layoutItemDelay.Location = new System.Drawing.Point(0, 24);
			this.layoutItemDelay.Name = Licensing.StringResources.GetString(5784);
			this.layoutItemDelay.Size = new System.Drawing.Size(223, 24);
			this.layoutItemDelay.Text = Licensing.StringResources.GetString(34915);
			this.layoutItemDelay.TextSize = new System.Drawing.Size(148, 13);
			// 
			// layoutItemDuration
			// 
			this.layoutItemDuration.Control = this.ste_duration;
			this.layoutItemDuration.CustomizationFormText = Licensing.StringResources.GetString(34942);
			this.layoutItemDuration.Location = new System.Drawing.Point(223, 24);
			this.layoutItemDuration.Name = Licensing.StringResources.GetString(5589);
			this.layoutItemDuration.Size = new System.Drawing.Size(221, 24);
			this.layoutItemDuration.Text = Licensing.StringResources.GetString(34942);
			this.layoutItemDuration.TextSize = new System.Drawing.Size(148, 13);
			// 
			// layoutItemEasing
			// 
			this.layoutItemEasing.Control = this.userControl_Easing1;
			this.layoutItemEasing.CustomizationFormText = Licensing.StringResources.GetString(6006);
			this.layoutItemEasing.Location = new System.Drawing.Point(0, 72);
			this.layoutItemEasing.Name = Licensing.StringResources.GetString(5679);
			this.layoutItemEasing.Size = new System.Drawing.Size(444, 150);
			this.layoutItemEasing.Text = Licensing.StringResources.GetString(6006);
			this.layoutItemEasing.TextSize = new System.Drawing.Size(0, 0);
			this.layoutItemEasing.TextToControlDistance = 0;
			this.layoutItemEasing.TextVisible = false;
			// 
			// layoutItemColor1
			// 
			this.layoutItemColor1.Control = this.clrColor1;
			this.layoutItemColor1.CustomizationFormText = Licensing.StringResources.GetString(88268);
			this.layoutItemColor1.Location = new System.Drawing.Point(0, 366);
			this.layoutItemColor1.Name = Licensing.StringResources.GetString(5716);
			this.layoutItemColor1.Size = new System.Drawing.Size(444, 24);
			this.layoutItemColor1.Text = Licensing.StringResources.GetString(88268);
			this.layoutItemColor1.TextSize = new System.Drawing.Size(148, 13);
			// 
			// layoutItemColor2
			// 
			this.layoutItemColor2.Control = this.clrColor2;
			this.layoutItemColor2.CustomizationFormText = Licensing.StringResources.GetString(88301);
			this.layoutItemColor2.Location = new System.Drawing.Point(0, 390);
			this.layoutItemColor2.Name = Licensing.StringResources.GetString(5939);
			this.layoutItemColor2.Size = new System.Drawing.Size(444, 24);
			this.layoutItemColor2.Text = Licensing.StringResources.GetString(88301);
			this.layoutItemColor2.TextSize = new System.Drawing.Size(148, 13);
			// 
			// layoutItemOk
			// 
			this.layoutItemOk.Control = this.btnOk;
			this.layoutItemOk.CustomizationFormText = Licensing.StringResources.GetString(6092);
			this.layoutItemOk.Location = new System.Drawing.Point(272, 414);
			this.layoutItemOk.MaxSize = new System.Drawing.Size(77, 26);
			this.layoutItemOk.MinSize = new System.Drawing.Size(77, 26);
			this.layoutItemOk.Name = Licensing.StringResources.GetString(6092);
			this.layoutItemOk.Size = new System.Drawing.Size(77, 26);
			this.layoutItemOk.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.layoutItemOk.Text = Licensing.StringResources.GetString(6092);
			this.layoutItemOk.TextSize = new System.Drawing.Size(0, 0);
			this.layoutItemOk.TextToControlDistance = 0;
			this.layoutItemOk.TextVisible = false;
			// 
			// layoutItemCancel
			// 
			this.layoutItemCancel.Control = this.btnCancel;
			this.layoutItemCancel.CustomizationFormText = Licensing.StringResources.GetString(6175);
			this.layoutItemCancel.Location = new System.Drawing.Point(349, 414);
			this.layoutItemCancel.MaxSize = new System.Drawing.Size(95, 26);
			this.layoutItemCancel.MinSize = new System.Drawing.Size(95, 26);
			this.layoutItemCancel.Name = Licensing.StringResources.GetString(6175);
			this.layoutItemCancel.Size = new System.Drawing.Size(95, 26);
			this.layoutItemCancel.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.layoutItemCancel.Text = Licensing.StringResources.GetString(6175);
			this.layoutItemCancel.TextSize = new System.Drawing.Size(0, 0);
			this.layoutItemCancel.TextToControlDistance = 0;
			this.layoutItemCancel.TextVisible = false;
			// 
			// emptySpaceItem1
			// 
			this.emptySpaceItem1.CustomizationFormText = Licensing.StringResources.GetString(5753);
			this.emptySpaceItem1.Location = new System.Drawing.Point(0, 414);
			this.emptySpaceItem1.Name = Licensing.StringResources.GetString(5753);
			this.emptySpaceItem1.Size = new System.Drawing.Size(272, 26);
			this.emptySpaceItem1.Text = Licensing.StringResources.GetString(5753);
			this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
			// 
			// layoutItemVelocityX
			// 
			this.layoutItemVelocityX.Control = this.spinVelocityX;
			this.layoutItemVelocityX.CustomizationFormText = Licensing.StringResources.GetString(145099);
			this.layoutItemVelocityX.Location = new System.Drawing.Point(0, 318);
			this.layoutItemVelocityX.Name = Licensing.StringResources.GetString(35039);
			this.layoutItemVelocityX.Size = new System.Drawing.Size(444, 24);
			this.layoutItemVelocityX.Text = Licensing.StringResources.GetString(145126);
			this.layoutItemVelocityX.TextSize = new System.Drawing.Size(148, 13);
			// 
			// layoutItemVelocityY
			// 
			this.layoutItemVelocityY.Control = this.spinVelocityY;
			this.layoutItemVelocityY.CustomizationFormText = Licensing.StringResources.GetString(145193);
			this.layoutItemVelocityY.Location = new System.Drawing.Point(0, 342);
			this.layoutItemVelocityY.Name = Licensing.StringResources.GetString(35526);
			this.layoutItemVelocityY.Size = new System.Drawing.Size(444, 24);
			this.layoutItemVelocityY.Text = Licensing.StringResources.GetString(145220);
			this.layoutItemVelocityY.TextSize = new System.Drawing.Size(148, 13);
			// 
			// layoutItemEnabled
			// 
			this.layoutItemEnabled.Control = this.cbEnabled;
			this.layoutItemEnabled.CustomizationFormText = Licensing.StringResources.GetString(35448);
			this.layoutItemEnabled.Location = new System.Drawing.Point(0, 0);
			this.layoutItemEnabled.Name = Licensing.StringResources.GetString(35448);
			this.layoutItemEnabled.Size = new System.Drawing.Size(87, 24);
			this.layoutItemEnabled.Text = Licensing.StringResources.GetString(35448);
			this.layoutItemEnabled.TextSize = new System.Drawing.Size(0, 0);
			this.layoutItemEnabled.TextToControlDistance = 0;
			this.layoutItemEnabled.TextVisible = false;
			// 
			// layoutItemEffectArea
			// 
			this.layoutItemEffectArea.Control = this.cmb_effectArea;
			this.layoutItemEffectArea.CustomizationFormText = Licensing.StringResources.GetString(36339);
			this.layoutItemEffectArea.Location = new System.Drawing.Point(0, 246);
			this.layoutItemEffectArea.Name = Licensing.StringResources.GetString(35691);
			this.layoutItemEffectArea.Size = new System.Drawing.Size(444, 24);
			this.layoutItemEffectArea.Text = Licensing.StringResources.GetString(36339);
			this.layoutItemEffectArea.TextSize = new System.Drawing.Size(148, 13);
			// 
			// layoutItemParticleType
			// 
			this.layoutItemParticleType.Control = this.cmb_particleType;
			this.layoutItemParticleType.CustomizationFormText = Licensing.StringResources.GetString(35245);
			this.layoutItemParticleType.Location = new System.Drawing.Point(0, 270);
			this.layoutItemParticleType.Name = Licensing.StringResources.GetString(35623);
			this.layoutItemParticleType.Size = new System.Drawing.Size(444, 24);
			this.layoutItemParticleType.Text = Licensing.StringResources.GetString(35245);
			this.layoutItemParticleType.TextSize = new System.Drawing.Size(148, 13);
			// 
			// layoutItemRunAhead
			// 
			this.layoutItemRunAhead.Control = this.spin_runAhead;
			this.layoutItemRunAhead.CustomizationFormText = Licensing.StringResources.GetString(88334);
			this.layoutItemRunAhead.Location = new System.Drawing.Point(0, 294);
			this.layoutItemRunAhead.Name = Licensing.StringResources.GetString(35105);
			this.layoutItemRunAhead.Size = new System.Drawing.Size(444, 24);
			this.layoutItemRunAhead.Text = Licensing.StringResources.GetString(88334);
			this.layoutItemRunAhead.TextSize = new System.Drawing.Size(148, 13);
			// 
			// layoutItemCompositeOperation
			// 
			this.layoutItemCompositeOperation.Control = this.cmbCompositeOperation;
			this.layoutItemCompositeOperation.CustomizationFormText = Licensing.StringResources.GetString(35938);
			this.layoutItemCompositeOperation.Location = new System.Drawing.Point(0, 222);
			this.layoutItemCompositeOperation.Name = Licensing.StringResources.GetString(35821);
			this.layoutItemCompositeOperation.Size = new System.Drawing.Size(444, 24);
			this.layoutItemCompositeOperation.Text = Licensing.StringResources.GetString(35938);
			this.layoutItemCompositeOperation.TextSize = new System.Drawing.Size(148, 13);
			// 
			// layoutItemTrigger
			// 
			this.layoutItemTrigger.Control = this.cmb_trigger;
			this.layoutItemTrigger.CustomizationFormText = Licensing.StringResources.GetString(36020);
			this.layoutItemTrigger.Location = new System.Drawing.Point(87, 0);
			this.layoutItemTrigger.Name = Licensing.StringResources.GetString(35167);
			this.layoutItemTrigger.Size = new System.Drawing.Size(357, 24);
			this.layoutItemTrigger.Text = Licensing.StringResources.GetString(36020);
			this.layoutItemTrigger.TextSize = new System.Drawing.Size(148, 13);
			// 
			// layoutItemShape
			// 
			this.layoutItemShape.Control = this.cbe_shape;
			this.layoutItemShape.CustomizationFormText = Licensing.StringResources.GetString(36090);
			this.layoutItemShape.Location = new System.Drawing.Point(0, 48);
			this.layoutItemShape.Name = Licensing.StringResources.GetString(35753);
			this.layoutItemShape.Size = new System.Drawing.Size(444, 24);
			this.layoutItemShape.Text = Licensing.StringResources.GetString(36090);
			this.layoutItemShape.TextSize = new System.Drawing.Size(148, 13);
			// 
			// Frm_EventParticleStarField
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(464, 460);
			this.Controls.Add(this.layoutControl1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject(Licensing.StringResources.GetString(6435))));
			this.Name = Licensing.StringResources.GetString(145287);
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = Licensing.StringResources.GetString(145340);
			((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
			this.layoutControl1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.cbe_shape.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cmb_trigger.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cmbCompositeOperation.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.spin_runAhead.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cbEnabled.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cmb_particleType.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.spinVelocityY.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cmb_effectArea.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.spinVelocityX.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.clrColor2.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ste_delay.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.clrColor1.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ste_duration.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutItemDelay)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutItemDuration)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutItemEasing)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutItemColor1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutItemColor2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutItemOk)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutItemCancel)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutItemVelocityX)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutItemVelocityY)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutItemEnabled)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutItemEffectArea)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutItemParticleType)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutItemRunAhead)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutItemCompositeOperation)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutItemTrigger)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutItemShape)).EndInit();
			this.ResumeLayout(false);

		}

		private DevExpress.XtraLayout.LayoutControl layoutControl1;
		private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
		private DevExpress.XtraEditors.SimpleButton btnCancel;
		private DevExpress.XtraEditors.ColorEdit clrColor2;
		private DevExpress.XtraEditors.SimpleButton btnOk;
		private DevExpress.XtraEditors.TextEdit ste_delay;
		private DevExpress.XtraEditors.ColorEdit clrColor1;
		private DevExpress.XtraEditors.TextEdit ste_duration;
		private Animator.MediaDrawEditor.GlobalEditors.UserControls.UserControl_Easing userControl_Easing1;
		private DevExpress.XtraLayout.LayoutControlItem layoutItemDelay;
		private DevExpress.XtraLayout.LayoutControlItem layoutItemDuration;
		private DevExpress.XtraLayout.LayoutControlItem layoutItemEasing;
		private DevExpress.XtraLayout.LayoutControlItem layoutItemColor1;
		private DevExpress.XtraLayout.LayoutControlItem layoutItemColor2;
		private DevExpress.XtraLayout.LayoutControlItem layoutItemOk;
		private DevExpress.XtraLayout.LayoutControlItem layoutItemCancel;
		private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
		private DevExpress.XtraEditors.SpinEdit spinVelocityY;
		private DevExpress.XtraEditors.SpinEdit spinVelocityX;
		private DevExpress.XtraLayout.LayoutControlItem layoutItemVelocityX;
		private DevExpress.XtraLayout.LayoutControlItem layoutItemVelocityY;
		private DevExpress.XtraEditors.CheckEdit cbEnabled;
		private DevExpress.XtraLayout.LayoutControlItem layoutItemEnabled;
		private DevExpress.XtraEditors.SpinEdit spin_runAhead;
		private DevExpress.XtraEditors.ComboBoxEdit cmb_particleType;
		private DevExpress.XtraEditors.ComboBoxEdit cmb_effectArea;
		private DevExpress.XtraLayout.LayoutControlItem layoutItemEffectArea;
		private DevExpress.XtraLayout.LayoutControlItem layoutItemParticleType;
		private DevExpress.XtraLayout.LayoutControlItem layoutItemRunAhead;
		private DevExpress.XtraEditors.ComboBoxEdit cmbCompositeOperation;
		private DevExpress.XtraLayout.LayoutControlItem layoutItemCompositeOperation;
		private DevExpress.XtraEditors.ComboBoxEdit cmb_trigger;
		private DevExpress.XtraLayout.LayoutControlItem layoutItemTrigger;
		private DevExpress.XtraEditors.ComboBoxEdit cbe_shape;
		private DevExpress.XtraLayout.LayoutControlItem layoutItemShape;
	}
}
