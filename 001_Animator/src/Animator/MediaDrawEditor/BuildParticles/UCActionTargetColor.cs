/*
 * Edits a TargetColorInfo in place. EnterControl keeps the caller's object and loads its packed
 * ARGB colour and its rate into a colour editor and a spin editor. A change to either runs
 * OnValueChanged and then UpdateValues, which writes both back. EnterControl must run first,
 * because UpdateValues dereferences mTargetColor.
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
    /// Editor of the TargetColor action: the colour moves towards the target at the rate.
    /// </summary>
    public class UCActionTargetColor : XtraUserControl
    {
        TargetColorInfo mTargetColor;
        bool mLoading;

        private IContainer components = null;
        private LayoutControl layoutControl1;
        private LayoutControlGroup layoutControlGroup1;
        private ColorEdit colorColor;
        private LayoutControlItem lciColorColor;
        private SpinEdit spinRate;
        private LayoutControlItem lciSpinRate;

        public UCActionTargetColor()
        {
            InitializeComponent();
        }

        public void EnterControl(TargetColorInfo targetColor)
        {
            mTargetColor = targetColor;
            // Setting the editors raises their change events; mLoading keeps them from writing
            // back while the values are loaded.
            mLoading = true;
            // In the default unchecked context the uint's bits are kept as a signed ARGB value:
            // 0xFF0000FF becomes -16776961, which is alpha 255 and blue 255.
            colorColor.Color = Color.FromArgb((int)mTargetColor.Color);
            spinRate.Value = (decimal)mTargetColor.Rate;
            mLoading = false;
        }

        /// <summary>
        /// Writes every editor back into the settings after any change.
        /// </summary>
        void UpdateValues()
        {
            if (mLoading)
                return;
            // ToArgb returns the same bits as a signed int, and the uint cast restores them, so
            // opaque blue goes back to 0xFF0000FF.
            mTargetColor.Color = (uint)colorColor.Color.ToArgb();
            mTargetColor.Rate = (float)spinRate.Value;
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
        /// The colour editor gets a combo-style drop-down button, and the rate editor steps by 0.1.
        /// </summary>
        private void InitializeComponent()
        {
            this.layoutControl1 = new LayoutControl();
            this.layoutControlGroup1 = new LayoutControlGroup();
            this.colorColor = new ColorEdit();
            this.lciColorColor = new LayoutControlItem();
            this.spinRate = new SpinEdit();
            this.lciSpinRate = new LayoutControlItem();
            ((ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.colorColor);
            this.layoutControl1.Controls.Add(this.spinRate);
            this.layoutControl1.Dock = DockStyle.Fill;
            this.layoutControl1.Location = new Point(0, 0);
            this.layoutControl1.Name = Licensing.StringResources.GetString(5077);
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new Size(259, 72);
            this.layoutControl1.TabIndex = 1;
            // 
            // colorColor
            // 
            this.colorColor.Properties.Buttons.AddRange(new EditorButton[] {
            new EditorButton(ButtonPredefines.Combo)});
            this.colorColor.Name = "colorColor";
            this.colorColor.Size = new Size(235, 20);
            this.colorColor.TabIndex = 2;
            this.colorColor.StyleController = this.layoutControl1;
            this.colorColor.EditValueChanged += new EventHandler(this.OnValueChanged);
            // 
            // lciColorColor
            // 
            this.lciColorColor.Control = this.colorColor;
            this.lciColorColor.Location = new Point(0, 0);
            this.lciColorColor.Name = "lciColorColor";
            this.lciColorColor.Size = new Size(239, 24);
            this.lciColorColor.Text = "Color";
            this.lciColorColor.TextSize = new Size(90, 13);
            // 
            // spinRate
            // 
            this.spinRate.Properties.IsFloatValue = true;
            this.spinRate.Properties.Increment = 0.1M;
            this.spinRate.Name = "spinRate";
            this.spinRate.Size = new Size(235, 20);
            this.spinRate.TabIndex = 3;
            this.spinRate.StyleController = this.layoutControl1;
            this.spinRate.EditValueChanged += new EventHandler(this.OnValueChanged);
            // 
            // lciSpinRate
            // 
            this.lciSpinRate.Control = this.spinRate;
            this.lciSpinRate.Location = new Point(0, 24);
            this.lciSpinRate.Name = "lciSpinRate";
            this.lciSpinRate.Size = new Size(239, 24);
            this.lciSpinRate.Text = "Rate";
            this.lciSpinRate.TextSize = new Size(90, 13);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new BaseLayoutItem[] {
            this.lciColorColor,
            this.lciSpinRate});
            this.layoutControlGroup1.Location = new Point(0, 0);
            this.layoutControlGroup1.Name = Licensing.StringResources.GetString(5494);
            this.layoutControlGroup1.Size = new Size(239, 48);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // UCActionTargetColor
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Name = "UCActionTargetColor";
            this.Size = new Size(259, 72);
            ((ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
