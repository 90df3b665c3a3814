/*
 * Tests the image filters and the shapes that use them, on small bitmaps built pixel by pixel.
 * Image makes a bitmap from a colour function. Filter gets the parameter object for a filter type
 * from Utils.GetImageFilterParams, lets the test adjust it and applies it. Px compares one pixel
 * by its ARGB value. The tests cover a filters shape drawn over part of a frame, an image shape
 * filtered at each draw, single filters with changed settings, unsupported pixel formats, and
 * every filter type's parameters copied through a stream and through Clone.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using Lorbefen.MediaGis.Core;
using VideoTimeline.Engine;
using VideoTimeline.ImageFilter;
using VideoTimeline.MediaDraw.Shapes;
using Xunit;

namespace Animator.Tests
{
    /// <summary>
    /// The image filters as the shapes call them: the parameter object for a filter type from
    /// Utils.GetImageFilterParams, then ApplyFilter on the bitmap to draw.
    /// </summary>
    public class ImageFilterTests
    {
        /// <summary>
        /// Calls colour once for every pixel, with its x and y, row by row.
        /// </summary>
        static Bitmap Image(int w, int h, Func<int, int, Color> colour)
        {
            Bitmap bmp = new Bitmap(w, h);
            for (int y = 0; y < h; y++)
                for (int x = 0; x < w; x++)
                    bmp.SetPixel(x, y, colour(x, y));
            return bmp;
        }

        /// <summary>
        /// The cast to T throws if the filter type's parameter class is not a T; set is optional,
        /// and the result is what ApplyFilter returns, which may be the same bitmap object (see the
        /// indexed-format test).
        /// </summary>
        static Bitmap Filter<T>(ImageFilterType type, Bitmap image, Action<T> set = null) where T : ImageFilterParams
        {
            T p = (T)Utils.GetImageFilterParams(type);
            set?.Invoke(p);
            return p.ApplyFilter(ref image);
        }

        static Bitmap Filter(ImageFilterType type, Bitmap image)
        {
            return Filter<ImageFilterParams>(type, image);
        }

        static void Px(Bitmap bmp, int x, int y, int r, int g, int b, int a = 255)
        {
            // Rebuilding the pixel from ToArgb drops any colour name, so only the channel values
            // are compared; alpha defaults to opaque.
            Assert.Equal(Color.FromArgb(a, r, g, b), Color.FromArgb(bmp.GetPixel(x, y).ToArgb()));
        }

        /// <summary>
        /// An opaque grey with all three channels set to v.
        /// </summary>
        static Color Gray(int v) { return Color.FromArgb(v, v, v); }

        /// <summary>A white dot at (c, c) on black.</summary>
        static Bitmap Dot(int size, int c) { return Image(size, size, (x, y) => x == c && y == c ? Color.White : Color.Black); }

        [Fact]
        public void FiltersShapeRunsItsChainOverTheAreaBeneathIt()
        {
            // The frame is filled with (200, 100, 50); the shape covers x from 0 to 10 over the
            // full height, so it lies on the left half only.
            Bitmap frame = Image(20, 20, (x, y) => Color.FromArgb(200, 100, 50));
            MediaImageFiltersShape shape = new MediaImageFiltersShape(new PointReal(0, 0), new PointReal(10, 20));
            shape.FilterParameters.Add(Utils.GetImageFilterParams(ImageFilterType.Invert));
            shape.FilterParameters.Add(Utils.GetImageFilterParams(ImageFilterType.RotateChannels));
            shape.UpdateBounds(null);
            Grapher grapher = new Grapher(96, 96);
            grapher.SetViewPort(new Rectangle(0, 0, 20, 20));
            grapher.SetWindow(0, 20, 0, 20);
            using (Graphics graphics = Graphics.FromImage(frame))
                shape.Draw(grapher, ref frame, graphics, grapher.CurrentParams.VisualWindow, null, ShapeDrawMode.Normal);

            // Left half inverted (55, 155, 205), then its channels rotated; the right half as it was.
            Px(frame, 2, 10, 155, 205, 55);
            // x = 17 lies outside the shape's area, so it keeps the original (200, 100, 50).
            Px(frame, 17, 10, 200, 100, 50);
        }

        [Fact]
        public void ImageShapeFiltersItsPictureAnewAtEachDraw()
        {
            // The rotation turns (200, 100, 50) into (100, 50, 200), taking red from green, green
            // from blue and blue from red.
            MediaImageShape shape = new MediaImageShape(new PointReal(0, 0), new PointReal(20, 20), Image(20, 20, (x, y) => Color.FromArgb(200, 100, 50)));
            shape.ImageFilterParams = Utils.GetImageFilterParams(ImageFilterType.RotateChannels);
            shape.UpdateBounds(null);
            Grapher grapher = new Grapher(96, 96);
            grapher.SetViewPort(new Rectangle(0, 0, 20, 20));
            grapher.SetWindow(0, 20, 0, 20);
            // Two draws: if the stored picture were filtered in place, the second draw would
            // rotate again and give (50, 200, 100), so asserting the same pixel both times shows
            // each draw starts from the unfiltered picture.
            for (int draw = 0; draw < 2; draw++)
            {
                // A fresh frame is used on each pass so the first draw cannot show through.
                Bitmap frame = new Bitmap(20, 20);
                using (Graphics graphics = Graphics.FromImage(frame))
                    shape.Draw(grapher, ref frame, graphics, grapher.CurrentParams.VisualWindow, null, ShapeDrawMode.Normal);
                Px(frame, 10, 10, 100, 50, 200);
            }
        }

        [Fact]
        public void ColourFilterKeepsTheHueRangeSet()
        {
            // The blues set in place of the default reds: blue stays, red is blacked out.
            Bitmap hsl = Filter<HSLFilteringParams>(ImageFilterType.HSLFiltering, Image(2, 1, (x, y) => x == 0 ? Color.Red : Color.Blue), p => { p.HueLow = 200; p.HueHigh = 260; });
            // Red has hue 0, outside 200..260, so it becomes black; pure blue has hue 240, inside
            // the range, so it is kept.
            Px(hsl, 0, 0, 0, 0, 0);
            Px(hsl, 1, 0, 0, 0, 255);
        }

        [Fact]
        public void BlackAndWhiteFilterSplitsAtTheThresholdSet()
        {
            // 140 is below the threshold of 150 and turns black; 200 is above it and turns white.
            Bitmap threshold = Filter<ThresholdParams>(ImageFilterType.Threshold, Image(2, 1, (x, y) => Gray(x == 0 ? 140 : 200)), p => p.ThresholdValue = 150);
            Px(threshold, 0, 0, 0, 0, 0);
            Px(threshold, 1, 0, 255, 255, 255);
        }

        [Fact]
        public void NeighbourhoodFilterSpreadsADotOverItsKernel()
        {
            // The 5x5 kernel weighs the centre 6 and its side neighbours 5 out of 74; beyond it nothing.
            Bitmap convolved = Filter(ImageFilterType.Convolution, Dot(9, 4));
            // Traced: 255 × 6 / 74 ≈ 20.7 and 255 × 5 / 74 ≈ 17.2 give 20 and 17, so the result is
            // truncated, not rounded; x = 7 is three pixels from the dot, beyond the 5x5 kernel's
            // reach of two, so it stays black.
            Px(convolved, 4, 4, 20, 20, 20);
            Px(convolved, 5, 4, 17, 17, 17);
            Px(convolved, 7, 4, 0, 0, 0);
        }

        [Fact]
        public void BlurFollowsTheAngleSet()
        {
            // Angle 90 blurs along y only.
            Bitmap motion = Filter<MotionBlurParams>(ImageFilterType.MotionBlur, Dot(9, 4), p => { p.Angle = 90; p.Distance = 4; });
            // Either vertical neighbour may carry the blur, since the direction along y is not
            // pinned down; the horizontal neighbours must stay black.
            Assert.True(motion.GetPixel(4, 5).R > 0 || motion.GetPixel(4, 3).R > 0);
            Px(motion, 5, 4, 0, 0, 0);
            Px(motion, 3, 4, 0, 0, 0);
        }

        [Fact]
        public void ChromaKeyClearsTheKeyColourSet()
        {
            // The image shape's key works in place; a blue key clears blue and keeps green.
            Bitmap photo = Image(2, 1, (x, y) => x == 0 ? Color.Blue : Color.Lime);
            // Render changes the bitmap itself; the blue pixel gets alpha 0.
            new ChromaKey { ChromaType = ChromaKeyType.KeyBlue }.Render(photo);
            Assert.Equal(0, photo.GetPixel(0, 0).A);
            Px(photo, 1, 0, 0, 255, 0);
        }

        [Fact]
        public void LevelsStretchEachColourChannelByItsOwnRange()
        {
            // Red 0..100 is stretched to the full range; green and blue keep 0..255.
            Bitmap levels = Filter<LevelsLinearParams>(ImageFilterType.LevelsLinear, Image(1, 1, (x, y) => Color.FromArgb(200, 100, 50)),
                p => { p.InRedLow = 0; p.InRedHigh = 100; p.InGreenLow = 0; p.InGreenHigh = 255; p.InBlueLow = 0; p.InBlueHigh = 255; });
            // Red 200 lies above InRedHigh 100 and ends at the top of the range, 255; green and
            // blue, with the full 0..255 input range, keep 100 and 50.
            Px(levels, 0, 0, 255, 100, 50);
        }

        [Fact]
        public void UnsupportedImagesComeBackUntouchedOrAreRefused()
        {
            // For an 8bpp indexed bitmap, RotateChannels hands back the very same object.
            Bitmap indexed = new Bitmap(4, 4, PixelFormat.Format8bppIndexed);
            Assert.Same(indexed, Filter(ImageFilterType.RotateChannels, indexed));
            // LevelsLinear takes the format and levels a copy of the image.
            Assert.Equal(PixelFormat.Format8bppIndexed, Filter(ImageFilterType.LevelsLinear, indexed).PixelFormat);
        }

        [Fact]
        public void CloneAndStreamKeepChangedSettings()
        {
            // Runs over every ImageFilterType value, so a type without parameters or stream
            // support fails here.
            foreach (ImageFilterType type in Enum.GetValues(typeof(ImageFilterType)))
            {
                ImageFilterParams p = Utils.GetImageFilterParams(type);
                // Position is set by hand because it is left out of the property sweep and
                // compared on its own, like Id.
                p.Position = new Point(3, -4);
                // Only writable public properties are changed and compared.
                PropertyInfo[] props = p.GetType().GetProperties().Where(q => q.CanWrite && q.Name != "Position" && q.Name != "Id").ToArray();
                foreach (PropertyInfo q in props)
                    q.SetValue(p, Changed(q.GetValue(p)));

                MemoryStream stream = new MemoryStream();
                BinaryWriter writer = new BinaryWriter(stream);
                // The filter type byte goes ahead of the parameters, as LoadImageFilterParams
                // reads it back first.
                writer.Write((byte)p.FilterType);
                p.SaveToStream(writer);
                stream.Position = 0;
                ImageFilterParams loaded = MediaImageShape.LoadImageFilterParams(new BinaryReader(stream));
                // The reader must end exactly at the stream's end, so a load that reads fewer
                // bytes than SaveToStream wrote is caught.
                Assert.True(stream.Position == stream.Length, type + " reads what it wrote");

                // The loaded copy and the clone are checked in the same way against the original.
                foreach (ImageFilterParams copy in new[] { loaded, (ImageFilterParams)p.Clone() })
                {
                    Assert.Equal(p.GetType(), copy.GetType());
                    Assert.Equal(p.Id, copy.Id);
                    Assert.Equal(p.Position, copy.Position);
                    foreach (PropertyInfo q in props)
                        Assert.True(Same(q.GetValue(p), q.GetValue(copy)), type + "." + q.Name);
                }
            }
        }

        /// <summary>
        /// Gives each value a different one of the same type, for example int 5 becomes 8 and a
        /// byte of 254 wraps to 1; the Color XOR changes red, green and blue and leaves alpha; any
        /// other property type throws, so the test fails until the type is handled.
        /// </summary>
        static object Changed(object v)
        {
            if (v is bool) return !(bool)v;
            if (v is int) return (int)v + 3;
            if (v is short) return (short)((short)v + 3);
            if (v is byte) return (byte)((byte)v + 3);
            if (v is double) return (double)v + 0.25;
            if (v is Color) return Color.FromArgb(((Color)v).ToArgb() ^ 0x00102030);
            if (v is Enum) return Enum.GetValues(v.GetType()).Cast<object>().First(e => !e.Equals(v));
            throw new NotSupportedException(v.GetType().Name);
        }

        /// <summary>
        /// Colours are compared by ARGB, and other boxed values with Equals, which compares them by
        /// value.
        /// </summary>
        static bool Same(object a, object b)
        {
            return a is Color ? ((Color)a).ToArgb() == ((Color)b).ToArgb() : Equals(a, b);
        }
    }
}
