/*
 * Draws a four-pointed star inscribed in the shape's rectangle. Its tips sit at the midpoints of
 * the four edges, and its inner corners lie on the lines from the centre to those tips,
 * CenterDelta of the way out. Draw builds two crossing diamonds and unions them into the outline,
 * then either fills and strokes it or applies an outline effect. An extra control point at index
 * 10 lets the user drag CenterDelta, clamped to 0..1, and SaveToStream and LoadFromStream persist
 * it after the base fields.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Lorbefen.MediaGis.Core;
using MediaDraw.TextDesigner;

namespace VideoTimeline.MediaDraw.Shapes.MoreShapes
{
    public class MediaFourPointStarShape : MediaBaseRectShape
    {
        /// <summary>
        /// Fraction of the centre-to-tip distance where the inner corners lie; 0.5 puts them
        /// halfway. The setter does not clamp; only UpdateControlPoint does.
        /// </summary>
        private double _CenterDelta = 0.5;

        public MediaFourPointStarShape()
            : base(PointReal.Empty, PointReal.Empty)
        { }

        public MediaFourPointStarShape(PointReal p1, PointReal p2)
            : base(p1, p2)
        { }

        public double CenterDelta
        {
            get { return _CenterDelta; }
            set { _CenterDelta = value; }
        }

        public override void LoadFromStream(BinaryReader reader)
        {
            base.LoadFromStream(reader);
            //version
            reader.ReadInt16();
            _CenterDelta = reader.ReadDouble();
        }

        public override void SaveToStream(BinaryWriter writer)
        {
            base.SaveToStream(writer);
            //version
            short version = 100;
            writer.Write(version);
            writer.Write(_CenterDelta);
        }

      public override void Draw(Grapher grapher, ref Bitmap bitmap, Graphics graphics, RectReal clipArea, Region region, ShapeDrawMode drawMode)
      {
        graphics.SmoothingMode = this.SmoothingMode;
        bool IsIdentityTransform = (TransformMatrix == null) || (TransformMatrix.IsEqualTo(Globals.IDENTITY_MATRIX2D));
        Vector dp = GetDrawPoints();
        PointReal cg;
        Globals.FindCG(dp, out cg, Globals.Preferences.CentroidAsCG);
        // rx and ry are half the lengths of the first two edges, so d1 = CenterDelta*ry and d2 =
        // CenterDelta*rx. p1 and p3 lie ry from the centre and use d1, while p2 and p4 lie rx away
        // and use d2. Example: edges 200 and 100 long with CenterDelta 0.5 give rx 100, ry 50, d1
        // 25 and d2 50.
        double rx = Globals.Dist2D(dp[0], dp[1]) / 2;
        double ry = Globals.Dist2D(dp[1], dp[2]) / 2;
        double d1 = _CenterDelta * ry;
        double d2 = rx / ry * d1;

        // The edge midpoints are the star's tips. p4 uses dp[3] and dp[4], so at least five draw
        // points are needed.
        PointReal p1 = new PointReal((dp[0].X + dp[1].X) / 2, (dp[0].Y + dp[1].Y) / 2);
        PointReal p2 = new PointReal((dp[1].X + dp[2].X) / 2, (dp[1].Y + dp[2].Y) / 2);
        PointReal p3 = new PointReal((dp[2].X + dp[3].X) / 2, (dp[2].Y + dp[3].Y) / 2);
        PointReal p4 = new PointReal((dp[3].X + dp[4].X) / 2, (dp[3].Y + dp[4].Y) / 2);

        double angle = Globals.Angle2D(cg, p1);
        PointReal cp1 = new PointReal(cg.X + Math.Cos(angle) * d1, cg.Y + Math.Sin(angle) * d1);
        angle = Globals.Angle2D(cg, p2);
        PointReal cp2 = new PointReal(cg.X + Math.Cos(angle) * d2, cg.Y + Math.Sin(angle) * d2);
        angle = Globals.Angle2D(cg, p3);
        PointReal cp3 = new PointReal(cg.X + Math.Cos(angle) * d1, cg.Y + Math.Sin(angle) * d1);
        angle = Globals.Angle2D(cg, p4);
        PointReal cp4 = new PointReal(cg.X + Math.Cos(angle) * d2, cg.Y + Math.Sin(angle) * d2);

        // Each diamond joins two opposite tips with the two inner points between them; the union
        // of the two crossing diamonds is the star outline.
        PolygonShape PolyOne = new PolygonShape(new PointReal[] { p1, cp2, p3, cp4, p1 });
        PolygonShape PolyTwo = new PolygonShape(new PointReal[] { cp1, p2, cp3, p4, cp1 });
        ShapeList Src = new ShapeList();
        ShapeList Clp = new ShapeList();
        ShapeList Res = new ShapeList();
        Src.Add(PolyOne);
        Clp.Add(PolyTwo);
        ClipPolygon.PolygonClip(PolygonClipOperation.Union, Src, Clp, Res, null);
        // If the union yields nothing, neither the star nor its text is drawn; otherwise only the
        // first result polygon is used.
        if (Res.Count == 0) return;
        Vector points = Res[0].Points;

        // The outline-effect path applies only with no transform and in the plain draw mode. It
        // draws the text and returns, skipping the normal fill.
        if (IsIdentityTransform && drawMode == ShapeDrawMode.None && OutlineEffect != OutlineEffect.None)
        {
          using (GraphicsPath gp = new GraphicsPath(FillMode.Winding))
          {
            List<Point> pts = new List<Point>();
            foreach (PointReal p in points)
              pts.Add(grapher.RealToPoint(p));
            Point[] prs = pts.ToArray();
            Brush brush = null;
            if (BrushStyle.CustomBrush == null && (BrushStyle.Style == FillStyle.QuickGradient || BrushStyle.Style == FillStyle.Gradient))
              brush = BrushStyle.CreateGradientBrush(grapher.RealToRect(Bounds));
            else
              brush = BrushStyle.CreateBrush();
            OutlineText out_text = null;
            out_text = new OutlineText();
            out_text.EnableShadow(DropShadow.Visible);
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
            this.SetOutlineEffect(out_text, brush);
            out_text.DrawPath(graphics, gp, true);
            if (brush != null)
              brush.Dispose();
          }
          this.DrawText(grapher, ref bitmap, graphics, clipArea, drawMode);
          return;
        }

        Brush gradient_brush = null;
        // A gradient brush sized to the screen bounds is installed as CustomBrush just for the
        // DrawClosed calls, then disposed and cleared so BrushStyle is left as it was.
        if (BrushStyle.CustomBrush == null && (BrushStyle.Style == FillStyle.QuickGradient || BrushStyle.Style == FillStyle.Gradient))
        {
          gradient_brush = BrushStyle.CreateGradientBrush(grapher.RealToRect(Bounds));
          BrushStyle.CustomBrush = gradient_brush;
        }

        points.DrawClosed(grapher, graphics, clipArea, Bounds, PenStyle, BrushStyle, TransformMatrix, ShapeDrawMode.None);
        // A draw mode other than None draws the outline a second time in that mode, on top of the
        // plain pass.
        if (drawMode != ShapeDrawMode.None)
          points.DrawClosed(grapher, graphics, clipArea, Bounds, PenStyle, BrushStyle, TransformMatrix, drawMode);

        if (gradient_brush != null)
        {
          gradient_brush.Dispose();
          BrushStyle.CustomBrush = null;
        }

        DrawText(grapher, ref bitmap, graphics, clipArea, drawMode);
      }

        public override Vector GetControlPoints(Grapher grapher)
        {
            // Adds one handle after the base points, at the inner point on the line from the
            // centre to the midpoint of dp[2]-dp[3]: the same spot as cp3 in Draw.
            Vector cps = base.GetControlPoints(grapher);
            Vector dp = GetDrawPoints();
            PointReal cg;
            Globals.FindCG(dp, out cg, Globals.Preferences.CentroidAsCG);
            double ry = Globals.Dist2D(dp[1], dp[2]) / 2;
            double d1 = _CenterDelta * ry;
            PointReal p4 = new PointReal((dp[2].X + dp[3].X) / 2, (dp[2].Y + dp[3].Y) / 2);
            double angle = Globals.Angle2D(cg, p4);
            PointReal cp = new PointReal(cg.X + Math.Cos(angle) * d1, cg.Y + Math.Sin(angle) * d1);
            cps.Add(cp);
            return cps;
        }

        public override ControlPointType GetControlPointType(int index)
        {
            // Indices up to 9 belong to the base shape; anything above is the special centre
            // handle.
            if (index <= 9)
                return base.GetControlPointType(index);
            return ControlPointType.Special;
        }

        public override void UpdateControlPoint(Grapher grapher, int index, PointReal value)
        {
            if (index <= 9)
            {
                base.UpdateControlPoint(grapher, index, value);
                return;
            }
            // Begin and EndUpdate wrap the change; an index above 10 changes nothing.
            Points.BeginUpdate();
            if (index == 10)
            {
                Vector dp = GetDrawPoints();
                PointReal cg;
                Globals.FindCG(dp, out cg, Globals.Preferences.CentroidAsCG);
                PointReal p4 = new PointReal((dp[2].X + dp[3].X) / 2, (dp[2].Y + dp[3].Y) / 2);
                // The dragged point goes through Globals.Perpend with the centre and the edge
                // midpoint. CenterDelta becomes that result's distance from the centre divided by
                // the midpoint's distance, clamped to 0..1. Example: with the midpoint 50 away and
                // the result 20 away, CenterDelta becomes 0.4.
                PointReal ip = Globals.Perpend(value, cg, p4);
                double d = Globals.Dist2D(cg, ip);
                double d2 = Globals.Dist2D(cg, p4);
                _CenterDelta = Math.Max(0, Math.Min(1, d / d2));
            }
            Points.EndUpdate();
        }
    }//class
}//ns
