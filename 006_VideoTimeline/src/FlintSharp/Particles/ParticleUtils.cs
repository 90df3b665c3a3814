using System.Drawing;
using VideoTimeline.FlintSharp.Emitters;

namespace VideoTimeline.FlintSharp.Particles
{
    /// <summary>
    /// Helpers that make particles out of pictures.
    /// </summary>
    public static class ParticleUtils
    {
        /// <summary>
        /// Cuts the bitmap into squares of size pixels and adds to the emitter one particle per
        /// square that is not wholly transparent. Each particle holds its square as Image and sits
        /// at the square's top-left corner, offset by (offsetX, offsetY).
        /// </summary>
        public static void CreateRectangleParticlesFromBitmapData(Emitter emitter, Bitmap bitmap, int size, int offsetX, int offsetY)
        {
            if (bitmap == null || size <= 0)
                return;
            for (int top = 0; top < bitmap.Height; top += size)
            {
                for (int left = 0; left < bitmap.Width; left += size)
                {
                    Rectangle piece = new Rectangle(left, top, System.Math.Min(size, bitmap.Width - left), System.Math.Min(size, bitmap.Height - top));
                    if (IsTransparent(bitmap, piece))
                        continue;
                    Particle particle = emitter.ParticleFactory.CreateParticle();
                    particle.Image = bitmap.Clone(piece, bitmap.PixelFormat);
                    particle.X = offsetX + left;
                    particle.Y = offsetY + top;
                    particle.Scale = size;
                    emitter.Particles.Add(particle);
                }
            }
        }

        private static bool IsTransparent(Bitmap bitmap, Rectangle piece)
        {
            if (!Image.IsAlphaPixelFormat(bitmap.PixelFormat))
                return false;
            for (int y = piece.Top; y < piece.Bottom; y++)
                for (int x = piece.Left; x < piece.Right; x++)
                    if (bitmap.GetPixel(x, y).A != 0)
                        return false;
            return true;
        }
    }
}
