/*
 * Modal dialog that asks for one rotation angle: EnterDialog loads the given angle into a spin
 * editor bounded from -360 to 360 and shows the form, and Angle reads the edited value back after
 * the dialog returns OK.
 */
using System;
using System.Windows.Forms;

namespace Animator.MediaDrawEditor.AccuDraw
{
    /// <summary>
    /// Asks for the rotation of the AccuDraw frame, in degrees.
    /// </summary>
    public class Frm_RotateAccuDraw : DevExpress.XtraEditors.XtraForm
    {
        private DevExpress.XtraEditors.SpinEdit spinAngle;
        private DevExpress.XtraEditors.SimpleButton buttonOk;
        private DevExpress.XtraEditors.SimpleButton buttonCancel;

        public Frm_RotateAccuDraw()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The angle entered, in degrees.
        /// </summary>
        public double Angle
        {
            get { return (double)spinAngle.Value; }
        }

        public DialogResult EnterDialog(double angle)
        {
            // The cast throws OverflowException for NaN, infinity or a magnitude beyond the range
            // of decimal.
            spinAngle.Value = (decimal)angle;
            return ShowDialog();
        }

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            this.spinAngle = new DevExpress.XtraEditors.SpinEdit();
            this.buttonOk = new DevExpress.XtraEditors.SimpleButton();
            this.buttonCancel = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            // 
            // spinAngle
            // 
            this.spinAngle.Location = new System.Drawing.Point(12, 12);
            this.spinAngle.Name = "spinAngle";
            this.spinAngle.Properties.MinValue = -360;
            this.spinAngle.Properties.MaxValue = 360;
            this.spinAngle.Size = new System.Drawing.Size(180, 20);
            this.spinAngle.TabIndex = 0;
            // 
            // buttonOk
            // 
            this.buttonOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOk.Location = new System.Drawing.Point(36, 44);
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.Size = new System.Drawing.Size(75, 23);
            this.buttonOk.TabIndex = 1;
            this.buttonOk.Text = "OK";
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(117, 44);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 2;
            this.buttonCancel.Text = "Cancel";
            // 
            // Frm_RotateAccuDraw
            // 
            this.AcceptButton = this.buttonOk;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(204, 79);
            this.Controls.Add(this.spinAngle);
            this.Controls.Add(this.buttonOk);
            this.Controls.Add(this.buttonCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Frm_RotateAccuDraw";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Frm_RotateAccuDraw";
            this.ResumeLayout(false);
        }
        #endregion
    }
}
