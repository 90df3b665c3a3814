/*
 * Shows one angular velocity of a RotateEmitterInfo in a spin editor and writes edits straight
 * back. The host passes the settings to EnterControl, which loads the editor under mLoading. From
 * then on, each EditValueChanged goes through OnValueChanged to UpdateValues, which copies the
 * value into the same object.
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
    /// Editor of the RotateEmitter activity: the emitter turns at a constant angular velocity.
    /// </summary>
    public class UCActivityRotateEmitter : XtraUserControl
    {
        /// <summary>
        /// Set only by EnterControl, and UpdateValues writes into it without a null check, so
        /// EnterControl must run before the user edits or the write-back throws
        /// NullReferenceException.
        /// </summary>
        RotateEmitterInfo mRotateEmitter;
        bool mLoading;

        private IContainer components = null;
        private LayoutControl layoutControl1;
        private LayoutControlGroup layoutControlGroup1;
        private SpinEdit spinAngularVelocity;
        private LayoutControlItem lciSpinAngularVelocity;

        public UCActivityRotateEmitter()
        {
            InitializeComponent();
        }

        public void EnterControl(RotateEmitterInfo rotateEmitter)
        {
            mRotateEmitter = rotateEmitter;
            // Setting the editors raises their change events; mLoading keeps them from writing
            // back while the values are loaded.
            mLoading = true;
            // The float-to-decimal cast rounds to seven significant digits, so 0.1f shows as 0.1;
            // a NaN or infinite velocity throws OverflowException here.
            spinAngularVelocity.Value = (decimal)mRotateEmitter.AngularVelocity;
            mLoading = false;
        }

        /// <summary>
        /// Writes every editor back into the settings after any change.
        /// </summary>
        void UpdateValues()
        {
            if (mLoading)
                return;
            mRotateEmitter.AngularVelocity = (float)spinAngularVelocity.Value;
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
            this.spinAngularVelocity = new SpinEdit();
            this.lciSpinAngularVelocity = new LayoutControlItem();
            ((ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.spinAngularVelocity);
            this.layoutControl1.Dock = DockStyle.Fill;
            this.layoutControl1.Location = new Point(0, 0);
            this.layoutControl1.Name = Licensing.StringResources.GetString(5077);
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new Size(259, 48);
            this.layoutControl1.TabIndex = 1;
            // 
            // spinAngularVelocity
            // 
            this.spinAngularVelocity.Properties.IsFloatValue = true;
            this.spinAngularVelocity.Properties.Increment = 0.1M;
            this.spinAngularVelocity.Name = "spinAngularVelocity";
            this.spinAngularVelocity.Size = new Size(235, 20);
            this.spinAngularVelocity.TabIndex = 2;
            this.spinAngularVelocity.StyleController = this.layoutControl1;
            this.spinAngularVelocity.EditValueChanged += new EventHandler(this.OnValueChanged);
            // 
            // lciSpinAngularVelocity
            // 
            this.lciSpinAngularVelocity.Control = this.spinAngularVelocity;
            this.lciSpinAngularVelocity.Location = new Point(0, 0);
            this.lciSpinAngularVelocity.Name = "lciSpinAngularVelocity";
            this.lciSpinAngularVelocity.Size = new Size(239, 24);
            this.lciSpinAngularVelocity.Text = "AngularVelocity";
            this.lciSpinAngularVelocity.TextSize = new Size(90, 13);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new BaseLayoutItem[] {
            this.lciSpinAngularVelocity});
            this.layoutControlGroup1.Location = new Point(0, 0);
            this.layoutControlGroup1.Name = Licensing.StringResources.GetString(5494);
            this.layoutControlGroup1.Size = new Size(239, 24);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // UCActivityRotateEmitter
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Name = "UCActivityRotateEmitter";
            this.Size = new Size(259, 48);
            ((ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
