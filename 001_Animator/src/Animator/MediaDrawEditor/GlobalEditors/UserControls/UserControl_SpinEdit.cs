/*
 * Holds a caption and a spin editor for one numeric parameter. A caller sets the caption, float
 * mode, range, step and value through EnterControl, then reads or overwrites the number through
 * Value.
 */
namespace Animator.MediaDrawEditor.GlobalEditors.UserControls
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using DevExpress.XtraEditors;

    /// <summary>
    /// Edits one numeric filter parameter: its name as caption and a spin editor within the
    /// parameter's range.
    /// </summary>
    public class UserControl_SpinEdit : XtraUserControl
    {
        private IContainer components;
        private LabelControl labelName;
        private SpinEdit spinValue;

        public UserControl_SpinEdit()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Passes straight through to the spin editor, with no conversion or checks of its own.
        /// </summary>
        public decimal Value
        {
            get { return spinValue.Value; }
            set { spinValue.Value = value; }
        }

        /// <summary>
        /// Sets the caption, the range (min equal to max means no limit), the step and the value.
        /// </summary>
        public void EnterControl(string name, bool isFloat, decimal minValue, decimal maxValue, decimal increment, decimal value)
        {
            labelName.Text = name;
            spinValue.Properties.IsFloatValue = isFloat;
            spinValue.Properties.MinValue = minValue;
            spinValue.Properties.MaxValue = maxValue;
            spinValue.Properties.Increment = increment;
            // The value is assigned last, after float mode, limits and step, so it is set under
            // this call's settings rather than those left over from an earlier call.
            spinValue.Value = value;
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
            this.labelName = new LabelControl();
            this.spinValue = new SpinEdit();
            this.SuspendLayout();
            // 
            // labelName
            // 
            this.labelName.Dock = DockStyle.Top;
            this.labelName.Name = Licensing.StringResources.GetString(38066);
            this.labelName.Size = new Size(240, 16);
            this.labelName.TabIndex = 0;
            // 
            // spinValue
            // 
            this.spinValue.Dock = DockStyle.Top;
            this.spinValue.Name = Licensing.StringResources.GetString(34851);
            this.spinValue.Size = new Size(240, 20);
            this.spinValue.TabIndex = 1;
            // 
            // UserControl_SpinEdit
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.spinValue);
            this.Controls.Add(this.labelName);
            this.Padding = new Padding(4);
            this.Size = new Size(248, 60);
            this.ResumeLayout(false);
        }
    }
}
