namespace VideoTimeline.CommanderCore
{
    /// <summary>
    /// Pixel margins for selection bounds (passed as an int to TracksSelection.GetBounds);
    /// ApparentSize is the margin the handles take, the default of GetBounds().
    /// </summary>
    public enum SizeType
    {
        ApparentSize = 4
    }
}
