/*
 * Shows the particle size of an ImageCounterInfo in a whole-number spin editor and writes edits
 * straight back. EnterControl loads the editor under mLoading. After that, each EditValueChanged
 * runs OnValueChanged and UpdateValues, which copy the size into the same object.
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
    /// Editor of the ImageCounter counter: one particle per block of the images, of the particle size.
    /// </summary>
    public class UCImageCounter : XtraUserControl
    {
        /// <summary>
        /// Must be set through EnterControl before the user edits, since UpdateValues writes into
        /// it without a null check.
        /// </summary>
        ImageCounterInfo mImageCounter;
        bool mLoading;

        private IContainer components = null;
        private LayoutControl layoutControl1;
        private LayoutControlGroup layoutControlGroup1;
        private SpinEdit spinParticleSize;
        private LayoutControlItem lciSpinParticleSize;

        public UCImageCounter()
        {
            InitializeComponent();
        }

        public void EnterControl(ImageCounterInfo imageCounter)
        {
            mImageCounter = imageCounter;
            // Setting the editors raises their change events; mLoading keeps them from writing
            // back while the values are loaded.
            mLoading = true;
            spinParticleSize.Value = (decimal)mImageCounter.ParticleSize;
            mLoading = false;
        }

        /// <summary>
        /// Writes every editor back into the settings after any change.
        /// </summary>
        void UpdateValues()
        {
            if (mLoading)
                return;
            // The decimal-to-int cast truncates toward zero, so a fractional 7.9 would store 7,
            // and a value beyond the int range throws OverflowException; the editor is set up with
            // IsFloatValue = false for whole numbers.
            mImageCounter.ParticleSize = (int)spinParticleSize.Value;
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
            this.spinParticleSize = new SpinEdit();
            this.lciSpinParticleSize = new LayoutControlItem();
            ((ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.spinParticleSize);
            this.layoutControl1.Dock = DockStyle.Fill;
            this.layoutControl1.Location = new Point(0, 0);
            this.layoutControl1.Name = Licensing.StringResources.GetString(5077);
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new Size(259, 48);
            this.layoutControl1.TabIndex = 1;
            // 
            // spinParticleSize
            // 
            this.spinParticleSize.Properties.IsFloatValue = false;
            this.spinParticleSize.Name = "spinParticleSize";
            this.spinParticleSize.Size = new Size(235, 20);
            this.spinParticleSize.TabIndex = 2;
            this.spinParticleSize.StyleController = this.layoutControl1;
            this.spinParticleSize.EditValueChanged += new EventHandler(this.OnValueChanged);
            // 
            // lciSpinParticleSize
            // 
            this.lciSpinParticleSize.Control = this.spinParticleSize;
            this.lciSpinParticleSize.Location = new Point(0, 0);
            this.lciSpinParticleSize.Name = "lciSpinParticleSize";
            this.lciSpinParticleSize.Size = new Size(239, 24);
            this.lciSpinParticleSize.Text = "ParticleSize";
            this.lciSpinParticleSize.TextSize = new Size(90, 13);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new BaseLayoutItem[] {
            this.lciSpinParticleSize});
            this.layoutControlGroup1.Location = new Point(0, 0);
            this.layoutControlGroup1.Name = Licensing.StringResources.GetString(5494);
            this.layoutControlGroup1.Size = new Size(239, 24);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // UCImageCounter
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Name = "UCImageCounter";
            this.Size = new Size(259, 48);
            ((ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
