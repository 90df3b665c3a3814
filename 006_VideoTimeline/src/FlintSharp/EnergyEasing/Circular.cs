/*
 * Turns age over lifetime into an energy that falls from 1 to 0 along quarter-circle curves. An
 * age past the lifetime makes Math.Sqrt return NaN.
 */
using System;

namespace VideoTimeline.FlintSharp.EnergyEasing
{
    public class Circular
    {
	    public static double EaseIn(double age, double lifetime)
	    {
		    double c = 1.0;
		    double t = age / lifetime;
		    age = t;
		    return Math.Sqrt(( c - (t*age) ));
	    }
	
	    public static double EaseOut(double age, double lifetime)
	    {
		    double c = 1.0;
		    double d = 1.0;	
		    double t = 1.0f-(age/lifetime);
		    age = t;
		    return (c - Math.Sqrt(( d - (t*age) )));
	    }
	
	    public static double EaseInOut( double age, double lifetime )
	    {
		    double b = 0.5f;
		    double c = 1.0f;
		    double d = 2.0f;
		    double e = 0.5f;
		
		    // Age is rescaled to 0..2, and both halves give 0.5 at the midpoint, where the
		    // rescaled age is exactly 1.
		    if( (age=(age / (lifetime * e))) < 1.0f )
			    return b + Math.Sqrt( 1 - age * age ) * b;
		    else 
		    {
			    age -= d;
			    return b - Math.Sqrt( c - (age * age) ) * b;
		    }
	    }


    }
}
