/*
 * Turns a particle zone description into JavaScript source text and appends it to a StringBuilder
 * as a statement that assigns a new zone object to a named variable. The method picks a case from
 * the zone's id and casts the info to its concrete type. Where a guide shape name is set, it looks
 * that shape up in the data source and uses the shape's geometry in place of the stored values.
 * Coordinates go through the grapher's real-to-screen conversion only when transformCoords is
 * true; otherwise the stored values are cast to float. A multi-zone calls the same method for each
 * sub-zone, writing each into its own buffer and variable before adding it to the parent.
 */
using Lorbefen.MediaGis.Core;
using Lorbefen.MediaGis.WinForms;
using System;
using System.Drawing;
using System.Globalization;
using System.Text;
using System.Windows.Forms;
using VideoTimeline.MediaDraw;
using VideoTimeline.MediaDraw.CustomParticles;
using VideoTimeline.MediaDraw.EventsDef;
using VideoTimeline.MediaDraw.Shapes;

namespace VideoTimeline
{
    public partial class TracksSource
    {
        /// <summary>
        /// A zone id with no case here appends nothing. A missing guide shape, or one of the wrong
        /// guide type, throws ArgumentException, and any text already appended to sb, including a
        /// parent multi-zone's earlier lines, stays in place.
        /// </summary>
        private void CreateJsZone(DataSource ds, Grapher grapher, StringBuilder sb, ZoneInfo zoneinfo, bool transformCoords, string zonevarname)
        {
            // The id decides which case runs, and therefore which concrete info type the cast in
            // that case expects.
            ZoneId zoneid = CustomParticleUtils.GetZoneId(zoneinfo);

            switch (zoneid)
            {

                case ZoneId.Disc:
                    {
                        DiscZoneInfo disc = (DiscZoneInfo)zoneinfo;
                        Lorbefen.MediaGis.Core.PointReal center = disc.Center;
                        // A non-empty guide name replaces the stored center with the center of the
                        // guide's bounds. This happens before the transform choice, so the guide
                        // applies in both coordinate modes.
                        if (!String.IsNullOrEmpty(disc.AreaGuide))
                        {
                            Lorbefen.MediaGis.Core.Layer lrguide;
                            int nrguide;
                            BaseShape rguide = ds.FindShapeByName(disc.AreaGuide, out lrguide, out nrguide);
                            // The layer and index outputs of the lookup are not used. A null
                            // result, or any shape that is not an area guide, stops generation.
                            if (rguide == null || !(rguide is MediaAreaGuideShape))
                                throw new ArgumentException(String.Format("Shape not found or incorrect type (use only area guide shape) {0}", disc.AreaGuide));
                            center = rguide.Bounds.Center;
                        }

                        PointF centerpt;
                        // With transformCoords the center is mapped through the grapher; otherwise
                        // the real coordinates are narrowed to float unchanged.
                        if (transformCoords)
                            centerpt = grapher.RealToPointF(center);
                        else
                            centerpt = new PointF((float)center.X, (float)center.Y);

                        // The invariant culture writes a period as the decimal separator, so a
                        // center x of 12.5 is emitted as 12.5. The placeholders are center x,
                        // center y, outer radius, inner radius, then the variable name.
                        sb.AppendLine(String.Format(CultureInfo.InvariantCulture, @"
        {4}=new DiscZone(new Point({0},{1}),{2},{3});
", centerpt.X, centerpt.Y, disc.OuterRadius, disc.InnerRadius, zonevarname));
                        break;
                    }

                case ZoneId.DiscSector:
                    {
                        DiscSectorZoneInfo disc = (DiscSectorZoneInfo)zoneinfo;
                        Lorbefen.MediaGis.Core.PointReal center = disc.Center;
                        // The guide handling matches the disc case: the bounds center replaces the
                        // stored center in both coordinate modes.
                        if (!String.IsNullOrEmpty(disc.AreaGuide))
                        {
                            Lorbefen.MediaGis.Core.Layer lrguide;
                            int nrguide;
                            BaseShape rguide = ds.FindShapeByName(disc.AreaGuide, out lrguide, out nrguide);
                            if (rguide == null || !(rguide is MediaAreaGuideShape))
                                throw new ArgumentException(String.Format("Shape not found or incorrect type (use only area guide shape) {0}", disc.AreaGuide));
                            center = rguide.Bounds.Center;
                        }

                        PointF centerpt;
                        if (transformCoords)
                            centerpt = grapher.RealToPointF(center);
                        else
                            centerpt = new PointF((float)center.X, (float)center.Y);

                        // Angles are stored in degrees and emitted in radians as float: 90 becomes
                        // 90 × π/180 ≈ 1.5708, and 180 becomes ≈ 3.14159. Placeholders four and
                        // five are the min and max angle, and six is the variable name.
                        sb.AppendLine(String.Format(@"
        {6}=new DiscSectorZone(new Point({0},{1}),{2},{3},{4},{5});
", centerpt.X, centerpt.Y, disc.OuterRadius, disc.InnerRadius, (float)(disc.MinAngle * (Math.PI / 180)), (float)(disc.MaxAngle * (Math.PI / 180)), zonevarname));
                        break;
                    }

                case ZoneId.Line:
                    {
                        LineZoneInfo line = (LineZoneInfo)zoneinfo;

                        PointF pt1, pt2;
                        // Both endpoints are transformed up front. A guide may replace them below,
                        // and raw mode may overwrite them with stored values.
                        pt1 = grapher.RealToPointF(line.Point1);
                        pt2 = grapher.RealToPointF(line.Point2);

                        if (!String.IsNullOrEmpty(line.PolylineGuide))
                        {
                            Lorbefen.MediaGis.Core.Layer lrguide;
                            int nrguide;
                            BaseShape rguide = ds.FindShapeByName(line.PolylineGuide, out lrguide, out nrguide);
                            if (rguide == null || !(rguide is MediaPolylineGuideShape))
                                throw new ArgumentException(String.Format("Shape not found or incorrect type (use only polyline guide shape) {0}", line.PolylineGuide));
                            // Only a guide with at least two points replaces the endpoints, using
                            // its first two points; any later points are ignored. A guide with
                            // zero or one point leaves the stored endpoints in place.
                            if (rguide.Points.Count > 1)
                            {
                                pt1 = grapher.RealToPointF(rguide.Points[0]);
                                pt2 = grapher.RealToPointF(rguide.Points[1]);
                            }
                        }

                        // In raw mode the stored endpoints are written even when a guide was
                        // found, so the guide only takes effect with transformCoords. Its lookup
                        // still runs and can still throw.
                        if (!transformCoords)
                        {
                            pt1 = new PointF((float)line.Point1.X, (float)line.Point1.Y);
                            pt2 = new PointF((float)line.Point2.X, (float)line.Point2.Y);
                        }

                        sb.AppendLine(String.Format(@"
        {4}=new LineZone(new Point({0},{1}),new Point({2},{3}));
", pt1.X, pt1.Y, pt2.X, pt2.Y, zonevarname));

                        break;
                    }

                case ZoneId.LinearRectangle:
                    {
                        LinearRectangleZoneInfo rect = (LinearRectangleZoneInfo)zoneinfo;
                        RectangleF rr;
                        // The stored rectangle is converted first. A guide with more than one
                        // point replaces it with the screen form of the guide's bounds.
                        rr = grapher.RealToRectF(rect.Rectangle);
                        if (!String.IsNullOrEmpty(rect.AreaGuide))
                        {
                            Lorbefen.MediaGis.Core.Layer lrguide;
                            int nrguide;
                            BaseShape rguide = ds.FindShapeByName(rect.AreaGuide, out lrguide, out nrguide);
                            if (rguide == null || !(rguide is MediaAreaGuideShape))
                                throw new ArgumentException(String.Format("Shape not found or incorrect type (use only area guide shape) {0}", rect.AreaGuide));
                            if (rguide.Points.Count > 1)
                            {
                                rr = grapher.RealToRectF(rguide.Bounds);
                            }
                        }
                        float rleft, rtop, rright, rbottom;

                        // Transformed edges come from the converted RectangleF. Raw mode reads
                        // Xmin, Ymin, Xmax and Ymax of the stored rectangle as left, top, right
                        // and bottom, and ignores any guide.
                        if (transformCoords)
                        {
                            rleft = rr.Left;
                            rtop = rr.Top;
                            rright = rr.Right;
                            rbottom = rr.Bottom;
                        }
                        else
                        {
                            rleft = (float)rect.Rectangle.Xmin;
                            rtop = (float)rect.Rectangle.Ymin;
                            rright = (float)rect.Rectangle.Xmax;
                            rbottom = (float)rect.Rectangle.Ymax;
                        }

                        // The start position and direction enum names are passed through
                        // MediaGlobals.ToLowerCamelCase and appended after ZonePosition. and
                        // ZoneDirection.; the horizontal and vertical step values follow them.
                        sb.AppendLine(String.Format(@"
        {8}=new LinearRectangleZone({0},{1},{2},{3},ZonePosition.{4},ZoneDirection.{5},{6},{7});
", rleft, rtop, rright, rbottom, MediaGlobals.ToLowerCamelCase(rect.StartPosition.ToString()), MediaGlobals.ToLowerCamelCase(rect.Direction.ToString()), rect.HorizontalStep, rect.VerticalStep, zonevarname));

                        break;
                    }

                case ZoneId.MultiZone:
                    {
                        MultiZoneInfo multizone = (MultiZoneInfo)zoneinfo;

                        int j = 0;
                        StringBuilder sbSubZone = new StringBuilder();

                        // The container is assigned first, so each addZone line below refers to an
                        // assigned variable. An empty Zones list emits only this line.
                        sb.AppendLine(String.Format(@"
        {0}=new MultiZone();
", zonevarname));

                        foreach (ZoneInfo subzone in multizone.Zones)
                        {
                            j++;
                            // j counts from 1. The reused buffer is cleared so that each
                            // sub-zone's text does not carry over the previous sub-zone's
                            // statements.
                            sbSubZone.Length = 0;
                            // Each sub-zone is written into its own JavaScript variable derived
                            // from "subzone" and its position, and added right after. Nested
                            // multi-zones recurse here with longer, distinct names.
                            string subname = (zonevarname.StartsWith("subzone") ? zonevarname : "subzone") + "_" + j;
                            CreateJsZone(ds, grapher, sbSubZone, subzone, transformCoords, subname);
                            // The sub-zone's text comes before its addZone line. For a parent
                            // named zone, the children are subzone_1 and subzone_2; a multi-zone
                            // nested in subzone_2 gives subzone_2_1. Every top-level multi-zone
                            // starts again at subzone_1.
                            sb.AppendLine(sbSubZone.ToString());
                            sb.AppendLine(String.Format(@"
        {0}.addZone({1});
", zonevarname, subname));
                        }

                        break;
                    }

                case ZoneId.Point:
                    {
                        PointZoneInfo pt = (PointZoneInfo)zoneinfo;

                        // The stored point is transformed first and may be replaced by a guide or
                        // by raw values below.
                        PointF ptf = grapher.RealToPointF(pt.Point);

                        if (!String.IsNullOrEmpty(pt.AreaGuide))
                        {
                            Lorbefen.MediaGis.Core.Layer lrguide;
                            int nrguide;
                            BaseShape rguide = ds.FindShapeByName(pt.AreaGuide, out lrguide, out nrguide);
                            if (rguide == null || !(rguide is MediaAreaGuideShape))
                                throw new ArgumentException(String.Format("Shape not found or incorrect type (use only area guide shape) {0}", pt.AreaGuide));
                            // A guide with more than one point moves the zone to the center of its
                            // bounds, in screen coordinates.
                            if (rguide.Points.Count > 1)
                            {
                                ptf = grapher.RealToPointF(rguide.Bounds.Center);
                            }
                        }

                        // Raw mode writes the stored point even when a guide was found and looked
                        // up.
                        if (!transformCoords)
                        {
                            ptf = new PointF((float)pt.Point.X, (float)pt.Point.Y);
                        }

                        sb.AppendLine(String.Format(@"
        {2}=new PointZone(new Point({0},{1}));
", ptf.X, ptf.Y, zonevarname));

                        break;
                    }

                case ZoneId.Rectangle:
                    {
                        RectangleZoneInfo rect = (RectangleZoneInfo)zoneinfo;
                        RectangleF rr;
                        // Edge selection matches the linear rectangle case: a guide's bounds are
                        // used only with transformCoords, and raw mode reads the stored min and
                        // max values.
                        rr = grapher.RealToRectF(rect.Rectangle);
                        if (!String.IsNullOrEmpty(rect.AreaGuide))
                        {
                            Lorbefen.MediaGis.Core.Layer lrguide;
                            int nrguide;
                            BaseShape rguide = ds.FindShapeByName(rect.AreaGuide, out lrguide, out nrguide);
                            if (rguide == null || !(rguide is MediaAreaGuideShape))
                                throw new ArgumentException(String.Format("Shape not found or incorrect type (use only area guide shape) {0}", rect.AreaGuide));
                            if (rguide.Points.Count > 1)
                            {
                                rr = grapher.RealToRectF(rguide.Bounds);
                            }
                        }
                        float rleft, rtop, rright, rbottom;

                        if (transformCoords)
                        {
                            rleft = rr.Left;
                            rtop = rr.Top;
                            rright = rr.Right;
                            rbottom = rr.Bottom;
                        }
                        else
                        {
                            rleft = (float)rect.Rectangle.Xmin;
                            rtop = (float)rect.Rectangle.Ymin;
                            rright = (float)rect.Rectangle.Xmax;
                            rbottom = (float)rect.Rectangle.Ymax;
                        }

                        // Only the four edges and the variable name are emitted; there are no
                        // position, direction or step values.
                        sb.AppendLine(String.Format(@"
        {4}=new RectangleZone({0},{1},{2},{3});
", rleft, rtop, rright, rbottom, zonevarname));

                        break;
                    }

            }
            
        }
    }
}
