namespace VideoTimeline.TracksCore
{
    /// <summary>
    /// The stored settings of a track, read back by BaseTrackStorage.LoadTrackHeader.
    /// </summary>
    public interface ITrackHeader
    {
        string Name { get; set; }
        bool Visible { get; set; }
        bool Unlocked { get; set; }
        int RTreeRootOid { get; set; }
        int RTreeDepth { get; set; }
    }
}
