/*
 * An empty class: its only member is a parameterless constructor that does nothing.
 */
namespace VideoTimeline.FlintSharp.Initializers
{
    public class ApplyFilter
    {
        public ApplyFilter()
        {
        }
    }
}
