using System;
using System.Collections.Generic;
using System.Drawing;

namespace Lorbefen.MediaGis.Core
{
	/// <summary>
	/// Computes web-tile zoom levels where level 0 is a 256-pixel world and each level doubles it.
	/// </summary>
	public class ZoomLevelCalculator
	{
		private List<double> _PixelsPerLonDegree = new List<double>();
		private List<double> _PixelsPerLonRadian = new List<double>();
		private List<Point> _PixelOrigo = new List<Point>();
		private List<int> _PixelRange = new List<int>();

		/// <summary>
		/// Tables cover levels 0 to ZoomLevels inclusive, so 17 gives 18 entries.
		/// </summary>
		private int _ZoomLevels = 17;
		//
		// Summary:
		//     Number of zoom levels
		public int ZoomLevels
		{
			get
			{
				return this._ZoomLevels;
			}
			set
			{
				if (value == this._ZoomLevels)
				{
					return;
				}
				// Rebuilds the tables so zoom indexes stay in range for the new level count.
				this._ZoomLevels = value;
				this.Init();
			}
		}

		private void Init()
		{
			this._PixelsPerLonDegree.Clear();
			this._PixelsPerLonRadian.Clear();
			this._PixelOrigo.Clear();
			this._PixelRange.Clear();
			// Worked example: level 3 has 2048 pixels, origin (1024, 1024), about 5.69 pixels per
			// longitude degree. pixels is an int, so very high level counts overflow.
			int pixels = 256;
			for (int i = 0; i <= this._ZoomLevels; i++)
			{
				int halfPixels = pixels / 2;
				this._PixelsPerLonDegree.Add(pixels / 360.0);
				this._PixelsPerLonRadian.Add(pixels / Globals.TwoPi);
				this._PixelOrigo.Add(new Point(halfPixels, halfPixels));
				this._PixelRange.Add(pixels);
				pixels *= 2;
			}
		}
		//
		// Summary:
		//     Class constructor
		public ZoomLevelCalculator(int zoomLevels)
		{
			this._ZoomLevels = zoomLevels;
			this.Init();
		}
		//
		// Summary:
		//     Calculate wrap width
		//
		// Parameters:
		//   zoom:
		//     Zoom level
		//
		// Returns:
		//     Wrap width
		private int CalcWrapWidth(int zoom)
		{
			return this._PixelRange[zoom];
		}
		//
		// Summary:
		//     Convert degrees to radians
		//
		// Parameters:
		//   deg:
		//     Degrees
		//
		// Returns:
		//     Radians
		private double DegreesToRadians(double deg)
		{
			return deg * Globals.DegToRad;
		}
		//
		// Summary:
		//     Convert real coordinates into a bitmap pixel coordinates
		//
		// Parameters:
		//   latlng:
		//     Real coordinates
		//
		//   zoom:
		//     Current zoom level
		//
		// Returns:
		//     Coordinates in pixels
		private Point FromLatLngToPixel(PointReal latlng, int zoom)
		{
			Point point = this._PixelOrigo[zoom];
			int x = (int)Math.Round(point.X + latlng.X * this._PixelsPerLonDegree[zoom]);
			// Clamping the sine keeps the Mercator log finite near the poles.
			double sinY = this.Bound(Math.Sin(this.DegreesToRadians(latlng.Y)), -0.9999, 0.9999);
			int y = (int)Math.Round(point.Y + 0.5 * Math.Log((1.0 + sinY) / (1.0 - sinY)) * -this._PixelsPerLonRadian[zoom]);
			return new Point(x, y);
		}
		//
		// Summary:
		//     Convert a bitmap pixel cordinates into real coordinates
		//
		// Parameters:
		//   pixel:
		//     Pixel coordinates
		//
		//   zoom:
		//     Current zoom level
		//
		// Returns:
		//     Real coordinates
		private PointReal FromPixelToLatLng(Point pixel, int zoom)
		{
			// Longitude is linear in pixels; latitude inverts the Mercator projection.
			double x = ((double)pixel.X - (double)this._PixelOrigo[zoom].X) / this._PixelsPerLonDegree[zoom];
			double mercY = ((double)pixel.Y - (double)this._PixelOrigo[zoom].Y) / -this._PixelsPerLonRadian[zoom];
			double y = (2.0 * Math.Atan(Math.Exp(mercY)) - Math.PI / 2.0) * (180.0 / Math.PI);
			return new PointReal(x, y);
		}
		//
		// Summary:
		//     Calculate zoom level for a bound
		//
		// Parameters:
		//   bounds:
		//     Real bounds
		//
		//   viewSize:
		//     View size
		//
		// Returns:
		//     Zoom level for bounds
		public int CalculateZoomLevelForBounds(RectReal bounds, Size viewSize)
		{
			// Searching from the deepest level returns the closest zoom at which the bounds fit; 0
			// is returned if none fit.
			for (int i = this._ZoomLevels; i >= 0; i--)
			{
				Point point = this.FromLatLngToPixel(bounds.Emin, i);
				Point point2 = this.FromLatLngToPixel(bounds.Emax, i);
				// When the bounds cross the antimeridian the left edge is shifted by one world
				// width so the span is measured correctly.
				if (point.X > point2.X)
				{
					point.X -= this.CalcWrapWidth(i);
				}
				if (Math.Abs(point2.X - point.X) <= viewSize.Width && Math.Abs(point2.Y - point.Y) <= viewSize.Height)
				{
					return i;
				}
			}
			return 0;
		}
		//
		// Summary:
		//     Calculate bounds for a zoom level
		//
		// Parameters:
		//   z:
		//     Zoom level
		//
		//   viewSize:
		//     View size
		//
		// Returns:
		//     Real bounds for zoom level
		public RectReal CalculateBoundsForZoomLevel(int z, Size viewSize)
		{
			// Pixel y grows downwards, so bottom-left is (0, height) and top-right is (width, 0);
			// the pixels are taken from the world's top-left, not the current view.
			Point bottomLeft = new Point(0, viewSize.Height);
			Point topRight = new Point(viewSize.Width, 0);
			RectReal result = new RectReal();

			result.Emin = this.FromPixelToLatLng(bottomLeft, z);
			result.Emax = this.FromPixelToLatLng(topRight, z);

			return result;
		}
		//
		// Summary:
		//     Calculate zoomn level from grapher
		//
		// Parameters:
		//   grapher:
		//     Grapher for which zoom level will be calculated
		//
		// Returns:
		//     Zoom level
		public int CalculateZoomLevelFromGrapher(Grapher grapher)
		{
			return this.CalculateZoomLevelForBounds(grapher.CurrentParams.VisualWindow, new Size((int)grapher.ViewportArea.Width, (int)grapher.ViewportArea.Height));
		}
		//
		// Summary:
		//     Bound range
		//
		// Parameters:
		//   value:
		//     Input value
		//
		//   optMin:
		//     Minimal value
		//
		//   optMax:
		//     Maximal value
		//
		// Returns:
		//     Value within range of optMin and optMax
		private double Bound(double value, double optMin, double optMax)
		{
			value = Math.Max(value, optMin);
			value = Math.Min(value, optMax);
			return value;
		}
	}
}
