/*
 * Reuses GravityWell with the power negated, so Pull pushes particles away from the mouse
 * position. The position is read again on every update.
 */
namespace VideoTimeline.FlintSharp.Actions
{
    /// <summary>
    /// Pushes particles away from Utils.MousePos.
    /// </summary>
    public class MouseAntiGravity : GravityWell
    {
        /// <summary>
        /// The centre (0, 0) is never read, because both Centre properties are overridden; epsilon
        /// is fixed at 100.
        /// </summary>
        public MouseAntiGravity(float power)
            : base(-power, 0, 0, 100)
        {
        }

        protected override float CentreX { get { return Utils.MousePos.X; } }

        protected override float CentreY { get { return Utils.MousePos.Y; } }
    }
}
