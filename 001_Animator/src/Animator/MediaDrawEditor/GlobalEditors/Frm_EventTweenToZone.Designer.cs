namespace Animator.MediaDrawEditor.GlobalEditors
{
    public partial class Frm_EventTweenToZone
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
        private DevExpress.XtraEditors.ComboBoxEdit cbeCompositeOperation;
        private DevExpress.XtraLayout.LayoutControlItem lciCbeCompositeOperation;
        private DevExpress.XtraEditors.ComboBoxEdit cbeParticleType;
        private DevExpress.XtraLayout.LayoutControlItem lciCbeParticleType;
        private DevExpress.XtraEditors.ComboBoxEdit cbeBitmapZone1;
        private DevExpress.XtraLayout.LayoutControlItem lciCbeBitmapZone1;
        private DevExpress.XtraEditors.ComboBoxEdit cbeBitmapZone2;
        private DevExpress.XtraLayout.LayoutControlItem lciCbeBitmapZone2;
        private DevExpress.XtraEditors.ColorEdit clrColorInit1;
        private DevExpress.XtraLayout.LayoutControlItem lciClrColorInit1;
        private DevExpress.XtraEditors.ColorEdit clrColorInit2;
        private DevExpress.XtraLayout.LayoutControlItem lciClrColorInit2;
        private DevExpress.XtraEditors.SpinEdit spinParticleCount;
        private DevExpress.XtraLayout.LayoutControlItem lciSpinParticleCount;
        private DevExpress.XtraEditors.SpinEdit spinLifetime;
        private DevExpress.XtraLayout.LayoutControlItem lciSpinLifetime;
        private DevExpress.XtraEditors.SpinEdit spinScaleInitMin;
        private DevExpress.XtraLayout.LayoutControlItem lciSpinScaleInitMin;
        private DevExpress.XtraEditors.SpinEdit spinScaleInitMax;
        private DevExpress.XtraLayout.LayoutControlItem lciSpinScaleInitMax;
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Frm_EventTweenToZone));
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
            this.cbeCompositeOperation = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lciCbeCompositeOperation = new DevExpress.XtraLayout.LayoutControlItem();
            this.cbeParticleType = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lciCbeParticleType = new DevExpress.XtraLayout.LayoutControlItem();
            this.cbeBitmapZone1 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lciCbeBitmapZone1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.cbeBitmapZone2 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lciCbeBitmapZone2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.clrColorInit1 = new DevExpress.XtraEditors.ColorEdit();
            this.lciClrColorInit1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.clrColorInit2 = new DevExpress.XtraEditors.ColorEdit();
            this.lciClrColorInit2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.spinParticleCount = new DevExpress.XtraEditors.SpinEdit();
            this.lciSpinParticleCount = new DevExpress.XtraLayout.LayoutControlItem();
            this.spinLifetime = new DevExpress.XtraEditors.SpinEdit();
            this.lciSpinLifetime = new DevExpress.XtraLayout.LayoutControlItem();
            this.spinScaleInitMin = new DevExpress.XtraEditors.SpinEdit();
            this.lciSpinScaleInitMin = new DevExpress.XtraLayout.LayoutControlItem();
            this.spinScaleInitMax = new DevExpress.XtraEditors.SpinEdit();
            this.lciSpinScaleInitMax = new DevExpress.XtraLayout.LayoutControlItem();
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
            ((System.ComponentModel.ISupportInitialize)(this.cbeCompositeOperation.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbeParticleType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbeBitmapZone1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbeBitmapZone2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.clrColorInit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.clrColorInit2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinParticleCount.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinLifetime.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinScaleInitMin.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinScaleInitMax.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl
            // 
            this.layoutControl.Controls.Add(this.ceEnabled);
            this.layoutControl.Controls.Add(this.cbeTrigger);
            this.layoutControl.Controls.Add(this.ceDelay);
            this.layoutControl.Controls.Add(this.ceDuration);
            this.layoutControl.Controls.Add(this.ceShapeName);
            this.layoutControl.Controls.Add(this.cbeCompositeOperation);
            this.layoutControl.Controls.Add(this.cbeParticleType);
            this.layoutControl.Controls.Add(this.cbeBitmapZone1);
            this.layoutControl.Controls.Add(this.cbeBitmapZone2);
            this.layoutControl.Controls.Add(this.clrColorInit1);
            this.layoutControl.Controls.Add(this.clrColorInit2);
            this.layoutControl.Controls.Add(this.spinParticleCount);
            this.layoutControl.Controls.Add(this.spinLifetime);
            this.layoutControl.Controls.Add(this.spinScaleInitMin);
            this.layoutControl.Controls.Add(this.spinScaleInitMax);
            this.layoutControl.Controls.Add(this.userControlEasing);
            this.layoutControl.Controls.Add(this.sbOk);
            this.layoutControl.Controls.Add(this.sbCancel);
            this.layoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl.Location = new System.Drawing.Point(0, 0);
            this.layoutControl.Name = Licensing.StringResources.GetString(5077);
            this.layoutControl.Root = this.layoutControlGroup;
            this.layoutControl.Size = new System.Drawing.Size(476, 412);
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
            // cbeCompositeOperation
            // 
            this.cbeCompositeOperation.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbeCompositeOperation.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cbeCompositeOperation.Location = new System.Drawing.Point(12, 84);
            this.cbeCompositeOperation.Name = "cbeCompositeOperation";
            this.cbeCompositeOperation.Size = new System.Drawing.Size(224, 20);
            this.cbeCompositeOperation.StyleController = this.layoutControl;
            this.cbeCompositeOperation.TabIndex = 11;
            // 
            // cbeParticleType
            // 
            this.cbeParticleType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbeParticleType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cbeParticleType.Location = new System.Drawing.Point(240, 84);
            this.cbeParticleType.Name = "cbeParticleType";
            this.cbeParticleType.Size = new System.Drawing.Size(224, 20);
            this.cbeParticleType.StyleController = this.layoutControl;
            this.cbeParticleType.TabIndex = 13;
            // 
            // cbeBitmapZone1
            // 
            this.cbeBitmapZone1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
            this.cbeBitmapZone1.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cbeBitmapZone1.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.combo_ButtonClick);
            this.cbeBitmapZone1.Location = new System.Drawing.Point(12, 108);
            this.cbeBitmapZone1.Name = "cbeBitmapZone1";
            this.cbeBitmapZone1.Size = new System.Drawing.Size(452, 20);
            this.cbeBitmapZone1.StyleController = this.layoutControl;
            this.cbeBitmapZone1.TabIndex = 15;
            // 
            // cbeBitmapZone2
            // 
            this.cbeBitmapZone2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
            this.cbeBitmapZone2.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cbeBitmapZone2.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.combo_ButtonClick);
            this.cbeBitmapZone2.Location = new System.Drawing.Point(12, 132);
            this.cbeBitmapZone2.Name = "cbeBitmapZone2";
            this.cbeBitmapZone2.Size = new System.Drawing.Size(452, 20);
            this.cbeBitmapZone2.StyleController = this.layoutControl;
            this.cbeBitmapZone2.TabIndex = 17;
            // 
            // clrColorInit1
            // 
            this.clrColorInit1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.clrColorInit1.Location = new System.Drawing.Point(12, 156);
            this.clrColorInit1.Name = "clrColorInit1";
            this.clrColorInit1.Size = new System.Drawing.Size(224, 20);
            this.clrColorInit1.StyleController = this.layoutControl;
            this.clrColorInit1.TabIndex = 19;
            // 
            // clrColorInit2
            // 
            this.clrColorInit2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.clrColorInit2.Location = new System.Drawing.Point(240, 156);
            this.clrColorInit2.Name = "clrColorInit2";
            this.clrColorInit2.Size = new System.Drawing.Size(224, 20);
            this.clrColorInit2.StyleController = this.layoutControl;
            this.clrColorInit2.TabIndex = 21;
            // 
            // spinParticleCount
            // 
            this.spinParticleCount.Properties.IsFloatValue = false;
            this.spinParticleCount.Properties.Mask.EditMask = "d";
            this.spinParticleCount.Location = new System.Drawing.Point(12, 180);
            this.spinParticleCount.Name = "spinParticleCount";
            this.spinParticleCount.Size = new System.Drawing.Size(224, 20);
            this.spinParticleCount.StyleController = this.layoutControl;
            this.spinParticleCount.TabIndex = 23;
            // 
            // spinLifetime
            // 
            this.spinLifetime.Properties.IsFloatValue = true;
            this.spinLifetime.Properties.Mask.EditMask = "n2";
            this.spinLifetime.Location = new System.Drawing.Point(240, 180);
            this.spinLifetime.Name = "spinLifetime";
            this.spinLifetime.Size = new System.Drawing.Size(224, 20);
            this.spinLifetime.StyleController = this.layoutControl;
            this.spinLifetime.TabIndex = 25;
            // 
            // spinScaleInitMin
            // 
            this.spinScaleInitMin.Properties.IsFloatValue = true;
            this.spinScaleInitMin.Properties.Mask.EditMask = "n2";
            this.spinScaleInitMin.Location = new System.Drawing.Point(12, 204);
            this.spinScaleInitMin.Name = "spinScaleInitMin";
            this.spinScaleInitMin.Size = new System.Drawing.Size(224, 20);
            this.spinScaleInitMin.StyleController = this.layoutControl;
            this.spinScaleInitMin.TabIndex = 27;
            // 
            // spinScaleInitMax
            // 
            this.spinScaleInitMax.Properties.IsFloatValue = true;
            this.spinScaleInitMax.Properties.Mask.EditMask = "n2";
            this.spinScaleInitMax.Location = new System.Drawing.Point(240, 204);
            this.spinScaleInitMax.Name = "spinScaleInitMax";
            this.spinScaleInitMax.Size = new System.Drawing.Size(224, 20);
            this.spinScaleInitMax.StyleController = this.layoutControl;
            this.spinScaleInitMax.TabIndex = 29;
            // 
            // userControlEasing
            // 
            this.userControlEasing.Location = new System.Drawing.Point(12, 228);
            this.userControlEasing.Name = "userControlEasing";
            this.userControlEasing.Size = new System.Drawing.Size(452, 146);
            this.userControlEasing.TabIndex = 31;
            // 
            // sbOk
            // 
            this.sbOk.Text = Licensing.StringResources.GetString(6387);
            this.sbOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.sbOk.Location = new System.Drawing.Point(278, 378);
            this.sbOk.Name = "sbOk";
            this.sbOk.Size = new System.Drawing.Size(87, 22);
            this.sbOk.TabIndex = 33;
            // 
            // sbCancel
            // 
            this.sbCancel.Text = Licensing.StringResources.GetString(6363);
            this.sbCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.sbCancel.Location = new System.Drawing.Point(369, 378);
            this.sbCancel.Name = "sbCancel";
            this.sbCancel.Size = new System.Drawing.Size(95, 22);
            this.sbCancel.TabIndex = 35;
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
            this.lciCbeCompositeOperation,
            this.lciCbeParticleType,
            this.lciCbeBitmapZone1,
            this.lciCbeBitmapZone2,
            this.lciClrColorInit1,
            this.lciClrColorInit2,
            this.lciSpinParticleCount,
            this.lciSpinLifetime,
            this.lciSpinScaleInitMin,
            this.lciSpinScaleInitMax,
            this.lciUserControlEasing,
            this.lciSbOk,
            this.lciSbCancel});
            this.layoutControlGroup.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup.Name = Licensing.StringResources.GetString(5533);
            this.layoutControlGroup.Size = new System.Drawing.Size(476, 412);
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
            // lciCbeCompositeOperation
            // 
            this.lciCbeCompositeOperation.Control = this.cbeCompositeOperation;
            this.lciCbeCompositeOperation.Location = new System.Drawing.Point(0, 72);
            this.lciCbeCompositeOperation.Name = "lciCbeCompositeOperation";
            this.lciCbeCompositeOperation.Size = new System.Drawing.Size(228, 24);
            this.lciCbeCompositeOperation.Text = "CompositeOperation";
            this.lciCbeCompositeOperation.TextSize = new System.Drawing.Size(90, 13);
            // 
            // lciCbeParticleType
            // 
            this.lciCbeParticleType.Control = this.cbeParticleType;
            this.lciCbeParticleType.Location = new System.Drawing.Point(228, 72);
            this.lciCbeParticleType.Name = "lciCbeParticleType";
            this.lciCbeParticleType.Size = new System.Drawing.Size(228, 24);
            this.lciCbeParticleType.Text = "ParticleType";
            this.lciCbeParticleType.TextSize = new System.Drawing.Size(90, 13);
            // 
            // lciCbeBitmapZone1
            // 
            this.lciCbeBitmapZone1.Control = this.cbeBitmapZone1;
            this.lciCbeBitmapZone1.Location = new System.Drawing.Point(0, 96);
            this.lciCbeBitmapZone1.Name = "lciCbeBitmapZone1";
            this.lciCbeBitmapZone1.Size = new System.Drawing.Size(456, 24);
            this.lciCbeBitmapZone1.Text = "BitmapZone1";
            this.lciCbeBitmapZone1.TextSize = new System.Drawing.Size(90, 13);
            // 
            // lciCbeBitmapZone2
            // 
            this.lciCbeBitmapZone2.Control = this.cbeBitmapZone2;
            this.lciCbeBitmapZone2.Location = new System.Drawing.Point(0, 120);
            this.lciCbeBitmapZone2.Name = "lciCbeBitmapZone2";
            this.lciCbeBitmapZone2.Size = new System.Drawing.Size(456, 24);
            this.lciCbeBitmapZone2.Text = "BitmapZone2";
            this.lciCbeBitmapZone2.TextSize = new System.Drawing.Size(90, 13);
            // 
            // lciClrColorInit1
            // 
            this.lciClrColorInit1.Control = this.clrColorInit1;
            this.lciClrColorInit1.Location = new System.Drawing.Point(0, 144);
            this.lciClrColorInit1.Name = "lciClrColorInit1";
            this.lciClrColorInit1.Size = new System.Drawing.Size(228, 24);
            this.lciClrColorInit1.Text = "ColorInit1";
            this.lciClrColorInit1.TextSize = new System.Drawing.Size(90, 13);
            // 
            // lciClrColorInit2
            // 
            this.lciClrColorInit2.Control = this.clrColorInit2;
            this.lciClrColorInit2.Location = new System.Drawing.Point(228, 144);
            this.lciClrColorInit2.Name = "lciClrColorInit2";
            this.lciClrColorInit2.Size = new System.Drawing.Size(228, 24);
            this.lciClrColorInit2.Text = "ColorInit2";
            this.lciClrColorInit2.TextSize = new System.Drawing.Size(90, 13);
            // 
            // lciSpinParticleCount
            // 
            this.lciSpinParticleCount.Control = this.spinParticleCount;
            this.lciSpinParticleCount.Location = new System.Drawing.Point(0, 168);
            this.lciSpinParticleCount.Name = "lciSpinParticleCount";
            this.lciSpinParticleCount.Size = new System.Drawing.Size(228, 24);
            this.lciSpinParticleCount.Text = "ParticleCount";
            this.lciSpinParticleCount.TextSize = new System.Drawing.Size(90, 13);
            // 
            // lciSpinLifetime
            // 
            this.lciSpinLifetime.Control = this.spinLifetime;
            this.lciSpinLifetime.Location = new System.Drawing.Point(228, 168);
            this.lciSpinLifetime.Name = "lciSpinLifetime";
            this.lciSpinLifetime.Size = new System.Drawing.Size(228, 24);
            this.lciSpinLifetime.Text = "Lifetime";
            this.lciSpinLifetime.TextSize = new System.Drawing.Size(90, 13);
            // 
            // lciSpinScaleInitMin
            // 
            this.lciSpinScaleInitMin.Control = this.spinScaleInitMin;
            this.lciSpinScaleInitMin.Location = new System.Drawing.Point(0, 192);
            this.lciSpinScaleInitMin.Name = "lciSpinScaleInitMin";
            this.lciSpinScaleInitMin.Size = new System.Drawing.Size(228, 24);
            this.lciSpinScaleInitMin.Text = "ScaleInitMin";
            this.lciSpinScaleInitMin.TextSize = new System.Drawing.Size(90, 13);
            // 
            // lciSpinScaleInitMax
            // 
            this.lciSpinScaleInitMax.Control = this.spinScaleInitMax;
            this.lciSpinScaleInitMax.Location = new System.Drawing.Point(228, 192);
            this.lciSpinScaleInitMax.Name = "lciSpinScaleInitMax";
            this.lciSpinScaleInitMax.Size = new System.Drawing.Size(228, 24);
            this.lciSpinScaleInitMax.Text = "ScaleInitMax";
            this.lciSpinScaleInitMax.TextSize = new System.Drawing.Size(90, 13);
            // 
            // lciUserControlEasing
            // 
            this.lciUserControlEasing.Control = this.userControlEasing;
            this.lciUserControlEasing.Location = new System.Drawing.Point(0, 216);
            this.lciUserControlEasing.Name = "lciUserControlEasing";
            this.lciUserControlEasing.Size = new System.Drawing.Size(456, 150);
            this.lciUserControlEasing.TextVisible = false;
            // 
            // lciSbOk
            // 
            this.lciSbOk.Control = this.sbOk;
            this.lciSbOk.Location = new System.Drawing.Point(266, 366);
            this.lciSbOk.Name = "lciSbOk";
            this.lciSbOk.Size = new System.Drawing.Size(91, 26);
            this.lciSbOk.TextVisible = false;
            // 
            // lciSbCancel
            // 
            this.lciSbCancel.Control = this.sbCancel;
            this.lciSbCancel.Location = new System.Drawing.Point(357, 366);
            this.lciSbCancel.Name = "lciSbCancel";
            this.lciSbCancel.Size = new System.Drawing.Size(99, 26);
            this.lciSbCancel.TextVisible = false;
            // 
            // Frm_EventTweenToZone
            // 
            this.AcceptButton = this.sbOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.sbCancel;
            this.ClientSize = new System.Drawing.Size(476, 412);
            this.Controls.Add(this.layoutControl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject(Licensing.StringResources.GetString(6435))));
            this.Name = "Frm_EventTweenToZone";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).EndInit();
            this.layoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cbeTrigger.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceDelay.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceDuration.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceShapeName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbeCompositeOperation.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbeParticleType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbeBitmapZone1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbeBitmapZone2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.clrColorInit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.clrColorInit2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinParticleCount.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinLifetime.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinScaleInitMin.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinScaleInitMax.Properties)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
