/*
 * Edits a fill and an outline style by giving UserControl_EditStyle fresh BrushStyle and PenStyle
 * copies. On OK those copies are copied back with CopyFrom.
 */
using System;
using System.Windows.Forms;

using Lorbefen.MediaGis.Core;
using Animator.MediaDrawEditor.GlobalEditors.UserControls;

namespace Animator.MediaDrawEditor.GlobalEditors
{
    /// <summary>
    /// Edits a fill and an outline style with UserControl_EditStyle; the styles passed in change
    /// only when the dialog ends with OK.
    /// </summary>
    public class Frm_EditStyle : DevExpress.XtraEditors.XtraForm
    {
        private UserControl_EditStyle editStyle;
        private DevExpress.XtraEditors.SimpleButton buttonOk;
        private DevExpress.XtraEditors.SimpleButton buttonCancel;

        public Frm_EditStyle()
        {
            InitializeComponent();
        }

        public DialogResult EnterDialog(BrushStyle brushStyle, PenStyle penStyle)
        {
            BrushStyle brush = new BrushStyle();
            brush.CopyFrom(brushStyle);
            PenStyle pen = new PenStyle();
            pen.CopyFrom(penStyle);
            // EnterControl takes the pen first, then the brush.
            editStyle.EnterControl(pen, brush);

            DialogResult result = ShowDialog();
            if (result == DialogResult.OK)
            {
                // Copying into the caller's own objects, instead of handing back new ones, means
                // every holder of those references sees the edit.
                brushStyle.CopyFrom(brush);
                penStyle.CopyFrom(pen);
            }
            return result;
        }

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            this.editStyle = new UserControl_EditStyle();
            this.buttonOk = new DevExpress.XtraEditors.SimpleButton();
            this.buttonCancel = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            // 
            // editStyle
            // 
            this.editStyle.Location = new System.Drawing.Point(0, 0);
            this.editStyle.Name = "editStyle";
            this.editStyle.Size = new System.Drawing.Size(420, 330);
            this.editStyle.TabIndex = 0;
            // 
            // buttonOk
            // 
            this.buttonOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOk.Location = new System.Drawing.Point(252, 338);
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.Size = new System.Drawing.Size(75, 23);
            this.buttonOk.TabIndex = 1;
            this.buttonOk.Text = "OK";
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(333, 338);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 2;
            this.buttonCancel.Text = "Cancel";
            // 
            // Frm_EditStyle
            // 
            this.AcceptButton = this.buttonOk;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(420, 373);
            this.Controls.Add(this.editStyle);
            this.Controls.Add(this.buttonOk);
            this.Controls.Add(this.buttonCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Frm_EditStyle";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Frm_EditStyle";
            this.ResumeLayout(false);
        }
        #endregion
    }
}
