/*
 * Static helpers that measure the bounding box of a GraphicsPath's points and convert it from the
 * Graphics page unit to device pixels. The two Measure methods scan every point for minimum and
 * maximum X and Y, then hand a start position and size to ConvertToPixels. Both return false for
 * an empty path or a page unit that ConvertToPixels does not handle.
 */
namespace MediaDraw.TextDesigner
{
    using System.Drawing;
    using System.Drawing.Drawing2D;

    public class GDIPath
    {
        /// <summary>
        /// Returns a size measured from the origin, or from the minimum when that is negative, out
        /// to the maximum. Points spanning X from 10 to 50 give a start of 10 and a width of 50.
        /// Points spanning −5 to 50 give a start of −5 and a width of 55. The incoming values of
        /// fPixelsWidth and fPixelsHeight are subtracted from these sizes, so callers usually pass
        /// zeros.
        /// </summary>
        public static bool MeasureGraphicsPath(Graphics graphics, GraphicsPath graphicsPath, ref float fStartX, ref float fStartY, ref float fPixelsWidth, ref float fPixelsHeight)
        {
            if (graphicsPath.PathData.Points.Length <= 0)
            {
                return false;
            }
            float maxX = graphicsPath.PathData.Points[0].X;
            float maxY = graphicsPath.PathData.Points[0].Y;
            float minX = graphicsPath.PathData.Points[0].X;
            float minY = graphicsPath.PathData.Points[0].Y;
            int length = graphicsPath.PathData.Points.Length;
            PointF[] points = graphicsPath.PathData.Points;
            for (int i = 1; i < length; i++)
            {
                if (points[i].X < minX)
                {
                    minX = points[i].X;
                }
                if (points[i].Y < minY)
                {
                    minY = points[i].Y;
                }
                if (points[i].X > maxX)
                {
                    maxX = points[i].X;
                }
                if (points[i].Y > maxY)
                {
                    maxY = points[i].Y;
                }
            }
            // A negative minimum is negated so that adding it to the maximum yields the full span.
            // A non-negative minimum is zeroed, which leaves the size running from 0 to the
            // maximum.
            if (minX < 0f)
            {
                fStartX = minX;
                minX = -minX;
            }
            else
            {
                fStartX = minX;
                minX = 0f;
            }
            if (minY < 0f)
            {
                fStartY = minY;
                minY = -minY;
            }
            else
            {
                fStartY = minY;
                minY = 0f;
            }
            return ConvertToPixels(graphics, (minX + maxX) - fPixelsWidth, (minY + maxY) - fPixelsHeight, ref fStartX, ref fStartY, ref fPixelsWidth, ref fPixelsHeight);
        }

        /// <summary>
        /// Uses the true extent, maximum minus minimum, on each axis, so points from 10 to 50 give
        /// a width of 40 with a start of 10. As in MeasureGraphicsPath, the incoming sizes are
        /// subtracted.
        /// </summary>
        public static bool MeasureGraphicsPathRealHeight(Graphics graphics, GraphicsPath graphicsPath, ref float fStartX, ref float fStartY, ref float fPixelsWidth, ref float fPixelsHeight)
        {
            if (graphicsPath.PathData.Points.Length <= 0)
            {
                return false;
            }
            float maxX = graphicsPath.PathData.Points[0].X;
            float maxY = graphicsPath.PathData.Points[0].Y;
            float minX = graphicsPath.PathData.Points[0].X;
            float minY = graphicsPath.PathData.Points[0].Y;
            int length = graphicsPath.PathData.Points.Length;
            PointF[] points = graphicsPath.PathData.Points;
            for (int i = 1; i < length; i++)
            {
                if (points[i].X < minX)
                {
                    minX = points[i].X;
                }
                if (points[i].Y < minY)
                {
                    minY = points[i].Y;
                }
                if (points[i].X > maxX)
                {
                    maxX = points[i].X;
                }
                if (points[i].Y > maxY)
                {
                    maxY = points[i].Y;
                }
            }
            fStartX = minX;
            fStartY = minY;
            return ConvertToPixels(graphics, (maxX - minX) - fPixelsWidth, (maxY - minY) - fPixelsHeight, ref fStartX, ref fStartY, ref fPixelsWidth, ref fPixelsHeight);
        }

        /// <summary>
        /// World units return false and leave every output unchanged. Display and Pixel copy the
        /// sizes as they are and leave the start untouched. Point, Inch, Document and Millimeter
        /// scale both start and size by each axis's DPI. Points are 1/72 inch, so at 96 DPI a
        /// 72-point width becomes 96 pixels. Any other unit returns false.
        /// </summary>
        public static bool ConvertToPixels(Graphics graphics, float fSrcWidth, float fSrcHeight, ref float fStartX, ref float fStartY, ref float fDestWidth, ref float fDestHeight)
        {
            GraphicsUnit pageUnit = graphics.PageUnit;
            float dpiX = graphics.DpiX;
            float dpiY = graphics.DpiY;
            if (pageUnit == GraphicsUnit.World)
            {
                return false;
            }
            if ((pageUnit == GraphicsUnit.Display) || (pageUnit == GraphicsUnit.Pixel))
            {
                fDestWidth = fSrcWidth;
                fDestHeight = fSrcHeight;
                return true;
            }
            if (pageUnit == GraphicsUnit.Point)
            {
                fStartX = 0.013888889f * dpiX * fStartX;
                fStartY = 0.013888889f * dpiY * fStartY;
                fDestWidth = 0.013888889f * dpiX * fSrcWidth;
                fDestHeight = 0.013888889f * dpiY * fSrcHeight;
                return true;
            }
            if (pageUnit == GraphicsUnit.Inch)
            {
                fStartX = dpiX * fStartX;
                fStartY = dpiY * fStartY;
                fDestWidth = dpiX * fSrcWidth;
                fDestHeight = dpiY * fSrcHeight;
                return true;
            }
            if (pageUnit == GraphicsUnit.Document)
            {
                // Document units are 1/300 inch, so at 300 DPI a value converts one to one.
                fStartX = 0.0033333334f * dpiX * fStartX;
                fStartY = 0.0033333334f * dpiY * fStartY;
                fDestWidth = 0.0033333334f * dpiX * fSrcWidth;
                fDestHeight = 0.0033333334f * dpiY * fSrcHeight;
                return true;
            }
            if (pageUnit == GraphicsUnit.Millimeter)
            {
                // Millimetres are divided by 25.4 to get inches, then multiplied by DPI, so 25.4
                // mm at 96 DPI gives 96 pixels.
                fStartX = 0.03937008f * dpiX * fStartX;
                fStartY = 0.03937008f * dpiY * fStartY;
                fDestWidth = 0.03937008f * dpiX * fSrcWidth;
                fDestHeight = 0.03937008f * dpiY * fSrcHeight;
                return true;
            }
            return false;
        }
    }
}
