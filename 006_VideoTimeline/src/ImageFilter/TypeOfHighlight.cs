namespace VideoTimeline.ImageFilter
{
    /// <summary>
    /// Lens-flare shape drawn by HighlightParams. Stored as one byte.
    /// </summary>
    public enum TypeOfHighlight
    {
        Saturn,
        WaterGlint,
        FalseSun,
        HardHexSum,
        OddOrb,
        RainbowFlare,
        SeaUrchin,
        SixWayMist,
        TNT,
        Venus
    }
}
