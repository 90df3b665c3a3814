/*
 * Placeholder shape for which every spatial predicate returns false, so it is never inside,
 * containing, intersecting or outside another shape and never satisfies a spatial test.
 */
namespace Lorbefen.MediaGis.Core
{
  public class NoneShape : BaseShape
  {
    public NoneShape()
      : base(0, false)
    {
    }

    public override bool FullyContains(BaseShape shape)
    {
      return false;
    }

    public override bool Contains(BaseShape shape)
    {
      return false;
    }

    public override bool Intersects(BaseShape shape)
    {
      return false;
    }

    public override bool ContainsCentroid(BaseShape shape)
    {
      return false;
    }

    public override bool Outside(BaseShape shape)
    {
      return false;
    }

    public override bool FullyOutside(BaseShape shape)
    {
      return false;
    }
  }
}
