namespace Animator.MediaDrawEditor.GlobalEditors
{
    partial class Frm_EventJsParticles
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Frm_EventJsParticles));
            this.chbEnabled = new DevExpress.XtraEditors.CheckEdit();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.cbeJsShape = new DevExpress.XtraEditors.ComboBoxEdit();
            this.cbeTriger = new DevExpress.XtraEditors.ComboBoxEdit();
            this.txtEventName = new DevExpress.XtraEditors.TextEdit();
            this.sbCancel = new DevExpress.XtraEditors.SimpleButton();
            this.userControl_Easing1 = new Animator.MediaDrawEditor.GlobalEditors.UserControls.UserControl_Easing();
            this.sbOk = new DevExpress.XtraEditors.SimpleButton();
            this.txtbDelay = new DevExpress.XtraEditors.TextEdit();
            this.txtbDuration = new DevExpress.XtraEditors.TextEdit();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lciEnabled = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciDelay = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciDuration = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciEasing = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciOk = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciCancel = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.lciName = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciTrigger = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciShape = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.chbEnabled.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbeJsShape.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbeTriger.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEventName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtbDelay.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtbDuration.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciEnabled)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciDelay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciDuration)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciEasing)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciOk)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciCancel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciTrigger)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciShape)).BeginInit();
            this.SuspendLayout();
            // 
            // chbEnabled
            // 
            this.chbEnabled.Location = new System.Drawing.Point(12, 12);
            this.chbEnabled.Name = Licensing.StringResources.GetString(34396);
            this.chbEnabled.Properties.Caption = Licensing.StringResources.GetString(34429);
            this.chbEnabled.Size = new System.Drawing.Size(76, 19);
            this.chbEnabled.StyleController = this.layoutControl1;
            this.chbEnabled.TabIndex = 35;
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.cbeJsShape);
            this.layoutControl1.Controls.Add(this.cbeTriger);
            this.layoutControl1.Controls.Add(this.txtEventName);
            this.layoutControl1.Controls.Add(this.sbCancel);
            this.layoutControl1.Controls.Add(this.userControl_Easing1);
            this.layoutControl1.Controls.Add(this.sbOk);
            this.layoutControl1.Controls.Add(this.chbEnabled);
            this.layoutControl1.Controls.Add(this.txtbDelay);
            this.layoutControl1.Controls.Add(this.txtbDuration);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = Licensing.StringResources.GetString(5077);
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(355, 295, 250, 350);
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(527, 428);
            this.layoutControl1.TabIndex = 36;
            this.layoutControl1.Text = Licensing.StringResources.GetString(5077);
            // 
            // cbeJsShape
            // 
            this.cbeJsShape.Location = new System.Drawing.Point(88, 84);
            this.cbeJsShape.Name = Licensing.StringResources.GetString(34092);
            this.cbeJsShape.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete, "", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, Licensing.StringResources.GetString(34125), null, null, true)});
            this.cbeJsShape.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cbeJsShape.Size = new System.Drawing.Size(427, 20);
            this.cbeJsShape.StyleController = this.layoutControl1;
            this.cbeJsShape.TabIndex = 37;
            this.cbeJsShape.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.cbeJsShape_ButtonClick);
            // 
            // cbeTriger
            // 
            this.cbeTriger.Location = new System.Drawing.Point(168, 12);
            this.cbeTriger.Name = Licensing.StringResources.GetString(34154);
            this.cbeTriger.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbeTriger.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cbeTriger.Size = new System.Drawing.Size(347, 20);
            this.cbeTriger.StyleController = this.layoutControl1;
            this.cbeTriger.TabIndex = 37;
            this.cbeTriger.SelectedIndexChanged += new System.EventHandler(this.cbeTriger_SelectedIndexChanged);
            // 
            // txtEventName
            // 
            this.txtEventName.Location = new System.Drawing.Point(88, 60);
            this.txtEventName.Name = Licensing.StringResources.GetString(129732);
            this.txtEventName.Size = new System.Drawing.Size(427, 20);
            this.txtEventName.StyleController = this.layoutControl1;
            this.txtEventName.TabIndex = 36;
            // 
            // sbCancel
            // 
            this.sbCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.sbCancel.Location = new System.Drawing.Point(419, 394);
            this.sbCancel.Name = Licensing.StringResources.GetString(6344);
            this.sbCancel.Size = new System.Drawing.Size(96, 22);
            this.sbCancel.StyleController = this.layoutControl1;
            this.sbCancel.TabIndex = 33;
            this.sbCancel.Text = Licensing.StringResources.GetString(6363);
            // 
            // userControl_Easing1
            // 
            this.userControl_Easing1.Location = new System.Drawing.Point(12, 108);
            this.userControl_Easing1.Name = Licensing.StringResources.GetString(34870);
            this.userControl_Easing1.Size = new System.Drawing.Size(503, 282);
            this.userControl_Easing1.TabIndex = 34;
            // 
            // sbOk
            // 
            this.sbOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.sbOk.Location = new System.Drawing.Point(333, 394);
            this.sbOk.Name = Licensing.StringResources.GetString(6376);
            this.sbOk.Size = new System.Drawing.Size(82, 22);
            this.sbOk.StyleController = this.layoutControl1;
            this.sbOk.TabIndex = 32;
            this.sbOk.Text = Licensing.StringResources.GetString(6387);
            // 
            // txtbDelay
            // 
            this.txtbDelay.Location = new System.Drawing.Point(88, 36);
            this.txtbDelay.Name = Licensing.StringResources.GetString(6294);
            this.txtbDelay.Properties.Mask.EditMask = Licensing.StringResources.GetString(34846);
            this.txtbDelay.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txtbDelay.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtbDelay.Size = new System.Drawing.Size(173, 20);
            this.txtbDelay.StyleController = this.layoutControl1;
            this.txtbDelay.TabIndex = 30;
            // 
            // txtbDuration
            // 
            this.txtbDuration.Location = new System.Drawing.Point(341, 36);
            this.txtbDuration.Name = Licensing.StringResources.GetString(34851);
            this.txtbDuration.Properties.Mask.EditMask = Licensing.StringResources.GetString(34846);
            this.txtbDuration.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txtbDuration.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtbDuration.Size = new System.Drawing.Size(174, 20);
            this.txtbDuration.StyleController = this.layoutControl1;
            this.txtbDuration.TabIndex = 31;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = Licensing.StringResources.GetString(5533);
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lciEnabled,
            this.lciDelay,
            this.lciDuration,
            this.lciEasing,
            this.lciOk,
            this.lciCancel,
            this.emptySpaceItem1,
            this.lciName,
            this.lciTrigger,
            this.lciShape});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = Licensing.StringResources.GetString(5533);
            this.layoutControlGroup1.Size = new System.Drawing.Size(527, 428);
            this.layoutControlGroup1.Text = Licensing.StringResources.GetString(5533);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // lciEnabled
            // 
            this.lciEnabled.Control = this.chbEnabled;
            this.lciEnabled.CustomizationFormText = Licensing.StringResources.GetString(5784);
            this.lciEnabled.Location = new System.Drawing.Point(0, 0);
            this.lciEnabled.Name = Licensing.StringResources.GetString(5784);
            this.lciEnabled.Size = new System.Drawing.Size(80, 24);
            this.lciEnabled.Text = Licensing.StringResources.GetString(5784);
            this.lciEnabled.TextSize = new System.Drawing.Size(0, 0);
            this.lciEnabled.TextToControlDistance = 0;
            this.lciEnabled.TextVisible = false;
            // 
            // lciDelay
            // 
            this.lciDelay.Control = this.txtbDelay;
            this.lciDelay.CustomizationFormText = Licensing.StringResources.GetString(69127);
            this.lciDelay.Location = new System.Drawing.Point(0, 24);
            this.lciDelay.Name = Licensing.StringResources.GetString(5589);
            this.lciDelay.Size = new System.Drawing.Size(253, 24);
            this.lciDelay.Text = Licensing.StringResources.GetString(69127);
            this.lciDelay.TextSize = new System.Drawing.Size(72, 13);
            // 
            // lciDuration
            // 
            this.lciDuration.Control = this.txtbDuration;
            this.lciDuration.CustomizationFormText = Licensing.StringResources.GetString(69169);
            this.lciDuration.Location = new System.Drawing.Point(253, 24);
            this.lciDuration.Name = Licensing.StringResources.GetString(5679);
            this.lciDuration.Size = new System.Drawing.Size(254, 24);
            this.lciDuration.Text = Licensing.StringResources.GetString(69169);
            this.lciDuration.TextSize = new System.Drawing.Size(72, 13);
            // 
            // lciEasing
            // 
            this.lciEasing.Control = this.userControl_Easing1;
            this.lciEasing.CustomizationFormText = Licensing.StringResources.GetString(6006);
            this.lciEasing.Location = new System.Drawing.Point(0, 96);
            this.lciEasing.Name = Licensing.StringResources.GetString(5716);
            this.lciEasing.Size = new System.Drawing.Size(507, 286);
            this.lciEasing.Text = Licensing.StringResources.GetString(6006);
            this.lciEasing.TextSize = new System.Drawing.Size(0, 0);
            this.lciEasing.TextToControlDistance = 0;
            this.lciEasing.TextVisible = false;
            // 
            // lciOk
            // 
            this.lciOk.Control = this.sbOk;
            this.lciOk.CustomizationFormText = Licensing.StringResources.GetString(5939);
            this.lciOk.Location = new System.Drawing.Point(321, 382);
            this.lciOk.MaxSize = new System.Drawing.Size(86, 26);
            this.lciOk.MinSize = new System.Drawing.Size(86, 26);
            this.lciOk.Name = Licensing.StringResources.GetString(5939);
            this.lciOk.Size = new System.Drawing.Size(86, 26);
            this.lciOk.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lciOk.Text = Licensing.StringResources.GetString(5939);
            this.lciOk.TextSize = new System.Drawing.Size(0, 0);
            this.lciOk.TextToControlDistance = 0;
            this.lciOk.TextVisible = false;
            // 
            // lciCancel
            // 
            this.lciCancel.Control = this.sbCancel;
            this.lciCancel.CustomizationFormText = Licensing.StringResources.GetString(6092);
            this.lciCancel.Location = new System.Drawing.Point(407, 382);
            this.lciCancel.MaxSize = new System.Drawing.Size(100, 26);
            this.lciCancel.MinSize = new System.Drawing.Size(100, 26);
            this.lciCancel.Name = Licensing.StringResources.GetString(6092);
            this.lciCancel.Size = new System.Drawing.Size(100, 26);
            this.lciCancel.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lciCancel.Text = Licensing.StringResources.GetString(6092);
            this.lciCancel.TextSize = new System.Drawing.Size(0, 0);
            this.lciCancel.TextToControlDistance = 0;
            this.lciCancel.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.CustomizationFormText = Licensing.StringResources.GetString(5753);
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 382);
            this.emptySpaceItem1.Name = Licensing.StringResources.GetString(5753);
            this.emptySpaceItem1.Size = new System.Drawing.Size(321, 26);
            this.emptySpaceItem1.Text = Licensing.StringResources.GetString(5753);
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // lciName
            // 
            this.lciName.Control = this.txtEventName;
            this.lciName.CustomizationFormText = Licensing.StringResources.GetString(93510);
            this.lciName.Location = new System.Drawing.Point(0, 48);
            this.lciName.Name = Licensing.StringResources.GetString(6175);
            this.lciName.Size = new System.Drawing.Size(507, 24);
            this.lciName.Text = Licensing.StringResources.GetString(93510);
            this.lciName.TextSize = new System.Drawing.Size(72, 13);
            // 
            // lciTrigger
            // 
            this.lciTrigger.Control = this.cbeTriger;
            this.lciTrigger.CustomizationFormText = Licensing.StringResources.GetString(36020);
            this.lciTrigger.Location = new System.Drawing.Point(80, 0);
            this.lciTrigger.Name = Licensing.StringResources.GetString(35039);
            this.lciTrigger.Size = new System.Drawing.Size(427, 24);
            this.lciTrigger.Text = Licensing.StringResources.GetString(36020);
            this.lciTrigger.TextSize = new System.Drawing.Size(72, 13);
            // 
            // lciShape
            // 
            this.lciShape.Control = this.cbeJsShape;
            this.lciShape.CustomizationFormText = Licensing.StringResources.GetString(36090);
            this.lciShape.Location = new System.Drawing.Point(0, 72);
            this.lciShape.Name = Licensing.StringResources.GetString(35526);
            this.lciShape.Size = new System.Drawing.Size(507, 24);
            this.lciShape.Text = Licensing.StringResources.GetString(36090);
            this.lciShape.TextSize = new System.Drawing.Size(72, 13);
            // 
            // Frm_EventJsParticles
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(527, 428);
            this.Controls.Add(this.layoutControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject(Licensing.StringResources.GetString(6435))));
            this.Name = Licensing.StringResources.GetString(129745);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = Licensing.StringResources.GetString(129786);
            ((System.ComponentModel.ISupportInitialize)(this.chbEnabled.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cbeJsShape.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbeTriger.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEventName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtbDelay.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtbDuration.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciEnabled)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciDelay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciDuration)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciEasing)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciOk)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciCancel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciTrigger)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciShape)).EndInit();
            this.ResumeLayout(false);

        }

        private DevExpress.XtraEditors.CheckEdit chbEnabled;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraEditors.SimpleButton sbCancel;
        private Animator.MediaDrawEditor.GlobalEditors.UserControls.UserControl_Easing userControl_Easing1;
        private DevExpress.XtraEditors.SimpleButton sbOk;
        private DevExpress.XtraEditors.TextEdit txtbDelay;
        private DevExpress.XtraEditors.TextEdit txtbDuration;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem lciEnabled;
        private DevExpress.XtraLayout.LayoutControlItem lciDelay;
        private DevExpress.XtraLayout.LayoutControlItem lciDuration;
        private DevExpress.XtraLayout.LayoutControlItem lciEasing;
        private DevExpress.XtraLayout.LayoutControlItem lciOk;
        private DevExpress.XtraLayout.LayoutControlItem lciCancel;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraEditors.TextEdit txtEventName;
        private DevExpress.XtraLayout.LayoutControlItem lciName;
        private DevExpress.XtraEditors.ComboBoxEdit cbeTriger;
        private DevExpress.XtraLayout.LayoutControlItem lciTrigger;
        private DevExpress.XtraEditors.ComboBoxEdit cbeJsShape;
        private DevExpress.XtraLayout.LayoutControlItem lciShape;
    }
}
