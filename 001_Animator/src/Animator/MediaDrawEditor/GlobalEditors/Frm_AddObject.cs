/*
 * Lists the named shapes of every layer in the host's drawing and returns the one the user picks.
 * EnterDialog fills the list by walking each layer's shapes, skips some of them, and then shows
 * the form modally. Double-clicking a row closes the dialog with OK, just as the OK button does.
 * Both ways then lead to the same check of the selection.
 */
namespace Animator.MediaDrawEditor.GlobalEditors
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using DevExpress.XtraEditors;
    using Licensing;
    using Lorbefen.MediaGis.Core;
    using Lorbefen.MediaGis.WinForms.Actions;

    /// <summary>
    /// Picks one more shape for an event that acts on several shapes. The shapes are named
    /// "layer.shape", the form DataSource.FindShapeByName looks them up by.
    /// </summary>
    public class Frm_AddObject : XtraForm
    {
        private IContainer components;
        private ListBoxControl listShapes;
        private PanelControl panelButtons;
        private SimpleButton sbOk;
        private SimpleButton sbCancel;

        public Frm_AddObject()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Lists the drawing's shapes except the action's own shape and those already chosen, and
        /// returns the one picked, or null when the dialog is cancelled or nothing is picked.
        /// </summary>
        public string EnterDialog(ShapeClickAction action, List<string> shapeNames)
        {
            foreach (Layer layer in EditorSession.Host.SourceCad.Layers)
            {
                // The enumerator is reset before the first MoveNext, so the walk starts at the
                // layer's first shape.
                IShapeEnumerator shapes = layer.GetEnumerator();
                shapes.Reset();
                while (shapes.MoveNext())
                {
                    if (shapes.IsDeleted)
                        continue;
                    // Both the layer and the Oid must match, so a shape in another layer with the
                    // same Oid is still listed.
                    if (layer == action.Layer && shapes.Oid == action.Oid)
                        continue;
                    string name = layer.Name + "." + shapes.LoadShape().Name;
                    // Contains compares names exactly, so one that differs only in letter case is
                    // still listed; two shapes with the same name both appear.
                    if (!shapeNames.Contains(name))
                        listShapes.Items.Add(name);
                }
                // Called after each layer's walk, whether or not any of its shapes were listed.
                layer.CancelFilter();
            }
            if (ShowDialog() != DialogResult.OK || listShapes.SelectedIndex < 0)
                return null;
            return listShapes.SelectedItem.ToString();
        }

        /// <summary>
        /// With no row selected a double-click does nothing and the dialog stays open.
        /// </summary>
        private void listShapes_DoubleClick(object sender, EventArgs e)
        {
            if (listShapes.SelectedIndex >= 0)
                DialogResult = DialogResult.OK;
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
            this.listShapes = new ListBoxControl();
            this.panelButtons = new PanelControl();
            this.sbOk = new SimpleButton();
            this.sbCancel = new SimpleButton();
            this.panelButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // listShapes
            // 
            this.listShapes.Dock = DockStyle.Fill;
            this.listShapes.TabIndex = 0;
            this.listShapes.DoubleClick += new EventHandler(this.listShapes_DoubleClick);
            // 
            // panelButtons
            // 
            this.panelButtons.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelButtons.Controls.Add(this.sbOk);
            this.panelButtons.Controls.Add(this.sbCancel);
            this.panelButtons.Dock = DockStyle.Bottom;
            this.panelButtons.Size = new Size(300, 34);
            // 
            // sbOk
            // 
            this.sbOk.DialogResult = DialogResult.OK;
            this.sbOk.Location = new Point(104, 6);
            this.sbOk.Size = new Size(90, 22);
            this.sbOk.TabIndex = 1;
            this.sbOk.Text = StringResources.GetString(6387);
            // 
            // sbCancel
            // 
            this.sbCancel.DialogResult = DialogResult.Cancel;
            this.sbCancel.Location = new Point(200, 6);
            this.sbCancel.Size = new Size(90, 22);
            this.sbCancel.TabIndex = 2;
            this.sbCancel.Text = StringResources.GetString(6363);
            // 
            // Frm_AddObject
            // 
            this.AcceptButton = this.sbOk;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.sbCancel;
            this.ClientSize = new Size(300, 320);
            this.Controls.Add(this.listShapes);
            this.Controls.Add(this.panelButtons);
            this.FormBorderStyle = FormBorderStyle.SizableToolWindow;
            this.StartPosition = FormStartPosition.CenterParent;
            this.panelButtons.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
