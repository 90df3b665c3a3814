using System;

namespace VideoTimeline.ThreadSafeCollections
{
    /// <summary>
    /// Base of the lock guards: keeps the lock taken in the constructor for Dispose.
    /// </summary>
    public abstract class BaseLock : IDisposable
    {
        protected ReaderWriterLockAlt _Locks;

        public BaseLock(ReaderWriterLockAlt locks)
        {
            _Locks = locks;
        }

        public abstract void Dispose();
    }
}
