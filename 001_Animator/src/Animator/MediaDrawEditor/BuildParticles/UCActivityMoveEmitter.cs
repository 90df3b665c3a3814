/*
 * Edits the VelX and VelY values of a MoveEmitterInfo with two spin editors. EnterControl stores
 * the info and loads both values under the mLoading guard. Afterwards, a change in either editor
 * runs UpdateValues, which writes both values back together.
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
    /// Editor of the MoveEmitter activity: the emitter moves at a constant velocity.
    /// </summary>
    public class UCActivityMoveEmitter : XtraUserControl
    {
        /// <summary>
        /// The settings being edited. Only EnterControl sets this field.
        /// </summary>
        MoveEmitterInfo mMoveEmitter;
        /// <summary>
        /// True only while EnterControl fills the editors.
        /// </summary>
        bool mLoading;

        private IContainer components = null;
        private LayoutControl layoutControl1;
        private LayoutControlGroup layoutControlGroup1;
        private SpinEdit spinVelX;
        private LayoutControlItem lciSpinVelX;
        private SpinEdit spinVelY;
        private LayoutControlItem lciSpinVelY;

        public UCActivityMoveEmitter()
        {
            InitializeComponent();
        }

        public void EnterControl(MoveEmitterInfo moveEmitter)
        {
            mMoveEmitter = moveEmitter;
            // Setting the editors raises their change events; mLoading keeps them from writing
            // back while the values are loaded.
            mLoading = true;
            // The stored float is shown as a decimal, so a VelX of 2.5f appears as 2.5.
            spinVelX.Value = (decimal)mMoveEmitter.VelX;
            spinVelY.Value = (decimal)mMoveEmitter.VelY;
            mLoading = false;
        }

        /// <summary>
        /// Writes every editor back into the settings after any change.
        /// </summary>
        void UpdateValues()
        {
            if (mLoading)
                return;
            // Both velocities are written on any change, so editing VelX also writes VelY's
            // current value back.
            mMoveEmitter.VelX = (float)spinVelX.Value;
            mMoveEmitter.VelY = (float)spinVelY.Value;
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
        /// Both spin editors accept fractions and step by 0.1, so one step up from 2.5 gives 2.6.
        /// Both report through EditValueChanged to OnValueChanged.
        /// </summary>
        private void InitializeComponent()
        {
            this.layoutControl1 = new LayoutControl();
            this.layoutControlGroup1 = new LayoutControlGroup();
            this.spinVelX = new SpinEdit();
            this.lciSpinVelX = new LayoutControlItem();
            this.spinVelY = new SpinEdit();
            this.lciSpinVelY = new LayoutControlItem();
            ((ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.spinVelX);
            this.layoutControl1.Controls.Add(this.spinVelY);
            this.layoutControl1.Dock = DockStyle.Fill;
            this.layoutControl1.Location = new Point(0, 0);
            this.layoutControl1.Name = Licensing.StringResources.GetString(5077);
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new Size(259, 72);
            this.layoutControl1.TabIndex = 1;
            // 
            // spinVelX
            // 
            this.spinVelX.Properties.IsFloatValue = true;
            this.spinVelX.Properties.Increment = 0.1M;
            this.spinVelX.Name = "spinVelX";
            this.spinVelX.Size = new Size(235, 20);
            this.spinVelX.TabIndex = 2;
            this.spinVelX.StyleController = this.layoutControl1;
            this.spinVelX.EditValueChanged += new EventHandler(this.OnValueChanged);
            // 
            // lciSpinVelX
            // 
            this.lciSpinVelX.Control = this.spinVelX;
            this.lciSpinVelX.Location = new Point(0, 0);
            this.lciSpinVelX.Name = "lciSpinVelX";
            this.lciSpinVelX.Size = new Size(239, 24);
            this.lciSpinVelX.Text = "VelX";
            this.lciSpinVelX.TextSize = new Size(90, 13);
            // 
            // spinVelY
            // 
            this.spinVelY.Properties.IsFloatValue = true;
            this.spinVelY.Properties.Increment = 0.1M;
            this.spinVelY.Name = "spinVelY";
            this.spinVelY.Size = new Size(235, 20);
            this.spinVelY.TabIndex = 3;
            this.spinVelY.StyleController = this.layoutControl1;
            this.spinVelY.EditValueChanged += new EventHandler(this.OnValueChanged);
            // 
            // lciSpinVelY
            // 
            this.lciSpinVelY.Control = this.spinVelY;
            this.lciSpinVelY.Location = new Point(0, 24);
            this.lciSpinVelY.Name = "lciSpinVelY";
            this.lciSpinVelY.Size = new Size(239, 24);
            this.lciSpinVelY.Text = "VelY";
            this.lciSpinVelY.TextSize = new Size(90, 13);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new BaseLayoutItem[] {
            this.lciSpinVelX,
            this.lciSpinVelY});
            this.layoutControlGroup1.Location = new Point(0, 0);
            this.layoutControlGroup1.Name = Licensing.StringResources.GetString(5494);
            this.layoutControlGroup1.Size = new Size(239, 48);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // UCActivityMoveEmitter
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Name = "UCActivityMoveEmitter";
            this.Size = new Size(259, 72);
            ((ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
