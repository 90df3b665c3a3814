/*
 * Runs timed animation events on a shape: each event holds a Delay, Duration, easing function and
 * From–To range, and drives a subclass's Update hook over time. Start must run first. It stores
 * the track source, track item, grapher and image that the hooks use, and turns Delay and Duration
 * into StartOn, FinishOn and TotalTime. AnimateAt is then called once per frame with a time
 * position: it calls BeforeStart once, sends the time since StartOn through Render into the easing
 * calculation, and at the end renders the final position, calls AfterFinish and marks the event
 * Finished. Settings persist through a versioned binary block that subclasses extend, and CopyFrom
 * and Clone reuse that block.
 */
using System;
using System.Drawing;
using System.IO;

using Lorbefen.MediaGis.Core;
using VideoTimeline.MediaDraw.Shapes;
using VideoTimeline.TrackItems;

namespace VideoTimeline.MediaDraw.EventsDef
{
    public abstract class EventBase : ICloneable
    {
        private EventTrigger _Trigger;
        private bool _Enabled = true;
        private string _ShapeName = string.Empty;
        private Grapher _Grapher;
        private Image _Image;
        private AnimatorTrackItem _AnimatorTrackItem;
        private TracksSource _TracksSource;

        #region Abstract Methods

        protected abstract string GetDescription();

        #endregion

        /// <summary>
        /// Layer and Oid identify the shape the event acts on; subclasses load that shape from
        /// Layer using Oid.
        /// </summary>
        public EventBase(Layer layer, int oid)
        {
            _Layer = layer;
            _Oid = oid;
        }

        public EventTrigger Trigger
        {
            get { return _Trigger; }
            set { _Trigger = value; }
        }

        public bool Enabled
        {
            get { return _Enabled; }
            set { _Enabled = value; }
        }

        public Grapher Grapher
        {
            get
            {
                return _Grapher;
            }
        }

        public Image Image
        {
            get
            {
                return _Image;
            }
        }

        public AnimatorTrackItem AnimatorTrackItem
        {
            get
            {
                return _AnimatorTrackItem;
            }
        }

        public TracksSource TracksSource
        {
            get
            {
                return _TracksSource;
            }
        }

        #region Public fields 

        private Layer _Layer;

        public Layer Layer
        {
            get { return _Layer; }
            set { _Layer = value; }
        }

        private int _Oid;

        public int Oid
        {
            get { return _Oid; }
            set { _Oid = value; }
        }

        public string ShapeName
        {
            get { return _ShapeName; }
            set { _ShapeName = value; }
        }

        #endregion

        /// <summary>
        /// Looked up from the runtime type, so every instance of one subclass shares the same
        /// index; Clone uses it to create a new instance of the same kind.
        /// </summary>
        public int EventIndex
        {
            get
            {
                return MediaGlobals.GetShapeEventIndex(GetType());
            }
        }


        public string Caption
        {
            get
            {
                return MediaGlobals.GetShapeEventCaption(GetType());
            }
        }

        public string Description { get { return GetDescription(); } }

        /// <summary>
        /// Returns false here; subclasses may override it to report whether they refer to the given
        /// reference.
        /// </summary>
        public virtual bool HasReference(string reference)
        {
            return false;
        }

        private double _Delay = 0;

        public double Delay
        {
            get { return _Delay; }
            set { _Delay = value; }
        }

        /// <summary>
        /// In milliseconds, as Start converts it with TimeSpan.FromMilliseconds; Delay uses the
        /// same unit.
        /// </summary>
        private double _Duration = 1000;

        public double Duration
        {
            get { return _Duration; }
            set { _Duration = value; }
        }

        private EasingFunction _EasingFunction = EasingFunction.EaseInOutSine;

        public EasingFunction EasingFunction
        {
            get { return _EasingFunction; }
            set { _EasingFunction = value; }
        }

        /// <summary>
        /// Reads fields in the order SaveToStream writes them, and reads each newer field only when
        /// the stored version passed its threshold: a version 100 block holds only Delay, Duration
        /// and easing, 101 adds Enabled, 102 adds Trigger and 103 adds the ShapeName flag and
        /// string. Fields that are absent keep their current values. Overrides must call this first
        /// so the reader sits just past the base block.
        /// </summary>
        public virtual void LoadFromStream(BinaryReader reader)
        {
            short fileVersion = reader.ReadInt16();
            _Delay = reader.ReadDouble();
            _Duration = reader.ReadDouble();
            _EasingFunction = (EasingFunction)reader.ReadByte();
            if (fileVersion > 100)
            {
                _Enabled = reader.ReadByte() == 0 ? false : true;
            }
            if (fileVersion > 101)
            {
                Trigger = (EventTrigger)reader.ReadByte();
            }
            if (fileVersion > 102)
            {
                _ShapeName = reader.ReadByte() != 0 ? reader.ReadString() : string.Empty;
            }
        }

        /// <summary>
        /// Always writes version 103 with every base field; the ShapeName string follows only when
        /// its flag byte is 1, so an empty or null name is stored as a single zero byte.
        /// </summary>
        public virtual void SaveToStream(BinaryWriter writer)
        {
            short version = 103;
            writer.Write(version);
            writer.Write(_Delay);
            writer.Write(_Duration);
            byte bt = (byte)_EasingFunction;
            writer.Write(bt);
            bt = _Enabled ? (byte)1 : (byte)0;
            writer.Write(bt);
            writer.Write((byte)_Trigger);
            bt = !string.IsNullOrEmpty(_ShapeName) ? (byte)1 : (byte)0;
            writer.Write(bt);
            if (bt != 0)
            {
                writer.Write(_ShapeName);
            }
        }

        /// <summary>
        /// Copies settings by writing source to a memory stream and reading it back, so subclass
        /// fields come along through their overrides. Does nothing when source has a different
        /// runtime type, since the block layouts would not match. From and To are copied by hand
        /// because the block does not hold them; runtime state such as State and StartOn is not
        /// copied.
        /// </summary>
        public void CopyFrom(EventBase source)
        {
            if (!source.GetType().Equals(GetType()))
                return;
            MemoryStream stream = new MemoryStream();
            BinaryWriter writer = new BinaryWriter(stream);
            BinaryReader reader = new BinaryReader(stream);
            try
            {
                source.SaveToStream(writer);
                writer.BaseStream.Seek(0, SeekOrigin.Begin);
                LoadFromStream(reader);
                _From = source._From;
                _To = source._To;
            }
            finally
            {
                writer.Close();
                reader.Close();
                stream.Close();
            }
        }

        #region ICloneable Members

        /// <summary>
        /// Builds a new event of the same kind through the factory keyed by EventIndex, on the same
        /// Layer and Oid, then copies the settings into it.
        /// </summary>
        public object Clone()
        {
            int eventIndex = EventIndex;
            EventBase instance = MediaGlobals.CreateShapeEventInstance(eventIndex, Layer, Oid);
            instance.CopyFrom(this);
            return instance;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }

        #endregion

        /// <summary>
        /// From and To give the range passed to the easing calculation; they are not part of the
        /// stream block.
        /// </summary>
        private double _From = 0d;

        public double From
        {
            get { return _From; }
            set { _From = value; }
        }

        private double _To = 1d;

        public double To
        {
            get { return _To; }
            set { _To = value; }
        }

        #region Variables (private) 

        /// <summary>
        /// Runtime state set by Start, Render and AnimateAt; none of it is written to streams.
        /// </summary>
        private EffectState _State = EffectState.Idle;
        private TimeSpan _StartOn;
        private TimeSpan _FinishOn;
        private double _FromToDelta;
        private TimeSpan _TotalTime;
        private double _Position = 0;
        private bool _IsBeforeStart;

        #endregion


        public EffectState State
        {
            get { return _State; }
            set { _State = value; }
        }

        public TimeSpan StartOn
        {
            get { return _StartOn; }
            set { _StartOn = value; }
        }

        public TimeSpan FinishOn
        {
            get { return _FinishOn; }
            set { _FinishOn = value; }
        }

        public double FromToDelta
        {
            get { return _FromToDelta; }
            set { _FromToDelta = value; }
        }

        public TimeSpan TotalTime
        {
            get { return _TotalTime; }
            set { _TotalTime = value; }
        }

        public double Position
        {
            get { return _Position; }
            set { _Position = value; }
        }

        public bool IsBeforeStart
        {
            get { return _IsBeforeStart; }
            set { _IsBeforeStart = value; }
        }


        /// <summary>
        /// Must run before AnimateAt, and again to replay the event, since it resets State and the
        /// BeforeStart flag. Example: Delay 500 and Duration 1000 give StartOn 0.5 s, FinishOn 1.5
        /// s and TotalTime 1 s; From 0 and To 1 give FromToDelta 1.
        /// </summary>
        public void Start(TracksSource source, AnimatorTrackItem trackItem, Grapher grapher, Image image)
        {
            _TracksSource = source;
            _AnimatorTrackItem = trackItem;
            _Grapher = grapher;
            _Image = image;

            _State = EffectState.Idle;

            // Calculate some variables
            _StartOn = TimeSpan.FromMilliseconds(_Delay);
            _FinishOn = _StartOn.Add(TimeSpan.FromMilliseconds(_Duration));
            _FromToDelta = _To - _From;
            _TotalTime = _FinishOn.Subtract(_StartOn);
            _IsBeforeStart = false;
        }

        /// <summary>
        /// t is the time since StartOn. The first call moves Idle to Running; when State is
        /// Finished, Update is not called.
        /// </summary>
        public void Render(TimeSpan t, Graphics graphics)
        {
            if (_State == EffectState.Idle)
                _State = EffectState.Running;

            // Double check, may have changed above
            if (_State == EffectState.Running)
            {
                // Calculate position according to easing function
                double pos = MediaGlobals.GetPositionFromTransition(_EasingFunction,
                    t.TotalMilliseconds, _From, _FromToDelta, _TotalTime.TotalMilliseconds);

                // Update
                Update(t, pos, graphics);
            }
        }


        public virtual void BeforeStart()
        {
        }

        public virtual void Update(TimeSpan t, double position, Graphics graphics)
        {
        }

        public virtual void AfterFinish()
        {
        }

        /// <summary>
        /// Before StartOn nothing happens. BeforeStart runs once per Start. Once State is Finished,
        /// each later call only runs AfterFinish again. Past FinishOn the event renders at
        /// TotalTime, so the final position is drawn even when frames skip the exact end, and then
        /// it finishes. With the values from Start, timePos 1.2 s renders at 0.7 s, and timePos 1.6
        /// s renders at 1 s and finishes.
        /// </summary>
        public void AnimateAt(TimeSpan timePos, Graphics graphics)
        {
            if (timePos < _StartOn)
                return;
            if (!_IsBeforeStart)
            {
                BeforeStart();
                _IsBeforeStart = true;
            }
            if (_State == EffectState.Finished)
            {
                AfterFinish();
                return;
            }
            if (timePos > _FinishOn)
            {
                Render(_TotalTime, graphics);
                AfterFinish();
                _State = EffectState.Finished;
                return;
            }
            TimeSpan effectiveTime = timePos.Subtract(_StartOn);
            Render(effectiveTime, graphics);
        }

        /// <summary>
        /// Marks the event Finished; the next AnimateAt at or after StartOn calls AfterFinish
        /// without rendering.
        /// </summary>
        public void Stop()
        {
            _State = EffectState.Finished;
        }
    }
}
