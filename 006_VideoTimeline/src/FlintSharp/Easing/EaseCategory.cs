namespace VideoTimeline.FlintSharp.Easing
{
    /// <summary>
    /// Family of easing curve used by the Age action and the TimePeriod counter.
    /// </summary>
    public enum EaseCategory
    {
        Linear,
        Quadratic,
        Cubic,
        Quartic,
        Quintic,
        Sine,
        Exponential,
        Circular,
        Back,
        Bounce,
        Elastic
    }
}
