using System.Drawing;

namespace VideoTimeline.FlintSharp.Zones
{
    /// <summary>
    /// An area in pixels that gives random points and tells whether a point lies in it.
    /// </summary>
    public interface IZone
    {
        bool Contains(float x, float y);

        PointF GetLocation();

        float GetArea();
    }
}
