namespace Animator.MediaDrawEditor.BuildParticles
{
    partial class UCSineCounter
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
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }


        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraEditors.SpinEdit spinRateMin;
        private DevExpress.XtraLayout.LayoutControlItem sinelayoutControlItem1;
        private DevExpress.XtraEditors.SpinEdit spinRateMax;
        private DevExpress.XtraEditors.LabelControl sinelabelControl1;
        private DevExpress.XtraLayout.LayoutControlItem sinelayoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem sinelayoutControlItem3;
        private DevExpress.XtraEditors.SpinEdit spinPeriod;
        private DevExpress.XtraLayout.LayoutControlItem sinelayoutControlItem4;

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.spinRateMin = new DevExpress.XtraEditors.SpinEdit();
            this.spinRateMax = new DevExpress.XtraEditors.SpinEdit();
            this.sinelabelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.spinPeriod = new DevExpress.XtraEditors.SpinEdit();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.sinelayoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.sinelayoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.sinelayoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.sinelayoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spinRateMin.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinRateMax.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinPeriod.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sinelayoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sinelayoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sinelayoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sinelayoutControlItem4)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.spinRateMin);
            this.layoutControl1.Controls.Add(this.spinRateMax);
            this.layoutControl1.Controls.Add(this.sinelabelControl1);
            this.layoutControl1.Controls.Add(this.spinPeriod);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "sinelayoutControl1";
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(207, 173);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "sinelayoutControl1";
            // 
            // spinRateMin
            // 
            this.spinRateMin.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinRateMin.Location = new System.Drawing.Point(69, 116);
            this.spinRateMin.Name = "sinespinEdit3";
            this.spinRateMin.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinRateMin.Properties.IsFloatValue = false;
            this.spinRateMin.Properties.Mask.EditMask = "N00";
            this.spinRateMin.Size = new System.Drawing.Size(126, 20);
            this.spinRateMin.StyleController = this.layoutControl1;
            this.spinRateMin.TabIndex = 6;
            this.spinRateMin.ToolTip = "Amplitude";
            this.spinRateMin.EditValueChanged += new System.EventHandler(this.sine_Change);
            // 
            // spinRateMax
            // 
            this.spinRateMax.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinRateMax.Location = new System.Drawing.Point(69, 92);
            this.spinRateMax.Name = "sinespinEdit2";
            this.spinRateMax.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinRateMax.Properties.IsFloatValue = false;
            this.spinRateMax.Properties.Mask.EditMask = "N00";
            this.spinRateMax.Size = new System.Drawing.Size(126, 20);
            this.spinRateMax.StyleController = this.layoutControl1;
            this.spinRateMax.TabIndex = 5;
            this.spinRateMax.ToolTip = "The maximum value of the sine wave";
            this.spinRateMax.EditValueChanged += new System.EventHandler(this.sine_Change);
            // 
            // sinelabelControl1
            // 
            this.sinelabelControl1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.sinelabelControl1.Location = new System.Drawing.Point(12, 12);
            this.sinelabelControl1.Name = "sinelabelControl1";
            this.sinelabelControl1.Size = new System.Drawing.Size(183, 52);
            this.sinelabelControl1.StyleController = this.layoutControl1;
            this.sinelabelControl1.TabIndex = 5;
            this.sinelabelControl1.Text = "This counter is incremented according to the values of a sine wave.";
            // 
            // spinPeriod
            // 
            this.spinPeriod.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinPeriod.Location = new System.Drawing.Point(69, 68);
            this.spinPeriod.Name = "sinespinEdit1";
            this.spinPeriod.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinPeriod.Properties.IsFloatValue = false;
            this.spinPeriod.Properties.Mask.EditMask = "N00";
            this.spinPeriod.Size = new System.Drawing.Size(126, 20);
            this.spinPeriod.StyleController = this.layoutControl1;
            this.spinPeriod.TabIndex = 4;
            this.spinPeriod.ToolTip = "The time period it takes for the wave to make one complete cycle";
            this.spinPeriod.EditValueChanged += new System.EventHandler(this.sine_Change);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "Root";
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.sinelayoutControlItem1,
            this.sinelayoutControlItem2,
            this.sinelayoutControlItem3,
            this.sinelayoutControlItem4});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Size = new System.Drawing.Size(207, 173);
            this.layoutControlGroup1.Text = "Root";
            this.layoutControlGroup1.TextVisible = false;
            // 
            // sinelayoutControlItem1
            // 
            this.sinelayoutControlItem1.Control = this.spinPeriod;
            this.sinelayoutControlItem1.CustomizationFormText = "Period:";
            this.sinelayoutControlItem1.Location = new System.Drawing.Point(0, 56);
            this.sinelayoutControlItem1.Name = "nayoutControlItem1";
            this.sinelayoutControlItem1.Size = new System.Drawing.Size(187, 24);
            this.sinelayoutControlItem1.Text = "Period:";
            this.sinelayoutControlItem1.TextSize = new System.Drawing.Size(53, 13);
            // 
            // sinelayoutControlItem2
            // 
            this.sinelayoutControlItem2.Control = this.sinelabelControl1;
            this.sinelayoutControlItem2.CustomizationFormText = "sinelayoutControlItem2";
            this.sinelayoutControlItem2.Location = new System.Drawing.Point(0, 0);
            this.sinelayoutControlItem2.Name = "sinelayoutControlItem2";
            this.sinelayoutControlItem2.Size = new System.Drawing.Size(187, 56);
            this.sinelayoutControlItem2.Text = "sinelayoutControlItem2";
            this.sinelayoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.sinelayoutControlItem2.TextToControlDistance = 0;
            this.sinelayoutControlItem2.TextVisible = false;
            // 
            // sinelayoutControlItem3
            // 
            this.sinelayoutControlItem3.Control = this.spinRateMax;
            this.sinelayoutControlItem3.CustomizationFormText = "Max:";
            this.sinelayoutControlItem3.Location = new System.Drawing.Point(0, 80);
            this.sinelayoutControlItem3.Name = "sinelayoutControlItem3";
            this.sinelayoutControlItem3.Size = new System.Drawing.Size(187, 24);
            this.sinelayoutControlItem3.Text = "Max:";
            this.sinelayoutControlItem3.TextSize = new System.Drawing.Size(53, 13);
            // 
            // sinelayoutControlItem4
            // 
            this.sinelayoutControlItem4.Control = this.spinRateMin;
            this.sinelayoutControlItem4.CustomizationFormText = "Min:";
            this.sinelayoutControlItem4.Location = new System.Drawing.Point(0, 104);
            this.sinelayoutControlItem4.Name = "sinelayoutControlItem4";
            this.sinelayoutControlItem4.Size = new System.Drawing.Size(187, 49);
            this.sinelayoutControlItem4.Text = "Min:";
            this.sinelayoutControlItem4.TextSize = new System.Drawing.Size(53, 13);
            // 
            // SineControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Name = "SineControl";
            this.Size = new System.Drawing.Size(207, 173);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.spinRateMin.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinRateMax.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinPeriod.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sinelayoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sinelayoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sinelayoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sinelayoutControlItem4)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
