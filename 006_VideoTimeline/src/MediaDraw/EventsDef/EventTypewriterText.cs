using System;
using System.IO;
using System.Drawing;
using Lorbefen.MediaGis.Core;
using VideoTimeline.MediaDraw.Shapes;

namespace VideoTimeline.MediaDraw.EventsDef
{
    /// <summary>
    /// Types the shape's text out: over the event the first characters appear one by one, the
    /// count growing with the position, until the whole text shows.
    /// </summary>
    public class EventTypewriterText : EventBase
    {
        private bool _Setup;
        private string _FullText;

        public EventTypewriterText(Layer layer, int oid)
            : base(layer, oid)
        {
        }

        protected override string GetDescription()
        {
            return "Typewriter Text";
        }

        public override void LoadFromStream(BinaryReader reader)
        {
            base.LoadFromStream(reader);
            reader.ReadInt16(); // version
        }

        public override void SaveToStream(BinaryWriter writer)
        {
            base.SaveToStream(writer);
            short version = 100;
            writer.Write(version);
        }

        /// <summary>
        /// The full text is read once per run, before any of it is cut.
        /// </summary>
        public override void BeforeStart()
        {
            if (!_Setup)
            {
                BaseShape shape = Layer.LoadShape(Oid);
                MediaTextExShape text = shape != null ? MediaDrawUtils.GetTextExShape(shape) : null;
                if (text == null)
                    throw new ArgumentException(string.Format("Shape not found or shape has no text {0}.{1}", Layer.Name, Oid));
                _Setup = true;
                _FullText = text.Text ?? string.Empty;
            }
            base.BeforeStart();
        }

        /// <summary>
        /// Position 0.5 of "Hello" shows "Hel" (2.5 rounded away from zero).
        /// </summary>
        public override void Update(TimeSpan t, double position, Graphics graphics)
        {
            int count = (int)Math.Round(_FullText.Length * Math.Max(0, Math.Min(1, position)), MidpointRounding.AwayFromZero);
            BaseShape shape = Layer.LoadShape(Oid);
            MediaTextExShape text = MediaDrawUtils.GetTextExShape(shape);
            text.Text = _FullText.Substring(0, count);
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
