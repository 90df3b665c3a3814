/*
 * Edits a MinimumDistanceInfo with two spin editors, Minimum and Acceleration, laid out by a
 * DevExpress LayoutControl. EnterControl binds the settings object and fills the editors under the
 * mLoading guard. Later edits in either editor reach UpdateValues through OnValueChanged and write
 * both values back. The editors must be bound through EnterControl before the user can edit them.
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
    /// Editor of the MinimumDistance action: particles keep apart by the minimum distance.
    /// </summary>
    public class UCActionMinimumDistance : XtraUserControl
    {
        MinimumDistanceInfo mMinimumDistance;
        bool mLoading;

        private IContainer components = null;
        private LayoutControl layoutControl1;
        private LayoutControlGroup layoutControlGroup1;
        private SpinEdit spinMinimum;
        private LayoutControlItem lciSpinMinimum;
        private SpinEdit spinAcceleration;
        private LayoutControlItem lciSpinAcceleration;

        public UCActionMinimumDistance()
        {
            InitializeComponent();
        }

        public void EnterControl(MinimumDistanceInfo minimumDistance)
        {
            mMinimumDistance = minimumDistance;
            // Setting the editors raises their change events; mLoading keeps them from writing
            // back while the values are loaded.
            mLoading = true;
            // The float to decimal casts throw OverflowException for NaN, infinity or values
            // outside the decimal range.
            spinMinimum.Value = (decimal)mMinimumDistance.Minimum;
            spinAcceleration.Value = (decimal)mMinimumDistance.Acceleration;
            mLoading = false;
        }

        /// <summary>
        /// Writes every editor back into the settings after any change.
        /// </summary>
        void UpdateValues()
        {
            if (mLoading)
                return;
            mMinimumDistance.Minimum = (float)spinMinimum.Value;
            mMinimumDistance.Acceleration = (float)spinAcceleration.Value;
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
        /// Each spin editor sits in a 24 pixel layout row, so the Acceleration row starts at Y = 24
        /// and the two rows make the group 48 high. Both editors step by 0.1 and share
        /// OnValueChanged.
        /// </summary>
        private void InitializeComponent()
        {
            this.layoutControl1 = new LayoutControl();
            this.layoutControlGroup1 = new LayoutControlGroup();
            this.spinMinimum = new SpinEdit();
            this.lciSpinMinimum = new LayoutControlItem();
            this.spinAcceleration = new SpinEdit();
            this.lciSpinAcceleration = new LayoutControlItem();
            ((ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.spinMinimum);
            this.layoutControl1.Controls.Add(this.spinAcceleration);
            this.layoutControl1.Dock = DockStyle.Fill;
            this.layoutControl1.Location = new Point(0, 0);
            this.layoutControl1.Name = Licensing.StringResources.GetString(5077);
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new Size(259, 72);
            this.layoutControl1.TabIndex = 1;
            // 
            // spinMinimum
            // 
            this.spinMinimum.Properties.IsFloatValue = true;
            this.spinMinimum.Properties.Increment = 0.1M;
            this.spinMinimum.Name = "spinMinimum";
            this.spinMinimum.Size = new Size(235, 20);
            this.spinMinimum.TabIndex = 2;
            this.spinMinimum.StyleController = this.layoutControl1;
            this.spinMinimum.EditValueChanged += new EventHandler(this.OnValueChanged);
            // 
            // lciSpinMinimum
            // 
            this.lciSpinMinimum.Control = this.spinMinimum;
            this.lciSpinMinimum.Location = new Point(0, 0);
            this.lciSpinMinimum.Name = "lciSpinMinimum";
            this.lciSpinMinimum.Size = new Size(239, 24);
            this.lciSpinMinimum.Text = "Minimum";
            this.lciSpinMinimum.TextSize = new Size(90, 13);
            // 
            // spinAcceleration
            // 
            this.spinAcceleration.Properties.IsFloatValue = true;
            this.spinAcceleration.Properties.Increment = 0.1M;
            this.spinAcceleration.Name = "spinAcceleration";
            this.spinAcceleration.Size = new Size(235, 20);
            this.spinAcceleration.TabIndex = 3;
            this.spinAcceleration.StyleController = this.layoutControl1;
            this.spinAcceleration.EditValueChanged += new EventHandler(this.OnValueChanged);
            // 
            // lciSpinAcceleration
            // 
            this.lciSpinAcceleration.Control = this.spinAcceleration;
            this.lciSpinAcceleration.Location = new Point(0, 24);
            this.lciSpinAcceleration.Name = "lciSpinAcceleration";
            this.lciSpinAcceleration.Size = new Size(239, 24);
            this.lciSpinAcceleration.Text = "Acceleration";
            this.lciSpinAcceleration.TextSize = new Size(90, 13);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new BaseLayoutItem[] {
            this.lciSpinMinimum,
            this.lciSpinAcceleration});
            this.layoutControlGroup1.Location = new Point(0, 0);
            this.layoutControlGroup1.Name = Licensing.StringResources.GetString(5494);
            this.layoutControlGroup1.Size = new Size(239, 48);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // UCActionMinimumDistance
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Name = "UCActionMinimumDistance";
            this.Size = new Size(259, 72);
            ((ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
