/*
 * Drives a snow-like particle effect on the timeline. Its settings are read and written as a
 * versioned block after the base event data: two start colours, particle type, guide shape name,
 * run-ahead in milliseconds and composite operation. BeforeStart builds the emitter once. It uses
 * this event's own shape as the image drawn for each particle and the named guide shape as the
 * area whose top edge emits particles, then pre-simulates RunAhead. Update either advances the
 * emitter by the time elapsed since the previous frame during sequential playback, or runs it
 * ahead to the absolute position otherwise, renders the particles and then calls the base update.
 * Update draws nothing until BeforeStart has filled the emitter list.
 */
using System.Drawing;
using System.Collections.Generic;
using Lorbefen.MediaGis.Core;
using VideoTimeline.Engine;
using VideoTimeline.FlintSharp;
using VideoTimeline.FlintSharp.Counters;
using VideoTimeline.FlintSharp.Emitters;
using VideoTimeline.FlintSharp.Initializers;
using VideoTimeline.FlintSharp.Actions;
using VideoTimeline.FlintSharp.Zones;
using VideoTimeline.FlintSharp.Particles;

namespace VideoTimeline.MediaDraw.EventsDef
{
    /// <summary>
    /// Snow particles event
    /// </summary>
    public class EventParticleSnow : EventBaseParticles
    {
        /// <summary>
        /// Milliseconds of simulation to run before the first frame; BeforeStart divides by 1000,
        /// so 1500 becomes 1.5 seconds of run-ahead.
        /// </summary>
        int _RunAhead;
        /// <summary>
        /// Name of the shape whose bounds give the emission area; BeforeStart looks it up across
        /// the layer data source and throws if no shape has this name.
        /// </summary>
        string _ZoneAreaGuide;
        /// <summary>
        /// Written to the stream only when non-empty; a stream older than version 102 leaves this
        /// default in place.
        /// </summary>
        string _CompositeOperation = "source-over";
        /// <summary>
        /// The two colours are passed to ColorInit as the colour range for each new particle.
        /// </summary>
        System.Drawing.Color _ColorInit1 = System.Drawing.Color.WhiteSmoke;
        System.Drawing.Color _ColorInit2 = System.Drawing.Color.WhiteSmoke;
        List<Particle> _Particles = new List<Particle>();
        /// <summary>
        /// The single emitter; BeforeStart adds it to _emitters, which Update iterates, so the list
        /// stays empty until setup has run.
        /// </summary>
        Emitter _emitter = new Emitter();
        List<Emitter> _emitters = new List<Emitter>();
        Renderer _Renderer = new Renderer();
        /// <summary>
        /// Guards the one-time emitter setup, so calling BeforeStart again on replay does not add a
        /// second copy of the emitter or repeat the run-ahead.
        /// </summary>
        bool _Setup;
        /// <summary>
        /// This event's own shape, which the renderer uses as the image drawn for each particle.
        /// </summary>
        BaseShape _Shape;

        public EventParticleSnow(Layer layer, int oid)
            : base(layer, oid)
        {
        }

        protected override string GetDescription()
        {
            return "Particle Snow";
        }

        /// <summary>
        /// initializes event with serialized data
        /// </summary>
        /// <param name="reader"></param>
        public override void LoadFromStream(System.IO.BinaryReader reader)
        {
            base.LoadFromStream(reader);

            // The version gates later fields: 100 or lower reads only the two colours, 101 adds
            // particle type, guide name and run-ahead, and 102 adds the composite operation;
            // anything not read keeps its field default.
            short version = reader.ReadInt16();
            _ColorInit1 = System.Drawing.Color.FromArgb(reader.ReadInt32());
            _ColorInit2 = System.Drawing.Color.FromArgb(reader.ReadInt32());

            if (version > 100)
            {
                this.ParticleType = (ParticleType)reader.ReadByte();
                // A flag byte precedes the string; a zero flag gives string.Empty rather than
                // null.
                _ZoneAreaGuide = reader.ReadByte() > 0 ? reader.ReadString() : string.Empty;
                _RunAhead = reader.ReadInt32();
            }

            if (version > 101)
            {
                _CompositeOperation = reader.ReadByte() > 0 ? reader.ReadString() : string.Empty;
            }
        }

        /// <summary>
        /// serialize a particles event in stream
        /// </summary>
        /// <param name="writer"></param>
        public override void SaveToStream(System.IO.BinaryWriter writer)
        {
            base.SaveToStream(writer);

            // priority version...
            short version = 102;
            // Always writes version 102 and every field, so data saved here goes through both
            // version branches of LoadFromStream.
            writer.Write(version);
            writer.Write(_ColorInit1.ToArgb());
            writer.Write(_ColorInit2.ToArgb());

            byte _byte = (byte)this.ParticleType;
            writer.Write(_byte);

            // A null or empty guide name writes only a zero flag and reloads as string.Empty.
            _byte = !string.IsNullOrEmpty(_ZoneAreaGuide) ? (byte)0x01 : (byte)0x00;
            writer.Write(_byte);
            if (_byte == 0x01)
            {
                writer.Write(_ZoneAreaGuide);
            }

            writer.Write(_RunAhead);

            // A cleared composite operation writes a zero flag, and LoadFromStream then returns
            // string.Empty rather than the "source-over" default.
            _byte = !string.IsNullOrEmpty(_CompositeOperation) ? (byte)0x01 : (byte)0x00;
            writer.Write(_byte);
            if (_byte == 0x01)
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
        public int RunAhead
        {
            get
            {
                return _RunAhead;
            }
            set
            {
                _RunAhead = value;
            }
        }

        public string ZoneAreaGuide
        {
            get
            {
                return _ZoneAreaGuide;
            }
            set
            {
                _ZoneAreaGuide = value;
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

        /// <summary>
        /// Will setup all constraints before running sequences
        /// </summary>
        public override void BeforeStart()
        {
            // Setup happens once per instance; later calls only reset the frame clock and call the
            // base.
            if (!_Setup)
            {
                // load shape
                _Shape = Layer.LoadShape(this.Oid);
                _Setup = true;

                if (_Shape == null)
                    throw new System.ArgumentException(string.Format("Shape not found {0}.{1}", Layer.Name, Oid));

                // zone area as image will be drawed TOP-DOWN from here
                Layer guideLayer;
                int guideOid;
                // Finds the guide by name across all layers; the returned layer and oid are not
                // used further.
                BaseShape guideSource = Layer.Layers.DataSource.FindShapeByName(_ZoneAreaGuide, out guideLayer, out guideOid);
                if (guideSource == null)
                    throw new System.ArgumentException("Zone Area guide shape not found !", _ZoneAreaGuide);

                // Converts the guide bounds to a pixel rectangle, so emission positions are in
                // screen space.
                _Bounds = Grapher.RealToRect(guideSource.Bounds);

                // setup FLintPics
                FlintSharp.Utils.ScreenSize = new SizeF(TracksSource.Width, TracksSource.Height);

                // setting up a renderer
                _Renderer.ParticleShape = _Shape;

                // setting up a emmitter
                _emitters.Add(_emitter);
                // A steady counter with a rate of 50 controls how many particles are emitted.
                _emitters[0].Counter = new Steady(50);
                // New particles start on the guide rectangle's top edge, from its left corner to
                // its right corner.
                _emitters[0].AddInitializer(new Position(new LineZone(new PointF(_Bounds.Left, _Bounds.Top), new PointF(_Bounds.Right, _Bounds.Top))));
                // Constant start velocity of (0, 50): straight down, because screen Y grows
                // downward; RandomDrift below adds sideways and vertical jitter.
                _emitters[0].AddInitializer(new Velocity(new PointZone(new Point(0, 50))));
                _emitters[0].AddInitializer(new ScaleInit(1, 8));
                // ToArgb is cast to uint, which keeps the same 32 bits; opaque white, -1 as an
                // int, becomes 0xFFFFFFFF.
                _emitters[0].AddInitializer(new ColorInit((uint)_ColorInit1.ToArgb(),(uint)_ColorInit2.ToArgb()));
                _emitters[0].AddAction(new Move());
                // Removes particles that leave the screen area set in Utils.ScreenSize above.
                _emitters[0].AddAction(new DeathOffScreen());
                _emitters[0].AddAction(new RandomDrift(10, 10));
                _emitters[0].Start();
                
                // simulate sequence already run...
                float ra = this.RunAhead / 1000f;
                // Pre-simulates RunAhead seconds at the track frame rate, so snow is already
                // falling on the first frame.
                _emitters[0].RunAhead(ra, TracksSource.FrameRate);
            }
            // -1 means there is no previous frame, so the next sequential Update uses a delta of 0
            // instead of a jump.
            _TimeLast = -1;
            base.BeforeStart();
        }

        /// <summary>
        /// Timeline seconds of the previous sequential frame, or -1 when there is none.
        /// </summary>
        double _TimeLast;

        /// <summary>
        /// Guide shape bounds in pixels, set once in BeforeStart.
        /// </summary>
        Rectangle _Bounds;

        /// <summary>
        /// draws particles
        /// </summary>
        /// <param name="ts"></param>
        /// <param name="position"></param>
        /// <param name="graphics"></param>
        public override void Update(System.TimeSpan ts, double position, System.Drawing.Graphics graphics)
        {
            // setup Flint Particles
            FlintSharp.Utils.RunningTime = (float)ts.TotalSeconds;

            // Sequential playback steps the simulation frame by frame; any other mode, such as
            // seeking, jumps to the absolute position.
            if (TimelineGlobals.PlayingSequentially)
            {
                float deltaTime = 0;
                // On the first frame after a reset the delta stays 0, so particles do not jump.
                if (_TimeLast >= 0)
                {
                    // For example, a previous frame at 2.00 s and this one at 2.04 s give a delta
                    // of 0.04 s.
                    deltaTime = (float)(ts.TotalSeconds - _TimeLast);
                }
                _TimeLast = ts.TotalSeconds;
                for (int i = 0; i < _emitters.Count; i++)
                {
                    _emitters[i].OnUpdateFrame(deltaTime);
                    _Renderer.OnRenderFrame(Grapher, graphics, Grapher.CurrentParams.VisualWindow, _emitters[i].Particles);
                }
            }
            else
            {
                // Clearing the previous time means that resuming sequential playback does not
                // treat the seek distance as one frame step.
                _TimeLast = -1;
                for (int i = 0; i < _emitters.Count; i++)
                {  
                    // Advances the emitter by the full timeline position in seconds at the track
                    // frame rate.
                    _emitters[0].RunAhead((float)ts.TotalSeconds, TracksSource.FrameRate);
                    _Renderer.OnRenderFrame(Grapher, graphics, Grapher.CurrentParams.VisualWindow, _emitters[i].Particles);
                }
            }
            // The base update runs after the particles have been drawn.
            base.Update(ts, position, graphics);
        }
    }
}
