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
        private DevExpress.XtraEditors.SpinEdit sinespinEdit3;
        private DevExpress.XtraLayout.LayoutControlItem sinelayoutControlItem1;
        private DevExpress.XtraEditors.SpinEdit sinespinEdit2;
        private DevExpress.XtraEditors.LabelControl sinelabelControl1;
        private DevExpress.XtraLayout.LayoutControlItem sinelayoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem sinelayoutControlItem3;
        private DevExpress.XtraEditors.SpinEdit sinespinEdit1;
        private DevExpress.XtraLayout.LayoutControlItem sinelayoutControlItem4;

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.sinespinEdit3 = new DevExpress.XtraEditors.SpinEdit();
            this.sinespinEdit2 = new DevExpress.XtraEditors.SpinEdit();
            this.sinelabelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.sinespinEdit1 = new DevExpress.XtraEditors.SpinEdit();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.sinelayoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.sinelayoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.sinelayoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.sinelayoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sinespinEdit3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sinespinEdit2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sinespinEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sinelayoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sinelayoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sinelayoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sinelayoutControlItem4)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.sinespinEdit3);
            this.layoutControl1.Controls.Add(this.sinespinEdit2);
            this.layoutControl1.Controls.Add(this.sinelabelControl1);
            this.layoutControl1.Controls.Add(this.sinespinEdit1);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "sinelayoutControl1";
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(207, 173);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "sinelayoutControl1";
            // 
            // sinespinEdit3
            // 
            this.sinespinEdit3.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.sinespinEdit3.Location = new System.Drawing.Point(69, 116);
            this.sinespinEdit3.Name = "sinespinEdit3";
            this.sinespinEdit3.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.sinespinEdit3.Properties.IsFloatValue = false;
            this.sinespinEdit3.Properties.Mask.EditMask = "N00";
            this.sinespinEdit3.Size = new System.Drawing.Size(126, 20);
            this.sinespinEdit3.StyleController = this.layoutControl1;
            this.sinespinEdit3.TabIndex = 6;
            this.sinespinEdit3.ToolTip = "Amplitude";
            this.sinespinEdit3.EditValueChanged += new System.EventHandler(this.sine_Change);
            // 
            // sinespinEdit2
            // 
            this.sinespinEdit2.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.sinespinEdit2.Location = new System.Drawing.Point(69, 92);
            this.sinespinEdit2.Name = "sinespinEdit2";
            this.sinespinEdit2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.sinespinEdit2.Properties.IsFloatValue = false;
            this.sinespinEdit2.Properties.Mask.EditMask = "N00";
            this.sinespinEdit2.Size = new System.Drawing.Size(126, 20);
            this.sinespinEdit2.StyleController = this.layoutControl1;
            this.sinespinEdit2.TabIndex = 5;
            this.sinespinEdit2.ToolTip = "The maximum value of the sine wave";
            this.sinespinEdit2.EditValueChanged += new System.EventHandler(this.sine_Change);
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
            // sinespinEdit1
            // 
            this.sinespinEdit1.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.sinespinEdit1.Location = new System.Drawing.Point(69, 68);
            this.sinespinEdit1.Name = "sinespinEdit1";
            this.sinespinEdit1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.sinespinEdit1.Properties.IsFloatValue = false;
            this.sinespinEdit1.Properties.Mask.EditMask = "N00";
            this.sinespinEdit1.Size = new System.Drawing.Size(126, 20);
            this.sinespinEdit1.StyleController = this.layoutControl1;
            this.sinespinEdit1.TabIndex = 4;
            this.sinespinEdit1.ToolTip = "The time period it takes for the wave to make one complete cycle";
            this.sinespinEdit1.EditValueChanged += new System.EventHandler(this.sine_Change);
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
            this.sinelayoutControlItem1.Control = this.sinespinEdit1;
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
            this.sinelayoutControlItem3.Control = this.sinespinEdit2;
            this.sinelayoutControlItem3.CustomizationFormText = "Max:";
            this.sinelayoutControlItem3.Location = new System.Drawing.Point(0, 80);
            this.sinelayoutControlItem3.Name = "sinelayoutControlItem3";
            this.sinelayoutControlItem3.Size = new System.Drawing.Size(187, 24);
            this.sinelayoutControlItem3.Text = "Max:";
            this.sinelayoutControlItem3.TextSize = new System.Drawing.Size(53, 13);
            // 
            // sinelayoutControlItem4
            // 
            this.sinelayoutControlItem4.Control = this.sinespinEdit3;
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
            ((System.ComponentModel.ISupportInitialize)(this.sinespinEdit3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sinespinEdit2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sinespinEdit1.Properties)).EndInit();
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
