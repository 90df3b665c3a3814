namespace VideoTimeline.CommanderCore
{
    /// <summary>
    /// Options of a track item search.
    /// </summary>
    public enum FindOptions
    {
        None
    }
}
