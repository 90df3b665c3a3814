namespace VideoTimeline.MediaDraw.EventsDef
{
    /// <summary>
    /// How a particle event's particles look in the exported page: dots, stars or the event's images.
    /// Saved as a byte.
    /// </summary>
    public enum ParticleType
    {
        Dot,
        Star,
        Image
    }
}
