namespace Lorbefen.MediaGis.Core
{
	using System;
	using System.IO;
	using System.Drawing;
	using System.Drawing.Drawing2D;

	/// <summary>
	/// An area shape: adds a fill BrushStyle to the pen outline and reports itself as closed.
	/// </summary>
	public abstract class ClosedShape : OpenedShape
	{
		private BrushStyle _brushStyle = new BrushStyle();

		protected override BrushStyle GetBrushStyle()
		{
			return _brushStyle;
		}	//	get BrushStyle
		
		protected override void SetBrushStyle(BrushStyle value)
		{
			_brushStyle = value;
		}	//	set BrushStyle
		
		
		public ClosedShape(int numPoints, bool canGrow)
			: base(numPoints, canGrow)
		{
		}	//	constructor
		
		
		public ClosedShape(PointReal[] points, bool canGrow)
			: base(points, canGrow)
		{
		}	//	constructor
		
		
		/// <summary>
		/// Gradient brushes depend on the on-screen bounds, so one is built for this draw only and
		/// disposed afterwards. Any existing CustomBrush is left untouched.
		/// </summary>
		public override void Draw(Grapher grapher, ref Bitmap bitmap, Graphics graphics, RectReal clipArea, Region region, ShapeDrawMode drawMode)
		{
			//	We don't know if we have to construct a drawingPath, so we pass
			//	  the clippingRegion as an argument and if we get an overlap we
			//	  create our drawingPath
			
			Brush brush = null;
			if (BrushStyle.CustomBrush == null)
			{
				if (BrushStyle.Style == FillStyle.QuickGradient || BrushStyle.Style == FillStyle.Gradient)
				{
					brush = BrushStyle.CreateGradientBrush(grapher.RealToRect(Bounds));
					BrushStyle.CustomBrush = brush;
				}	//	if
			}	//	if

			DrawPoints.DrawClosed(grapher, graphics, clipArea, Bounds, PenStyle, BrushStyle, TransformMatrix, ShapeDrawMode.Normal);
			if (drawMode != ShapeDrawMode.Normal)
			{
				DrawPoints.DrawClosed(grapher, graphics, clipArea, Bounds, PenStyle, BrushStyle, TransformMatrix, drawMode);
			}	//	if

			// Only the brush made above is disposed and cleared, so a CustomBrush supplied by the
			// caller stays in place.
			if (brush != null)
			{
				brush.Dispose();
				BrushStyle.CustomBrush = null;
			}	//	if
		}	//	Draw()
		
		
		/// <summary>
		/// The pen defaults are copied first by the base, then the brush defaults.
		/// </summary>
		public override void Initialize()
		{
			// Override Initialize() so that we get a new (default) BrushStyle
			// rather than a reference to the one in Globals.Preferences !!
			base.Initialize();
			BrushStyle.CopyFrom(Globals.Preferences.DefBrushStyle);
		}	//	Initialize()
		
		
		public override bool IsClosed()
		{
			return true;
		}	//	IsClosed()
		
		
		/// <summary>
		/// Inside picking runs only when selectPickingInside is set and the edge test in the base
		/// did not already hit.
		/// </summary>
		public override int PointCode(PointReal point, double aperture, ref double distance, bool selectPickingInside, bool useDrawPoints)
		{
			//	see if it's inside our bounding box
			int basePC = base.PointCode(point, aperture, ref distance, selectPickingInside, useDrawPoints);
			if (basePC >= Globals.PICKED_INTERIOR || !selectPickingInside)
			{
				return basePC;
			}	//	if
			
			Vector pnts = (useDrawPoints ? DrawPoints : Points);
			
			if (pnts.Parts.Count < 2)
			{
				basePC = pnts.PointInPolygon2D(point, out distance, aperture, TransformMatrix);
			}	//	if
			else
			{
				// Multi-part path: each part is copied into its own polygon and tested in turn.
				// Parts holds start indices, so a part ends one before the next start, and the
				// last part ends at Count-1. The loop stops at the first hit or after the last
				// part.
				int partIndex = 0;
				int ptStart = pnts.Parts[0];
				int ptEnd = pnts.Parts[1] - 1;
				Vector tmpVector = new Vector(4);
				while (true)
				{
					tmpVector.Clear();
					for (int i = ptStart; i <= ptEnd; ++i)
					{
						tmpVector.Add(pnts[i]);
					}	//	for (i)
					basePC = tmpVector.PointInPolygon2D(point, out distance, aperture, TransformMatrix);
					if (basePC >= Globals.PICKED_INTERIOR || partIndex >= pnts.Parts.Count-1)
					{
						break;
					}	//	if
					++partIndex;
					ptStart = pnts.Parts[partIndex];
					ptEnd = (partIndex < pnts.Parts.Count-1 ? pnts.Parts[partIndex + 1] - 1 : pnts.Count - 1);
				}	//	while (true)
			}	//	else

			return basePC;
		}	//	PointCode()
		
		
		public override void LoadFromStream(BinaryReader reader)
		{
			base.LoadFromStream(reader);
			BrushStyle.LoadFromStream(reader);
		}	//	LoadFromStream()
		
		
		/// <summary>
		/// The brush is written after the pen and base data, matching the read order in
		/// LoadFromStream.
		/// </summary>
		public override void SaveToStream(BinaryWriter writer)
		{
			base.SaveToStream(writer);
			BrushStyle.SaveToStream(writer);
		}	//	SaveToStream()
		
		
		/// <summary>
		/// Only counts a point shape as contained when each of its points is strictly inside (a
		/// code of -2) some part of this shape.
		/// </summary>
		public override bool FullyContains(BaseShape shape)	// Here we accept only closed shapes !!
		{
			double distance = 0;

			if (CheckIsOnePoint(shape))
			{
                System.Collections.Generic.List<Vector> vectors = Globals.GetListOfVectors(this);
				int counter = 0;
				distance = 0;
				for (int i = 0; i < vectors.Count; i++)
				{
					for (int j = 0; j < shape.Points.Count; j++)
					{
						if (vectors[i].PointInPolygon2D(shape.Points[j], out distance, Globals.Preferences.TouchLimit, Globals.IDENTITY_MATRIX2D) == Globals.PICKED_INTERIOR)
						{
							counter++;
							break;
						}	//	if (Points.PointInPolygon2D())
					}	//	for (j)
				}	//	for (i)
				return (counter == shape.Points.Count);
			}	//	if (CheckIsOnePoint())
			
			else if (shape.Points.Count > 1)
			{
				if (!(shape.IsClosed()))	// If shape is not an area (close shape) !
				{
					if (Points.Parts.Count < 2 && shape.Points.Parts.Count < 2)
					{
						// Open shape inside an area: any crossing fails at once. Otherwise every
						// vertex of the line must give a code of -2.
						if (Globals.VectIntersect(DrawPoints, shape.DrawPoints, null, true, false))
						{
							return false;
						}
						
						int counter = 0;
						for (int i = 0; i < shape.DrawPoints.Count; i++)
						{
							// Check each point of the shape against this...
							if (DrawPoints.PointInPolygon2D(shape.DrawPoints[i], out distance, Globals.Preferences.TouchLimit, Globals.IDENTITY_MATRIX2D) == Globals.PICKED_INTERIOR)
							{
								counter++;
							}	//	if (ptc == -2)
						}	//	for (i)
						
						return counter == shape.DrawPoints.Count;
					}	//	if (Points.Parts.Count < 2)
					
					else
					{
                        System.Collections.Generic.List<Vector> vects1 = Globals.GetListOfVectors(this);	//	v1
                        System.Collections.Generic.List<Vector> vects2 = Globals.GetListOfVectors(shape);		//	v2
						
						for (int i = 0; i < vects1.Count; i++)
						{
							for (int j = 0; j < vects2.Count; j++)
							{
								if (Globals.VectIntersect(vects1[i], vects2[j], null, true, false))
								{
									return false;
								}	//	if
							}	//	for (j)
						}	//	for (i)
						
						// Check if each point of the shape is in one of this's parts...
							
						int counter = 0;
						distance = 0;
						
						int total = 0;
						for (int i = 0; i < vects2.Count; i++)	//	v2
						{
							Vector v = vects2[i];	//	v2
							total += v.Count;
							for (int k = 0; k < v.Count; k++)
							{
								for (int j = 0; j < vects1.Count; j++)	//	v1
								{
									if (vects1[j].PointInPolygon2D(v[k], out distance, Globals.Preferences.TouchLimit, Globals.IDENTITY_MATRIX2D) == Globals.PICKED_INTERIOR)
									{
										counter++;
										break;
									}	//	if (ptc == -2)
								}	//	for (j)
							}	//	for (k)
						}	//	for (i)	
						return counter == total;
					}	//	else (multi-part shape)
				}	//	(!shape).IsClosed()
				
				else	// if shape is an area (closed shape) ...
				{
					// Single-part shapes are tested using DrawPoints and multi-part shapes using
					// Points, on both sides.
					Vector v1 = (Points.Parts.Count < 2 ? DrawPoints : Points);
					//	(THIS)
					
					Vector v2 = (shape.Points.Parts.Count < 2 ? shape.DrawPoints : shape.Points);
					//	(SHAPE)
					
					int v1PartCount = v1.Parts.Count;
					int v11, v12;
					int partCount = 0;
					if (v1PartCount < 2)
					{
						v11 = 0;
						v12 = v1.Count - 1;
					}	//	if
					else
					{
						v11 = v1.Parts[0];
						v12 = v1.Parts[1] - 1;
					}	//	else
					int vInCounter = 0;
					Vector vect1 = new Vector(v1.Count);
					Vector vect2 = new Vector(v2.Count);
					Vector vectInt = new Vector(2);
					vectInt.Add(PointReal.Invalid);
					vectInt.Add(PointReal.Invalid);
					// For each part of this shape, counts the parts of the other shape whose every
					// vertex lies inside it (epsilon 1e-8) and whose edges do not cross it.
					while (true)
					{
						vect1.Clear();
						for (int j = v11; j <= v12; j++)
						{
							vect1.Add(v1[j]);						//	v1
						}	//	for (j)
						
						double epsilon = Globals.TOL_EPSILON;
						int v2PartCount = v2.Parts.Count;
						int v2idx = 0, v21, v22;
						if (v2PartCount < 2)
						{
							v21 = 0;
							v22 = v2.Count-1;
						}	//	if
						else
						{
							v21 = v2.Parts[0];
							v22 = v2.Parts[1]-1;
						}	//	else
						while (true)
						{
							vect2.Clear();
							for (int k = v21; k <= v22; k++)
							{
								vect2.Add(v2[k]);		//	v2
							}	//	for (k)
							
							int counter = 0;
							for (int j = 0; j < vect2.Count; j++)
							{
								if (vect1.VertLineMethodPointInPolygon2D(vect2[j], out distance, epsilon) >= Globals.PICKED_INTERIOR)	//	v1
								{
									counter++;
								}	//	if
							}	//	for (j)
							if (counter == vect2.Count)
							{
								if (!Globals.VectIntersect(vect1, vect2, null, true, false))	//	v1, v2
								{
									vInCounter++;
								}	//	if (!)
								else
								{
									// When whole polylines report a crossing, each edge of the
									// other part is tested alone; the part still counts if no
									// single edge crosses.
									bool areInt = false;
									for (int j = 0; j < vect2.Count - 1; j++)
									{
										vectInt[0] = vect2[j];
										vectInt[1] = vect2[j + 1];
										if (Globals.VectIntersect(vect1, vectInt, null, true, false))
										{
											areInt = true;
											break;
										}	//	if
									}	//	for (j)
									if (!areInt)
									{
										vInCounter++;
									}	//	if (!)
								}	//	else
							}	//	if (counter)
							if (v2PartCount < 2)
							{
								break;
							}	//	if
							++v2idx;
							if (v2idx >= v2PartCount)
							{
								break;
							}	//	if
							v21 = v2.Parts[v2idx];
							v22 = (v2idx < v2PartCount-1 ? v2.Parts[v2idx+1]-1 : v2.Count-1);
						}	//	while (true)
						
						// Returns early once every part of the other shape has been matched, or
						// its only part if it has one.
						if (vInCounter > 0)
						{
							if (v2.Parts.Count < 2)
							{
								if (vInCounter == 1)
								{
									return true;
								}	//	if
							}	//	if (!)
							else
							{
								if (vInCounter == v2.Parts.Count)
								{
									return true;
								}	//	if
							}	//	else
						}	//	if (vInCounter)
						if (v1PartCount < 2)
						{
							break;
						}	//	if
						++partCount;
						if (partCount >= v1PartCount)
						{
							break;
						}	//	if
						v11 = v1.Parts[partCount];
						v12 = (partCount < v1PartCount-1 ? v1.Parts[partCount+1]-1 : v1.Count-1);
					}	//	while (true)
					
					// Contained only when the number of matched parts equals the number of parts
					// of the other shape, or exactly one part when it has a single part.
					if (v2.Parts.Count >= 2)
					{
						return (vInCounter == v2.Parts.Count);
					}	//	if (v2.Parts.Count >= 2)
					
					return vInCounter == 1;
				}	//	else if (shape).IsClosed()
			}	//	else if (shape.Points.Count > 1)
			
			return false;
		}	//	FullyContains()
		
		
		public override bool Contains(BaseShape shape)
		{
			return IntersectShape(shape) || FullyContains(shape);
		}	//	Contains()
		
		
		public override bool Intersects(BaseShape shape)
		{
			return IntersectShape(shape);
		}	//	Intersects()
		
		
		public override bool ContainsCentroid(BaseShape shape)
		{
			double x, y;
			shape.Centroid(out x, out y);	//	method used by OpenedShape or TextShape also!
			return IsPointInsideMe(x, y);
		}	//	ContainsCentroid()
		
		
		/// <summary>
		/// This area lies outside unless the other shape fully contains it.
		/// </summary>
		public override bool Outside(BaseShape shape)
		{
			return !shape.FullyContains(this);
		}	//	Outside()
		
		
		public override bool FullyOutside(BaseShape shape)
		{
			return (!IntersectShape(shape) && !shape.FullyContains(this));
		}	//	FullyOutside()
		
	}	//	class ClosedShape
}	//	namespace Lorbefen
