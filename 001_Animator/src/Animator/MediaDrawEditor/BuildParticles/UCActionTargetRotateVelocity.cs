/*
 * Edits a TargetRotateVelocityInfo in place. EnterControl keeps the caller's object and loads its
 * target velocity and rate into two spin editors. A change to either runs OnValueChanged and then
 * UpdateValues, which writes both back into that object. EnterControl must run first, because
 * UpdateValues dereferences mTargetRotateVelocity.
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
    /// Editor of the TargetRotateVelocity action: the spin moves towards the target at the rate.
    /// </summary>
    public class UCActionTargetRotateVelocity : XtraUserControl
    {
        /// <summary>
        /// Held by reference, not copied, so edits reach the caller's object at once and nothing is
        /// kept to revert them.
        /// </summary>
        TargetRotateVelocityInfo mTargetRotateVelocity;
        bool mLoading;

        private IContainer components = null;
        private LayoutControl layoutControl1;
        private LayoutControlGroup layoutControlGroup1;
        private SpinEdit spinTargetVelocity;
        private LayoutControlItem lciSpinTargetVelocity;
        private SpinEdit spinRate;
        private LayoutControlItem lciSpinRate;

        public UCActionTargetRotateVelocity()
        {
            InitializeComponent();
        }

        public void EnterControl(TargetRotateVelocityInfo targetRotateVelocity)
        {
            mTargetRotateVelocity = targetRotateVelocity;
            // Setting the editors raises their change events; mLoading keeps them from writing
            // back while the values are loaded.
            mLoading = true;
            // Either cast throws OverflowException for NaN, infinity or a value beyond decimal's
            // range.
            spinTargetVelocity.Value = (decimal)mTargetRotateVelocity.TargetVelocity;
            spinRate.Value = (decimal)mTargetRotateVelocity.Rate;
            mLoading = false;
        }

        /// <summary>
        /// Writes every editor back into the settings after any change.
        /// </summary>
        void UpdateValues()
        {
            if (mLoading)
                return;
            // Both values are written on every edit. The unchanged one therefore makes a
            // float-decimal-float round trip and keeps only about seven significant digits.
            mTargetRotateVelocity.TargetVelocity = (float)spinTargetVelocity.Value;
            mTargetRotateVelocity.Rate = (float)spinRate.Value;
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
        /// Two 24-pixel rows at y 0 and 24 fill the 48-pixel group, and both editors step by 0.1.
        /// </summary>
        private void InitializeComponent()
        {
            this.layoutControl1 = new LayoutControl();
            this.layoutControlGroup1 = new LayoutControlGroup();
            this.spinTargetVelocity = new SpinEdit();
            this.lciSpinTargetVelocity = new LayoutControlItem();
            this.spinRate = new SpinEdit();
            this.lciSpinRate = new LayoutControlItem();
            ((ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.spinTargetVelocity);
            this.layoutControl1.Controls.Add(this.spinRate);
            this.layoutControl1.Dock = DockStyle.Fill;
            this.layoutControl1.Location = new Point(0, 0);
            this.layoutControl1.Name = Licensing.StringResources.GetString(5077);
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new Size(259, 72);
            this.layoutControl1.TabIndex = 1;
            // 
            // spinTargetVelocity
            // 
            this.spinTargetVelocity.Properties.IsFloatValue = true;
            this.spinTargetVelocity.Properties.Increment = 0.1M;
            this.spinTargetVelocity.Name = "spinTargetVelocity";
            this.spinTargetVelocity.Size = new Size(235, 20);
            this.spinTargetVelocity.TabIndex = 2;
            this.spinTargetVelocity.StyleController = this.layoutControl1;
            this.spinTargetVelocity.EditValueChanged += new EventHandler(this.OnValueChanged);
            // 
            // lciSpinTargetVelocity
            // 
            this.lciSpinTargetVelocity.Control = this.spinTargetVelocity;
            this.lciSpinTargetVelocity.Location = new Point(0, 0);
            this.lciSpinTargetVelocity.Name = "lciSpinTargetVelocity";
            this.lciSpinTargetVelocity.Size = new Size(239, 24);
            this.lciSpinTargetVelocity.Text = "TargetVelocity";
            this.lciSpinTargetVelocity.TextSize = new Size(90, 13);
            // 
            // spinRate
            // 
            this.spinRate.Properties.IsFloatValue = true;
            this.spinRate.Properties.Increment = 0.1M;
            this.spinRate.Name = "spinRate";
            this.spinRate.Size = new Size(235, 20);
            this.spinRate.TabIndex = 3;
            this.spinRate.StyleController = this.layoutControl1;
            this.spinRate.EditValueChanged += new EventHandler(this.OnValueChanged);
            // 
            // lciSpinRate
            // 
            this.lciSpinRate.Control = this.spinRate;
            this.lciSpinRate.Location = new Point(0, 24);
            this.lciSpinRate.Name = "lciSpinRate";
            this.lciSpinRate.Size = new Size(239, 24);
            this.lciSpinRate.Text = "Rate";
            this.lciSpinRate.TextSize = new Size(90, 13);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new BaseLayoutItem[] {
            this.lciSpinTargetVelocity,
            this.lciSpinRate});
            this.layoutControlGroup1.Location = new Point(0, 0);
            this.layoutControlGroup1.Name = Licensing.StringResources.GetString(5494);
            this.layoutControlGroup1.Size = new Size(239, 48);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // UCActionTargetRotateVelocity
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Name = "UCActionTargetRotateVelocity";
            this.Size = new Size(259, 72);
            ((ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
