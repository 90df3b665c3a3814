/*
 * Keeps a track's item records and R-tree pages in in-memory dictionaries keyed by oid. Every add,
 * load and update copies the record or page, so a caller's object and the stored one stay separate
 * until written back. Record oids and page oids come from two separate counters that start at 1,
 * and Zap and ZapRTree reset them. A transaction snapshots copies of all records, and Rollback
 * swaps the snapshot back in before asking the track to rebuild its R-tree. Pages are not part of
 * the snapshot.
 */
using System.Collections.Generic;
using System.IO;
using Lorbefen.MediaGis.Core;

namespace VideoTimeline.TracksCore
{
    /// <summary>
    /// Track storage held in memory: item records (TrackItemRecord) and R-tree pages keyed by oid.
    /// Records and pages are copied in and out, so callers never share the stored objects. The
    /// whole storage is written and read by SaveToStream/LoadFromStream (the project file).
    /// </summary>
    public class MemTrackStorage : BaseTrackStorage
    {
        /// <summary>
        /// The header of a track as the memory storage keeps it.
        /// </summary>
        class TrackHeader : ITrackHeader
        {
            public string Name { get; set; }
            public bool Visible { get; set; }
            public bool Unlocked { get; set; }
            public int RTreeRootOid { get; set; }
            public int RTreeDepth { get; set; }
        }

        /// <summary>
        /// Cursor over a fixed list of oids.
        /// </summary>
        class Enumerator : ITrackItemStorageEnumerator
        {
            MemTrackStorage _Storage;
            List<int> _Oids;
            bool _IncludeDeleted;
            /// <summary>
            /// Starts before the first oid, so the first MoveNext moves to position 0.
            /// </summary>
            int _Index = -1;

            public Enumerator(MemTrackStorage storage, List<int> oids, bool includeDeleted)
            {
                _Storage = storage;
                _Oids = oids;
                _IncludeDeleted = includeDeleted;
            }

            public bool MoveNext()
            {
                // Skips oids that have no record (never added, or removed by Pack or Zap). Unless
                // deleted records are wanted, it also skips records marked Deleted, and it returns
                // false once past the end.
                while (++_Index < _Oids.Count)
                {
                    TrackItemRecord rec;
                    if (_Storage._Records.TryGetValue(_Oids[_Index], out rec) && (_IncludeDeleted || !rec.Deleted))
                        return true;
                }
                return false;
            }

            public void Reset()
            {
                _Index = -1;
            }

            public int Oid
            {
                // Valid only after MoveNext returned true. Before that, or after the end, the
                // index is out of the list's range.
                get { return _Oids[_Index]; }
            }

            public object Current
            {
                // Looks the record up again and hands out a copy, so changing it does not touch
                // storage. A record removed since MoveNext makes this lookup throw.
                get { return _Storage._Records[_Oids[_Index]].Copy(); }
            }
        }

        /// <summary>
        /// Sorted by oid, so cursors over all records and SaveToStream go in ascending oid order.
        /// </summary>
        SortedDictionary<int, TrackItemRecord> _Records = new SortedDictionary<int, TrackItemRecord>();
        Dictionary<int, RTreePage> _Pages = new Dictionary<int, RTreePage>();
        /// <summary>
        /// A root oid of -1 marks a track with no tree yet, and Track.Open rebuilds the tree when
        /// it reads it.
        /// </summary>
        TrackHeader _Header = new TrackHeader() { Visible = true, Unlocked = true, RTreeRootOid = -1 };
        int _NextOid = 1;
        /// <summary>
        /// Page oids count apart from record oids, so a page and a record can share the same
        /// number.
        /// </summary>
        int _NextPageOid = 1;
        /// <summary>
        /// Snapshot taken by BeginTransaction, null while no transaction is open.
        /// </summary>
        SortedDictionary<int, TrackItemRecord> _SavedRecords;

        public MemTrackStorage(Track track)
            : base(track)
        {
        }

        /// <summary>
        /// Copies the entries into the array the new page already holds, so that array must be at
        /// least as long as the source's entries.
        /// </summary>
        static RTreePage CopyPage(RTreePage page)
        {
            RTreePage copy = new RTreePage();
            copy.FullEntries = page.FullEntries;
            copy.Parent = page.Parent;
            copy.IsLeaf = page.IsLeaf;
            page.Entries.CopyTo(copy.Entries, 0);
            return copy;
        }

        public override int GetObjectID(object xitem)
        {
            return ((TrackItemRecord)xitem).Oid;
        }

        /// <summary>
        /// Memory records carry their custom field values themselves (set through
        /// SetCustomFieldValue); there is no field list to read.
        /// </summary>
        public override void PopulateCustomFields()
        {
        }

        /// <summary>
        /// Returns the stored header object itself, not a copy. It matches the track only as of the
        /// last SaveTrackHeader.
        /// </summary>
        public override ITrackHeader LoadTrackHeader()
        {
            return _Header;
        }

        public override void SaveTrackHeader()
        {
            // Takes name, flags, root oid and depth from the track. Track.RebuildTree reaches this
            // through RTreeWriteHeader.
            _Header.Name = Track.Name;
            _Header.Visible = Track.Visible;
            _Header.Unlocked = Track.Unlocked;
            _Header.RTreeRootOid = Track.RTree.RootOid;
            _Header.RTreeDepth = Track.RTree.Depth;
        }

        public override int AddRTreePage(RTreePage page)
        {
            // Example: on an empty page store the first page gets oid 1 and the next gets 2. Freed
            // oids are not handed out again until ZapRTree.
            int oid = _NextPageOid++;
            _Pages[oid] = CopyPage(page);
            return oid;
        }

        public override void LoadRTreePage(int oid, RTreePage page)
        {
            // An oid that is not stored makes this lookup throw.
            RTreePage stored = _Pages[oid];
            page.FullEntries = stored.FullEntries;
            page.Parent = stored.Parent;
            page.IsLeaf = stored.IsLeaf;
            stored.Entries.CopyTo(page.Entries, 0);
        }

        public override void UpdateRTreePage(int oid, RTreePage page)
        {
            // Assigning through the indexer also adds the page when the oid is not stored yet.
            _Pages[oid] = CopyPage(page);
        }

        public override void DeleteRTreePage(int oid)
        {
            _Pages.Remove(oid);
        }

        public override ITrackItemStorageEnumerator GetStorageEnumerator(bool includeDeleted)
        {
            // Works on a snapshot of the keys, so records added or removed during the walk do not
            // disturb it.
            return new Enumerator(this, new List<int>(_Records.Keys), includeDeleted);
        }

        public override ITrackItemStorageEnumerator GetStorageEnumerator()
        {
            // The parameterless cursor includes deleted records, as do the single-oid and list
            // cursors.
            return GetStorageEnumerator(true);
        }

        public override ITrackItemStorageEnumerator GetStorageEnumerator(int oid)
        {
            return new Enumerator(this, new List<int>() { oid }, true);
        }

        public override ITrackItemStorageEnumerator GetStorageEnumerator(List<int> ol)
        {
            return new Enumerator(this, new List<int>(ol), true);
        }

        public override object InstantiateTrackItemStorageObject()
        {
            return new TrackItemRecord();
        }

        /// <summary>
        /// Sets the value on the object passed in. Stored records are copies, so the value reaches
        /// storage only when that object is added or updated.
        /// </summary>
        public override void SetCustomFieldValue(object xtrackItem, string fieldName, object value)
        {
            ((TrackItemRecord)xtrackItem).CustomFields[fieldName] = value;
        }

        public override object GetCustomFieldValue(object xtrackItem, string fieldName)
        {
            // An unknown field name yields null rather than an exception.
            object value;
            ((TrackItemRecord)xtrackItem).CustomFields.TryGetValue(fieldName, out value);
            return value;
        }

        public override int AddTrackItemStorageObject(object xtrackItem)
        {
            // Only the stored copy gets the new oid, which is returned. The caller's object keeps
            // its old Oid.
            TrackItemRecord rec = ((TrackItemRecord)xtrackItem).Copy();
            rec.Oid = _NextOid++;
            _Records.Add(rec.Oid, rec);
            return rec.Oid;
        }

        public override object LoadTrackItemStorageObject(int oid)
        {
            TrackItemRecord rec;
            // Null for an unknown oid. Deleted records are still returned.
            return _Records.TryGetValue(oid, out rec) ? rec.Copy() : null;
        }

        public override bool UpdateTrackItemStorageObject(object xshape)
        {
            TrackItemRecord rec = (TrackItemRecord)xshape;
            // Refuses oids that are not stored, so an update never adds a record, for example one
            // removed by Pack.
            if (!_Records.ContainsKey(rec.Oid))
                return false;
            _Records[rec.Oid] = rec.Copy();
            return true;
        }

        public override void CopyCustomFields(int sourceID, int destID)
        {
            // Both oids must be stored. The destination gets its own dictionary, so later edits to
            // one record's fields leave the other alone.
            _Records[destID].CustomFields = new Dictionary<string, object>(_Records[sourceID].CustomFields);
        }

        /// <summary>
        /// Drops the deleted records for good.
        /// </summary>
        public override void Pack()
        {
            // Walks a copy of the keys because removing entries while enumerating the dictionary
            // itself would throw.
            foreach (int oid in new List<int>(_Records.Keys))
                if (_Records[oid].Deleted)
                    _Records.Remove(oid);
        }

        public override void Zap()
        {
            _Records.Clear();
            // Clears records only. Pages and header stay until ZapRTree.
            _NextOid = 1;
        }

        public override void ZapRTree()
        {
            _Pages.Clear();
            _NextPageOid = 1;
            _Header.RTreeRootOid = -1;
            // Root -1 and depth 0 are the same values a new header starts with.
            _Header.RTreeDepth = 0;
        }

        public override int GetRecordCount()
        {
            return _Records.Count;
        }

        public override void SwapCustomFields(object obj1, object obj2)
        {
            // Swaps between the two objects passed in. Stored records change only when these are
            // written back.
            TrackItemRecord r1 = (TrackItemRecord)obj1, r2 = (TrackItemRecord)obj2;
            Dictionary<string, object> temp = r1.CustomFields;
            r1.CustomFields = r2.CustomFields;
            r2.CustomFields = temp;
        }

        public override List<int> GetAllTrackItemStorageObjectsIDs()
        {
            return new List<int>(_Records.Keys);
        }

        public override List<object> GetAllTrackItemStorageObjects()
        {
            return LoadTrackItemStorageObjects(GetAllTrackItemStorageObjectsIDs());
        }

        public override List<object> LoadTrackItemStorageObjects(List<int> list)
        {
            List<object> result = new List<object>();
            foreach (int oid in list)
            {
                // Unknown oids are skipped, so the result can be shorter than the list.
                object rec = LoadTrackItemStorageObject(oid);
                if (rec != null)
                    result.Add(rec);
            }
            return result;
        }

        public override void BeginTransaction()
        {
            // Each record is copied with its own custom field dictionary, so updates after this
            // point leave the snapshot as it was. A second BeginTransaction replaces the earlier
            // snapshot.
            _SavedRecords = new SortedDictionary<int, TrackItemRecord>();
            foreach (KeyValuePair<int, TrackItemRecord> kvp in _Records)
                _SavedRecords.Add(kvp.Key, kvp.Value.Copy());
        }

        public override void Rollback()
        {
            // Without an open transaction, Rollback does nothing.
            if (_SavedRecords == null)
                return;
            _Records = _SavedRecords;
            _SavedRecords = null;
            // The R-tree may hold entries from the discarded changes, so it is rebuilt from the
            // restored records. _NextOid is not rolled back, so oids handed out during the
            // transaction are not reused.
            Track.RebuildTree();
        }

        public override void CommitTransaction()
        {
            _SavedRecords = null;
        }

        /// <summary>
        /// Nothing to flush in memory: the project file is written by MemSourceStorage.
        /// </summary>
        public override void Save()
        {
            // Ends any open transaction, so the changes stay and the snapshot is dropped.
            CommitTransaction();
        }

        /// <summary>
        /// Writes the live item records (deleted ones are left out). The R-tree is not written;
        /// LoadFromStream rebuilds it.
        /// </summary>
        public void SaveToStream(BinaryWriter writer)
        {
            // The version is written first. LoadFromStream reads it and does not check it.
            short version = 100;
            writer.Write(version);
            List<TrackItemRecord> live = new List<TrackItemRecord>();
            foreach (TrackItemRecord rec in _Records.Values)
                if (!rec.Deleted)
                    live.Add(rec);
            // The count goes before the records so the reader knows how many follow.
            writer.Write(live.Count);
            foreach (TrackItemRecord rec in live)
                rec.SaveToStream(writer);
        }

        public void LoadFromStream(BinaryReader reader)
        {
            reader.ReadInt16();
            Zap();
            // Records, pages and both counters are cleared before the stream is read in.
            ZapRTree();
            int count = reader.ReadInt32();
            for (int i = 0; i < count; i++)
            {
                TrackItemRecord rec = new TrackItemRecord();
                rec.LoadFromStream(reader);
                // Assigning through the indexer means a duplicated oid in the stream keeps the
                // later record.
                _Records[rec.Oid] = rec;
                // Example: loading records 3 and 7 leaves _NextOid at 8, so new items never reuse
                // a loaded oid.
                if (rec.Oid >= _NextOid)
                    _NextOid = rec.Oid + 1;
            }
            // The tree is rebuilt because SaveToStream does not write any pages.
            Track.RebuildTree();
        }
    }
}
