/*
 * Draws a fountain of copies of the event's own shape that spout from the center of one named
 * guide shape and are removed by a death zone set to another guide's bounds. BeforeStart runs the
 * setup once: it loads the event shape and both guides and fixes the emitter position and death
 * rectangle in screen pixels. It also gives the emitter a steady counter, color, position,
 * velocity, lifetime and spin initializers, and motion actions. Update sets the shared running
 * time, then steps the simulation by the time since the last frame when playing sequentially, or
 * runs it to the absolute time otherwise, rendering the particles each time. Persisted fields are
 * versioned so older streams still load.
 */
using System;
using System.Collections.Generic;

using System.IO;
using System.Windows.Forms;
using System.Drawing;
using Lorbefen.MediaGis.Core;
using Lorbefen.MediaGis.WinForms;

using VideoTimeline.MediaDraw.Shapes;

using VideoTimeline.Engine;
using VideoTimeline.FlintSharp;
using VideoTimeline.FlintSharp.Emitters;
using VideoTimeline.FlintSharp.Particles;
using Utils = VideoTimeline.FlintSharp.Utils;
using VideoTimeline.FlintSharp.Actions;
using VideoTimeline.FlintSharp.Counters;
using VideoTimeline.FlintSharp.Initializers;
using VideoTimeline.FlintSharp.Zones;

namespace VideoTimeline.MediaDraw.EventsDef
{
    public class EventParticleFountain : EventBaseParticles
    {
        private List<VideoTimeline.FlintSharp.Particles.Particle> _Particles = new List<VideoTimeline.FlintSharp.Particles.Particle>();
        private VideoTimeline.FlintSharp.Emitters.Emitter _emitter = new VideoTimeline.FlintSharp.Emitters.Emitter();
        private List<VideoTimeline.FlintSharp.Emitters.Emitter> _emitters = new List<VideoTimeline.FlintSharp.Emitters.Emitter>();
        /// <summary>
        /// Draws the particles; BeforeStart sets its particle shape to the event's own shape.
        /// </summary>
        private Renderer _Renderer = new Renderer();

        private Color _ColorInit1;
        private Color _ColorInit2;
        private string _DeathZoneAreaGuide;
        private string _EmitterAreaGuide;
        /// <summary>
        /// This default survives loading only for streams older than version 102.
        /// </summary>
        private string _CompositeOperation = "source-over";
        private List<string> _Images = new List<string>();

        private bool _Setup;
        private BaseShape _Shape;
        /// <summary>
        /// Timeline seconds of the previous sequential frame; -1 means there is none, so the next
        /// sequential step uses a zero delta.
        /// </summary>
        private double _TimeLast;

        /// <summary>
        /// Death rectangle and emitter center are taken once, in screen pixels, in BeforeStart;
        /// later edits to the guides do not move them.
        /// </summary>
        private Rectangle _DeathBounds;
        private Point _EmitterCenter;

        public EventParticleFountain(Layer layer, int oid)
            : base(layer, oid)
        {
        }

        protected override string GetDescription()
        {
            return "Particle Fountain";
        }

        #region properties

        /// <summary>
        /// Version 100 holds only the two colors, 101 adds particle type, both guide names and the
        /// images, and 102 adds the composite operation; SaveToStream always writes 102.
        /// </summary>
        public override void LoadFromStream(BinaryReader reader)
        {
            base.LoadFromStream(reader);

            short version = reader.ReadInt16();
            // Colors are stored as packed ARGB integers.
            _ColorInit1 = Color.FromArgb(reader.ReadInt32());
            _ColorInit2 = Color.FromArgb(reader.ReadInt32());
            if (version > 100)
            {
                ParticleType = (ParticleType)reader.ReadByte();
                _DeathZoneAreaGuide = reader.ReadByte() != 0 ? reader.ReadString() : string.Empty;
                _EmitterAreaGuide = reader.ReadByte() != 0 ? reader.ReadString() : string.Empty;

                int count = reader.ReadInt32();
                _Images.Clear();
                for (int i = 0; i < count; i++)
                {
                    string image = reader.ReadByte() != 0 ? reader.ReadString() : string.Empty;
                    // Empty images are kept, unlike the skipped names in the explode event, so the
                    // list keeps its length and order.
                    _Images.Add(image);
                }
            }
            if (version > 101)
            {
                // A zero flag gives an empty string here, not the "source-over" default.
                _CompositeOperation = reader.ReadByte() != 0 ? reader.ReadString() : string.Empty;
            }
        }

        public override void SaveToStream(BinaryWriter writer)
        {
            base.SaveToStream(writer);

            short version = 102;
            writer.Write(version);

            writer.Write(_ColorInit1.ToArgb());
            writer.Write(_ColorInit2.ToArgb());

            // The particle type is stored in one byte and cast back when loaded.
            byte b = (byte)ParticleType;
            writer.Write(b);

            b = string.IsNullOrEmpty(_DeathZoneAreaGuide) ? (byte)0 : (byte)1;
            writer.Write(b);
            if (b != 0)
                writer.Write(_DeathZoneAreaGuide);

            b = string.IsNullOrEmpty(_EmitterAreaGuide) ? (byte)0 : (byte)1;
            writer.Write(b);
            if (b != 0)
                writer.Write(_EmitterAreaGuide);

            int count = _Images.Count;
            writer.Write(count);
            foreach (string image in _Images)
            {
                b = string.IsNullOrEmpty(image) ? (byte)0 : (byte)1;
                writer.Write(b);
                if (b != 0)
                {
                    writer.Write(image);
                }
            }

            b = string.IsNullOrEmpty(_CompositeOperation) ? (byte)0 : (byte)1;
            writer.Write(b);
            if (b != 0)
            {
                writer.Write(_CompositeOperation);
            }
        }

        public string CompositeOperation
        {
            get
            {
                return _CompositeOperation;
            }
            set
            {
                _CompositeOperation = value;
            }
        }

        public List<string> Images
        {
            get
            {
                return _Images;
            }
        }

        public Color ColorInit1
        {
            get
            {
                return _ColorInit1;
            }
            set
            {
                _ColorInit1 = value;
            }
        }

        public Color ColorInit2
        {
            get
            {
                return _ColorInit2;
            }
            set
            {
                _ColorInit2 = value;
            }
        }

        public string DeathZoneAreaGuide
        {
            get
            {
                return _DeathZoneAreaGuide;
            }
            set
            {
                _DeathZoneAreaGuide = value;
            }
        }

        public string EmitterAreaGuide
        {
            get
            {
                return _EmitterAreaGuide;
            }
            set
            {
                _EmitterAreaGuide = value;
            }
        }

        #endregion

        #region methods
        /// <summary>
        /// Configures the emitter on the first call only, then resets the frame clock on every
        /// call.
        /// </summary>
        public override void BeforeStart()
        {
            if (!_Setup)
            {
                _Shape = Layer.LoadShape(Oid);

                // The flag is set before the checks below, so an exception thrown by them is not
                // retried on a later call.
                _Setup = true;

                if (_Shape == null)
                    throw new ArgumentException(string.Format("Shape not found {0}.{1}", Layer.Name, Oid));

                Layer layer;
                int oid;
                // A missing guide raises an exception with the guide name as its parameter name.
                BaseShape shp = Layer.Layers.DataSource.FindShapeByName(_DeathZoneAreaGuide, out layer, out oid);
                if (shp == null)
                    throw new ArgumentException("Zone Area guide shape not found !", _DeathZoneAreaGuide);
                _DeathBounds = Grapher.RealToRect(shp.Bounds);

                shp = Layer.Layers.DataSource.FindShapeByName(_EmitterAreaGuide, out layer, out oid);
                if (shp == null)
                    throw new ArgumentException("Zone Area guide shape not found !", _EmitterAreaGuide);
                // Only the center of the emitter guide is used, not its size.
                _EmitterCenter = Grapher.RealToPoint(shp.Bounds.Center);


                // Shared screen size for the particle library, set to the output frame size.
                Utils.ScreenSize = new SizeF(this.TracksSource.Width, this.TracksSource.Height);
                _Renderer.ParticleShape = _Shape;

                _emitters.Add(_emitter);
                _emitter.Counter = new Steady(50);

                _emitter.AddInitializer(new ColorRotateInit(255, 255));
                _emitter.AddInitializer(new ColorInit((uint)_ColorInit1.ToArgb(), (uint)_ColorInit2.ToArgb()));
                _emitter.AddInitializer(new Position(new PointZone(new Point(0, 0))));
                // Speeds range from 160 to 260 and the angles from -108° to -72°, a 36° wedge
                // centered on -90°.
                _emitter.AddInitializer(new Velocity(new DiscSectorZone(new Point(0, 0), 160, 260, -(float)(108.0 / 180) * (float)Math.PI, -(float)(72.0 / 180) * (float)Math.PI)));
                _emitter.AddInitializer(new Lifetime(6));
                _emitter.AddInitializer(new RotateVelocity(-4f, 4f));

                _emitter.AddAction(new ColorRotate(0, 255));
                _emitter.AddAction(new Move());
                _emitter.AddAction(new Rotate());
                // Acceleration is along +y, the opposite sign to the negative y speeds from the
                // -90° wedge, so particles slow, turn and fall back.
                _emitter.AddAction(new Accelerate(0, 150));
                _emitter.AddAction(new Age());
                _emitter.AddAction(new Scale(5, 30));
                // The rectangle zone is given the pixel corners of the death guide's bounds.
                _emitter.AddAction(new DeathZone(new RectangleZone(_DeathBounds.Left, _DeathBounds.Top, _DeathBounds.Right, _DeathBounds.Bottom), true));

                // The emitter is placed at the guide center before Start.
                _emitter.X = _EmitterCenter.X;
                _emitter.Y = _EmitterCenter.Y;
                _emitter.Start();
            }

            // Reset on every start so the first sequential frame does not use a delta from an
            // earlier run.
            _TimeLast = -1;

            base.BeforeStart();
        }


        public override void Update(TimeSpan ts, double position, Graphics graphics)
        {
            // Shared running time is set from the absolute timeline time before either branch
            // runs.
            Utils.RunningTime = (float)ts.TotalSeconds;
            if (TimelineGlobals.PlayingSequentially)
            {
                // Delta from the previous frame, e.g. frames at 2.00 s and 2.04 s give 0.04; the
                // first frame after a reset gives 0.
                float dts = 0;
                if (_TimeLast >= 0)
                    dts = (float)(ts.TotalSeconds - _TimeLast);
                _TimeLast = ts.TotalSeconds;

                for (int i = 0; i < _emitters.Count; i++)
                {
                    _emitters[i].OnUpdateFrame(dts);
                    _Renderer.OnRenderFrame(Grapher, graphics, Grapher.CurrentParams.VisualWindow, _emitters[i].Particles);
                }
            }
            else
            {
                // When not playing in order, the frame clock is cleared, so returning to
                // sequential play never treats the jump as one delta.
                _TimeLast = -1;
                for (int i = 0; i < _emitters.Count; i++)
                {
                    // The simulation is brought to the absolute time with RunAhead instead of
                    // stepping by a delta.
                    _emitters[0].RunAhead((float)ts.TotalSeconds, this.TracksSource.FrameRate);
                    _Renderer.OnRenderFrame(Grapher, graphics, Grapher.CurrentParams.VisualWindow, _emitters[i].Particles);
                }
            }

            base.Update(ts, position, graphics);
        }

        public override void AfterFinish()
        {
            base.AfterFinish();
        }
        #endregion
    }
}
