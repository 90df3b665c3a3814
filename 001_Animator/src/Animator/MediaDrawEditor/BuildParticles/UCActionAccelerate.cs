/*
 * Edits an AccelerateInfo in place. EnterControl keeps a reference to the caller's settings and
 * loads its X and Y acceleration into two spin editors. Every later edit writes both values
 * straight back into that object, so there is no separate apply step. EnterControl must run before
 * the user edits anything, because mAccelerate is null until then.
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
    /// Editor of the Accelerate action: a constant acceleration of every particle.
    /// </summary>
    public class UCActionAccelerate : XtraUserControl
    {
        /// <summary>
        /// The caller's settings object; edits go into it directly.
        /// </summary>
        AccelerateInfo mAccelerate;
        bool mLoading;

        private IContainer components = null;
        private LayoutControl layoutControl1;
        private LayoutControlGroup layoutControlGroup1;
        private SpinEdit spinAccelerationX;
        private LayoutControlItem lciSpinAccelerationX;
        private SpinEdit spinAccelerationY;
        private LayoutControlItem lciSpinAccelerationY;

        public UCActionAccelerate()
        {
            InitializeComponent();
        }

        public void EnterControl(AccelerateInfo accelerate)
        {
            mAccelerate = accelerate;
            // Setting the editors raises their change events; mLoading keeps them from writing
            // back while the values are loaded.
            mLoading = true;
            // The float to decimal cast throws OverflowException for NaN, infinity or values
            // beyond decimal range.
            spinAccelerationX.Value = (decimal)mAccelerate.AccelerationX;
            spinAccelerationY.Value = (decimal)mAccelerate.AccelerationY;
            mLoading = false;
        }

        /// <summary>
        /// Writes every editor back into the settings after any change.
        /// </summary>
        void UpdateValues()
        {
            if (mLoading)
                return;
            // The decimal to float cast rounds to the nearest float, so 0.1 is stored as about
            // 0.100000001.
            mAccelerate.AccelerationX = (float)spinAccelerationX.Value;
            mAccelerate.AccelerationY = (float)spinAccelerationY.Value;
        }

        private void OnValueChanged(object sender, EventArgs e)
        {
            // Both spin editors share this handler, so a change to either one rewrites both
            // fields.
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
        /// Two float spin editors stepping by 0.1 are stacked in a layout control, and both send
        /// EditValueChanged to OnValueChanged.
        /// </summary>
        private void InitializeComponent()
        {
            this.layoutControl1 = new LayoutControl();
            this.layoutControlGroup1 = new LayoutControlGroup();
            this.spinAccelerationX = new SpinEdit();
            this.lciSpinAccelerationX = new LayoutControlItem();
            this.spinAccelerationY = new SpinEdit();
            this.lciSpinAccelerationY = new LayoutControlItem();
            ((ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.spinAccelerationX);
            this.layoutControl1.Controls.Add(this.spinAccelerationY);
            this.layoutControl1.Dock = DockStyle.Fill;
            this.layoutControl1.Location = new Point(0, 0);
            this.layoutControl1.Name = Licensing.StringResources.GetString(5077);
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new Size(259, 72);
            this.layoutControl1.TabIndex = 1;
            // 
            // spinAccelerationX
            // 
            this.spinAccelerationX.Properties.IsFloatValue = true;
            this.spinAccelerationX.Properties.Increment = 0.1M;
            this.spinAccelerationX.Name = "spinAccelerationX";
            this.spinAccelerationX.Size = new Size(235, 20);
            this.spinAccelerationX.TabIndex = 2;
            this.spinAccelerationX.StyleController = this.layoutControl1;
            this.spinAccelerationX.EditValueChanged += new EventHandler(this.OnValueChanged);
            // 
            // lciSpinAccelerationX
            // 
            this.lciSpinAccelerationX.Control = this.spinAccelerationX;
            this.lciSpinAccelerationX.Location = new Point(0, 0);
            this.lciSpinAccelerationX.Name = "lciSpinAccelerationX";
            this.lciSpinAccelerationX.Size = new Size(239, 24);
            this.lciSpinAccelerationX.Text = "AccelerationX";
            this.lciSpinAccelerationX.TextSize = new Size(90, 13);
            // 
            // spinAccelerationY
            // 
            this.spinAccelerationY.Properties.IsFloatValue = true;
            this.spinAccelerationY.Properties.Increment = 0.1M;
            this.spinAccelerationY.Name = "spinAccelerationY";
            this.spinAccelerationY.Size = new Size(235, 20);
            this.spinAccelerationY.TabIndex = 3;
            this.spinAccelerationY.StyleController = this.layoutControl1;
            this.spinAccelerationY.EditValueChanged += new EventHandler(this.OnValueChanged);
            // 
            // lciSpinAccelerationY
            // 
            this.lciSpinAccelerationY.Control = this.spinAccelerationY;
            this.lciSpinAccelerationY.Location = new Point(0, 24);
            this.lciSpinAccelerationY.Name = "lciSpinAccelerationY";
            this.lciSpinAccelerationY.Size = new Size(239, 24);
            this.lciSpinAccelerationY.Text = "AccelerationY";
            this.lciSpinAccelerationY.TextSize = new Size(90, 13);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new BaseLayoutItem[] {
            this.lciSpinAccelerationX,
            this.lciSpinAccelerationY});
            this.layoutControlGroup1.Location = new Point(0, 0);
            this.layoutControlGroup1.Name = Licensing.StringResources.GetString(5494);
            this.layoutControlGroup1.Size = new Size(239, 48);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // UCActionAccelerate
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Name = "UCActionAccelerate";
            this.Size = new Size(259, 72);
            ((ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
