/*
 * Shows the two end colours of a ColorInitInfo in colour pickers and writes edits back as they
 * happen. EnterControl loads both pickers under mLoading. Afterwards, either picker's
 * EditValueChanged runs OnValueChanged and UpdateValues, which store both colours as packed ARGB
 * numbers.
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
    /// Editor of the ColorInit initializer: a start colour between the two colours.
    /// </summary>
    public class UCInitializerColorInit : XtraUserControl
    {
        ColorInitInfo mColorInit;
        bool mLoading;

        private IContainer components = null;
        private LayoutControl layoutControl1;
        private LayoutControlGroup layoutControlGroup1;
        private ColorEdit colorMinColor;
        private LayoutControlItem lciColorMinColor;
        private ColorEdit colorMaxColor;
        private LayoutControlItem lciColorMaxColor;

        public UCInitializerColorInit()
        {
            InitializeComponent();
        }

        public void EnterControl(ColorInitInfo colorInit)
        {
            mColorInit = colorInit;
            // Setting the editors raises their change events; mLoading keeps them from writing
            // back while the values are loaded.
            mLoading = true;
            // Alpha sits in the top byte, so an opaque colour exceeds int.MaxValue; in the default
            // unchecked context the cast keeps the bits, turning opaque red 0xFFFF0000 into
            // -65536, which FromArgb reads as A=255, R=255, G=0, B=0.
            colorMinColor.Color = Color.FromArgb((int)mColorInit.MinColor);
            colorMaxColor.Color = Color.FromArgb((int)mColorInit.MaxColor);
            mLoading = false;
        }

        /// <summary>
        /// Writes every editor back into the settings after any change.
        /// </summary>
        void UpdateValues()
        {
            if (mLoading)
                return;
            // ToArgb gives the same packing as a signed int and the uint cast restores the bits,
            // so -65536 is stored as 0xFFFF0000 again and loading then saving keeps the colour
            // unchanged.
            mColorInit.MinColor = (uint)colorMinColor.Color.ToArgb();
            mColorInit.MaxColor = (uint)colorMaxColor.Color.ToArgb();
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
            this.colorMinColor = new ColorEdit();
            this.lciColorMinColor = new LayoutControlItem();
            this.colorMaxColor = new ColorEdit();
            this.lciColorMaxColor = new LayoutControlItem();
            ((ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.colorMinColor);
            this.layoutControl1.Controls.Add(this.colorMaxColor);
            this.layoutControl1.Dock = DockStyle.Fill;
            this.layoutControl1.Location = new Point(0, 0);
            this.layoutControl1.Name = Licensing.StringResources.GetString(5077);
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new Size(259, 72);
            this.layoutControl1.TabIndex = 1;
            // 
            // colorMinColor
            // 
            this.colorMinColor.Properties.Buttons.AddRange(new EditorButton[] {
            new EditorButton(ButtonPredefines.Combo)});
            this.colorMinColor.Name = "colorMinColor";
            this.colorMinColor.Size = new Size(235, 20);
            this.colorMinColor.TabIndex = 2;
            this.colorMinColor.StyleController = this.layoutControl1;
            this.colorMinColor.EditValueChanged += new EventHandler(this.OnValueChanged);
            // 
            // lciColorMinColor
            // 
            this.lciColorMinColor.Control = this.colorMinColor;
            this.lciColorMinColor.Location = new Point(0, 0);
            this.lciColorMinColor.Name = "lciColorMinColor";
            this.lciColorMinColor.Size = new Size(239, 24);
            this.lciColorMinColor.Text = "MinColor";
            this.lciColorMinColor.TextSize = new Size(90, 13);
            // 
            // colorMaxColor
            // 
            this.colorMaxColor.Properties.Buttons.AddRange(new EditorButton[] {
            new EditorButton(ButtonPredefines.Combo)});
            this.colorMaxColor.Name = "colorMaxColor";
            this.colorMaxColor.Size = new Size(235, 20);
            this.colorMaxColor.TabIndex = 3;
            this.colorMaxColor.StyleController = this.layoutControl1;
            this.colorMaxColor.EditValueChanged += new EventHandler(this.OnValueChanged);
            // 
            // lciColorMaxColor
            // 
            this.lciColorMaxColor.Control = this.colorMaxColor;
            this.lciColorMaxColor.Location = new Point(0, 24);
            this.lciColorMaxColor.Name = "lciColorMaxColor";
            this.lciColorMaxColor.Size = new Size(239, 24);
            this.lciColorMaxColor.Text = "MaxColor";
            this.lciColorMaxColor.TextSize = new Size(90, 13);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new BaseLayoutItem[] {
            this.lciColorMinColor,
            this.lciColorMaxColor});
            this.layoutControlGroup1.Location = new Point(0, 0);
            this.layoutControlGroup1.Name = Licensing.StringResources.GetString(5494);
            this.layoutControlGroup1.Size = new Size(239, 48);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // UCInitializerColorInit
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Name = "UCInitializerColorInit";
            this.Size = new Size(259, 72);
            ((ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
