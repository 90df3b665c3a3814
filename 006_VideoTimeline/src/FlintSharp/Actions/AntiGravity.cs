namespace VideoTimeline.FlintSharp.Actions
{
    /// <summary>
    /// Pushes particles away from a point; the opposite of GravityWell.
    /// </summary>
    public class AntiGravity : GravityWell
    {
        public AntiGravity(float power, float x, float y, float epsilon)
            : base(-power, x, y, epsilon)
        {
        }
    }
}
