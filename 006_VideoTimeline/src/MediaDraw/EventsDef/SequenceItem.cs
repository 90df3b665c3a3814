/*
 * Holds one zoom step's target shape name, framing and two durations, and stores them in a fixed
 * binary layout: a 16-bit version, the name, the framing as a byte, then the keep and transition
 * times as double milliseconds. LoadFromStream must read exactly the order that SaveToStream
 * writes.
 */
using System;
using System.IO;

namespace VideoTimeline.MediaDraw.EventsDef
{
    /// <summary>
    /// One step of a zoom sequence: the view moves to the shape named ShapeName over
    /// TransitionDuration, framing it as Effect says, and stays there for KeepDuration.
    /// </summary>
    public class SequenceItem
    {
        private string _ShapeName = string.Empty;
        private SequenceTargetZoom _Effect;
        /// <summary>
        /// Both durations start at one second until they are set or loaded.
        /// </summary>
        private TimeSpan _KeepDuration = TimeSpan.FromMilliseconds(1000);
        private TimeSpan _TransitionDuration = TimeSpan.FromMilliseconds(1000);

        public string ShapeName
        {
            get { return _ShapeName; }
            set { _ShapeName = value; }
        }

        public SequenceTargetZoom Effect
        {
            get { return _Effect; }
            set { _Effect = value; }
        }

        public TimeSpan KeepDuration
        {
            get { return _KeepDuration; }
            set { _KeepDuration = value; }
        }

        public TimeSpan TransitionDuration
        {
            get { return _TransitionDuration; }
            set { _TransitionDuration = value; }
        }

        public void LoadFromStream(BinaryReader reader)
        {
            reader.ReadInt16(); // version
            // The name is read only when its leading flag byte is nonzero, otherwise it becomes
            // empty, so the writer used in SaveToStream has to produce that flag-then-string
            // layout.
            _ShapeName = reader.ReadByte() != 0 ? reader.ReadString() : string.Empty;
            _Effect = (SequenceTargetZoom)reader.ReadByte();
            // Times travel as fractional milliseconds, so 1.5 seconds is stored as 1500.0.
            _KeepDuration = TimeSpan.FromMilliseconds(reader.ReadDouble());
            _TransitionDuration = TimeSpan.FromMilliseconds(reader.ReadDouble());
        }

        public void SaveToStream(BinaryWriter writer)
        {
            short version = 100;
            writer.Write(version);
            EventTransformToAreaGuide.WriteString(writer, _ShapeName);
            writer.Write((byte)_Effect);
            writer.Write(_KeepDuration.TotalMilliseconds);
            writer.Write(_TransitionDuration.TotalMilliseconds);
        }
    }
}
