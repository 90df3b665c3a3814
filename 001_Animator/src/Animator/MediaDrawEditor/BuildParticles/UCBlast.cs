/*
 * Edits a BlastInfo's start values and range flag through two spin editors and a check box.
 * EnterControl binds the object and copies its values into the editors with a loading flag set, so
 * the change events that copy raises write nothing back. After that, each editor change runs
 * ProcessEdits, which copies all three values into the bound object and enables the maximum editor
 * only while the range box is checked.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using VideoTimeline.MediaDraw.CustomParticles;
using DevExpress.XtraEditors;

namespace Animator.MediaDrawEditor.BuildParticles
{
    public class UCBlast : DevExpress.XtraEditors.XtraUserControl
    {
        public UCBlast()
        {
            InitializeComponent();

        }
        BlastInfo m_blast;
        /// <summary>
        /// While true, ProcessEdits returns at once, so editor writes made by EnterControl leave
        /// the bound object unchanged.
        /// </summary>
        bool m_loading=false;

        /// <summary>
        /// Must run before the user edits, because ProcessEdits writes into the object stored here.
        /// </summary>
        public void EnterControl(BlastInfo blast)
        {
            m_blast = blast;
            m_loading = true;
            // Convert.ToDecimal throws OverflowException for NaN, infinity or a float beyond the
            // decimal range.
            numericStart.Value  = Convert.ToDecimal(blast.StartMin);
            numericStartMax.Value = Convert.ToDecimal(blast.StartMax);
            checkUseRange.Checked = blast.UseRange;
            m_loading = false;

        }

        void ProcessEdits()
        {
            if (m_loading)
                return;

            // Values go back as float; for example, a spin value of 3 becomes 3.0f.
            m_blast.StartMin = Convert.ToSingle(numericStart.Value);
            m_blast.StartMax = Convert.ToSingle(numericStartMax.Value);
            m_blast.UseRange = checkUseRange.Checked;
            numericStartMax.Enabled = checkUseRange.Checked;

        }

        /// <summary>
        /// Both CheckedChanged and EditValueChanged of the check box lead here, so one toggle may
        /// copy the same values twice.
        /// </summary>
        private void checkUseRange_CheckedChanged(object sender, EventArgs e)
        {
            ProcessEdits();
        }

        private void OnEditValueChanged(object sender, EventArgs e)
        {
            ProcessEdits();
        }

        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemLabel;
        private DevExpress.XtraEditors.SpinEdit numericStartMax;
        private DevExpress.XtraEditors.SpinEdit numericStart;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemStart;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemStartMax;
        private DevExpress.XtraEditors.CheckEdit checkUseRange;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemUseRange;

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
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.checkUseRange = new DevExpress.XtraEditors.CheckEdit();
            this.numericStartMax = new DevExpress.XtraEditors.SpinEdit();
            this.numericStart = new DevExpress.XtraEditors.SpinEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItemLabel = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemStart = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemStartMax = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemUseRange = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkUseRange.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericStartMax.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericStart.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemLabel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemStart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemStartMax)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemUseRange)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.checkUseRange);
            this.layoutControl1.Controls.Add(this.numericStartMax);
            this.layoutControl1.Controls.Add(this.numericStart);
            this.layoutControl1.Controls.Add(this.labelControl1);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = Licensing.StringResources.GetString(5077);
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(268, 147);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = Licensing.StringResources.GetString(5077);
            // 
            // checkUseRange
            // 
            this.checkUseRange.Location = new System.Drawing.Point(12, 116);
            this.checkUseRange.Name = Licensing.StringResources.GetString(102648);
            this.checkUseRange.Properties.Caption = Licensing.StringResources.GetString(37721);
            this.checkUseRange.Size = new System.Drawing.Size(244, 19);
            this.checkUseRange.StyleController = this.layoutControl1;
            this.checkUseRange.TabIndex = 7;
            this.checkUseRange.ToolTip = Licensing.StringResources.GetString(102675);
            this.checkUseRange.CheckedChanged += new System.EventHandler(this.checkUseRange_CheckedChanged);
            this.checkUseRange.EditValueChanged += new System.EventHandler(this.OnEditValueChanged);
            // 
            // numericStartMax
            // 
            this.numericStartMax.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.numericStartMax.Location = new System.Drawing.Point(43, 92);
            this.numericStartMax.Name = Licensing.StringResources.GetString(37928);
            this.numericStartMax.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.numericStartMax.Properties.IsFloatValue = false;
            this.numericStartMax.Properties.Mask.EditMask = Licensing.StringResources.GetString(5430);
            this.numericStartMax.Size = new System.Drawing.Size(213, 20);
            this.numericStartMax.StyleController = this.layoutControl1;
            this.numericStartMax.TabIndex = 6;
            this.numericStartMax.ToolTip = Licensing.StringResources.GetString(102885);
            this.numericStartMax.EditValueChanged += new System.EventHandler(this.OnEditValueChanged);
            // 
            // numericStart
            // 
            this.numericStart.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.numericStart.Location = new System.Drawing.Point(43, 68);
            this.numericStart.Name = Licensing.StringResources.GetString(38349);
            this.numericStart.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.numericStart.Properties.IsFloatValue = false;
            this.numericStart.Properties.Mask.EditMask = Licensing.StringResources.GetString(5430);
            this.numericStart.Size = new System.Drawing.Size(213, 20);
            this.numericStart.StyleController = this.layoutControl1;
            this.numericStart.TabIndex = 5;
            this.numericStart.ToolTip = Licensing.StringResources.GetString(103015);
            this.numericStart.EditValueChanged += new System.EventHandler(this.OnEditValueChanged);
            // 
            // labelControl1
            // 
            this.labelControl1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl1.Location = new System.Drawing.Point(12, 12);
            this.labelControl1.Name = Licensing.StringResources.GetString(38066);
            this.labelControl1.Size = new System.Drawing.Size(244, 52);
            this.labelControl1.StyleController = this.layoutControl1;
            this.labelControl1.TabIndex = 4;
            this.labelControl1.Text = Licensing.StringResources.GetString(103145);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = Licensing.StringResources.GetString(5494);
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItemLabel,
            this.layoutControlItemStart,
            this.layoutControlItemStartMax,
            this.layoutControlItemUseRange});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = Licensing.StringResources.GetString(5494);
            this.layoutControlGroup1.Size = new System.Drawing.Size(268, 147);
            this.layoutControlGroup1.Text = Licensing.StringResources.GetString(5494);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItemLabel
            // 
            this.layoutControlItemLabel.Control = this.labelControl1;
            this.layoutControlItemLabel.CustomizationFormText = Licensing.StringResources.GetString(5784);
            this.layoutControlItemLabel.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItemLabel.Name = Licensing.StringResources.GetString(5784);
            this.layoutControlItemLabel.Size = new System.Drawing.Size(248, 56);
            this.layoutControlItemLabel.Text = Licensing.StringResources.GetString(5784);
            this.layoutControlItemLabel.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemLabel.TextToControlDistance = 0;
            this.layoutControlItemLabel.TextVisible = false;
            // 
            // layoutControlItemStart
            // 
            this.layoutControlItemStart.Control = this.numericStart;
            this.layoutControlItemStart.CustomizationFormText = Licensing.StringResources.GetString(103495);
            this.layoutControlItemStart.Location = new System.Drawing.Point(0, 56);
            this.layoutControlItemStart.Name = Licensing.StringResources.GetString(5589);
            this.layoutControlItemStart.Size = new System.Drawing.Size(248, 24);
            this.layoutControlItemStart.Text = Licensing.StringResources.GetString(103495);
            this.layoutControlItemStart.TextSize = new System.Drawing.Size(27, 13);
            // 
            // layoutControlItemStartMax
            // 
            this.layoutControlItemStartMax.Control = this.numericStartMax;
            this.layoutControlItemStartMax.CustomizationFormText = Licensing.StringResources.GetString(103506);
            this.layoutControlItemStartMax.Location = new System.Drawing.Point(0, 80);
            this.layoutControlItemStartMax.Name = Licensing.StringResources.GetString(5679);
            this.layoutControlItemStartMax.Size = new System.Drawing.Size(248, 24);
            this.layoutControlItemStartMax.Text = Licensing.StringResources.GetString(103506);
            this.layoutControlItemStartMax.TextSize = new System.Drawing.Size(27, 13);
            // 
            // layoutControlItemUseRange
            // 
            this.layoutControlItemUseRange.Control = this.checkUseRange;
            this.layoutControlItemUseRange.CustomizationFormText = Licensing.StringResources.GetString(5716);
            this.layoutControlItemUseRange.Location = new System.Drawing.Point(0, 104);
            this.layoutControlItemUseRange.Name = Licensing.StringResources.GetString(5716);
            this.layoutControlItemUseRange.Size = new System.Drawing.Size(248, 23);
            this.layoutControlItemUseRange.Text = Licensing.StringResources.GetString(5716);
            this.layoutControlItemUseRange.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemUseRange.TextToControlDistance = 0;
            this.layoutControlItemUseRange.TextVisible = false;
            // 
            // UCBlast
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Name = Licensing.StringResources.GetString(103517);
            this.Size = new System.Drawing.Size(268, 147);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.checkUseRange.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericStartMax.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericStart.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemLabel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemStart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemStartMax)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemUseRange)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
