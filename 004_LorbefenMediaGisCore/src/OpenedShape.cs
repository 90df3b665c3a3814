namespace Lorbefen.MediaGis.Core
{
	using System;
	using System.IO;
	using System.Drawing;
	using System.Drawing.Drawing2D;
	
	/// <summary>
	/// Base for shapes drawn as a pen-stroked polyline; holds its own PenStyle so each shape can be
	/// styled on its own.
	/// </summary>
	public abstract class OpenedShape : BaseShape
	{
		private PenStyle _PenStyle = new PenStyle();

		protected override PenStyle GetPenStyle()
		{
			return _PenStyle;
		}	//	get PenStyle
		
		protected override void SetPenStyle(PenStyle value)
		{
			_PenStyle = value;
		}	//	set PenStyle
		
		public OpenedShape (int numPts, bool canGrow)
			: base(numPts, canGrow)
		{
		}	//	constructor
		
		
		/// <summary>
		/// The base is always built growable so AddPoints can fill it; the caller's canGrow is
		/// applied only after the points are in.
		/// </summary>
		public OpenedShape (PointReal[] points, bool canGrow)
			: base(points.GetUpperBound(0)-points.GetLowerBound(0) + 1, true)	// Every shape object should be able to grow!
		{
			// BeginUpdate/EndUpdate wrap the bulk add so any update work runs once, after all
			// points are added.
			Points.BeginUpdate();
			Points.AddPoints(points);
			Points.EndUpdate();
			Points.CanGrow = canGrow;
		}	//	constructor
		
		
		/// <summary>
		/// Same pattern as the array constructor: built growable, filled by copying, then given the
		/// caller's growth setting.
		/// </summary>
		public OpenedShape (Vector vector, bool canGrow)
			: base(vector.Count, true)	// Every shape object should be able to grow!
		{
			Points.CopyFrom(vector);
			Points.CanGrow = canGrow;
		}	//	constructor
		
		
		
		/// <summary>
		/// Always draws once in Normal mode, then draws again in the requested mode over it, so a
		/// highlight or selection mode is layered on top of the plain line.
		/// </summary>
		public override void Draw(Grapher grapher, ref Bitmap bitmap, Graphics graphics, RectReal clipArea, Region region, ShapeDrawMode drawMode)
		{
            //	We don't know if we have to construct a drawingPath, so we pass
            //	  the clippingRegion as an argument and if we get an overlap we
            //	  create our drawingPath
			
			DrawPoints.DrawOpened(grapher, graphics, clipArea, Bounds, PenStyle, TransformMatrix, ShapeDrawMode.Normal);
			if (drawMode != ShapeDrawMode.Normal)
			{
				DrawPoints.DrawOpened(grapher, graphics, clipArea, Bounds, PenStyle, TransformMatrix, drawMode);
			}	//	if (dmCategory)
		}	//	Draw()
		
		
		/// <summary>
		/// An open line encloses no area, so it never contains another shape.
		/// </summary>
		public override bool FullyContains(BaseShape shape)
		{
			return false;
		}	//	FullyContains()
		
		
		public override bool Contains(BaseShape shape)
		{
			return false;
		}	//	Contains()
		
		
		public override bool Intersects(BaseShape shape)
		{
			return IntersectShape(shape);
		}	//	Intersects()
		
		
		/// <summary>
		/// The centroid of the other shape is tested against this line at zero aperture; it is
		/// contained when it lies on a vertex or a segment.
		/// </summary>
		public override bool ContainsCentroid(BaseShape shape)
		{
			double distance = 0, x, y;
			shape.Centroid(out x, out y);
			int pointCode = DrawPoints.PointOnPolyLine2D(Globals.Point2D(x, y), ref distance, 0, TransformMatrix);
			return pointCode >= Globals.PICKED_SEGMENT;
		}	//	ContainsCentroid()
		
		
		public override bool Outside(BaseShape shape)
		{
			// True when the shapes cross or when the other shape lies fully outside this line.
			return IntersectShape(shape) || FullyOutside(shape);
		}	//	Outside()
		
		
		public override bool FullyOutside(BaseShape shape)	// Here we accept paths and areas (closed shape) !
		{
			// Single-point case: the shape counts as outside only if none of its points is within
			// TouchLimit of any part of this line.
			if (CheckIsOnePoint(shape))
			{
				double distance;
                System.Collections.Generic.List<Vector> vectors = Globals.GetListOfVectors(this);
				for (int i = 0; i < vectors.Count; i++)
				{
					for (int j = 0; j < shape.Points.Count; j++)
					{
						distance = 0;
						if (vectors[i].PointOnPolyLine2D(shape.Points[j], ref distance, Globals.Preferences.TouchLimit, Globals.IDENTITY_MATRIX2D) == Globals.PICKED_SEGMENT)
						{
							return false;
						}	//	if (Points.PointOnPolyLine2D())
					}	//	for (j)
				}	//	for (i)
				return true;
			}	//	if (CheckIsOnePoint())
			
			// Open against open: outside means no segment of either line crosses the other.
			// Single-part lines are compared directly; otherwise every pair of parts is tested.
			if (!shape.IsClosed())	// If shape is not an area (close shape) !
			{
				if (Points.Parts.Count < 2 && shape.Points.Parts.Count < 2)
				{
					return !Globals.VectIntersect(DrawPoints, shape.DrawPoints, null, false, false);
				}	//	if (Points.Parts.Count < 2)
				else
				{
                    System.Collections.Generic.List<Vector> vects1 = Globals.GetListOfVectors(this);
                    System.Collections.Generic.List<Vector> vects2 = Globals.GetListOfVectors(shape);
					
					for (int i = 0; i < vects1.Count; i++)
					{
						for (int j = 0; j < vects2.Count; j++)
						{
							if (Globals.VectIntersect(vects1[i], vects2[j], null, false, false))
							{
								return false;
							}	//	if
						}	//	for (j)
					}	//	for (i)
					return true;
				}	//	else
			}	//	if (!shape.IsClosed())
			
			else // if shape is an area as well as this object
			{
				// Closed case: outside means no vertex of this shape falls inside or on the other
				// shape's polygon (a code of -2 or higher) at TouchLimit tolerance.
				double distance;
				
				if (Points.Parts.Count < 2 && shape.Points.Parts.Count < 2)
				//	If neither this nor shape are multi-part...
				{
					for (int i = 0; i < DrawPoints.Count; i++)
					{
						// Check if each point of this is in the shape...
						if (shape.DrawPoints.PointInPolygon2D(DrawPoints[i], out distance, Globals.Preferences.TouchLimit, Globals.IDENTITY_MATRIX2D) >= Globals.PICKED_INTERIOR)
						{
							// If yes return false
							return false;
						}	//	if (ptc >= -2)
					}	//	for (i)
					
					//	If no...
					return true;
				}	//	if (Points.Parts.Count < 2)
				else
				{
                    // Multi-part case: every vertex of every part of this shape is tested against
                    // every part of the other; one hit is enough to return false.
                    System.Collections.Generic.List<Vector> vects1 = Globals.GetListOfVectors(this);
                    System.Collections.Generic.List<Vector> vects2 = Globals.GetListOfVectors(shape);
					
					for (int i = 0; i < vects1.Count; i++)
					{
						Vector vct1 = vects1[i];
						for (int j = 0; j < vct1.Count; j++)
						{
							for (int k = 0; k < vects2.Count; k++)
							{
								if (vects2[k].PointInPolygon2D(vct1[j], out distance, Globals.Preferences.TouchLimit, Globals.IDENTITY_MATRIX2D) >= Globals.PICKED_INTERIOR)
								{
									return false;
								}	//	if
							}	//	for (k)
						}	//	for (j)
					}	//	for (i)
					return true;
				}	//	else (this || shape || both are multi-part)
			}	//	else (both are an area != path)
		}	//	FullyOutside()
		
		
		/// <summary>
		/// Control points are the nodes in order, then the move handle at index Count, then the
		/// rotate handle at Count+1; GetControlPointType depends on this layout.
		/// </summary>
		public override Vector GetControlPoints(Grapher grapher)
		{
			PointReal movePt, rotatePt;
			Vector pnts = new Vector(Points.Count + 2);
			pnts.CopyFrom(Points);
			MoveAndRotateControlPts(out movePt, out rotatePt);
			pnts.Add(movePt);
			pnts.Add(rotatePt);
			return pnts;
		}	//	GetControlPoints()
		
		
		/// <summary>
		/// Index mapping must match GetControlPoints. Any index outside 0..Count+1 returns None.
		/// </summary>
		public override ControlPointType GetControlPointType(int index)
		{
			ControlPointType cpt = ControlPointType.None;
			
			if (index >= 0 && index < Points.Count)
			{
				cpt = ControlPointType.Node;
			}	//	if (inRange)
			else if (index == Points.Count)
			{
				cpt = ControlPointType.Move;
			}	//	if (inRange)
			else if (index == Points.Count + 1)
			{
				cpt = ControlPointType.Rotate;
			}	//	if (inRange)
			
			//	default None

			return cpt;
		}	//	GetControlPointType()
		
		
		public override void Initialize()
		{
			// Override Initialize() so that we get a new (default) PenStyle
			// rather than a reference to the one in Globals.Preferences !!
			PenStyle.CopyFrom(Globals.Preferences.DefPenStyle);
		}	//	Initialize()
		
		
		public override void LoadFromStream(BinaryReader r)
		{
			base.LoadFromStream(r);
			PenStyle.LoadFromStream(r);
		}	//	LoadFromStream()
		
		
		/// <summary>
		/// The move handle is the global rotate point when one is set, otherwise the centroid. The
		/// rotate handle sits on the same Y, two thirds of the way from the move handle to the
		/// right edge of the bounds. For example, move X 10 and Emax.X 40 give rotate X 30.
		/// </summary>
		protected void MoveAndRotateControlPts(out PointReal movePt, out PointReal rotatePt)
		{
			if (!Globals.Preferences.GRotatePoint.IsInvalid())
			{
				movePt = Globals.Preferences.GRotatePoint;
			}	//	if
			else
			{
				Centroid(out movePt.X, out movePt.Y);
			}	//	else
			rotatePt.Y = movePt.Y;
			rotatePt.X = movePt.X + (Bounds.Emax.X - movePt.X) * 0.6666666666666666;
		}	//	MoveAndRotateControlPts()
		
		
		/// <summary>
		/// The base result is returned when it is -2 or higher. Otherwise the point is tested
		/// against the polyline, using either the drawn or the stored points.
		/// </summary>
		public override int PointCode(PointReal point, double aperture, ref double distance, bool selectPickingInside, bool useDrawPoints)
		{
			int basePC = base.PointCode(point, aperture, ref distance, selectPickingInside, useDrawPoints);
			if (basePC >= -2)
			{
				return basePC;
			}
			Vector pnts = (useDrawPoints ? DrawPoints : Points);
			return pnts.PointOnPolyLine2D(point, ref distance, aperture, TransformMatrix);
		}	//	PointCode()
		
		
		/// <summary>
		/// The pen style is written after the base data; LoadFromStream must read it back in the
		/// same order.
		/// </summary>
		public override void SaveToStream(BinaryWriter w)
		{
			base.SaveToStream(w);
			PenStyle.SaveToStream(w);
		}	//	SaveToStream()
		
	}	//	class OpenedShape
}	//	namespace Lorbefen
