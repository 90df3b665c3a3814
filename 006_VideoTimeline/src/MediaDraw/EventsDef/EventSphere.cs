/*
 * Rolls a magnifying lens along an animation path over the current frame. BeforeStart checks once
 * per instance that the shape is an animation path, copies its points and sums its length. Each
 * Update finds the point at position times that length and converts it to pixels. Magnify then
 * remaps, in place, the frame pixels within Radius of that point. Only Radius is stored, after the
 * base data and a version.
 */
using System;
using System.IO;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using Lorbefen.MediaGis.Core;
using VideoTimeline.MediaDraw.Shapes;

namespace VideoTimeline.MediaDraw.EventsDef
{
    /// <summary>
    /// A glass sphere of Radius pixels rolls along an animation path over the event, magnifying
    /// the frame under it like a lens (strongest at its centre, none at its rim).
    /// </summary>
    public class EventSphere : EventBase
    {
        private int _Radius = 60;
        private bool _ReadDone;
        private Vector _Path;
        private double _PathLen;

        public EventSphere(Layer layer, int oid)
            : base(layer, oid)
        {
        }

        protected override string GetDescription()
        {
            return "Sphere along Path";
        }

        public int Radius
        {
            get { return _Radius; }
            set { _Radius = value; }
        }

        public override void LoadFromStream(BinaryReader reader)
        {
            base.LoadFromStream(reader);
            // The version is read and dropped, keeping the stream aligned with the order
            // SaveToStream writes.
            reader.ReadInt16(); // version
            _Radius = reader.ReadInt32();
        }

        public override void SaveToStream(BinaryWriter writer)
        {
            base.SaveToStream(writer);
            short version = 100;
            writer.Write(version);
            writer.Write(_Radius);
        }

        /// <summary>
        /// The path and its length are read once per event instance.
        /// </summary>
        public override void BeforeStart()
        {
            if (!_ReadDone)
            {
                BaseShape shape = Layer.LoadShape(Oid);
                if (shape == null || !(shape is MediaAnimationPathShape))
                    throw new ArgumentException(string.Format("Shape not found or incorrect type (use only an animation path) {0}.{1}", Layer.Name, Oid));
                _ReadDone = true;
                _Path = new Vector(shape.Points.Count);
                for (int i = 0; i < shape.Points.Count; i++)
                    _Path.Add(shape.Points[i]);
                // The length is the sum of the segment lengths: points (0,0), (3,4), (3,10) give 5
                // + 6 = 11.
                _PathLen = 0;
                for (int i = 1; i < _Path.Count; i++)
                    _PathLen += Globals.Dist2D(_Path[i - 1], _Path[i]);
            }
            base.BeforeStart();
        }

        public override void Update(TimeSpan t, double position, Graphics graphics)
        {
            Bitmap frame = Image as Bitmap;
            // Nothing is drawn for a non-Bitmap image, an empty path or a radius of zero or less,
            // and base.Update is not reached in those cases.
            if (frame == null || _Path.Count == 0 || _Radius <= 0)
                return;
            // A one-point or zero-length path keeps the lens on its first point.
            PointReal centre = _Path[0];
            int seg, ptOn;
            if (_Path.Count > 1 && _PathLen > 0)
                _Path.TravelDistance(_PathLen * Math.Max(0, Math.Min(1, position)), out centre, out seg, out ptOn);
            Point c = Grapher.RealToPoint(centre);
            // The lens box, a square of side 2 * Radius around the centre, is cut to the frame, so
            // a lens that is partly off-screen only touches pixels inside the frame.
            Rectangle area = Rectangle.Intersect(new Rectangle(c.X - _Radius, c.Y - _Radius, 2 * _Radius, 2 * _Radius),
                new Rectangle(0, 0, frame.Width, frame.Height));
            if (area.Width > 0 && area.Height > 0)
                Magnify(frame, area, c, _Radius);
            base.Update(t, position, graphics);
        }

        /// <summary>
        /// Each pixel inside the circle shows the source pixel nearer the centre: at distance d
        /// of radius r the one at d * sqrt(d / r), so the middle is enlarged and the rim
        /// unchanged.
        /// </summary>
        static void Magnify(Bitmap frame, Rectangle area, Point c, int r)
        {
            Rectangle full = new Rectangle(0, 0, frame.Width, frame.Height);
            BitmapData data = frame.LockBits(full, ImageLockMode.ReadWrite, PixelFormat.Format32bppArgb);
            int stride = data.Stride;
            byte[] src = new byte[stride * frame.Height];
            Marshal.Copy(data.Scan0, src, 0, src.Length);
            // Pixels are read from src and written to dst, so every lookup sees the unaltered
            // frame rather than a pixel that has already been moved.
            byte[] dst = (byte[])src.Clone();
            for (int y = area.Top; y < area.Bottom; y++)
            {
                for (int x = area.Left; x < area.Right; x++)
                {
                    double dx = x - c.X, dy = y - c.Y;
                    double d = Math.Sqrt(dx * dx + dy * dy);
                    if (d >= r || d == 0)
                        continue;
                    // With r 60 and d 15, f is 0.5, so the pixel takes the source 7.5 pixels from
                    // the centre along the same line.
                    double f = Math.Sqrt(d / r);
                    int sx = Math.Max(0, Math.Min(frame.Width - 1, (int)Math.Round(c.X + dx * f)));
                    int sy = Math.Max(0, Math.Min(frame.Height - 1, (int)Math.Round(c.Y + dy * f)));
                    // Each pixel is four bytes in the locked 32bpp ARGB layout, and row y starts
                    // at y * stride.
                    Array.Copy(src, sy * stride + sx * 4, dst, y * stride + x * 4, 4);
                }
            }
            // The result is copied back into the locked bits before UnlockBits releases them to
            // the frame.
            Marshal.Copy(dst, 0, data.Scan0, dst.Length);
            frame.UnlockBits(data);
        }
    }
}
