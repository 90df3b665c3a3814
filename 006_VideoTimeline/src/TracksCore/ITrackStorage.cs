/*
 * Declares the record storage behind one track: item storage objects addressed by integer oids,
 * R-tree pages with oids of their own, the track header, custom field values held on storage
 * objects, cursors over the records, bulk clearing and packing, and transactions. Storage objects
 * pass through as object, so each implementation picks their concrete type.
 */
using System.Collections.Generic;
using Lorbefen.MediaGis.Core;

namespace VideoTimeline.TracksCore
{
    /// <summary>
    /// Record storage of one track: item records, R-tree pages, custom fields and transactions.
    /// </summary>
    public interface ITrackStorage
    {
        /// <summary>
        /// Reads the oid from a storage object of the implementation's own type.
        /// </summary>
        int GetObjectID(object xitem);
        void PopulateCustomFields();
        ITrackHeader LoadTrackHeader();
        void SaveTrackHeader();
        int AddRTreePage(RTreePage page);
        void LoadRTreePage(int oid, RTreePage page);
        void UpdateRTreePage(int oid, RTreePage page);
        void DeleteRTreePage(int oid);
        /// <summary>
        /// The overloads give a cursor over all records, with or without the deleted ones, over a
        /// single oid, or over a given list of oids.
        /// </summary>
        ITrackItemStorageEnumerator GetStorageEnumerator(bool includeDeleted);
        ITrackItemStorageEnumerator GetStorageEnumerator();
        ITrackItemStorageEnumerator GetStorageEnumerator(int oid);
        ITrackItemStorageEnumerator GetStorageEnumerator(List<int> ol);
        object InstantiateTrackItemStorageObject();
        void SetCustomFieldValue(object xtrackItem, string fieldName, object value);
        object GetCustomFieldValue(object xtrackItem, string fieldName);
        int AddTrackItemStorageObject(object xtrackItem);
        object LoadTrackItemStorageObject(int oid);
        bool UpdateTrackItemStorageObject(object xshape);
        void CopyCustomFields(int sourceID, int destID);
        void Pack();
        void Zap();
        void ZapRTree();
        int GetRecordCount();
        void SwapCustomFields(object obj1, object obj2);
        List<int> GetAllTrackItemStorageObjectsIDs();
        List<object> GetAllTrackItemStorageObjects();
        List<object> LoadTrackItemStorageObjects(List<int> list);
        void BeginTransaction();
        void Rollback();
        void CommitTransaction();
        void Save();
    }
}
