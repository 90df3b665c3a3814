/*
 * Holds a layer's header as plain fields behind get/set properties and reads or writes it as one
 * fixed-order binary record. LoadFromStream and SaveToStream walk the same fields in the same
 * order, so adding or moving a field means changing both together. Booleans go as one byte each,
 * the two coordinate enums as Int32, and the name is guarded by a presence byte. RenderMode has a
 * property but is not part of the record.
 */
namespace VideoTimeline.MemCad
{
    using Lorbefen.MediaGis.Core;
    using System;
    using System.IO;

    public class LayerHeader
    {
        /// <summary>
        /// Occupies the first two bytes of the record; it is stored as read, with no check on load.
        /// </summary>
        private short _Version;
        private int _RecordCount;
        private string _Name;
        private int _LayerType;
        private bool _IsOwnerDraw;
        /// <summary>
        /// Bounds are stored in the order Xmin, Ymin, Xmax, Ymax; nothing here checks that each min
        /// is below its max.
        /// </summary>
        private double _Xmin;
        private double _Ymin;
        private double _Xmax;
        private double _Ymax;
        private bool _Visible;
        private bool _Selectable;
        private bool _Editable;
        /// <summary>
        /// Neither LoadFromStream nor SaveToStream touches this field, so loading leaves it as it
        /// was.
        /// </summary>
        private RenderMode _RenderMode;
        private Lorbefen.MediaGis.Core.CoordSystem _CoordSystem;
        private Lorbefen.MediaGis.Core.CoordUnits _CoordUnits;
        private float _Tolerance;
        private int _ShapeIndex;
        private float _SymbolHeight;
        private float _MarkerWidth;
        private float _MarkerHeight;
        private bool _UsePen;
        /// <summary>
        /// Backs the IsBrushTransparent property and is serialized right after UsePen.
        /// </summary>
        private bool _SetBrushTransparent;
        private int _PenColor;
        private float _PenWeight;
        private bool _UseBrush;
        private int _BrushColor;
        private bool _ZoomRange_Enabled;
        private double _ZoomRange_RangeMin;
        private double _ZoomRange_RangeMax;
        /// <summary>
        /// These are the last four Int32 values of the record, in the order RootOid, Depth,
        /// BucketSize, LowerBound.
        /// </summary>
        private int _RootOid;
        private int _Depth;
        private int _BucketSize;
        private int _LowerBound;

        public short Version
        {
            get { return _Version; }
            set { _Version = value; }
        }

        public int RecordCount
        {
            get { return _RecordCount; }
            set { _RecordCount = value; }
        }

        public string Name
        {
            get { return _Name; }
            set { _Name = value; }
        }

        public int LayerType
        {
            get { return _LayerType; }
            set { _LayerType = value; }
        }

        public bool IsOwnerDraw
        {
            get { return _IsOwnerDraw; }
            set { _IsOwnerDraw = value; }
        }

        public double Xmin
        {
            get { return _Xmin; }
            set { _Xmin = value; }
        }

        public double Ymin
        {
            get { return _Ymin; }
            set { _Ymin = value; }
        }

        public double Xmax
        {
            get { return _Xmax; }
            set { _Xmax = value; }
        }

        public double Ymax
        {
            get { return _Ymax; }
            set { _Ymax = value; }
        }

        public bool Visible
        {
            get { return _Visible; }
            set { _Visible = value; }
        }

        public bool Selectable
        {
            get { return _Selectable; }
            set { _Selectable = value; }
        }

        public bool Editable
        {
            get { return _Editable; }
            set { _Editable = value; }
        }

        public RenderMode RenderMode
        {
            get { return _RenderMode; }
            set { _RenderMode = value; }
        }

        public Lorbefen.MediaGis.Core.CoordSystem CoordSystem
        {
            get { return _CoordSystem; }
            set { _CoordSystem = value; }
        }

        public Lorbefen.MediaGis.Core.CoordUnits CoordUnits
        {
            get { return _CoordUnits; }
            set { _CoordUnits = value; }
        }

        public float Tolerance
        {
            get { return _Tolerance; }
            set { _Tolerance = value; }
        }

        public int ShapeIndex
        {
            get { return _ShapeIndex; }
            set { _ShapeIndex = value; }
        }

        public float SymbolHeight
        {
            get { return _SymbolHeight; }
            set { _SymbolHeight = value; }
        }

        public float MarkerWidth
        {
            get { return _MarkerWidth; }
            set { _MarkerWidth = value; }
        }

        public float MarkerHeight
        {
            get { return _MarkerHeight; }
            set { _MarkerHeight = value; }
        }

        public bool UsePen
        {
            get { return _UsePen; }
            set { _UsePen = value; }
        }

        public bool IsBrushTransparent
        {
            get { return _SetBrushTransparent; }
            set { _SetBrushTransparent = value; }
        }

        public int PenColor
        {
            get { return _PenColor; }
            set { _PenColor = value; }
        }

        public float PenWeight
        {
            get { return _PenWeight; }
            set { _PenWeight = value; }
        }

        public bool UseBrush
        {
            get { return _UseBrush; }
            set { _UseBrush = value; }
        }

        public int BrushColor
        {
            get { return _BrushColor; }
            set { _BrushColor = value; }
        }

        public bool ZoomRange_Enabled
        {
            get { return _ZoomRange_Enabled; }
            set { _ZoomRange_Enabled = value; }
        }

        public double ZoomRange_RangeMin
        {
            get { return _ZoomRange_RangeMin; }
            set { _ZoomRange_RangeMin = value; }
        }

        public double ZoomRange_RangeMax
        {
            get { return _ZoomRange_RangeMax; }
            set { _ZoomRange_RangeMax = value; }
        }

        public int RootOid
        {
            get { return _RootOid; }
            set { _RootOid = value; }
        }

        public int Depth
        {
            get { return _Depth; }
            set { _Depth = value; }
        }

        public int BucketSize
        {
            get { return _BucketSize; }
            set { _BucketSize = value; }
        }

        public int LowerBound
        {
            get { return _LowerBound; }
            set { _LowerBound = value; }
        }

        /// <summary>
        /// Reads fields in exactly the order SaveToStream writes them. A short record makes
        /// BinaryReader throw EndOfStreamException, and any fields read before that point stay
        /// changed.
        /// </summary>
        public void LoadFromStream(BinaryReader reader)
        {
            _Version = reader.ReadInt16();
            _RecordCount = reader.ReadInt32();
            // A zero flag byte means no string follows and the name becomes empty; any nonzero
            // byte reads a length-prefixed string.
            _Name = reader.ReadByte() != 0 ? reader.ReadString() : string.Empty;
            _LayerType = reader.ReadInt32();
            // Each boolean is read as one byte, with any nonzero value counting as true.
            _IsOwnerDraw = reader.ReadByte() != 0;
            _Xmin = reader.ReadDouble();
            _Ymin = reader.ReadDouble();
            _Xmax = reader.ReadDouble();
            _Ymax = reader.ReadDouble();
            _Visible = reader.ReadByte() != 0;
            _Selectable = reader.ReadByte() != 0;
            _Editable = reader.ReadByte() != 0;
            // The Int32 is cast to the enum without a range check, so unknown values pass through
            // as they are.
            _CoordSystem = (Lorbefen.MediaGis.Core.CoordSystem)reader.ReadInt32();
            _CoordUnits = (Lorbefen.MediaGis.Core.CoordUnits)reader.ReadInt32();
            _Tolerance = reader.ReadSingle();
            _ShapeIndex = reader.ReadInt32();
            _SymbolHeight = reader.ReadSingle();
            _MarkerWidth = reader.ReadSingle();
            _MarkerHeight = reader.ReadSingle();
            _UsePen = reader.ReadByte() != 0;
            _SetBrushTransparent = reader.ReadByte() != 0;
            _PenColor = reader.ReadInt32();
            _PenWeight = reader.ReadSingle();
            _UseBrush = reader.ReadByte() != 0;
            _BrushColor = reader.ReadInt32();
            _ZoomRange_Enabled = reader.ReadByte() != 0;
            _ZoomRange_RangeMin = reader.ReadDouble();
            _ZoomRange_RangeMax = reader.ReadDouble();
            _RootOid = reader.ReadInt32();
            _Depth = reader.ReadInt32();
            _BucketSize = reader.ReadInt32();
            _LowerBound = reader.ReadInt32();
        }

        /// <summary>
        /// With an empty name the record takes 123 bytes. A name adds BinaryWriter's length prefix
        /// plus its UTF-8 bytes, so a five-letter ASCII name makes 129.
        /// </summary>
        public void SaveToStream(BinaryWriter writer)
        {
            writer.Write(_Version);
            writer.Write(_RecordCount);
            // Null and empty names both write a 0 flag and no string, so a null name loads back as
            // string.Empty.
            byte ok = string.IsNullOrEmpty(_Name) ? (byte)0 : (byte)1;
            writer.Write(ok);
            if (ok != 0)
            {
                writer.Write(_Name);
            }
            writer.Write(_LayerType);
            // The variable ok is reused for each boolean flag byte, 1 for true and 0 for false.
            ok = _IsOwnerDraw ? (byte) 1 : (byte) 0;
            writer.Write(ok);
            writer.Write(_Xmin);
            writer.Write(_Ymin);
            writer.Write(_Xmax);
            writer.Write(_Ymax);
            ok = _Visible ? (byte) 1 : (byte) 0;
            writer.Write(ok);
            ok = _Selectable ? (byte) 1 : (byte) 0;
            writer.Write(ok);
            ok = _Editable ? (byte) 1 : (byte) 0;
            writer.Write(ok);
            // Enums are written through an int so they take four bytes each, matching the
            // ReadInt32 casts in LoadFromStream.
            int v = (int)_CoordSystem;
            writer.Write(v);
            v = (int)_CoordUnits;
            writer.Write(v);
            // The float fields (Tolerance, SymbolHeight, the two marker sizes, PenWeight) take
            // four bytes each; the doubles take eight.
            writer.Write(_Tolerance);
            writer.Write(_ShapeIndex);
            writer.Write(_SymbolHeight);
            writer.Write(_MarkerWidth);
            writer.Write(_MarkerHeight);
            ok = _UsePen ? (byte) 1 : (byte) 0;
            writer.Write(ok);
            ok = _SetBrushTransparent ? (byte) 1 : (byte) 0;
            writer.Write(ok);
            // Colors are written as plain Int32 values with no conversion.
            writer.Write(_PenColor);
            writer.Write(_PenWeight);
            ok = _UseBrush ? (byte) 1 : (byte) 0;
            writer.Write(ok);
            writer.Write(_BrushColor);
            ok = _ZoomRange_Enabled ? (byte) 1 : (byte) 0;
            writer.Write(ok);
            writer.Write(_ZoomRange_RangeMin);
            writer.Write(_ZoomRange_RangeMax);
            writer.Write(_RootOid);
            writer.Write(_Depth);
            writer.Write(_BucketSize);
            // The record ends here with no trailer or length field, so a reader finds its end only
            // by parsing every field.
            writer.Write(_LowerBound);
        }
    }
}
