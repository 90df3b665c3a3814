/*
 * Edits the start and end intensities of a colour-rotate particle action with two numeric
 * spinners. EnterControl stores the settings and loads both float values into the spinners while
 * mLoading suppresses write-back. After that, any spinner change goes through OnValueChanged to
 * UpdateValues, which converts both decimals back to float and stores them.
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
    /// Editor of the ColorRotate action: the hue turns with intensities from start to end.
    /// </summary>
    public class UCActionColorRotate : XtraUserControl
    {
        ColorRotateInfo mColorRotate;
        bool mLoading;

        private IContainer components = null;
        private LayoutControl layoutControl1;
        private LayoutControlGroup layoutControlGroup1;
        /// <summary>
        /// Both spinners accept fractional values and step by 0.1 per click.
        /// </summary>
        private SpinEdit spinIntensityStart;
        private LayoutControlItem lciSpinIntensityStart;
        private SpinEdit spinIntensityEnd;
        private LayoutControlItem lciSpinIntensityEnd;

        public UCActionColorRotate()
        {
            InitializeComponent();
        }

        public void EnterControl(ColorRotateInfo colorRotate)
        {
            mColorRotate = colorRotate;
            // Setting the editors raises their change events; mLoading keeps them from writing
            // back while the values are loaded.
            mLoading = true;
            // The float-to-decimal cast throws OverflowException for NaN, infinity or values
            // beyond the decimal range, so such intensities cannot be loaded.
            spinIntensityStart.Value = (decimal)mColorRotate.IntensityStart;
            spinIntensityEnd.Value = (decimal)mColorRotate.IntensityEnd;
            mLoading = false;
        }

        /// <summary>
        /// Writes every editor back into the settings after any change.
        /// </summary>
        void UpdateValues()
        {
            if (mLoading)
                return;
            // Both values are written on every change, and the decimal-to-float cast drops any
            // digits beyond float precision.
            mColorRotate.IntensityStart = (float)spinIntensityStart.Value;
            mColorRotate.IntensityEnd = (float)spinIntensityEnd.Value;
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
        /// Handlers are attached after each spinner's properties are set, so building the form
        /// raises no write-back.
        /// </summary>
        private void InitializeComponent()
        {
            this.layoutControl1 = new LayoutControl();
            this.layoutControlGroup1 = new LayoutControlGroup();
            this.spinIntensityStart = new SpinEdit();
            this.lciSpinIntensityStart = new LayoutControlItem();
            this.spinIntensityEnd = new SpinEdit();
            this.lciSpinIntensityEnd = new LayoutControlItem();
            ((ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.spinIntensityStart);
            this.layoutControl1.Controls.Add(this.spinIntensityEnd);
            this.layoutControl1.Dock = DockStyle.Fill;
            this.layoutControl1.Location = new Point(0, 0);
            this.layoutControl1.Name = Licensing.StringResources.GetString(5077);
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new Size(259, 72);
            this.layoutControl1.TabIndex = 1;
            // 
            // spinIntensityStart
            // 
            this.spinIntensityStart.Properties.IsFloatValue = true;
            this.spinIntensityStart.Properties.Increment = 0.1M;
            this.spinIntensityStart.Name = "spinIntensityStart";
            this.spinIntensityStart.Size = new Size(235, 20);
            this.spinIntensityStart.TabIndex = 2;
            this.spinIntensityStart.StyleController = this.layoutControl1;
            this.spinIntensityStart.EditValueChanged += new EventHandler(this.OnValueChanged);
            // 
            // lciSpinIntensityStart
            // 
            this.lciSpinIntensityStart.Control = this.spinIntensityStart;
            this.lciSpinIntensityStart.Location = new Point(0, 0);
            this.lciSpinIntensityStart.Name = "lciSpinIntensityStart";
            this.lciSpinIntensityStart.Size = new Size(239, 24);
            this.lciSpinIntensityStart.Text = "IntensityStart";
            this.lciSpinIntensityStart.TextSize = new Size(90, 13);
            // 
            // spinIntensityEnd
            // 
            this.spinIntensityEnd.Properties.IsFloatValue = true;
            this.spinIntensityEnd.Properties.Increment = 0.1M;
            this.spinIntensityEnd.Name = "spinIntensityEnd";
            this.spinIntensityEnd.Size = new Size(235, 20);
            this.spinIntensityEnd.TabIndex = 3;
            this.spinIntensityEnd.StyleController = this.layoutControl1;
            this.spinIntensityEnd.EditValueChanged += new EventHandler(this.OnValueChanged);
            // 
            // lciSpinIntensityEnd
            // 
            this.lciSpinIntensityEnd.Control = this.spinIntensityEnd;
            this.lciSpinIntensityEnd.Location = new Point(0, 24);
            this.lciSpinIntensityEnd.Name = "lciSpinIntensityEnd";
            this.lciSpinIntensityEnd.Size = new Size(239, 24);
            this.lciSpinIntensityEnd.Text = "IntensityEnd";
            this.lciSpinIntensityEnd.TextSize = new Size(90, 13);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new BaseLayoutItem[] {
            this.lciSpinIntensityStart,
            this.lciSpinIntensityEnd});
            this.layoutControlGroup1.Location = new Point(0, 0);
            this.layoutControlGroup1.Name = Licensing.StringResources.GetString(5494);
            this.layoutControlGroup1.Size = new Size(239, 48);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // UCActionColorRotate
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Name = "UCActionColorRotate";
            this.Size = new Size(259, 72);
            ((ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
