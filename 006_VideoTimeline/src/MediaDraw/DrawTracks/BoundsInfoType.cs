namespace VideoTimeline.MediaDraw.DrawTracks
{
    /// <summary>
    /// Pixel margins for DrawTracksSelection.GetBounds: WithTransform leaves room for the sizer
    /// handles, WithoutTransform is the bare extent.
    /// </summary>
    public static class BoundsInfoType
    {
        public const int WithoutTransform = 0;
        public const int WithTransform = 4;
    }
}
