using System;
using System.Collections.Generic;
using System.Drawing;

namespace AviFile
{
    /// <summary>
    /// An AVI file being written: holds its streams and closes them with the file.
    /// </summary>
    public class AviManager
    {
        private int aviFile = 0;
        private List<AviStream> streams = new List<AviStream>();

        /// <summary>
        /// Creates fileName for writing (an existing file is overwritten).
        /// </summary>
        public AviManager(string fileName)
        {
            aviFile = Avi.AVIFileOpen(fileName);
        }

        /// <summary>
        /// Adds a video stream whose frame size is taken from firstFrame, and writes that frame.
        /// </summary>
        public VideoStream AddVideoStream(double frameRate, Bitmap firstFrame)
        {
            VideoStream stream = new VideoStream(aviFile, frameRate, firstFrame);
            streams.Add(stream);
            return stream;
        }

        public void Close()
        {
            foreach (AviStream stream in streams)
            {
                stream.Close();
            }
            streams.Clear();
            Avi.AVIFileRelease(aviFile);
        }
    } // End of class AviManager
} // End of namespace AviFile
