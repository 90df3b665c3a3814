/*
 * Implements the default pointer tool of a map control: clicking picks shapes, dragging over empty
 * space draws a selection frame, and dragging the selection or the handles of the rectangle drawn
 * around it (the sizer) moves, rotates or scales the selected shapes. The mouse, key and paint
 * handlers wired in Init share a small state machine held in _SelectionMode. MouseDown chooses
 * Picking, Window or Reshaping, MouseMove updates the frame corners or the reference points, and
 * MouseUp commits the outcome and always returns to Picking. During Reshaping, _TransformType and
 * the _ReferenceStart/_ReferenceEnd pair feed DrawSelectionRubberBanding, which either adds a
 * preview to every control's rubber list or writes the transformed shapes back to their layers.
 * Arrow keys reuse that same commit path for nudges, Escape clears the selection, and painting
 * re-adds the sizer to the control it belongs to.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Lorbefen.MediaGis.Core;
using System.Drawing.Drawing2D;

using Lorbefen.MediaGis.StringManager;


namespace Lorbefen.MediaGis.WinForms
{
    /// <summary>
    /// Hidden from the designer toolbox. The class is a component built with a parameterless
    /// constructor or with a container, and both paths run the same Init.
    /// </summary>
    [ToolboxItem(false)]
    public class DefaultAction : Action
    {
        /// <summary>
        /// Horizontal direction of a window drag. Right (second corner's X greater than the
        /// first's) later selects contained shapes, and Left (including equal X) selects crossing
        /// shapes.
        /// </summary>
        enum GoingDirection { None, Right, Left };
        
        /// <summary>
        /// Starts as None, so the first mouse move of a window drag always sets the frame styles.
        /// </summary>
        private GoingDirection _GoingDirection = 0;
        /// <summary>
        /// Search tolerance passed to GraphicMaster.FindShape when a click looks for a shape. Init
        /// sets it to 4.
        /// </summary>
        private byte _Aperture;
        /// <summary>
        /// Shapes found under the click when stacked selection is on. It is used to cycle through
        /// overlapping shapes on repeated clicks, and is null while stacked selection is off.
        /// </summary>
        private List<LayerOidPair> _StackedSelList;
        private SelectionMode _SelectionMode = 0;
        /// <summary>
        /// Closed five-point polygon drawn as the selection frame. SetCurrentPoint rewrites its
        /// points from _UsedPts.
        /// </summary>
        private BaseShape _Frame;
        /// <summary>
        /// Index in _UsedPts that SetCurrentPoint writes. Index 0 also fills index 1; index 1 moves
        /// only the second corner.
        /// </summary>
        private int _CurrentIndex = 0;
        /// <summary>
        /// The two opposite corners of the window frame, in map coordinates.
        /// </summary>
        private PointReal[] _UsedPts;
        /// <summary>
        /// True only between a single-click MouseDown and MouseUp. A double click leaves it false,
        /// so no drag follows.
        /// </summary>
        private bool _IsMouseDown;
        /// <summary>
        /// Mouse-down position in control pixels, used for the 2-pixel threshold before a click
        /// becomes a drag.
        /// </summary>
        private Point _MouseDownPos;
        /// <summary>
        /// Mouse-down position in map coordinates. It becomes _ReferenceStart when a click on a
        /// shape turns into a drag.
        /// </summary>
        private PointReal _RealMouseDownPos;
        private StringList _SelectedLayers = new StringList();
        /// <summary>
        /// For Move, this is the drag origin. For Rotate, it is the sizer centroid. For Scale, it
        /// is the fixed anchor opposite the grabbed handle.
        /// </summary>
        private PointReal _ReferenceStart;
        /// <summary>
        /// The current pointer position during Reshaping, written by SetCurrentPoint. For Scale it
        /// starts at the grabbed handle.
        /// </summary>
        private PointReal _ReferenceEnd;
        private ScaleAxis _ScaleAxis = 0;
        private bool _CanMove;
        /// <summary>
        /// Rectangle drawn around the selection, whose control points act as move, rotate and
        /// resize handles. It is null when nothing is selected or after Escape.
        /// </summary>
        private BaseShape _Sizer;
        /// <summary>
        /// Map control the sizer was last shown on. Hit tests and paint re-adds only apply to this
        /// control.
        /// </summary>
        private BaseMapControl _SizerMapControl;
        private TransformType _TransformType = 0;
        /// <summary>
        /// Anchor-to-handle span along X when a resize starts. It is the divisor for the X scale
        /// factor.
        /// </summary>
        private double _ReferenceLengthX;
        /// <summary>
        /// Anchor-to-handle span along Y when a resize starts. It is the divisor for the Y scale
        /// factor.
        /// </summary>
        private double _ReferenceLengthY;
        /// <summary>
        /// True while the sizer sits in its control's rubber list. ShowSizer does nothing while
        /// this is set.
        /// </summary>
        private bool _ShowingSizer;
        /// <summary>
        /// Selection bounds before a drag began. MouseUp repaints this area so the shapes' old
        /// position is cleared.
        /// </summary>
        private RectReal _OldBounds;
        /// <summary>
        /// Exists only while an auto-drag is running. It pans the view every 100 ms.
        /// </summary>
        private Timer _ScrollingTimer;
        /// <summary>
        /// True while the pointer is outside the control during a Reshaping drag.
        /// </summary>
        private bool _AutoDrag;
        /// <summary>
        /// Last pointer position seen outside the client rectangle. The timer pans by how far it
        /// lies past the edge.
        /// </summary>
        private Point _LastMousePoint;
        /// <summary>
        /// Holds the CanDoOsnap value saved whenever a drag starts. MouseUp writes it back.
        /// </summary>
        private bool _OldCanDoAccuSnap = false;
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Layers passed to SelectInFrame, which limits what a window drag may select.
        /// </summary>
        public StringList SelectedLayers
        {
            get { return _SelectedLayers; }
        }

        #region PublicInterface

        
                /// <summary>
                /// Builds the component without a container and wires it through Init.
                /// </summary>
                public DefaultAction()
                    : base()
                {
                    InitializeComponent();
                    Init();
                }

                /// <summary>
                /// Registers the component with the given container, so it is disposed with it,
                /// then wires it through Init.
                /// </summary>
                public DefaultAction(System.ComponentModel.IContainer container)
                    : base()
                {
                    container.Add(this);
                    InitializeComponent();
                    Init();
                }

                /// <summary>
                /// Sets the snapping flags and the frame style, and subscribes the six handlers
                /// that carry all of the tool's behaviour.
                /// </summary>
                public void Init()
                {
                    SnapAlways = true;
                    CanDoOsnap = false;
                    CanDoAccuDraw = false;
                    // Two slots: the first and second corner of a window frame.
                    _UsedPts = new PointReal[2];
                    _Aperture = 4;

                    MouseDown += new MouseEventHandler2D(DefaultAction_MouseDown);
                    MouseMove += new MouseEventHandler2D(DefaultAction_MouseMove);
                    MouseUp += new MouseEventHandler2D(DefaultAction_MouseUp);
                    KeyPress += new KeyPressEventHandler(DefaultAction_KeyPress);
                    KeyUp += new KeyEventHandler(DefaultAction_KeyUp);
                    Paint += new PaintEventHandler(DefaultAction_Paint);


                    // Five points so the last can repeat the first and close the rectangle. Their
                    // values are filled in by SetCurrentPoint.
                    _Frame = new PolygonShape(new PointReal[] { PointReal.Empty, PointReal.Empty, PointReal.Empty, PointReal.Empty, PointReal.Empty });
                    _Frame.PenStyle.Thickness = Globals.Preferences.RubberPenWeight;
                    _Frame.PenStyle.DashStyle = DashStyle.Dash;
                    _Frame.BrushStyle.Style = FillStyle.Solid;

                    Cursor = Cursors.Default;
                }
                
                /// <summary>
                /// Lets outside code clear the flag so that the next ShowSizer call adds the sizer
                /// to the rubber list again.
                /// </summary>
                public bool ShowingSizer
                {
                    get
                    {
                        return _ShowingSizer;
                    }

                    set
                    {
                        _ShowingSizer = value;
                    }
                }

                /// <summary>
                /// While Control is held during a rotation, this moves the point onto the nearest
                /// multiple of 22.5 degrees around _ReferenceStart and keeps its distance. For
                /// example, a point at 50 degrees gives 50/22.5 ≈ 2.22, which rounds to 2, so it is
                /// placed at 45 degrees with the same radius. Other transforms and an unmodified
                /// drag leave the point as it is.
                /// </summary>
                private void AdjustAngle(ref PointReal APoint)
                {
                    double Rads;
                    double AbsoluteAngle;
                    double Distance;

                    if (((System.Windows.Forms.Control.ModifierKeys & Keys.Control) != 0) && (_TransformType == TransformType.Rotate))
                    {
                        // PI divided by 8, which is 22.5 degrees in radians.
                        Rads = Math.PI / (180.0 / 22.5); //22.5 Degrees
                        AbsoluteAngle = Math.Round(Globals.Angle2D(_ReferenceStart, APoint) / Rads) * Rads;
                        Distance = Globals.Dist2D(_ReferenceStart, APoint);
                        APoint = new PointReal(_ReferenceStart.X + Distance * Math.Cos(AbsoluteAngle), _ReferenceStart.Y + Distance * Math.Sin(AbsoluteAngle));
                    }
                }

                /// <summary>
                /// Hit-tests the pointer against the control points of _Sizer (in their transformed
                /// positions) and returns the index of the nearest one within the tolerance. It
                /// returns -3 when no sizer exists, when the sizer belongs to another map control,
                /// or when no point is near. Callers map the index to a ControlPointPosition and
                /// ask the sizer for the point's type.
                /// </summary>
                private int DefaultAction_PointCode(BaseShape Ent, PointReal Pt, double _aperture, ref double distance, bool SelectPickingInside)
                {

                    if (_Sizer == null || _SizerMapControl != this.Commander.FocusedMapControl)
                        return -3;

                    int result = -3;
                    // Starts the best distance just above the tolerance, so that any control point
                    // accepted by IsNearPoint2D beats it.
                    double currDist = Math.Min(double.MaxValue,_aperture + 1);

                    Vector ctlPoints = _Sizer.GetControlPoints(this.Commander.FocusedMapControl.Grapher);
                    for (int i = 0; i < ctlPoints.Count; i++)
                        if (Globals.IsNearPoint2D(Pt, Globals.TransformPoint2D(ctlPoints[i], _Sizer.TransformMatrix), _aperture, ref distance) && distance < currDist)
                        {
                            result = i;
                            currDist = distance;
                        }
                    return result;
                }

                /// <summary>
                /// Shows the rubberband selection contour
                /// </summary>
                /// <param name="alsoShowSizer"> if true, the sizer is also shown after showing the rubberband selection. </param>
                public void ShowRubberSelection(bool alsoShowSizer)
                {
                    // When transforms are allowed, this adds a preview of the transformed
                    // selection to every map control, without changing any shape.
                    if (Commander.DefaultCanTransform)
                        DrawSelectionRubberBanding(false, true);
                    if (alsoShowSizer)
                        ShowSizer(true);
                }

                /// <summary>
                /// Hides the rubberband selection contour
                /// </summary>
                /// <param name="applyTransform"> Applies the transform of the rubber selection contour, so when called
                /// back into the ShapeDataSource a transformation happens.
                /// </param>
                private void HideRubberSelection(bool applyTransform)
                {
                    // The banding is drawn only when it applies the transform. With applyTransform
                    // false, this method just clears the rubber list.
                    if (Commander.DefaultCanTransform)
                    {
                        //hide the rubber selection banding
                        if (applyTransform)
                            DrawSelectionRubberBanding(applyTransform, true);
                    }

                    //remove transform
                    if (applyTransform && _Sizer != null)
                        _Sizer.TransformMatrix = Globals.IDENTITY_MATRIX2D;

                    // Clears the overlay on the focused control only. Callers that use several
                    // controls also call ClearRubberListAll.
                    this.Commander.FocusedMapControl.GraphicMaster.ClearRubberList();
                }

                /// <summary>
                /// Adds the sizer to the rubber list of one map control. With updateMapControl
                /// true, it binds the sizer to the focused control. With false, it reuses
                /// _SizerMapControl and does nothing if that control is no longer in
                /// Commander.MapControls. It returns early when transforms are off, no sizer
                /// exists, or the sizer is already shown.
                /// </summary>
                private void ShowSizer(bool updateMapControl)
                {
                    if ((!Commander.DefaultCanTransform) || (_Sizer == null) || _ShowingSizer)
                        return;

                    if (updateMapControl)
                    {
                        _SizerMapControl = this.Commander.FocusedMapControl;
                        if (_SizerMapControl == null)
                            return;
                    }
                    else if (_SizerMapControl == null || this.Commander.MapControls.Find(delegate(MapControlItem item) { return item.MapControl == _SizerMapControl; }) == null)
                            return;

                    // Vertex numbers are hidden while the sizer is added, and the previous setting
                    // is restored afterwards.
                    bool showingVertexNumber = _SizerMapControl.HideVertexNumber;
                    _SizerMapControl.HideVertexNumber = true;


                    //Não preenche o sizer
                    Color prevColor = Globals.Preferences.RubberFillColor;
                    // The global rubber fill preference is cleared only around the Add2RubberList
                    // call and then put back. Other rubber shapes keep their fill.
                    Globals.Preferences.RubberFillColor = Color.Empty;
                    _SizerMapControl.GraphicMaster.Add2RubberList(_Sizer, false, true, true);
                    Globals.Preferences.RubberFillColor = prevColor;

                    _SizerMapControl.HideVertexNumber = showingVertexNumber;
                    _ShowingSizer = true;
                }

                /// <summary>
                /// Tells the focused control's data source that a shape is changing. For the sizer,
                /// callers pass a null layer and oid 0.
                /// </summary>
                private void ShapeChanging(Layer layer, int oid, BaseShape shape)
                {
                    BaseMapControl baseMapControl = this.Commander.FocusedMapControl;
                    if (baseMapControl == null)
                        return;

                    baseMapControl.DataSource.OnShapeChanging(layer, oid, shape);
                }

                /// <summary>
                /// Builds the transform matrix for the current Move, Rotate or Scale from
                /// _ReferenceStart/_ReferenceEnd, sets it on the sizer and reports the change. With
                /// applyTransform false, it only adds a preview of the selection to every control.
                /// With true, it writes each shape back to its layer. It does nothing unless the
                /// mode is Reshaping and a focused control exists.
                /// </summary>
                private void DrawSelectionRubberBanding(bool applyTransform, bool CheckShiftState)
                {
                    int shapeId, newShapeId;
                    BaseShape ent;
                    double dx, dy;
                    double ds1, ds2, ds12Test;
                    double oldRotation, newRotation;
                    MatrixReal transf = Globals.IDENTITY_MATRIX2D;
                    bool allowTransform;
                    bool updateOldShapeBounds;
                    BaseMapControl baseMapControl = this.Commander.FocusedMapControl;
                    

                    if (_SelectionMode != SelectionMode.Reshaping || baseMapControl == null)
                        return;

                    bool ShiftPressed = ((System.Windows.Forms.Control.ModifierKeys & Keys.Shift) != 0);

                    // Move snaps the top-left corner of the moved box rather than the pointer. For
                    // example, with sizer bounds Xmin 10 and Ymax 20 and a drag of (3.4, −1.2),
                    // the corner is (13.4, 18.8). If snapping returns (13, 19), the box shifts by
                    // (−0.4, 0.2), and the final translation is (3, −1).
                    if (_TransformType == TransformType.Move)
                    {
                        // With no sizer, one is built from the selection bounds. An existing sizer
                        // has its transform cleared, so Bounds below gives the untransformed box.
                        if(_Sizer == null)
                            UpdateSizerPos();
                        else
                            _Sizer.TransformMatrix = null;

                        RectReal MovedSelBBox = _Sizer.Bounds;
                        dx = _ReferenceEnd.X - _ReferenceStart.X;
                        dy = _ReferenceEnd.Y - _ReferenceStart.Y;
                        MovedSelBBox = Globals.TransformBoundingBox2D(MovedSelBBox, Globals.Translate2D(dx, dy));
                        //snap
                        PointReal TopLeft = new PointReal(MovedSelBBox.Xmin, MovedSelBBox.Ymax);
                        PointReal SnappedTopLeft = Commander.GetSnappedPoint(TopLeft);
                        double SnapDx = SnappedTopLeft.X - TopLeft.X;
                        double SnapDy = SnappedTopLeft.Y - TopLeft.Y;
                        MovedSelBBox = Globals.TransformBoundingBox2D(MovedSelBBox, Globals.Translate2D(SnapDx, SnapDy));
                        // The final translation is measured from the untransformed sizer to the
                        // snapped box, so it includes both the drag and the snap offset.
                        dx = MovedSelBBox.Xmin - _Sizer.Bounds.Xmin;
                        dy = MovedSelBBox.Ymax - _Sizer.Bounds.Ymax;
                        transf = Globals.Translate2D(dx, dy);

                        _Sizer.TransformMatrix = transf;

                        ShapeChanging(null, 0, _Sizer);
                    }
                    else if (_TransformType == TransformType.Rotate)
                    {
                        // The old angle is taken along a horizontal ray from the centre towards
                        // the sizer's right edge. The turn therefore equals the pointer's
                        // direction measured from that ray.
                        oldRotation = Globals.Angle2D(_ReferenceStart, new PointReal(_Sizer.Bounds.Emax.X, _ReferenceStart.Y));
                        newRotation = Globals.Angle2D(_ReferenceStart, _ReferenceEnd);
                        transf = Globals.Rotate2D(newRotation - oldRotation, _ReferenceStart);

                        if (_Sizer != null)
                        {
                            _Sizer.TransformMatrix = transf;

                            ShapeChanging(null, 0, _Sizer);
                        }
                    }
                    else if (_TransformType == TransformType.Scale)
                    {
                        // The factor is the pointer's distance from the anchor divided by the
                        // starting span. For example, a span of 10 with the pointer 15 from the
                        // anchor gives 1.5. A zero span gives 0. Because Math.Abs is used,
                        // dragging past the anchor gives the same factor as dragging the same
                        // distance on the other side.
                        ds1 = _ReferenceLengthX > 0 ? Math.Abs(_ReferenceEnd.X - _ReferenceStart.X) / _ReferenceLengthX : 0;
                        ds2 = _ReferenceLengthY > 0 ? Math.Abs(_ReferenceEnd.Y - _ReferenceStart.Y) / _ReferenceLengthY : 0;

                        // With Shift held on a corner handle and no snap active, both factors take
                        // the larger one, which keeps the proportions.
                        if (_ScaleAxis == ScaleAxis.Both && !Commander.IsSnapped())
                        {
                            if (ShiftPressed)
                            {
                                ds12Test = ds1 > ds2 ? ds1 : ds2;
                                ds1 = ds12Test;
                                ds2 = ds12Test;
                            }
                        }
                        else if (_ScaleAxis == ScaleAxis.X)
                            ds2 = 1;
                        else if (_ScaleAxis == ScaleAxis.Y)
                            ds1 = 1;

                        // Scales about the anchor, so the side opposite the grabbed handle stays
                        // in place.
                        transf = Globals.Scale2D(ds1, ds2, _ReferenceStart);
                        if (_Sizer != null)
                        {
                            _Sizer.TransformMatrix = transf;

                            ShapeChanging(null, 0, _Sizer);
                        }
                    }

                    // Preview path: the selection is drawn with the matrix on every control, and
                    // no layer is touched.
                    if (!applyTransform)
                    {
                        Commander.Add2RubberListAll(new DisplaySelection(transf, baseMapControl.Selection, ShapeDrawMode.Cover));
                        return;
                    }

                    bool selChanged = false;
                    // Commit path: shapes on layers that are not editable are skipped. Every other
                    // selected shape is loaded, transformed and offered to the data source, which
                    // may veto it.
                    foreach (SelectionLayer sel in baseMapControl.Selection)
                    {
                        foreach (int oid in sel.SelectedOids)
                        {
                            if (sel.Layer.Editable)
                            {
                                shapeId = oid;

                                ent = sel.LoadShape(shapeId);
                                if (ent != null)
                                {
                                    // Any other transform type leaves the shape untransformed,
                                    // because transf is still the identity matrix.
                                    if (_TransformType == TransformType.Move || _TransformType == TransformType.Rotate || _TransformType == TransformType.Scale)
                                        ent.TransformMatrix = transf; //set selection shape transform matrix

                                    allowTransform = true;
                                    // The data source can clear allowTransform to skip this shape.
                                    // OnAfterTransform then is not raised for it.
                                    baseMapControl.DataSource.OnBeforeTransform(sel.Layer, shapeId, ent, _TransformType, ref allowTransform);

                                    if (allowTransform)
                                    {
                                        // The undo call runs once per commit, before the first
                                        // shape that is allowed to change.
                                        if (!selChanged)
                                        {
                                            baseMapControl.Undo.UnTransformFromSelection();
                                            selChanged = true;
                                        }

                                        // The text height in points is saved before the transform
                                        // and restored after it, so scaling a text shape does not
                                        // change its font height.
                                        float prevFontSize = 0;
                                        if (ent is TextShape)
                                            prevFontSize = ((TextShape)ent).FontHeightInPoints; //Não muda a fonte

                                        ent.ApplyTransform(baseMapControl.Grapher); //makes the transformation persistent in the shape's point list

                                        if (ent is TextShape)
                                            ((TextShape)ent).FontHeightInPoints = prevFontSize;

                                        // With Control held alone the transformed shape is added
                                        // as a new shape on the original's layer, and its database
                                        // columns are copied when an id above zero comes back. The
                                        // original shape is then left unchanged.
                                        bool createCopy = CheckShiftState ? System.Windows.Forms.Control.ModifierKeys == Keys.Control : false;
                                        if (createCopy)
                                        {
                                            newShapeId = sel.Layer.AddShape(ent);
                                            if (newShapeId > 0)
                                            {
                                                sel.Layer.CopyDBColumnsValues(shapeId, newShapeId);
                                            }
                                            baseMapControl.RepaintRect(ent.Bounds);
                                        }

                                        updateOldShapeBounds = createCopy ? false : true;
                                        if (updateOldShapeBounds)
                                        {
                                            // Bounds are recomputed from the new points before the
                                            // shape is written back in place of the original.
                                            ent.UpdateBounds(baseMapControl.Grapher);
                                            sel.UpdateShape(shapeId, ent);
                                        }

                                        baseMapControl.DataSource.OnAfterTransform(sel.Layer, shapeId);
                                    }
                                }
                            }
                        }
                    }
                }

                /// <summary>
                /// Escape abandons any drag without applying it, drops the sizer, returns to
                /// Picking, and clears the selection. Only the area the selection covered is
                /// repainted.
                /// </summary>
                private void DefaultAction_KeyPress(object sender, KeyPressEventArgs e)
                {
                    if (e.KeyChar == Convert.ToChar(Keys.Escape))
                    {
                        BaseMapControl baseMapControl = this.Commander.FocusedMapControl;

                        // Passing false clears the preview overlay without writing any shape.
                        if (_SelectionMode == SelectionMode.Reshaping)
                            HideRubberSelection(false);

                        if (_Sizer != null)
                        {
                            _Sizer = null;
                            this.Commander.RefreshAll();
                        }
                        _SelectionMode = SelectionMode.Picking;
                        if (baseMapControl.Selection.Count > 0)
                        {
                            // Bounds are read before Clear, because an empty selection has no area
                            // left to repaint.
                            RectReal rct = baseMapControl.Selection.GetBounds(DetailLevel.AllBounds, false);
                            baseMapControl.Selection.Clear();
                            if(!rct.IsInvalid())
                                baseMapControl.RepaintRect(rct, false);
                        }
                        baseMapControl.Cursor = Cursors.Default;
                        this.Commander.StatusMessage = string.Empty;
                    }
                }

                /// <summary>
                /// Arrow keys nudge the selection by 1 screen pixel, or 10 with Control held,
                /// converted to map units. The nudge goes through the same Move commit as a mouse
                /// drag. It needs a focused control, a non-empty selection and transforms enabled.
                /// </summary>
                private void DefaultAction_KeyUp(object sender, KeyEventArgs e)
                {
                    double dx, dy;
                    int step;
                    PointReal oldReferenceStart, oldReferenceEnd;
                    SelectionMode oldSelectionMode;
                    TransformType oldTransformType;
                    RectReal initBounds, moveBounds, fullBounds = RectReal.Invalid;

                    BaseMapControl baseMapControl = this.Commander.FocusedMapControl;
                    if (baseMapControl == null || baseMapControl.Selection.Count == 0 || !Commander.DefaultCanTransform)
                        return;

                    if ((e.KeyCode == Keys.Up) || (e.KeyCode == Keys.Down) || (e.KeyCode == Keys.Right) || (e.KeyCode == Keys.Left))
                    {
                        step = e.Control? 10 : 1;
                        dx = baseMapControl.Grapher.DistToRealX(step);
                        dy = baseMapControl.Grapher.DistToRealY(step);
                            
                        // Compared with KeyCode, so a modifier held with the arrow does not
                        // change which branch matches.
                        if (e.KeyCode == Keys.Down){
                            dx = 0;
                            // Map Y grows upwards here: Up keeps the positive dy and Down negates
                            // it.
                            dy = -dy;
                        }
                        else if (e.KeyCode == Keys.Up){
                            dx = 0;
                        }
                        else if (e.KeyCode == Keys.Right){
                            dy = 0;
                        }
                        else if (e.KeyCode == Keys.Left){
                            dy = 0;
                            dx = -dx;
                        }

                        // The current drag state is saved and the state is set to a Move whose
                        // reference pair describes the nudge. Everything is restored after the
                        // commit, so a nudge never disturbs a drag in progress.
                        oldSelectionMode = _SelectionMode;
                        _SelectionMode = SelectionMode.Reshaping;
                        oldTransformType = _TransformType;
                        _TransformType = TransformType.Move;
                        oldReferenceStart = _ReferenceStart;
                        _ReferenceStart = PointReal.Empty;
                        oldReferenceEnd = _ReferenceEnd;
                        _ReferenceEnd = new PointReal(dx, dy);


                        initBounds = baseMapControl.Selection.GetBounds(DetailLevel.AllBounds, false);
                        // Commits at once. CheckShiftState false means a Control-modified arrow
                        // never creates copies; Control only enlarges the step. The snapped
                        // top-left step in Move can still adjust the offset.
                        DrawSelectionRubberBanding(true, false);
                        moveBounds = baseMapControl.Selection.GetBounds(DetailLevel.AllBounds, false);

                        // The repaint box starts invalid and is grown to cover both the old and
                        // the new selection bounds, so one repaint clears the old position and
                        // draws the new one.
                        fullBounds = RectReal.Invalid;
                        Globals.MaxBound(ref fullBounds.Emax, initBounds.Emax);
                        Globals.MinBound(ref fullBounds.Emin, initBounds.Emin);
                        Globals.MaxBound(ref fullBounds.Emax, moveBounds.Emax);
                        Globals.MinBound(ref fullBounds.Emin, moveBounds.Emin);

                        _SelectionMode = oldSelectionMode;
                        _TransformType = oldTransformType;
                        _ReferenceStart = oldReferenceStart;
                        _ReferenceEnd = oldReferenceEnd;
                        _Sizer = null; //the transformed sizer will be updated into UpdateSizerPos method below
                        UpdateSizerPos();

                        this.Commander.RepaintRectAll(fullBounds, false);
                    }
                }

                /// <summary>
                /// Left-button handler and entry point of every pointer interaction. In Picking
                /// mode it first checks whether a sizer handle was grabbed, which starts a
                /// Reshaping drag. Otherwise it looks for a shape under the point: a hit selects it
                /// or starts a move, and a miss starts a Window frame.
                /// </summary>
                private void DefaultAction_MouseDown(object sender, MouseEventArgs2D e)
                {
                    PointReal current;
                    int distance;
                    int shape_id1;
                    int lc;
                    Layer layer, oldLayer;
                    RectReal former = RectReal.Invalid;
                    RectReal former2;
                    RectReal rect;

                    if (e.Button != MouseButtons.Left)
                        return;

                    int shape_id;
                    // Records whether the sizer was visible before this click. Handles can only be
                    // grabbed if it was.
                    bool hideSizer = _ShowingSizer;

                    _IsMouseDown = e.Clicks == 1;
                    _MouseDownPos = new Point(e.X, e.Y);

                    //Handling Clicking in an object... 
                    int stackedCount = 0;
                    shape_id = 0;
                    oldLayer = null;
                    shape_id1 = 0;
                    BaseMapControl baseMapControl = this.Commander.FocusedMapControl;

                    if (_SelectionMode == SelectionMode.Window)
                        this.Commander.InvalidateAll();

                    current = this.Commander.CurrentPoint;
                    _RealMouseDownPos = current;
                    if (_SelectionMode == SelectionMode.Picking)
                    {
                        LayerOidPair oldLayerOidPair;
                        int j;
                        bool necessaryToFindState;
                        if (this.Commander.DefaultCanTransform)
                        {
                            if (hideSizer)
                            {
                                // The tolerance is half the aperture width in pixels converted to
                                // map units, using the larger axis, times √2 so a corner handle
                                // reached diagonally still counts. For example, 4 px equal to 0.5
                                // units in X and 0.4 in Y gives 0.5 × 1.414 ≈ 0.707.
                                distance = Globals.Preferences.ApertureWidth / 2;
                                PointReal ptTolerance = new PointReal(baseMapControl.Grapher.DistToRealX(distance), baseMapControl.Grapher.DistToRealY(distance));
                                double tolerance = ptTolerance.X > ptTolerance.Y ? ptTolerance.X : ptTolerance.Y;
                                tolerance = Math.Sqrt(2) * tolerance;
                                double distanceTest = 0;
                                int sizerPoint = DefaultAction_PointCode(_Sizer, current, tolerance, ref distanceTest, true);

                                if (sizerPoint >= 0 && distanceTest <= tolerance)
                                {
                                    // Resize handles set _ReferenceStart to the fixed anchor on
                                    // the side opposite the handle and _ReferenceEnd to the handle
                                    // itself. For example, for the MiddleRight handle of a box
                                    // spanning X 0..10 and Y 0..4, the start is (0, 2) and the end
                                    // is (10, 2). This gives lengthX 10, lengthY 0 and axis X.
                                    rect = Globals.ReorderRect2D(_Sizer.Bounds);

                                    switch (_Sizer.GetControlPointType(sizerPoint))
                                    {
                                        case ControlPointType.Resize:
                                            switch ((ControlPointPosition)sizerPoint)
                                            {
                                                case ControlPointPosition.TopLeft:
                                                    _ReferenceStart = rect.Emax;
                                                    _ReferenceEnd = rect.Emin;
                                                    _ScaleAxis = ScaleAxis.Both;
                                                    break;

                                                case ControlPointPosition.TopCenter:
                                                    _ReferenceStart = new PointReal((rect.Emin.X + rect.Emax.X) / 2, rect.Emax.Y);
                                                    _ReferenceEnd = new PointReal((rect.Emin.X + rect.Emax.X) / 2, rect.Emin.Y);
                                                    _ScaleAxis = ScaleAxis.Y;
                                                    break;

                                                case ControlPointPosition.TopRight:
                                                    _ReferenceStart = new PointReal(rect.Emin.X, rect.Emax.Y);
                                                    _ReferenceEnd = new PointReal(rect.Emax.X, rect.Emin.Y);
                                                    _ScaleAxis = ScaleAxis.Both;
                                                    break;

                                                case ControlPointPosition.MiddleRight:
                                                    _ReferenceStart = new PointReal(rect.Emin.X, (rect.Emin.Y + rect.Emax.Y) / 2);
                                                    _ReferenceEnd = new PointReal(rect.Emax.X, (rect.Emin.Y + rect.Emax.Y) / 2);
                                                    _ScaleAxis = ScaleAxis.X;
                                                    break;

                                                case ControlPointPosition.BottomRight:
                                                    _ReferenceStart = rect.Emin;
                                                    _ReferenceEnd = rect.Emax;
                                                    _ScaleAxis = ScaleAxis.Both;
                                                    break;

                                                case ControlPointPosition.BottomCenter:
                                                    _ReferenceStart = new PointReal((rect.Emin.X + rect.Emax.X) / 2, rect.Emin.Y);
                                                    _ReferenceEnd = new PointReal((rect.Emin.X + rect.Emax.X) / 2, rect.Emax.Y);
                                                    _ScaleAxis = ScaleAxis.Y;
                                                    break;

                                                case ControlPointPosition.BottomLeft:
                                                    _ReferenceStart = new PointReal(rect.Emax.X, rect.Emin.Y);
                                                    _ReferenceEnd = new PointReal(rect.Emin.X, rect.Emax.Y);
                                                    _ScaleAxis = ScaleAxis.Both;
                                                    break;

                                                case ControlPointPosition.MiddleLeft:
                                                    _ReferenceStart = new PointReal(rect.Emax.X, (rect.Emin.Y + rect.Emax.Y) / 2);
                                                    _ReferenceEnd = new PointReal(rect.Emin.X, (rect.Emin.Y + rect.Emax.Y) / 2);
                                                    _ScaleAxis = ScaleAxis.X;
                                                    break;
                                            }

                                            // These spans are the divisors used for the scale
                                            // factors in DrawSelectionRubberBanding.
                                            _ReferenceLengthX = Math.Abs(_ReferenceStart.X - _ReferenceEnd.X);
                                            _ReferenceLengthY = Math.Abs(_ReferenceStart.Y - _ReferenceEnd.Y);
                                            _OldBounds = baseMapControl.Selection.GetBounds(DetailLevel.AllBounds, false);
                                            _SelectionMode = SelectionMode.Reshaping;
                                            _TransformType = TransformType.Scale;
                                            _CurrentIndex = 1;
                                            // Object snap is turned on for the drag, and its
                                            // previous value is saved for MouseUp to restore.
                                            _OldCanDoAccuSnap = CanDoOsnap;
                                            CanDoOsnap = true;

                                            break;

                                        case ControlPointType.Move:
                                            // Move and Rotate both use the sizer centroid as the
                                            // reference start. For Rotate it is the pivot.
                                            _Sizer.Centroid(out _ReferenceStart.X, out _ReferenceStart.Y);
                                            Globals.ReorderRect2D(_Sizer.Bounds);
                                            _ReferenceEnd = _ReferenceStart;
                                            _OldBounds = baseMapControl.Selection.GetBounds(DetailLevel.AllBounds, false);
                                            _SelectionMode = SelectionMode.Reshaping;
                                            _TransformType = TransformType.Move;
                                            _OldCanDoAccuSnap = CanDoOsnap;
                                            CanDoOsnap = true;
                                            break;

                                        case ControlPointType.Rotate:
                                            _Sizer.Centroid(out _ReferenceStart.X, out _ReferenceStart.Y);
                                            _ReferenceEnd = _ReferenceStart;
                                            _OldBounds = baseMapControl.Selection.GetBounds(DetailLevel.AllBounds, false);
                                            _SelectionMode = SelectionMode.Reshaping;
                                            _TransformType = TransformType.Rotate;
                                            _OldCanDoAccuSnap = CanDoOsnap;
                                            CanDoOsnap = true;
                                            break;

                                        case ControlPointType.None:
                                            break;
                                    }
                                    // The preview and the sizer are shown at once, and the click
                                    // handling ends here, so no shape search follows.
                                    ShowRubberSelection(true);
                                    return;
                                }
                            }
                        }

                        // With stacked selection on, the list is handed to FindShape to collect
                        // the shapes under the point. When exactly one shape is already selected,
                        // it is remembered so a new click can move on to the next shape in the
                        // stack.
                        if (baseMapControl.StackedSelect)
                        {
                            if (_StackedSelList == null)
                                _StackedSelList = new List<LayerOidPair>();
                            else
                                _StackedSelList.Clear();

                            stackedCount = baseMapControl.Selection.SelectedCount; //the number of shapes that were selected previously by the pointer (in this case it'd be one...)
                            if (stackedCount == 1)
                            {
                                oldLayer = baseMapControl.Selection[0].Layer; //layer of the previously selected shape
                                shape_id1 = baseMapControl.Selection[0].SelectedOids[0]; //oid of the previously selected shape
                            }
                        }
                        else if (_StackedSelList != null)
                            _StackedSelList = null;
                            

                        //... and search if you really clicked in another shape!
                        bool found = baseMapControl.GraphicMaster.FindShape(current.X, current.Y, _Aperture, string.Empty, out layer, out shape_id, out lc, _StackedSelList, false);

                        // Bounds of the selection before this click. An empty value means there
                        // was nothing to repaint.
                        RectReal former1 = RectReal.Empty;
                        if (baseMapControl.Selection.Count > 0)
                            former1 = baseMapControl.Selection.GetBounds(DetailLevel.AllBounds, false);

                        if (found)
                        {
                            _CanMove = false;
                            necessaryToFindState = false;

                            // On a single click, when the previously selected shape is in the
                            // stack, the next entry is selected instead, wrapping from the last
                            // entry to the first. This cycles through overlapping shapes.
                            if (e.Clicks == 1 && _StackedSelList != null && stackedCount == 1 && _StackedSelList.Count > 1)
                            {
                                for (j = 0; j < _StackedSelList.Count; j++)
                                {
                                    oldLayerOidPair = _StackedSelList[j];
                                    if (oldLayer == oldLayerOidPair.Layer && shape_id1 == oldLayerOidPair.Oid)
                                    {
                                        int nextIndex = (j < _StackedSelList.Count - 1) ? j + 1 : 0;

                                        oldLayerOidPair = _StackedSelList[nextIndex];
                                        layer = oldLayerOidPair.Layer;
                                        shape_id = oldLayerOidPair.Oid;
                                        necessaryToFindState = true;
                                        break;
                                    }
                                }
                            }

                            // Shift toggles the found shape in or out of the selection. The bounds
                            // are taken while the toggled shape is still part of the selection, so
                            // its area is included in the repaint.
                            if ((System.Windows.Forms.Control.ModifierKeys & Keys.Shift) != 0)
                            {
                                if (baseMapControl.Selection.IsSelected(layer, shape_id))
                                {
                                    former = baseMapControl.Selection.GetBounds(DetailLevel.AllBounds, false);
                                    baseMapControl.Selection.Delete(layer, shape_id);
                                }
                                else
                                {
                                    baseMapControl.Selection.Add(layer, shape_id);
                                    former = baseMapControl.Selection.GetBounds(DetailLevel.AllBounds, false);
                                }
                            }
                            else
                                if (e.Clicks == 1 && this.Commander.DefaultCanTransform && !necessaryToFindState && baseMapControl.Selection.IsSelected(layer, shape_id))
                                {
                                    _OldBounds = baseMapControl.Selection.GetBounds(DetailLevel.AllBounds, false);
                                    _SelectionMode = SelectionMode.Reshaping;
                                    _TransformType = TransformType.Move;
                                    _ReferenceStart = current;
                                    _ReferenceEnd = current;
                                    ShowRubberSelection(true);
                                }
                                else
                                {
                                    // When several shapes are stacked and no cycling happened, the
                                    // list is sorted. The entry just before the found shape is
                                    // chosen (wrapping to the last entry), or the last entry if
                                    // the found shape is not in the list.
                                    if (!necessaryToFindState && e.Clicks == 1 && _StackedSelList != null && _StackedSelList.Count > 1)
                                    {
                                        _StackedSelList.Sort();

                                        //Looking for selected shape in stack list.
                                        bool found1 = false;
                                        int oldIndex = 0;
                                        for (var i = _StackedSelList.Count - 1; i >= 0; i--)
                                        {
                                            if (layer == _StackedSelList[i].Layer && shape_id == _StackedSelList[i].Oid)
                                            {
                                                oldIndex = i > 0 ? i - 1 : _StackedSelList.Count - 1;
                                                layer = _StackedSelList[oldIndex].Layer;
                                                shape_id = _StackedSelList[oldIndex].Oid;
                                                found1 = true;
                                                break;
                                            }
                                        }

                                        //Sets selected shape as first.
                                        if (!found1)
                                        {
                                            oldIndex = _StackedSelList.Count - 1;
                                            layer = _StackedSelList[oldIndex].Layer;
                                            shape_id = _StackedSelList[oldIndex].Oid;
                                        }
                                    }

                                    // The selection is replaced by the single chosen shape inside
                                    // BeginUpdate/EndUpdate, so the clear and the add count as one
                                    // change.
                                    baseMapControl.GraphicMaster.Selection.BeginUpdate();
                                    baseMapControl.GraphicMaster.Selection.Clear();
                                    baseMapControl.GraphicMaster.Selection.Add(layer, shape_id);
                                    baseMapControl.GraphicMaster.Selection.EndUpdate();

                                    // Fires a MapControl's OnShapeDblClick event
                                    if (e.Clicks > 1)
                                        baseMapControl.OnShapeDblClick(layer, shape_id);

                                    former = baseMapControl.Selection.GetBounds(DetailLevel.AllBounds, false);

                                    // A single click arms a possible drag. MouseMove turns it into
                                    // a Move once the pointer travels more than 2 pixels.
                                    if (e.Clicks == 1)
                                    {
                                        _CanMove = true;
                                        _ReferenceStart = current;
                                    }
                                }

                            if (_SelectionMode == SelectionMode.Picking)
                            {
                                //Shows in Status Line what is selected
                                if (baseMapControl.Selection.Count == 1 && baseMapControl.Selection.SelectedCount == 1)
                                    Commander.StatusMessage = string.Format(Strings.DefaultAction_SelInfo, baseMapControl.Selection[0].Layer.Name, baseMapControl.Selection[0].SelectedOids[0]);
                                else
                                    Commander.StatusMessage = string.Format(Strings.DefaultAction_NumSelShapes, baseMapControl.Selection.SelectedCount);

                                // When the old and new bounds overlap, one box built from both by
                                // BoxOutBox2D is repainted. Otherwise each area is repainted
                                // separately.
                                if (!former1.IsEmpty())
                                {
                                    former2 = former1.IntersectRect(former);
                                    if (!former2.IsEmpty())
                                        baseMapControl.RepaintRect(Globals.BoxOutBox2D(former1, former), false);
                                    else
                                    {
                                        baseMapControl.RepaintRect(former1, false);
                                        baseMapControl.RepaintRect(former, false);
                                    }
                                }
                                else
                                    baseMapControl.RepaintRect(former, false);
                            }
                        }
                        else
                        {
                            // Repaint the area where the selection was
                            if (!former1.IsEmpty())
                                baseMapControl.RepaintRect(former1, false);

                            // A miss starts a window frame. Writing index 0 fills both corners
                            // with the click point, and switching to index 1 makes later moves
                            // drag only the opposite corner. The selection itself is cleared on
                            // MouseUp.
                            _SelectionMode = SelectionMode.Window;
                            _CurrentIndex = 0;
                            SetCurrentPoint(baseMapControl.Grapher, current, Commander.UseOrto);
                            _CurrentIndex = 1;
                            return;
                        }
                    }
                    return;
                }

                /// <summary>
                /// Creates a timer that pans the view every 100 ms while the pointer stays outside
                /// the control during a Reshaping drag. MouseMove only calls this while _AutoDrag
                /// is false.
                /// </summary>
                private void StartAutoDrag()
                {
                    _AutoDrag = true;
                    _ScrollingTimer = new Timer();
                    _ScrollingTimer.Interval = 100;
                    _ScrollingTimer.Tick += new EventHandler(TickEventHandler);
                    _ScrollingTimer.Start();
                }

                /// <summary>
                /// Stops and disposes the timer. Calling it when no timer exists only clears the
                /// flag.
                /// </summary>
                private void StopAutoDrag()
                {
                    _AutoDrag = false;
                    if (_ScrollingTimer != null)
                    {
                        _ScrollingTimer.Stop();
                        _ScrollingTimer.Dispose();
                        _ScrollingTimer = null;
                    }
                }

                /// <summary>
                /// Pans by how far the last pointer position lies beyond the control's edges,
                /// converted to map units. For example, a pointer 30 px beyond the right edge gives
                /// rx 30 and dx = DistToRealX(30). A pointer past the left edge gives a negative
                /// rx. When the pointer is within the horizontal range, dx stays 0, and likewise
                /// for Y.
                /// </summary>
                private void TickEventHandler(object sender, EventArgs e)
                {
                    BaseMapControl baseMapControl = this.Commander.FocusedMapControl;
                    if (baseMapControl == null)
                        return;

                    double dx = 0;
                    double dy = 0;

                    if (_LastMousePoint.X < baseMapControl.ClientRectangle.Left || _LastMousePoint.X > baseMapControl.ClientRectangle.Right)
                    {
                        bool right = _LastMousePoint.X > baseMapControl.ClientRectangle.Right;
                        int rx = right ? _LastMousePoint.X - baseMapControl.ClientRectangle.Right : _LastMousePoint.X - baseMapControl.ClientRectangle.Left;
                        dx = baseMapControl.Grapher.DistToRealX(rx);
                    }
                    if (_LastMousePoint.Y < baseMapControl.ClientRectangle.Top || _LastMousePoint.Y > baseMapControl.ClientRectangle.Bottom)
                    {
                        bool down = _LastMousePoint.Y > baseMapControl.ClientRectangle.Bottom;
                        int ry = !down ? baseMapControl.ClientRectangle.Top - _LastMousePoint.Y : baseMapControl.ClientRectangle.Bottom - _LastMousePoint.Y;
                        dy = baseMapControl.Grapher.DistToRealY(ry);
                    }
                    baseMapControl.GraphicMaster.Panning(dx, dy);
                    baseMapControl.Invalidate();

                    System.Threading.Thread.Sleep(10);
                }

                /// <summary>
                /// Drives each drag according to the mode. An armed click becomes a Move after 2
                /// pixels, a Window drag redraws the frame, and a Reshaping drag updates
                /// _ReferenceEnd and the preview. With the button up and the sizer shown, the
                /// cursor follows the handle under the pointer.
                /// </summary>
                private void DefaultAction_MouseMove(object sender, MouseEventArgs2D e)
                {
                    PointReal snapD, current;
                    int dst;
                    double dist = 0;
                    int sizer_point;
                    Cursor newCursor;

                    BaseMapControl baseMapControl = this.Commander.FocusedMapControl;
                    if (Commander.DefaultCanTransform && _IsMouseDown && _SelectionMode == SelectionMode.Picking && _CanMove)
                    {
                        // The movement threshold is more than 2 pixels on either axis, in screen
                        // coordinates. This keeps a slightly shaky click from moving shapes.
                        if (Math.Abs(_MouseDownPos.X - e.X) > 2 || Math.Abs(_MouseDownPos.Y - e.Y) > 2)
                        {
                            // The sizer is dropped because DrawSelectionRubberBanding rebuilds it
                            // from the selection for a Move when it is null.
                            if (_Sizer != null)
                                _Sizer = null;

                            _OldBounds = baseMapControl.Selection.GetBounds(DetailLevel.AllBounds, false);
                            _SelectionMode = SelectionMode.Reshaping;
                            _TransformType = TransformType.Move;

                            _ReferenceStart = _RealMouseDownPos;
                            current = this.Commander.CurrentPoint;
                            SetCurrentPoint(baseMapControl.Grapher, current, Commander.UseOrto);
                            ShowRubberSelection(false);
                            _CanMove = false; //avoid to infinitly create copies of shape by moving while keeping the mouse down...

                            _OldCanDoAccuSnap = CanDoOsnap;
                            CanDoOsnap = true;
                            return;
                        }
                    }

                    if (_IsMouseDown && _SelectionMode == SelectionMode.Window)
                    {
                        // The frame corner follows the snapped point only while object snap is on.
                        current = CanDoOsnap ? Commander.GetSnappedPoint() : Commander.CurrentPoint;
                        SetCurrentPoint(baseMapControl.Grapher, current, Commander.UseOrto);

                        // Styles change only when the direction flips. Dragging right draws a
                        // solid frame in RubberColor, dragging left a dashed frame in
                        // RubberCrossFrameColor. Both use a fill of the same colour with alpha 32
                        // of 255.
                        if (_UsedPts[1].X > _UsedPts[0].X)
                        {
                            if (_GoingDirection != GoingDirection.Right)
                            {
                                _GoingDirection = GoingDirection.Right;
                                Color rubberColor = Globals.Preferences.RubberColor;
                                _Frame.PenStyle.Color = rubberColor;
                                _Frame.PenStyle.Style = LineStyle.Solid;
                                _Frame.BrushStyle.Color = Color.FromArgb(32, rubberColor.R, rubberColor.G, rubberColor.B);
                            }
                        }
                        else if (_GoingDirection != GoingDirection.Left)
                        {
                            _GoingDirection = GoingDirection.Left;
                            Color rubberColor = Globals.Preferences.RubberCrossFrameColor;
                            _Frame.PenStyle.Color = rubberColor;
                            _Frame.PenStyle.Style = LineStyle.UseDashStyle;
                            _Frame.BrushStyle.Color = Color.FromArgb(32, rubberColor.R, rubberColor.G, rubberColor.B);
                        }

                        // The frame is added to every control's rubber list before refreshing, so
                        // all views show the same rectangle.
                        Commander.Add2RubberListAll(_Frame);
                        Commander.RefreshAll();
                        return;
                    }
                    else if (_IsMouseDown && _SelectionMode == SelectionMode.Reshaping)
                    {
                        // Leaving the client area starts auto-panning; coming back inside stops
                        // it.
                        if (!baseMapControl.ClientRectangle.Contains(e.X, e.Y))
                        {
                            _LastMousePoint = new Point(e.X, e.Y);
                            if (!_AutoDrag)
                                StartAutoDrag();
                        }
                        else if (_AutoDrag)
                            StopAutoDrag();

                        // Move uses the raw pointer because it snaps the selection's top-left
                        // corner itself. Rotate and Scale use the snapped pointer.
                        if (_TransformType == TransformType.Move)
                            current = Commander.CurrentPoint;
                        else
                            current = Commander.GetSnappedPoint();

                        AdjustAngle(ref current);
                        SetCurrentPoint(baseMapControl.Grapher, current, Commander.UseOrto);
                        ShowRubberSelection(true);
                        return;
                    }
                    else if (Commander.DefaultCanTransform && !_IsMouseDown && _Sizer != null && _ShowingSizer) //mouse moving
                    {
                        // The same tolerance as in MouseDown, so the cursor hint matches what a
                        // click would grab.
                        dst = Globals.Preferences.ApertureWidth / 2;
                        snapD = new PointReal(baseMapControl.Grapher.DistToRealX(dst), baseMapControl.Grapher.DistToRealY(dst));

                        double tolerance = snapD.X > snapD.Y ? snapD.X : snapD.Y;
                        tolerance = Math.Sqrt(2) * tolerance; //the point might be the corner point, thus we must take the diagonal distance in consideration...
                        dist = 0;
                        sizer_point = DefaultAction_PointCode(_Sizer, this.Commander.CurrentPoint, tolerance, ref dist, true);

                        if (sizer_point >= 0 && dist <= tolerance)
                        {
                            newCursor = Cursors.Default;
                            switch (_Sizer.GetControlPointType(sizer_point))
                            {
                                case ControlPointType.Resize:
                                    switch ((ControlPointPosition)sizer_point)
                                    {
                                        case ControlPointPosition.TopLeft:
                                        case ControlPointPosition.BottomRight:
                                            newCursor = Cursors.SizeNESW;
                                            break;

                                        case ControlPointPosition.TopCenter:
                                        case ControlPointPosition.BottomCenter:
                                            newCursor = Cursors.SizeNS;
                                            break;

                                        case ControlPointPosition.TopRight:
                                        case ControlPointPosition.BottomLeft:
                                            newCursor = Cursors.SizeNWSE;
                                            break;

                                        case ControlPointPosition.MiddleLeft:
                                        case ControlPointPosition.MiddleRight:
                                            newCursor = Cursors.SizeWE;
                                            break;
                                    }
                                    break;

                                case ControlPointType.Move:
                                    newCursor = Cursors.SizeAll;
                                    break;

                                case ControlPointType.Rotate:
                                    newCursor = GlobalResources.crRotate;
                                    break;

                                case ControlPointType.None:
                                    break;
                            }
                            // The cursor is assigned only when it differs from the current one.
                            if (baseMapControl.Cursor != newCursor)
                                baseMapControl.Cursor = newCursor;
                        }
                        else
                            if (baseMapControl.Cursor != Cursors.Default)
                                baseMapControl.Cursor = Cursors.Default;
                    }
                }

                /// <summary>
                /// Ends every drag. A Window drag replaces the selection with the shapes in the
                /// frame, and a Reshaping drag writes the transform to the shapes. Every path then
                /// returns to Picking, stops auto-panning, restores the saved snap flag and
                /// rebuilds the sizer around the current selection.
                /// </summary>
                private void DefaultAction_MouseUp(object sender, MouseEventArgs2D e)
                {
                    RectReal rctEnt;
                    RectReal rctOld;
                    bool result;
                    BaseMapControl baseMapControl = this.Commander.FocusedMapControl;

                    // This happens when a Map is disposed.
                    if (baseMapControl == null)
                        return;
                     

                    if (_SelectionMode == SelectionMode.Window)
                    {
                        this.Commander.ClearRubberListAll();
                        SetCurrentPoint(baseMapControl.Grapher, this.Commander.CurrentPoint, this.Commander.UseOrto);

                        // The two frame corners are reordered into a min/max rectangle, so a drag
                        // in any direction gives valid bounds.
                        rctEnt.Emin = _UsedPts[0];
                        rctEnt.Emax = _UsedPts[1];
                        rctEnt = Globals.ReorderRect2D(rctEnt);
                        
                        bool existSelection = baseMapControl.Selection.Count > 0;
                        RectReal current = existSelection ? baseMapControl.Selection.GetBounds(DetailLevel.AllBounds, false) : RectReal.Invalid;
                        
                        baseMapControl.Selection.Clear();

                        rctOld = RectReal.Invalid;
                        // A left-to-right drag selects only shapes inside the frame; any other
                        // direction selects shapes that cross it.
                        GroupMode selMode = (_UsedPts[1].X > _UsedPts[0].X ? GroupMode.ContainedShape : GroupMode.Crossing);
                        bool contorno = (System.Windows.Forms.Control.ModifierKeys & Keys.Alt) != 0;
                        // With Alt held, the last argument is false. SelectInFrame reports the
                        // area to repaint through rctOld and returns whether it selected anything.
                        result = this.Commander.FocusedMapControl.GraphicMaster.SelectInFrame(rctEnt, selMode, ref rctOld, _SelectedLayers, !contorno);
                        
                        if (existSelection)
                            baseMapControl.RepaintRect(current, false);
                        if (result) 
                            baseMapControl.RepaintRect(rctOld, false);
                        
                        _SelectionMode = SelectionMode.Picking;
                    }
                    else if (Commander.DefaultCanTransform && _SelectionMode == SelectionMode.Reshaping)
                    {
                        this.Commander.ClearRubberListAll();

                        // Commits the transform to the shapes and resets the sizer matrix.
                        HideRubberSelection(true);

                        if (Commander.MapControls.Count == 1) //repaint only if the active window has shapes selected, otherwise it's repainted when changed the selection
                        {
                            Commander.RepaintRectAll(_OldBounds, false);
                            Commander.RepaintRectAll(baseMapControl.Selection.GetBounds(DetailLevel.AllBounds, false), false);
                        }
                        else
                            Commander.RepaintAll();

                        _SelectionMode = SelectionMode.Picking;
                    }

                    // These resets run for every mode, including a plain click, so the next
                    // MouseDown always starts from Picking.
                    _IsMouseDown = false;
                    _CanMove = false;
                    _SelectionMode = SelectionMode.Picking;

                    StopAutoDrag();

                    // Restores the value saved when the last drag began.
                    CanDoOsnap = _OldCanDoAccuSnap;
                    UpdateSizerPos();
                    Commander.RefreshAll();
                    baseMapControl.Cursor = Cursors.Default;
                }

                /// <summary>
                /// Stores a pointer position for the current mode. In Window mode it writes the
                /// corner at _CurrentIndex and every later one, then rebuilds the closed frame from
                /// the two corners. In Reshaping mode it sets _ReferenceEnd, after constraining it
                /// to an orthogonal direction from _ReferenceStart when Orto is set. In Picking
                /// mode it stores nothing.
                /// </summary>
                private void SetCurrentPoint(Grapher Grapher, PointReal Pt, bool Orto)
                {
                    if (_SelectionMode == SelectionMode.Window)
                    {
                        _UsedPts[_CurrentIndex] = Pt;
                        for (int i = _CurrentIndex + 1; i <= 1; i++)
                            _UsedPts[i] = Pt;

                        PointReal first = _UsedPts[0];
                        PointReal second = _UsedPts[1];

                        // The corners go in the order first, (first.X, second.Y), second,
                        // (second.X, first.Y), and back to first, which closes the rectangle.
                        _Frame.Points[0] = first;
                        _Frame.Points[1] = new PointReal(first.X, second.Y);
                        _Frame.Points[2] = second;
                        _Frame.Points[3] = new PointReal(second.X, first.Y);
                        _Frame.Points[4] = first;
                    }
                    else if (_SelectionMode == SelectionMode.Reshaping)
                    {
                        if (Orto)
                            Pt = Globals.ChangeToOrtogonal(_ReferenceStart, Pt);

                        _ReferenceEnd = Pt;
                    }
                }

                /// <summary>
                /// Re-adds the sizer after the control it belongs to is painted. Paints of other
                /// controls are ignored.
                /// </summary>
                private void DefaultAction_Paint(object sender, PaintEventArgs e)
                {
                    if (sender == _SizerMapControl)
                    {
                        // If that control is still registered but its selection is now empty, the
                        // sizer is discarded instead of redrawn.
                        if (_ShowingSizer && this.Commander.MapControls.Find(delegate(MapControlItem item) { return item.MapControl == _SizerMapControl; }) != null && _SizerMapControl.Selection.Count == 0)
                        {
                            _ShowingSizer = false;
                            _Sizer = null;
                            return;
                        }

                        // The flag is cleared first because ShowSizer does nothing while it is
                        // set. In Reshaping mode the preview is added again along with the sizer.
                        _ShowingSizer = false;
                        if (_SelectionMode == SelectionMode.Picking)
                            ShowSizer(false);
                        else if (_SelectionMode == SelectionMode.Reshaping)
                        {
                            ShowRubberSelection(false);
                            ShowSizer(false);
                        }
                    }
                }

                /// <summary>
                /// Updates the bounding box and position of the sizer
                /// </summary>
                public void UpdateSizerPos()
                {
                    // Rebuilds the sizer from the exact bounds of the selection on the focused
                    // control and shows it there. An invalid bounds result leaves the existing
                    // sizer unchanged, and an empty selection or disabled transforms drops it.
                    BaseMapControl baseMapControl = this.Commander.FocusedMapControl;
                    if (Commander.DefaultCanTransform && baseMapControl.Selection.Count > 0)
                    {
                        RectReal sizerBounds = baseMapControl.Selection.GetExactBounds(DetailLevel.NormalBounds, true);
                        if (sizerBounds.IsInvalid())
                            return;
                        if (_Sizer == null)
                        {
                            // A new sizer is created with no fill. An existing one keeps its shape
                            // and only has its two corner points replaced, inside
                            // BeginUpdate/EndUpdate.
                            _Sizer = CreateSizer(sizerBounds.Emin, sizerBounds.Emax);
                            _Sizer.BrushStyle.Style = FillStyle.None;
                        }
                        else
                        {
                            _Sizer.BeginUpdate();
                            _Sizer.Points[0] = sizerBounds.Emin;
                            _Sizer.Points[1] = sizerBounds.Emax;
                            _Sizer.EndUpdate();
                        }
                        ShowSizer(true);
                    }
                    else
                    {
                        if (_Sizer != null)
                            _Sizer = null;
                    }
                }

                /// <summary>
                /// Creates the shape used as sizer around the selection
                /// </summary>
                /// <param name="min">Bounding box lower-left corner</param>
                /// <param name="max">Bounding box upper-right corner</param>
                /// <returns>The sizer shape</returns>
                public virtual BaseShape CreateSizer(PointReal min, PointReal max)
                {
                    // Overrides may return another shape. UpdateSizerPos later writes the corners
                    // into Points[0] and Points[1], so the shape needs those two points.
                    return new RectangleShape(min, max);
                }

        #endregion

        #region Windows Form Designer generated code
        /// <summary>
        /// Disposes the designer container, then lets the base class release the rest.
        /// </summary>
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
            components = new System.ComponentModel.Container();
        }
        #endregion
    }
}
