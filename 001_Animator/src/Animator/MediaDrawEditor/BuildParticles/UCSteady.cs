/*
 * Edits a Steady counter's minimum and maximum rates through two spin editors. EnterControl loads
 * a settings object into them. After that, each EditValueChanged of either spin calls
 * UpdateValues, which writes both rates back into that object, so EnterControl must run first.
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
    /// Editor of the Steady counter: particles per second between the two rates.
    /// </summary>
    public class UCSteady : XtraUserControl
    {
        SteadyInfo mSteady;
        bool mLoading;

        private IContainer components = null;
        private LayoutControl layoutControl1;
        private LayoutControlGroup layoutControlGroup1;
        private SpinEdit spinRateMin;
        private LayoutControlItem lciSpinRateMin;
        private SpinEdit spinRateMax;
        private LayoutControlItem lciSpinRateMax;

        public UCSteady()
        {
            InitializeComponent();
        }

        public void EnterControl(SteadyInfo steady)
        {
            mSteady = steady;
            // Setting the editors raises their change events; mLoading keeps them from writing
            // back while the values are loaded.
            mLoading = true;
            // Casting a float or double to decimal throws OverflowException for NaN, infinity or
            // magnitudes beyond the decimal range.
            spinRateMin.Value = (decimal)mSteady.RateMin;
            spinRateMax.Value = (decimal)mSteady.RateMax;
            mLoading = false;
        }

        /// <summary>
        /// Writes every editor back into the settings after any change.
        /// </summary>
        void UpdateValues()
        {
            if (mLoading)
                return;
            mSteady.RateMin = (float)spinRateMin.Value;
            // Both rates are written on every change, each as its own spin shows it, so changing
            // only RateMin to 3 while RateMax shows 5 stores 3 and 5.
            mSteady.RateMax = (float)spinRateMax.Value;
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

        private void InitializeComponent()
        {
            this.layoutControl1 = new LayoutControl();
            this.layoutControlGroup1 = new LayoutControlGroup();
            this.spinRateMin = new SpinEdit();
            this.lciSpinRateMin = new LayoutControlItem();
            this.spinRateMax = new SpinEdit();
            this.lciSpinRateMax = new LayoutControlItem();
            ((ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.spinRateMin);
            this.layoutControl1.Controls.Add(this.spinRateMax);
            this.layoutControl1.Dock = DockStyle.Fill;
            this.layoutControl1.Location = new Point(0, 0);
            this.layoutControl1.Name = Licensing.StringResources.GetString(5077);
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new Size(259, 72);
            this.layoutControl1.TabIndex = 1;
            // 
            // spinRateMin
            // 
            this.spinRateMin.Properties.IsFloatValue = true;
            this.spinRateMin.Properties.Increment = 0.1M;
            this.spinRateMin.Name = "spinRateMin";
            this.spinRateMin.Size = new Size(235, 20);
            this.spinRateMin.TabIndex = 2;
            this.spinRateMin.StyleController = this.layoutControl1;
            this.spinRateMin.EditValueChanged += new EventHandler(this.OnValueChanged);
            // 
            // lciSpinRateMin
            // 
            this.lciSpinRateMin.Control = this.spinRateMin;
            this.lciSpinRateMin.Location = new Point(0, 0);
            this.lciSpinRateMin.Name = "lciSpinRateMin";
            this.lciSpinRateMin.Size = new Size(239, 24);
            this.lciSpinRateMin.Text = "RateMin";
            this.lciSpinRateMin.TextSize = new Size(90, 13);
            // 
            // spinRateMax
            // 
            this.spinRateMax.Properties.IsFloatValue = true;
            this.spinRateMax.Properties.Increment = 0.1M;
            this.spinRateMax.Name = "spinRateMax";
            this.spinRateMax.Size = new Size(235, 20);
            this.spinRateMax.TabIndex = 3;
            this.spinRateMax.StyleController = this.layoutControl1;
            this.spinRateMax.EditValueChanged += new EventHandler(this.OnValueChanged);
            // 
            // lciSpinRateMax
            // 
            this.lciSpinRateMax.Control = this.spinRateMax;
            this.lciSpinRateMax.Location = new Point(0, 24);
            this.lciSpinRateMax.Name = "lciSpinRateMax";
            this.lciSpinRateMax.Size = new Size(239, 24);
            this.lciSpinRateMax.Text = "RateMax";
            this.lciSpinRateMax.TextSize = new Size(90, 13);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new BaseLayoutItem[] {
            this.lciSpinRateMin,
            this.lciSpinRateMax});
            this.layoutControlGroup1.Location = new Point(0, 0);
            this.layoutControlGroup1.Name = Licensing.StringResources.GetString(5494);
            this.layoutControlGroup1.Size = new Size(239, 48);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // UCSteady
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Name = "UCSteady";
            this.Size = new Size(259, 72);
            ((ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
