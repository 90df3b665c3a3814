using System.Drawing;
using Lorbefen.MediaGis.Core;
using VideoTimeline.TrackItems;

namespace VideoTimeline.Engine
{
    /// <summary>
    /// Something drawn as rubber-band feedback over a track control.
    /// </summary>
    public interface IRubberDraw
    {
        void RubberDraw(Grapher grapher, Graphics graphics, RectReal viewArea);
        bool TrackItemEquals(TrackItem item);
        bool TagEquals(int tag);
    }
}
