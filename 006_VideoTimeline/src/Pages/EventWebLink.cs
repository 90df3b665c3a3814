/*
 * An event that holds a URL and a target name and saves them in binary after the base event data.
 * It is given zero duration at construction. Its BeforeStart, Update and AfterFinish add nothing
 * and just call the base class. Each string is stored behind a presence byte.
 */
using System;
using Lorbefen.MediaGis.Core;
using VideoTimeline.MediaDraw.EventsDef;
using System.Drawing;
using System.IO;
namespace VideoTimeline.Pages
{
    public class EventWebLink : EventBase
    {
        string _Url;
        /// <summary>
        /// The target starts as "_blank" but is replaced by whatever was stored when loaded,
        /// including an empty string.
        /// </summary>
        string _Target = "_blank";

        public EventWebLink(Layer layer, int oid)
            : base(layer, oid)
        {
            // Zero duration makes the event instantaneous rather than spanning time.
            Duration = 0;
        }

        protected override string GetDescription()
        {
            return string.Format("Jump to url [{0}]", _Url);
        }

        public string Url
        {
            get { return _Url; }
            set { _Url = value; }
        }

        public string Target
        {
            get { return _Target; }
            set { _Target = value; }
        }

        public override void LoadFromStream(BinaryReader reader)
        {
            base.LoadFromStream(reader);
            // The version number is read and not checked.
            reader.ReadInt16(); 
            // A zero presence byte reads as string.Empty, so a null Url saved earlier comes back
            // as an empty string.
            _Url = (reader.ReadByte() != 0 ? reader.ReadString() : string.Empty);
            _Target = (reader.ReadByte() != 0 ? reader.ReadString() : string.Empty);
        }

        public override void SaveToStream(BinaryWriter writer)
        {
            base.SaveToStream(writer);
            short version = 100;
            writer.Write(version);
            // Null and empty strings are both written as a single zero byte with no text after it.
            byte flag = (byte)(string.IsNullOrEmpty(_Url) ? 0 : 1);
            writer.Write(flag);
            if (flag > 0)
            {
                writer.Write(_Url);
            }

            flag = (byte)(string.IsNullOrEmpty(_Target) ? 0 : 1);
            writer.Write(flag);
            if (flag > 0)
            {
                writer.Write(_Target);
            }
        }

        public override void BeforeStart()
        {
            base.BeforeStart();
        }

        public override void Update(TimeSpan t, double position, Graphics graphics)
        {
            base.Update(t, position, graphics);
        }

        public override void AfterFinish()
        {
            base.AfterFinish();
        }
    }
}
