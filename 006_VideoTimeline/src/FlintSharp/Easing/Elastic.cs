/*
 * Elastic easing is a sine oscillation whose swing is scaled by a power of 2. The period p is 0.3
 * of d (0.45 for InOut) and the phase offset s is p/4. EaseIn grows the swing toward the end, and
 * EaseOut shrinks it after first reaching b + c.
 */
namespace VideoTimeline.FlintSharp.Easing
{
    /// <summary>Elastic easing: a decaying sine wave around the end (out) or the start (in).</summary>
    public class Elastic
    {
        public static double EaseIn( double t, double b, double c, double d )
        {
            // Both ends are returned exactly. Without this, the 2^(±10) factor would leave a small
            // leftover from the sine term at the start or the end.
            if ( t == 0 )
                return b;
            if ( ( t /= d ) == 1 )
                return b + c;
            double p = d * 0.3;
            double s = p / 4;
            return -( c * System.Math.Pow( 2, 10 * ( t -= 1 ) ) * System.Math.Sin( ( t * d - s ) * ( 2 * System.Math.PI ) / p ) ) + b;
        }

        public static double EaseOut( double t, double b, double c, double d )
        {
            if ( t == 0 )
                return b;
            if ( ( t /= d ) == 1 )
                return b + c;
            double p = d * 0.3;
            double s = p / 4;
            return c * System.Math.Pow( 2, -10 * t ) * System.Math.Sin( ( t * d - s ) * ( 2 * System.Math.PI ) / p ) + c + b;
        }

        public static double EaseInOut( double t, double b, double c, double d )
        {
            if ( t == 0 )
                return b;
            // t is divided by half of d here, so 2 marks the end and values below 1 are the first
            // half.
            if ( ( t /= d * 0.5 ) == 2 )
                return b + c;
            double p = d * ( 0.3 * 1.5 );
            double s = p / 4;
            if ( t < 1 )
                return -0.5 * ( c * System.Math.Pow( 2, 10 * ( t -= 1 ) ) * System.Math.Sin( ( t * d - s ) * ( 2 * System.Math.PI ) / p ) ) + b;
            return c * System.Math.Pow( 2, -10 * ( t -= 1 ) ) * System.Math.Sin( ( t * d - s ) * ( 2 * System.Math.PI ) / p ) * 0.5 + c + b;
        }
    }
}
