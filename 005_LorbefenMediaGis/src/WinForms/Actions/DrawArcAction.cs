/*
 * Interactive tool that draws a circular arc in three clicks. The first two clicks fix a center
 * and a point on the circle, in an order set by Method, and the third click sets the sweep. Mouse
 * down advances the state held in _Points, _CurrentIndex and _DefiningCircle. Mouse move updates
 * the rubber-band circle or arc and the status readout, and paint redraws the same shapes from the
 * last cached mouse event. The finished arc goes either to OnTrackedShape or to ActionAddNewShape,
 * and the state then resets for another arc unless the action has finished. The AccuDraw frame
 * style is switched to polar on initialize and restored on finalize.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using System.ComponentModel;
using Lorbefen.MediaGis.Core;
using Lorbefen.MediaGis.StringManager;

namespace Lorbefen.MediaGis.WinForms.Actions
{
	[ToolboxItem(false)]
	public class DrawArcAction : Action
	{
		private IContainer components;

		protected override void Dispose(bool disposing) 
		{
			if (disposing	&& (components != null)) 
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}	

		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
		}
	
		/// <summary>
		/// Holds the two defining points. With CenterFirstEndSweep, index 0 is the center and index
		/// 1 lies on the circle; otherwise index 0 is the first arc end and index 1 is the center.
		/// </summary>
		PointReal[] _Points;
		BaseShape _Circle, _Arc;
		/// <summary>
		/// True while the two circle points are being placed, and false while the sweep is being
		/// chosen.
		/// </summary>
		bool _DefiningCircle;
		int _CurrentIndex;
		BaseShape _RadiusLines;
		/// <summary>
		/// The direction is latched by myMouseMove while the cursor is within 10 degrees of the
		/// start angle, and myMouseDown uses it for the final sweep.
		/// </summary>
		bool _IsCounterClockWise;
		PointReal _LastPoint;
		FrameStyle _SaveFrameStyle;
		DrawArcMethod _Method;

		#region construct
		public DrawArcAction() 
		{
			InitializeComponent();
			Init();
		}

		public DrawArcAction(IContainer container)
		{
			container.Add(this);
			InitializeComponent();
			Init();
		}

		void Init()
		{
			_Arc = Globals.CreateShape(Globals.GetShapeIndex("Arc"), 0);
			((ArcShape)_Arc).ArcStyle = Globals.Preferences.ArcStyle;
			_Points = new PointReal[2];
			_Circle = new EllipseShape();
			PointReal pt = PointReal.Empty;
			_RadiusLines = new PolylineShape(new PointReal[2] {pt, pt});

			this.CanDoOsnap = true;
			this.CanDoAccuDraw = true;
			MouseDrawElements = MouseDrawElements.FullCrosshair | MouseDrawElements.PolygonCursor;
			MouseDown += new MouseEventHandler2D(myMouseDown);
			MouseMove += new MouseEventHandler2D(myMouseMove);
			KeyPress += new KeyPressEventHandler(myKeyPress);
			Paint += new PaintEventHandler(myPaint);
			Initialize += new System.EventHandler(this.myInitialize);
			Finalized += new System.EventHandler(this.myFinalize);
			ActionDoCommand += new ActionDoCommandEventHandler(myActionDoCommand);
		}
		#endregion

		#region Properties
		public DrawArcMethod Method
		{
			get {return _Method;}
			set {_Method = value;}
		}
		#endregion

		/// <summary>
		/// Last non-null mouse event, reused when paint calls the rubber draw methods without one.
		/// </summary>
		MouseEventArgs2D _le;
		/// <summary>
		/// With sender null, the circle, the radius line and any extra shapes returned by
		/// OnDrawingShape go to every control's rubber list through Commander. With a sender, they
		/// go only to that control's GraphicMaster.
		/// </summary>
		void DrawRubberCircle(MouseEventArgs2D e, object sender)
		{
			if (e == null)
				e = _le;
			else
				_le = e;
               
			if (_Circle == null)
				return;
			BaseMapControl viewer = (sender == null) ? Commander.FocusedMapControl : (sender as BaseMapControl);						
			ShapeList shapelist = null;
			if (sender == null)
			{
				Commander.Add2RubberListAll(_Circle, false, false, false);
				Commander.Add2RubberListAll(_RadiusLines, false, false, false);
				if (e != null)
				{
					Commander.OnDrawingShape(this, e, _Circle, _CurrentIndex, ref shapelist);
					if (shapelist != null)
						Commander.Add2RubberListAll(shapelist, false, false, false);
				}
			}
			else 
			{
				viewer.GraphicMaster.Add2RubberList(_Circle, false, false, false);
				viewer.GraphicMaster.Add2RubberList(_RadiusLines, false, false, false);
				if (e != null)
				{
					Commander.OnDrawingShape(this, e, _Circle, _CurrentIndex, ref shapelist);
					if (shapelist != null)
						viewer.GraphicMaster.Add2RubberList(shapelist, false, false, false);
				}
			}
		}

		void DrawRubberArc(MouseEventArgs2D e, object sender)
		{
			if (_Arc == null)
				return;
			if (e == null)
				e = _le;
			else
				_le = e;
			ShapeList shapelist = null;
			if( sender == null)
			{
				Commander.Add2RubberListAll(_Arc, false, false, false);
				if (e != null) 
				{
					Commander.OnDrawingShape(this, e, _Arc, _CurrentIndex, ref shapelist);
					if (shapelist != null)
						Commander.Add2RubberListAll(shapelist, false, false, false);
				}
			}
			else
			{
				(sender as BaseMapControl).GraphicMaster.Add2RubberList(_Arc, false, false, false);
				if (e != null) 
				{
					Commander.OnDrawingShape(this, e, _Arc, _CurrentIndex, ref shapelist);
					if (shapelist != null)
						(sender as BaseMapControl).GraphicMaster.Add2RubberList(shapelist, false, false, false);
				}
			}
		}
		
		/// <summary>
		/// When ortho is on and a previous point exists, the new point is constrained relative to
		/// that previous point before it is stored. The radius line always runs from point 0 to the
		/// new point.
		/// </summary>
		void SetCurrentPoint(PointReal Pt, bool Orto)
		{
			if (Orto && (_CurrentIndex > 0))
				Pt = Globals.ChangeToOrtogonal(_Points[_CurrentIndex - 1], Pt);
			_Points[_CurrentIndex] = Pt;
			_RadiusLines.Points[0] = _Points[0];
			_RadiusLines.Points[1] = Pt;
		}

		#region Event Handlers
		/// <summary>
		/// Sets the prompt for the point about to be placed, following the click order of the
		/// chosen Method. Past index 1 the caption is cleared.
		/// </summary>
		void SetAddActionCaption()
		{
			if (_Method == DrawArcMethod.CenterFirstEndSweep) 
			{
				switch (_CurrentIndex)
				{
					case 0:
						Caption = Strings.DrawArcAction_Center;
						break;
					case 1:
						Caption = Strings.DrawArcAction_Radius;
						break;
					default:
						Caption = string.Empty;
						break;
				}
			}
			else
			{
				switch (_CurrentIndex)
				{
					case 0:
						Caption = Strings.DrawArcAction_FirstArcEnd;
						break;
					case 1:
						Caption = Strings.DrawArcAction_Center;
						break;
					default:
						Caption = string.Empty;
						break;
				}
			}
		}
		
		void myMouseDown(object sender, MouseEventArgs2D e)
		{
			PointReal p = Commander.GetSnappedPoint();

			BaseMapControl viewer = Commander.FocusedMapControl;
			PointReal center;
			Debug.Assert(viewer != null);

			// The first click of each arc moves the AccuDraw origin to the snapped point.
			if (_CurrentIndex == 0)
				Commander.AccuDraw.UpdatePosition(p, p, false);

			if (_DefiningCircle)
			{
				SetCurrentPoint(p, Commander.UseOrto);
				// On the second click the circle is complete, so the arc is seeded with zero sweep
				// and the action moves to the sweep phase.
				if (_CurrentIndex >= 1)
				{
					DrawRubberCircle(e, null);
					_Points[1] = p;
					if (_Method == DrawArcMethod.FirstEndCenterSweep)
					{
						// For FirstEndCenterSweep, AccuDraw is re-anchored on the center, oriented
						// toward the first arc end.
						Commander.AccuDraw.UpdatePosition(_Points[1], _Points[0], true);
					}

					_DefiningCircle = false;
					// The center follows Method: point 0 for CenterFirstEndSweep, point 1
					// otherwise. The radius is the distance between the two points.
					center = _Method == DrawArcMethod.CenterFirstEndSweep ? _Points[0] : _Points[1];

					((ArcShape)_Arc).SetArc(center.X, center.Y, 
						Globals.Dist2D(_Points[0], _Points[1]), Globals.Angle2D(_Points[0], _Points[1]), 0.0, true);
					_Arc.UpdateBounds(viewer.Grapher);
					DrawRubberArc(e, null);
					Caption = Strings.DrawArcAction_SweepAngle;
				}
				else
				{
					_CurrentIndex++;
					SetAddActionCaption();
				}
			}
			else
			{
				// a1 is the start angle, measured from the center to the non-center point, and a2
				// is the angle from the center to the click.
				double a1 = _Method == DrawArcMethod.CenterFirstEndSweep ? 
					Globals.Angle2D(_Points[0], _Points[1]) : 
					Globals.Angle2D(_Points[1], _Points[0]);
				double a2 = _Method == DrawArcMethod.CenterFirstEndSweep ? 
					Globals.Angle2D(_Points[0], p) : 
					Globals.Angle2D(_Points[1], p);

				double sweep;
				// The sweep is the angle travelled from a1 to a2 in the latched direction,
				// wrapping through 2π when needed. Example: a1 = 0.5 and a2 = 0.2 give 0.3 in the
				// clockwise branch but 2π − 0.3 ≈ 5.98 counterclockwise.
				if (_IsCounterClockWise)
					sweep = a2 > a1 ? (a2 - a1) : ((2.0 * Math.PI) - (a1- a2));
				else
					sweep = a2 > a1 ? ((2.0 * Math.PI) - (a2 - a1)) : (a1- a2);
				center = _Method == DrawArcMethod.CenterFirstEndSweep ? _Points[0] : _Points[1];
				((ArcShape)_Arc).SetArc(center.X, center.Y, Globals.Dist2D(_Points[0], _Points[1]), a1, Math.Abs(sweep), _IsCounterClockWise);
				_Arc.UpdateBounds(viewer.Grapher);
				DrawRubberArc(e, null);
				// A tracking handler receives the arc instead of the map. If it sets res, the
				// action ends.
				if (OnIsTrackedShape())
				{
					bool res = false;
					OnTrackedShape(ActionID, _Arc, ref res);
					Commander.InvalidateAll();
					if (res)
						Finished = true;
				}
				else
				{
					((ArcShape)_Arc).ArcStyle = Globals.Preferences.ArcStyle;
					ActionAddNewShape(_Arc);
				}
				// Unless the action has finished, the state returns to the first point so another
				// arc can be drawn with the same action.
				if (!Finished)
				{
					_CurrentIndex = 0;
					_DefiningCircle = true;
					_LastPoint = PointReal.Invalid;
				}
				else
				{
					// De-reference _Arc, the ArcShape needed by the control
					_Arc = null;
				}
			}
		}

		void myMouseMove(object sender, MouseEventArgs2D e)
		{
			// The rubber shape is submitted once with the previous points before they change, and
			// again after the update below.
			if (_CurrentIndex >= 1)
			{
				if (_DefiningCircle)
					DrawRubberCircle(e, null);
				else
					DrawRubberArc(e, null);
			}
			
			PointReal p = Commander.GetSnappedPoint();
			if (_DefiningCircle)
			{
				SetCurrentPoint(p, Commander.UseOrto);
				if (_CurrentIndex >= 1)
				{
					CreateCircle();
					DrawRubberCircle(e, null);
				}
				if (_Circle.Points.Count >= 2)
				{
					BaseMapControl viewer = Commander.FocusedMapControl;
					Debug.Assert(viewer != null);

					// The bounding corners are center ± radius, so half their horizontal distance
					// is the radius. Center (10,10) with radius 5 gives corners (5,5) and (15,15),
					// a distance of 10, so D = 5.
					double D = Globals.Dist2D(_Circle.Points[0], new PointReal(_Circle.Points[1].X, _Circle.Points[0].Y)) / 2.0;
					double dist = D;
					double area = _Circle.Area;
					double perm = _Circle.Perimeter;
					viewer.DataSource.OnConvertDistance(ref dist); 
					viewer.DataSource.OnConvertArea(ref area); 
					viewer.DataSource.OnConvertDistance(ref perm); 
					Commander.StatusMessage = string.Format(Strings.DrawArcAction_Info,dist, area,perm);
				}
			}
			else
			{
				double D = _Method == DrawArcMethod.CenterFirstEndSweep ? 
					Globals.Dist2D(_Points[0], new PointReal(_Points[1].X, _Points[0].Y)) / 2.0: 
					Globals.Dist2D(_Points[1], new PointReal(_Points[0].X, _Points[1].Y)) / 2.0;
				
				BaseMapControl viewer = Commander.FocusedMapControl;
				Debug.Assert(viewer != null);
				double dist = D;
				viewer.DataSource.OnConvertDistance(ref dist);
				Commander.StatusMessage = string.Format(Strings.DrawArcAction_Info, dist, 0.0, 0.0);
				double a1 = _Method == DrawArcMethod.CenterFirstEndSweep ? 
					Globals.Angle2D(_Points[0], _Points[1]) : 
					Globals.Angle2D(_Points[1], _Points[0]);
				double a2 = _Method == DrawArcMethod.CenterFirstEndSweep ? 
					Globals.Angle2D(_Points[0], Commander.CurrentPoint) : 
					Globals.Angle2D(_Points[1], Commander.CurrentPoint);
				
				// Angles are shifted into 0..2π before they are differenced, so the sign of a3
				// tells which side of the start ray the cursor is on.
				if (a1 < 0)
					a1 = a1 + 2 * Math.PI;
				if (a2 < 0)
					a2 = a2 + 2 * Math.PI;
				double a3 = a2 - a1;

				// The direction changes only while the cursor is within 10 degrees of the start
				// angle; farther away, the previous choice is kept.
				if (Math.Abs(a3) <= (10 * Math.PI / 180))
					_IsCounterClockWise = (a3 > 0);
								
				// a1 and a2 are recomputed without normalizing. a3 is replaced by the directional
				// sweep only once the normalized difference reaches 1 degree; below that, the
				// small difference itself is used as the sweep.
				a1 = _Method == DrawArcMethod.CenterFirstEndSweep ? 
					Globals.Angle2D(_Points[0], _Points[1]) : 
					Globals.Angle2D(_Points[1], _Points[0]);
				a2 = _Method == DrawArcMethod.CenterFirstEndSweep ? 
					Globals.Angle2D(_Points[0], p) : 
					Globals.Angle2D(_Points[1], p);
				
				if (Math.Abs(a3) >= ((1.0 * Math.PI)/180))
				{
					if (_IsCounterClockWise)
						a3 = a2 > a1 ? (a2 - a1) : ((2.0 * Math.PI) - (a1- a2));
					else
						a3 = a2 > a1 ? ((2.0 * Math.PI) - (a2 - a1)) : (a1- a2);
				}
				
				PointReal center = _Method == DrawArcMethod.CenterFirstEndSweep ? _Points[0] : _Points[1];
				((ArcShape)_Arc).SetArc(center.X, center.Y, Globals.Dist2D(_Points[0], _Points[1]), a1, Math.Abs(a3), _IsCounterClockWise);
				DrawRubberArc(e, null);
			}
		}

		void myKeyPress(object sender, KeyPressEventArgs e)
		{
			// Escape ends the action.
			if (e.KeyChar == Convert.ToChar(Keys.Escape))
			{
				Finished = true;
			}		
		}

		/// <summary>
		/// On repaint, the rubber shapes are redrawn into the painted control only, using the
		/// cached mouse event.
		/// </summary>
		void myPaint(object recipient, PaintEventArgs e)
		{
			if (_DefiningCircle)
			{
				if (_CurrentIndex >= 1)
					DrawRubberCircle(null, recipient);
			}
			else
			{
				DrawRubberArc(null, recipient);
			}
		}

		/// <summary>
		/// Rebuilds the rubber circle from the two points as the corners of its bounding square:
		/// center (3,4) with radius 2 gives (1,2) and (5,6). It does nothing before the second
		/// point exists.
		/// </summary>
		void CreateCircle()
		{
			if (_CurrentIndex < 1)
				return;
			
			PointReal center = _Method == DrawArcMethod.CenterFirstEndSweep ? _Points[0] : _Points[1];
			double radius = Globals.Dist2D(_Points[0], _Points[1]);
			
			_Circle.BeginUpdate();
				// The points are the corners of the bounding rectangle.
			_Circle.Points[0] = new PointReal(center.X - radius, center.Y - radius);
			_Circle.Points[1] = new PointReal(center.X + radius, center.Y + radius);
			_Circle.EndUpdate();
		}

		#region OnInitialize, OnFinalize
		/// <summary>
		/// Resets to the first-point state and saves the current AccuDraw frame style before
		/// forcing polar, so that myFinalize can restore it.
		/// </summary>
		void myInitialize(object sender, EventArgs e)
		{
			Cursor = Cursors.Cross;
			_CurrentIndex = 0;
			_DefiningCircle = true;
			_LastPoint = PointReal.Invalid;
			ExpectedDataType = InputType.AngleTwoPoints;
			
			SetAddActionCaption();
			
			// Associcate AccuDraw with this action
			if (Commander != null)
			{
				_SaveFrameStyle = Commander.AccuDraw.FrameStyle;
				Commander.AccuDraw.FrameStyle = FrameStyle.Polar;
			}
		}

		void myFinalize(object sender, EventArgs e)
		{
			Commander.AccuDraw.FrameStyle = _SaveFrameStyle;
		}
		#endregion

		/// <summary>
		/// Typed input is parsed and only AngleTwoPoints data is taken. The second argument tells
		/// AddParsedPoints whether a point has already been placed.
		/// </summary>
		void myActionDoCommand(object sender, ActionDoCommandEventArgs e)
		{
			ParsedData data = Commander.ParseUserCommand(e.Command);
			if (data == null) 
				return;
			if (data.Command == InputType.AngleTwoPoints) 
			{
				e.Handled = AddParsedPoints(data, _CurrentIndex > 0);
			}
		}
		#endregion
	}
}
