/*
 * Static helpers for the media shapes. They clamp numbers, map shape types to public names and
 * reach the text part of a shape. They also check URLs and blend colours. The geometry helpers
 * build a GraphicsPath from a point list in which some indexes start three-point arcs or bezier
 * segments. CreateGraphicsPathFromPolyShape relies on IsArcColinear and CalcArcCenterRadius, which
 * compute the same determinant to tell a straight run from a true arc. NewShapePrefix is the one
 * piece of shared state; it starts empty.
 */
using System.Drawing;
using System.Text.RegularExpressions;
using Lorbefen.MediaGis.Core;
using VideoTimeline.MediaDraw.Shapes;
using VideoTimeline.MediaDraw.Shapes.MoreShapes;
using System.Drawing.Drawing2D;
using System;

namespace VideoTimeline.MediaDraw
{
    public static class MediaDrawUtils
    {
        private static string _NewShapePrefix;
        static MediaDrawUtils()
        {
            _NewShapePrefix = string.Empty;
        }

        /// <summary>
        /// Example: 300 gives 255, -5 gives 0, and 128 is kept.
        /// </summary>
        public static byte ClampToByte(int x)
        {
            if (x > 255) return 255;
            if (x < 0) return 0;
            return (byte)x;
        }


        /// <summary>
        /// Returns the shape itself when it is a text shape. Otherwise it returns the TextShape of
        /// one of the listed container types, first match wins; any other shape, or null, gives
        /// null.
        /// </summary>
        public static MediaTextExShape GetTextExShape(BaseShape shape)
        {
            MediaTextExShape ret = null;
            if (shape is MediaTextExShape)
            {
                ret = (shape as MediaTextExShape);
            }
            else if (shape is MediaBaseRectShape)
            {
                ret = (shape as MediaBaseRectShape).TextShape;
            }
            else if (shape is MediaEllipseShape)
            {
                ret = (shape as MediaEllipseShape).TextShape;
            }
            else if (shape is MediaArcShape)
            {
                ret = (shape as MediaArcShape).TextShape;
            }
            else if (shape is MediaPolygonShape)
            {
                ret = (shape as MediaPolygonShape).TextShape;
            }
            else if (shape is MediaRoundRectangleShape)
            {
                ret = (shape as MediaRoundRectangleShape).TextShape;
            }
            else if (shape is MediaDiagonalRoundRectShape)
            {
                ret = (shape as MediaDiagonalRoundRectShape).TextShape;
            }

            return ret;
        }
        #region public static string NewShapePrefix
        /// <summary>
        /// Shared by every caller of this static class for the whole process.
        /// </summary>
        public static string NewShapePrefix
        {
            get
            {
                return _NewShapePrefix;
            }

            set
            {
                _NewShapePrefix = value;
            }
        }
        #endregion

        
       
        #region public static bool IsValidUrl(string url)
        /// <summary>
        /// The whole url must match: scheme, path and fragment are each optional, so an empty string
        /// passes but text with a space or another character outside the pattern does not; a null
        /// url throws.
        /// </summary>
        public static bool IsValidUrl(string url)
        {
            // The regex is built anew on each call; \z anchors at the true end of the string, so a
            // trailing newline fails.
            Regex rgxUrl = new Regex(@"^(([a-zA-Z][0-9a-zA-Z+\-\.]*:)?/{0,2}[0-9a-zA-Z;/?:@&=+$,\.\-_!~*'()%\[\]]+)?(#[0-9a-zA-Z;/?:@&=+$,\.\-_!~*'()%]+)?\z");
            return rgxUrl.IsMatch(url);
        }
        #endregion

        #region public static T Clamp<T>(T value, T min, T max) where T : IComparable<T>
        /// <summary>
        /// Each bound is tested against the original value, so the min test runs last: Clamp(12, 0,
        /// 10) gives 10 and Clamp(-3, 0, 10) gives 0.
        /// </summary>
        public static T Clamp<T>(T value, T min, T max) where T : IComparable<T>
        {
            T result = value;
            if (value.CompareTo(max) > 0)
                result = max;
            if (value.CompareTo(min) < 0)
                result = min;
            return result;
        }
        #endregion
        #region public static string GetTrimmedDescription(string value)
        /// <summary>
        /// Μέχρι 30 χαρακτήρες
        /// </summary>
        public static string GetTrimmedDescription(string value)
        {
            string result = value;
            // Null and empty strings come back unchanged; a 45-character string is cut to its
            // first 30 characters.
            if (!string.IsNullOrEmpty(result))
            {
                int len = Math.Min(30, result.Length);
                if (len < result.Length)
                {
                    result = result.Substring(0, len);
                }
            }
            
            return result;
        }
        #endregion
        #region public static bool IsReservedFieldName(string fieldName)
        public static bool IsReservedFieldName(string fieldName)
        {
            // "Events" is matched case-insensitively, and any name the Layer treats as a system
            // column is reserved as well.
            return (string.Compare(fieldName, "Events", true) == 0) || (Layer.IsSystemColumn(fieldName));
        }
        #endregion

        #region public static string GetShapePublicName(Type type)
        /// <summary>
        /// Matches exact types only, so a subclass not listed falls through to its own type name; a
        /// null type throws.
        /// </summary>
        public static string GetShapePublicName(Type type)
        {
            if (type.Equals(typeof(MediaPolylineShape)))
            {
                return "Polyline";
            }

            if (type.Equals(typeof(MediaPolygonShape)))
            {
                return "Polygon";
            }

            if (type.Equals(typeof(MediaRoundRectangleShape)))
            {
                // The round-rectangle type is shown simply as Rectangle.
                return "Rectangle";
            }

            if (type.Equals(typeof(MediaArcShape)))
            {
                return "Arc";
            }

            if (type.Equals(typeof(MediaEllipseShape)))
            {
                return "Ellipse";
            }

            if (type.Equals(typeof(MediaImageShape)))
            {
                return "Image";
            }

            if (type.Equals(typeof(MediaImageWarpShape)))
            {
                return "ImageWarp";
            }

            if (type.Equals(typeof(MediaSplineShape)))
            {
                return "Spline";
            }
            if (type.Equals(typeof(MediaGroupShape)))
            {
                return "Group";
            }

            if (type.Equals(typeof(MediaAnimationPathShape)))
            {
                return "AnimationPath";
            }

            if (type.Equals(typeof(MediaAnimatedGifShape)))
            {
                return "AnimatedGif";
            }

            if (type.Equals(typeof(MediaTextExShape)))
            {
                return "Text";
            }

            if (type.Equals(typeof(MediaAreaGuideShape)))
            {
                return "AreaGuide";
            }

            if (type.Equals(typeof(MediaPolygonGuideShape)))
            {
                return "PolygonGuide";
            }

            if (type.Equals(typeof(MediaEllipseGuideShape)))
            {
                return "EllipseGuide";
            }

            if (type.Equals(typeof(MediaPolylineGuideShape)))
            {
                return "PolylineGuide";
            }

            if (type.Equals(typeof(MediaVideoShape)))
            {
                return "Video";
            }

            if (type.Equals(typeof(MediaVideoWarpShape)))
            {
                return "VideoWarp";
            }    
            return type.Name;
        }
        #endregion

        #region public static void CalcArcCenterRadius(PointReal p1, PointReal p2, PointReal p3, out PointReal center, out double radius)
        /// <summary>
        /// Finds the circle through three points from the perpendicular-bisector equations.
        /// Example: (0,0), (2,0), (0,2) give delta_a 2, delta_b 0, c 0, d 2, e 4, f 4 and g 8, so
        /// the centre is (1,1) and the radius is √2.
        /// </summary>
        public static void CalcArcCenterRadius(PointReal p1, PointReal p2, PointReal p3, out PointReal center, out double radius)
        {
            center = PointReal.Empty;
            radius = 0;
            radius = 0;
            double delta_a, delta_b, c, d, e, f, g;
            double x1 = p1.X, y1 = p1.Y;
            double x2 = p2.X, y2 = p2.Y;
            double x3 = p3.X, y3 = p3.Y;

            delta_a = x2 - x1;
            delta_b = y2 - y1;
            c = x3-x1;
            d= y3-y1;
            e = delta_a * (x1 + x2) + delta_b * (y1 + y2);
            f = c* (x1 + x3) + d * (y1 + y3);
            g = 2.0 * (delta_a * (y3 - y2) - delta_b * (x3 - x2)); 

            // A zero determinant means the points are collinear or coincide; the centre stays
            // PointReal.Empty and the radius 0.
            if (g == 0.0)
            { 
                return;
            }
  
            center.X = (d * e - delta_b * f) / g;
            center.Y = (delta_a * f - c * e) / g;
            radius = Math.Sqrt((x1 - center.X) * (x1 - center.X) + (y1 - center.Y) * (y1 - center.Y));
        }
        #endregion

        #region public static bool IsArcColinear(PointReal p1, PointReal p2, PointReal p3)
        /// <summary>
        /// Uses the same determinant g as CalcArcCenterRadius, compared exactly with zero, so
        /// points only nearly in line count as not collinear. Example: (0,0), (1,1), (2,2) give g =
        /// 2·(1·1 − 1·1) = 0.
        /// </summary>
        public static bool IsArcColinear(PointReal p1, PointReal p2, PointReal p3)
        {
            double delta_a, delta_b, g;
            double x1 = p1.X, y1 = p1.Y;
            double x2 = p2.X, y2 = p2.Y;
            double x3 = p3.X, y3 = p3.Y;

            delta_a = x2 - x1;
            delta_b = y2 - y1;
            g = 2d * (delta_a * (y3 - y2) - delta_b * (x3 - x2));
            return (g == 0.0);
        }
        #endregion

        #region public static GraphicsPath CreateGraphicsPathFromPolyShape(Vector points, Grapher grapher, IntegerList arcsStartIndex, BezierPointList bezierList)
        /// <summary>
        /// Walks the points once with i. end holds the last point already reached by the path, and
        /// each new piece first gets a line from points[end] to points[i] when there is a gap.
        /// index1 and index2 step through the arc and bezier lists only when their current entry
        /// equals i. Both lists must therefore be ascending, because an entry below i is never
        /// matched, and neither are those after it.
        /// </summary>
        public static GraphicsPath CreateGraphicsPathFromPolyShape(Vector points, Grapher grapher, IntegerList arcsStartIndex, BezierPointList bezierList)
        {
            int index;

            bool arcsExist = (arcsStartIndex.Count > 0);
            bool beziersExist = (bezierList.Count > 0);
            bool arcFound = false, bezierFound = false;
            int i, end, index1, index2;
            // Winding fill mode decides which enclosed areas are filled.
            GraphicsPath path = new GraphicsPath(FillMode.Winding);
            i = 0;
            index2 = 0;
            index1 = 0;
            end = 0;
            Vector vectorPoints = new Vector(3);
            while (i < points.Count)
            {
                arcFound = bezierFound = false;
                // An arc start takes precedence over a bezier at the same index.
                if (arcsExist && (index1 < arcsStartIndex.Count) && (i == arcsStartIndex[index1]))
                {
                    arcFound = true;
                }
                else if (beziersExist && (index2 < bezierList.Count) && (i == bezierList[index2].Index))
                {
                    bezierFound = true;
                }

                if (arcFound)
                {
                    // An arc start among the last two points is not drawn as an arc; that point is
                    // joined by a line like a plain point.
                    if ((index1 < arcsStartIndex.Count) && (i == arcsStartIndex[index1]) && (i < points.Count - 2))
                    {
                        if (i > end)
                        {
                            path.AddLine(grapher.RealToPoint(points[end]), grapher.RealToPoint(points[i]));
                        }

                        // An arc uses three points, start, middle and end, with the middle point
                        // fixing the curve.
                        index = arcsStartIndex[index1];
                        vectorPoints.Clear();
                        vectorPoints.Add(points[index]);
                        vectorPoints.Add(points[index + 1]);
                        vectorPoints.Add(points[index + 2]);
                        // Collinear arc points become two straight lines through the middle point.
                        if (IsArcColinear(vectorPoints[0], vectorPoints[1], vectorPoints[2]))
                        {
                            path.AddLine(grapher.RealToPoint(vectorPoints[0]), grapher.RealToPoint(vectorPoints[1]));
                            path.AddLine(grapher.RealToPoint(vectorPoints[1]), grapher.RealToPoint(vectorPoints[2]));
                        }
                        else
                        {
                            PointReal center;
                            double radius;
                            CalcArcCenterRadius(vectorPoints[0], vectorPoints[1], vectorPoints[2], out center, out radius);
                            double angle1 = Globals.Angle2D(center, vectorPoints[0]);
                            angle1 = ArcShape.NormalizeAngle(angle1);
                            double angle2 = Globals.Angle2D(center, vectorPoints[2]);
                            angle2 = ArcShape.NormalizeAngle(angle2);
                            double sweepAngle;
                            // The sweep runs from angle1 to angle2 the way the points turn.
                            // Clockwise with angle1 π/2 and angle2 0 gives π/2. Counter-clockwise
                            // with angle1 0 and angle2 π/2 gives π/2, then negated to −π/2.
                            if (vectorPoints.RotatesClockWise())
                            {
                                if (angle2 > angle1)
                                {
                                    sweepAngle = 2d * Math.PI - (angle2 - angle1);
                                }
                                else
                                {
                                    sweepAngle = angle1 - angle2;
                                }
                            }
                            else
                            {
                                if (angle2 > angle1)
                                {
                                    sweepAngle = angle2 - angle1;
                                }
                                else
                                {
                                    sweepAngle = 2d * Math.PI - (angle1 - angle2);
                                }
                                sweepAngle = -sweepAngle;
                            }
                            // The bounding square of the circle, given by its opposite corners,
                            // converted to device pixels for AddArc.
                            RectReal rectReal = new RectReal(center.X - radius, center.Y - radius, center.X + radius, center.Y + radius);
                            Rectangle rectangle = grapher.RealToRect(rectReal);
                            // The start angle is mirrored to 2π minus itself before both angles go
                            // from radians to degrees, as GDI+ AddArc measures angles clockwise in
                            // degrees.
                            angle1 = (float)((2.0 * Math.PI) - (float)angle1);
                            path.AddArc(rectangle, (float)(angle1 * 180d / Math.PI), (float)(sweepAngle * 180d / Math.PI));
                        }
                        index1++;
                        // i moves to the arc's end point and end follows, so the next piece joins
                        // from there and that point may itself start another arc.
                        i += 2;
                        end = i;
                    }
                    else
                    {
                        if (i > end)
                        {
                            path.AddLine(grapher.RealToPoint(points[end]), grapher.RealToPoint(points[i]));
                        }
                        end = i;
                        i += 1;
                    }
                }
                else if (bezierFound)
                {
                    if (i > end)
                    {
                        path.AddLine(grapher.RealToPoint(points[end]), grapher.RealToPoint(points[i]));
                    }
                    // A bezier on the last point is not drawn; that point is treated as a plain
                    // point.
                    if ((index2 < bezierList.Count) && (i == bezierList[index2].Index) && (i < points.Count - 1))
                    {
                        // The bezier runs from points[index] to points[index + 1] using the
                        // entry's two control points; i then moves onto that end point.
                        index = bezierList[index2].Index;
                        path.AddBezier(grapher.RealToPoint(points[index]), grapher.RealToPoint(bezierList[index2].ControlPoints[0]), grapher.RealToPoint(bezierList[index2].ControlPoints[1]), grapher.RealToPoint(points[index + 1]));
                        index2++;
                        i += 1;
                        end = i;
                    }
                    else
                    {
                        end = i;
                        i += 1;
                    }
                }
                else
                {
                    // A plain point is reached by a straight line from the last point drawn.
                    if (i > end)
                    {
                        path.AddLine(grapher.RealToPoint(points[end]), grapher.RealToPoint(points[i]));
                    }
                    end = i;
                    i += 1;
                }
            }
            return path;
        }
        #endregion


        #region public static Color InterpolateColor
        /// <summary>
        /// Blends each ARGB channel as begin + round(position × (end − begin)). Example: R from 100
        /// to 200 at position 0.25 gives 125. Math.Round rounds halves to even, so a span of 1 at
        /// position 0.5 adds 0.
        /// </summary>
        public static Color InterpolateColor(Color beginClr, Color endClr, double position)
        {
            int colorSpanA = (endClr.A - beginClr.A);
            int colorSpanR = (endClr.R - beginClr.R);
            int colorSpanG = (endClr.G - beginClr.G);
            int colorSpanB = (endClr.B - beginClr.B);

            // Each channel result is floored at 0.
            int calcA = Math.Max(0, beginClr.A + (int)Math.Round(position * colorSpanA));
            int calcR = Math.Max(0, beginClr.R + (int)Math.Round(position * colorSpanR));
            int calcG = Math.Max(0, beginClr.G + (int)Math.Round(position * colorSpanG));
            int calcB = Math.Max(0, beginClr.B + (int)Math.Round(position * colorSpanB));

            return Color.FromArgb(calcA,calcR, calcG, calcB);
        }
        #endregion
    }
}
