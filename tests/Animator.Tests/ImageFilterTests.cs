using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using AForge.Imaging;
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
        static Bitmap Image(int w, int h, Func<int, int, Color> colour, PixelFormat format = PixelFormat.Format32bppArgb)
        {
            Bitmap bmp = new Bitmap(w, h, format);
            for (int y = 0; y < h; y++)
                for (int x = 0; x < w; x++)
                    bmp.SetPixel(x, y, colour(x, y));
            return bmp;
        }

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
            Assert.Equal(Color.FromArgb(a, r, g, b), Color.FromArgb(bmp.GetPixel(x, y).ToArgb()));
        }

        static Color Gray(int v) { return Color.FromArgb(v, v, v); }

        /// <summary>A step edge: gray 100 for x &lt; 4, gray 150 from x = 4 on.</summary>
        static Bitmap Step() { return Image(9, 3, (x, y) => Gray(x < 4 ? 100 : 150)); }

        /// <summary>A white dot at (c, c) on black.</summary>
        static Bitmap Dot(int size, int c) { return Image(size, size, (x, y) => x == c && y == c ? Color.White : Color.Black); }

        [Fact]
        public void FiltersShapeRunsItsChainOverTheAreaBeneathIt()
        {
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
            Px(frame, 17, 10, 200, 100, 50);
        }

        [Fact]
        public void AForgeColourFiltersMapEachPixel()
        {
            // The image filters shape hands every filter a 32 bpp ARGB copy; alpha stays.
            Px(Filter(ImageFilterType.Invert, Image(1, 1, (x, y) => Color.FromArgb(128, 200, 100, 50))), 0, 0, 55, 155, 205, 128);
            Px(Filter(ImageFilterType.RotateChannels, Image(1, 1, (x, y) => Color.FromArgb(200, 100, 50))), 0, 0, 100, 50, 200);
            // A pixel format the filter does not take comes back untouched.
            Bitmap indexed = new Bitmap(2, 2, PixelFormat.Format8bppIndexed);
            Assert.Same(indexed, Filter(ImageFilterType.RotateChannels, indexed));

            // LevelsLinear stretches the R-Y gray (145) over the green range 50..240: 127.
            Bitmap levels = Filter(ImageFilterType.LevelsLinear, Image(1, 1, (x, y) => Color.FromArgb(200, 100, 50)));
            Assert.Equal(PixelFormat.Format8bppIndexed, levels.PixelFormat);
            Px(levels, 0, 0, 127, 127, 127);

            // YCbCrLinear stretches Cb from -0.3..0.3 to the full range; Y and Cr stay, so red stays.
            Color c = Filter(ImageFilterType.YCbCrLinear, Image(1, 1, (x, y) => Color.FromArgb(100, 100, 150))).GetPixel(0, 0);
            Assert.InRange(c.R, 99, 101);
            Assert.True(c.B > 150 && c.G < 100, c.ToString());

            // HSLFiltering keeps the reds (hue 330..30) and blacks out the rest.
            Bitmap hsl = Filter(ImageFilterType.HSLFiltering, Image(2, 1, (x, y) => x == 0 ? Color.FromArgb(220, 20, 40) : Color.Blue));
            Px(hsl, 0, 0, 220, 20, 40);
            Px(hsl, 1, 0, 0, 0, 0);
        }

        [Fact]
        public void OwnColourFiltersMapEachPixel()
        {
            Func<Bitmap> orange = () => Image(1, 1, (x, y) => Color.FromArgb(200, 100, 50));
            Px(Filter(ImageFilterType.Grayscale, orange()), 0, 0, 118, 118, 118);
            Px(Filter(ImageFilterType.Sepia, Image(1, 1, (x, y) => Gray(100))), 0, 0, 149, 86, 44);
            Px(Filter(ImageFilterType.BrightnessCorrection, Image(1, 1, (x, y) => Color.FromArgb(250, 100, 5))), 0, 0, 255, 110, 15);
            Px(Filter(ImageFilterType.ContrastCorrection, Image(1, 1, (x, y) => Color.FromArgb(200, 128, 50))), 0, 0, 206, 128, 44);
            Px(Filter<SaturationCorrectionParams>(ImageFilterType.SaturationCorrection, orange(), p => p.AdjustValue = -1), 0, 0, 125, 125, 125);
            Px(Filter<HueModifiersParams>(ImageFilterType.HueModifiers, Image(1, 1, (x, y) => Color.Red), p => p.Hue = 120), 0, 0, 0, 255, 0);

            Bitmap colour = Filter(ImageFilterType.ColourFiltering, Image(2, 1, (x, y) => x == 0 ? Color.FromArgb(200, 30, 30) : Color.FromArgb(30, 200, 30)));
            Px(colour, 0, 0, 200, 30, 30);
            Px(colour, 1, 0, 0, 0, 0);

            // YCbCrFiltering fills the pixels outside Cb/Cr -0.2..0.2 with Y 0, Cb 0, Cr 0: black.
            Bitmap ycbcr = Filter(ImageFilterType.YCbCrFiltering, Image(2, 1, (x, y) => x == 0 ? Gray(128) : Color.Red));
            Px(ycbcr, 0, 0, 128, 128, 128);
            Px(ycbcr, 1, 0, 0, 0, 0);
        }

        [Fact]
        public void BlackAndWhiteFiltersKeepTheGrayLevel()
        {
            Bitmap threshold = Filter(ImageFilterType.Threshold, Image(2, 1, (x, y) => Gray(127 + x)));
            Px(threshold, 0, 0, 0, 0, 0);
            Px(threshold, 1, 0, 255, 255, 255);

            // The 4x4 Bayer thresholds run 8..248: gray 128 lights 8 of 16 cells.
            Bitmap ordered = Filter(ImageFilterType.OrderedDithering, Image(4, 4, (x, y) => Gray(128)));
            Assert.Equal(8, Pixels(ordered).Count(v => v == 255));

            // Error diffusion keeps the mean gray: 64 of 255 lights about a quarter.
            Bitmap floyd = Filter(ImageFilterType.FloydSteinbergDithering, Image(16, 16, (x, y) => Gray(64)));
            int[] values = Pixels(floyd);
            Assert.All(values, v => Assert.True(v == 0 || v == 255));
            Assert.InRange(values.Count(v => v == 255), 56, 72);
        }

        static int[] Pixels(Bitmap bmp)
        {
            return Enumerable.Range(0, bmp.Width * bmp.Height).Select(i => (int)bmp.GetPixel(i % bmp.Width, i / bmp.Width).R).ToArray();
        }

        [Fact]
        public void NeighbourhoodFiltersWorkOnTheSurroundingPixels()
        {
            // The 5x5 kernel weighs the centre 6 and its side neighbours 5 out of 74.
            Bitmap convolved = Filter(ImageFilterType.Convolution, Dot(9, 4));
            Px(convolved, 4, 4, 20, 20, 20);
            Px(convolved, 5, 4, 17, 17, 17);
            Px(convolved, 0, 0, 0, 0, 0);

            Bitmap sharp = Filter(ImageFilterType.Sharpen, Step());
            Px(sharp, 0, 1, 100, 100, 100);
            Px(sharp, 3, 1, 50, 50, 50);
            Px(sharp, 4, 1, 200, 200, 200);

            // Edge detectors: flat areas give 0, the step of 50 gives Sobel 4 * 50 and the others 50.
            foreach (var (edge, strength) in new[] { (ImageFilterType.SobelEdgeDetector, 200), (ImageFilterType.DifferenceEdgeDetector, 50), (ImageFilterType.HomogenityEdgeDetector, 50) })
            {
                Bitmap edges = Filter(edge, Step());
                Px(edges, 0, 1, 0, 0, 0);
                Px(edges, 8, 1, 0, 0, 0);
                Px(edges, 3, 1, strength, strength, strength);
            }
        }

        [Fact]
        public void BlursSpreadADot()
        {
            Bitmap gauss = Filter(ImageFilterType.GaussianBlur, Step());
            Px(gauss, 0, 1, 100, 100, 100);
            int left = gauss.GetPixel(3, 1).R, right = gauss.GetPixel(4, 1).R;
            Assert.True(left > 100 && right < 150 && Math.Abs(left + right - 250) <= 1, left + " " + right);
            // Colours are weighted by alpha: white beside clear stays white and only fades out.
            Color edge = Filter(ImageFilterType.GaussianBlur, Image(9, 3, (x, y) => x < 4 ? Color.Transparent : Color.White)).GetPixel(4, 1);
            Assert.True(edge.R == 255 && edge.A > 0 && edge.A < 255, edge.ToString());

            // Pixelate fills each 3x3 block with its average, 255 / 9 = 28; Grid blackens its top and left.
            Bitmap blocks = Filter<PixelateParams>(ImageFilterType.Pixelate, Dot(9, 4), p => { p.NumPixels = 3; p.Grid = true; });
            Px(blocks, 4, 4, 28, 28, 28);
            Px(blocks, 5, 5, 28, 28, 28);
            Px(blocks, 3, 4, 0, 0, 0);
            Px(blocks, 7, 7, 0, 0, 0);

            // Angle 0 blurs along x only.
            Bitmap motion = Filter<MotionBlurParams>(ImageFilterType.MotionBlur, Dot(9, 4), p => { p.Angle = 0; p.Distance = 4; });
            Assert.True(motion.GetPixel(5, 4).R > 0 && motion.GetPixel(3, 4).R > 0);
            Px(motion, 4, 5, 0, 0, 0);

            // Four copies moved 2 px right, down, left and up: the pixels 2 px off the dot get a quarter.
            Bitmap fragments = Filter<FragmentBlurParams>(ImageFilterType.FragmentBlur, Dot(9, 4), p => { p.Fragments = 4; p.Distance = 2; p.Rotation = 0; });
            Px(fragments, 2, 4, 64, 64, 64);
            Px(fragments, 4, 6, 64, 64, 64);
            Px(fragments, 4, 4, 0, 0, 0);

            // Oil painting takes the most frequent gray of the brush square: the lone dot goes.
            Px(Filter(ImageFilterType.OilPainting, Dot(9, 4)), 4, 4, 0, 0, 0);
        }

        [Fact]
        public void CompositingFiltersKeyReflectAndOverlay()
        {
            // Green key, bounds 20..80: pure green turns clear, a green cast (d = 50) half clear with
            // half of d taken off green, red stays.
            Bitmap keyed = Filter(ImageFilterType.ChromaKey, Image(3, 1, (x, y) => x == 0 ? Color.Lime : x == 1 ? Color.FromArgb(100, 150, 100) : Color.Red));
            Assert.Equal(0, keyed.GetPixel(0, 0).A);
            Px(keyed, 1, 0, 100, 125, 100, 127);
            Px(keyed, 2, 0, 255, 0, 0);
            // The image shape's own key works in place; a blue key clears blue.
            Bitmap photo = Image(2, 1, (x, y) => x == 0 ? Color.Blue : Color.Yellow);
            new ChromaKey { ChromaType = ChromaKeyType.KeyBlue }.Render(photo);
            Assert.Equal(0, photo.GetPixel(0, 0).A);
            Px(photo, 1, 0, 255, 255, 0);

            // Rows 0..9 hold the picture (last row green); the reflection mirrors it below, from half
            // opacity fading out over 50% of its height (5 rows).
            Bitmap floor = Filter(ImageFilterType.WetFloor, Image(4, 20, (x, y) => y < 9 ? Color.Red : y == 9 ? Color.Lime : Color.Transparent));
            Px(floor, 0, 10, 0, 255, 0, 128);
            Px(floor, 0, 11, 255, 0, 0, 102);
            Assert.Equal(0, floor.GetPixel(0, 15).A);

            // Texturer scales each value by PreserveLevel 0.5 + FilterLevel 0.5 * texture.
            Assert.All(Pixels(Filter(ImageFilterType.Texturer, Image(8, 8, (x, y) => Color.White))), v => Assert.InRange(v, 127, 255));

            Bitmap black = Image(32, 32, (x, y) => Color.Black);
            Bitmap glint = Filter(ImageFilterType.Highlight, black);
            Assert.Same(black, glint);
            Assert.Contains(Pixels(glint), v => v > 0);
        }

        [Fact]
        public void LevelsLinearRefusesAnIndexedImage()
        {
            Bitmap indexed = new Bitmap(4, 4, PixelFormat.Format8bppIndexed);
            Assert.Throws<UnsupportedImageFormatException>(() => Filter(ImageFilterType.LevelsLinear, indexed));
        }

        [Fact]
        public void CloneAndStreamKeepChangedSettings()
        {
            foreach (ImageFilterType type in Enum.GetValues(typeof(ImageFilterType)))
            {
                ImageFilterParams p = Utils.GetImageFilterParams(type);
                p.Position = new Point(3, -4);
                PropertyInfo[] props = p.GetType().GetProperties().Where(q => q.CanWrite && q.Name != "Position" && q.Name != "Id").ToArray();
                foreach (PropertyInfo q in props)
                    q.SetValue(p, Changed(q.GetValue(p)));

                MemoryStream stream = new MemoryStream();
                BinaryWriter writer = new BinaryWriter(stream);
                writer.Write((byte)p.FilterType);
                p.SaveToStream(writer);
                stream.Position = 0;
                ImageFilterParams loaded = MediaImageShape.LoadImageFilterParams(new BinaryReader(stream));
                Assert.True(stream.Position == stream.Length, type + " reads what it wrote");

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

        static bool Same(object a, object b)
        {
            return a is Color ? ((Color)a).ToArgb() == ((Color)b).ToArgb() : Equals(a, b);
        }
    }
}
