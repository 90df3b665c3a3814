/*
 * Drives a particle star field in which particles are born on the edge of a rectangle taken from a
 * named guide shape, drift toward a target velocity and die off screen, each drawn with the
 * event's own shape. BeforeStart runs a one-time setup: it loads the shapes, sets the particle
 * library's static screen size, builds a single emitter with its initializers and actions, and
 * runs it ahead. Update advances and renders that emitter. During sequential playback it advances
 * by the real gap between frames, and otherwise by a run-ahead over the whole elapsed time.
 * Settings are persisted behind a version number, so older streams load with defaults for later
 * fields.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Lorbefen.MediaGis.Core;
using System.Drawing;
using System.Drawing.Design;
using System.Drawing.Drawing2D;
using VideoTimeline.FlintSharp.Emitters;
using VideoTimeline.FlintSharp.Particles;
using VideoTimeline.FlintSharp.Initializers;
using VideoTimeline.FlintSharp.Actions;

namespace VideoTimeline.MediaDraw.EventsDef
{
    /// <summary>
    /// Particle system star field. 
    /// </summary>    
    public class EventParticleStarField : EventBaseParticles
    {
        /// <summary>
        /// Held in milliseconds; BeforeStart divides by 1000 before running the emitter ahead, so
        /// 1500 means 1.5 seconds.
        /// </summary>
        private int _RunAhead;
        /// <summary>
        /// Name of the shape whose bounds outline the spawn rectangle. BeforeStart throws if no
        /// shape with this name is found.
        /// </summary>
        private string _ZoneAreaGuide;
        private string _CompositeOperation = "source-over";

        private int _VelocityX = -100;
        private int _VelocityY;

        private Color _ColorInit1 = Color.WhiteSmoke;
        private Color _ColorInit2 = Color.WhiteSmoke;
        

        /// <summary>
        /// Guards the one-time setup in BeforeStart, so the emitter is built and started once per
        /// instance.
        /// </summary>
        private bool _Setup;

        private List<Particle> _Particles = new List<Particle>();
        private Emitter _emitter = new Emitter();
        /// <summary>
        /// Holds only _emitter, which is added during setup; Update loops over this list.
        /// </summary>
        private List<Emitter> _emitters = new List<Emitter>();
        
        private VideoTimeline.FlintSharp.Renderer _Renderer = new VideoTimeline.FlintSharp.Renderer();        
        private BaseShape _Shape;

        /// <summary>
        /// Timeline seconds of the last sequentially played frame. It is -1 when no such frame has
        /// been drawn since setup or since a non-sequential frame.
        /// </summary>
        private double _TimeLast;

        private TargetVelocity _targetVelocityAction;
        private Rectangle _Bounds;

        public EventParticleStarField(Layer layer, int oid)
            : base(layer, oid)
        {
        }

        /// <summary>
        /// Returns event definition.
        /// </summary>
        /// <returns></returns>
        protected override string GetDescription()
        {
            return "Particle StarField";
        }

        #region Properties

        /// <summary>
        /// Defines compositing operations. Standard Compositing type.
        /// </summary>
        public string CompositeOperation
        {
            get { return _CompositeOperation; }
            set { _CompositeOperation = value; }
        }

        /// <summary>
        /// Defines when particle renderer runs in advance.
        /// </summary>
        public int RunAhead
        {
            get { return _RunAhead; }
            set { _RunAhead = value; }
        }

        /// <summary>
        /// Defines the initial position within the given area. 
        /// </summary>
        public string ZoneAreaGuide
        {
            get { return _ZoneAreaGuide; }
            set { _ZoneAreaGuide = value; }
        }


        /// <summary>
        /// Defines the particle velocity on the X-axis.
        /// </summary>
        public int VelocityX
        {
            get { return _VelocityX; }
            set { _VelocityX = value; }
        }

        /// <summary>
        /// Defines the particle velocity on the Y-axis. Zero default.
        /// </summary>
        public int VelocityY
        {
            get { return _VelocityY; }
            set { _VelocityY = value; }
        }

        /// <summary>
        /// Defines the particle initial colors. 
        /// </summary>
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
        #endregion

        
        /// <summary>
        /// Loads event specific definition from a compatible binary stream.
        /// </summary>
        /// <param name="reader"></param>
        public override void LoadFromStream(System.IO.BinaryReader reader)
        {
            base.LoadFromStream(reader);
            
            Int16 iVersion = reader.ReadInt16();
            
            _ColorInit1 = Color.FromArgb( reader.ReadInt32() );
            _ColorInit2 = Color.FromArgb( reader.ReadInt32() );

            _VelocityX = reader.ReadInt32();
            _VelocityY = reader.ReadInt32();          


            // Streams of version 100 end after the velocities, so ParticleType, the zone guide
            // name and RunAhead keep their current values. Version 101 adds those fields, and
            // version 102 adds the composite operation.
            if (iVersion > 100)
            {
                ParticleType = (ParticleType)reader.ReadByte();
                // Each string follows a one-byte presence flag. A zero flag reads back as an empty
                // string, so a null name that was saved loads as string.Empty.
                _ZoneAreaGuide = (reader.ReadByte() != 0) ? reader.ReadString() : string.Empty;
                _RunAhead = reader.ReadInt32();
            }
            if (iVersion > 101)
            {
                _CompositeOperation = (reader.ReadByte() != 0) ? reader.ReadString() : string.Empty;
            }

        }

        /// <summary>
        /// Saves event specific definition to a binary stream (serialization).
        /// </summary>
        /// <param name="writer"></param>
        public override void SaveToStream(System.IO.BinaryWriter writer)
        {
            base.SaveToStream(writer);

            Int16 iVersion = 102;  /// update when binary changes 

            writer.Write(iVersion);

            // Colours are stored as 32-bit ARGB integers, which FromArgb in LoadFromStream turns
            // back into the same ARGB values.
            writer.Write(_ColorInit1.ToArgb());
            writer.Write(_ColorInit2.ToArgb());

            writer.Write(_VelocityX);
            writer.Write(_VelocityY);

            byte b = (byte)ParticleType;
            writer.Write(b);

            // Null and empty strings both write a zero flag with no string after it, matching the
            // flag check in LoadFromStream.
            b = (byte)(!string.IsNullOrEmpty(_ZoneAreaGuide) ? 1 : 0 );
            writer.Write(b);
            if ( b != 0 )
            {
                writer.Write(_ZoneAreaGuide);
            }
            writer.Write(_RunAhead);

            b = (byte)(!string.IsNullOrEmpty(_CompositeOperation) ? 1 : 0);
            writer.Write(b);
            if (b != 0)
            {
                writer.Write(_CompositeOperation);
            }

        }
        
        /// <summary>
        /// Setup before transciption, load shape.
        /// </summary>
        public override void BeforeStart()
        {
            if ( !_Setup )
            {
                // The shape is loaded only during the first setup, and it becomes the particle
                // shape the renderer draws.
                _Shape = Layer.LoadShape(this.Oid);

                _Setup = true;

                if (_Shape == null)
                {
                    throw new ArgumentException("Shape not found " + Layer.Name + "." + Oid.ToString());
                }

                // ScreenSize is static on Utils, so this value is shared rather than kept per
                // event; it is taken from the track source dimensions.
                VideoTimeline.FlintSharp.Utils.ScreenSize = new SizeF(
                    TracksSource.Width, TracksSource.Height);

                _Renderer.ParticleShape = _Shape;

                Lorbefen.MediaGis.Core.Layer layer;
                int oid;
                BaseShape zoneShape = Layer.Layers.
                    DataSource.FindShapeByName(_ZoneAreaGuide, out layer, out oid);
                if (zoneShape == null)
                {
                    throw new ArgumentException("Zone Area guide shape not found !", _ZoneAreaGuide);
                }

                
                // Grapher.RealToRect turns the guide shape's Bounds into the integer Rectangle
                // that outlines the spawn zone.
                _Bounds = Grapher.RealToRect(  zoneShape.Bounds );
                
                _emitters.Add(_emitter);
                
                _emitters[0].Counter = new VideoTimeline.FlintSharp.Counters.Steady(50f, 100f);
                
                // The four line zones trace the rectangle's top, right, bottom and left edges in
                // turn, so the Position initializer places new particles along its border rather
                // than inside it.
                VideoTimeline.FlintSharp.Zones.MultiZone m1 =
                    new VideoTimeline.FlintSharp.Zones.MultiZone();
                
                m1.AddZone(                                        
                    new VideoTimeline.FlintSharp.Zones.LineZone(
                        new Point(_Bounds.Left, _Bounds.Top),
                        new Point(_Bounds.Right, _Bounds.Top)
                    )
                    );

                m1.AddZone(
                    new VideoTimeline.FlintSharp.Zones.LineZone(
                        new Point(_Bounds.Right, _Bounds.Top),
                        new Point(_Bounds.Right, _Bounds.Bottom)
                    )
                    );

                m1.AddZone(
                    new VideoTimeline.FlintSharp.Zones.LineZone(
                        new Point(_Bounds.Right, _Bounds.Bottom),
                        new Point(_Bounds.Left, _Bounds.Bottom)
                    )
                    );

                m1.AddZone(
                   new VideoTimeline.FlintSharp.Zones.LineZone(
                       new Point(_Bounds.Left, _Bounds.Bottom),
                       new Point(_Bounds.Left, _Bounds.Top)
                   )
                   );          
                
                _emitters[0].AddInitializer(                    
                    new Position(m1));

                _emitters[0].AddInitializer(new ScaleInit(2f, 4f));

                // The colour and velocity settings are copied into the initializer and the action
                // as values here. Changing those properties after the first BeforeStart therefore
                // does not reach this emitter.
                _emitters[0].AddInitializer(  new ColorInit(
                    (uint)_ColorInit1.ToArgb(), (uint)_ColorInit2.ToArgb()));                                                
                
                _targetVelocityAction = new TargetVelocity(_VelocityX, _VelocityY, 10f);
                _emitters[0].AddAction(_targetVelocityAction);

                _emitters[0].AddAction(new Move());
                _emitters[0].AddAction(new DeathOffScreen());                

                // The emitter is started and then advanced by RunAhead converted to seconds, with
                // the track frame rate passed along; a RunAhead of 0 passes 0 seconds.
                _emitters[0].Start();
                float iRunAhead = _RunAhead / 1000f;
                _emitters[0].RunAhead(iRunAhead, (float)TracksSource.FrameRate);

                // -1 marks that no sequential frame has been drawn yet, so the first one advances
                // by zero.
                _TimeLast = -1;
                
            }

            base.BeforeStart();
        }



        /// <summary>
        /// UI execution. This could be drawing a line, drawing a particle or simply setup color depth,
        /// get called when in UI preview mode.
        /// </summary>
        /// <param name="graphics"></param>
        /// <param name="position"></param>
        /// <param name="ts"></param>
        public override void Update(TimeSpan ts, double position, System.Drawing.Graphics graphics)
        {
            // Publishes the current timeline time, in seconds, to the particle library's static
            // state before any emitter update.
            VideoTimeline.FlintSharp.Utils.RunningTime = (float)ts.TotalSeconds;

            if (VideoTimeline.Engine.TimelineGlobals.PlayingSequentially)
            {   // now() - last() to get true duration between renders

                float iDiff = 0;

                // The first sequential frame, or the first one after a non-sequential frame, uses
                // a zero gap. Otherwise the gap is the difference between timeline times: 2.00 s
                // followed by 2.04 s gives 0.04 s.
                if (_TimeLast >= 0)
                {
                    iDiff = (float)(ts.TotalSeconds - _TimeLast);
                }
                _TimeLast = ts.TotalSeconds;

                for (int i = 0; i < _emitters.Count; i++)
                {
                    _emitters[i].OnUpdateFrame(iDiff);
                    // Each emitter is advanced before its particles are drawn into the visual
                    // window of the current Grapher parameters.
                    _Renderer.OnRenderFrame(Grapher,
                        graphics, Grapher.CurrentParams.VisualWindow, 
                        _emitters[i].Particles);
                }
            }
            else
            {
                // Outside sequential playback the emitter is advanced by running ahead the whole
                // time ts rather than the gap since the last frame, and _TimeLast is cleared so
                // the next sequential frame advances by zero.
                _TimeLast = -1;
                for (int i = 0; i < _emitters.Count; i++)
                {
                    _emitters[0].RunAhead((float)ts.TotalSeconds, (float)TracksSource.FrameRate);
                    _Renderer.OnRenderFrame(Grapher, 
                        graphics, Grapher.CurrentParams.VisualWindow, _emitters[i].Particles);
                }
            }


            base.Update(ts, position, graphics);
        }       

    }
}
