namespace VideoTimeline.MediaDraw.EventsDef
{
    /// <summary>
    /// Where an event stands on its run: not started, running, or done.
    /// </summary>
    public enum EffectState
    {
        Idle,
        Running,
        Finished
    }
}
