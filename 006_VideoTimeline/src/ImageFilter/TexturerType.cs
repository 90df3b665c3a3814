namespace VideoTimeline.ImageFilter
{
    /// <summary>
    /// Texture that TexturerParams lays over the image.
    /// </summary>
    public enum TexturerType
    {
        Clouds,
        Marble,
        Textile,
        Wood
    }
}
