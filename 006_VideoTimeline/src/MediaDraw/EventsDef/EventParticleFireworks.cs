/*
 * Draws a fireworks particle effect inside the bounds of a named guide shape during a timeline
 * event. BeforeStart finds the shape and the guide once, builds a pool of emitters and resets the
 * timers. Update launches a burst from a free emitter at most every 100 ms, at a random point
 * inside the guide's rectangle. It then advances every emitter and draws its particles, using the
 * shape as the particle's form. CreateFireworks sets up an emitter again each time it is reused.
 * The emitter count, particle type, guide name and composite operation are saved in a versioned
 * binary format.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VideoTimeline.FlintSharp.Actions;
using VideoTimeline.FlintSharp.Counters;
using VideoTimeline.FlintSharp.Easing;
using VideoTimeline.FlintSharp.Particles;
using VideoTimeline.FlintSharp.Emitters;
using VideoTimeline.FlintSharp;
using VideoTimeline.FlintSharp.Initializers;
using VideoTimeline.FlintSharp.Zones;
using System.Drawing;
using Lorbefen.MediaGis.Core;
using System.IO;

namespace VideoTimeline.MediaDraw.EventsDef
{
    //---------------------------------
    #region EventParticleFireworks
    public class EventParticleFireworks : EventBaseParticles
    {

        /// <summary>
        /// Name of the shape whose bounds limit where bursts appear; BeforeStart throws if that
        /// shape is not found.
        /// </summary>
        string _ZoneAreaGuide;
        // runtime state

        bool _Setup;
        BaseShape _Shape;
        /// <summary>
        /// Time of the previous Update in seconds, used to compute the frame step; it is -1 until
        /// the first Update.
        /// </summary>
        double _TimeLast;
        /// <summary>
        /// Time of the last launch check in milliseconds; it is -1 until the first Update.
        /// </summary>
        double _TimeLastCreate;
        /// <summary>
        /// The guide shape's bounds as an integer rectangle, the area where random launch points
        /// are picked.
        /// </summary>
        Rectangle _Bounds;
        string _CompositeOperation = "source-over";
        List<Particle> _Particles = new List<Particle>();
        Emitter _emitter = new Emitter();
        /// <summary>
        /// Size of the emitter pool; since an emitter is relaunched only once it has finished, each
        /// one runs at most one burst at a time.
        /// </summary>
        int _NumEmitters = 8;
        List<Emitter> _emitters = new List<Emitter>();
        Renderer _Renderer = new Renderer();

        //--------------------------
        #region Custom Loader/Saver

        public EventParticleFireworks(Layer layer, int oid)
            : base(layer, oid)
        {


        }
        //--------------------------
        protected override string GetDescription()
        {
            return "Particle Fireworks";
        }

        public override void LoadFromStream(System.IO.BinaryReader reader)
        {
            base.LoadFromStream(reader);
            short version = reader.ReadInt16();
            //----------------------------
            _NumEmitters = reader.ReadInt32();
            //----------------------------

            if (version > 100)
            {
                ParticleType = (ParticleType)reader.ReadByte();
                _ZoneAreaGuide = reader.ReadByte() != 0 ? reader.ReadString() : String.Empty;
            }
            if (version > 101)
            {
                _CompositeOperation = reader.ReadByte() != 0 ? reader.ReadString() : String.Empty;
            }
        }
        public override void SaveToStream(System.IO.BinaryWriter writer)
        {
            base.SaveToStream(writer);
            // The record after the base data holds the version, the emitter count and a particle
            // type byte, then a flag byte and a string each for the guide name and the composite
            // operation; a string is written only when its flag is 1.
            short version = 102;
            writer.Write(version);
            writer.Write(_NumEmitters);

            byte equal = (byte)this.ParticleType;
            writer.Write(equal);
            equal = (byte)(String.IsNullOrEmpty(_ZoneAreaGuide) ? 0 : 1);
            writer.Write(equal);
            if (equal != 0)
            {
                writer.Write(_ZoneAreaGuide);
            }
            equal = (byte)(String.IsNullOrEmpty(_CompositeOperation) ? 0 : 1);
            writer.Write(equal);
            if (equal != 0)
            {
                writer.Write(_CompositeOperation);
            }
        }
        #endregion

        public string CompositeOperation
        {
            get { return this._CompositeOperation; }
            set { this._CompositeOperation = value; }
        }
        public string ZoneAreaGuide
        {
            get { return this._ZoneAreaGuide; }
            set { this._ZoneAreaGuide = value; }
        }
        public int NumEmitters
        {
            get { return this._NumEmitters; }
            set { this._NumEmitters = value; }
        }
        public override void BeforeStart()
        {
            if (!this._Setup)
            {
                _Shape = Layer.LoadShape(Oid);
                this._Setup = true;
                if (_Shape == null)
                {
                    throw new ArgumentException(string.Format("Shape not found {0}.{1}", Layer.Name, Oid));
                }
                // load Zone 
                Layer layersZone;
                int currOID;
                BaseShape areaShape = Layer.Layers.DataSource.FindShapeByName(_ZoneAreaGuide, out layersZone, out currOID);
                if (areaShape == null)
                    throw new ArgumentException(("Zone Area guide shape not found !"), _ZoneAreaGuide);
                //----------------------------------------
                _Bounds = Grapher.RealToRect(areaShape.Bounds);
                Utils.ScreenSize = new SizeF((float)TracksSource.Width, (float)TracksSource.Height);
                //----------------------------------------
                BaseShape testCloneShape = Layer.LoadShape(this.Oid);
                this._Renderer.ParticleShape = testCloneShape;
                // The pool is rebuilt with _NumEmitters new emitters, and any emitters from an
                // earlier setup are dropped.
                this._emitters.Clear();
                for (int i = 0; i < _NumEmitters; i++)
                {
                    this._emitters.Add(new Emitter());
                }
                //----------------------------------------
                _TimeLast = -1;
                _TimeLastCreate = -1;
            }

            base.BeforeStart();
        }
        private void CreateFireworks(Emitter emitter,PointF pos)
        {
            //------------------------------------------------
            emitter.ClearAll();

			emitter.Counter = new Blast(100,400);
            emitter.AddInitializer(new ColorRotateInit(255, 64));
            emitter.AddInitializer(
                new Velocity(new DiscZone(new Point(0, 0), 0, 100))
                );
            emitter.AddInitializer(new Lifetime(1, 5));
            // Every particle starts at pos and gets its velocity from a disc zone around the
            // origin, so the burst spreads out from pos.
            emitter.AddInitializer(new VideoTimeline.FlintSharp.Initializers.Position(new PointZone(pos)));
            emitter.AddInitializer(new ScaleInit(2, 4));

            emitter.AddAction(new Accelerate(10, 50));
            emitter.AddAction(new VideoTimeline.FlintSharp.Actions.Age(EaseCategory.Quadratic, EaseType.In));
            emitter.AddAction(new VideoTimeline.FlintSharp.Actions.Move());
            emitter.AddAction(new RotateToDirection());
            emitter.AddAction(new LinearDrag(0.5f));
            emitter.Start();
        }
        public override void Update(TimeSpan ts, double position, Graphics graphics)
        {
            //--------------------------------
            Utils.RunningTime = (float)ts.TotalSeconds;
            if (_TimeLastCreate < 0)
            {
                _TimeLastCreate = ts.TotalMilliseconds;
            }
            // At most one launch attempt is made per 100 ms of event time. A random emitter is
            // picked and relaunched only if its last burst has finished; if it is still busy,
            // nothing launches this time, and the timer resets either way. At 25 frames per second
            // this happens about every third frame.
            if ((ts.TotalMilliseconds - _TimeLastCreate) >= 100)
            {
                int idx = Utils.Random.Next(_emitters.Count);
                if (_emitters[idx].Finished)
                {
                    // Random.Next leaves out its upper bound, so launch points can sit on the left
                    // and top edges but stop one pixel short of the right and bottom edges.
                    this.CreateFireworks(_emitters[idx], new PointF(Utils.Random.Next(_Bounds.Left, _Bounds.Right), Utils.Random.Next(_Bounds.Top, _Bounds.Bottom)));
                }
                _TimeLastCreate = ts.TotalMilliseconds;
            }
            //------------------------
            float dt = 0;
            // The first frame steps by 0 seconds; later frames step by the time since the previous
            // call.
            if (_TimeLast < 0)
            {
                _TimeLast = ts.TotalSeconds;
            }
            else
            {
                dt = (float)(ts.TotalSeconds - _TimeLast);
            }
            _TimeLast = ts.TotalSeconds;
            for (int i = 0; i < _emitters.Count; i++)
            {
                // update emmiter
                
                if (VideoTimeline.Engine.TimelineGlobals.PlayingSequentially)
                {
                    _emitters[i].OnUpdateFrame(dt);
                }
                else
                {
                    this._emitters[i].RunAhead((float)ts.TotalSeconds, (float)TracksSource.FrameRate);
                }
                // render emmiter
                this._Renderer.OnRenderFrame(Grapher, graphics, Grapher.CurrentParams.VisualWindow, _emitters[i].Particles);
            }

            base.Update(ts, position, graphics);
        }
    }

    #endregion
    //---------------------------------
}
