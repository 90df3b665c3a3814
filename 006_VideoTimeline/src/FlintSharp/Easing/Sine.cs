/*
 * Sine easing maps t in 0..d to b..b + c. EaseIn follows a quarter cosine and EaseOut a quarter
 * sine. EaseInOut follows a half cosine over the whole duration, so it needs no split at the
 * midpoint.
 */
namespace VideoTimeline.FlintSharp.Easing
{
    /// <summary>Sinusoidal easing.</summary>
    public class Sine
    {
        public static double EaseIn( double t, double b, double c, double d )
        {
            return -c * System.Math.Cos( t / d * ( System.Math.PI / 2 ) ) + c + b;
        }

        public static double EaseOut( double t, double b, double c, double d )
        {
            return c * System.Math.Sin( t / d * ( System.Math.PI / 2 ) ) + b;
        }

        public static double EaseInOut( double t, double b, double c, double d )
        {
            return -c * 0.5 * ( System.Math.Cos( System.Math.PI * t / d ) - 1 ) + b;
        }
    }
}
