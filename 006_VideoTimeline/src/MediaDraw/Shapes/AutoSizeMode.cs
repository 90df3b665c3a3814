namespace VideoTimeline.MediaDraw.Shapes
{
    /// <summary>
    /// Which way a text box grows to fit its text; the opposite edge stays fixed.
    /// </summary>
    public enum AutoSizeMode
    {
        None,
        GrowUp,
        GrowDown,
        GrowLeft,
        GrowRight
    }
}
