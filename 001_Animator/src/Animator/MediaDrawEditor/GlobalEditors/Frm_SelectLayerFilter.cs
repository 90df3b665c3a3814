/*
 * Lists the layers of the host editor's data source, ticking each selectable one. After OK it
 * writes the ticks back to the layers by name, clears the selection and repaints the map controls.
 * On any other result no layer, selection or map is touched.
 */
using System;
using System.Windows.Forms;

using Lorbefen.MediaGis.Core;
using Licensing;

namespace Animator.MediaDrawEditor.GlobalEditors
{
    /// <summary>
    /// Chooses the layers whose shapes can be selected in the current editor.
    /// </summary>
    public class Frm_SelectLayerFilter : DevExpress.XtraEditors.XtraForm
    {
        private DevExpress.XtraEditors.CheckedListBoxControl listLayers;
        private DevExpress.XtraEditors.SimpleButton buttonOk;
        private DevExpress.XtraEditors.SimpleButton buttonCancel;

        public Frm_SelectLayerFilter()
        {
            InitializeComponent();
        }

        public DialogResult EnterDialog()
        {
            DataSource source = EditorSession.Host.DrawEditorControl.DataSource;
            foreach (Layer layer in source.Layers)
            {
                // The layer name is both the shown text and the item value. The value is the key
                // used to find the layer again once the dialog closes.
                DevExpress.XtraEditors.Controls.CheckedListBoxItem item = new DevExpress.XtraEditors.Controls.CheckedListBoxItem(layer.Name, layer.Name);
                item.CheckState = layer.Selectable ? CheckState.Checked : CheckState.Unchecked;
                listLayers.Items.Add(item);
            }

            DialogResult result = ShowDialog();
            if (result != DialogResult.OK)
                return result;

            for (int i = 0; i < listLayers.Items.Count; i++)
            {
                Layer layer = source.Layers[Convert.ToString(listLayers.Items[i].Value)];
                // An item whose name the Layers indexer no longer resolves gives null and is
                // skipped instead of throwing.
                if (layer != null)
                    layer.Selectable = listLayers.Items[i].CheckState == CheckState.Checked;
            }
            // shapes of layers that can no longer be selected leave the selection
            EditorSession.Host.DrawEditorControl.Selection.Clear();
            // The repaint comes after the new flags and the cleared selection are in place, so the
            // maps draw the updated state.
            EditorSession.Host.RepaintMapControls(false);
            return result;
        }

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            this.listLayers = new DevExpress.XtraEditors.CheckedListBoxControl();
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
            // Frm_SelectLayerFilter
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
            this.Name = "Frm_SelectLayerFilter";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Frm_SelectLayerFilter";
            this.ResumeLayout(false);
        }
        #endregion
    }
}
