/*
 * Lets the user place the scale bar of a map shape on a page designer by moving the mouse and
 * clicking. The first undeleted MapShape in the first layer is loaded and cached. Each mouse move
 * shifts its scale bar's two corners to the cursor while keeping its size, refreshes the control,
 * and paints the bar straight onto the control's window. A mouse press repaints and finishes the
 * action, and Escape finishes it too.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Lorbefen.MediaGis.Core;

namespace Lorbefen.MediaGis.WinForms.Actions
{
    [ToolboxItem(false)]
    public class PlaceDesignerScaleBarAction : Action
    {
        private MapShape _previewShape;
        private int _prevShapeOid;
        private SizeF startDelta = SizeF.Empty;

        public PlaceDesignerScaleBarAction()
        {
            MouseMove += MyMouseMove;
            MouseDown += MyMouseDown;
            KeyPress += MyKeyPress;
            Cursor = Cursors.Default;
            Caption = "Move the scale bar to the desired position and click to place";
        }

        /// <summary>
        /// Scans layer 0 from its first row, skips deleted rows and loads the first row whose shape
        /// index belongs to MapShape. It forces that shape's scale bar visible and caches it, so
        /// later calls return the same object. If no such row exists it returns null and scans
        /// again on the next call.
        /// </summary>
        private MapShape GetPreviewShape(MapPageDesigner dp)
        {
            if (_previewShape is { }) { return _previewShape; }

            var ly = dp.DataSource.Layers[0];

            _prevShapeOid = 0;

            ly.First();
            while (!ly.Eof())
            {
                if (!ly.CurrentRow.IsDeleted && ly.CurrentRow.ShapeIndex == Globals.GetShapeIndex(typeof(MapShape)))
                {
                    _prevShapeOid = ly.CurrentRow.Oid;
                    _previewShape = (MapShape)ly.CurrentRow.LoadShape();
                    _previewShape.ScaleBar.Visible = true;
                    break;
                }

                ly.Next();
            }

            return _previewShape;
        }

        /// <summary>
        /// Offsets the cursor by startDelta. For example, a cursor at (10,20) with a delta of (2,3)
        /// gives (8,17).
        /// </summary>
        private PointF GetNewLoc(BaseMapControl db, float x, float y)
        {
            return new PointF(x - startDelta.Width, y - startDelta.Height);
        }

        private void MyMouseMove(object sender, MouseEventArgs2D e)
        {
            BaseMapControl dp = this.Commander.FocusedMapControl;
            if (dp is null) { return; }
            // The focused control must be a MapPageDesigner, or this cast throws.
            MapShape sh = GetPreviewShape((MapPageDesigner)dp);
            if (sh is null) { return; }
            // Width and height are read before the corners move, so Points[1] stays the same (w,
            // h) away from the new top-left point.
            double w = sh.ScaleBar.Bounds.Width;
            double h = sh.ScaleBar.Bounds.Height;

            PointF pf = GetNewLoc(dp, (float)e.WX, (float)e.WY);
            sh.ScaleBar.Points[0] = new PointReal(pf.X, pf.Y);
            sh.ScaleBar.Points[1] = new PointReal(pf.X + w, pf.Y + h);

            // Refresh clears the previous preview first. The bar is then drawn straight onto the
            // window through a Graphics made from its handle, so this drawing is not kept and
            // disappears at the next paint.
            dp.Refresh();
            Graphics g = Graphics.FromHwnd(dp.Handle);
            try
            {
                sh.PaintScaleBarTo(dp.Grapher, g);
            }
            finally
            {
                g?.Dispose();
            }
        }

        private void MyMouseDown(object sender, MouseEventArgs2D e)
        {
            BaseMapControl dp = this.Commander.FocusedMapControl;
            if (dp is null) { return; }

            dp.Repaint();
            Finished = true;
        }

        private void MyKeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == Convert.ToChar(Keys.Escape))
            {
                Finished = true;
            }
        }
    }
}
