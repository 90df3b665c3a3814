/*
 * Shows a byte luminance in a spin editor limited to 0–255 and paints a grey swatch under it.
 * EnterControl loads a value, the change handler repaints the swatch, and Luminance reads the
 * value back.
 */
namespace Animator.MediaDrawEditor.GlobalEditors.UserControls
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using DevExpress.XtraEditors;

    /// <summary>
    /// Edits a luminance (0 to 255) with a grey swatch of the value.
    /// </summary>
    public class UserControl_Luminance : XtraUserControl
    {
        private IContainer components;
        private SpinEdit spinLuminance;
        private PanelControl panelSwatch;

        public UserControl_Luminance()
        {
            InitializeComponent();
        }

        public byte Luminance
        {
            // The spin limits of 0 to 255 keep the decimal within byte range for this conversion.
            get { return Convert.ToByte(spinLuminance.Value); }
        }

        public void EnterControl(byte luminance)
        {
            spinLuminance.Value = luminance;
        }

        private void spinLuminance_EditValueChanged(object sender, EventArgs e)
        {
            // Runs for user edits and for EnterControl alike. Equal channels give a grey: 128
            // gives RGB(128,128,128), 0 gives black and 255 gives white.
            panelSwatch.BackColor = Color.FromArgb(Luminance, Luminance, Luminance);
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
            this.spinLuminance = new SpinEdit();
            this.panelSwatch = new PanelControl();
            this.SuspendLayout();
            // 
            // spinLuminance
            // 
            this.spinLuminance.Dock = DockStyle.Top;
            this.spinLuminance.Name = Licensing.StringResources.GetString(34851);
            this.spinLuminance.Properties.MaxValue = new decimal(255);
            this.spinLuminance.Properties.MinValue = new decimal(0);
            this.spinLuminance.Properties.Mask.EditMask = "d";
            this.spinLuminance.Size = new Size(240, 20);
            this.spinLuminance.TabIndex = 0;
            this.spinLuminance.EditValueChanged += new EventHandler(this.spinLuminance_EditValueChanged);
            // 
            // panelSwatch
            // 
            this.panelSwatch.Dock = DockStyle.Fill;
            this.panelSwatch.TabIndex = 1;
            // 
            // UserControl_Luminance
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.panelSwatch);
            this.Controls.Add(this.spinLuminance);
            this.Padding = new Padding(4);
            this.Size = new Size(248, 60);
            this.ResumeLayout(false);
        }
    }
}
