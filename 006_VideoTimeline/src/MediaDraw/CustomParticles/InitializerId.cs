namespace VideoTimeline.MediaDraw.CustomParticles
{
  /// <summary>
  /// Kind of a particle initializer; saved as a byte before its settings.
  /// </summary>
  public enum InitializerId
  {
    AlphaInit,
    ColorInit,
    ColorRotateInit,
    Lifetime,
    Position,
    PositionAbsolute,
    RotateVelocity,
    Rotation,
    RotationAbsolute,
    ScaleInit,
    Velocity
  }
}
