/*
 * Circular easing maps t in 0..d to b..b + c along quarter circles. EaseIn starts slowly and ends
 * steeply, EaseOut does the reverse, and EaseInOut joins the two over halves.
 */
namespace VideoTimeline.FlintSharp.Easing
{
    /// <summary>Circular (sqrt(1-t^2)) easing.</summary>
    public class Circular
    {
        public static double EaseIn( double t, double b, double c, double d )
        {
            // For t beyond d, 1 - t*t is negative and Math.Sqrt returns NaN.
            return -c * ( System.Math.Sqrt( 1 - ( t /= d ) * t ) - 1 ) + b;
        }

        public static double EaseOut( double t, double b, double c, double d )
        {
            return c * System.Math.Sqrt( 1 - ( t = t / d - 1 ) * t ) + b;
        }

        public static double EaseInOut( double t, double b, double c, double d )
        {
            if ( ( t /= d * 0.5 ) < 1 )
                return -c * 0.5 * ( System.Math.Sqrt( 1 - t * t ) - 1 ) + b;
            return c * 0.5 * ( System.Math.Sqrt( 1 - ( t -= 2 ) * t ) + 1 ) + b;
        }
    }
}
