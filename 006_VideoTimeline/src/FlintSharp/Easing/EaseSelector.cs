/*
 * Chooses an easing function by category and type. It also turns a curve into a particle energy
 * that falls from 1 to 0. Ease takes a start b and a change c. Energy calls Ease with 0 and 1 and
 * subtracts the result from 1, except for Back and Circular, which come from EnergyEasing.
 */
namespace VideoTimeline.FlintSharp.Easing
{
    /// <summary>
    /// Runs the easing function of a category and type: the value at time t of a change from b to
    /// b + c over the duration d.
    /// </summary>
    public static class EaseSelector
    {
        public static double Ease( EaseCategory category, EaseType type, double t, double b, double c, double d )
        {
            // Every curve divides by d, so a zero or negative duration returns the end value b + c
            // at once.
            if ( d <= 0 )
                return b + c;
            // Linear, and any category not listed, falls to the default. Within a case, any type
            // other than In or Out is run as InOut.
            switch ( category )
            {
                case EaseCategory.Quadratic:
                    return type == EaseType.In ? Quadratic.EaseIn( t, b, c, d ) : type == EaseType.Out ? Quadratic.EaseOut( t, b, c, d ) : Quadratic.EaseInOut( t, b, c, d );
                case EaseCategory.Cubic:
                    return type == EaseType.In ? Cubic.EaseIn( t, b, c, d ) : type == EaseType.Out ? Cubic.EaseOut( t, b, c, d ) : Cubic.EaseInOut( t, b, c, d );
                case EaseCategory.Quartic:
                    return type == EaseType.In ? Quartic.EaseIn( t, b, c, d ) : type == EaseType.Out ? Quartic.EaseOut( t, b, c, d ) : Quartic.EaseInOut( t, b, c, d );
                case EaseCategory.Quintic:
                    return type == EaseType.In ? Quintic.EaseIn( t, b, c, d ) : type == EaseType.Out ? Quintic.EaseOut( t, b, c, d ) : Quintic.EaseInOut( t, b, c, d );
                case EaseCategory.Sine:
                    return type == EaseType.In ? Sine.EaseIn( t, b, c, d ) : type == EaseType.Out ? Sine.EaseOut( t, b, c, d ) : Sine.EaseInOut( t, b, c, d );
                case EaseCategory.Exponential:
                    return type == EaseType.In ? Exponential.EaseIn( t, b, c, d ) : type == EaseType.Out ? Exponential.EaseOut( t, b, c, d ) : Exponential.EaseInOut( t, b, c, d );
                case EaseCategory.Circular:
                    return type == EaseType.In ? Circular.EaseIn( t, b, c, d ) : type == EaseType.Out ? Circular.EaseOut( t, b, c, d ) : Circular.EaseInOut( t, b, c, d );
                case EaseCategory.Back:
                    return type == EaseType.In ? Back.EaseIn( t, b, c, d ) : type == EaseType.Out ? Back.EaseOut( t, b, c, d ) : Back.EaseInOut( t, b, c, d );
                case EaseCategory.Bounce:
                    return type == EaseType.In ? Bounce.EaseIn( t, b, c, d ) : type == EaseType.Out ? Bounce.EaseOut( t, b, c, d ) : Bounce.EaseInOut( t, b, c, d );
                case EaseCategory.Elastic:
                    return type == EaseType.In ? Elastic.EaseIn( t, b, c, d ) : type == EaseType.Out ? Elastic.EaseOut( t, b, c, d ) : Elastic.EaseInOut( t, b, c, d );
                default:
                    return Linear.EaseNone( t, b, c, d );
            }
        }

        /// <summary>
        /// Energy of a particle of the given age: 1 at birth falling to 0 at the end of its
        /// lifetime along the curve. The Back and Circular curves come from EnergyEasing.
        /// </summary>
        public static double Energy( EaseCategory category, EaseType type, double age, double lifetime )
        {
            // A zero or negative lifetime would divide by zero in the curves, so the particle
            // keeps full energy.
            if ( lifetime <= 0 )
                return 1;
            // Back and Circular go to EnergyEasing, whose functions take only age and lifetime,
            // before the general path.
            if ( category == EaseCategory.Back )
                return type == EaseType.In ? EnergyEasing.Back.EaseIn( age, lifetime ) : type == EaseType.Out ? EnergyEasing.Back.EaseOut( age, lifetime ) : EnergyEasing.Back.EaseInOut( age, lifetime );
            if ( category == EaseCategory.Circular )
                return type == EaseType.In ? EnergyEasing.Circular.EaseIn( age, lifetime ) : type == EaseType.Out ? EnergyEasing.Circular.EaseOut( age, lifetime ) : EnergyEasing.Circular.EaseInOut( age, lifetime );
            // Example: Quadratic In at age 1 of a 2 s lifetime gives Ease = 0.5 * 0.5 = 0.25, so
            // the energy is 0.75.
            return 1 - Ease( category, type, age, 0, 1, lifetime );
        }
    }
}
