using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using Lorbefen.MediaGis.Core;
using VideoTimeline.CommanderCore;
using VideoTimeline.ImageFilter;
using VideoTimeline.MediaDraw.DrawTracks;
using VideoTimeline.TrackItems;
using VideoTimeline.TracksCore;

namespace VideoTimeline.Engine
{
    /// <summary>
    /// Helpers of the timeline engine: picking items under the mouse, image filter factory and
    /// bitmap helpers.
    /// </summary>
    public static class Utils
    {
        static readonly Random _Random = new Random();

        /// <summary>
        /// A fresh 16-letter identifier.
        /// </summary>
        public static string GetRandomString()
        {
            return Guid.NewGuid().ToString("N").Substring(0, 16);
        }

        /// <summary>
        /// Finds the item under (x, y) within aperture pixels, searching the tracks from the
        /// first, optionally only the track named trackName. pointCode is the item's point code
        /// at the spot. When stacked is given it receives every item found there.
        /// </summary>
        public static bool FindTrackItem(TrackControl control, double x, double y, int aperture, string trackName, out Track track, out int oid, out int pointCode, List<TrackOidPair> stacked, FindOptions options)
        {
            track = null;
            oid = -1;
            pointCode = -3;
            if (stacked != null)
                stacked.Clear();
            PointReal point = new PointReal(x, y);
            double dx = control.Grapher.DistToRealX(aperture);
            double dy = control.Grapher.DistToRealY(aperture);
            RectReal area = new RectReal(x - dx, y - dy, x + dx, y + dy);
            double distance = 0;
            foreach (Track t in control.TracksSource.Tracks)
            {
                if (!t.Visible || !t.IsOpened)
                    continue;
                if (!string.IsNullOrEmpty(trackName) && string.Compare(t.Name, trackName, true) != 0)
                    continue;
                using (TrackItemStorageEnumerator enumerator = t.GetTrackItemStorageEnumerator(area, false))
                {
                    foreach (TrackItemStorage storage in enumerator)
                    {
                        if (storage.IsDeleted)
                            continue;
                        TrackItem item = storage.LoadTrackItem();
                        if (item == null)
                            continue;
                        int code = item.PointCode(point, Math.Max(dx, dy), ref distance, true, true);
                        if (code < -2 && !Globals.IsPointInBox2D(point, item.Bounds))
                            continue;
                        if (track == null)
                        {
                            track = t;
                            oid = storage.Oid;
                            pointCode = code < -2 ? -1 : code;
                        }
                        if (stacked == null)
                            return true;
                        stacked.Add(new TrackOidPair(t, storage.Oid));
                    }
                }
            }
            return track != null;
        }

        /// <summary>
        /// The same search over the per-shape event tracks of a DrawTrackControl.
        /// </summary>
        public static bool DrawFindTrackItem(DrawTrackControl control, double x, double y, int aperture, string trackName, out DrawTrack track, out int oid, out int pointCode, List<DrawTrackOidPair> stacked, FindOptions options)
        {
            track = null;
            oid = -1;
            pointCode = -3;
            if (stacked != null)
                stacked.Clear();
            PointReal point = new PointReal(x, y);
            double dx = control.Grapher.DistToRealX(aperture);
            double dy = control.Grapher.DistToRealY(aperture);
            double distance = 0;
            foreach (DrawTrack t in control.Source)
            {
                if (!string.IsNullOrEmpty(trackName) && string.Compare(t.Name, trackName, true) != 0)
                    continue;
                DrawBaseTrackItem item = t.GetDrawTrackItem(control);
                if (item == null)
                    continue;
                int code = item.PointCode(point, Math.Max(dx, dy), ref distance, true, true);
                if (code < -2 && !Globals.IsPointInBox2D(point, Globals.ReorderRect2D(item.Bounds)))
                    continue;
                if (track == null)
                {
                    track = t;
                    oid = t.EventIndex;
                    pointCode = code < -2 ? -1 : code;
                }
                if (stacked == null)
                    return true;
                stacked.Add(new DrawTrackOidPair(t, t.EventIndex));
            }
            return track != null;
        }

        /// <summary>
        /// A new parameter object of the filter's own class; None and NoFilter get the plain base
        /// parameters (no filtering), which still carry the stored id and position.
        /// </summary>
        public static ImageFilterParams GetImageFilterParams(ImageFilterType filterType)
        {
            switch (filterType)
            {
                case ImageFilterType.Grayscale: return new GrayscaleParams();
                case ImageFilterType.Sepia: return new SepiaParams();
                case ImageFilterType.Invert: return new InvertParams();
                case ImageFilterType.RotateChannels: return new RotateChannelsParams();
                case ImageFilterType.ColourFiltering: return new ColourFilteringParams();
                case ImageFilterType.HueModifiers: return new HueModifiersParams();
                case ImageFilterType.SaturationCorrection: return new SaturationCorrectionParams();
                case ImageFilterType.BrightnessCorrection: return new BrightnessCorrectionParams();
                case ImageFilterType.ContrastCorrection: return new ContrastCorrectionParams();
                case ImageFilterType.HSLFiltering: return new HSLFilteringParams();
                case ImageFilterType.YCbCrLinear: return new YCbCrLinearParams();
                case ImageFilterType.YCbCrFiltering: return new YCbCrFilteringParams();
                case ImageFilterType.Threshold: return new ThresholdParams();
                case ImageFilterType.FloydSteinbergDithering: return new FloydSteinbergDitheringParams();
                case ImageFilterType.OrderedDithering: return new OrderedDitheringParams();
                case ImageFilterType.Convolution: return new ConvolutionParams();
                case ImageFilterType.Sharpen: return new SharpenParams();
                case ImageFilterType.DifferenceEdgeDetector: return new DifferenceEdgeDetectorParams();
                case ImageFilterType.HomogenityEdgeDetector: return new HomogenityEdgeDetectorParams();
                case ImageFilterType.SobelEdgeDetector: return new SobelEdgeDetectorParams();
                case ImageFilterType.LevelsLinear: return new LevelsLinearParams();
                case ImageFilterType.Jitter: return new JitterParams();
                case ImageFilterType.OilPainting: return new OilPaintingParams();
                case ImageFilterType.GaussianBlur: return new GaussianBlurParams();
                case ImageFilterType.MotionBlur: return new MotionBlurParams();
                case ImageFilterType.Texturer: return new TexturerParams();
                case ImageFilterType.Pixelate: return new PixelateParams();
                case ImageFilterType.WetFloor: return new WetFloorParams();
                case ImageFilterType.ZoomBlur: return new ZoomBlurParams();
                case ImageFilterType.Highlight: return new HighlightParams();
                case ImageFilterType.ChromaKey: return new ChromaKeyParams();
                case ImageFilterType.FragmentBlur: return new FragmentBlurParams();
                case ImageFilterType.None:
                case ImageFilterType.NoFilter: return new ImageFilterParams();
                default: return null;
            }
        }

        /// <summary>
        /// The text drawn black-on-transparent into a bitmap the size of rect.
        /// </summary>
        public static Bitmap CreateBitmapImage(string text, Font font, RectangleF rect, StringFormat format)
        {
            Bitmap bitmap = new Bitmap(Math.Max(1, (int)Math.Ceiling(rect.Width)), Math.Max(1, (int)Math.Ceiling(rect.Height)), PixelFormat.Format32bppArgb);
            using (Graphics graphics = Graphics.FromImage(bitmap))
            {
                graphics.Clear(Color.Transparent);
                graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
                graphics.DrawString(text, font, Brushes.Black, rect, format);
            }
            return bitmap;
        }

        /// <summary>
        /// A copy of the smallest area holding every non-transparent pixel; topLeft and
        /// bottomRight are its corners in the source. A fully transparent image gives a 1x1 copy.
        /// </summary>
        public static Bitmap CropBitmap(Bitmap source, out Point topLeft, out Point bottomRight)
        {
            int xmin = source.Width, ymin = source.Height, xmax = -1, ymax = -1;
            BitmapData data = source.LockBits(new Rectangle(0, 0, source.Width, source.Height), ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);
            try
            {
                int[] row = new int[source.Width];
                for (int y = 0; y < source.Height; y++)
                {
                    System.Runtime.InteropServices.Marshal.Copy(data.Scan0 + y * data.Stride, row, 0, source.Width);
                    for (int x = 0; x < source.Width; x++)
                    {
                        if ((row[x] >> 24) == 0)
                            continue;
                        if (x < xmin) xmin = x;
                        if (x > xmax) xmax = x;
                        if (y < ymin) ymin = y;
                        if (y > ymax) ymax = y;
                    }
                }
            }
            finally
            {
                source.UnlockBits(data);
            }
            if (xmax < 0)
            {
                xmin = ymin = xmax = ymax = 0;
            }
            topLeft = new Point(xmin, ymin);
            bottomRight = new Point(xmax + 1, ymax + 1);
            return source.Clone(new Rectangle(xmin, ymin, xmax - xmin + 1, ymax - ymin + 1), PixelFormat.Format32bppArgb);
        }
    }
}
