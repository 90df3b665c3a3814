/*
 * A timeline event whose only own data is a name. It persists that name after the base event data
 * as a 16-bit version, a flag byte, and the string only when the flag is 1.
 */
using System;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Xml.Serialization;
using Lorbefen.MediaGis.Core;

using VideoTimeline.MediaDraw.Shapes;

namespace VideoTimeline.MediaDraw.EventsDef
{
    public class EventJsParticles : EventBase
    {
        private string _Name;


        public EventJsParticles(Layer layer, int oid)
            : base(layer, oid)
        {
        }

        protected override string GetDescription()
        {
            return "Javascript Particles";
        }

    
        public string Name
        {
            get { return this._Name; }
            set { this._Name = value; }
        }


        



        /// <summary>
        /// The version must be consumed to stay aligned with the layout SaveToStream writes, even
        /// though it does not change what is read next.
        /// </summary>
        public override void LoadFromStream(BinaryReader reader)
        {
            base.LoadFromStream(reader);

            //Version
            Int16 version = reader.ReadInt16();


            // A zero flag loads the name as empty, so a null name comes back as an empty string.
            this._Name = reader.ReadByte() != 0 ? reader.ReadString() : string.Empty;
        }

        public override void SaveToStream(BinaryWriter writer)
        {
            base.SaveToStream(writer);

            //Version
            Int16 version = 100;
            writer.Write(version);

    
            // Null and empty names both write flag 0 and no string.
            byte withname = string.IsNullOrEmpty(this._Name) ? (byte)0 : (byte)1;
            writer.Write(withname);
            if (withname != 0) writer.Write(this._Name);
        }

        
    }
}
