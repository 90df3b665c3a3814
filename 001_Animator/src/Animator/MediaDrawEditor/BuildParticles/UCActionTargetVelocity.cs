/*
 * Edits a TargetVelocityInfo in place. EnterControl keeps the caller's object and loads its X
 * velocity, Y velocity and rate into three spin editors. A change to any of them runs
 * OnValueChanged and then UpdateValues, which writes all three back into that object. EnterControl
 * must run first, because UpdateValues dereferences mTargetVelocity.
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
    /// Editor of the TargetVelocity action: the velocity moves towards the target at the rate.
    /// </summary>
    public class UCActionTargetVelocity : XtraUserControl
    {
        TargetVelocityInfo mTargetVelocity;
        bool mLoading;

        private IContainer components = null;
        private LayoutControl layoutControl1;
        private LayoutControlGroup layoutControlGroup1;
        private SpinEdit spinVelocityX;
        private LayoutControlItem lciSpinVelocityX;
        private SpinEdit spinVelocityY;
        private LayoutControlItem lciSpinVelocityY;
        private SpinEdit spinRate;
        private LayoutControlItem lciSpinRate;

        public UCActionTargetVelocity()
        {
            InitializeComponent();
        }

        public void EnterControl(TargetVelocityInfo targetVelocity)
        {
            mTargetVelocity = targetVelocity;
            // Setting the editors raises their change events; mLoading keeps them from writing
            // back while the values are loaded.
            mLoading = true;
            // Each cast throws OverflowException if a stored value is NaN, infinity or outside
            // decimal's range.
            spinVelocityX.Value = (decimal)mTargetVelocity.VelocityX;
            spinVelocityY.Value = (decimal)mTargetVelocity.VelocityY;
            spinRate.Value = (decimal)mTargetVelocity.Rate;
            mLoading = false;
        }

        /// <summary>
        /// Writes every editor back into the settings after any change.
        /// </summary>
        void UpdateValues()
        {
            if (mLoading)
                return;
            // All three fields are rewritten on each edit, not only the one that changed. A
            // velocity such as 0.1 typed in the editor is stored as the nearest float.
            mTargetVelocity.VelocityX = (float)spinVelocityX.Value;
            mTargetVelocity.VelocityY = (float)spinVelocityY.Value;
            mTargetVelocity.Rate = (float)spinRate.Value;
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
        /// Three 24-pixel rows at y 0, 24 and 48 make up the 72-pixel group, so the control is 96
        /// high instead of 72. TabIndex 2 to 4 follows the rows from top to bottom.
        /// </summary>
        private void InitializeComponent()
        {
            this.layoutControl1 = new LayoutControl();
            this.layoutControlGroup1 = new LayoutControlGroup();
            this.spinVelocityX = new SpinEdit();
            this.lciSpinVelocityX = new LayoutControlItem();
            this.spinVelocityY = new SpinEdit();
            this.lciSpinVelocityY = new LayoutControlItem();
            this.spinRate = new SpinEdit();
            this.lciSpinRate = new LayoutControlItem();
            ((ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.spinVelocityX);
            this.layoutControl1.Controls.Add(this.spinVelocityY);
            this.layoutControl1.Controls.Add(this.spinRate);
            this.layoutControl1.Dock = DockStyle.Fill;
            this.layoutControl1.Location = new Point(0, 0);
            this.layoutControl1.Name = Licensing.StringResources.GetString(5077);
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new Size(259, 96);
            this.layoutControl1.TabIndex = 1;
            // 
            // spinVelocityX
            // 
            this.spinVelocityX.Properties.IsFloatValue = true;
            this.spinVelocityX.Properties.Increment = 0.1M;
            this.spinVelocityX.Name = "spinVelocityX";
            this.spinVelocityX.Size = new Size(235, 20);
            this.spinVelocityX.TabIndex = 2;
            this.spinVelocityX.StyleController = this.layoutControl1;
            this.spinVelocityX.EditValueChanged += new EventHandler(this.OnValueChanged);
            // 
            // lciSpinVelocityX
            // 
            this.lciSpinVelocityX.Control = this.spinVelocityX;
            this.lciSpinVelocityX.Location = new Point(0, 0);
            this.lciSpinVelocityX.Name = "lciSpinVelocityX";
            this.lciSpinVelocityX.Size = new Size(239, 24);
            this.lciSpinVelocityX.Text = "VelocityX";
            this.lciSpinVelocityX.TextSize = new Size(90, 13);
            // 
            // spinVelocityY
            // 
            this.spinVelocityY.Properties.IsFloatValue = true;
            this.spinVelocityY.Properties.Increment = 0.1M;
            this.spinVelocityY.Name = "spinVelocityY";
            this.spinVelocityY.Size = new Size(235, 20);
            this.spinVelocityY.TabIndex = 3;
            this.spinVelocityY.StyleController = this.layoutControl1;
            this.spinVelocityY.EditValueChanged += new EventHandler(this.OnValueChanged);
            // 
            // lciSpinVelocityY
            // 
            this.lciSpinVelocityY.Control = this.spinVelocityY;
            this.lciSpinVelocityY.Location = new Point(0, 24);
            this.lciSpinVelocityY.Name = "lciSpinVelocityY";
            this.lciSpinVelocityY.Size = new Size(239, 24);
            this.lciSpinVelocityY.Text = "VelocityY";
            this.lciSpinVelocityY.TextSize = new Size(90, 13);
            // 
            // spinRate
            // 
            this.spinRate.Properties.IsFloatValue = true;
            this.spinRate.Properties.Increment = 0.1M;
            this.spinRate.Name = "spinRate";
            this.spinRate.Size = new Size(235, 20);
            this.spinRate.TabIndex = 4;
            this.spinRate.StyleController = this.layoutControl1;
            this.spinRate.EditValueChanged += new EventHandler(this.OnValueChanged);
            // 
            // lciSpinRate
            // 
            this.lciSpinRate.Control = this.spinRate;
            this.lciSpinRate.Location = new Point(0, 48);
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
            this.lciSpinVelocityX,
            this.lciSpinVelocityY,
            this.lciSpinRate});
            this.layoutControlGroup1.Location = new Point(0, 0);
            this.layoutControlGroup1.Name = Licensing.StringResources.GetString(5494);
            this.layoutControlGroup1.Size = new Size(239, 72);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // UCActionTargetVelocity
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Name = "UCActionTargetVelocity";
            this.Size = new Size(259, 96);
            ((ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
