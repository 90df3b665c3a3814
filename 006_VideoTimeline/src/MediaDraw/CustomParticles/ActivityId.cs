namespace VideoTimeline.MediaDraw.CustomParticles
{
  /// <summary>
  /// Kind of an emitter activity; saved as a byte before its settings.
  /// </summary>
  public enum ActivityId
  {
    MoveEmitter,
    RotateEmitter,
    FollowAnimationPath
  }
}
