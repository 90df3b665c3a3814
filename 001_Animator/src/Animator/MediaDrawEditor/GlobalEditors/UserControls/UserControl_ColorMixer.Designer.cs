namespace Animator.MediaDrawEditor.GlobalEditors.UserControls{partial class UserControl_ColorMixer{
    /// <summary> 
    /// Required designer variable.
    /// </summary>
private System.ComponentModel.IContainer components;
 /// <summary> 
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing)
        {
            if (components != null)
            {
                components.Dispose();
            }
        }
        base.Dispose(disposing);
    }
    #region Component Designer generated code
    /// <summary> 
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
            this.components = new System.ComponentModel.Container();
            this.xtraTabControl1 = new DevExpress.XtraTab.XtraTabControl();
            this.RGBTabPage = new DevExpress.XtraTab.XtraTabPage();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.pictureEditColors = new DevExpress.XtraEditors.PictureEdit();
            this.pictureEditHueSat = new DevExpress.XtraEditors.PictureEdit();
            this.pictureEditLum = new DevExpress.XtraEditors.PictureEdit();
            this.simpleButtonBlack = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonWhite = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonLastColor = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonNext = new DevExpress.XtraEditors.SimpleButton();
            this.pictureBoxFinalColor = new System.Windows.Forms.PictureBox();
            this.spinEditG = new DevExpress.XtraEditors.SpinEdit();
            this.spinEditB = new DevExpress.XtraEditors.SpinEdit();
            this.spinEditR = new DevExpress.XtraEditors.SpinEdit();
            this.spinEditAlfa = new DevExpress.XtraEditors.SpinEdit();
            this.spinEditRed = new DevExpress.XtraEditors.SpinEdit();
            this.spinEditGreen = new DevExpress.XtraEditors.SpinEdit();
            this.spinEditBlue = new DevExpress.XtraEditors.SpinEdit();
            this.textEditHex = new DevExpress.XtraEditors.TextEdit();
            this.colorPickEditColor = new DevExpress.XtraEditors.ColorEdit();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem16 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem17 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem18 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem11 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem12 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem13 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem15 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem20 = new DevExpress.XtraLayout.LayoutControlItem();
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.bbiScope = new DevExpress.XtraBars.BarButtonItem();
            this.bbiHist = new DevExpress.XtraBars.BarButtonItem();
            this.bbiCopy = new DevExpress.XtraBars.BarButtonItem();
            this.bbiPaste = new DevExpress.XtraBars.BarButtonItem();
            this.bbiRowRGB = new DevExpress.XtraBars.BarButtonItem();
            this.bbiColRGB = new DevExpress.XtraBars.BarButtonItem();
            this.bbiRowBGR = new DevExpress.XtraBars.BarButtonItem();
            this.bbiColBGR = new DevExpress.XtraBars.BarButtonItem();
            this.bbiRowHSL = new DevExpress.XtraBars.BarButtonItem();
            this.popupMenuHM = new DevExpress.XtraBars.PopupMenu(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).BeginInit();
            this.xtraTabControl1.SuspendLayout();
            this.RGBTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEditColors.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEditHueSat.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEditLum.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxFinalColor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditG.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditB.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditR.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditAlfa.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditRed.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditGreen.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditBlue.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditHex.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorPickEditColor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem18)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem20)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuHM)).BeginInit();
            this.SuspendLayout();
            // 
            // xtraTabControl1
            // 
            this.xtraTabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraTabControl1.Location = new System.Drawing.Point(0, 0);
            this.xtraTabControl1.Name = "xtraTabControl1";
            this.xtraTabControl1.SelectedTabPage = this.RGBTabPage;
            this.xtraTabControl1.Size = new System.Drawing.Size(558, 400);
            this.xtraTabControl1.TabIndex = 0;
            this.xtraTabControl1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.RGBTabPage});
            // 
            // RGBTabPage
            // 
            this.RGBTabPage.Controls.Add(this.layoutControl1);
            this.RGBTabPage.Name = "RGBTabPage";
            this.RGBTabPage.Size = new System.Drawing.Size(549, 369);
            this.RGBTabPage.Text = "Color Mixer";
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.pictureEditColors);
            this.layoutControl1.Controls.Add(this.pictureEditHueSat);
            this.layoutControl1.Controls.Add(this.pictureEditLum);
            this.layoutControl1.Controls.Add(this.simpleButtonBlack);
            this.layoutControl1.Controls.Add(this.simpleButtonWhite);
            this.layoutControl1.Controls.Add(this.simpleButtonLastColor);
            this.layoutControl1.Controls.Add(this.simpleButtonNext);
            this.layoutControl1.Controls.Add(this.pictureBoxFinalColor);
            this.layoutControl1.Controls.Add(this.spinEditG);
            this.layoutControl1.Controls.Add(this.spinEditB);
            this.layoutControl1.Controls.Add(this.spinEditR);
            this.layoutControl1.Controls.Add(this.spinEditAlfa);
            this.layoutControl1.Controls.Add(this.spinEditRed);
            this.layoutControl1.Controls.Add(this.spinEditGreen);
            this.layoutControl1.Controls.Add(this.spinEditBlue);
            this.layoutControl1.Controls.Add(this.textEditHex);
            this.layoutControl1.Controls.Add(this.colorPickEditColor);
            this.layoutControl1.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsItemText.TextAlignMode = DevExpress.XtraLayout.TextAlignMode.AlignInGroupsRecursive;
            this.layoutControl1.OptionsView.AllowHotTrack = true;
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(549, 369);
            this.layoutControl1.TabIndex = 4;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // pictureEditColors
            // 
            this.pictureEditColors.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureEditColors.Location = new System.Drawing.Point(7, 7);
            this.pictureEditColors.Name = "pictureEditColors";
            this.pictureEditColors.Properties.PictureAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.pictureEditColors.Size = new System.Drawing.Size(226, 203);
            this.pictureEditColors.StyleController = this.layoutControl1;
            this.pictureEditColors.TabIndex = 0;
            this.pictureEditColors.MouseUp += new System.Windows.Forms.MouseEventHandler(this.On_pbColors_MouseUp);
            this.pictureEditColors.Paint += new System.Windows.Forms.PaintEventHandler(this.On_pbColorsChoosen_Paint);
            this.pictureEditColors.MouseMove += new System.Windows.Forms.MouseEventHandler(this.On_pbColors_MouseMove);
            this.pictureEditColors.MouseDown += new System.Windows.Forms.MouseEventHandler(this.On_pbColors_MouseDown);
            // 
            // pictureEditHueSat
            // 
            this.pictureEditHueSat.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureEditHueSat.Location = new System.Drawing.Point(244, 7);
            this.pictureEditHueSat.Name = "pictureEditHueSat";
            this.pictureEditHueSat.Size = new System.Drawing.Size(41, 203);
            this.pictureEditHueSat.StyleController = this.layoutControl1;
            this.pictureEditHueSat.TabIndex = 1;
            this.pictureEditHueSat.MouseUp += new System.Windows.Forms.MouseEventHandler(this.On_pbHueSat_MouseUp);
            this.pictureEditHueSat.Paint += new System.Windows.Forms.PaintEventHandler(this.On_pbHueSatChoosen_Paint);
            this.pictureEditHueSat.MouseMove += new System.Windows.Forms.MouseEventHandler(this.On_pbHueSat_MouseMove);
            this.pictureEditHueSat.MouseDown += new System.Windows.Forms.MouseEventHandler(this.On_pbHueSat_MouseDown);
            // 
            // pictureEditLum
            // 
            this.pictureEditLum.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureEditLum.Location = new System.Drawing.Point(296, 7);
            this.pictureEditLum.Name = "pictureEditLum";
            this.pictureEditLum.Size = new System.Drawing.Size(39, 203);
            this.pictureEditLum.StyleController = this.layoutControl1;
            this.pictureEditLum.TabIndex = 2;
            this.pictureEditLum.MouseUp += new System.Windows.Forms.MouseEventHandler(this.On_pbLum_MouseUp);
            this.pictureEditLum.Paint += new System.Windows.Forms.PaintEventHandler(this.On_pbLumChoosen_Paint);
            this.pictureEditLum.MouseMove += new System.Windows.Forms.MouseEventHandler(this.On_pbLum_MouseMove);
            this.pictureEditLum.MouseDown += new System.Windows.Forms.MouseEventHandler(this.On_pbLum_MouseDown);
            // 
            // simpleButtonBlack
            // 
            this.simpleButtonBlack.Location = new System.Drawing.Point(346, 7);
            this.simpleButtonBlack.Name = "simpleButtonBlack";
            this.simpleButtonBlack.Size = new System.Drawing.Size(197, 22);
            this.simpleButtonBlack.StyleController = this.layoutControl1;
            this.simpleButtonBlack.TabIndex = 23;
            this.simpleButtonBlack.Text = "Black";
            this.simpleButtonBlack.Click += new System.EventHandler(this.On_SelectBlackBtn_Clicked);
            // 
            // simpleButtonWhite
            // 
            this.simpleButtonWhite.Location = new System.Drawing.Point(346, 40);
            this.simpleButtonWhite.Name = "simpleButtonWhite";
            this.simpleButtonWhite.Size = new System.Drawing.Size(197, 22);
            this.simpleButtonWhite.StyleController = this.layoutControl1;
            this.simpleButtonWhite.TabIndex = 24;
            this.simpleButtonWhite.Text = "White";
            this.simpleButtonWhite.Click += new System.EventHandler(this.On_SelectWhiteBtn_Clicked);
            // 
            // simpleButtonLastColor
            // 
            this.simpleButtonLastColor.Location = new System.Drawing.Point(346, 73);
            this.simpleButtonLastColor.Name = "simpleButtonLastColor";
            this.simpleButtonLastColor.Size = new System.Drawing.Size(197, 22);
            this.simpleButtonLastColor.StyleController = this.layoutControl1;
            this.simpleButtonLastColor.TabIndex = 25;
            this.simpleButtonLastColor.Text = "Previous color";
            this.simpleButtonLastColor.Click += new System.EventHandler(this.On_LastColorBtn_Clicked);
            // 
            // simpleButtonNext
            // 
            this.simpleButtonNext.Location = new System.Drawing.Point(346, 106);
            this.simpleButtonNext.Name = "simpleButtonNext";
            this.simpleButtonNext.Size = new System.Drawing.Size(197, 22);
            this.simpleButtonNext.StyleController = this.layoutControl1;
            this.simpleButtonNext.TabIndex = 28;
            this.simpleButtonNext.Text = "Toggle palette";
            this.simpleButtonNext.Click += new System.EventHandler(this.On_NextBtn_Clicked);
            // 
            // pictureBoxFinalColor
            // 
            this.pictureBoxFinalColor.BackColor = System.Drawing.SystemColors.Control;
            this.pictureBoxFinalColor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBoxFinalColor.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pictureBoxFinalColor.Location = new System.Drawing.Point(346, 164);
            this.pictureBoxFinalColor.Name = "pictureBoxFinalColor";
            this.pictureBoxFinalColor.Size = new System.Drawing.Size(197, 46);
            this.pictureBoxFinalColor.TabIndex = 30;
            this.pictureBoxFinalColor.TabStop = false;
            // 
            // spinEditG
            // 
            this.spinEditG.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditG.Location = new System.Drawing.Point(41, 242);
            this.spinEditG.Name = "spinEditG";
            this.spinEditG.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinEditG.Properties.IsFloatValue = false;
            this.spinEditG.Properties.Mask.EditMask = "N00";
            this.spinEditG.Properties.MaxValue = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.spinEditG.Size = new System.Drawing.Size(137, 20);
            this.spinEditG.StyleController = this.layoutControl1;
            this.spinEditG.TabIndex = 3;
            this.spinEditG.EditValueChanged += new System.EventHandler(this.On_EditValueG_Changed);
            // 
            // spinEditB
            // 
            this.spinEditB.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditB.Location = new System.Drawing.Point(51, 273);
            this.spinEditB.Name = "spinEditB";
            this.spinEditB.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinEditB.Properties.IsFloatValue = false;
            this.spinEditB.Properties.Mask.EditMask = "N00";
            this.spinEditB.Properties.MaxValue = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.spinEditB.Size = new System.Drawing.Size(127, 20);
            this.spinEditB.StyleController = this.layoutControl1;
            this.spinEditB.TabIndex = 4;
            this.spinEditB.EditValueChanged += new System.EventHandler(this.On_EditValueG_Changed);
            // 
            // spinEditR
            // 
            this.spinEditR.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditR.Location = new System.Drawing.Point(42, 304);
            this.spinEditR.Name = "spinEditR";
            this.spinEditR.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinEditR.Properties.IsFloatValue = false;
            this.spinEditR.Properties.Mask.EditMask = "N00";
            this.spinEditR.Properties.MaxValue = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.spinEditR.Size = new System.Drawing.Size(136, 20);
            this.spinEditR.StyleController = this.layoutControl1;
            this.spinEditR.TabIndex = 5;
            this.spinEditR.EditValueChanged += new System.EventHandler(this.On_EditValueG_Changed);
            // 
            // spinEditAlfa
            // 
            this.spinEditAlfa.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditAlfa.Location = new System.Drawing.Point(49, 335);
            this.spinEditAlfa.Name = "spinEditAlfa";
            this.spinEditAlfa.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinEditAlfa.Properties.IsFloatValue = false;
            this.spinEditAlfa.Properties.Mask.EditMask = "N00";
            this.spinEditAlfa.Properties.MaxValue = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.spinEditAlfa.Size = new System.Drawing.Size(129, 20);
            this.spinEditAlfa.StyleController = this.layoutControl1;
            this.spinEditAlfa.TabIndex = 21;
            this.spinEditAlfa.EditValueChanged += new System.EventHandler(this.On_AlfaSpinEdit_EditValueChanged);
            // 
            // spinEditRed
            // 
            this.spinEditRed.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditRed.Location = new System.Drawing.Point(242, 242);
            this.spinEditRed.Name = "spinEditRed";
            this.spinEditRed.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinEditRed.Properties.IsFloatValue = false;
            this.spinEditRed.Properties.Mask.EditMask = "N00";
            this.spinEditRed.Properties.MaxValue = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.spinEditRed.Size = new System.Drawing.Size(113, 20);
            this.spinEditRed.StyleController = this.layoutControl1;
            this.spinEditRed.TabIndex = 9;
            this.spinEditRed.EditValueChanged += new System.EventHandler(this.OnHSLED_ValueChanged);
            // 
            // spinEditGreen
            // 
            this.spinEditGreen.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditGreen.Location = new System.Drawing.Point(239, 273);
            this.spinEditGreen.Name = "spinEditGreen";
            this.spinEditGreen.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinEditGreen.Properties.IsFloatValue = false;
            this.spinEditGreen.Properties.Mask.EditMask = "N00";
            this.spinEditGreen.Properties.MaxValue = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.spinEditGreen.Size = new System.Drawing.Size(116, 20);
            this.spinEditGreen.StyleController = this.layoutControl1;
            this.spinEditGreen.TabIndex = 10;
            this.spinEditGreen.EditValueChanged += new System.EventHandler(this.OnHSLED_ValueChanged);
            // 
            // spinEditBlue
            // 
            this.spinEditBlue.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditBlue.Location = new System.Drawing.Point(242, 304);
            this.spinEditBlue.Name = "spinEditBlue";
            this.spinEditBlue.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinEditBlue.Properties.IsFloatValue = false;
            this.spinEditBlue.Properties.Mask.EditMask = "N00";
            this.spinEditBlue.Properties.MaxValue = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.spinEditBlue.Size = new System.Drawing.Size(113, 20);
            this.spinEditBlue.StyleController = this.layoutControl1;
            this.spinEditBlue.TabIndex = 11;
            this.spinEditBlue.EditValueChanged += new System.EventHandler(this.OnHSLED_ValueChanged);
            // 
            // textEditHex
            // 
            this.textEditHex.EditValue = "";
            this.textEditHex.Location = new System.Drawing.Point(399, 242);
            this.textEditHex.Name = "textEditHex";
            this.textEditHex.Size = new System.Drawing.Size(141, 20);
            this.textEditHex.StyleController = this.layoutControl1;
            this.textEditHex.TabIndex = 18;
            this.textEditHex.EditValueChanged += new System.EventHandler(this.On_EDITHexcolor_EditValueChanged);
            // 
            // colorPickEditColor
            // 
            this.colorPickEditColor.EditValue = System.Drawing.Color.Empty;
            this.colorPickEditColor.Location = new System.Drawing.Point(366, 298);
            this.colorPickEditColor.Name = "colorPickEditColor";
            this.colorPickEditColor.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.colorPickEditColor.Size = new System.Drawing.Size(174, 20);
            this.colorPickEditColor.StyleController = this.layoutControl1;
            this.colorPickEditColor.TabIndex = 32;
            this.colorPickEditColor.EditValueChanged += new System.EventHandler(this.colorPickEditColor_EditValueChanged);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem2,
            this.layoutControlItem3,
            this.layoutControlItem4,
            this.layoutControlItem16,
            this.layoutControlItem5,
            this.layoutControlItem17,
            this.layoutControlItem18,
            this.layoutControlItem6,
            this.layoutControlGroup2});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Size = new System.Drawing.Size(549, 369);
            this.layoutControlGroup1.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup1.Text = "layoutControlGroup1";
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.pictureEditColors;
            this.layoutControlItem2.CustomizationFormText = "layoutControlItem2";
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem2.MaxSize = new System.Drawing.Size(237, 214);
            this.layoutControlItem2.MinSize = new System.Drawing.Size(237, 214);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(237, 214);
            this.layoutControlItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem2.Text = "layoutControlItem2";
            this.layoutControlItem2.TextLocation = DevExpress.Utils.Locations.Left;
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextToControlDistance = 0;
            this.layoutControlItem2.TextVisible = false;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.pictureEditHueSat;
            this.layoutControlItem3.CustomizationFormText = "layoutControlItem3";
            this.layoutControlItem3.Location = new System.Drawing.Point(237, 0);
            this.layoutControlItem3.MaxSize = new System.Drawing.Size(52, 214);
            this.layoutControlItem3.MinSize = new System.Drawing.Size(52, 214);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(52, 214);
            this.layoutControlItem3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem3.Text = "layoutControlItem3";
            this.layoutControlItem3.TextLocation = DevExpress.Utils.Locations.Left;
            this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextToControlDistance = 0;
            this.layoutControlItem3.TextVisible = false;
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.pictureEditLum;
            this.layoutControlItem4.CustomizationFormText = "layoutControlItem4";
            this.layoutControlItem4.Location = new System.Drawing.Point(289, 0);
            this.layoutControlItem4.MaxSize = new System.Drawing.Size(50, 214);
            this.layoutControlItem4.MinSize = new System.Drawing.Size(50, 214);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(50, 214);
            this.layoutControlItem4.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem4.Text = "layoutControlItem4";
            this.layoutControlItem4.TextLocation = DevExpress.Utils.Locations.Left;
            this.layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem4.TextToControlDistance = 0;
            this.layoutControlItem4.TextVisible = false;
            // 
            // layoutControlItem16
            // 
            this.layoutControlItem16.Control = this.simpleButtonWhite;
            this.layoutControlItem16.CustomizationFormText = "layoutControlItem16";
            this.layoutControlItem16.Location = new System.Drawing.Point(339, 33);
            this.layoutControlItem16.Name = "layoutControlItem16";
            this.layoutControlItem16.Size = new System.Drawing.Size(208, 33);
            this.layoutControlItem16.Text = "layoutControlItem16";
            this.layoutControlItem16.TextLocation = DevExpress.Utils.Locations.Left;
            this.layoutControlItem16.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem16.TextToControlDistance = 0;
            this.layoutControlItem16.TextVisible = false;
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.simpleButtonLastColor;
            this.layoutControlItem5.CustomizationFormText = "layoutControlItem5";
            this.layoutControlItem5.Location = new System.Drawing.Point(339, 66);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(208, 33);
            this.layoutControlItem5.Text = "layoutControlItem5";
            this.layoutControlItem5.TextLocation = DevExpress.Utils.Locations.Left;
            this.layoutControlItem5.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem5.TextToControlDistance = 0;
            this.layoutControlItem5.TextVisible = false;
            // 
            // layoutControlItem17
            // 
            this.layoutControlItem17.Control = this.simpleButtonNext;
            this.layoutControlItem17.CustomizationFormText = "layoutControlItem17";
            this.layoutControlItem17.Location = new System.Drawing.Point(339, 99);
            this.layoutControlItem17.Name = "layoutControlItem17";
            this.layoutControlItem17.Size = new System.Drawing.Size(208, 33);
            this.layoutControlItem17.Text = "layoutControlItem17";
            this.layoutControlItem17.TextLocation = DevExpress.Utils.Locations.Left;
            this.layoutControlItem17.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem17.TextToControlDistance = 0;
            this.layoutControlItem17.TextVisible = false;
            // 
            // layoutControlItem18
            // 
            this.layoutControlItem18.Control = this.pictureBoxFinalColor;
            this.layoutControlItem18.CustomizationFormText = "Color: ";
            this.layoutControlItem18.Location = new System.Drawing.Point(339, 132);
            this.layoutControlItem18.Name = "layoutControlItem18";
            this.layoutControlItem18.Size = new System.Drawing.Size(208, 82);
            this.layoutControlItem18.Text = "Color: ";
            this.layoutControlItem18.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem18.TextSize = new System.Drawing.Size(37, 20);
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.simpleButtonBlack;
            this.layoutControlItem6.CustomizationFormText = "layoutControlItem6";
            this.layoutControlItem6.Location = new System.Drawing.Point(339, 0);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new System.Drawing.Size(208, 33);
            this.layoutControlItem6.Text = "layoutControlItem6";
            this.layoutControlItem6.TextLocation = DevExpress.Utils.Locations.Left;
            this.layoutControlItem6.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem6.TextToControlDistance = 0;
            this.layoutControlItem6.TextVisible = false;
            // 
            // layoutControlItem15
            // 
            this.layoutControlItem15.Control = this.colorPickEditColor;
            this.layoutControlItem15.CustomizationFormText = "Custom Color: ";
            this.layoutControlItem15.Location = new System.Drawing.Point(356, 31);
            this.layoutControlItem15.Name = "layoutControlItem15";
            this.layoutControlItem15.Size = new System.Drawing.Size(185, 98);
            this.layoutControlItem15.Text = "Custom Color: ";
            this.layoutControlItem15.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem15.TextSize = new System.Drawing.Size(63, 20);
            // 
            // layoutControlGroup2
            // 
            this.layoutControlGroup2.CustomizationFormText = "RGB";
            this.layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem7,
            this.layoutControlItem8,
            this.layoutControlItem9,
            this.layoutControlItem10,
            this.layoutControlItem11,
            this.layoutControlItem12,
            this.layoutControlItem13,
            this.layoutControlItem20,
            this.layoutControlItem15});
            this.layoutControlGroup2.Location = new System.Drawing.Point(0, 214);
            this.layoutControlGroup2.Name = "layoutControlGroup2";
            this.layoutControlGroup2.Size = new System.Drawing.Size(547, 153);
            this.layoutControlGroup2.Text = "RGB";
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.spinEditG;
            this.layoutControlItem7.CustomizationFormText = "R:";
            this.layoutControlItem7.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Size = new System.Drawing.Size(179, 31);
            this.layoutControlItem7.Text = "Red";
            this.layoutControlItem7.TextLocation = DevExpress.Utils.Locations.Left;
            this.layoutControlItem7.TextSize = new System.Drawing.Size(26, 20);
            // 
            // layoutControlItem8
            // 
            this.layoutControlItem8.Control = this.spinEditB;
            this.layoutControlItem8.CustomizationFormText = "Green:";
            this.layoutControlItem8.Location = new System.Drawing.Point(0, 31);
            this.layoutControlItem8.Name = "layoutControlItem8";
            this.layoutControlItem8.Size = new System.Drawing.Size(179, 31);
            this.layoutControlItem8.Text = "Green";
            this.layoutControlItem8.TextLocation = DevExpress.Utils.Locations.Left;
            this.layoutControlItem8.TextSize = new System.Drawing.Size(36, 20);
            // 
            // layoutControlItem9
            // 
            this.layoutControlItem9.Control = this.spinEditR;
            this.layoutControlItem9.CustomizationFormText = "B:";
            this.layoutControlItem9.Location = new System.Drawing.Point(0, 62);
            this.layoutControlItem9.Name = "layoutControlItem9";
            this.layoutControlItem9.Size = new System.Drawing.Size(179, 31);
            this.layoutControlItem9.Text = "Blue";
            this.layoutControlItem9.TextLocation = DevExpress.Utils.Locations.Left;
            this.layoutControlItem9.TextSize = new System.Drawing.Size(27, 20);
            // 
            // layoutControlItem10
            // 
            this.layoutControlItem10.Control = this.spinEditAlfa;
            this.layoutControlItem10.CustomizationFormText = "Alpha: ";
            this.layoutControlItem10.Location = new System.Drawing.Point(0, 93);
            this.layoutControlItem10.Name = "layoutControlItem10";
            this.layoutControlItem10.Size = new System.Drawing.Size(179, 36);
            this.layoutControlItem10.Text = "Alpha: ";
            this.layoutControlItem10.TextLocation = DevExpress.Utils.Locations.Left;
            this.layoutControlItem10.TextSize = new System.Drawing.Size(34, 20);
            // 
            // layoutControlItem11
            // 
            this.layoutControlItem11.Control = this.spinEditBlue;
            this.layoutControlItem11.CustomizationFormText = "Blue:";
            this.layoutControlItem11.Location = new System.Drawing.Point(179, 62);
            this.layoutControlItem11.Name = "layoutControlItem11";
            this.layoutControlItem11.Size = new System.Drawing.Size(177, 67);
            this.layoutControlItem11.Text = "Hue";
            this.layoutControlItem11.TextLocation = DevExpress.Utils.Locations.Left;
            this.layoutControlItem11.TextSize = new System.Drawing.Size(48, 20);
            // 
            // layoutControlItem12
            // 
            this.layoutControlItem12.Control = this.spinEditGreen;
            this.layoutControlItem12.CustomizationFormText = "Green:";
            this.layoutControlItem12.Location = new System.Drawing.Point(179, 31);
            this.layoutControlItem12.Name = "layoutControlItem12";
            this.layoutControlItem12.Size = new System.Drawing.Size(177, 31);
            this.layoutControlItem12.Text = "Sat:";
            this.layoutControlItem12.TextLocation = DevExpress.Utils.Locations.Left;
            this.layoutControlItem12.TextSize = new System.Drawing.Size(45, 20);
            // 
            // layoutControlItem13
            // 
            this.layoutControlItem13.Control = this.spinEditRed;
            this.layoutControlItem13.CustomizationFormText = "Red:";
            this.layoutControlItem13.Location = new System.Drawing.Point(179, 0);
            this.layoutControlItem13.Name = "layoutControlItem13";
            this.layoutControlItem13.Size = new System.Drawing.Size(177, 31);
            this.layoutControlItem13.Text = "Lum";
            this.layoutControlItem13.TextLocation = DevExpress.Utils.Locations.Left;
            this.layoutControlItem13.TextSize = new System.Drawing.Size(48, 20);
            // 
            // layoutControlItem20
            // 
            this.layoutControlItem20.Control = this.textEditHex;
            this.layoutControlItem20.CustomizationFormText = "Hex #: ";
            this.layoutControlItem20.Location = new System.Drawing.Point(356, 0);
            this.layoutControlItem20.Name = "layoutControlItem20";
            this.layoutControlItem20.Size = new System.Drawing.Size(185, 31);
            this.layoutControlItem20.Text = "Hex #: ";
            this.layoutControlItem20.TextLocation = DevExpress.Utils.Locations.Left;
            this.layoutControlItem20.TextSize = new System.Drawing.Size(28, 20);
            // 
            // barManager1
            // 
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.bbiScope,
            this.bbiHist,
            this.bbiCopy,
            this.bbiPaste,
            this.bbiRowRGB,
            this.bbiColRGB,
            this.bbiRowBGR,
            this.bbiColBGR,
            this.bbiRowHSL});
            this.barManager1.MaxItemId = 11;
            // 
            // bbiScope
            // 
            this.bbiScope.Caption = "Scope";
            this.bbiScope.Id = 1;
            this.bbiScope.Name = "bbiScope";
            // 
            // bbiHist
            // 
            this.bbiHist.Caption = "Histogram";
            this.bbiHist.Id = 2;
            this.bbiHist.Name = "bbiHist";
            // 
            // bbiCopy
            // 
            this.bbiCopy.Caption = "Copy";
            this.bbiCopy.Id = 3;
            this.bbiCopy.Name = "bbiCopy";
            // 
            // bbiPaste
            // 
            this.bbiPaste.Caption = "Paste";
            this.bbiPaste.Id = 4;
            this.bbiPaste.Name = "bbiPaste";
            // 
            // bbiRowRGB
            // 
            this.bbiRowRGB.Caption = "Row RGB";
            this.bbiRowRGB.Id = 5;
            this.bbiRowRGB.Name = "bbiRowRGB";
            // 
            // bbiColRGB
            // 
            this.bbiColRGB.Caption = "Col RGB";
            this.bbiColRGB.Id = 6;
            this.bbiColRGB.Name = "bbiColRGB";
            // 
            // bbiRowBGR
            // 
            this.bbiRowBGR.Caption = "Row BGR";
            this.bbiRowBGR.Id = 7;
            this.bbiRowBGR.Name = "bbiRowBGR";
            // 
            // bbiColBGR
            // 
            this.bbiColBGR.Caption = "Col BGR";
            this.bbiColBGR.Id = 9;
            this.bbiColBGR.Name = "bbiColBGR";
            // 
            // bbiRowHSL
            // 
            this.bbiRowHSL.Caption = "Row HSL";
            this.bbiRowHSL.Id = 10;
            this.bbiRowHSL.Name = "bbiRowHSL";
            // 
            // popupMenuHM
            // 
            this.popupMenuHM.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiColBGR),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiScope),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiRowHSL, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiHist),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiCopy),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiPaste),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiRowRGB, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiColRGB),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiRowBGR)});
            this.popupMenuHM.Manager = this.barManager1;
            this.popupMenuHM.Name = "popupMenuHM";
            // 
            // UserControl_ColorMixer
            // 
            this.Controls.Add(this.xtraTabControl1);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "UserControl_ColorMixer";
            this.Size = new System.Drawing.Size(558, 400);
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).EndInit();
            this.xtraTabControl1.ResumeLayout(false);
            this.RGBTabPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureEditColors.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEditHueSat.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEditLum.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxFinalColor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditG.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditB.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditR.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditAlfa.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditRed.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditGreen.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditBlue.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditHex.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorPickEditColor.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem17)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem18)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem20)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuHM)).EndInit();
            this.ResumeLayout(false);

    }
    #endregion
    public DevExpress.XtraTab.XtraTabControl xtraTabControl1;
    private DevExpress.XtraTab.XtraTabPage RGBTabPage;
    private DevExpress.XtraEditors.SpinEdit spinEditG;
    private DevExpress.XtraEditors.TextEdit textEditHex;
    private DevExpress.XtraEditors.PictureEdit pictureEditColors;
    private DevExpress.XtraEditors.PictureEdit pictureEditHueSat;
    private DevExpress.XtraEditors.PictureEdit pictureEditLum;
    private DevExpress.XtraEditors.SpinEdit spinEditRed;
    private DevExpress.XtraEditors.SpinEdit spinEditGreen;
    private DevExpress.XtraEditors.SpinEdit spinEditBlue;
    private DevExpress.XtraEditors.SpinEdit spinEditB;
    private DevExpress.XtraEditors.SpinEdit spinEditR;
    private DevExpress.XtraEditors.SimpleButton simpleButtonBlack;
    private DevExpress.XtraEditors.SimpleButton simpleButtonWhite;
    private DevExpress.XtraEditors.SimpleButton simpleButtonLastColor;
    private DevExpress.XtraEditors.SimpleButton simpleButtonNext;
    private DevExpress.XtraEditors.SpinEdit spinEditAlfa;
    private DevExpress.XtraBars.BarManager barManager1;
    private DevExpress.XtraBars.BarDockControl barDockControlTop;
    private DevExpress.XtraBars.BarDockControl barDockControlBottom;
    private DevExpress.XtraBars.BarDockControl barDockControlLeft;
    private DevExpress.XtraBars.BarDockControl barDockControlRight;
    private DevExpress.XtraBars.PopupMenu popupMenuHM;
    private DevExpress.XtraBars.BarButtonItem bbiScope;
    private DevExpress.XtraBars.BarButtonItem bbiHist;
    private DevExpress.XtraBars.BarButtonItem bbiCopy;
    private DevExpress.XtraBars.BarButtonItem bbiPaste;
    private DevExpress.XtraBars.BarButtonItem bbiRowRGB;
    private DevExpress.XtraBars.BarButtonItem bbiColRGB;
    private DevExpress.XtraBars.BarButtonItem bbiRowBGR;
    private DevExpress.XtraBars.BarButtonItem bbiColBGR;
    private DevExpress.XtraEditors.ColorEdit colorPickEditColor;
    private System.Windows.Forms.PictureBox pictureBoxFinalColor;
    private DevExpress.XtraBars.BarButtonItem bbiRowHSL;
    private DevExpress.XtraLayout.LayoutControl layoutControl1;
    private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem16;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem17;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem18;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem13;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem12;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem20;
    private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem15;
}
}
