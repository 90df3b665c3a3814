/*
 * Property attribute that gives an adjustable value's minimum, maximum, step size and whether the
 * value is fractional or whole. The filter parameter classes put it next to FilterProperty on each
 * tunable property.
 */
using System;






namespace VideoTimeline.ImageFilter

{
    [AttributeUsage(AttributeTargets.Property)]

    public class FilterRangeAttribute : Attribute
    {

        /// <summary>
        /// Defaults to a fractional range from -1.0 to 1.0 in steps of 0.1.
        /// </summary>
        public FilterRangeAttribute(): this(-1.0,1.0,0.1, true)
        {

        }



        public FilterRangeAttribute(double min, double max, double increment, bool isfloat)
        {

            Min = min;

            Max = max;

            Increment = increment;

            IsFloat = isfloat;    

        }



        public double Min
        {

            get;

            set;

        }



        public double Max
        {

            get;

            set;
        }



        public double Increment
        {

            get;

            set;

        }



        /// <summary>
        /// False on whole-number properties such as the hue and level bounds, which step by 1.
        /// </summary>
        public bool IsFloat
        {

            get;

            set;

        }

    }

}
