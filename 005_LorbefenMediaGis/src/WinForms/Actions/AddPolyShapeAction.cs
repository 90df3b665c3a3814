/*
 * Lets the user draw a polyline or polygon from clicks or typed points, mixing straight and arc
 * segments. _Shape holds the committed points followed by one rubber point at _CurrentIndex, which
 * mouse moves overwrite and a click commits; in arc mode the three points of _AuxArc are committed
 * instead. Typed letters A, L, S, C and D switch between line mode and arc constructions, some of
 * which first take a setup click for a second point, a centre or a tangent. Return, a non-left
 * click or a double-click finishes the shape and hands it to the tracked-shape handler or to
 * ActionAddNewShape, Backspace steps back, and Escape discards it. Globals.GlobalTempShape refers
 * to the shape being drawn from Initialize until Finalized.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

using Lorbefen.MediaGis.Core;

using Lorbefen.MediaGis.StringManager;

namespace Lorbefen.MediaGis.WinForms.Actions
{
	/// <summary>Class <B>AddPolyShapeAction</B>.
	/// (V) 1.0.0
	/// </summary>
	[ToolboxItem(false)]
	public class AddPolyShapeAction : Action
	{
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Holds the committed points plus the trailing rubber point. It is null after Escape or
		/// once a finished shape ends the action.
		/// </summary>
		private BaseShape _Shape;
		/// <summary>
		/// Index of the rubber point in _Shape, equal to the number of committed points.
		/// </summary>
		private int _CurrentIndex;

		/// <summary>
		/// Line or Arc, which decides how the next click is turned into points.
		/// </summary>
		private PolyCurrentAction _PolyCurrentAction;
		/// <summary>
		/// The active arc construction: EndPoint, Second, Center or Direction.
		/// </summary>
		private PolyArcAction _PolyArcAction;

		/// <summary>
		/// Three-point preview of the pending arc (start, middle, end). AddPoint copies it into
		/// _Shape.
		/// </summary>
		private BaseShape _AuxArc;

		// to define the initial tangent for the arc
		private PointReal _DirectionFrom;
		/// <summary>
		/// Both are set by the Direction setup click. SetCurrentPoint uses _DirectionFrom as the
		/// arc start and _DirectionTo as the tangent reference point.
		/// </summary>
		private PointReal _DirectionTo;

		/// <summary>
		/// True while the setup click of a Second, Center or Direction construction is still
		/// awaited; that click prepares the arc instead of committing a point.
		/// </summary>
		private bool _DefiningPoint; 

		// to store the new polygon shape for aux tracking
		private BaseShape _CenterLine;

		// to store temporarily one polygon and normalize it before draw it
		private BaseShape _AuxPolygon;

		private Type _ShapeType;

		/// <summary>
		/// The last mouse arguments seen by DrawShapeRubberToAll, reused when it is called without
		/// any.
		/// </summary>
		private MouseEventArgs2D _lme;

		protected override void Dispose( bool disposing )
		{
			if ( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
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

		#region table construct and descruct
		/// <summary>Creator of the Class's object.</summary>
		public AddPolyShapeAction() 
		{
			// Required for Windows.Forms Class Composition Designer support
			InitializeComponent();
			Init();
		}

		/// <summary>Creator of the Class's object.</summary>
		/// <param name="container">IContainer</param>
		public AddPolyShapeAction(IContainer container) 
		{
			///
			/// Required for Windows.Forms Class Composition Designer support
			///
			container.Add(this);
			InitializeComponent();
			Init();
		}
		#endregion 

		#region properties
		/// <summary>Type of the shape to draw</summary>
		/// <value>The type of the shape to draw.</value>
		public Type ShapeIndex
		{
			get { return _ShapeType; }
			set 
			{ 
				_ShapeType = value;
				// A null type leaves the current shape as it was.
				if( null == _ShapeType ) return;

				_Shape = null;
				// IsAssignableFrom is true when the chosen type is PolylineShape or one of its
				// base types, so a base type shared with PolygonShape yields a polyline. Any other
				// non-null type yields a polygon.
				if( _ShapeType.IsAssignableFrom( typeof( PolylineShape ) ) )
				{
					_Shape = new PolylineShape( 100 );
				}
				else if( _ShapeType.IsAssignableFrom( typeof( PolygonShape ) ) )
				{
					// Polygons are tracked unfilled and get a second unfilled polygon, which is
					// used only to normalise a copy for display.
					_Shape = new PolygonShape( 100 );
					_Shape.BrushStyle.Style = FillStyle.None ;

					_AuxPolygon = new PolygonShape( 100 );
					_AuxPolygon.BrushStyle.Style = FillStyle.None;
				}
				else
				{
					_Shape = new PolygonShape( 100 );
					_Shape.BrushStyle.Style = FillStyle.None ;

					_AuxPolygon = new PolygonShape( 100 );
					_AuxPolygon.BrushStyle.Style = FillStyle.None;
				}

				// necesary for tracking
				if( null != _Shape )
				{
					// The new shape becomes the global temporary shape and takes the default pen
					// thickness.
					Globals.GlobalTempShape = _Shape;
					_Shape.PenStyle.Thickness = Globals.Preferences.DefPenStyle.Thickness;
				}

			}
		}
		#endregion

		#region private methods
		private void Init()
		{
			// The arc preview has three points and the centre line has two; both objects are
			// reused for every arc.
			_AuxArc = new ArcShape( 3, false ); 

			_CenterLine = new PolylineShape( 2); 

			CanDoOsnap = true;		// Due to use osnap
			CanDoAccuDraw = true;	// Can use accudraw
			// Pan, zoom and refresh stay available to the mouse while this action runs.
			MouseDrawElements = MouseDrawElements.Pan 
				| MouseDrawElements.Zoom | MouseDrawElements.Refresh;
	
			// events 
			MouseDown += new MouseEventHandler2D(myMouseDown);
			MouseMove += new MouseEventHandler2D(myMouseMove);
			KeyPress  += new System.Windows.Forms.KeyPressEventHandler(myKeyPress);
			Paint	  +=new System.Windows.Forms.PaintEventHandler(myPaint);
			DoubleClick +=new EventHandler(AddPolyShapeAction_DoubleClick);
			ActionDoCommand +=new ActionDoCommandEventHandler(myActionDoCommand);
			Initialize +=new EventHandler(myInitialize);
			Finalized +=new EventHandler(myFinalize);

			_AuxArc.PenStyle.Thickness = Globals.Preferences.DefPenStyle.Thickness;
		}

		private void myInitialize(object sender, EventArgs e)
		{
			// Each activation starts with no committed point and no pending arc setup.
			_CurrentIndex = 0;
			_DefiningPoint = false;
			Cursor = GlobalResources.crDrawCross;
			Globals.GlobalTempShape = _Shape;
			ExpectedDataType = InputType.Point;
			
			SetAddActionCaption();	
		}

		private void myFinalize(object sender, EventArgs e)
		{
			// The temporary shape is released when the action ends.
			Globals.GlobalTempShape = null;
		}

		/// <summary>
		/// Draw shape tracking. Both the new shape and the last tracking.
		/// In case ObjectPaint event draws the new shape tracking with all geometries that can
		/// use Paint no only with tracking.
		/// </summary>
		/// <param name="invalidate">See method.</param>
		/// <param name="e">See method.</param>
		/// <param name="mapViewer">See method.</param>
		private void DrawShapeRubberToAll(bool invalidate, MouseEventArgs2D e, BaseMapControl mapViewer)
		{
			// Calls without mouse arguments (from paint, Backspace or typed commands) reuse the
			// last ones, so OnDrawingShape still gets a position. If none was ever stored, that
			// call is skipped.
			if (null == e)
			{
				e = _lme;
			}
			else
			{
				_lme = e;
			}

			ShapeList o = null;
			// With no map control, shapes go to every map through Commander. myPaint passes its
			// own control, so only that control is fed.
			if (null == mapViewer)
			{
				// add shape commands
				if ((_Shape is PolygonShape) && (_CurrentIndex > 1))
				{
					// normalize geometries for paint
					_AuxPolygon.Points.CopyFrom(_Shape.Points);
					// Once a polygon has two committed points it is normalised on a copy, so
					// _Shape keeps its point order and the indices that arcs and Backspace rely
					// on.
					Globals.NormalizePolygon(_AuxPolygon);

					Commander.Add2RubberListAll(_AuxPolygon, false, false, false);
				}
				else
				{
					Commander.Add2RubberListAll(_Shape, false, false, false);
				}
				if (null != e)
				{
					// OnDrawingShape may return extra shapes in o, and these are drawn with the
					// same rubber list.
					Commander.OnDrawingShape(this, e, _Shape, _CurrentIndex, ref o );
					if (null != o)
					{
						Commander.Add2RubberListAll(o, false, false, false);
					}
				}

				if (invalidate)
				{
					Commander.InvalidateAll();
				}
			}
			else
			{
				if ((_Shape is PolygonShape) && (_CurrentIndex > 1))
				{
					// normalize geometries for paint
					_AuxPolygon.Points.CopyFrom(_Shape.Points);
					Globals.NormalizePolygon(_AuxPolygon);

					mapViewer.GraphicMaster.Add2RubberList(_AuxPolygon, false, false, false);
				}
				else
				{
					mapViewer.GraphicMaster.Add2RubberList(_Shape, false, false, false);
				}
				if (null != e)
				{
					Commander.OnDrawingShape(this, e, _Shape, _CurrentIndex, ref o );
					if (null != o)
					{
						mapViewer.GraphicMaster.Add2RubberList(o, false, false, false);
					}
				}

				if (invalidate)
				{
					mapViewer.Invalidate();
				}
			}


			// The arc preview is drawn in Second mode, or in any other arc mode once its setup
			// click is done. The centre line joins it only in Center mode after the centre is set.
			if ( PolyCurrentAction.Arc == _PolyCurrentAction)
			{
				if ( ((PolyArcAction.Center != _PolyArcAction) &&
					(PolyArcAction.EndPoint != _PolyArcAction) &&
					(PolyArcAction.Direction != _PolyArcAction)) || !_DefiningPoint)
				{
					// Draw _Auxarc to tracking shapes
					if( 3 == _AuxArc.Points.Count)
					{
						if (null == mapViewer)
						{
							Commander.Add2RubberListAll(_AuxArc, false, false, false);
						}
						else
						{
							mapViewer.GraphicMaster.Add2RubberList(_AuxArc, false, false, false);
						}
					}
					if ( (PolyArcAction.Center == _PolyArcAction) && (2 <= _CenterLine.Points.Count))
					{
						if (null == mapViewer)
						{
							Commander.Add2RubberListAll(_CenterLine, false, false, false);
						}
						else
						{
							mapViewer.GraphicMaster.Add2RubberList(_CenterLine, false, false, false);
						}
					}
				}
			}				
		}

		// Get Current Mouse Position
		private void SetCurrentPoint(PointReal point, bool orto)
		{
			if (orto)
			{
				if (_CurrentIndex > 0)
				{
					// With ortho on, the point is adjusted relative to the last committed point;
					// the first point is never changed.
					point = Globals.ChangeToOrtogonal(_Shape.Points[_CurrentIndex - 1], point);
				}
			}

			_Shape.Points.BeginUpdate();
			// The rubber point is overwritten when it already exists, or appended right after a
			// commit when the list ends just before _CurrentIndex. Any other length leaves the
			// list unchanged.
			if (_CurrentIndex == _Shape.Points.Count -1)
			{
				_Shape.Points[_CurrentIndex] = point;
			}
			else if (_CurrentIndex == _Shape.Points.Count)
			{
				_Shape.Points.Add(point);
			}
	
			_Shape.Points.EndUpdate();
			_Shape.UpdateBounds(Commander.FocusedMapControl.Grapher);

			// in case AuxArc
			if ( PolyCurrentAction.Arc == _PolyCurrentAction)
			{
				// The preview arc is rebuilt for EndPoint, Direction and Center once they are set
				// up, and also while the centre itself is being placed. In Second mode only the
				// arc's end follows the cursor.
				if ( ( (PolyArcAction.EndPoint) == _PolyArcAction ||
					(PolyArcAction.Direction == _PolyArcAction) || 
					(PolyArcAction.Center == _PolyArcAction)) && !_DefiningPoint 
					|| ((PolyArcAction.Center == _PolyArcAction) && _DefiningPoint))
				{

					// p1 is the arc start, and p3 is a reference point that lies with p1 on the
					// tangent at the start.
					PointReal p1 = _DirectionFrom;
					PointReal p3 = _DirectionTo;
					double  rangle;
					if (PolyArcAction.Direction == _PolyArcAction)
					{
						p1 = _DirectionFrom;
						p3 = _DirectionTo;
					}
					else
					{
						if (1 == _CurrentIndex)
						{
							p1 = _Shape.Points[0];
						}
						else
						{
							p1 = _Shape.Points[_CurrentIndex-1];
						}

						if (PolyArcAction.Center == _PolyArcAction)
						{
							// In Center mode the cursor moves the centre line's second point. The
							// end becomes p1 rotated about the centre by the angle between the
							// centre-to-cursor and centre-to-start directions, so it stays on the
							// circle through the start.
							_CenterLine.Points[1] = point;
							rangle = Globals.Angle2D(_CenterLine.Points[0], _CenterLine.Points[1]) 
								- Globals.Angle2D(_CenterLine.Points[0], p1);
							point = Globals.TransformPoint2D(p1, Globals.Rotate2D(rangle, _CenterLine.Points[0]));

							// The centre turned a quarter turn about the start lies on the tangent
							// at the start, so it serves as p3.
							if (1 == _CurrentIndex)
							{
								p3 = Globals.TransformPoint2D(_CenterLine.Points[0], 
									Globals.Rotate2D(-Math.PI/2, _Shape.Points[0]));	
							}
							else
							{
								p3 = Globals.TransformPoint2D(_CenterLine.Points[0], 
								Globals.Rotate2D(Math.PI/2, p1));
							}
						}
						else if (1 == _CurrentIndex)
						{
							// For the first segment there is no previous point, so the cursor
							// turned a quarter turn about the first point is used. The centre then
							// lands on the chord's midpoint.
							p3 = Globals.TransformPoint2D(point, 
								Globals.Rotate2D(-Math.PI/2, _Shape.Points[0]));
						}
						else if (PolyArcAction.EndPoint == _PolyArcAction)
						{
							// Later EndPoint arcs use the point before the start, so each arc
							// continues tangent to the previous segment.
							p3 = _Shape.Points[_CurrentIndex-2];
						}
					}

					// pc3 lies on the normal at p1, and t lies on the chord's perpendicular
					// bisector through m; the centre is where these two lines cross. Example: with
					// p1 (0,0), p3 (-1,0) and end (1,1), the normal is the y axis and the bisector
					// is y = 1 - x, so the centre is (0,1) with radius 1.
					PointReal pc3 = Globals.TransformPoint2D(p3, 
						Globals.Rotate2D(Math.PI/2, p1));

					PointReal pm = p1;
					PointReal pe = point;

					// Middle point define as the middle ond distance pm - pe
					PointReal m = new PointReal((pm.X + pe.X) / 2	,  (pm.Y + pe.Y) / 2);
        
					PointReal t = Globals.TransformPoint2D(pm, 
						Globals.Rotate2D(Math.PI/2, m));

					PointReal centerWC;
					LineRelations line_rel = Globals.LineRel( p1, pc3, m, t, out centerWC);

					// When the lines cross, the middle point is taken on the circle toward m, or
					// opposite it, whichever gives the same turning sense as p3, p1, end. In the
					// example the middle point is about (0.707, 0.293), and it is kept.
					if (0 == (line_rel & LineRelations.Parallel))
					{

						// calculate the normals.
						rangle = Globals.Angle2D(centerWC, m);

						double  rdistance = Globals.Dist2D(centerWC, pm);

						PointReal s = new PointReal(centerWC.X + rdistance * Math.Cos(rangle), 
							centerWC.Y + rdistance * Math.Sin(rangle));

						PointReal s2 = new PointReal(centerWC.X + rdistance * Math.Cos(rangle + Math.PI), 
							centerWC.Y + rdistance * Math.Sin(rangle + Math.PI));
						PointReal e = point; 
						Vector tmp = new Vector(3);
						tmp.Add(p3);
						tmp.Add(p1);
						tmp.Add(point);

						_AuxArc.BeginUpdate();
						_AuxArc.Points[0] = pm;
						_AuxArc.Points[1] = s;
						if (tmp.RotatesClockWise() != _AuxArc.Points.RotatesClockWise())
						{
							_AuxArc.Points[1] = s2;
						}
						_AuxArc.Points[2] = e;
						_AuxArc.EndUpdate();
						_AuxArc.UpdateBounds(Commander.FocusedMapControl.Grapher);
					}
					else
					{
						// Parallel lines mean the end lies on the tangent line, so the preview
						// becomes a straight run through the chord midpoint.
						_AuxArc.BeginUpdate();
						_AuxArc.Points[0] = pm;
						_AuxArc.Points[1] = m;
						_AuxArc.Points[2] = pe;
						_AuxArc.EndUpdate();
						_AuxArc.UpdateBounds(Commander.FocusedMapControl.Grapher);
					}
				}
				else if (PolyArcAction.Second == _PolyArcAction && !_DefiningPoint)
				{
					// The clicked middle point stays fixed and only the end follows the cursor.
					_AuxArc.Points[2] = point;
				}
			}
		}

		private void SetAddActionCaption()
		{
			if ( PolyCurrentAction.Line == _PolyCurrentAction)
			{
				if ( 0 == _CurrentIndex) 
				{
					Caption = Strings.AddShapeAction_FirstPoint;
					return;
				}

				if ( _CurrentIndex > 0) 
				{
					Caption = Strings.AddarcAction_NextPoint;
					return;
				}

				Caption = string.Empty;
			}
			else if (PolyCurrentAction.Arc == _PolyCurrentAction)
			{
				// Arc captions depend on whether the chosen construction's setup click is still
				// pending.
				switch (_PolyArcAction)
				{
					case PolyArcAction.EndPoint:
						Caption = Strings.AddarcAction_EndPoint;
						break;
					case PolyArcAction.Second:
						if (_DefiningPoint)
						{
							Caption = Strings.AddarcAction_SecondPoint;
						}
						else
						{
							Caption = Strings.AddarcAction_EndArcPoint;
						}
						break;
					case PolyArcAction.Center:
						if (_DefiningPoint)
						{
							Caption = Strings.AddarcAction_ArcCenterPoint;
						}
						else
						{
							Caption = Strings.AddarcAction_EndArcPoint;
						}
						break;
					case PolyArcAction.Direction:
						if (_DefiningPoint)
						{
							Caption = Strings.AddarcAction_Tangent;
						}
						else
						{
							Caption = Strings.AddarcAction_EndArcPoint;
						}
						break;
				}
			}
		}
		#endregion

		#region event handling
		private void myMouseDown(object sender, MouseEventArgs2D e)
		{
			// Any press without the left button finishes the shape, as Return would.
			if ((e.Button & MouseButtons.Left) == 0)
			{
				myKeyPress(null, new KeyPressEventArgs(Convert.ToChar(Keys.Return)));
				return;
			}

			PointReal currPoint = Commander.GetSnappedPoint();

			if ( PolyCurrentAction.Line == _PolyCurrentAction)
			{
				AddPoint(currPoint);
			}
			else if (PolyCurrentAction.Arc == _PolyCurrentAction)
			{
				if (PolyArcAction.EndPoint == _PolyArcAction)
				{
					AddPoint(currPoint);
				}
				else if (PolyArcAction.Second == _PolyArcAction)
				{
					if(_DefiningPoint) 
					{
						// The first click in Second mode fixes the arc's middle point and starts
						// the arc at the last committed point. The next click commits the arc and
						// returns to EndPoint mode.
						_AuxArc.BeginUpdate();
						_AuxArc.Points[0] = _Shape.Points[_CurrentIndex -1];
						_AuxArc.Points[1] = currPoint;
						_AuxArc.Points[2] = currPoint;
						_AuxArc.EndUpdate();
						_AuxArc.UpdateBounds(Commander.FocusedMapControl.Grapher);

						_DefiningPoint = false;
					}
					else 
					{
						AddPoint(currPoint);				
						_PolyArcAction = PolyArcAction.EndPoint;
					}

					SetAddActionCaption();
				}
				else if (PolyArcAction.Center == _PolyArcAction)
				{
					if(_DefiningPoint) 
					{
						// The centre click puts both centre-line points on the centre, so later
						// moves drag only the second one. The pending arc is cleared until
						// SetCurrentPoint rebuilds it.
						_CenterLine.Points.Clear();
 						_CenterLine.Points.Add(currPoint);
						_CenterLine.Points.Add(currPoint);

						_AuxArc.Points.Clear();

						_DefiningPoint = false;
					}
					else 
					{
						_CenterLine.Points[1] = currPoint;

						AddPoint(currPoint);				

						_PolyArcAction = PolyArcAction.EndPoint;
					}

					SetAddActionCaption();
				}
				else if (PolyArcAction.Direction == _PolyArcAction)
				{
					if(_DefiningPoint) 
					{
						// For the first segment, the tangent reference is the click turned a
						// quarter turn about the first point. Otherwise it is the click turned a
						// half turn about the last point, which places it behind the start.
						if (1 == _CurrentIndex)
						{
							_DirectionFrom = _Shape.Points[0];
							_DirectionTo = Globals.TransformPoint2D(currPoint, Globals.Rotate2D(-Math.PI/2.0, _Shape.Points[0]));
						}
						else
						{
							_DirectionFrom = _Shape.Points[_CurrentIndex-1];
							_DirectionTo = Globals.TransformPoint2D(currPoint, Globals.Rotate2D(Math.PI, _DirectionFrom));
						}
						_DefiningPoint = false;
					}
					else 
					{
						AddPoint(currPoint);				

						_PolyArcAction = PolyArcAction.EndPoint;
					}

					SetAddActionCaption();
				}
			}

			// Every click ends with a redraw on all maps.
			DrawShapeRubberToAll(true, e, null);
		}

		private void myMouseMove(object sender, MouseEventArgs2D e)
		{
			PointReal currPoint = Commander.GetSnappedPoint();
			SetCurrentPoint(currPoint, Commander.UseOrto);
			DrawShapeRubberToAll(true, e, null);

			if ( 0 < _CurrentIndex )
			{
				PointReal _point1 = _Shape.Points[_CurrentIndex - 1];
				PointReal _point2 = _Shape.Points[_CurrentIndex];

				// Length and height are absolute coordinate differences of the current segment, so
				// (0,0) to (3,-4) reports 3 and 4. Area and perimeter cover the whole shape,
				// including the rubber point.
				double length = Math.Abs(_point2.X - _point1.X);
				double height = Math.Abs(_point2.Y - _point1.Y);
				double angle;
				double area;
				double perimeter;

				// A zero-length segment reports every value as zero.
				if ((0 == length) && (0 == height))
				{
					angle = 0.0;
					area = 0.0;
					perimeter = 0.0;
				}
				else
				{
					angle = Globals.Angle2D( _point1, _point2) * 180/Math.PI;
					area = _Shape.Area;
					perimeter = _Shape.Perimeter;
				}

				int numDecimals = Globals.Preferences.NumDecimals;

				Commander.StatusMessage = String.Format(Strings.AddShapeAction_Info,
					angle, length, height, area, perimeter);
			}
			else
				Commander.StatusMessage = string.Empty;
		}

		private void myKeyPress(object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar == Convert.ToChar(Keys.Return))
			{
				// Both tests reduce to one rule: any shape needs at least two committed points.
				if (  ( _Shape.IsClosed() && 2 > _CurrentIndex) 
					|| (!_Shape.IsClosed() && 2 > _CurrentIndex) )
				{
					Globals.GisError(Strings.AddShapeAction_NeedMorePoints);
					return;
				}

				// The uncommitted rubber point, present once the mouse has moved since the last
				// click, is removed before the shape is handed on.
				_Shape.Points.SetCount(_CurrentIndex);

				IntegerList arcstartIndexList = null;
				if (_Shape is PolylineShape)
					arcstartIndexList = (_Shape as PolylineShape).ArcsStartIndex;
				else if (_Shape is PolygonShape)
					arcstartIndexList = (_Shape as PolygonShape).ArcsStartIndex;

				if (arcstartIndexList != null)
				{
					arcstartIndexList.Sort();
				}

				// If a tracked-shape handler exists, the shape goes to it, and the action ends
				// only if the handler sets ended. Otherwise the shape is added as a new shape.
				if (OnIsTrackedShape())
				{
					bool ended = false;
					OnTrackedShape(ActionID, _Shape, ref ended);
					Commander.RefreshAll();

					if (ended)
					{
						Finished = true;
					}
				}
				else
				{
					ActionAddNewShape(_Shape);
				}

				if (Finished)
				{
					// Clone because shape properties must be used 
					// in next action just only one time
					_Shape = null;
				}
				else
				{
					// The same shape object is emptied, along with its arc starts, and drawing
					// restarts in line mode.
					_CurrentIndex = 0;
					_DefiningPoint = false;
					_Shape.Points.SetCount(0);
					if (arcstartIndexList != null)
						arcstartIndexList.Clear();
					_PolyCurrentAction = PolyCurrentAction.Line;
				}

				e.Handled = true;
			}
			else if (e.KeyChar == Convert.ToChar(Keys.Escape))
			{
				// Escape discards the shape in progress without adding it.
				_Shape = null;
				Finished = true;
			}
			else if (e.KeyChar == Convert.ToChar(Keys.Back))
			{
				if (0 == _CurrentIndex)
				{
					return;
				}

				// In arc mode, Backspace only cancels the pending arc and returns to line mode; no
				// point is removed.
				if ( PolyCurrentAction.Arc == _PolyCurrentAction)
				{
					_PolyCurrentAction = PolyCurrentAction.Line;
					_AuxArc.Points.Clear();
				}
				else
				{
					bool backed = false;

					IntegerList arcstartIndexList = null;
					if (_Shape is PolylineShape)
						arcstartIndexList = (_Shape as PolylineShape).ArcsStartIndex;
					else if (_Shape is PolygonShape)
						arcstartIndexList = (_Shape as PolygonShape).ArcsStartIndex;

					if (arcstartIndexList != null)
					{
						for (int i = arcstartIndexList.Count - 1; i >= 0; --i)
						{
							int item = arcstartIndexList[i];
							// A committed arc leaves _CurrentIndex at its start index + 3, so a
							// match means the last segment is an arc, and two points are dropped
							// to keep only its start. Example: arc start 0 and index 3 become
							// index 1 with one point.
							if (_CurrentIndex - 3 == item)
							{
								arcstartIndexList.RemoveAt(i);
								backed = true;
								_PolyCurrentAction = PolyCurrentAction.Line;
								_AuxArc.Points.Clear();
								_CurrentIndex -= 2;	
								break;
							}
						}
					}

					if (!backed)
						_CurrentIndex--;

					_Shape.Points.SetCount(_CurrentIndex);
				}


				_DefiningPoint = false;
				SetAddActionCaption(); 
				// After the removal, the cursor position becomes the rubber point again and
				// AccuDraw moves back to the last remaining segment.
				LastClicked = _Shape.Points.Count == 0 ? PointReal.Invalid : _Shape.Points[_CurrentIndex-1];
				SetCurrentPoint(Commander.CurrentPoint, Commander.UseOrto);
				DrawShapeRubberToAll(true, null, null);
				if (1 == _CurrentIndex)
				{
					Commander.AccuDraw.UpdatePosition(_Shape.Points[0], _Shape.Points[0], false);
				}
				else if (_CurrentIndex > 0)
				{
					Commander.AccuDraw.UpdatePosition(_Shape.Points[(_CurrentIndex)-2], _Shape.Points[(_CurrentIndex)-1], false);
				}
			}
		}

		private void myPaint(object sender, PaintEventArgs e)
		{
			if (null != _Shape)
			{
				DrawShapeRubberToAll(false, null, sender as BaseMapControl);
			}
		}

		private void AddPoint(PointReal CurrPoint)
		{
			// Must be before because if not last point could not be accessed.
			BaseMapControl bmp = Commander.FocusedMapControl;
			
			// The clicked point is written into the rubber slot, and advancing _CurrentIndex below
			// commits it.
			SetCurrentPoint(CurrPoint, Commander.UseOrto);

			// add ACCUDRAW * must be a function
			if (0 == _CurrentIndex)
			{
				Commander.AccuDraw.UpdatePosition( CurrPoint, CurrPoint, false);
			} 
			else if (0 < _CurrentIndex)
			{
				Commander.AccuDraw.UpdatePosition( _Shape.Points[(_CurrentIndex) -1], 
					CurrPoint, false);
			}

			// An arc overwrites its start, the rubber slot and the next slot with the preview's
			// three points, then records its start index. It advances by two so the next rubber
			// point follows the arc's end.
			if ( PolyCurrentAction.Arc == _PolyCurrentAction)
			{
				_Shape.Points.BeginUpdate();
				_Shape.Points[_CurrentIndex -1] = _AuxArc.Points[0];
				_Shape.Points[_CurrentIndex] = _AuxArc.Points[1];
				_Shape.Points[_CurrentIndex + 1] = _AuxArc.Points[2];
				_Shape.Points.EndUpdate();
				_AuxArc.Points.Clear();

				if (_Shape is PolylineShape)
					(_Shape as PolylineShape).ArcsStartIndex.Add(_CurrentIndex - 1);
				else if (_Shape is PolygonShape)
					(_Shape as PolygonShape).ArcsStartIndex.Add(_CurrentIndex - 1);

				_Shape.UpdateBounds(bmp.Grapher);
				_CurrentIndex += 2;		
			}
			else
			{
				_CurrentIndex++;
			}

			// Holding Alt copies the shape's point list, as text, to the clipboard.
			if ((Control.ModifierKeys & Keys.Alt) != 0)
			{
				// add points to clipboard
				Clipboard.SetDataObject(_Shape.Points.ToString());
			}

			SetAddActionCaption();
		}

		private void myActionDoCommand(object sender, ActionDoCommandEventArgs e)
		{
			ParsedData data = Commander.ParseUserCommand(e.Command);
			if (null == data) return;

			if (data.Command == InputType.Point ||
				data.Command == InputType.Coordinate)
			{
				// Typed points and coordinates go to AddParsedPoints, which is told whether a
				// previous point exists.
				e.Handled = AddParsedPoints(data, _CurrentIndex > 0);
			}
			else if (data.Command == InputType.Direction)
			{
				// Letters are compared case-insensitively. A switches to arc mode, L returns to
				// lines, and S, C and D pick the second-point, centre or tangent construction;
				// each needs a committed point and clears the pending arc and centre line.
				if (string.Compare(data.StringValue, "A", true) == 0)
				{
					// change from line to arc
					if (_PolyCurrentAction == PolyCurrentAction.Line && _CurrentIndex > 0)
					{
						_PolyCurrentAction = PolyCurrentAction.Arc;
						_PolyArcAction = PolyArcAction.EndPoint;
						_AuxArc.Points.Clear();
						_CenterLine.Points.Clear();
						SetAddActionCaption(); 
						e.Handled = true;
					}
				}
				else if (string.Compare(data.StringValue, "L", true) == 0)
				{
					if (_PolyCurrentAction == PolyCurrentAction.Arc && _CurrentIndex > 0)
					{
						_PolyCurrentAction = PolyCurrentAction.Line;
						DrawShapeRubberToAll(true, null, null);
						_AuxArc.Points.Clear();
						_CenterLine.Points.Clear();
						SetAddActionCaption(); 
						e.Handled = true;
					}
				}
				else if (string.Compare(data.StringValue, "S", true) == 0)
				{
					if (_PolyCurrentAction == PolyCurrentAction.Arc && _CurrentIndex > 0)
					{
						_PolyArcAction = PolyArcAction.Second;
						_DefiningPoint = true;
						_AuxArc.Points.Clear();
						_CenterLine.Points.Clear();
						SetAddActionCaption(); 
						DrawShapeRubberToAll(true, null, null);
						e.Handled = true;
					}
				}
				else if (string.Compare(data.StringValue, "C", true) == 0)
				{
					if (_PolyCurrentAction == PolyCurrentAction.Arc && _CurrentIndex > 0)
					{
						_PolyArcAction = PolyArcAction.Center;
						_DefiningPoint = true;
						DrawShapeRubberToAll(true, null, null);
						_AuxArc.Points.Clear();	
						_CenterLine.Points.Clear();							
						SetAddActionCaption(); 
						e.Handled = true;
					}
				}
				else if (string.Compare(data.StringValue, "D", true) == 0)
				{
					if (_PolyCurrentAction == PolyCurrentAction.Arc && _CurrentIndex > 0)
					{
						_PolyArcAction = PolyArcAction.Direction;
						_DefiningPoint = true;
						DrawShapeRubberToAll(true, null, null);
						_AuxArc.Points.Clear();
						_CenterLine.Points.Clear();
						SetAddActionCaption(); 
						e.Handled = true;
					}
				}
			}
		}

		#endregion

		private void AddPolyShapeAction_DoubleClick(object sender, System.EventArgs e)
		{
			// A double-click finishes the shape, as Return does.
			myKeyPress(sender, new KeyPressEventArgs(Convert.ToChar(Keys.Return)));
		}


	}
}
