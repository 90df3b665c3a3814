namespace VideoTimeline.TrackItems
{
    /// <summary>
    /// How a subtitles item picks the cue to show: by the cues' own times, or one after the other
    /// in equal shares of the item's duration. Stored as a byte; the names are the exported
    /// engine's (lower camel case).
    /// </summary>
    public enum SubtitleSelection
    {
        ByTime,
        Sequential
    }
}
