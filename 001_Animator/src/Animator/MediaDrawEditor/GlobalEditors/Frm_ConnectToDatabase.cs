/*
 * Edits the binding text of one shape's text part and writes it back to its layer. LoadShape and
 * ApplyBinding share the layer and oid fields, which hold the shape last loaded. In modal use,
 * Apply becomes the OK button and EnterDialog writes after the dialog closes. In tool-window use,
 * each shape clicked on the map reloads the memo and Apply writes at once. The commander is
 * cleared when picking starts and again when the tool window closes.
 */
using System;
using System.Windows.Forms;

using Lorbefen.MediaGis.Core;
using Lorbefen.MediaGis.WinForms;
using Lorbefen.MediaGis.WinForms.Actions;

using VideoTimeline.MediaDraw;
using VideoTimeline.MediaDraw.Shapes;

namespace Animator.MediaDrawEditor.GlobalEditors
{
    /// <summary>
    /// Binds a text shape to data: its binding text is a template whose [expression] fields are
    /// filled in when the frames are drawn. Opened modally for one shape, or as a tool window in
    /// which the shape is picked on the map.
    /// </summary>
    public class Frm_ConnectToDatabase : DevExpress.XtraEditors.XtraForm
    {
        private DevExpress.XtraEditors.MemoEdit memoBinding;
        private DevExpress.XtraEditors.SimpleButton buttonApply;
        private DevExpress.XtraEditors.SimpleButton buttonClose;
        private ShapeClickAction actionSelectShape;
        private System.ComponentModel.IContainer components = null;

        private Commander commander;
        private Layer layer;
        private int oid;

        public Frm_ConnectToDatabase()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Edits the binding of shape oid of layer; OK writes it back.
        /// </summary>
        public DialogResult EnterDialog(Commander commander, Layer layer, int oid)
        {
            this.commander = commander;
            LoadShape(layer, oid);
            // Apply has no DialogResult of its own, so this is what makes it close the modal
            // dialog with OK.
            buttonApply.DialogResult = DialogResult.OK;
            DialogResult result = ShowDialog();
            if (result == DialogResult.OK)
                ApplyBinding();
            return result;
        }

        /// <summary>
        /// Tool window: the shape is picked on the map (in layerName when given, or layer).
        /// </summary>
        public void EnterDialog(Form parent, Commander commander, Layer layer, string layerName)
        {
            this.commander = commander;
            if (parent != null)
                Owner = parent;
            // Clears the commander before the pick action is attached and run; OnFormClosed clears
            // it again for the tool window.
            commander.Clear();
            actionSelectShape.Commander = commander;
            // A non-empty layerName wins; otherwise the layer's name is used. For example,
            // layerName "" with a layer named "A" searches "A". With no layer, layerName passes
            // through as it is.
            actionSelectShape.SearchLayerName = string.IsNullOrEmpty(layerName) && layer != null ? layer.Name : layerName;
            actionSelectShape.Run(true, Name, string.Empty);
            Show();
        }

        /// <summary>
        /// The layer and oid are stored even when the shape has no text part. The memo and Apply
        /// are then disabled and the memo emptied, so nothing can be written for that shape.
        /// </summary>
        private void LoadShape(Layer layer, int oid)
        {
            this.layer = layer;
            this.oid = oid;
            MediaTextExShape text = TextOf(layer == null ? null : layer.LoadShape(oid));
            memoBinding.Enabled = buttonApply.Enabled = text != null;
            memoBinding.Text = text == null ? string.Empty : text.BindingText;
        }

        /// <summary>
        /// A null shape gives null without calling GetTextExShape.
        /// </summary>
        private static MediaTextExShape TextOf(BaseShape shape)
        {
            return shape == null ? null : MediaDrawUtils.GetTextExShape(shape);
        }

        private void ApplyBinding()
        {
            if (layer == null)
                return;
            // The shape is loaded again rather than kept from LoadShape, and the whole shape is
            // passed to UpdateShape after its text part changes.
            BaseShape shape = layer.LoadShape(oid);
            MediaTextExShape text = TextOf(shape);
            if (text == null)
                return;
            text.BindingText = memoBinding.Text;
            layer.UpdateShape(oid, shape);
            // Repaints after the store so the drawing shows the changed shape.
            commander.RepaintAll();
        }

        private void OnShapeClicked(object sender, TrackedShapeClickEventArgs e)
        {
            // Each click replaces the memo text, so unapplied edits for the previous shape are
            // lost.
            LoadShape(e.Layer, e.Oid);
        }

        private void OnApplyClick(object sender, EventArgs e)
        {
            // in the tool window Apply writes at once; modally EnterDialog writes after OK
            if (Modal)
                return;
            ApplyBinding();
        }

        private void OnFormClosed(object sender, FormClosedEventArgs e)
        {
            // The commander check covers a form closed before any EnterDialog set it.
            if (!Modal && commander != null)
                commander.Clear();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.memoBinding = new DevExpress.XtraEditors.MemoEdit();
            this.buttonApply = new DevExpress.XtraEditors.SimpleButton();
            this.buttonClose = new DevExpress.XtraEditors.SimpleButton();
            this.actionSelectShape = new Lorbefen.MediaGis.WinForms.Actions.ShapeClickAction(this.components);
            this.SuspendLayout();
            // 
            // memoBinding
            // 
            this.memoBinding.Location = new System.Drawing.Point(12, 12);
            this.memoBinding.Name = "memoBinding";
            this.memoBinding.Size = new System.Drawing.Size(300, 120);
            this.memoBinding.TabIndex = 0;
            // 
            // buttonApply
            // 
            this.buttonApply.Location = new System.Drawing.Point(156, 142);
            this.buttonApply.Name = "buttonApply";
            this.buttonApply.Size = new System.Drawing.Size(75, 23);
            this.buttonApply.TabIndex = 1;
            this.buttonApply.Text = "OK";
            this.buttonApply.Click += new System.EventHandler(this.OnApplyClick);
            // 
            // buttonClose
            // 
            this.buttonClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonClose.Location = new System.Drawing.Point(237, 142);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(75, 23);
            this.buttonClose.TabIndex = 2;
            this.buttonClose.Text = "Cancel";
            // 
            // actionSelectShape
            // 
            this.actionSelectShape.ShowClickedShape = true;
            this.actionSelectShape.TrackedShapeClick += new TrackedShapeClickEventHandler(this.OnShapeClicked);
            // 
            // Frm_ConnectToDatabase
            // 
            this.CancelButton = this.buttonClose;
            this.ClientSize = new System.Drawing.Size(324, 177);
            this.Controls.Add(this.memoBinding);
            this.Controls.Add(this.buttonApply);
            this.Controls.Add(this.buttonClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "Frm_ConnectToDatabase";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Frm_ConnectToDatabase";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.OnFormClosed);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
