/*
 * Takes a read lock on the given ReaderWriterLockAlt when constructed and releases it on Dispose,
 * so a using block bounds the read.
 */
using System;

namespace VideoTimeline.ThreadSafeCollections
{
    public class ReadLock : BaseLock
    {
        public ReadLock(ReaderWriterLockAlt locks) : base(locks)
        {
            Locks.GetReadLock(_Locks);
        }

        #region IDisposable Members

        public override void Dispose()
        {
            Locks.ReleaseReadLock(_Locks);
        }

        #endregion
    }
}
