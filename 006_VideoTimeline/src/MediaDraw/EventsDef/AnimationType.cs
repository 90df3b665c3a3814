namespace VideoTimeline.MediaDraw.EventsDef
{
    /// <summary>
    /// How a shape follows an animation path: along the path as drawn, flying from or to its own
    /// position, or with its position taken as the path's first point. Stored as a byte.
    /// </summary>
    public enum AnimationType
    {
        Normal,
        FlyFromObjectPosition,
        FlyToObjectPosition,
        UseObjectAsFirstAnimatePoint
    }
}
