using System.Drawing;
using Lorbefen.MediaGis.Core;

namespace VideoTimeline.FlintSharp.Particles
{
    /// <summary>
    /// One particle. Position and velocity are in pixels, rotation in radians. Energy runs from 1
    /// at birth to 0 at the end of the lifetime (the Age action sets it).
    /// </summary>
    public class Particle
    {
        public float X { get; set; }
        public float Y { get; set; }
        public float VelocityX { get; set; }
        public float VelocityY { get; set; }
        public float Rotation { get; set; }
        public float AngularVelocity { get; set; }
        public float Scale { get; set; }
        public float Mass { get; set; }
        public float CollisionRadius { get; set; }

        /// <summary>
        /// ARGB color, white by default.
        /// </summary>
        public uint Color { get; set; }
        public float Energy { get; set; }
        public float Age { get; set; }

        /// <summary>
        /// Lifetime in seconds; 0 means the particle does not age out.
        /// </summary>
        public float Lifetime { get; set; }
        public bool IsDead { get; set; }

        /// <summary>
        /// Picture drawn in place of the renderer's shape (image pieces).
        /// </summary>
        public Image Image { get; set; }

        /// <summary>
        /// Shape that the particle moves (exploding objects).
        /// </summary>
        public Layer Layer { get; set; }
        public int Oid { get; set; }

        /// <summary>
        /// Free slot for one action's own data.
        /// </summary>
        public object Data { get; set; }

        public Particle()
        {
            Initialize();
        }

        /// <summary>
        /// Puts every value back to a newborn particle's.
        /// </summary>
        public void Initialize()
        {
            X = 0;
            Y = 0;
            VelocityX = 0;
            VelocityY = 0;
            Rotation = 0;
            AngularVelocity = 0;
            Scale = 1;
            Mass = 1;
            CollisionRadius = 1;
            Color = 0xFFFFFFFF;
            Energy = 1;
            Age = 0;
            Lifetime = 0;
            IsDead = false;
            Image = null;
            Layer = null;
            Oid = 0;
            Data = null;
        }
    }
}
