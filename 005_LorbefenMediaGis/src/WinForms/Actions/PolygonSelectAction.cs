/*
 * Lets the user draw a polygon with left clicks, then runs DoPolygonSelect on it with the
 * configured layers and filter expression. The vertices at indexes below currentIndex are fixed,
 * and the points from currentIndex on are kept under the cursor by SetCurrentPoint, which
 * MouseMove redraws as a rubber band. Return, a non-left click or a double-click closes the
 * polygon. Escape steps back one vertex, or ends the action when no vertex is fixed.
 */
using System;
using System.ComponentModel;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Lorbefen.MediaGis.Core;
using Lorbefen.MediaGis.StringManager;

namespace Lorbefen.MediaGis.WinForms.Actions
{
    [ToolboxItem(false)]
    public class PolygonSelectAction : Action
    {
        /// <summary>
        /// Layer names passed unchanged to DoPolygonSelect, together with FilterExpression, for
        /// each completed polygon.
        /// </summary>
        private StringList _SelectedLayers = new StringList();
        public StringList SelectedLayers { get { return _SelectedLayers; } }
        private string _FilterExpression = string.Empty;
        public string FilterExpression
        {
            get { return _FilterExpression; }
            set { _FilterExpression = value; }
        }
        private PolygonShape polygon;
        /// <summary>
        /// Number of vertices fixed so far, which is also the index of the point that follows the
        /// cursor.
        /// </summary>
        private int currentIndex;
        /// <summary>
        /// Set after a double-click has already closed the polygon, so that the next mouse-down is
        /// skipped once instead of starting a new vertex.
        /// </summary>
        private bool _doubleClick;

        public PolygonSelectAction()
        {
            CanBeSuspended = false;
            MouseDrawElements = MouseDrawElements.Shape1 | MouseDrawElements.Shape2;
            polygon = new PolygonShape(new PointReal[1] { PointReal.Empty });

            this.MouseDown += new Core.MouseEventHandler2D(MyMouseDown);
            this.MouseMove += new Core.MouseEventHandler2D(MyMouseMove);
            this.KeyPress += new KeyPressEventHandler(MyKeyPress);
            this.Paint += new PaintEventHandler(MyPaint);
            this.DoubleClick += new EventHandler(PolygonSelectAction_DoubleClick);

            this.Cursor = GlobalResources.crDrawCross;
            Caption = Lorbefen.MediaGis.StringManager.Strings.PanAction_FromPoint;
        }

        void PolygonSelectAction_DoubleClick(object sender, EventArgs e)
        {
            MyKeyPress(sender, new KeyPressEventArgs(Convert.ToChar(Keys.Return)));
            _doubleClick = true;
        }


        /// <summary>
        /// Grows the list to currentIndex+1 when needed, then writes Pt to that slot and to every
        /// later one. Points left over after an Escape therefore collapse onto the cursor; for
        /// example, with currentIndex 2 and 4 points, indexes 2 and 3 both become Pt.
        /// </summary>
        private void SetCurrentPoint(PointReal Pt)
        {
            if (currentIndex > polygon.Points.Count - 1)
            {
                polygon.Points.SetCount(currentIndex + 1);
            }
            polygon.Points[currentIndex] = Pt;

            for (int i = currentIndex + 1; i < polygon.Points.Count; i++)
            {
                polygon.Points[i] = Pt;
            }

        }

        private void MyMouseDown(object sender, Core.MouseEventArgs2D e)
        {
            if (_doubleClick)
            {
                _doubleClick = false;
                return;
            }
            // A press without the left button closes the polygon in the same way as Return.
            if ((e.Button & (System.Windows.Forms.MouseButtons.Left)) == 0)
            {
                MyKeyPress(null, new KeyPressEventArgs(Convert.ToChar(Keys.Return)));
                return;
            }

            // Fixes the vertex at the clicked point, then moves the cursor-following slot one
            // index further.
            SetCurrentPoint(Commander.CurrentPoint);
            currentIndex++;
            Caption = Lorbefen.MediaGis.StringManager.Strings.PanAction_ToPoint;
        }

        private void MyMouseMove(object sender, Core.MouseEventArgs2D e)
        {
            SetCurrentPoint(Commander.CurrentPoint);
            Commander.Add2RubberListAll(polygon, false, false, false);
        }

        private void MyKeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == Convert.ToChar(Keys.Escape))
            {
                if (currentIndex == 0)
                {
                    Finished = true;
                    return;
                }
                // Escape drops the last fixed vertex by moving currentIndex back, and
                // SetCurrentPoint then overwrites that point and all later ones with the cursor
                // position.
                currentIndex--;
                SetCurrentPoint(Commander.CurrentPoint);
                Commander.Add2RubberListAll(polygon, false, false, false);
                Commander.InvalidateAll();
                return;
            }
            if (e.KeyChar == Convert.ToChar(Keys.Return))
            {
                // At least two fixed vertices are needed; otherwise an error is reported and
                // drawing continues.
                if (currentIndex < 2)
                {
                    Core.Globals.GisError(Lorbefen.MediaGis.StringManager.Strings.AddShapeAction_NeedMorePoints);
                    return;
                }
                // Removes the entry at currentIndex, the point MouseMove keeps under the cursor,
                // so that only the fixed vertices are selected. For example, three clicks give
                // currentIndex 3 and a three-vertex polygon. Afterwards the shape is reset to one
                // empty point for the next selection.
                polygon.Points.RemoveAt(currentIndex);
                DoPolygonSelect(polygon, _SelectedLayers, _FilterExpression);
                polygon.Points.Clear();
                polygon.Points.Add(PointReal.Empty);
                currentIndex = 0;
                Caption = Lorbefen.MediaGis.StringManager.Strings.PanAction_FromPoint;
                e.Handled = true;
            }
        }

        private void MyPaint(object sender, PaintEventArgs e)
        {
            // Adds the polygon back to the rubber list of the control being painted, so the band
            // survives a repaint.
            if (polygon != null)
                (sender as BaseMapControl).GraphicMaster.Add2RubberList(polygon, false, false, false);
        }
    }
}
