/*
 * Quadratic easing maps t in 0..d to b..b + c. EaseIn speeds up, EaseOut slows down, and EaseInOut
 * does both.
 */
namespace VideoTimeline.FlintSharp.Easing
{
    /// <summary>Quadratic (t^2) easing.</summary>
    public class Quadratic
    {
        public static double EaseIn( double t, double b, double c, double d )
        {
            return c * ( t /= d ) * t + b;
        }

        public static double EaseOut( double t, double b, double c, double d )
        {
            return -c * ( t /= d ) * ( t - 2 ) + b;
        }

        public static double EaseInOut( double t, double b, double c, double d )
        {
            if ( ( t /= d * 0.5 ) < 1 )
                return c * 0.5 * t * t + b;
            // --t moves the second half to start at 0, so the value runs from c/2 at the midpoint
            // to c at the end.
            return -c * 0.5 * ( ( --t ) * ( t - 2 ) - 1 ) + b;
        }
    }
}
