using System.Collections.Generic;
using Lorbefen.MediaGis.Core;
using VideoTimeline.RTreeCore;
using VideoTimeline.TrackItems;

namespace VideoTimeline.TracksCore
{
    /// <summary>
    /// One track of a TracksSource (the timeline's counterpart of a map layer). Its items live in
    /// a track storage as records keyed by oid; an R-tree over their bounds, kept in the same
    /// storage, answers area queries.
    /// </summary>
    public class Track
    {
        #region Fields

        TracksSource _TracksSource;
        string _Name;
        bool _Visible = true;
        bool _Unlocked = true;
        bool _IsOpened;
        BaseTrackStorage _Storage;
        TrackRTree _RTree;

        #endregion

        #region Constructors

        public Track(TracksSource tracksSource, string name)
        {
            _TracksSource = tracksSource;
            _Name = name;
            _Storage = new MemTrackStorage(this);
            _RTree = new TrackRTree(this);
            // A new track is empty and ready: its R-tree gets its root page at once.
            RebuildTree();
            _IsOpened = true;
        }

        #endregion

        #region Properties

        public TracksSource TracksSource
        {
            get { return _TracksSource; }
            set { _TracksSource = value; }
        }

        public string Name
        {
            get { return _Name; }
            set { _Name = value; }
        }

        /// <summary>
        /// Position in the source's track list, -1 when the track is not in it.
        /// </summary>
        public int Index
        {
            get { return _TracksSource == null ? -1 : _TracksSource.Tracks.IndexOf(this); }
        }

        public bool Visible
        {
            get { return _Visible; }
            set { _Visible = value; }
        }

        public bool Unlocked
        {
            get { return _Unlocked; }
            set { _Unlocked = value; }
        }

        public bool IsOpened
        {
            get { return _IsOpened; }
        }

        public BaseTrackStorage Storage
        {
            get { return _Storage; }
        }

        public TrackRTree RTree
        {
            get { return _RTree; }
        }

        /// <summary>
        /// The union of the bounds of the live items, RectReal.Invalid for an empty track.
        /// </summary>
        public RectReal Bounds
        {
            get
            {
                RectReal bounds = RectReal.Invalid;
                foreach (object o in _Storage.GetAllTrackItemStorageObjects())
                {
                    TrackItemRecord rec = (TrackItemRecord)o;
                    if (!rec.Deleted)
                        bounds = Union(bounds, rec.Bounds);
                }
                return bounds;
            }
        }

        #endregion

        #region Open

        /// <summary>
        /// Reads the header back from the storage and makes sure the R-tree has a root.
        /// </summary>
        public void Open()
        {
            ITrackHeader header = _Storage.LoadTrackHeader();
            if (!string.IsNullOrEmpty(header.Name))
                _Name = header.Name;
            _Visible = header.Visible;
            _Unlocked = header.Unlocked;
            if (header.RTreeRootOid < 0)
                RebuildTree();
            else
            {
                _RTree.RootOid = header.RTreeRootOid;
                _RTree.Depth = header.RTreeDepth;
            }
            _IsOpened = true;
        }

        /// <summary>
        /// Builds the R-tree again from the live records.
        /// </summary>
        public void RebuildTree()
        {
            _Storage.ZapRTree();
            _RTree.Depth = 0;
            _RTree.RootNode = new TrackRTreeNode(_RTree);
            _RTree.RootNode.InsertToDb();
            _RTree.RootOid = _RTree.RootNode.Oid;
            foreach (object o in _Storage.GetAllTrackItemStorageObjects())
            {
                TrackItemRecord rec = (TrackItemRecord)o;
                if (!rec.Deleted)
                    _RTree.Insert(rec.Bounds, rec.Oid);
            }
            RTreeWriteHeader();
        }

        #endregion

        #region Items

        /// <summary>
        /// Stores the item moved vertically into this track's band (its top at the band's top);
        /// items spanning more tracks keep their shape.
        /// </summary>
        public int AddTrackItem(TrackItem item)
        {
            PlaceInBand(item);
            TrackItemRecord rec = (TrackItemRecord)_Storage.InstantiateTrackItemStorageObject();
            rec.SetTrackItem(item);
            int oid = _Storage.AddTrackItemStorageObject(rec);
            _RTree.Insert(rec.Bounds, oid);
            OnChanged();
            return oid;
        }

        /// <summary>
        /// Moves the item so its top is the top of this track's band; true when it moved. An item
        /// lower than one track still has its height in tracks (as built, height 1 = one track)
        /// and is scaled to the track height.
        /// </summary>
        public bool PlaceInBand(TrackItem item)
        {
            int index = Index;
            if (index < 0 || item.Bounds.IsInvalid())
                return false;
            double trackHeight = _TracksSource.TrackHeight;
            double top = -index * trackHeight;
            double height = item.Bounds.Ymax - item.Bounds.Ymin;
            bool scale = height > 0 && height < trackHeight - 1e-9;
            if (!scale && System.Math.Abs(item.Bounds.Ymax - top) < 1e-9)
                return false;
            if (scale)
            {
                item.TransformMatrix = Globals.Scale2D(1, trackHeight, new PointReal(0, item.Bounds.Ymax));
                item.ApplyTransform();
            }
            item.TransformMatrix = Globals.Translate2D(0, top - item.Bounds.Ymax);
            item.ApplyTransform();
            return true;
        }

        public TrackItem LoadTrackItem(int oid)
        {
            TrackItemRecord rec = _Storage.LoadTrackItemStorageObject(oid) as TrackItemRecord;
            return rec == null ? null : rec.LoadTrackItem();
        }

        public void UpdateTrackItem(int oid, TrackItem item)
        {
            TrackItemRecord rec = _Storage.LoadTrackItemStorageObject(oid) as TrackItemRecord;
            if (rec == null)
                return;
            RectReal oldBounds = rec.Bounds;
            rec.SetTrackItem(item);
            _Storage.UpdateTrackItemStorageObject(rec);
            if (!rec.Deleted)
                _RTree.Update(oldBounds, oid, rec.Bounds);
            OnChanged();
        }

        /// <summary>
        /// Marks the record deleted (Recall brings it back) and takes it out of the R-tree.
        /// </summary>
        public bool DeleteTrackItem(int oid)
        {
            TrackItemRecord rec = _Storage.LoadTrackItemStorageObject(oid) as TrackItemRecord;
            if (rec == null || rec.Deleted)
                return false;
            rec.Deleted = true;
            _Storage.UpdateTrackItemStorageObject(rec);
            _RTree.Delete(rec.Bounds, oid);
            OnChanged();
            return true;
        }

        public bool Recall(int oid)
        {
            TrackItemRecord rec = _Storage.LoadTrackItemStorageObject(oid) as TrackItemRecord;
            if (rec == null || !rec.Deleted)
                return false;
            rec.Deleted = false;
            _Storage.UpdateTrackItemStorageObject(rec);
            _RTree.Insert(rec.Bounds, oid);
            OnChanged();
            return true;
        }

        public RectReal GetBoundsForRecords(List<int> list)
        {
            RectReal bounds = RectReal.Invalid;
            foreach (object o in _Storage.LoadTrackItemStorageObjects(list))
                bounds = Union(bounds, ((TrackItemRecord)o).Bounds);
            return bounds;
        }

        public TrackItemStorageEnumerator GetTrackItemStorageEnumerator()
        {
            return new TrackItemStorageEnumerator(this, _Storage.GetStorageEnumerator());
        }

        public TrackItemStorageEnumerator GetTrackItemStorageEnumerator(List<int> oids)
        {
            return new TrackItemStorageEnumerator(this, _Storage.GetStorageEnumerator(oids));
        }

        /// <summary>
        /// The items whose bounds overlap area, found through the R-tree.
        /// </summary>
        public TrackItemStorageEnumerator GetTrackItemStorageEnumerator(RectReal area, bool useMinDrawLimit)
        {
            List<int> oids = new List<int>();
            _RTree.Search(area, oids, useMinDrawLimit);
            return new TrackItemStorageEnumerator(this, _Storage.GetStorageEnumerator(oids));
        }

        void OnChanged()
        {
            if (_TracksSource != null)
                _TracksSource.HasChanged = true;
        }

        static RectReal Union(RectReal a, RectReal b)
        {
            if (b == RectReal.Invalid)
                return a;
            if (a == RectReal.Invalid)
                return b;
            return new RectReal(System.Math.Min(a.Xmin, b.Xmin), System.Math.Min(a.Ymin, b.Ymin),
                                System.Math.Max(a.Xmax, b.Xmax), System.Math.Max(a.Ymax, b.Ymax));
        }

        #endregion

        #region R-tree pages

        public RTreePage RTreePageRead(int oid)
        {
            RTreePage page = new RTreePage();
            _Storage.LoadRTreePage(oid, page);
            return page;
        }

        public int RTreePageInsert(RTreePage page)
        {
            return _Storage.AddRTreePage(page);
        }

        public void RTreePageUpdate(int oid, RTreePage page)
        {
            _Storage.UpdateRTreePage(oid, page);
        }

        public void RTreePageDelete(int oid)
        {
            _Storage.DeleteRTreePage(oid);
        }

        public void RTreeWriteHeader()
        {
            _Storage.SaveTrackHeader();
        }

        #endregion
    }
}
