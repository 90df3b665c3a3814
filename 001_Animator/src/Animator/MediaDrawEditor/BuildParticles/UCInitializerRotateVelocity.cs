/*
 * Shows a range of start angular velocities of a RotateVelocityInfo in two spin editors and a
 * check box, and writes edits back as they happen. EnterControl loads all three under mLoading.
 * Afterwards, the spin editors' EditValueChanged and the check box's CheckedChanged all reach
 * OnValueChanged. Any single change then makes UpdateValues copy all three values into the same
 * object.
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
    /// Editor of the RotateVelocity initializer: a start spin, or one between the two values with UseRange.
    /// </summary>
    public class UCInitializerRotateVelocity : XtraUserControl
    {
        /// <summary>
        /// Set by EnterControl and written by every UpdateValues; an edit before EnterControl has
        /// run throws NullReferenceException.
        /// </summary>
        RotateVelocityInfo mRotateVelocity;
        bool mLoading;

        private IContainer components = null;
        private LayoutControl layoutControl1;
        private LayoutControlGroup layoutControlGroup1;
        private SpinEdit spinMinAngularVelocity;
        private LayoutControlItem lciSpinMinAngularVelocity;
        private SpinEdit spinMaxAngularVelocity;
        private LayoutControlItem lciSpinMaxAngularVelocity;
        private CheckEdit checkUseRange;
        private LayoutControlItem lciCheckUseRange;

        public UCInitializerRotateVelocity()
        {
            InitializeComponent();
        }

        public void EnterControl(RotateVelocityInfo rotateVelocity)
        {
            mRotateVelocity = rotateVelocity;
            // Setting the editors raises their change events; mLoading keeps them from writing
            // back while the values are loaded.
            mLoading = true;
            spinMinAngularVelocity.Value = (decimal)mRotateVelocity.MinAngularVelocity;
            spinMaxAngularVelocity.Value = (decimal)mRotateVelocity.MaxAngularVelocity;
            // Assigning Checked can raise CheckedChanged, which also routes to OnValueChanged, so
            // it must come before mLoading is cleared.
            checkUseRange.Checked = mRotateVelocity.UseRange;
            mLoading = false;
        }

        /// <summary>
        /// Writes every editor back into the settings after any change.
        /// </summary>
        void UpdateValues()
        {
            if (mLoading)
                return;
            // These writes run on every change, so toggling only UseRange also rewrites both
            // velocities from their editors, each decimal cast to the nearest float.
            mRotateVelocity.MinAngularVelocity = (float)spinMinAngularVelocity.Value;
            mRotateVelocity.MaxAngularVelocity = (float)spinMaxAngularVelocity.Value;
            mRotateVelocity.UseRange = checkUseRange.Checked;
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
        /// Rows sit at y 0, 24 and 48, each 24 px high, giving a 72 px group inside the 96 px
        /// control; both spin editors step by 0.1.
        /// </summary>
        private void InitializeComponent()
        {
            this.layoutControl1 = new LayoutControl();
            this.layoutControlGroup1 = new LayoutControlGroup();
            this.spinMinAngularVelocity = new SpinEdit();
            this.lciSpinMinAngularVelocity = new LayoutControlItem();
            this.spinMaxAngularVelocity = new SpinEdit();
            this.lciSpinMaxAngularVelocity = new LayoutControlItem();
            this.checkUseRange = new CheckEdit();
            this.lciCheckUseRange = new LayoutControlItem();
            ((ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.spinMinAngularVelocity);
            this.layoutControl1.Controls.Add(this.spinMaxAngularVelocity);
            this.layoutControl1.Controls.Add(this.checkUseRange);
            this.layoutControl1.Dock = DockStyle.Fill;
            this.layoutControl1.Location = new Point(0, 0);
            this.layoutControl1.Name = Licensing.StringResources.GetString(5077);
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new Size(259, 96);
            this.layoutControl1.TabIndex = 1;
            // 
            // spinMinAngularVelocity
            // 
            this.spinMinAngularVelocity.Properties.IsFloatValue = true;
            this.spinMinAngularVelocity.Properties.Increment = 0.1M;
            this.spinMinAngularVelocity.Name = "spinMinAngularVelocity";
            this.spinMinAngularVelocity.Size = new Size(235, 20);
            this.spinMinAngularVelocity.TabIndex = 2;
            this.spinMinAngularVelocity.StyleController = this.layoutControl1;
            this.spinMinAngularVelocity.EditValueChanged += new EventHandler(this.OnValueChanged);
            // 
            // lciSpinMinAngularVelocity
            // 
            this.lciSpinMinAngularVelocity.Control = this.spinMinAngularVelocity;
            this.lciSpinMinAngularVelocity.Location = new Point(0, 0);
            this.lciSpinMinAngularVelocity.Name = "lciSpinMinAngularVelocity";
            this.lciSpinMinAngularVelocity.Size = new Size(239, 24);
            this.lciSpinMinAngularVelocity.Text = "MinAngularVelocity";
            this.lciSpinMinAngularVelocity.TextSize = new Size(90, 13);
            // 
            // spinMaxAngularVelocity
            // 
            this.spinMaxAngularVelocity.Properties.IsFloatValue = true;
            this.spinMaxAngularVelocity.Properties.Increment = 0.1M;
            this.spinMaxAngularVelocity.Name = "spinMaxAngularVelocity";
            this.spinMaxAngularVelocity.Size = new Size(235, 20);
            this.spinMaxAngularVelocity.TabIndex = 3;
            this.spinMaxAngularVelocity.StyleController = this.layoutControl1;
            this.spinMaxAngularVelocity.EditValueChanged += new EventHandler(this.OnValueChanged);
            // 
            // lciSpinMaxAngularVelocity
            // 
            this.lciSpinMaxAngularVelocity.Control = this.spinMaxAngularVelocity;
            this.lciSpinMaxAngularVelocity.Location = new Point(0, 24);
            this.lciSpinMaxAngularVelocity.Name = "lciSpinMaxAngularVelocity";
            this.lciSpinMaxAngularVelocity.Size = new Size(239, 24);
            this.lciSpinMaxAngularVelocity.Text = "MaxAngularVelocity";
            this.lciSpinMaxAngularVelocity.TextSize = new Size(90, 13);
            // 
            // checkUseRange
            // 
            this.checkUseRange.Properties.Caption = "UseRange";
            this.checkUseRange.Name = "checkUseRange";
            this.checkUseRange.Size = new Size(235, 20);
            this.checkUseRange.TabIndex = 4;
            this.checkUseRange.CheckedChanged += new EventHandler(this.OnValueChanged);
            // 
            // lciCheckUseRange
            // 
            this.lciCheckUseRange.Control = this.checkUseRange;
            this.lciCheckUseRange.Location = new Point(0, 48);
            this.lciCheckUseRange.Name = "lciCheckUseRange";
            this.lciCheckUseRange.Size = new Size(239, 24);
            this.lciCheckUseRange.TextVisible = false;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new BaseLayoutItem[] {
            this.lciSpinMinAngularVelocity,
            this.lciSpinMaxAngularVelocity,
            this.lciCheckUseRange});
            this.layoutControlGroup1.Location = new Point(0, 0);
            this.layoutControlGroup1.Name = Licensing.StringResources.GetString(5494);
            this.layoutControlGroup1.Size = new Size(239, 72);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // UCInitializerRotateVelocity
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Name = "UCInitializerRotateVelocity";
            this.Size = new Size(259, 96);
            ((ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
