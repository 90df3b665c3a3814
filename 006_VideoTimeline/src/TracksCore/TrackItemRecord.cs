using System.Collections.Generic;
using System.IO;
using Lorbefen.MediaGis.Core;
using VideoTimeline.Engine;
using VideoTimeline.TrackItems;

namespace VideoTimeline.TracksCore
{
    /// <summary>
    /// The storage object of one track item: its registered type id, point count, bounds and the
    /// item's own binary record (TrackItem.SaveToStream), plus custom field values.
    /// </summary>
    public class TrackItemRecord
    {
        public int Oid = -1;
        public bool Deleted;
        public int TrackItemID;
        public int NumPoints;
        public RectReal Bounds = RectReal.Invalid;
        public byte[] Data;
        public Dictionary<string, object> CustomFields = new Dictionary<string, object>();

        public void SetTrackItem(TrackItem item)
        {
            TrackItemID = item.TrackItemID;
            NumPoints = item.Points.Count;
            Bounds = item.Bounds;
            using (MemoryStream ms = new MemoryStream())
            {
                item.SaveToStream(new BinaryWriter(ms));
                Data = ms.ToArray();
            }
        }

        /// <summary>
        /// Fills item from the record; item must be of the record's type.
        /// </summary>
        public void LoadTrackItem(TrackItem item)
        {
            using (MemoryStream ms = new MemoryStream(Data))
                item.LoadFromStream(new BinaryReader(ms));
        }

        /// <summary>
        /// A new item of the registered type filled from the record, or null for an unknown type.
        /// </summary>
        public TrackItem LoadTrackItem()
        {
            if (Data == null)
                return null;
            TrackItem item = TimelineGlobals.CreateTrackItem(TrackItemID, NumPoints);
            if (item != null)
                LoadTrackItem(item);
            return item;
        }

        public TrackItemRecord Copy()
        {
            TrackItemRecord rec = (TrackItemRecord)MemberwiseClone();
            rec.CustomFields = new Dictionary<string, object>(CustomFields);
            return rec;
        }

        public void LoadFromStream(BinaryReader reader)
        {
            Oid = reader.ReadInt32();
            Deleted = reader.ReadBoolean();
            TrackItemID = reader.ReadInt32();
            NumPoints = reader.ReadInt32();
            Bounds = new RectReal(reader.ReadDouble(), reader.ReadDouble(), reader.ReadDouble(), reader.ReadDouble());
            Data = reader.ReadBytes(reader.ReadInt32());
        }

        public void SaveToStream(BinaryWriter writer)
        {
            writer.Write(Oid);
            writer.Write(Deleted);
            writer.Write(TrackItemID);
            writer.Write(NumPoints);
            writer.Write(Bounds.Xmin);
            writer.Write(Bounds.Ymin);
            writer.Write(Bounds.Xmax);
            writer.Write(Bounds.Ymax);
            writer.Write(Data.Length);
            writer.Write(Data);
        }
    }
}
