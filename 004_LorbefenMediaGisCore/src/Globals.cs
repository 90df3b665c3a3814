/*
 * Geometry and utility routines for a 2-D GIS core, kept in one static class. Field initializers
 * and the static constructor build the shared state once: tolerance constants, sentinel boxes, the
 * Preferences and Symbols instances, the shape-type registry that CreateShape reads, and the
 * coordinate-unit table. Scale2D, Rotate2D and Translate2D build affine matrices, which are
 * combined by premultiplication and applied by TransformPoint2D. ClipPt drives the parametric line
 * clippers that ClipPolylineToArea and ClipPolygonToArea call. LineRel feeds VectIntersect, whose
 * line intersections give the mitred corners in CreateBufferFromShape and CreateOffsetFromShape.
 * Other helpers convert angles, units, colours and text settings.
 */
using System;
using System.IO;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Text;
using System.Text;
using System.Xml;
using System.Collections.Generic;
using Lorbefen.MediaGis.Core.Expressions;
using System.Reflection;

namespace Lorbefen.MediaGis.Core
{
    /// <summary>
    /// Static class for utility methods
    /// </summary>
    public static class Globals
    {
        /// <summary>
        /// Multiply radians by RadToDeg to get degrees, and degrees by DegToRad to get radians;
        /// RadToDMS uses the first.
        /// </summary>
        public const double RadToDeg = 180 / Math.PI;
        public const double DegToRad = Math.PI / 180;

        public const short PICKED_NONE = -3;
        public const short PICKED_INTERIOR = -2;
        public const short PICKED_SEGMENT = -1;

        public const double ACCUDRAW_INTERIOR_FACTOR = 0.2;

        public const double TwoPi = Math.PI * 2.0;

        //Max value for a coordinate
        public const double MAXCOORD = 1e100;

        //Min value for a coordinate
        public const double MINCOORD = -1e100;

        //Min difference between two coords
        public const double TOL_EPSILON = 0.00000001;

        public static readonly RectReal NULL_EXTENSION = Rect2D(0.0, 0.0, 0.0, 0.0);
        public static readonly MatrixReal IDENTITY_MATRIX2D = new MatrixReal(true);
        /// <summary>
        /// INVALID_EXTENSION is given in min/max order as (MAXCOORD, MAXCOORD, MINCOORD, MINCOORD).
        /// That makes it an inverted box, so the first box passed to CalcMaxMinBounds replaces both
        /// of its corners.
        /// </summary>
        public static readonly RectReal INVALID_EXTENSION = Rect2D(MAXCOORD, MAXCOORD, MINCOORD, MINCOORD);
        public static readonly RectReal DEFAULT_EXTENSION = Rect2D(0.0, 0.0, 100.0, 100.0);
        public static readonly PointReal INVALID_POINT = Point2D(MINCOORD, MINCOORD);
        public static readonly PointReal NULL_POINT = Point2D(0.0, 0.0);

        /// <summary>
        /// Preferences and Symbols are single shared instances. Several methods here read settings
        /// from Preferences at call time: RoundedBuffers in CreateBufferFromShape, MinDrawLimit in
        /// IsRectVisible and SegmentCurvePoints in Bezier. Errors are reported through
        /// Preferences.OnGeneralError.
        /// </summary>
        public static readonly Preferences Preferences = new Preferences();
        public static readonly Symbols Symbols = new Symbols();

        public static string LicenseError = null;
        public static int LicenseErrorShowCount = 0;

        /// <summary>
        /// Filled by the static constructor with one entry per CoordUnits member, stored at the
        /// member's numeric value.
        /// </summary>
        public static readonly ProjectionUnits[] ProjectionUnits;

        public static BaseShape GlobalTempShape = null;
        public const string MEDIAGIS_CLIPBOARD_FORMAT_BIN = "XG_CLIPBD_FORMAT_BIN";
        public const string MEDIAGIS_CLIPBOARD_FORMAT_XML = "XG_CLIPBD_FORMAT_XML";

        /// <summary>
        /// Registry of shape types; a shape's position in this list is the index that
        /// CreateShape(int) and GetShapeType(int) accept. Its initializer runs before the static
        /// constructor body, which needs the list to exist when it calls RegisterBasicShapes.
        /// </summary>
        public static List<RegisteredShapeInfo> RegisteredShapes = new List<RegisteredShapeInfo>();

        /// <summary>
        /// Generates a random string with the given length
        /// </summary>
        /// <param name="size">Size of the string</param>
        /// <param name="lowerCase"> must generate lowercase string</param> 
        /// <returns></returns>
        public static String RandomString(int size, bool lowerCase)
        {
            // Each character is Floor(26 * r + 65) with r in [0, 1), which gives codes 65 to 90,
            // the ASCII capitals A to Z. When lowerCase is set, the finished string is lowered as
            // a whole.
            var builder = new StringBuilder();
            var random = new Random();
            for (int i = 0; i < size; i++)
            {
                char ch = Convert.ToChar(Convert.ToInt32(Math.Floor(26 * random.NextDouble() + 65)));
                builder.Append(ch);
            }
            if (lowerCase)
                return builder.ToString().ToLower();
            return builder.ToString();
        }

        public static PolyReductionParams PolyReductionParams = new PolyReductionParams();

        /// <summary>
        /// save image as jpg
        /// </summary>
        /// <param name="stream"></param>
        /// <param name="img"></param>
        /// <param name="jpegQuality">jpg quality between 0-100</param>
        public static void SaveJpeg(Stream stream, Image img, byte jpegQuality)
        {
            if ((jpegQuality < 0) || (jpegQuality > 100))
            {
                throw new ArgumentOutOfRangeException("quality must be between 0 and 100.");
            }
            // The quality value is passed to the JPEG encoder as a 64-bit Quality encoder
            // parameter; GetEncoderInfo finds that encoder by its MIME type.
            EncoderParameter lQuality = new EncoderParameter(System.Drawing.Imaging.Encoder.Quality, (long)jpegQuality);

            ImageCodecInfo lImageCodecInfo = GetEncoderInfo("image/jpeg");

            EncoderParameters lEncoderParameters = new EncoderParameters(1);
            lEncoderParameters.Param[0] = lQuality;

            img.Save(stream, lImageCodecInfo, lEncoderParameters);
        }
        /// <summary>
        /// Scans the installed GDI+ encoders in order and matches MimeType exactly, case included;
        /// returns null when no encoder has that type.
        /// </summary>
        private static ImageCodecInfo GetEncoderInfo(string mimeType)
        {
            ImageCodecInfo[] lEncoders = ImageCodecInfo.GetImageEncoders();
            for (int i = 0; i < lEncoders.Length; i++)
            {
                if (lEncoders[i].MimeType == mimeType)
                {
                    return lEncoders[i];
                }
            }
            return null;
        }

        /// <summary>
        /// A shared lock object for callers; no method in this class locks on it.
        /// </summary>
        public static object locker = new object();

        /// <summary>
        /// Registers the built-in shapes first, then fills ProjectionUnits with the metre
        /// equivalent of each coordinate unit. The field initializers above have already run at
        /// this point, so RegisteredShapes exists.
        /// </summary>
        static Globals()
        {
            RegisterBasicShapes();
            Array units = Enum.GetValues(typeof(CoordUnits));
            // The array length is the number of CoordUnits members, but each entry is stored at
            // (int)unit. The enum values must therefore run from 0 to count-1 without gaps, or the
            // store throws IndexOutOfRangeException.
            ProjectionUnits = new ProjectionUnits[units.Length];
            foreach (CoordUnits unit in units)
            {
                // A unit the switch does not list keeps factor 0.0 and a null name.
                double factor = 0.0;
                string name = null;
                switch (unit)
                {
                    // factor is metres per unit: 1 km gives 1000.0 and 1 ft gives 0.3048, so a
                    // length in the unit multiplied by factor is in metres.
                    case CoordUnits.m:
                        factor = 1.0;
                        name = "Meter";
                        break;
                    case CoordUnits.km:
                        factor = 1000.0;
                        name = "Kilometer";
                        break;
                    case CoordUnits.dm:
                        factor = 0.1;
                        name = "Decimeter";
                        break;
                    case CoordUnits.cm:
                        factor = 0.01;
                        name = "Centimeter";
                        break;
                    case CoordUnits.mm:
                        factor = 0.001;
                        name = "Millimeter";
                        break;
                    case CoordUnits.kmi:
                        factor = 1852.0;
                        name = "International Nautical Mile";
                        break;
                    case CoordUnits.inch:
                        factor = 0.0254;
                        name = "International Inch";
                        break;
                    case CoordUnits.ft:
                        factor = 0.3048;
                        name = "International Foot";
                        break;
                    case CoordUnits.yd:
                        factor = 0.9144;
                        name = "International Yard";
                        break;
                    case CoordUnits.mi:
                        factor = 1609.344;
                        name = "International Statute Mile";
                        break;
                    case CoordUnits.fath:
                        factor = 1.8288;
                        name = "International Fathom";
                        break;
                    case CoordUnits.ch:
                        factor = 20.1168;
                        name = "International Chain";
                        break;
                    case CoordUnits.link:
                        factor = 0.201168;
                        name = "International Link";
                        break;
                    case CoordUnits.us_in:
                        factor = 0.0254000508001;
                        name = "U.S. Surveyor's Inch";
                        break;
                    case CoordUnits.us_ft:
                        factor = 0.304800609601219;
                        name = "U.S. Surveyor's Foot";
                        break;
                    case CoordUnits.us_yd:
                        factor = 0.914401828803658;
                        name = "U.S. Surveyor's Yard";
                        break;
                    case CoordUnits.us_ch:
                        factor = 20.11684023368047;
                        name = "U.S. Surveyor's Chain";
                        break;
                    case CoordUnits.us_mi:
                        factor = 1609.347218694437;
                        name = "U.S. Surveyor's Statute Mile";
                        break;
                    case CoordUnits.ind_yd:
                        factor = 0.91439523;
                        name = "Indian Yard";
                        break;
                    case CoordUnits.ind_ft:
                        factor = 0.30479841;
                        name = "Indian Foot";
                        break;
                    case CoordUnits.ind_ch:
                        factor = 20.11669506;
                        name = "Indian Chain";
                        break;
                    // Degrees are angular, not a length; the factor 1.0 leaves such coordinates
                    // unscaled.
                    case CoordUnits.degrees:
                        factor = 1.0;
                        name = "Degrees";
                        break;
                }
                ProjectionUnits[(int)unit] = new ProjectionUnits(unit, factor, name);
            }
        }

        /// <summary>
        /// Registers a shape class with a unique name
        /// </summary>
        /// <param name="name"></param>
        /// <param name="type"></param>
        public static void RegisterShape(string name, Type type)
        {
            // Registration is keyed by Type. A type that is already present only has its name
            // replaced and keeps its index; a new type is appended and gets index Count-1. Two
            // different types may share a name, and name lookups then return the first one.
            int index = Globals.GetShapeIndex(type);
            if (index >= 0)
            {
                RegisteredShapes[index].Name = name;
            }
            else
            {
                RegisteredShapes.Add(new RegisteredShapeInfo(name, type));
            }
        }

        /// <summary>
        /// returns the index of a shape by shape type name
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public static int GetShapeIndex(string name)
        {
            // Names are matched case-insensitively and -1 means absent. After the built-in
            // registration, "polygon" finds the "Polygon" entry at index 4.
            for (int i = 0; i < RegisteredShapes.Count; i++)
            {
                if (string.Compare(RegisteredShapes[i].Name, name, true) == 0)
                    return i;
            }
            return -1;
        }

        /// <summary>
        ///  returns the Type of a shape by shape type name
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public static Type GetShapeType(string name)
        {
            // Uses the same case-insensitive search as GetShapeIndex(string), but returns the
            // Type, or null when no entry has that name.
            for (int i = 0; i < RegisteredShapes.Count; i++)
            {
                if (string.Compare(RegisteredShapes[i].Name, name, true) == 0)
                    return RegisteredShapes[i].Type;
            }
            return null;
        }

        /// <summary>
        /// Returns the type by shape index
        /// </summary>
        /// <param name="shapeIndex"></param>
        /// <returns></returns>
        public static Type GetShapeType(int shapeIndex)
        {
            // There is no range check here: an index outside 0..Count-1 throws
            // ArgumentOutOfRangeException from the list, whereas CreateShape(int) returns null.
            return RegisteredShapes[shapeIndex].Type;
        }

        /// <summary>
        /// Returns the shape index by shape type
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public static int GetShapeIndex(Type type)
        {
            // Type objects are compared with Equals, so a derived class is not matched by its base
            // type's entry; an unregistered type gives -1.
            for (int i = 0; i < RegisteredShapes.Count; i++)
            {
                if (RegisteredShapes[i].Type.Equals(type))
                    return i;
            }
            return -1;
        }

        /// <summary>
        /// Returns the name of a shape by shape type
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public static string GetShapeName(Type type)
        {
            // Returns String.Empty, not null, for an unregistered type.
            for (int i = 0; i < RegisteredShapes.Count; i++)
            {
                if (RegisteredShapes[i].Type.Equals(type))
                    return RegisteredShapes[i].Name;
            }
            return String.Empty;
        }

        /// <summary>
        /// Registers basic shapes 
        /// </summary>
        public static void RegisterBasicShapes()
        {
            // The order of these calls fixes the indices: None gets 0, Point 1, Place 2, and so on
            // up to XMap at 15. RegisterShape only renames types that are already present, so
            // calling this again keeps both the list size and these indices.
            RegisterShape("None", typeof(NoneShape));
            RegisterShape("Point", typeof(PointShape));
            RegisterShape("Place", typeof(PlaceShape));
            RegisterShape("Polyline", typeof(PolylineShape));
            RegisterShape("Polygon", typeof(PolygonShape));
            RegisterShape("Rectangle", typeof(RectangleShape));
            RegisterShape("Arc", typeof(ArcShape));
            RegisterShape("Ellipse", typeof(EllipseShape));
            RegisterShape("Image", typeof(ImageShape));
            RegisterShape("Spline", typeof(SplineShape));
            RegisterShape("Table", typeof(TableShape));
            RegisterShape("Group", typeof(GroupShape));
            RegisterShape("Text", typeof(TextShape));
            RegisterShape("TextEx", typeof(TextExShape));
            RegisterShape("Block", typeof(BlockShape));
            RegisterShape("XMap", typeof(MapShape));
        }
        /// <summary>
        /// Creates an instace of Shape class with the registered index
        /// </summary>
        /// <param name="shapeIndex"></param>
        /// <param name="numPoints"></param>
        /// <returns></returns>
        public static BaseShape CreateShape(int shapeIndex, int numPoints)
        {
            // An out-of-range index returns null instead of throwing. A valid index is resolved to
            // its Type and passed to CreateShape(Type, int).
            if (shapeIndex < 0 || shapeIndex >= Globals.RegisteredShapes.Count)
            {
                return null;
            }
            Type type = RegisteredShapes[shapeIndex].Type;

            return Globals.CreateShape(type, numPoints);

        }
        /// <summary>
        /// Creates an instance of shape with number of points
        /// </summary>
        /// <param name="type"></param>
        /// <param name="numPoints"></param>
        /// <returns></returns>
        public static BaseShape CreateShape(Type type, int numPoints)
        {
            if (type == null)
            {
                return null;
            }
            // Looks for a public instance constructor that takes one int. That constructor is used
            // only when numPoints is positive; otherwise, or when no such constructor exists, the
            // public parameterless constructor runs through Activator.CreateInstance. The result
            // is cast to BaseShape, which throws InvalidCastException for a type that does not
            // derive from it.
            var constructor = type.GetConstructor(BindingFlags.Public | BindingFlags.Instance, null, new Type[] { typeof(int) }, new ParameterModifier[] { });
            var shape = constructor != null && numPoints > 0 ? constructor.Invoke(new object[] { numPoints }) : Activator.CreateInstance(type);
            return (BaseShape)shape;
        }

        /// <summary>
        /// deletes all files with the same name (xxx.*) Similar to ERASE xxx.* in DOS
        /// </summary>
        /// <param name="FileName"></param>
        /// <returns></returns>
        public static bool DeleteFilesSameName(string FileName)
        {
            // Matches every file in the same directory that has FileName's base name with any
            // extension. For example, roads.shp selects roads.shp, roads.dbf and roads.shx.
            string[] files = Directory.GetFiles(Path.GetDirectoryName(FileName), Path.ChangeExtension(Path.GetFileName(FileName), ".*"));
            foreach (string fn in files)
            {
                FileInfo f1 = new FileInfo(fn);
                // File.Delete fails on read-only files, so the read-only flag is removed first.
                // Subtracting the flag clears only that bit because the check above guarantees it
                // is set.
                if ((f1.Attributes & FileAttributes.ReadOnly) ==
                    FileAttributes.ReadOnly)
                {
                    f1.Attributes -= FileAttributes.ReadOnly;
                }
                File.Delete(fn);
            }
            // Always returns true; file-system errors surface as exceptions rather than as a false
            // result.
            return true;
        }

        /// <summary>
        /// Splits at the first semicolon: "a;b;c" gives s1 "a", s2 "b;c" and true. Without a
        /// semicolon, both outputs receive the whole string and the result is false.
        /// </summary>
        internal static bool SplitSemiColon(string ss, out string s1, out string s2)
        {
            if (ss.IndexOf(";") < 0)
            {
                s1 = ss;
                s2 = ss;
                return false;
            }
            int i = ss.IndexOf(";");
            s1 = ss.Substring(0, i);
            s2 = ss.Substring(i + 1);
            return true;
        }

        internal static int CountSemiColon(string ss)
        {
            int ret = 0;
            for (int i = 0; i < ss.Length; i++)
            {
                if (ss[i] == ';') ret++;
            }
            return ret;
        }

        /// <summary>
        /// Splits a semicolon-separated list and returns null for an empty string. The loop runs
        /// once per semicolon plus once for the last piece. "a;b;c" has two semicolons and three
        /// passes, which take "a", then "b", and finally "c". In the last pass SplitSemiColon finds
        /// no separator and returns the remainder as both outputs.
        /// </summary>
        public static List<string> SplitBySemiColon(string FieldNames)
        {
            string ss1, ss;
            List<string> sl = null;
            if (FieldNames.Length > 0)
            {
                sl = new List<string>();
                ss = FieldNames;
                for (int i = 0; i <= CountSemiColon(FieldNames); i++)
                {
                    SplitSemiColon(ss, out ss1, out ss);
                    if (ss1.Length > 0)
                    {
                        sl.Add(ss1);
                    }
                    else
                    {
                        sl.Add(ss);
                    }
                }
            }
            return sl;
        }
        /// <summary>
        /// Builds six reference points for a segment offset by Distance. A scale about the midpoint
        /// by k = 1 + Distance/d, where d is half the length, pushes each end outward along the
        /// line by Distance. Each extended end is then turned by +90 and -90 degrees about its own
        /// original endpoint. For (0,0)-(10,0) with Distance 2 this gives ap1s (-2,0), ap2s (12,0),
        /// ap1s_cw (0,-2), ap1s_ccw (0,2), ap2s_cw (10,2) and ap2s_ccw (10,-2).
        /// </summary>
        private static void CalculateAnchorPoints(PointReal LineFrom, PointReal LineTo, double Distance, ref PointReal ap1s, ref PointReal ap2s, ref PointReal ap1s_cw, ref PointReal ap1s_ccw,
         ref PointReal ap2s_cw, ref PointReal ap2s_ccw)
        {
            PointReal fp;
            double d, k;
            MatrixReal t1;

            fp = Point2D((LineFrom.X + LineTo.X) / 2.0, (LineFrom.Y + LineTo.Y) / 2.0);
            d = Dist2D(fp, LineFrom);
            // For a zero-length segment the midpoint lies on both ends. With a positive Distance,
            // d is set to Distance to keep the division finite. The scale about that point then
            // leaves it in place, so all six anchors collapse onto the single point.
            if (d == 0.0)
            {
                d = Distance;
            }
            k = 1.0 + Distance / d;

            t1 = Scale2D(k, k, fp);

            ap1s = TransformPoint2D(LineFrom, t1);
            ap2s = TransformPoint2D(LineTo, t1);

            t1 = Rotate2D(Math.PI / 2.0, LineFrom);
            ap1s_cw = TransformPoint2D(ap1s, t1);

            t1 = Rotate2D(-Math.PI / 2.0, LineFrom);
            ap1s_ccw = TransformPoint2D(ap1s, t1);

            t1 = Rotate2D(Math.PI / 2.0, LineTo);
            ap2s_cw = TransformPoint2D(ap2s, t1);

            t1 = Rotate2D(-Math.PI / 2.0, LineTo);
            ap2s_ccw = TransformPoint2D(ap2s, t1);
        }
        /// <summary>
        /// Builds a polygon around shape at the given distance. A point or place becomes an
        /// ellipse. A supported single-part line or area shape is processed segment by segment:
        /// with Preferences.RoundedBuffers each segment becomes a stadium with round caps,
        /// otherwise a quadrilateral mitred against its neighbours. The pieces are merged with
        /// ClipPolygon unions into one polygon, possibly multi-part, that takes the source's pen
        /// and brush. curvePoints sets how many points the round caps get.
        /// </summary>
        public static BaseShape CreateBufferFromShape(BaseShape shape, int curvePoints, double distance)
        {
            BaseShape bs, bs1, Polys;
            ShapeList InsideArray, NewArray, ClippedArray;
            PointReal[] startPoints = new PointReal[3];
            PointReal[] startPoints1 = new PointReal[3];
            PointReal[] tsp = new PointReal[3];
            PointReal[] tsp1 = new PointReal[3];
            PointReal[] endPoints = new PointReal[3];
            PointReal[] endPoints1 = new PointReal[3];
            PointReal start, end, pnt1, pnt2;
            int i, n, nc;


            Vector V, Vs, w1, w2;
            PointReal C1 = PointReal.Empty, C2 = PointReal.Empty;
            Polys = null;
            if (shape is PointShape || shape is PlaceShape)
            {
                // Only the first point is used as the centre.
                start = shape.Points[0];
                // The ellipse box reaches distance on every side, so around a point the buffer
                // reaches distance from the centre, as a line's band does.
                Polys = new EllipseShape(
                Point2D(start.X - distance, start.Y - distance),
                Point2D(start.X + distance, start.Y + distance));
                Polys.UpdateBounds(null);
                return Polys;

            }
            else if (shape is PolylineShape || (shape is PolygonShape) || (shape is SplineShape) || (shape is RectangleShape) || (shape is ArcShape) || (shape is EllipseShape))
            {
                // A shape with fewer than two drawn points, or with more than one part, is not
                // offset here; a PolygonShape(3) is returned instead.
                if (shape.DrawPoints.Count < 2 || shape.DrawPoints.Parts.Count > 1)
                {
                    return new PolygonShape(3); //no points? return degenerate polygon
                }
                V = new Vector(shape.DrawPoints.Count);
                V.CopyFrom(shape.DrawPoints);
                if (!shape.IsClosed())
                    V.RemoveDuplicates();
                InsideArray = new ShapeList();
                NewArray = new ShapeList();
                ClippedArray = new ShapeList();
                Vs = new Vector(2);
                w1 = new Vector(2);
                w2 = new Vector(2);
                // bisectionPoint1 and bisectionPoint2 carry the far corners of one segment's piece
                // into the next iteration, where they become that piece's leftPoint and
                // rightPoint. This way neighbouring quadrilaterals share a mitred edge.
                PointReal bisectionPoint1 = PointReal.Empty, bisectionPoint2 = PointReal.Empty;
                PointReal leftPoint = PointReal.Empty, rightPoint = PointReal.Empty;
                for (i = 0; i < V.Count - 1; i++)
                {
                    start = V[i];
                    end = V[i + 1];
                    // A zero-length segment has no direction, so it is skipped.
                    if (Dist2D(start, end) <= TOL_EPSILON)
                    {
                        continue;
                    }
                    // Slot 1 of each array holds the current segment's anchors. startPoints and
                    // startPoints1 are its ends pushed outward by distance; tsp and endPoints1 lie
                    // on one side, tsp1 and endPoints on the other. Slot 2 is filled later for the
                    // neighbouring segment.
                    CalculateAnchorPoints(start, end, distance, ref startPoints[1], ref startPoints1[1], ref tsp[1], ref tsp1[1], ref endPoints[1], ref endPoints1[1]);
                    if (Preferences.RoundedBuffers)
                    {
                        // Rounded piece for (0,0)-(10,0) at distance 2: the arc
                        // (0,2)-(-2,0)-(0,-2) caps the start, and the arc (10,-2)-(12,0)-(10,2)
                        // caps the end. The polygon joins the two arcs through endPoints1 and
                        // tsp1, giving a stadium 14 long and 4 high.
                        bs = new ArcShape(tsp1[1], startPoints[1], tsp[1]);
                        ((ArcShape)bs).NumPointsInCurve = curvePoints;
                        bs.UpdateBounds(null);

                        bs1 = new ArcShape(endPoints1[1], startPoints1[1], endPoints[1]);
                        ((ArcShape)bs1).NumPointsInCurve = curvePoints;
                        bs1.UpdateBounds(null);

                        Polys = new PolygonShape(new PointReal[] { PointReal.Empty });
                        Polys.Points.Clear();
                        for (n = 0; n < (bs).DrawPoints.Count; n++)
                            ((PolygonShape)Polys).Points.Add((bs).DrawPoints[n]);
                        ((PolygonShape)Polys).Points.Add(endPoints1[1]);
                        for (n = 0; n < (bs1).DrawPoints.Count; n++)
                            ((PolygonShape)Polys).Points.Add((bs1).DrawPoints[n]);
                        ((PolygonShape)Polys).Points.Add(tsp1[1]);
                        // The first piece only seeds the union. With a single segment it is
                        // already the final result and goes straight into ClippedArray; otherwise
                        // it waits in NewArray for the next piece.
                        if (i == 0)
                        {
                            if (V.Count == 2)
                            {
                                ClippedArray.Add(Polys);
                            }
                            else
                            {
                                NewArray.Add(Polys);
                            }
                        }
                        else
                        {
                            //all the unions are done with a fresh InsideArray ShapeList
                            //because the clipping does not seem to work with ShapeLists (Always giving the first polygon as result)
                            InsideArray = new ShapeList();
                            InsideArray.Add(Polys);
                            // Unions the outline accumulated in NewArray with the new piece and
                            // leaves the result in ClippedArray.
                            ClipPolygon.PolygonClip(
                                PolygonClipOperation.Union,
                                NewArray,
                                InsideArray,
                                ClippedArray,
                                null);
                            // After every segment except the last, the union result becomes the
                            // new accumulator and ClippedArray is emptied for the next union.
                            // After the last segment, ClippedArray keeps the final outline, which
                            // is read below.
                            if (i < (V.Count - 2))
                            {
                                NewArray = new ShapeList();
                                for (int h = 0; h < ClippedArray.Count; h++)
                                    NewArray.Add(ClippedArray[h]);
                                ClippedArray.Clear();
                            }
                        }
                    }
                    else
                    {
                        // A single segment needs no joins. The result is the rectangle tsp1, tsp,
                        // endPoints1, endPoints, closed back on tsp1; for (0,0)-(10,0) at distance
                        // 2 that is (0,2), (0,-2), (10,-2), (10,2).
                        if (V.Count == 2)
                        {
                            return new
                            PolygonShape(new PointReal[] { 
                                tsp1[1], 
                                tsp[1], 
                                endPoints1[1], 
                                endPoints[1], 
                                tsp1[1] });
                        }
                        if (i == 0)
                        {
                            // When the first and last points coincide within the 1e-6 fuzz of
                            // FuzzEqualPoint2D, the first piece must start at the corner it shares
                            // with the closing segment. That corner is found from the last two
                            // points so that the ring of pieces closes without a gap.
                            if (FuzzEqualPoint2D(shape.Points[0], shape.Points[shape.Points.Count - 1]))
                            {
                                pnt1 = shape.Points[shape.Points.Count - 2];
                                pnt2 = shape.Points[shape.Points.Count - 1];
                                CalculateAnchorPoints(pnt1, pnt2, distance, ref startPoints[2], ref startPoints1[2], ref tsp[2], ref tsp1[2], ref endPoints[2], ref endPoints1[2]);
                                // If the side lines have nearly equal angles, the segments are
                                // collinear and there is no corner, so the neighbour's start
                                // anchor is used. Otherwise the two side lines are intersected as
                                // infinite lines (VectIntersect with StrictlyBetween false); the
                                // neighbour's anchor is the fallback when no point comes back.
                                if (Math.Abs(Angle2D(tsp[1], endPoints1[1]) - Angle2D(tsp[2], endPoints1[2])) < Globals.TOL_EPSILON)
                                {
                                    C1 = tsp[2];
                                }
                                else
                                {
                                    w1.Clear(); w2.Clear(); Vs.Clear();
                                    w1.AddPoints(new PointReal[] { tsp[1], endPoints1[1] });
                                    w2.AddPoints(new PointReal[] { tsp[2], endPoints1[2] });
                                    C1 = Globals.VectIntersect(w1, w2, Vs, false, false) ? Vs[0] : tsp[2];
                                }
                                if (Math.Abs(Angle2D(tsp1[1], endPoints[1]) - Angle2D(tsp1[2], endPoints[2])) < Globals.TOL_EPSILON)
                                {
                                    C2 = tsp1[2];
                                }
                                else
                                {
                                    w1.Clear(); w2.Clear(); Vs.Clear();
                                    w1.AddPoints(new PointReal[] { tsp1[1], endPoints[1] });
                                    w2.AddPoints(new PointReal[] { tsp1[2], endPoints[2] });
                                    C2 = Globals.VectIntersect(w1, w2, Vs, false, false) ? Vs[0] : tsp1[2];
                                }
                                // C1 and C2 are also kept for the last segment, whose far corners
                                // must be these same points.
                                leftPoint = C1;
                                rightPoint = C2;


                            }
                            else
                            {
                                // For an open shape, the first piece starts square at the first
                                // vertex.
                                leftPoint = tsp[1];
                                rightPoint = tsp1[1];

                            }
                        }
                        else
                        {
                            // Every later piece starts where the previous piece ended.
                            leftPoint = bisectionPoint1;
                            rightPoint = bisectionPoint2;


                        }

                        // When a following segment exists, this piece ends at the mitre between
                        // its side lines and those of segment i+1.
                        if (i+2 < V.Count)
                        {
                            pnt1 = V[i + 2];
                            // If the next segment has zero length, no mitre can be computed. The
                            // iteration then ends here without adding a piece, and the bisection
                            // points keep their previous values.
                            if (Dist2D(end, pnt1) <= TOL_EPSILON)
                            {
                                continue;
                            }

                            CalculateAnchorPoints(end, pnt1, distance, ref startPoints[2], ref startPoints1[2], ref tsp[2], ref tsp1[2], ref endPoints[2], ref endPoints1[2]);

                            if (Math.Abs(Angle2D(tsp[1], endPoints1[1]) - Angle2D(tsp[2], endPoints1[2])) < Globals.TOL_EPSILON)
                            {
                                bisectionPoint1 = tsp[2];
                            }
                            else
                            {
                                w1.Clear();
                                w2.Clear();
                                Vs.Clear();
                                w1.AddPoints(new PointReal[] { tsp[1], endPoints1[1] });
                                w2.AddPoints(new PointReal[] { tsp[2], endPoints1[2] });
                                bisectionPoint1 =
                                        Globals.VectIntersect(w1, w2, Vs, false, false) ? Vs[0] : tsp[2];
                            }

                            // Mitre on the other side: the line tsp1-endPoints of this segment is
                            // intersected with the same line of the next segment, with tsp1[2] as
                            // the fallback.
                            w1.Clear();
                            w2.Clear();
                            Vs.Clear();
                            w1.AddPoints(new PointReal[] { tsp1[1], endPoints[1] });
                            w2.AddPoints(new PointReal[] { tsp1[2], endPoints[2] });
                            bisectionPoint2 =
                                Globals.VectIntersect(w1, w2, Vs, false, false) ? Vs[0] : tsp1[2];

                        }
                        else
                            if (FuzzEqualPoint2D(shape.Points[0], shape.Points[shape.Points.Count - 1]))
                            {
                                // The last segment of a closed shape ends at the start corner
                                // computed when i was 0, which closes the ring.
                                bisectionPoint1 = C1;
                                bisectionPoint2 = C2;

                            }
                            else
                            {
                                // The last segment of an open shape ends square at the final
                                // vertex.
                                bisectionPoint1 = endPoints1[1];
                                bisectionPoint2 = endPoints[1];
                            }
                        // Each piece is the closed quadrilateral leftPoint, bisectionPoint1,
                        // bisectionPoint2, rightPoint, leftPoint. Along a straight run it is a
                        // rectangle 2 * distance wide.
                        Polys = new PolygonShape(new PointReal[] { leftPoint, bisectionPoint1, bisectionPoint2, rightPoint, leftPoint });
                        NewArray.Add(Polys);
                    }
                }

                // The mitred pieces are merged in a single union: the last piece is the second
                // operand and all earlier pieces form the first.
                if (!Preferences.RoundedBuffers)
                {
                    // The union runs only when there are two or more pieces.
                    if (NewArray.Count > 1)
                    {
                        InsideArray.Add(NewArray[NewArray.Count - 1]);
                        NewArray.RemoveAt(NewArray.Count - 1);

                        ClipPolygon.PolygonClip(
                                PolygonClipOperation.Union,
                                NewArray,
                                InsideArray,
                                ClippedArray,
                                null);
                    }
                }
                // Assembles ClippedArray into one polygon. Part starts are recorded only from the
                // second ring on, and the 0 for the first ring is added at that moment. A single
                // ring therefore adds no Parts entries, while rings of 5 and 6 points give Parts
                // [0, 5] over 11 points.
                Polys = new PolygonShape(new PointReal[] { PointReal.Empty });
                Polys.Points.Clear();
                nc = 0;
                for (i = 0; i < ClippedArray.Count; i++)
                {
                    if (i > 0)
                    {
                        if (i == 1)
                        {
                            Polys.Points.Parts.Add(0);
                        }
                        Polys.Points.Parts.Add(nc);
                    }
                    BaseShape s1 = ClippedArray[i];
                    for (n = 0; n < s1.Points.Count; n++)
                    {
                        Polys.Points.Add(s1.Points[n]);
                        nc++;
                    }

                }
                // The buffer takes the source's pen and brush settings when the source has them.
                if (shape.PenStyle != null)
                {
                    Polys.PenStyle.CopyFrom(shape.PenStyle);
                }
                if (shape.BrushStyle != null)
                {
                    Polys.BrushStyle.CopyFrom(shape.BrushStyle);
                }
            }
            else
                Polys = new PolygonShape(3); //no points? return degenerate polygon

            return Polys;
        }
        /// <summary>
        /// Returns an array of NumPts points, each set to PointReal.Empty.
        /// </summary>
        public static PointReal[] CreatePointsArray(int NumPts)
        {
            PointReal[] p = new PointReal[NumPts];
            for (int i = 0; i < NumPts; i++)
            {
                p[i] = PointReal.Empty;
            }
            return p;
        }
        /// <summary>
        /// Applies the affine part of the 3x3 matrix: x' = m00 x + m01 y + m02 and y' = m10 x + m11
        /// y + m12; the bottom row is never read. A null or identity matrix returns p unchanged.
        /// For example, Translate2D(5, 3) maps (1, 1) to (6, 4).
        /// </summary>
        public static PointReal TransformPoint2D(PointReal p, MatrixReal t)
        {
            PointReal r;
            if (t == null || t.IsIdentity())
            {
                return p;
            }
            r.X = t.Matrix[0, 0] * p.X + t.Matrix[0, 1] * p.Y + t.Matrix[0, 2];
            r.Y = t.Matrix[1, 0] * p.X + t.Matrix[1, 1] * p.Y + t.Matrix[1, 2];
            return r;
        }
        /// <summary>
        /// Only the two stored corners are transformed, so after a rotation the result need not
        /// bound the original box; TransformBoundingBox2D handles that case. A null or identity
        /// matrix returns the box unchanged, as in TransformPoint2D.
        /// </summary>
        public static RectReal TransformRect2D(RectReal r, MatrixReal t)
        {
            RectReal tr;
            if (t == null || t.IsIdentity())
            {
                return r;
            }
            tr.Emin = TransformPoint2D(r.Emin, t);
            tr.Emax = TransformPoint2D(r.Emax, t);
            return tr;
        }
        /// <summary>
        /// Transforms both diagonals, Emin-Emax and the pair with Y swapped, and takes their union
        /// so all four corners are covered. Rotating (0,0)-(2,1) by 90 degrees about the origin
        /// sends the corners to (0,0), (-1,2), (-1,0) and (0,2); BoxOutBox2D then gives
        /// (-1,0)-(0,2).
        /// </summary>
        public static RectReal TransformBoundingBox2D(RectReal box, MatrixReal m)
        {
            RectReal tmpbox = box;
            RectReal box2 = Rect2D(box.Xmin, box.Ymax, box.Xmax, box.Ymin);
            if (m != null)
            {
                tmpbox = TransformRect2D(tmpbox, m);
                box2 = TransformRect2D(box2, m);
            }
            return BoxOutBox2D(tmpbox, box2);
        }
        /// <summary>
        /// Exact comparison; FuzzEqualPoint2D gives a tolerant one.
        /// </summary>
        public static bool EqualPoint2D(PointReal p1, PointReal p2)
        {
            return p1.X == p2.X && p1.Y == p2.Y;
        }
        /// <summary>
        /// Points closer than 1e-6 count as equal; this is the Defuzz threshold, not TOL_EPSILON.
        /// </summary>
        public static bool FuzzEqualPoint2D(PointReal p1, PointReal p2)
        {
            return Defuzz(Dist2D(p1, p2)) == 0.0;
        }
        /// <summary>
        /// Both corners are compared exactly and without normalising, so the same box stored with
        /// swapped corners compares unequal.
        /// </summary>
        public static bool EqualRect2D(RectReal r1, RectReal r2)
        {
            return EqualPoint2D(r1.Emin, r2.Emin) && EqualPoint2D(r1.Emax, r2.Emax);
        }
        /// <summary>
        ///  Calculates the multiplication of two matrices
        /// </summary>
        /// <param name="m"></param>
        /// <param name="t"></param>
        /// <returns></returns>
        public static MatrixReal MultiplyMatrix2D(MatrixReal m, MatrixReal t)
        {
            // Returns m·t, so applying the result to a point applies t first and m second. A null
            // t returns m itself rather than a new matrix; m must not be null.
            if (t == null)
            {
                return m;
            }
            MatrixReal res = new MatrixReal(false);
            for (byte i = 0; i < 3; i++)
            {
                for (byte j = 0; j < 3; j++)
                {
                    res[i, j] =
                       m[i, 0] * t[0, j] +
                       m[i, 1] * t[1, j] +
                       m[i, 2] * t[2, j];
                }
            }
            return res;
        }
        /// <summary>
        ///  Calculates a matrix pre-multiplication with another matrix and stores it in the second
        /// </summary>
        /// <param name="m1"></param>
        /// <param name="m2"></param>
        public static void Matrix3x3PreMultiply(MatrixReal m1, MatrixReal m2)
        {
            // Replaces m2 in place with m1·m2, so m1's transformation takes effect after the one
            // already in m2. The product is built in a temporary matrix because m2 is still being
            // read while the result is computed. A null argument makes the call do nothing.
            if (m1 == null || m2 == null)
            {
                return;
            }
            MatrixReal m = new MatrixReal(false);
            for (byte i = 0; i < 3; i++)
            {
                for (byte j = 0; j < 3; j++)
                {
                    m[i, j] =
                    m1[i, 0] * m2[0, j] +
                    m1[i, 1] * m2[1, j] +
                    m1[i, 2] * m2[2, j];
                }
            }
            m2.CopyFrom(m);
        }
        /// <summary>
        /// Identity with m11 = -1, which maps (x, y) to (x, -y).
        /// </summary>
        public static MatrixReal MirrorAroundX()
        {
            MatrixReal t = new MatrixReal(true);
            t[1, 1] = -1.0;
            return t;
        }
        /// <summary>
        /// Identity with the translation column set, which maps (x, y) to (x + tx, y + ty).
        /// </summary>
        public static MatrixReal Translate2D(double tx, double ty)
        {
            MatrixReal t = new MatrixReal(true);
            t[0, 2] = tx;
            t[1, 2] = ty;
            return t;
        }
        /// <summary>
        /// Rotation by phi radians about refPt instead of the origin. The third column equals
        /// moving refPt to the origin, rotating, and moving back. Positive phi turns
        /// counter-clockwise with y pointing up: phi = pi/2 about (0,0) sends (1,0) to about (0,1).
        /// </summary>
        public static MatrixReal Rotate2D(double phi, PointReal refPt)
        {
            MatrixReal t = new MatrixReal(true);
            t[0, 0] = Math.Cos(phi);
            t[0, 1] = -Math.Sin(phi);
            t[0, 2] = refPt.X * (1.0 - Math.Cos(phi)) + refPt.Y * Math.Sin(phi);
            t[1, 0] = Math.Sin(phi);
            t[1, 1] = Math.Cos(phi);
            t[1, 2] = refPt.Y * (1.0 - Math.Cos(phi)) - refPt.X * Math.Sin(phi);
            return t;
        }
        /// <summary>
        /// Shear with factor tan(phix) on x and tan(phiy) on y; a zero angle leaves the identity's
        /// 0 in that slot.
        /// </summary>
        public static MatrixReal Skew2D(double phix, double phiy)
        {
            MatrixReal t = new MatrixReal(true);
            if (phix != 0.0)
            {
                t[0, 1] = Math.Tan(phix);
            }
            if (phiy != 0.0)
            {
                t[1, 0] = Math.Tan(phiy);
            }
            return t;
        }
        /// <summary>
        /// Scales about refPt, which stays fixed: x' = refPt.X + sx (x - refPt.X). For example,
        /// Scale2D(2, 2, (1,1)) maps (3,1) to (5,1).
        /// </summary>
        public static MatrixReal Scale2D(double sx, double sy, PointReal refPt)
        {
            MatrixReal t = new MatrixReal(true);
            t[0, 0] = sx;
            t[0, 2] = (1.0 - sx) * refPt.X;
            t[1, 1] = sy;
            t[1, 2] = (1.0 - sy) * refPt.Y;
            return t;
        }

        /// <summary>
        /// Premultiplying each step in turn gives Translate·Rotate·Scale, so a point is scaled
        /// first, then rotated about refPt, then translated. Steps with neutral values (scale 1,
        /// angle 0, zero offset) are skipped, and the identity comes back when all of them are
        /// neutral.
        /// </summary>
        public static MatrixReal BuildTransformationMatrix(double sx, double sy, double phi, double tx, double ty, PointReal refPt)
        {
            MatrixReal t = new MatrixReal(true);
            if ((sx != 1.0) | (sy != 1.0))
            {
                Matrix3x3PreMultiply(Globals.Scale2D(sx, sy, refPt), t);
            }
            if (phi != 0.0)
            {
                Matrix3x3PreMultiply(Globals.Rotate2D(phi, refPt), t);
            }
            if (tx != 0.0 || ty != 0.0)
            {
                Matrix3x3PreMultiply(Globals.Translate2D(tx, ty), t);
            }
            return t;
        }

        /// <summary>
        /// Renumbers part labels so that each run of equal consecutive values gets the next integer
        /// from 0: [5,5,9,9,9,2] becomes [0,0,1,1,1,2]. Each value is compared only with the one
        /// before it, so [3,7,3] becomes [0,1,2]. An empty list is left as it is.
        /// </summary>
        internal static void ReindexParts(IntegerList al)
        {
            if (al.Count == 0)
            {
                return;
            }
            int ind = 0;
            int old = al[0];
            for (int i = 0; i < al.Count; i++)
            {
                if (old != al[i])
                {
                    ind = ind + 1;
                    old = al[i];
                }
                al[i] = ind;
            }
        }

        /// <summary>
        /// Snaps magnitudes below 1e-6 to zero. This threshold is 100 times TOL_EPSILON, the
        /// tolerance EQ uses.
        /// </summary>
        internal static double Defuzz(double x)
        {
            return (Math.Abs(x) < 0.000001) ? 0.0 : x;
        }
        /// <summary>
        /// When p projects onto segment p1-p2 (parameter u in [0, 1]), sets dist to the
        /// perpendicular distance and returns true. Otherwise, including for a zero-length segment,
        /// it returns false and leaves dist untouched. For p1 (0,0), p2 (10,0) and p (4,3): u = 0.4
        /// and dist = 3.
        /// </summary>
        public static bool PointLineDistance2D(PointReal p, PointReal p1, PointReal p2, ref double dist)
        {
            double u, dx, dy;
            bool OnLine = false;
            dx = p2.X - p1.X;
            dy = p2.Y - p1.Y;

            double ab = Math.Sqrt((dx * dx + dy * dy));
            if (ab == 0.0)
                return false;
            double ab2 = ab * ab;

            // u is the dot product (p - p1)·(p2 - p1) divided by the squared length, written with
            // both factors' signs reversed.
            u = (((p1.Y - p.Y) * (-dy)) - ((p1.X - p.X) * dx)) / ab2;
            OnLine = (u >= 0.0) && (u <= 1.0);
            if (!OnLine) return false;
            // The cross product divided by the length is the distance to the infinite line; taking
            // the absolute value drops which side p is on.
            dist = Math.Abs((((p1.Y - p.Y) * dx) - ((p1.X - p.X) * dy)) / ab);
            return true;
        }
        public static PointReal Point2D(double x, double y)
        {
            return new PointReal(x, y);
        }
        /// <summary>
        /// Orders each axis separately so Emin gets the smaller X and the smaller Y; equal values
        /// take the else branch, which gives the same result.
        /// </summary>
        public static RectReal ReorderRect2D(RectReal r)
        {
            RectReal t;
            if (r.Emin.X < r.Emax.X)
            {
                t.Emin.X = r.Emin.X;
                t.Emax.X = r.Emax.X;
            }
            else
            {
                t.Emin.X = r.Emax.X;
                t.Emax.X = r.Emin.X;
            }
            if (r.Emin.Y < r.Emax.Y)
            {
                t.Emin.Y = r.Emin.Y;
                t.Emax.Y = r.Emax.Y;
            }
            else
            {
                t.Emin.Y = r.Emax.Y;
                t.Emax.Y = r.Emin.Y;
            }
            return t;
        }
        /// <summary>
        /// Swaps edges so left is below right and top below bottom, then builds a rectangle of
        /// width r - l + 1 and height b - t + 1. For example, Left 10 and Right 4 give X 4 and
        /// width 7.
        /// </summary>
        public static Rectangle ReorderRect(Rectangle R)
        {
            int l, t, r, b;
            if (R.Left < R.Right)
            {
                l = R.Left;
                r = R.Right;
            }
            else
            {
                l = R.Right;
                r = R.Left;
            }
            if (R.Bottom > R.Top)
            {
                b = R.Bottom;
                t = R.Top;
            }
            else
            {
                b = R.Top;
                t = R.Bottom;
            }
            return new Rectangle(l, t, (r - l) + 1, (b - t) + 1);
        }
        /// <summary>
        /// The same ordering for float rectangles, also adding 1 to width and height.
        /// </summary>
        public static RectangleF ReorderRect(RectangleF R)
        {
            float l, t, r, b;
            if (R.Left < R.Right)
            {
                l = R.Left;
                r = R.Right;
            }
            else
            {
                l = R.Right;
                r = R.Left;
            }
            if (R.Bottom > R.Top)
            {
                b = R.Bottom;
                t = R.Top;
            }
            else
            {
                b = R.Top;
                t = R.Bottom;
            }
            return new RectangleF(l, t, (r - l) + 1, (b - t) + 1);
        }
        public static RectReal Rect2D(double xmin, double ymin, double xmax, double ymax)
        {
            return new RectReal(xmin, ymin, xmax, ymax);
        }
        /// <summary>
        /// Each coordinate is rounded with Math.Round, whose default rounds halves to even: 2.5
        /// becomes 2 and 3.5 becomes 4.
        /// </summary>
        public static Point SetRealToPoint(PointReal P)
        {
            return new Point((int)Math.Round(P.X), (int)Math.Round(P.Y));
        }
        public static PointReal SetPointToReal(Point P)
        {
            return new PointReal(P.X, P.Y);
        }
        /// <summary>
        /// Left and Top become the minimum corner, Right and Bottom the maximum corner.
        /// </summary>
        public static RectReal SetRectToReal(Rectangle R)
        {
            return Rect2D(R.Left, R.Top, R.Right, R.Bottom);
        }
        /// <summary>
        /// Rounds the corners and orders Y so top is the smaller value; X is taken as stored. Width
        /// and height add 1: (0.4, 5.6)-(9.6, 1.2) gives X 0, Y 1, width 11 and height 6.
        /// </summary>
        public static Rectangle SetRealToRect(RectReal R)
        {
            int l = (int)Math.Round(R.Emin.X), r = (int)Math.Round(R.Emax.X), t, b;
            if (R.Emin.Y < R.Emax.Y)
            {
                t = (int)Math.Round(R.Emin.Y);
                b = (int)Math.Round(R.Emax.Y);
            }
            else
            {
                b = (int)Math.Round(R.Emin.Y);
                t = (int)Math.Round(R.Emax.Y);
            }
            return new Rectangle(l, t, (r - l) + 1, (b - t) + 1);
        }
        /// <summary>
        /// Direction from p1 to p2 in radians, in (-pi, pi]. Coincident points return 0, and purely
        /// vertical offsets return exactly plus or minus pi/2 without calling Atan2. For example,
        /// (0,0) to (1,1) gives pi/4.
        /// </summary>
        public static double Angle2D(PointReal p1, PointReal p2)
        {
            double dx, dy;
            dx = p2.X - p1.X;
            dy = p2.Y - p1.Y;
            if (dx == 0.0 & dy == 0.0)
            {
                return 0.0;
            }
            else if (dx == 0.0 & dy > 0.0)
            {
                return 1.5707963267948966;
            }
            else if (dx == 0.0 & dy < 0.0)
            {
                return -1.5707963267948966;
            }
            else
            {
                return Math.Atan2(dy, dx);
            }
        }

        /// <summary>
        /// Calculates how much bigger  is <see cref="Box1"/> rectangle to <see cref="Box2"/>
        /// </summary>
        /// <param name="Box1"></param>
        /// <param name="Box2"></param>
        /// <returns></returns>
        public static int BoxFilling2D(RectReal Box1, RectReal Box2)
        {
            // Compares the boxes' sizes per axis, in thousandths of Box2's size, and returns the
            // larger ratio. Box1 5 by 2 against Box2 100 by 50 gives x = 50 and y = 40, so the
            // result is 50.
            try
            {
                int x, y;
                if (Box2.Emax.X != Box2.Emin.X)
                {
                    x = (int)Math.Round((Box1.Emax.X - Box1.Emin.X) / (Box2.Emax.X - Box2.Emin.X) * 1000);
                }
                else
                {
                    // An axis on which Box2 has zero size counts as 0, so the other axis decides.
                    x = 0;
                }
                if (Box2.Emax.Y != Box2.Emin.Y)
                {
                    y = (int)Math.Round((Box1.Emax.Y - Box1.Emin.Y) / (Box2.Emax.Y - Box2.Emin.Y) * 1000);
                }
                else
                {
                    y = 0;
                }
                return (x > y) ? x : y;
            }
            catch (Exception ex)
            {
                // Any exception is reported without rethrowing, and 1000, the value for equal
                // size, is returned.
                Globals.Preferences.OnGeneralError(ex, false);
                return 1000;
            }
        }
        /// <summary>
        /// Boxes disjoint from clipArea fail one of the four separation checks; boxes that only
        /// touch an edge still overlap. A point-sized area inside is visible. Any other overlapping
        /// area is drawn only if its BoxFilling2D ratio reaches Preferences.MinDrawLimit, so shapes
        /// that would be tiny in the view are skipped.
        /// </summary>
        public static bool IsRectVisible(RectReal area, RectReal clipArea)
        {
            if (area.Emin.X > clipArea.Emax.X)
            {
                return false;
            }
            if (area.Emax.X < clipArea.Emin.X)
            {
                return false;
            }
            if (area.Emin.Y > clipArea.Emax.Y)
            {
                return false;
            }
            if (area.Emax.Y < clipArea.Emin.Y)
            {
                return false;
            }
            // An area collapsed to a point has no size for the ratio test, so it is accepted when
            // it lies in the clip box.
            if (area.Emin == area.Emax && IsPointInBox2D(area.Emin, clipArea))
            {
                return true;
            }
            // BoxFilling2D returns thousandths of the clip size, so MinDrawLimit is measured in
            // the same units.
            return BoxFilling2D(area, clipArea) >= Globals.Preferences.MinDrawLimit;
        }
        /// <summary>
        /// Uses the same overlap test as IsRectVisible but no size limit: any area that overlaps
        /// clipArea counts as visible.
        /// </summary>
        public static bool IsRectVisibleForPlace(RectReal area, RectReal clipArea)
        {
            if (area.Emin.X > clipArea.Emax.X)
            {
                return false;
            }
            if (area.Emax.X < clipArea.Emin.X)
            {
                return false;
            }
            if (area.Emin.Y > clipArea.Emax.Y)
            {
                return false;
            }
            if (area.Emax.Y < clipArea.Emin.Y)
            {
                return false;
            }
            if (area.Emin == area.Emax && IsPointInBox2D(area.Emin, clipArea))
            {
                return true;
            }
            //don't check for small area
            return true;
        }

        /// <summary>
        /// return where is the point relative to the Clip area extent
        /// </summary>
        /// <param name="clip">extent</param>
        /// <param name="point">Point to check</param>
        /// <returns></returns>
        public static OutCode PositionCode2D(RectReal clip, PointReal point)
        {
            OutCode zone = 0; //inside
            // Cohen–Sutherland style outcode: one horizontal bit (left or right) combined with one
            // vertical bit (bottom or top). Points on an edge are inside. An inverted clip box,
            // with min above max, is handled by reversing the comparisons. For clip (0,0)-(10,10),
            // the point (-1,12) gives left | top.
            if (clip.Xmin < clip.Xmax)
            {
                if (point.X < clip.Xmin)
                {
                    zone = OutCode.left;
                }
                else if (point.X > clip.Xmax)
                {
                    zone = OutCode.right;
                }
            }
            else
            {
                if (point.X > clip.Xmin)
                {
                    zone = OutCode.left;
                }
                else if (point.X < clip.Xmax)
                {
                    zone = OutCode.right;
                }
            }
            if (clip.Ymin < clip.Ymax)
            {
                if (point.Y < clip.Ymin)
                {
                    zone |= OutCode.bottom;
                }
                else if (point.Y > clip.Ymax)
                {
                    zone |= OutCode.top;
                }
            }
            else
            {
                if (point.Y > clip.Ymin)
                {
                    zone |= OutCode.bottom;
                }
                else if (point.Y < clip.Ymax)
                {
                    zone |= OutCode.top;
                }
            }
            return zone;
        }




        /// <summary>
        /// Used from ClipLine2D function
        /// </summary>
        /// <param name="Denom"></param>
        /// <param name="Num"></param>
        /// <param name="tE"></param>
        /// <param name="tL"></param>
        /// <returns></returns>
        public static bool ClipPt(double Denom, double Num, ref double tE, ref double tL)
        {
            // One edge step of parametric line clipping. Denom is the segment's component along
            // the edge's inward normal, and Num is the start's offset to the edge. A positive
            // Denom means the line enters at t = Num/Denom, which can raise tE; a negative Denom
            // means it leaves there, which can lower tL. A false result means the visible interval
            // [tE, tL] has become empty.
            double t;
            if (Denom > 0.0)
            {
                t = Num / Denom;
                if (t > (tL))
                {
                    return false;
                }
                else if (t > (tE))
                {
                    tE = t;
                }
            }
            else if (Denom < 0.0)
            {
                t = Num / Denom;
                if (t < (tE))
                {
                    return false;
                }
                else if (t < (tL))
                {
                    tL = t;
                }
            }
            else if (Num > 1e-10)
            {
                // A segment parallel to the edge is rejected only when its start lies outside the
                // edge by more than 1e-10; on or inside the edge, the interval is kept.
                return false;
            }
            return true;
        }

        /// <summary>
        ///  Clip Line to Area  using Cyrus Beck
        /// </summary>
        /// <param name="Clip"></param>
        /// <param name="X1"></param>
        /// <param name="Y1"></param>
        /// <param name="X2"></param>
        /// <param name="Y2"></param>
        /// <returns></returns>
        public static ClipCodes ClipLine2D(RectReal Clip, ref double X1, ref double Y1, ref double X2, ref double Y2)
        {
            // Clips the segment to Clip in place; Clip needs Emin below Emax on both axes. The
            // result is Visible when nothing was trimmed, First when the start moved, Second when
            // the end moved, both when both moved, and NotVisible when an edge test rejects the
            // segment. For Clip (0,0)-(10,10) and the segment (-5,5)-(5,5), tEl becomes 0.5, the
            // start moves to (0,5) and the result is First.
            double dX, dY, tEl, tLe;
            ClipCodes Result = ClipCodes.NotVisible;

            dX = X2 - X1;
            dY = Y2 - Y1;

            // A degenerate segment that lies inside is reported visible without running the edge
            // tests.
            if (dX == 0.0 && dY == 0.0 && Globals.IsPointInBox2D(Globals.Point2D(X1, Y1), Clip))
                return ClipCodes.Visible;

            tEl = 0.0;
            tLe = 1.0;

            // The edges are tested in order: left (x >= Emin.X), right (x <= Emax.X), bottom (y >=
            // Emin.Y) and top (y <= Emax.Y). A false result at any edge leaves Result as
            // NotVisible.
            if (Globals.ClipPt(dX, Clip.Emin.X - X1, ref tEl, ref tLe))
            {
                if (Globals.ClipPt(-dX, (X1 - Clip.Emax.X), ref tEl, ref tLe))
                {
                    if (Globals.ClipPt(dY, Clip.Emin.Y - Y1, ref tEl, ref tLe))
                    {
                        if (Globals.ClipPt(-dY, Y1 - Clip.Emax.Y, ref tEl, ref tLe))
                        {
                            Result = 0;
                            if (tLe < 1.0)
                            {
                                // The end is moved before the start because both formulas need the
                                // original X1 and Y1; changing X1 first would shift the computed
                                // end.
                                X2 = X1 + tLe * dX;
                                Y2 = Y1 + tLe * dY;
                                Result = ClipCodes.Second;
                            }
                            if (tEl > 0.0)
                            {
                                X1 += tEl * dX;
                                Y1 += tEl * dY;
                                Result |= ClipCodes.First;
                            }
                            if (Result == 0)
                            {
                                Result = ClipCodes.Visible;
                            }
                        }
                    }
                }
            }
            return Result;
        }
        /// <summary>
        /// Same as ClipLine2D but tests only the left and right edges, leaving Y unrestricted; it
        /// is the first pass of ClipPolygonToArea.
        /// </summary>
        public static ClipCodes ClipLineLeftRight2D(RectReal Clip, ref double X1, ref double Y1, ref double X2, ref double Y2)
        {
            double dX, dY, tEl, tLe;
            ClipCodes Result = ClipCodes.NotVisible;

            dX = X2 - X1;
            dY = Y2 - Y1;

            if (dX == 0.0 && dY == 0.0 && Globals.IsPointInBox2D(Globals.Point2D(X1, Y1), Clip))
                return ClipCodes.Visible;

            tEl = 0.0;
            tLe = 1.0;

            if (Globals.ClipPt(dX, Clip.Emin.X - X1, ref tEl, ref tLe))
            {
                if (Globals.ClipPt(-dX, (X1 - Clip.Emax.X), ref tEl, ref tLe))
                {
                    Result = 0;
                    if (tLe < 1.0)
                    {
                        X2 = X1 + tLe * dX;
                        Y2 = Y1 + tLe * dY;
                        Result = ClipCodes.Second;
                    }
                    if (tEl > 0.0)
                    {
                        X1 += tEl * dX;
                        Y1 += tEl * dY;
                        Result |= ClipCodes.First;
                    }
                    if (Result == 0)
                    {
                        Result = ClipCodes.Visible;
                    }
                }
            }
            return Result;
        }

        /// <summary>
        ///  Used from ClipPolygon
        /// </summary>
        /// <param name="Clip"></param>
        /// <param name="X1"></param>
        /// <param name="Y1"></param>
        /// <param name="X2"></param>
        /// <param name="Y2"></param>
        /// <returns></returns>
        public static ClipCodes ClipLineUpBottom2D(RectReal Clip, ref double X1, ref double Y1, ref double X2, ref double Y2)
        {
            // Counterpart of ClipLineLeftRight2D that tests only the bottom and top edges; it is
            // the second pass of ClipPolygonToArea.
            double dX, dY, tEl, tLe;
            ClipCodes Result = ClipCodes.NotVisible;

            dX = X2 - X1;
            dY = Y2 - Y1;

            if (dX == 0.0 && dY == 0.0 && Globals.IsPointInBox2D(Globals.Point2D(X1, Y1), Clip))
                return ClipCodes.Visible;

            tEl = 0.0;
            tLe = 1.0;

            if (Globals.ClipPt(dY, Clip.Emin.Y - Y1, ref tEl, ref tLe))
            {
                if (Globals.ClipPt(-dY, Y1 - Clip.Emax.Y, ref tEl, ref tLe))
                {
                    Result = 0;
                    if (tLe < 1.0)
                    {
                        X2 = X1 + tLe * dX;
                        Y2 = Y1 + tLe * dY;
                        Result = ClipCodes.Second;
                    }
                    if (tEl > 0.0)
                    {
                        X1 += tEl * dX;
                        Y1 += tEl * dY;
                        Result |= ClipCodes.First;
                    }
                    if (Result == 0)
                    {
                        Result = ClipCodes.Visible;
                    }
                }
            }
            return Result;
        }

        /// <summary>
        /// Creates a new rectangle lands into the two input rectangles
        /// </summary>
        /// <param name="Box1"></param>
        /// <param name="Box2"></param>
        /// <returns></returns>
        public static RectReal BoxOutBox2D(RectReal Box1, RectReal Box2)
        {
            // Returns the smallest box that contains both boxes, after normalising each. RectReal
            // is a struct, so the parameters are copies and the caller's boxes are not changed.
            // (0,0)-(2,2) with (1,-1)-(3,1) gives (0,-1)-(3,2).
            Box1.Normalize();
            Box2.Normalize();

            RectReal R = Box1;


            if (Box2.Emin.X < Box1.Emin.X)
            {
                R.Emin.X = Box2.Emin.X;
            }
            if (Box2.Emax.X > Box1.Emax.X)
            {
                R.Emax.X = Box2.Emax.X;
            }
            if (Box2.Emin.Y < Box1.Emin.Y)
            {
                R.Emin.Y = Box2.Emin.Y;
            }
            if (Box2.Emax.Y > Box1.Emax.Y)
            {
                R.Emax.Y = Box2.Emax.Y;
            }
            return R;
        }
        /// <summary>
        /// Square aperture test: P is near RP when it lies inside the box RP plus or minus
        /// Aperture, edges included. Dist is written only on success and is the Euclidean distance,
        /// which can exceed Aperture near a corner, up to Aperture times the square root of 2.
        /// </summary>
        public static bool IsNearPoint2D(PointReal RP, PointReal P, double Aperture, ref double Dist)
        {
            RectReal Area;
            bool Result;
            Area.Emin = Point2D(RP.X - Aperture, RP.Y - Aperture);
            Area.Emax = Point2D(RP.X + Aperture, RP.Y + Aperture);
            Result = PositionCode2D(Area, P) == 0;
            if (Result)
            {
                Dist = Math.Sqrt((P.X - RP.X) * (P.X - RP.X) + (P.Y - RP.Y) * (P.Y - RP.Y));
            }
            return Result;
        }
        /// <summary>
        /// Per-axis variant: the box extends Aperture.X horizontally and Aperture.Y vertically on
        /// each side. Dist receives the absolute X and Y offsets instead of a single distance.
        /// </summary>
        public static bool IsNearPoint2D(PointReal RP, PointReal P, PointReal Aperture, ref PointReal Dist)
        {
            RectReal Area;
            bool Result;
            Area.Emin = Point2D(RP.X - Aperture.X, RP.Y - Aperture.Y);
            Area.Emax = Point2D(RP.X + Aperture.X, RP.Y + Aperture.Y);
            Result = PositionCode2D(Area, P) == 0;
            if (Result)
            {
                Dist = new PointReal(Math.Abs(P.X - RP.X), Math.Abs(P.Y - RP.Y));
            }
            return Result;
        }

        /// <summary>
        ///  return the simple distance between two points
        /// </summary>
        /// <param name="Pt1"></param>
        /// <param name="Pt2"></param>
        /// <returns></returns>
        public static double Dist2D(PointReal Pt1, PointReal Pt2)
        {
            // Euclidean distance between the two points.
            return Math.Sqrt((Pt1.X - Pt2.X) * (Pt1.X - Pt2.X) + (Pt1.Y - Pt2.Y) * (Pt1.Y - Pt2.Y));
        }
        /// <summary>
        /// Area by the shoelace formula, computed per part. With a single part (Parts.Count below
        /// 2), the whole vector is one ring. With several parts, a part's area is negated when
        /// another part fully contains it, so holes subtract: a 10 by 10 ring with a 2 by 2 ring
        /// inside gives 100 - 4 = 96. An empty vector returns 0.
        /// </summary>
        public static double Area2D(Vector Vector)
        {
            if (Vector.Count == 0)
            {
                return 0.0;
            }
            int i, s, e, cc;
            double a;
            double[] Area;
            ShapeList Pl = null;
            cc = Vector.Parts.Count;
            if (cc < 2)
            {
                s = 0;
                e = Vector.Count - 1;
                Area = new double[1];
            }
            else
            {
                // Each part is also built as a closed polygon, but only for the containment test;
                // the areas themselves are read from Vector.
                Pl = new ShapeList();
                s = Vector.Parts[0];
                e = Vector.Parts[0 + 1] - 1;
                for (int i0 = 0; ; )
                {
                    PointReal[] pts = new PointReal[e - s + 1];
                    for (i = s; i <= e; i++)
                    {
                        pts[i - s] = Vector[i];
                    }
                    BaseShape Pol = new PolygonShape(pts);
                    Globals.NormalizePolygon(Pol);
                    Pl.Add(Pol);
                    if (++i0 >= cc)
                        break;
                    s = Vector.Parts[i0];
                    // Part i0 ends one before the next part's start, or at the last point for the
                    // final part. Parts [0, 5] over 11 points gives the ranges 0-4 and 5-10.
                    e = i0 < cc - 1 ? Vector.Parts[i0 + 1] - 1 : Vector.Count - 1;
                }
                // Resets s and e to the first part, because the loop above moved them forward.
                s = Vector.Parts[0];
                e = Vector.Parts[1] - 1;
                Area = new double[cc];
            }
            for (int i0 = 0; ; )
            {
                a = 0.0;
                for (i = s; i <= e; i++)
                {
                    int j = i + 1;
                    // Wrapping the last vertex back to the first closes the ring, so an explicit
                    // repeated closing point only adds a zero term.
                    if (j > e)
                        j = s;
                    a += Vector[i].X * Vector[j].Y - Vector[j].X * Vector[i].Y;
                }
                // Taking the absolute value makes the area independent of vertex order.
                Area[i0] = Math.Abs(a) / 2.0;

                if (Pl != null)
                {
                    for (i = 0; i < Pl.Count; i++)
                    {
                        if (i != i0 && Pl[i].FullyContains(Pl[i0]))
                            Area[i0] = -Area[i0];
                    }
                }

                // A single part leaves the loop after one pass.
                if (cc < 2 || ++i0 >= cc)
                    break;

                s = Vector.Parts[i0];
                e = i0 < cc - 1 ? Vector.Parts[i0 + 1] - 1 : Vector.Count - 1;
            }
            if (cc < 2)
                return Area[0];
            a = 0.0;
            for (i = 0; i < cc; i++)
            {
                a += Area[i];
            }
            return a;
        }

        /// <summary>
        /// Snaps Pt2 onto the horizontal or vertical line through Pt1, whichever matches the larger
        /// offset: (0,0) and (5,2) give (5,0). Equal offsets snap to the vertical line.
        /// </summary>
        public static PointReal ChangeToOrtogonal(PointReal Pt1, PointReal Pt2)
        {
            PointReal Pt = Pt2;
            if (Math.Abs(Pt2.X - Pt1.X) > Math.Abs(Pt2.Y - Pt1.Y))
            {
                Pt.Y = Pt1.Y;
            }
            else
            {
                Pt.X = Pt1.X;
            }
            return Pt;
        }
        /// <summary>
        /// Absolute tolerance of TOL_EPSILON (1e-8), regardless of the size of the values.
        /// </summary>
        public static bool EQ(double a, double b)
        {
            return Math.Abs(a - b) <= TOL_EPSILON;
        }

        /// <summary>
        /// returns what kind of intersection found and return the point P of intersection
        /// </summary>
        /// <param name="P1"></param>
        /// <param name="P2"></param>
        /// <param name="D1"></param>
        /// <param name="D2"></param>
        /// <param name="P"></param>
        /// <returns></returns>
        public static LineRelations LineRel(
        PointReal P1, PointReal P2,
        PointReal D1, PointReal D2,
        out PointReal P)
        {
            // Classifies segment P1-P2 (the runner, Par flags) against segment D1-D2 (the divider,
            // Div flags). Each half computes the cross product p of the two directions and a value
            // q. When p is not zero, q/p is the parameter where the lines meet: along D in the
            // first half and along P in the second. The flags report parallelism, side, and
            // whether the meeting point is before, at, between or after each segment's ends.
            double p, q;
            double px1 = P1.X;
            double py1 = P1.Y;
            double dx1 = D1.X;
            double dy1 = D1.Y;

            double pdx = P2.X - P1.X;
            double pdy = P2.Y - P1.Y;
            double ddx = D2.X - D1.X;
            double ddy = D2.Y - D1.Y;
            LineRelations r = LineRelations.nothing;

            /* Compute first divider	for	first intersection position	*/
            p = pdy * ddx - pdx * ddy;
            q = (px1 - dx1) * pdy + (dy1 - py1) * pdx;
            P = PointReal.Empty;

            /* Parallel check in one direction */
            if (EQ(p, 0.0))
            {
                // When p is within TOL_EPSILON of zero, the lines are parallel. P stays Empty, and
                // only a side flag is set from the sign of q; no side flag is set when q is also
                // zero.
                r |= LineRelations.Parallel;


                if (!EQ(q, 0.0))
                {
                    if (q > 0.0)
                        r |= LineRelations.DivToRight;

                    else
                        if (q < 0.0)
                        r |= LineRelations.DivToLeft;
                }


            }
            else
            {
                // p0 is the parameter along D1-D2: 0 at D1 and 1 at D2.
                double p0 = q / p, x, y;

                /* Intersection point come out in other computations */
                x = dx1 + ddx * p0;
                y = dy1 + ddy * p0;

                P.X = x;
                P.Y = y;


                /* Intersection point should be clearly defined */
                if (Globals.EQ(P.X, D1.X) && Globals.EQ(P.Y, D1.Y))
                {
                    /* Both stop at start from	seen*/
                    if (p0 > 0.0)
                        q = -q;
                    // A meeting point within TOL_EPSILON of an endpoint is snapped to exactly 0 or
                    // 1. The exact equality tests below then report AtDivStart or AtDivEnd instead
                    // of a value just past the end.
                    p0 = 0.0;

                }
                else
                    if (Globals.EQ(P.X, D2.X) && Globals.EQ(P.Y, D2.Y))
                {
                    p0 = 1.0;
                }


                // The side comes from the sign of q; when q is exactly zero, the sign of p
                // decides.
                if (q > 0.0)
                    r |= LineRelations.DivToRight;
                else
                    if (q < 0.0)
                    r |= LineRelations.DivToLeft;
                else

                    // q == 0 check angle
                    if (p < 0.0)
                    r |= LineRelations.DivToRight;
                else
                    if (p > 0.0)
                    r |= LineRelations.DivToLeft;


                /* Check position of divider part containing a possible	intersection */
                if (p0 < 0.0)
                    r |= LineRelations.OffDivStart;
                else
                    if (p0 == 0.0)
                    r |= LineRelations.AtDivStart;
                else
                        if (p0 > 1.0)
                    r |= LineRelations.OffDivEnd;
                else
                            if (p0 == 1.0)
                    r |= LineRelations.AtDivEnd;
                else
                    r |= LineRelations.BetweenDiv;
            }



            /* Compute second runner for	second intersection position */
            p = (ddy) * (pdx) - (ddx) * (pdy);
            // The second half swaps the roles: the same cross product with the opposite sign, and
            // q measured from D1 toward P, which gives the parameter along P1-P2.
            q = (dx1 - px1) * (ddy) + (py1 - dy1) * (ddx);


            /* Parallel check in the other direction */
            if (Globals.EQ(p, 0.0))
            {
                // In the parallel case only ParToRight or ParToLeft is set from q, with no
                // position flags.
                if (!Globals.EQ(q, 0.0))

                    if (q > 0.0)
                    r |= LineRelations.ParToRight;
                else
                        if (q < 0.0)
                    r |= LineRelations.ParToLeft;

            }
            else
            {
                var p0 = q / p;



                /* Intersection point come out in other computations */
                if (Globals.EQ(P.X, P1.X) && Globals.EQ(P.Y, P1.Y))
                {
                    /* Both stop at start point	*/
                    if (p0 > 0.0)
                        q = -q;
                    // Applies the same endpoint snapping as the first half, checked against P1 and
                    // P2 using the meeting point computed there.
                    p0 = 0.0;

                }
                else
                        if (Globals.EQ(P.X, P2.X) && Globals.EQ(P.Y, P2.Y))
                {
                    p0 = 1.0;
                }

                if (q > 0.0)
                    r |= LineRelations.ParToRight;
                else
                            if (q < 0.0)
                    r |= LineRelations.ParToLeft;
                else
                                // q == 0 check angle
                                if (p < 0.0)
                    r |= LineRelations.ParToRight;
                else
                                    // q == 0 check angle
                                    if (p > 0.0)
                    r |= LineRelations.ParToLeft;

                /* Check position of divider part containing a possible	intersection */
                if (p0 < 0.0)
                    r |= LineRelations.OffParStart;
                else
                                        if (p0 == 0.0)
                    r |= LineRelations.AtParStart;
                else
                                            if (p0 > 1.0)
                    r |= LineRelations.OffParEnd;
                else
                                                if (p0 == 1.0)
                    r |= LineRelations.AtParEnd;
                else
                    r |= LineRelations.BetweenPar;
            }

            // For P1 (0,0), P2 (10,0), D1 (5,-5) and D2 (5,5): p = -100 and q = -50, so P = (5,0)
            // with BetweenDiv and DivToLeft. The second half has p = 100 and q = 50, which gives
            // BetweenPar and ParToRight.
            return r;
        }

        /// <summary>
        /// Compares points exactly with the point type's == operator; used to keep repeated
        /// crossings out of IntersectVector.
        /// </summary>
        private static bool AlreadyInList(Vector v, PointReal p)
        {
            for (int i = 0; i < v.Count; i++)
            {
                if (v[i] == p)
                    return true;
            }
            return false;
        }
        /// <summary>
        /// searches for intersections and if found sent them in IntersectVector
        /// </summary>
        /// <param name="Vector1"></param>
        /// <param name="Vector2"></param>
        /// <param name="IntersectVector"></param>
        /// <param name="StrictlyBetween">If True we search only for true intersections</param>
        /// <param name="CheckExtremes"> This is for polygon that we must check if the shapes form a closed figure.Check the AcceptNextPolygonShape function</param>
        /// <returns></returns>
        public static bool VectIntersect(Vector Vector1, Vector Vector2, Vector IntersectVector, bool StrictlyBetween, bool CheckExtremes)
        {
            // Tests every segment of Vector1 against every segment of Vector2 through LineRel.
            // With StrictlyBetween alone, only crossings inside both segments count; adding
            // CheckExtremes also accepts a crossing at any segment end. Without StrictlyBetween,
            // any non-parallel pair counts, so the meeting point of the infinite lines is returned
            // even far from both segments, as the mitre code needs. Distinct points go to
            // IntersectVector; when it is null, the search stops at the first hit.
            LineRelations r;
            PointReal inter = new PointReal(0, 0);
            // IntersectVector is emptied first, so after a true result from two two-point vectors,
            // Vs[0] is their single meeting point.
            if (IntersectVector != null)
            {
                IntersectVector.Clear();
            }
            bool Result = false;
            if (StrictlyBetween)
            {
                for (int i = 0; i < Vector1.Count - 1; i++)
                {
                    for (int j = 0; j < Vector2.Count - 1; j++)
                    {
                        r = LineRel(Vector1[i], Vector1[i + 1], Vector2[j], Vector2[j + 1], out inter);
                        if (CheckExtremes)
                        {
                            //for the case that it is polygon
                            // we need to see if the figure it is closed, we need the extremes.
                            if ((r & LineRelations.BetweenDiv) == LineRelations.BetweenDiv &&
                                (r & LineRelations.BetweenPar) == LineRelations.BetweenPar ||
                                (r & LineRelations.AtDivStart) == LineRelations.AtDivStart ||
                                (r & LineRelations.AtDivEnd) == LineRelations.AtDivEnd ||
                                (r & LineRelations.AtParStart) == LineRelations.AtParStart ||
                                (r & LineRelations.AtParEnd) == LineRelations.AtParEnd)
                            {
                                if (IntersectVector != null && !AlreadyInList(IntersectVector, inter))
                                { IntersectVector.Add(inter); }
                                Result = true;
                                // Without a collector, one hit answers the question, so the method
                                // returns at once.
                                if (IntersectVector == null)
                                    return true;
                            }
                        }
                        else
                            if ((r & LineRelations.BetweenDiv) == LineRelations.BetweenDiv &&
                            (r & LineRelations.BetweenPar) == LineRelations.BetweenPar)
                        {
                            Result = true;
                            if (IntersectVector != null && !AlreadyInList(IntersectVector, inter))
                            { IntersectVector.Add(inter); }
                            if (IntersectVector == null)
                                return true;
                        }
                    }
                    if (IntersectVector == null)
                    {
                        if (Result)
                            break;
                    }
                }
            }
            else
            {
                for (int i = 0; i < Vector1.Count - 1; i++)
                {
                    for (int j = 0; j < Vector2.Count - 1; j++)
                    {
                        r = LineRel(Vector1[i], Vector1[i + 1], Vector2[j], Vector2[j + 1], out inter);
                        // In non-strict mode every non-parallel pair adds its line intersection,
                        // even when it lies outside both segments.
                        if ((r & LineRelations.Parallel) != LineRelations.Parallel)
                        {
                            Result = true;
                            if (IntersectVector != null)
                            {
                                Result = true;
                                if (IntersectVector != null && !AlreadyInList(IntersectVector, inter))
                                { IntersectVector.Add(inter); }
                                if (IntersectVector == null)
                                    return true;
                            }
                        }
                    }
                    if (IntersectVector == null)
                        if (Result)
                            break;
                }
            }
            return Result;
        }
        /// <summary>
        /// Twice the signed area of triangle abc, i.e. the cross product of ab and ac. It is
        /// positive when a, b, c turn counter-clockwise with y pointing up: (0,0), (2,0), (2,2)
        /// gives 4.
        /// </summary>
        private static double Area2(PointReal a, PointReal b, PointReal c)
        {
            return (b.X - a.X) * (c.Y - a.Y) - (c.X - a.X) * (b.Y - a.Y);
        }
        /// <summary>
        /// Returns the sum of the three vertices, not their average; FindCG divides by 3 at the end
        /// together with the area.
        /// </summary>
        private static void Centroid3(PointReal p1, PointReal p2, PointReal p3, out PointReal c)
        {
            c = new PointReal(p1.X + p2.X + p3.X, p1.Y + p2.Y + p3.Y);
        }
        /// <summary>
        /// Averages all vertices, but the incoming cg is added into the sum before dividing, so cg
        /// should start at the origin. An empty vector leaves cg untouched.
        /// </summary>
        public static void Centroid(Vector v, ref PointReal cg)
        {
            int i, j = v.Count;
            if (j == 0)
            {
                return;
            }
            for (i = 0; i < j; i++)
            {
                cg.X += v[i].X;
                cg.Y += v[i].Y;
            }
            cg.X /= j;
            cg.Y /= j;
        }
        /// <summary>
        /// Area-weighted centroid computed by fanning triangles out from Vector[0]. Each triangle's
        /// vertex sum is weighted by twice its signed area, and the total is divided by 3 times the
        /// summed weights. For the closed square (0,0), (2,0), (2,2), (0,2), (0,0), the two
        /// triangles both weigh 4 and have vertex sums (4,2) and (2,4), so cg = (24,24)/24 = (1,1).
        /// </summary>
        public static void FindCG(Vector Vector, out PointReal cg, bool ComputeCG)
        {
            PointReal c;
            double triArea;
            double sumArea = 0.0;
            cg = PointReal.Empty;
            // When ComputeCG is false or there are fewer than three points, the plain vertex
            // average is used.
            if (!ComputeCG || Vector.Count < 3)
            {
                //no area to find the centre of gravity, default to centre ellipse in rectangle
                Centroid(Vector, ref cg);
                return;
            }
            // A closed ring repeats its first point at the end, so one fewer triangle is taken: n
            // points give n-2 fan triangles, or n-3 when closed.
            int lNumPoints = Vector[0] == Vector[Vector.Count - 1] ? Vector.Count - 3 : Vector.Count - 2;
            for (int i = 1; i <= lNumPoints; i++)
            {
                Centroid3(Vector[0], Vector[i], Vector[i + 1], out c);
                triArea = Area2(Vector[0], Vector[i], Vector[i + 1]);
                cg.X += triArea * c.X; //area weighted
                cg.Y += triArea * c.Y; //area weighted
                sumArea += triArea;
            }
            // A zero total area, when all points are collinear or equal, falls back to the vertex
            // average.
            if (sumArea != 0.0)
            {
                cg.X /= (3.0 * sumArea);
                cg.Y /= (3.0 * sumArea);
                return;
            }

            //_must_ all be same point, default to centre ellipse in rectangle
            Centroid(Vector, ref cg);
        }
        /// <summary>
        /// Returns true when C projects onto segment A-B, with lambda in [0, 1]. Dist is the
        /// absolute cross product divided by the squared length, which is the perpendicular
        /// distance divided by the segment length: A (0,0), B (10,0) and C (4,3) give lambda 0.4
        /// and Dist 0.3. A zero-length segment returns false with Dist 0.
        /// </summary>
        public static bool PointIsOnSegment2D(PointReal C, PointReal A, PointReal B, out Double Dist)
        {
            double d, lambda;
            d = Dist2D(A, B);
            Dist = 0.0;
            if (d == 0.0)
            {
                return false;
            }
            lambda = ((C.X - A.X) * (B.X - A.X) + (C.Y - A.Y) * (B.Y - A.Y)) / (d * d);
            Dist = Math.Abs(((A.Y - C.Y) * (B.X - A.X) - (A.X - C.X) * (B.Y - A.Y)) / (d * d));
            return lambda >= 0.0 && lambda <= 1.0;
        }
        /// <summary>
        /// Raises bounds on each axis separately to include pt, so the result need not equal any
        /// input point.
        /// </summary>
        public static void MaxBound(ref PointReal bounds, PointReal pt)
        {
            if (pt.X > bounds.X)
            {
                bounds.X = pt.X;
            }
            if (pt.Y > bounds.Y)
            {
                bounds.Y = pt.Y;
            }
        }
        /// <summary>
        /// Lowers bounds on each axis separately to include pt.
        /// </summary>
        public static void MinBound(ref PointReal bounds, PointReal pt)
        {
            if (pt.X < bounds.X)
            {
                bounds.X = pt.X;
            }
            if (pt.Y < bounds.Y)
            {
                bounds.Y = pt.Y;
            }
        }
        /// <summary>
        /// Grows bounds to enclose Value. Starting from the inverted INVALID_EXTENSION, the first
        /// call takes Value's corners outright.
        /// </summary>
        public static void CalcMaxMinBounds(ref RectReal bounds, RectReal Value)
        {
            MaxBound(ref bounds.Emax, Value.Emax);
            MinBound(ref bounds.Emin, Value.Emin);
        }
        public static void CalcMaxMinBounds(ref RectReal bounds, PointReal MinValue, PointReal MaxValue)
        {
            MaxBound(ref bounds.Emax, MaxValue);
            MinBound(ref bounds.Emin, MinValue);
        }
        /// <summary>
        /// Splits an open polyline into runs that lie inside clipArea and appends them to
        /// clippedList. A vector wholly inside is added as the same instance, and one with fewer
        /// than two points adds nothing. Otherwise each segment is clipped with ClipLine2D. When a
        /// segment's end is trimmed, the current run ends there and a new run starts, so a line
        /// that leaves and re-enters the area gives separate pieces.
        /// </summary>
        public static void ClipPolylineToArea(Vector vector, List<Vector> clippedList, RectReal clipArea)
        {
            if (vector.Count < 2)
            {
                return;
            }
            if (vector.Bounds.IsFullInsideBounds(clipArea))
            {
                clippedList.Add(vector);
                return;
            }
            Vector v = new Vector(vector.Count);
            for (int i = 1; i < vector.Count; i++)
            {
                PointReal s = vector[i - 1], e = vector[i];
                // PointReal is a struct, so s and e are copies; clipping moves only them and never
                // the points stored in vector.
                ClipCodes codes = Globals.ClipLine2D(clipArea, ref s.X, ref s.Y, ref e.X, ref e.Y);
                if ((codes & ClipCodes.NotVisible) == 0)
                    v.Add(s);
                if ((codes & ClipCodes.Second) != 0)
                {
                    v.Add(e);
                    clippedList.Add(v);
                    v = new Vector(vector.Count);
                }
                if ((codes & ClipCodes.NotVisible) == 0)
                    v.Add(e);
            }
            // The trailing run is kept only if it has at least two points.
            if (v.Count > 1)
            {
                clippedList.Add(v);
            }
        }

        /// <summary>
        /// Clip a Rectangle(Area) to another Rectangle (clipArea)
        /// </summary>
        /// <param name="area"></param>
        /// <param name="clipArea"></param>
        public static RectReal ClipBoxToArea(RectReal area, RectReal clipArea)
        {
            // Intersects area with clipArea by clamping each edge; a box already inside is
            // returned as it is. For example, area (-5,2)-(5,8) against (0,0)-(10,10) gives
            // (0,2)-(5,8).
            if (area.IsFullInsideBounds(clipArea))
            {
                return area;
            }
            RectReal rv = area;
            if (rv.Emin.X < clipArea.Emin.X)
            {
                rv.Emin.X = clipArea.Emin.X;
            }
            if (rv.Emax.X > clipArea.Emax.X)
            {
                rv.Emax.X = clipArea.Emax.X;
            }
            if (rv.Emin.Y < clipArea.Emin.Y)
            {
                rv.Emin.Y = clipArea.Emin.Y;
            }
            if (rv.Emax.Y > clipArea.Emax.Y)
            {
                rv.Emax.Y = clipArea.Emax.Y;
            }
            return rv;
        }
        /// <summary>
        /// Clips polygon (Vector) to another rectangle
        /// </summary>
        /// <param name="Vector"></param>
        /// <param name="ClippedVector"></param>
        /// <param name="ClipArea"></param>
        public static void ClipPolygonToArea(Vector Vector, Vector ClippedVector, RectReal ClipArea)
        {
            // Clips a closed ring to a rectangle in two passes, first against the left and right
            // edges and then against the bottom and top, and appends the result to ClippedVector.
            // A ring with fewer than three points adds nothing. Each pass keeps the visible start
            // of every edge, plus the trimmed end where an edge leaves the box.
            if (Vector.Count < 3)
            {
                return;
            }
            int temp, j, i;
            PointReal p, q;
            PointReal[] T, T2;
            ClipCodes Code;

            int TotalPoints = Vector.Count + 4;
            T = new PointReal[TotalPoints];
            T2 = new PointReal[TotalPoints];
            try
            {
                temp = 0;
                j = 0;
                // A ring inside the box is copied whole. temp stays 0 in that case, so the append
                // loop below adds nothing more.
                if (Vector.Bounds.IsFullInsideBounds(ClipArea))
                {
                    ClippedVector.CopyFrom(Vector);
                }
                else
                {
                    for (i = 0; i < Vector.Count; i++)
                    {
                        p = Vector[i];
                        if (i < Vector.Count - 1)
                            q = Vector[i + 1];
                        else q = Vector[0];

                        // Edges are taken cyclically; the last one runs from the final point back
                        // to Vector[0].
                        Code = Globals.ClipLineLeftRight2D(ClipArea, ref p.X, ref p.Y, ref q.X, ref q.Y);
                        if ((Code & ClipCodes.NotVisible) == 0)
                        {
                            T2[j] = p;
                            j++;
                        }

                        if ((Code & ClipCodes.Second) != 0)
                        {
                            T2[j] = q;
                            j++;
                        }


                    }

                    // The first pass's output is closed by repeating its first point, so the
                    // second pass can walk its edges in pairs.
                    T2[j] = T2[0];
                    j++;
                    temp = 0;
                    for (i = 0; i < j - 1; i++)
                    {
                        p = T2[i];
                        q = T2[i + 1];

                        Code = Globals.ClipLineUpBottom2D(ClipArea, ref p.X, ref p.Y, ref q.X, ref q.Y);
                        if ((Code & ClipCodes.NotVisible) == 0)
                        {
                            T[temp] = p;
                            temp++;
                        }
                        if ((Code & ClipCodes.Second) != 0)
                        {
                            T[temp] = q;
                            temp++;
                        }
                    }

                }
                // Points are appended only when the second pass produced at least two.
                if (temp > 1)
                {

                    for (i = 0; i < temp; i++)
                    {
                        ClippedVector.Add(T[i]);
                    }
                }
            }
            finally
            {
                T = null;
                T2 = null;
            }

        }
        /// <summary>
        /// Component-wise sum of two points used as vectors.
        /// </summary>
        private static PointReal Add2D(PointReal A, PointReal B)
        {
            PointReal R;
            R.X = A.X + B.X;
            R.Y = A.Y + B.Y;
            return R;
        }
        /// <summary>
        /// Component-wise difference A - B.
        /// </summary>
        private static PointReal Sub2D(PointReal A, PointReal B)
        {
            PointReal R;
            R.X = A.X - B.X;
            R.Y = A.Y - B.Y;
            return R;

        }
        /// <summary>
        /// Dot product.
        /// </summary>
        private static double Mul2D(PointReal A, PointReal B)
        {
            return A.X * B.X + A.Y * B.Y;
        }
        /// <summary>
        /// A turned 90 degrees counter-clockwise: (x, y) becomes (-y, x).
        /// </summary>
        private static PointReal Ort2D(PointReal A)
        {
            PointReal R;
            R.X = -A.Y;
            R.Y = A.X;
            return R;
        }
        /// <summary>
        /// Length of A as a vector.
        /// </summary>
        private static double Len2D(PointReal A)
        {
            return Math.Sqrt(A.X * A.X + A.Y * A.Y);
        }

        /// <summary>
        /// Signed distance of X from the line through P with direction V: the dot product with V's
        /// left perpendicular, divided by that perpendicular's length. It is positive on the left
        /// of V; V must be non-zero.
        /// </summary>
        private static double DistLinePoint2D(PointReal P, PointReal V, PointReal X)
        {
            PointReal vort;
            vort = Globals.Ort2D(V);
            return Globals.Mul2D(Globals.Sub2D(X, P), vort) / Globals.Len2D(vort);
        }
        /// <summary>
        /// Parameter t of the foot of the perpendicular from X onto the line P + tV, equal to (X -
        /// P)·V / |V|^2, with 0 at P and 1 at P + V. The branch avoids dividing by V.Y when it is
        /// zero. For P (0,0), V (10,0) and X (4,3), t is 0.4.
        /// </summary>
        private static double NearestLinePoint2D(PointReal P, PointReal V, PointReal X)
        {
            double div;
            if (V.Y == 0.0)
            {
                div = V.X + (V.Y * V.Y) / V.X;
                return (X.X - P.X - (V.Y / V.X) * (P.Y - X.Y)) / div;
            }
            else
            {
                div = V.Y + (V.X * V.X) / V.Y;
                return (X.Y - P.Y - (V.X / V.Y) * (P.X - X.X)) / div;
            }
        }

        /// <summary>
        /// Calculate the miminum distance between the two polygons
        /// </summary>
        /// <param name="Poly1"></param>
        /// <param name="Poly2"></param>
        /// <param name="Distance"></param>
        /// <param name="Min1"></param>
        /// <param name="Min2"></param>
        public static void GetMinimumDistance2D(Vector Poly1, Vector Poly2,
        out double Distance, out PointReal Min1, out PointReal Min2)
        {
            // Measures each vertex of one polyline against each segment of the other, in both
            // directions, clamping the foot to the segment's ends. Distance is the smallest value
            // found. Min1 is the vertex and Min2 the nearest point on the other shape's segment,
            // so Min1 comes from whichever polyline gave the minimum. When there is no
            // vertex-segment pair, Distance stays MAXCOORD.
            Min1 = PointReal.Empty;
            Min2 = PointReal.Empty;
            int cnt1 = Poly1.Count;
            int cnt2 = Poly2.Count;
            Distance = Globals.MAXCOORD;

            int j;
            double t, d;
            PointReal P1, P2, V, S3;

            for (int i = 0; i < cnt1 - 1; i++)
            {
                P1 = Poly1[i];
                P2 = Poly1[i + 1];
                V = Globals.Sub2D(P2, P1);
                // Zero-length segments are skipped, since NearestLinePoint2D needs a direction.
                if (V.X != 0.0 || V.Y != 0.0)
                {
                    for (j = 0; j < cnt2; j++)
                    {
                        t = Globals.NearestLinePoint2D(P1, V, Poly2[j]);
                        // Clamping t to [0, 1] turns the nearest point on the line into the
                        // nearest point on the segment.
                        if (t <= 0.0)
                        {
                            S3 = P1;
                        }
                        else if (t >= 1.0)
                        {
                            S3 = P2;
                        }
                        else
                        {
                            S3.X = P1.X + t * V.X;
                            S3.Y = P1.Y + t * V.Y;
                        }
                        d = Globals.Len2D(Globals.Sub2D(Poly2[j], S3));
                        if (d < Distance)
                        {
                            Distance = d;
                            Min1 = Poly2[j];
                            Min2 = S3;
                        }
                    }
                }
            }
            for (j = 0; j < cnt2 - 1; j++)
            {
                P1 = Poly2[j];
                P2 = Poly2[j + 1];
                V = Globals.Sub2D(P2, P1);
                if (V.X != 0.0 || V.Y != 0.0)
                {
                    for (int i = 0; i < cnt1; i++)
                    {
                        t = Globals.NearestLinePoint2D(P1, V, Poly1[i]);
                        if (t <= 0.0)
                        {
                            S3 = P1;
                        }
                        else if (t >= 1.0)
                        {
                            S3 = P2;
                        }
                        else
                        {
                            S3.X = P1.X + t * V.X;
                            S3.Y = P1.Y + t * V.Y;
                        }
                        d = Globals.Len2D(Globals.Sub2D(Poly1[i], S3));
                        if (d < Distance)
                        {
                            Distance = d;
                            Min1 = Poly1[i];
                            Min2 = S3;
                        }
                    }
                }
            }
        }



        /// <summary>
        /// Calculates the foot of the perpendicular from c to the line a, b
        /// </summary>
        /// <param name="c"></param>
        /// <param name="a"></param>
        /// <param name="b"></param>
        /// <returns></returns>
        public static PointReal Perpend(PointReal c, PointReal a, PointReal b)
        {
            // Foot of the perpendicular from c on the infinite line a-b, not clamped to the
            // segment: c (4,3) on (0,0)-(10,0) gives (4,0), and c (15,3) gives (15,0). Coincident
            // a and b return a.
            PointReal d;
            double AB2, u;
            AB2 = Dist2D(a, b);
            if (AB2 == 0.0)
            {
                return a;
            }
            else
            {
                // AB2 holds the length, so it is squared here to divide the dot product by the
                // squared length.
                u = ((c.X - a.X) * (b.X - a.X) + (c.Y - a.Y) * (b.Y - a.Y)) / (AB2 * AB2);
                d.X = a.X + u * (b.X - a.X);
                d.Y = a.Y + u * (b.Y - a.Y);
            }
            return d;
        }
        /// <summary>
        /// Wraps the message in an Exception and passes it to Preferences.OnGeneralError with
        /// false; nothing is thrown here.
        /// </summary>
        public static void GisError(string errStr)
        {
            Exception ex = new Exception(errStr);
            Globals.Preferences.OnGeneralError(ex, false);
        }
        /// <summary>
        /// Converts dpi representation of an number to other units
        /// </summary>
        /// <param name="iUnits"></param>
        /// <param name="Dpis"></param>
        /// <param name="Value"></param>
        /// <returns></returns>
        public static double Dpi2Units(ScaleUnits iUnits, int Dpis, int Value)
        {
            // Value is in dots, so Value / Dpis is in inches. Millimetres multiply by 25.4 and
            // centimetres by 2.54; any other unit is returned in inches. For example, 300 dots at
            // 150 dpi with Mms gives 2 inches, or 50.8 mm; the cast keeps the division from being
            // an integer one.
            double ret = ((double)(Value) / Dpis);
            if (iUnits == ScaleUnits.Mms)
            {
                ret *= 25.4;
            }
            else if (iUnits == ScaleUnits.Cms)
            {
                ret *= 2.54;
            }
            return ret;
        }
        // Converts a value to a number of dpi usihg the specified measure.
        public static int Units2Dpi(ScaleUnits iUnits, int Dpis, double Value)
        {
            // Inverse of Dpi2Units: converts the value to inches, multiplies by Dpis and truncates
            // toward zero. 50.8 mm at 150 dpi gives 300, while a product of 299.99 would give 299.
            double Valu;
            Valu = Value;
            if (iUnits == ScaleUnits.Mms) //mm
            {
                Valu = (Value / 25.4);
            }
            else if (iUnits == ScaleUnits.Cms)//cm
            {
                Valu = (Value / 2.54);
            }
            return (int)(Valu * Dpis);
        }
        /// <summary>
        /// Used to draw a spline curve
        /// </summary>
        /// <param name="V"></param>
        /// <param name="p0"></param>
        /// <param name="p1"></param>
        /// <param name="p2"></param>
        /// <param name="p3"></param>
        public static void Bezier(Vector V, PointReal p0, PointReal p1, PointReal p2, PointReal p3)
        {

            // Appends to V a cubic Bezier curve from p0 to p3 with control points p1 and p2, in
            // the power form B(t) = a t^3 + b t^2 + c t + p0. It adds SegmentCurvePoints + 1
            // points: p0, one point per interior step t = i / SegmentCurvePoints, and p3 exactly.
            // With SegmentCurvePoints 4 that is t = 0, 0.25, 0.5, 0.75, 1. Points already in V are
            // kept.
            PointReal a, b, c;
            int i;
            double t;

            // Mathematics of Parametric Curves page 107
            c.X = 3 * (p1.X - p0.X);
            // The coefficients make B(1) = p0 + c + b + a equal p3, because a is defined as p3 -
            // p0 - c - b.
            b.X = 3 * (p2.X - p1.X) - c.X;
            a.X = p3.X - p0.X - c.X - b.X;

            // Do the same for the y coordinates
            c.Y = 3 * (p1.Y - p0.Y);
            b.Y = 3 * (p2.Y - p1.Y) - c.Y;
            a.Y = p3.Y - p0.Y - c.Y - b.Y;

            // Capacity is raised once so the adds below do not reallocate repeatedly.
            if (V.Capacity < V.Count + Globals.Preferences.SegmentCurvePoints + 2)
                V.Capacity = V.Count + Globals.Preferences.SegmentCurvePoints + 2;

            V.Add(p0);
            for (i = 1; i < Globals.Preferences.SegmentCurvePoints; i++)
            {
                // The division is done in double so t takes fractional values.
                t = (double)i / Globals.Preferences.SegmentCurvePoints;
                V.Add(
                    a.X * t * t * t + b.X * t * t + c.X * t + p0.X,
                    a.Y * t * t * t + b.Y * t * t + c.Y * t + p0.Y
                    );
            }
            V.Add(p3);
        }

        /// <summary>
        /// Splits a multi-part vector into one vector per part. Parts holds each part's first
        /// index, and a part ends one before the next start or at the last point: Parts [0, 4, 9]
        /// over 12 points gives the ranges 0-3, 4-8 and 9-11. A single-part vector goes into the
        /// list as the same instance, while parts are copied into new vectors.
        /// </summary>
        public static List<Vector> GetListOfVectors(Vector vector)
        {
            int i, j = 0, start, end;

            Vector v;
            List<Vector> vl = new List<Vector>();
            if (vector.Parts.Count < 2)
            {
                vl.Add(vector);
            }
            else
            {
                start = vector.Parts[0]; end = vector.Parts[1] - 1;
                for (; ; )
                {
                    v = new Vector(end - start + 1);
                    for (i = start; i <= end; i++)
                    {
                        v.Add(vector[i]);
                    }
                    vl.Add(v);
                    if (j >= vector.Parts.Count - 1) break;
                    j++;
                    start = vector.Parts[j];
                    end = j < vector.Parts.Count - 1 ? vector.Parts[j + 1] - 1 : vector.Count - 1;
                }
            }
            return vl;
        }

        public static List<Vector> GetListOfVectors(BaseShape shape)
        {
            // Points is split only when it has several parts and shape.Points != shape.DrawPoints
            // is false; every other case splits DrawPoints.
            if (shape.Points.Parts.Count < 2 || shape.Points != shape.DrawPoints)
            {
                return GetListOfVectors(shape.DrawPoints);
            }
            else
                return GetListOfVectors(shape.Points);
        }

        /// <summary>
        /// Closes each ring of a PolygonShape by adding its first point when the last point differs
        /// from it by 1e-6 or more; other shape types are left alone. A square given as four
        /// corners gains a fifth point equal to the first.
        /// </summary>
        public static void NormalizePolygon(BaseShape shape)
        {
            if (!(shape is PolygonShape))
            {
                return;
            }
            if (shape.Points.Parts.Count < 2)
            {
                if (!Globals.FuzzEqualPoint2D(shape.Points[0], shape.Points[shape.Points.Count - 1]))
                {
                    shape.Points.Add(shape.Points[0]);
                }
            }
            else
            {
                int i = 0, sindex, eindex;

                bool inc;
                do
                {
                    inc = false;
                    sindex = shape.Points.Parts[i];
                    // A part ends one before the next part's start, or at the last point of the
                    // vector.
                    eindex = i < shape.Points.Parts.Count - 1 ? shape.Points.Parts[i + 1] - 1 : shape.Points.Count - 1;
                    for (; ; )
                    {
                        // After an insertion, the scan restarts at the next part in the outer
                        // loop, so that part's start and end indices are read again after the
                        // insert. The loop ends when a pass inserts nothing or the last part has
                        // been checked.
                        if (!Globals.FuzzEqualPoint2D(shape.Points[sindex], shape.Points[eindex]))
                        {
                            if (eindex < shape.Points.Count - 1)
                                shape.Points.Insert(eindex + 1, shape.Points[sindex]);
                            else
                                shape.Points.Add(shape.Points[sindex]);

                            inc = true;
                            i = i + 1;
                            break;
                        }
                        i++;
                        if (i >= shape.Points.Parts.Count) break;
                        sindex = shape.Points.Parts[i];
                        eindex = i < shape.Points.Parts.Count - 1 ? shape.Points.Parts[i + 1] - 1 : shape.Points.Count - 1;
                    }
                } while (!(!inc || (i >= shape.Points.Parts.Count)));

            }
        }

        /// <summary>
        /// The same edge step as ClipPt, with two differences: an entering t is written to tE
        /// directly, without keeping the larger value, and a parallel segment is rejected for any
        /// positive num, with no 1e-10 margin. Returns false once the interval is empty.
        /// </summary>
        public static bool ClipParam(double denom, double num, ref double tE, ref double tL)
        {
            double t;
            if (denom > 0.0)
            {
                t = num / denom;
                if (t > tL)
                {
                    return false;
                }
                else
                {
                    tE = t;
                }
            }
            else if (denom < 0.0)
            {
                t = num / denom;
                if (t < tE)
                {
                    return false;
                }

                else
                {
                    tL = t;
                }
            }
            else if (num > 0.0) return false;

            return true;
        }
        /// <summary>
        /// Reorders the record ids in ol by the solver's OrderByList expressions. For each id,
        /// layer.Go(id) is called before the expressions' values are read. The values are stored as
        /// one sort row together with the id, and CancelFilter runs in a finally block even if
        /// reading throws. The rows are then sorted and ol is rebuilt in the sorted order.
        /// </summary>
        public static void SortOrderList(Layer layer, ExpressionSolver solver, List<int> ol)
        {
            // One sort field per expression, typed by the expression's result type and marked
            // descending when the expression is.
            MemSortList cl = new MemSortList();
            int i = 0, j;
            Expression e;
            for (; i < solver.OrderByList.Count; i++)
            {
                e = solver.OrderByList[i];
                cl.AddField(e.ExpressionType, e.Descending);
            }
            for (i = 0; i < ol.Count; i++)
            {
                layer.Go(ol[i]);
                try
                {
                    cl.Insert();
                    cl.SourceOid = ol[i];
                    for (j = 0; j < solver.OrderByList.Count; j++)
                    {
                        e = solver.OrderByList[j];
                        // Only string, float, integer and boolean results are stored; any other
                        // expression type leaves its field unset.
                        switch (e.ExpressionType)
                        {
                            case ExpressionType.String:
                                cl.Fields[j].AsString = e.AsString;
                                break;
                            case ExpressionType.Float:
                                cl.Fields[j].AsFloat = e.AsFloat;
                                break;
                            case ExpressionType.Integer:
                                cl.Fields[j].AsInteger = e.AsInteger;
                                break;
                            case ExpressionType.Boolean:
                                cl.Fields[j].AsBoolean = e.AsBoolean;
                                break;
                        }
                    }
                }
                finally
                {
                    layer.CancelFilter();
                }
            }
            cl.Sort();
            ol.Clear();
            // Rows are addressed 1-based through Oid, and each row gives back the id stored with
            // it.
            for (i = 1; i <= cl.Count; i++)
            {
                cl.Oid = i;
                ol.Add(cl.SourceOid);
            }
        }
        /// <summary>
        /// Appends Path.DirectorySeparatorChar when it is missing. Null or empty input is returned
        /// unchanged, so no separator is added to an empty path.
        /// </summary>
        public static string AddSlash(string path)
        {
            var pp = path;
            if (!String.IsNullOrEmpty(pp) && (pp[pp.Length - 1] != Path.DirectorySeparatorChar))
                pp += Path.DirectorySeparatorChar;
            return pp;
        }
        /// <summary>
        /// Removes one trailing Path.DirectorySeparatorChar if present; null and empty strings come
        /// back unchanged. Path.AltDirectorySeparatorChar is not checked.
        /// </summary>
        public static string RemoveSlash(string path)
        {
            int length = ((path != null) ? (path.Length) : (0));
            if ((length > 0) && (path[length - 1] == Path.DirectorySeparatorChar))
                return path.Remove(length - 1, 1);
            return path;
        }
        /// <summary>
        /// Returns if point is inside the box
        /// </summary>
        /// <param name="point"></param>
        /// <param name="box"></param>
        /// <returns></returns>
        public static bool IsPointInBox2D(PointReal point, RectReal box)
        {
            // Inside means outcode zero, so edges count as inside and inverted boxes are handled
            // as in PositionCode2D.
            return Globals.PositionCode2D(box, point) == 0;
        }

        /// <summary>
        /// create offset polyline from polyline or polygon  (<see cref="shape"/>) 
        /// <param name="distance">distance to offset</param>
        /// <param name="isClockWise">creates offset in this direction (true) or the other (false)</param>
        /// </summary>
        public static BaseShape CreateOffsetFromShape(BaseShape shape, double distance, bool isClockWise)
        {
            // Builds a parallel copy of a line or area shape at distance on one side, using the
            // same mitred corners as the square-cornered buffer. isClockWise picks the
            // tsp/endPoints1 side: for (0,0)-(10,0) at distance 2 that is y = -2, to the right of
            // the direction of travel, and false gives y = 2. The result has the source's type,
            // pen and brush.
            PointReal[] startPoints = new PointReal[3];
            PointReal[] startPoints1 = new PointReal[3];
            PointReal[] tsp = new PointReal[3];
            PointReal[] tsp1 = new PointReal[3];
            PointReal[] endPoints = new PointReal[3];
            PointReal[] endPoints1 = new PointReal[3];
            PointReal start, end, pnt1, pnt2, cs, ce, rs, re, cs1, ce1;
            Vector V, Vs, w1, w2;
            Vector sideShapePoints;
            BaseShape s1;

            // Unsupported types, multi-part shapes and shapes with fewer than two points are
            // returned as a new shape of the same type holding their points.
            if (!(
                (shape is PolylineShape) || (shape is PolygonShape) || (shape is SplineShape) || (shape is RectangleShape) || (shape is ArcShape) || (shape is EllipseShape))
           || (shape.Points.Count < 2 || shape.Points.Parts.Count > 1))
            {
                s1 = CreateShape(shape.GetType(), shape.Points.Count);
                s1.Points.CopyFrom(shape.Points);
                return s1;
            }
            V = new Vector(shape.Points.Count);
            V.CopyFrom(shape.Points);
            // With two points there are no corners, so the result is the single offset segment on
            // the chosen side.
            if (shape.Points.Count == 2)
            {
                //if the shape has only two points that we need to create just a line
                pnt1 = V[0];
                pnt2 = V[1];
                CalculateAnchorPoints(pnt1, pnt2, distance, ref startPoints[1], ref startPoints1[1], ref tsp[1], ref tsp1[1], ref endPoints[1], ref endPoints1[1]);
                s1 = CreateShape(shape.GetType(), 5);
                if (isClockWise)
                    s1.Points.AddPoints(new PointReal[] { tsp[1], endPoints1[1] });
                else
                    s1.Points.AddPoints(new PointReal[] { tsp1[1], endPoints[1] });
                return s1;
            }
            sideShapePoints = new Vector(100);

            Vs = new Vector(2);
            w1 = new Vector(2);
            w2 = new Vector(2);

            rs = PointReal.Empty;
            cs = ce = PointReal.Empty;
            cs1 = ce1 = PointReal.Empty;

            // Each segment contributes the offset of its start point; the final point is added
            // after the loop.
            for (int i = 0; i < (V.Count - 1); i++)
            {

                start = V[i];
                end = V[i + 1];

                CalculateAnchorPoints(start, end, distance, ref startPoints[1], ref startPoints1[1], ref tsp[1], ref tsp1[1], ref endPoints[1], ref endPoints1[1]);
                // For a polygon, the first point is the corner between the closing segment, taken
                // from the last two stored points, and the first segment. It uses the same
                // collinear check and line intersection as the later corners. cs1 and ce1 are kept
                // so the last point can reuse this corner and the offset ring closes.
                if (i == 0)
                {
                    if (shape is PolygonShape)
                    {
                        pnt1 = shape.Points[shape.Points.Count - 2];
                        pnt2 = shape.Points[shape.Points.Count - 1];
                        CalculateAnchorPoints(pnt1, pnt2, distance, ref startPoints[2], ref startPoints1[2], ref tsp[2], ref tsp1[2], ref endPoints[2], ref endPoints1[2]);
                        if (Math.Abs(Angle2D(tsp[1], endPoints1[1]) - Angle2D(tsp[2], endPoints1[2])) < Globals.TOL_EPSILON)
                        {
                            cs1 = tsp[2];
                        }
                        else
                        {
                            Vs.Clear(); w1.Clear(); w2.Clear();
                            w1.AddPoints(new PointReal[] { tsp[1], endPoints1[1] });
                            w2.AddPoints(new PointReal[] { tsp[2], endPoints1[2] });
                            cs1 = Globals.VectIntersect(w1, w2, Vs, false, false) ? Vs[0] : tsp[2];
                        }
                        if (Math.Abs(Angle2D(tsp1[1], endPoints[1]) - Angle2D(tsp1[2], endPoints[2])) < Globals.TOL_EPSILON)
                        {
                            ce1 = tsp1[2];
                        }
                        else
                        {
                            Vs.Clear(); w1.Clear(); w2.Clear();
                            w1.AddPoints(new PointReal[] { tsp1[1], endPoints[1] });
                            w2.AddPoints(new PointReal[] { tsp1[2], endPoints[2] });
                            ce1 = Globals.VectIntersect(w1, w2, Vs, false, false) ? Vs[0] : tsp1[2];
                        }
                        rs = cs1;
                        re = ce1;
                    }
                    else
                    {
                        // An open shape starts square at the offset of its first vertex.
                        rs = tsp[1];
                        re = tsp1[1];
                    }
                }
                else
                {
                    // Every later segment starts at the corner computed in the previous iteration.
                    rs = cs;
                    re = ce;

                }
                // When a next segment exists, cs and ce become the corners with it on the two
                // sides.
                if ((i + 2) <= (V.Count - 1))
                {
                    pnt1 = V[i + 2];
                    CalculateAnchorPoints(end, pnt1, distance, ref startPoints[2], ref startPoints1[2], ref tsp[2], ref tsp1[2], ref endPoints[2], ref endPoints1[2]);

                    if (Math.Abs(Angle2D(tsp[1], endPoints1[1]) - Angle2D(tsp[2], endPoints1[2])) < Globals.TOL_EPSILON)
                    {
                        cs = tsp[2];
                    }
                    else
                    {
                        Vs.Clear(); w1.Clear(); w2.Clear();
                        w1.AddPoints(new PointReal[] { tsp[1], endPoints1[1] });
                        w2.AddPoints(new PointReal[] { tsp[2], endPoints1[2] });
                        cs = Globals.VectIntersect(w1, w2, Vs, false, false) ? Vs[0] : tsp[2];
                    }
                    if (Math.Abs(Angle2D(tsp1[1], endPoints[1]) - Angle2D(tsp1[2], endPoints[2])) < Globals.TOL_EPSILON)
                    {
                        ce = tsp1[2];
                    }
                    else
                    {
                        Vs.Clear(); w1.Clear(); w2.Clear();
                        w1.AddPoints(new PointReal[] { tsp1[1], endPoints[1] });
                        w2.AddPoints(new PointReal[] { tsp1[2], endPoints[2] });
                        ce = Globals.VectIntersect(w1, w2, Vs, false, false) ? Vs[0] : tsp1[2];
                    }
                }

                // Only the chosen side is kept: rs for clockwise, re otherwise.
                sideShapePoints.Add(isClockWise ? rs : re);
            }
            // The final point is the closing corner for a polygon and the square end of the last
            // segment otherwise.
            if (shape is PolygonShape)
            {
                cs = cs1;
                ce = ce1;
            }
            else
            {
                cs = endPoints1[1];
                ce = endPoints[1];
            }
            sideShapePoints.Add(isClockWise ? cs : ce);
            // The result is created through CreateShape, so its type's int constructor is used
            // when it has one.
            s1 = CreateShape(shape.GetType(), sideShapePoints.Count);
            s1.Points.CopyFrom(sideShapePoints);
            if (shape.PenStyle != null)
            {
                s1.PenStyle.CopyFrom(shape.PenStyle);
            }
            if (shape.BrushStyle != null)
            {
                s1.BrushStyle.CopyFrom(shape.BrushStyle);
            }
            return s1;
        }
        /// <summary>
        /// Converts radians to degrees minutes seconds format
        /// </summary>
        public static string RadToDMS(double radians, int decimals)
        {
            // Converts radians to a sign, whole degrees, whole minutes and fractional seconds
            // shown with the given number of decimals: 12.5 degrees with decimals 2 gives
            // 12d30'0.00". The sign is removed first so the floors work on the magnitude;
            // otherwise -12.5 degrees would floor to -13.
            int degrees, minutes;
            double seconds, min, f_minutes;
            double distry = radians * Globals.RadToDeg;
            string signText = distry < 0 ? "-" : "";
            distry = Math.Abs(distry);
            degrees = (int)(Math.Floor(distry));
            min = Math.Abs(distry - degrees);
            minutes = (int)(Math.Floor(min * 60));
            f_minutes = (min * 60) - minutes;
            seconds = (f_minutes * 60);
            // Placeholder {3} puts the sign first; the N format used for the seconds follows the
            // current culture's separators.
            return String.Format("{3}{0}d{1}'{2:N" + decimals + "}\"", degrees, minutes, seconds, signText);
        }

        /// <summary>
        /// Converts a string in degrees minutes seconds format to radians
        /// </summary>
        public static double DMSToRad(string ins)
        {
            // Parses an angle into radians. A plain number is returned unchanged, and so is a
            // number ending in R. Otherwise the text is read as degrees, minutes and seconds
            // marked by D, ' and ". An optional trailing number is taken in the unit after the
            // last marker, and an optional hemisphere letter S or W makes the result negative. For
            // example, "-12D30" gives -12.5 degrees, about -0.2182 radians.
            char sign = '+';
            string f;
            int i, last, lastdot, enumtype;
            double f_n, n;

            // Upper-casing lets the checks below test only 'D', 'R' and uppercase hemisphere
            // letters.
            string compString = ins.Trim().ToUpper();
            if (compString.Length == 0)
                return 0;
            // A failed plain parse is passed to OnGeneralError with false and parsing continues,
            // so each degree-minute-second string reports one such error before it is decoded.
            try //On this operation we dont want to stop execution
            {
                f_n = Double.Parse(compString);
                return f_n;
            }
            catch (Exception e)
            {
                Globals.Preferences.OnGeneralError(e, false);
            }
            if (compString.Length > 1)
            {
                // An R suffix marks a value that is already in radians.
                if (compString[compString.Length - 1] == 'R')
                {

                    try //On this operation we dont want to stop execution
                    {
                        f_n = Double.Parse(compString.Substring(0, compString.Length - 1));
                        return f_n;
                    }
                    catch (Exception e)
                    {
                        Globals.Preferences.OnGeneralError(e, false);
                    }

                }
            }
            switch (compString[0])
            {
                case '-':
                    sign = '-';
                    break;
                case '+':
                    sign = '+';
                    break;
                default:
                    sign = '+';
                    break;
            }
            // A leading sign is skipped before any number is read.
            i = (compString[0] == '-' || compString[0] == '+') ? 1 : 0;
            last = i;
            f_n = 0.0;
            enumtype = 0;
            for (; i < compString.Length; i++)
            {
                // Each marker ends a number that began after the previous marker. The marker fixes
                // the number's unit, and enumtype records which marker came last.
                if (compString[i] == 'D' || compString[i] == '\'' || compString[i] == '"')
                {
                    n = Double.Parse(compString.Substring(last, i - last));
                    switch (compString[i])
                    {
                        case '\'': f_n += n * (Math.PI / 180.0) / 60.0; enumtype = 2; break;
                        case '"': f_n += n * (Math.PI / 180.0) / 60.0 / 60.0; enumtype = 3; break;
                        case 'D': f_n += n * Math.PI / 180.0; enumtype = 1; break;
                    }
                    last = i + 1;
                }
            }
            // Text after the last marker has no marker of its own. It counts as degrees when no
            // marker came before, as minutes after D and as seconds after '; after " it is parsed
            // but not added.
            if (last < compString.Length)
            {
                // A trailing letter found in "NnEeSsWw" at index 4 or more (S or W) sets the sign
                // to minus, and N or E sets it to plus; either way it replaces a leading sign.
                lastdot = "NnEeSsWw".IndexOf(compString[compString.Length - 1]);
                if (lastdot >= 0)
                {
                    f = compString.Substring(last, compString.Length - last - 1);
                    sign = lastdot >= 4 ? '-' : '+';
                }
                else
                {
                    f = compString.Substring(last);
                }
                if (f.Length > 0)
                {
                    n = Double.Parse(f);
                    switch (enumtype)
                    {
                        case 0: f_n += n * Math.PI / 180.0; break;
                        case 1: f_n += n * Math.PI / 180.0 / 60.0; break;
                        case 2: f_n += n * (Math.PI / 180.0) / 60.0 / 60.0; break;
                    }
                }
            }
            if (sign == '-')
            {
                f_n = -f_n;
            }
            return f_n;
        }

        /// <summary>
        /// returns true if Value  is part  of Set
        /// </summary>
        public static bool InSet(int TheSet, int Value)
        {
            // True when the two masks share any bit: InSet(6, 2) is true and InSet(6, 9) is false.
            return (TheSet & Value) != 0;
        }
        /// <summary>
        /// Tries to calculate a color that will be completly different from  the Source color
        /// </summary>
        public static Color CalcContrastColor(Color Source)
        {
            // XOR with 0xFFFFFF inverts each RGB channel and keeps alpha: (255, 0, 128) becomes
            // (0, 255, 127).
            int lcol = ((Source.R << 16) | (Source.G << 8) | Source.B) ^ 0xFFFFFF;
            return Color.FromArgb(Source.A, (lcol & 0xFF0000) >> 16, (lcol & 0xFF00) >> 8, lcol & 0xFF);
        }
        /// <summary>
        /// Reads back the 32-bit ARGB value written by WriteColor.
        /// </summary>
        public static Color ReadColor(BinaryReader reader)
        {
            return Color.FromArgb(reader.ReadInt32());
        }

        /// <summary>
        /// Stores the colour as one 32-bit ARGB integer, so a named colour is saved by its value
        /// and reads back without its name.
        /// </summary>
        public static void WriteColor(Color clr, BinaryWriter writer)
        {
            writer.Write(clr.ToArgb());
        }

        /// <summary>
        /// Writes five Int32 values in a fixed order: Alignment, FormatFlags, HotkeyPrefix,
        /// LineAlignment, Trimming. LoadStringFormat reads them in the same order, so the two
        /// methods must change together.
        /// </summary>
        public static void SaveStringFormat(StringFormat stringFormat, BinaryWriter w)
        {
            int alignment = (int)stringFormat.Alignment;
            w.Write(alignment);
            int formatFlags = (int)stringFormat.FormatFlags;
            w.Write(formatFlags);
            int hotkeyPrefix = (int)stringFormat.HotkeyPrefix;
            w.Write(hotkeyPrefix);
            int lineAlignment = (int)stringFormat.LineAlignment;
            w.Write(lineAlignment);
            int trimming = (int)stringFormat.Trimming;
            w.Write(trimming);
        }

        /// <summary>
        /// Reads the five values written by SaveStringFormat back onto an existing StringFormat.
        /// </summary>
        public static void LoadStringFormat(StringFormat stringFormat, BinaryReader r)
        {
            int v = r.ReadInt32();
            stringFormat.Alignment = (StringAlignment)v;
            v = r.ReadInt32();
            stringFormat.FormatFlags = (StringFormatFlags)v;
            v = r.ReadInt32();
            stringFormat.HotkeyPrefix = (HotkeyPrefix)v;
            v = r.ReadInt32();
            stringFormat.LineAlignment = (StringAlignment)v;
            v = r.ReadInt32();
            stringFormat.Trimming = (StringTrimming)v;
        }

        /// <summary>
        /// Writes an element named localName whose Bold, Italic, Underline and Strikeout children
        /// hold "true" or "false" as produced by XmlConvert.
        /// </summary>
        public static void SaveFontStyleToXml(XmlWriter writer, string localName, System.Drawing.FontStyle fontStyle)
        {
            writer.WriteStartElement(localName);
            bool bold = (fontStyle & System.Drawing.FontStyle.Bold) != 0;
            writer.WriteElementString("Bold", XmlConvert.ToString(bold));
            bool italic = (fontStyle & System.Drawing.FontStyle.Italic) != 0;
            writer.WriteElementString("Italic", XmlConvert.ToString(italic));
            bool underline = (fontStyle & System.Drawing.FontStyle.Underline) != 0;
            writer.WriteElementString("Underline", XmlConvert.ToString(underline));
            bool strikeout = (fontStyle & System.Drawing.FontStyle.Strikeout) != 0;
            writer.WriteElementString("Strikeout", XmlConvert.ToString(strikeout));
            writer.WriteEndElement();
        }

        /// <summary>
        /// Reads the children written by SaveFontStyleToXml until the closing localName element,
        /// comparing names case-insensitively. Missing flags stay false. An unknown child element
        /// stops the reading but keeps the flags found so far.
        /// </summary>
        public static System.Drawing.FontStyle LoadFontStyleFromXml(XmlReader reader, string localName)
        {
            bool bold = false;
            bool italic = false;
            bool underline = false;
            bool strikeout = false;
            while (reader.Read())
            {
                if (reader.NodeType == XmlNodeType.EndElement && string.Compare(localName, reader.LocalName, true) == 0)
                {
                    break;
                }
                else if (reader.NodeType == XmlNodeType.Element)
                {
                    if (string.Compare(reader.LocalName, "Bold", true) == 0)
                    {
                        // bool.Parse accepts "true" and "false" in any case, which matches
                        // XmlConvert's output.
                        bold = bool.Parse(reader.ReadString());
                        continue;
                    }
                    else if (string.Compare(reader.LocalName, "Italic", true) == 0)
                    {
                        italic = bool.Parse(reader.ReadString());
                        continue;
                    }
                    else if (string.Compare(reader.LocalName, "Underline", true) == 0)
                    {
                        underline = bool.Parse(reader.ReadString());
                        continue;
                    }
                    else if (string.Compare(reader.LocalName, "Strikeout", true) == 0)
                    {
                        strikeout = bool.Parse(reader.ReadString());
                        continue;
                    }
                    else
                    {
                        break;
                    }
                }
            }
            // The flags that were found are combined onto Regular.
            System.Drawing.FontStyle fontStyle = System.Drawing.FontStyle.Regular;
            if (bold)
            {
                fontStyle |= System.Drawing.FontStyle.Bold;
            }
            if (italic)
            {
                fontStyle |= System.Drawing.FontStyle.Italic;
            }
            if (underline)
            {
                fontStyle |= System.Drawing.FontStyle.Underline;
            }
            if (strikeout)
            {
                fontStyle |= System.Drawing.FontStyle.Strikeout;
            }
            return fontStyle;
        }

    }
}
