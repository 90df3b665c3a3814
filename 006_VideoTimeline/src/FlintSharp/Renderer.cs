using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using Lorbefen.MediaGis.Core;
using VideoTimeline.FlintSharp.Particles;

namespace VideoTimeline.FlintSharp
{
    /// <summary>
    /// Draws particles into a frame. The particle shape is drawn once into a picture, and each
    /// particle draws that picture at its position, turned by its rotation, sized so its longer
    /// side is Scale pixels and tinted by its color (white keeps the shape's own colors). A
    /// particle with an Image draws the image instead. Without a shape a particle is a round dot.
    /// </summary>
    public class Renderer
    {
        private const int MaxSpriteSize = 256;

        private BaseShape m_particleShape;
        private Bitmap m_sprite;
        private bool m_spriteReady;

        public Renderer()
        {
        }

        public BaseShape ParticleShape
        {
            get { return m_particleShape; }
            set
            {
                m_particleShape = value;
                m_spriteReady = false;
            }
        }

        public void OnRenderFrame(Grapher grapher, Graphics graphics, RectReal visualWindow, List<Particle> particles)
        {
            if (graphics == null || particles == null || particles.Count == 0)
                return;
            if (!m_spriteReady)
            {
                m_sprite = CreateSprite(grapher, m_particleShape);
                m_spriteReady = true;
            }

            RectangleF view = RectangleF.Empty;
            if (grapher != null)
            {
                // The y axis is flipped between real and screen units, so the corners are sorted.
                RectangleF r = grapher.RealToRectF(visualWindow);
                view = RectangleF.FromLTRB(Math.Min(r.Left, r.Right), Math.Min(r.Top, r.Bottom), Math.Max(r.Left, r.Right), Math.Max(r.Top, r.Bottom));
            }
            GraphicsState state = graphics.Save();
            Matrix frameTransform = graphics.Transform;
            try
            {
                graphics.SmoothingMode = SmoothingMode.AntiAlias;
                graphics.InterpolationMode = InterpolationMode.HighQualityBilinear;
                using (ImageAttributes attributes = new ImageAttributes())
                using (SolidBrush brush = new SolidBrush(Color.White))
                {
                    foreach (Particle particle in particles)
                    {
                        if (particle.IsDead)
                            continue;
                        float size = Math.Max(particle.Scale, 0.5f);
                        // Particles wholly outside the visible window are skipped.
                        if (!view.IsEmpty && (particle.X + size < view.Left || particle.X - size > view.Right || particle.Y + size < view.Top || particle.Y - size > view.Bottom))
                            continue;

                        graphics.Transform = frameTransform;
                        graphics.TranslateTransform(particle.X, particle.Y);
                        if (particle.Rotation != 0)
                            graphics.RotateTransform((float)(particle.Rotation * 180 / Math.PI));

                        Image image = particle.Image ?? m_sprite;
                        if (image != null)
                        {
                            float w = size, h = size;
                            if (image.Width > image.Height)
                                h = size * image.Height / image.Width;
                            else
                                w = size * image.Width / image.Height;
                            attributes.SetColorMatrix(TintMatrix(particle.Color));
                            graphics.DrawImage(image, new Rectangle((int)Math.Round(-w / 2), (int)Math.Round(-h / 2), Math.Max(1, (int)Math.Round(w)), Math.Max(1, (int)Math.Round(h))),
                                0, 0, image.Width, image.Height, GraphicsUnit.Pixel, attributes);
                        }
                        else
                        {
                            brush.Color = Color.FromArgb(unchecked((int)particle.Color));
                            graphics.FillEllipse(brush, -size / 2, -size / 2, size, size);
                        }
                    }
                }
            }
            finally
            {
                graphics.Restore(state);
                frameTransform.Dispose();
            }
        }

        private static ColorMatrix TintMatrix(uint color)
        {
            ColorMatrix matrix = new ColorMatrix();
            matrix.Matrix00 = ((color >> 16) & 255) / 255f;
            matrix.Matrix11 = ((color >> 8) & 255) / 255f;
            matrix.Matrix22 = (color & 255) / 255f;
            matrix.Matrix33 = ((color >> 24) & 255) / 255f;
            return matrix;
        }

        /// <summary>
        /// Draws the shape at its on-screen size (at most MaxSpriteSize pixels) into a picture.
        /// Returns null when there is no shape or it draws nothing.
        /// </summary>
        public static Bitmap CreateSprite(Grapher grapher, BaseShape shape)
        {
            if (shape == null || grapher == null)
                return null;
            RectReal bounds = shape.Bounds;
            if (bounds.Width <= 0 && bounds.Height <= 0)
                return null;
            float w = Math.Abs(grapher.RealToDistX(bounds.Width));
            float h = Math.Abs(grapher.RealToDistY(bounds.Height));
            float factor = Math.Max(w, h) > MaxSpriteSize ? MaxSpriteSize / Math.Max(w, h) : 1;
            int width = Math.Max(2, (int)Math.Ceiling(w * factor));
            int height = Math.Max(2, (int)Math.Ceiling(h * factor));
            try
            {
                Grapher spriteGrapher = new Grapher(grapher);
                spriteGrapher.PreserveAspectRatio = true;
                spriteGrapher.SetViewPort(new Size(width - 1, height - 1));
                spriteGrapher.SetWindow(bounds);
                Bitmap sprite = new Bitmap(width, height, PixelFormat.Format32bppArgb);
                using (Graphics g = Graphics.FromImage(sprite))
                {
                    g.SmoothingMode = SmoothingMode.AntiAlias;
                    shape.Draw(spriteGrapher, ref sprite, g, spriteGrapher.CurrentParams.VisualWindow, null, ShapeDrawMode.Normal);
                }
                if (IsBlank(sprite))
                {
                    sprite.Dispose();
                    return null;
                }
                return sprite;
            }
            catch (Exception)
            {
                // A shape that cannot draw itself off screen falls back to round dots.
                return null;
            }
        }

        private static bool IsBlank(Bitmap bitmap)
        {
            for (int y = 0; y < bitmap.Height; y++)
                for (int x = 0; x < bitmap.Width; x++)
                    if (bitmap.GetPixel(x, y).A != 0)
                        return false;
            return true;
        }
    }
}
