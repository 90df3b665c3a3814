/*
 * Quintic easing maps t in 0..d to b..b + c by the fifth power of the fraction of time.
 */
namespace VideoTimeline.FlintSharp.Easing
{
    /// <summary>Quintic (t^5) easing.</summary>
    public class Quintic
    {
        public static double EaseIn( double t, double b, double c, double d )
        {
            return c * ( t /= d ) * t * t * t * t + b;
        }

        public static double EaseOut( double t, double b, double c, double d )
        {
            return c * ( ( t = t / d - 1 ) * t * t * t * t + 1 ) + b;
        }

        public static double EaseInOut( double t, double b, double c, double d )
        {
            // Example: at t = d/2, t becomes 1, so the second branch gives (-1)^5 + 2 = 1 and the
            // value is c/2 + b.
            if ( ( t /= d * 0.5 ) < 1 )
                return c * 0.5 * t * t * t * t * t + b;
            return c * 0.5 * ( ( t -= 2 ) * t * t * t * t + 2 ) + b;
        }
    }
}
