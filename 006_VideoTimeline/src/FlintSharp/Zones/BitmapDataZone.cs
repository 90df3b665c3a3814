using System;
using System.Drawing;
using System.Collections.Generic;

namespace VideoTimeline.FlintSharp.Zones
{
    /// <summary>
    /// The pixels of a picture that are not transparent (or not black when the picture has no
    /// alpha), placed with its top-left corner at (x, y) and each pixel scaled by scaleX, scaleY.
    /// The pixels are read once, so the picture may be disposed afterwards.
    /// </summary>
    public class BitmapDataZone : IZone
    {
        private List<Point> m_pixels = new List<Point>();
        private bool[,] m_inside;
        private float m_x;
        private float m_y;
        private float m_scaleX;
        private float m_scaleY;

        public BitmapDataZone(Bitmap bitmap, float x, float y, float scaleX, float scaleY)
        {
            m_x = x;
            m_y = y;
            m_scaleX = scaleX == 0 ? 1 : scaleX;
            m_scaleY = scaleY == 0 ? 1 : scaleY;
            if (bitmap == null)
            {
                m_inside = new bool[0, 0];
                return;
            }
            bool alpha = Image.IsAlphaPixelFormat(bitmap.PixelFormat);
            m_inside = new bool[bitmap.Width, bitmap.Height];
            for (int py = 0; py < bitmap.Height; py++)
            {
                for (int px = 0; px < bitmap.Width; px++)
                {
                    Color color = bitmap.GetPixel(px, py);
                    if (alpha ? color.A > 0 : (color.R | color.G | color.B) != 0)
                    {
                        m_inside[px, py] = true;
                        m_pixels.Add(new Point(px, py));
                    }
                }
            }
        }

        public bool Contains(float x, float y)
        {
            int px = (int)Math.Floor((x - m_x) / m_scaleX);
            int py = (int)Math.Floor((y - m_y) / m_scaleY);
            return px >= 0 && py >= 0 && px < m_inside.GetLength(0) && py < m_inside.GetLength(1) && m_inside[px, py];
        }

        public PointF GetLocation()
        {
            if (m_pixels.Count == 0)
                return new PointF(m_x, m_y);
            Point pixel = m_pixels[Utils.Random.Next(m_pixels.Count)];
            return new PointF(m_x + (pixel.X + (float)Utils.Random.NextDouble()) * m_scaleX, m_y + (pixel.Y + (float)Utils.Random.NextDouble()) * m_scaleY);
        }

        public float GetArea()
        {
            return Math.Max(1, m_pixels.Count * Math.Abs(m_scaleX * m_scaleY));
        }
    }
}
