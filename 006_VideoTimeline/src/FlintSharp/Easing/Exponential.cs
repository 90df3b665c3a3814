#region ** imports  **
#endregion

namespace VideoTimeline.FlintSharp.Easing
{
   /// <summary>Various exponential easing functions.</summary>
   public class Exponential
   {
      /// <summary>Easing equation function for an exponential (2^t) easing in: accelerating from zero velocity.
      /// </summary>
      public static double EaseIn( double t, double b, double c, double d )
      {
         // At t = 0 the formula gives b + c·2^-10 rather than b, so the start is returned exactly.
         // For example, c = 100 would otherwise give b + 0.098.
         return ( t == 0 ) ? b : c * System.Math.Pow( 2, 10 * ( t / d - 1 ) ) + b;
      }

      /// <summary>
      /// Easing equation function for an exponential (2^t) easing out: decelerating from zero velocity.
      /// </summary>
      public static double EaseOut( double t, double b, double c, double d )
      {
         // At t = d the formula gives b + c·(1 − 2^-10), so the end value b + c is returned
         // exactly.
         return ( t == d ) ? b + c : c * ( -System.Math.Pow( 2, -10 * t / d ) + 1 ) + b;
      }

      /// <summary>
      /// Easing equation function for an exponential (2^t) easing in/out: acceleration until halfway, 
      /// then deceleration.
      /// </summary>
      public static double EaseInOut( double t, double b, double c, double d )
      {
         if ( t == 0 )
            return b;
         if ( t == d )
            return b + c;
         // t is rescaled to 0..2 over the duration. Below 1 is the accelerating half, and from 1
         // the decelerating half.
         if ( ( t = t / ( d * 0.5 ) ) < 1 )
            return c * 0.5 * System.Math.Pow( 2, 10 * ( t - 1 ) ) + b;
         return c * 0.5 * ( -System.Math.Pow( 2, -10 * --t ) + 2 ) + b;
      }
   }
}
