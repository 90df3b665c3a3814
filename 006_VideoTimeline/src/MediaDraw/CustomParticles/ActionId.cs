namespace VideoTimeline.MediaDraw.CustomParticles
{
  /// <summary>
  /// Kind of a particle action; saved as a byte before the action's settings, so values are only ever added at the end.
  /// </summary>
  public enum ActionId
  {
    Accelerate,
    Age,
    AntiGravity,
    ApproachNeighbours,
    BoundingBox,
    Collide,
    ColorChange,
    ColorRotate,
    DeathOffScreen,
    DeathSpeed,
    DeathZone,
    Explosion,
    Fade,
    Friction,
    GravityWell,
    Jet,
    LinearDrag,
    MatchRotateVelocity,
    MatchVelocity,
    MinimumDistance,
    MouseAntiGravity,
    MouseGravity,
    Move,
    MutualGravity,
    QuadraticDrag,
    RandomDrift,
    Rotate,
    RotateToDirection,
    RotationalFriction,
    RotationalLinearDrag,
    RotationalQuadraticDrag,
    Scale,
    SpeedLimit,
    TargetColor,
    TargetRotateVelocity,
    TargetScale,
    TargetVelocity,
    TurnAwayFromMouse,
    TurnTowardsMouse,
    TurnTowardsPoint,
    TweenPosition,
    TweenToZone,
    ZonedAction
  }
}
