namespace VideoTimeline.FlintSharp.Zones
{
    /// <summary>
    /// Whether a LinearRectangleZone walks along rows (Horizontal) or columns (Vertical) first.
    /// </summary>
    public enum ZoneDirection
    {
        Horizontal,
        Vertical
    }
}
