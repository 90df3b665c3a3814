using System.Drawing;
using Lorbefen.MediaGis.Core;
using VideoTimeline.FlintSharp.Emitters;
using VideoTimeline.FlintSharp.Particles;

namespace VideoTimeline.FlintSharp.Counters
{
    /// <summary>
    /// Breaks the event's shape, as drawn on screen, into square pieces of ParticleSize pixels and
    /// adds one particle per piece (carrying the piece as its Image) when the emitter starts. The
    /// initializers still run on every piece, after its position is set.
    /// </summary>
    public class ImageCounter : ICounter
    {
        private Layer m_layer;
        private BaseShape m_shape;
        private Grapher m_grapher;
        private int m_particleSize = 16;

        public ImageCounter(Layer layer, BaseShape shape, Grapher grapher)
        {
            m_layer = layer;
            m_shape = shape;
            m_grapher = grapher;
        }

        public int ParticleSize
        {
            get { return m_particleSize; }
            set { m_particleSize = value; }
        }

        public bool Complete
        {
            get { return true; }
        }

        public int StartEmitter(Emitter emitter)
        {
            if (m_shape == null || m_grapher == null)
                return 0;
            using (Bitmap picture = Renderer.CreateSprite(m_grapher, m_shape))
            {
                if (picture == null)
                    return 0;
                PointF topLeft = m_grapher.RealToPointF(new PointReal(m_shape.Bounds.Xmin, m_shape.Bounds.Ymax));
                int from = emitter.Particles.Count;
                ParticleUtils.CreateRectangleParticlesFromBitmapData(emitter, picture, m_particleSize, (int)topLeft.X, (int)topLeft.Y);
                for (int i = from; i < emitter.Particles.Count; i++)
                {
                    Particle particle = emitter.Particles[i];
                    float x = particle.X, y = particle.Y;
                    foreach (Initializers.Initializer initializer in emitter.Initializers)
                        initializer.Initialize(emitter, particle);
                    // The piece stays where it is on the picture; the initializers give it the
                    // rest (velocity, color, lifetime...).
                    particle.X = x;
                    particle.Y = y;
                    particle.Layer = m_layer;
                }
            }
            return 0;
        }

        public int UpdateEmitter(Emitter emitter, float elapsedTime)
        {
            return 0;
        }
    }
}
