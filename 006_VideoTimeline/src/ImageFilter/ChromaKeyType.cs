namespace VideoTimeline.ImageFilter
{
    /// <summary>
    /// Which backdrop colour a chroma key makes transparent; None keys nothing.
    /// </summary>
    public enum ChromaKeyType
    {
        None,
        KeyGreen,
        KeyBlue
    }
}
