using System;
using System.IO;

namespace Lorbefen.MediaGis.Core
{
    /// <summary>
    /// Leading block of a symbols file: signature, format version and the number of symbol
    /// records that follow.
    /// </summary>
    public class SymbolsHeader
    {
        private int _HeaderID;
        private int _Version;
        private int _RecordCount;

        public int HeaderID
        {
            get { return _HeaderID; }
            set { _HeaderID = value; }
        }

        public int Version
        {
            get { return _Version; }
            set { _Version = value; }
        }

        public int RecordCount
        {
            get { return _RecordCount; }
            set { _RecordCount = value; }
        }

        public void LoadFromStream(BinaryReader r)
        {
            // The order must match SaveToStream.
            _HeaderID = r.ReadInt32();
            _Version = r.ReadInt32();
            _RecordCount = r.ReadInt32();
        }

        public void SaveToStream(BinaryWriter w)
        {
            w.Write(_HeaderID);
            w.Write(_Version);
            w.Write(_RecordCount);
        }
    }
}
