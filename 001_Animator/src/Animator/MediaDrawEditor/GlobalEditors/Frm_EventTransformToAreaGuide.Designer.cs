namespace Animator.MediaDrawEditor.GlobalEditors
{
    partial class Frm_EventTransformToAreaGuide
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Frm_EventTransformToAreaGuide));
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.buttonEdit_ShapeName = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxEdit_EventTrigger = new DevExpress.XtraEditors.ComboBoxEdit();
            this.checkBox_Enabled = new DevExpress.XtraEditors.CheckEdit();
            this.comboBoxEdit_AnimationPath = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxEdit_AnimationType = new DevExpress.XtraEditors.ComboBoxEdit();
            this.checkBox_FollowPath = new DevExpress.XtraEditors.CheckEdit();
            this.checkBox_ApplyRotate = new DevExpress.XtraEditors.CheckEdit();
            this.checkBox_ApplyScale = new DevExpress.XtraEditors.CheckEdit();
            this.checkBox_ApplyMove = new DevExpress.XtraEditors.CheckEdit();
            this.simpleButton_Cancel = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Ok = new DevExpress.XtraEditors.SimpleButton();
            this.comboBoxEdit_AreaGuide = new DevExpress.XtraEditors.ComboBoxEdit();
            this.userControl_Easing = new Animator.MediaDrawEditor.GlobalEditors.UserControls.UserControl_Easing();
            this.textEdit_Duration = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Delay = new DevExpress.XtraEditors.TextEdit();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_Delay = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Duration = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Easing = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_AreaGuide = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_OKBtn = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_CancelBtn = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_AnimationPath = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_EventTrigger = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_AnimationType = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEdit_ShapeName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_EventTrigger.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBox_Enabled.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_AnimationPath.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_AnimationType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBox_FollowPath.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBox_ApplyRotate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBox_ApplyScale.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBox_ApplyMove.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_AreaGuide.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Duration.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Delay.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Delay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Duration)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Easing)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_AreaGuide)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_OKBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_CancelBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_AnimationPath)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_EventTrigger)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_AnimationType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.buttonEdit_ShapeName);
            this.layoutControl1.Controls.Add(this.comboBoxEdit_EventTrigger);
            this.layoutControl1.Controls.Add(this.checkBox_Enabled);
            this.layoutControl1.Controls.Add(this.comboBoxEdit_AnimationPath);
            this.layoutControl1.Controls.Add(this.comboBoxEdit_AnimationType);
            this.layoutControl1.Controls.Add(this.checkBox_FollowPath);
            this.layoutControl1.Controls.Add(this.checkBox_ApplyRotate);
            this.layoutControl1.Controls.Add(this.checkBox_ApplyScale);
            this.layoutControl1.Controls.Add(this.checkBox_ApplyMove);
            this.layoutControl1.Controls.Add(this.simpleButton_Cancel);
            this.layoutControl1.Controls.Add(this.simpleButton_Ok);
            this.layoutControl1.Controls.Add(this.comboBoxEdit_AreaGuide);
            this.layoutControl1.Controls.Add(this.userControl_Easing);
            this.layoutControl1.Controls.Add(this.textEdit_Duration);
            this.layoutControl1.Controls.Add(this.textEdit_Delay);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(527, 212, 250, 350);
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(428, 478);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // buttonEdit_ShapeName
            // 
            this.buttonEdit_ShapeName.Location = new System.Drawing.Point(111, 60);
            this.buttonEdit_ShapeName.Name = "buttonEdit_ShapeName";
            this.buttonEdit_ShapeName.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete, "", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, "", null, null, true)});
            this.buttonEdit_ShapeName.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.buttonEdit_ShapeName.Size = new System.Drawing.Size(305, 20);
            this.buttonEdit_ShapeName.StyleController = this.layoutControl1;
            this.buttonEdit_ShapeName.TabIndex = 48;
            this.buttonEdit_ShapeName.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.buttonEdit_ShapeName_ButtonClick);
            // 
            // comboBoxEdit_EventTrigger
            // 
            this.comboBoxEdit_EventTrigger.Location = new System.Drawing.Point(202, 12);
            this.comboBoxEdit_EventTrigger.Name = "comboBoxEdit_EventTrigger";
            this.comboBoxEdit_EventTrigger.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_EventTrigger.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEdit_EventTrigger.Size = new System.Drawing.Size(214, 20);
            this.comboBoxEdit_EventTrigger.StyleController = this.layoutControl1;
            this.comboBoxEdit_EventTrigger.TabIndex = 52;
            this.comboBoxEdit_EventTrigger.SelectedIndexChanged += new System.EventHandler(this.comboBoxEdit_EventTrigger_SelectedIndexChanged);
            // 
            // checkBox_Enabled
            // 
            this.checkBox_Enabled.Location = new System.Drawing.Point(12, 12);
            this.checkBox_Enabled.Name = "checkBox_Enabled";
            this.checkBox_Enabled.Properties.Caption = "Ενεργό";
            this.checkBox_Enabled.Size = new System.Drawing.Size(87, 19);
            this.checkBox_Enabled.StyleController = this.layoutControl1;
            this.checkBox_Enabled.TabIndex = 49;
            // 
            // comboBoxEdit_AnimationPath
            // 
            this.comboBoxEdit_AnimationPath.Location = new System.Drawing.Point(123, 338);
            this.comboBoxEdit_AnimationPath.Name = "comboBoxEdit_AnimationPath";
            this.comboBoxEdit_AnimationPath.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_AnimationPath.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEdit_AnimationPath.Size = new System.Drawing.Size(281, 20);
            this.comboBoxEdit_AnimationPath.StyleController = this.layoutControl1;
            this.comboBoxEdit_AnimationPath.TabIndex = 6;
            // 
            // comboBoxEdit_AnimationType
            // 
            this.comboBoxEdit_AnimationType.Location = new System.Drawing.Point(123, 362);
            this.comboBoxEdit_AnimationType.Name = "comboBoxEdit_AnimationType";
            this.comboBoxEdit_AnimationType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_AnimationType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEdit_AnimationType.Size = new System.Drawing.Size(281, 20);
            this.comboBoxEdit_AnimationType.StyleController = this.layoutControl1;
            this.comboBoxEdit_AnimationType.TabIndex = 6;
            // 
            // checkBox_FollowPath
            // 
            this.checkBox_FollowPath.Location = new System.Drawing.Point(24, 315);
            this.checkBox_FollowPath.Name = "checkBox_FollowPath";
            this.checkBox_FollowPath.Properties.Caption = "Ακολουθήστε το μονοπάτι (Follow path)";
            this.checkBox_FollowPath.Size = new System.Drawing.Size(380, 19);
            this.checkBox_FollowPath.StyleController = this.layoutControl1;
            this.checkBox_FollowPath.TabIndex = 28;
            // 
            // checkBox_ApplyRotate
            // 
            this.checkBox_ApplyRotate.Location = new System.Drawing.Point(12, 421);
            this.checkBox_ApplyRotate.Name = "checkBox_ApplyRotate";
            this.checkBox_ApplyRotate.Properties.Caption = "Εφαρμόστε περιστροφή στην περίμετρο της μεταφερόμενης περιοχής";
            this.checkBox_ApplyRotate.Size = new System.Drawing.Size(404, 19);
            this.checkBox_ApplyRotate.StyleController = this.layoutControl1;
            this.checkBox_ApplyRotate.TabIndex = 27;
            // 
            // checkBox_ApplyScale
            // 
            this.checkBox_ApplyScale.Location = new System.Drawing.Point(12, 398);
            this.checkBox_ApplyScale.Name = "checkBox_ApplyScale";
            this.checkBox_ApplyScale.Properties.Caption = "Εφαρμόστε ζουμ κατά τη διάρκεια της μεταφοράς περιοχής";
            this.checkBox_ApplyScale.Size = new System.Drawing.Size(404, 19);
            this.checkBox_ApplyScale.StyleController = this.layoutControl1;
            this.checkBox_ApplyScale.TabIndex = 26;
            // 
            // checkBox_ApplyMove
            // 
            this.checkBox_ApplyMove.Location = new System.Drawing.Point(12, 260);
            this.checkBox_ApplyMove.Name = "checkBox_ApplyMove";
            this.checkBox_ApplyMove.Properties.Caption = "Μετατόπιση";
            this.checkBox_ApplyMove.Size = new System.Drawing.Size(404, 19);
            this.checkBox_ApplyMove.StyleController = this.layoutControl1;
            this.checkBox_ApplyMove.TabIndex = 25;
            this.checkBox_ApplyMove.CheckedChanged += new System.EventHandler(this.checkBox_ApplyMove_CheckedChanged);
            // 
            // simpleButton_Cancel
            // 
            this.simpleButton_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.simpleButton_Cancel.Location = new System.Drawing.Point(338, 444);
            this.simpleButton_Cancel.Name = "simpleButton_Cancel";
            this.simpleButton_Cancel.Size = new System.Drawing.Size(78, 22);
            this.simpleButton_Cancel.StyleController = this.layoutControl1;
            this.simpleButton_Cancel.TabIndex = 24;
            this.simpleButton_Cancel.Text = "Ακύρωση";
            // 
            // simpleButton_Ok
            // 
            this.simpleButton_Ok.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.simpleButton_Ok.Location = new System.Drawing.Point(256, 444);
            this.simpleButton_Ok.Name = "simpleButton_Ok";
            this.simpleButton_Ok.Size = new System.Drawing.Size(78, 22);
            this.simpleButton_Ok.StyleController = this.layoutControl1;
            this.simpleButton_Ok.TabIndex = 23;
            this.simpleButton_Ok.Text = "OK";
            // 
            // comboBoxEdit_AreaGuide
            // 
            this.comboBoxEdit_AreaGuide.Location = new System.Drawing.Point(111, 236);
            this.comboBoxEdit_AreaGuide.Name = "comboBoxEdit_AreaGuide";
            this.comboBoxEdit_AreaGuide.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_AreaGuide.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEdit_AreaGuide.Size = new System.Drawing.Size(305, 20);
            this.comboBoxEdit_AreaGuide.StyleController = this.layoutControl1;
            this.comboBoxEdit_AreaGuide.TabIndex = 6;
            // 
            // userControl_Easing
            // 
            this.userControl_Easing.Location = new System.Drawing.Point(12, 84);
            this.userControl_Easing.Name = "userControl_Easing";
            this.userControl_Easing.Size = new System.Drawing.Size(404, 148);
            this.userControl_Easing.TabIndex = 22;
            // 
            // textEdit_Duration
            // 
            this.textEdit_Duration.Location = new System.Drawing.Point(316, 36);
            this.textEdit_Duration.Name = "textEdit_Duration";
            this.textEdit_Duration.Properties.Mask.EditMask = "f0";
            this.textEdit_Duration.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.textEdit_Duration.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.textEdit_Duration.Size = new System.Drawing.Size(100, 20);
            this.textEdit_Duration.StyleController = this.layoutControl1;
            this.textEdit_Duration.TabIndex = 16;
            // 
            // textEdit_Delay
            // 
            this.textEdit_Delay.Location = new System.Drawing.Point(111, 36);
            this.textEdit_Delay.Name = "textEdit_Delay";
            this.textEdit_Delay.Properties.Mask.EditMask = "f0";
            this.textEdit_Delay.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.textEdit_Delay.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.textEdit_Delay.Size = new System.Drawing.Size(102, 20);
            this.textEdit_Delay.StyleController = this.layoutControl1;
            this.textEdit_Delay.TabIndex = 15;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_Delay,
            this.layoutControlItem_Duration,
            this.layoutControlItem_Easing,
            this.layoutControlItem_AreaGuide,
            this.layoutControlItem_OKBtn,
            this.layoutControlItem_CancelBtn,
            this.emptySpaceItem1,
            this.layoutControlItem1,
            this.layoutControlItem2,
            this.layoutControlItem3,
            this.layoutControlGroup2,
            this.layoutControlItem9,
            this.layoutControlItem_EventTrigger,
            this.layoutControlItem8});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Size = new System.Drawing.Size(428, 478);
            this.layoutControlGroup1.Text = "layoutControlGroup1";
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem_Delay
            // 
            this.layoutControlItem_Delay.Control = this.textEdit_Delay;
            this.layoutControlItem_Delay.CustomizationFormText = "Καθυστέρηση (secs)";
            this.layoutControlItem_Delay.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem_Delay.Name = "layoutControlItem_Delay";
            this.layoutControlItem_Delay.Size = new System.Drawing.Size(205, 24);
            this.layoutControlItem_Delay.Text = "Καθυστέρηση (secs)";
            this.layoutControlItem_Delay.TextSize = new System.Drawing.Size(95, 13);
            // 
            // layoutControlItem_Duration
            // 
            this.layoutControlItem_Duration.Control = this.textEdit_Duration;
            this.layoutControlItem_Duration.CustomizationFormText = "Διάρκεια (msecs)";
            this.layoutControlItem_Duration.Location = new System.Drawing.Point(205, 24);
            this.layoutControlItem_Duration.Name = "layoutControlItem_Duration";
            this.layoutControlItem_Duration.Size = new System.Drawing.Size(203, 24);
            this.layoutControlItem_Duration.Text = "Διάρκεια (msecs)";
            this.layoutControlItem_Duration.TextSize = new System.Drawing.Size(95, 13);
            // 
            // layoutControlItem_Easing
            // 
            this.layoutControlItem_Easing.Control = this.userControl_Easing;
            this.layoutControlItem_Easing.CustomizationFormText = "layoutControlItem3";
            this.layoutControlItem_Easing.Location = new System.Drawing.Point(0, 72);
            this.layoutControlItem_Easing.Name = "layoutControlItem_Easing";
            this.layoutControlItem_Easing.Size = new System.Drawing.Size(408, 152);
            this.layoutControlItem_Easing.Text = "layoutControlItem3";
            this.layoutControlItem_Easing.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem_Easing.TextToControlDistance = 0;
            this.layoutControlItem_Easing.TextVisible = false;
            // 
            // layoutControlItem_AreaGuide
            // 
            this.layoutControlItem_AreaGuide.Control = this.comboBoxEdit_AreaGuide;
            this.layoutControlItem_AreaGuide.CustomizationFormText = "Περιοχή εναύσματος";
            this.layoutControlItem_AreaGuide.Location = new System.Drawing.Point(0, 224);
            this.layoutControlItem_AreaGuide.Name = "layoutControlItem_AreaGuide";
            this.layoutControlItem_AreaGuide.Size = new System.Drawing.Size(408, 24);
            this.layoutControlItem_AreaGuide.Text = "Περιοχή εναύσματος";
            this.layoutControlItem_AreaGuide.TextSize = new System.Drawing.Size(95, 13);
            // 
            // layoutControlItem_OKBtn
            // 
            this.layoutControlItem_OKBtn.Control = this.simpleButton_Ok;
            this.layoutControlItem_OKBtn.CustomizationFormText = "layoutControlItem4";
            this.layoutControlItem_OKBtn.Location = new System.Drawing.Point(244, 432);
            this.layoutControlItem_OKBtn.MaxSize = new System.Drawing.Size(82, 26);
            this.layoutControlItem_OKBtn.MinSize = new System.Drawing.Size(82, 26);
            this.layoutControlItem_OKBtn.Name = "layoutControlItem4";
            this.layoutControlItem_OKBtn.Size = new System.Drawing.Size(82, 26);
            this.layoutControlItem_OKBtn.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_OKBtn.Text = "layoutControlItem4";
            this.layoutControlItem_OKBtn.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem_OKBtn.TextToControlDistance = 0;
            this.layoutControlItem_OKBtn.TextVisible = false;
            // 
            // layoutControlItem_CancelBtn
            // 
            this.layoutControlItem_CancelBtn.Control = this.simpleButton_Cancel;
            this.layoutControlItem_CancelBtn.CustomizationFormText = "layoutControlItem5";
            this.layoutControlItem_CancelBtn.Location = new System.Drawing.Point(326, 432);
            this.layoutControlItem_CancelBtn.MaxSize = new System.Drawing.Size(82, 26);
            this.layoutControlItem_CancelBtn.MinSize = new System.Drawing.Size(82, 26);
            this.layoutControlItem_CancelBtn.Name = "layoutControlItem5";
            this.layoutControlItem_CancelBtn.Size = new System.Drawing.Size(82, 26);
            this.layoutControlItem_CancelBtn.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_CancelBtn.Text = "layoutControlItem5";
            this.layoutControlItem_CancelBtn.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem_CancelBtn.TextToControlDistance = 0;
            this.layoutControlItem_CancelBtn.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.CustomizationFormText = "emptySpaceItem1";
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 432);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(244, 26);
            this.emptySpaceItem1.Text = "emptySpaceItem1";
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.checkBox_ApplyMove;
            this.layoutControlItem1.CustomizationFormText = "layoutControlItem1";
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 248);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(408, 23);
            this.layoutControlItem1.Text = "layoutControlItem1";
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextToControlDistance = 0;
            this.layoutControlItem1.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.checkBox_ApplyScale;
            this.layoutControlItem2.CustomizationFormText = "layoutControlItem3";
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 386);
            this.layoutControlItem2.Name = "layoutControlItem3";
            this.layoutControlItem2.Size = new System.Drawing.Size(408, 23);
            this.layoutControlItem2.Text = "layoutControlItem3";
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextToControlDistance = 0;
            this.layoutControlItem2.TextVisible = false;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.checkBox_ApplyRotate;
            this.layoutControlItem3.CustomizationFormText = "layoutControlItem2";
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 409);
            this.layoutControlItem3.Name = "layoutControlItem2";
            this.layoutControlItem3.Size = new System.Drawing.Size(408, 23);
            this.layoutControlItem3.Text = "layoutControlItem2";
            this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextToControlDistance = 0;
            this.layoutControlItem3.TextVisible = false;
            // 
            // layoutControlGroup2
            // 
            this.layoutControlGroup2.CustomizationFormText = "Κίνηση αγγίγματος σε συντεταγμένες περιοχής";
            this.layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem7,
            this.layoutControlItem_AnimationPath,
            this.layoutControlItem_AnimationType});
            this.layoutControlGroup2.Location = new System.Drawing.Point(0, 271);
            this.layoutControlGroup2.Name = "layoutControlGroup2";
            this.layoutControlGroup2.Size = new System.Drawing.Size(408, 115);
            this.layoutControlGroup2.Text = "Κίνηση αγγίγματος σε συντεταγμένες περιοχής";
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.checkBox_FollowPath;
            this.layoutControlItem7.CustomizationFormText = "layoutControlItem7";
            this.layoutControlItem7.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Size = new System.Drawing.Size(384, 23);
            this.layoutControlItem7.Text = "layoutControlItem7";
            this.layoutControlItem7.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem7.TextToControlDistance = 0;
            this.layoutControlItem7.TextVisible = false;
            // 
            // layoutControlItem_AnimationPath
            // 
            this.layoutControlItem_AnimationPath.Control = this.comboBoxEdit_AnimationPath;
            this.layoutControlItem_AnimationPath.CustomizationFormText = "Εφαρμόστε στο διαδρομή";
            this.layoutControlItem_AnimationPath.Location = new System.Drawing.Point(0, 23);
            this.layoutControlItem_AnimationPath.Name = "layoutControlItem_ApplyEvent";
            this.layoutControlItem_AnimationPath.Size = new System.Drawing.Size(384, 24);
            this.layoutControlItem_AnimationPath.Text = "Εφαρμόστε στο διαδρομή";
            this.layoutControlItem_AnimationPath.TextSize = new System.Drawing.Size(95, 13);
            // 
            // layoutControlItem_EventTrigger
            // 
            this.layoutControlItem_EventTrigger.Control = this.comboBoxEdit_EventTrigger;
            this.layoutControlItem_EventTrigger.CustomizationFormText = "Τύπος Εναύσματος";
            this.layoutControlItem_EventTrigger.Location = new System.Drawing.Point(91, 0);
            this.layoutControlItem_EventTrigger.Name = "layoutControlItem_EventTrigger";
            this.layoutControlItem_EventTrigger.Size = new System.Drawing.Size(317, 24);
            this.layoutControlItem_EventTrigger.Text = "Τύπος Εναύσματος";
            this.layoutControlItem_EventTrigger.TextSize = new System.Drawing.Size(95, 13);
            // 
            // layoutControlItem8
            // 
            this.layoutControlItem8.Control = this.buttonEdit_ShapeName;
            this.layoutControlItem8.CustomizationFormText = "Προορισμός εναύσματος";
            this.layoutControlItem8.Location = new System.Drawing.Point(0, 48);
            this.layoutControlItem8.Name = "layoutControlItem8";
            this.layoutControlItem8.Size = new System.Drawing.Size(408, 24);
            this.layoutControlItem8.Text = "Προορισμός εναύσματος";
            this.layoutControlItem8.TextSize = new System.Drawing.Size(95, 13);
            // 
            // layoutControlItem_AnimationType
            // 
            this.layoutControlItem_AnimationType.Control = this.comboBoxEdit_AnimationType;
            this.layoutControlItem_AnimationType.CustomizationFormText = "Τύπος Ανίμησης";
            this.layoutControlItem_AnimationType.Location = new System.Drawing.Point(0, 47);
            this.layoutControlItem_AnimationType.Name = "layoutControlItem_ApplyAnimationPath";
            this.layoutControlItem_AnimationType.Size = new System.Drawing.Size(384, 24);
            this.layoutControlItem_AnimationType.Text = "Τύπος Ανίμησης";
            this.layoutControlItem_AnimationType.TextSize = new System.Drawing.Size(95, 13);
            // 
            // layoutControlItem9
            // 
            this.layoutControlItem9.Control = this.checkBox_Enabled;
            this.layoutControlItem9.CustomizationFormText = "layoutControlItem9";
            this.layoutControlItem9.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem9.Name = "layoutControlItem9";
            this.layoutControlItem9.Size = new System.Drawing.Size(91, 24);
            this.layoutControlItem9.Text = "layoutControlItem9";
            this.layoutControlItem9.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem9.TextToControlDistance = 0;
            this.layoutControlItem9.TextVisible = false;
            // 
            // Frm_EventTransformToAreaGuide
            // 
            this.AcceptButton = this.simpleButton_Ok;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.simpleButton_Cancel;
            this.ClientSize = new System.Drawing.Size(428, 478);
            this.Controls.Add(this.layoutControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Frm_EventTransformToAreaGuide";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Επεξεργάσιμο Γεγονός - Μεταμορφώνει σε Περιοχή Οδηγού";
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.buttonEdit_ShapeName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_EventTrigger.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBox_Enabled.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_AnimationPath.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_AnimationType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBox_FollowPath.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBox_ApplyRotate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBox_ApplyScale.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBox_ApplyMove.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_AreaGuide.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Duration.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Delay.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Delay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Duration)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Easing)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_AreaGuide)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_OKBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_CancelBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_AnimationPath)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_EventTrigger)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_AnimationType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraEditors.TextEdit textEdit_Delay;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Delay;
        private DevExpress.XtraEditors.TextEdit textEdit_Duration;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Duration;
        private Animator.MediaDrawEditor.GlobalEditors.UserControls.UserControl_Easing userControl_Easing;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Easing;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_AreaGuide;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_AreaGuide;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Ok;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Cancel;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_OKBtn;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_CancelBtn;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraEditors.CheckEdit checkBox_ApplyMove;
        private DevExpress.XtraEditors.CheckEdit checkBox_ApplyScale;
        private DevExpress.XtraEditors.CheckEdit checkBox_ApplyRotate;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraEditors.CheckEdit checkBox_FollowPath;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_AnimationPath;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_AnimationType;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_AnimationType;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_AnimationPath;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_EventTrigger;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_EventTrigger;
        private DevExpress.XtraEditors.ComboBoxEdit buttonEdit_ShapeName;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraEditors.CheckEdit checkBox_Enabled;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
    }
}
