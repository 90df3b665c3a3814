/*
 * Runs a particle system for an event, using the event's shape as the spark image and an animation
 * path as the emitter's route. The first BeforeStart resolves the path shape by name, copies its
 * points and total length, and configures the emitter. It then places the emitter at the start of
 * the path and starts it. Each Update moves the emitter to the path point for the current position
 * and advances the simulation, by the real time step during sequential playback or frame by frame
 * up to the sought time otherwise. The renderer then draws the current particles.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using Lorbefen.MediaGis.Core;
using VideoTimeline.Engine;
using VideoTimeline.FlintSharp.Actions;
using VideoTimeline.FlintSharp.Counters;
using VideoTimeline.FlintSharp.Emitters;
using VideoTimeline.FlintSharp.Initializers;
using VideoTimeline.FlintSharp.Zones;
using VideoTimeline.MediaDraw.Shapes;

namespace VideoTimeline.MediaDraw.EventsDef
{
    /// <summary>
    /// Sparks: copies of the event's shape thrown off by an emitter that travels along an animation
    /// path over the event's run. Sparks come at a steady rate, fly at a random speed in any
    /// direction or back from the emitter's travel, and fade out over their lifetime.
    /// </summary>
    public class EventParticleSpark : EventBaseParticles
    {
        /// <summary>
        /// This takes either the editor's "layer - shape" form or the data source's "layer.shape"
        /// form; BeforeStart turns the first into the second.
        /// </summary>
        private string _AnimationPath = string.Empty;
        private string _CompositeOperation = "source-over";
        private Color _ColorInit1 = Color.Yellow;
        private Color _ColorInit2 = Color.OrangeRed;
        /// <summary>
        /// Each image name is saved with its own presence byte, so an empty entry loads back as
        /// empty.
        /// </summary>
        private List<string> _Images = new List<string>();
        private float _ParticleCountSteadyRate = 50;
        /// <summary>
        /// Backward limits the sparks' velocity to a wedge behind the emitter's travel. Any other
        /// value uses a full disc.
        /// </summary>
        private VelocityDirection _VelocityDirection = VelocityDirection.Random;
        /// <summary>
        /// These speeds are the inner and outer radii of the velocity zone, so every spark's speed
        /// lies between them.
        /// </summary>
        private float _VelocityMin = 20;
        private float _VelocityMax = 80;
        private float _MinLifetime = 0.5f;
        private float _MaxLifetime = 1.5f;
        private float _MinScale = 2;
        private float _MaxScale = 6;

        // runtime state
        private Emitter _emitter = new Emitter();
        /// <summary>
        /// The renderer draws each particle as ParticleShape, which BeforeStart sets to the event's
        /// shape.
        /// </summary>
        private VideoTimeline.FlintSharp.Renderer _Renderer = new VideoTimeline.FlintSharp.Renderer();
        /// <summary>
        /// Filled in BeforeStart with the path's points in real coordinates, and with the sum of
        /// its segment lengths in _PathLen. PlaceEmitter reads both.
        /// </summary>
        private List<PointReal> _Path = new List<PointReal>();
        private double _PathLen;
        private bool _Setup;
        /// <summary>
        /// This is the time of the last sequential frame, or -1 when there is none, so the next
        /// sequential frame advances by zero.
        /// </summary>
        private double _TimeLast;

        public EventParticleSpark(Layer layer, int oid)
            : base(layer, oid)
        {
        }

        protected override string GetDescription()
        {
            return "Particle Spark";
        }

        public string AnimationPath
        {
            get { return _AnimationPath; }
            set { _AnimationPath = value; }
        }

        public string CompositeOperation
        {
            get { return _CompositeOperation; }
            set { _CompositeOperation = value; }
        }

        public Color ColorInit1
        {
            get { return _ColorInit1; }
            set { _ColorInit1 = value; }
        }

        public Color ColorInit2
        {
            get { return _ColorInit2; }
            set { _ColorInit2 = value; }
        }

        public List<string> Images
        {
            get { return _Images; }
        }

        /// <summary>
        /// Sparks per second.
        /// </summary>
        public float ParticleCountSteadyRate
        {
            get { return _ParticleCountSteadyRate; }
            set { _ParticleCountSteadyRate = value; }
        }

        public VelocityDirection VelocityDirection
        {
            get { return _VelocityDirection; }
            set { _VelocityDirection = value; }
        }

        /// <summary>
        /// Slowest spark speed in pixels per second.
        /// </summary>
        public float VelocityMin
        {
            get { return _VelocityMin; }
            set { _VelocityMin = value; }
        }

        public float VelocityMax
        {
            get { return _VelocityMax; }
            set { _VelocityMax = value; }
        }

        /// <summary>
        /// Shortest spark life in seconds.
        /// </summary>
        public float MinLifetime
        {
            get { return _MinLifetime; }
            set { _MinLifetime = value; }
        }

        public float MaxLifetime
        {
            get { return _MaxLifetime; }
            set { _MaxLifetime = value; }
        }

        /// <summary>
        /// Smallest spark size in pixels.
        /// </summary>
        public float MinScale
        {
            get { return _MinScale; }
            set { _MinScale = value; }
        }

        public float MaxScale
        {
            get { return _MaxScale; }
            set { _MaxScale = value; }
        }

        /// <summary>
        /// Fields are read in the order SaveToStream writes them.
        /// </summary>
        public override void LoadFromStream(System.IO.BinaryReader reader)
        {
            base.LoadFromStream(reader);

            // The version is read so the following fields line up; every version uses the same
            // layout.
            short version = reader.ReadInt16();
            // ParticleType and VelocityDirection are stored as single bytes, so their values must
            // stay below 256.
            ParticleType = (ParticleType)reader.ReadByte();
            // Colours are stored as ARGB integers, so alpha survives the round trip.
            _ColorInit1 = Color.FromArgb(reader.ReadInt32());
            _ColorInit2 = Color.FromArgb(reader.ReadInt32());
            _CompositeOperation = reader.ReadByte() != 0 ? reader.ReadString() : string.Empty;
            _AnimationPath = reader.ReadByte() != 0 ? reader.ReadString() : string.Empty;
            // The count comes before the entries. The list is cleared first, so loading twice does
            // not append to it.
            int count = reader.ReadInt32();
            _Images.Clear();
            for (int i = 0; i < count; i++)
            {
                _Images.Add(reader.ReadByte() != 0 ? reader.ReadString() : string.Empty);
            }
            _ParticleCountSteadyRate = reader.ReadSingle();
            _VelocityDirection = (VelocityDirection)reader.ReadByte();
            _VelocityMin = reader.ReadSingle();
            _VelocityMax = reader.ReadSingle();
            _MinLifetime = reader.ReadSingle();
            _MaxLifetime = reader.ReadSingle();
            _MinScale = reader.ReadSingle();
            _MaxScale = reader.ReadSingle();
        }

        public override void SaveToStream(System.IO.BinaryWriter writer)
        {
            base.SaveToStream(writer);

            short version = 100;
            writer.Write(version);
            writer.Write((byte)ParticleType);
            writer.Write(_ColorInit1.ToArgb());
            writer.Write(_ColorInit2.ToArgb());
            WriteText(writer, _CompositeOperation);
            WriteText(writer, _AnimationPath);
            writer.Write(_Images.Count);
            foreach (string image in _Images)
            {
                WriteText(writer, image);
            }
            writer.Write(_ParticleCountSteadyRate);
            writer.Write((byte)_VelocityDirection);
            writer.Write(_VelocityMin);
            writer.Write(_VelocityMax);
            writer.Write(_MinLifetime);
            writer.Write(_MaxLifetime);
            writer.Write(_MinScale);
            writer.Write(_MaxScale);
        }

        private static void WriteText(System.IO.BinaryWriter writer, string text)
        {
            // Writes the presence byte that LoadFromStream tests before reading a string; null and
            // empty both write zero.
            byte b = string.IsNullOrEmpty(text) ? (byte)0 : (byte)1;
            writer.Write(b);
            if (b != 0)
            {
                writer.Write(text);
            }
        }

        public override void BeforeStart()
        {
            if (!_Setup)
            {
                _Setup = true;
                BaseShape shape = Layer.LoadShape(Oid);
                if (shape == null)
                    throw new ArgumentException(string.Format("Shape not found {0}.{1}", Layer.Name, Oid));

                // The editor lists paths as "layer - shape"; the data source looks shapes up as
                // "layer.shape".
                string pathName = _AnimationPath ?? string.Empty;
                // For example, "Layer1 - Path2" becomes "Layer1.Path2". A name without " - ", or
                // one that starts with it, is used unchanged.
                int dash = pathName.IndexOf(" - ", StringComparison.Ordinal);
                if (dash > 0)
                    pathName = pathName.Substring(0, dash) + "." + pathName.Substring(dash + 3);
                Layer pathLayer;
                int pathOid;
                BaseShape pathShape = Layer.Layers.DataSource.FindShapeByName(pathName, out pathLayer, out pathOid);
                // A name with no match, or a match that is not an animation path, throws.
                if (pathShape == null || !(pathShape is MediaAnimationPathShape))
                    throw new ArgumentException(string.Format("Shape not found or incorrect type (use only an animation path) {0}", _AnimationPath));

                _Path.Clear();
                _PathLen = 0;
                // The path length is the sum of the straight segments between consecutive points;
                // a single point gives length 0.
                for (int i = 0; i < pathShape.Points.Count; i++)
                {
                    _Path.Add(new PointReal(pathShape.Points[i].X, pathShape.Points[i].Y));
                    if (i > 0)
                        _PathLen += Globals.Dist2D(_Path[i - 1], _Path[i]);
                }

                // ScreenSize is set on the particle library's Utils type, so it applies to every
                // emitter, not just this one.
                VideoTimeline.FlintSharp.Utils.ScreenSize = new SizeF(TracksSource.Width, TracksSource.Height);
                _Renderer.ParticleShape = shape;

                // The emitter is cleared before configuring, so its initializers and actions are
                // not added a second time.
                _emitter.ClearAll();
                // The Steady counter emits _ParticleCountSteadyRate sparks per second of simulated
                // time.
                _emitter.Counter = new Steady(_ParticleCountSteadyRate);
                _emitter.AddInitializer(new ColorInit((uint)_ColorInit1.ToArgb(), (uint)_ColorInit2.ToArgb()));
                // Each spark gets a lifetime between the minimum and maximum, in seconds.
                _emitter.AddInitializer(new Lifetime(_MinLifetime, _MaxLifetime));
                _emitter.AddInitializer(new ScaleInit(_MinScale, _MaxScale));
                // The velocity zone turns with the emitter, whose rotation follows the path, so a
                // sector round the angle PI points back along the travel.
                if (_VelocityDirection == VelocityDirection.Backward)
                    _emitter.AddInitializer(new Velocity(new DiscSectorZone(new PointF(0, 0), _VelocityMax, _VelocityMin, (float)(Math.PI * 5 / 6), (float)(Math.PI * 7 / 6))));
                else
                    _emitter.AddInitializer(new Velocity(new DiscZone(new PointF(0, 0), _VelocityMax, _VelocityMin)));
                // The actions are added in this order: ageing, moving, fading with age, and
                // removing sparks that leave the screen.
                _emitter.AddAction(new Age());
                _emitter.AddAction(new Move());
                _emitter.AddAction(new Fade());
                _emitter.AddAction(new DeathOffScreen());

                // The emitter is placed at the start of the path before Start, so the first sparks
                // come from there.
                PlaceEmitter(0);
                _emitter.Start();
                _TimeLast = -1;
            }
            base.BeforeStart();
        }

        /// <summary>
        /// Puts the emitter at the point of the path reached at the given share of its length (0..1)
        /// and turns it the way the path runs there.
        /// </summary>
        private void PlaceEmitter(double position)
        {
            // An empty path leaves the emitter where it is.
            if (_Path.Count == 0)
                return;
            PointReal at = _Path[0];
            PointReal from = _Path[0], to = _Path[_Path.Count > 1 ? 1 : 0];
            // rest is the distance still to walk along the path. With segments of 10 and 30
            // (length 40), position 0.5 gives rest 20. The loop passes the first segment, leaving
            // 10, and the point falls a third of the way along the second.
            double rest = _PathLen * Math.Max(0, Math.Min(1, position));
            for (int i = 1; i < _Path.Count; i++)
            {
                double len = Globals.Dist2D(_Path[i - 1], _Path[i]);
                from = _Path[i - 1];
                to = _Path[i];
                // The last segment also takes any distance that remains, and t is capped at 1, so
                // the point never runs past the end of the path.
                if (rest <= len || i == _Path.Count - 1)
                {
                    // A zero-length segment, from a repeated point, gives t 0 instead of dividing
                    // by zero.
                    double t = len > 0 ? Math.Min(1, rest / len) : 0;
                    at = new PointReal(from.X + (to.X - from.X) * t, from.Y + (to.Y - from.Y) * t);
                    break;
                }
                rest -= len;
            }
            PointF pt = Grapher.RealToPointF(at);
            PointF next = Grapher.RealToPointF(to);
            PointF prev = Grapher.RealToPointF(from);
            _emitter.X = pt.X;
            _emitter.Y = pt.Y;
            // The direction is measured in pixels between the segment's ends. When both ends map
            // to the same pixel, the previous rotation is kept.
            if (next != prev)
                _emitter.Rotation = (float)Math.Atan2(next.Y - prev.Y, next.X - prev.X);
        }

        public override void Update(TimeSpan ts, double position, Graphics graphics)
        {
            // The library's running time is set to the event time on every frame, in both modes.
            VideoTimeline.FlintSharp.Utils.RunningTime = (float)ts.TotalSeconds;
            if (TimelineGlobals.PlayingSequentially)
            {
                float dt = 0;
                // The first frame advances by zero; later ones by the time since the last frame.
                if (_TimeLast >= 0)
                    dt = (float)(ts.TotalSeconds - _TimeLast);
                _TimeLast = ts.TotalSeconds;
                PlaceEmitter(position);
                // dt is in seconds; the first frame after setup or after a seek passes 0.
                _emitter.OnUpdateFrame(dt);
            }
            else
            {
                // When seeking, the run goes on frame by frame from where the emitter stands (from
                // time 0 when seeking back), the emitter following the path at the share of the
                // run each frame stands for.
                _TimeLast = -1;
                // _emitter.Time is how far the simulation has already run, so a forward seek
                // continues from there.
                float start = _emitter.Time;
                if (ts.TotalSeconds < start)
                {
                    _emitter.RunAhead(0, (float)TracksSource.FrameRate);
                    start = 0;
                }
                // At 25 fps the step is 0.04 s, so a seek from 1.0 s to 1.2 s runs frames at 1.04,
                // 1.08 and so on up to 1.2. A frame rate of 0 makes the step the sought time
                // itself, and a sought time of 0 runs no step.
                float step = TracksSource.FrameRate > 0 ? (float)(1 / TracksSource.FrameRate) : (float)ts.TotalSeconds;
                double total = TotalTime.TotalSeconds;
                // The 0.0001 tolerance keeps a last step that float addition lands just past the
                // sought time.
                for (float t = start + step; t <= ts.TotalSeconds + 0.0001f && step > 0; t += step)
                {
                    // t / total is the share of the run reached at that frame; a zero total places
                    // the emitter at the end of the path.
                    PlaceEmitter(total > 0 ? t / total : 1);
                    _emitter.RunAhead(t, (float)TracksSource.FrameRate);
                }
                // The emitter ends at the position the caller passed in, which can differ from t /
                // total for the last frame.
                PlaceEmitter(position);
            }
            // Particles are drawn in both modes, using the grapher's current visual window.
            _Renderer.OnRenderFrame(Grapher, graphics, Grapher.CurrentParams.VisualWindow, _emitter.Particles);
            base.Update(ts, position, graphics);
        }
    }
}
