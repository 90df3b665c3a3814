namespace VideoTimeline.ThreadSafeCollections
{
    /// <summary>
    /// Takes and releases the read and write sides of a ReaderWriterLockAlt.
    /// </summary>
    public static class Locks
    {
        public static void GetReadLock(ReaderWriterLockAlt locks)
        {
            locks.Lock.EnterReadLock();
        }

        public static void ReleaseReadLock(ReaderWriterLockAlt locks)
        {
            locks.Lock.ExitReadLock();
        }

        public static void GetWriteLock(ReaderWriterLockAlt locks)
        {
            locks.Lock.EnterWriteLock();
        }

        public static void ReleaseWriteLock(ReaderWriterLockAlt locks)
        {
            locks.Lock.ExitWriteLock();
        }
    }
}
