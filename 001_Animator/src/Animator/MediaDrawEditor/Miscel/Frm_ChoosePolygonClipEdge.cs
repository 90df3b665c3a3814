/*
 * Sets up a polygon clip over the current selection. EnterDialog lists every selected shape of the
 * editor, fills the operation choices and shows the form modally. The caller then reads Layer,
 * Oid, PolygonClipOperation and KeepOriginal.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Lorbefen.MediaGis.Core;
using Licensing;

namespace Animator.MediaDrawEditor.Miscel
{
    /// <summary>
    /// Before clipping the selected polygons: which selected shape is the clipping edge, which
    /// operation to run, and whether the original shapes are kept.
    /// </summary>
    public class Frm_ChoosePolygonClipEdge : DevExpress.XtraEditors.XtraForm
    {
        private DevExpress.XtraEditors.ListBoxControl listShapes;
        private DevExpress.XtraEditors.ComboBoxEdit comboOperation;
        private DevExpress.XtraEditors.CheckEdit checkKeepOriginal;
        private DevExpress.XtraEditors.SimpleButton buttonOk;
        private DevExpress.XtraEditors.SimpleButton buttonCancel;

        /// <summary>
        /// Kept parallel to listShapes.Items: entry i is the layer and oid behind the i-th line of
        /// text, so one index addresses the same shape in both.
        /// </summary>
        private readonly List<LayerOidPair> shapes = new List<LayerOidPair>();

        public Frm_ChoosePolygonClipEdge()
        {
            InitializeComponent();
        }

        public PolygonClipOperation PolygonClipOperation
        {
            // The combo holds only enum names written by ToString, and its text cannot be typed,
            // so Enum.Parse gets back one of the five operations added in EnterDialog.
            get { return (PolygonClipOperation)Enum.Parse(typeof(PolygonClipOperation), Convert.ToString(comboOperation.EditValue)); }
        }

        /// <summary>
        /// Layer of the clipping shape.
        /// </summary>
        public Layer Layer
        {
            // Indexes by the list selection, so it holds a valid index only after EnterDialog
            // returned OK, which ensures a selected index of zero or more.
            get { return shapes[listShapes.SelectedIndex].Layer; }
        }

        /// <summary>
        /// Oid of the clipping shape.
        /// </summary>
        public int Oid
        {
            get { return shapes[listShapes.SelectedIndex].Oid; }
        }

        public bool KeepOriginal
        {
            get { return checkKeepOriginal.Checked; }
        }

        /// <summary>
        /// Lists the selected shapes of the current editor (layer name and oid); OK needs one
        /// chosen.
        /// </summary>
        public DialogResult EnterDialog()
        {
            foreach (SelectionLayer sel in EditorSession.Host.DrawEditorControl.Selection)
            {
                foreach (int oid in sel.SelectedOids)
                {
                    shapes.Add(new LayerOidPair(sel.Layer, oid));
                    listShapes.Items.Add(sel.Layer.Name + " " + oid);
                }
            }
            foreach (PolygonClipOperation op in new PolygonClipOperation[] { PolygonClipOperation.Difference, PolygonClipOperation.Intersection, PolygonClipOperation.Xor, PolygonClipOperation.Union, PolygonClipOperation.Split })
            {
                comboOperation.Properties.Items.Add(op.ToString());
            }
            comboOperation.EditValue = PolygonClipOperation.Difference.ToString();
            // The last listed shape is preselected. With an empty selection nothing is chosen.
            if (listShapes.Items.Count > 0)
                listShapes.SelectedIndex = listShapes.Items.Count - 1;

            DialogResult result = ShowDialog();
            // An OK with no shape chosen becomes Cancel, so callers need not check the index
            // themselves.
            if (listShapes.SelectedIndex < 0)
                return DialogResult.Cancel;
            return result;
        }

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            this.listShapes = new DevExpress.XtraEditors.ListBoxControl();
            this.comboOperation = new DevExpress.XtraEditors.ComboBoxEdit();
            this.checkKeepOriginal = new DevExpress.XtraEditors.CheckEdit();
            this.buttonOk = new DevExpress.XtraEditors.SimpleButton();
            this.buttonCancel = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            // 
            // listShapes
            // 
            this.listShapes.Location = new System.Drawing.Point(12, 12);
            this.listShapes.Name = "listShapes";
            this.listShapes.Size = new System.Drawing.Size(220, 150);
            this.listShapes.TabIndex = 0;
            // 
            // comboOperation
            // 
            this.comboOperation.Location = new System.Drawing.Point(12, 170);
            this.comboOperation.Name = "comboOperation";
            this.comboOperation.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboOperation.Size = new System.Drawing.Size(220, 20);
            this.comboOperation.TabIndex = 1;
            // 
            // checkKeepOriginal
            // 
            this.checkKeepOriginal.Location = new System.Drawing.Point(12, 198);
            this.checkKeepOriginal.Name = "checkKeepOriginal";
            this.checkKeepOriginal.Size = new System.Drawing.Size(220, 19);
            this.checkKeepOriginal.TabIndex = 2;
            this.checkKeepOriginal.Text = "checkKeepOriginal";
            // 
            // buttonOk
            // 
            this.buttonOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOk.Location = new System.Drawing.Point(76, 226);
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.Size = new System.Drawing.Size(75, 23);
            this.buttonOk.TabIndex = 3;
            this.buttonOk.Text = "OK";
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(157, 226);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 4;
            this.buttonCancel.Text = "Cancel";
            // 
            // Frm_ChoosePolygonClipEdge
            // 
            this.AcceptButton = this.buttonOk;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(244, 261);
            this.Controls.Add(this.listShapes);
            this.Controls.Add(this.comboOperation);
            this.Controls.Add(this.checkKeepOriginal);
            this.Controls.Add(this.buttonOk);
            this.Controls.Add(this.buttonCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Frm_ChoosePolygonClipEdge";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Frm_ChoosePolygonClipEdge";
            this.ResumeLayout(false);
        }
        #endregion
    }
}
