/*
 * Edits a ScaleInfo in place. EnterControl keeps the caller's object and loads its two scales into
 * spin editors. Every later edit runs OnValueChanged and then UpdateValues, which writes both
 * editors back into that same object. EnterControl must come first, because UpdateValues
 * dereferences mScale.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraLayout;
using VideoTimeline.MediaDraw.CustomParticles;

namespace Animator.MediaDrawEditor.BuildParticles
{
    /// <summary>
    /// Editor of the Scale action: the size goes from the start to the end scale over the particle's life.
    /// </summary>
    public class UCActionScale : XtraUserControl
    {
        ScaleInfo mScale;
        bool mLoading;

        private IContainer components = null;
        private LayoutControl layoutControl1;
        private LayoutControlGroup layoutControlGroup1;
        private SpinEdit spinStartScale;
        private LayoutControlItem lciSpinStartScale;
        private SpinEdit spinEndScale;
        private LayoutControlItem lciSpinEndScale;

        public UCActionScale()
        {
            InitializeComponent();
        }

        public void EnterControl(ScaleInfo scale)
        {
            mScale = scale;
            // Setting the editors raises their change events; mLoading keeps them from writing
            // back while the values are loaded.
            mLoading = true;
            // The float-to-decimal cast throws OverflowException for NaN, infinity or a value
            // beyond decimal's range.
            spinStartScale.Value = (decimal)mScale.StartScale;
            spinEndScale.Value = (decimal)mScale.EndScale;
            mLoading = false;
        }

        /// <summary>
        /// Writes every editor back into the settings after any change.
        /// </summary>
        void UpdateValues()
        {
            if (mLoading)
                return;
            // Both scales are rewritten on any edit. Decimal keeps only about seven significant
            // digits of a float, so an untouched 1.23456789f comes back as 1.234568f.
            mScale.StartScale = (float)spinStartScale.Value;
            mScale.EndScale = (float)spinEndScale.Value;
        }

        private void OnValueChanged(object sender, EventArgs e)
        {
            UpdateValues();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The two rows are 24 pixels high, stacked at y 0 and 24, and each spin editor steps by
        /// 0.1.
        /// </summary>
        private void InitializeComponent()
        {
            this.layoutControl1 = new LayoutControl();
            this.layoutControlGroup1 = new LayoutControlGroup();
            this.spinStartScale = new SpinEdit();
            this.lciSpinStartScale = new LayoutControlItem();
            this.spinEndScale = new SpinEdit();
            this.lciSpinEndScale = new LayoutControlItem();
            ((ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.spinStartScale);
            this.layoutControl1.Controls.Add(this.spinEndScale);
            this.layoutControl1.Dock = DockStyle.Fill;
            this.layoutControl1.Location = new Point(0, 0);
            this.layoutControl1.Name = Licensing.StringResources.GetString(5077);
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new Size(259, 72);
            this.layoutControl1.TabIndex = 1;
            // 
            // spinStartScale
            // 
            this.spinStartScale.Properties.IsFloatValue = true;
            this.spinStartScale.Properties.Increment = 0.1M;
            this.spinStartScale.Name = "spinStartScale";
            this.spinStartScale.Size = new Size(235, 20);
            this.spinStartScale.TabIndex = 2;
            this.spinStartScale.StyleController = this.layoutControl1;
            this.spinStartScale.EditValueChanged += new EventHandler(this.OnValueChanged);
            // 
            // lciSpinStartScale
            // 
            this.lciSpinStartScale.Control = this.spinStartScale;
            this.lciSpinStartScale.Location = new Point(0, 0);
            this.lciSpinStartScale.Name = "lciSpinStartScale";
            this.lciSpinStartScale.Size = new Size(239, 24);
            this.lciSpinStartScale.Text = "StartScale";
            this.lciSpinStartScale.TextSize = new Size(90, 13);
            // 
            // spinEndScale
            // 
            this.spinEndScale.Properties.IsFloatValue = true;
            this.spinEndScale.Properties.Increment = 0.1M;
            this.spinEndScale.Name = "spinEndScale";
            this.spinEndScale.Size = new Size(235, 20);
            this.spinEndScale.TabIndex = 3;
            this.spinEndScale.StyleController = this.layoutControl1;
            this.spinEndScale.EditValueChanged += new EventHandler(this.OnValueChanged);
            // 
            // lciSpinEndScale
            // 
            this.lciSpinEndScale.Control = this.spinEndScale;
            this.lciSpinEndScale.Location = new Point(0, 24);
            this.lciSpinEndScale.Name = "lciSpinEndScale";
            this.lciSpinEndScale.Size = new Size(239, 24);
            this.lciSpinEndScale.Text = "EndScale";
            this.lciSpinEndScale.TextSize = new Size(90, 13);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new BaseLayoutItem[] {
            this.lciSpinStartScale,
            this.lciSpinEndScale});
            this.layoutControlGroup1.Location = new Point(0, 0);
            this.layoutControlGroup1.Name = Licensing.StringResources.GetString(5494);
            this.layoutControlGroup1.Size = new Size(239, 48);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // UCActionScale
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Name = "UCActionScale";
            this.Size = new Size(259, 72);
            ((ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
