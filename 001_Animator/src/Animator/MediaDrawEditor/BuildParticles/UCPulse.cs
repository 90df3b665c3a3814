/*
 * Edits a Pulse counter's period and quantity through two spin editors. EnterControl loads a
 * settings object into them. After that, each EditValueChanged of either spin calls UpdateValues,
 * which writes both values back into that object, so EnterControl must run before the user edits.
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
    /// Editor of the Pulse counter: a burst of particles every period.
    /// </summary>
    public class UCPulse : XtraUserControl
    {
        PulseInfo mPulse;
        bool mLoading;

        private IContainer components = null;
        private LayoutControl layoutControl1;
        private LayoutControlGroup layoutControlGroup1;
        private SpinEdit spinPeriod;
        private LayoutControlItem lciSpinPeriod;
        private SpinEdit spinQuantity;
        private LayoutControlItem lciSpinQuantity;

        public UCPulse()
        {
            InitializeComponent();
        }

        public void EnterControl(PulseInfo pulse)
        {
            mPulse = pulse;
            // Setting the editors raises their change events; mLoading keeps them from writing
            // back while the values are loaded.
            mLoading = true;
            // Casting a float or double to decimal throws OverflowException for NaN, infinity or
            // magnitudes beyond the decimal range.
            spinPeriod.Value = (decimal)mPulse.Period;
            spinQuantity.Value = (decimal)mPulse.Quantity;
            mLoading = false;
        }

        /// <summary>
        /// Writes every editor back into the settings after any change.
        /// </summary>
        void UpdateValues()
        {
            if (mLoading)
                return;
            mPulse.Period = (float)spinPeriod.Value;
            // Quantity keeps fractions because the spin steps by 0.1 and its value is cast
            // straight to float, so 2.5 is stored as 2.5, not rounded.
            mPulse.Quantity = (float)spinQuantity.Value;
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
            this.spinPeriod = new SpinEdit();
            this.lciSpinPeriod = new LayoutControlItem();
            this.spinQuantity = new SpinEdit();
            this.lciSpinQuantity = new LayoutControlItem();
            ((ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.spinPeriod);
            this.layoutControl1.Controls.Add(this.spinQuantity);
            this.layoutControl1.Dock = DockStyle.Fill;
            this.layoutControl1.Location = new Point(0, 0);
            this.layoutControl1.Name = Licensing.StringResources.GetString(5077);
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new Size(259, 72);
            this.layoutControl1.TabIndex = 1;
            // 
            // spinPeriod
            // 
            this.spinPeriod.Properties.IsFloatValue = true;
            this.spinPeriod.Properties.Increment = 0.1M;
            this.spinPeriod.Name = "spinPeriod";
            this.spinPeriod.Size = new Size(235, 20);
            this.spinPeriod.TabIndex = 2;
            this.spinPeriod.StyleController = this.layoutControl1;
            this.spinPeriod.EditValueChanged += new EventHandler(this.OnValueChanged);
            // 
            // lciSpinPeriod
            // 
            this.lciSpinPeriod.Control = this.spinPeriod;
            this.lciSpinPeriod.Location = new Point(0, 0);
            this.lciSpinPeriod.Name = "lciSpinPeriod";
            this.lciSpinPeriod.Size = new Size(239, 24);
            this.lciSpinPeriod.Text = "Period";
            this.lciSpinPeriod.TextSize = new Size(90, 13);
            // 
            // spinQuantity
            // 
            this.spinQuantity.Properties.IsFloatValue = true;
            this.spinQuantity.Properties.Increment = 0.1M;
            this.spinQuantity.Name = "spinQuantity";
            this.spinQuantity.Size = new Size(235, 20);
            this.spinQuantity.TabIndex = 3;
            this.spinQuantity.StyleController = this.layoutControl1;
            this.spinQuantity.EditValueChanged += new EventHandler(this.OnValueChanged);
            // 
            // lciSpinQuantity
            // 
            this.lciSpinQuantity.Control = this.spinQuantity;
            this.lciSpinQuantity.Location = new Point(0, 24);
            this.lciSpinQuantity.Name = "lciSpinQuantity";
            this.lciSpinQuantity.Size = new Size(239, 24);
            this.lciSpinQuantity.Text = "Quantity";
            this.lciSpinQuantity.TextSize = new Size(90, 13);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new BaseLayoutItem[] {
            this.lciSpinPeriod,
            this.lciSpinQuantity});
            this.layoutControlGroup1.Location = new Point(0, 0);
            this.layoutControlGroup1.Name = Licensing.StringResources.GetString(5494);
            this.layoutControlGroup1.Size = new Size(239, 48);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // UCPulse
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Name = "UCPulse";
            this.Size = new Size(259, 72);
            ((ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
