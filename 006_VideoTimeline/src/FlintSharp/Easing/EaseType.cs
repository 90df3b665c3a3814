namespace VideoTimeline.FlintSharp.Easing
{
    /// <summary>
    /// Which end of the curve eases: the start (In), the end (Out) or both (InOut).
    /// </summary>
    public enum EaseType
    {
        In,
        Out,
        InOut
    }
}
