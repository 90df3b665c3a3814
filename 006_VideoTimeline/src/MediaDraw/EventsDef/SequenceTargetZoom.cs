namespace VideoTimeline.MediaDraw.EventsDef
{
    /// <summary>
    /// How a zoom sequence frames its target shape: wholly inside the view (Fit), or filling
    /// the view's width or height. Stored as a byte.
    /// </summary>
    public enum SequenceTargetZoom
    {
        Fit,
        FitWidth,
        FitHeight
    }
}
