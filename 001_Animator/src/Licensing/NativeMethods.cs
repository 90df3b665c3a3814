using System;
using System.Collections.Generic;
using System.Threading;

namespace Licensing
{
    /// <summary>
    /// The semaphore calls NamedSemaphore needs, written with managed semaphores because kernel32
    /// is not there under Mono on Linux. A name is shared process-wide through a table of
    /// System.Threading.Semaphore objects; the handle handed out is the semaphore's own wait handle.
    /// </summary>
    internal static class NativeMethods
    {
        private const int ERROR_ALREADY_EXISTS = 183;

        private static readonly Dictionary<string, Semaphore> named = new Dictionary<string, Semaphore>();
        private static readonly Dictionary<IntPtr, Semaphore> byHandle = new Dictionary<IntPtr, Semaphore>();

        [ThreadStatic]
        private static int lastError;

        internal static IntPtr CreateSemaphore(IntPtr attributes, int initialCount, int maximumCount, string name)
        {
            lock (byHandle)
            {
                Semaphore semaphore;
                lastError = 0;
                // A taken name returns the existing semaphore and ignores the counts.
                if (name != null && named.TryGetValue(name, out semaphore))
                {
                    lastError = ERROR_ALREADY_EXISTS;
                }
                else
                {
                    semaphore = new Semaphore(initialCount, maximumCount);
                    if (name != null)
                    {
                        named[name] = semaphore;
                    }
                }
                IntPtr handle = semaphore.SafeWaitHandle.DangerousGetHandle();
                byHandle[handle] = semaphore;
                return handle;
            }
        }

        internal static bool ReleaseSemaphore(IntPtr handle, int releaseCount, out int previousCount)
        {
            previousCount = 0;
            Semaphore semaphore;
            lock (byHandle)
            {
                if (!byHandle.TryGetValue(handle, out semaphore))
                {
                    return false;
                }
            }
            try
            {
                previousCount = semaphore.Release(releaseCount);
                return true;
            }
            catch (SemaphoreFullException)
            {
                return false;
            }
        }

        /// <summary>
        /// The error of this thread's last CreateSemaphore call, as Marshal.GetLastWin32Error
        /// gives it after the Win32 call.
        /// </summary>
        internal static int GetLastError()
        {
            return lastError;
        }
    }
}
