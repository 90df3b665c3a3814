namespace VideoTimeline.TracksCore
{
    /// <summary>
    /// Point counts handed to TimelineGlobals.CreateTrackItem when an item is created only to be
    /// filled from a record.
    /// </summary>
    public static class MaskField
    {
        public const int LoadDrawPoints = 2;
    }
}
