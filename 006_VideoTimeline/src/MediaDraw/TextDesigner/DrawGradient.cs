/*
 * Fills a bitmap with a multi-color linear gradient, horizontal or vertical. The bitmap's length
 * along that axis is split into one segment per neighbouring color pair, and each segment gets its
 * own LinearGradientBrush from one color to the next, so n colors give n-1 blended bands.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;


namespace MediaDraw.TextDesigner
{
    public class DrawGradient
    {

        /// <summary>
        /// Draw a gradient to the specified bitmap.
        /// </summary>
        /// <param name="bmp">The Bitmap to draw!</param>
        /// <param name="colors">A list of colors to blend between in equally sized segments</param>
        /// <param name="bHorizontal">Specify horizontal or vertical gradient</param>
        /// <returns>Returns false when no colors are given</returns>
        public static bool Draw(Bitmap bmp, List<Color> colors, bool bHorizontal)
        {
            // An empty list returns false and leaves the bitmap untouched; a single color is a
            // solid fill.
            if (colors.Count == 0)
                return false;
			
			if (colors.Count == 1)
			{
				using (Graphics graphics = Graphics.FromImage(bmp))
					using (SolidBrush brush = new SolidBrush(colors[0]))
						graphics.FillRectangle(brush, 0, 0, bmp.Width, bmp.Height);
				return true;
			}
			
            Rectangle gradientRect;
            if (bHorizontal)
            {
                using (Graphics graphics = Graphics.FromImage(bmp))
                {
                    // Pixels left over by integer division go one each to the first segments:
                    // width 10 with 4 colors gives 3 segments, base 3, remainder 1, so sizes 4, 3,
                    // 3 starting at 0, 4 and 7, covering the width exactly.
                    int nSegments = colors.Count - 1;
                    int nBase = bmp.Width / nSegments;
                    int nMod = bmp.Width % nSegments;
					
                    int nSegmentStart = 0;
                    int nSegmentSize = 0;
                    for (int j = 0; j < nSegments; j++)
                    {
                        int nMod2 = 0;
                        if (j < nMod) nMod2 = 1;
                        nSegmentSize = nBase + nMod2;
                        // The brush rectangle starts one pixel before the segment and is one pixel
                        // longer, while the fill covers only the segment; this also keeps the
                        // brush at least one pixel wide when a segment has zero size.
                        gradientRect = new Rectangle(nSegmentStart - 1, 0, nSegmentSize + 1, bmp.Height);
                        using (LinearGradientBrush gradientBrush
                            = new LinearGradientBrush(gradientRect,
                            colors[j],
                            colors[j + 1], LinearGradientMode.Horizontal))
                        {
                            graphics.FillRectangle(gradientBrush, nSegmentStart, 0, nSegmentSize, bmp.Height);
                            nSegmentStart += nSegmentSize;
                        }
                    }
                }
            }
            else
            {
                using (Graphics graphics = Graphics.FromImage(bmp))
                {
                    int nSegments = colors.Count - 1;
                    // Same splitting as the horizontal branch, applied to the height.
                    int nBase = bmp.Height / nSegments;
                    int nMod = bmp.Height % nSegments;

                    int nSegmentStart = 0;
                    int nSegmentSize = 0;

                    for (int j = 0; j < nSegments; j++)
                    {
                        int nMod2 = 0;
                        if (j < nMod) nMod2 = 1;
                        nSegmentSize = nBase + nMod2;
                        // Vertical counterpart of the one-pixel brush offset used above.
                        gradientRect = new Rectangle(0, nSegmentStart - 1, bmp.Width, nSegmentSize + 1);
                        using (LinearGradientBrush gradientBrush
                            = new LinearGradientBrush(gradientRect,
                            colors[j],
                            colors[j + 1], LinearGradientMode.Vertical))
                        {
                            graphics.FillRectangle(gradientBrush, 0, nSegmentStart, bmp.Width, nSegmentSize);
                            nSegmentStart += nSegmentSize;
                        }
                    }
                }
            }
            return true;
        }
    }
}
