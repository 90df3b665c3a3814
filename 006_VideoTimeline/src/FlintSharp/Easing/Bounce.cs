/*
 * Bounce easing is built on EaseOut, a chain of four parabolas. EaseIn mirrors EaseOut in time and
 * value, and EaseInOut joins half-size in and out curves.
 */
namespace VideoTimeline.FlintSharp.Easing
{
    /// <summary>Bounce easing: bounces against the end (out) or the start (in).</summary>
    public class Bounce
    {
        public static double EaseIn( double t, double b, double c, double d )
        {
            return c - EaseOut( d - t, 0, c, d ) + b;
        }

        public static double EaseOut( double t, double b, double c, double d )
        {
            // 7.5625 is 2.75 squared, so the first arc reaches c exactly at t = 1/2.75. Each later
            // branch shifts t to the middle of its arc, where the value is 0.75, 0.9375 and then
            // 0.984375 of c.
            if ( ( t /= d ) < ( 1 / 2.75 ) )
                return c * ( 7.5625 * t * t ) + b;
            if ( t < ( 2 / 2.75 ) )
                return c * ( 7.5625 * ( t -= ( 1.5 / 2.75 ) ) * t + 0.75 ) + b;
            if ( t < ( 2.5 / 2.75 ) )
                return c * ( 7.5625 * ( t -= ( 2.25 / 2.75 ) ) * t + 0.9375 ) + b;
            return c * ( 7.5625 * ( t -= ( 2.625 / 2.75 ) ) * t + 0.984375 ) + b;
        }

        public static double EaseInOut( double t, double b, double c, double d )
        {
            // Doubling t runs each half over the full curve and then halves it, so the second half
            // starts at c/2.
            if ( t < d * 0.5 )
                return EaseIn( t * 2, 0, c, d ) * 0.5 + b;
            return EaseOut( t * 2 - d, 0, c, d ) * 0.5 + c * 0.5 + b;
        }
    }
}
