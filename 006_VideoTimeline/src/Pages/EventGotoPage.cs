using System;
using Lorbefen.MediaGis.Core;
using VideoTimeline.MediaDraw.EventsDef;
using System.Drawing;
using System.IO;
namespace VideoTimeline.Pages
{
    /// <summary>
    /// Shape event that sends the viewer to another page of the project, named PageName; its
    /// duration is fixed at zero so it acts at a single instant.
    /// </summary>
    public class EventGotoPage : EventBase
    {
        string _PageName;

        public EventGotoPage(Layer layer, int oid)
            : base(layer, oid)
        {
            Duration = 0;
        }

        protected override string GetDescription()
        {
            return string.Format("Go to page [{0}]", _PageName);
        }

        public string PageName
        {
            get { return _PageName; }
            set { _PageName = value; }
        }

        public override bool HasReference(string reference)
        {
            return string.Compare(reference, _PageName, true) == 0;
        }

        /// <summary>
        /// Reads the short version written by SaveToStream and discards it; the page name follows
        /// a one-byte presence flag.
        /// </summary>
        public override void LoadFromStream(BinaryReader reader)
        {
            base.LoadFromStream(reader);
            reader.ReadInt16();
            _PageName = (reader.ReadByte() != 0 ? reader.ReadString() : string.Empty);
        }

        public override void SaveToStream(BinaryWriter writer)
        {
            base.SaveToStream(writer);
            short version = 100;
            writer.Write(version);
            byte flag = (byte)(string.IsNullOrEmpty(_PageName) ? 0 : 1);
            writer.Write(flag);
            if (flag > 0)
            {
                writer.Write(_PageName);
            }
        }
    }
}
