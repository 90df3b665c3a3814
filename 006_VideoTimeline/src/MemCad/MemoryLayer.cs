/*
 * A layer is kept in memory as a header, shape records keyed by oid and R-tree pages keyed by page
 * id. Two counters give out fresh keys. AddShape and AddRTreePage are the only places in this
 * class that assign keys. LoadFromStream clears both collections and restores the counters from
 * the stream, so it fully replaces the layer. It reads exactly what SaveToStream writes, in the
 * same order.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Lorbefen.MediaGis.Core;

namespace VideoTimeline.MemCad
{
    /// <summary>
    /// One layer of a MemoryCad: its header, its shape records keyed by oid (in drawing order)
    /// and the pages of its R-tree keyed by page oid.
    /// </summary>
    public class MemoryLayer
    {
        LayerHeader _Header = new LayerHeader();
        /// <summary>
        /// A sorted dictionary, so iterating and saving go in ascending oid order.
        /// </summary>
        SortedDictionary<int, MemoryShape> _Shapes = new SortedDictionary<int, MemoryShape>();
        Dictionary<int, RTreePage> _RTreePages = new Dictionary<int, RTreePage>();
        /// <summary>
        /// Both counters start at 1 and only increase, so keys given out here never repeat within
        /// this layer.
        /// </summary>
        int _NextShapeID = 1;
        int _NextPageID = 1;

        public MemoryLayer()
        {
        }

        public LayerHeader Header
        {
            get { return _Header; }
        }

        public SortedDictionary<int, MemoryShape> Shapes
        {
            get { return _Shapes; }
        }

        public Dictionary<int, RTreePage> RTreePages
        {
            get { return _RTreePages; }
        }

        /// <summary>
        /// Stores the record under a new oid, which is also written to its ID and returned.
        /// </summary>
        public int AddShape(MemoryShape shape)
        {
            // The oid is written into the record before it is stored, so the record's ID and its
            // dictionary key always match.
            shape.ID = _NextShapeID++;
            _Shapes.Add(shape.ID, shape);
            return shape.ID;
        }

        public int AddRTreePage(RTreePage page)
        {
            int id = _NextPageID++;
            // The id is only returned, not stored on the page, so the caller must keep it to link
            // parents and children.
            _RTreePages.Add(id, page);
            return id;
        }

        public void LoadFromStream(BinaryReader reader)
        {
            // Layer version, read and ignored.
            reader.ReadInt16();
            _Header.LoadFromStream(reader);
            _Shapes.Clear();
            _RTreePages.Clear();
            // The counters come from the stream rather than from the highest loaded key, so they
            // must have been saved together with the records.
            _NextShapeID = reader.ReadInt32();
            _NextPageID = reader.ReadInt32();
            int count = reader.ReadInt32();
            for (int i = 0; i < count; i++)
            {
                MemoryShape shape = new MemoryShape();
                shape.LoadFromStream(reader);
                _Shapes.Add(shape.ID, shape);
            }
            count = reader.ReadInt32();
            for (int i = 0; i < count; i++)
            {
                int id = reader.ReadInt32();
                RTreePage page = new RTreePage();
                page.Parent = reader.ReadInt32();
                page.IsLeaf = reader.ReadByte() != 0;
                page.FullEntries = reader.ReadInt32();
                for (int e = 0; e < page.FullEntries; e++)
                {
                    // C# evaluates arguments left to right, so the four doubles are taken in the
                    // order SaveToStream wrote Xmin, Ymin, Xmax and Ymax.
                    page.Entries[e].R = new RectReal(reader.ReadDouble(), reader.ReadDouble(), reader.ReadDouble(), reader.ReadDouble());
                    page.Entries[e].Child = reader.ReadInt32();
                }
                _RTreePages.Add(id, page);
            }
        }

        /// <summary>
        /// Layout: version, header, next oids, the shape records, then the R-tree pages (only
        /// their used entries).
        /// </summary>
        public void SaveToStream(BinaryWriter writer)
        {
            short version = 100;
            writer.Write(version);
            _Header.SaveToStream(writer);
            writer.Write(_NextShapeID);
            writer.Write(_NextPageID);
            writer.Write(_Shapes.Count);
            foreach (MemoryShape shape in _Shapes.Values)
                shape.SaveToStream(writer);
            writer.Write(_RTreePages.Count);
            // Dictionary order is not defined, so each page is written with its key, and loading
            // does not depend on the order of pages.
            foreach (KeyValuePair<int, RTreePage> pair in _RTreePages)
            {
                RTreePage page = pair.Value;
                writer.Write(pair.Key);
                writer.Write(page.Parent);
                writer.Write(page.IsLeaf ? (byte)1 : (byte)0);
                writer.Write(page.FullEntries);
                // Only the first FullEntries entries are written, and loading reads back the same
                // count.
                for (int e = 0; e < page.FullEntries; e++)
                {
                    RectReal r = page.Entries[e].R;
                    writer.Write(r.Xmin);
                    writer.Write(r.Ymin);
                    writer.Write(r.Xmax);
                    writer.Write(r.Ymax);
                    writer.Write(page.Entries[e].Child);
                }
            }
        }
    }
}
