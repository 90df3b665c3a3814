/*
 * Marker attribute that can be placed only on properties and carries no data; the filter parameter
 * classes tag their adjustable properties with it.
 */
using System;






namespace VideoTimeline.ImageFilter

{
    [AttributeUsage(AttributeTargets.Property)]

    public class FilterPropertyAttribute : Attribute
    {

        public FilterPropertyAttribute()
        {

        }
    }
}
