using System;
using System.Windows.Forms;

using Lorbefen.MediaGis.Core;
using Lorbefen.MediaGis.WinForms;
using Lorbefen.MediaGis.WinForms.Actions;

using Animator.MediaDrawEditor.GlobalEditors;
using Licensing;

namespace Animator.MediaDrawEditor.Actions
{
    /// <summary>
    /// The reshape action of the drawing editors: vertex commands of the node page work on the
    /// vertex under the current point, a vertex is edited in Frm_VertexEditor, and SelectNextNode
    /// walks the vertices of the selected shape.
    /// </summary>
    public class MediaDrawReshapeAction : ReshapeShapeAction
    {
        private int nodeIndex = -1;
        // the shape picked for reshaping (the action clears the map selection when it starts)
        private Layer pickedLayer;
        private int pickedOid;

        public MediaDrawReshapeAction() : base()
        {
            EditVertex += new EditVertexEventHandler(OnEditVertexRequested);
            SelectWhenReshaping += (s, e) => { pickedLayer = e.Layer; pickedOid = e.Oid; };
            // The node page stays open while this action runs; AfterCommand hides it again.
            if (EditorSession.Host != null)
                EditorSession.Host.ShowEditNodePage();
        }

        private void OnEditVertexRequested(object sender, EditVertexEventArgs e)
        {
            using (Frm_VertexEditor dlg = new Frm_VertexEditor())
            {
                e.Changed = dlg.EnterDialog(e.Shape, e.PickedPoint) == DialogResult.OK;
            }
        }

        public void EditSelectedVertex()
        {
            MenuEditClick(this, EventArgs.Empty);
        }

        public void DeleteSelectedVertex()
        {
            MenuDeleteClick(this, EventArgs.Empty);
        }

        public void MakeSelectedVertexTangent()
        {
            MenuTangentClick(this, EventArgs.Empty);
        }

        public void MakeSelectedVertexBroken()
        {
            MenuBrokenClick(this, EventArgs.Empty);
        }

        public void SelectedVertexToCurve()
        {
            MenuPointToCurveClick(this, EventArgs.Empty);
        }

        public void SelectedVertexToLinear()
        {
            MenuPointToLinearClick(this, EventArgs.Empty);
        }

        public void AllToCurve()
        {
            MenuAllToCurveClick(this, EventArgs.Empty);
        }

        public void AllToLinear()
        {
            MenuAllToLinearClick(this, EventArgs.Empty);
        }

        /// <summary>
        /// Moves the current point to the next vertex of the picked shape, so the vertex
        /// commands act on it, and enables the node page buttons for its type.
        /// </summary>
        public void SelectNextNode()
        {
            BaseMapControl map = Commander.FocusedMapControl;
            if (map == null || pickedLayer == null)
                return;

            BaseShape shape = pickedLayer.LoadShape(pickedOid);
            if (shape == null || shape.Points.Count == 0)
                return;

            nodeIndex = (nodeIndex + 1) % shape.Points.Count;
            Commander.CurrentPoint = shape.Points[nodeIndex];
            map.Refresh();

            if (EditorSession.Host != null)
                EditorSession.Host.SetEditNodePageEnableStatus(shape.GetControlPointType(nodeIndex));
        }
    }
}
