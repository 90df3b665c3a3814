/*
 * Base class for a stream inside an AVI file that holds native interface handles. Close releases
 * the compressed stream first, when compressed writing is on, and then the stream that
 * StreamPointer returns. A subclass that overrides StreamPointer changes which handle Close
 * releases.
 */
using System;

namespace AviFile
{
    public abstract class AviStream
    {
        protected int aviFile = 0;          // IAVIFile interface    
        protected nint aviStream = default; // IAVIStream interface
        protected nint compressedStream = default; // IAVIStream interface
        protected bool writeCompressed = false;

        internal int FilePointer => aviFile;

        internal virtual nint StreamPointer => aviStream;

        internal bool WriteCompressed => writeCompressed;

        public virtual void Close()
        {
            if(writeCompressed)
            {
                Avi.AVIStreamRelease(compressedStream);
            }

            Avi.AVIStreamRelease(StreamPointer);
        }

        public abstract void ExportStream(string fileName);
    } // End of class AviStream
} // End of namespace AviFile
