using System;
using System.IO;
using System.Drawing;
using Lorbefen.MediaGis.Core;
using VideoTimeline.MediaDraw.Shapes;

namespace VideoTimeline.MediaDraw.EventsDef
{
    /// <summary>
    /// Brings the shape onto the area guide named AreaGuide over the event: its centre moves to
    /// the guide's centre (ApplyMove), its width and height become the guide's (ApplyScale,
    /// measured along the shape's own axes) and its angle the guide's (ApplyRotate). With
    /// FollowPath the centre travels along the animation path named AnimationPath, bent so the
    /// trip still ends on the guide.
    /// </summary>
    public class EventTransformToAreaGuide : EventBase
    {
        private string _AreaGuide = string.Empty;
        private bool _ApplyMove = true;
        private bool _ApplyScale = true;
        private bool _ApplyRotate = true;
        private bool _FollowPath;
        private AnimationType _AnimationType;
        private string _AnimationPath = string.Empty;

        private bool _Setup;
        private bool _Found;
        private PointReal _Centre;
        private double _Angle;
        private double _DeltaX, _DeltaY, _ScaleX, _ScaleY, _DeltaAngle;
        private Vector _Path;
        private double _PathLen;
        private double _PrevPosition;

        public EventTransformToAreaGuide(Layer layer, int oid)
            : base(layer, oid)
        {
        }

        protected override string GetDescription()
        {
            return "Transform to Area Guide";
        }

        public string AreaGuide { get { return _AreaGuide; } set { _AreaGuide = value; } }
        public bool ApplyMove { get { return _ApplyMove; } set { _ApplyMove = value; } }
        public bool ApplyScale { get { return _ApplyScale; } set { _ApplyScale = value; } }
        public bool ApplyRotate { get { return _ApplyRotate; } set { _ApplyRotate = value; } }
        public bool FollowPath { get { return _FollowPath; } set { _FollowPath = value; } }
        public AnimationType AnimationType { get { return _AnimationType; } set { _AnimationType = value; } }
        public string AnimationPath { get { return _AnimationPath; } set { _AnimationPath = value; } }

        public override bool HasReference(string reference)
        {
            return string.Compare(reference, _AreaGuide, true) == 0 || string.Compare(reference, _AnimationPath, true) == 0;
        }

        public override void LoadFromStream(BinaryReader reader)
        {
            base.LoadFromStream(reader);
            reader.ReadInt16(); // version
            _AreaGuide = reader.ReadByte() != 0 ? reader.ReadString() : string.Empty;
            _ApplyMove = reader.ReadByte() != 0;
            _ApplyScale = reader.ReadByte() != 0;
            _ApplyRotate = reader.ReadByte() != 0;
            _FollowPath = reader.ReadByte() != 0;
            _AnimationType = (AnimationType)reader.ReadByte();
            _AnimationPath = reader.ReadByte() != 0 ? reader.ReadString() : string.Empty;
        }

        public override void SaveToStream(BinaryWriter writer)
        {
            base.SaveToStream(writer);
            short version = 100;
            writer.Write(version);
            WriteString(writer, _AreaGuide);
            writer.Write(_ApplyMove ? (byte)1 : (byte)0);
            writer.Write(_ApplyScale ? (byte)1 : (byte)0);
            writer.Write(_ApplyRotate ? (byte)1 : (byte)0);
            writer.Write(_FollowPath ? (byte)1 : (byte)0);
            writer.Write((byte)_AnimationType);
            WriteString(writer, _AnimationPath);
        }

        internal static void WriteString(BinaryWriter writer, string value)
        {
            byte flag = string.IsNullOrEmpty(value) ? (byte)0 : (byte)1;
            writer.Write(flag);
            if (flag != 0)
                writer.Write(value);
        }

        /// <summary>
        /// Width, height and angle (radians) of a shape along its own axes.
        /// </summary>
        internal static void GetFrame(BaseShape shape, out double width, out double height, out double angle)
        {
            IMediaShape mediaShape = shape as IMediaShape;
            width = mediaShape != null ? mediaShape.RotatedWidth : shape.Bounds.Width;
            height = mediaShape != null ? mediaShape.RotatedHeight : shape.Bounds.Height;
            angle = mediaShape != null ? mediaShape.RotateAngle : 0;
        }

        /// <summary>
        /// The target is measured once per run; a guide that cannot be found leaves the shape
        /// where it is.
        /// </summary>
        public override void BeforeStart()
        {
            if (!_Setup)
            {
                BaseShape shape = Layer.LoadShape(Oid);
                if (shape == null)
                    throw new ArgumentException(string.Format("Shape not found {0}.{1}", Layer.Name, Oid));
                _Setup = true;
                Layer guideLayer;
                int guideOid;
                BaseShape guide = string.IsNullOrEmpty(_AreaGuide) ? null : Layer.Layers.DataSource.FindShapeByName(_AreaGuide, out guideLayer, out guideOid);
                _Found = guide != null;
                if (_Found)
                {
                    double w, h, gw, gh, ga;
                    GetFrame(shape, out w, out h, out _Angle);
                    GetFrame(guide, out gw, out gh, out ga);
                    _Centre = shape.Bounds.Center;
                    PointReal target = guide.Bounds.Center;
                    _DeltaX = _ApplyMove ? target.X - _Centre.X : 0;
                    _DeltaY = _ApplyMove ? target.Y - _Centre.Y : 0;
                    _ScaleX = _ApplyScale && w > 0 ? gw / w : 1;
                    _ScaleY = _ApplyScale && h > 0 ? gh / h : 1;
                    _DeltaAngle = _ApplyRotate ? ga - _Angle : 0;
                    _Path = null;
                    if (_ApplyMove && _FollowPath && !string.IsNullOrEmpty(_AnimationPath))
                    {
                        BaseShape path = Layer.Layers.DataSource.FindShapeByName(_AnimationPath, out guideLayer, out guideOid);
                        if (path != null && path.Points.Count > 1)
                        {
                            _Path = new Vector(path.Points.Count);
                            _PathLen = 0;
                            for (int i = 0; i < path.Points.Count; i++)
                            {
                                _Path.Add(path.Points[i]);
                                if (i > 0)
                                    _PathLen += Globals.Dist2D(_Path[i - 1], _Path[i]);
                            }
                        }
                    }
                }
            }
            _PrevPosition = 0;
            base.BeforeStart();
        }

        /// <summary>
        /// Offset of the centre from its start at position p: straight to the guide, or along the
        /// path plus the share of the gap between the path's end and the guide.
        /// </summary>
        private PointReal OffsetAt(double p)
        {
            if (_Path == null || _PathLen <= 0)
                return new PointReal(_DeltaX * p, _DeltaY * p);
            PointReal at;
            int seg, ptOn;
            _Path.TravelDistance(_PathLen * p, out at, out seg, out ptOn);
            PointReal first = _Path[0], last = _Path[_Path.Count - 1];
            return new PointReal(at.X - first.X + (_DeltaX - (last.X - first.X)) * p,
                at.Y - first.Y + (_DeltaY - (last.Y - first.Y)) * p);
        }

        /// <summary>
        /// The stored shape keeps each frame's change, so only the step from the last position is
        /// applied: undo the old turn, scale along the shape's axes, turn to the new angle, move.
        /// </summary>
        public override void Update(TimeSpan t, double position, Graphics graphics)
        {
            if (!_Found)
                return;
            double prev = _PrevPosition;
            _PrevPosition = position;
            PointReal prevOffset = OffsetAt(prev), offset = OffsetAt(position);
            PointReal centre = new PointReal(_Centre.X + prevOffset.X, _Centre.Y + prevOffset.Y);
            double prevAngle = _Angle + _DeltaAngle * prev;
            double angle = _Angle + _DeltaAngle * position;
            double sx = (1 + (_ScaleX - 1) * position) / (1 + (_ScaleX - 1) * prev);
            double sy = (1 + (_ScaleY - 1) * position) / (1 + (_ScaleY - 1) * prev);

            BaseShape shape = Layer.LoadShape(Oid);
            shape.MatrixTransform(Globals.Rotate2D(-prevAngle, centre));
            shape.MatrixTransform(Globals.Scale2D(sx, sy, centre));
            shape.MatrixTransform(Globals.Rotate2D(angle, centre));
            shape.MatrixTransform(Globals.Translate2D(offset.X - prevOffset.X, offset.Y - prevOffset.Y));
            shape.ApplyTransform(Grapher);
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
