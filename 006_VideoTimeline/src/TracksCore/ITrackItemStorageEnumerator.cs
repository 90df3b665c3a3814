namespace VideoTimeline.TracksCore
{
    /// <summary>
    /// A cursor over the item records of a track storage. Current is the storage object of the
    /// record (see BaseTrackStorage.LoadTrackItemStorageObject).
    /// </summary>
    public interface ITrackItemStorageEnumerator
    {
        bool MoveNext();
        void Reset();
        int Oid { get; }
        object Current { get; }
    }
}
