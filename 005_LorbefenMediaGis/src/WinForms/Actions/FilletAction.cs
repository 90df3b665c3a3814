/*
 * Replaces the corner between two adjacent segments of a single-part polyline or polygon with an
 * arc. The first left click picks the shape and a vertex or segment, and the second click picks a
 * point on the same shape, which must lie in the same segment or the next one. The third click
 * sets the arc's middle point; the shape's points are then rebuilt and written back to its layer.
 * MyMouseMove and MyPaint keep the pick frame and the rubber arc on screen, and Enter or Escape
 * ends the action. The picks are kept in fields shared across the clicks.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using Lorbefen.MediaGis.Core;
using Lorbefen.MediaGis.StringManager;

namespace Lorbefen.MediaGis.WinForms.Actions
{
    [ToolboxItem(false)]
    public class FilletAction : Action
    {
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }
        #endregion

        public FilletAction()
        {
            InitializeComponent();
            Init();
        }

        #region IContainer Proxies
        /// <summary>
        /// Initializes a new instance of the <see cref="FilletAction"/> class.
        /// </summary>
        /// <param name="container">The container.</param>
        public FilletAction(IContainer container)
        {
            ///
            /// Required for Windows.Forms Class Composition Designer support
            ///
            container.Add(this);

            InitializeComponent();
            Init();
        }
        #endregion

        /// <summary>
        /// Square drawn around the cursor to show the pick aperture.
        /// </summary>
        private RectangleShape _pickFrame;
        /// <summary>
        /// Pick tolerance in pixels, taken from preferences and passed to FindShape.
        /// </summary>
        private Int32 _aperture;
        /// <summary>
        /// Index of the pick being made: 0 for the first point, 1 for the second.
        /// </summary>
        private Int32 _current;
        /// <summary>
        /// Ends of the fillet for each pick, as a vertex or a point projected onto a segment.
        /// </summary>
        private PointReal[] _filletPoints;
        /// <summary>
        /// After both picks, element 0 holds the lower segment index.
        /// </summary>
        private Int32[] _segment;			/// indices of fillet segments
        /// <summary>
        /// Vertex index returned by FindShape for each pick, or -1 when it returned no vertex.
        /// </summary>
        private Int32[] _pickedPoints;		/// in case of curvature, the number of the point
        /// <summary>
        /// Layer and id of the picked shape; the second pick must match them.
        /// </summary>
        private Layer _layer;
        private Int32 _oid;
        /// <summary>
        /// Set after a valid second pick; the next click then finishes the arc.
        /// </summary>
        private Boolean _definingCurve;
        /// <summary>
        /// Three-point arc: Points[0] and Points[2] are the fillet ends and Points[1] follows the
        /// mouse.
        /// </summary>
        private ArcShape _arc = null;

        /// <summary>
        /// Init
        /// </summary>
        private void Init()
        {
            _filletPoints = new PointReal[2];
            _segment = new Int32[2];
            _pickedPoints = new Int32[2];

            CanBeSuspended = false;
            CanDoOsnap = true;
            MouseDrawElements = MouseDrawElements.MouseDown;
            _aperture = Globals.Preferences.ApertureWidth;
            _arc = new ArcShape(3, false);

            _pickFrame = new RectangleShape();

            MouseDown += new MouseEventHandler2D(MyMouseDown);
            MouseMove += new MouseEventHandler2D(MyMouseMove);
            Paint += new PaintEventHandler(MyPaint);
            KeyPress += new KeyPressEventHandler(MyKeyPress);

            Cursor = GlobalResources.crDrawCross;
            Caption = Strings.FilletAction_SelectFirst;
        }

        /// <summary>
        /// Sets the current point.
        /// </summary>
        /// <param name="Pt">The point.</param>
        /// <param name="Grapher">The grapher.</param>
        private void SetCurrentPoint(Grapher Grapher, PointReal Pt)
        {
            // The aperture is converted to map units per axis and centred on the point; for
            // example 8 pixels at 0.5 units per pixel gives a 4-unit square from Pt-2 to Pt+2.
            Double dX = Grapher.DistToRealX(_aperture);
            Double dY = Grapher.DistToRealY(_aperture);
            _pickFrame.Points[0] = new PointReal(Pt.X - dX / 2, Pt.Y - dY / 2);
            _pickFrame.Points[1] = new PointReal(Pt.X + dX / 2, Pt.Y + dY / 2);
        }

        /// <summary>
        /// Mouse down event handler
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MyMouseDown(object sender, MouseEventArgs2D e)
        {
            /// ignore middle and right buttons
            if ((e.Button & MouseButtons.Left) == 0)
            {
                return;
            }

            Layer layer;
            Int32 oid;
            Boolean YesFound;
            Int32 numPoint = 0;
            BaseShape shpFound;
            PointReal prPt;

            BaseMapControl grControl = this.Commander.FocusedMapControl;

            /// get the current real coordinate in the current mouse position
            prPt = this.Commander.CurrentPoint;

            // The first two clicks collect fillet ends; once _definingCurve is set, a click
            // completes the shape.
            if (_definingCurve == false)
            {
                /// call findShape	
                YesFound = grControl.GraphicMaster.FindShape(prPt.X, prPt.Y, _aperture, string.Empty, out layer, out oid, out numPoint, null, false);
                if (YesFound == true)
                {
                    // Second pick: it must hit the same shape as the first, or an error is shown
                    // and the action ends.
                    if (_current >= 1)
                    {
                        if (layer != _layer || oid != _oid)
                        {
                            Globals.GisError(Strings.FilletAction_PickShape);
                            Finished = true;
                            grControl.Invalidate();
                            return;
                        }
                        shpFound = layer.LoadShape(oid);
                        Int32 Point;
                        // A vertex hit uses that vertex; when numPoint is -1 the segment start
                        // comes from Globals.Preferences.GNumPoint; otherwise the pick is rejected
                        // and may be retried.
                        if (numPoint >= 0)
                        {
                            Point = numPoint;
                        }
                        else if (numPoint == -1 && Globals.Preferences.GNumPoint >= 0 && shpFound.Points.Count > 1)
                        {
                            /// use the vertex in preferences
                            Point = Globals.Preferences.GNumPoint;
                        }
                        else
                        {
                            this.Commander.StatusMessage = Strings.BreakAction_NoShape;
                            grControl.Invalidate();
                            return;
                        }
                        _pickedPoints[_current] = numPoint;
                        // With no vertex hit, the fillet end is the click projected onto the
                        // segment from Point to the next vertex, which wraps to vertex 0 after the
                        // last one.
                        if (numPoint == -1)
                        {
                            // get the neighbor points in polyline
                            PointReal firstPt = shpFound.Points[Point];
                            PointReal secondPt;
                            if (Point == shpFound.Points.Count - 1)
                            {
                                secondPt = shpFound.Points[0];
                            }
                            else
                            {
                                secondPt = shpFound.Points[Point + 1];
                            }

                            // keep nearest point on polyline
                            _filletPoints[_current] = Globals.Perpend(prPt, firstPt, secondPt);
                        }
                        else
                        {
                            // keep nearest point on polyline
                            _filletPoints[_current] = shpFound.Points[numPoint];
                        }
                        _segment[_current] = Point;
                        PointReal firstFilletPt = _filletPoints[0];
                        Int32 firstSegment = _segment[0];
                        Int32 firstPickedPt = _pickedPoints[0];
                        // The picks are ordered so that element 0 has the lower segment index,
                        // since the rebuild copies vertices up to _segment[0] and resumes after
                        // the second end.
                        if (_segment[0] > _segment[1])
                        {
                            // swapping
                            PointReal tmp_pt = _filletPoints[0];
                            Int32 tmp_of = _segment[0];
                            Int32 tmp_point = _pickedPoints[0];

                            _filletPoints[0] = _filletPoints[1];
                            _segment[0] = _segment[1];
                            _pickedPoints[0] = _segment[1];

                            _filletPoints[1] = tmp_pt;
                            _segment[1] = tmp_of;
                            _pickedPoints[1] = tmp_point;
                        }

                        // A picked vertex is treated as the end of the segment before it; for
                        // example vertex 3 gives segment 2.
                        if (_pickedPoints[1] >= 0)
                        {
                            _segment[1] = _pickedPoints[1] - 1;
                        }
                        // Only equal or neighbouring segments can be filleted; for example
                        // segments 2 and 3 pass, but 2 and 5 are rejected, and the first pick's
                        // values are restored so the second pick can be tried again.
                        Int32 delta = Math.Abs(_segment[0] - _segment[1]);
                        /// check if contiguous segments
                        if (delta != 0 && delta != 1)
                        {
                            _filletPoints[0] = firstFilletPt;
                            _segment[0] = firstSegment;
                            _pickedPoints[0] = firstPickedPt;
                            this.Commander.StatusMessage = Strings.FilletAction_NonContiguous;
                            grControl.Invalidate();
                            return;
                        }
                        //makeArc
                        _definingCurve = true;
                        _arc.BeginUpdate();

                        _arc.Points[0] = _filletPoints[0];
                        _arc.Points[1] = _filletPoints[0];
                        _arc.Points[2] = _filletPoints[1];
                        _arc.EndUpdate();
                        grControl.Invalidate();
                    }
                    else
                    {
                        Layer shpLayer;
                        Int32 shpOid;
                        shpLayer = layer;
                        shpOid = oid;
                        shpFound = shpLayer.LoadShape(shpOid);
                        // Only single-part polylines and polygons can be filleted.
                        if (!(shpFound is PolylineShape || shpFound is PolygonShape) || shpFound.Points.Parts.Count > 1)
                        {
                            this.Commander.StatusMessage = Strings.FilletAction_CannotFillet;
                            grControl.Invalidate();
                            return;
                        }

                        Int32 Point;
                        if (numPoint >= 0)
                        {
                            Point = numPoint;
                        }
                        else if (numPoint == -1 && Globals.Preferences.GNumPoint >= 0 && shpFound.Points.Count > 1)
                        {
                            /// use the vertex in preferences
                            Point = Globals.Preferences.GNumPoint;
                        }
                        else
                        {
                            this.Commander.StatusMessage = Strings.BreakAction_NoShape;
                            grControl.Invalidate();
                            return;
                        }
                        _pickedPoints[_current] = numPoint;
                        if (numPoint == -1)
                        {
                            // get the neighbor points in polyline
                            PointReal firstPt = shpFound.Points[Point];
                            PointReal secondPt;
                            if (Point == shpFound.Points.Count - 1)
                            {
                                secondPt = shpFound.Points[0];
                            }
                            else
                            {
                                secondPt = shpFound.Points[Point + 1];
                            }

                            // keep nearest point on polyline
                            _filletPoints[_current] = Globals.Perpend(prPt, firstPt, secondPt);
                        }
                        else
                        {
                            // keep nearest point on polyline
                            _filletPoints[_current] = shpFound.Points[numPoint];
                        }
                        _segment[_current] = Point;

                        grControl.Selection.UnSelectAndRepaint();
                        grControl.Selection.Add(shpLayer, shpOid);
                        grControl.Selection.RepaintSelectionArea();
                        Caption = Strings.FilletAction_SelectSecond;
                        _layer = layer;
                        _oid = oid;
                        // Moves on to the second pick; the first shape stays selected to show what
                        // was picked.
                        _current++;
                    }
                }
            }
            else
            {
                /// _definingCurve == TRUE redefine shape
                grControl.Undo.UnTransformFromSelection();

                // The selection bounds are read before the change so the area of the old geometry
                // is repainted.
                RectReal OldBounds = grControl.Selection.GetBounds(HandleType.vtHandleNodes, false);
                _arc.Points[1] = prPt;
                // The arc is drawn through the last click and sampled at 15 points into
                // DrawPoints.
                _arc.NumPointsInCurve = 15;
                _arc.UpdateBounds(grControl.Grapher);
                _arc.MakeCurvePoints();
                BaseShape pShp = _layer.LoadShape(_oid);
                BaseShape pNewShp = Globals.CreateShape(pShp.GetType(), (int)ShapeDrawMode.Normal);
                pNewShp.CopyFrom(pShp);
                // A copy of the shape serves as scratch space for the new point list.
                pNewShp.Points.Clear();

                // Vertices 0 through _segment[0] are kept; then come the arc points, then the
                // vertices after NumPoint.
                for (Int32 i = 0; i <= _segment[0]; i++)
                {
                    pNewShp.Points.Add(pShp.Points[i]);
                }

                for (Int32 i = 0; i < _arc.DrawPoints.Count; i++)
                {
                    pNewShp.Points.Add(_arc.DrawPoints[i]);
                }

                // Example: ends on segments 2 and 3, both off vertices, keep vertices 0 to 2, add
                // the arc, and resume at vertex 4, so corner vertex 3 is dropped; if vertex 4 was
                // picked, copying resumes at 5.
                Int32 NumPoint = _pickedPoints[1] >= 0 ? _pickedPoints[1] : _segment[1];

                for (Int32 i = NumPoint + 1; i < pShp.Points.Count; i++)
                {
                    pNewShp.Points.Add(pShp.Points[i]);
                }
                // The new points go back into the loaded shape, which is then stored under the
                // same id.
                pShp.Points.CopyFrom(pNewShp.Points);
                pShp.UpdateBounds(grControl.Grapher);

                _layer.UpdateShape(_oid, pShp);
                grControl.RepaintRect(OldBounds, false);
                Finished = true;
            }
        }

        /// <summary>
        /// Mouse move event handler
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MyMouseMove(object sender, MouseEventArgs2D e)
        {
            BaseMapControl grControl = this.Commander.FocusedMapControl;
            PointReal prPt;

            /// get the current real coordinate in the current mouse position
            prPt = this.Commander.CurrentPoint;
            /// set the current point
            SetCurrentPoint(grControl.Grapher, prPt);

            /// add the pick frame as rubber shape 
            grControl.GraphicMaster.Add2RubberList(_pickFrame);
            // While the curve is being defined, the arc's middle point follows the mouse as a
            // rubber shape.
            if (_definingCurve == true)
            {
                _arc.Points[1] = prPt;
                _arc.MakeCurvePoints();
                grControl.GraphicMaster.Add2RubberList(_arc as BaseShape);
            }
        }

        /// <summary>
        /// Key press event handler
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MyKeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter or Escape ends the action at any stage and leaves the shape unchanged.
            if (e.KeyChar == Convert.ToChar(Keys.Return) || e.KeyChar == Convert.ToChar(Keys.Escape))
            {
                Finished = true;
                e.Handled = true;
            }
        }

        /// <summary>
        /// MyPaint
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MyPaint(object sender, PaintEventArgs e)
        {
            /// if we are defining the curve, draw rubber
            if (_definingCurve == true)
            {
                // The rubbers are added again on each paint so they stay visible after the map
                // redraws.
                this.Commander.FocusedMapControl.GraphicMaster.Add2RubberList(_arc as BaseShape);
            }
            this.Commander.FocusedMapControl.GraphicMaster.Add2RubberList(_pickFrame);
        }
    }
}
