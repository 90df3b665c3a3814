/*
 * Holds an internal class with only an empty constructor.
 */
namespace VideoTimeline.MediaDraw
{
    internal class ResFinder
    {
        public ResFinder()
        {
        }
    }
}
