/*
 * Takes a write lock on the given ReaderWriterLockAlt when constructed and releases it on Dispose,
 * so a using block bounds the write.
 */
using System;

namespace VideoTimeline.ThreadSafeCollections
{
    public class WriteLock : BaseLock
    {
        public WriteLock(ReaderWriterLockAlt locks) : base(locks)
        {
            Locks.GetWriteLock(_Locks);
        }

        #region IDisposable Members

        public override void Dispose()
        {
            Locks.ReleaseWriteLock(_Locks);
        }

        #endregion
    }
}
