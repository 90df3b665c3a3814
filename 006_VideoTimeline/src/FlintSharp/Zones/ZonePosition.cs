namespace VideoTimeline.FlintSharp.Zones
{
    /// <summary>
    /// Corner where a LinearRectangleZone starts handing out points.
    /// </summary>
    public enum ZonePosition
    {
        TopLeft,
        TopRight,
        BottomLeft,
        BottomRight
    }
}
