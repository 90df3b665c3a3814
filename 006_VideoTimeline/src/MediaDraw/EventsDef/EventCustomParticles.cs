/*
 * Holds the settings of a custom particle effect as lists of counter, activity, initializer and
 * action descriptions, saves and loads them in a versioned binary layout, and turns them into a
 * running FlintSharp emitter. LoadFromStream reads the fields in the order SaveToStream writes
 * them. BeforeStart configures the emitter once per run: it looks up named guide and path shapes
 * in the data source and converts their world coordinates to screen points through Grapher. Update
 * is called each frame with the elapsed time and a position fraction; it moves the emitter or the
 * shared mouse point along stored paths, advances the particles and draws them. AfterFinish clears
 * the setup flag so the next BeforeStart configures again, and the static CreateAction and
 * CreateZone factories call themselves recursively for nested zones and zoned actions.
 */
using System;
using System.IO;
using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;
using VideoTimeline.Engine;
using VideoTimeline.MediaDraw.Shapes;
using VideoTimeline.FlintSharp;
using VideoTimeline.FlintSharp.Actions;
using VideoTimeline.FlintSharp.Counters;
using VideoTimeline.FlintSharp.Emitters;
using VideoTimeline.FlintSharp.Initializers;
using VideoTimeline.FlintSharp.Zones;
using VideoTimeline.FlintSharp.Activities;
using VideoTimeline.FlintSharp.Particles;
using Utils = VideoTimeline.FlintSharp.Utils;
using VideoTimeline.MediaDraw.CustomParticles;
using System.Drawing.Drawing2D;
using Lorbefen.MediaGis.Core;


namespace VideoTimeline.MediaDraw.EventsDef
{
    /// <summary>
    /// A timeline event with two kinds of state. The Info lists and scalar settings are what gets
    /// persisted. The emitter, the renderer and the sampled paths are runtime state, and
    /// BeforeStart fills them from those settings.
    /// </summary>
    public class EventCustomParticles : EventBaseParticles
    {        
        /// <summary>
        /// Saved with a presence byte. A null or empty value is written as absent and reads back as
        /// an empty string, not as this default.
        /// </summary>
        private string _CompositeOperation = "source-over";
        /// <summary>
        /// Each entry is saved with its own presence byte, so a null or empty entry comes back from
        /// LoadFromStream as an empty string in the same slot and the list count is kept.
        /// </summary>
        private List<string> _Images = new List<string>();
        /// <summary>
        /// BeforeStart copies this straight to the emitter's Rotation with no degree conversion,
        /// unlike the Rotation initializer angles, which are converted to radians.
        /// </summary>
        private float _EmitterRotation = 0.0f;
        /// <summary>
        /// Starts as a ZeroCounterInfo, so a freshly made event has a counter that SaveToStream and
        /// BeforeStart can map to an id before any load.
        /// </summary>
        private CounterInfo _Counter = new ZeroCounterInfo();
        /// <summary>
        /// Each list keeps its order through save and load, and BeforeStart walks it in that same
        /// order when it configures the emitter.
        /// </summary>
        private List<ActivityInfo> _Activities = new List<ActivityInfo>();
        private List<InitializerInfo> _Initializers = new List<InitializerInfo>();
        /// <summary>
        /// CreateAction builds these into emitter actions in list order. Entries for which it
        /// returns null are dropped from the running emitter but stay in this list.
        /// </summary>
        private List<ActionInfo> _Actions = new List<ActionInfo>();

        /// <summary>
        /// The single emitter this event configures. BeforeStart also puts it into _emitters, which
        /// is the list the Update loops iterate.
        /// </summary>
        private Emitter _emitter = new Emitter();
        private List<Emitter> _emitters = new List<Emitter>();
        /// <summary>
        /// Draws the particles that are not images, using the event's own shape, which BeforeStart
        /// assigns.
        /// </summary>
        private Renderer _Renderer = new Renderer();
        /// <summary>
        /// Guards BeforeStart so the emitter is configured only once. Only AfterFinish clears it;
        /// until then a repeated BeforeStart just calls the base.
        /// </summary>
        private bool _Setup = false;

        private BaseShape _Shape = null;        
        /// <summary>
        /// Total seconds of the previous sequential frame, or -1 when there is none. BeforeStart
        /// and every non-sequential Update set it to -1, so the next sequential frame starts with a
        /// zero delta.
        /// </summary>
        private double _TimeLast = 0;

        /// <summary>
        /// Length of _FollowMousePath, the sum of its segment lengths, filled in BeforeStart and
        /// used to turn Update's position fraction into a distance.
        /// </summary>
        private double _FollowMousePathLen = 0;
        /// <summary>
        /// Animation path points the emitter follows, in world coordinates. An empty list means
        /// Update leaves the emitter where BeforeStart placed it.
        /// </summary>
        private List<PointReal> _FollowMousePath = new List<PointReal>();

        /// <summary>
        /// Summed segment length of the turn-away path, set by CreateAction.
        /// </summary>
        private double _TurnAwayFromMousePathLen = 0;
        /// <summary>
        /// Turn-away path points, copied from the named animation path by CreateAction and sampled
        /// each Update to set Utils.MousePos.
        /// </summary>
        private List<PointReal> _TurnAwayFromMousePath = new List<PointReal>();
        /// <summary>
        /// The turn-away action built for this event. While it is non-null, CreateAction builds no
        /// further turn-away action for the event.
        /// </summary>
        private ParticleAction _TurnAwayFromMouseAction = null;

        /// <summary>
        /// Summed segment length of the turn-towards path, set by CreateAction.
        /// </summary>
        private double _TurnTowardsMousePathLen = 0;
        /// <summary>
        /// Turn-towards path points, copied by CreateAction and sampled each Update to set
        /// Utils.MousePos.
        /// </summary>
        private List<PointReal> _TurnTowardsMousePath = new List<PointReal>();
        /// <summary>
        /// The turn-towards action built for this event. While it is non-null, later turn-towards
        /// entries produce no action.
        /// </summary>
        private ParticleAction _TurnTowardsMouseAction = null;

        /// <summary>
        /// Layer and oid go to the base class. BeforeStart later uses Oid to load the particle
        /// shape from that layer.
        /// </summary>
        public EventCustomParticles(Lorbefen.MediaGis.Core.Layer layer, int oid)
            : base(layer, oid)
        {            
        }

        protected override String GetDescription()
        {
            return "Custom Particles";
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

        /// <summary>
        /// Amount to pre-simulate when the emitter starts, in thousandths of the time unit Update
        /// passes to RunAhead. BeforeStart divides it by 1000, so 2500 becomes 2.5, and zero or a
        /// negative value skips the pre-run.
        /// </summary>
        public int RunAhead { get; set; }

        /// <summary>
        /// Returns the live list with no setter, so callers edit it in place and the edits are
        /// saved.
        /// </summary>
        public List<String> Images
        {
            get
            {
                return _Images;
            }
        }

        public CounterInfo Counter
        {
            get
            {
                return _Counter;
            }
            set
            {
                _Counter = value;
            }
        }

        public List<ActivityInfo> Activities
        {
            get
            {
                return _Activities;
            }
        }

        public List<InitializerInfo> Initializers
        {
            get
            {
                return _Initializers;
            }
        }
        
        public List<ActionInfo> Actions
        {
            get
            {
                return _Actions;
            }
        }

        public float EmitterRotation
        {
            get
            {
                return _EmitterRotation;
            }
            set
            {
                _EmitterRotation = value;
            }
        }

        /// <summary>
        /// Name of a shape whose bounds center, converted to screen coordinates, becomes the
        /// emitter's start position. When it is null or empty the emitter starts at (0, 0).
        /// </summary>
        public string EmitterPositionAreaGuide{get;set;}

        /// <summary>
        /// Reads this class's fields after the base class's own data, in the order SaveToStream
        /// writes them. The image list and the three Info lists are cleared before being refilled,
        /// so a load replaces their content instead of appending. The trailing blocks are read only
        /// when the stored version is above 100, 101 or 102. With an older version, the emitter
        /// rotation and the position guide keep whatever values they held.
        /// </summary>
        public override void LoadFromStream(System.IO.BinaryReader reader)
        {
            base.LoadFromStream(reader);

            // Read right after the base data, because its value decides which of the trailing
            // blocks exist in the stream.
            short Version = reader.ReadInt16();

            ParticleType = (ParticleType)reader.ReadByte();

            int count = reader.ReadInt32();
            _Images.Clear();
            for (int i = 0; i < count; i++)
            {                
                // Each image is a presence byte followed, only when that byte is non-zero, by a
                // string. A zero byte yields an empty string, so the indices match the saved list.
                _Images.Add(reader.ReadByte() != 0 ? reader.ReadString() : String.Empty);                
            }

            RunAhead = reader.ReadInt32();

            // Discards a float that exists only to keep the layout aligned; SaveToStream writes 0
            // here.
            reader.ReadSingle();

            _CompositeOperation = reader.ReadByte() != 0 ? reader.ReadString() : String.Empty;

            // The counter is stored as a one-byte id followed by its own data, which the created
            // Info object reads next.
            CounterId cid = (CounterId)reader.ReadByte();
            switch (cid)
            { 
                case CounterId.Blast:
                    _Counter = new BlastInfo();
                    break;
                case CounterId.Pulse:
                    _Counter = new PulseInfo();
                    break;
                case CounterId.SineCounter:
                    _Counter = new SineCounterInfo();
                    break;
                case CounterId.Steady:
                    _Counter = new SteadyInfo();
                    break;
                case CounterId.TimePeriod:
                    _Counter = new TimePeriodInfo();
                    break;
                case CounterId.ZeroCounter:
                    _Counter = new ZeroCounterInfo();
                    break;
                case CounterId.ImageCounter:
                    _Counter = new ImageCounterInfo();
                    break;
            }
            // If the id matched none of the cases, the counter object already held reads this
            // data.
            _Counter.LoadFromStream(reader);

            count = reader.ReadInt32();
            _Activities.Clear();
            for (int i = 0; i < count; i++)
            {
                // Each activity is a byte id followed by its data. Only the three ids handled here
                // create an entry, and the created Info object reads its own fields.
                ActivityId aid = (ActivityId)reader.ReadByte();
                ActivityInfo ai = null;
                switch (aid)
                { 
                    case ActivityId.FollowAnimationPath:
                        ai = new FollowAnimationPathInfo();
                        break;
                    case ActivityId.MoveEmitter:
                        ai = new MoveEmitterInfo();
                        break;
                    case ActivityId.RotateEmitter:
                        ai = new RotateEmitterInfo();
                        break;
                }
                if (ai != null)
                {
                    ai.LoadFromStream(reader);
                    _Activities.Add(ai);
                }
            }

            count = reader.ReadInt32();
            _Initializers.Clear();
            for (int i = 0; i < count; i++)
            {
                // Uses the same id-then-data layout as the activities. Eleven initializer kinds
                // are recognised, and an unmatched id adds no entry.
                InitializerId iid = (InitializerId)reader.ReadByte();
                InitializerInfo ii = null;
                switch (iid)
                {
                    case InitializerId.AlphaInit:
                        ii = new AlphaInitInfo();
                        break;
                    case InitializerId.ColorInit:
                        ii = new ColorInitInfo();
                        break;
                    case InitializerId.ColorRotateInit:
                        ii = new ColorRotateInitInfo();
                        break;
                    case InitializerId.Lifetime:
                        ii = new LifetimeInfo();
                        break;
                    case InitializerId.Position:
                        ii = new PositionInfo();
                        break;
                    case InitializerId.PositionAbsolute:
                        ii = new PositionAbsoluteInfo();
                        break;
                    case InitializerId.RotateVelocity:
                        ii = new RotateVelocityInfo();
                        break;
                    case InitializerId.Rotation:
                        ii = new RotationInfo();
                        break;
                    case InitializerId.RotationAbsolute:
                        ii = new RotationAbsoluteInfo();
                        break;
                    case InitializerId.ScaleInit:
                        ii = new ScaleInitInfo();
                        break;
                    case InitializerId.Velocity:
                        ii = new VelocityInfo();
                        break;
                }
                if (ii != null)
                {
                    ii.LoadFromStream(reader);
                    _Initializers.Add(ii);
                }
            }

            count = reader.ReadInt32();
            _Actions.Clear();
            for (int i = 0; i < count; i++)
            {
                // Same layout again. The TurnAwayFromMouse and TurnTowardsMouse ids create the
                // animation-path Info types, which CreateAction later resolves to a path shape by
                // name.
                ActionId aid = (ActionId)reader.ReadByte();
                ActionInfo ai = null;
                switch (aid)
                {
                    case ActionId.Accelerate:
                        ai = new AccelerateInfo();
                        break;
                    case ActionId.Age:
                        ai = new AgeInfo();
                        break;
                    case ActionId.AntiGravity:
                        ai = new AntiGravityInfo();
                        break;
                    case ActionId.ApproachNeighbours:
                        ai = new ApproachNeighboursInfo();
                        break;
                    case ActionId.BoundingBox:
                        ai = new BoundingBoxInfo();
                        break;
                    case ActionId.Collide:
                        ai = new CollideInfo();
                        break;
                    case ActionId.ColorChange:
                        ai = new ColorChangeInfo();
                        break;
                    case ActionId.ColorRotate:
                        ai = new ColorRotateInfo();
                        break;
                    case ActionId.DeathOffScreen:
                        ai = new DeathOffScreenInfo();
                        break;
                    case ActionId.DeathSpeed:
                        ai = new DeathSpeedInfo();
                        break;
                    case ActionId.DeathZone:
                        ai = new DeathZoneInfo();
                        break;
                    case ActionId.Explosion:
                        ai = new ExplosionInfo();
                        break;
                    case ActionId.Fade:
                        ai = new FadeInfo();
                        break;
                    case ActionId.Friction:
                        ai = new FrictionInfo();
                        break;
                    case ActionId.GravityWell:
                        ai = new GravityWellInfo();
                        break;
                    case ActionId.Jet:
                        ai = new JetInfo();
                        break;
                    case ActionId.LinearDrag:
                        ai = new LinearDragInfo();
                        break;
                    case ActionId.MatchRotateVelocity:
                        ai = new MatchRotateVelocityInfo();
                        break;
                    case ActionId.MatchVelocity:
                        ai = new MatchVelocityInfo();
                        break;
                    case ActionId.MinimumDistance:
                        ai = new MinimumDistanceInfo();
                        break;
                    case ActionId.MouseAntiGravity:
                        ai = new MouseAntiGravityInfo();
                        break;
                    case ActionId.MouseGravity:
                        ai = new MouseGravityInfo();
                        break;
                    case ActionId.Move:
                        ai = new MoveInfo();
                        break;
                    case ActionId.MutualGravity:
                        ai = new MutualGravityInfo();
                        break;
                    case ActionId.QuadraticDrag:
                        ai = new QuadraticDragInfo();
                        break;
                    case ActionId.RandomDrift:
                        ai = new RandomDriftInfo();
                        break;
                    case ActionId.Rotate:
                        ai = new RotateInfo();
                        break;
                    case ActionId.RotateToDirection:
                        ai = new RotateToDirectionInfo();
                        break;
                    case ActionId.RotationalFriction:
                        ai = new RotationalFrictionInfo();
                        break;
                    case ActionId.RotationalLinearDrag:
                        ai = new RotationalLinearDragInfo();
                        break;
                    case ActionId.RotationalQuadraticDrag:
                        ai = new RotationalQuadraticDragInfo();
                        break;
                    case ActionId.Scale:
                        ai = new ScaleInfo();
                        break;
                    case ActionId.SpeedLimit:
                        ai = new SpeedLimitInfo();
                        break;
                    case ActionId.TargetColor:
                        ai = new TargetColorInfo();
                        break;
                    case ActionId.TargetRotateVelocity:
                        ai = new TargetRotateVelocityInfo();
                        break;
                    case ActionId.TargetScale:
                        ai = new TargetScaleInfo();
                        break;
                    case ActionId.TargetVelocity:
                        ai = new TargetVelocityInfo();
                        break;
                    case ActionId.TurnAwayFromMouse:
                        ai = new TurnAwayFromAnimationPathInfo();
                        break;
                    case ActionId.TurnTowardsMouse:
                        ai = new TurnTowardsAnimationPathInfo();
                        break;
                    case ActionId.TurnTowardsPoint:
                        ai = new TurnTowardsPointInfo();
                        break;
                    case ActionId.TweenPosition:
                        ai = new TweenPositionInfo();
                        break;
                    case ActionId.TweenToZone:
                        ai = new TweenToZoneInfo();
                        break;
                    case ActionId.ZonedAction:
                        ai = new ZonedActionInfo();
                        break;
                }
                if (ai != null)
                {
                    ai.LoadFromStream(reader);
                    _Actions.Add(ai);
                }
            }

            // From version 101 on, two doubles follow and are read and dropped; SaveToStream
            // writes zeros for them. Then come the emitter rotation and the position guide name,
            // the guide with a presence byte.
            if (Version > 100)
            { 
                reader.ReadDouble();
                reader.ReadDouble();
                _EmitterRotation = reader.ReadSingle();
                EmitterPositionAreaGuide = reader.ReadByte() != 0 ? reader.ReadString() : String.Empty;
            }

            // From version 102 on, an int and a bool follow; they are read only to keep the stream
            // position right.
            if (Version > 101)
            {
                /*DrawBehavior*/
                reader.ReadInt32();
                /*EnableCache*/
                reader.ReadBoolean();
            }

            // Version 103 adds one more byte, which is also skipped.
            if (Version > 102)
            {
                /* SketchStyle */
                reader.ReadByte();
            }
        }

        /// <summary>
        /// Writes the base data, then always the newest layout, version 103, with every optional
        /// block present. Values this class does not keep are written as zero or false, which are
        /// the slots LoadFromStream reads and throws away.
        /// </summary>
        public override void SaveToStream(System.IO.BinaryWriter writer)
        {
            base.SaveToStream(writer);

            short Version = 103;
            writer.Write(Version);

            writer.Write((byte)ParticleType);
            int count = _Images.Count;
            writer.Write(count);
            for (int i = 0; i < _Images.Count; i++)
            {
                // Null and empty entries both become a zero presence byte and are written with no
                // string, so both load back as empty strings.
                byte v = !String.IsNullOrEmpty(_Images[i]) ? (byte)1 : (byte)0;
                writer.Write(v);
                if (v != 0)
                {
                    writer.Write(_Images[i]);
                }
            }
            writer.Write(this.RunAhead);

            // Gives the float that LoadFromStream discards a value.
            float placeholderWidth = 0f;
            writer.Write(placeholderWidth);

            {
                byte v = !String.IsNullOrEmpty(_CompositeOperation) ? (byte)1 : (byte)0;
                writer.Write(v);
                if (v != 0)
                {
                    writer.Write(_CompositeOperation);
                }
            }

            // CustomParticleUtils derives the id from the counter object's type. The id is written
            // before the counter's own data, matching the switch in LoadFromStream.
            CounterId cid = CustomParticleUtils.GetCounterId(_Counter);
            writer.Write((byte)cid);
            
            _Counter.SaveToStream(writer);

            // Each list is written as a count, then for each entry a type id from
            // CustomParticleUtils and the entry's own data. Every Info type must write exactly
            // what its LoadFromStream reads, or every later field shifts.
            count = _Activities.Count;
            writer.Write(count);
            foreach (ActivityInfo ai in _Activities)
            {
                ActivityId aid = CustomParticleUtils.GetActivityId(ai);
                writer.Write((byte)aid);
                ai.SaveToStream(writer);
            }

            count = _Initializers.Count;
            writer.Write(count);
            foreach (InitializerInfo ii in _Initializers)
            {
                InitializerId iid = CustomParticleUtils.GetInitializerId(ii);
                writer.Write((byte)iid);
                ii.SaveToStream(writer);
            }

            count = _Actions.Count;
            writer.Write(count);
            foreach (ActionInfo ai in _Actions)
            {
                ActionId aid = CustomParticleUtils.GetActionId(ai);
                writer.Write((byte)aid);
                ai.SaveToStream(writer);
            }

            {
                // These two zero doubles fill the slots that LoadFromStream reads and discards for
                // version 101 and up.
                double lx = 0;
                double ly = 0;
                writer.Write(lx);
                writer.Write(ly);
                writer.Write(_EmitterRotation);

                // The position guide uses the same presence byte as the other strings, so a null
                // guide reads back as empty.
                byte v = !String.IsNullOrEmpty(EmitterPositionAreaGuide) ? (byte)1 : (byte)0;
                writer.Write(v);
                if (v != 0)
                {
                    writer.Write(EmitterPositionAreaGuide);
                }
            }

            {
                // Constant values for the version 102 block. The loader reads them only to skip
                // past them.
                int DrawBehavior = 0;
                writer.Write(DrawBehavior);
                bool EnableCache = false;
                writer.Write(EnableCache);
            }

            {
                /*SketchStyle*/ 
                byte ss = 0;
                // Fills the single byte that version 103 adds.
                writer.Write(ss);
            }
        }

        public double FollowMousePathLen
        {
            get
            {
                return this._FollowMousePathLen;
            }

            set
            {
                this._FollowMousePathLen = value;
            }
        }

        /// <summary>
        /// Returns the live list that Update samples, not a copy. Filling it from outside also
        /// moves the emitter, provided FollowMousePathLen matches it.
        /// </summary>
        public List<PointReal> FollowMousePath
        {
            get
            {
                return this._FollowMousePath;
            }
        }

        public double TurnAwayFromMousePathLen
        {
            get
            {
                return this._TurnAwayFromMousePathLen;
            }

            set
            {
                this._TurnAwayFromMousePathLen = value;
            }
        }

        public List<PointReal> TurnAwayFromMousePath
        {
            get
            {
                return _TurnAwayFromMousePath;
            }
        }

        /// <summary>
        /// Setting this to a non-null action from outside stops CreateAction from building a
        /// turn-away action for this event.
        /// </summary>
        public ParticleAction TurnAwayFromMouseAction
        {
            get
            {
                return this._TurnAwayFromMouseAction;
            }

            set
            {
                this._TurnAwayFromMouseAction = value;
            }
        }

        public double TurnTowardsMousePathLen
        {
            get
            {
                return this._TurnTowardsMousePathLen;
            }

            set
            {
                this._TurnTowardsMousePathLen = value;
            }
        }

        public List<PointReal> TurnTowardsMousePath
        {
            get
            {
                return this._TurnTowardsMousePath;
            }
        }

        public ParticleAction TurnTowardsMouseAction
        {
            get
            {
                return this._TurnTowardsMouseAction;
            }

            set
            {
                this._TurnTowardsMouseAction = value;
            }
        }

        /// <summary>
        /// On the first call after construction or after AfterFinish, configures the emitter from
        /// the Info lists, and in every case ends by calling the base. Configuration loads the
        /// event's shape and sets the shared screen size. It then maps the counter, activities,
        /// initializers and actions to FlintSharp objects, places and rotates the emitter, starts
        /// it and optionally runs it ahead. A missing or wrongly typed named shape throws
        /// ArgumentException.
        /// </summary>
        public override void BeforeStart()
        {
            if (!_Setup)
            {
                // Marks configuration as done before any of the work. Only AfterFinish clears it.
                _Setup = true;

                // The event's own shape, loaded by Oid. The renderer draws it for each particle
                // and ImageCounter also receives it. If no shape is found, an ArgumentException
                // naming the layer and oid stops the setup.
                _Shape = Layer.LoadShape(Oid);
                if (_Shape == null)
                {
                    throw new System.ArgumentException(String.Format("Shape not found {0}.{1}", Layer.Name, Oid));
                }

                // Utils is static, so this screen size is shared by every particle event, and the
                // event that starts last sets it.
                Utils.ScreenSize = new SizeF(TracksSource.Width, TracksSource.Height);

                _Renderer.ParticleShape = _Shape;                

                // The Contains check keeps the single emitter from being listed twice across
                // repeated setups.
                if (!_emitters.Contains(_emitter))
                {
                    _emitters.Add(_emitter);
                }
                
                {
                    CounterId cid = CustomParticleUtils.GetCounterId(_Counter);
                    // Cleared first, so a counter id with no case leaves the emitter with no
                    // counter rather than the one from a previous setup.
                    _emitter.Counter = null;
                    switch (cid)
                    { 
                        case CounterId.Blast:
                            {
                                BlastInfo blast = (BlastInfo)_Counter;                                
                                // With UseRange the two-value Blast gets StartMin and StartMax.
                                // Otherwise only StartMin is passed and StartMax is ignored.
                                if (blast.UseRange)
                                {
                                    _emitter.Counter = new Blast(blast.StartMin, blast.StartMax);
                                }
                                else
                                {
                                    _emitter.Counter = new Blast(blast.StartMin);
                                }
                            }
                            break;
                        case CounterId.Pulse:
                            {
                                PulseInfo pulse = (PulseInfo)_Counter;
                                _emitter.Counter = new Pulse(pulse.Period, pulse.Quantity);
                            }
                            break;
                        case CounterId.SineCounter:
                            {
                                SineCounterInfo sine = (SineCounterInfo)_Counter;
                                _emitter.Counter = new SineCounter(sine.Period, sine.RateMax, sine.RateMin);
                            }
                            break;
                        case CounterId.Steady:
                            {
                                SteadyInfo steady = (SteadyInfo)_Counter;
                                _emitter.Counter = new Steady(steady.RateMin, steady.RateMax);
                            }
                            break;
                        case CounterId.TimePeriod:
                            {
                                TimePeriodInfo timeperiod = (TimePeriodInfo)_Counter;
                                _emitter.Counter = new TimePeriod(timeperiod.NumParticles, timeperiod.Duration, timeperiod.EaseCategory, timeperiod.EaseType);
                            }
                            break;
                        case CounterId.ZeroCounter:
                            {
                                _emitter.Counter = new ZeroCounter();
                            }
                            break;
                        case CounterId.ImageCounter:
                            {
                                // ImageCounter gets the layer, the event shape and Grapher, plus a
                                // ParticleSize in world units that Update converts to pixels when
                                // it draws each image.
                                _emitter.Counter = new ImageCounter(Layer, _Shape, Grapher) { ParticleSize = ((ImageCounterInfo)_Counter).ParticleSize };
                            }
                            break;
                    }
                }

                foreach (ActivityInfo ai in _Activities)
                {
                    ActivityId aid = CustomParticleUtils.GetActivityId(ai);

                    switch (aid)
                    {                        
                        // Following a path does not become an emitter activity. The points are
                        // copied here and their lengths summed, and Update moves the emitter along
                        // them. For points (0,0), (3,4), (3,10) the length is 5 + 6 = 11.
                        case ActivityId.FollowAnimationPath:
                            {
                                FollowAnimationPathInfo anim = (FollowAnimationPathInfo)ai;
                                Lorbefen.MediaGis.Core.Layer pathLayer;
                                Lorbefen.MediaGis.Core.BaseShape pathShape;

                                int iOid;
                                pathShape = this.Layer.Layers.DataSource.FindShapeByName(anim.AnimationPath, out pathLayer, out iOid);
                                // Only an animation path shape is accepted. A missing name or any
                                // other shape type throws.
                                if (pathShape == null || !(pathShape is MediaAnimationPathShape))
                                {
                                    throw new System.ArgumentException(String.Format("Shape not found or incorrect type (use only an animation path) {0}", anim.AnimationPath));
                                }

                                // Cleared before copying, so a second follow-path activity
                                // replaces the first path instead of extending it.
                                _FollowMousePath.Clear();
                                _FollowMousePathLen = 0;
                                int nP = pathShape.Points.Count;
                                for (int i = 0; i < nP; i++)
                                {
                                    _FollowMousePath.Add(new PointReal(pathShape.Points[i].X, pathShape.Points[i].Y));
                                }
                                for (int i = 1; i < _FollowMousePath.Count; i++)
                                {
                                    double len = Lorbefen.MediaGis.Core.Globals.Dist2D(_FollowMousePath[i - 1], _FollowMousePath[i]);
                                    _FollowMousePathLen += len;
                                }
                            }
                            break;
                        case ActivityId.MoveEmitter:
                            {
                                MoveEmitterInfo move = (MoveEmitterInfo)ai;
                                // MoveEmitter and RotateEmitter, unlike the follow path, are added
                                // as real emitter activities and take the stored velocities as
                                // they are.
                                _emitter.AddActivity(new MoveEmitter(move.VelX, move.VelY));
                            }
                            break;
                        case ActivityId.RotateEmitter:
                            {
                                RotateEmitterInfo rotate = (RotateEmitterInfo)ai;
                                _emitter.AddActivity(new RotateEmitter(rotate.AngularVelocity));
                            }
                            break;
                    }
                }
                foreach (InitializerInfo ii in _Initializers)
                {
                    InitializerId iid = CustomParticleUtils.GetInitializerId(ii);
                    Initializer init = null;

                    switch (iid)
                    {
                        case InitializerId.AlphaInit:
                            {
                                AlphaInitInfo alpha = (AlphaInitInfo)ii;
                                init = new AlphaInit(alpha.MinAlpha, alpha.MaxAlpha);
                            }
                            break;
                        case InitializerId.ColorInit:
                            {
                                ColorInitInfo color = (ColorInitInfo)ii;
                                init = new ColorInit(color.MinColor, color.MaxColor);
                            }
                            break;
                        case InitializerId.ColorRotateInit:
                            {
                                ColorRotateInitInfo colorrotate = (ColorRotateInitInfo)ii;
                                init = new ColorRotateInit(colorrotate.IntensityStart, colorrotate.IntensityEnd);
                            }
                            break;
                        case InitializerId.Lifetime:
                            {
                                LifetimeInfo life = (LifetimeInfo)ii;
                                // Without UseRange only MinLifetime is passed, so MaxLifetime has
                                // no effect.
                                if (life.UseRange)
                                {
                                    init = new Lifetime(life.MinLifetime, life.MaxLifetime);
                                }
                                else
                                {
                                    init = new Lifetime(life.MinLifetime);
                                }
                            }
                            break;
                        case InitializerId.Position:
                            {
                                PositionInfo position = (PositionInfo)ii;
                                // Position zones are mapped to screen coordinates (transformCoords
                                // true). If CreateZone returns null, init stays null and no
                                // initializer is added.
                                IZone zone = CreateZone(Grapher, Layer.Layers.DataSource, position.Zone, true);
                                if (zone != null)
                                {
                                    init = new Position(zone);
                                }
                            }
                            break;
                        case InitializerId.PositionAbsolute:
                            {
                                PositionAbsoluteInfo position = (PositionAbsoluteInfo)ii;
                                IZone zone = CreateZone(Grapher, Layer.Layers.DataSource, position.Zone, true);
                                if (zone != null)
                                {
                                    init = new PositionAbsolute(zone);
                                }
                            }
                            break;
                        case InitializerId.RotateVelocity:
                            {
                                RotateVelocityInfo rotate = (RotateVelocityInfo)ii;
                                // The single-value form is used when UseRange is false, so only
                                // MinAngularVelocity counts then.
                                if (!rotate.UseRange)
                                {
                                    init = new RotateVelocity(rotate.MinAngularVelocity);
                                }
                                else
                                {
                                    init = new RotateVelocity(rotate.MinAngularVelocity, rotate.MaxAngularVelocity);
                                }
                            }
                            break;
                        case InitializerId.Rotation:
                            {
                                RotationInfo rotation = (RotationInfo)ii;
                                if (rotation.UseRange)
                                {
                                    // The angles are stored in degrees and converted to radians
                                    // before being passed on; 90 becomes about 1.5708 and 180
                                    // about 3.1416.
                                    init = new Rotation((float)(rotation.MinAngle * Math.PI / 180f), (float)(rotation.MaxAngle * Math.PI / 180f)); 
                                }
                                else
                                {
                                    init = new Rotation((float)(rotation.MinAngle * Math.PI / 180f));
                                }
                            }
                            break;
                        case InitializerId.RotationAbsolute:
                            {
                                RotationAbsoluteInfo rotation = (RotationAbsoluteInfo)ii;
                                if (rotation.UseRange)
                                {
                                    init = new RotationAbsolute((float)(rotation.MinAngle * Math.PI / 180f), (float)(rotation.MaxAngle * Math.PI / 180f));
                                }
                                else
                                {
                                    init = new RotationAbsolute((float)(rotation.MinAngle * Math.PI / 180f));
                                }
                            }
                            break;
                        case InitializerId.ScaleInit:
                            {
                                ScaleInitInfo scale = (ScaleInitInfo)ii;
                                init = new ScaleInit(scale.MinScale, scale.MaxScale);
                            }
                            break;
                        case InitializerId.Velocity:
                            {
                                VelocityInfo velocity = (VelocityInfo)ii;
                                // Velocity zones are built with transformCoords false, so their
                                // stored values are cast to float rather than mapped through
                                // Grapher the way positions are.
                                IZone zone = CreateZone(Grapher, Layer.Layers.DataSource, velocity.Zone, false);
                                if (zone != null)
                                {
                                    init = new Velocity(zone);
                                }
                            }
                            break;
                    }

                    // Initializers with no usable zone, or with an id that has no case, are not
                    // added.
                    if (init != null)
                    {
                        _emitter.AddInitializer(init);
                    }
                }
                foreach (ActionInfo ai in _Actions)
                {
                    // Actions are built in list order. A null result adds nothing, for example a
                    // bounding box with no guide or a second turn action of the same kind.
                    ParticleAction action = CreateAction(this, Grapher, Layer.Layers.DataSource, ai);
                    if (action != null)
                    {
                        _emitter.AddAction(action);
                    }
                }
                {                    
                    // PointF.Empty, the screen origin, is the start point when no position guide
                    // is named.
                    PointF ew_loc = PointF.Empty;
                    {
                        {
                            {                               
                                if (!String.IsNullOrEmpty(EmitterPositionAreaGuide))
                                {
                                    Layer layer;
                                    BaseShape shape;
                                    int oid;
                                    shape = Layer.Layers.DataSource.FindShapeByName(EmitterPositionAreaGuide, out layer, out oid);
                                    if (shape == null)
                                    {
                                        // The guide name is passed as the exception's parameter
                                        // name, and the message is fixed.
                                        throw new System.ArgumentException("Zone Area guide shape not found !", EmitterPositionAreaGuide);
                                    }
                                    // The emitter starts at the center of the guide shape's
                                    // bounds, converted from world to screen coordinates.
                                    ew_loc = Grapher.RealToPointF(shape.Bounds.Center);
                                }
                                _emitter.Rotation = EmitterRotation;
                                _emitter.X = ew_loc.X;
                                _emitter.Y = ew_loc.Y;
                                // Rotation and position are set before Start, and Start comes
                                // before the optional RunAhead.
                                _emitter.Start();
                                if (RunAhead > 0)
                                {
                                    // The stored value is divided by 1000 and the track's frame
                                    // rate is passed with it. Update passes the same frame rate
                                    // when it runs ahead.
                                    _emitter.RunAhead(RunAhead / 1000f, (float)TracksSource.FrameRate);
                                }
                                _TimeLast = -1;
                            }
                        }
                    }
                }
            }
            // Runs on every call, including the calls that skip configuration.
            base.BeforeStart();
        }

        /// <summary>
        /// Maps one ActionInfo to a FlintSharp action. It converts world points and guide shapes to
        /// screen coordinates with grapher and looks shape names up in ds. It returns null when the
        /// id has no case, when a bounding box has no guide, when a TweenToZone zone cannot be
        /// built, or when ecp already holds the turn action of that kind. ecp is read and written
        /// only in the two turn cases, which store their path and action on the event.
        /// </summary>
        public static ParticleAction CreateAction(EventCustomParticles ecp, Grapher grapher, Lorbefen.MediaGis.Core.DataSource ds, ActionInfo act)
        {
            ParticleAction action = null;
            ActionId aid = CustomParticleUtils.GetActionId(act);
            switch (aid)
            {
                case ActionId.Accelerate:
                    {
                        AccelerateInfo accelerate = (AccelerateInfo)act;
                        action = new Accelerate(accelerate.AccelerationX, accelerate.AccelerationY);
                    }
                    break;
                case ActionId.Age:
                    {
                        AgeInfo age = (AgeInfo)act;
                        action = new Age(age.EaseCategory, age.EaseType);
                    }
                    break;
                case ActionId.AntiGravity:
                    {
                        AntiGravityInfo antigravity = (AntiGravityInfo)act;
                        // The center point is mapped from world to screen coordinates, while power
                        // and epsilon pass through unchanged. GravityWell and TurnTowardsPoint do
                        // the same.
                        PointF ptCenter = grapher.RealToPointF(antigravity.Point);                       
                        action = new AntiGravity(antigravity.Power, ptCenter.X, ptCenter.Y, antigravity.Epsilon);
                    }
                    break;
                case ActionId.ApproachNeighbours:
                    {
                        ApproachNeighboursInfo neighbour = (ApproachNeighboursInfo)act;
                        action = new ApproachNeighbours(neighbour.MaxDistance, neighbour.Acceleration);
                    }
                    break;
                case ActionId.BoundingBox:
                    {
                        BoundingBoxInfo box = (BoundingBoxInfo)act;
                        // A bounding box is built only from an area guide. With no guide name the
                        // action stays null and nothing is added.
                        if (!String.IsNullOrEmpty(box.AreaGuide))
                        {
                            Layer layer;
                            BaseShape shape;
                            int oid;
                            shape = ds.FindShapeByName(box.AreaGuide, out layer, out oid);
                            if (shape == null || !(shape is MediaAreaGuideShape))
                            {
                                throw new System.ArgumentException(String.Format("Shape not found or incorrect type (use only area guide shape) {0}", box.AreaGuide));
                            }

                            // The guide's world bounds become a screen rectangle whose edges are
                            // passed as left, top, right and bottom.
                            RectangleF boundsf = grapher.RealToRectF(shape.Bounds);
                            action = new BoundingBox(boundsf.Left, boundsf.Top, boundsf.Right, boundsf.Bottom);
                        }
                    }
                    break;
                case ActionId.Collide:
                    {
                        CollideInfo collide = (CollideInfo)act;
                        action = new Collide((float)collide.Radius, (float)collide.Bounce);
                    }
                    break;
                case ActionId.ColorChange:
                    {
                        ColorChangeInfo colorchage = (ColorChangeInfo)act;
                        action = new ColorChange(colorchage.StartColor, colorchage.EndColor);
                    }
                    break;
                case ActionId.ColorRotate:
                    {
                        ColorRotateInfo colorrotate = (ColorRotateInfo)act;
                        action = new ColorRotate(colorrotate.IntensityStart, colorrotate.IntensityEnd);
                    }
                    break;
                case ActionId.DeathOffScreen:
                    {
                        DeathOffScreenInfo page = (DeathOffScreenInfo)act;
                        action = new DeathOffScreen((float)page.Padding);
                    }
                    break;
                case ActionId.DeathSpeed:
                    {
                        DeathSpeedInfo deathspeed = (DeathSpeedInfo)act;
                        action = new DeathSpeed(deathspeed.Limit, deathspeed.IsMinimum);
                    }
                    break;
                case ActionId.DeathZone:
                    {
                        DeathZoneInfo deathzone = (DeathZoneInfo)act;
                        IZone zone = CreateZone(grapher, ds, deathzone.Zone, true);
                        action = new DeathZone(zone, deathzone.InvertZone);
                    }
                    break;
                case ActionId.Explosion:
                    { 
                        ExplosionInfo explosion = (ExplosionInfo)act;
                        // The stored X and Y give the center unless an area guide is named. In
                        // that case the guide's bounds center, converted to screen, replaces it.
                        PointF ptCenter = grapher.RealToPointF(new PointReal(explosion.X, explosion.Y));

                        if (!String.IsNullOrEmpty(explosion.AreaGuide))
                        {
                            Layer layer;
                            BaseShape shape;
                            int oid;
                            shape = ds.FindShapeByName(explosion.AreaGuide, out layer, out oid);
                            if (shape == null || !(shape is MediaAreaGuideShape))
                            {
                                throw new System.ArgumentException(String.Format("Shape not found or incorrect type (use only area guide shape) {0}", explosion.AreaGuide));
                            }

                            ptCenter = grapher.RealToPointF(shape.Bounds.Center);
                        }

                        action = new Explosion(explosion.Power, ptCenter.X, ptCenter.Y, explosion.ExpansionRate, explosion.Depth, explosion.Epsilon);
                    }
                    break;
                case ActionId.Fade:
                    {
                        FadeInfo fade = (FadeInfo)act;
                        action = new Fade(fade.StartAlpha, fade.EndAlpha);
                    }
                    break;
                case ActionId.Friction:
                    {
                        FrictionInfo friction = (FrictionInfo)act;
                        action = new Friction(friction.FrictionValue);
                    }
                    break;
                case ActionId.GravityWell:
                    {
                        GravityWellInfo gravity = (GravityWellInfo)act;
                        PointF ptCenter = grapher.RealToPointF(gravity.Point);
                        action = new GravityWell(gravity.Power, ptCenter.X, ptCenter.Y, gravity.Epsilon);
                    }
                    break;
                case ActionId.Jet:
                    {
                        JetInfo jet = (JetInfo)act;
                        // The jet's zone is mapped to screen coordinates. The X and Y values pass
                        // through unconverted.
                        IZone zone = CreateZone(grapher, ds, jet.Zone, true);
                        action = new Jet(jet.X, jet.Y, zone, jet.InvertZone);
                    }
                    break;
                case ActionId.LinearDrag:
                    {
                        LinearDragInfo drag = (LinearDragInfo)act;
                        action = new LinearDrag(drag.Drag);
                    }
                    break;
                case ActionId.MatchRotateVelocity:
                    {
                        MatchRotateVelocityInfo matchrv = (MatchRotateVelocityInfo)act;
                        action = new MatchRotateVelocity(matchrv.MaxDistance, matchrv.Acceleration);
                    }
                    break;
                case ActionId.MatchVelocity:
                    {
                        MatchVelocityInfo matchv = (MatchVelocityInfo)act;
                        action = new MatchVelocity(matchv.MaxDistance, matchv.Acceleration);
                    }
                    break;
                case ActionId.MinimumDistance:
                    {
                        MinimumDistanceInfo mind = (MinimumDistanceInfo)act;
                        action = new MinimumDistance(mind.Minimum, mind.Acceleration);
                    }
                    break;
                case ActionId.MouseAntiGravity:
                    {
                        MouseAntiGravityInfo ag = (MouseAntiGravityInfo)act;
                        action = new MouseAntiGravity(ag.Power);
                    }
                    break;
                case ActionId.MouseGravity:
                    {
                        MouseGravityInfo mg = (MouseGravityInfo) act;
                        action = new MouseGravity(mg.Power, mg.Epsilon);
                    }
                    break;
                case ActionId.Move:
                    {
                        action = new Move();
                    }
                    break;
                case ActionId.MutualGravity:
                    {
                        MutualGravityInfo mg = (MutualGravityInfo) act;
                        action = new MutualGravity(mg.Power, mg.MaxDistance);
                    }
                    break;
                case ActionId.QuadraticDrag:
                    {
                        QuadraticDragInfo qd = (QuadraticDragInfo)act;
                        action = new QuadraticDrag(qd.Drag);
                    }
                    break;
                case ActionId.RandomDrift:
                    {
                        RandomDriftInfo rdi = (RandomDriftInfo)act;
                        action = new RandomDrift((float)rdi.DriftX, (float)rdi.DriftY);
                    }
                    break;
                case ActionId.Rotate:
                    {
                        action = new Rotate();
                    }
                    break;
                case ActionId.RotateToDirection:
                    {
                        action = new RotateToDirection();
                    }
                    break;
                case ActionId.RotationalFriction:
                    {
                        RotationalFrictionInfo rotf = (RotationalFrictionInfo)act;
                        action = new RotationalFriction(rotf.Friction);
                    }
                    break;
                case ActionId.RotationalLinearDrag:
                    {
                        RotationalLinearDragInfo roti = (RotationalLinearDragInfo)act;
                        action = new RotationalLinearDrag(roti.Drag);
                    }
                    break;
                case ActionId.RotationalQuadraticDrag:
                    {
                        RotationalQuadraticDragInfo rotq = (RotationalQuadraticDragInfo)act;
                        action = new RotationalQuadraticDrag(rotq.Drag);
                    }
                    break;
                case ActionId.Scale:
                    {
                        ScaleInfo scale = (ScaleInfo)act;
                        action = new Scale(scale.StartScale, scale.EndScale);
                    }
                    break;
                case ActionId.SpeedLimit:
                    {
                        SpeedLimitInfo speed = (SpeedLimitInfo)act;
                        action = new SpeedLimit(speed.Limit, speed.IsMinimum);
                    }
                    break;
                case ActionId.TargetColor:
                    {
                        TargetColorInfo color = (TargetColorInfo)act;
                        action = new TargetColor(color.Color, color.Rate);
                    }
                    break;
                case ActionId.TargetRotateVelocity:
                    {
                        TargetRotateVelocityInfo rv = (TargetRotateVelocityInfo)act;
                        action = new TargetRotateVelocity(rv.TargetVelocity, rv.Rate);
                    }
                    break;
                case ActionId.TargetScale:
                    {
                        TargetScaleInfo ts = (TargetScaleInfo)act;
                        action = new TargetScale(ts.Scale, ts.Rate);
                    }
                    break;
                case ActionId.TargetVelocity:
                    {
                        TargetVelocityInfo tv = (TargetVelocityInfo)act;
                        action = new TargetVelocity(tv.VelocityX, tv.VelocityY, tv.Rate);
                    }
                    break;
                case ActionId.TurnAwayFromMouse:
                    {
                        // Only the first turn-away entry for an event is built. Once the action is
                        // stored on ecp, later entries fall through with action null.
                        if (ecp._TurnAwayFromMouseAction == null)
                        {
                            TurnAwayFromAnimationPathInfo anim = (TurnAwayFromAnimationPathInfo)act;
                            Lorbefen.MediaGis.Core.Layer pathLayer;
                            Lorbefen.MediaGis.Core.BaseShape pathShape;

                            int iOid;
                            pathShape = ds.FindShapeByName(anim.AnimationPath, out pathLayer, out iOid);

                            if (pathShape == null || !(pathShape is MediaAnimationPathShape))
                            {
                                throw new System.ArgumentException(String.Format("Shape not found or incorrect type (use only an animation path) {0}", anim.AnimationPath));
                            }

                            // The path points and total length are stored on the event, where
                            // Update samples them each frame to set Utils.MousePos. The action
                            // itself only receives the power.
                            ecp._TurnAwayFromMousePath.Clear();
                            ecp._TurnAwayFromMousePathLen = 0;
                            int nP = pathShape.Points.Count;
                            for (int i = 0; i < nP; i++)
                            {
                                ecp._TurnAwayFromMousePath.Add(new PointReal(pathShape.Points[i].X, pathShape.Points[i].Y));
                            }
                            for (int i = 1; i < ecp._TurnAwayFromMousePath.Count; i++)
                            {
                                double len = Lorbefen.MediaGis.Core.Globals.Dist2D(ecp._TurnAwayFromMousePath[i - 1], ecp._TurnAwayFromMousePath[i]);
                                ecp._TurnAwayFromMousePathLen += len;
                            }
                            action = new TurnAwayFromMouse(anim.Power);
                            ecp._TurnAwayFromMouseAction = action;
                        }
                    }
                    break;
                case ActionId.TurnTowardsMouse:
                    {
                        // Same pattern as the turn-away case. The first entry stores its path,
                        // length and action on ecp, and later entries yield null.
                        if (ecp._TurnTowardsMouseAction == null)
                        {
                            TurnTowardsAnimationPathInfo anim = (TurnTowardsAnimationPathInfo)act;
                            Lorbefen.MediaGis.Core.Layer pathLayer;
                            Lorbefen.MediaGis.Core.BaseShape pathShape;

                            int iOid;
                            pathShape = ds.FindShapeByName(anim.AnimationPath, out pathLayer, out iOid);

                            if (pathShape == null || !(pathShape is MediaAnimationPathShape))
                            {
                                throw new System.ArgumentException(String.Format("Shape not found or incorrect type (use only an animation path) {0}", anim.AnimationPath));
                            }

                            ecp._TurnTowardsMousePath.Clear();
                            ecp._TurnTowardsMousePathLen = 0;
                            int nP = pathShape.Points.Count;
                            for (int i = 0; i < nP; i++)
                            {
                                ecp._TurnTowardsMousePath.Add(new PointReal(pathShape.Points[i].X, pathShape.Points[i].Y));
                            }
                            for (int i = 1; i < ecp._TurnTowardsMousePath.Count; i++)
                            {
                                double len = Lorbefen.MediaGis.Core.Globals.Dist2D(ecp._TurnTowardsMousePath[i - 1], ecp._TurnTowardsMousePath[i]);
                                ecp._TurnTowardsMousePathLen += len;
                            }
                            action = new TurnTowardsMouse(anim.Power);
                            ecp._TurnTowardsMouseAction = action;
                        }
                    }
                    break;
                case ActionId.TurnTowardsPoint:
                    {
                        TurnTowardsPointInfo ttp = (TurnTowardsPointInfo)act;
                        PointF pt = grapher.RealToPointF(ttp.Point);
                        action = new TurnTowardsPoint(pt.X, pt.Y, ttp.Power);
                    }
                    break;
                case ActionId.TweenPosition:
                    {
                        TweenPositionInfo tp = (TweenPositionInfo)act;
                        PointF pt1 = grapher.RealToPointF(tp.Start);
                        PointF pt2 = grapher.RealToPointF(tp.End);

                        // Each end of the tween can be replaced on its own by the bounds center of
                        // its own area guide. Otherwise the stored Start and End are converted.
                        if (!String.IsNullOrEmpty(tp.StartAreaGuide))
                        {
                            Layer layer;
                            BaseShape shape;
                            int oid;
                            shape = ds.FindShapeByName(tp.StartAreaGuide, out layer, out oid);
                            if (shape == null || !(shape is MediaAreaGuideShape))
                            {
                                throw new System.ArgumentException(String.Format("Shape not found or incorrect type (use only area guide shape) {0}", tp.StartAreaGuide));
                            }

                            pt1 = grapher.RealToPointF(shape.Bounds.Center);
                        }

                        if (!String.IsNullOrEmpty(tp.EndAreaGuide))
                        {
                            Layer layer;
                            BaseShape shape;
                            int oid;
                            shape = ds.FindShapeByName(tp.EndAreaGuide, out layer, out oid);
                            if (shape == null || !(shape is MediaAreaGuideShape))
                            {
                                throw new System.ArgumentException(String.Format("Shape not found or incorrect type (use only area guide shape) {0}", tp.EndAreaGuide));
                            }

                            pt2 = grapher.RealToPointF(shape.Bounds.Center);
                        }
                        action = new TweenPosition(pt1.X, pt1.Y, pt2.X, pt2.Y);
                    }
                    break;
                case ActionId.TweenToZone:
                    {
                        TweenToZoneInfo tz = (TweenToZoneInfo)act;
                        // A zone that cannot be built leaves the action null, so nothing is added.
                        IZone zone = CreateZone(grapher, ds, tz.Zone, true);
                        if (zone != null)
                        {
                            action = new TweenToZone(zone);
                        }
                    }
                    break;
                case ActionId.ZonedAction:
                    {
                        ZonedActionInfo za = (ZonedActionInfo)act;
                        IZone zone = CreateZone(grapher, ds, za.Zone, true);
                        // The inner action is built by recursion with the same event, grapher and
                        // data source, so it can be any kind, including another zoned action, or
                        // null.
                        ParticleAction paction = CreateAction(ecp, grapher, ds, za.Action);
                        action = new ZonedAction(paction, zone, za.InvertZone);
                    }
                    break;
            }

            return action;
        }
        
        /// <summary>
        /// Builds a FlintSharp zone from a ZoneInfo and returns null for an id with no case. With
        /// transformCoords true, points and rectangles are mapped from world to screen by grapher,
        /// and a named guide shape overrides the stored geometry. With it false, stored values are
        /// cast to float. For Disc and DiscSector the guide override applies in both modes. For
        /// Line, LinearRectangle, Point and Rectangle the untransformed branch uses the stored
        /// values, though a named guide is still looked up and checked.
        /// </summary>
        public static IZone CreateZone(Grapher grapher, Lorbefen.MediaGis.Core.DataSource ds, ZoneInfo zoneinfo, bool transformCoords)
        {
            IZone zone = null;
            ZoneId zid = CustomParticleUtils.GetZoneId(zoneinfo);         
            switch (zid)
            {
                case ZoneId.Disc:
                    {
                        DiscZoneInfo disc = (DiscZoneInfo)zoneinfo;
                        PointF pt;
                        PointReal cp = disc.Center;

                        if (!String.IsNullOrEmpty(disc.AreaGuide))
                        {
                            Layer layer;
                            BaseShape shape;
                            int oid;
                            shape = ds.FindShapeByName(disc.AreaGuide, out layer, out oid);
                            if (shape == null || !(shape is MediaAreaGuideShape))
                            {
                                throw new System.ArgumentException(String.Format("Shape not found or incorrect type (use only area guide shape) {0}", disc.AreaGuide));
                            }

                            // The guide's bounds center replaces the stored center before either
                            // branch converts it.
                            cp = shape.Bounds.Center;
                        }

                        if (transformCoords)
                        {
                            pt = grapher.RealToPointF(cp);
                        }
                        else
                        {
                            // In the untransformed branch the world values are cast to float as
                            // they are.
                            pt = new PointF((float)cp.X, (float)cp.Y);
                        }

                        // Both radii pass through unchanged in either mode.
                        zone = new DiscZone(pt, disc.OuterRadius, disc.InnerRadius);
                    }
                    break;
                case ZoneId.DiscSector:
                    {
                        DiscSectorZoneInfo disc = (DiscSectorZoneInfo)zoneinfo;
                        PointF pt;
                        PointReal cp = disc.Center;

                        if (!String.IsNullOrEmpty(disc.AreaGuide))
                        {
                            Layer layer;
                            BaseShape shape;
                            int oid;
                            shape = ds.FindShapeByName(disc.AreaGuide, out layer, out oid);
                            if (shape == null || !(shape is MediaAreaGuideShape))
                            {
                                throw new System.ArgumentException(String.Format("Shape not found or incorrect type (use only area guide shape) {0}", disc.AreaGuide));
                            }

                            cp = shape.Bounds.Center;
                        }

                        if (transformCoords)
                        {
                            pt = grapher.RealToPointF(cp);
                        }
                        else
                        {
                            pt = new PointF((float)cp.X, (float)cp.Y);
                        }

                        // Sector angles are stored in degrees; 45 and 135 become about 0.785 and
                        // 2.356 radians.
                        zone = new DiscSectorZone(pt, disc.OuterRadius, disc.InnerRadius, (float)(disc.MinAngle * Math.PI / 180f), (float)(disc.MaxAngle * Math.PI / 180f));
                    }
                    break;
                case ZoneId.Line:
                    {
                        LineZoneInfo line = (LineZoneInfo)zoneinfo;
                        PointF pt1 = grapher.RealToPointF(line.Point1);
                        PointF pt2 = grapher.RealToPointF(line.Point2);

                        if (!String.IsNullOrEmpty(line.PolylineGuide))
                        {
                            Layer layer;
                            BaseShape shape;
                            int oid;
                            shape = ds.FindShapeByName(line.PolylineGuide, out layer, out oid);
                            if (shape == null || !(shape is MediaPolylineGuideShape))
                            {
                                throw new System.ArgumentException(String.Format("Shape not found or incorrect type (use only polyline guide shape) {0}", line.PolylineGuide));
                            }

                            // Only the first two guide points are used. A guide with fewer than
                            // two points leaves the stored endpoints in place.
                            if (shape.Points.Count > 1)
                            { 
                                pt1 = grapher.RealToPointF(shape.Points[0]);                                
                                pt2 = grapher.RealToPointF(shape.Points[1]);                                
                            }
                        }

                        if (transformCoords)
                        {
                            zone = new LineZone(pt1, pt2);
                        }
                        else
                        {
                            zone = new LineZone(new PointF((float)line.Point1.X, (float)line.Point1.Y), new PointF((float)line.Point2.X, (float)line.Point2.Y));
                        }
                    }
                    break;
                case ZoneId.LinearRectangle:
                    {
                        LinearRectangleZoneInfo linear = (LinearRectangleZoneInfo)zoneinfo;
                        RectangleF recf = grapher.RealToRectF(linear.Rectangle);

                        if (!String.IsNullOrEmpty(linear.AreaGuide))
                        {
                            Layer layer;
                            BaseShape shape;
                            int oid;
                            shape = ds.FindShapeByName(linear.AreaGuide, out layer, out oid);
                            if (shape == null || !(shape is MediaAreaGuideShape))
                            {
                                throw new System.ArgumentException(String.Format("Shape not found or incorrect type (use only area guide shape) {0}", linear.AreaGuide));
                            }

                            // A guide with fewer than two points keeps the stored rectangle.
                            // Otherwise its bounds, converted to screen, replace it.
                            if (shape.Points.Count > 1)
                            {
                                recf = grapher.RealToRectF(shape.Bounds);
                            }
                        }

                        if (transformCoords)
                        {
                            // StartPosition and Direction pass through unchanged in both branches.
                            zone = new LinearRectangleZone(recf.Left, recf.Top, recf.Right, recf.Bottom, linear.StartPosition, linear.Direction); 
                        }
                        else
                        {
                            // r and linear.Rectangle hold the same rectangle, cast to float as
                            // stored.
                            RectReal r = linear.Rectangle;
                            zone= new LinearRectangleZone((float)r.Xmin, (float)linear.Rectangle.Ymin, 
                                (float)linear.Rectangle.Xmax, (float)linear.Rectangle.Ymax, 
                                linear.StartPosition, linear.Direction);
                        }
                    }
                    break;
                case ZoneId.MultiZone:
                    {
                        MultiZoneInfo multi = (MultiZoneInfo)zoneinfo;
                        zone = new MultiZone();
                        // Each child is built with the same transformCoords, and children that
                        // come back null are left out, so a MultiZone with no children can result.
                        foreach (ZoneInfo zi in multi.Zones)
                        {
                            IZone z = CreateZone(grapher, ds, zi, transformCoords);
                            if (z != null)
                            {
                                ((MultiZone)zone).AddZone(z);
                            }
                        }
                    }
                    break;
                case ZoneId.Point:
                    {
                        PointZoneInfo point = (PointZoneInfo)zoneinfo;
                        PointF pt = grapher.RealToPointF(point.Point);

                        if (!String.IsNullOrEmpty(point.AreaGuide))
                        {
                            Layer layer;
                            BaseShape shape;
                            int oid;
                            shape = ds.FindShapeByName(point.AreaGuide, out layer, out oid);
                            if (shape == null || !(shape is MediaAreaGuideShape))
                            {
                                throw new System.ArgumentException(String.Format("Shape not found or incorrect type (use only area guide shape) {0}", point.AreaGuide));
                            }

                            // As with rectangles, the guide's center is used only when the guide
                            // has more than one point.
                            if (shape.Points.Count > 1)
                            {
                                pt = grapher.RealToPointF(shape.Bounds.Center);
                            }
                        }

                        if (transformCoords)
                        {
                            zone = new PointZone(pt);
                        }
                        else
                        {
                            zone = new PointZone(new PointF((float)point.Point.X, (float)point.Point.Y));
                        }
                    }
                    break;
                case ZoneId.Rectangle:
                    {
                        RectangleZoneInfo rect = (RectangleZoneInfo)zoneinfo;
                        RectangleF recf = grapher.RealToRectF(rect.Rectangle);

                        if (!String.IsNullOrEmpty(rect.AreaGuide))
                        {
                            Layer layer;
                            BaseShape shape;
                            int oid;
                            shape = ds.FindShapeByName(rect.AreaGuide, out layer, out oid);
                            if (shape == null || !(shape is MediaAreaGuideShape))
                            {
                                throw new System.ArgumentException(String.Format("Shape not found or incorrect type (use only area guide shape) {0}", rect.AreaGuide));
                            }

                            if (shape.Points.Count > 1)
                            {
                                recf = grapher.RealToRectF(shape.Bounds);
                            }
                        }

                        if (transformCoords)
                        {                            
                            // The screen rectangle's edges are passed as left, top, right and
                            // bottom.
                            zone = new RectangleZone(recf.Left, recf.Top, recf.Right, recf.Bottom);
                        }
                        else
                        {
                            RectReal r = rect.Rectangle;
                            zone = new RectangleZone((float)r.Xmin, (float)rect.Rectangle.Ymin, (float)rect.Rectangle.Xmax, (float)rect.Rectangle.Ymax);
                        }
                    }
                    break;
            }

            return zone;
        }

        
        /// <summary>
        /// Returns the point that lies the given fraction of the way along a polyline, measured by
        /// length. rl is the target distance from the first point. The search walks the segments,
        /// with lastdl holding the length before the current segment, then moves rl - lastdl from
        /// that segment's start. For path (0,0), (3,4), (3,10) with length 11 and position 0.5, rl
        /// is 5.5. The first segment (5) falls short, the second starts at lastdl 5, and the result
        /// is (3, 4.5).
        /// </summary>
        private PointReal CalcPathPosition(List<PointReal> path, double pathLen, double position)
        {
            double rl = pathLen * position;
            double x, y;

            // A zero distance returns the first point and needs no second point. From here on the
            // path must have at least two points.
            if (rl == 0)
            {
                x = path[0].X;
                y = path[0].Y;
            }
            else
            {
                double dist;
                double dl, lastdl;
                int cp;
                int lastp = path.Count - 1;
                dl = Globals.Dist2D(path[0], path[1]);
                lastdl = 0;

                // If the first segment is shorter than rl, the search starts at segment 1. The
                // loop's first step then adds segment 0 to lastdl and measures segment 1.
                if (dl < rl)
                {
                    cp = 1;
                }
                else
                {
                    cp = 0;
                }

                if ((lastdl + dl) < rl)
                {
                    // Stops at the first segment whose end reaches rl, leaving cp as that
                    // segment's start index and dl as its length.
                    for (; cp < lastp; cp++)
                    {
                        lastdl += dl;
                        dl = Globals.Dist2D(path[cp], path[cp + 1]);
                        if (lastdl + dl >= rl)
                        {
                            break;
                        }
                    }
                }
                PointReal p1 = path[cp];
                PointReal p2 = path[cp + 1];

                x = p1.X;
                y = p1.Y;

                // Vertical and horizontal segments move along one axis directly, and the sign
                // follows the direction of the segment.
                if (p1.X == p2.X)
                {
                    if (p1.Y < p2.Y)
                    {
                        y += rl - lastdl;
                    }
                    else
                    {
                        y -= rl - lastdl;
                    }
                }
                else if (p1.Y == p2.Y)
                {
                    if (p1.X < p2.X)
                    {
                        x += rl - lastdl;
                    }
                    else
                    {
                        x -= rl - lastdl;
                    }
                }
                else
                {
                    // Other segments move the leftover distance along the angle returned by
                    // Globals.Angle2D, using its cosine for x and its sine for y.
                    dist = Globals.Angle2D(p1, p2);
                    x += (rl - lastdl) * Math.Cos(dist);
                    y += (rl - lastdl) * Math.Sin(dist);
                }
            }

            return new PointReal(x, y);
        }

        /// <summary>
        /// Called each frame with the elapsed timeline time and a position fraction used to sample
        /// the stored paths. It places the emitter and the shared mouse point first. When playing
        /// sequentially it steps the emitter by the time since the last frame; otherwise it runs
        /// the emitter ahead by the whole elapsed time. It then draws the particles onto graphics.
        /// </summary>
        public override void Update(TimeSpan ts, double position, Graphics graphics)
        {
            if (_FollowMousePath.Count > 0)
            {
                // The sampled path point is in world coordinates and is converted to screen before
                // it becomes the emitter position.
                PointF pt = Grapher.RealToPointF(CalcPathPosition(_FollowMousePath, _FollowMousePathLen, position));
                _emitter.X = pt.X;
                _emitter.Y = pt.Y;
            }

            // All three paths are sampled at the same position fraction, so they advance together.
            if (_TurnAwayFromMousePath.Count > 0)
            {
                Utils.MousePos = Grapher.RealToPointF(CalcPathPosition(_TurnAwayFromMousePath, _TurnAwayFromMousePathLen, position));
            }

            // Both turn paths write the same static Utils.MousePos. When both exist, the
            // turn-towards path, written second, wins.
            if (_TurnTowardsMousePath.Count > 0)
            {
                Utils.MousePos = Grapher.RealToPointF(CalcPathPosition(_TurnTowardsMousePath, _TurnTowardsMousePathLen, position));
            }

            // Utils.RunningTime is static and shared, and it is set to the total elapsed seconds
            // on every update.
            Utils.RunningTime = (float)ts.TotalSeconds;

            if (TimelineGlobals.PlayingSequentially)
            {
                float deltaT = 0;

                // With no previous frame the delta stays 0. For example, frames at 2.00 and 2.04
                // seconds give a delta of 0.04 on the second frame.
                if (_TimeLast >= 0)
                {
                    deltaT = (float)(ts.TotalSeconds - _TimeLast);
                }
                _TimeLast = ts.TotalSeconds;

                for (int i = 0; i < _emitters.Count; i++)
                {
                    // A zero or negative delta, as on the first sequential frame or when time
                    // moves backwards, skips both the update and the drawing for that frame.
                    if (deltaT > 0)
                    {
                        _emitters[i].OnUpdateFrame(deltaT);

                        // Images are drawn per particle only when the counter is an ImageCounter
                        // and particles exist. Every other case goes to the renderer.
                        if (_emitter.Counter is ImageCounter && _emitter.Particles.Count > 0)
                        {
                            foreach (Particle p in _emitters[i].Particles)
                            {
                                if (p.Image != null)
                                {
                                    float x = p.X;
                                    float y = p.Y;

                                    // ParticleSize is a world distance, converted to pixels on
                                    // each axis and rounded. Each image is drawn with its top-left
                                    // corner at the particle position and scaled from its full
                                    // pixel size.
                                    float width = (float)Math.Round(Grapher.RealToDistX(((ImageCounter)_emitter.Counter).ParticleSize));
                                    float height = (float)Math.Round(Grapher.RealToDistY(((ImageCounter)_emitter.Counter).ParticleSize));   

                                    graphics.DrawImage(p.Image, new RectangleF(x, y, width, height), new RectangleF(0, 0, p.Image.Width, p.Image.Height), GraphicsUnit.Pixel);
                                }
                            }
                        }
                        else
                        {
                            // The renderer draws the particles with the event shape, using Grapher
                            // and its current visual window.
                            _Renderer.OnRenderFrame(Grapher, graphics, Grapher.CurrentParams.VisualWindow, _emitters[i].Particles);
                        }
                    }
                }
            }
            else
            {
                // Outside sequential play there is no usable previous frame. Resetting here makes
                // the next sequential frame start from a zero delta.
                _TimeLast = -1;
                for (int i = 0; i < _emitters.Count; i++)
                {
                    // The emitter is run ahead by the full elapsed seconds at the track frame
                    // rate, instead of by a delta.
                    _emitters[0].RunAhead((float)ts.TotalSeconds, (float)TracksSource.FrameRate);

                    if (_emitter.Counter is ImageCounter && _emitter.Particles.Count > 0)
                    {
                        foreach (Particle p in _emitters[i].Particles)
                        {
                            if (p.Image != null)
                            {
                                float x = p.X;
                                float y = p.Y;

                                float width = (float)Math.Round(Grapher.RealToDistX(((ImageCounter)_emitter.Counter).ParticleSize));
                                float height = (float)Math.Round(Grapher.RealToDistY(((ImageCounter)_emitter.Counter).ParticleSize));

                                graphics.DrawImage(p.Image, new RectangleF(x, y, width, height), new RectangleF(0, 0, p.Image.Width, p.Image.Height), GraphicsUnit.Pixel);
                            }
                        }
                    }
                    else
                    {
                        _Renderer.OnRenderFrame(Grapher, graphics, Grapher.CurrentParams.VisualWindow, _emitters[i].Particles);
                    }
                }
            }
            // The base update runs after drawing, on every call.
            base.Update(ts, position, graphics);
        }

        /// <summary>
        /// Clears the followed path and the setup flag so the next BeforeStart rebuilds the
        /// emitter. The settings lists are kept.
        /// </summary>
        public override void AfterFinish()
        {            
            _FollowMousePath.Clear();
            // The turn paths and their stored actions stay as they are here.
            _Setup = false;
            base.AfterFinish();
        }
    }
}
