using System;

namespace VideoTimeline.TrackItems
{
    /// <summary>
    /// One cue of a subtitles item: its text and when it shows, relative to the item's start.
    /// </summary>
    public class Subtitle
    {
        public TimeSpan Start { get; set; }
        public TimeSpan End { get; set; }
        public string Dialog { get; set; }
    }
}
