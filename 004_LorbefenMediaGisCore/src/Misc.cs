/*
 * Static GIS helpers for map picking, canvas background fill, degree-to-DMS formatting,
 * great-circle distance and rectangle clipping of open and closed multipart shapes, plus a 3x3
 * affine matrix type. FindShape walks the data source's layers from the last index down to 0 and
 * queries each layer's shape enumerator with a spatial filter around the clicked point. The
 * clipping routines read a shape's points part by part, collect the visible runs in local arrays,
 * then clear the shape and write the clipped points and part offsets back. MatrixReal uses
 * column-vector convention: translation sits in column 2, and BuildTransformationMatrix
 * left-multiplies each step so scale applies first, then rotation, then translation.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Lorbefen.MediaGis.StringManager;

namespace Lorbefen.MediaGis.Core
{
  /// <summary>
  /// Holds only static members; none of them keep state between calls.
  /// </summary>
  public class Misc
  {
    #region General conversion routines

#region Shape Finder

    /// <summary>
    /// Same as the full overload with discardShapes set to null, so no shape index is skipped.
    /// </summary>
    public static bool FindShape(DataSource ds, Grapher grapher, RectReal visualWindow, double x, double y, int aperture,
      string layerName, out Layer resultLayer, out int resultOid, out int resultNumPoint, List<LayerOidPair> list,
      bool includeNonSelectables, StringList selectedLayers)
    {
      return FindShape(ds, grapher, visualWindow, x, y, aperture, layerName, out resultLayer, out resultOid, out resultNumPoint, list, includeNonSelectables, selectedLayers, null);
    }

    /// <summary>
    /// Returns true if a shape lies within the pick aperture of (x, y). With list null, the first
    /// hit fills the out values and returns at once. With a list, every hit is appended, and the
    /// out values keep the first one added. resultNumPoint gets the PointCode of the hit, or 0 for
    /// a place-symbol hit. The out values are -1 and null when nothing is found.
    /// </summary>
    public static bool FindShape(DataSource ds, Grapher grapher, RectReal visualWindow, double x, double y, int aperture,
      string layerName, out Layer resultLayer, out int resultOid, out int resultNumPoint, List<LayerOidPair> list,
      bool includeNonSelectables, StringList selectedLayers, int[] discardShapes)
    {
      resultLayer = null;
      resultOid = -1;
      resultNumPoint = -1;
      if (ds == null || ds.Layers.Count == 0)
        return false;
      int i;
      int startLayerIndex;
      int endLayerIndex;
      double distance;
      double minDist;
      double realAperture;
      PointReal aperturePt;
      PointReal p;
      bool found = false;
      Layer l;
      BaseShape bs;
      RectReal ab;

      p = Globals.Point2D(x, y);

      // The aperture arrives as a full width in device units and is halved into a radius. For
      // example, 10 becomes 5.
      aperture = aperture / 2;

      aperturePt = Globals.Point2D(grapher.DistToRealX(aperture), grapher.DistToRealY(aperture));

      // realAperture takes the larger axis of the radius in real units and multiplies it by
      // sqrt(2), the half-diagonal of the pick square. If DistToRealX(5)=2 and DistToRealY(5)=3,
      // it becomes 3*1.414, about 4.24.
      realAperture = aperturePt.X > aperturePt.Y ? aperturePt.X : aperturePt.Y;
      realAperture = Math.Sqrt(2.0) * realAperture;
      // minDist is never lowered later, so each candidate is tested against the same threshold
      // rather than against the nearest hit so far.
      minDist = realAperture;

      // A named layer that exists limits the search to that single index. An unknown or empty name
      // searches every layer, from the top of the list down to 0.
      if (!string.IsNullOrEmpty(layerName))
      {
        startLayerIndex = ds.Layers.IndexOf(layerName);
        endLayerIndex = startLayerIndex;
        if (startLayerIndex < 0)
        {
          startLayerIndex = ds.Layers.Count - 1;
          endLayerIndex = 0;
        }
      }
      else
      {
        startLayerIndex = ds.Layers.Count - 1;
        endLayerIndex = 0;
      }

      grapher.RealToPoint(p);

      int placeShapeIndex = Globals.GetShapeIndex(typeof(PlaceShape));

      for (i = startLayerIndex; i >= endLayerIndex; i--)
      {
        l = ds.Layers[i];
        if (l.Selectable || includeNonSelectables)
        {
          // Only layers that are visible, open and within both their own zoom range and their
          // thematics' zoom range can be picked.
          if (l.Visible && l.IsOpened && l.IsInZoomRange(grapher) && l.Thematics.IsInZoomRange(grapher))
          {
            if (selectedLayers == null || selectedLayers.IndexOf(l.Name) >= 0)
            {

              // Layers that override the symbol height are picked with a box sized by that height
              // in real units, instead of by the aperture.
              if (l.UniqueShapeIndex != 0 && Globals.GetShapeType(l.UniqueShapeIndex).IsAssignableFrom(typeof(PlaceShape)) &&
              Globals.GetShapeType(l.UniqueShapeIndex).IsAssignableFrom(typeof(PlaceShape)) && l.OverrideSymbolHeight > 0f)
              {
                double symHeight = grapher.PointsToRealY(l.OverrideSymbolHeight);
                RectReal searchRect = Globals.Rect2D(x - symHeight, y - symHeight, x + symHeight, y + symHeight);
                IShapeEnumerator ise = l.GetEnumerator();
                ise.SetGraphicFilter(searchRect, false);
                ise.Reset();
                try
                {
                  while (ise.MoveNext())
                  {
                    if (!ise.IsDeleted)
                    {
                      int shIndex = ise.ShapeIndex;
                      if (shIndex == placeShapeIndex)
                      {
                        int oid = ise.Oid;

                        RectReal realLayerBox = ise.Bounds;
                        // The shape's bounds are inflated by the symbol height minus their current
                        // size, so the hit box follows the drawn symbol rather than the stored
                        // geometry.
                        realLayerBox.Inflate(symHeight - realLayerBox.Width, symHeight - realLayerBox.Height);
                        if (realLayerBox.IsPointInside(p))
                        {
                          found = true;
                          if (list != null)
                          {
                            if (list.Count == 0)
                            {
                              resultLayer = l;
                              resultOid = oid;
                              resultNumPoint = 0;
                            }
                            list.Add(new LayerOidPair(l, oid));
                          }
                          else
                          {
                            resultLayer = l;
                            resultOid = oid;
                            resultNumPoint = 0;
                            return true;
                          }
                        }
                      }
                    }
                  }
                }
                finally
                {
                  // Runs on every exit from the try, including the early return, so the enumerator
                  // never keeps the search filter.
                  ise.CancelFilter();
                }
                // if has found it...
                if (found)
                  return found;
              }

              IShapeEnumerator ise2 = l.GetEnumerator();
              // The generic pass filters the enumerator by a square of half-side realAperture
              // around the unconverted (x, y).
              ise2.SetGraphicFilter(Globals.Rect2D(x - realAperture, y - realAperture, x + realAperture, y + realAperture), false);
              ise2.Reset();
              try
              {
                while (ise2.MoveNext())
                {
                  if (!ise2.IsDeleted)
                  {
                    int oid = ise2.Oid;

                    bs = ise2.LoadShape();

                    bool skipIt = false;
                    // Shapes whose ShapeIndex appears in discardShapes are skipped after being
                    // loaded.
                    if (discardShapes != null && discardShapes.Length > 0)
                    {
                      foreach (int i2 in discardShapes)
                      {
                        if (bs.ShapeIndex == i2)
                        {
                          skipIt = true;
                          break;
                        }
                      }
                      if (skipIt)
                        continue;
                    }
                    
                    bool ok = false;
                    int pointCode = -1;
                    ab = ise2.Bounds;
                    // The bounds are widened by the per-axis aperture, which is a cheap reject
                    // before the more costly PointCode test.
                    ab.Emin.X -= aperturePt.X;
                    ab.Emax.X += aperturePt.X;
                    ab.Emin.Y -= aperturePt.Y;
                    ab.Emax.Y += aperturePt.Y;
                    if (Globals.IsPointInBox2D(p, ab))
                    {
                      distance = 0;
                      // PointCode fills distance and returns a code. The hit is accepted only when
                      // the code is at least PICKED_INTERIOR and the distance stays within
                      // minDist.
                      pointCode = bs.PointCode(p, realAperture, ref distance, Globals.Preferences.SelectPickingInside, true);
                      if (pointCode >= Globals.PICKED_INTERIOR && distance <= minDist)
                        ok = true;
                      if (ok)
                      {
                        found = true;
                        if (list != null)
                        {
                          if (list.Count == 0)
                          {
                            resultLayer = l;
                            resultOid = oid;
                            resultNumPoint = pointCode;
                          }
                          list.Add(new LayerOidPair(l, oid));
                        }
                        else
                        {
                          resultLayer = l;
                          resultOid = oid;
                          resultNumPoint = pointCode;
                          return true;
                        }
                      }
                    }
                  }
                }
              }
              finally
              {
                ise2.CancelFilter();
              }
            }
          }
        }
      }
      return found;
    }
#endregion

    public static void ClearCanvas(System.Drawing.Graphics graphics, Rectangle rect, GraphicMaster gm)
    {
      // Zero-size rectangles and NoFill return early. This also keeps an empty rectangle away from
      // LinearGradientBrush.
      if (rect.Width == 0 || rect.Height == 0 || gm.BackgroundFillStyle == FillStyle.NoFill)
        return;

      if (gm.BackgroundFillStyle == FillStyle.Solid)
      {
        using (Brush bgBrush = new SolidBrush(gm.BackColor))
          graphics.FillRectangle(bgBrush, rect);
      }
      else
      {
        Brush newBrush = null;
        LinearGradientMode lgm = LinearGradientMode.Horizontal;
        // Maps the stored gradient direction onto the GDI+ mode. Any value not listed falls back
        // to Vertical.
        switch (gm.BackgroundLinearGradientDirection)
        {
          case QuickGradientLinearDirection.BackwardDiagonal:
            lgm = LinearGradientMode.BackwardDiagonal;
            break;
          case QuickGradientLinearDirection.ForwardDiagonal:
            lgm = LinearGradientMode.ForwardDiagonal;
            break;
          case QuickGradientLinearDirection.Horizontal:
            lgm = LinearGradientMode.Horizontal;
            break;
          case QuickGradientLinearDirection.Vertical:
            lgm = LinearGradientMode.Vertical;
            break;
          default:
            lgm = LinearGradientMode.Vertical;
            break;
        }
        newBrush = new LinearGradientBrush(rect, gm.BackColor, gm.BackColor2, lgm);
        if (newBrush != null)
        {
          graphics.FillRectangle(newBrush, rect);
          (newBrush as IDisposable).Dispose();
        }
      }
    }

    /// <summary>
    /// Formats decimal degrees as degrees, whole minutes and seconds, with numdec decimals on the
    /// seconds.
    /// </summary>
    public static string DegToDMS(double deg, int numdec)
    {
      // The cast truncates toward zero, so the sign stays on the degrees, and minutes and seconds
      // are built from the absolute remainder. For 40.5 with numdec 2, this gives 40, then 30
      // minutes, then 0 seconds, giving 40°30'0.00".
      int grados = (int)deg;
      double residuo = Math.Abs(deg - grados);
      residuo *= 60;
      int grados2 = (int)residuo;
      residuo -= grados2;
      double segundos = residuo * 60;
      // When deg is negative but its degree part is 0, the sign would otherwise be lost, so "-" is
      // prefixed. For -0.5, this gives -0°30'... .
      string tmp = (deg < 0 && grados == 0 ? "-" : "") + "{0}°{1}'{2:N" + numdec.ToString() + "}\"";
      return string.Format(tmp, grados, grados2, segundos);
    }

    public static Color GetRandomColor()
    {
      Random rnd = new Random();
      Color rndColor = Color.FromArgb(rnd.Next(0, 256), rnd.Next(0, 256), rnd.Next(0, 256));
      return rndColor;
    }
    #endregion

    #region Points and distances

    /// <summary>
    /// converts lat-long coords....
    /// </summary>
    private static void LatLongToXYZ(double dLat, double dLong, out double x,
                                          out double y, out double z)
    {
      // Maps a latitude/longitude pair in degrees to a point on the unit sphere.
      // GetGreatCircleDistance compares two of these through their dot product.
      const double DEG_TO_RAD = 0.0174532925199433;
      double dRadLat, dRadLong, dComput;

      dRadLat = DEG_TO_RAD * (dLat);
      dRadLong = DEG_TO_RAD * (dLong);
      dComput = Math.Abs(Math.Cos(dRadLat));
      x = Math.Cos(dRadLong) * dComput;
      y = Math.Sin(dRadLong) * dComput;
      z = Math.Sin(dRadLat);

    }

    /// <summary>
    /// computes distance between 2 geographic positions (lat-long pairs)
    /// </summary>
    public static double CalcGreatCircleDistance(double Lat1, double Long1, double Lat2, double Long2)
    {
      // Returns great circle distance in kilometers given an arbitrary
      // lat/long pair on the earth in degrees (instead of radians).

      double R;
      double LatR1 = Lat1 * 0.017453292519943295;
      double LongR1 = Long1 * 0.017453292519943295;
      double LatR2 = Lat2 * 0.017453292519943295;
      double LongR2 = Long2 * 0.017453292519943295;
      double LongDlta = LongR2 - LongR1;
      double LatDlta = LatR2 - LatR1;

      // Haversine formula: a is the squared half-chord, and c is the central angle in radians.
      double a = Math.Pow(Math.Sin(LatDlta / 2), 2) + Math.Cos(LatR1) * Math.Cos(LatR2) * Math.Pow(Math.Sin(LongDlta / 2), 2);
      double c = 2 * Math.Atan2(Math.Sqrt(a), Math.Sqrt(1 - a));

      // Multiplying by R turns the angle into a distance. The result is in the units of R.
      R = 6376.5;

      double result = R * c;
      return result;
    }

    /// <summary>
    /// Both positions go through unit-sphere vectors. The result is the central angle between them
    /// multiplied by dRadius.
    /// </summary>
    public static double GetGreatCircleDistance(double dStartLat, double dStartLong, double dDestLat, double dDestLong)
    {
      double dRadius = 6378136.0;

      double sx, sy, sz;
      LatLongToXYZ(dStartLat, dStartLong, out sx, out sy, out sz);
      double ex, ey, ez;
      LatLongToXYZ(dDestLat, dDestLong, out ex, out ey, out ez);
      //
      // if the points are too close together, use the x, y, z distances as an approximation!!
      //
      double dXDiff, dYDiff, dZDiff, distance;
      // Both vectors have unit length, so the dot product is the cosine of the angle between them.
      double dDotProd = sx * ex + sy * ey + sz * ez;
      // Nearly equal points use the straight chord length, which matches the arc at tiny angles.
      // Otherwise, atan(-d/sqrt(1-d²)) + 2*atan(1) equals acos(d). A dot product of -1 (antipodal
      // points) would divide by zero, so it takes Math.PI directly.
      if (dDotProd > 0.999999)
      {
        dXDiff = ex - sx;
        dYDiff = ey - sy;
        dZDiff = ez - sz;
        distance = Math.Sqrt((dXDiff * dXDiff) + (dYDiff * dYDiff) + (dZDiff * dZDiff));
      }
      else if (dDotProd > -1.0)
      {
        double dSqrt = Math.Sqrt(-dDotProd * dDotProd + 1.0);
        distance = (Math.Atan(-dDotProd / dSqrt) + (2.0 * Math.Atan(1.00)));
      }
      else
        distance = Math.PI;
      return distance * dRadius;
    }

    /// <summary>
    /// Appends the first VisPoints entries of TmpPts to EntPts at offset n1. It records where the
    /// new part starts in Parts[PartCount], then advances both counters.
    /// </summary>
    private static void AddPolyline(int VisPoints, PointReal[] TmpPts, PointReal[] EntPts, int[] Parts, ref int PartStart, ref int PartCount, ref int n1)
    {

      for (int i = 0; i < VisPoints; i++)
      {
        EntPts[n1] = TmpPts[i];
        n1++;
      }
      Parts[PartCount] = PartStart;
      PartStart += VisPoints;
      PartCount++;
    }

    #endregion

    #region Clipping

    /// <summary>
    /// Clips a polyline to clipArea in place. Each part may split into several output parts
    /// wherever it leaves and re-enters the area. Parts holds the start index of each part, and
    /// fewer than two entries means the whole point list is a single part.
    /// </summary>
    public static void ClipOpenedShape(BaseShape shape, RectReal clipArea)
    {
      if (shape.Points.Count == 0)
        return;
      int i, j;

      int curPart = 0;
      int curPartIndex = 0;
      int nextPartIndex;

      if (shape.Points.Parts.Count < 2)
      {
        curPartIndex = 0;
        nextPartIndex = shape.Points.Count - 1;
      }
      else
      {
        curPartIndex = shape.Points.Parts[0];
        nextPartIndex = shape.Points.Parts[curPart + 1] - 1;
      }

      PointReal p, p2;
      PointReal[] TmpPts;
      PointReal[] EntPts;
      int[] Parts;
      int arraySize;
      int npArraySize;

      arraySize = shape.Points.Count + 4;
      npArraySize = shape.Points.Count + shape.Points.Parts.Count + 4;

      TmpPts = new PointReal[arraySize];
      // The output buffers are sized from the input point and part counts, with room left over for
      // the extra points created at crossings.
      EntPts = new PointReal[arraySize * 2];
      Parts = new int[npArraySize * 2];

      ClipCodes ccodes;

      int entPointCount = 0;
      int entPartCount = 0;
      int entPartIndex = 0;
      int visPoints;

      while (true)
      {
        visPoints = 0;
        // The test uses the bounds of the whole shape, not of the part. When the shape lies fully
        // inside, the part is copied without clipping.
        if (shape.Bounds.IsFullInsideBounds(clipArea))
        {

          for (j = curPartIndex; j <= nextPartIndex; j++)
          {
            // Indices are shifted by curPartIndex so each part fills TmpPts from 0.
            TmpPts[j - curPartIndex] = shape.Points[j];
          }
          visPoints = nextPartIndex - curPartIndex + 1;
        }
        else
        {
          ccodes = ClipCodes.NotVisible;
          p2 = PointReal.Empty;
          for (j = curPartIndex + 1; j <= nextPartIndex; j++)
          {
            p = shape.Points[j - 1];
            p2 = shape.Points[j];
            // ClipLine2D trims the segment's endpoints in place to the area and reports through
            // flags whether the segment is visible and whether the second endpoint was cut.
            ccodes = Globals.ClipLine2D(clipArea, ref p.X, ref p.Y, ref p2.X, ref p2.Y);
            if ((ccodes & ClipCodes.NotVisible) == 0)
            {
              TmpPts[visPoints] = p;
              visPoints++;
            }
            // A cut second endpoint means the line leaves the area here. The run ends at the
            // crossing and is flushed as its own part, so a line that exits and re-enters yields
            // two parts.
            if ((ccodes & ClipCodes.Second) != 0)
            {
              TmpPts[visPoints] = p2;
              visPoints++;
              AddPolyline(visPoints, TmpPts, EntPts, Parts, ref entPartIndex, ref entPartCount, ref entPointCount);
              visPoints = 0;
            }
          }
          // After the loop, ccodes and p2 describe the last segment. If that segment was visible
          // and not cut, its end point still has to be appended. A single-point part never enters
          // the loop, so it adds nothing.
          if ((ccodes & ClipCodes.NotVisible) == 0)
          {
            TmpPts[visPoints] = p2;
            visPoints++;
          }
        }
        if (visPoints > 0)
          AddPolyline(visPoints, TmpPts, EntPts, Parts, ref entPartIndex, ref entPartCount, ref entPointCount);
        // Stops after the only part or the last part. Otherwise, the next part runs to the
        // following part's start minus one, or to the last point for the final part.
        if (shape.Points.Parts.Count < 2 || curPart >= shape.Points.Parts.Count - 1)
          break;
        curPart++;
        curPartIndex = shape.Points.Parts[curPart];
        nextPartIndex = curPart < shape.Points.Parts.Count - 1 ?
                                  shape.Points.Parts[curPart + 1] - 1 :
                                  shape.Points.Count - 1;
      }

      // Parts are written back only when more than one output part exists, which keeps single-part
      // results in the same single-part form as the input.
      shape.Points.Clear();

      if (entPartCount > 1)
      {
        for (i = 0; i < entPartCount; i++)
          shape.Points.Parts.Add(Parts[i]);
      }

      for (i = 0; i < entPointCount; i++)
      {
        shape.Points.Add(EntPts[i]);
      }
    }

    /// <summary>
    /// Clips polygon rings to clipArea in two passes, against the left/right edges and then the
    /// top/bottom edges. Each part is kept as one ring, and rings left with fewer than two points
    /// are dropped.
    /// </summary>
    public static void ClipClosedShape(BaseShape shape, RectReal clipArea)
    {
      // nothing to clip in an empty shape
      if (shape.Points.Count == 0)
        return;

      // Two-point shapes (lines) are clipped as opened shapes
      if (shape.Points.Count == 2)
      {
        ClipOpenedShape(shape, clipArea);
        return;
      }

      int i, j, k, entPointCount, entPartCount, visPoints;
      int startPartIndex, endPartIndex, entPartIndex;

      int curPart = 0;
      if (shape.Points.Parts.Count < 2)
      {
        startPartIndex = 0;
        endPartIndex = shape.Points.Count - 1;
      }
      else
      {
        startPartIndex = shape.Points.Parts[curPart];
        endPartIndex = shape.Points.Parts[curPart + 1] - 1;
      }

      int entPointsSize = shape.Points.Count * 4 + 4;
      int tmpPointsSize = shape.Points.Count * 2 + 4;

      PointReal p1, p2;
      ClipCodes ccodes;

      PointReal[] ent = new PointReal[entPointsSize];
      PointReal[] tmp = new PointReal[tmpPointsSize];
      PointReal[] entPoints = new PointReal[entPointsSize * 2];
      int[] entPartIndexes = new int[tmpPointsSize];

      entPartCount = 0;
      entPointCount = 0;
      entPartIndex = 0;

      while (true)
      {
        visPoints = 0;
        if (shape.Bounds.IsFullInsideBounds(clipArea))
        {
          for (j = startPartIndex; j <= endPartIndex; j++)
          {
            ent[j - startPartIndex] = shape.Points[j];
          }
          visPoints = endPartIndex - startPartIndex + 1;
        }
        else
        {
          for (i = startPartIndex; i <= endPartIndex; i++)
          {
            //Get the coordinates of the endpoints
            p1 = shape.Points[i];
            // The last vertex pairs with the part's first vertex, so the closing edge of the ring
            // is clipped too.
            if (i < endPartIndex)
              p2 = shape.Points[i + 1];
            else
              p2 = shape.Points[startPartIndex];
            // The first pass only bounds x. Its output in tmp becomes the input ring for the y
            // pass.
            ccodes = Globals.ClipLineLeftRight2D(clipArea, ref p1.X, ref p1.Y, ref p2.X, ref p2.Y);
            if ((ccodes & ClipCodes.NotVisible) == 0)
            {
              // p1
              tmp[visPoints] = p1;
              visPoints++;
            }
            if ((ccodes & ClipCodes.Second) != 0)
            {
              // p2
              tmp[visPoints] = p2;
              visPoints++;
            }
          }
          // Repeats the first kept point at the end, so the second pass also sees the edge that
          // closes the ring.
          tmp[visPoints] = tmp[0];
          visPoints += 1;

          int TotalVertexes = 0;
          for (i = 0; i < visPoints - 1; i++)
          {
            p1 = tmp[i];
            p2 = tmp[i + 1];
            // The second pass clips each tmp edge against the top and bottom bounds, and its
            // output into ent is the final ring for the part.
            ccodes = Globals.ClipLineUpBottom2D(clipArea, ref p1.X, ref p1.Y, ref p2.X, ref p2.Y);
            if ((ccodes & ClipCodes.NotVisible) == 0)
            {
              ent[TotalVertexes] = p1;
              TotalVertexes += 1;
            }

            if ((ccodes & ClipCodes.Second) != 0)
            {
              ent[TotalVertexes] = p2;
              TotalVertexes += 1;
            }
          }
          visPoints = TotalVertexes;
        }
        // Only runs of two or more points become parts. entPartIndexes records where each kept
        // ring starts in entPoints.
        if (visPoints > 1)
        {
          for (k = 0; k < visPoints; k++)
          {
            entPoints[entPointCount] = ent[k];
            entPointCount += 1;
          }
          entPartIndexes[entPartCount] = entPartIndex;
          entPartIndex += visPoints;
          entPartCount += 1;
        }
        if (shape.Points.Parts.Count < 2 || curPart >= shape.Points.Parts.Count - 1)
          break;
        curPart++;
        startPartIndex = shape.Points.Parts[curPart];
        // The final part ends at the last point, and every other part ends one before the next
        // part's start.
        endPartIndex = curPart < (shape.Points.Parts.Count - 1) ? shape.Points.Parts[curPart + 1] - 1 : shape.Points.Count - 1;
      }
      shape.Points.Clear();

      // Add the parts if there're more than one
      if (entPartCount > 1)
      {
        for (i = 0; i < entPartCount; ++i)
          shape.Points.Parts.Add(entPartIndexes[i]);
      }
      // Add the points to the shape
      for (i = 0; i < entPointCount; i++)
      {
        shape.Points.Add(entPoints[i]);
      }
    }
    #endregion
  }

#region MatrixReal

  /// <summary>
  /// A 3x3 matrix for 2D affine transforms. Points are treated as column vectors (x, y, 1), so rows
  /// 0 and 1 give x' and y', and column 2 holds the translation.
  /// </summary>
  public class MatrixReal
  {

    /// <summary>
    /// A single instance built once and shared by every reader of this field.
    /// </summary>
    public static readonly MatrixReal IDENTITY_MATRIX2D = new MatrixReal(true);

    private double[,] _matrix = new double[3, 3];
    public double[,] Matrix
    {
      get { return _matrix; }
      // The setter stores the given array reference as it is. CopyFrom copies values instead.
      set { _matrix = value; }
    }

    public double this[int row, int col]
    {
      get { return _matrix[row, col]; }
      set { _matrix[row, col] = value; }
    }

    /// <summary>
    /// Passing false leaves all nine entries at 0.
    /// </summary>
    public MatrixReal(bool identity)
    {
      if (identity)
        SetToIdentity();
    }

    public MatrixReal(MatrixReal m)
    {
      CopyFrom(m);
    }

    public void SetToIdentity()
    {
      for (int i = 0; i < 3; i++)
        for (int j = 0; j < 3; j++)
          _matrix[i, j] = (i == j) ? 1 : 0;
    }

    public bool IsIdentity()
    {
      // A matrix without an array is treated as identity.
      if (_matrix == null)
        return true;
      bool retVal = true;

      for (int i = 0; i < 3; i++)
        for (int j = 0; j < 3; j++)
        {
          if ((i == j && _matrix[i, j] != 1) || (i != j && _matrix[i, j] != 0))
          {
            retVal = false;
            break;
          }
        }
      return retVal;
    }

    public bool IsEqualTo(MatrixReal m)
    {
      for (int i = 0; i < 3; i++)
        for (int j = 0; j < 3; j++)
          if (_matrix[i, j] != m._matrix[i, j])
            return false;
      return true;
    }

    public void LoadFromStream(BinaryReader r)
    {

#pragma warning disable 219
      // Reads and discards the 16-bit code that SaveToStream writes ahead of the values.
      short code = r.ReadInt16();
#pragma warning restore 219

      for (int i = 0; i < 3; i++)
      {
        for (int j = 0; j < 3; j++)
        {
          // Values are read in row-major order, the same order SaveToStream writes them.
          _matrix[i, j] = r.ReadDouble();
        }
      }
    }

    public void SaveToStream(BinaryWriter w)
    {
      // A record is this short code followed by nine doubles, 2 + 9*8 = 74 bytes in the
      // little-endian layout of BinaryWriter.
      short code = (short)100; // Matrix Code

      w.Write(@code);

      for (int i = 0; i < 3; i++)
      {
        for (int j = 0; j < 3; j++)
        {
          w.Write(_matrix[i, j]);
        }
      }
    }

    /// <summary>
    /// Copies values element by element, so this matrix keeps its own array and stays independent
    /// of m.
    /// </summary>
    public void CopyFrom(MatrixReal m)
    {
      for (int i = 0; i < 3; i++)
      {
        for (int j = 0; j < 3; j++)
        {
          _matrix[i, j] = m[i, j];
        }
      }
    }

    /// <summary>
    /// Returns the product m*t as a new matrix. A null t returns m itself, not a copy.
    /// </summary>
    public static MatrixReal MultiplyMatrix2D(MatrixReal m, MatrixReal t)
    {
      if (t == null)
        return m;

      MatrixReal cm = new MatrixReal(false);
      for (int i = 0; i < 3; i++)
        for (int j = 0; j < 3; j++)
          cm[i, j] = m[i, 0] * t[0, j] +
                     m[i, 1] * t[1, j] +
                     m[i, 2] * t[2, j];
      return cm;
    }

    /// <summary>
    /// Ojo, a diferencia del CNTM, su almacenamiento en forma subscript 
    /// da los valores de las matrices directamente.
    /// el producto de matrices no siempre es conmunitativo. Pero, he verificado
    /// esta función de manera profunda, de forma que cm = m1 * m2, pero
    /// m2 = cm como valor de retorno.
    /// </summary>
    /// <param name="m1"></param>
    /// <param name="m2"></param>
    public static void Matrix3x3PreMultiply(MatrixReal m1, MatrixReal m2)
    {
      if (m1 == null || m2 == null)
        return;

      // Builds the product in a temporary matrix first, because writing into m2 directly would
      // overwrite entries that later products still read.
      MatrixReal cm = new MatrixReal(false);
      for (int i = 0; i < 3; i++)
        for (int j = 0; j < 3; j++)
          cm[i, j] = m1[i, 0] * m2[0, j] +
                     m1[i, 1] * m2[1, j] +
                     m1[i, 2] * m2[2, j];
      m2.CopyFrom(cm);
    }

    public static MatrixReal MirrorAroundX()
    {
      MatrixReal m = new MatrixReal(true);
      // Negating the y scale mirrors points across the x axis: (x, y) becomes (x, -y).
      m[1, 1] = -1;
      return m;
    }

    public static MatrixReal Translate2D(double tx, double ty)
    {
      MatrixReal m = new MatrixReal(true);
      m[0, 2] = tx;
      m[1, 2] = ty;
      return m;
    }

    /// <summary>
    /// Rotates by phi radians counterclockwise about refPt. The translation column equals refPt
    /// minus the rotated refPt, so refPt stays fixed. For phi = pi/2 and refPt (1,0), the point
    /// (2,0) maps to (1,1).
    /// </summary>
    public static MatrixReal Rotate2D(double phi, PointReal refPt)
    {
      MatrixReal m = new MatrixReal(true);
      m[0, 0] = Math.Cos(phi);
      m[0, 1] = (-Math.Sin(phi));
      m[0, 2] = (refPt.X) * (1 - (Math.Cos(phi))) + refPt.Y * (Math.Sin(phi));
      m[1, 0] = Math.Sin(phi);
      m[1, 1] = Math.Cos(phi);
      m[1, 2] = refPt.Y * (1 - (Math.Cos(phi))) - refPt.X * (Math.Sin(phi));
      return m;
    }

    public static MatrixReal Skew2D(double phix, double phiy)
    {
      MatrixReal m = new MatrixReal(true);
      // Shears x by tan(phix)*y and y by tan(phiy)*x. Zero angles leave the identity entries
      // untouched.
      if (phix != 0) m[0, 1] = (Math.Tan(phix));
      if (phiy != 0) m[1, 0] = (Math.Tan(phiy));
      return m;
    }

    /// <summary>
    /// Scales about refPt, so refPt itself does not move. For sx = 2 and refPt.X = 1, x' = 2x - 1,
    /// so x = 1 stays 1 and x = 3 becomes 5.
    /// </summary>
    public static MatrixReal Scale2D(double sx, double sy, PointReal refPt)
    {
      MatrixReal m = new MatrixReal(true);
      m[0, 0] = sx;
      m[0, 2] = ((1 - sx) * refPt.X);
      m[1, 1] = sy;
      m[1, 2] = (1 - sy) * refPt.Y;
      return m;
    }

    public static MatrixReal BuildTransformationMatrix(double sx, double sy, double phi, double tx, double ty, PointReal refPt)
    {
      // Each step left-multiplies the accumulated matrix, giving m = T*R*S, and steps that would
      // change nothing are skipped. With sx = sy = 2, phi = 0, tx = 1, ty = 0 and refPt at the
      // origin, (1,1) becomes (2,2) and then (3,2).
      MatrixReal m = new MatrixReal(true);
      if (sx != 1 || sy != 1)
      {
        MatrixReal tm = Scale2D(sx, sy, refPt);
        Matrix3x3PreMultiply(tm, m);
      }
      if (phi != 0)
      {
        MatrixReal tm = Rotate2D(phi, refPt);
        Matrix3x3PreMultiply(tm, m);
      }
      if (tx != 0 || ty != 0)
      {
        MatrixReal tm = Translate2D(tx, ty);
        Matrix3x3PreMultiply(tm, m);
      }
      return m;
    }

    /// <summary>
    /// Uses the same formula as Scale2D. A factor of -1 mirrors across the line through refPt, so
    /// x' = 2*refPt.X - x.
    /// </summary>
    public static MatrixReal Reflection2D(double sx, double sy, PointReal refPt)
    {
      MatrixReal m = new MatrixReal(true);
      m[0, 0] = sx;
      m[0, 2] = (1 - sx) * refPt.X;
      m[1, 1] = sy;
      m[1, 2] = (1 - sy) * refPt.Y;
      return m;
    }

    public static PointReal TransformPoint2D(PointReal p, MatrixReal t)
    {
      // A null matrix returns the point unchanged.
      if (t == null)
        return p;
      return new PointReal(t.Matrix[0, 0] * p.X + t.Matrix[0, 1] * p.Y + t.Matrix[0, 2],
                  t.Matrix[1, 0] * p.X + t.Matrix[1, 1] * p.Y + t.Matrix[1, 2]);
    }

    /// <summary>
    /// Only the two stored corners are transformed. After a rotation or a mirror they can come out
    /// unordered and no longer bound the original area.
    /// </summary>
    public static RectReal TransformRect2D(RectReal r, MatrixReal t)
    {
      if (t == null)
        return r;
      RectReal realRet;
      realRet.Emin = TransformPoint2D(r.Emin, t);
      realRet.Emax = TransformPoint2D(r.Emax, t);

      return realRet;
    }

    public static RectReal TransformBoundingBox2D(RectReal box, MatrixReal m)
    {
      RectReal b1 = box;
      // The opposite diagonal is built so that all four corners get transformed, and
      // Globals.BoxOutBox2D then combines the two transformed rectangles.
      RectReal b2 = new RectReal(box.Xmin, box.Ymax, box.Xmax, box.Ymin);

      if (m != null)
      {
        b1 = TransformRect2D(b1, m);
        b2 = TransformRect2D(b2, m);
      }

      return Globals.BoxOutBox2D(b1, b2);
    }

  }

#endregion
}
