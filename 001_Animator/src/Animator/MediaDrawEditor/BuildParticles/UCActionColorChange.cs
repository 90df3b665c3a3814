/*
 * Edits the start and end colours of a colour-change particle action with two colour pickers.
 * EnterControl stores the settings and copies their packed uint colours into the pickers while
 * mLoading blocks write-back. After that, each picker change goes through OnValueChanged to
 * UpdateValues, which packs both picker colours back into the settings. Colours travel as 32-bit
 * ARGB values, with alpha in the top byte.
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
    /// Editor of the ColorChange action: the colour goes from the start to the end colour over the particle's life.
    /// </summary>
    public class UCActionColorChange : XtraUserControl
    {
        /// <summary>
        /// Settings under edit, stored by EnterControl and written by UpdateValues.
        /// </summary>
        ColorChangeInfo mColorChange;
        bool mLoading;

        private IContainer components = null;
        private LayoutControl layoutControl1;
        private LayoutControlGroup layoutControlGroup1;
        private ColorEdit colorStartColor;
        private LayoutControlItem lciColorStartColor;
        private ColorEdit colorEndColor;
        private LayoutControlItem lciColorEndColor;

        public UCActionColorChange()
        {
            InitializeComponent();
        }

        public void EnterControl(ColorChangeInfo colorChange)
        {
            mColorChange = colorChange;
            // Setting the editors raises their change events; mLoading keeps them from writing
            // back while the values are loaded.
            mLoading = true;
            // The uint is reinterpreted bit for bit as an int, so 0xFF0000FF becomes -16776961,
            // which FromArgb reads as opaque blue (A 255, R 0, G 0, B 255).
            colorStartColor.Color = Color.FromArgb((int)mColorChange.StartColor);
            colorEndColor.Color = Color.FromArgb((int)mColorChange.EndColor);
            mLoading = false;
        }

        /// <summary>
        /// Writes every editor back into the settings after any change.
        /// </summary>
        void UpdateValues()
        {
            if (mLoading)
                return;
            // Both colours are rewritten on every change, not only the edited one, and ToArgb
            // followed by the uint cast turns -16776961 back into 0xFF0000FF.
            mColorChange.StartColor = (uint)colorStartColor.Color.ToArgb();
            mColorChange.EndColor = (uint)colorEndColor.Color.ToArgb();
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
        /// Two 24 px rows make a 239x48 group, and the control adds 20 px of width and 24 px of
        /// height for a 259x72 size.
        /// </summary>
        private void InitializeComponent()
        {
            this.layoutControl1 = new LayoutControl();
            this.layoutControlGroup1 = new LayoutControlGroup();
            this.colorStartColor = new ColorEdit();
            this.lciColorStartColor = new LayoutControlItem();
            this.colorEndColor = new ColorEdit();
            this.lciColorEndColor = new LayoutControlItem();
            ((ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.colorStartColor);
            this.layoutControl1.Controls.Add(this.colorEndColor);
            this.layoutControl1.Dock = DockStyle.Fill;
            this.layoutControl1.Location = new Point(0, 0);
            this.layoutControl1.Name = Licensing.StringResources.GetString(5077);
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new Size(259, 72);
            this.layoutControl1.TabIndex = 1;
            // 
            // colorStartColor
            // 
            this.colorStartColor.Properties.Buttons.AddRange(new EditorButton[] {
            new EditorButton(ButtonPredefines.Combo)});
            this.colorStartColor.Name = "colorStartColor";
            this.colorStartColor.Size = new Size(235, 20);
            this.colorStartColor.TabIndex = 2;
            this.colorStartColor.StyleController = this.layoutControl1;
            this.colorStartColor.EditValueChanged += new EventHandler(this.OnValueChanged);
            // 
            // lciColorStartColor
            // 
            this.lciColorStartColor.Control = this.colorStartColor;
            this.lciColorStartColor.Location = new Point(0, 0);
            this.lciColorStartColor.Name = "lciColorStartColor";
            this.lciColorStartColor.Size = new Size(239, 24);
            this.lciColorStartColor.Text = "StartColor";
            this.lciColorStartColor.TextSize = new Size(90, 13);
            // 
            // colorEndColor
            // 
            this.colorEndColor.Properties.Buttons.AddRange(new EditorButton[] {
            new EditorButton(ButtonPredefines.Combo)});
            this.colorEndColor.Name = "colorEndColor";
            this.colorEndColor.Size = new Size(235, 20);
            this.colorEndColor.TabIndex = 3;
            this.colorEndColor.StyleController = this.layoutControl1;
            this.colorEndColor.EditValueChanged += new EventHandler(this.OnValueChanged);
            // 
            // lciColorEndColor
            // 
            this.lciColorEndColor.Control = this.colorEndColor;
            this.lciColorEndColor.Location = new Point(0, 24);
            this.lciColorEndColor.Name = "lciColorEndColor";
            this.lciColorEndColor.Size = new Size(239, 24);
            this.lciColorEndColor.Text = "EndColor";
            this.lciColorEndColor.TextSize = new Size(90, 13);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new BaseLayoutItem[] {
            this.lciColorStartColor,
            this.lciColorEndColor});
            this.layoutControlGroup1.Location = new Point(0, 0);
            this.layoutControlGroup1.Name = Licensing.StringResources.GetString(5494);
            this.layoutControlGroup1.Size = new Size(239, 48);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // UCActionColorChange
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Name = "UCActionColorChange";
            this.Size = new Size(259, 72);
            ((ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
