using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using Lorbefen.MediaGis.Core;

namespace Lorbefen.MediaGis.WinForms
{

	/// <summary>
	/// The AccuDraw is an identity for the system that allows constrained drawing.
	/// </summary>
	public class AccuDraw
	{
		private bool _Enabled = true;
		private bool _SnapUnRotated = true;
		private bool _RotateToSegments = true;
		private bool _SnapToAxis = true;
		private bool _SnapSameDistance = true;
		private Color _XAxisColor = Color.Red;
		private Color _YAxisColor = Color.Lime;
		private Color _HiliteColor = Color.Black;
		private Color _FrameColor = Color.Blue;
		private Color _snapColor = Color.Black;
		private Color _AuxLinesColor = Color.Silver;
		private int _Width = 60; // frame width in pixels
		private int _Tolerance = 10; // Snap tolerance
		private bool _CtrlAltSuspend = true;
		private int _PenWidth = 2; // Pen width in pixels to draw frame and axis
		private PointReal _AccuOrigin = PointReal.Invalid;

		private ShapeList _RubberList = new ShapeList();

		private Commander _Owner;
		private double _DeltaX;
		private double _DeltaY;
		private bool _Showing;

		private FrameStyle _FrameStyle;

		private bool _DeltaXLocked;
		private bool _DeltaYLocked;

		private bool _ReshapeAdvance;

		private double _Rotangle;
		private double _LastDistance;

		private bool _IsSnappedToAxis;
		private bool _IsSnappedToDistance;

		private bool _PerpendFound;

		private PointReal _PerpendFrom;


		/// <summary>
		/// Constructor of AccuDraw.
		/// </summary>
		/// <param name="owner">Owner of AccuDraw</param>
		public AccuDraw(Commander owner)
		{
			_Owner = owner;
			_PerpendFound = false;
			_PerpendFrom = new PointReal(0, 0);
		}

		/// <summary>
		/// True to use the AccuDraw when drawing.
		/// </summary>
		[DefaultValue(true)]
		[Description("True to use the AccuDraw when drawing.")]
		public bool Enabled
		{
			get
			{
				return _Enabled;
			}
			set
			{
				_Enabled = value;
				Showing = value;
			}
		}

		/// <summary>
		/// Snap also to unrotated axis.
		/// </summary>
		[DefaultValue(true)]
		[Description("Snap also to unrotated axis.")]
		public bool SnapUnRotated
		{
			get
			{
				return _SnapUnRotated;
			}
			set
			{
				_SnapUnRotated = value;
			}
		}

		/// <summary>
		/// Rotate the AccuDraw with the same line segment angle.
		/// </summary>
		[DefaultValue(true)]
		[Description("Rotate the AccuDraw with the same line segment angle.")]
		public bool RotateToSegments
		{
			get
			{
				return _RotateToSegments;
			}
			set
			{
				_RotateToSegments = value;
			}
		}

		/// <summary>
		/// Snap to AccuDraw axis when mouse is moved.
		/// </summary>
		[Description("Snap to AccuDraw axis when mouse is moved.")]
		[DefaultValue(true)]
		public bool SnapToAxis
		{
			get
			{
				return _SnapToAxis;
			}
			set
			{
				_SnapToAxis = value;
			}
		}

		/// <summary>
		/// Snap the AccuDraw to the same previous distance when mouse is moved. 
		/// </summary>
		[DefaultValue(true)]
		[Description("Snap the AccuDraw to the same previous distance when mouse is moved.")]
		public bool SnapSameDistance
		{
			get
			{
				return _SnapSameDistance;
			}
			set
			{
				_SnapSameDistance = value;
			}
		}

		/// <summary>
		/// The DeltaX value of the AccuDraw.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public double DeltaX
		{
			get
			{
				return _DeltaX;
			}
			set
			{
				_DeltaX = value;
			}
		}

		/// <summary>
		/// The DeltaY value of the AccuDraw.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public double DeltaY
		{
			get
			{
				return _DeltaY;
			}
			set
			{
				_DeltaY = value;
			}
		}

		/// <summary>
		/// The bool value showing the state of the AccuDraw. True if shown, false else.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool Showing
		{
			get
			{
				return _Showing;
			}

			set
			{
				// Aux lines are erased before the state changes so that nothing stale is left
				// drawn. The result is true only if the tool is Enabled, and the frame is redrawn
				// only when an origin exists.
				if (_Showing == value)
					return;

				if (_Showing)
				{
					PointReal accuOrigin = AccuOrigin;
					if (!accuOrigin.IsInvalid())
						EraseAuxLines();
				}
				_Showing = value && Enabled;
				if (_Showing && !AccuOrigin.IsInvalid())
				{
					Draw();
					DrawAuxLines();
				}
				else
					_Owner.ClearAlwaysListAll(1000);

				_Owner.OnAccuDrawActivate();
			}
		}


		/// <summary>
		/// The style of the AccuDraw.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public FrameStyle FrameStyle
		{
			get
			{
				return _FrameStyle;
			}
			set
			{
				if (_FrameStyle == value)
					return;

				if (_Showing)
					EraseAuxLines();

				_FrameStyle = value;
				Reset();

				_Owner.OnAccuDrawChange();

				if (_Showing)
				{
					Draw();
					DrawAuxLines();
				}
			}
		}


		/// <summary>
		/// The distance of the AccuOrigin AccuDraw (Polar style).
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public double Distance
		{
			get
			{
				return DeltaX;
			}
			set
			{
				// In Polar style the distance is always stored as non-negative.
				DeltaX = (FrameStyle == FrameStyle.Polar) ? Math.Abs(value) : value;
			}
		}

		/// <summary>
		/// The angle (unrotated) of the AccuDraw (Polar style).
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public double Angle
		{
			get
			{
				return DeltaY;
			}
			set
			{
				DeltaY = value;
			}
		}

		/// <summary>
		/// Boolean switch lock/unlock state for the AccuDraw X axis.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool DeltaXLocked
		{
			get
			{
				// Absolute style always reports both axes as locked, and the setters cannot clear
				// the locks while that style is active.
				if (FrameStyle == FrameStyle.Absolute)
					return true;

				return _DeltaXLocked;
			}

			set
			{
				_DeltaXLocked = FrameStyle == FrameStyle.Absolute ? true : value;
			}
		}

		/// <summary>
		/// Boolean switch lock/unlock state for the AccuDraw Y axis.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public bool DeltaYLocked
		{
			get
			{
				if (FrameStyle == FrameStyle.Absolute)
					return true;

				return _DeltaYLocked;
			}

			set
			{
				_DeltaYLocked = FrameStyle == FrameStyle.Absolute ? true : value;
			}
		}

		/// <summary>
		/// Reset locks. When the 2 locks are released, the AccuDraw is resetted to absolute, else to rectangular.
		/// </summary>
		public void ResetLocks()
		{
			// Outside Absolute style the locks are cleared, and a change is raised only if one was
			// set. Absolute style switches to Rectangular instead, which also resets the locks
			// through the FrameStyle setter.
			if (FrameStyle != FrameStyle.Absolute)
			{
				bool change = _DeltaXLocked || _DeltaYLocked;
				_DeltaXLocked = false;
				_DeltaYLocked = false;
				if (change)
					Change();
			}

			// The style was not polar or rectangular, but absolute
			else
				FrameStyle = FrameStyle.Rectangular;
		}

		/// <summary>
		/// Boolean switch lock/unlock state for the P axis in Polar mode.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public bool DistanceLocked
		{
			get
			{
				return DeltaXLocked;
			}

			set
			{
				DeltaXLocked = value;
			}
		}

		/// <summary>
		/// Boolean switch lock/unlock state for the theta axis in Polar mode.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public bool AngleLocked
		{
			get
			{
				return DeltaYLocked;
			}

			set
			{
				DeltaYLocked = value;
			}
		}

		/// <summary>
		/// The color of the X axis when in Polar or Rectangular mode.
		/// </summary>
		[Description("The color of the line marker in the X axis direction.")]
		public Color XAxisColor
		{
			get
			{
				return _XAxisColor;
			}
			set
			{
				_XAxisColor = value;
			}
		}

		void ResetXAxisColor()
		{
			_XAxisColor = Color.Red;
		}

		bool ShouldSerializeXAxisColor()
		{
			return _XAxisColor != Color.Red;
		}

		/// <summary>
		/// The color of the Y axis when in Polar or Rectangular mode.
		/// </summary>
		[Description("The color of the line marker in the Y axis direction.")]
		public Color YAxisColor
		{
			get
			{
				return _YAxisColor;
			}
			set
			{
				_YAxisColor = value;
			}
		}

		void ResetYAxisColor()
		{
			_YAxisColor = Color.Lime;
		}

		bool ShouldSerializeYAxisColor()
		{
			return _YAxisColor != Color.Lime;
		}

		/// <summary>
		/// The color of the hilited axis in Polar or Rectangular mode.
		/// </summary>
		[Description("The color of the line marker on the other side of the X and Y axis direction.")]
		public Color HiliteColor
		{
			get
			{
				return _HiliteColor;
			}
			set
			{
				_HiliteColor = value;
			}
		}

		void ResetHiliteColor()
		{
			_HiliteColor = Color.Black;
		}

		bool ShouldSerializeHiliteColor()
		{
			return _HiliteColor != Color.Black;
		}

		/// <summary>
		/// The color of the AccuDraw.
		/// </summary>
		[Description("The color of the frame of the AccuDraw.")]
		public Color FrameColor
		{
			get
			{
				return _FrameColor;
			}
			set
			{
				_FrameColor = value;
			}
		}

		void ResetFrameColor()
		{
			_FrameColor = Color.Blue;
		}

		bool ShouldSerializeFrameColor()
		{
			return _FrameColor != Color.Blue;
		}


		[Description("The color of helper line from center to one snapped axis.")]
		public Color SnapColor
		{

			get
			{
				return _snapColor;
			}
			set
			{
				_snapColor = value;
			}
		}

		void ResetSnapColor()
		{
			_snapColor = Color.Black;
		}

		bool ShouldSerializeSnapColor()
		{
			return _snapColor != Color.Black;
		}


		[Description("The color for helper lines.")]
		public Color AuxLinesColor
		{

			get
			{
				return _AuxLinesColor;
			}
			set
			{
				_AuxLinesColor = value;
			}
		}

		void ResetAuxLinesColor()
		{
			_AuxLinesColor = Color.Silver;
		}

		bool ShouldSerializeAuxLinesColor()
		{
			return _AuxLinesColor != Color.Silver;
		}

		/// <summary>
		/// The width of the frame in pixels.
		/// </summary>
		[Description("The _width of the frame in pixels.")]
		[DefaultValue(60)]
		public int Width
		{
			get
			{
				return _Width;
			}
			set { _Width = value; }
		}

		/// <summary>
		/// Is the tolerance in pixels that allows to AccuDraw to snap to the axis.
		/// </summary>
		[Description("Is the _tolerance in pixels that allows to AccuDraw to snap to the axis.")]
		[DefaultValue(10)]
		public int Tolerance
		{
			get
			{
				return _Tolerance;
			}
			set { _Tolerance = value; }
		}

		/// <summary>
		/// Skip to the next point beyond the current point when reshaping shapes.
		/// </summary>
		[DefaultValue(false)]
		[Description("Skip to the next point beyond the current point when reshaping shapes.")]
		public bool ReshapeAdvance
		{
			get { return _ReshapeAdvance; }
			set { _ReshapeAdvance = value; }
		}

		/// <summary>
		/// [Ctrl]+[Alt] keys suspend AccuDraw.
		/// </summary>
		[DefaultValue(true)]
		[Description("[Ctrl]+[Alt] keys suspend AccuDraw.")]
		public bool CtrlAltSuspend
		{
			get
			{
				return _CtrlAltSuspend;
			}
			set { _CtrlAltSuspend = value; }
		}

		/// <summary>
		/// The width of the pen to draw the AccuDraw frame and axis (pixels).
		/// </summary>
		[DefaultValue(2)]
		[Description("The width of the pen to draw the AccuDraw frame and axis (pixels).")]
		public int PenWidth
		{
			get
			{
				return _PenWidth;
			}
			set { _PenWidth = value; }
		}

		/// <summary>
		/// The coordinates of the AccuDraw.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public PointReal AccuOrigin
		{
			get
			{
				return _AccuOrigin;
			}
			set { _AccuOrigin = value; }
		}

		/// <summary>
		/// Current rotation angle applied to the AccuDraw.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public double Rotangle
		{
			get
			{
				return _Rotangle;
			}
			set
			{
				// The angle is stored only while the frame is showing, and it is applied by
				// redrawing through Showing.
				if (_Rotangle == value)
					return; // No change
				if (_Showing)
				{
					EraseAuxLines();
					_Rotangle = value;
					_Showing = false;
					Showing = true;
				}
			}
		}

		internal ShapeList RubberList
		{
			get
			{
				return _RubberList;
			}
		}

		internal bool PerpendFound
		{
			get
			{
				return _PerpendFound;
			}
			set
			{
				_PerpendFound = value;
			}
		}

		internal PointReal PerpendFrom
		{
			get
			{
				return _PerpendFrom;
			}
			set { _PerpendFrom = value; }
		}


		internal void Reset()
		{
			DeltaXLocked = false;
			DeltaYLocked = false;
			DeltaX = 0;
			DeltaY = 0;
		}

		/// <summary>
		/// Add a shape to a list without writing in the RubberList.
		/// </summary>
		/// <param name="shape"></param>
		void AddRubberList(BaseShape shape)
		{
			shape.PenStyle.Style = LineStyle.Solid;
			// Flag 2 marks snap guides, which get the snap colour. All other helper lines use the
			// aux colour.
			shape.PenStyle.Color = shape.Flag == 2 ? _snapColor : _AuxLinesColor;
			shape.PenStyle.Thickness = 0;
			_RubberList.Add(shape);
		}

		/// <summary>
		/// Draw the content of the RubberList.
		/// </summary>
		void ShowRubberList()
		{
			if (_Owner.FocusedMapControl == null)
				return;

			_Owner.FocusedMapControl.GraphicMaster.Add2RubberList(_RubberList, true, false, false, false);
		}

		/// <summary>
		/// This function returns the grapher of the FocusedMapControl in the commander.
		/// </summary>
		private Grapher activeGrapher()
		{
			return _Owner.FocusedMapControl == null ? null : _Owner.FocusedMapControl.Grapher;
		}

		/// <summary>
		/// Load the content of a stream.
		/// </summary>
		/// <param name="reader">The stream to read</param>
		public void LoadFromStream(BinaryReader reader)
		{
			// The field order must match SaveToStream byte for byte: two bytes, six colours,
			// Width, Tolerance, two flag bytes, then PenWidth. FrameStyle is read without a range
			// check.
			_Enabled = reader.ReadByte() != 0;
			_FrameStyle = (FrameStyle)reader.ReadByte();
			_XAxisColor = Globals.ReadColor(reader);
			_YAxisColor = Globals.ReadColor(reader);
			_HiliteColor = Globals.ReadColor(reader);
			_FrameColor = Globals.ReadColor(reader);
			_snapColor = Globals.ReadColor(reader);
			_AuxLinesColor = Globals.ReadColor(reader);
			_Width = reader.ReadInt32();
			_Tolerance = reader.ReadInt32();
			byte bVal = reader.ReadByte();
			_ReshapeAdvance = (bVal != 0);
			bVal = reader.ReadByte();
			_CtrlAltSuspend = (bVal != 0);
			_PenWidth = reader.ReadInt32();
		}

		/// <summary>
		/// Write the content of the AccuDraw to a stream.
		/// </summary>
		/// <param name="writer">The stream to write </param>
		public void SaveToStream(BinaryWriter writer)
		{
			byte bVal = _Enabled ? (byte)1 : (byte)0;
			writer.Write(bVal);
			bVal = (byte)_FrameStyle;
			writer.Write(bVal);
			Globals.WriteColor(_XAxisColor, writer);
			Globals.WriteColor(_YAxisColor, writer);
			Globals.WriteColor(_HiliteColor, writer);
			Globals.WriteColor(_FrameColor, writer);
			Globals.WriteColor(_snapColor, writer);
			Globals.WriteColor(_AuxLinesColor, writer);
			writer.Write(_Width);
			writer.Write(_Tolerance);
			bVal = _ReshapeAdvance ? (byte)1 : (byte)0;
			writer.Write(bVal);
			bVal = _CtrlAltSuspend ? (byte)1 : (byte)0;
			writer.Write(bVal);
			writer.Write(_PenWidth);
		}

		/// <summary>
		/// Load the content of a file.
		/// </summary>
		/// <param name="fileName">The file to read.</param>
		public void LoadFromFile(string fileName)
		{
			BinaryReader reader = new BinaryReader(new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite));
			try
			{
				LoadFromStream(reader);
			}
			finally
			{
				reader.BaseStream.Close();
				reader.Close();
			}
		}


		/// <summary>
		/// Write the content of the AccuDraw to a file.
		/// </summary>
		/// <param name="fileName">The file to write.</param>
		public void SaveToFile(String fileName)
		{
			BinaryWriter writer = new BinaryWriter(new FileStream(fileName, FileMode.Create, FileAccess.Write));
			try
			{
				SaveToStream(writer);
			}
			finally
			{
				writer.BaseStream.Close();
				writer.Close();
			}
		}

		/// <summary>
		/// Draw auxilliary lines in the rubber list.
		/// </summary>
		internal void DrawAuxLines()
		{
			if (AccuOrigin.IsInvalid())
				return;

			PointReal realCursor = _Owner.GetSnappedPoint();
			PointReal snappedPt = GetSnappedPoint();
			// Perpendicular helper line from the cursor to the foot point found elsewhere.
			if (_PerpendFound)
			{
				PointReal sA = realCursor;
				PointReal sB = PerpendFrom;
				BaseShape shape = new PolylineShape(new PointReal[] { sA, sB });
				shape.UpdateBounds(_Owner.FocusedMapControl.Grapher);
				AddRubberList(shape);
			}
			else if (((_IsSnappedToAxis) && !(Globals.EqualPoint2D(_Owner.AccuSnap.CurrentSnapInfo.SnapPoint, realCursor))) && !(Globals.EqualPoint2D(_Owner.AccuSnap.CurrentSnapInfo.VertexSnapPoint, realCursor)))
			{
				PointReal aA = AccuOrigin;
				PointReal aB = snappedPt;
				double mySize = _Owner.FocusedMapControl.Grapher.DistToRealY(1.0f);
				double angle = Globals.Angle2D(AccuOrigin, snappedPt);
				if (angle != 0)
				{
					// The line is built horizontally in a frame unrotated about the origin, as two
					// parallel strokes one pixel either side of the origin-to-point line, and then
					// rotated back.
					MatrixReal unRot = Globals.Rotate2D(-angle, aA);
					aB = Globals.TransformPoint2D(aB, unRot);
				}

				PointReal vA = aA;
				PointReal cA = aA;
				PointReal vB = aB;
				PointReal cB = aB;
				vA.Y = aA.Y + mySize;
				vB.Y = aA.Y + mySize;
				cA.Y = aA.Y - mySize;
				cB.Y = aA.Y - mySize;
				BaseShape shape;
				PointReal[] shapePts = new PointReal[] { vA, vB, cA, cB };
				shape = new PolylineShape(shapePts);
				// Part starts 0 and 2 split the four points into two separate strokes.
				shape.Points.Parts.Add(0);
				shape.Points.Parts.Add(2);
				if (angle != 0)
				{
					MatrixReal rot1 = Globals.Rotate2D(angle, aA);
					shape.TransformMatrix = rot1;
					shape.ApplyTransform(_Owner.FocusedMapControl.Grapher);
				}

				shape.Flag = 2;
				shape.UpdateBounds(_Owner.FocusedMapControl.Grapher);
				AddRubberList(shape);
			}

			// snaped to distance
			if (_IsSnappedToDistance)
			{
				PointReal dC = snappedPt;
				double phi = Globals.Angle2D(dC, AccuOrigin);
				Grapher grapher = _Owner.FocusedMapControl.Grapher;
				// The distance tick is 1/8 inch long on screen, for example 12 pixels at 96 DPI.
				// It is drawn perpendicular to the radius at the snapped point by turning a point
				// along the radius ±90° about that point.
				double D = grapher.DistToRealX((int)Math.Round(0.125 * grapher.DpiX));
				PointReal dP1 = new PointReal(dC.X + Math.Cos(phi) * D,
					dC.Y + Math.Sin(phi) * D);
				PointReal dP2 = dP1;
				MatrixReal rot = Globals.Rotate2D(-Math.PI / 2, dC);
				dP1 = Globals.TransformPoint2D(dP1, rot);
				rot = Globals.Rotate2D(Math.PI / 2, dC);
				dP2 = Globals.TransformPoint2D(dP2, rot);
				BaseShape shape = new PolylineShape(new PointReal[] { dP1, dP2 });
				shape.Flag = 2;
				shape.UpdateBounds(grapher);
				AddRubberList(shape);
			}

			// now the locked axis if any
			if (FrameStyle == FrameStyle.Rectangular && (DeltaXLocked || DeltaYLocked))
			{
				// the X axis if any
				if (DeltaXLocked)
				{
					PointReal C3 = AccuOrigin;
					C3.X += DeltaX;
					if (_Rotangle != 0)
					{
						MatrixReal rot = Globals.Rotate2D(_Rotangle, AccuOrigin);
						C3 = Globals.TransformPoint2D(C3, rot);
					}

					BaseShape shape;
					if (PerpendFound)
					{
						shape = new PolylineShape(new PointReal[] { C3, realCursor });
						shape.UpdateBounds(_Owner.FocusedMapControl.Grapher);
						AddRubberList(shape);
					}
					else if (!Globals.EqualPoint2D(C3, snappedPt))
					{
						shape = new PolylineShape(new PointReal[] { C3, snappedPt });
						shape.UpdateBounds(_Owner.FocusedMapControl.Grapher);
						AddRubberList(shape);
					}
				}

				// now the Y axis if any
				if (DeltaYLocked)
				{
					PointReal CC4 = AccuOrigin;
					CC4.Y += DeltaY;
					if (_Rotangle != 0)
					{
						MatrixReal rot = Globals.Rotate2D(_Rotangle, AccuOrigin);
						CC4 = Globals.TransformPoint2D(CC4, rot);
					}

					BaseShape shape;
					if (PerpendFound)
					{
						shape = new PolylineShape(new PointReal[] { CC4, realCursor });
						shape.UpdateBounds(_Owner.FocusedMapControl.Grapher);
						AddRubberList(shape);
					}
					else if (!Globals.EqualPoint2D(CC4, snappedPt))
					{
						shape = new PolylineShape(new PointReal[] { CC4, snappedPt });
						shape.UpdateBounds(_Owner.FocusedMapControl.Grapher);
						AddRubberList(shape);
					}
				}
			}

			ShowRubberList();
		}

		/// <summary>
		/// Erase temporary auxiliary lines drawn in RubberList.
		/// </summary>
		internal void EraseAuxLines()
		{
			RubberList.Clear();
		}


		/// <summary>
		/// Return the snapping point called "Clst" by calculating the perpendicular projection on the AccuDraw frame "CUL" , "CUR".
		/// </summary>
		/// <param name="C"></param>
		/// <param name="fy"></param>
		/// <param name="UnRotatedPt"></param>
		private PointReal GetSnappedToY(PointReal C, int fy, PointReal UnRotatedPt)
		{
			// When X or Y is snapped with no locks, or in Rectangular style, the point drops onto
			// the axis through C. In Polar style a locked distance sets the point at Distance
			// along the axis on the cursor's side, chosen by fy. A locked angle projects onto the
			// locked ray.
			if (FrameStyle == FrameStyle.Rectangular || !(DeltaXLocked || DeltaYLocked))
				return new PointReal(C.X, UnRotatedPt.Y);

			if (FrameStyle == FrameStyle.Polar)
			{
				if (DeltaXLocked)
				{
					return new PointReal(C.X, C.Y + Distance * fy);
				}

				if (DeltaYLocked)
				{
					double radius = _Owner.FocusedMapControl.Grapher.DistToRealX(Width / 2);
					double dx = Math.Cos(Angle) * radius;
					double dy = Math.Sin(Angle) * radius;
					PointReal cul = C;
					PointReal cur = new PointReal(C.X + dx, C.Y + dy);
					return Globals.Perpend(UnRotatedPt, cul, cur);
				}

				return PointReal.Empty;
			}

			return PointReal.Empty;
		}

		/// <summary>
		/// Return the snapping point called "Ltsc" by calculating the perpendicular projection on the south AccuDraw frame "CLL" , "CLR".
		/// </summary>
		/// <param name="C"></param>
		/// <param name="fx"></param>
		/// <param name="UnRotatedPt"></param>
		private PointReal GetSnappedToX(PointReal C, int fx, PointReal UnRotatedPt)
		{
			// This mirrors GetSnappedToY for the X axis, using fx to pick the side.
			if (FrameStyle == FrameStyle.Rectangular || !(DeltaXLocked || DeltaYLocked))
				return new PointReal(UnRotatedPt.X, C.Y);

			if (FrameStyle == FrameStyle.Polar)
			{
				if (DeltaXLocked)
				{
					return new PointReal(C.X + Distance * fx, C.Y);
				}

				if (DeltaYLocked)
				{
					double radius = _Owner.FocusedMapControl.Grapher.DistToRealX(Width / 2);
					double dx = Math.Cos(Angle) * radius;
					double dy = Math.Sin(Angle) * radius;
					PointReal cul = C;
					PointReal cur = new PointReal(C.X + dx, C.Y + dy);
					return Globals.Perpend(UnRotatedPt, cul, cur);
				}

				return PointReal.Empty;
			}

			return PointReal.Empty;
		}

		/// <summary>
		/// Returns the snapped mouse position.
		/// </summary>
		/// <returns></returns>
		internal PointReal GetSnappedPoint()
		{
			_IsSnappedToAxis = false;
			_IsSnappedToDistance = false;

			PointReal Pt = _Owner.CurrentPoint;

			if (_Owner.FocusedMapControl == null || AccuOrigin.IsInvalid() || !Showing)
			{
				return Pt;
			}

			// Snapping is skipped when nothing could constrain the point (no axis snap, no
			// unrotated snap, no lock), or when CtrlAltSuspend is on and both Ctrl and Alt are
			// held; the raw cursor is then returned.
			if (!SnapToAxis && !SnapUnRotated && !DeltaXLocked && !DeltaYLocked ||
					CtrlAltSuspend && (Control.ModifierKeys & Keys.Alt) != 0 && (Control.ModifierKeys & Keys.Control) != 0)
				return Pt;

			double dDeltaX, dDeltaY, radius, trad;
			PointReal C, CUL, CUR, CLL, CLR;


			BaseMapControl mC = _Owner.FocusedMapControl;

			dDeltaX = mC.Grapher.DistToRealX(Tolerance / 2);
			dDeltaY = mC.Grapher.DistToRealY(Tolerance / 2);
			RectReal bounds = new RectReal();
			bounds.Emin = new PointReal(AccuOrigin.X - dDeltaX, AccuOrigin.Y - dDeltaY);
			bounds.Emax = new PointReal(AccuOrigin.X + dDeltaX, AccuOrigin.Y + dDeltaY);
			// Inside the tolerance box centred on the origin the cursor always snaps to the origin
			// itself. With Tolerance 10 the box is 5 pixels each way, converted to map units per
			// axis.
			if (Globals.IsPointInBox2D(_Owner.CurrentPoint, bounds))
			{
				return AccuOrigin;
			}

			// The frame may be rotated to the last segment. Locked offsets are built in frame
			// coordinates and then rotated about the origin by Rotangle.
			bool rotatedDone = Rotangle != 0;
			MatrixReal mRot = null;
			if (rotatedDone)
				mRot = Globals.Rotate2D(Rotangle, AccuOrigin);

			switch (FrameStyle)
			{
				case FrameStyle.Rectangular:
					// With only X locked, the point is projected onto a line parallel to the frame
					// Y axis at DeltaX. CUR only sets the direction of that line, so its length
					// does not matter.
					if (DeltaXLocked && !DeltaYLocked)
					{
						// yLocked
						CUL = new PointReal(AccuOrigin.X + DeltaX, AccuOrigin.Y);
						CUR = new PointReal(CUL.X, CUL.Y + mC.Grapher.DistToRealX(Width / 2));
						if (rotatedDone)
						{
							CUL = Globals.TransformPoint2D(CUL, mRot);
							CUR = Globals.TransformPoint2D(CUR, mRot);
						}

						Pt = Globals.Perpend(Pt, CUL, CUR);
					}
					else if (!DeltaXLocked && DeltaYLocked)
					{
						// xLocked
						CUL = new PointReal(AccuOrigin.X, AccuOrigin.Y + DeltaY);
						CUR = new PointReal(CUL.X + mC.Grapher.DistToRealX(Width / 2), CUL.Y);
						if (rotatedDone)
						{
							CUL = Globals.TransformPoint2D(CUL, mRot);
							CUR = Globals.TransformPoint2D(CUR, mRot);
						}

						Pt = Globals.Perpend(Pt, CUL, CUR);
					}

					else if (DeltaXLocked && DeltaYLocked)
					{
						// xyLocked
						Pt = new PointReal(AccuOrigin.X + DeltaX, AccuOrigin.Y + DeltaY);
						if (rotatedDone)
							Pt = Globals.TransformPoint2D(Pt, mRot);
					}

					break;
				case FrameStyle.Polar:
					if (DistanceLocked && !AngleLocked)
					{
						// Prad
						C = AccuOrigin;
						// With only the distance locked, the cursor direction is kept and its
						// length is forced to Distance. For example, with Distance 10 and the
						// cursor straight up from the origin, the point is origin + (0, 10).
						CUL = Pt;
						double gAngle = Globals.Angle2D(C, CUL);
						double dx = Math.Cos(gAngle) * Distance;
						double dy = Math.Sin(gAngle) * Distance;
						Pt = new PointReal(C.X + dx, C.Y + dy);
					}
					else if (!DistanceLocked && AngleLocked)
					{
						// atheta
						radius = mC.Grapher.DistToRealX(Width / 2);
						C = AccuOrigin;
						// Angle is stored unrotated, so the frame rotation is added to get the
						// world direction of the locked ray.
						double phi = Angle + Rotangle;
						double dx = Math.Cos(phi) * radius;
						double dy = Math.Sin(phi) * radius;
						CUL = new PointReal(C.X + dx, C.Y + dy);
						Pt = Globals.Perpend(Pt, C, CUL);
					}

					else if (DistanceLocked && AngleLocked)
					{
						// prad_atheta
						C = AccuOrigin;
						double phi = Angle + Rotangle;
						double dx = Math.Cos(phi) * Distance;
						double dy = Math.Sin(phi) * Distance;
						Pt = new PointReal(C.X + dx, C.Y + dy);
					}

					break;
				case FrameStyle.Absolute:
					Pt = AccuOrigin;
					break;

				default:
					break;
			}

			// These states already fix the point completely or leave nothing to snap to, so axis
			// and distance snapping are skipped.
			if (FrameStyle == FrameStyle.Absolute ||
					FrameStyle == FrameStyle.Rectangular && DeltaXLocked && DeltaYLocked ||
					FrameStyle == FrameStyle.Polar && AngleLocked ||
					!SnapToAxis && !SnapSameDistance)
				return Pt;

			if (SnapToAxis)
			{
				PointReal vtx, uwPt;
				bool found = false;
				PointReal cPt = PointReal.Empty;
				uwPt = _Owner.CurrentPoint;
				// The cursor is brought into frame coordinates so that the axis tests below
				// compare plain X and Y offsets.
				if (rotatedDone)
				{
					uwPt = Globals.TransformPoint2D(uwPt, Globals.Rotate2D(-Rotangle, AccuOrigin));
				}

				int fx, fy;
				// Pass 0 tests the rotated frame axes. If they give no hit, pass 1 retests against
				// the unrotated axes using the raw cursor, but only when SnapUnRotated is set, the
				// frame is rotated and no rectangular lock is active.
				for (int n = 0; n <= 1; ++n)
				{
					trad = mC.Grapher.DistToRealX(Tolerance);
					dDeltaY = mC.Grapher.DistToRealY(Tolerance);
					double dRad = mC.Grapher.DistToRealX(Width / 2);
					double dWid = mC.Grapher.DistToRealY(Width / 2);
					vtx = AccuOrigin;
					// These corners are computed but never read by the tests below.
					CUL = new PointReal(vtx.X - dRad, vtx.Y - dWid);
					CUR = new PointReal(vtx.X + dRad, vtx.Y - dWid);
					CLL = new PointReal(vtx.X + dRad, vtx.Y + dWid);
					CLR = new PointReal(vtx.X - dRad, vtx.Y + dWid);
					if (FrameStyle == FrameStyle.Rectangular)
					{
						// A locked rectangular offset pins that coordinate, so only the free
						// coordinate can snap to an axis.
						if (DeltaXLocked)
							uwPt.X = vtx.X + DeltaX;

						if (DeltaYLocked)
							uwPt.Y = vtx.Y + DeltaY;
					}

					C = vtx;
					double dx = uwPt.X - C.X;
					double dy = uwPt.Y - C.Y;
					if (FrameStyle == FrameStyle.Polar)
					{
						// In Polar style fx and fy carry the cursor's side of the origin so that a
						// locked distance is laid off on the correct side of the axis.
						fx = dx < 0 ? -1 : 1;
						fy = dy < 0 ? -1 : 1;
					}
					else
					{
						fx = fy = 0;
					}

					found = false;
					cPt = PointReal.Empty;
					// When the cursor is within tolerance of both axes, it snaps to the axis it is
					// nearer to: a smaller |dx| means it is closer to the Y axis.
					if (Math.Abs(dx) <= trad && Math.Abs(dy) <= dDeltaY)
					{
						cPt = Math.Abs(dx) < Math.Abs(dy) ? GetSnappedToY(C, fy, uwPt) : GetSnappedToX(C, fx, uwPt);
						found = true;
						_IsSnappedToAxis = true;
					}
					else if (Math.Abs(dx) <= trad)
					{
						cPt = GetSnappedToY(C, fy, uwPt);
						found = true;
						_IsSnappedToAxis = true;
					}
					else if (Math.Abs(dy) <= dDeltaY)
					{
						cPt = GetSnappedToX(C, fx, uwPt);
						found = true;
						_IsSnappedToAxis = true;
					}

					if (found)
					{
						// Discard a hit from a pass whose snapping option is turned off.
						if (((n == 0) && (!SnapToAxis)) ||
								((n == 1) && (!SnapUnRotated)))
						{
							found = false;
						}
					}

					if (found)
						break;

					if ((n == 0) && (!found))
					{
						if (!((FrameStyle == FrameStyle.Rectangular) && (DeltaXLocked || DeltaYLocked)))
						{
							if (SnapUnRotated && Rotangle != 0)
							{
								uwPt = _Owner.CurrentPoint;
								// Pass 1 works in world coordinates, so the final back-rotation
								// must not be applied.
								rotatedDone = false;
							}
						}
					}
				}

				if (found)
				{
					Pt = cPt;
					if (rotatedDone)
						Pt = Globals.TransformPoint2D(Pt, mRot);
				}
			}

			// Same-distance snapping only applies when no object snap is active and a previous
			// segment length exists. A point within Tolerance pixels of that length is pulled onto
			// the circle of radius _LastDistance. For example, with a last length of 20, a
			// tolerance of 0.5 map units and the cursor at 20.3, the point is moved to exactly 20
			// along the same direction.
			if (!_Owner.AccuSnap.IsSnappedNow() && SnapSameDistance && (_LastDistance > 0))
			{
				dDeltaX = Globals.Dist2D(Pt, AccuOrigin);
				dDeltaY = mC.Grapher.DistToRealX(Tolerance);
				if ((dDeltaX >= _LastDistance - dDeltaY) && (dDeltaX <= _LastDistance + dDeltaY))
				{
					PointReal other = Pt;
					PointReal o2 = AccuOrigin;
					// This variable holds the direction angle here, not a radius.
					radius = Globals.Angle2D(o2, other);
					other.X = o2.X + Math.Cos(radius) * (_LastDistance);
					other.Y = o2.Y + Math.Sin(radius) * (_LastDistance);
					Pt = other;
					_IsSnappedToDistance = true;
				}
			}

			return Pt;
		}

		/// <summary>
		/// Draw AccuDraw in the rubber list.
		/// </summary>
		internal void Draw()
		{
			PointReal AC = AccuOrigin;
			if (AC.IsInvalid())
				return;

			if (_Owner.FocusedMapControl == null)
				return;

			BaseMapControl mC = _Owner.FocusedMapControl;

			if (mC == null)
			{
				return; // Tant pis !
			}
			// With ScalePen the pixel width is divided by the smaller of the two screen-per-map
			// scale factors, so the frame keeps its on-screen width. If PenWidth is 0 or less, -1
			// is used.
			double penWidth;
			if (Globals.Preferences.ScalePen)
			{
				penWidth = -1;
				if (_PenWidth > 0)
				{
					double sx = mC.Grapher.ViewportArea.Width / mC.Grapher.CurrentParams.VisualWindow.Width;
					double sy = mC.Grapher.ViewportArea.Height / mC.Grapher.CurrentParams.VisualWindow.Height;
					double ssx = sx < sy ? sx : sy;
					penWidth = (float)(_PenWidth / ssx);
				}
			}
			else
			{
				penWidth = _PenWidth;
			}

			// All frame shapes carry Tag 1000 so that this call, and Showing going off, can remove
			// exactly them.
			_Owner.FocusedMapControl.GraphicMaster.ClearAlwaysList(1000);

			double radius = mC.Grapher.DistToRealX(Width / 2);
			double dWid = mC.Grapher.DistToRealY(Width / 2);
			PointReal ca = AccuOrigin;
			PointReal CUL = new PointReal(ca.X - radius, ca.Y - dWid);
			PointReal CUR = new PointReal(ca.X + radius, ca.Y + dWid);
			bool rotatedDone = Rotangle != 0;
			MatrixReal mRot = null;
			if (rotatedDone)
				mRot = Globals.Rotate2D(Rotangle, ca);

			BaseShape shape;
			if (FrameStyle == FrameStyle.Polar)
			{
				shape = new EllipseShape(CUL, CUR);
				shape.Flag = -2;
			}
			else
				shape = new RectangleShape(CUL, CUR);

			// Appliquer la rotation eventuelle sur la boîte englobante
			if (rotatedDone)
			{
				if (FrameStyle == FrameStyle.Polar)
					((EllipseShape)shape).RotationAngle = (Rotangle);
				else
					((RectangleShape)shape).RotationAngle = Rotangle;
				shape.UpdateBounds(_Owner.FocusedMapControl.Grapher);
			}

			shape.BrushStyle.Style = FillStyle.None;
			shape.PenStyle.Style = LineStyle.UseDashStyle;
			shape.PenStyle.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
			shape.PenStyle.Color = _FrameColor;
			shape.PenStyle.Thickness = (float)penWidth;
			shape.Tag = 1000;
			shape.UpdateBounds(mC.Grapher);
			mC.GraphicMaster.Add2AlwaysDisplayList(shape);
			// Axis tick marks are 20% of the frame width. The X and Y colours mark the positive
			// axes, and the hilite colour marks the negative ones.
			double tw = mC.Grapher.DistToRealX((int)(Width * 0.2));
			double th = tw;

			CUL = new PointReal(ca.X + radius - tw / 2, ca.Y);
			CUR = new PointReal(ca.X + radius + tw / 2, ca.Y);
			shape = new PolylineShape(new PointReal[] { CUL, CUR });
			if (rotatedDone)
			{
				shape.TransformMatrix = mRot;
				shape.ApplyTransform(mC.Grapher);
			}

			shape.PenStyle.Style = LineStyle.Solid;
			shape.PenStyle.Color = XAxisColor;
			shape.PenStyle.Thickness = (float)penWidth;
			shape.Tag = 1000;
			shape.UpdateBounds(mC.Grapher);
			mC.GraphicMaster.Add2AlwaysDisplayList(shape);

			CUL = new PointReal(ca.X, ca.Y + dWid - th / 2);
			CUR = new PointReal(ca.X, ca.Y + dWid + th / 2);
			shape = new PolylineShape(new PointReal[] { CUL, CUR });
			if (rotatedDone)
			{
				shape.TransformMatrix = mRot;
				shape.ApplyTransform(mC.Grapher);
			}

			shape.PenStyle.Style = LineStyle.Solid;
			shape.PenStyle.Color = YAxisColor;
			shape.PenStyle.Thickness = (float)penWidth;
			shape.Tag = 1000;
			shape.UpdateBounds(mC.Grapher);
			mC.GraphicMaster.Add2AlwaysDisplayList(shape);

			CUL = new PointReal(ca.X - radius + tw / 2, ca.Y);
			CUR = new PointReal(ca.X - radius - tw / 2, ca.Y);
			shape = new PolylineShape(new PointReal[] { CUL, CUR });
			if (rotatedDone)
			{
				shape.TransformMatrix = mRot;
				shape.ApplyTransform(mC.Grapher);
			}

			shape.PenStyle.Style = LineStyle.Solid;
			shape.PenStyle.Color = HiliteColor;
			shape.PenStyle.Thickness = (float)penWidth;
			shape.Tag = 1000;
			shape.UpdateBounds(mC.Grapher);
			mC.GraphicMaster.Add2AlwaysDisplayList(shape);

			CUL = new PointReal(ca.X, ca.Y - dWid + th / 2);
			CUR = new PointReal(ca.X, ca.Y - dWid - th / 2);
			shape = new PolylineShape(new PointReal[] { CUL, CUR });
			if (rotatedDone)
			{
				shape.TransformMatrix = mRot;
				shape.ApplyTransform(mC.Grapher);
			}

			shape.PenStyle.Style = LineStyle.Solid;
			shape.PenStyle.Color = HiliteColor;
			shape.PenStyle.Thickness = (float)penWidth;
			shape.Tag = 1000;
			shape.UpdateBounds(mC.Grapher);
			mC.GraphicMaster.Add2AlwaysDisplayList(shape);

			// draw tolerance box
			double dx = mC.Grapher.DistToRealX(Tolerance / 2);
			double dy = mC.Grapher.DistToRealY(Tolerance / 2);
			CUL = new PointReal(ca.X - dx, ca.Y - dy);
			CUR = new PointReal(ca.X + dx, ca.Y + dy);

			RectangleShape rs = new RectangleShape(CUL, CUR);
			rs.RotationAngle = (float)Rotangle;
			rs.UpdateBounds(_Owner.FocusedMapControl.Grapher);

			rs.BrushStyle.Style = FillStyle.None;
			rs.PenStyle.Style = LineStyle.Solid;
			rs.PenStyle.Color = HiliteColor;
			rs.PenStyle.Thickness = (float)penWidth;
			rs.Tag = 1000;
			shape.UpdateBounds(mC.Grapher);
			mC.GraphicMaster.Add2AlwaysDisplayList(rs);
		}

		/// <summary>
		/// Move the AccuDraw to the end of a segment and orient it along the segment.
		/// </summary>
		/// <param name="fromPt">Start of the segment</param>
		/// <param name="toPt">End of the segment</param>
		/// <param name="reversed">True to place the AccuDraw at the start of the segment</param>
		public void UpdatePosition(PointReal fromPt, PointReal toPt, bool reversed)
		{
			if (_Showing)
			{
				EraseAuxLines();
				_Showing = false;
			}

			// The new origin takes the segment angle and length, so the next point can snap to the
			// same length and direction. The state is cleared first so that the Showing setter
			// redraws instead of returning early.
			_Rotangle = RotateToSegments ? Globals.Angle2D(fromPt, toPt) : 0;
			_LastDistance = Globals.Dist2D(fromPt, toPt);
			AccuOrigin = reversed ? fromPt : toPt;
			Showing = true;
		}

		/// <summary>
		/// Change the origin and the rotation angle of the AccuDraw.
		/// </summary>
		/// <param name="origin">The new origin</param>
		/// <param name="angle">The new rotation angle</param>
		public void ChangeOrigin(PointReal origin, double angle)
		{
			// The frame is redisplayed only if it was showing before, so a hidden frame stays
			// hidden after it is moved.
			bool wasShowing = _Showing;
			if (_Showing)
			{
				EraseAuxLines();
				_Showing = false;
			}

			AccuOrigin = origin;
			_Rotangle = angle;
			if (wasShowing && Enabled)
				Showing = true;
		}

		internal void Change()
		{
			_Owner.OnAccuDrawChange();
		}

		/// <summary>
		/// Show the AccuDraw without rotation.
		/// </summary>
		public void ShowUnRotated()
		{
			ChangeOrigin(AccuOrigin, 0);
		}

		/// <summary>
		/// Returns the current offsets (or distance and angle in Polar style) of the snapped point from the AccuDraw origin.
		/// </summary>
		/// <param name="deltaX">The X offset or the distance</param>
		/// <param name="deltaY">The Y offset or the angle</param>
		public void CurrentDimensions(ref double deltaX, ref double deltaY)
		{
			if (FrameStyle == FrameStyle.Absolute || AccuOrigin.IsInvalid())
			{
				deltaX = 0;
				deltaY = 0;
				return;
			}

			PointReal pt = _Owner.GetSnappedPoint();
			if (FrameStyle == FrameStyle.Rectangular)
			{
				// Offsets are reported in frame coordinates. In Polar style the angle is given
				// relative to the frame rotation, matching how Angle is stored.
				MatrixReal rot = Globals.Rotate2D(-_Rotangle, AccuOrigin);
				pt = Globals.TransformPoint2D(pt, rot);
				deltaX = pt.X - AccuOrigin.X;
				deltaY = pt.Y - AccuOrigin.Y;
				return;
			}

			if (FrameStyle == FrameStyle.Polar)
			{
				deltaX = Globals.Dist2D(AccuOrigin, pt);
				deltaY = Globals.Angle2D(AccuOrigin, pt) - _Rotangle;
			}
		}
	};

}
