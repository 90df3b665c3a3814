/*
 * Edits the grid of the current editor in two places. Spacing and offset belong to the editor's
 * DataSource, while colour, visibility and snapping come from the shared
 * Globals.Preferences.GridInfo. EnterDialog loads both into the controls and shows the form
 * modally; only on OK does it write them back and repaint the map controls.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Lorbefen.MediaGis.Core;
using Licensing;

namespace Animator.MediaDrawEditor.Miscel
{
    /// <summary>
    /// Grid settings of the current editor: spacing and offset of its drawing, and the shared
    /// colour, visibility and snapping preferences.
    /// </summary>
    public class Frm_ConfigureGrid : DevExpress.XtraEditors.XtraForm
    {
        private DevExpress.XtraEditors.SpinEdit spinSeparationX;
        private DevExpress.XtraEditors.SpinEdit spinSeparationY;
        private DevExpress.XtraEditors.SpinEdit spinOffsetX;
        private DevExpress.XtraEditors.SpinEdit spinOffsetY;
        private DevExpress.XtraEditors.ColorEdit colorGrid;
        private DevExpress.XtraEditors.CheckEdit checkShowGrid;
        private DevExpress.XtraEditors.CheckEdit checkSnapToGrid;
        private DevExpress.XtraEditors.SimpleButton buttonOk;
        private DevExpress.XtraEditors.SimpleButton buttonCancel;

        public Frm_ConfigureGrid()
        {
            InitializeComponent();
        }

        public DialogResult EnterDialog()
        {
            DataSource source = EditorSession.Host.DrawEditorControl.DataSource;
            GridInfo grid = Globals.Preferences.GridInfo;
            // The doubles become decimals for the spin editors and turn back into doubles when
            // saved, so a spacing of 12.5 round-trips as 12.5.
            spinSeparationX.Value = (decimal)source.GridSeparation.X;
            spinSeparationY.Value = (decimal)source.GridSeparation.Y;
            spinOffsetX.Value = (decimal)source.GridOffset.X;
            spinOffsetY.Value = (decimal)source.GridOffset.Y;
            colorGrid.EditValue = grid.GridColor;
            checkShowGrid.Checked = grid.ShowGrid;
            checkSnapToGrid.Checked = grid.SnapToGrid;

            DialogResult result = ShowDialog();
            // Anything other than OK returns before any write, so a cancelled dialog leaves both
            // the drawing and the preferences untouched.
            if (result != DialogResult.OK)
                return result;

            source.GridSeparation = new PointReal((double)spinSeparationX.Value, (double)spinSeparationY.Value);
            source.GridOffset = new PointReal((double)spinOffsetX.Value, (double)spinOffsetY.Value);
            // The colour is written only when the editor holds a Color, so an empty value keeps
            // the previous grid colour.
            if (colorGrid.EditValue is Color)
                grid.GridColor = (Color)colorGrid.EditValue;
            grid.ShowGrid = checkShowGrid.Checked;
            grid.SnapToGrid = checkSnapToGrid.Checked;
            // Repaints only after every setting has been stored, so the grid is drawn with the new
            // values.
            EditorSession.Host.RepaintMapControls(false);
            return result;
        }

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            this.spinSeparationX = new DevExpress.XtraEditors.SpinEdit();
            this.spinSeparationY = new DevExpress.XtraEditors.SpinEdit();
            this.spinOffsetX = new DevExpress.XtraEditors.SpinEdit();
            this.spinOffsetY = new DevExpress.XtraEditors.SpinEdit();
            this.colorGrid = new DevExpress.XtraEditors.ColorEdit();
            this.checkShowGrid = new DevExpress.XtraEditors.CheckEdit();
            this.checkSnapToGrid = new DevExpress.XtraEditors.CheckEdit();
            this.buttonOk = new DevExpress.XtraEditors.SimpleButton();
            this.buttonCancel = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            // 
            // spinSeparationX
            // 
            this.spinSeparationX.Location = new System.Drawing.Point(12, 12);
            this.spinSeparationX.Name = "spinSeparationX";
            this.spinSeparationX.Properties.MinValue = 1;
            this.spinSeparationX.Properties.MaxValue = 10000;
            this.spinSeparationX.Size = new System.Drawing.Size(100, 20);
            this.spinSeparationX.TabIndex = 0;
            // 
            // spinSeparationY
            // 
            this.spinSeparationY.Location = new System.Drawing.Point(122, 12);
            this.spinSeparationY.Name = "spinSeparationY";
            this.spinSeparationY.Properties.MinValue = 1;
            this.spinSeparationY.Properties.MaxValue = 10000;
            this.spinSeparationY.Size = new System.Drawing.Size(100, 20);
            this.spinSeparationY.TabIndex = 1;
            // 
            // spinOffsetX
            // 
            this.spinOffsetX.Location = new System.Drawing.Point(12, 40);
            this.spinOffsetX.Name = "spinOffsetX";
            this.spinOffsetX.Properties.MinValue = -10000;
            this.spinOffsetX.Properties.MaxValue = 10000;
            this.spinOffsetX.Size = new System.Drawing.Size(100, 20);
            this.spinOffsetX.TabIndex = 2;
            // 
            // spinOffsetY
            // 
            this.spinOffsetY.Location = new System.Drawing.Point(122, 40);
            this.spinOffsetY.Name = "spinOffsetY";
            this.spinOffsetY.Properties.MinValue = -10000;
            this.spinOffsetY.Properties.MaxValue = 10000;
            this.spinOffsetY.Size = new System.Drawing.Size(100, 20);
            this.spinOffsetY.TabIndex = 3;
            // 
            // colorGrid
            // 
            this.colorGrid.Location = new System.Drawing.Point(12, 68);
            this.colorGrid.Name = "colorGrid";
            this.colorGrid.Size = new System.Drawing.Size(210, 20);
            this.colorGrid.TabIndex = 4;
            // 
            // checkShowGrid
            // 
            this.checkShowGrid.Location = new System.Drawing.Point(12, 96);
            this.checkShowGrid.Name = "checkShowGrid";
            this.checkShowGrid.Size = new System.Drawing.Size(210, 19);
            this.checkShowGrid.TabIndex = 5;
            this.checkShowGrid.Text = "checkShowGrid";
            // 
            // checkSnapToGrid
            // 
            this.checkSnapToGrid.Location = new System.Drawing.Point(12, 121);
            this.checkSnapToGrid.Name = "checkSnapToGrid";
            this.checkSnapToGrid.Size = new System.Drawing.Size(210, 19);
            this.checkSnapToGrid.TabIndex = 6;
            this.checkSnapToGrid.Text = "checkSnapToGrid";
            // 
            // buttonOk
            // 
            this.buttonOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOk.Location = new System.Drawing.Point(66, 152);
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.Size = new System.Drawing.Size(75, 23);
            this.buttonOk.TabIndex = 7;
            this.buttonOk.Text = "OK";
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(147, 152);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 8;
            this.buttonCancel.Text = "Cancel";
            // 
            // Frm_ConfigureGrid
            // 
            this.AcceptButton = this.buttonOk;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(234, 187);
            this.Controls.Add(this.spinSeparationX);
            this.Controls.Add(this.spinSeparationY);
            this.Controls.Add(this.spinOffsetX);
            this.Controls.Add(this.spinOffsetY);
            this.Controls.Add(this.colorGrid);
            this.Controls.Add(this.checkShowGrid);
            this.Controls.Add(this.checkSnapToGrid);
            this.Controls.Add(this.buttonOk);
            this.Controls.Add(this.buttonCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Frm_ConfigureGrid";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Frm_ConfigureGrid";
            this.ResumeLayout(false);
        }
        #endregion
    }
}
