/*
 * Offers the layers of a data source by name in a modal list, then maps the chosen name back to
 * its Layer through the source's Layers collection.
 */
using System;
using System.Windows.Forms;

using Lorbefen.MediaGis.Core;

namespace Animator.MediaDrawEditor.Miscel
{
    /// <summary>
    /// Lets the user pick one layer of a data source.
    /// </summary>
    public class Frm_LayerSelect : DevExpress.XtraEditors.XtraForm
    {
        private DevExpress.XtraEditors.ListBoxControl listLayers;
        private DevExpress.XtraEditors.SimpleButton buttonOk;
        private DevExpress.XtraEditors.SimpleButton buttonCancel;

        public Frm_LayerSelect()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Returns the chosen layer, or null when the dialog is cancelled or nothing is chosen.
        /// A null caption keeps the form's own.
        /// </summary>
        public static Layer GetLayerFromDialog(DataSource dataSource, string caption)
        {
            if (dataSource == null)
                return null;
            // The using block disposes the form on every return path, including cancel.
            using (Frm_LayerSelect dlg = new Frm_LayerSelect())
            {
                if (caption != null)
                    dlg.Text = caption;
                foreach (Layer layer in dataSource.Layers)
                {
                    dlg.listLayers.Items.Add(layer.Name);
                }
                // The first layer is preselected. An empty source leaves no selection, which the
                // check after ShowDialog turns into null.
                if (dlg.listLayers.Items.Count > 0)
                    dlg.listLayers.SelectedIndex = 0;
                if (dlg.ShowDialog() != DialogResult.OK || dlg.listLayers.SelectedIndex < 0)
                    return null;
                // The list holds only names, so the layer is looked up again by name in the same
                // collection it was listed from.
                return dataSource.Layers[Convert.ToString(dlg.listLayers.SelectedItem)];
            }
        }

        private void OnLayerDoubleClick(object sender, EventArgs e)
        {
            // Setting DialogResult on a modal form closes it, so a double click acts like OK on
            // the current selection.
            DialogResult = DialogResult.OK;
        }

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            this.listLayers = new DevExpress.XtraEditors.ListBoxControl();
            this.buttonOk = new DevExpress.XtraEditors.SimpleButton();
            this.buttonCancel = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            // 
            // listLayers
            // 
            this.listLayers.Location = new System.Drawing.Point(12, 12);
            this.listLayers.Name = "listLayers";
            this.listLayers.Size = new System.Drawing.Size(220, 200);
            this.listLayers.TabIndex = 0;
            this.listLayers.DoubleClick += new System.EventHandler(this.OnLayerDoubleClick);
            // 
            // buttonOk
            // 
            this.buttonOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOk.Location = new System.Drawing.Point(76, 222);
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.Size = new System.Drawing.Size(75, 23);
            this.buttonOk.TabIndex = 1;
            this.buttonOk.Text = "OK";
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(157, 222);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 2;
            this.buttonCancel.Text = "Cancel";
            // 
            // Frm_LayerSelect
            // 
            this.AcceptButton = this.buttonOk;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(244, 257);
            this.Controls.Add(this.listLayers);
            this.Controls.Add(this.buttonOk);
            this.Controls.Add(this.buttonCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Frm_LayerSelect";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Frm_LayerSelect";
            this.ResumeLayout(false);
        }
        #endregion
    }
}
