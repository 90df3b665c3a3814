/*
 * Maps particle description objects to enum ids by checking their runtime type. Each of the five
 * static methods takes a base info object (an action, initializer, activity, counter or zone) and
 * tests it with `is` against a fixed chain of concrete info types. It returns the id for the first
 * type that matches. The methods share no state and can be called in any order. Each method starts
 * from a default id, so a null argument or a type outside its chain returns that default instead
 * of raising an error.
 */
namespace VideoTimeline.MediaDraw.EventsDef
{
    using CustomParticles = VideoTimeline.MediaDraw.CustomParticles;

    /// <summary>
    /// Util for CustomParticle Initializer, Action.
    /// </summary>
    public class CustomParticleUtils
    {
        /// <summary>
        /// Get action type Id.
        /// </summary>
        /// <param name="action">Action Node.</param>
        /// <returns>Calculated Action Type.</returns>
        public static CustomParticles.ActionId GetActionId(CustomParticles.ActionInfo action)
        {
            // This is the default result. It is returned unchanged when action is null, because
            // `is` is false for null. It is also returned when the runtime type matches none of
            // the branches below. A caller therefore cannot tell such input apart from a real
            // AccelerateInfo by the returned id.
            CustomParticles.ActionId id = CustomParticles.ActionId.Accelerate;

            // Branches are tried from top to bottom, and the first `is` test that succeeds decides
            // the id. Because `is` also matches subclasses, an info type that derives from one
            // tested earlier would get the earlier id. When adding entries, keep more specific
            // types above their bases. For example, a FadeInfo reaches the Fade branch and yields
            // ActionId.Fade unless it is also one of the types tested before it.
            if (action is CustomParticles.AccelerateInfo)
            {
                id = CustomParticles.ActionId.Accelerate;
            }
            else if (action is CustomParticles.AgeInfo)
            {
                id = CustomParticles.ActionId.Age;
            }
            else if (action is CustomParticles.AntiGravityInfo)
            {
                id = CustomParticles.ActionId.AntiGravity;
            }
            else if (action is CustomParticles.ApproachNeighboursInfo)
            {
                id = CustomParticles.ActionId.ApproachNeighbours;
            }
            else if (action is CustomParticles.BoundingBoxInfo)
            {
                id = CustomParticles.ActionId.BoundingBox;
            }
            else if (action is CustomParticles.CollideInfo)
            {
                id = CustomParticles.ActionId.Collide;
            }
            else if (action is CustomParticles.ColorChangeInfo)
            {
                id = CustomParticles.ActionId.ColorChange;
            }
            else if (action is CustomParticles.ColorRotateInfo)
            {
                id = CustomParticles.ActionId.ColorRotate;
            }
            else if (action is CustomParticles.DeathOffScreenInfo)
            {
                id = CustomParticles.ActionId.DeathOffScreen;
            }
            else if (action is CustomParticles.DeathSpeedInfo)
            {
                id = CustomParticles.ActionId.DeathSpeed;
            }
            else if (action is CustomParticles.DeathZoneInfo)
            {
                id = CustomParticles.ActionId.DeathZone;
            }
            else if (action is CustomParticles.ExplosionInfo)
            {
                id = CustomParticles.ActionId.Explosion;
            }
            else if (action is CustomParticles.FadeInfo)
            {
                id = CustomParticles.ActionId.Fade;
            }
            else if (action is CustomParticles.FrictionInfo)
            {
                id = CustomParticles.ActionId.Friction;
            }
            else if (action is CustomParticles.GravityWellInfo)
            {
                id = CustomParticles.ActionId.GravityWell;
            }
            else if (action is CustomParticles.JetInfo)
            {
                id = CustomParticles.ActionId.Jet;
            }
            else if (action is CustomParticles.LinearDragInfo)
            {
                id = CustomParticles.ActionId.LinearDrag;
            }
            else if (action is CustomParticles.MatchRotateVelocityInfo)
            {
                id = CustomParticles.ActionId.MatchRotateVelocity;
            }
            else if (action is CustomParticles.MatchVelocityInfo)
            {
                id = CustomParticles.ActionId.MatchVelocity;
            }
            else if (action is CustomParticles.MinimumDistanceInfo)
            {
                id = CustomParticles.ActionId.MinimumDistance;
            }
            else if (action is CustomParticles.MouseAntiGravityInfo)
            {
                id = CustomParticles.ActionId.MouseAntiGravity;
            }
            else if (action is CustomParticles.MouseGravityInfo)
            {
                id = CustomParticles.ActionId.MouseGravity;
            }
            else if (action is CustomParticles.MoveInfo)
            {
                // MoveInfo is tested as an action here. MoveEmitterInfo is a separate activity
                // type, which GetActivityId maps to ActivityId.MoveEmitter.
                id = CustomParticles.ActionId.Move;
            }
            else if (action is CustomParticles.MutualGravityInfo)
            {
                id = CustomParticles.ActionId.MutualGravity;
            }
            else if (action is CustomParticles.QuadraticDragInfo)
            {
                id = CustomParticles.ActionId.QuadraticDrag;
            }
            else if (action is CustomParticles.RandomDriftInfo)
            {
                id = CustomParticles.ActionId.RandomDrift;
            }
            else if (action is CustomParticles.RotateInfo)
            {
                id = CustomParticles.ActionId.Rotate;
            }
            else if (action is CustomParticles.RotateToDirectionInfo)
            {
                id = CustomParticles.ActionId.RotateToDirection;
            }
            else if (action is CustomParticles.RotationalFrictionInfo)
            {
                id = CustomParticles.ActionId.RotationalFriction;
            }
            else if (action is CustomParticles.RotationalLinearDragInfo)
            {
                id = CustomParticles.ActionId.RotationalLinearDrag;
            }
            else if (action is CustomParticles.RotationalQuadraticDragInfo)
            {
                id = CustomParticles.ActionId.RotationalQuadraticDrag;
            }
            else if (action is CustomParticles.ScaleInfo)
            {
                id = CustomParticles.ActionId.Scale;
            }
            else if (action is CustomParticles.SpeedLimitInfo)
            {
                id = CustomParticles.ActionId.SpeedLimit;
            }
            else if (action is CustomParticles.TargetColorInfo)
            {
                id = CustomParticles.ActionId.TargetColor;
            }
            else if (action is CustomParticles.TargetRotateVelocityInfo)
            {
                id = CustomParticles.ActionId.TargetRotateVelocity;
            }
            else if (action is CustomParticles.TargetScaleInfo)
            {
                id = CustomParticles.ActionId.TargetScale;
            }
            else if (action is CustomParticles.TargetVelocityInfo)
            {
                id = CustomParticles.ActionId.TargetVelocity;
            }
            else if (action is CustomParticles.TurnAwayFromAnimationPathInfo)
            {
                id = CustomParticles.ActionId.TurnAwayFromMouse;
            }
            else if (action is CustomParticles.TurnTowardsAnimationPathInfo)
            {
                id = CustomParticles.ActionId.TurnTowardsMouse;
            }
            else if (action is CustomParticles.TurnTowardsPointInfo)
            {
                id = CustomParticles.ActionId.TurnTowardsPoint;
            }
            else if (action is CustomParticles.TweenPositionInfo)
            {
                id = CustomParticles.ActionId.TweenPosition;
            }
            else if (action is CustomParticles.TweenToZoneInfo)
            {
                id = CustomParticles.ActionId.TweenToZone;
            }
            else if (action is CustomParticles.ZonedActionInfo)
            {
                // This is the last action branch. An action of any other type falls through with
                // id still holding the Accelerate default.
                id = CustomParticles.ActionId.ZonedAction;
            }

            // Exactly one ActionId comes back per call. An unrecognised action type produces no
            // exception.
            return id;
        }

        /// <summary>
        /// Get Initializer type Id.
        /// </summary>
        /// <param name="initializer">Initializer Node.</param>
        /// <returns>Calculated Initializer Type.</returns>
        public static CustomParticles.InitializerId GetInitializerId(CustomParticles.InitializerInfo initializer)
        {
            // The default equals the first branch's result, so a null initializer, an unlisted
            // initializer type and a real AlphaInitInfo all produce InitializerId.AlphaInit.
            CustomParticles.InitializerId id = CustomParticles.InitializerId.AlphaInit;

            // PositionInfo is checked before PositionAbsoluteInfo, and RotationInfo before
            // RotationAbsoluteInfo. If an absolute type derived from its plain counterpart, it
            // would stop at the earlier branch and get the plain id, so keep this order in mind
            // when reordering.
            if (initializer is CustomParticles.AlphaInitInfo)
            {
                id = CustomParticles.InitializerId.AlphaInit;
            }
            else if (initializer is CustomParticles.ColorInitInfo)
            {
                id = CustomParticles.InitializerId.ColorInit;
            }
            else if (initializer is CustomParticles.ColorRotateInitInfo)
            {
                id = CustomParticles.InitializerId.ColorRotateInit;
            }
            else if (initializer is CustomParticles.LifetimeInfo)
            {
                id = CustomParticles.InitializerId.Lifetime;
            }
            else if (initializer is CustomParticles.PositionInfo)
            {
                id = CustomParticles.InitializerId.Position;
            }
            else if (initializer is CustomParticles.PositionAbsoluteInfo)
            {
                id = CustomParticles.InitializerId.PositionAbsolute;
            }
            else if (initializer is CustomParticles.RotateVelocityInfo)
            {
                id = CustomParticles.InitializerId.RotateVelocity;
            }
            else if (initializer is CustomParticles.RotationInfo)
            {
                id = CustomParticles.InitializerId.Rotation;
            }
            else if (initializer is CustomParticles.RotationAbsoluteInfo)
            {
                id = CustomParticles.InitializerId.RotationAbsolute;
            }
            else if (initializer is CustomParticles.ScaleInitInfo)
            {
                id = CustomParticles.InitializerId.ScaleInit;
            }
            else if (initializer is CustomParticles.VelocityInfo)
            {
                id = CustomParticles.InitializerId.Velocity;
            }

            // An initializer whose runtime type is none of the eleven listed types leaves this
            // method as AlphaInit.
            return id;
        }

        /// <summary>
        /// Get activity type Id.
        /// </summary>
        /// <param name="activity">Activity Node.</param>
        /// <returns>Calculated Activity Type.</returns>
        public static CustomParticles.ActivityId GetActivityId(CustomParticles.ActivityInfo activity)
        {
            // Unlike the other methods, the default here matches the second branch, not the first.
            // A null or unrecognised activity is reported as MoveEmitter, not FollowAnimationPath.
            CustomParticles.ActivityId id = CustomParticles.ActivityId.MoveEmitter;

            // Only three activity types are recognised. A new activity subclass must be added
            // here, or it will be reported as MoveEmitter.
            if (activity is CustomParticles.FollowAnimationPathInfo)
            {
                id = CustomParticles.ActivityId.FollowAnimationPath;
            }
            else if (activity is CustomParticles.MoveEmitterInfo)
            {
                id = CustomParticles.ActivityId.MoveEmitter;
            }
            else if (activity is CustomParticles.RotateEmitterInfo)
            {
                id = CustomParticles.ActivityId.RotateEmitter;
            }

            // The returned id is always one of FollowAnimationPath, MoveEmitter or RotateEmitter.
            return id;
        }

        /// <summary>
        /// Get counter type Id.
        /// </summary>
        /// <param name="counter">Counter Node.</param>
        /// <returns>Calculated Counter Type.</returns>
        public static CustomParticles.CounterId GetCounterId(CustomParticles.CounterInfo counter)
        {
            // The default is ZeroCounter, which is also the result of the sixth branch. A
            // ZeroCounterInfo, a null counter and an unknown counter type therefore all yield
            // CounterId.ZeroCounter.
            CustomParticles.CounterId id = CustomParticles.CounterId.ZeroCounter;

            // Example: an ImageCounterInfo fails the first six tests, unless it derives from one
            // of those types, and only reaches the final branch to yield CounterId.ImageCounter.
            if (counter is CustomParticles.BlastInfo)
            {
                id = CustomParticles.CounterId.Blast;
            }
            else if (counter is CustomParticles.PulseInfo)
            {
                id = CustomParticles.CounterId.Pulse;
            }
            else if (counter is CustomParticles.SineCounterInfo)
            {
                id = CustomParticles.CounterId.SineCounter;
            }
            else if (counter is CustomParticles.SteadyInfo)
            {
                id = CustomParticles.CounterId.Steady;
            }
            else if (counter is CustomParticles.TimePeriodInfo)
            {
                id = CustomParticles.CounterId.TimePeriod;
            }
            else if (counter is CustomParticles.ZeroCounterInfo)
            {
                // This assigns the same value as the default, but matching here still ends the
                // chain, so the ImageCounterInfo test is skipped for a ZeroCounterInfo.
                id = CustomParticles.CounterId.ZeroCounter;
            }
            else if (counter is CustomParticles.ImageCounterInfo)
            {
                id = CustomParticles.CounterId.ImageCounter;
            }

            // Returns the id chosen by the first matching branch, or ZeroCounter if none matched.
            return id;
        }

        /// <summary>
        /// Get Zone Type Id.
        /// </summary>
        /// <param name="zone">Zone Node.</param>
        /// <returns>Calculated Zone Type.</returns>
        public static CustomParticles.ZoneId GetZoneId(CustomParticles.ZoneInfo zone)
        {
            // A null zone or an unlisted zone type comes back as ZoneId.Point, the same id a real
            // PointZoneInfo produces.
            CustomParticles.ZoneId id = CustomParticles.ZoneId.Point;

            // DiscZoneInfo is tested before DiscSectorZoneInfo, and LinearRectangleZoneInfo before
            // RectangleZoneInfo. If either later type derived from the one tested before it, it
            // would be reported with the earlier id.
            if (zone is CustomParticles.PointZoneInfo)
            {
                id = CustomParticles.ZoneId.Point;
            }
            else if (zone is CustomParticles.DiscZoneInfo)
            {
                id = CustomParticles.ZoneId.Disc;
            }
            else if (zone is CustomParticles.DiscSectorZoneInfo)
            {
                id = CustomParticles.ZoneId.DiscSector;
            }
            else if (zone is CustomParticles.LineZoneInfo)
            {
                id = CustomParticles.ZoneId.Line;
            }
            else if (zone is CustomParticles.LinearRectangleZoneInfo)
            {
                id = CustomParticles.ZoneId.LinearRectangle;
            }
            else if (zone is CustomParticles.RectangleZoneInfo)
            {
                id = CustomParticles.ZoneId.Rectangle;
            }
            else if (zone is CustomParticles.MultiZoneInfo)
            {
                // Only the outer zone's type is examined. Any zones a MultiZoneInfo may contain
                // are not visited here.
                id = CustomParticles.ZoneId.MultiZone;
            }

            // Exactly one ZoneId is produced per call, and unmatched input falls back to Point.
            return id;
        }
    }
}
