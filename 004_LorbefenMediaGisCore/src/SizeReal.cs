/*
 * Width and height pair in doubles, with componentwise arithmetic, exact equality and an explicit
 * conversion from PointReal taking X as width and Y as height.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Forms.Design;
using System.Drawing.Drawing2D;

namespace Lorbefen.MediaGis.Core
{
	public struct  SizeReal
	{
		double _Width;
		double _Height;

		public double Width
		{
			get
			{
				return _Width;
			}
			set
			{
				_Width = value;
			}
		}

		public double Height
		{
			get
			{
				return _Height;
			}
			set
			{
				_Height = value;
			}
		}

		public SizeReal(PointReal point)
		{
			_Width = point.X;
			_Height = point.Y;
		}

		public SizeReal(double width, double height)
		{
			_Width = width;
			_Height = height;
		}

		public static SizeReal Empty
		{
			get
			{
				return new SizeReal(0, 0);
			}
		}


		/// <summary>
		/// Exact comparison with zero: (1e-12, 0) is not empty, and negative sizes are allowed.
		/// </summary>
		public bool IsEmpty
		{
			get
			{
                return (_Width == 0) && (_Height == 0);
			}
		}

		/// <summary>
		/// Componentwise, unclamped: (2,3) + (1,5) gives (3,8), and (1,5) - (2,3) gives (-1,2).
		/// </summary>
		public static SizeReal Add(SizeReal sz1, SizeReal sz2)
		{
			return new SizeReal(sz1.Width + sz2.Width, sz1.Height + sz2.Height);
		}

		public static SizeReal Subtract(SizeReal sz1, SizeReal sz2)
		{
			return new SizeReal(sz1.Width - sz2.Width, sz1.Height - sz2.Height);
		}

		public static SizeReal operator +(SizeReal sz1, SizeReal sz2)
		{
			return Add(sz1, sz2);
		}

		public static SizeReal operator -(SizeReal sz1, SizeReal sz2)
		{
			return Subtract(sz1, sz2);
		}

		/// <summary>
		/// No tolerance: (0.1 + 0.2, 0) and (0.3, 0) compare unequal.
		/// </summary>
		public static bool operator ==(SizeReal sz1, SizeReal sz2)
		{
			return (sz1.Width == sz2.Width) && (sz1.Height == sz2.Height);
		}

		public static bool operator !=(SizeReal sz1, SizeReal sz2)
		{
			return (sz1.Width != sz2.Width) || (sz1.Height != sz2.Height);
		}

		/// <summary>
		/// Explicit, so a PointReal never converts to a size without a cast.
		/// </summary>
		public static explicit operator SizeReal(PointReal point)
		{
			return new SizeReal(point.X, point.Y);
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		public override bool Equals(object obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (object.ReferenceEquals(this, obj))
			{
				return true;
			}
			// Checking the type before the unboxing cast makes a non-SizeReal argument return
			// false rather than throw InvalidCastException.
			if (this.GetType() != obj.GetType())
			{
				return false;
			}
			SizeReal other = (SizeReal) obj;
			return (other.Width == this.Width) && (other.Height == this.Height) && other.GetType().Equals(this.GetType());
		}
	}
}
