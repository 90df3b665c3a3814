/*
 * Back easing maps t in 0..d to a value from b to b + c. The constant s sets how far EaseIn dips
 * below b first, or how far EaseOut passes b + c before settling.
 */
namespace VideoTimeline.FlintSharp.Easing
{
    /// <summary>Back easing: overshoots the range by about 10% before settling.</summary>
    public class Back
    {
        public static double EaseIn( double t, double b, double c, double d )
        {
            const double s = 1.70158;
            return c * ( t /= d ) * t * ( ( s + 1 ) * t - s ) + b;
        }

        public static double EaseOut( double t, double b, double c, double d )
        {
            const double s = 1.70158;
            return c * ( ( t = t / d - 1 ) * t * ( ( s + 1 ) * t + s ) + 1 ) + b;
        }

        public static double EaseInOut( double t, double b, double c, double d )
        {
            const double s = 1.70158 * 1.525;
            // InOut measures t in half durations and uses a larger s. The first half takes the in
            // curve and, after t is shifted by 2, the second half takes the out curve, each over
            // half of c.
            if ( ( t /= d * 0.5 ) < 1 )
                return c * 0.5 * ( t * t * ( ( s + 1 ) * t - s ) ) + b;
            return c * 0.5 * ( ( t -= 2 ) * t * ( ( s + 1 ) * t + s ) + 2 ) + b;
        }
    }
}
