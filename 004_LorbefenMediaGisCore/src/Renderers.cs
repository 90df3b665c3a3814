/*
 * Holds renderers in priority order and hands drawing work to them: Prepare and UnPrepare go to
 * each renderer, while a shape goes to the first renderer that accepts it. Up and Down reorder the
 * list. SaveToStream writes the four known renderer types, each after a type byte, and
 * LoadFromStream clears the list and rebuilds it from that form.
 */
using System.Collections.Generic;
using System.Drawing;
using System.IO;

namespace Lorbefen.MediaGis.Core
{
  public class Renderers: List<BaseRenderer>
  {
    /// <summary>
    /// Moves the renderer one place toward the front, giving it an earlier turn in
    /// DrawShapeToRenderers; index 0 or an out-of-range index returns false.
    /// </summary>
    public bool Up(int index)
    {
      if (index <= 0 || index > Count - 1)
        return false;

      BaseRenderer renderer = this[index - 1];
      this[index - 1] = this[index];
      this[index] = renderer;

      return true;
    }

    /// <summary>
    /// Moves the renderer one place toward the end; the last index or an out-of-range index returns
    /// false.
    /// </summary>
    public bool Down(int index)
    {
      if (index < 0 || index >= Count - 1)
        return false;

      BaseRenderer renderer = this[index + 1];
      this[index + 1] = this[index];
      this[index] = renderer;

      return true;
    }

    /// <summary>
    /// Renderers carry no zoom range of their own, so the thematics never hide a layer.
    /// </summary>
    public bool IsInZoomRange(Grapher grapher)
    {
      return true;
    }

    /// <summary>
    /// True whenever the list is non-empty, since IsInZoomRange always returns true.
    /// </summary>
    public bool HasRenderers(Grapher grapher)
    {
      return Count > 0 && IsInZoomRange(grapher);
    }

    /// <summary>
    /// Passes the same drawing context to every renderer in list order; UnPrepare does the same
    /// without the enumerator.
    /// </summary>
    public void Prepare(Layer layer, Grapher grapher, Graphics graphics, RectReal clipArea, IShapeEnumerator enumerator)
    {
      foreach (BaseRenderer renderer in this)
        renderer.Prepare(layer, grapher, graphics, clipArea, enumerator);
    }

    public void UnPrepare(Layer layer, Grapher grapher, Graphics graphics, RectReal clipArea)
    {
      foreach (BaseRenderer renderer in this)
        renderer.UnPrepare(layer, grapher, graphics, clipArea);
    }

    /// <summary>
    /// Offers the shape to the renderers in list order; the first one that draws it ends the walk.
    /// </summary>
    public void DrawShapeToRenderers(Layer layer, int oid, BaseShape shape, Grapher grapher, Graphics graphics, RectReal clipArea, Region region, ShapeDrawMode mode)
    {
      // Draw returns true when a renderer handled the shape; if none does, this list leaves the
      // shape undrawn.
      foreach (BaseRenderer renderer in this)
        if (renderer.Draw(layer, oid, shape, grapher, graphics, clipArea, region, mode))
          return;
    }

    /// <summary>
    /// Replaces the contents from the layout SaveToStream writes: a 16-bit version, a 32-bit count,
    /// then for each renderer a type byte followed by that renderer's own data.
    /// </summary>
    public void LoadFromStream(BinaryReader r)
    {
      Clear();
      short version = r.ReadInt16();
      int count = r.ReadInt32();

      for (int i = 0; i < count; i++)
      {
        byte id = r.ReadByte();
        BaseRenderer renderer = null;
        // Codes 0 to 3 match those SaveToStream writes, and the created renderer reads its own
        // fields.
        switch (id)
        {
          case 0:
            renderer = new LineRenderer(); break;
          case 1:
            renderer = new AreaRenderer(); break;
          case 2:
            renderer = new SymbolRenderer(); break;
          case 3:
            renderer = new CustomRenderer(); break;
        }

        if (renderer != null)
        {
          renderer.LoadFromStream(r);
          Add(renderer);
        }
      }
    }

    public void SaveToStream(BinaryWriter w)
    {
      short version = 100;
      w.Write(version);
      int count = Count;
      // Counts only renderers of the four known types, so the count written matches the records
      // that follow.
      int saved = 0;
      for (int i = 0; i < count; i++)
        if (GetTypeId(this[i]) != 5)
          saved++;
      w.Write(saved);

      for (int i = 0; i < count; i++)
      {
        BaseRenderer renderer = this[i];
        // Types other than the four listed get code 5, which LoadFromStream does not recognise, so
        // they are not written.
        byte id = 5;
        if (renderer.GetType().Equals(typeof(LineRenderer)))
          id = 0;
        else if (renderer.GetType().Equals(typeof(AreaRenderer)))
          id = 1;
        else if (renderer.GetType().Equals(typeof(SymbolRenderer)))
          id = 2;
        else if (renderer.GetType().Equals(typeof(CustomRenderer)))
          id = 3;

        if (id == 5)
          continue;

        w.Write(id);
        renderer.SaveToStream(w);
      }
    }

    /// <summary>
    /// Matches the exact type, so a subclass of one of the four types also gets 5.
    /// </summary>
    private static byte GetTypeId(BaseRenderer renderer)
    {
      System.Type type = renderer.GetType();
      if (type.Equals(typeof(LineRenderer)))
        return 0;
      if (type.Equals(typeof(AreaRenderer)))
        return 1;
      if (type.Equals(typeof(SymbolRenderer)))
        return 2;
      if (type.Equals(typeof(CustomRenderer)))
        return 3;
      return 5;
    }
  }
}
