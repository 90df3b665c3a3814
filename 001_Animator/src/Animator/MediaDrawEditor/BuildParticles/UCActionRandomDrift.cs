/*
 * Edits the horizontal and vertical drift of a random drift setting with two spin editors.
 * EnterControl keeps the settings object and loads both values. Any later change in either editor
 * runs OnValueChanged and then UpdateValues, which writes both values back. EnterControl must be
 * called first because the writes go through the stored reference.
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
    /// Editor of the RandomDrift action: a random push on each axis.
    /// </summary>
    public class UCActionRandomDrift : XtraUserControl
    {
        RandomDriftInfo mRandomDrift;
        bool mLoading;

        private IContainer components = null;
        private LayoutControl layoutControl1;
        private LayoutControlGroup layoutControlGroup1;
        private SpinEdit spinDriftX;
        private LayoutControlItem lciSpinDriftX;
        private SpinEdit spinDriftY;
        private LayoutControlItem lciSpinDriftY;

        public UCActionRandomDrift()
        {
            InitializeComponent();
        }

        public void EnterControl(RandomDriftInfo randomDrift)
        {
            mRandomDrift = randomDrift;
            // Setting the editors raises their change events; mLoading keeps them from writing
            // back while the values are loaded.
            mLoading = true;
            // A drift that is NaN, infinite or outside the decimal range makes this cast throw
            // OverflowException.
            spinDriftX.Value = (decimal)mRandomDrift.DriftX;
            spinDriftY.Value = (decimal)mRandomDrift.DriftY;
            mLoading = false;
        }

        /// <summary>
        /// Writes every editor back into the settings after any change.
        /// </summary>
        void UpdateValues()
        {
            if (mLoading)
                return;
            // These two values are stored as double, not float like the other editors here. Both
            // axes are rewritten on each change, so editing DriftX also stores DriftY again.
            mRandomDrift.DriftX = (double)spinDriftX.Value;
            mRandomDrift.DriftY = (double)spinDriftY.Value;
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
            this.spinDriftX = new SpinEdit();
            this.lciSpinDriftX = new LayoutControlItem();
            this.spinDriftY = new SpinEdit();
            this.lciSpinDriftY = new LayoutControlItem();
            ((ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.spinDriftX);
            this.layoutControl1.Controls.Add(this.spinDriftY);
            this.layoutControl1.Dock = DockStyle.Fill;
            this.layoutControl1.Location = new Point(0, 0);
            this.layoutControl1.Name = Licensing.StringResources.GetString(5077);
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new Size(259, 72);
            this.layoutControl1.TabIndex = 1;
            // 
            // spinDriftX
            // 
            this.spinDriftX.Properties.IsFloatValue = true;
            this.spinDriftX.Properties.Increment = 0.1M;
            this.spinDriftX.Name = "spinDriftX";
            this.spinDriftX.Size = new Size(235, 20);
            this.spinDriftX.TabIndex = 2;
            this.spinDriftX.StyleController = this.layoutControl1;
            this.spinDriftX.EditValueChanged += new EventHandler(this.OnValueChanged);
            // 
            // lciSpinDriftX
            // 
            this.lciSpinDriftX.Control = this.spinDriftX;
            this.lciSpinDriftX.Location = new Point(0, 0);
            this.lciSpinDriftX.Name = "lciSpinDriftX";
            this.lciSpinDriftX.Size = new Size(239, 24);
            this.lciSpinDriftX.Text = "DriftX";
            this.lciSpinDriftX.TextSize = new Size(90, 13);
            // 
            // spinDriftY
            // 
            this.spinDriftY.Properties.IsFloatValue = true;
            this.spinDriftY.Properties.Increment = 0.1M;
            this.spinDriftY.Name = "spinDriftY";
            this.spinDriftY.Size = new Size(235, 20);
            this.spinDriftY.TabIndex = 3;
            this.spinDriftY.StyleController = this.layoutControl1;
            this.spinDriftY.EditValueChanged += new EventHandler(this.OnValueChanged);
            // 
            // lciSpinDriftY
            // 
            this.lciSpinDriftY.Control = this.spinDriftY;
            this.lciSpinDriftY.Location = new Point(0, 24);
            this.lciSpinDriftY.Name = "lciSpinDriftY";
            this.lciSpinDriftY.Size = new Size(239, 24);
            this.lciSpinDriftY.Text = "DriftY";
            this.lciSpinDriftY.TextSize = new Size(90, 13);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new BaseLayoutItem[] {
            this.lciSpinDriftX,
            this.lciSpinDriftY});
            this.layoutControlGroup1.Location = new Point(0, 0);
            this.layoutControlGroup1.Name = Licensing.StringResources.GetString(5494);
            this.layoutControlGroup1.Size = new Size(239, 48);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // UCActionRandomDrift
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Name = "UCActionRandomDrift";
            this.Size = new Size(259, 72);
            ((ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
