namespace Animator.MediaDrawEditor.GlobalEditors
{
    partial class Frm_EventImageMotionBlur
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Frm_EventImageMotionBlur));
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.checkEdit_Enabled = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit_StartCentered = new DevExpress.XtraEditors.CheckEdit();
            this.spinEdit_Start_Angle = new DevExpress.XtraEditors.SpinEdit();
            this.checkEdit_EndCetered = new DevExpress.XtraEditors.CheckEdit();
            this.spinEdit_End_Distance = new DevExpress.XtraEditors.SpinEdit();
            this.spinEdit_Start_Distance = new DevExpress.XtraEditors.SpinEdit();
            this.spinEdit_End_Angle = new DevExpress.XtraEditors.SpinEdit();
            this.simpleButton_Cancel = new DevExpress.XtraEditors.SimpleButton();
            this.textEdit_Delay = new DevExpress.XtraEditors.TextEdit();
            this.simpleButton_Accept = new DevExpress.XtraEditors.SimpleButton();
            this.textEdit_Duration = new DevExpress.XtraEditors.TextEdit();
            this.userControl_Easing1 = new Animator.MediaDrawEditor.GlobalEditors.UserControls.UserControl_Easing();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_Delay = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Duration = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem_Start_Angle = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Start_Distance = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_CenterStart = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_CenterEnd = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_End_Angle = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_End_Distance = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Enabled = new DevExpress.XtraLayout.LayoutControlItem();
            this.comboBoxEdit1 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.layoutControlItem_Trigger = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Enabled.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_StartCentered.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_Start_Angle.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_EndCetered.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_End_Distance.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_Start_Distance.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_End_Angle.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Delay.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Duration.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Delay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Duration)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Start_Angle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Start_Distance)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_CenterStart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_CenterEnd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_End_Angle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_End_Distance)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Enabled)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Trigger)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.comboBoxEdit1);
            this.layoutControl1.Controls.Add(this.checkEdit_Enabled);
            this.layoutControl1.Controls.Add(this.checkEdit_StartCentered);
            this.layoutControl1.Controls.Add(this.spinEdit_Start_Angle);
            this.layoutControl1.Controls.Add(this.checkEdit_EndCetered);
            this.layoutControl1.Controls.Add(this.spinEdit_End_Distance);
            this.layoutControl1.Controls.Add(this.spinEdit_Start_Distance);
            this.layoutControl1.Controls.Add(this.spinEdit_End_Angle);
            this.layoutControl1.Controls.Add(this.simpleButton_Cancel);
            this.layoutControl1.Controls.Add(this.textEdit_Delay);
            this.layoutControl1.Controls.Add(this.simpleButton_Accept);
            this.layoutControl1.Controls.Add(this.textEdit_Duration);
            this.layoutControl1.Controls.Add(this.userControl_Easing1);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(536, 226, 250, 350);
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(485, 410);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // checkEdit_Enabled
            // 
            this.checkEdit_Enabled.Location = new System.Drawing.Point(12, 12);
            this.checkEdit_Enabled.Name = "checkEdit_Enabled";
            this.checkEdit_Enabled.Properties.Caption = "Enable";
            this.checkEdit_Enabled.Size = new System.Drawing.Size(77, 19);
            this.checkEdit_Enabled.StyleController = this.layoutControl1;
            this.checkEdit_Enabled.TabIndex = 33;
            // 
            // comboBoxEdit1
            // 
            this.comboBoxEdit1.Location = new System.Drawing.Point(208, 12);
            this.comboBoxEdit1.Name = "comboBoxEdit1";
            this.comboBoxEdit1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit1.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.comboBoxEdit1.Size = new System.Drawing.Size(265, 20);
            this.comboBoxEdit1.StyleController = this.layoutControl1;
            this.comboBoxEdit1.TabIndex = 32;
            // 
            // checkEdit_StartCentered
            // 
            this.checkEdit_StartCentered.Location = new System.Drawing.Point(12, 353);
            this.checkEdit_StartCentered.Name = "checkEdit_StartCentered";
            this.checkEdit_StartCentered.Properties.Caption = "Centered (radius/2, size/2)";
            this.checkEdit_StartCentered.Size = new System.Drawing.Size(228, 19);
            this.checkEdit_StartCentered.StyleController = this.layoutControl1;
            this.checkEdit_StartCentered.TabIndex = 47;
            // 
            // spinEdit_Start_Angle
            // 
            this.spinEdit_Start_Angle.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEdit_Start_Angle.Location = new System.Drawing.Point(127, 305);
            this.spinEdit_Start_Angle.Name = "spinEdit_Start_Angle";
            this.spinEdit_Start_Angle.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinEdit_Start_Angle.Size = new System.Drawing.Size(113, 20);
            this.spinEdit_Start_Angle.StyleController = this.layoutControl1;
            this.spinEdit_Start_Angle.TabIndex = 44;
            // 
            // checkEdit_EndCetered
            // 
            this.checkEdit_EndCetered.Location = new System.Drawing.Point(244, 353);
            this.checkEdit_EndCetered.Name = "checkEdit_EndCetered";
            this.checkEdit_EndCetered.Properties.Caption = "Centered (radius/2, size/2)";
            this.checkEdit_EndCetered.Size = new System.Drawing.Size(229, 19);
            this.checkEdit_EndCetered.StyleController = this.layoutControl1;
            this.checkEdit_EndCetered.TabIndex = 48;
            // 
            // spinEdit_End_Distance
            // 
            this.spinEdit_End_Distance.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEdit_End_Distance.Location = new System.Drawing.Point(359, 329);
            this.spinEdit_End_Distance.Name = "spinEdit_End_Distance";
            this.spinEdit_End_Distance.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinEdit_End_Distance.Properties.IsFloatValue = false;
            this.spinEdit_End_Distance.Properties.Mask.EditMask = "N00";
            this.spinEdit_End_Distance.Size = new System.Drawing.Size(114, 20);
            this.spinEdit_End_Distance.StyleController = this.layoutControl1;
            this.spinEdit_End_Distance.TabIndex = 46;
            // 
            // spinEdit_Start_Distance
            // 
            this.spinEdit_Start_Distance.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEdit_Start_Distance.Location = new System.Drawing.Point(127, 329);
            this.spinEdit_Start_Distance.Name = "spinEdit_Start_Distance";
            this.spinEdit_Start_Distance.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinEdit_Start_Distance.Properties.IsFloatValue = false;
            this.spinEdit_Start_Distance.Properties.Mask.EditMask = "N00";
            this.spinEdit_Start_Distance.Size = new System.Drawing.Size(113, 20);
            this.spinEdit_Start_Distance.StyleController = this.layoutControl1;
            this.spinEdit_Start_Distance.TabIndex = 45;
            // 
            // spinEdit_End_Angle
            // 
            this.spinEdit_End_Angle.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEdit_End_Angle.Location = new System.Drawing.Point(359, 305);
            this.spinEdit_End_Angle.Name = "spinEdit_End_Angle";
            this.spinEdit_End_Angle.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinEdit_End_Angle.Size = new System.Drawing.Size(114, 20);
            this.spinEdit_End_Angle.StyleController = this.layoutControl1;
            this.spinEdit_End_Angle.TabIndex = 45;
            // 
            // simpleButton_Cancel
            // 
            this.simpleButton_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.simpleButton_Cancel.Location = new System.Drawing.Point(382, 376);
            this.simpleButton_Cancel.Name = "simpleButton_Cancel";
            this.simpleButton_Cancel.Size = new System.Drawing.Size(91, 22);
            this.simpleButton_Cancel.StyleController = this.layoutControl1;
            this.simpleButton_Cancel.TabIndex = 43;
            this.simpleButton_Cancel.Text = "Cancel";
            // 
            // textEdit_Delay
            // 
            this.textEdit_Delay.Location = new System.Drawing.Point(127, 36);
            this.textEdit_Delay.Name = "textEdit_Delay";
            this.textEdit_Delay.Properties.Mask.EditMask = "99:99:99";
            this.textEdit_Delay.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.textEdit_Delay.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.textEdit_Delay.Size = new System.Drawing.Size(113, 20);
            this.textEdit_Delay.StyleController = this.layoutControl1;
            this.textEdit_Delay.TabIndex = 39;
            // 
            // simpleButton_Accept
            // 
            this.simpleButton_Accept.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.simpleButton_Accept.Location = new System.Drawing.Point(293, 376);
            this.simpleButton_Accept.Name = "simpleButton_Accept";
            this.simpleButton_Accept.Size = new System.Drawing.Size(85, 22);
            this.simpleButton_Accept.StyleController = this.layoutControl1;
            this.simpleButton_Accept.TabIndex = 42;
            this.simpleButton_Accept.Text = "Accept";
            // 
            // textEdit_Duration
            // 
            this.textEdit_Duration.Location = new System.Drawing.Point(359, 36);
            this.textEdit_Duration.Name = "textEdit_Duration";
            this.textEdit_Duration.Properties.Mask.EditMask = "99:99:99";
            this.textEdit_Duration.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.textEdit_Duration.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.textEdit_Duration.Size = new System.Drawing.Size(114, 20);
            this.textEdit_Duration.StyleController = this.layoutControl1;
            this.textEdit_Duration.TabIndex = 40;
            // 
            // userControl_Easing1
            // 
            this.userControl_Easing1.Location = new System.Drawing.Point(12, 60);
            this.userControl_Easing1.Name = "userControl_Easing1";
            this.userControl_Easing1.Size = new System.Drawing.Size(461, 241);
            this.userControl_Easing1.TabIndex = 41;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_Delay,
            this.layoutControlItem_Duration,
            this.layoutControlItem1,
            this.layoutControlItem3,
            this.layoutControlItem2,
            this.emptySpaceItem1,
            this.layoutControlItem_Start_Angle,
            this.layoutControlItem_Start_Distance,
            this.layoutControlItem_CenterStart,
            this.layoutControlItem_CenterEnd,
            this.layoutControlItem_End_Angle,
            this.layoutControlItem_End_Distance,
            this.layoutControlItem_Enabled,
            this.layoutControlItem_Trigger});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Size = new System.Drawing.Size(485, 410);
            this.layoutControlGroup1.Text = "layoutControlGroup1";
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem_Delay
            // 
            this.layoutControlItem_Delay.Control = this.textEdit_Delay;
            this.layoutControlItem_Delay.CustomizationFormText = "Delay";
            this.layoutControlItem_Delay.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem_Delay.Name = "layoutControlItem_Delay";
            this.layoutControlItem_Delay.Size = new System.Drawing.Size(232, 24);
            this.layoutControlItem_Delay.Text = "Delay";
            this.layoutControlItem_Delay.TextSize = new System.Drawing.Size(111, 13);
            // 
            // layoutControlItem_Duration
            // 
            this.layoutControlItem_Duration.Control = this.textEdit_Duration;
            this.layoutControlItem_Duration.CustomizationFormText = "Duration";
            this.layoutControlItem_Duration.Location = new System.Drawing.Point(232, 24);
            this.layoutControlItem_Duration.Name = "layoutControlItem_Duration";
            this.layoutControlItem_Duration.Size = new System.Drawing.Size(233, 24);
            this.layoutControlItem_Duration.Text = "Duration";
            this.layoutControlItem_Duration.TextSize = new System.Drawing.Size(111, 13);
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.userControl_Easing1;
            this.layoutControlItem1.CustomizationFormText = "layoutControlItem1";
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 48);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(465, 245);
            this.layoutControlItem1.Text = "layoutControlItem1";
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextToControlDistance = 0;
            this.layoutControlItem1.TextVisible = false;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.simpleButton_Accept;
            this.layoutControlItem3.CustomizationFormText = "layoutControlItem3";
            this.layoutControlItem3.Location = new System.Drawing.Point(281, 364);
            this.layoutControlItem3.MaxSize = new System.Drawing.Size(89, 26);
            this.layoutControlItem3.MinSize = new System.Drawing.Size(89, 26);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(89, 26);
            this.layoutControlItem3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem3.Text = "layoutControlItem3";
            this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextToControlDistance = 0;
            this.layoutControlItem3.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.simpleButton_Cancel;
            this.layoutControlItem2.CustomizationFormText = "layoutControlItem2";
            this.layoutControlItem2.Location = new System.Drawing.Point(370, 364);
            this.layoutControlItem2.MaxSize = new System.Drawing.Size(95, 26);
            this.layoutControlItem2.MinSize = new System.Drawing.Size(95, 26);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(95, 26);
            this.layoutControlItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem2.Text = "layoutControlItem2";
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextToControlDistance = 0;
            this.layoutControlItem2.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.CustomizationFormText = "emptySpaceItem1";
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 364);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(281, 26);
            this.emptySpaceItem1.Text = "emptySpaceItem1";
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem_Start_Angle
            // 
            this.layoutControlItem_Start_Angle.Control = this.spinEdit_Start_Angle;
            this.layoutControlItem_Start_Angle.CustomizationFormText = "Angle";
            this.layoutControlItem_Start_Angle.Location = new System.Drawing.Point(0, 293);
            this.layoutControlItem_Start_Angle.Name = "layoutControlItem_Start_Angle";
            this.layoutControlItem_Start_Angle.Size = new System.Drawing.Size(232, 24);
            this.layoutControlItem_Start_Angle.Text = "Start Angle";
            this.layoutControlItem_Start_Angle.TextSize = new System.Drawing.Size(111, 13);
            // 
            // layoutControlItem_Start_Distance
            // 
            this.layoutControlItem_Start_Distance.Control = this.spinEdit_Start_Distance;
            this.layoutControlItem_Start_Distance.CustomizationFormText = "Distance";
            this.layoutControlItem_Start_Distance.Location = new System.Drawing.Point(0, 317);
            this.layoutControlItem_Start_Distance.Name = "layoutControlItem_Start_Distance";
            this.layoutControlItem_Start_Distance.Size = new System.Drawing.Size(232, 24);
            this.layoutControlItem_Start_Distance.Text = "Start Distance";
            this.layoutControlItem_Start_Distance.TextSize = new System.Drawing.Size(111, 13);
            // 
            // layoutControlItem_CenterStart
            // 
            this.layoutControlItem_CenterStart.Control = this.checkEdit_StartCentered;
            this.layoutControlItem_CenterStart.CustomizationFormText = "Center";
            this.layoutControlItem_CenterStart.Location = new System.Drawing.Point(0, 341);
            this.layoutControlItem_CenterStart.Name = "layoutControlItem_CenterStart";
            this.layoutControlItem_CenterStart.Size = new System.Drawing.Size(232, 23);
            this.layoutControlItem_CenterStart.Text = "Center";
            this.layoutControlItem_CenterStart.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem_CenterStart.TextToControlDistance = 0;
            this.layoutControlItem_CenterStart.TextVisible = false;
            // 
            // layoutControlItem_CenterEnd
            // 
            this.layoutControlItem_CenterEnd.Control = this.checkEdit_EndCetered;
            this.layoutControlItem_CenterEnd.CustomizationFormText = "Center";
            this.layoutControlItem_CenterEnd.Location = new System.Drawing.Point(232, 341);
            this.layoutControlItem_CenterEnd.Name = "layoutControlItem_CenterEnd";
            this.layoutControlItem_CenterEnd.Size = new System.Drawing.Size(233, 23);
            this.layoutControlItem_CenterEnd.Text = "Center";
            this.layoutControlItem_CenterEnd.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem_CenterEnd.TextToControlDistance = 0;
            this.layoutControlItem_CenterEnd.TextVisible = false;
            // 
            // layoutControlItem_End_Angle
            // 
            this.layoutControlItem_End_Angle.Control = this.spinEdit_End_Angle;
            this.layoutControlItem_End_Angle.CustomizationFormText = "Angle";
            this.layoutControlItem_End_Angle.Location = new System.Drawing.Point(232, 293);
            this.layoutControlItem_End_Angle.Name = "layoutControlItem_End_Angle";
            this.layoutControlItem_End_Angle.Size = new System.Drawing.Size(233, 24);
            this.layoutControlItem_End_Angle.Text = "End Angle";
            this.layoutControlItem_End_Angle.TextSize = new System.Drawing.Size(111, 13);
            // 
            // layoutControlItem_End_Distance
            // 
            this.layoutControlItem_End_Distance.Control = this.spinEdit_End_Distance;
            this.layoutControlItem_End_Distance.CustomizationFormText = "Distance";
            this.layoutControlItem_End_Distance.Location = new System.Drawing.Point(232, 317);
            this.layoutControlItem_End_Distance.Name = "layoutControlItem_End_Distance";
            this.layoutControlItem_End_Distance.Size = new System.Drawing.Size(233, 24);
            this.layoutControlItem_End_Distance.Text = "End Distance";
            this.layoutControlItem_End_Distance.TextSize = new System.Drawing.Size(111, 13);
            // 
            // layoutControlItem_Enabled
            // 
            this.layoutControlItem_Enabled.Control = this.checkEdit_Enabled;
            this.layoutControlItem_Enabled.CustomizationFormText = "Enabled";
            this.layoutControlItem_Enabled.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Enabled.Name = "layoutControlItem_Enabled";
            this.layoutControlItem_Enabled.Size = new System.Drawing.Size(81, 24);
            this.layoutControlItem_Enabled.Text = "Enabled";
            this.layoutControlItem_Enabled.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem_Enabled.TextToControlDistance = 0;
            this.layoutControlItem_Enabled.TextVisible = false;
            // 
            // layoutControlItem_Trigger
            // 
            this.layoutControlItem_Trigger.Control = this.comboBoxEdit1;
            this.layoutControlItem_Trigger.CustomizationFormText = "Trigger";
            this.layoutControlItem_Trigger.Location = new System.Drawing.Point(81, 0);
            this.layoutControlItem_Trigger.Name = "layoutControlItem_Trigger";
            this.layoutControlItem_Trigger.Size = new System.Drawing.Size(384, 24);
            this.layoutControlItem_Trigger.Text = "Trigger";
            this.layoutControlItem_Trigger.TextSize = new System.Drawing.Size(111, 13);
            // 
            // Frm_EventImageMotionBlur
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(485, 410);
            this.Controls.Add(this.layoutControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Frm_EventImageMotionBlur";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Frm_ElementImageMotionBlur";
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Enabled.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_StartCentered.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_Start_Angle.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_EndCetered.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_End_Distance.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_Start_Distance.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_End_Angle.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Delay.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Duration.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Delay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Duration)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Start_Angle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Start_Distance)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_CenterStart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_CenterEnd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_End_Angle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_End_Distance)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Enabled)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Trigger)).EndInit();
            this.ResumeLayout(false);

        }

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Cancel;
        private DevExpress.XtraEditors.TextEdit textEdit_Delay;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Accept;
        private DevExpress.XtraEditors.TextEdit textEdit_Duration;
        private UserControls.UserControl_Easing userControl_Easing1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Delay;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Duration;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraEditors.SpinEdit spinEdit_Start_Angle;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Start_Angle;
        private DevExpress.XtraEditors.SpinEdit spinEdit_Start_Distance;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Start_Distance;
        private DevExpress.XtraEditors.SpinEdit spinEdit_End_Distance;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_End_Angle;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_End_Distance;
        private DevExpress.XtraEditors.CheckEdit checkEdit_StartCentered;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_CenterStart;
        private DevExpress.XtraEditors.SpinEdit spinEdit_End_Angle;
        private DevExpress.XtraEditors.CheckEdit checkEdit_EndCetered;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_CenterEnd;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Enabled;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Enabled;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Trigger;
    }
}
