/*
 * Moves a named set of existing shapes outward from their shared center, driven by a particle
 * simulation. BeforeStart runs once: it looks up each name, makes one particle per shape found at
 * the screen position of that shape's bounds center, and records the screen centroid of those
 * centers. On its first call, Update adds a death zone, movement, scaling and an explosion
 * centered on that centroid to the emitter. Each call then runs the simulation to the current time
 * and shifts each shape so its center follows its particle, saving the shape back to its layer.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

using Lorbefen.MediaGis.Core;
using Lorbefen.MediaGis.WinForms;
using System.Windows.Forms;

using VideoTimeline.MediaDraw.Shapes;

using VideoTimeline.FlintSharp;
using VideoTimeline.FlintSharp.Emitters;
using VideoTimeline.FlintSharp.Particles;
using VideoTimeline.FlintSharp.Actions;
using VideoTimeline.FlintSharp.Counters;
using VideoTimeline.FlintSharp.Initializers;
using VideoTimeline.FlintSharp.Zones;

namespace VideoTimeline.MediaDraw.EventsDef
{
    public class EventExplodeObjects : EventBase
    {
        /// <summary>
        /// Filled in BeforeStart with one particle per shape found; each particle stores the layer
        /// and oid so Update can reload that shape.
        /// </summary>
        private List<Particle> _Particles = new List<Particle>();
        /// <summary>
        /// The single emitter that runs the simulation; its particles are added directly in
        /// BeforeStart instead of being emitted by a counter.
        /// </summary>
        private Emitter _emitter = new Emitter();
        /// <summary>
        /// Holding _emitter here also marks that its actions are attached, which Update checks so
        /// the actions are added only once.
        /// </summary>
        private List<Emitter> _emitters = new List<Emitter>();
        private List<BaseShape> _Shapes = new List<BaseShape>();
        private List<string> _ShapeNames = new List<string>();

        /// <summary>
        /// Keeps the lookup from running again, so a repeated BeforeStart does not add a second set
        /// of particles to the emitter.
        /// </summary>
        private bool _Setup;
        private float _Power = 8;
        private float _ExpansionRate = 500;
        /// <summary>
        /// Screen-pixel centroid of the found shapes' centers; it becomes the explosion origin.
        /// </summary>
        private PointF _Centroid;


        public EventExplodeObjects(Layer layer, int oid)
            : base(layer, oid)
        {
        }

        protected override string GetDescription()
        {
            return "Explode Object List";
        }

        public List<string> ShapeNames
        {
            get
            {
                return _ShapeNames;
            }
        }

        #region properties

        /// <summary>
        /// Reads in the order SaveToStream writes: base data, a version, a name count, a flag byte
        /// and optional string for each name, then power and expansion rate.
        /// </summary>
        public override void LoadFromStream(System.IO.BinaryReader reader)
        {
            base.LoadFromStream(reader);

            // No field depends on the version here, but it must still be read to keep the stream
            // aligned.
            int version = reader.ReadInt16();

            int count = reader.ReadInt32();
            _ShapeNames.Clear();
            for (int i = 0; i < count; i++)
            {
                // A zero flag means no string follows; such entries are dropped, so the list can
                // be shorter than count.
                string s = reader.ReadByte() != 0 ? reader.ReadString() : string.Empty;
                if (!string.IsNullOrEmpty(s))
                    _ShapeNames.Add(s);
            }

            _Power = reader.ReadSingle();
            _ExpansionRate = reader.ReadSingle();

        }

        public override void SaveToStream(System.IO.BinaryWriter writer)
        {
            base.SaveToStream(writer);

            short version = 100;
            writer.Write(version);

            int count = _ShapeNames.Count;
            writer.Write(count);
            foreach (string s in _ShapeNames)
            {
                // The flag lets a null or empty name be written without a string body.
                byte b = string.IsNullOrEmpty(s) ? (byte)0 : (byte)1;
                writer.Write(b);
                if (b != 0)
                    writer.Write(s);
            }

            writer.Write(_Power);
            writer.Write(_ExpansionRate);
        }

        public float Power
        {
            get
            {
                return _Power;
            }
            set
            {
                _Power = value;
            }
        }

        public float ExpansionRate
        {
            get
            {
                return _ExpansionRate;
            }
            set
            {
                _ExpansionRate = value;
            }
        }
        #endregion

        #region methods
        public override void BeforeStart()
        {
            if (!_Setup)
            {
                _Setup = true;


                _Shapes.Clear();
                _Particles.Clear();
                Layer layer;
                int oid;
                int n = 0;
                double cx = 0;
                double cy = 0;
                foreach (string s in _ShapeNames)
                {
                    // Names with no matching shape are skipped, so they get no particle and are
                    // left out of the centroid.
                    BaseShape shape = Layer.Layers.DataSource.FindShapeByName(s, out layer, out oid);
                    if (shape != null)
                    {
                        // Uses the emitter's particle factory when one is set, otherwise a plain
                        // particle.
                        VideoTimeline.FlintSharp.Particles.Particle particle = _emitter.ParticleFactory != null ? _emitter.ParticleFactory.CreateParticle() : new VideoTimeline.FlintSharp.Particles.Particle();

                        PointReal pt = shape.Bounds.Center;
                        cx += pt.X;
                        cy += pt.Y;
                        n++;

                        // The simulation works in screen pixels, so the real-world center is
                        // converted before it is placed on the particle.
                        PointF pf = (PointF)Grapher.RealToPoint(new PointReal(pt.X, pt.Y));
                        particle.X = pf.X;
                        particle.Y = pf.Y;
                        particle.Layer = layer;
                        particle.Oid = oid;
                        _Particles.Add(particle);
                    }
                }
                _emitter.Particles.AddRange(_Particles);

                // Averages the summed centers, e.g. centers (0,0) and (10,4) give (5,2); with one
                // shape the sum is already its center, and with none the centroid is the converted
                // real origin.
                if (n > 1)
                {
                    cx /= n;
                    cy /= n;
                }
                _Centroid = (PointF)Grapher.RealToPoint(new PointReal(cx, cy));
            }
            // Runs on every call, not only on the first setup.
            base.BeforeStart();
        }

        public override void Update(TimeSpan ts, double position, Graphics graphics)
        {
            // Frame size of the output tracks; the death zone below is built from it.
            Rectangle wndbox = new Rectangle(0, 0, this.TracksSource.Width, this.TracksSource.Height);

            // setup emitters   
            if (!_emitters.Contains(_emitter))
            {
                // Registering the emitter first means these actions are attached once; adding them
                // again on each frame would stack duplicate actions.
                _emitters.Add(_emitter);

                // The rectangle reaches 5 pixels past every edge of the frame size read on the
                // first Update.
                _emitter.AddAction(new DeathZone(new RectangleZone(-5, -5, wndbox.Width + 5, wndbox.Height + 5), true));
                _emitter.AddAction(new Move());

                _emitter.AddAction(new Scale(1f, 0.1f));

                // Uses _Centroid, so BeforeStart must already have run or the explosion is
                // centered on the default point.
                Explosion explosion = new Explosion(_Power, _Centroid.X, _Centroid.Y, _ExpansionRate);
                _emitter.AddAction(explosion);
            }

            _emitter.Start();



            RectReal wnd = Grapher.CurrentParams.VisualWindow;
            for (int j = 0; j < _emitters.Count; j++)
            {
                // Brings the emitter to the absolute timeline time, using the track frame rate,
                // rather than stepping by a per-frame delta.
                _emitters[j].RunAhead(0f + (float)ts.TotalSeconds, this.TracksSource.FrameRate);
                foreach (Particle particle in _emitters[j].Particles)
                {
                    float fx = particle.X;
                    float fy = particle.Y;
                    float fscaleX = particle.Scale;
                    float fscaleY = particle.Scale;
                    // Reloads the shape by oid so the offset below is measured from its current
                    // stored position.
                    BaseShape shp = particle.Layer.LoadShape(particle.Oid);
                    if (shp != null)
                    {
                        RectReal r = shp.Bounds;
                        PointReal cp = r.Center;
                        // Particle position in real coordinates; dx, dy is how far the shape must
                        // move, e.g. center (100,50) and particle (130,40) give dx 30 and dy -10.
                        PointReal pt = Grapher.PointToReal(new PointF(particle.X, particle.Y));

                        double dx = pt.X - cp.X;
                        double dy = pt.Y - cp.Y;
                        double scaleX = Grapher.DistToRealX(particle.Scale);
                        double scaleY = Grapher.DistToRealY(particle.Scale);

                        scaleX /= r.Width;
                        scaleY /= r.Height;

                        scaleX = 1;
                        scaleY = 1;

                        // The matrix translates by dx, dy with unit scale and no rotation, about
                        // the shape's center.
                        MatrixReal matrix = Globals.BuildTransformationMatrix(scaleX, scaleY, 0, dx, dy, cp);
                        shp.MatrixTransform(matrix);
                        shp.ApplyTransform(Grapher);

                        (shp as VideoTimeline.MediaDraw.Shapes.IMediaShape).RotateAngle = particle.Rotation;
                        // Writing the shape back lets the next frame's LoadShape see the moved
                        // position, so the next offset stays relative.
                        particle.Layer.UpdateShape(particle.Oid, shp);
                    }
                }
            }

            base.Update(ts, position, graphics);
        }

        #endregion
    }
}
