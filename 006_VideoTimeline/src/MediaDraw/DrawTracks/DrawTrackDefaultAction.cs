/*
 * Turns mouse and keyboard input on the shared track control into selecting, framing, moving and
 * resizing track items. Mouse-down picks the gesture. A click on a shown sizer handle starts a
 * scale or a move. A click on an item selects it or arms a drag. A click on empty space, or with
 * Ctrl held, starts a selection frame. Mouse-move previews the transform on the rectangular sizer,
 * draws guide lines and pans when the pointer leaves the control; mouse-up applies the transform
 * to the selected items, or selects what the frame covers, and then rebuilds the sizer. All
 * handlers share the mode, transform type and reference-point fields, and each release puts the
 * mode back to Free; Escape and the arrow keys reuse the same transform path.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Lorbefen.MediaGis.Core;
using Lorbefen.MediaGis.WinForms;
using VideoTimeline.Engine;
using VideoTimeline.CommanderCore;
using SelectionMode = Lorbefen.MediaGis.WinForms.SelectionMode;

namespace VideoTimeline.MediaDraw.DrawTracks
{
    /// <summary>
    /// Default action on the track control - selecting, moving and resizing track items.
    /// </summary>
    public class DrawTrackDefaultAction : DrawTrackAction 
    {
        /// <summary>
        /// Which side of its start point the selection frame's second corner lies on. It is kept so
        /// the frame's colour and line style change only when the drag crosses over, not on every
        /// mouse move.
        /// </summary>
        private enum GoingDirection
        {
            None, Right, Left
        }

        private GoingDirection _GoingDirection;
        /// <summary>
        /// Pick tolerance handed to Utils.DrawFindTrackItem on mouse-down. Init sets it to 4.
        /// </summary>
        private byte _Aperture;
        // If there are more than one drawtrack's drawrack item under aperture, pick sequentially
        private List<DrawTrackOidPair> _StackedSelList;
        /// <summary>
        /// Current gesture: Free between gestures, Framing while a selection frame is dragged, and
        /// RubberBanding while a move or resize is previewed. Every mouse handler branches on it,
        /// and mouse-up always returns it to Free.
        /// </summary>
        private SelectionMode _SelectionMode;
        /// <summary>
        /// Dashed five-point polygon drawn as the selection frame. Its first and last points are
        /// the same corner, which closes the rectangle.
        /// </summary>
        private DrawTrackItem _Frame;
        /// <summary>
        /// Which of the two framing corners in _UsedPts the next SetCurrentPoint writes. Index 0
        /// sets both corners; index 1 sets only the moving one.
        /// </summary>
        private int _CurrentIndex;
        private List<string> _SelectedLayers = new List<string>();
        /// <summary>
        /// The two corners of the selection frame in real coordinates, start corner first.
        /// </summary>
        private PointReal[] _UsedPts;
        /// <summary>
        /// Pixel position of the last mouse-down, used by mouse-move for the 2-pixel drag
        /// threshold.
        /// </summary>
        private Point _MouseDownPos;
        /// <summary>
        /// The same mouse-down position in real units; a translate that starts after the threshold
        /// is measured from here.
        /// </summary>
        private PointReal _RealMouseDownPos;
        /// <summary>
        /// Anchor of the current transform: the start point of a move, the fixed edge's midpoint
        /// for scaling, or the centre of rotation.
        /// </summary>
        private PointReal _ReferenceStart;
        /// <summary>
        /// Latest pointer position for the transform, set by SetCurrentPoint. Its offset from, or
        /// ratio to, _ReferenceStart drives the preview matrix.
        /// </summary>
        private PointReal _ReferenceEnd;
        private ScaleAxis _ScaleAxis;
        /// <summary>
        /// Set by a single click that selects an item, or by AutoStartMoving. The next mouse-move
        /// past the drag threshold turns it into a translate and clears it.
        /// </summary>
        private bool _CanMove;
        /// <summary>
        /// Rectangle around the selection whose control points act as handles. It carries the
        /// preview matrix and is rebuilt from the selection by UpdateSizerPos.
        /// </summary>
        private DrawRectangleTrackItem _Sizer;
        private TransformType _TransformType;
        /// <summary>
        /// Original distance between the scaling reference points on each axis. These are the
        /// denominators of the scale factors.
        /// </summary>
        private double _ReferenceLengthX;
        private double _ReferenceLengthY;
        /// <summary>
        /// True once the sizer has been added to the rubber list for the current paint. ShowSizer
        /// does nothing while it is set, and the paint handler clears it.
        /// </summary>
        private bool _ShowingSizer;
        private RectReal _LastBounds;
        /// <summary>
        /// Fires every 100 ms while the pointer is outside the control during a rubber-band drag,
        /// and pans the view toward it.
        /// </summary>
        private System.Timers.Timer _ScrollingTimer;
        private bool _AutoDrag;
        /// <summary>
        /// Pointer position last seen outside the control. Each pan step moves by its distance past
        /// the nearest edge.
        /// </summary>
        private System.Drawing.Point _LastMousePoint;
        /// <summary>
        /// Re-entry guard for the pan step, since a timer tick can arrive before the previous pan
        /// has finished.
        /// </summary>
        private bool _Updating;
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Creates the designer container, then wires the event handlers and the frame polygon in
        /// Init.
        /// </summary>
        public DrawTrackDefaultAction()
        {
            InitializeComponent();
            Init();
        }

        /// <summary>
        /// Registers with the given container so that disposing the container also disposes this
        /// action.
        /// </summary>
        public DrawTrackDefaultAction(System.ComponentModel.IContainer container)
        {
            ///
            /// Required for Windows.Forms Class Composition Designer support
            ///
            container.Add(this);

            InitializeComponent();

            Init();
        }

        /// <summary>
        /// Hooks the action's input and paint events to its handlers and builds the framing polygon
        /// from the current rubber preferences. It runs once per instance, so each handler is
        /// attached once.
        /// </summary>
        private void Init()
        {
            SnapAlways = true;
            _UsedPts = new PointReal[2];

            _Aperture = 4;

            MouseDown += new System.Windows.Forms.MouseEventHandler( DefaultAction_MouseDown );
            MouseMove += new System.Windows.Forms.MouseEventHandler( DefaultAction_MouseMove );
            MouseUp += new System.Windows.Forms.MouseEventHandler( DefaultAction_MouseUp );
            KeyPress += new System.Windows.Forms.KeyPressEventHandler( DefaultAction_KeyPress );
            KeyUp += new System.Windows.Forms.KeyEventHandler( DefaultAction_KeyUp );
            Paint += new PaintEventHandler( DefaultAction_Paint );

            // Five points for four corners: SetCurrentPoint writes the start corner again at index
            // 4 to close the outline.
            _Frame = new DrawPolygonTrackItem( new PointReal[] { PointReal.Empty, PointReal.Empty, PointReal.Empty, PointReal.Empty, PointReal.Empty } );
            _Frame.PenStyle.Thickness = TimelineGlobals.Preferences.RubberPenWeight;
            _Frame.PenStyle.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
            _Frame.BrushStyle.Style = FillStyle.NoFill;
            Cursor = Cursors.Default;
        }

        /// <summary>
        /// Exposes the sizer-shown flag. Setting it false lets the next ShowSizer add the sizer to
        /// the rubber list again.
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
        /// Layer names passed to Commander.SelectInFrame when a frame is released. The list itself
        /// is returned, so callers change it in place.
        /// </summary>
        public List<string> SelectedLayers
        {
            get
            {
                return _SelectedLayers;
            }
        }

        /// <summary>
        /// While rotating with Ctrl held, snaps the point's direction from the rotation centre to
        /// the nearest multiple of PI/8 and keeps its distance. For example, an angle of 0.5 rad
        /// gives 0.5 / 0.3927 ≈ 1.27, which rounds to 1, so the point moves onto the 22.5 degree
        /// ray at the same radius. In any other state the point is left as it is.
        /// </summary>
        void AdjustAngle(ref PointReal point)
        {
            if ((Control.ModifierKeys & Keys.Control) != 0 && _TransformType == TransformType.Rotating )
            {
                //Rotating, snap it to 22.5 degree(PI / 8).
                double angleRotate = (double)(System.Math.PI / 8);

                double angle, dist, value;

                angle = Globals.Angle2D(_ReferenceStart, point);
                value = System.Math.Round(angle / angleRotate) * angleRotate;
                dist = Globals.Dist2D(_ReferenceStart, point);

                // The point is rebuilt from the snapped angle and the original radius around
                // _ReferenceStart.
                point = new PointReal(_ReferenceStart.X + dist * System.Math.Cos(value), _ReferenceStart.Y + dist * System.Math.Sin(value));
            }
        }

        /// <summary>
        /// Finds which sizer control point lies under Pt, testing each control point after the
        /// sizer's own transform matrix has been applied. It returns -3 when there is no sizer or
        /// when no point falls within the aperture. Otherwise it returns the index of the closest
        /// hit. Callers compare distance with the aperture again before acting on the index.
        /// </summary>
        private int DefaultAction_PointCode( DrawTrackItem item, PointReal Pt, PointReal aperture, ref PointReal distance, bool SelectPickingInside )
        {
            int ret = -3;

            if (_Sizer == null)
            {
                return ret;
            }
    
            // Starting one unit beyond the aperture on each axis makes the first point inside the
            // aperture win. A later point replaces it only when it is closer on both axes.
            PointReal minDistance = new PointReal(System.Math.Min(double.MaxValue, aperture.X + 1), System.Math.Min(double.MaxValue, aperture.Y + 1));

            Vector pts = _Sizer.GetControlPoints();
            for (int i = 0; i < pts.Count; i++)
            {
                if ( Globals.IsNearPoint2D(Pt, MatrixReal.TransformPoint2D(pts[i], _Sizer.TransformMatrix), aperture, ref distance)) 
                {
                    if (distance.X < minDistance.X && distance.Y < minDistance.Y)
                    {
                        ret = i;
                        minDistance = distance;
                    }
                }
            }
            return ret;
        }


        /// <summary>
        /// Previews the current transform on the sizer without touching the items, when transforms
        /// are allowed. With alsoShowSizer set, it also adds the sizer to the rubber list so it is
        /// drawn.
        /// </summary>
        public void ShowRubberSelection(bool alsoShowSizer)
        {
            if (Commander.DefaultCanTransform)
            {
                DrawSelectionRubberBanding(false, true);
            }

            if (alsoShowSizer)
            {
                ShowSizer(true);
            }
        }

        /// <summary>
        /// Ends a rubber-band gesture. With applyTransform set, the transform is written into the
        /// selected items and applied to the sizer; without it the items stay as they were. In both
        /// cases the rubber list is cleared, which removes guides, frame and sizer preview.
        /// </summary>
        private void HideRubberSelection(bool applyTransform)
        {
            if (Commander.DefaultCanTransform)
            {
                if ( applyTransform )
                {
                    DrawSelectionRubberBanding(applyTransform, true ); 
                }
            }

            if ( applyTransform && _Sizer != null)
            {
                _Sizer.ApplyTransform();
            }

            Commander.TrackControl.ClearRubberList();
        }
        

        // 自动启动移动track item
        public void AutoStartMoving(DrawTrack track, int oid)
        {
            DrawTrackControl trackctrl = Commander.TrackControl;
            DefaultAction_KeyPress(trackctrl, new KeyPressEventArgs(Convert.ToChar(Keys.Escape)));
            trackctrl.Selection.Clear();
            trackctrl.Repaint();

            DrawBaseTrackItem baseItem = track.GetDrawTrackItem(trackctrl);
            if (baseItem == null)
            {
                return;
            }
            RectReal bbox = baseItem.Bounds;
            // 20 pixels are converted to real units, so the grab point sits the same screen
            // distance inside the item's start at any zoom.
            PointReal sizerMovePt = new PointReal(bbox.Xmin + trackctrl.Grapher.DistToRealX(20), baseItem.Bounds.Center.Y);
            Point ptMove = trackctrl.Grapher.RealToPoint(sizerMovePt);
            _MouseDownPos = ptMove;
            _RealMouseDownPos = sizerMovePt;

            trackctrl.Selection.BeginUpdate();
            trackctrl.Selection.Clear();
            trackctrl.Selection.Add(track);
            trackctrl.Selection.EndUpdate();

            _CanMove = true;            
            _ReferenceStart = sizerMovePt;
            
            // With IsMouseDown set and _CanMove armed, the first mouse-move more than 2 pixels
            // from _MouseDownPos starts the translate.
            Commander.IsMouseDown = true;           
        }

        /// <summary>
        /// Takes one of three paths while the button is down: start a drag, update the selection
        /// frame, or update the transform preview. When nothing is pressed and the sizer is shown,
        /// it instead sets the cursor for the handle under the pointer. The drag-start and framing
        /// paths return as soon as they finish, so at most one path runs per event.
        /// </summary>
        private void DefaultAction_MouseMove( object sender, System.Windows.Forms.MouseEventArgs e )
        {
            DrawTrackControl trackctrl = Commander.TrackControl;
            bool isLButtonDown = true;

            // Drag start applies only in Free mode, after a click that armed _CanMove.
            if (Commander.DefaultCanTransform && Commander.IsMouseDown && _SelectionMode == SelectionMode.Free && _CanMove )
            {
                // More than 2 pixels on either axis counts as a drag, so a small jitter during a
                // click does not move the item. For example, a press at (100, 40) followed by a
                // move to (103, 40) gives 3 > 2, and the drag starts.
                if ( System.Math.Abs(_MouseDownPos.X - e.X) > 2 || System.Math.Abs(_MouseDownPos.Y - e.Y) > 2 )
                {
                    if (_Sizer != null)
                    {
                        // The old sizer is dropped so that UpdateSizerPos below rebuilds it from
                        // the selection's current exact bounds.
                        _Sizer = null;
                    }

                    _LastBounds = trackctrl.Selection.GetBounds(BoundsInfoType.WithTransform, false);

                    _SelectionMode = SelectionMode.RubberBanding;
                    _TransformType = TransformType.Translating;
                    // The translation is measured from where the mouse went down, not from where
                    // the threshold was crossed, so the item keeps its grab offset.
                    _ReferenceStart = _RealMouseDownPos;
                    trackctrl.Selection.GetBounds(BoundsInfoType.WithTransform, true);
                    
                    if (_Sizer == null)
                    {
                        UpdateSizerPos();
                    }
                    RectReal BBox = _Sizer.Bounds;
                    // Snapping is tested on the sizer's left edge at the pointer's height, so the
                    // item's start lines up with guides rather than the grab point. A guide hit is
                    // drawn as a line in the rubber list.
                    PointReal snapPt = new PointReal(BBox.Xmin, Commander.CurrentPoint.Y);
                    PointReal showPt;
                    SnapType snaptype;
                    PointReal landMark1, landMark2;

                    showPt = Commander.GetSnappedPoint(snapPt, true, false, out snaptype, out landMark1, out landMark2);
                    if (snaptype == SnapType.Guide)
                    {
                        DrawPolylineTrackItem di = new DrawPolylineTrackItem(new PointReal[] { landMark1, landMark2 });
                        di.UpdateBounds();
                        Commander.TrackControl.Add2RubberList(di, false, false, false);
                    }

                    // The reference end is still set from the raw pointer. The snapped left edge
                    // is worked out again inside DrawSelectionRubberBanding.
                    showPt = Commander.CurrentPoint;
                    SetCurrentPoint(trackctrl.Grapher, showPt, Commander.UseOrto);

                    ShowRubberSelection(false);
                    // Clearing the flag makes the drag-start block run once per gesture; later
                    // moves go to the RubberBanding path.
                    _CanMove = false;

                    return;
                }
            }
            
            if (Commander.IsMouseDown && _SelectionMode == SelectionMode.Framing )
            {
                // Moves the frame's second corner to the pointer. SetCurrentPoint also rebuilds
                // the frame polygon.
                PointReal framePt = Commander.CurrentPoint;
                SetCurrentPoint(trackctrl.Grapher, framePt, Commander.UseOrto);

                // Dragging right uses the solid rubber colour; dragging left uses the cross-frame
                // colour with the dash style. Each colour is also stored on the brush with an
                // alpha of 32 out of 255. The styles are set only when the direction flips.
                if (_UsedPts[1].X > _UsedPts[0].X)
                {
                    if (_GoingDirection != GoingDirection.Right)
                    {
                        _GoingDirection = GoingDirection.Right;
                        Color drawingColor = TimelineGlobals.Preferences.RubberColor;
                        _Frame.PenStyle.Color = drawingColor;
                        _Frame.PenStyle.Style = LineStyle.Solid;
                        _Frame.BrushStyle.Color = System.Drawing.Color.FromArgb(32, drawingColor.R, drawingColor.G, drawingColor.B);
                    }
                }
                else
                {
                    if (_GoingDirection != GoingDirection.Left)
                    {
                        _GoingDirection = GoingDirection.Left;
                        Color drawingColor = TimelineGlobals.Preferences.RubberCrossFrameColor;
                        _Frame.PenStyle.Color = drawingColor;
                        _Frame.PenStyle.Style = LineStyle.UseDashStyle;
                        _Frame.BrushStyle.Color = System.Drawing.Color.FromArgb(32, drawingColor.R, drawingColor.G, drawingColor.B);
                    }
                }

                // The frame is added to the rubber list on every move, and the control is
                // refreshed to show it.
                trackctrl.Add2RubberList(_Frame);
                Commander.TrackControl.Refresh();
                return;
            }      
            
            if (Commander.IsMouseDown && _SelectionMode == SelectionMode.RubberBanding ) 
            {
                //auto drag
                if (!trackctrl.ClientRectangle.Contains(new System.Drawing.Point(e.X, e.Y)))
                {
                    _LastMousePoint = new Point(e.X, e.Y);
                    if (!_AutoDrag)
                    {                       
                        StartAutoDrag();                       
                    }
                }
                else
                {
                    if (_AutoDrag)
                    {
                        StopAutoDrag();                      
                    }
                }


                PointReal sizerMovePt;
                PointReal linePt1, linePt2;
                PointReal showPt;
                SnapType snaptype;
                // A translate snaps the sizer's left edge and shows guide lines. Rotation and
                // scaling snap the pointer itself, and rotation also applies the Ctrl angle steps.
                if (_TransformType == TransformType.Translating)
                {
                    if (_Sizer == null)
                    {
                        UpdateSizerPos();                  
                    }

                    RectReal BBox = _Sizer.Bounds;
                    sizerMovePt = new PointReal(BBox.Xmin, Commander.CurrentPoint.Y);
                    showPt = Commander.GetSnappedPoint(sizerMovePt, true, false, out snaptype, out linePt1, out linePt2);
                    // Guide and grid snaps are handled the same way here, except that only a guide
                    // adds a line. In every case the raw pointer becomes the reference end.
                    if (snaptype == SnapType.Guide || snaptype == SnapType.Grid)
                    {
                        if (snaptype == SnapType.Guide)
                        {
                            DrawPolylineTrackItem di = new DrawPolylineTrackItem(new PointReal[] { linePt1, linePt2 });
                            di.UpdateBounds();
                            Commander.TrackControl.Add2RubberList(di, false, false, false);
                        }

                        showPt = Commander.CurrentPoint;
                        SetCurrentPoint(trackctrl.Grapher, showPt, Commander.UseOrto);
                    }
                    else
                    {
                        showPt = Commander.CurrentPoint;
                        SetCurrentPoint(trackctrl.Grapher, showPt, Commander.UseOrto);
                    }
                }
                else
                {
                    showPt = Commander.GetSnappedPoint(out snaptype, out linePt1, out linePt2);
                    if (snaptype == SnapType.Guide)
                    {
                        DrawPolylineTrackItem di = new DrawPolylineTrackItem(new PointReal[] { linePt1, linePt2 });
                        di.UpdateBounds();
                        Commander.TrackControl.Add2RubberList(di, false, false, false);
                    }

                    // This changes the point only while rotating with Ctrl held.
                    AdjustAngle(ref showPt);
                    SetCurrentPoint(trackctrl.Grapher, showPt, Commander.UseOrto);
                }

                // Recomputes the sizer's preview matrix and redraws it. For a single selected
                // track, it then reports the sizer's bounds so listeners can follow the change
                // while dragging.
                ShowRubberSelection(true);
                if ( trackctrl.Selection.Count==1)
                {                    
                    trackctrl.OnTrackItemChanging(trackctrl.Selection[0], _Sizer.Bounds);
                }
            }
            else if ( isLButtonDown && Commander.DefaultCanTransform && !Commander.IsMouseDown && _Sizer != null && _ShowingSizer )
            {
                // Half the aperture width in pixels, converted to real units per axis. The sqrt(2)
                // factor widens each axis tolerance to the half-diagonal; for example, a 4-pixel
                // half width becomes about 5.66 pixels.
                int specialOnePixel = TimelineGlobals.Preferences.ApertureWidth/2;
                PointReal aperture = new PointReal(trackctrl.Grapher.DistToRealX(specialOnePixel), trackctrl.Grapher.DistToRealY(specialOnePixel));
                PointReal ERR = aperture;
                ERR = new PointReal(System.Math.Sqrt(2) * ERR.X, System.Math.Sqrt(2) * ERR.Y);
                PointReal distance = new PointReal(0, 0);
                int pointCode = DefaultAction_PointCode( _Sizer, Commander.CurrentPoint, ERR, ref distance, true );
                if ( pointCode >= 0 && distance.X <= ERR.X && distance.Y <= ERR.Y )
                {
                    Cursor cur = Cursors.Default;
                    switch(_Sizer.GetControlPointType(pointCode))
                    {
                        // The centre handle moves the selection. The two side handles, indexes 0
                        // and 1, resize horizontally, matching the X-only scaling set up in
                        // mouse-down. Other handle types keep the default cursor.
                        case ControlPointType.Center:
                            cur = Cursors.SizeAll;
                            break;
                        case ControlPointType.Downright:
                            switch (pointCode)
                            {
                                case 0:
                                    cur = Cursors.SizeWE;
                                    break;
                                case 1:
                                    cur = Cursors.SizeWE;
                                    break;
                            }
                            break;
                    }

                    if (trackctrl.Cursor != cur)
                    {
                        trackctrl.Cursor = cur;
                    }
                }
                else if ( trackctrl.Cursor != Cursors.Default )
                {
                    if (isLButtonDown)
                    {
                        trackctrl.Cursor = Cursors.Default;
                    }
                }
            }
        }


        /// <summary>
        /// Builds the matrix for the current transform from _ReferenceStart and _ReferenceEnd and
        /// puts it on the sizer. With applyTransform false it only invalidates the control, which
        /// gives a preview. With applyTransform true it also writes the matrix into each selected
        /// track's item, applies it and stores the item back on the track. It does nothing unless
        /// the mode is RubberBanding and a track control exists.
        /// </summary>
        private void DrawSelectionRubberBanding( bool applyTransform, bool CheckShiftState)
        {
            DrawBaseTrackItem di;
            double dx;
            double dy;
            double angle;
            double eAngle;

            MatrixReal tempMatrix = MatrixReal.IDENTITY_MATRIX2D; ;

            double scaleX=1.0f;
            double scaleY = 1.0f;
            double factor;

            
            DrawTrackControl trackctrl = Commander.TrackControl;
            if (_SelectionMode != SelectionMode.RubberBanding || trackctrl == null)
            {
                return;
            }


            bool isShiftDown = ((Control.ModifierKeys & Keys.Shift) != 0);
            int lowIndex = 0;
            int highIndex = 0;

            // Any earlier preview matrix is cleared first, so the new translation replaces the
            // previous preview instead of adding to it.
            if (_TransformType == TransformType.Translating)
            {
                if (_Sizer == null)
                {
                    UpdateSizerPos();
                }
                else
                {
                    _Sizer.TransformMatrix = null;
                }
                    
                    
                    dx = _ReferenceEnd.X - _ReferenceStart.X;
                    dy = _ReferenceEnd.Y - _ReferenceStart.Y;

                    // The sizer is reset to the selection's exact bounds on each call, so the
                    // offset is always measured from the items' unmoved position.
                    if (trackctrl.Selection.Count > 0)
                    {
                        lowIndex = (int)(System.Math.Abs(_ReferenceStart.Y) / trackctrl.TrackHeight);
                        highIndex = (int)(System.Math.Abs(_ReferenceEnd.Y) / trackctrl.TrackHeight);
                        highIndex = lowIndex;
                        RectReal exacBounds = trackctrl.Selection.GetExactBounds(0, true);
                        double oy = (highIndex - lowIndex) * trackctrl.TrackHeight;
                        exacBounds.Ymin -= oy;
                        exacBounds.Ymax -= oy;
                        _Sizer.BeginUpdate();
                        _Sizer.Points[0] = exacBounds.Emin;
                        _Sizer.Points[1] = exacBounds.Emax;
                        _Sizer.EndUpdate();
                    }
                    // dy is set to zero, so the pointer drag contributes only a horizontal offset.
                    // Any vertical change comes from the snap correction below.
                    dy = 0;

                    RectReal nBounds = _Sizer.Bounds;
                    nBounds = Globals.TransformBoundingBox2D(nBounds, Globals.Translate2D(dx, dy));
                    // Snapping is tested on the moved box's corner at (Xmin, Ymax), and the box is
                    // then shifted by the snap correction. For example, Xmin 10 moved by dx 4
                    // gives 14; if the snap returns 15, the box shifts one more unit and dx
                    // becomes 5 against the sizer's Xmin.
                    PointReal pt = new PointReal(nBounds.Xmin, nBounds.Ymax);
                    PointReal shiftedPoint;
                    SnapType snaptype;
                    PointReal landmark1;
                    PointReal landmark2;
                    shiftedPoint = Commander.GetSnappedPoint(pt, true, false, out snaptype, out landmark1, out landmark2);
                    double tx = shiftedPoint.X - pt.X;
                    double ty = shiftedPoint.Y - pt.Y;
                    nBounds = Globals.TransformBoundingBox2D(nBounds, Globals.Translate2D(tx, ty));
                    dx = nBounds.Xmin - _Sizer.Bounds.Xmin;
                    dy = nBounds.Ymax - _Sizer.Bounds.Ymax;

                    tempMatrix = MatrixReal.Translate2D(dx, dy);
                    _Sizer.TransformMatrix = tempMatrix;

                    // Keeps the moved box with its left edge at X ≥ 0 and its top at Y ≤ 0. For
                    // example, a move that puts Xmin at -3 adds 3 to dx, so the box stops at X =
                    // 0. Likewise, a Ymax of 2 takes 2 off dy. The matrix is rebuilt only when one
                    // of these limits was hit.
                    RectReal transedExactBounds = _Sizer.Bounds;
                    double toffset = 0;
                    bool needTransfer = false;
                    if (transedExactBounds.Xmin < 0)
                    {
                        toffset = transedExactBounds.Xmin;
                        dx = dx - toffset;
                        needTransfer = true;
                    }

                    toffset = 0;
                    if (transedExactBounds.Ymax > 0)
                    {
                        toffset = transedExactBounds.Ymax;
                        dy = dy - toffset;
                        needTransfer = true;
                    }

                    if (needTransfer)
                    {
                        tempMatrix = MatrixReal.Translate2D(dx, dy);
                        _Sizer.TransformMatrix = tempMatrix;
                    }

            }
            else if (_TransformType == TransformType.Rotating)
            {
                // The start angle is measured from the rotation centre to a point level with it at
                // the sizer's right edge. The rotation about _ReferenceStart is the pointer's
                // angle minus that horizontal reference.
                angle = Globals.Angle2D(_ReferenceStart, new PointReal(_Sizer.Bounds.Emax.X, _ReferenceStart.Y));
                eAngle = Globals.Angle2D(_ReferenceStart, _ReferenceEnd);

                tempMatrix = MatrixReal.Rotate2D(eAngle - angle, _ReferenceStart);
                if (_Sizer != null)
                {
                    _Sizer.TransformMatrix = tempMatrix;
                }               
            }
            else if (_TransformType == TransformType.Scaling)
            {
                // Each factor is the pointer's distance from the fixed edge divided by the
                // original distance; a zero original length gives a factor of 0. For example, with
                // the fixed left edge at X 0, an original width of 100 and the pointer at X 150,
                // scaleX = 150 / 100 = 1.5, scaling about the left edge.
                scaleX = _ReferenceLengthX > 0 ? System.Math.Abs(_ReferenceEnd.X - _ReferenceStart.X) / _ReferenceLengthX : 0;
                scaleY = _ReferenceLengthY > 0 ? System.Math.Abs(_ReferenceEnd.Y - _ReferenceStart.Y) / _ReferenceLengthY : 0;

                // Scaling both axes with Shift held and no active snap uses the larger factor for
                // both, which keeps the proportions. A single-axis handle holds the other factor
                // at 1.
                if (_ScaleAxis == ScaleAxis.Both && !Commander.IsSnapped())
                {
                    if (isShiftDown)
                    {
                        factor = scaleX > scaleY ? scaleX : scaleY;
                        scaleX = factor;
                        scaleY = factor;
                    }
                }
                else if (_ScaleAxis == ScaleAxis.X)
                {
                    scaleY = 1.0;
                }
                else if (_ScaleAxis == ScaleAxis.Y)
                {
                    scaleX = 1.0;
                }

                tempMatrix = MatrixReal.Scale2D(scaleX, scaleY, _ReferenceStart);
                if (_Sizer != null)
                {
                    _Sizer.TransformMatrix = tempMatrix;
                }
            }

            // Preview only: the sizer carries the matrix, and the items are left as they are.
            if (!applyTransform)
            {
                trackctrl.Invalidate();
                return;
            }

            bool bChanged = false;
            // Each selected track's item gets the same matrix. ApplyTransform then applies it, the
            // bounds are recomputed, and the item is written back with UpdateTrackItem.
            foreach (DrawTrack track in trackctrl.Selection)
            {
                di = track.GetDrawTrackItem(trackctrl);
                if ( di != null )
                {
                    if (_TransformType == TransformType.Translating
                        || _TransformType == TransformType.Rotating
                        || _TransformType == TransformType.Scaling)
                    {
                        di.TransformMatrix = tempMatrix;
                    }
                    if (!bChanged)
                    {
                        bChanged = true;
                    }
                    di.ApplyTransform();
                    di.UpdateBounds();
                    di.Enabled = true;
                    track.UpdateTrackItem(di);
                }
            }
        }
        
        /// <summary>
        /// Handle escape key to clear the selected items
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DefaultAction_KeyPress( object sender, System.Windows.Forms.KeyPressEventArgs e)
        {            
            // Only Escape is handled. It cancels the gesture without applying it, drops the sizer
            // and clears the selection. AutoStartMoving calls this handler directly to reset
            // before it starts a drag.
            if ( e.KeyChar != Convert.ToChar(Keys.Escape) ) 
            {
                return;
            }         
            
            DrawTrackControl trackctrl = Commander.TrackControl;            
            if (_SelectionMode == SelectionMode.RubberBanding)
            {
                HideRubberSelection(false);
            }
            if (_Sizer != null)
            {
                _Sizer = null;
                Commander.TrackControl.Refresh();
            }
            _SelectionMode = SelectionMode.Free;
            if (trackctrl.Selection.Count > 0)
            {
                // The selection's bounds are read before clearing, because afterwards there is
                // nothing to measure and the old highlight would stay on screen.
                RectReal bounds = trackctrl.Selection.GetBounds(BoundsInfoType.WithTransform, false);
                trackctrl.Selection.Clear();
                if ( !bounds.IsInvalid() )
                {
                    trackctrl.RepaintRect(bounds);
                }
            }

            trackctrl.Cursor = Cursors.Default;
            Commander.StatusMessage = string.Empty;

        }




        /// <summary>
        /// On release of an arrow key, nudges the selection by one pixel's worth of real distance,
        /// or ten with Ctrl held. The move runs through DrawSelectionRubberBanding under a
        /// temporary RubberBanding translate whose end holds the offset. The earlier mode,
        /// transform type and reference points are restored afterwards.
        /// </summary>
        private void DefaultAction_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {          
            DrawTrackControl trackctrl = Commander.TrackControl;            
            if (trackctrl == null)
            {
                return;
            }
            if (trackctrl.Selection.Count == 0 || !Commander.DefaultCanTransform)
            {
                return;
            }

            if (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down
                || e.KeyCode == Keys.Right || e.KeyCode == Keys.Left)
            {
                int multiply = e.Control ? 10 : 1; 
                double moveX = trackctrl.Grapher.DistToRealX(multiply);
                double moveY = trackctrl.Grapher.DistToRealY(multiply);

                // Down negates Y and Left negates X, so Up and Right use the positive distances.
                if (e.KeyCode == Keys.Down)
                {
                    moveX = 0;
                    moveY = -moveY;
                }
                else if (e.KeyCode == Keys.Up)
                {
                    moveX = 0;
                }
                else if (e.KeyCode == Keys.Right)
                {
                    moveY = 0;
                }
                else if (e.KeyCode == Keys.Left)
                {
                    moveY = 0;
                    moveX = -moveX;
                }

                // Saving and restoring these fields lets the nudge reuse the translate path
                // without disturbing the state of any gesture in progress.
                SelectionMode selMode = _SelectionMode;
                _SelectionMode = SelectionMode.RubberBanding;
                TransformType tType = _TransformType;
                _TransformType = TransformType.Translating;
                PointReal refStart = _ReferenceStart;
                _ReferenceStart = PointReal.Empty;
                PointReal refEnd = _ReferenceEnd;
                _ReferenceEnd = new PointReal(moveX, moveY);
                
                // The bounds before and after the move are merged into one rectangle, starting
                // from RectReal.Invalid, so a single repaint erases the old place and draws the
                // new one.
                RectReal bounds = trackctrl.Selection.GetBounds( BoundsInfoType.WithTransform, false);               
                DrawSelectionRubberBanding(true, false);
                RectReal boundsToChange = trackctrl.Selection.GetBounds( BoundsInfoType.WithTransform, false);
                RectReal updateBounds = RectReal.Invalid;
                Globals.MaxBound(ref updateBounds.Emax, bounds.Emax);
                Globals.MinBound(ref updateBounds.Emin, bounds.Emin);
                Globals.MaxBound(ref updateBounds.Emax, boundsToChange.Emax);
                Globals.MinBound(ref updateBounds.Emin, boundsToChange.Emin);
                _SelectionMode = selMode;
                _TransformType = tType;
                _ReferenceStart = refStart;
                _ReferenceEnd = refEnd;
                // The sizer is rebuilt from the moved selection.
                _Sizer = null;
                UpdateSizerPos();

                trackctrl.RepaintRect(updateBounds);
            }
        }

        //each type of track item has its own matching logic
        private int MyOwnPointCode( DrawPolylineTrackItem pti, PointReal Pt, PointReal Aperture, ref PointReal Distance, bool SelectPickingInside )
        {
            // Finds the interior vertex of a polyline nearest Pt within the aperture, skipping the
            // first and last points, with the same closest-on-both-axes rule as
            // DefaultAction_PointCode. A result of -3 means no hit. A polyline with two or fewer
            // points has no interior vertex and always gives -3.
            int ret = -3;

            PointReal minDistance = new PointReal(System.Math.Min(double.MaxValue, Aperture.X + 1), System.Math.Min(double.MaxValue, Aperture.Y + 1));

            for (int i = 1; i < pti.Points.Count-1; i++)
            {
                if (Globals.IsNearPoint2D(Pt, Globals.TransformPoint2D(pti.Points[i], pti.TransformMatrix), Aperture, ref Distance))
                {
                    if (Distance.X < minDistance.X && Distance.Y < minDistance.Y)
                    {
                        ret = i;
                        minDistance = Distance;
                    }
                }
            }

            return ret;
        }

        /// <summary>
        /// Starts a gesture on a left click. In Free mode, a hit on a shown sizer handle begins a
        /// scale or a move. Otherwise the item under the pointer is looked up. Shift toggles it in
        /// the selection. A click on an item that is already selected begins a move. Any other
        /// click selects only that item and arms a drag. A click on nothing, or with Ctrl held,
        /// begins a selection frame. In other modes the only effect is a repaint while framing.
        /// </summary>
        private void DefaultAction_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            PointReal showPoint;
            DrawTrack track;
            DrawTrack track2;
            int trim;
            int oid;
            int oid2;
            bool alreadyHighlighted;
            RectReal bounds = RectReal.Invalid;
            PointReal distance = PointReal.Empty;

            if ( e.Button !=  MouseButtons.Left )
            {
                return;
            }

            bool showingSizer = _ShowingSizer;
            DrawTrackControl trackctrl = Commander.TrackControl;
            _MouseDownPos = new Point(e.X, e.Y);

            int clickCnt = 0;
            track2 = null;
            oid2 = 0;
            if (_SelectionMode == SelectionMode.Framing)
            {
                Commander.TrackControl.Repaint();
            }

            showPoint = Commander.CurrentPoint;
            _RealMouseDownPos = showPoint;

            if ( _SelectionMode == SelectionMode.Free )
            {
                if ( Commander.DefaultCanTransform )
                {
                    //already draged a sizer
                    if (showingSizer)
                    {
                        // Same handle tolerance as the hover check in mouse-move: half the
                        // aperture width, widened by sqrt(2).
                        int trimlimit = TimelineGlobals.Preferences.ApertureWidth / 2;
                        PointReal aperture = new PointReal(trackctrl.Grapher.DistToRealX(trimlimit), trackctrl.Grapher.DistToRealY(trimlimit));
                        PointReal ERR = aperture;
                        ERR = new PointReal(System.Math.Sqrt(2) * ERR.X, System.Math.Sqrt(2) * ERR.Y);
                        int where = DefaultAction_PointCode( _Sizer, showPoint, ERR, ref distance, true );
                        if ( where >= 0 && distance.X <= ERR.X && distance.Y <= ERR.Y )
                        {
                            // Handle 0 keeps the right edge fixed and drags the left one; handle 1
                            // does the reverse. Both set X-only scaling with the reference points
                            // at mid-height, so _ReferenceLengthX is the box width and the Y
                            // length is 0. For example, a box from X 10 to 60 gives a reference
                            // length of 50.
                            RectReal bbox = Globals.ReorderRect2D(_Sizer.Bounds);
                            switch(_Sizer.GetControlPointType(where))
                            {
                                case ControlPointType.Downright:
                                    switch (where)
                                    {
                                        case 0:
                                            _ReferenceStart = new PointReal(bbox.Emax.X, (bbox.Emin.Y + bbox.Emax.Y) / 2);
                                            _ReferenceEnd = new PointReal(bbox.Emin.X, (bbox.Emin.Y + bbox.Emax.Y) / 2);
                                            _ScaleAxis = ScaleAxis.X;
                                            break;
                                        case 1:
                                            _ReferenceStart = new PointReal(bbox.Emin.X, (bbox.Emin.Y + bbox.Emax.Y) / 2);
                                            _ReferenceEnd = new PointReal(bbox.Emax.X, (bbox.Emin.Y + bbox.Emax.Y) / 2);
                                            _ScaleAxis = ScaleAxis.X;
                                            break;
                                    }
                                    _ReferenceLengthX = System.Math.Abs(_ReferenceStart.X - _ReferenceEnd.X);
                                    _ReferenceLengthY = System.Math.Abs(_ReferenceStart.Y - _ReferenceEnd.Y);
                                    _LastBounds = trackctrl.Selection.GetBounds(BoundsInfoType.WithTransform, false);
                                    
                                    _SelectionMode = SelectionMode.RubberBanding;
                                    _TransformType = TransformType.Scaling;
                                    _CurrentIndex = 1;
                                    break;
                                case ControlPointType.Center:
                                    // The centre handle moves the selection, starting from the
                                    // sizer's centroid.
                                    _Sizer.Centroid( out _ReferenceStart );
                                    Globals.ReorderRect2D(_Sizer.Bounds);
                                    _ReferenceEnd = _ReferenceStart;
                                    _LastBounds = trackctrl.Selection.GetBounds(BoundsInfoType.WithTransform, false);
                                    
                                    _SelectionMode = SelectionMode.RubberBanding;
                                    _TransformType = TransformType.Translating;
                                    break;
                            }

                            // The preview is shown at once, and the click goes no further, so it
                            // does not also reselect the item below.
                            ShowRubberSelection(true);
                            return;
                        }
                        else
                        {
                            // A click off every handle reports that no item is changing.
                            Commander.TrackControl.OnTrackItemChanged( null, RectReal.Empty );
                        }
                    }
                }

                //要遍历得到这些上下相邻的track item
                if ( _StackedSelList != null )
                {
                    _StackedSelList = null;
                }

                // Looks for a track item at the click point with the _Aperture tolerance and
                // returns the track, its oid and a trim code.
                bool found = Utils.DrawFindTrackItem(
                    trackctrl, showPoint.X, showPoint.Y, _Aperture, "", out track, out oid, out trim, _StackedSelList, FindOptions.None);                

                // Bounds of the selection before this click, kept so its old highlight can be
                // erased.
                RectReal prebounds = RectReal.Empty;
                if (trackctrl.Selection.Count > 0 )
                {
                    prebounds = trackctrl.Selection.GetBounds(BoundsInfoType.WithTransform, false);
                }

                bool isControlDown = ((Control.ModifierKeys & Keys.Control) != 0);
                if (found && !isControlDown)
                {
                    _CanMove = false;
                    alreadyHighlighted = false;
                    // Cycling through stacked items: when the previously picked pair is in the
                    // list, the next pair, wrapping to the start, is taken instead.
                    if (e.Clicks == 1 && _StackedSelList != null && clickCnt == 1 && _StackedSelList.Count > 1)
                    {
                        for (int i = 0; i < _StackedSelList.Count; i++)
                        {
                            DrawTrackOidPair tsp = _StackedSelList[i];
                            if (track2 == tsp.Track && oid2 == tsp.Oid)
                            {
                                int k = i < _StackedSelList.Count - 1 ? i + 1 : 0;
                                tsp = _StackedSelList[k];
                                track = tsp.Track;
                                oid = tsp.Oid;
                                alreadyHighlighted = true;
                                break;
                            }
                        }
                    }
                    // Shift toggles the hit track in or out of the selection and records the
                    // bounds to repaint.
                    if ((Control.ModifierKeys & Keys.Shift) != 0)
                    {
                        if (trackctrl.Selection.IsSelected(track))
                        {
                            bounds = trackctrl.Selection.GetBounds(BoundsInfoType.WithTransform, false);
                            trackctrl.Selection.Unselect(track);
                        }
                        else
                        {
                            trackctrl.Selection.Add(track);
                            bounds = trackctrl.Selection.GetBounds(BoundsInfoType.WithTransform, false);
                        }
                    }
                    else if (e.Clicks == 1 && Commander.DefaultCanTransform && !alreadyHighlighted && trackctrl.Selection.IsSelected(track))
                    {
                        _LastBounds = trackctrl.Selection.GetBounds(BoundsInfoType.WithTransform, false);
                        _SelectionMode = SelectionMode.RubberBanding;
                        _TransformType = TransformType.Translating;
                        _ReferenceStart = showPoint;
                        _ReferenceEnd = showPoint;
                       
                        ShowRubberSelection(true);
                    }
                    else
                    {
                        // With several stacked items, the list is sorted and the item before the
                        // found one is chosen, wrapping from the first to the last. If the found
                        // item is not in the list, the last one is used. For example, with three
                        // pairs and the hit at index 0, index 2 is chosen.
                        if (!alreadyHighlighted && e.Clicks == 1 && _StackedSelList != null && _StackedSelList.Count > 1)
                        {
                            // sort the oidPairs in the stack by index to present the left->right order of track item
                            _StackedSelList.Sort();
                            bool foundNextTrack = false;
                            int foundIndex = 0;
                            for (int k = _StackedSelList.Count - 1; k >= 0; k--)
                            {
                                if (track == _StackedSelList[k].Track && oid == _StackedSelList[k].Oid)
                                {
                                    // Selecting the next track in the _StackedSelList
                                    foundIndex = k > 0 ? k - 1 : _StackedSelList.Count - 1;
                                    track = _StackedSelList[foundIndex].Track;
                                    oid = _StackedSelList[foundIndex].Oid;
                                    foundNextTrack = true;
                                    break;
                                }
                            }
                            if (!foundNextTrack)
                            {
                                foundIndex = _StackedSelList.Count - 1;
                                track = _StackedSelList[foundIndex].Track;
                                oid = _StackedSelList[foundIndex].Oid;
                            }
                        }
                        trackctrl.Selection.BeginUpdate();
                        trackctrl.Selection.Clear();
                        trackctrl.Selection.Add(track);
                        trackctrl.Selection.EndUpdate();
                        // A double click also raises the track control's double-click notification
                        // for this track and oid.
                        if (e.Clicks > 1 )
                        {
                            trackctrl.OnTrackitemDblClick( track, oid);
                        }

                        bounds = trackctrl.Selection.GetBounds(BoundsInfoType.WithTransform, false);

                        // Only a single click arms the drag. _ReferenceStart is set to the click
                        // point, so the translate measures from there.
                        if (e.Clicks == 1)
                        {
                            _CanMove = true;
                            _ReferenceStart = showPoint;
                        }
                        // For one selected track, its untransformed bounds are reported as the
                        // item that is starting to change.
                        if (trackctrl.Selection.Count == 1)
                        {
                            trackctrl.OnTrackItemChanging(trackctrl.Selection[0], trackctrl.Selection.GetBounds(BoundsInfoType.WithoutTransform, true));
                        }
                    }
                    // Status text and repaint happen only when no transform began; a started move
                    // leaves the drawing to the rubber preview.
                    if (_SelectionMode == SelectionMode.Free)
                    {
                        if ( trackctrl.Selection.Count == 1 )
                        {
                            foreach (DrawTrack drt in trackctrl.Selection)
                            {                                
                                Commander.StatusMessage = string.Format("Selected Track {0}", drt.Event.Description);
                            }
                        }
                        else
                        {
                            Commander.StatusMessage = string.Format("{0} selected track items", trackctrl.Selection.Count);
                        }

                        // If the old and new selection bounds overlap, one box built from both is
                        // repainted. If not, each is repainted on its own.
                        if (!prebounds.IsEmpty())
                        {
                            RectReal intesectBounds = prebounds.IntersectRect(bounds);
                            if (!intesectBounds.IsEmpty())
                            {
                                trackctrl.RepaintRect(Globals.BoxOutBox2D(prebounds, bounds));
                            }
                            else
                            {
                                trackctrl.RepaintRect(prebounds);
                                trackctrl.RepaintRect(bounds);
                            }
                        }
                        else
                        {
                            trackctrl.RepaintRect(bounds);
                        }
                    }
                }
                else
                {
                    // A miss, or Ctrl held, erases the old highlight and starts a frame with both
                    // corners at the click point. _CurrentIndex 0 writes both corners, then 1
                    // makes later moves change only the far corner.
                    if (!prebounds.IsEmpty())
                    {
                        trackctrl.RepaintRect(prebounds);
                    }
                    _SelectionMode = SelectionMode.Framing;

                    _CurrentIndex = 0;
                    SetCurrentPoint(trackctrl.Grapher, showPoint, Commander.UseOrto);
                    _CurrentIndex = 1;

                    trackctrl.OnTrackItemChanged( null, RectReal.Empty );
                }
            }
        }

        /// <summary>
        /// Starts a 100 ms timer that pans the control toward the pointer while it stays outside
        /// the client area. System.Timers.Timer raises Elapsed on a thread-pool thread, so the pan
        /// is sent to the control's thread with Invoke when needed. _Updating skips a tick while
        /// the previous one is still running.
        /// </summary>
        private void StartAutoDrag()
        {
            _AutoDrag = true;
            _ScrollingTimer = new System.Timers.Timer(100);
            _ScrollingTimer.Elapsed += delegate(object sender, System.Timers.ElapsedEventArgs e) {
                if (_Updating) return;
                _Updating = true;
                try
                {
                    DrawTrackControl trackctrl = Commander.TrackControl;
                    double deltaX = 0d;
                    double deltaY = 0d;
                    if (_LastMousePoint.X < trackctrl.ClientRectangle.Left ||
                        _LastMousePoint.X > trackctrl.ClientRectangle.Right)
                    {
                        // The horizontal pan is the pixel distance past the edge: positive past
                        // the right edge, negative past the left. For example, 30 pixels right of
                        // the edge pans by DistToRealX(30) on each tick, so the farther out the
                        // pointer is, the faster it scrolls.
                        bool right = _LastMousePoint.X > trackctrl.ClientRectangle.Right;
                        int mdX = right ? _LastMousePoint.X - trackctrl.ClientRectangle.Right : _LastMousePoint.X - trackctrl.ClientRectangle.Left;
                        deltaX = trackctrl.Grapher.DistToRealX(mdX);
                    }
                    if (_LastMousePoint.Y < trackctrl.ClientRectangle.Top ||
                        _LastMousePoint.Y > trackctrl.ClientRectangle.Bottom)
                    {
                        // Vertical signs run the other way: past the bottom gives a negative
                        // distance and past the top a positive one, the opposite of the screen's
                        // downward Y.
                        bool bottom = _LastMousePoint.Y > trackctrl.ClientRectangle.Bottom;
                        int mdY = bottom ? trackctrl.ClientRectangle.Bottom - _LastMousePoint.Y : trackctrl.ClientRectangle.Top - _LastMousePoint.Y;
                        deltaY = trackctrl.Grapher.DistToRealY(mdY);
                    }

                    MethodInvoker invoker = () =>
                    {
                        trackctrl.Panning(deltaX, deltaY);
                    };
                    if (trackctrl.InvokeRequired) trackctrl.Invoke(invoker);
                    else invoker();
                }
                finally
                {
                    _Updating = false;
                }
            };
            _ScrollingTimer.Start();
        }

        /// <summary>
        /// Stops and disposes the pan timer. It returns at once when no auto drag is running, so
        /// mouse-up can call it on every release.
        /// </summary>
        private void StopAutoDrag()
        {
            if (!_AutoDrag) return;
            _AutoDrag = false;
            if (_ScrollingTimer != null)
            {
                _ScrollingTimer.Stop();
                _ScrollingTimer.Dispose();
                _ScrollingTimer = null;
            }
        }

        /// <summary>
        /// Does the same pan step as the auto-drag timer body, but calls Panning directly on the
        /// calling thread.
        /// </summary>
        private void TickEventHandler(System.Object sender, System.EventArgs e)
        {
            if (_Updating) return;
            _Updating = true;
            try
            {
                DrawTrackControl trackctrl = Commander.TrackControl;
                double deltaX = 0d;
                double deltaY = 0d;
                if (_LastMousePoint.X < trackctrl.ClientRectangle.Left ||
                    _LastMousePoint.X > trackctrl.ClientRectangle.Right)
                {
                    bool right = _LastMousePoint.X > trackctrl.ClientRectangle.Right;
                    int mdX = right ? _LastMousePoint.X - trackctrl.ClientRectangle.Right : _LastMousePoint.X - trackctrl.ClientRectangle.Left;
                    deltaX = trackctrl.Grapher.DistToRealX(mdX);
                }
                if (_LastMousePoint.Y < trackctrl.ClientRectangle.Top ||
                    _LastMousePoint.Y > trackctrl.ClientRectangle.Bottom)
                {
                    bool bottom = _LastMousePoint.Y > trackctrl.ClientRectangle.Bottom;
                    int mdY = bottom ? trackctrl.ClientRectangle.Bottom - _LastMousePoint.Y : trackctrl.ClientRectangle.Top - _LastMousePoint.Y;
                    deltaY = trackctrl.Grapher.DistToRealY(mdY);
                }
                trackctrl.Panning(deltaX, deltaY);
            }
            finally
            {
                _Updating = false;
            }
        }

        /// <summary>
        /// calculate a selection frame
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DefaultAction_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {            
            RectReal updateBounds;
            bool ret;

            // Ends a gesture. A frame selects what it covers; a rubber band applies its transform
            // to the selection. Whatever happened, the drag flag, the mode and the auto-pan are
            // reset, and the sizer is rebuilt from the current selection.
            DrawTrackControl trackctrl = Commander.TrackControl;
            if (trackctrl == null)
            {
                return;
            }
            
            if ( _SelectionMode == SelectionMode.Framing )
            {
                Commander.TrackControl.ClearRubberList();
                // The release point becomes the frame's far corner before the rectangle is built
                // from both corners and passed through ReorderRect2D.
                SetCurrentPoint(trackctrl.Grapher, Commander.CurrentPoint, Commander.UseOrto);
                RectReal frameRect = new RectReal();
                frameRect.Emin = _UsedPts[0];
                frameRect.Emax = _UsedPts[1];
                frameRect = Globals.ReorderRect2D(frameRect);

                // The old selection's bounds are taken before it is cleared, so its highlight can
                // be erased.
                bool hadSelection = trackctrl.Selection.Count > 0;
                updateBounds = hadSelection ? trackctrl.Selection.GetBounds(BoundsInfoType.WithTransform, false) : RectReal.Invalid;
                trackctrl.Selection.Clear();

                RectReal bounds2 = RectReal.Invalid;

                GroupMode mode = GroupMode.Point;
                // Holding Alt passes false as SelectInFrame's last argument, which changes which
                // items the frame picks. The search uses point grouping and _SelectedLayers.
                bool isSelectInsideOnly = ((Control.ModifierKeys & Keys.Alt) != 0);
                ret = Commander.SelectInFrame(frameRect, mode, ref bounds2,
                    _SelectedLayers, !isSelectInsideOnly);
                if ( hadSelection )
                {
                    trackctrl.RepaintRect(updateBounds);
                }
                if ( ret )
                {
                    trackctrl.RepaintRect(bounds2);
                }
                _SelectionMode = SelectionMode.Free;
            }               
            else if (Commander.DefaultCanTransform)
            {
                if (_SelectionMode == SelectionMode.RubberBanding)
                {                    
                    Commander.TrackControl.ClearRubberList();
                    // The transform is applied to the items and the rubber list is cleared. The
                    // transform type is then reset, and a single selected track is reported as
                    // changed with the sizer's bounds.
                    HideRubberSelection(true);

                    _TransformType = TransformType.None;

                    Commander.TrackControl.Repaint();                    
                    
                    _SelectionMode = SelectionMode.Free;
                    if (Commander.TrackControl.Selection.Count == 1)
                    {
                        Commander.TrackControl.OnTrackItemChanged(Commander.TrackControl.Selection[0], _Sizer != null ? _Sizer.Bounds : RectReal.Empty);
                    }
                }
            }
            
            
            // These resets run after every release, so the next mouse-down always starts from
            // Free.
            _CanMove = false;
            _SelectionMode = SelectionMode.Free;
            StopAutoDrag();

            // Rebuilds the sizer around whatever is selected now, or drops it if nothing is
            // selected.
            UpdateSizerPos();

            Commander.TrackControl.Refresh();
            trackctrl.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Records the pointer for the current mode. In Framing it writes corner _CurrentIndex and
        /// every later corner, then rebuilds the closed frame outline. In RubberBanding it stores
        /// the point, made orthogonal when asked, as the transform end.
        /// </summary>
        private void SetCurrentPoint(Grapher Grapher, PointReal Pt, bool Orto)
        {
            if (_SelectionMode == SelectionMode.Framing)
            {
                _UsedPts[_CurrentIndex] = Pt;
                // With _CurrentIndex 0 the loop also sets corner 1, so a new frame starts with
                // both corners at the click. With 1 the loop does not run.
                for (int i = _CurrentIndex + 1; i <= 1; i++)
                {
                    _UsedPts[i] = Pt;
                }

                PointReal p0 = _UsedPts[0];
                PointReal p2 = _UsedPts[1];
                _Frame.Points[0] = p0;
                // The corners go p0, (p0.X, p2.Y), p2, (p2.X, p0.Y) and back to p0, tracing the
                // rectangle.
                _Frame.Points[1] = new PointReal(p0.X, p2.Y);
                _Frame.Points[2] = p2;
                _Frame.Points[3] = new PointReal(p2.X, p0.Y);
                _Frame.Points[4] = p0;
            }
            else if (_SelectionMode == SelectionMode.RubberBanding)
            {
                if (Orto)
                {
                    // With ortho on, the point is adjusted relative to the reference start by
                    // ChangeToOrtogonal.
                    Pt = Globals.ChangeToOrtogonal(_ReferenceStart, Pt);
                }
                _ReferenceEnd = Pt;
            }
        }
        
        /// <summary>
        /// Runs on each paint of the action. If the sizer is flagged as shown but nothing is
        /// selected, the sizer is dropped so a cancelled transform does not leave it behind.
        /// Otherwise the flag is cleared so that ShowSizer adds the sizer to this paint's rubber
        /// list again, after the preview is redrawn when a rubber band is active.
        /// </summary>
        void DefaultAction_Paint(object sender, PaintEventArgs e)
        {

            // to avoid that user cancel transform but _ShowingSizer is never reset;
            if (_ShowingSizer && Commander.TrackControl.Selection.Count == 0)
            {
                _ShowingSizer = false;
                _Sizer = null;
                return;
            }

            _ShowingSizer = false;

            if (this._SelectionMode == SelectionMode.Free)
            {
                ShowSizer(false);
            }
            else if (this._SelectionMode == SelectionMode.RubberBanding)
            {
                ShowRubberSelection(false);
                ShowSizer(false);
            }
        }

        /// <summary>
        /// Adds the sizer to the rubber list once, when transforms are allowed and a sizer exists.
        /// Vertex numbers and the rubber fill colour are switched off only around the add and put
        /// back afterwards, because both are shared settings that other drawing reads.
        /// </summary>
        private void ShowSizer(bool updateTrackControl)
        {
            if (!Commander.DefaultCanTransform || _Sizer == null || _ShowingSizer)
                return;

            bool oldHideVertexNumber = Commander.TrackControl.HideVertexNumber;
            Commander.TrackControl.HideVertexNumber = true;
            Color oldFillColor = TimelineGlobals.Preferences.RubberFillColor;
            TimelineGlobals.Preferences.RubberFillColor = Color.Empty;
            Commander.TrackControl.Add2RubberList(_Sizer, false, true, true);
            TimelineGlobals.Preferences.RubberFillColor = oldFillColor;
            Commander.TrackControl.HideVertexNumber = oldHideVertexNumber;
            _ShowingSizer = true;
        }


        /// <summary>
        /// Fits the sizer to the exact bounds of the current selection, creating it if needed, and
        /// shows it. Invalid bounds leave the sizer as it was. With no selection, or when
        /// transforms are not allowed, the sizer is dropped. It is called after each mouse-up and
        /// arrow nudge, and during a drag when the sizer has been discarded.
        /// </summary>
        public void UpdateSizerPos()
        {
            DrawTrackControl trackctrl = Commander.TrackControl;
            if (Commander.DefaultCanTransform 
                && trackctrl.Selection.Count > 0 )
            {
                RectReal exactBounds = trackctrl.Selection.GetExactBounds(0, true);
                if (exactBounds.IsInvalid())
                {
                    return;
                }

                if (_Sizer == null)
                {                    
                    _Sizer = new DrawRectangleTrackItem(exactBounds.Emin, exactBounds.Emax);                    
                    _Sizer.BrushStyle.Style = FillStyle.Solid;
                }
                else
                {
                    _Sizer.BeginUpdate();
                    _Sizer.Points[0] = exactBounds.Emin;                    
                    _Sizer.Points[1] = exactBounds.Emax;
                    _Sizer.EndUpdate();
                }

                ShowSizer(true);
            }
            else
            {
                if (_Sizer != null)
                {
                    _Sizer = null;
                }
            }            
        }

        /// <summary>
        /// Disposes the designer container first, then lets the base class dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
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
