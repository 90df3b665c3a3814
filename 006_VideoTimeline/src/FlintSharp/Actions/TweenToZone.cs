/*
 * Moves each particle in a straight line, driven by its energy, from where it was on its first
 * update to a point taken from a zone. The offsets are computed once and kept in the particle's
 * Data.
 */
using VideoTimeline.FlintSharp.Emitters;
using VideoTimeline.FlintSharp.Particles;
using VideoTimeline.FlintSharp.Zones;

namespace VideoTimeline.FlintSharp.Actions
{
    public class TweenToZoneData
    {
	    public double diffX = 0;
	    public double diffY = 0;
	    public double endX = 0;
	    public double endY = 0;

	    /// <summary>
	    /// Stores start minus end, so end plus diff times a factor gives the end at 0 and the start
	    /// at 1.
	    /// </summary>
	    public TweenToZoneData( double startX, double startY, double endX, double endY )
	    {
		    this.diffX = ( startX - endX );
		    this.diffY = ( startY - endY );
		    this.endX = endX;
		    this.endY = endY;
	    }

    }

    public class TweenToZone : ParticleAction
    {
        private IZone m_zone = null;
        public IZone Zone { get { return m_zone; } set { m_zone = value; } }

        public TweenToZone(IZone zone)
        {
            m_zone = zone;
        }

        public override void Update(Emitter emitter, Particle particle, float elapsedTime)
        {
            Particle p = particle;

            TweenToZoneData currData;
            // Data must be null or a TweenToZoneData, because the as cast gives null for any other
            // type.
            if (p.Data == null)
            {
                var location = m_zone.GetLocation();
	            float zoneX = location.X;
                float zoneY = location.Y;
	
	            currData = new TweenToZoneData(p.X, p.Y, zoneX, zoneY);

	            p.Data = currData;

            } else
                currData = p.Data as TweenToZoneData;

	        // Example: start (10, 0) and zone point (50, 20) give diff (-40, -20), and energy 0.5
	        // puts the particle at (30, 10).
	        p.X = (float)(currData.endX + currData.diffX * p.Energy);
            p.Y = (float)(currData.endY + currData.diffY * p.Energy);


        }
    }

}
