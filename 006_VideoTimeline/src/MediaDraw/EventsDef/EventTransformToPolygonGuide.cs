/*
 * Morphs a shape's points onto a named guide shape over the event. Once per run, BeforeStart finds
 * the guide by name and records each shape point as a start. It works out each point's end as
 * either the guide outline point of the same index or the point's place carried onto a
 * quadrilateral taken from the guide. Update sets each point between start and end by position and
 * writes the shape back. AfterFinish clears the flag so the next run measures again.
 */
using System;
using System.IO;
using System.Drawing;
using Lorbefen.MediaGis.Core;
using VideoTimeline.MediaDraw.Shapes;

namespace VideoTimeline.MediaDraw.EventsDef
{
    /// <summary>
    /// Reshapes the shape onto the guide named PolygonGuide over the event. A shape with as many
    /// points as the guide's outline takes the guide's points one by one; any other shape is
    /// stretched from its bounds onto the guide's first four corners (bottom left, bottom right,
    /// top right, top left), so its box becomes the guide's quadrilateral.
    /// </summary>
    public class EventTransformToPolygonGuide : EventBase
    {
        private string _PolygonGuide = string.Empty;

        private bool _Setup;
        private PointReal[] _From;
        private PointReal[] _To;

        public EventTransformToPolygonGuide(Layer layer, int oid)
            : base(layer, oid)
        {
        }

        protected override string GetDescription()
        {
            return "Transform to Polygon Guide";
        }

        public string PolygonGuide
        {
            get { return _PolygonGuide; }
            set { _PolygonGuide = value; }
        }

        public override bool HasReference(string reference)
        {
            // Case-insensitive match against the guide name.
            return string.Compare(reference, _PolygonGuide, true) == 0;
        }

        public override void LoadFromStream(BinaryReader reader)
        {
            base.LoadFromStream(reader);
            reader.ReadInt16(); // version
            // A flag byte comes before the string, matching WriteString; flag 0 means no guide.
            _PolygonGuide = reader.ReadByte() != 0 ? reader.ReadString() : string.Empty;
        }

        public override void SaveToStream(BinaryWriter writer)
        {
            base.SaveToStream(writer);
            short version = 100;
            writer.Write(version);
            EventTransformToAreaGuide.WriteString(writer, _PolygonGuide);
        }

        /// <summary>
        /// Start and end of every point are worked out once per run; an unknown guide leaves
        /// the shape as it is.
        /// </summary>
        public override void BeforeStart()
        {
            if (!_Setup)
            {
                BaseShape shape = Layer.LoadShape(Oid);
                if (shape == null)
                    throw new ArgumentException(string.Format("Shape not found {0}.{1}", Layer.Name, Oid));
                _Setup = true;
                // Cleared first, so if no guide is found Update leaves the shape untouched.
                _To = null;
                Layer guideLayer;
                int guideOid;
                BaseShape guide = string.IsNullOrEmpty(_PolygonGuide) ? null : Layer.Layers.DataSource.FindShapeByName(_PolygonGuide, out guideLayer, out guideOid);
                if (guide != null)
                {
                    // The guide's bounds are refreshed before its outline and bounds are read.
                    guide.UpdateBounds(Grapher);
                    Vector outline = guide.DrawPoints;
                    int n = shape.Points.Count;
                    _From = new PointReal[n];
                    _To = new PointReal[n];
                    RectReal box = shape.Bounds;
                    RectReal gb = guide.Bounds;
                    // With fewer than four outline points, the bounds corners are used instead, in
                    // the order (Xmin, Ymin), (Xmax, Ymin), (Xmax, Ymax), (Xmin, Ymax).
                    PointReal[] quad = outline.Count >= 4 ?
                        new PointReal[] { outline[0], outline[1], outline[2], outline[3] } :
                        new PointReal[] { gb.Emin, new PointReal(gb.Xmax, gb.Ymin), gb.Emax, new PointReal(gb.Xmin, gb.Ymax) };
                    for (int i = 0; i < n; i++)
                    {
                        _From[i] = shape.Points[i];
                        if (outline.Count == n)
                        {
                            _To[i] = outline[i];
                        }
                        else
                        {
                            // u and v give the point's place in the shape's bounds from 0 to 1; a
                            // box that is flat on one axis gives 0 on that axis.
                            double u = box.Width > 0 ? (_From[i].X - box.Xmin) / box.Width : 0;
                            double v = box.Height > 0 ? (_From[i].Y - box.Ymin) / box.Height : 0;
                            // Bilinear mapping: one point is taken at u along quad[0] to quad[1],
                            // another at u along quad[3] to quad[2], and the result lies v of the
                            // way between them. A point in the middle of the box's Ymax edge (u
                            // 0.5, v 1) lands midway between quad[3] and quad[2].
                            double bx = quad[0].X + (quad[1].X - quad[0].X) * u, by = quad[0].Y + (quad[1].Y - quad[0].Y) * u;
                            double tx = quad[3].X + (quad[2].X - quad[3].X) * u, ty = quad[3].Y + (quad[2].Y - quad[3].Y) * u;
                            _To[i] = new PointReal(bx + (tx - bx) * v, by + (ty - by) * v);
                        }
                    }
                }
            }
            base.BeforeStart();
        }

        public override void Update(TimeSpan t, double position, Graphics graphics)
        {
            if (_To == null)
                return;
            BaseShape shape = Layer.LoadShape(Oid);
            shape.Points.BeginUpdate();
            // The loop stops at the shorter of _To and the current point list, so a shape whose
            // point count has changed is not indexed past its end.
            for (int i = 0; i < _To.Length && i < shape.Points.Count; i++)
                shape.Points[i] = new PointReal(_From[i].X + (_To[i].X - _From[i].X) * position, _From[i].Y + (_To[i].Y - _From[i].Y) * position);
            shape.Points.EndUpdate();
            shape.UpdateBounds(Grapher);
            Layer.UpdateShape(Oid, shape);
            base.Update(t, position, graphics);
        }

        public override void AfterFinish()
        {
            _Setup = false;
            base.AfterFinish();
        }
    }
}
