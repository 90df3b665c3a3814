namespace VideoTimeline.CommanderCore
{
    /// <summary>
    /// State of the selecting default actions of the timeline.
    /// </summary>
    public enum SelectionMode
    {
        None,
        Free,
        RubberBanding,
        Framing,
        RubberSelection,
        FrameSelection
    }
}
