namespace VideoTimeline.TrackItems
{
    /// <summary>
    /// How an image or video fills the frame. Stored as a byte, so the order is part of the file format.
    /// </summary>
    public enum ZoomMode
    {
        StretchToFrame,
        UniformToFill
    }
}
