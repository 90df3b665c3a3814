/*
 * Edits one friction value that slows a particle's spin. EnterControl keeps the settings object
 * and loads its Friction into a spin editor. Every later edit goes through OnValueChanged to
 * UpdateValues, which stores the new value as a float. Call EnterControl before the user can edit,
 * since the write goes through the stored reference.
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
    /// Editor of the RotationalFriction action: a constant slowing of the spin.
    /// </summary>
    public class UCActionRotationalFriction : XtraUserControl
    {
        RotationalFrictionInfo mRotationalFriction;
        bool mLoading;

        private IContainer components = null;
        private LayoutControl layoutControl1;
        private LayoutControlGroup layoutControlGroup1;
        private SpinEdit spinFriction;
        private LayoutControlItem lciSpinFriction;

        public UCActionRotationalFriction()
        {
            InitializeComponent();
        }

        public void EnterControl(RotationalFrictionInfo rotationalFriction)
        {
            mRotationalFriction = rotationalFriction;
            // Setting the editors raises their change events; mLoading keeps them from writing
            // back while the values are loaded.
            mLoading = true;
            // A Friction that is NaN, infinite or past the decimal range makes this cast throw
            // OverflowException.
            spinFriction.Value = (decimal)mRotationalFriction.Friction;
            mLoading = false;
        }

        /// <summary>
        /// Writes every editor back into the settings after any change.
        /// </summary>
        void UpdateValues()
        {
            if (mLoading)
                return;
            // Decimal to float rounds to the nearest float, so 0.6M, one step up from 0.5, is
            // stored as about 0.6.
            mRotationalFriction.Friction = (float)spinFriction.Value;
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
        /// IsFloatValue lets the spin editor hold fractions, and Increment makes each button press
        /// change it by 0.1.
        /// </summary>
        private void InitializeComponent()
        {
            this.layoutControl1 = new LayoutControl();
            this.layoutControlGroup1 = new LayoutControlGroup();
            this.spinFriction = new SpinEdit();
            this.lciSpinFriction = new LayoutControlItem();
            ((ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.spinFriction);
            this.layoutControl1.Dock = DockStyle.Fill;
            this.layoutControl1.Location = new Point(0, 0);
            this.layoutControl1.Name = Licensing.StringResources.GetString(5077);
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new Size(259, 48);
            this.layoutControl1.TabIndex = 1;
            // 
            // spinFriction
            // 
            this.spinFriction.Properties.IsFloatValue = true;
            this.spinFriction.Properties.Increment = 0.1M;
            this.spinFriction.Name = "spinFriction";
            this.spinFriction.Size = new Size(235, 20);
            this.spinFriction.TabIndex = 2;
            this.spinFriction.StyleController = this.layoutControl1;
            this.spinFriction.EditValueChanged += new EventHandler(this.OnValueChanged);
            // 
            // lciSpinFriction
            // 
            this.lciSpinFriction.Control = this.spinFriction;
            this.lciSpinFriction.Location = new Point(0, 0);
            this.lciSpinFriction.Name = "lciSpinFriction";
            this.lciSpinFriction.Size = new Size(239, 24);
            this.lciSpinFriction.Text = "Friction";
            this.lciSpinFriction.TextSize = new Size(90, 13);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new BaseLayoutItem[] {
            this.lciSpinFriction});
            this.layoutControlGroup1.Location = new Point(0, 0);
            this.layoutControlGroup1.Name = Licensing.StringResources.GetString(5494);
            this.layoutControlGroup1.Size = new Size(239, 24);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // UCActionRotationalFriction
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Name = "UCActionRotationalFriction";
            this.Size = new Size(259, 48);
            ((ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
