namespace VideoTimeline.TrackItems
{
    /// <summary>
    /// Which streams of a video file an item plays. Stored as a byte.
    /// </summary>
    public enum VideoAudioSelection
    {
        VideoAndAudio,
        VideoOnly,
        AudioOnly
    }
}
