/*
 * Edits one FrictionInfo through a single spin editor. EnterControl binds the settings object and
 * copies its FrictionValue into the editor. From then on, each edit runs OnValueChanged and then
 * UpdateValues, which writes the value back into that same object. EnterControl has to run before
 * the user can edit, because UpdateValues reads mFriction.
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
    /// Editor of the Friction action: a constant slowing.
    /// </summary>
    public class UCActionFriction : XtraUserControl
    {
        /// <summary>
        /// Set by EnterControl. UpdateValues writes into it.
        /// </summary>
        FrictionInfo mFriction;
        bool mLoading;

        private IContainer components = null;
        private LayoutControl layoutControl1;
        private LayoutControlGroup layoutControlGroup1;
        private SpinEdit spinFrictionValue;
        private LayoutControlItem lciSpinFrictionValue;

        public UCActionFriction()
        {
            InitializeComponent();
        }

        public void EnterControl(FrictionInfo friction)
        {
            mFriction = friction;
            // Setting the editors raises their change events; mLoading keeps them from writing
            // back while the values are loaded.
            mLoading = true;
            // The float to decimal cast throws OverflowException if FrictionValue is NaN, infinite
            // or outside the decimal range.
            spinFrictionValue.Value = (decimal)mFriction.FrictionValue;
            mLoading = false;
        }

        /// <summary>
        /// Writes every editor back into the settings after any change.
        /// </summary>
        void UpdateValues()
        {
            if (mLoading)
                return;
            mFriction.FrictionValue = (float)spinFrictionValue.Value;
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
            this.spinFrictionValue = new SpinEdit();
            this.lciSpinFrictionValue = new LayoutControlItem();
            ((ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.spinFrictionValue);
            this.layoutControl1.Dock = DockStyle.Fill;
            this.layoutControl1.Location = new Point(0, 0);
            this.layoutControl1.Name = Licensing.StringResources.GetString(5077);
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new Size(259, 48);
            this.layoutControl1.TabIndex = 1;
            // 
            // spinFrictionValue
            // 
            this.spinFrictionValue.Properties.IsFloatValue = true;
            this.spinFrictionValue.Properties.Increment = 0.1M;
            this.spinFrictionValue.Name = "spinFrictionValue";
            this.spinFrictionValue.Size = new Size(235, 20);
            this.spinFrictionValue.TabIndex = 2;
            this.spinFrictionValue.StyleController = this.layoutControl1;
            this.spinFrictionValue.EditValueChanged += new EventHandler(this.OnValueChanged);
            // 
            // lciSpinFrictionValue
            // 
            this.lciSpinFrictionValue.Control = this.spinFrictionValue;
            this.lciSpinFrictionValue.Location = new Point(0, 0);
            this.lciSpinFrictionValue.Name = "lciSpinFrictionValue";
            this.lciSpinFrictionValue.Size = new Size(239, 24);
            this.lciSpinFrictionValue.Text = "FrictionValue";
            this.lciSpinFrictionValue.TextSize = new Size(90, 13);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new BaseLayoutItem[] {
            this.lciSpinFrictionValue});
            this.layoutControlGroup1.Location = new Point(0, 0);
            this.layoutControlGroup1.Name = Licensing.StringResources.GetString(5494);
            this.layoutControlGroup1.Size = new Size(239, 24);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // UCActionFriction
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Name = "UCActionFriction";
            this.Size = new Size(259, 48);
            ((ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
