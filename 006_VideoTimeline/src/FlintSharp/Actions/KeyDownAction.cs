/*
 * Declares an empty class with no members or behavior.
 */
namespace VideoTimeline.FlintSharp.Actions
{
    public class KeyDownAction
    {
    }
}
