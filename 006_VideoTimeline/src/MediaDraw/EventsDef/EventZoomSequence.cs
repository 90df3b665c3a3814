using System;
using System.IO;
using System.Drawing;
using System.Collections.Generic;
using Lorbefen.MediaGis.Core;

namespace VideoTimeline.MediaDraw.EventsDef
{
    /// <summary>
    /// A camera move over the drawing: the view starts framed on the shape named
    /// InitialZoomShapeName (the whole view when empty), then goes through the Sequence items in
    /// turn, each eased over its transition and held for its keep time. The view is applied by
    /// scaling and moving every shape of the drawing, so the framed shape fills the frame.
    /// </summary>
    public class EventZoomSequence : EventBase
    {
        private string _InitialZoomShapeName = string.Empty;
        private List<SequenceItem> _Sequence = new List<SequenceItem>();

        private bool _Setup;
        private RectReal _Frame;
        private RectReal[] _Targets;
        private double _PrevScale;
        private PointReal _PrevCentre;

        public EventZoomSequence(Layer layer, int oid)
            : base(layer, oid)
        {
        }

        protected override string GetDescription()
        {
            return "Zoom Sequence";
        }

        public string InitialZoomShapeName
        {
            get { return _InitialZoomShapeName; }
            set { _InitialZoomShapeName = value; }
        }

        public List<SequenceItem> Sequence
        {
            get { return _Sequence; }
        }

        public override bool HasReference(string reference)
        {
            if (string.Compare(reference, _InitialZoomShapeName, true) == 0)
                return true;
            foreach (SequenceItem item in _Sequence)
                if (string.Compare(reference, item.ShapeName, true) == 0)
                    return true;
            return false;
        }

        public override void LoadFromStream(BinaryReader reader)
        {
            base.LoadFromStream(reader);
            reader.ReadInt16(); // version
            _InitialZoomShapeName = reader.ReadByte() != 0 ? reader.ReadString() : string.Empty;
            int count = reader.ReadInt32();
            _Sequence.Clear();
            for (int i = 0; i < count; i++)
            {
                SequenceItem item = new SequenceItem();
                item.LoadFromStream(reader);
                _Sequence.Add(item);
            }
        }

        public override void SaveToStream(BinaryWriter writer)
        {
            base.SaveToStream(writer);
            short version = 100;
            writer.Write(version);
            EventTransformToAreaGuide.WriteString(writer, _InitialZoomShapeName);
            writer.Write(_Sequence.Count);
            foreach (SequenceItem item in _Sequence)
                item.SaveToStream(writer);
        }

        /// <summary>
        /// Bounds of the named shape, or the whole view for an empty or unknown name.
        /// </summary>
        private RectReal TargetOf(string shapeName)
        {
            Layer layer;
            int oid;
            BaseShape shape = string.IsNullOrEmpty(shapeName) ? null : Layer.Layers.DataSource.FindShapeByName(shapeName, out layer, out oid);
            return shape != null && shape.Bounds.Width > 0 && shape.Bounds.Height > 0 ? shape.Bounds : _Frame;
        }

        /// <summary>
        /// The targets are measured once per run, before the view changes anything.
        /// </summary>
        public override void BeforeStart()
        {
            if (!_Setup)
            {
                _Setup = true;
                _Frame = Grapher.CurrentParams.VisualWindow;
                _Targets = new RectReal[_Sequence.Count + 1];
                _Targets[0] = TargetOf(_InitialZoomShapeName);
                for (int i = 0; i < _Sequence.Count; i++)
                    _Targets[i + 1] = TargetOf(_Sequence[i].ShapeName);
            }
            _PrevScale = 1;
            _PrevCentre = _Frame.Center;
            base.BeforeStart();
        }

        /// <summary>
        /// Scale that frames r in the view as effect says.
        /// </summary>
        private double ScaleFor(RectReal r, SequenceTargetZoom effect)
        {
            double sw = _Frame.Width / r.Width, sh = _Frame.Height / r.Height;
            if (effect == SequenceTargetZoom.FitWidth)
                return sw;
            if (effect == SequenceTargetZoom.FitHeight)
                return sh;
            return Math.Min(sw, sh);
        }

        /// <summary>
        /// The framed centre and scale at t milliseconds into the event.
        /// </summary>
        private void ViewAt(double t, out PointReal centre, out double scale)
        {
            RectReal from = _Targets[0];
            SequenceTargetZoom effect = SequenceTargetZoom.Fit;
            centre = from.Center;
            scale = ScaleFor(from, effect);
            for (int i = 0; i < _Sequence.Count; i++)
            {
                SequenceItem item = _Sequence[i];
                RectReal to = _Targets[i + 1];
                double transition = item.TransitionDuration.TotalMilliseconds;
                if (t < transition)
                {
                    double f = MediaGlobals.GetPositionFromTransition(EasingFunction, t, 0, 1, transition);
                    double fromScale = ScaleFor(from, effect), toScale = ScaleFor(to, item.Effect);
                    centre = new PointReal(from.Center.X + (to.Center.X - from.Center.X) * f, from.Center.Y + (to.Center.Y - from.Center.Y) * f);
                    scale = fromScale + (toScale - fromScale) * f;
                    return;
                }
                t -= transition + item.KeepDuration.TotalMilliseconds;
                from = to;
                effect = item.Effect;
                centre = to.Center;
                scale = ScaleFor(to, effect);
                if (t < 0)
                    return;
            }
        }

        /// <summary>
        /// The shapes keep each frame's change, so the last view is undone and the new one put
        /// on in one step: scale by new/old about the view centre, then move by the shift of the
        /// framed centre.
        /// </summary>
        public override void Update(TimeSpan t, double position, Graphics graphics)
        {
            PointReal centre;
            double scale;
            ViewAt(t.TotalMilliseconds, out centre, out scale);
            if (scale <= 0 || double.IsInfinity(scale) || double.IsNaN(scale))
                return;
            PointReal view = _Frame.Center;
            MatrixReal m = Globals.MultiplyMatrix2D(
                Globals.Translate2D(scale * (_PrevCentre.X - centre.X), scale * (_PrevCentre.Y - centre.Y)),
                Globals.Scale2D(scale / _PrevScale, scale / _PrevScale, view));
            _PrevScale = scale;
            _PrevCentre = centre;
            foreach (Layer layer in Layer.Layers)
            {
                foreach (int oid in layer.GetAllRecords())
                {
                    BaseShape shape = layer.LoadShape(oid);
                    if (shape == null)
                        continue;
                    shape.MatrixTransform(m);
                    shape.ApplyTransform(Grapher);
                    layer.UpdateShape(oid, shape);
                }
            }
            base.Update(t, position, graphics);
        }

        public override void AfterFinish()
        {
            _Setup = false;
            base.AfterFinish();
        }
    }
}
