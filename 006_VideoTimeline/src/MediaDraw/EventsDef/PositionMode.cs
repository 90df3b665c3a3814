namespace VideoTimeline.MediaDraw.EventsDef
{
    /// <summary>
    /// Absolute: the given point is the destination; Relative: it is the offset. Stored as a byte.
    /// </summary>
    public enum PositionMode
    {
        Absolute,
        Relative
    }
}
