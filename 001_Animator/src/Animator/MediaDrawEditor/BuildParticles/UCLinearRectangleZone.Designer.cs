using System.ComponentModel;

namespace Animator.MediaDrawEditor.BuildParticles
{
    partial class UCLinearRectangleZone
    {
        private IContainer components = null;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCLinearRectangleZone));
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.cboEndPosition = new DevExpress.XtraEditors.ComboBoxEdit();
            this.cboStartPosition = new DevExpress.XtraEditors.ComboBoxEdit();
            this.nudVStep = new DevExpress.XtraEditors.SpinEdit();
            this.nudHStep = new DevExpress.XtraEditors.SpinEdit();
            this.cboAreaGuide = new DevExpress.XtraEditors.ComboBoxEdit();
            this.nsYLineTop = new DevExpress.XtraEditors.SpinEdit();
            this.nsXRight = new DevExpress.XtraEditors.SpinEdit();
            this.nsYLineBottom = new DevExpress.XtraEditors.SpinEdit();
            this.nsXLeft = new DevExpress.XtraEditors.SpinEdit();
            this.label4 = new DevExpress.XtraEditors.LabelControl();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem11 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cboEndPosition.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboStartPosition.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudVStep.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudHStep.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboAreaGuide.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nsYLineTop.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nsXRight.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nsYLineBottom.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nsXLeft.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.cboEndPosition);
            this.layoutControl1.Controls.Add(this.cboStartPosition);
            this.layoutControl1.Controls.Add(this.nudVStep);
            this.layoutControl1.Controls.Add(this.nudHStep);
            this.layoutControl1.Controls.Add(this.cboAreaGuide);
            this.layoutControl1.Controls.Add(this.nsYLineTop);
            this.layoutControl1.Controls.Add(this.nsXRight);
            this.layoutControl1.Controls.Add(this.nsYLineBottom);
            this.layoutControl1.Controls.Add(this.nsXLeft);
            this.layoutControl1.Controls.Add(this.label4);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(268, 330);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // cboEndPosition
            // 
            this.cboEndPosition.Location = new System.Drawing.Point(96, 286);
            this.cboEndPosition.Name = "cboEndPosition";
            this.cboEndPosition.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cboEndPosition.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cboEndPosition.Size = new System.Drawing.Size(160, 20);
            this.cboEndPosition.StyleController = this.layoutControl1;
            this.cboEndPosition.TabIndex = 19;
            this.cboEndPosition.ToolTip = resources.GetString("cboEndPosition.ToolTip");
            this.cboEndPosition.SelectedIndexChanged += new System.EventHandler(this.cboEndPosition_SelectedIndexChanged);
            // 
            // cboStartPosition
            // 
            this.cboStartPosition.Location = new System.Drawing.Point(96, 262);
            this.cboStartPosition.Name = "cboStartPosition";
            this.cboStartPosition.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cboStartPosition.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cboStartPosition.Size = new System.Drawing.Size(160, 20);
            this.cboStartPosition.StyleController = this.layoutControl1;
            this.cboStartPosition.TabIndex = 19;
            this.cboStartPosition.ToolTip = "Start of the Path";
            this.cboStartPosition.SelectedIndexChanged += new System.EventHandler(this.cboStartPosition_SelectedIndexChanged);
            // 
            // nudVStep
            // 
            this.nudVStep.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.nudVStep.Location = new System.Drawing.Point(96, 238);
            this.nudVStep.Name = "nudVStep";
            this.nudVStep.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.nudVStep.Size = new System.Drawing.Size(160, 20);
            this.nudVStep.StyleController = this.layoutControl1;
            this.nudVStep.TabIndex = 23;
            this.nudVStep.EditValueChanged += new System.EventHandler(this.nudVStep_EditValueChanged);
            // 
            // nudHStep
            // 
            this.nudHStep.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.nudHStep.Location = new System.Drawing.Point(96, 214);
            this.nudHStep.Name = "nudHStep";
            this.nudHStep.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.nudHStep.Size = new System.Drawing.Size(160, 20);
            this.nudHStep.StyleController = this.layoutControl1;
            this.nudHStep.TabIndex = 22;
            this.nudHStep.EditValueChanged += new System.EventHandler(this.nudHStep_EditValueChanged);
            // 
            // cboAreaGuide
            // 
            this.cboAreaGuide.Location = new System.Drawing.Point(96, 190);
            this.cboAreaGuide.Name = "cboAreaGuide";
            this.cboAreaGuide.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
            this.cboAreaGuide.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cboAreaGuide.Size = new System.Drawing.Size(160, 20);
            this.cboAreaGuide.StyleController = this.layoutControl1;
            this.cboAreaGuide.TabIndex = 18;
            this.cboAreaGuide.ToolTip = "When the particle hits the edge of the layer guide, then it stops and turns into" +
    " another particle type. ";
            this.cboAreaGuide.SelectedIndexChanged += new System.EventHandler(this.cboAreaGuide_SelectedIndexChanged);
            this.cboAreaGuide.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.cboAreaGuide_ButtonClick);
            // 
            // nsYLineTop
            // 
            this.nsYLineTop.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.nsYLineTop.Location = new System.Drawing.Point(96, 118);
            this.nsYLineTop.Name = "nsYLineTop";
            this.nsYLineTop.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.nsYLineTop.Size = new System.Drawing.Size(160, 20);
            this.nsYLineTop.StyleController = this.layoutControl1;
            this.nsYLineTop.TabIndex = 19;
            this.nsYLineTop.ToolTip = "Rectangle\'s max_y point";
            this.nsYLineTop.EditValueChanged += new System.EventHandler(this.nsYLineTop_EditValueChanged);
            // 
            // nsXRight
            // 
            this.nsXRight.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.nsXRight.Location = new System.Drawing.Point(96, 142);
            this.nsXRight.Name = "nsXRight";
            this.nsXRight.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.nsXRight.Size = new System.Drawing.Size(160, 20);
            this.nsXRight.StyleController = this.layoutControl1;
            this.nsXRight.TabIndex = 20;
            this.nsXRight.ToolTip = "Rectangle\'s max_x point";
            this.nsXRight.EditValueChanged += new System.EventHandler(this.nsXRight_EditValueChanged);
            // 
            // nsYLineBottom
            // 
            this.nsYLineBottom.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.nsYLineBottom.Location = new System.Drawing.Point(96, 166);
            this.nsYLineBottom.Name = "nsYLineBottom";
            this.nsYLineBottom.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.nsYLineBottom.Size = new System.Drawing.Size(160, 20);
            this.nsYLineBottom.StyleController = this.layoutControl1;
            this.nsYLineBottom.TabIndex = 21;
            this.nsYLineBottom.ToolTip = "Rectangle\'s min_y point";
            this.nsYLineBottom.EditValueChanged += new System.EventHandler(this.nsYLineBottom_EditValueChanged);
            // 
            // nsXLeft
            // 
            this.nsXLeft.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.nsXLeft.Location = new System.Drawing.Point(96, 94);
            this.nsXLeft.Name = "nsXLeft";
            this.nsXLeft.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.nsXLeft.Size = new System.Drawing.Size(160, 20);
            this.nsXLeft.StyleController = this.layoutControl1;
            this.nsXLeft.TabIndex = 18;
            this.nsXLeft.ToolTip = "Rectangle\'s min_x point";
            this.nsXLeft.EditValueChanged += new System.EventHandler(this.nsXLeft_EditValueChanged);
            // 
            // label4
            // 
            this.label4.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.label4.Location = new System.Drawing.Point(12, 12);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(244, 78);
            this.label4.StyleController = this.layoutControl1;
            this.label4.TabIndex = 17;
            this.label4.Text = resources.GetString("label4.Text");
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem3,
            this.layoutControlItem5,
            this.layoutControlItem7,
            this.layoutControlItem9,
            this.layoutControlItem11,
            this.layoutControlItem1,
            this.layoutControlItem4,
            this.layoutControlItem6,
            this.layoutControlItem8,
            this.layoutControlItem10});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Size = new System.Drawing.Size(268, 330);
            this.layoutControlGroup1.Text = "layoutControlGroup1";
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.label4;
            this.layoutControlItem3.CustomizationFormText = "label4";
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem3.Name = "label4";
            this.layoutControlItem3.Size = new System.Drawing.Size(248, 82);
            this.layoutControlItem3.Text = "label4";
            this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextToControlDistance = 0;
            this.layoutControlItem3.TextVisible = false;
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.nsXLeft;
            this.layoutControlItem5.CustomizationFormText = "Rectangle Min X Point";
            this.layoutControlItem5.Location = new System.Drawing.Point(0, 82);
            this.layoutControlItem5.Name = "layoutControlItem1";
            this.layoutControlItem5.Size = new System.Drawing.Size(248, 24);
            this.layoutControlItem5.Text = "Rectangle Min X Point";
            this.layoutControlItem5.TextSize = new System.Drawing.Size(80, 13);
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.nsYLineBottom;
            this.layoutControlItem7.CustomizationFormText = "Rectangle Min Y Point";
            this.layoutControlItem7.Location = new System.Drawing.Point(0, 154);
            this.layoutControlItem7.Name = "layoutControlItem11";
            this.layoutControlItem7.Size = new System.Drawing.Size(248, 24);
            this.layoutControlItem7.Text = "Rectangle Min Y Point";
            this.layoutControlItem7.TextSize = new System.Drawing.Size(80, 13);
            // 
            // layoutControlItem9
            // 
            this.layoutControlItem9.Control = this.nsYLineTop;
            this.layoutControlItem9.CustomizationFormText = "Rectangle Max Y Point";
            this.layoutControlItem9.Location = new System.Drawing.Point(0, 106);
            this.layoutControlItem9.Name = "layoutControlItem13";
            this.layoutControlItem9.Size = new System.Drawing.Size(248, 24);
            this.layoutControlItem9.Text = "Rectangle Max Y Point";
            this.layoutControlItem9.TextSize = new System.Drawing.Size(80, 13);
            // 
            // layoutControlItem11
            // 
            this.layoutControlItem11.Control = this.nsXRight;
            this.layoutControlItem11.CustomizationFormText = "Rectangle Max X Point";
            this.layoutControlItem11.Location = new System.Drawing.Point(0, 130);
            this.layoutControlItem11.Name = "layoutControlItem12";
            this.layoutControlItem11.Size = new System.Drawing.Size(248, 24);
            this.layoutControlItem11.Text = "Rectangle Max X Point";
            this.layoutControlItem11.TextSize = new System.Drawing.Size(80, 13);
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.cboAreaGuide;
            this.layoutControlItem1.CustomizationFormText = "AreaGuide";
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 178);
            this.layoutControlItem1.Name = "layoutControlItem2";
            this.layoutControlItem1.Size = new System.Drawing.Size(248, 24);
            this.layoutControlItem1.Text = "AreaGuide";
            this.layoutControlItem1.TextSize = new System.Drawing.Size(80, 13);
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.nudHStep;
            this.layoutControlItem4.CustomizationFormText = "HorizontalStep";
            this.layoutControlItem4.Location = new System.Drawing.Point(0, 202);
            this.layoutControlItem4.Name = "layoutControlItem3";
            this.layoutControlItem4.Size = new System.Drawing.Size(248, 24);
            this.layoutControlItem4.Text = "HorizontalStep";
            this.layoutControlItem4.TextSize = new System.Drawing.Size(80, 13);
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.nudVStep;
            this.layoutControlItem6.CustomizationFormText = "VerticalStep";
            this.layoutControlItem6.Location = new System.Drawing.Point(0, 226);
            this.layoutControlItem6.Name = "layoutControlItem5";
            this.layoutControlItem6.Size = new System.Drawing.Size(248, 24);
            this.layoutControlItem6.Text = "VerticalStep";
            this.layoutControlItem6.TextSize = new System.Drawing.Size(80, 13);
            // 
            // layoutControlItem8
            // 
            this.layoutControlItem8.Control = this.cboStartPosition;
            this.layoutControlItem8.CustomizationFormText = "StartPosition";
            this.layoutControlItem8.Location = new System.Drawing.Point(0, 250);
            this.layoutControlItem8.Name = "layoutControlItem7";
            this.layoutControlItem8.Size = new System.Drawing.Size(248, 24);
            this.layoutControlItem8.Text = "StartPosition";
            this.layoutControlItem8.TextSize = new System.Drawing.Size(80, 13);
            // 
            // layoutControlItem10
            // 
            this.layoutControlItem10.Control = this.cboEndPosition;
            this.layoutControlItem10.CustomizationFormText = "EndPosition";
            this.layoutControlItem10.Location = new System.Drawing.Point(0, 274);
            this.layoutControlItem10.Name = "layoutControlItem9";
            this.layoutControlItem10.Size = new System.Drawing.Size(248, 36);
            this.layoutControlItem10.Text = "EndPosition";
            this.layoutControlItem10.TextSize = new System.Drawing.Size(80, 13);
            // 
            // UCLinearRectangleZone
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Name = "UCLinearRectangleZone";
            this.Size = new System.Drawing.Size(268, 330);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cboEndPosition.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboStartPosition.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudVStep.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudHStep.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboAreaGuide.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nsYLineTop.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nsXRight.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nsYLineBottom.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nsXLeft.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraEditors.LabelControl label4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraEditors.SpinEdit nsXLeft;
        private DevExpress.XtraEditors.SpinEdit nsYLineTop;
        private DevExpress.XtraEditors.SpinEdit nsXRight;
        private DevExpress.XtraEditors.SpinEdit nsYLineBottom;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
        private DevExpress.XtraEditors.ComboBoxEdit cboAreaGuide;
        private DevExpress.XtraEditors.ComboBoxEdit cboEndPosition;
        private DevExpress.XtraEditors.ComboBoxEdit cboStartPosition;
        private DevExpress.XtraEditors.SpinEdit nudVStep;
        private DevExpress.XtraEditors.SpinEdit nudHStep;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
    }
}
