/*
 * Abstract base for track storage back ends: it keeps the Track that owns the storage and leaves
 * every ITrackStorage operation abstract, for a concrete store to supply. The operations cover the
 * track header, R-tree pages, item records with custom fields, enumeration, packing and
 * transactions, with pages and records addressed by int ids.
 */
using System.Collections.Generic;
using Lorbefen.MediaGis.Core;
using Lorbefen.MediaGis.WinForms;

namespace VideoTimeline.TracksCore
{
    public abstract class BaseTrackStorage : ITrackStorage
    {
        /// <summary>
        /// The owning track, set by the constructor and replaceable through the Track property.
        /// </summary>
        Track _Track;

        public abstract int GetObjectID(object xitem);
        public abstract void PopulateCustomFields();
        public abstract ITrackHeader LoadTrackHeader();
        public abstract void SaveTrackHeader();
        /// <summary>
        /// AddRTreePage returns an int, and the load, update and delete page methods each take an
        /// int oid.
        /// </summary>
        public abstract int AddRTreePage(RTreePage page);
        public abstract void LoadRTreePage(int oid, RTreePage page);
        public abstract void UpdateRTreePage(int oid, RTreePage page);
        public abstract void DeleteRTreePage(int oid);

        public abstract ITrackItemStorageEnumerator GetStorageEnumerator(bool includeDeleted);      // get enumerator on all the records
        /// <summary>
        /// Overloads without the flag, for a single oid, or for a list of oids; how each filters
        /// records is left to the derived store.
        /// </summary>
        public abstract ITrackItemStorageEnumerator GetStorageEnumerator();
        public abstract ITrackItemStorageEnumerator GetStorageEnumerator(int oid);
        public abstract ITrackItemStorageEnumerator GetStorageEnumerator(List<int> ol);

        public abstract object InstantiateTrackItemStorageObject();      // instantiates an empty track item storage object    
        public abstract void SetCustomFieldValue(object xtrackItem, string fieldName, object value);
        public abstract object GetCustomFieldValue(object xtrackItem, string fieldName);

        /// <summary>
        /// Item records follow the same shape: adding returns an int, and loading takes an int oid.
        /// </summary>
        public abstract int AddTrackItemStorageObject(object xtrackItem);
        public abstract object LoadTrackItemStorageObject(int oid);
        public abstract bool UpdateTrackItemStorageObject(object xshape);
        public abstract void CopyCustomFields(int sourceID, int destID);     // copies and custom field of sourceID into destID
        public abstract void Pack();
        public abstract void Zap();
        public abstract void ZapRTree();
        public abstract int GetRecordCount();

        public abstract void SwapCustomFields(object obj1, object obj2);      // swap the contents of self custom field of obj1 and obj2

        public abstract List<int> GetAllTrackItemStorageObjectsIDs();

        public abstract List<object> GetAllTrackItemStorageObjects();

        public abstract List<object> LoadTrackItemStorageObjects(List<int> list);
        #region Transaction
        /// <summary>
        /// Nothing here enforces the order of begin, commit and rollback calls; a derived store has
        /// to define it.
        /// </summary>
        public abstract void BeginTransaction();
        public abstract void Rollback();
        public abstract void CommitTransaction();
        public abstract void Save();
        #endregion

        public BaseTrackStorage(Track track)
        {
            _Track = track;
        }
        #region Properties
        public Track Track
        {
            get { return _Track; }
            set { _Track = value; }
        }
        #endregion
    }
}
