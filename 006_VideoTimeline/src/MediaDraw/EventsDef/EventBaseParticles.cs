namespace VideoTimeline.MediaDraw.EventsDef
{
    using System;
    using Lorbefen.MediaGis.Core;

    /// <summary>
    /// Base class for Particle Events.
    /// </summary>
    public abstract class EventBaseParticles : EventBase
    {
        /// <summary>
        /// Particle Type.
        /// </summary>
        private ParticleType _ParticleType;

        /// <summary>
        /// Initializes a new instance of the EventBaseParticles class.
        /// </summary>
        /// <param name="layer">Layer.</param>
        /// <param name="oid">Object Id.</param>
        public EventBaseParticles(Layer layer, int oid)
            : base(layer, oid)
        {

        }

        /// <summary>
        /// Gets or sets the particle type.
        /// </summary>
        /// <value>Particle Type.</value>
        public ParticleType ParticleType
        {
            get
            {
                return _ParticleType;
            }

            // The setter stores the value as given, with no range check and no notice to the
            // layer; callers must redraw or refresh themselves after a change.
            set
            {
                _ParticleType = value;
            }
        }
    }
}
