using System;
using System.IO;
using System.Drawing;
using System.Drawing.Drawing2D;
using Lorbefen.MediaGis.Core;
using VideoTimeline.MediaDraw.Shapes;

namespace VideoTimeline.MediaDraw.EventsDef
{
    /// <summary>
    /// From its start on, shows only the part of the shape inside the guide named
    /// ClippingShapeName (a polygon or ellipse guide). Events run before the drawing is painted,
    /// so the shape is painted here, clipped, and hidden from the normal pass; it therefore sits
    /// beneath the drawing's other shapes.
    /// </summary>
    public class EventClipRegion : EventBase
    {
        private string _ClippingShapeName = string.Empty;

        public EventClipRegion(Layer layer, int oid)
            : base(layer, oid)
        {
        }

        protected override string GetDescription()
        {
            return "Clip Region";
        }

        public string ClippingShapeName
        {
            get { return _ClippingShapeName; }
            set { _ClippingShapeName = value; }
        }

        public override bool HasReference(string reference)
        {
            return string.Compare(reference, _ClippingShapeName, true) == 0;
        }

        public override void LoadFromStream(BinaryReader reader)
        {
            base.LoadFromStream(reader);
            reader.ReadInt16(); // version
            _ClippingShapeName = reader.ReadByte() != 0 ? reader.ReadString() : string.Empty;
        }

        public override void SaveToStream(BinaryWriter writer)
        {
            base.SaveToStream(writer);
            short version = 100;
            writer.Write(version);
            byte flag = string.IsNullOrEmpty(_ClippingShapeName) ? (byte)0 : (byte)1;
            writer.Write(flag);
            if (flag != 0)
                writer.Write(_ClippingShapeName);
        }

        public override void BeforeStart()
        {
            if (Layer.LoadShape(Oid) == null)
                throw new ArgumentException(string.Format("Shape not found {0}.{1}", Layer.Name, Oid));
            base.BeforeStart();
        }

        /// <summary>
        /// The clip is the guide's outline in pixels; an unknown guide or a hidden shape leaves
        /// everything as it is.
        /// </summary>
        public override void Update(TimeSpan t, double position, Graphics graphics)
        {
            BaseShape shape = Layer.LoadShape(Oid);
            IMediaShape mediaShape = shape as IMediaShape;
            if (shape == null || (mediaShape != null && !mediaShape.Visible) || string.IsNullOrEmpty(_ClippingShapeName))
                return;
            Layer clipLayer;
            int clipOid;
            BaseShape clipShape = Layer.Layers.DataSource.FindShapeByName(_ClippingShapeName, out clipLayer, out clipOid);
            if (clipShape == null)
                return;
            clipShape.UpdateBounds(Grapher);
            Vector outline = clipShape.DrawPoints;
            if (outline.Count < 3)
                return;
            PointF[] points = new PointF[outline.Count];
            for (int i = 0; i < outline.Count; i++)
                points[i] = Grapher.RealToPointF(outline[i]);

            Graphics target = graphics != null ? graphics : Graphics.FromImage(Image);
            using (GraphicsPath path = new GraphicsPath())
            {
                path.AddPolygon(points);
                GraphicsState state = target.Save();
                target.SetClip(path, CombineMode.Intersect);
                Bitmap bitmap = Image as Bitmap;
                shape.Draw(Grapher, ref bitmap, target, Grapher.CurrentParams.VisualWindow, null, ShapeDrawMode.Normal);
                target.Restore(state);
            }
            if (graphics == null)
                target.Dispose();

            // A fresh copy is hidden, so nothing the drawing changed on the shape is stored.
            BaseShape stored = Layer.LoadShape(Oid);
            if (stored is IMediaShape)
            {
                ((IMediaShape)stored).Visible = false;
                Layer.UpdateShape(Oid, stored);
            }
            base.Update(t, position, graphics);
        }
    }
}
