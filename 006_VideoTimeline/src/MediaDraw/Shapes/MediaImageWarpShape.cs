using System;
using System.IO;
using System.Drawing;
using System.Drawing.Imaging;
using Lorbefen.MediaGis.Core;
using VideoTimeline.ImageFilter;

namespace VideoTimeline.MediaDraw.Shapes
{
    /// <summary>
    /// An image stretched over a free quadrilateral: corner 0 of the polygon takes the image's top
    /// left, 1 its top right, 2 its bottom right and 3 its bottom left. The image can be filtered
    /// and drawn with an opacity.
    /// </summary>
    public class MediaImageWarpShape : MediaBasePolygonShape
    {
        /// <summary>
        /// The quadrilateral is cut into WarpCells x WarpCells cells, each drawn as an affine
        /// piece, which follows the bilinear warp closely.
        /// </summary>
        const int WarpCells = 8;

        private string _ImageName = string.Empty;
        private Image _Image;
        private float _Opacity = 1f;
        private string _ImageUrl;
        private bool _AsDataUrl;
        private string _FieldName;
        private ImageFilterParams _ImageFilterParams = new ImageFilterParams();

        public MediaImageWarpShape(PointReal[] corners)
            : base(corners)
        {
            BrushStyle.Style = FillStyle.None;
        }

        public MediaImageWarpShape(int numPoints)
            : base(numPoints)
        {
            BrushStyle.Style = FillStyle.None;
        }

        /// <summary>
        /// Name of the image in the images folder (Preferences.GetImage).
        /// </summary>
        public string ImageName
        {
            get { return _ImageName; }
            set { _ImageName = value; }
        }

        /// <summary>
        /// An image in memory, drawn instead of ImageName when set.
        /// </summary>
        public Image Image
        {
            get { return _Image; }
            set { _Image = value; }
        }

        public float Opacity
        {
            get { return _Opacity; }
            set { _Opacity = value; }
        }

        public string ImageUrl
        {
            get { return _ImageUrl; }
            set { _ImageUrl = value; }
        }

        public bool AsDataUrl
        {
            get { return _AsDataUrl; }
            set { _AsDataUrl = value; }
        }

        public string FieldName
        {
            get { return _FieldName; }
            set { _FieldName = value; }
        }

        public ImageFilterParams ImageFilterParams
        {
            get { return _ImageFilterParams; }
            set { _ImageFilterParams = value; }
        }

        public override void LoadFromStream(BinaryReader reader)
        {
            base.LoadFromStream(reader);
            reader.ReadInt16(); // version
            _ImageName = reader.ReadByte() != 0 ? reader.ReadString() : string.Empty;
            _Opacity = reader.ReadSingle();
            _ImageUrl = reader.ReadByte() != 0 ? reader.ReadString() : string.Empty;
            _AsDataUrl = reader.ReadByte() != 0;
            _FieldName = reader.ReadByte() != 0 ? reader.ReadString() : string.Empty;
            _ImageFilterParams = MediaImageShape.LoadImageFilterParams(reader) ?? new ImageFilterParams();
        }

        public override void SaveToStream(BinaryWriter writer)
        {
            base.SaveToStream(writer);
            short version = 100;
            writer.Write(version);
            WriteString(writer, _ImageName);
            writer.Write(_Opacity);
            WriteString(writer, _ImageUrl);
            writer.Write(_AsDataUrl ? (byte)1 : (byte)0);
            WriteString(writer, _FieldName);
            // The filter type byte goes first so LoadImageFilterParams picks the params class.
            writer.Write((byte)_ImageFilterParams.FilterType);
            _ImageFilterParams.SaveToStream(writer);
        }

        /// <summary>
        /// A presence byte, then the string when it is not empty.
        /// </summary>
        internal static void WriteString(BinaryWriter writer, string value)
        {
            byte b = string.IsNullOrEmpty(value) ? (byte)0 : (byte)1;
            writer.Write(b);
            if (b != 0)
                writer.Write(value);
        }

        public override void Draw(Grapher grapher, ref Bitmap bitmap, Graphics graphics, RectReal clipArea, Region region, ShapeDrawMode drawMode)
        {
            bool release = false;
            Image image = _Image != null ? _Image : Globals.Preferences.GetImage(_ImageName, out release);
            if (image != null)
            {
                DrawWarped(grapher, graphics, image, DrawPoints, _Opacity, _ImageFilterParams, this.SmoothingMode);
                if (release)
                    image.Dispose();
            }
            // Selection and rubber drawing outline the quadrilateral.
            if (drawMode != ShapeDrawMode.Normal)
                base.Draw(grapher, ref bitmap, graphics, clipArea, region, drawMode);
        }

        /// <summary>
        /// Draws image over the first four corners with opacity (0..1), after filterParams (the
        /// filter works on a copy, so the source image is left as it is).
        /// </summary>
        internal static void DrawWarped(Grapher grapher, Graphics graphics, Image image, Vector corners, float opacity, ImageFilterParams filterParams, System.Drawing.Drawing2D.SmoothingMode smoothingMode)
        {
            if (corners.Count < 4)
                return;
            Bitmap source = null;
            if (filterParams != null && filterParams.FilterType != ImageFilterType.None && filterParams.FilterType != ImageFilterType.NoFilter)
            {
                source = new Bitmap(image);
                source = filterParams.ApplyFilter(ref source);
                image = source;
            }
            PointF[] q = new PointF[4];
            for (int i = 0; i < 4; i++)
            {
                Point p = grapher.RealToPoint(corners[i]);
                q[i] = new PointF(p.X, p.Y);
            }
            ImageAttributes attributes = new ImageAttributes();
            ColorMatrix cm = new ColorMatrix();
            cm.Matrix33 = Math.Max(0f, Math.Min(1f, opacity));
            attributes.SetColorMatrix(cm);
            System.Drawing.Drawing2D.SmoothingMode oldSmoothing = graphics.SmoothingMode;
            graphics.SmoothingMode = smoothingMode;
            attributes.SetWrapMode(System.Drawing.Drawing2D.WrapMode.TileFlipXY);
            float cw = image.Width / (float)WarpCells;
            float ch = image.Height / (float)WarpCells;
            for (int j = 0; j < WarpCells; j++)
            {
                for (int i = 0; i < WarpCells; i++)
                {
                    // Each cell but the last in its row or column reaches a tenth into the next,
                    // so no seam shows between neighbours.
                    float ei = i < WarpCells - 1 ? 0.1f : 0f, ej = j < WarpCells - 1 ? 0.1f : 0f;
                    float u0 = i / (float)WarpCells, u1 = (i + 1 + ei) / WarpCells;
                    float v0 = j / (float)WarpCells, v1 = (j + 1 + ej) / WarpCells;
                    PointF[] dest = { Bilerp(q, u0, v0), Bilerp(q, u1, v0), Bilerp(q, u0, v1) };
                    // A cell on a collapsed edge has no area (corners dragged together, or a
                    // deleted corner, which leaves the ring's closing point as corner 3), and
                    // libgdiplus aborts the program on it: such a cell is skipped.
                    if (Math.Abs((dest[1].X - dest[0].X) * (dest[2].Y - dest[0].Y) - (dest[1].Y - dest[0].Y) * (dest[2].X - dest[0].X)) < 0.01f)
                        continue;
                    graphics.DrawImage(image, dest, new RectangleF(i * cw, j * ch, cw * (1 + ei), ch * (1 + ej)), GraphicsUnit.Pixel, attributes);
                }
            }
            graphics.SmoothingMode = oldSmoothing;
            attributes.Dispose();
            if (source != null)
                source.Dispose();
        }

        /// <summary>
        /// The point at (u, v) of the quadrilateral q (top left, top right, bottom right, bottom
        /// left), u across and v down.
        /// </summary>
        static PointF Bilerp(PointF[] q, float u, float v)
        {
            float tx = q[0].X + (q[1].X - q[0].X) * u, ty = q[0].Y + (q[1].Y - q[0].Y) * u;
            float bx = q[3].X + (q[2].X - q[3].X) * u, by = q[3].Y + (q[2].Y - q[3].Y) * u;
            return new PointF(tx + (bx - tx) * v, ty + (by - ty) * v);
        }
    }
}
