namespace Animator.MediaDrawEditor.GlobalEditors
{
    public partial class Frm_EventAnimate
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
        private DevExpress.XtraEditors.ComboBoxEdit cbeAnimationType;
        private DevExpress.XtraLayout.LayoutControlItem lciCbeAnimationType;
        private DevExpress.XtraEditors.ComboBoxEdit cbeAnimationPath;
        private DevExpress.XtraLayout.LayoutControlItem lciCbeAnimationPath;
        private DevExpress.XtraEditors.CheckEdit ceAutoShowObject;
        private DevExpress.XtraLayout.LayoutControlItem lciCeAutoShowObject;
        private DevExpress.XtraEditors.CheckEdit ceFollowPathAngle;
        private DevExpress.XtraLayout.LayoutControlItem lciCeFollowPathAngle;
        private DevExpress.XtraEditors.CheckEdit ceReverse;
        private DevExpress.XtraLayout.LayoutControlItem lciCeReverse;
        private DevExpress.XtraEditors.SpinEdit spinT1;
        private DevExpress.XtraLayout.LayoutControlItem lciSpinT1;
        private DevExpress.XtraEditors.SpinEdit spinT2;
        private DevExpress.XtraLayout.LayoutControlItem lciSpinT2;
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Frm_EventAnimate));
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
            this.cbeAnimationType = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lciCbeAnimationType = new DevExpress.XtraLayout.LayoutControlItem();
            this.cbeAnimationPath = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lciCbeAnimationPath = new DevExpress.XtraLayout.LayoutControlItem();
            this.ceAutoShowObject = new DevExpress.XtraEditors.CheckEdit();
            this.lciCeAutoShowObject = new DevExpress.XtraLayout.LayoutControlItem();
            this.ceFollowPathAngle = new DevExpress.XtraEditors.CheckEdit();
            this.lciCeFollowPathAngle = new DevExpress.XtraLayout.LayoutControlItem();
            this.ceReverse = new DevExpress.XtraEditors.CheckEdit();
            this.lciCeReverse = new DevExpress.XtraLayout.LayoutControlItem();
            this.spinT1 = new DevExpress.XtraEditors.SpinEdit();
            this.lciSpinT1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.spinT2 = new DevExpress.XtraEditors.SpinEdit();
            this.lciSpinT2 = new DevExpress.XtraLayout.LayoutControlItem();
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
            ((System.ComponentModel.ISupportInitialize)(this.cbeAnimationType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbeAnimationPath.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinT1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinT2.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl
            // 
            this.layoutControl.Controls.Add(this.ceEnabled);
            this.layoutControl.Controls.Add(this.cbeTrigger);
            this.layoutControl.Controls.Add(this.ceDelay);
            this.layoutControl.Controls.Add(this.ceDuration);
            this.layoutControl.Controls.Add(this.ceShapeName);
            this.layoutControl.Controls.Add(this.cbeAnimationType);
            this.layoutControl.Controls.Add(this.cbeAnimationPath);
            this.layoutControl.Controls.Add(this.ceAutoShowObject);
            this.layoutControl.Controls.Add(this.ceFollowPathAngle);
            this.layoutControl.Controls.Add(this.ceReverse);
            this.layoutControl.Controls.Add(this.spinT1);
            this.layoutControl.Controls.Add(this.spinT2);
            this.layoutControl.Controls.Add(this.userControlEasing);
            this.layoutControl.Controls.Add(this.sbOk);
            this.layoutControl.Controls.Add(this.sbCancel);
            this.layoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl.Location = new System.Drawing.Point(0, 0);
            this.layoutControl.Name = Licensing.StringResources.GetString(5077);
            this.layoutControl.Root = this.layoutControlGroup;
            this.layoutControl.Size = new System.Drawing.Size(476, 364);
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
            // cbeAnimationType
            // 
            this.cbeAnimationType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbeAnimationType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cbeAnimationType.Location = new System.Drawing.Point(12, 84);
            this.cbeAnimationType.Name = "cbeAnimationType";
            this.cbeAnimationType.Size = new System.Drawing.Size(452, 20);
            this.cbeAnimationType.StyleController = this.layoutControl;
            this.cbeAnimationType.TabIndex = 11;
            // 
            // cbeAnimationPath
            // 
            this.cbeAnimationPath.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
            this.cbeAnimationPath.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cbeAnimationPath.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.combo_ButtonClick);
            this.cbeAnimationPath.Location = new System.Drawing.Point(12, 108);
            this.cbeAnimationPath.Name = "cbeAnimationPath";
            this.cbeAnimationPath.Size = new System.Drawing.Size(452, 20);
            this.cbeAnimationPath.StyleController = this.layoutControl;
            this.cbeAnimationPath.TabIndex = 13;
            // 
            // ceAutoShowObject
            // 
            this.ceAutoShowObject.Properties.Caption = "AutoShowObject";
            this.ceAutoShowObject.Location = new System.Drawing.Point(12, 132);
            this.ceAutoShowObject.Name = "ceAutoShowObject";
            this.ceAutoShowObject.Size = new System.Drawing.Size(148, 20);
            this.ceAutoShowObject.TabIndex = 15;
            // 
            // ceFollowPathAngle
            // 
            this.ceFollowPathAngle.Properties.Caption = "FollowPathAngle";
            this.ceFollowPathAngle.Location = new System.Drawing.Point(164, 132);
            this.ceFollowPathAngle.Name = "ceFollowPathAngle";
            this.ceFollowPathAngle.Size = new System.Drawing.Size(148, 20);
            this.ceFollowPathAngle.TabIndex = 17;
            // 
            // ceReverse
            // 
            this.ceReverse.Properties.Caption = "Reverse";
            this.ceReverse.Location = new System.Drawing.Point(316, 132);
            this.ceReverse.Name = "ceReverse";
            this.ceReverse.Size = new System.Drawing.Size(148, 20);
            this.ceReverse.TabIndex = 19;
            // 
            // spinT1
            // 
            this.spinT1.Properties.IsFloatValue = true;
            this.spinT1.Properties.Mask.EditMask = "n2";
            this.spinT1.Location = new System.Drawing.Point(12, 156);
            this.spinT1.Name = "spinT1";
            this.spinT1.Size = new System.Drawing.Size(224, 20);
            this.spinT1.StyleController = this.layoutControl;
            this.spinT1.TabIndex = 21;
            // 
            // spinT2
            // 
            this.spinT2.Properties.IsFloatValue = true;
            this.spinT2.Properties.Mask.EditMask = "n2";
            this.spinT2.Location = new System.Drawing.Point(240, 156);
            this.spinT2.Name = "spinT2";
            this.spinT2.Size = new System.Drawing.Size(224, 20);
            this.spinT2.StyleController = this.layoutControl;
            this.spinT2.TabIndex = 23;
            // 
            // userControlEasing
            // 
            this.userControlEasing.Location = new System.Drawing.Point(12, 180);
            this.userControlEasing.Name = "userControlEasing";
            this.userControlEasing.Size = new System.Drawing.Size(452, 146);
            this.userControlEasing.TabIndex = 25;
            // 
            // sbOk
            // 
            this.sbOk.Text = Licensing.StringResources.GetString(6387);
            this.sbOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.sbOk.Location = new System.Drawing.Point(278, 330);
            this.sbOk.Name = "sbOk";
            this.sbOk.Size = new System.Drawing.Size(87, 22);
            this.sbOk.TabIndex = 27;
            // 
            // sbCancel
            // 
            this.sbCancel.Text = Licensing.StringResources.GetString(6363);
            this.sbCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.sbCancel.Location = new System.Drawing.Point(369, 330);
            this.sbCancel.Name = "sbCancel";
            this.sbCancel.Size = new System.Drawing.Size(95, 22);
            this.sbCancel.TabIndex = 29;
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
            this.lciCbeAnimationType,
            this.lciCbeAnimationPath,
            this.lciCeAutoShowObject,
            this.lciCeFollowPathAngle,
            this.lciCeReverse,
            this.lciSpinT1,
            this.lciSpinT2,
            this.lciUserControlEasing,
            this.lciSbOk,
            this.lciSbCancel});
            this.layoutControlGroup.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup.Name = Licensing.StringResources.GetString(5533);
            this.layoutControlGroup.Size = new System.Drawing.Size(476, 364);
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
            // lciCbeAnimationType
            // 
            this.lciCbeAnimationType.Control = this.cbeAnimationType;
            this.lciCbeAnimationType.Location = new System.Drawing.Point(0, 72);
            this.lciCbeAnimationType.Name = "lciCbeAnimationType";
            this.lciCbeAnimationType.Size = new System.Drawing.Size(456, 24);
            this.lciCbeAnimationType.Text = "AnimationType";
            this.lciCbeAnimationType.TextSize = new System.Drawing.Size(90, 13);
            // 
            // lciCbeAnimationPath
            // 
            this.lciCbeAnimationPath.Control = this.cbeAnimationPath;
            this.lciCbeAnimationPath.Location = new System.Drawing.Point(0, 96);
            this.lciCbeAnimationPath.Name = "lciCbeAnimationPath";
            this.lciCbeAnimationPath.Size = new System.Drawing.Size(456, 24);
            this.lciCbeAnimationPath.Text = "AnimationPath";
            this.lciCbeAnimationPath.TextSize = new System.Drawing.Size(90, 13);
            // 
            // lciCeAutoShowObject
            // 
            this.lciCeAutoShowObject.Control = this.ceAutoShowObject;
            this.lciCeAutoShowObject.Location = new System.Drawing.Point(0, 120);
            this.lciCeAutoShowObject.Name = "lciCeAutoShowObject";
            this.lciCeAutoShowObject.Size = new System.Drawing.Size(152, 24);
            this.lciCeAutoShowObject.TextVisible = false;
            // 
            // lciCeFollowPathAngle
            // 
            this.lciCeFollowPathAngle.Control = this.ceFollowPathAngle;
            this.lciCeFollowPathAngle.Location = new System.Drawing.Point(152, 120);
            this.lciCeFollowPathAngle.Name = "lciCeFollowPathAngle";
            this.lciCeFollowPathAngle.Size = new System.Drawing.Size(152, 24);
            this.lciCeFollowPathAngle.TextVisible = false;
            // 
            // lciCeReverse
            // 
            this.lciCeReverse.Control = this.ceReverse;
            this.lciCeReverse.Location = new System.Drawing.Point(304, 120);
            this.lciCeReverse.Name = "lciCeReverse";
            this.lciCeReverse.Size = new System.Drawing.Size(152, 24);
            this.lciCeReverse.TextVisible = false;
            // 
            // lciSpinT1
            // 
            this.lciSpinT1.Control = this.spinT1;
            this.lciSpinT1.Location = new System.Drawing.Point(0, 144);
            this.lciSpinT1.Name = "lciSpinT1";
            this.lciSpinT1.Size = new System.Drawing.Size(228, 24);
            this.lciSpinT1.Text = "t1";
            this.lciSpinT1.TextSize = new System.Drawing.Size(90, 13);
            // 
            // lciSpinT2
            // 
            this.lciSpinT2.Control = this.spinT2;
            this.lciSpinT2.Location = new System.Drawing.Point(228, 144);
            this.lciSpinT2.Name = "lciSpinT2";
            this.lciSpinT2.Size = new System.Drawing.Size(228, 24);
            this.lciSpinT2.Text = "t2";
            this.lciSpinT2.TextSize = new System.Drawing.Size(90, 13);
            // 
            // lciUserControlEasing
            // 
            this.lciUserControlEasing.Control = this.userControlEasing;
            this.lciUserControlEasing.Location = new System.Drawing.Point(0, 168);
            this.lciUserControlEasing.Name = "lciUserControlEasing";
            this.lciUserControlEasing.Size = new System.Drawing.Size(456, 150);
            this.lciUserControlEasing.TextVisible = false;
            // 
            // lciSbOk
            // 
            this.lciSbOk.Control = this.sbOk;
            this.lciSbOk.Location = new System.Drawing.Point(266, 318);
            this.lciSbOk.Name = "lciSbOk";
            this.lciSbOk.Size = new System.Drawing.Size(91, 26);
            this.lciSbOk.TextVisible = false;
            // 
            // lciSbCancel
            // 
            this.lciSbCancel.Control = this.sbCancel;
            this.lciSbCancel.Location = new System.Drawing.Point(357, 318);
            this.lciSbCancel.Name = "lciSbCancel";
            this.lciSbCancel.Size = new System.Drawing.Size(99, 26);
            this.lciSbCancel.TextVisible = false;
            // 
            // Frm_EventAnimate
            // 
            this.AcceptButton = this.sbOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.sbCancel;
            this.ClientSize = new System.Drawing.Size(476, 364);
            this.Controls.Add(this.layoutControl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject(Licensing.StringResources.GetString(6435))));
            this.Name = "Frm_EventAnimate";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).EndInit();
            this.layoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cbeTrigger.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceDelay.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceDuration.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceShapeName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbeAnimationType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbeAnimationPath.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinT1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinT2.Properties)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
