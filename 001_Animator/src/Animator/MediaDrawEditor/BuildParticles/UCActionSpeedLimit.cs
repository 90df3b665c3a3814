/*
 * Edits a SpeedLimitInfo in place. EnterControl keeps the caller's object and loads its limit and
 * IsMinimum flag into a spin editor and a check box. A change to either runs OnValueChanged and
 * then UpdateValues, which writes both back into that object. EnterControl must run first, because
 * UpdateValues dereferences mSpeedLimit.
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
    /// Editor of the SpeedLimit action: the speed is kept below (or above, with IsMinimum) the limit.
    /// </summary>
    public class UCActionSpeedLimit : XtraUserControl
    {
        SpeedLimitInfo mSpeedLimit;
        bool mLoading;

        private IContainer components = null;
        private LayoutControl layoutControl1;
        private LayoutControlGroup layoutControlGroup1;
        private SpinEdit spinLimit;
        private LayoutControlItem lciSpinLimit;
        private CheckEdit checkIsMinimum;
        private LayoutControlItem lciCheckIsMinimum;

        public UCActionSpeedLimit()
        {
            InitializeComponent();
        }

        public void EnterControl(SpeedLimitInfo speedLimit)
        {
            mSpeedLimit = speedLimit;
            // Setting the editors raises their change events; mLoading keeps them from writing
            // back while the values are loaded.
            mLoading = true;
            // Throws OverflowException if the stored limit is NaN, infinity or outside decimal's
            // range.
            spinLimit.Value = (decimal)mSpeedLimit.Limit;
            checkIsMinimum.Checked = mSpeedLimit.IsMinimum;
            mLoading = false;
        }

        /// <summary>
        /// Writes every editor back into the settings after any change.
        /// </summary>
        void UpdateValues()
        {
            if (mLoading)
                return;
            // Decimal-to-float keeps only float precision, so a limit typed as 0.1 is stored as
            // the nearest float, about 0.100000001.
            mSpeedLimit.Limit = (float)spinLimit.Value;
            mSpeedLimit.IsMinimum = checkIsMinimum.Checked;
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
        /// The check box reports through CheckedChanged rather than EditValueChanged. Its layout
        /// item hides its own label, because the box carries the IsMinimum caption itself.
        /// </summary>
        private void InitializeComponent()
        {
            this.layoutControl1 = new LayoutControl();
            this.layoutControlGroup1 = new LayoutControlGroup();
            this.spinLimit = new SpinEdit();
            this.lciSpinLimit = new LayoutControlItem();
            this.checkIsMinimum = new CheckEdit();
            this.lciCheckIsMinimum = new LayoutControlItem();
            ((ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.spinLimit);
            this.layoutControl1.Controls.Add(this.checkIsMinimum);
            this.layoutControl1.Dock = DockStyle.Fill;
            this.layoutControl1.Location = new Point(0, 0);
            this.layoutControl1.Name = Licensing.StringResources.GetString(5077);
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new Size(259, 72);
            this.layoutControl1.TabIndex = 1;
            // 
            // spinLimit
            // 
            this.spinLimit.Properties.IsFloatValue = true;
            this.spinLimit.Properties.Increment = 0.1M;
            this.spinLimit.Name = "spinLimit";
            this.spinLimit.Size = new Size(235, 20);
            this.spinLimit.TabIndex = 2;
            this.spinLimit.StyleController = this.layoutControl1;
            this.spinLimit.EditValueChanged += new EventHandler(this.OnValueChanged);
            // 
            // lciSpinLimit
            // 
            this.lciSpinLimit.Control = this.spinLimit;
            this.lciSpinLimit.Location = new Point(0, 0);
            this.lciSpinLimit.Name = "lciSpinLimit";
            this.lciSpinLimit.Size = new Size(239, 24);
            this.lciSpinLimit.Text = "Limit";
            this.lciSpinLimit.TextSize = new Size(90, 13);
            // 
            // checkIsMinimum
            // 
            this.checkIsMinimum.Properties.Caption = "IsMinimum";
            this.checkIsMinimum.Name = "checkIsMinimum";
            this.checkIsMinimum.Size = new Size(235, 20);
            this.checkIsMinimum.TabIndex = 3;
            this.checkIsMinimum.CheckedChanged += new EventHandler(this.OnValueChanged);
            // 
            // lciCheckIsMinimum
            // 
            this.lciCheckIsMinimum.Control = this.checkIsMinimum;
            this.lciCheckIsMinimum.Location = new Point(0, 24);
            this.lciCheckIsMinimum.Name = "lciCheckIsMinimum";
            this.lciCheckIsMinimum.Size = new Size(239, 24);
            this.lciCheckIsMinimum.TextVisible = false;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new BaseLayoutItem[] {
            this.lciSpinLimit,
            this.lciCheckIsMinimum});
            this.layoutControlGroup1.Location = new Point(0, 0);
            this.layoutControlGroup1.Name = Licensing.StringResources.GetString(5494);
            this.layoutControlGroup1.Size = new Size(239, 48);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // UCActionSpeedLimit
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Name = "UCActionSpeedLimit";
            this.Size = new Size(259, 72);
            ((ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
