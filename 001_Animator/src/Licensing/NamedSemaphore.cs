namespace Licensing {
    using System;
    using System.Runtime.InteropServices;
    using System.Threading;
    using Microsoft.Win32.SafeHandles;

    /// <summary>
    /// Wait handle wrapping a (optionally named) Win32 semaphore.
    /// </summary>
    internal class NamedSemaphore : WaitHandle {
        private const int ERROR_ALREADY_EXISTS = 183;

        /// <summary>
        /// A null name creates an unnamed semaphore, not shared by name with other processes.
        /// </summary>
        internal NamedSemaphore(int initialCount, int maximumCount) : this(initialCount, maximumCount, null) {
        }

        internal NamedSemaphore(int initialCount, int maximumCount, string name) {
            IntPtr handle = NativeMethods.CreateSemaphore(IntPtr.Zero, initialCount, maximumCount, name);
            // The handle belongs to the shared managed semaphore (NativeMethods), not to this wrapper.
            SafeWaitHandle = new SafeWaitHandle(handle, false);
        }

        internal NamedSemaphore(int initialCount, int maximumCount, string name, out bool createdNew) {
            createdNew = false;
            IntPtr handle = NativeMethods.CreateSemaphore(IntPtr.Zero, initialCount, maximumCount, name);
            // Read the error before any other call so a later P/Invoke cannot overwrite it.
            int error = NativeMethods.GetLastError();
            // CreateSemaphore still returns a handle to the existing semaphore when the name is
            // taken, and its counts are then ignored, so only the last error tells the cases
            // apart.
            createdNew = error != ERROR_ALREADY_EXISTS;
            SafeWaitHandle = new SafeWaitHandle(handle, false);
        }

        internal int Release() {
            return Release(1);
        }

        /// <summary>
        /// Releases the semaphore the given number of times.
        /// </summary>
        /// <returns>The count before the release.</returns>
        internal int Release(int releaseCount) {
            int previousCount = 0;
            // Fails when the release would push the count past the maximum.
            if (!NativeMethods.ReleaseSemaphore(Handle, releaseCount, out previousCount)) {
                throw new Exception();
            }
            return previousCount;
        }
    }
}
