namespace VideoTimeline.FlintSharp.Actions
{
    /// <summary>
    /// Pulls particles towards Utils.MousePos (the name keeps the spelling its callers use).
    /// </summary>
    public class MouseGraivty : GravityWell
    {
        public MouseGraivty(float power, float epsilon)
            : base(power, 0, 0, epsilon)
        {
        }

        protected override float CentreX { get { return Utils.MousePos.X; } }

        protected override float CentreY { get { return Utils.MousePos.Y; } }
    }
}
