using System.Threading;

namespace VideoTimeline.ThreadSafeCollections
{
    /// <summary>
    /// The lock the ReadLock and WriteLock guards take: many readers or one writer, re-entrant
    /// for the thread that holds it.
    /// </summary>
    public class ReaderWriterLockAlt
    {
        readonly ReaderWriterLockSlim _Lock = new ReaderWriterLockSlim(LockRecursionPolicy.SupportsRecursion);

        public ReaderWriterLockSlim Lock
        {
            get { return _Lock; }
        }
    }
}
