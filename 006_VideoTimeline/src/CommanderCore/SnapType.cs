namespace VideoTimeline.CommanderCore
{
    /// <summary>
    /// What a snapped point was caught by.
    /// </summary>
    public enum SnapType
    {
        None,
        Grid,
        Guide
    }
}
