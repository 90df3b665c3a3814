namespace VideoTimeline.FlintSharp.Easing
{
    /// <summary>Linear easing: constant speed, the same for in, out and in/out.</summary>
    public class Linear
    {
        public static double EaseNone( double t, double b, double c, double d )
        {
            return c * t / d + b;
        }
    }
}
