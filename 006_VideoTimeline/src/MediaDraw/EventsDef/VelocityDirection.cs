namespace VideoTimeline.MediaDraw.EventsDef
{
    /// <summary>
    /// Which way the sparks of EventParticleSpark fly: any way (Random), or back from the way the
    /// emitter travels along its path (Backward). Saved as a byte.
    /// </summary>
    public enum VelocityDirection
    {
        Random,
        Backward
    }
}
