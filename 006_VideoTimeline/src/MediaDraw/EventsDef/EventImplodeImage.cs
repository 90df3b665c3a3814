/*
 * Collapses an image or video shape into the centre of its bounds, turning, shrinking and fading
 * it frame by frame. BeforeStart checks the shape type and records the centre once per run, and
 * clears _Init on every start. Because of that, the first Update after a start applies the whole
 * transform for its position. Each later Update applies only the step since the previous frame to
 * the shape reloaded from the layer, then stores the shape back. AfterFinish clears _Setup, so the
 * next run takes its centre from the shape's bounds again.
 */
using System;
using System.IO;
using System.Drawing;
using Lorbefen.MediaGis.Core;
using VideoTimeline.MediaDraw.Shapes;

namespace VideoTimeline.MediaDraw.EventsDef
{
    /// <summary>
    /// The image collapses into its centre: over the event it shrinks to nothing while turning
    /// Turns times and fading out, and it is hidden when the event ends.
    /// </summary>
    public class EventImplodeImage : EventBase
    {
        private double _Turns = 1;
        private bool _Setup;
        private bool _Init;
        /// <summary>
        /// The centre is fixed for the run, so the shape keeps shrinking toward one point even
        /// though its bounds shrink.
        /// </summary>
        private PointReal _Centre;
        /// <summary>
        /// These hold the scale and angle already applied to the stored shape; the next frame
        /// divides or subtracts them out.
        /// </summary>
        private double _PreviousScale;
        private double _PreviousAngle;

        public EventImplodeImage(Layer layer, int oid)
            : base(layer, oid)
        {
        }

        protected override string GetDescription()
        {
            return "Implode Image";
        }

        /// <summary>
        /// Whole turns made while collapsing (negative turns clockwise).
        /// </summary>
        public double Turns
        {
            get { return _Turns; }
            set { _Turns = value; }
        }

        public override void LoadFromStream(BinaryReader reader)
        {
            base.LoadFromStream(reader);
            reader.ReadInt16(); // version
            _Turns = reader.ReadDouble();
        }

        public override void SaveToStream(BinaryWriter writer)
        {
            base.SaveToStream(writer);
            short version = 100;
            writer.Write(version);
            writer.Write(_Turns);
        }

        public override void BeforeStart()
        {
            if (!_Setup)
            {
                BaseShape shape = Layer.LoadShape(Oid);
                if (shape == null || !(shape is MediaImageShape || shape is MediaImageWarpShape || shape is MediaVideoShape || shape is MediaVideoWarpShape))
                    throw new ArgumentException(string.Format("Shape not found or shape is not an image {0}.{1}", Layer.Name, Oid));
                _Setup = true;
                _Centre = shape.Bounds.Center;
            }
            _Init = false;
            base.BeforeStart();
        }

        /// <summary>
        /// The stored shape keeps each frame's transform, so only the change since the last frame
        /// is applied: position 0.5 after 0.25 scales by 0.5 / 0.75.
        /// </summary>
        public override void Update(TimeSpan t, double position, Graphics graphics)
        {
            double p = Math.Max(0, Math.Min(1, position));
            // The 0.001 floor keeps the next step's division away from zero. At p = 1 the shape
            // stays at a thousandth of its size and is hidden.
            double scale = Math.Max(0.001, 1 - p);
            // With Turns 1, p = 0.5 gives PI, half a turn.
            double angle = 2 * Math.PI * _Turns * p;
            // The first frame after BeforeStart takes the full scale and angle, not a step.
            double stepScale = _Init ? scale / _PreviousScale : scale;
            double stepAngle = _Init ? angle - _PreviousAngle : angle;
            _PreviousScale = scale;
            _PreviousAngle = angle;
            _Init = true;

            BaseShape shape = Layer.LoadShape(Oid);
            // Both transforms are about _Centre, so the centre stays in place whatever the order.
            shape.MatrixTransform(Globals.Rotate2D(stepAngle, _Centre));
            shape.MatrixTransform(Globals.Scale2D(stepScale, stepScale, _Centre));
            shape.ApplyTransform(Grapher);
            IMediaShape mediaShape = shape as IMediaShape;
            if (mediaShape != null)
            {
                // Opacity follows p directly: halfway through the event the shape is at 0.5
                // opacity.
                mediaShape.SetOpacity((float)(1 - p));
                if (p >= 1)
                    mediaShape.Visible = false;
            }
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
