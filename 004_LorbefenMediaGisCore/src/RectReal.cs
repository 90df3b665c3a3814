using System;
using System.IO;

namespace Lorbefen.MediaGis.Core
{
	/// <summary>
	/// A rectangle in world coordinates given by its two corners. Emin and Emax are plain fields
	/// so single coordinates can be set in place; constructors keep the corners as given, so call
	/// Normalize to order them.
	/// </summary>
	public struct RectReal
	{
		public PointReal Emin;
		public PointReal Emax;

		public RectReal(double xmin, double ymin, double xmax, double ymax)
		{
			Emin = new PointReal(xmin, ymin);
			Emax = new PointReal(xmax, ymax);
		}

		public RectReal(PointReal emin, PointReal emax)
		{
			Emin = emin;
			Emax = emax;
		}

		/// <summary>
		/// The default view window, (0,0)-(100,100).
		/// </summary>
		public static RectReal Default
		{
			get
			{
				return new RectReal(0, 0, 100, 100);
			}
		}

		/// <summary>
		/// The inverted rectangle (MAXCOORD..MINCOORD) that any point or box enlarges.
		/// </summary>
		public static RectReal Invalid
		{
			get
			{
				return new RectReal(Globals.MAXCOORD, Globals.MAXCOORD, Globals.MINCOORD, Globals.MINCOORD);
			}
		}

		public static RectReal Empty
		{
			get
			{
				return new RectReal(0, 0, 0, 0);
			}
		}

		public double Xmin
		{
			get { return Emin.X; }
			set { Emin.X = value; }
		}

		public double Ymin
		{
			get { return Emin.Y; }
			set { Emin.Y = value; }
		}

		public double Xmax
		{
			get { return Emax.X; }
			set { Emax.X = value; }
		}

		public double Ymax
		{
			get { return Emax.Y; }
			set { Emax.Y = value; }
		}

		public double Width
		{
			get { return Emax.X - Emin.X; }
		}

		public double Height
		{
			get { return Emax.Y - Emin.Y; }
		}

		public PointReal Center
		{
			get { return new PointReal((Emin.X + Emax.X) / 2, (Emin.Y + Emax.Y) / 2); }
		}

		/// <summary>
		/// Orders the corners so that Emin holds the smaller and Emax the larger coordinates.
		/// </summary>
		public void Normalize()
		{
			double t;
			if (Emin.X > Emax.X)
			{
				t = Emin.X;
				Emin.X = Emax.X;
				Emax.X = t;
			}
			if (Emin.Y > Emax.Y)
			{
				t = Emin.Y;
				Emin.Y = Emax.Y;
				Emax.Y = t;
			}
		}

		/// <summary>
		/// True when the corners are inverted, as in Invalid (nothing has been added yet).
		/// </summary>
		public bool IsInvalid()
		{
			return (Emin.X > Emax.X) || (Emin.Y > Emax.Y);
		}

		/// <summary>
		/// True when the rectangle has no area (zero or negative width or height).
		/// </summary>
		public bool IsEmpty()
		{
			return (Emax.X - Emin.X <= 0) || (Emax.Y - Emin.Y <= 0);
		}

		/// <summary>
		/// True when this rectangle lies wholly inside r (edges may touch).
		/// </summary>
		public bool IsFullInsideBounds(RectReal r)
		{
			return (Emin.X >= r.Emin.X) && (Emax.X <= r.Emax.X) && (Emin.Y >= r.Emin.Y) && (Emax.Y <= r.Emax.Y);
		}

		/// <summary>
		/// True when this rectangle and r overlap (edges may touch).
		/// </summary>
		public bool IsInsideBounds(RectReal r)
		{
			return (Emin.X <= r.Emax.X) && (Emax.X >= r.Emin.X) && (Emin.Y <= r.Emax.Y) && (Emax.Y >= r.Emin.Y);
		}

		public bool IsPointInside(PointReal p)
		{
			return (p.X >= Emin.X) && (p.X <= Emax.X) && (p.Y >= Emin.Y) && (p.Y <= Emax.Y);
		}

		public void Inflate(double dx, double dy)
		{
			Emin.X -= dx;
			Emin.Y -= dy;
			Emax.X += dx;
			Emax.Y += dy;
		}

		/// <summary>
		/// The common part of both rectangles, or Empty when they do not overlap.
		/// </summary>
		public RectReal IntersectRect(RectReal r)
		{
			if (!IsInsideBounds(r))
				return Empty;
			return new RectReal(Math.Max(Emin.X, r.Emin.X), Math.Max(Emin.Y, r.Emin.Y),
				Math.Min(Emax.X, r.Emax.X), Math.Min(Emax.Y, r.Emax.Y));
		}

		public void LoadFromStream(BinaryReader reader)
		{
			Emin.LoadFromStream(reader);
			Emax.LoadFromStream(reader);
		}

		public void SaveToStream(BinaryWriter writer)
		{
			Emin.SaveToStream(writer);
			Emax.SaveToStream(writer);
		}

		public static bool operator ==(RectReal r1, RectReal r2)
		{
			return (r1.Emin == r2.Emin) && (r1.Emax == r2.Emax);
		}

		public static bool operator !=(RectReal r1, RectReal r2)
		{
			return !(r1 == r2);
		}

		public override int GetHashCode()
		{
			return Emin.GetHashCode() ^ (Emax.GetHashCode() << 2);
		}

		public override bool Equals(object obj)
		{
			if (!(obj is RectReal))
				return false;
			return this == (RectReal)obj;
		}

		/// <summary>
		/// The coordinates as text, e.g. for the clipboard.
		/// </summary>
		public override string ToString()
		{
			return Emin.ToString() + "; " + Emax.ToString();
		}
	}
}
