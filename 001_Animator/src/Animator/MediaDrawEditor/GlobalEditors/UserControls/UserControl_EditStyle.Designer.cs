using System;

namespace Animator.MediaDrawEditor.GlobalEditors.UserControls
{
    public class UserControl_EditStyle : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraEditors.ComboBoxEdit colorDirection;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Style;
        private DevExpress.XtraEditors.ColorEdit color;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_GradientStyle;
        private DevExpress.XtraEditors.ColorEdit color2;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditDashStyle;
        private DevExpress.XtraEditors.TextEdit textEdit_Weight;
        private DevExpress.XtraEditors.ColorEdit color1;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_DashStyle;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_LineStyle;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_FillSylte;
        private DevExpress.XtraLayout.LayoutControlItem LayoutControlItem_Weight;
        private DevExpress.XtraLayout.LayoutControlItem LayoutControlItem_BeginColor;
        private DevExpress.XtraLayout.LayoutControlItem LayoutControlItem_EndColor;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_GradientStyle;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_LineStyle;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_DashStyle;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_ColorDir;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Style;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Color;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_GradientShape;
        private Lorbefen.MediaGis.WinForms.MapControl mapControl1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_ExampleMap;

        Lorbefen.MediaGis.Core.PenStyle PS;
        Lorbefen.MediaGis.Core.BrushStyle BS;
        Lorbefen.MediaGis.Core.Cad Cad;
        int Sid;

        public UserControl_EditStyle()
        {
            InitializeComponent();
        }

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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.mapControl1 = new Lorbefen.MediaGis.WinForms.MapControl();
            this.colorDirection = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxEdit_Style = new DevExpress.XtraEditors.ComboBoxEdit();
            this.color = new DevExpress.XtraEditors.ColorEdit();
            this.comboBoxEdit_GradientStyle = new DevExpress.XtraEditors.ComboBoxEdit();
            this.color2 = new DevExpress.XtraEditors.ColorEdit();
            this.comboBoxEditDashStyle = new DevExpress.XtraEditors.ComboBoxEdit();
            this.textEdit_Weight = new DevExpress.XtraEditors.TextEdit();
            this.color1 = new DevExpress.XtraEditors.ColorEdit();
            this.comboBoxEdit_DashStyle = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxEdit_LineStyle = new DevExpress.XtraEditors.ComboBoxEdit();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroup_FillSylte = new DevExpress.XtraLayout.LayoutControlGroup();
            this.LayoutControlItem_Weight = new DevExpress.XtraLayout.LayoutControlItem();
            this.LayoutControlItem_BeginColor = new DevExpress.XtraLayout.LayoutControlItem();
            this.LayoutControlItem_EndColor = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_GradientStyle = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_LineStyle = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_DashStyle = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_ColorDir = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Style = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Color = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_GradientShape = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_ExampleMap = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.colorDirection.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Style.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.color.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_GradientStyle.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.color2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditDashStyle.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Weight.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.color1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_DashStyle.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_LineStyle.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_FillSylte)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LayoutControlItem_Weight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LayoutControlItem_BeginColor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LayoutControlItem_EndColor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_GradientStyle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_LineStyle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_DashStyle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_ColorDir)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Style)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Color)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_GradientShape)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_ExampleMap)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.mapControl1);
            this.layoutControl1.Controls.Add(this.colorDirection);
            this.layoutControl1.Controls.Add(this.comboBoxEdit_Style);
            this.layoutControl1.Controls.Add(this.color);
            this.layoutControl1.Controls.Add(this.comboBoxEdit_GradientStyle);
            this.layoutControl1.Controls.Add(this.color2);
            this.layoutControl1.Controls.Add(this.comboBoxEditDashStyle);
            this.layoutControl1.Controls.Add(this.textEdit_Weight);
            this.layoutControl1.Controls.Add(this.color1);
            this.layoutControl1.Controls.Add(this.comboBoxEdit_DashStyle);
            this.layoutControl1.Controls.Add(this.comboBoxEdit_LineStyle);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.Root;
            this.layoutControl1.Size = new System.Drawing.Size(364, 514);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // mapControl1
            // 
            this.mapControl1.DoubleBufferPixelFormat = System.Drawing.Imaging.PixelFormat.Format32bppArgb;
            this.mapControl1.Location = new System.Drawing.Point(154, 345);
            this.mapControl1.Name = "mapControl1";
            this.mapControl1.Size = new System.Drawing.Size(197, 156);
            this.mapControl1.TabIndex = 4;
            this.mapControl1.ZoomOnMouseWheel = true;
            // 
            // colorDirection
            // 
            this.colorDirection.Location = new System.Drawing.Point(167, 308);
            this.colorDirection.Name = "colorDirection";
            this.colorDirection.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.colorDirection.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.colorDirection.Size = new System.Drawing.Size(171, 20);
            this.colorDirection.StyleController = this.layoutControl1;
            this.colorDirection.TabIndex = 13;
            this.colorDirection.SelectedIndexChanged += new System.EventHandler(this.OnClick_ColorGradientPosition);
            // 
            // comboBoxEdit_Style
            // 
            this.comboBoxEdit_Style.Location = new System.Drawing.Point(167, 284);
            this.comboBoxEdit_Style.Name = "comboBoxEdit_Style";
            this.comboBoxEdit_Style.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_Style.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEdit_Style.Size = new System.Drawing.Size(171, 20);
            this.comboBoxEdit_Style.StyleController = this.layoutControl1;
            this.comboBoxEdit_Style.TabIndex = 12;
            this.comboBoxEdit_Style.SelectedIndexChanged += new System.EventHandler(this.OnClick_ColorDirection);
            // 
            // color
            // 
            this.color.EditValue = System.Drawing.Color.Empty;
            this.color.Location = new System.Drawing.Point(167, 260);
            this.color.Name = "color";
            this.color.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.color.Size = new System.Drawing.Size(171, 20);
            this.color.StyleController = this.layoutControl1;
            this.color.TabIndex = 11;
            this.color.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.ColorDialogEditor);
            this.color.EditValueChanged += new System.EventHandler(this.OnChanged_Color);
            // 
            // comboBoxEdit_GradientStyle
            // 
            this.comboBoxEdit_GradientStyle.Location = new System.Drawing.Point(167, 236);
            this.comboBoxEdit_GradientStyle.Name = "comboBoxEdit_GradientStyle";
            this.comboBoxEdit_GradientStyle.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_GradientStyle.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEdit_GradientStyle.Size = new System.Drawing.Size(171, 20);
            this.comboBoxEdit_GradientStyle.StyleController = this.layoutControl1;
            this.comboBoxEdit_GradientStyle.TabIndex = 10;
            this.comboBoxEdit_GradientStyle.SelectedIndexChanged += new System.EventHandler(this.OnChanged_GradientStyle);
            // 
            // color2
            // 
            this.color2.EditValue = System.Drawing.Color.Empty;
            this.color2.Location = new System.Drawing.Point(167, 212);
            this.color2.Name = "color2";
            this.color2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.color2.Size = new System.Drawing.Size(171, 20);
            this.color2.StyleController = this.layoutControl1;
            this.color2.TabIndex = 9;
            this.color2.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.ColorDialogEditor);
            this.color2.EditValueChanged += new System.EventHandler(this.OnChanged_Color2);
            // 
            // comboBoxEditDashStyle
            // 
            this.comboBoxEditDashStyle.Location = new System.Drawing.Point(167, 188);
            this.comboBoxEditDashStyle.Name = "comboBoxEditDashStyle";
            this.comboBoxEditDashStyle.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditDashStyle.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEditDashStyle.Size = new System.Drawing.Size(171, 20);
            this.comboBoxEditDashStyle.StyleController = this.layoutControl1;
            this.comboBoxEditDashStyle.TabIndex = 8;
            this.comboBoxEditDashStyle.SelectedIndexChanged += new System.EventHandler(this.OnClick_Style);
            // 
            // textEdit_Weight
            // 
            this.textEdit_Weight.Location = new System.Drawing.Point(167, 118);
            this.textEdit_Weight.Name = "textEdit_Weight";
            this.textEdit_Weight.Size = new System.Drawing.Size(171, 20);
            this.textEdit_Weight.StyleController = this.layoutControl1;
            this.textEdit_Weight.TabIndex = 7;
            this.textEdit_Weight.EditValueChanged += new System.EventHandler(this.OnChanged_Weight);
            // 
            // color1
            // 
            this.color1.EditValue = System.Drawing.Color.Empty;
            this.color1.Location = new System.Drawing.Point(167, 70);
            this.color1.Name = "color1";
            this.color1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.color1.Size = new System.Drawing.Size(171, 20);
            this.color1.StyleController = this.layoutControl1;
            this.color1.TabIndex = 6;
            this.color1.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.ColorDialogEditor);
            this.color1.EditValueChanged += new System.EventHandler(this.OnChanged_Color1);
            // 
            // comboBoxEdit_DashStyle
            // 
            this.comboBoxEdit_DashStyle.Location = new System.Drawing.Point(167, 94);
            this.comboBoxEdit_DashStyle.Name = "comboBoxEdit_DashStyle";
            this.comboBoxEdit_DashStyle.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_DashStyle.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEdit_DashStyle.Size = new System.Drawing.Size(171, 20);
            this.comboBoxEdit_DashStyle.StyleController = this.layoutControl1;
            this.comboBoxEdit_DashStyle.TabIndex = 5;
            this.comboBoxEdit_DashStyle.SelectedIndexChanged += new System.EventHandler(this.OnClick_PenDashStyle);
            // 
            // comboBoxEdit_LineStyle
            // 
            this.comboBoxEdit_LineStyle.Location = new System.Drawing.Point(167, 46);
            this.comboBoxEdit_LineStyle.Name = "comboBoxEdit_LineStyle";
            this.comboBoxEdit_LineStyle.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_LineStyle.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEdit_LineStyle.Size = new System.Drawing.Size(171, 20);
            this.comboBoxEdit_LineStyle.StyleController = this.layoutControl1;
            this.comboBoxEdit_LineStyle.TabIndex = 4;
            this.comboBoxEdit_LineStyle.SelectedIndexChanged += new System.EventHandler(this.OnClick_LineStyle);
            // 
            // Root
            // 
            this.Root.CustomizationFormText = "Root";
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroup2,
            this.layoutControlGroup_FillSylte,
            this.layoutControlItem_ExampleMap});
            this.Root.Location = new System.Drawing.Point(0, 0);
            this.Root.Name = "Root";
            this.Root.Size = new System.Drawing.Size(364, 514);
            this.Root.Text = "Root";
            this.Root.TextVisible = false;
            // 
            // layoutControlGroup2
            // 
            this.layoutControlGroup2.CustomizationFormText = "Line style";
            this.layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_LineStyle,
            this.layoutControlItem_DashStyle,
            this.layoutControlItem_ColorDir,
            this.LayoutControlItem_Weight});
            this.layoutControlGroup2.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup2.Name = "layoutControlGroup2";
            this.layoutControlGroup2.Size = new System.Drawing.Size(342, 142);
            this.layoutControlGroup2.Text = "Line style";
            // 
            // layoutControlGroup_FillSylte
            // 
            this.layoutControlGroup_FillSylte.CustomizationFormText = "Brush style";
            this.layoutControlGroup_FillSylte.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_GradientStyle,
            this.LayoutControlItem_BeginColor,
            this.LayoutControlItem_EndColor,
            this.layoutControlItem_Style,
            this.layoutControlItem_Color,
            this.layoutControlItem_GradientShape});
            this.layoutControlGroup_FillSylte.Location = new System.Drawing.Point(0, 142);
            this.layoutControlGroup_FillSylte.Name = "layoutControlGroup_FillSylte";
            this.layoutControlGroup_FillSylte.Size = new System.Drawing.Size(342, 190);
            this.layoutControlGroup_FillSylte.Text = "Brush style";
            // 
            // LayoutControlItem_Weight
            // 
            this.LayoutControlItem_Weight.Control = this.textEdit_Weight;
            this.LayoutControlItem_Weight.CustomizationFormText = "Width";
            this.LayoutControlItem_Weight.Location = new System.Drawing.Point(0, 72);
            this.LayoutControlItem_Weight.Name = "LayoutControlItem_Weight";
            this.LayoutControlItem_Weight.Size = new System.Drawing.Size(316, 24);
            this.LayoutControlItem_Weight.Text = "Width";
            this.LayoutControlItem_Weight.TextSize = new System.Drawing.Size(137, 13);
            // 
            // LayoutControlItem_BeginColor
            // 
            this.LayoutControlItem_BeginColor.Control = this.color;
            this.LayoutControlItem_BeginColor.CustomizationFormText = "Color 2";
            this.LayoutControlItem_BeginColor.Location = new System.Drawing.Point(0, 72);
            this.LayoutControlItem_BeginColor.Name = "LayoutControlItem_BeginColor";
            this.LayoutControlItem_BeginColor.Size = new System.Drawing.Size(316, 24);
            this.LayoutControlItem_BeginColor.Text = "Color 2";
            this.LayoutControlItem_BeginColor.TextSize = new System.Drawing.Size(137, 13);
            // 
            // LayoutControlItem_EndColor
            // 
            this.LayoutControlItem_EndColor.Control = this.color2;
            this.LayoutControlItem_EndColor.CustomizationFormText = "Color";
            this.LayoutControlItem_EndColor.Location = new System.Drawing.Point(0, 24);
            this.LayoutControlItem_EndColor.Name = "LayoutControlItem_EndColor";
            this.LayoutControlItem_EndColor.Size = new System.Drawing.Size(316, 24);
            this.LayoutControlItem_EndColor.Text = "Color";
            this.LayoutControlItem_EndColor.TextSize = new System.Drawing.Size(137, 13);
            // 
            // layoutControlItem_GradientStyle
            // 
            this.layoutControlItem_GradientStyle.Control = this.comboBoxEdit_GradientStyle;
            this.layoutControlItem_GradientStyle.CustomizationFormText = "Gradient style";
            this.layoutControlItem_GradientStyle.Location = new System.Drawing.Point(0, 48);
            this.layoutControlItem_GradientStyle.Name = "layoutControlItem_GradientStyle";
            this.layoutControlItem_GradientStyle.Size = new System.Drawing.Size(316, 24);
            this.layoutControlItem_GradientStyle.Text = "Gradient style";
            this.layoutControlItem_GradientStyle.TextSize = new System.Drawing.Size(137, 13);
            // 
            // layoutControlItem_LineStyle
            // 
            this.layoutControlItem_LineStyle.Control = this.comboBoxEdit_LineStyle;
            this.layoutControlItem_LineStyle.CustomizationFormText = "Style";
            this.layoutControlItem_LineStyle.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_LineStyle.Name = "layoutControlItem_LineStyle";
            this.layoutControlItem_LineStyle.Size = new System.Drawing.Size(316, 24);
            this.layoutControlItem_LineStyle.Text = "Style";
            this.layoutControlItem_LineStyle.TextSize = new System.Drawing.Size(137, 13);
            // 
            // layoutControlItem_DashStyle
            // 
            this.layoutControlItem_DashStyle.Control = this.comboBoxEdit_DashStyle;
            this.layoutControlItem_DashStyle.CustomizationFormText = "Dash style";
            this.layoutControlItem_DashStyle.Location = new System.Drawing.Point(0, 48);
            this.layoutControlItem_DashStyle.Name = "layoutControlItem_DashStyle";
            this.layoutControlItem_DashStyle.Size = new System.Drawing.Size(316, 24);
            this.layoutControlItem_DashStyle.Text = "Dash style";
            this.layoutControlItem_DashStyle.TextSize = new System.Drawing.Size(137, 13);
            // 
            // layoutControlItem_ColorDir
            // 
            this.layoutControlItem_ColorDir.Control = this.color1;
            this.layoutControlItem_ColorDir.CustomizationFormText = "Color";
            this.layoutControlItem_ColorDir.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem_ColorDir.Name = "layoutControlItem_ColorDir";
            this.layoutControlItem_ColorDir.Size = new System.Drawing.Size(316, 24);
            this.layoutControlItem_ColorDir.Text = "Color";
            this.layoutControlItem_ColorDir.TextSize = new System.Drawing.Size(137, 13);
            // 
            // layoutControlItem_Style
            // 
            this.layoutControlItem_Style.Control = this.comboBoxEditDashStyle;
            this.layoutControlItem_Style.CustomizationFormText = "Style";
            this.layoutControlItem_Style.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Style.Name = "layoutControlItem_Style";
            this.layoutControlItem_Style.Size = new System.Drawing.Size(316, 24);
            this.layoutControlItem_Style.Text = "Style";
            this.layoutControlItem_Style.TextSize = new System.Drawing.Size(137, 13);
            // 
            // layoutControlItem_Color
            // 
            this.layoutControlItem_Color.Control = this.comboBoxEdit_Style;
            this.layoutControlItem_Color.CustomizationFormText = "Quick gradient direction";
            this.layoutControlItem_Color.Location = new System.Drawing.Point(0, 96);
            this.layoutControlItem_Color.Name = "layoutControlItem_Color";
            this.layoutControlItem_Color.Size = new System.Drawing.Size(316, 24);
            this.layoutControlItem_Color.Text = "Quick gradient direction";
            this.layoutControlItem_Color.TextSize = new System.Drawing.Size(137, 13);
            // 
            // layoutControlItem_GradientShape
            // 
            this.layoutControlItem_GradientShape.Control = this.colorDirection;
            this.layoutControlItem_GradientShape.CustomizationFormText = "Gradient shape";
            this.layoutControlItem_GradientShape.Location = new System.Drawing.Point(0, 120);
            this.layoutControlItem_GradientShape.Name = "layoutControlItem_GradientShape";
            this.layoutControlItem_GradientShape.Size = new System.Drawing.Size(316, 24);
            this.layoutControlItem_GradientShape.Text = "Gradient shape";
            this.layoutControlItem_GradientShape.TextSize = new System.Drawing.Size(137, 13);
            // 
            // layoutControlItem_ExampleMap
            // 
            this.layoutControlItem_ExampleMap.Control = this.mapControl1;
            this.layoutControlItem_ExampleMap.CustomizationFormText = "Example map:";
            this.layoutControlItem_ExampleMap.Location = new System.Drawing.Point(0, 332);
            this.layoutControlItem_ExampleMap.Name = "layoutControlItem_ExampleMap";
            this.layoutControlItem_ExampleMap.Size = new System.Drawing.Size(342, 160);
            this.layoutControlItem_ExampleMap.Text = "Example map:";
            this.layoutControlItem_ExampleMap.TextSize = new System.Drawing.Size(137, 13);
            // 
            // UserControl_EditStyle
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Name = "UserControl_EditStyle";
            this.Size = new System.Drawing.Size(364, 514);
            this.SizeChanged += new System.EventHandler(this.UserControl_EditStyle_SizeChanged);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.colorDirection.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Style.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.color.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_GradientStyle.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.color2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditDashStyle.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Weight.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.color1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_DashStyle.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_LineStyle.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_FillSylte)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LayoutControlItem_Weight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LayoutControlItem_BeginColor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LayoutControlItem_EndColor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_GradientStyle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_LineStyle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_DashStyle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_ColorDir)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Style)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Color)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_GradientShape)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_ExampleMap)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        #region public void EnterControl (PenStyle ps, BrushStyle bs)

        public void EnterControl (Lorbefen.MediaGis.Core.PenStyle penStyle, Lorbefen.MediaGis.Core.BrushStyle brushStyle)
        {
            PS = penStyle;
            BS = brushStyle;

            Cad = new Lorbefen.MediaGis.Core.Cad();
            Cad.Close();
            Cad.New();
            int layerIndex = Cad.AddLayer("RectangleLayer");
            Lorbefen.MediaGis.Core.BaseShape baseShape = new VideoTimeline.MediaDraw.Shapes.MediaRoundRectangleShape(new Lorbefen.MediaGis.Core.PointReal (0.0, 0.0), new Lorbefen.MediaGis.Core.PointReal (100.0, 100.0));
            baseShape.UpdateBounds();
            Lorbefen.MediaGis.Core.Layer layer = Cad.Layers["RectangleLayer"];

            Sid = layer.AddShape(baseShape);
            mapControl1.DataSource = Cad;

            OnLoad_FillForm();
            Lorbefen.MediaGis.Core.Globals.Preferences.GridInfo.ShowGrid = false;
            this.mapControl1.ScaleBar.Visible = false;
            UpdateMap();
        }

        #endregion public void EnterControl (PenStyle ps, BrushStyle bs)
        
        #region private void UpdateMap ()

        private void UpdateMap ()
        {
            Lorbefen.MediaGis.Core.BaseShape baseShape = (Lorbefen.MediaGis.Core.BaseShape)Cad.Layers["RectangleLayer"].LoadShape(Sid);
            baseShape.BrushStyle.CopyFrom(BS);
            baseShape.PenStyle.CopyFrom(PS);
            Cad.Layers["RectangleLayer"].UpdateShape(Sid, baseShape);
            this.mapControl1.ZoomToExtension ();
        }

        #endregion private void UpdateMap ()

        #region Load form method

        private bool OnNotUpdate;
        
        private void OnLoad_FillForm ()
        {
            OnNotUpdate = true;
            try
            {
                #region Brush

                var Style = System.Enum.GetNames (typeof(Lorbefen.MediaGis.Core.FillStyle));
                int index = -1;
                for (int i = 0; i < Style.Length; i++)
                {
                    this.comboBoxEditDashStyle.Properties.Items.Add(Style[i]);
                    if (index < 0)
                    {
                        if (string.Compare(Style[i], BS.Style.ToString (), true) == 0)
                            index = i;
                    }
                }
                comboBoxEditDashStyle.SelectedIndex = index;

                color2.Color = BS.Color;

                var GradientStyle = System.Enum.GetNames(typeof(Lorbefen.MediaGis.Core.GradientStyle));
                index = -1;
                for (int i = 0; i < GradientStyle.Length; i++)
                {
                    this.comboBoxEdit_GradientStyle.Properties.Items.Add(GradientStyle[i]);
                    if (index < 0)
                    {
                        if (string.Compare(GradientStyle[i], BS.QuickGradientParameters.GradientStyle.ToString (), true) == 0)
                            index = i;
                    }
                }
                comboBoxEdit_GradientStyle.SelectedIndex = index;

                var DirectionStyle = System.Enum.GetNames(typeof(Lorbefen.MediaGis.Core.QuickGradientLinearDirection));
                index = -1;
                for (int i = 0; i < DirectionStyle.Length; i++)
                {
                    this.comboBoxEdit_Style.Properties.Items.Add(DirectionStyle[i]);
                    if (index < 0)
                    {
                        if (string.Compare(DirectionStyle[i], BS.QuickGradientParameters.QuickGradientLinearDirection.ToString(), true) == 0)
                            index = i;
                    }
                }
                comboBoxEdit_Style.SelectedIndex = index;

                var Gradient = System.Enum.GetNames(typeof(Lorbefen.MediaGis.Core.QuickGradientRadialPosition));
                index = -1;
                for (int i = 0; i < Gradient.Length; i++)
                {
                    this.colorDirection.Properties.Items.Add(Gradient[i]);
                    if (index < 0)
                    {
                        if (string.Compare(Gradient[i], BS.QuickGradientParameters.QuickGradientRadialPosition.ToString(), true) == 0)
                            index = i;
                    }
                }
                colorDirection.SelectedIndex = index;

                color.Color = BS.QuickGradientParameters.ToColor;

                #endregion Brush

                #region Pen

                var PenStyle = System.Enum.GetNames(typeof(Lorbefen.MediaGis.Core.LineStyle));
                index = -1;
                for (int i = 0; i < PenStyle.Length; i++)
                {
                    this.comboBoxEdit_LineStyle.Properties.Items.Add(PenStyle[i]);
                    if (index < 0)
                    {
                        if (string.Compare(PenStyle[i], PS.Style.ToString(), true) == 0)
                            index = i;
                    }
                }
                comboBoxEdit_LineStyle.SelectedIndex = index;

                var DashStyle = System.Enum.GetNames(typeof(System.Drawing.Drawing2D.DashStyle));
                index = -1;
                for (int i = 0; i < DashStyle.Length; i++)
                {
                    this.comboBoxEdit_DashStyle.Properties.Items.Add(DashStyle[i]);
                    if (index < 0)
                    {
                        if (string.Compare(DashStyle[i], PS.DashStyle.ToString(), true) == 0)
                            index = i;
                    }
                }
                comboBoxEdit_DashStyle.SelectedIndex = index;

                color1.Color = PS.Color;
                
                textEdit_Weight.Text = PS.Thickness.ToString ();

                #endregion Pen
            }
            finally
            {
                OnNotUpdate = false;
            }
        }

        #endregion Load form method

        #region User event methods

        #region ColorDialog

        private void ColorDialogEditor(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            if (OnNotUpdate)
                return;

            if (e.Button.Kind != DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis)
                return;
            var colorEdit = (DevExpress.XtraEditors.ColorEdit)sender;
            System.Drawing.Color color = (System.Drawing.Color)colorEdit.EditValue;

            var dlg = new Frm_ColorEditor();
            color = dlg.EnterDialog(color);

            if (color != System.Drawing.Color.Empty) 
                colorEdit.EditValue = color ; 

            UpdateMap();

        }

        #endregion ColorDialog

        private void OnClick_LineStyle (object sender, EventArgs e)
        {
            if (OnNotUpdate)
                return;
            PS.Style = (Lorbefen.MediaGis.Core.LineStyle)comboBoxEdit_LineStyle.SelectedIndex;
            UpdateMap();
        }

        private void OnClick_PenDashStyle(object sender, EventArgs e)
        {
            if (OnNotUpdate)
                return; 
            PS.DashStyle = (System.Drawing.Drawing2D.DashStyle)comboBoxEdit_DashStyle.SelectedIndex;
            UpdateMap();
        }

        private void OnChanged_Color1(object sender, EventArgs e)
        {
            if (OnNotUpdate)
                return;
            PS.Color = color1.Color;
            UpdateMap();

        }

        private void OnChanged_Weight(object sender, EventArgs e)
        {
            if (OnNotUpdate)
                return;
            try
            {
                PS.Thickness = !string.IsNullOrEmpty(textEdit_Weight.Text) ? Convert.ToSingle (textEdit_Weight.Text) : 0;
            }
            catch
            {
                PS.Thickness = 0;
            }
            UpdateMap();
        }

        private void OnClick_Style(object sender, EventArgs e)
        {
            if (OnNotUpdate)
                return; 
            BS.Style = (Lorbefen.MediaGis.Core.FillStyle)comboBoxEditDashStyle.SelectedIndex;
            UpdateMap();
        }

        private void OnChanged_Color(object sender, EventArgs e)
        {
            if (OnNotUpdate)
                return;
            BS.QuickGradientParameters.ToColor = color.Color;
            UpdateMap();
        }

        private void OnChanged_GradientStyle(object sender, EventArgs e)
        {
            if (OnNotUpdate)
                return; 
            BS.QuickGradientParameters.GradientStyle = (Lorbefen.MediaGis.Core.GradientStyle)comboBoxEdit_GradientStyle.SelectedIndex;
            UpdateMap();
        }

        private void OnClick_ColorDirection(object sender, EventArgs e)
        {
            if (OnNotUpdate)
                return; 
            BS.QuickGradientParameters.QuickGradientLinearDirection = (Lorbefen.MediaGis.Core.QuickGradientLinearDirection)comboBoxEdit_Style.SelectedIndex;
            UpdateMap();
        }

        private void OnClick_ColorGradientPosition(object sender, EventArgs e)
        {
            if (OnNotUpdate)
                return;
            BS.QuickGradientParameters.QuickGradientRadialPosition = (Lorbefen.MediaGis.Core.QuickGradientRadialPosition)colorDirection.SelectedIndex;
            UpdateMap();
        }

        private void OnChanged_Color2(object sender, EventArgs e)
        {
            if (OnNotUpdate)
                return; 
            BS.Color = color2.Color;
            UpdateMap();
        }

        #endregion User event methods

        private void UserControl_EditStyle_SizeChanged(object sender, EventArgs e)
        {
            this.mapControl1.ZoomToExtension();
        }
    }
}
