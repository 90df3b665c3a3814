namespace VideoTimeline.MediaDraw.Shapes
{
    /// <summary>
    /// The outline effect a shape or text is drawn with through OutlineText. NoOutline (the
    /// default of a new shape) fills plainly; None sets no effect, so only a shadow is drawn on
    /// the paths that test for NoOutline. Stored as a byte in the shape streams and the style
    /// library.
    /// </summary>
    public enum OutlineEffect
    {
        NoOutline,
        None,
        SingleOutline,
        DoubleOutline,
        TextGlow,
        GradientOutline,
        JustOutline,
        DoubleTextGlow
    }
}
