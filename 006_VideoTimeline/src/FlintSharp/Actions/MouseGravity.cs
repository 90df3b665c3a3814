/*
 * Reuses GravityWell's pull with a centre that follows Utils.MousePos. The mouse position is read
 * again on every update instead of being stored.
 */
namespace VideoTimeline.FlintSharp.Actions
{
    /// <summary>
    /// Pulls particles towards Utils.MousePos.
    /// </summary>
    public class MouseGravity : GravityWell
    {
        /// <summary>
        /// The (0, 0) centre given to the base is replaced by the overrides below.
        /// </summary>
        public MouseGravity(float power, float epsilon)
            : base(power, 0, 0, epsilon)
        {
        }

        protected override float CentreX { get { return Utils.MousePos.X; } }

        protected override float CentreY { get { return Utils.MousePos.Y; } }
    }
}
