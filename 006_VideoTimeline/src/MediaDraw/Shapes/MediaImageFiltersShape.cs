using System;
using System.IO;
using System.Drawing;
using System.Drawing.Imaging;
using System.Collections.Generic;
using Lorbefen.MediaGis.Core;
using VideoTimeline.ImageFilter;
using VideoTimeline.MediaDraw.Shapes.MoreShapes;

namespace VideoTimeline.MediaDraw.Shapes
{
    /// <summary>
    /// A rectangle that runs a chain of image filters over what has been drawn beneath it: the
    /// covered part of the frame bitmap goes through FilterParameters in list order and is put
    /// back in place. Selected or rubber drawing shows the outline.
    /// </summary>
    public class MediaImageFiltersShape : MediaBaseRectShape
    {
        private List<ImageFilterParams> _FilterParameters = new List<ImageFilterParams>();

        public MediaImageFiltersShape()
            : base(PointReal.Empty, PointReal.Empty)
        {
        }

        public MediaImageFiltersShape(PointReal p1, PointReal p2)
            : base(p1, p2)
        {
        }

        public List<ImageFilterParams> FilterParameters
        {
            get { return _FilterParameters; }
        }

        public override void LoadFromStream(BinaryReader reader)
        {
            base.LoadFromStream(reader);
            reader.ReadInt16(); // version
            int count = reader.ReadInt32();
            _FilterParameters.Clear();
            for (int i = 0; i < count; i++)
            {
                ImageFilterParams param = MediaImageShape.LoadImageFilterParams(reader);
                if (param != null)
                    _FilterParameters.Add(param);
            }
        }

        public override void SaveToStream(BinaryWriter writer)
        {
            base.SaveToStream(writer);
            short version = 100;
            writer.Write(version);
            writer.Write(_FilterParameters.Count);
            foreach (ImageFilterParams param in _FilterParameters)
            {
                // Type byte first, so LoadImageFilterParams picks the params class.
                writer.Write((byte)param.FilterType);
                param.SaveToStream(writer);
            }
        }

        public void Draw(Grapher grapher, ref Bitmap bitmap, Graphics graphics, RectReal clipArea, Region region)
        {
            Draw(grapher, ref bitmap, graphics, clipArea, region, ShapeDrawMode.Normal);
        }

        public override void Draw(Grapher grapher, ref Bitmap bitmap, Graphics graphics, RectReal clipArea, Region region, ShapeDrawMode drawMode)
        {
            if (bitmap != null && _FilterParameters.Count > 0)
            {
                Rectangle area = grapher.RealToRect(Bounds);
                area.Intersect(new Rectangle(0, 0, bitmap.Width, bitmap.Height));
                if (area.Width > 0 && area.Height > 0)
                {
                    Bitmap part = bitmap.Clone(area, PixelFormat.Format32bppArgb);
                    // Each filter may hand back a new bitmap and dispose its input.
                    foreach (ImageFilterParams param in _FilterParameters)
                        part = param.ApplyFilter(ref part);
                    graphics.DrawImage(part, area.Left, area.Top, area.Width, area.Height);
                    part.Dispose();
                }
            }
            if (drawMode != ShapeDrawMode.Normal)
                base.Draw(grapher, ref bitmap, graphics, clipArea, region, drawMode);
        }
    }
}
