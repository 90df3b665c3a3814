/*
 * A fixed binary layout is written field by field in declaration order, and LoadFromStream reads
 * the same fields in exactly the same order and types. The stream carries no field names or
 * lengths, so a field added, removed or retyped must change both methods at the same position.
 * Otherwise every later value is read from the wrong bytes.
 */
using System;
using System.IO;
using Lorbefen.MediaGis.Core;

namespace VideoTimeline.MemCad
{
    /// <summary>
    /// The drawing-wide settings of a MemoryCad: extent, current and aerial-view layer, coordinate
    /// system, background colour, last view and grid.
    /// </summary>
    public class MapHeader
    {
        public short Version = 100;
        public int NumLayers;
        public double Xmin;
        public double Ymin;
        public double Xmax;
        public double Ymax;
        public string CurrentLayerName = string.Empty;
        public string AerialViewLayerName = string.Empty;
        public CoordSystem CoordSystem;
        public CoordUnits CoordUnits;
        public int BackgroundColor;
        public double LastViewXmin;
        public double LastViewYmin;
        public double LastViewXmax;
        public double LastViewYmax;
        public double GridOffsetX;
        public double GridOffsetY;
        public double GridSeparationX;
        public double GridSeparationY;
        public double GridSnapX;
        public double GridSnapY;

        public MapHeader()
        {
        }

        public void LoadFromStream(BinaryReader reader)
        {
            // The stored version replaces the default 100 and is not checked, so the reading below
            // runs the same whatever version the stream holds.
            Version = reader.ReadInt16();
            NumLayers = reader.ReadInt32();
            Xmin = reader.ReadDouble();
            Ymin = reader.ReadDouble();
            Xmax = reader.ReadDouble();
            Ymax = reader.ReadDouble();
            CurrentLayerName = reader.ReadString();
            AerialViewLayerName = reader.ReadString();
            CoordSystem = (CoordSystem)reader.ReadInt32();
            CoordUnits = (CoordUnits)reader.ReadInt32();
            BackgroundColor = reader.ReadInt32();
            LastViewXmin = reader.ReadDouble();
            LastViewYmin = reader.ReadDouble();
            LastViewXmax = reader.ReadDouble();
            LastViewYmax = reader.ReadDouble();
            GridOffsetX = reader.ReadDouble();
            GridOffsetY = reader.ReadDouble();
            GridSeparationX = reader.ReadDouble();
            GridSeparationY = reader.ReadDouble();
            GridSnapX = reader.ReadDouble();
            GridSnapY = reader.ReadDouble();
        }

        public void SaveToStream(BinaryWriter writer)
        {
            writer.Write(Version);
            writer.Write(NumLayers);
            writer.Write(Xmin);
            writer.Write(Ymin);
            writer.Write(Xmax);
            writer.Write(Ymax);
            // BinaryWriter cannot write a null string, so a null name is saved as empty and loads
            // back as empty, not null.
            writer.Write(CurrentLayerName ?? string.Empty);
            writer.Write(AerialViewLayerName ?? string.Empty);
            // Enums travel as their int value. Loading casts the int back without checking that it
            // names a defined member.
            writer.Write((int)CoordSystem);
            writer.Write((int)CoordUnits);
            writer.Write(BackgroundColor);
            writer.Write(LastViewXmin);
            writer.Write(LastViewYmin);
            writer.Write(LastViewXmax);
            writer.Write(LastViewYmax);
            writer.Write(GridOffsetX);
            writer.Write(GridOffsetY);
            writer.Write(GridSeparationX);
            writer.Write(GridSeparationY);
            writer.Write(GridSnapX);
            writer.Write(GridSnapY);
        }
    }
}
