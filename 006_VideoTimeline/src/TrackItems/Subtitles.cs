using System.Collections.Generic;

namespace VideoTimeline.TrackItems
{
    /// <summary>
    /// The cues of a subtitles item.
    /// </summary>
    public class Subtitles : List<Subtitle>
    {
    }
}
