/*
 * Maps a particle's age over its lifetime to an energy that falls along cubic curves from 1 at age
 * 0 to 0 at the end of life.
 */
namespace VideoTimeline.FlintSharp.EnergyEasing
{
    public class Back
    {
        public static double EaseIn(double age, double lifetime)
	    {
		    double c = 1.0f;
		    double d = 2.70158;
		    double e = 1.70158;			
		    double t = age / lifetime;
		
		    age = t;
		    // Example: age 0.5 of lifetime 1 gives 1 - 0.25 * (1.35079 - 1.70158) ≈ 1.088, which
		    // rises above the starting 1 before falling to 0.
		    return c - t * age * ( d * age - e);
	    }
	
	    public static double EaseOut(double age, double lifetime)
	    {
		    double c = 1.0f;
		    double e = 2.70158;
		    double f = 1.70158;		    	
		    double t = ( (age / lifetime) - c );
		
		    age = t;
		    return -t * age * ( e * age + f );
	    }
	
	    public static double EaseInOut(double age, double lifetime)
	    {
		    double c = 1.0f;
		    double d = 2.0f;		
		    double e = 0.5f;
		    double f = 3.5949095;
		    double g = 2.5949095;
		
		    // Age is rescaled to 0..2. The first half ends at 0.5 and the second half starts from
		    // 0.5, so the two pieces meet.
		    if( ( age=(age / ( lifetime * e ) )) < c )
		    {		
			    return c - 0.5f * age * age * ( f * age - g );		
		    } else 
		    {
			    double l = -e;
			    age = age - d;
			    return l * age * age * ( f * age + g );
		    }
	    }
		
	    

    }
}
