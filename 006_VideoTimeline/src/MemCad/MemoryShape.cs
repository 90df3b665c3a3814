using System;
using System.IO;

namespace VideoTimeline.MemCad
{
    /// <summary>
    /// One shape record of a MemoryLayer: the shape's own binary form (Geometry), its events
    /// column and the header fields read without building the shape.
    /// </summary>
    public class MemoryShape
    {
        public int ID;
        public int ShapeIndex;
        public int NumPoints;
        public int NumParts;
        public bool Deleted;
        public double Xmin;
        public double Ymin;
        public double Xmax;
        public double Ymax;
        public Byte[] Geometry;
        public Byte[] Events;

        public MemoryShape()
        {
        }

        public void LoadFromStream(BinaryReader reader)
        {
            ID = reader.ReadInt32();
            ShapeIndex = reader.ReadInt32();
            NumPoints = reader.ReadInt32();
            NumParts = reader.ReadInt32();
            Deleted = reader.ReadByte() != 0;
            Xmin = reader.ReadDouble();
            Ymin = reader.ReadDouble();
            Xmax = reader.ReadDouble();
            Ymax = reader.ReadDouble();
            int size = reader.ReadInt32();
            Geometry = size >= 0 ? reader.ReadBytes(size) : null;
            size = reader.ReadInt32();
            Events = size >= 0 ? reader.ReadBytes(size) : null;
        }

        /// <summary>
        /// A null byte array is written as length -1.
        /// </summary>
        public void SaveToStream(BinaryWriter writer)
        {
            writer.Write(ID);
            writer.Write(ShapeIndex);
            writer.Write(NumPoints);
            writer.Write(NumParts);
            writer.Write(Deleted ? (byte)1 : (byte)0);
            writer.Write(Xmin);
            writer.Write(Ymin);
            writer.Write(Xmax);
            writer.Write(Ymax);
            writer.Write(Geometry == null ? -1 : Geometry.Length);
            if (Geometry != null)
                writer.Write(Geometry);
            writer.Write(Events == null ? -1 : Events.Length);
            if (Events != null)
                writer.Write(Events);
        }
    }
}
