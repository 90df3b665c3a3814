/*
 * Edits the padding of an off-screen death particle action through one numeric spinner.
 * EnterControl stores the settings and loads the padding while mLoading suppresses write-back.
 * After that, each spinner change goes through OnValueChanged to UpdateValues, which stores the
 * spinner value back as a double.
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
    /// Editor of the DeathOffScreen action: particles die when they leave the frame by more than the padding.
    /// </summary>
    public class UCActionDeathOffScreen : XtraUserControl
    {
        /// <summary>
        /// Settings under edit, stored by EnterControl and written by UpdateValues.
        /// </summary>
        DeathOffScreenInfo mDeathOffScreen;
        bool mLoading;

        private IContainer components = null;
        private LayoutControl layoutControl1;
        private LayoutControlGroup layoutControlGroup1;
        private SpinEdit spinPadding;
        private LayoutControlItem lciSpinPadding;

        public UCActionDeathOffScreen()
        {
            InitializeComponent();
        }

        public void EnterControl(DeathOffScreenInfo deathOffScreen)
        {
            mDeathOffScreen = deathOffScreen;
            // Setting the editors raises their change events; mLoading keeps them from writing
            // back while the values are loaded.
            mLoading = true;
            // The double-to-decimal cast throws OverflowException for NaN, infinity or magnitudes
            // beyond the decimal range.
            spinPadding.Value = (decimal)mDeathOffScreen.Padding;
            mLoading = false;
        }

        /// <summary>
        /// Writes every editor back into the settings after any change.
        /// </summary>
        void UpdateValues()
        {
            if (mLoading)
                return;
            // Decimal to double can round in the last digits; the spinner steps by 0.1, so one
            // click up from 2.0 stores the double nearest 2.1.
            mDeathOffScreen.Padding = (double)spinPadding.Value;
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
            this.spinPadding = new SpinEdit();
            this.lciSpinPadding = new LayoutControlItem();
            ((ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.spinPadding);
            this.layoutControl1.Dock = DockStyle.Fill;
            this.layoutControl1.Location = new Point(0, 0);
            this.layoutControl1.Name = Licensing.StringResources.GetString(5077);
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new Size(259, 48);
            this.layoutControl1.TabIndex = 1;
            // 
            // spinPadding
            // 
            this.spinPadding.Properties.IsFloatValue = true;
            this.spinPadding.Properties.Increment = 0.1M;
            this.spinPadding.Name = "spinPadding";
            this.spinPadding.Size = new Size(235, 20);
            this.spinPadding.TabIndex = 2;
            this.spinPadding.StyleController = this.layoutControl1;
            this.spinPadding.EditValueChanged += new EventHandler(this.OnValueChanged);
            // 
            // lciSpinPadding
            // 
            this.lciSpinPadding.Control = this.spinPadding;
            this.lciSpinPadding.Location = new Point(0, 0);
            this.lciSpinPadding.Name = "lciSpinPadding";
            this.lciSpinPadding.Size = new Size(239, 24);
            this.lciSpinPadding.Text = "Padding";
            this.lciSpinPadding.TextSize = new Size(90, 13);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new BaseLayoutItem[] {
            this.lciSpinPadding});
            this.layoutControlGroup1.Location = new Point(0, 0);
            this.layoutControlGroup1.Name = Licensing.StringResources.GetString(5494);
            this.layoutControlGroup1.Size = new Size(239, 24);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // UCActionDeathOffScreen
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Name = "UCActionDeathOffScreen";
            this.Size = new Size(259, 48);
            ((ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
