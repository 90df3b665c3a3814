/*
 * Holds the settings of a highlight image filter, stores them in a binary stream, and paints the
 * chosen highlight pattern straight into a bitmap's pixels. SaveToStream and LoadFromStream must
 * keep the same field order after the base class data, because the reader skips a version short
 * and then reads every other value by position. ApplyFilter locks the bitmap as 32-bit ARGB and
 * takes a centre from the inherited Position, a rotation from Angle, and radii from the image size
 * and the radius properties. It then walks every pixel once. For each pixel, the selected
 * TypeOfHighlight case layers spokes, rings and disks coloured from PrimaryColor, SecondaryColor
 * and Tint, and Transparency decides how much of that result replaces the original pixel.
 */
namespace VideoTimeline.ImageFilter
{
  using System;
  using System.Drawing;
  using System.Drawing.Imaging;
  using System.IO;
  using System.Windows.Forms;

  using VideoTimeline.MediaDraw;

  /// <summary>
  /// Settings for the highlight filter. Each property marked FilterProperty except the three
  /// colours also carries a FilterRange with four arguments. Type carries neither attribute.
  /// </summary>
  public class HighlightParams : ImageFilterParams
  {
    /// <summary>
    /// The defaults give a WaterGlint pattern with black primary, white secondary and blue tint, no
    /// rotation, circular shape, and 2.0 for every radius, line width and size value.
    /// </summary>
    public HighlightParams()
    {
      Type = TypeOfHighlight.WaterGlint;
      PrimaryColor = Color.Black;
      SecondaryColor = Color.White;
      Tint = Color.Blue;
      Angle = 0.0;
      WideEllipse = 0.0;
      InnerRadius = 2.0;
      MiddleRadius = 2.0;
      OuterRadius = 2.0;
      OverallLineWidth = 2.0;
      OverallSize = 2.0;
      // 255 makes fTranspRate 1.0 in ApplyFilter, so covered pixels take the computed colour with
      // none of the original mixed back in.
      Transparency = 255;
    }

    /// <summary>
    /// Reports the filter kind to the base class, and this class answers Highlight.
    /// </summary>
    protected override ImageFilterType GetFilterType()
    {
      return ImageFilterType.Highlight;
    }

    /// <summary>
    /// Chooses the switch case in ApplyFilter. Saturn also halves flarehalfs, so its radii come out
    /// at half size. A value that matches no case leaves every pixel unchanged.
    /// </summary>
    public TypeOfHighlight Type { get; set; }

    /// <summary>
    /// Read only by Saturn, as cntPos*, where it colours the ring's inner edge and the planet
    /// disk's rim.
    /// </summary>
    [FilterProperty]
    public Color PrimaryColor { get; set; }

    /// <summary>
    /// Serves as the dstPos* colour at the centre of most gradients. Its alpha is also the srcPos*
    /// alpha, and its RGB replaces Tint's when Tint is opaque black.
    /// </summary>
    [FilterProperty]
    public Color SecondaryColor { get; set; }

    /// <summary>
    /// Supplies the RGB of the srcPos* colour, which most gradients reach toward the end of a
    /// radius. Its alpha matters only to the opaque-black test.
    /// </summary>
    [FilterProperty]
    public Color Tint { get; set; }

    /// <summary>
    /// Mixing weight of the effect over the original pixel. ApplyFilter divides it by 255, so 0
    /// leaves the image as it was and 255 writes the computed colour outright.
    /// </summary>
    [FilterRange(0, 255, 1, false)]
    [FilterProperty]
    public byte Transparency { get; set; }

    /// <summary>
    /// Rotation in units of pi. ApplyFilter multiplies it by pi, so 0.5 turns the pattern a quarter
    /// turn and the range -1.0 to 1.0 covers a full circle.
    /// </summary>
    [FilterProperty]
    [FilterRange(-1.0, 1.0, 0.1, true)]
    public double Angle { get; set; }

    /// <summary>
    /// Weights the squared rotated x by 1 + WideEllipse and the squared y by 1 - WideEllipse in the
    /// distance. At 0 the contours are circles, and positive values stretch them along the rotated
    /// y axis. Saturn also uses its sign to pick how the ring is split.
    /// </summary>
    [FilterRange(-1.0, 1.0, 0.1, true)]
    [FilterProperty]
    public double WideEllipse { get; set; }

    /// <summary>
    /// Multiplied by flarehalfs to give nInnerRadius in pixels. With 2.0 on a 640 by 480 image,
    /// flarehalfs is 11 and the inner radius is 22.
    /// </summary>
    [FilterRange(0.0, 20.0, 1.0, true)]
    [FilterProperty]
    public double InnerRadius { get; set; }

    /// <summary>
    /// Multiplied by flarehalfs and 2 to give nMiddleRadius, so equal Inner, Middle and Outer
    /// values put the three radii in a 1 : 2 : 3 ratio.
    /// </summary>
    [FilterRange(0.0, 20.0, 1.0, true)]
    [FilterProperty]
    public double MiddleRadius { get; set; }

    /// <summary>
    /// Multiplied by flarehalfs and 3 to give nOuterRadius. With the default 2.0 and flarehalfs 11,
    /// that is 66 pixels.
    /// </summary>
    [FilterProperty]
    [FilterRange(0.0, 20.0, 1.0, true)]
    public double OuterRadius { get; set; }

    /// <summary>
    /// Used as nLineWidth in pixels for the half-widths of straight bands. Several patterns also
    /// scale it into an angular half-width, such as nLineWidth * pi / 720 radians.
    /// </summary>
    [FilterRange(0.0, 20.0, 1.0, true)]
    [FilterProperty]
    public double OverallLineWidth { get; set; }

    /// <summary>
    /// Scales flarehalfs, the pixel unit all three radii are built from, as (width + height) *
    /// OverallSize / 200.
    /// </summary>
    [FilterRange(0.0, 20.0, 1.0, true)]
    [FilterProperty]
    public double OverallSize { get; set; }

    /// <summary>
    /// Reads the block SaveToStream writes after the base data: a 16-bit version, the type byte,
    /// three colours as 32-bit ARGB, the transparency byte and seven doubles, 72 bytes in all.
    /// </summary>
    public override void LoadFromStream(BinaryReader reader)
    {
      // The base fields come first, so the stream position lands on this class's own block.
      base.LoadFromStream(reader);

      // Consumes the version short only to move past it. Its value has no effect on what is read
      // next.
      reader.ReadInt16();

      // The byte is cast without a range check, so an unknown value loads fine and then matches no
      // case in ApplyFilter.
      Type = (TypeOfHighlight)reader.ReadByte();

      // Color.FromArgb returns an unnamed colour even when its value equals a named one. This is
      // why ApplyFilter compares Tint by ToArgb.
      PrimaryColor = Color.FromArgb(reader.ReadInt32());
      SecondaryColor = Color.FromArgb(reader.ReadInt32());
      Tint = Color.FromArgb(reader.ReadInt32());

      // A single byte, matching the byte property that SaveToStream writes.
      Transparency = reader.ReadByte();

      // The seven doubles are read in the order SaveToStream writes them. Reordering either side
      // shifts every later value.
      Angle = reader.ReadDouble();
      WideEllipse = reader.ReadDouble();
      InnerRadius = reader.ReadDouble();
      MiddleRadius = reader.ReadDouble();
      OuterRadius = reader.ReadDouble();
      OverallLineWidth = reader.ReadDouble();
      OverallSize = reader.ReadDouble();
    }

    /// <summary>
    /// Writes the base data, then the block LoadFromStream expects: a version short of 100, Type as
    /// one byte, the colours as ARGB ints, Transparency, and the seven doubles.
    /// </summary>
    public override void SaveToStream(BinaryWriter writer)
    {
      base.SaveToStream(writer);

      // Puts a version field at the start of the block. LoadFromStream reads it without acting on
      // its value.
      var version = (short)100;

      writer.Write(version);

      // Narrowed to one byte, so only enum values in 0..255 come back unchanged from
      // LoadFromStream.
      var typeHigh = (byte)Type;
      writer.Write(typeHigh);

      // ToArgb packs all four channels into one int. A named colour therefore comes back from
      // LoadFromStream as an unnamed colour with the same ARGB.
      writer.Write(PrimaryColor.ToArgb());
      writer.Write(SecondaryColor.ToArgb());
      writer.Write(Tint.ToArgb());

      writer.Write(Transparency);

      writer.Write(Angle);
      writer.Write(WideEllipse);
      writer.Write(InnerRadius);
      writer.Write(MiddleRadius);
      writer.Write(OuterRadius);
      writer.Write(OverallLineWidth);
      writer.Write(OverallSize);
    }

    /// <summary>
    /// Draws the highlight into the given bitmap's own pixels and returns that same object; the ref
    /// parameter is not reassigned. A wait cursor shows while it runs. The finally block unlocks
    /// the bits and restores the cursor even if drawing throws.
    /// </summary>
    public override Bitmap ApplyFilter(ref Bitmap bitmap)
    {
      // Whole-image rectangle. Its width plus one and height plus one are used to normalise
      // Position into offsets below.
      var scanRect = new Rectangle(0, 0, bitmap.Width, bitmap.Height);

      // LockBits presents the data as 32bpp ARGB whatever the bitmap's own format is.

      var bmpData = bitmap.LockBits(
        new Rectangle(0, 0, bitmap.Width, bitmap.Height), ImageLockMode.ReadWrite, PixelFormat.Format32bppArgb);

      // Saved so the finally block can put back the cursor that was showing before.
      var previousCursor = Cursor.Current;
      Cursor.Current = Cursors.WaitCursor;

      try
      {
        // Stride is the byte length of one row, which can be larger than width * 4 when rows are
        // padded.
        int offset = bmpData.Stride;
        var scan0 = bmpData.Scan0;
        // Pointer access to the locked bits needs the project built with unsafe code enabled.
        unsafe {
          var p = (byte *)(void *)scan0;
          // Bytes to skip at the end of each row to reach the next row's first pixel. It is zero
          // when the stride is exactly width * 4.
          var offsetGap = offset - (bitmap.Width * 4);
          const int nPixelSize = 4;

          // processing
          byte r, g, b, a;

          // get source image size
          var srcRect = new Rectangle(0, 0, bitmap.Width, bitmap.Height);
          // srcPos* is the colour most gradients reach toward the end of a radius: Tint's RGB with
          // SecondaryColor's alpha.
          int srcPosB = Tint.B;
          int srcPosG = Tint.G;
          int srcPosR = Tint.R;
          int srcPosA = SecondaryColor.A;

          // Only the ARGB value is compared, so a black made with FromArgb, such as one loaded
          // from a stream, takes this branch as well.
          if (Tint.ToArgb() == Color.Black.ToArgb())
          {
            // Opaque black Tint falls back to SecondaryColor's RGB. Source and destination then
            // match, so every dst-to-src gradient becomes one flat colour.
            srcPosB = SecondaryColor.B;
            srcPosG = SecondaryColor.G;
            srcPosR = SecondaryColor.R;
          }

          // dstPos* is SecondaryColor, the colour most gradients start from at the centre, where
          // the rate is 0.
          int dstPosB = SecondaryColor.B;
          int dstPosG = SecondaryColor.G;
          int dstPosR = SecondaryColor.R;
          int dstPosA = SecondaryColor.A;
          // cntPos* holds PrimaryColor and is read only in the Saturn case.
          int cntPosB = PrimaryColor.B;
          int cntPosG = PrimaryColor.G;
          int cntPosR = PrimaryColor.R;
          int cntPosA = PrimaryColor.A;

          // The final write is f * computed + (1 - f) * original. With Transparency 128, f is
          // about 0.502, so an alpha of 200 over an original 100 becomes 150.
          double fTranspRate = (double)Transparency / 255.0;
          double fOpaqueRate = 1.0 - fTranspRate;

          // pix2 is a full turn. pix2div3 (120 degrees) and cosq1 (240 degrees) are the phase
          // offsets of the three sine weights flare1rate1 to flare1rate3.
          const double pi = 3.1415926535897932384626433832795;
          const double pix2 = pi + pi;
          const double pix2div3 = pix2 / 3.0;
          const double piHalf = pi / 2.0;
          const double piQuarter = pi / 4.0;

          const double cosq1 = 2 * pix2div3;
          // piQuartile1 is 60 degrees and piQuartile3 is 30 degrees. Their tangents, about 1.732
          // and 0.577, are the slopes tanq1 and tanq3 used for the SeaUrchin and OddOrb ray lines.
          const double piQuartile1 = pi / 3.0;
          const double piQuartile3 = pi / 6.0;
          // Five degrees. HardHexSum multiplies it by nLineWidth to get its wedge half-angle,
          // which is 10 degrees at the default width of 2.
          const double pix1divq3 = pi / 36.0;
          double tanq1 = Math.Tan(piQuartile1);
          double tanq3 = Math.Tan(piQuartile3);
          // 72 and 18 degrees. Venus places rays at 18 + 72 * i degrees, which spaces them evenly
          // around the centre.
          const double px2n3 = pix2 / 5.0;

          const double px1n3 = pi / 10.0;

          // center of the image
          int biasRotPosX = srcRect.Bottom - srcRect.Top;
          // biasRotPosX holds the image height and biasRotPosY the width. Both feed the centre and
          // flarehalfs.
          int biasRotPosY = srcRect.Right - srcRect.Left;
          // With theta = Angle * pi, xShift and yShift2 both equal sin(theta), and xShift2 and
          // yShift both equal cos(theta). These are the entries of the rotation applied to every
          // pixel offset.
          double fBiasRot = Angle * pi;
          double xShift = Math.Sin(fBiasRot);
          double xShift2 = Math.Sin(piHalf - fBiasRot);
          double yShift = Math.Cos(fBiasRot);
          double yShift2 = Math.Cos(piHalf - fBiasRot);

          // Position comes from the base class and gives the pattern centre in image pixels.
          var centerPoint = this.Position;
          // Maps Position to roughly -1..1 about the image middle. On a 640-pixel-wide image, X =
          // 480 gives (480 / 641 - 0.5) * 2, about 0.498.
          var xRate = (((double)centerPoint.X / (double)(scanRect.Right - scanRect.Left + 1)) - 0.5) * 2.0;
          var yRate = (((double)centerPoint.Y / (double)(scanRect.Bottom - scanRect.Top + 1)) - 0.5) * 2.0;
          // Half the size times the rate is the offset from the middle. 320 * 0.498 is about 159,
          // so nCenterX comes to 479, next to the requested 480.
          var xPos = ((biasRotPosY / 2) * xRate);
          var yPos = ((biasRotPosX / 2) * yRate);

          // Base length unit of the pattern. (640 + 480) * 2.0 / 200 gives 11 on a 640 by 480
          // image with the default OverallSize; the int cast drops the fraction.
          int flarehalfs = (int)(((double)(biasRotPosX + biasRotPosY) * OverallSize) / 200);
          if (Type == TypeOfHighlight.Saturn)
          {
            // Saturn halves the unit, so the same radius settings draw it half as large: 11
            // becomes 5.
            flarehalfs /= 2;
          }

          // Weights for the squared rotated x and y in the distance. At WideEllipse 0.5 they are
          // 1.5 and 0.5, so a point 10 pixels out along x measures about 12, and along y about 7.
          double ellipserate = WideEllipse + 1;
          double ellipserate2 = 1 - WideEllipse;

          // N-th ghost
          int nInnerRadius = (int)(InnerRadius * flarehalfs);
          // Middle and outer radii carry extra factors of 2 and 3. With every radius setting at
          // 2.0 and flarehalfs 11, the radii are 22, 44 and 66 pixels.
          int nMiddleRadius = (int)(MiddleRadius * flarehalfs * 2);
          int nOuterRadius = (int)(OuterRadius * flarehalfs * 3);
          // nLineWidth is the half-width in pixels of straight bands. nLineWidth1, half of it,
          // marks the narrower core painted over a wider band.
          double nLineWidth = OverallLineWidth;
          double nLineWidth1 = nLineWidth / 2.0;

          // circle center
          int nCenterX = (int)(srcRect.Left + biasRotPosY / 2 + xPos);
          // The centre is the image middle plus the Position offset. Integer halving and the int
          // cast put it on whole pixels.
          int nCenterY = (int)(srcRect.Top + biasRotPosX / 2 + yPos);

          // R0..A0 keep the pixel as read, and Rf..Af start equal to them and collect the pattern
          // colour. halfpi serves only as a channel temporary in WaterGlint and SeaUrchin.
          int R0, G0, B0, A0, Rf, Gf, Bf, Af, halfpi;

          // Rows and columns run in memory order, so the pointer moves one pixel per column and
          // skips row padding at each row end.
          for (int nPosY = srcRect.Top; nPosY < srcRect.Bottom; nPosY++)
          {
            for (int nPosX = srcRect.Left; nPosX < srcRect.Right; nPosX++)
            {
              // In 32bppArgb memory the bytes run blue, green, red, alpha. R0 and Rf therefore
              // hold the blue byte and B0 and Bf the red byte. They are mixed with the colours' B
              // and R parts, which keeps each channel matched when written back.
              b = *p;
              g = *(p + 1);
              r = *(p + 2);
              a = *(p + 3);
              R0 = b;
              G0 = g;
              B0 = r;
              A0 = a;
              Rf = R0;
              Gf = G0;
              Bf = B0;
              Af = A0;
              // Offset from the centre with y flipped to grow upward, then rotated by theta into
              // xPos1 and yPos1. Every pattern is drawn in that rotated frame.
              int x = nPosX - nCenterX;
              int y = -(nPosY - nCenterY);
              int xPos1 = (int)((x * yShift) - (y * yShift2));
              int yPos1 = (int)((x * xShift) + (y * xShift2));
              // Elliptical distance in the rotated frame. At WideEllipse 0 it is the plain
              // Euclidean distance rounded down.
              int flameDistance = (int)(Math.Sqrt((xPos1 * xPos1 * ellipserate) + (yPos1 * yPos1 * ellipserate2)));
              // flameDistance1 is the circular distance scaled by the square root of 1 -
              // |WideEllipse|; the if below picks whichever weight equals that. Only Saturn reads
              // it, for the planet disk.
              int flameDistance1 = (int)(Math.Sqrt((xPos1 * xPos1 * ellipserate) + (yPos1 * yPos1 * ellipserate)));
              if (WideEllipse >= 0)
              {
                flameDistance1 = (int)(Math.Sqrt((xPos1 * xPos1 * ellipserate2) + (yPos1 * yPos1 * ellipserate2)));
              }

              // fRate1, fRate11 and fRate21 run from 0 at the centre to about 1 at the inner,
              // middle and outer radius. The 0.1 keeps a zero radius from dividing by zero.
              // Distance 11 over an inner radius of 22 gives about 0.499.
              double fRate1 = flameDistance / (nInnerRadius + 0.1);
              // Three sine waves over fRate1, offset by 120 degrees, each in -1..1. Used as
              // per-channel mixing weights they shift hue with distance. Weights outside 0..1 push
              // channels past the colour endpoints before ClampToByte.
              double flare1rate1 = Math.Sin((fRate1 * pix2) + cosq1);
              double flare1rate2 = Math.Sin((fRate1 * pix2) + pix2div3);
              double flare1rate3 = Math.Sin((fRate1 * pix2) + pix2);
              // Three times fRate1, reaching 1 at a third of the inner radius, where SixWayMist's
              // core disk ends.
              double fRate01 = (flameDistance * 3) / (nInnerRadius + 0.1);
              double fRate11 = flameDistance / (nMiddleRadius + 0.1);
              double fRate21 = flameDistance / (nOuterRadius + 0.1);
              // Slope of the rotated offset and its reciprocal, which spoke tests compare with
              // tangents of spoke angles. Double division gives infinity on an axis and NaN at the
              // centre, and every comparison with NaN is false.
              double direction1 = (double)yPos1 / xPos1;
              double direction2 = (double)xPos1 / yPos1;

              // Each case overwrites Rf..Af in layers. Layers that mix from Rf rather than R0
              // build on the earlier ones, so reordering them changes the picture.
              switch (Type)
              {
                case TypeOfHighlight.WaterGlint:
                {
                  // Inner spokes: 29 directions spaced a full turn / 29 apart, each with
                  // half-width nLineWidth * pi / 720, which is 0.5 degrees at width 2.
                  if (flameDistance <= nInnerRadius)
                  {
                    // flare 1 x style color
                    var nHue1 = nLineWidth * Math.PI / 720.0;
                    const int nHueDiv2 = 29;
                    var nHuePos = pix2 / nHueDiv2;
                    // A pixel is on a spoke when its slope, or its reciprocal slope, lies between
                    // the tangents of the spoke angle minus and plus the half-width. Slopes repeat
                    // every half turn, so each test also covers the opposite direction.
                    for (int eachhuestep = 0; eachhuestep < nHueDiv2; eachhuestep++)
                    {
                      if ((direction1 >= Math.Tan((eachhuestep * nHuePos) - nHue1) && direction1 <= Math.Tan((eachhuestep * nHuePos) + nHue1)) ||
                          (direction2 >= Math.Tan((eachhuestep * nHuePos) - nHue1) && direction2 <= Math.Tan((eachhuestep * nHuePos) + nHue1)))
                      {
                        // First the SecondaryColor-to-srcPos gradient at fRate1, then that result
                        // blended with the original by fRate1. Take the red byte with white
                        // SecondaryColor and blue Tint: 255 and 0 at rate 0.5 give 127, and
                        // blending with an original 0 gives 63.
                        halfpi = (int)((dstPosB * (1.0 - fRate1)) + (srcPosB * fRate1));
                        int hlfidx = (int)((dstPosG * (1.0 - fRate1)) + (srcPosG * fRate1));
                        int hlfidy = (int)((dstPosR * (1.0 - fRate1)) + (srcPosR * fRate1));
                        int hlfidz = (int)((dstPosA * (1.0 - fRate1)) + (srcPosA * fRate1));

                        // Computed from R0 rather than Rf, so a pixel that matches several spokes
                        // gets the same value each time instead of a stacked one.
                        Rf = (int)((halfpi * (1.0 - fRate1)) + (R0 * fRate1));
                        Gf = (int)((hlfidx * (1.0 - fRate1)) + (G0 * fRate1));
                        Bf = (int)((hlfidy * (1.0 - fRate1)) + (B0 * fRate1));
                        Af = (int)((hlfidz * (1.0 - fRate1)) + (A0 * fRate1));
                      }
                    }
                  }

                  // Diagonal bands within the middle radius. Pixels within nLineWidth of the lines
                  // y = x or y = -x take srcPos, fading back to the current colour as fRate11
                  // nears 1.
                  if (flameDistance <= nMiddleRadius &&
                      ((xPos1 <= yPos1 + nLineWidth && xPos1 >= yPos1 - nLineWidth) ||
                        (yPos1 <= xPos1 + nLineWidth && yPos1 >= xPos1 - nLineWidth) ||
                        (xPos1 <= -yPos1 - nLineWidth && xPos1 > -yPos1 + nLineWidth) ||
                        (yPos1 <= -xPos1 + nLineWidth && yPos1 >= -xPos1 - nLineWidth)))
                  {
                    // flare 2 + middle ring
                    Rf = (int)((srcPosB * (1.0 - fRate11)) + (Rf * fRate11));
                    Gf = (int)((srcPosG * (1.0 - fRate11)) + (Gf * fRate11));
                    Bf = (int)((srcPosR * (1.0 - fRate11)) + (Bf * fRate11));
                    Af = (int)((srcPosA * (1.0 - fRate11)) + (Af * fRate11));
                  }

                  // The same diagonals at half the width, painted after the wider band, lay
                  // SecondaryColor over it to form a core inside a tinted stripe.
                  if (flameDistance <= nMiddleRadius &&
                      ((xPos1 <= yPos1 + nLineWidth1 && xPos1 >= yPos1 - nLineWidth1) ||
                        (yPos1 <= xPos1 + nLineWidth1 && yPos1 >= xPos1 - nLineWidth1) ||
                        (xPos1 <= -yPos1 - nLineWidth1 && xPos1 > -yPos1 + nLineWidth) ||
                        (yPos1 <= -xPos1 + nLineWidth1 && yPos1 >= -xPos1 - nLineWidth1)))
                  {
                    Rf = (int)((dstPosB * (1.0 - fRate11)) + (Rf * fRate11));
                    Gf = (int)((dstPosG * (1.0 - fRate11)) + (Gf * fRate11));
                    Bf = (int)((dstPosR * (1.0 - fRate11)) + (Bf * fRate11));
                    Af = (int)((dstPosA * (1.0 - fRate11)) + (Af * fRate11));
                  }

                  // Horizontal and vertical bands out to the outer radius: first a tinted band,
                  // then a SecondaryColor core at half width, both fading by fRate21.
                  if (flameDistance <= nOuterRadius &&
                      ((xPos1 <= nLineWidth && xPos1 >= -nLineWidth) ||
                        (yPos1 <= nLineWidth && yPos1 > -nLineWidth)))
                  {
                    Rf = (int)((srcPosB * (1.0 - fRate21)) + (Rf * fRate21));
                    Gf = (int)((srcPosG * (1.0 - fRate21)) + (Gf * fRate21));
                    Bf = (int)((srcPosR * (1.0 - fRate21)) + (Bf * fRate21));
                    Af = (int)((srcPosA * (1.0 - fRate21)) + (Af * fRate21));
                  }

                  if (flameDistance <= nOuterRadius &&
                      ((xPos1 <= nLineWidth1 && xPos1 >= -nLineWidth1) ||
                        (yPos1 <= nLineWidth1 && yPos1 > -nLineWidth1)))
                  {
                    Rf = (int)((dstPosB * (1.0 - fRate21)) + (Rf * fRate21));
                    Gf = (int)((dstPosG * (1.0 - fRate21)) + (Gf * fRate21));
                    Bf = (int)((dstPosR * (1.0 - fRate21)) + (Bf * fRate21));
                    Af = (int)((dstPosA * (1.0 - fRate21)) + (Af * fRate21));
                  }

                  // A small central disk of radius 2 * nLineWidth, 4 pixels at width 2. It pulls
                  // toward the gradient colour, which is near SecondaryColor because fRate1 is
                  // small there.
                  if (flameDistance <= nLineWidth * 2)
                  {
                    // flare 1 cross style Hue
                    int H2 = (int)((dstPosB * (1.0 - fRate1)) + (srcPosB * fRate1));
                    int S2 = (int)((dstPosG * (1.0 - fRate1)) + (srcPosG * fRate1));
                    int L2 = (int)((dstPosR * (1.0 - fRate1)) + (srcPosR * fRate1));
                    int A2 = (int)((dstPosA * (1.0 - fRate1)) + (srcPosA * fRate1));

                    Rf = (int)((H2 * (1.0 - fRate1)) + (Rf * fRate1));
                    Gf = (int)((S2 * (1.0 - fRate1)) + (Gf * fRate1));
                    Bf = (int)((L2 * (1.0 - fRate1)) + (Bf * fRate1));
                    Af = (int)((A2 * (1.0 - fRate1)) + (Af * fRate1));
                  }

                  break;
                }

                case TypeOfHighlight.RainbowFlare:
                {
                  // fHRate2 is the distance over the mean of the middle and outer radii, which is
                  // 55 for radii 44 and 66. It drives the central disk at the end of this case.
                  int middistance1 = (nMiddleRadius + nOuterRadius) / 2;
                  var fHRate2 = (double)flameDistance / middistance1 + 0.001;

                  // flare 1 x style color
                  if (flameDistance <= nInnerRadius)
                  {
                    // 11 spokes, each with half-width nLineWidth * pi / 360, which is one degree
                    // at width 2.
                    const int nHueDiv21 = 11;
                    var nHuePos1 = pix2 / nHueDiv21;
                    double nHue11 = nLineWidth * Math.PI / 360.0;

                    for (int eachhuestep = 0; eachhuestep < nHueDiv21; eachhuestep++)
                    {
                      if ((direction1 >= Math.Tan((eachhuestep * nHuePos1) - nHue11) && direction1 <= Math.Tan((eachhuestep * nHuePos1) + nHue11)) ||
                          (direction2 >= Math.Tan((eachhuestep * nHuePos1) - nHue11) && direction2 <= Math.Tan((eachhuestep * nHuePos1) + nHue11)))
                      {
                        // The rainbow colour is a sine of the distance in three phases, scaled by
                        // 128 and added to srcPos. The sums can fall outside 0..255 until
                        // ClampToByte at the write.
                        var nCRateR1 = (int)(Math.Sin((fRate1 * pix2) + pix2div3) * 128) + srcPosB;
                        var nCRateG1 = (int)(Math.Sin((fRate1 * pix2) + 0) * 128) + srcPosG;
                        var nCRateB1 = (int)(Math.Sin((fRate1 * pix2) + cosq1) * 128) + srcPosR;

                        int hlfidx = (int)((dstPosB * (1.0 - fRate1)) + (nCRateR1 * fRate1));
                        int hlfidy = (int)((dstPosG * (1.0 - fRate1)) + (nCRateG1 * fRate1));
                        int hlfidz = (int)((dstPosR * (1.0 - fRate1)) + (nCRateB1 * fRate1));
                        // Alpha does not follow the rainbow. It blends SecondaryColor's alpha with
                        // the original by fRate1.
                        int hlfidw = dstPosA;
                        Rf = (int)((hlfidx * (1.0 - fRate1)) + (R0 * fRate1));
                        Gf = (int)((hlfidy * (1.0 - fRate1)) + (G0 * fRate1));
                        Bf = (int)((hlfidz * (1.0 - fRate1)) + (B0 * fRate1));
                        Af = (int)((hlfidw * (1.0 - fRate1)) + (A0 * fRate1));
                      }
                    }
                  }

                  // flare 2 + middle ring + flare 3
                  if (flameDistance <= nOuterRadius && flameDistance >= nMiddleRadius)
                  {
                    // Ring band between the middle and outer radius: 19 spokes whose half-width is
                    // nLineWidth * pi / 1440.
                    const int nHueDiv22 = 19;
                    var nHuePos2 = pix2 / nHueDiv22;
                    double nHue21 = nLineWidth * piHalf / 720.0;
                    int innermiddistance21 = nOuterRadius - nMiddleRadius;
                    // Cosine weight that is 1 in the middle of the band and 0 at its edges. Radii
                    // 44 and 66 give a span of 22, so distance 55 gives cos(0) = 1 and distance 44
                    // gives cos(-pi / 2) = 0.
                    double radiuscoseffect21 = Math.Cos((double)(flameDistance - nMiddleRadius - (innermiddistance21 / 2)) / innermiddistance21 * pi);
                    double baseradiuscoseffect21 = 1.0 - radiuscoseffect21;
                    for (int eachhuestep = 0; eachhuestep < nHueDiv22; eachhuestep++)
                    {
                      if ((direction1 >= Math.Tan((eachhuestep * nHuePos2) - nHue21) && direction1 <= Math.Tan((eachhuestep * nHuePos2) + nHue21)) ||
                          (direction2 >= Math.Tan((eachhuestep * nHuePos2) - nHue21) && direction2 <= Math.Tan((eachhuestep * nHuePos2) + nHue21)))
                      {
                        var nCRateR2 = (int)(Math.Sin((fRate1 * pix2) + pix2div3) * 128) + srcPosB;
                        var nCRateG2 = (int)(Math.Sin((fRate1 * pix2) + 0) * 128) + srcPosG;
                        var nCRateB2 = (int)(Math.Sin((fRate1 * pix2) + cosq1) * 128) + srcPosR;
                        int hlfidx = (int)((dstPosB * (1.0 - fRate11)) + (nCRateR2 * fRate11));
                        int hlfidy = (int)((dstPosG * (1.0 - fRate11)) + (nCRateG2 * fRate11));
                        int hlfidz = (int)((dstPosR * (1.0 - fRate11)) + (nCRateB2 * fRate11));
                        int hlfidw = dstPosA;
                        // Only a sixth of the weighted colour reaches the pixel; the other five
                        // sixths (integer-divided) stay the original, so these spokes stay faint.
                        Rf = (int)(((hlfidx * radiuscoseffect21) + (R0 * baseradiuscoseffect21)) / 6.0) + (R0 * 5 / 6);
                        Gf = (int)(((hlfidy * radiuscoseffect21) + (G0 * baseradiuscoseffect21)) / 6.0) + (G0 * 5 / 6);
                        Bf = (int)(((hlfidz * radiuscoseffect21) + (B0 * baseradiuscoseffect21)) / 6.0) + (B0 * 5 / 6);
                        Af = (int)(((hlfidw * radiuscoseffect21) + (A0 * baseradiuscoseffect21)) / 6.0) + (A0 * 5 / 6);
                      }
                    }
                  }

                  // Diagonal bands in the middle radius, computed from the original pixel. They
                  // replace the spoke colours here rather than layer over them.
                  if (flameDistance <= nMiddleRadius &&
                      ((xPos1 <= yPos1 + nLineWidth && xPos1 >= yPos1 - nLineWidth) ||
                        (yPos1 <= xPos1 + nLineWidth && yPos1 >= xPos1 - nLineWidth) ||
                        (xPos1 <= -yPos1 - nLineWidth && xPos1 > -yPos1 + nLineWidth) ||
                        (yPos1 <= -xPos1 + nLineWidth && yPos1 >= -xPos1 - nLineWidth)))
                  {
                    // flare 2 + middle ring
                    int H21 = (int)((dstPosB * (1.0 - fRate11)) + (srcPosB * fRate11));
                    int S21 = (int)((dstPosG * (1.0 - fRate11)) + (srcPosG * fRate11));
                    int L21 = (int)((dstPosR * (1.0 - fRate11)) + (srcPosR * fRate11));
                    int A21 = (int)((dstPosA * (1.0 - fRate11)) + (srcPosA * fRate11));
                    Rf = (int)((H21 * (1.0 - fRate11)) + (R0 * fRate11));
                    Gf = (int)((S21 * (1.0 - fRate11)) + (G0 * fRate11));
                    Bf = (int)((L21 * (1.0 - fRate11)) + (B0 * fRate11));
                    Af = (int)((A21 * (1.0 - fRate11)) + (A0 * fRate11));
                  }

                  // Horizontal and vertical bands out to the outer radius, also computed from the
                  // original pixel.
                  if (flameDistance <= nOuterRadius &&
                      ((xPos1 <= nLineWidth && xPos1 >= -nLineWidth) ||
                        (yPos1 <= nLineWidth && yPos1 >= -nLineWidth) ||
                        (xPos1 <= -nLineWidth && xPos1 >= nLineWidth) ||
                        (yPos1 <= nLineWidth && yPos1 >= -nLineWidth)))
                  {
                    // flare 3 + inside middle ring
                    int H03 = (int)((dstPosB * (1.0 - fRate21)) + (srcPosB * fRate21));
                    int S03 = (int)((dstPosG * (1.0 - fRate21)) + (srcPosG * fRate21));
                    int L03 = (int)((dstPosR * (1.0 - fRate21)) + (srcPosR * fRate21));
                    int A03 = (int)((dstPosA * (1.0 - fRate21)) + (srcPosA * fRate21));
                    Rf = (int)((H03 * (1.0 - fRate21)) + (R0 * fRate21));
                    Gf = (int)((S03 * (1.0 - fRate21)) + (G0 * fRate21));
                    Bf = (int)((L03 * (1.0 - fRate21)) + (B0 * fRate21));
                    Af = (int)((A03 * (1.0 - fRate21)) + (A0 * fRate21));
                  }

                  // Central disk of radius 3.5 * nLineWidth, 7 pixels at width 2. It is set
                  // outright to the gradient by fHRate2, with no original colour mixed in. fHRate2
                  // is small there, so the disk stays close to SecondaryColor.
                  if (flameDistance <= (nLineWidth1 * 5) + nLineWidth)
                  {
                    // flare 1 cross style Hue
                    Rf = (int)((dstPosB * (1.0 - fHRate2)) + (srcPosB * fHRate2));
                    Gf = (int)((dstPosG * (1.0 - fHRate2)) + (srcPosG * fHRate2));
                    Bf = (int)((dstPosR * (1.0 - fHRate2)) + (srcPosR * fHRate2));
                    Af = (int)((dstPosA * (1.0 - fHRate2)) + (srcPosA * fHRate2));
                  }

                  break;
                }

                case TypeOfHighlight.FalseSun:
                {
                  // change color
                  double fHRate4 = (double)flameDistance / (nInnerRadius / 2);

                  // flare 3 inside middle ring
                  if (flameDistance <= nOuterRadius)
                  {
                    // Outer disk: the gradient by fRate21 blended with the original by the same
                    // rate, so it fades into the image at the outer radius.
                    int H3 = (int)((dstPosB * (1.0 - fRate21)) + (srcPosB * fRate21));
                    int S3 = (int)((dstPosG * (1.0 - fRate21)) + (srcPosG * fRate21));
                    int L3 = (int)((dstPosR * (1.0 - fRate21)) + (srcPosR * fRate21));
                    int A3 = (int)((dstPosA * (1.0 - fRate21)) + (srcPosA * fRate21));
                    Rf = (int)((H3 * (1.0 - fRate21)) + (R0 * fRate21));
                    Gf = (int)((S3 * (1.0 - fRate21)) + (G0 * fRate21));
                    Bf = (int)((L3 * (1.0 - fRate21)) + (B0 * fRate21));
                    Af = (int)((A3 * (1.0 - fRate21)) + (A0 * fRate21));
                  }

                  // flare 4
                  if (flameDistance <= nMiddleRadius)
                  {
                    // 11 spokes out to the middle radius, with half-width nLineWidth * pi / 720.
                    int nLis11 = 11;
                    var nParts4 = pix2 / nLis11;
                    var nHue41 = nLineWidth * Math.PI / 720.0;

                    for (int eachhuestep = 0; eachhuestep < nLis11; eachhuestep++)
                    {
                      if ((direction1 >= Math.Tan((eachhuestep * nParts4) - nHue41) && direction1 <= Math.Tan((eachhuestep * nParts4) + nHue41)) ||
                          (direction2 >= Math.Tan((eachhuestep * nParts4) - nHue41) && direction2 <= Math.Tan((eachhuestep * nParts4) + nHue41)))
                      {
                        // Two steps. The gradient is blended with the original by fRate21, then
                        // the bare gradient is blended with that result by fRate11. Spokes hold
                        // the gradient near the centre and show more of the original toward the
                        // edge.
                        int H31 = (int)((dstPosB * (1.0 - fRate21)) + (srcPosB * fRate21));
                        int S31 = (int)((dstPosG * (1.0 - fRate21)) + (srcPosG * fRate21));
                        int L31 = (int)((dstPosR * (1.0 - fRate21)) + (srcPosR * fRate21));
                        int A31 = (int)((dstPosA * (1.0 - fRate21)) + (srcPosA * fRate21));
                        int nColor61 = (int)((H31 * (1.0 - fRate21)) + (R0 * fRate21));
                        int nColor1 = (int)((S31 * (1.0 - fRate21)) + (G0 * fRate21));
                        int nColor2 = (int)((L31 * (1.0 - fRate21)) + (B0 * fRate21));
                        int nColor12 = (int)((A31 * (1.0 - fRate21)) + (A0 * fRate21));
                        Rf = (int)((H31 * (1.0 - fRate11)) + (nColor61 * fRate11));
                        Gf = (int)((S31 * (1.0 - fRate11)) + (nColor1 * fRate11));
                        Bf = (int)((L31 * (1.0 - fRate11)) + (nColor2 * fRate11));
                        Af = (int)((A31 * (1.0 - fRate11)) + (nColor12 * fRate11));
                      }
                    }
                  }

                  // flare1 hue change
                  if (flameDistance <= nMiddleRadius / 2)
                  {
                    // A second spoke set out to half the middle radius. The direction1 bands are
                    // shifted by +pi / 44 and the direction2 bands by -pi / 44 from the 11 base
                    // angles, with half-width nLineWidth * pi / 360.
                    int nLis21 = 11;
                    var nParts1 = pi / (nLis21 * 4);
                    var nHue11 = nLineWidth * Math.PI / 360.0;
                    const double nParts2 = pix2 / 11;

                    for (int eachhuestep = 0; eachhuestep < nLis21; eachhuestep++)
                    {
                      if ((direction1 >= Math.Tan((eachhuestep * nParts2) + nParts1 - nHue11) && direction1 <= Math.Tan((eachhuestep * nParts2) + nParts1 + nHue11)) ||
                          (direction2 >= Math.Tan((eachhuestep * nParts2) - nParts1 - nHue11) && direction2 <= Math.Tan((eachhuestep * nParts2) - nParts1 + nHue11)))
                      {
                        int H31 = (int)((dstPosB * (1.0 - fRate21)) + (srcPosB * fRate21));
                        int S31 = (int)((dstPosG * (1.0 - fRate21)) + (srcPosG * fRate21));
                        int L31 = (int)((dstPosR * (1.0 - fRate21)) + (srcPosR * fRate21));
                        int A31 = (int)((dstPosA * (1.0 - fRate21)) + (srcPosA * fRate21));
                        int nColor61 = (int)((H31 * (1.0 - fRate21)) + (R0 * fRate21));
                        int nColor1 = (int)((S31 * (1.0 - fRate21)) + (G0 * fRate21));
                        int nColor2 = (int)((L31 * (1.0 - fRate21)) + (B0 * fRate21));
                        int nColor12 = (int)((A31 * (1.0 - fRate21)) + (A0 * fRate21));
                        Rf = (int)((H31 * (1.0 - fRate11)) + (nColor61 * fRate11));
                        Gf = (int)((S31 * (1.0 - fRate11)) + (nColor1 * fRate11));
                        Bf = (int)((L31 * (1.0 - fRate11)) + (nColor2 * fRate11));
                        Af = (int)((A31 * (1.0 - fRate11)) + (nColor12 * fRate11));
                      }
                    }
                  }

                  if (flameDistance <= nInnerRadius / 2)
                  {
                    // Core disk of half the inner radius (integer division), blended over the
                    // colour built so far. The last mix uses fHRate4, the distance over half the
                    // inner radius, which runs from 0 at the centre to 1 at the disk edge.
                    int H3 = (int)((dstPosB * (1.0 - fRate21)) + (srcPosB * fRate21));
                    int S3 = (int)((dstPosG * (1.0 - fRate21)) + (srcPosG * fRate21));
                    int L3 = (int)((dstPosR * (1.0 - fRate21)) + (srcPosR * fRate21));
                    int A3 = (int)((dstPosA * (1.0 - fRate21)) + (srcPosA * fRate21));
                    int nColorR3 = (int)((H3 * (1.0 - fRate21)) + (Rf * fRate21));
                    int nColorG3 = (int)((S3 * (1.0 - fRate21)) + (Gf * fRate21));
                    int nColorB3 = (int)((L3 * (1.0 - fRate21)) + (Bf * fRate21));
                    int nColorA3 = (int)((A3 * (1.0 - fRate21)) + (Af * fRate21));
                    Rf = (int)((H3 * (1.0 - fHRate4)) + (nColorR3 * fHRate4));
                    Gf = (int)((S3 * (1.0 - fHRate4)) + (nColorG3 * fHRate4));
                    Bf = (int)((L3 * (1.0 - fHRate4)) + (nColorB3 * fHRate4));
                    Af = (int)((A3 * (1.0 - fHRate4)) + (nColorA3 * fHRate4));
                  }

                  break;
                }

                case TypeOfHighlight.SeaUrchin:
                {
                  // 六角形
                  if (flameDistance <= nInnerRadius)
                  {
                    // A distance of 0 is raised to 1, so the band width below stays finite at the
                    // centre pixel.
                    int seaurchindistance = flameDistance;
                    if (flameDistance == 0)
                    {
                      seaurchindistance = 1;
                    }

                    // Band half-width in y units, inversely proportional to distance, so the rays
                    // taper outward. Inner radius 22 and width 2 give 4 at distance 11 and 2 at
                    // distance 22.
                    int seaurchin1 = (int)((nInnerRadius * nLineWidth) / seaurchindistance);
                    int seaurchin2 = (int)((nInnerRadius * nLineWidth * 2) / seaurchindistance);
                    // Slopes of 15, 45 and 75 degrees, each tested against x and -x, give six
                    // lines. Bands are measured vertically, and the 75-degree lines get the
                    // doubled seaurchin2 tolerance.
                    double tanseaurchin = Math.Tan(piQuartile3 / 2.0);
                    double tanseaurchin2 = Math.Tan(piQuarter);
                    double tanseaurchin3 = Math.Tan(piQuartile3 + piQuarter);
                    if ((yPos1 >= (tanseaurchin * xPos1) - seaurchin1 && yPos1 <= (tanseaurchin * xPos1) + seaurchin1) ||
                        (yPos1 >= (tanseaurchin2 * xPos1) - seaurchin1 && yPos1 <= (tanseaurchin2 * xPos1) + seaurchin1) ||
                        (yPos1 >= (tanseaurchin3 * xPos1) - seaurchin2 && yPos1 <= (tanseaurchin3 * xPos1) + seaurchin2) ||
                        (yPos1 >= (tanseaurchin * -xPos1) - seaurchin1 && yPos1 <= (tanseaurchin * -xPos1) + seaurchin1) ||
                        (yPos1 >= (tanseaurchin2 * -xPos1) - seaurchin1 && yPos1 <= (tanseaurchin2 * -xPos1) + seaurchin1) ||
                        (yPos1 >= (tanseaurchin3 * -xPos1) - seaurchin2 && yPos1 <= (tanseaurchin3 * -xPos1) + seaurchin2))
                    {
                      // The same two-step colour as the WaterGlint spokes, fading into the
                      // original by fRate1.
                      halfpi = (int)((dstPosB * (1.0 - fRate1)) + (srcPosB * fRate1));
                      int hlfidx = (int)((dstPosG * (1.0 - fRate1)) + (srcPosG * fRate1));
                      int hlfidy = (int)((dstPosR * (1.0 - fRate1)) + (srcPosR * fRate1));
                      int hlfidz = (int)((dstPosA * (1.0 - fRate1)) + (srcPosA * fRate1));

                      Rf = (int)((halfpi * (1.0 - fRate1)) + (R0 * fRate1));
                      Gf = (int)((hlfidx * (1.0 - fRate1)) + (G0 * fRate1));
                      Bf = (int)((hlfidy * (1.0 - fRate1)) + (B0 * fRate1));
                      Af = (int)((hlfidz * (1.0 - fRate1)) + (A0 * fRate1));
                    }
                  }

                  if (flameDistance <= nMiddleRadius)
                  {
                    int seaurchindistance = flameDistance;
                    if (flameDistance == 0)
                    {
                      seaurchindistance = 1;
                    }

                    // Rays along ±30 degrees (slope tanq3) and the vertical axis out to the middle
                    // radius. The band narrows with distance like the inner set.
                    int seaurchin21020 = (int)((nMiddleRadius * nLineWidth) / seaurchindistance);
                    if ((yPos1 >= (tanq3 * xPos1) - seaurchin21020 && yPos1 <= (tanq3 * xPos1) + seaurchin21020) ||
                        (yPos1 >= (tanq3 * -xPos1) - seaurchin21020 && yPos1 <= (tanq3 * -xPos1) + seaurchin21020) ||
                        (xPos1 >= -seaurchin21020 && xPos1 <= seaurchin21020))
                    {
                      int H2041 = (int)((dstPosB * (1.0 - fRate11)) + (srcPosB * fRate11));
                      int S2041 = (int)((dstPosG * (1.0 - fRate11)) + (srcPosG * fRate11));
                      int L2041 = (int)((dstPosR * (1.0 - fRate11)) + (srcPosR * fRate11));
                      int A2041 = (int)((dstPosA * (1.0 - fRate11)) + (srcPosA * fRate11));
                      Rf = (int)((H2041 * (1.0 - fRate11)) + (R0 * fRate11));
                      Gf = (int)((S2041 * (1.0 - fRate11)) + (G0 * fRate11));
                      Bf = (int)((L2041 * (1.0 - fRate11)) + (B0 * fRate11));
                      Af = (int)((A2041 * (1.0 - fRate11)) + (A0 * fRate11));
                    }
                  }

                  // 三角形
                  if (flameDistance <= nOuterRadius)
                  {
                    int seaurchindistance = flameDistance;
                    if (flameDistance == 0)
                    {
                      seaurchindistance = 1;
                    }

                    // Outer set: ±60 degrees (slope tanq1) with band seaurchin21040, and the
                    // horizontal axis with the narrower seaurchin31040, faded by fRate21 out to
                    // the outer radius.
                    int seaurchin21040 = (int)((nOuterRadius * nLineWidth) / seaurchindistance);
                    int seaurchin31040 = (int)((nOuterRadius * nLineWidth1) / seaurchindistance);
                    if ((yPos1 >= (tanq1 * xPos1) - seaurchin21040 && yPos1 <= (tanq1 * xPos1) + seaurchin21040) ||
                        (yPos1 >= (tanq1 * -xPos1) - seaurchin21040 && yPos1 <= (tanq1 * -xPos1) + seaurchin21040) ||
                        (yPos1 >= -seaurchin31040 && yPos1 <= seaurchin31040))
                    {
                      int H2041 = (int)((dstPosB * (1.0 - fRate21)) + (srcPosB * fRate21));
                      int S2041 = (int)((dstPosG * (1.0 - fRate21)) + (srcPosG * fRate21));
                      int L2041 = (int)((dstPosR * (1.0 - fRate21)) + (srcPosR * fRate21));
                      int A2041 = (int)((dstPosA * (1.0 - fRate21)) + (srcPosA * fRate21));
                      Rf = (int)((H2041 * (1.0 - fRate21)) + (R0 * fRate21));
                      Gf = (int)((S2041 * (1.0 - fRate21)) + (G0 * fRate21));
                      Bf = (int)((L2041 * (1.0 - fRate21)) + (B0 * fRate21));
                      Af = (int)((A2041 * (1.0 - fRate21)) + (A0 * fRate21));
                    }
                  }

                  break;
                }

                case TypeOfHighlight.OddOrb:
                {
                  // Requires a positive distance, so the centre pixel skips this block.
                  if (flameDistance <= nOuterRadius && flameDistance > 0)
                  {
                    int nseaurchindistance21051 = flameDistance;
                    if (flameDistance == 0)
                    {
                      nseaurchindistance21051 = 1;
                    }

                    // Half-width is about (outer radius - distance) * nLineWidth / 2, with the
                    // distance halved by integer division. Radius 66, width 2 and distance 10 give
                    // 56 * 2 * 5 / 10 = 56, narrowing to 0 at the outer radius.
                    int nseaurchin21051 = (int)(((nOuterRadius - flameDistance) * nLineWidth * (flameDistance / 2)) / nseaurchindistance21051);
                    if ((yPos1 >= (tanq3 * xPos1) - nseaurchin21051 && yPos1 <= (tanq3 * xPos1) + nseaurchin21051) ||
                        (yPos1 >= (tanq3 * -xPos1) - nseaurchin21051 && yPos1 <= (tanq3 * -xPos1) + nseaurchin21051) ||
                        (xPos1 >= -nseaurchin21051 && xPos1 <= nseaurchin21051))
                    {
                      // Each channel uses its own sine weight, so the ray colour changes with
                      // distance. Alpha shares the third weight.
                      int HOz1 = (int)((dstPosB * (1.0 - flare1rate1)) + (srcPosB * flare1rate1));
                      int SOz1 = (int)((dstPosG * (1.0 - flare1rate2)) + (srcPosG * flare1rate2));
                      int LOz1 = (int)((dstPosR * (1.0 - flare1rate3)) + (srcPosR * flare1rate3));
                      int AOz1 = (int)((dstPosA * (1.0 - flare1rate3)) + (srcPosA * flare1rate3));
                      Rf = (int)((HOz1 * (1.0 - fRate21)) + (R0 * fRate21));
                      Gf = (int)((SOz1 * (1.0 - fRate21)) + (G0 * fRate21));
                      Bf = (int)((LOz1 * (1.0 - fRate21)) + (B0 * fRate21));
                      Af = (int)((AOz1 * (1.0 - fRate21)) + (A0 * fRate21));
                    }
                  }

                  if (flameDistance <= nInnerRadius && flameDistance > 0)
                  {
                    // 18 spokes in the inner radius. flameDistance / nInnerRadius is integer
                    // division, so the added term is 0 inside the radius and nLineWidth exactly at
                    // it. For most pixels the half-width is nLineWidth degrees.
                    const double nParts4 = pix2 / 18.0;
                    double nHue41 = (nLineWidth * Math.PI / 180.0) + (flameDistance / nInnerRadius * nLineWidth);
                    for (int eachhuestep = 0; eachhuestep < 18; eachhuestep++)
                    {
                      if ((flameDistance > 0 && direction1 >= Math.Tan((eachhuestep * nParts4) - nHue41) && direction1 <= Math.Tan((eachhuestep * nParts4) + nHue41)) ||
                          (flameDistance > 0 && direction2 >= Math.Tan((eachhuestep * nParts4) - nHue41) && direction2 <= Math.Tan((eachhuestep * nParts4) + nHue41)))
                      {
                        int nColorR = (int)((dstPosB * (1.0 - flare1rate1)) + (srcPosB * flare1rate1));
                        int nColorG = (int)((dstPosG * (1.0 - flare1rate2)) + (srcPosG * flare1rate2));
                        int nColorB = (int)((dstPosR * (1.0 - flare1rate3)) + (srcPosR * flare1rate3));
                        int nColorA = (int)((dstPosA * (1.0 - flare1rate3)) + (srcPosA * flare1rate3));
                        // Weights of 0.5 and 1.5 let the original count up to one and a half times
                        // near the rim, so channels there can rise above their start before
                        // ClampToByte.
                        Rf = (int)((nColorR * (1.0 - fRate1) * 0.5) + (R0 * fRate1 * 1.5));
                        Gf = (int)((nColorG * (1.0 - fRate1) * 0.5) + (G0 * fRate1 * 1.5));
                        Bf = (int)((nColorB * (1.0 - fRate1) * 0.5) + (B0 * fRate1 * 1.5));
                        Af = (int)((nColorA * (1.0 - fRate1)) + (A0 * fRate1));
                      }
                    }
                  }

                  if (flameDistance <= nMiddleRadius)
                  {
                    // A divisor that grows with the square of distance. Radius 44, width 2,
                    // flarehalfs 11 and distance 20 give 400 / 33 = 12 and a half-width of (88 -
                    // 20) / 12 = 5. A divisor below 1 becomes 1.
                    int nseaurchindistance41 = (int)(flameDistance * flameDistance / ((nLineWidth + 1.0) * flarehalfs));
                    if (nseaurchindistance41 == 0)
                    {
                      nseaurchindistance41 = 1;
                    }

                    int nseaurchin2041 = (int)(((nMiddleRadius * nLineWidth) - flameDistance) / nseaurchindistance41);
                    if ((yPos1 >= (tanq3 * xPos1) - nseaurchin2041 && yPos1 <= (tanq3 * xPos1) + nseaurchin2041) ||
                        (yPos1 >= (tanq3 * -xPos1) - nseaurchin2041 && yPos1 <= (tanq3 * -xPos1) + nseaurchin2041) ||
                        (xPos1 >= -nseaurchin2041 && xPos1 <= nseaurchin2041))
                    {
                      int HOz1 = (int)((dstPosB * (1.0 - flare1rate1)) + (srcPosB * flare1rate1));
                      int SOz1 = (int)((dstPosG * (1.0 - flare1rate2)) + (srcPosG * flare1rate2));
                      int LOz1 = (int)((dstPosR * (1.0 - flare1rate3)) + (srcPosR * flare1rate3));
                      int AOz1 = dstPosA;
                      // Weights of 0.8 and 1.2 tilt the mix toward the original and can also lift
                      // channels above their start.
                      Rf = (int)((HOz1 * (1.0 - fRate11) * 0.8) + (R0 * fRate11 * 1.2));
                      Gf = (int)((SOz1 * (1.0 - fRate11) * 0.8) + (G0 * fRate11 * 1.2));
                      Bf = (int)((LOz1 * (1.0 - fRate11) * 0.8) + (B0 * fRate11 * 1.2));
                      Af = (int)((AOz1 * (1.0 - fRate11)) + (A0 * fRate11));
                    }
                  }

                  break;
                }

                case TypeOfHighlight.Saturn:
                {
                  // direction3 runs from 0 to 1 across the ring, from the middle to the outer
                  // radius. direction4 runs from 0 to 1 from the planet centre to the inner
                  // radius.
                  var direction3 = (double)(flameDistance - nMiddleRadius) / (nOuterRadius - nMiddleRadius);
                  var direction4 = (double)flameDistance1 / nInnerRadius;
                  // nMiddleRadius is declared outside the pixel loops. Once raised to the inner
                  // radius it stays raised for every later pixel, including their fRate11.
                  if (nMiddleRadius < nInnerRadius)
                  {
                    nMiddleRadius = nInnerRadius;
                  }

                  // The sign of WideEllipse chooses which rotated axis splits the ring into two
                  // halves: y when negative, x otherwise.
                  if (WideEllipse < 0)
                  {
                    // First half of the ring. A distance that is a multiple of nLineWidth + 1 gets
                    // no ring colour, leaving gaps: at width 2, distances 45, 48 and 51 are
                    // skipped. PrimaryColor at the inner edge fades to srcPos at the outer edge.
                    if (yPos1 > 0 && flameDistance >= nMiddleRadius && flameDistance <= nOuterRadius && flameDistance % (int)(nLineWidth + 1) > 0)
                    {
                      Rf = (int)((cntPosB * (1.0 - direction3)) + (srcPosB * direction3));
                      Gf = (int)((cntPosG * (1.0 - direction3)) + (srcPosG * direction3));
                      Bf = (int)((cntPosR * (1.0 - direction3)) + (srcPosR * direction3));
                      Af = (int)((cntPosA * (1.0 - direction3)) + (srcPosA * direction3));
                    }

                    // Planet disk measured with flameDistance1, running from SecondaryColor at the
                    // centre to PrimaryColor at the rim. It is drawn after the first half, so it
                    // covers that half where they meet.
                    if (flameDistance1 <= nInnerRadius)
                    {
                      Rf = (int)((dstPosB * (1.0 - direction4)) + (cntPosB * direction4));
                      Gf = (int)((dstPosG * (1.0 - direction4)) + (cntPosG * direction4));
                      Bf = (int)((dstPosR * (1.0 - direction4)) + (cntPosR * direction4));
                      Af = (int)((dstPosA * (1.0 - direction4)) + (cntPosA * direction4));
                    }

                    // Second half drawn last, so where it meets the disk the ring shows on top.
                    if (yPos1 <= 0 && flameDistance >= nMiddleRadius && flameDistance <= nOuterRadius && flameDistance % (int)(nLineWidth + 1) > 0)
                    {
                      Rf = (int)((cntPosB * (1.0 - direction3)) + (srcPosB * direction3));
                      Gf = (int)((cntPosG * (1.0 - direction3)) + (srcPosG * direction3));
                      Bf = (int)((cntPosR * (1.0 - direction3)) + (srcPosR * direction3));
                      Af = (int)((cntPosA * (1.0 - direction3)) + (srcPosA * direction3));
                    }
                  }

                  if (WideEllipse >= 0)
                  {
                    if (xPos1 > 0 && flameDistance >= nMiddleRadius && flameDistance <= nOuterRadius && flameDistance % (int)(nLineWidth + 1) > 0)
                    {
                      Rf = (int)((cntPosB * (1.0 - direction3)) + (srcPosB * direction3));
                      Gf = (int)((cntPosG * (1.0 - direction3)) + (srcPosG * direction3));
                      Bf = (int)((cntPosR * (1.0 - direction3)) + (srcPosR * direction3));
                      Af = (int)((cntPosA * (1.0 - direction3)) + (srcPosA * direction3));
                    }

                    if (flameDistance1 <= nInnerRadius)
                    {
                      Rf = (int)((dstPosB * (1.0 - direction4)) + (cntPosB * direction4));
                      Gf = (int)((dstPosG * (1.0 - direction4)) + (cntPosG * direction4));
                      Bf = (int)((dstPosR * (1.0 - direction4)) + (cntPosR * direction4));
                      Af = (int)((dstPosA * (1.0 - direction4)) + (cntPosA * direction4));
                    }

                    if (xPos1 <= 0 && flameDistance >= nMiddleRadius && flameDistance <= nOuterRadius && flameDistance % (int)(nLineWidth + 1) > 0)
                    {
                      Rf = (int)((cntPosB * (1.0 - direction3)) + (srcPosB * direction3));
                      Gf = (int)((cntPosG * (1.0 - direction3)) + (srcPosG * direction3));
                      Bf = (int)((cntPosR * (1.0 - direction3)) + (srcPosR * direction3));
                      Af = (int)((cntPosA * (1.0 - direction3)) + (srcPosA * direction3));
                    }
                  }

                  break;
                }

                case TypeOfHighlight.TNT:
                {
                  // 13 spoke steps. Math.Cosh is even, so comparing cosh values ignores the sign
                  // of the slope.
                  const int nHueDiv3 = 13;

                  var nHuePos3 = pix2 / nHueDiv3;
                  var nLineWidth3 = nLineWidth * Math.PI / 180.0;

                  double cospx2x = Math.Cosh(direction1);
                  double cospx2x2 = Math.Cosh(direction2);
                  for (int eachhuestep = 0; eachhuestep < nHueDiv3; eachhuestep++)
                  {
                    if (flameDistance <= nMiddleRadius && ((cospx2x >= Math.Cosh((eachhuestep * nHuePos3) - nLineWidth3) && cospx2x <= Math.Cosh((eachhuestep * nHuePos3) + nLineWidth3)) || (cospx2x2 >= Math.Cosh((eachhuestep * nHuePos3) - nLineWidth3) && cospx2x2 <= Math.Cosh((eachhuestep * nHuePos3) + nLineWidth3))))
                    {
                      // Sine-weighted colour per channel with SecondaryColor's alpha, faded into
                      // the original by fRate11 at the middle radius.
                      int hlfidx = (int)((dstPosB * (1.0 - flare1rate1)) + (srcPosB * flare1rate1));
                      int hlfidy = (int)((dstPosG * (1.0 - flare1rate2)) + (srcPosG * flare1rate2));
                      int hlfidz = (int)((dstPosR * (1.0 - flare1rate3)) + (srcPosR * flare1rate3));
                      int hlfidw = dstPosA;

                      Rf = (int)((hlfidx * (1.0 - fRate11)) + (R0 * fRate11));
                      Gf = (int)((hlfidy * (1.0 - fRate11)) + (G0 * fRate11));
                      Bf = (int)((hlfidz * (1.0 - fRate11)) + (B0 * fRate11));
                      Af = (int)((hlfidw * (1.0 - fRate11)) + (A0 * fRate11));
                    }
                  }

                  // Rays centred on multiples of a quarter turn. Math.Atan2 of |y| and x lies in
                  // 0..pi, so matches come from 0, pi / 2 and pi, and |y| folds the lower half
                  // onto the upper.
                  for (int kk = 0; kk <= 4; kk++)
                  {
                    double halfpi2 = Math.Atan2(Math.Abs(yPos1), xPos1);
                    // Angular half-width is nLineWidth * pi / 80, which is 4.5 degrees at width 2.
                    // fBCRate is 0 on the ray's centre line and 1 at its edge.
                    double angleDifference = nLineWidth * pi / 20.0 * 0.25;
                    double fBCRate = Math.Abs((halfpi2 - (piHalf * kk)) / angleDifference);

                    if (flameDistance <= nOuterRadius && halfpi2 >= (kk * piHalf) - angleDifference && halfpi2 <= (kk * piHalf) + angleDifference)
                    {
                      int H2041 = (int)((dstPosB * (1.0 - flare1rate1)) + (srcPosB * flare1rate1));
                      int S2041 = (int)((dstPosG * (1.0 - flare1rate2)) + (srcPosG * flare1rate2));
                      int L2041 = (int)((dstPosR * (1.0 - flare1rate3)) + (srcPosR * flare1rate3));
                      int A2041 = (int)((dstPosA * (1.0 - flare1rate3)) + (srcPosA * flare1rate3));
                      int nColorR = (int)((H2041 * (1.0 - fRate21)) + (R0 * fRate21));
                      int nColorG = (int)((S2041 * (1.0 - fRate21)) + (G0 * fRate21));
                      int nColorB = (int)((L2041 * (1.0 - fRate21)) + (B0 * fRate21));
                      int nColorA = (int)((A2041 * (1.0 - fRate21)) + (A0 * fRate21));
                      // fBCRate near 0 gives the flare colour and near 1 the original, so each ray
                      // has a soft edge.
                      Rf = (int)((R0 * fBCRate) + (nColorR * (1.0 - fBCRate)));
                      Gf = (int)((G0 * fBCRate) + (nColorG * (1.0 - fBCRate)));
                      Bf = (int)((B0 * fBCRate) + (nColorB * (1.0 - fBCRate)));
                      Af = (int)((A0 * fBCRate) + (nColorA * (1.0 - fBCRate)));
                    }
                  }

                  break;
                }

                case TypeOfHighlight.HardHexSum:
                {
                  if (flameDistance <= nInnerRadius)
                  {
                    // If the outer radius lies inside the inner one, fRate21 would exceed 1 in
                    // this disk, so it takes fRate1 instead. fRate21 is declared per pixel, so the
                    // change does not carry over.
                    if (nOuterRadius < nInnerRadius)
                    {
                      fRate21 = fRate1;
                    }

                    int nColor6 = (int)((dstPosB * (1.0 - fRate21)) + (srcPosB * fRate21));
                    int nColor = (int)((dstPosG * (1.0 - fRate21)) + (srcPosG * fRate21));
                    int nColor3 = (int)((dstPosR * (1.0 - fRate21)) + (srcPosR * fRate21));
                    int nColor121 = (int)((dstPosA * (1.0 - fRate21)) + (srcPosA * fRate21));
                    Rf = (int)((nColor6 * (1.0 - fRate1)) + (R0 * fRate1));
                    Gf = (int)((nColor * (1.0 - fRate1)) + (G0 * fRate1));
                    Bf = (int)((nColor3 * (1.0 - fRate1)) + (B0 * fRate1));
                    Af = (int)((nColor121 * (1.0 - fRate1)) + (A0 * fRate1));
                  }

                  if (flameDistance <= nOuterRadius)
                  {
                    // Wedges with half-angle nLineWidth * 5 degrees, 10 degrees at width 2, around
                    // the ±30-degree lines and the vertical axis.
                    double halfpi3 = pix1divq3 * nLineWidth;
                    if (yPos1 >= Math.Tan(piQuartile3 - halfpi3) * xPos1 && yPos1 <= Math.Tan(piQuartile3 + halfpi3) * xPos1 ||
                        -yPos1 <= Math.Tan(piQuartile3 - halfpi3) * xPos1 && -yPos1 >= Math.Tan(piQuartile3 + halfpi3) * xPos1 ||
                        yPos1 >= Math.Tan(-piQuartile3 - halfpi3) * xPos1 && yPos1 <= Math.Tan(-piQuartile3 + halfpi3) * xPos1 ||
                        -yPos1 <= Math.Tan(-piQuartile3 - halfpi3) * xPos1 && -yPos1 >= Math.Tan(-piQuartile3 + halfpi3) * xPos1 ||
                        xPos1 >= Math.Tan(-halfpi3) * yPos1 && xPos1 <= Math.Tan(halfpi3) * yPos1 ||
                        -xPos1 <= Math.Tan(-halfpi3) * yPos1 && -xPos1 >= Math.Tan(halfpi3) * yPos1)
                    {
                      int nColor6 = (int)((dstPosB * (1.0 - fRate21)) + (srcPosB * fRate21));
                      int nColor = (int)((dstPosG * (1.0 - fRate21)) + (srcPosG * fRate21));
                      int nColor3 = (int)((dstPosR * (1.0 - fRate21)) + (srcPosR * fRate21));
                      int nColor121 = (int)((dstPosA * (1.0 - fRate21)) + (srcPosA * fRate21));
                      Rf = (int)((nColor6 * (1.0 - fRate21)) + (R0 * fRate21));
                      Gf = (int)((nColor * (1.0 - fRate21)) + (G0 * fRate21));
                      Bf = (int)((nColor3 * (1.0 - fRate21)) + (B0 * fRate21));
                      Af = (int)((nColor121 * (1.0 - fRate21)) + (A0 * fRate21));
                    }
                  }

                  // inside moon
                  if (flameDistance <= nInnerRadius)
                  {
                    // 37 fine spokes blended over the colour built so far, so they tint the inner
                    // disk rather than replace it.
                    int nLis21 = 37;

                    var nHue11 = nLineWidth * Math.PI / 720.0;
                    var nParts2000 = pix2 / nLis21;

                    for (int eachhuestep = 0; eachhuestep < nLis21; eachhuestep++)
                    {
                      if ((direction1 >= Math.Tan((eachhuestep * nParts2000) - nHue11) && direction1 <= Math.Tan((eachhuestep * nParts2000) + nHue11)) ||
                          (direction2 >= Math.Tan((eachhuestep * nParts2000) - nHue11) && direction2 <= Math.Tan((eachhuestep * nParts2000) + nHue11)))
                      {
                        int hlfidx = (int)((dstPosB * (1.0 - fRate1)) + (srcPosB * fRate1));
                        int hlfidy = (int)((dstPosG * (1.0 - fRate1)) + (srcPosG * fRate1));
                        int hlfidz = (int)((dstPosR * (1.0 - fRate1)) + (srcPosR * fRate1));
                        int hlfidw = (int)((dstPosA * (1.0 - fRate1)) + (srcPosA * fRate1));

                        Rf = (int)((hlfidx * (1.0 - fRate1)) + (Rf * fRate1));
                        Gf = (int)((hlfidy * (1.0 - fRate1)) + (Gf * fRate1));
                        Bf = (int)((hlfidz * (1.0 - fRate1)) + (Bf * fRate1));
                        Af = (int)((hlfidw * (1.0 - fRate1)) + (Af * fRate1));
                      }
                    }
                  }

                  // irregular hexagon rainbow
                  if (flameDistance <= nMiddleRadius)
                  {
                    // Three spokes at 0, 120 and 240 degrees with half-width nLineWidth * 3
                    // degrees, tested on direction1 only. Because tan repeats every half turn,
                    // these are lines at 0 and ±60 degrees.
                    const int nHueDiv1 = 3;
                    var nHuePos1 = pix2 / nHueDiv1;
                    var nHue1 = nLineWidth * Math.PI / 60.0;
                    for (int eachhuestep = 0; eachhuestep < nHueDiv1; eachhuestep++)
                    {
                      if (direction1 >= Math.Tan((eachhuestep * nHuePos1) - nHue1) && direction1 <= Math.Tan((eachhuestep * nHuePos1) + nHue1))
                      {
                        int nDotRG2401 = (int)((dstPosB * (1.0 - fRate11)) + (srcPosB * fRate11));
                        int nDotRG2402 = (int)((dstPosG * (1.0 - fRate11)) + (srcPosG * fRate11));
                        int nDotRG2403 = (int)((dstPosR * (1.0 - fRate11)) + (srcPosR * fRate11));
                        int nDotRG2404 = (int)((dstPosA * (1.0 - fRate11)) + (srcPosA * fRate11));
                        Rf = (int)((nDotRG2401 * (1.0 - fRate11)) + (Rf * fRate11));
                        Gf = (int)((nDotRG2402 * (1.0 - fRate11)) + (Gf * fRate11));
                        Bf = (int)((nDotRG2403 * (1.0 - fRate11)) + (Bf * fRate11));
                        Af = (int)((nDotRG2404 * (1.0 - fRate11)) + (Af * fRate11));
                      }
                    }
                  }

                  break;
                }

                case TypeOfHighlight.SixWayMist:
                {
                  // flare 4
                  for (int i = -1; i <= 3; i++)
                  {
                    // Targets lie at 30 + 60 * i degrees. Math.Atan2 of |y| gives 0..pi, and the
                    // lines at 30, 90 and 150 degrees lie in that range, mirrored into the lower
                    // half.
                    double halfpi4 = Math.Atan2(Math.Abs(yPos1), xPos1);
                    // Three angular half-widths: inner is nLineWidth * 9 degrees (18 at width 2),
                    // middle is half that, and outer a quarter. The longest rays are therefore the
                    // thinnest.
                    double nAngDiffInner = nLineWidth * pi / 20.0;
                    double nAngDiffMiddle = nAngDiffInner * 0.5;
                    double nAngDiffOuter = nAngDiffInner * 0.25;
                    double fBCRateInner = Math.Abs((halfpi4 - piQuartile3 - (piQuartile1 * i)) / nAngDiffInner);
                    double fBCRateMiddle = Math.Abs((halfpi4 - piQuartile3 - (piQuartile1 * i)) / nAngDiffMiddle);
                    double fBCRateOuter = Math.Abs((halfpi4 - piQuartile3 - (piQuartile1 * i)) / nAngDiffOuter);
                    // Layers run outer, then middle, then inner. Middle and inner mix over Rf,
                    // building on the outer ray, and each fades sideways by its own fBCRate, which
                    // is 0 on the centre line.
                    if (flameDistance <= nOuterRadius && halfpi4 >= (i * piQuartile1) + piQuartile3 - nAngDiffOuter && halfpi4 <= (i * piQuartile1) + piQuartile3 + nAngDiffOuter)
                    {
                      int H2042 = (int)((dstPosB * (1.0 - fRate21)) + (srcPosB * fRate21));
                      int S2042 = (int)((dstPosG * (1.0 - fRate21)) + (srcPosG * fRate21));
                      int L2042 = (int)((dstPosR * (1.0 - fRate21)) + (srcPosR * fRate21));
                      int A2042 = (int)((dstPosA * (1.0 - fRate21)) + (srcPosA * fRate21));
                      int nColor62 = (int)((H2042 * (1.0 - fRate21)) + (R0 * fRate21));
                      int nColor2 = (int)((S2042 * (1.0 - fRate21)) + (G0 * fRate21));
                      int nColor3 = (int)((L2042 * (1.0 - fRate21)) + (B0 * fRate21));
                      int nColor122 = (int)((A2042 * (1.0 - fRate21)) + (A0 * fRate21));
                      Rf = (int)((R0 * fBCRateOuter) + (nColor62 * (1.0 - fBCRateOuter)));
                      Gf = (int)((G0 * fBCRateOuter) + (nColor2 * (1.0 - fBCRateOuter)));
                      Bf = (int)((B0 * fBCRateOuter) + (nColor3 * (1.0 - fBCRateOuter)));
                      Af = (int)((A0 * fBCRateOuter) + (nColor122 * (1.0 - fBCRateOuter)));
                    }

                    if (flameDistance <= nMiddleRadius && halfpi4 >= (i * piQuartile1) + piQuartile3 - nAngDiffMiddle && halfpi4 <= (i * piQuartile1) + piQuartile3 + nAngDiffMiddle)
                    {
                      int H2041 = (int)((dstPosB * (1.0 - fRate11)) + (srcPosB * fRate11));
                      int S2041 = (int)((dstPosG * (1.0 - fRate11)) + (srcPosG * fRate11));
                      int L2041 = (int)((dstPosR * (1.0 - fRate11)) + (srcPosR * fRate11));
                      int A2041 = (int)((dstPosA * (1.0 - fRate11)) + (srcPosA * fRate11));
                      int nColor6 = (int)((H2041 * (1.0 - fRate11)) + (Rf * fRate11));
                      int nColor = (int)((S2041 * (1.0 - fRate11)) + (Gf * fRate11));
                      int nColor1 = (int)((L2041 * (1.0 - fRate11)) + (Bf * fRate11));
                      int nColor121 = (int)((A2041 * (1.0 - fRate11)) + (Af * fRate11));
                      Rf = (int)((Rf * fBCRateMiddle) + (nColor6 * (1.0 - fBCRateMiddle)));
                      Gf = (int)((Gf * fBCRateMiddle) + (nColor * (1.0 - fBCRateMiddle)));
                      Bf = (int)((Bf * fBCRateMiddle) + (nColor1 * (1.0 - fBCRateMiddle)));
                      Af = (int)((Af * fBCRateMiddle) + (nColor121 * (1.0 - fBCRateMiddle)));
                    }

                    if (flameDistance <= nInnerRadius && halfpi4 >= (i * piQuartile1) + piQuartile3 - nAngDiffInner && halfpi4 <= (i * piQuartile1) + piQuartile3 + nAngDiffInner)
                    {
                      int H2043 = (int)((dstPosB * (1.0 - fRate1)) + (srcPosB * fRate1));
                      int S2043 = (int)((dstPosG * (1.0 - fRate1)) + (srcPosG * fRate1));
                      int L2043 = (int)((dstPosR * (1.0 - fRate1)) + (srcPosR * fRate1));
                      int A2043 = (int)((dstPosA * (1.0 - fRate1)) + (srcPosA * fRate1));
                      int nColor63 = (int)((H2043 * (1.0 - fRate1)) + (Rf * fRate1));
                      int nColor123 = (int)((S2043 * (1.0 - fRate1)) + (Gf * fRate1));
                      int nColor31 = (int)((L2043 * (1.0 - fRate1)) + (Bf * fRate1));
                      int nColor1221 = (int)((A2043 * (1.0 - fRate1)) + (Af * fRate1));
                      Rf = (int)((Rf * fBCRateInner) + (nColor63 * (1.0 - fBCRateInner)));
                      Gf = (int)((Gf * fBCRateInner) + (nColor123 * (1.0 - fBCRateInner)));
                      Bf = (int)((Bf * fBCRateInner) + (nColor31 * (1.0 - fBCRateInner)));
                      Af = (int)((Af * fBCRateInner) + (nColor1221 * (1.0 - fBCRateInner)));
                    }
                  }

                  // Core disk out to a third of the inner radius (integer division), over which
                  // fRate01 runs from 0 to about 1.
                  if (flameDistance <= nInnerRadius / 3)
                  {
                    int H2 = (int)((dstPosB * (1.0 - fRate1)) + (srcPosB * fRate1));
                    int S2 = (int)((dstPosG * (1.0 - fRate1)) + (srcPosG * fRate1));
                    int L2 = (int)((dstPosR * (1.0 - fRate1)) + (srcPosR * fRate1));
                    int A2 = (int)((dstPosA * (1.0 - fRate1)) + (srcPosA * fRate1));
                    Rf = (int)((H2 * (1.0 - fRate01)) + (Rf * fRate01));
                    Gf = (int)((S2 * (1.0 - fRate01)) + (Gf * fRate01));
                    Bf = (int)((L2 * (1.0 - fRate01)) + (Bf * fRate01));
                    Af = (int)((A2 * (1.0 - fRate01)) + (Af * fRate01));
                  }

                  break;
                }

                case TypeOfHighlight.Venus:
                {
                  // Cover
                  for (int i = -2; i < 3; i++)
                  {
                    // Math.Atan2 with |x| folds the left half onto the right. The targets 18 + 72
                    // * i degrees that fall in -90..90 (-54, 18 and 90) give five rays with their
                    // mirrors: 18, 90, 162, 234 and 306 degrees.
                    double nRingAng = Math.Atan2(yPos1, Math.Abs(xPos1));
                    // Thin rays out to the outer radius with half-width nLineWidth degrees, fading
                    // sideways by fBCRateSmall.
                    double nAngDiffSmall = nLineWidth * pi / 180.0;
                    double fBCRateSmall = Math.Abs((nRingAng - px1n3 - (px2n3 * i)) / nAngDiffSmall);
                    if (flameDistance <= nOuterRadius && nRingAng >= (i * px2n3) + px1n3 - nAngDiffSmall && nRingAng <= (i * px2n3) + px1n3 + nAngDiffSmall)
                    {
                      int H203sam1 = (int)((dstPosB * (1.0 - fRate21)) + (srcPosB * fRate21));
                      int S203sam1 = (int)((dstPosG * (1.0 - fRate21)) + (srcPosG * fRate21));
                      int L203sam1 = (int)((dstPosR * (1.0 - fRate21)) + (srcPosR * fRate21));
                      int A203sam1 = (int)((dstPosA * (1.0 - fRate21)) + (srcPosA * fRate21));
                      int nColor61 = (int)((H203sam1 * (1.0 - fRate21)) + (R0 * fRate21));
                      int nColor = (int)((S203sam1 * (1.0 - fRate21)) + (G0 * fRate21));
                      int nColor1 = (int)((L203sam1 * (1.0 - fRate21)) + (B0 * fRate21));
                      int nColor12 = (int)((A203sam1 * (1.0 - fRate21)) + (A0 * fRate21));
                      Rf = (int)((R0 * fBCRateSmall) + (nColor61 * (1.0 - fBCRateSmall)));
                      Gf = (int)((G0 * fBCRateSmall) + (nColor * (1.0 - fBCRateSmall)));
                      Bf = (int)((B0 * fBCRateSmall) + (nColor1 * (1.0 - fBCRateSmall)));
                      Af = (int)((A0 * fBCRateSmall) + (nColor12 * (1.0 - fBCRateSmall)));
                    }
                  }

                  if (flameDistance <= nMiddleRadius)
                  {
                    for (int i = -2; i < 3; i++)
                    {
                      double nRingAng2 = Math.Atan2(yPos1, Math.Abs(xPos1));
                      // Petal half-width is the cube of (1 - fRate11) * nLineWidth * pi / 9. At
                      // width 2 it is about 0.34 radians at the centre and 0.043 halfway to the
                      // middle radius, so the petals narrow to points.
                      double nAngDiffSmall = nLineWidth * pi / 9.0;
                      double fBCRateSmall = (1.0 - fRate11) * nAngDiffSmall;
                      double nAngHalf1 = fBCRateSmall * fBCRateSmall * fBCRateSmall;
                      double nAngHalf2 = Math.Abs(nRingAng2 - ((i * px2n3) + px1n3));
                      // nAngHalf3 works out to twice nAngHalf1, so nAngRate1 runs from 0 on a
                      // petal's centre line to 0.5 at its edge, and a petal keeps at least half
                      // its colour.
                      double nAngHalf3 = nAngHalf2 + nAngHalf1 - (nAngHalf2 - nAngHalf1);
                      double nAngRate1 = nAngHalf2 / nAngHalf3;
                      if (nRingAng2 >= (i * px2n3) + px1n3 - nAngHalf1 && nRingAng2 <= (i * px2n3) + px1n3 + nAngHalf1)
                      {
                        int nDotRG2901sam = (int)((dstPosB * (1.0 - fRate21)) + (srcPosB * fRate21));
                        int nDotRG2902sam = (int)((dstPosG * (1.0 - fRate21)) + (srcPosG * fRate21));
                        int nDotRG2903sam = (int)((dstPosR * (1.0 - fRate21)) + (srcPosR * fRate21));
                        int nDotRG2904sam = (int)((dstPosA * (1.0 - fRate21)) + (srcPosA * fRate21));
                        int nColorR = (int)((nDotRG2901sam * (1.0 - fRate11)) + (Rf * fRate11));
                        int nColorG = (int)((nDotRG2902sam * (1.0 - fRate11)) + (Gf * fRate11));
                        int nColorB = (int)((nDotRG2903sam * (1.0 - fRate11)) + (Bf * fRate11));
                        int nColorA = (int)((nDotRG2904sam * (1.0 - fRate11)) + (Af * fRate11));
                        Rf = (int)((nColorR * (1.0 - nAngRate1)) + (Rf * nAngRate1));
                        Gf = (int)((nColorG * (1.0 - nAngRate1)) + (Gf * nAngRate1));
                        Bf = (int)((nColorB * (1.0 - nAngRate1)) + (Bf * nAngRate1));
                        Af = (int)((nColorA * (1.0 - nAngRate1)) + (Af * nAngRate1));
                      }
                    }
                  }

                  // flare 3 inside middle ring
                  if (flameDistance <= nInnerRadius)
                  {
                    // Same guard as in HardHexSum. This inner disk then blends over the colour
                    // built so far instead of over the original.
                    if (nOuterRadius < nInnerRadius)
                    {
                      fRate21 = fRate1;
                    }

                    int nColor61 = (int)((dstPosB * (1.0 - fRate21)) + (srcPosB * fRate21));
                    int nColor = (int)((dstPosG * (1.0 - fRate21)) + (srcPosG * fRate21));
                    int nColor1 = (int)((dstPosR * (1.0 - fRate21)) + (srcPosR * fRate21));
                    int nColor121 = (int)((dstPosA * (1.0 - fRate21)) + (srcPosA * fRate21));
                    Rf = (int)((nColor61 * (1.0 - fRate1)) + (Rf * fRate1));
                    Gf = (int)((nColor * (1.0 - fRate1)) + (Gf * fRate1));
                    Bf = (int)((nColor1 * (1.0 - fRate1)) + (Bf * fRate1));
                    Af = (int)((nColor121 * (1.0 - fRate1)) + (Af * fRate1));
                  }

                  break;
                }
              }

              // A pixel whose four values are unchanged is not rewritten, so areas outside the
              // pattern keep their exact bytes and skip the blend.
              if (R0 != Rf || G0 != Gf || B0 != Bf || A0 != Af)
              {
                *(p + 3) = MediaDrawUtils.ClampToByte((int)((Af * fTranspRate) + (A0 * fOpaqueRate)));
                *(p + 2) = MediaDrawUtils.ClampToByte((int)((Bf * fTranspRate) + (B0 * fOpaqueRate)));
                *(p + 1) = MediaDrawUtils.ClampToByte((int)((Gf * fTranspRate) + (G0 * fOpaqueRate)));
                *p = MediaDrawUtils.ClampToByte((int)((Rf * fTranspRate) + (R0 * fOpaqueRate)));
              }

              // Next pixel, four bytes on.
              p += nPixelSize;
            }

            // Skip any row padding to reach the start of the next row.
            p += offsetGap;
          }
        }
      }
      finally
      {
        // Runs even if drawing throws, so the bitmap is not left locked and the cursor is
        // restored.
        bitmap.UnlockBits(bmpData);
        Cursor.Current = previousCursor;
      }

      // The same Bitmap object the caller passed in, now holding the drawn pattern.
      return bitmap;
    }
  }
}
