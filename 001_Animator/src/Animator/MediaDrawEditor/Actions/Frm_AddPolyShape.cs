using System;
using System.Windows.Forms;

using Lorbefen.MediaGis.Core;
using Lorbefen.MediaGis.WinForms;
using Lorbefen.MediaGis.WinForms.Actions;

namespace Animator.MediaDrawEditor.Actions
{
    /// <summary>
    /// Draws polylines or polygons of a media shape type (polyline, polygon, animation path,
    /// guides) with AddPolyShapeAction. The small tool window switches the segment mode (line,
    /// arc by end point, second point, centre or direction); each finished outline is added to
    /// the current layer as a shape of ShapeType, and drawing goes on until Escape.
    /// </summary>
    public class Frm_AddPolyShape : DevExpress.XtraEditors.XtraForm
    {
        private AddPolyShapeAction action;
        private Commander commander;
        private Type shapeType;
        private FlowLayoutPanel panelModes;
        private System.ComponentModel.IContainer components = null;

        public Frm_AddPolyShape()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The media shape type being drawn.
        /// </summary>
        public Type ShapeType
        {
            get { return shapeType; }
        }

        public void EnterDialog(Commander commander, Type shapeType)
        {
            this.commander = commander;
            this.shapeType = shapeType;

            action = NewAction();
            commander.Push(action, true, shapeType.Name, string.Empty);

            if (commander.FocusedMapControl != null)
                Owner = commander.FocusedMapControl.FindForm();
            Show();
            if (commander.FocusedMapControl != null)
                commander.FocusedMapControl.Focus();
        }

        private AddPolyShapeAction NewAction()
        {
            AddPolyShapeAction polyAction = new AddPolyShapeAction(components);
            // the action draws the plain outline; the media shape is made from it when done
            polyAction.ShapeIndex = typeof(PolygonShape).IsAssignableFrom(shapeType) ? typeof(PolygonShape) : typeof(PolylineShape);
            polyAction.TrackedShape += new TrackedShapeEventHandler(OnOutlineDone);
            polyAction.Finalized += new EventHandler(OnActionFinished);
            return polyAction;
        }

        /// <summary>
        /// After a shape the action finishes and the commander starts a fresh one chained to it
        /// (line mode, no points) for the next shape.
        /// </summary>
        private void OnOutlineDone(object sender, TrackedShapeEventArgs e)
        {
            BaseShape shape = (BaseShape)Activator.CreateInstance(shapeType, e.Shape);
            BaseMapControl map = commander.FocusedMapControl;
            shape.UpdateBounds(map.Grapher);
            action.ActionAddNewShape(shape);
            e.Finished = true;
            action = (AddPolyShapeAction)(action.ChainedTo = NewAction());
        }

        /// <summary>
        /// Escape ends the tool: the window goes, so the same tool can be started again.
        /// </summary>
        private void OnActionFinished(object sender, EventArgs e)
        {
            if (((AddPolyShapeAction)sender).ChainedTo != null)
                return;
            Hide();
            // deferred: the action ending now belongs to this form and is disposed with it
            BeginInvoke(new MethodInvoker(delegate
            {
                if (Licensing.EditorSession.AddPolyShapeForm == this)
                    Licensing.EditorSession.AddPolyShapeForm = null;
            }));
        }

        private void OnModeClick(object sender, EventArgs e)
        {
            // the letter is typed input for the drawing action, not a command of its own
            bool processed = false;
            action.OnActionDoCommand((string)((Control)sender).Tag, ref processed);
            if (commander.FocusedMapControl != null)
                commander.FocusedMapControl.Focus();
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
            this.panelModes = new System.Windows.Forms.FlowLayoutPanel();
            this.SuspendLayout();
            // 
            // panelModes
            // 
            this.panelModes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelModes.Name = "panelModes";
            // the letters are the segment commands AddPolyShapeAction understands
            foreach (string mode in new string[] { "L", "A", "S", "C", "D" })
            {
                DevExpress.XtraEditors.SimpleButton button = new DevExpress.XtraEditors.SimpleButton();
                button.Name = "button" + mode;
                button.Size = new System.Drawing.Size(32, 23);
                button.Tag = mode;
                button.Text = mode;
                button.Click += new System.EventHandler(this.OnModeClick);
                this.panelModes.Controls.Add(button);
            }
            // 
            // Frm_AddPolyShape
            // 
            this.ClientSize = new System.Drawing.Size(200, 34);
            this.Controls.Add(this.panelModes);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "Frm_AddPolyShape";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Frm_AddPolyShape";
            this.ResumeLayout(false);
        }
        #endregion
    }
}
