/*
 * Applies a two-colour gradient fill to the shapes selected on a map control. The editors start
 * from the fill of the first selected shape. On OK, every selected shape that loads gets the
 * QuickGradient style, both colours, the linear or radial style, the linear direction and the
 * radial origin, and is written back to its layer. The map is repainted once at the end. The
 * radial check box switches which of two overlapping panels is shown.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Lorbefen.MediaGis.Core;
using Lorbefen.MediaGis.WinForms;

using Animator.MediaDrawEditor.GlobalEditors.UserControls;

namespace Animator.MediaDrawEditor.GlobalEditors
{
    /// <summary>
    /// Two-colour gradient fill of the selected shapes: start and end colour, linear or radial,
    /// with the linear direction or the radial origin.
    /// </summary>
    public class Frm_GradientEditor : DevExpress.XtraEditors.XtraForm
    {
        private DevExpress.XtraEditors.ColorEdit colorFrom;
        private DevExpress.XtraEditors.ColorEdit colorTo;
        private DevExpress.XtraEditors.CheckEdit checkRadial;
        private UserControl_LinearGradientDirection linearDirection;
        private UserControl_RadialGradientOrigin radialOrigin;
        private DevExpress.XtraEditors.SimpleButton buttonOk;
        private DevExpress.XtraEditors.SimpleButton buttonCancel;

        public Frm_GradientEditor()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Starts from the fill of the first selected shape; OK gives the gradient to every
        /// selected shape.
        /// </summary>
        public DialogResult EnterDialog(BaseMapControl mapControl)
        {
            // With nothing selected, no dialog is shown and the result is Cancel.
            if (mapControl.Selection.Count == 0)
                return DialogResult.Cancel;
            // Only the first object of the first selection layer sets the starting values.
            BaseShape first = mapControl.Selection[0].Layer.LoadShape(mapControl.Selection[0].SelectedOids[0]);
            // If that shape does not load, default parameters and a white start colour are used.
            QuickGradientParameters start = first == null ? new QuickGradientParameters() : first.BrushStyle.QuickGradientParameters;
            // The brush colour holds the gradient's start colour, as it is also written on OK.
            colorFrom.EditValue = first == null ? Color.White : first.BrushStyle.Color;
            colorTo.EditValue = start.ToColor;
            checkRadial.Checked = start.GradientStyle == GradientStyle.Radial;
            linearDirection.EnterControl(start.QuickGradientLinearDirection);
            radialOrigin.EnterControl(start.QuickGradientRadialPosition);
            // Called once so the visible panel matches the check box before the form opens.
            OnRadialChanged(this, EventArgs.Empty);

            DialogResult result = ShowDialog();
            if (result != DialogResult.OK)
                return result;

            foreach (SelectionLayer sel in mapControl.Selection)
            {
                foreach (int oid in sel.SelectedOids)
                {
                    BaseShape shape = sel.Layer.LoadShape(oid);
                    if (shape == null)
                        continue;
                    // The fill style is set to QuickGradient whatever fill the shape had before.
                    shape.BrushStyle.Style = FillStyle.QuickGradient;
                    shape.BrushStyle.Color = (Color)colorFrom.EditValue;
                    QuickGradientParameters p = shape.BrushStyle.QuickGradientParameters;
                    p.ToColor = (Color)colorTo.EditValue;
                    p.GradientStyle = checkRadial.Checked ? GradientStyle.Radial : GradientStyle.Linear;
                    // The direction and the origin are both stored, whichever style is chosen.
                    p.QuickGradientLinearDirection = linearDirection.LinearGradientDirection;
                    p.QuickGradientRadialPosition = radialOrigin.RadialGradientOrigin;
                    // Writes the changed shape back to its layer, one object at a time.
                    sel.Layer.UpdateShape(oid, shape);
                }
            }
            mapControl.Repaint();
            return result;
        }

        private void OnRadialChanged(object sender, EventArgs e)
        {
            linearDirection.Visible = !checkRadial.Checked;
            // Both panels sit at the same position, so exactly one of them is visible.
            radialOrigin.Visible = checkRadial.Checked;
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Builds the controls, links the check box to OnRadialChanged and gives OK and Cancel
        /// their dialog results, with Enter and Escape mapped to them.
        /// </summary>
        private void InitializeComponent()
        {
            this.colorFrom = new DevExpress.XtraEditors.ColorEdit();
            this.colorTo = new DevExpress.XtraEditors.ColorEdit();
            this.checkRadial = new DevExpress.XtraEditors.CheckEdit();
            this.linearDirection = new UserControl_LinearGradientDirection();
            this.radialOrigin = new UserControl_RadialGradientOrigin();
            this.buttonOk = new DevExpress.XtraEditors.SimpleButton();
            this.buttonCancel = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            // 
            // colorFrom
            // 
            this.colorFrom.Location = new System.Drawing.Point(12, 12);
            this.colorFrom.Name = "colorFrom";
            this.colorFrom.Size = new System.Drawing.Size(120, 20);
            this.colorFrom.TabIndex = 0;
            // 
            // colorTo
            // 
            this.colorTo.Location = new System.Drawing.Point(142, 12);
            this.colorTo.Name = "colorTo";
            this.colorTo.Size = new System.Drawing.Size(120, 20);
            this.colorTo.TabIndex = 1;
            // 
            // checkRadial
            // 
            this.checkRadial.Location = new System.Drawing.Point(12, 40);
            this.checkRadial.Name = "checkRadial";
            this.checkRadial.Size = new System.Drawing.Size(250, 19);
            this.checkRadial.TabIndex = 2;
            this.checkRadial.Text = "checkRadial";
            this.checkRadial.CheckedChanged += new System.EventHandler(this.OnRadialChanged);
            // 
            // linearDirection
            // 
            this.linearDirection.Location = new System.Drawing.Point(12, 66);
            this.linearDirection.Name = "linearDirection";
            this.linearDirection.Size = new System.Drawing.Size(250, 120);
            this.linearDirection.TabIndex = 3;
            // 
            // radialOrigin
            // 
            this.radialOrigin.Location = new System.Drawing.Point(12, 66);
            this.radialOrigin.Name = "radialOrigin";
            this.radialOrigin.Size = new System.Drawing.Size(250, 120);
            this.radialOrigin.TabIndex = 4;
            // 
            // buttonOk
            // 
            this.buttonOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOk.Location = new System.Drawing.Point(106, 196);
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.Size = new System.Drawing.Size(75, 23);
            this.buttonOk.TabIndex = 5;
            this.buttonOk.Text = "OK";
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(187, 196);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 6;
            this.buttonCancel.Text = "Cancel";
            // 
            // Frm_GradientEditor
            // 
            this.AcceptButton = this.buttonOk;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(274, 231);
            this.Controls.Add(this.colorFrom);
            this.Controls.Add(this.colorTo);
            this.Controls.Add(this.checkRadial);
            this.Controls.Add(this.linearDirection);
            this.Controls.Add(this.radialOrigin);
            this.Controls.Add(this.buttonOk);
            this.Controls.Add(this.buttonCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Frm_GradientEditor";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Frm_GradientEditor";
            this.ResumeLayout(false);
        }
        #endregion
    }
}
