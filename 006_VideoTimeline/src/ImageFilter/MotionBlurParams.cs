/*
 * Holds the settings of a motion blur filter (an angle in degrees, a distance in pixels and
 * whether the streak is centred on the pixel) and applies the blur to a bitmap. The angle and
 * distance are turned into a pair of integer end points, which GetLinePoints rasterises into a
 * list of pixel offsets that LinePoints caches. ApplyFilter rebuilds those offsets and then, for
 * each pixel, averages the source pixels under the offset line into a clone of the input. It picks
 * a bounds-checked or an unchecked averaging path per pixel, returns the clone and disposes the
 * input. LoadFromStream and SaveToStream must handle the fields in the same order after the base
 * data.
 */
using System;
using System.Linq;
using Lorbefen.MediaGis.Core;
using System.Drawing;
using System.Drawing.Design;
using System.Drawing.Drawing2D;
using VideoTimeline.Engine;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace VideoTimeline.ImageFilter
{
    /// <summary>
    /// Applies Motion Blur effect.
    /// </summary>
    public class MotionBlurParams : ImageFilterParams
    {
        /// <summary>
        /// Cached result of LinePoints; null means it must be rebuilt. Setting Angle, Distance or
        /// Centered does not clear it; only ApplyFilter does.
        /// </summary>
        private Point[] _LinePoints;

        /// <summary>
        /// Ctor.
        /// </summary>
        public MotionBlurParams()
        {
            // With these defaults the streak is a 25 degree, 10 pixel line centred on each pixel.
            this.Angle = 25;
            this.Distance = 10;
            this.Centered = true;
        }
        

        protected override ImageFilterType GetFilterType()
        {
            return ImageFilterType.MotionBlur;
        }

        /// <summary>
        /// Angle of the motion.
        /// </summary>
        [FilterProperty, FilterRange(-180, 180, 1, true)]
        public double Angle { get; set; }
        
        /// <summary>
        /// Distance of the motion.
        /// </summary>
        [FilterProperty, FilterRange(0, 200, 1, true)]
        public int Distance { get; set; }

        /// <summary>
        /// Center the kernel.
        /// </summary>
        [FilterProperty]
        public bool Centered { get; set; }

        

        public override void LoadFromStream(System.IO.BinaryReader reader)
        {
            base.LoadFromStream(reader);
            // The version is read so the stream position stays in step with SaveToStream, but it
            // does not change how the remaining fields are read.
            Int16 iVersion = reader.ReadInt16();
            Angle = reader.ReadDouble();
            Distance = reader.ReadInt32();
            Centered = reader.ReadByte() != 0;
        }


        public override void SaveToStream(System.IO.BinaryWriter writer)
        {
            base.SaveToStream(writer);
            // Layout after the base data: Int16 version, Angle as a double, Distance as an Int32,
            // then Centered as one byte (1 or 0). LoadFromStream reads them back in this order.
            Int16 iVersion = ((Int16)100);
            writer.Write(iVersion);
            writer.Write(Angle);
            writer.Write(Distance);
            byte b = (Centered ? (byte)1 : (byte)0);
            writer.Write(b);
        }


        /// <summary>
        /// Convolution kernel of the motion blur.
        /// </summary>
        public Point[] LinePoints
        {
            get
            {
                Point[] pts = null;

                if (_LinePoints == null)
                {

                    // find out start point and end point offsets
                    Point ptFirst = new Point(0, 0);
                    
                    // Adding 180 degrees turns the vector to the opposite direction before the
                    // degrees are converted to radians. Example: Angle 25 and Distance 10 give 205
                    // degrees, with cos -0.906 and sin -0.423, so x2 = -9.06 and y2 = 4.23.
                    double dAngleToRads = (Angle + 180.0) * 2.0 * Math.PI / 360.0;
                    double dDistance = (double)Distance;

                    // rotated vector components
                    double x2 = ((dDistance * Math.Cos(dAngleToRads)));
                    // The sine is negated because bitmap rows grow downward. The int casts below
                    // truncate toward zero, so in the example the end point becomes (-9, 4).
                    double y2 = (-1 * (dDistance * Math.Sin(dAngleToRads)));

                    // second point on line about first point
                    Point ptSecond = new Point(
                        (int)(x2), (int)(y2));
                                        

                    // Centring splits the vector around the origin using integer division that
                    // truncates toward zero, so the example becomes (4, -2) to (-4, 2) and an odd
                    // component loses a pixel. Without centring, the streak runs from the pixel
                    // itself to the end point.
                    if (this.Centered)
                    {
                        ptFirst.X = (-ptSecond.X / 2);
                        ptFirst.Y = (-ptSecond.Y / 2);
                        ptSecond.X = ptSecond.X / 2;
                        ptSecond.Y = ptSecond.Y / 2;
                    }


                    // For the example this yields nine offsets, running from (4, -2) through (0,
                    // 0) to (-4, 2).
                    pts = GetLinePoints(ptFirst, ptSecond);

                    _LinePoints = pts;
                }
                else
                {
                    pts = _LinePoints;
                }

                return pts;
            }
        }

        /// <summary>
        /// Returns line points. Bresenham algorithm.
        /// </summary>
        /// <param name="first"></param>
        /// <param name="second"></param>
        /// <returns></returns>
        public static Point[] GetLinePoints(Point first, Point second)
        {
            Point[] points = null;            

            int x0 = first.X;
            int y0 = first.Y;

            int x1 = second.X;
            int y1 = second.Y;

            
            // The array holds one point per step along the longer axis, plus one. A zero-length
            // line (first equal to second) falls into the equal-span branch and gives a single
            // point.
            int dx = x1 - x0;
            int dy = y1 - y0;

            int dxabs = Math.Abs(dx);
            int dyabs = Math.Abs(dy);

            int x = x0;
            int y = y0;
            int sdx = Math.Sign(dx);
            int sdy = Math.Sign(dy);

            int i;

            // Shallow lines step X on every iteration and use t as an error accumulator: t gains
            // |dy| per step, and Y moves one step each time t reaches |dx|. Traced for (4, -2) to
            // (-4, 2): |dx| is 8 and |dy| is 4, so Y steps on every second point and the ninth
            // point lands on (-4, 2).
            if (dxabs > dyabs)
            {
                points = new Point[dxabs + 1];
                int t = 0;
                for (i = 0; i <= dxabs; i++)
                {
                    
                    t += dyabs;
                    if (t >= dxabs)
                    {
                        t -= dxabs;
                        y += sdy;
                    }
                    points[i] = new Point(x, y);

                    x += sdx;
                }
            }
            else if (dxabs == dyabs)
            {
                points = new Point[dxabs + 1];
                for (i = 0; i <= dxabs; i++)
                {
                    points[i] = new Point(x, y);
                    x += sdx;
                    y += sdy;
                }
            }
            else // more steep
            {
                // Steep lines mirror the shallow case with the axes swapped: Y steps on every
                // iteration, and X steps whenever the accumulated |dx| reaches |dy|.
                points = new Point[dyabs + 1];
                int t = 0;
                for (i = 0; i <= dyabs; i++)
                {
                    t += dxabs;
                    if (t >= dyabs)
                    {
                        t -= dyabs;
                        x += sdx;
                    }
                    points[i] = new Point(x, y);
                    y += sdy;
                }
            }
            return points;
        }

        /// <summary>
        /// Calc linear kernel average clipped to the bounds.
        /// </summary>
        /// <param name="points"></param>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <param name="bounds"></param>
        /// <param name="srcData"></param>
        /// <param name="srcDataSize"></param>
        /// <returns></returns>
        private Color DoLineAverage(Point[] points, int x, int y,
            Rectangle bounds, BitmapData srcData, int srcDataSize)
        {            
            // Colour channels are summed weighted by alpha and later divided by the summed alpha,
            // so transparent samples add nothing to the colour. Alpha itself is a plain mean over
            // the samples that fall inside bounds.
            long a, r, g, b;
            a = r = g = b = 0;
            
            int c = 0;
            int d = 0; // number of opaque pixels

            foreach (Point origPt in points)
            {
                Point point = new Point(x + origPt.X, y + origPt.Y);
                // Offsets that land outside the image are skipped, so pixels near the edge average
                // fewer samples.
                if (!bounds.Contains(point))
                {
                    continue;
                }

                Color clr = BitmapFilter.GetPixel(srcData, point.X, point.Y, srcDataSize);

                b += clr.B * clr.A;
                g += clr.G * clr.A;
                r += clr.R * clr.A;
                a += clr.A;


                // d counts every in-bounds sample whatever its alpha, while c sums their alpha
                // values.
                d++;
                c += clr.A;
            }




            byte a0, r0, g0, b0;


            // c is zero when every sample was fully transparent or none lay inside bounds. The
            // result is then transparent black, and the divisions below are never reached with a
            // zero divisor.
            if (c == 0)
            {
                a0 = r0 = g0 = b0 = 0;
            }
            else
            {
                // Each quotient is a weighted mean of values from 0 to 255, so the byte casts do
                // not wrap. Example: samples (A 255, R 200) and (A 0, R 0) give r = 51000 / 255 =
                // 200 and a = 255 / 2 = 127.
                b = b / c;
                g = g / c;
                r = r / c;
                a = a / d;

                a0 = (byte)a;
                r0 = (byte)r;
                g0 = (byte)g;
                b0 = (byte)b;

            }
            
            Color clr0 = Color.FromArgb(a0, r0, g0, b0);


            return clr0;
        }

        /// <summary>
        /// Same averaging as DoLineAverage, without the bounds test. ApplyFilter calls it only when
        /// both end offsets land inside the image, and every rasterised point lies between the end
        /// points on each axis, so all samples are inside as well.
        /// </summary>
        private Color DoLineAverageUnclipped(Point[] points, int x, int y,
            Rectangle bounds, BitmapData srcData, int srcDataSize)
        {
            long a, r, g, b;
            a = r = g = b = 0;
            
            int c = 0;
            int d = 0;
            foreach (Point origPt in points)
            {
                Point point = new Point(x + origPt.X, y + origPt.Y);
                
                Color clr = BitmapFilter.GetPixel(srcData, point.X, point.Y, srcDataSize);

                b += clr.B * clr.A;
                g += clr.G * clr.A;
                r += clr.R * clr.A;
                a += clr.A;
                
                d++;
                c += clr.A;
            }


            byte a0, r0, g0, b0;


            // As in DoLineAverage, a total alpha of zero yields transparent black.
            if (c == 0)
            {                

                a0 = r0 = g0 = b0 = 0;
            }
            else
            {
                b = b / c;
                g = g / c;
                r = r / c;
                a = a / d;

                a0 = (byte)a;
                r0 = (byte)r;
                g0 = (byte)g;
                b0 = (byte)b;
            }
            
            return Color.FromArgb(a0, r0, g0, b0);
        }

        /// <summary>
        /// Apply Motion Blur.
        /// </summary>
        /// <param name="image"></param>
        /// <returns></returns>
        public override Bitmap ApplyFilter(ref Bitmap image)
        {
            
            // The cache is cleared first so the offsets reflect the current Angle, Distance and
            // Centered values.
            _LinePoints = null;

            Point[] points = this.LinePoints;
            
            // lock source bitmap data
            BitmapData srcData = BitmapFilter.LockImage(image);
            int pixelSize = BitmapFilter.GetPixelSize(srcData);

            // clone image
            Bitmap tmpImg = image.Clone() as Bitmap;

            // Pixels are read from the locked source and written to the locked clone. Every output
            // pixel therefore averages original pixels and never ones already blurred in this
            // pass.
            BitmapData tmpData = BitmapFilter.LockImage(tmpImg);
            // Each bitmap's own pixel size travels with its data to GetPixel and SetPixel.
            int pixelSize2 = BitmapFilter.GetPixelSize(tmpData);

            
            Rectangle imageBounds = new Rectangle(0, 0, image.Width, image.Height);
            
            
            // The previous cursor is restored in the finally block, even if the loop throws.
            Cursor cur = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;

            try
            {

                // for each pixel
                for (int y = 0; y < imageBounds.Height; y++)
                {
                    for (int x = 0; x < imageBounds.Width; x++)
                    {
                        // points always has at least one entry, so its first and last offsets give
                        // the two ends of the streak for this pixel. When both ends are inside the
                        // image, the unchecked average is used.
                        Point ptStart = new Point(x + points[0].X, y + points[0].Y);
                        Point ptEnd = new Point(x + points[points.Length - 1].X, y + points[points.Length - 1].Y);
                        if ((imageBounds.Contains(ptStart)) && (imageBounds.Contains(ptEnd)))
                        {
                            BitmapFilter.SetPixel(tmpData, x, y, DoLineAverageUnclipped(points, x, y,
                                imageBounds, srcData, pixelSize), pixelSize2);
                        }
                        else
                        {
                            BitmapFilter.SetPixel(tmpData, x, y, DoLineAverage(points, x, y,
                                imageBounds, srcData, pixelSize), pixelSize2);
                        }
                    }
                }

                // Both bitmaps are unlocked before the input is disposed. Through ref, the
                // caller's variable is set to null and must be replaced by the returned clone.
                BitmapFilter.UnlockImage(image, srcData);
                BitmapFilter.UnlockImage(tmpImg, tmpData);
                image.Dispose();
                image = null;
            }
            finally
            {
                Cursor.Current = cur;
            }
            return tmpImg;
        }
        
    }
}
