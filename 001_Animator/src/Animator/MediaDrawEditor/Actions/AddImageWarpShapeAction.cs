/*
 * Runs an interactive editor action that builds a shape point by point from mouse clicks, keys and
 * typed commands, keeping a rubber-band preview and status-bar figures current. Mouse moves write
 * the cursor into the point at k_index, and mouse downs commit it. Return completes a shape whose
 * point list can grow, Escape discards it, and Backspace steps back one point. A shape with a
 * fixed point count completes on its last click, and an image or video shape is then swapped for a
 * warp shape built from its bounds before it is handed on. The handlers dereference k_Shape, so
 * Shape must be assigned before the action receives input.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;

using Lorbefen.MediaGis.Core;
using Lorbefen.MediaGis.WinForms;

using VideoTimeline.MediaDraw.Shapes;

namespace Animator.MediaDrawEditor.Actions
{
    public class AddImageWarpShapeAction : Lorbefen.MediaGis.WinForms.Action
    {
        /// <summary>
        /// Slot of the point that currently follows the cursor, which is also the number of
        /// committed points; it goes back to 0 on Initialize and after a shape is completed without
        /// the action finishing.
        /// </summary>
        private int k_index = 0;
        /// <summary>
        /// Set by the Shape setter for PlaceShape and BlockShape, and read only by the Paint
        /// handler.
        /// </summary>
        private bool shapeIsPlace = false;
        /// <summary>
        /// True only when ImageSize has a non-zero width and height; it turns on the aspect lock
        /// for the second point in UpdateShapePoint.
        /// </summary>
        private bool fixedImageSize = false;
        private BaseShape k_Shape = null;
        private Size k_ImageSize;
        /// <summary>
        /// Last non-null mouse arguments, kept so that redraws triggered without a mouse event can
        /// still run the drawing-method hook.
        /// </summary>
        private Lorbefen.MediaGis.Core.MouseEventArgs2D k_e;
        private System.ComponentModel.IContainer components = null;

        public AddImageWarpShapeAction() : base()
        {
            InitializeComponent();
            SetDefaultPropertyValues();
        }

        public AddImageWarpShapeAction(System.ComponentModel.IContainer container)
        {
            // Registering with the container lets it dispose this action together with its other
            // components.
            container.Add(this);

            InitializeComponent();
            SetDefaultPropertyValues();
        }

        /// <summary>
        /// Sets the cursor, rubber band, reference line, object snap and AccuDraw options, and
        /// wires every input and lifecycle event to the handlers below.
        /// </summary>
        private void SetDefaultPropertyValues()
        {
            this.MouseDrawElements = MouseDrawElements.Cursor
                                  | MouseDrawElements.RubberBand
                                  | MouseDrawElements.ReferenceLine;
            this.CanDoOsnap = true;
            this.CanDoAccuDraw = true;

            this.MouseDown += new MouseEventHandler2D(AddShapeAction_MouseDown);
            this.MouseMove += new MouseEventHandler2D(AddShapeAction_MouseMove);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(AddShapeAction_KeyPress);
            this.Paint += new System.Windows.Forms.PaintEventHandler(AddShapeAction_Paint);
            this.Initialize += new EventHandler(AddShapeAction_ActionInit);
            this.Finalized += new EventHandler(AddShapeAction_ActionFinalized);
            this.ActionDoCommand += new ActionDoCommandEventHandler(AddImageWarpShapeAction_ActionDoCommand);
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public BaseShape Shape
        {
            get { return k_Shape; }
            set
            {
                k_Shape = value;
                // Assigning null returns here, so shapeIsPlace and Globals.GlobalTempShape keep
                // their values from the previous shape.
                if (k_Shape == null)
                    return;

                shapeIsPlace = k_Shape is PlaceShape || k_Shape is BlockShape;
                // The global temporary shape stays set until the Finalized handler clears it.
                Globals.GlobalTempShape = k_Shape;
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Size ImageSize
        {
            get { return k_ImageSize; }
            set 
            { 
                k_ImageSize = value;
                // For example, Size(640, 0) leaves this false, so the second point follows the
                // cursor freely.
                fixedImageSize =  ((k_ImageSize.Width != 0) && (k_ImageSize.Height != 0)); 
            }
        }

        private void AddShapeAction_ActionInit(object Sender, EventArgs e)
        {
            this.Cursor = GlobalResources.crDrawCross;
            k_index = 0; //reset index for new shape
            ExpectedDataType = InputType.Point;
            SetCaption();
        }

        private void AddShapeAction_ActionFinalized(object Sender, EventArgs e)
        {
            Globals.GlobalTempShape = null;
        }

        /// <summary>
        /// Re-adds the shape under construction, plus any extra shapes the drawing hook returns, to
        /// the rubber lists. With ctl null it targets all map controls through Commander; otherwise
        /// it targets only that control's graphic master.
        /// </summary>
        private void UpdateRubberList(bool invalidate, MouseEventArgs2D e, BaseMapControl ctl)
        {
            // When both e and k_e are null, the OnDrawingShape hook below is skipped and only the
            // shape itself is added.
            if (e == null)
                e = k_e; // Freeze e coordinates in case of update with parsed input
            else
                k_e = e;

            ShapeList extraShapes = null;
            if (ctl == null)
            {

                //Add to the main graphic master of the mapcontrols
                Commander.Add2RubberListAll(k_Shape, false, false, false);

                //if drawing method draws additional shape, it needs to be added to graphic master
                if (e != null)
                {
                    Commander.OnDrawingShape(this, e, k_Shape, k_index, ref extraShapes);
                    if (extraShapes != null)
                        Commander.Add2RubberListAll(extraShapes, false, false, false);
                }
                if (invalidate)
                    Commander.InvalidateAll();
            }
            else
            {
                // This is called in Dynamic mode from the DrawShape event handler: do not refresh!
                // In dynamic mode use only the mapcontrol's graphic master
                ctl.GraphicMaster.Add2RubberList(k_Shape, false, false, false);

                //if drawing method draws additional shape, it needs to be added to graphic master
                if (e != null)
                {
                    Commander.OnDrawingShape(this, e, k_Shape, k_index, ref extraShapes);
                    if (extraShapes != null)
                        ctl.GraphicMaster.Add2RubberList(extraShapes, false, false, false);
                }
                if (invalidate)
                    ctl.Invalidate();
            }
        }

        /// <summary>
        /// Writes p into the point at k_index and every point after it. Ortho, spline-segment and
        /// fixed-size rules are applied first or afterwards.
        /// </summary>
        private void UpdateShapePoint(PointReal p, bool useOrtho)
        {
            // Constrain to orthogonal when ortho mode is on
            if (useOrtho)
            {
                // Ortho is applied relative to the previous committed point, so the first point
                // and any shape other than a polyline or polygon are left unchanged.
                if (k_index > 0)
                {
                    if (((k_Shape as PolylineShape) != null) || ((k_Shape as PolygonShape) != null))
                        p = Globals.ChangeToOrtogonal(k_Shape.Points[k_index - 1], p);

                }
            }

            if (k_Shape is SplineShape)
            {
                if (k_index > 0)
                {
                    // Integer division. For example, with SplineSegs 100 and k_index 11, segs is
                    // 9, which is below 10, so SplineSegs becomes 11*10+100 = 210.
                    int segs = Globals.Preferences.SplineSegs / k_index;
                    if (segs < 10)
                    {
                        Globals.Preferences.SplineSegs = (k_index * 10) + 100;
                    }
                }
            }

            //Ensure Shape has enough capacity
            if (k_index > k_Shape.Points.Count - 1)
                k_Shape.Points.SetCount(k_index + 1);

            //update the shape
            k_Shape.Points[k_index] = p;

            // Trailing slots copy the cursor point, so a fixed-count shape collapses onto the
            // cursor until its remaining points are clicked.
            for (int i = (k_index + 1); i < k_Shape.Points.Count; i++)
            {
                k_Shape.Points[i] = p;
            }

            // Only the second point is adjusted: X comes from the cursor, and Y is scaled to the
            // image ratio while taking the cursor's direction. With a 200x100 image,
            // Points[0]=(0,0) and the cursor at (50,-30), dif_Y=50/200*100=25, negated to give
            // (50,-25).
            if (fixedImageSize)
            {
                if (k_index == 1)
                {
                    //fixed width
                    double dif_X = k_Shape.Points[1].X - k_Shape.Points[0].X;
                    double dif_Y = Math.Abs(dif_X) / k_ImageSize.Width * k_ImageSize.Height;
                    if (k_Shape.Points[1].Y < k_Shape.Points[0].Y) dif_Y = -dif_Y;
                    k_Shape.Points[1] = new PointReal(k_Shape.Points[0].X + dif_X, k_Shape.Points[0].Y + dif_Y);
                }
            }

        }

        private void SetCaption()
        {
            // A negative index falls through to an empty caption.
            if (k_index == 0)
            {
                Caption = Lorbefen.MediaGis.StringManager.Strings.AddShapeAction_FirstPoint;
            }
            else if (k_index > 0)
            {
                Caption = Lorbefen.MediaGis.StringManager.Strings.AddShapeAction_NextPoint;
            }
            else
            {
                Caption = string.Empty;
            }
        }

        private void AddShapeAction_MouseDown(object sender, MouseEventArgs2D e)
        {
            // Any press without the left button acts like Return, which ends a growable shape.
            if ((e.Button & MouseButtons.Left) == 0)
            {
                this.AddShapeAction_KeyPress(null, new System.Windows.Forms.KeyPressEventArgs(Convert.ToChar(Keys.Return)));
                return;
            }

            // The snapped point first gets the Shift squaring from SnapPoint before it is
            // committed.
            AddPoint(SnapPoint(Commander.GetSnappedPoint()));
        }

        private void AddShapeAction_MouseMove(object sender, MouseEventArgs2D e)
        {
            PointReal point = SnapPoint(Commander.GetSnappedPoint());

            UpdateShapePoint(point, Commander.UseOrto);

            UpdateRubberList(true, e, null);
            // Status figures need a committed point to measure from, so the status is cleared
            // before the first click.
            if (k_index > 0)
            {
                PointReal startPoint = k_Shape.Points[k_index - 1];
                PointReal endPoint = k_Shape.Points[k_index];

                // Absolute deltas between the last committed point and the cursor point.
                double dX = Math.Abs(endPoint.X - startPoint.X);
                double dY = Math.Abs(endPoint.Y - startPoint.Y);

                double dAngle, dArea, dPerim;

                // "Forest for the trees" violation:
                // Even when two points are coincident, ArcShape.Perimeter returns a (wrong!) value that
                // looks reasonable, causing nonsense info in the statusbar
                if (dX == 0 && dY == 0)
                {
                    dAngle = dArea = dPerim = 0;
                }
                else if (k_index <= 2 || (k_Shape is ArcShape && ((ArcShape)k_Shape).IsColinear()))
                {
                    dAngle = dArea = dPerim = 0; // Stop updates - invalid shape
                }
                else
                {
                    // length and angle 
                    dAngle = 57.29577951308232 * Lorbefen.MediaGis.Core.Globals.Angle2D(startPoint, endPoint);

                    dArea = k_Shape.Area;
                    dPerim = k_Shape.Perimeter;
                }

                int dec = Globals.Preferences.NumDecimals;
                Commander.StatusMessage = string.Format(Lorbefen.MediaGis.StringManager.Strings.AddShapeAction_Info, dAngle, dX, dY, dArea, dPerim);
            }
            else
            {
                Commander.StatusMessage = string.Empty;
            }
        }

        private void AddShapeAction_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == Convert.ToChar(System.Windows.Forms.Keys.Return))
            {
                // Shapes that cannot grow ignore Return here; they complete in AddPoint when their
                // last slot is clicked.
                if (k_Shape.Points.CanGrow)
                {
                    // Both branches test the same bound, so fewer than two committed points shows
                    // an error and drawing continues.
                    if ((k_Shape.IsClosed() == true && k_index < 2) || (k_Shape.IsClosed() == false && k_index < 2))
                    {
                        Globals.GisError(Lorbefen.MediaGis.StringManager.Strings.AddShapeAction_NeedMorePoints);
                        return;
                    }
                    // Drops the point that was following the cursor, so only clicked points are
                    // passed on.
                    k_Shape.Points.RemoveAt(k_index);

                    // A tracked-shape handler receives the shape instead of the action adding it,
                    // and it may ask the action to finish.
                    if (this.OnIsTrackedShape())
                    {
                        bool bFinished = false;
                        this.OnTrackedShape(ActionID, k_Shape, ref bFinished);
                        Commander.RefreshAll();

                        // OnTrackedShape can set finished property...
                        if (bFinished == true)
                            Finished = true;
                    }
                    else
                    {
                        //The action takes over the new shape
                        this.ActionAddNewShape(k_Shape);
                    }

                    //there 'k_Shape' may be set to null (by the 'AddNewShape' method)
                    if (Finished)
                    {
                        k_Shape = null;
                    }
                    else
                    {
                        // Setting the index back to 0 makes the next move and click overwrite the
                        // shape's points from the start.
                        k_index = 0;
                    }
                    e.Handled = true;
                }
            }
            else if (e.KeyChar == Convert.ToChar(System.Windows.Forms.Keys.Escape))
            {
                // Escape discards the shape and ends the action without passing anything on.
                k_Shape = null;
                Finished = true;
            }
            else if (e.KeyChar == Convert.ToChar(System.Windows.Forms.Keys.Back))
            {
                // Nothing is removed at the first point or for rectangles.
                if (k_index == 0 || k_Shape as RectangleShape != null)
                {
                    return;
                }

                k_index--;
                // Decrementing and then truncating to k_index drops both the cursor point and the
                // last committed point. For example, k_index 3 becomes 2, two points remain, and
                // LastClicked becomes Points[1].
                k_Shape.Points.SetCount(k_index);
                LastClicked = k_Shape.Points.Count == 0 ? PointReal.Invalid : k_Shape.Points[k_index - 1];

                // Recreates the cursor-following point at the new k_index from the current cursor.
                UpdateShapePoint(Commander.CurrentPoint, Commander.UseOrto);
                UpdateRubberList(true, null, null);

                if (k_Shape is PolylineShape || k_Shape is PolygonShape || k_Shape is ArcShape | k_Shape is SplineShape)
                {
                    // With one committed point the AccuDraw reference collapses onto it; otherwise
                    // it spans the last committed segment.
                    if (k_index == 1)
                    {
                        Commander.AccuDraw.UpdatePosition(k_Shape.Points[0], k_Shape.Points[0], false);
                    }
                    else if (k_index > 0)
                    {
                        Commander.AccuDraw.UpdatePosition(k_Shape.Points[k_index - 2], k_Shape.Points[k_index - 1], false);
                    }
                }
            }
        }

        private void AddShapeAction_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            // The condition reduces to k_Shape being non-null.
            if (((shapeIsPlace == true) && (k_Shape != null)) || (k_Shape != null))
            {
                // If the sender is not a BaseMapControl, ctl is null and the all-controls path
                // runs without invalidating.
                UpdateRubberList(false, null, sender as BaseMapControl);
            }
        }

        /// <summary>
        /// Only for fixed-count shapes at the second point with Shift held: the offset is squared
        /// to the larger of |dx| and |dy|, keeping each sign. For example, from (0,0) to (30,-10),
        /// side is 30 and the result is (30,-30).
        /// </summary>
        private PointReal SnapPoint(PointReal p)
        {
            //special handling for non growing shapes
            if (k_Shape.Points.CanGrow == false)
            {
                if (k_index == 1 && ((Control.ModifierKeys & Keys.Shift) != 0))
                {
                    PointReal oldPoint = k_Shape.Points[(k_index - 1)];

                    //Logic sets 'side' depending on which dimension has greater change in size.
                    double offsetX = p.X - oldPoint.X;
                    double offsetY = p.Y - oldPoint.Y;
                    double side = Math.Abs(offsetX) > Math.Abs(offsetY) ? Math.Abs(offsetX) : Math.Abs(offsetY);

                    //create new points with preservation of delta sign
                    double newX = offsetX >= 0 ? side : -side;
                    double newY = offsetY >= 0 ? side : -side;

                    p = new PointReal(oldPoint.X + newX, oldPoint.Y + newY);
                }
            }

            return p;
        }

        /// <summary>
        /// Commits p as the point at k_index and moves AccuDraw to it. A fixed-count shape whose
        /// last slot was just filled is converted if needed and handed on; otherwise the index
        /// advances.
        /// </summary>
        private void AddPoint(PointReal p)
        {
            BaseMapControl ctl = this.Commander.FocusedMapControl;

            UpdateShapePoint(p, Commander.UseOrto);

            if (k_index == 0)
            {
                //set accudraw reference point to the first point
                Commander.AccuDraw.UpdatePosition(p, p, false);
            }
            else if (k_index > 0)
            {
                //set reference point to the last point
                if (k_Shape is Lorbefen.MediaGis.Core.ImageShape
                    || k_Shape is EllipseShape
                    || k_Shape is RectangleShape
                    || k_Shape is TableShape)
                {
                    //no orthogonal
                    Commander.AccuDraw.UpdatePosition(p, p, false);
                }
                else
                {
                    Commander.AccuDraw.UpdatePosition(k_Shape.Points[k_index - 1], p, false);
                }
            }

            // When k_index is the last index of a fixed-size list, this click completes the shape.
            if (k_Shape.Points.CanGrow == false)
            {
                if (k_index >= k_Shape.Points.Count - 1)
                {
                    BaseShape theNewShape = k_Shape;

                    if ((theNewShape as ArcShape) != null)
                    {
                        ((ArcShape)theNewShape).ArcStyle = Globals.Preferences.ArcStyle;
                    }
                    else if ((theNewShape as MediaImageShape) != null)
                    {
                        // Bounds are computed with the focused control's Grapher. The five corners
                        // run (Xmin,Ymax), (Xmax,Ymax), (Xmax,Ymin), (Xmin,Ymin) and back to the
                        // first point, closing the ring.
                        theNewShape.UpdateBounds(Commander.FocusedMapControl.Grapher);
                        RectReal r = theNewShape.Bounds;
                        // Make sure the warp shape has at least 4 corners...
                        PointReal[] corners = new PointReal[] { 
                            new PointReal(r.Xmin, r.Ymax), 
                            new PointReal(r.Xmax, r.Ymax), 
                            new PointReal(r.Xmax, r.Ymin), 
                            new PointReal(r.Xmin, r.Ymin), 
                            new PointReal(r.Xmin, r.Ymax) };
                        MediaImageWarpShape imageWarpShape = new MediaImageWarpShape(corners);
                        // Only the image name is carried over; the new warp shape, not the
                        // original, is passed on.
                        imageWarpShape.ImageName = ((MediaImageShape)theNewShape).ImageName;
                        theNewShape = imageWarpShape;
                    }
                    else if ((theNewShape as MediaVideoShape) != null)
                    {
                        theNewShape.UpdateBounds(Commander.FocusedMapControl.Grapher);
                        RectReal r = theNewShape.Bounds;
                        // Make sure the warp shape has at least 4 corners...
                        PointReal[] corners = new PointReal[] { 
                            new PointReal(r.Xmin, r.Ymax), 
                            new PointReal(r.Xmax, r.Ymax), 
                            new PointReal(r.Xmax, r.Ymin), 
                            new PointReal(r.Xmin, r.Ymin), 
                            new PointReal(r.Xmin, r.Ymax) };
                        MediaVideoWarpShape videoWarpShape = new MediaVideoWarpShape(corners);
                        // The video shape's ImageName becomes the warp shape's VideoFileName.
                        videoWarpShape.VideoFileName = ((MediaVideoShape)(theNewShape)).ImageName;
                        theNewShape = videoWarpShape;
                    }

                    if (this.OnIsTrackedShape())
                    {
                        bool bFinished = false;
                        this.OnTrackedShape(ActionID, theNewShape, ref bFinished);
                        Commander.InvalidateAll();

                        // OnTrackedShape can set finished property...
                        if (bFinished == true)
                            Finished = true;
                    }
                    else
                    {
                        int index = this.ActionAddNewShape(theNewShape);
                    }

                    // Can be set by ActionAddNewShape or tracked shape handler
                    if (Finished)
                    {
                        k_Shape = null;
                    }
                    else
                    {
                        k_index = 0;
                    }

                    // Returning here skips the index increment and the caption update below.
                    return;
                }
            }

            // Advances to a new slot, which the next mouse move fills with the cursor point.
            k_index++;

            //write to clip board
            if ((Control.ModifierKeys & Keys.Alt) != 0)
            {
                Clipboard.SetDataObject(k_Shape.Points.ToString(), true);
            }

            SetCaption();
        }

        /// <summary>
        /// Typed input is parsed by Commander. Only Point and Values results are passed on, and the
        /// command counts as handled only when the parsed points are accepted.
        /// </summary>
        private void AddImageWarpShapeAction_ActionDoCommand(object sender, ActionDoCommandEventArgs e)
        {
            ParsedData pd;

            pd = Commander.ParseUserCommand(e.Command);
            if (pd == null)
                return;

            if (pd.Command == InputType.Point || pd.Command == InputType.Values)
            {
                bool bValid = AddParsedPoints(pd, false);
                e.Handled = bValid;
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Disposes the component container created in InitializeComponent before the base
            // class cleans up.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }
    }
}
