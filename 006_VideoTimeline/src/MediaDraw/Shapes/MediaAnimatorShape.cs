/*
 * Draws a rectangular shape that hosts its own in-memory CAD drawing: a movie canvas of MovieWidth
 * by MovieHeight units, filled with BackColor. Every visible layer of that CAD is rendered inside
 * the shape's screen rectangle, and an optional outline effect is drawn around the shape's draw
 * points. InitCad builds a CAD with a single Canvas layer and sets the movie defaults.
 * LoadFromStream replaces the CAD wholesale from what SaveToStream writes, so both methods must
 * keep the same field order. Draw maps movie coordinates to the screen through MyGrapher, building
 * a temporary one when none is assigned.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Linq;
using System.IO;
using AForge.Imaging.Filters;
using Lorbefen.MediaGis.Core;
using VideoTimeline.MediaDraw.Shapes.MoreShapes;
using VideoTimeline.MemCad;
using MediaDraw.TextDesigner;

namespace VideoTimeline.MediaDraw.Shapes
{
    public class MediaAnimatorShape : MediaBaseRectShape
    {
        public MediaAnimatorShape()
          : base(PointReal.Empty, PointReal.Empty)
        {
          InitCad();
        }

        public MediaAnimatorShape(PointReal p1, PointReal p2)
          : base(p1, p2)
        {
          InitCad();
        }

        public override bool CanRotate()
        {
          return false;
        }

        /// <summary>
        /// Called by both constructors. LoadFromStream replaces this CAD with a new one and does
        /// not repeat these grid and coordinate settings.
        /// </summary>
        private void InitCad()
        {
          _Cad = new MemCad.MemoryCad();
          _Cad.MapControlColor = Color.FromKnownColor(KnownColor.Window);
          _Cad.GridSeparation = new PointReal(10, 10);
          _Cad.GridSnap = new PointReal(5, 5);
          _Cad.CoordSystem = CoordSystem.Projected;
          _Cad.CoordUnits = CoordUnits.m;
          _Cad.GridOffset = new PointReal(0, 0);
          _Cad.Bounds = RectReal.Invalid;
          _Cad.AerialViewLayerName = string.Empty;
          // The only layer gets one byte-array column named Events, added with a size argument of
          // 0.
          DBColumnCollection columns = new DBColumnCollection();
          columns.Add("Events", typeof(byte[]), 0);
          _Cad.AddLayer("Canvas", columns);
          _Cad.CurrentLayerName = "Canvas";

          // Defaults are a 480 by 360 movie, Duration 7000, aspect ratio kept and a black
          // background. A stream of version 101 or older leaves Duration at whatever value the
          // shape already holds.
          this.MovieWidth = 480;
          this.MovieHeight = 360;
          this.Duration = 7000;
          this.PreserveAspectRatio = true;
          this.BackColor = Color.Black;
        }

        public int MovieWidth { get; set; }

        public int MovieHeight { get; set; }

        public double Duration { get; set; }

        public bool PreserveAspectRatio { get; set; }

        public System.Drawing.Color BackColor { get; set; }

        private MemCad.MemoryCad _Cad;

        public MemCad.MemoryCad Cad
        {
            get { return _Cad; }
            set
            {
                _Cad = value;
            }
        }

        /// <summary>
        /// Null unless set from outside. Draw creates a temporary grapher when this is null and
        /// clears it afterwards. An assigned grapher is kept across draws, and Draw does not update
        /// its viewport when Bounds change.
        /// </summary>
        private Grapher _MyGrapher = null;

        public Grapher MyGrapher
        {
          get { return _MyGrapher; }
          set { _MyGrapher = value; }
        }

        public override void LoadFromStream(BinaryReader reader)
        {
            base.LoadFromStream(reader);
            // The version is read right after the base fields. Above 100 the stream carries a
            // clipping shape, and above 101 a duration, matching the 102 that SaveToStream writes.
            short version = reader.ReadInt16();
            MovieWidth = reader.ReadInt32();
            MovieHeight = reader.ReadInt32();
            // Any non-zero byte means true.
            PreserveAspectRatio = reader.ReadByte() == 0 ? false : true;
            BackColor = Color.FromArgb(reader.ReadInt32());
            // The previous CAD is closed and disposed before it is replaced, so anything still
            // holding the old Cad reference is left with a disposed object.
            if (_Cad != null)
            {
                _Cad.Close();
                _Cad.Dispose();
                _Cad = null;
            }
            _Cad = new MemCad.MemoryCad();
            _Cad.MapData.LoadFromStream(reader);
            //memory layers
            int num_memory_layers = reader.ReadInt32();
            // Each entry is a flag byte, then the name when the flag is set, then the layer body.
            for (int mm = 0; mm < num_memory_layers; mm++)
            {
                string name;
                bool is_named = reader.ReadByte() != 0;
                if (is_named)
                    name = reader.ReadString();
                else
                    name = string.Empty;
                // SaveToStream writes the body for every layer, so it is read even for a
                // nameless layer, which is not added.
                MemoryLayer memory_layer = new MemoryLayer();
                memory_layer.LoadFromStream(reader);
                if (string.IsNullOrEmpty(name) == false)
                {
                    _Cad.MemoryLayers.Add(name, memory_layer);
                }
            }
            // Reopening happens after the map data and every memory layer are in place, and before
            // the clipping shape is assigned.
            _Cad.IsOpened = false;
            _Cad.DoOpen();
            if (version > 100)
            {
                _Cad.ClippingShape = reader.ReadByte() != 0 ? reader.ReadString() : string.Empty;
            }
            if (version > 101)
            {
                this.Duration = reader.ReadDouble();
            }
        }

        public override void SaveToStream(BinaryWriter writer)
        {
            base.SaveToStream(writer);//save version
            //version
            short version = 102;
            writer.Write(version);
            writer.Write(this.MovieWidth);
            writer.Write(this.MovieHeight);
            byte b = this.PreserveAspectRatio ? (byte)1 : (byte)0;
            writer.Write(b);
            writer.Write(this.BackColor.ToArgb());
            //data tables
            if (_Cad != null)
            {
                // Data tables are updated before MapData is written, in that order.
                _Cad.UpdateDataTables();
                //map data
                _Cad.MapData.SaveToStream(writer);
                //memory layers
                int num_memory_layers = _Cad.MemoryLayers.Count;
                writer.Write(num_memory_layers);
                foreach (MemoryLayer mlayer in _Cad.MemoryLayers.Values)
                {
                    b = string.IsNullOrEmpty(mlayer.Header.Name) == false ? (byte)1 : (byte)0;
                    writer.Write(b);
                    if (b != 0)
                        writer.Write(mlayer.Header.Name);
                    mlayer.SaveToStream(writer);
                }
            }
            // Written as a flag byte followed by the string, the form LoadFromStream reads when
            // the version is above 100.
            b = string.IsNullOrEmpty(_Cad.ClippingShape) == false ? (byte)1 : (byte)0;
            writer.Write(b);
            if (b != 0)
                writer.Write(_Cad.ClippingShape);
            //v.102 duration
            writer.Write(this.Duration);
        }

      public override void Draw(Grapher grapher, ref Bitmap bitmap, Graphics graphics, RectReal clipArea, Region region, ShapeDrawMode drawMode)
      {
        // Nothing is drawn, not even the outline, when either the shape bounds or the clip area is
        // empty.
        if ((this.Bounds.IsEmpty()) || (clipArea.IsEmpty()))
          return;
        // r is the shape's rectangle in the caller's screen coordinates; it serves as the inner
        // viewport, the clip and the background fill.
        Rectangle r = grapher.RealToRect(this.Bounds);
        bool my_grapher_needs_init = false;
        if (this.MyGrapher == null)
        {
          this.MyGrapher = new Grapher(graphics.DpiX, graphics.DpiY);
          this.MyGrapher.SetViewPort(r);
          this.MyGrapher.PreserveAspectRatio = this.PreserveAspectRatio;
          // Maps the movie area 0..MovieWidth by 0..MovieHeight (480 by 360 by default) onto r,
          // with PreserveAspectRatio set before the window.
          this.MyGrapher.SetWindow(0, this.MovieWidth, 0, this.MovieHeight);
          my_grapher_needs_init = true;
        }
        Region rg = new Region(r);
        try
        {
          // Drawing is clipped to r, then widened by the caller's region when one is given,
          // because Union adds that region rather than intersecting it.
          graphics.SetClip(rg, CombineMode.Replace);
          if (region != null)
            graphics.SetClip(region, CombineMode.Union);


          //draw background
          using (Brush brush = new SolidBrush(this.BackColor))
          {
            graphics.FillRectangle(brush, r);
          }
          //draw shapes
          {
            // These CAD-level hook checks run once per draw, not once per shape.
            bool onCadBeforePaintShape = Cad.OnIsBeforePaintShape();
            bool onCadAfterPaintShape = Cad.OnIsAfterPaintShape();
            Lorbefen.MediaGis.Core.RectReal current_visible_rect = this.MyGrapher.CurrentParams.VisualWindow;
            Cad.OnBeforePaintLayers(current_visible_rect, graphics, this.MyGrapher);
            // One cached shape object per registered shape type index. Each LoadShape overwrites
            // it, so a shape passed to the hooks holds only the latest data loaded for its type.
            Lorbefen.MediaGis.Core.BaseShape[] shapes = new Lorbefen.MediaGis.Core.BaseShape[Lorbefen.MediaGis.Core.Globals.RegisteredShapes.Count];
            for (int i = 0; i < Cad.Layers.Count; i++)
            {
              Lorbefen.MediaGis.Core.Layer layer = Cad.Layers[i];
              // Layers that are closed, hidden or outside the inner grapher's zoom range are
              // skipped, along with all their hooks.
              if ((layer.IsOpened) && (layer.Visible) && (layer.IsInZoomRange(this.MyGrapher)))
              {
                if (layer.OnIsBeforePaintLayer())
                {
                  bool canDrawLayer = true;
                  // The layer hook can veto the whole layer by clearing canDrawLayer, and the
                  // layer's after-paint hook is then skipped too.
                  layer.OnBeforePaintLayer(this.MyGrapher, graphics, current_visible_rect, ref canDrawLayer);
                  if (!canDrawLayer)
                    continue;
                }
                bool onLayerBeforePaintShape = layer.OnIsBeforePaintShape();
                bool onLayerAfterPaintShape = layer.OnIsAfterPaintShape();
                Lorbefen.MediaGis.Core.IShapeEnumerator ise = layer.GetEnumerator();
                ise.Reset();
                while (ise.MoveNext())
                {
                  if (!ise.IsDeleted)
                  {
                    int oid = ise.Oid;
                    int shape_type = ise.ShapeIndex;
                    if (shapes[shape_type] == null)
                      shapes[shape_type] = Lorbefen.MediaGis.Core.Globals.CreateShape(shape_type, ise.NumPoints);
                    Lorbefen.MediaGis.Core.BaseShape shp = shapes[shape_type];
                    ise.LoadShape(shp);
                    // Either the CAD hook or the layer hook can veto a single shape, and a vetoed
                    // shape gets no after-paint calls.
                    if (onCadBeforePaintShape)
                    {
                      bool canPaintShape = true;
                      Cad.OnBeforePaintShape(layer, oid, shp, this.MyGrapher, graphics, current_visible_rect, ShapeDrawMode.None, ref canPaintShape);
                      if (!canPaintShape)
                        continue;
                    }
                    if (onLayerBeforePaintShape)
                    {
                      bool canPaintShape = true;
                      layer.OnBeforePaintShape(layer, oid, shp, this.MyGrapher, graphics, current_visible_rect, ShapeDrawMode.None, ref canPaintShape);
                      if (!canPaintShape)
                        continue;
                    }
                    // Shapes are drawn with the inner movie grapher, but with the caller's
                    // clipArea and the clip region rg.
                    shp.Draw(this.MyGrapher, ref bitmap, graphics, clipArea, rg, ShapeDrawMode.None);
                    if (onCadAfterPaintShape)
                      Cad.OnAfterPaintShape(layer, oid, shp, this.MyGrapher, graphics, current_visible_rect, ShapeDrawMode.None);
                    if (onLayerAfterPaintShape)
                      layer.OnAfterPaintShape(layer, oid, shp, this.MyGrapher, graphics, current_visible_rect, ShapeDrawMode.None);
                  }
                }
                if (layer.OnIsAfterPaintLayer())
                  layer.OnAfterPaintLayer(this.MyGrapher, graphics, current_visible_rect);
              }
            }
            Cad.OnAfterPaintLayers(current_visible_rect, graphics, this.MyGrapher);
            // Clears all clipping, including any clip the caller had set before Draw.
            graphics.ResetClip();
          }
        }
        finally
        {
          if (rg != null)
            rg.Dispose();
        }
        // A grapher built for this call is dropped, so the next Draw rebuilds it from the current
        // Bounds, movie size and aspect setting.
        if (my_grapher_needs_init)
          this.MyGrapher = null;

        // The outline is drawn only when there is no transform, in the outer grapher's coordinates
        // around DrawPoints.
        bool IsIdentityTransform = (TransformMatrix == null) || (TransformMatrix.IsEqualTo(Globals.IDENTITY_MATRIX2D));
        Point[] prs = new Point[this.DrawPoints.Count];
        for (int i = 0; i < this.DrawPoints.Count; i++)
          prs[i] = grapher.RealToPoint(this.DrawPoints[i]);

        if (IsIdentityTransform && OutlineEffect != OutlineEffect.None)
        {
          Brush outline_brush = null;
          // Gradient styles without a custom brush get a gradient sized to the shape's screen
          // bounds; every other case uses CreateBrush.
          if (BrushStyle.CustomBrush == null && (BrushStyle.Style == FillStyle.QuickGradient || BrushStyle.Style == FillStyle.Gradient))
            outline_brush = BrushStyle.CreateGradientBrush(grapher.RealToRect(Bounds));
          else
            outline_brush = BrushStyle.CreateBrush();
          using (GraphicsPath gp = new GraphicsPath(FillMode.Winding))
          {
            OutlineText out_text = null;
            out_text = new OutlineText();
            out_text.EnableShadow(DropShadow.Visible);
            // Extruded takes precedence over Diffused, and a plain shadow is used when neither is
            // set.
            if (DropShadow.Visible)
            {
              out_text.SetNullShadow();
              if (DropShadow.Extruded)
                out_text.Extrude(DropShadow.Color, DropShadow.Thickness, new Point(DropShadow.OffsetX, DropShadow.OffsetY));
              else if (DropShadow.Diffused)
                out_text.DiffusedShadow(DropShadow.Color, DropShadow.Thickness, new Point(DropShadow.OffsetX, DropShadow.OffsetY));
              else
                out_text.Shadow(DropShadow.Color, DropShadow.Thickness, new Point(DropShadow.OffsetX, DropShadow.OffsetY));
            }
            gp.AddPolygon(prs);
            SetOutlineEffect(out_text, outline_brush);
            out_text.DrawPath(graphics, gp, false);
          }
          if (outline_brush != null)
            outline_brush.Dispose();
        }
      }
    }//class
}//ns
