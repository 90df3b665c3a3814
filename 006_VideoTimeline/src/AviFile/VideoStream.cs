using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;

namespace AviFile
{
    /// <summary>
    /// The video stream of an AVI file: uncompressed 24-bit frames, all of the first frame's size.
    /// </summary>
    public class VideoStream : AviStream
    {
        private int width;
        private int height;
        private double frameRate;
        private int countFrames = 0;

        public VideoStream(int aviFile, double frameRate, Bitmap firstFrame)
        {
            this.aviFile = aviFile;
            this.frameRate = frameRate;
            this.width = firstFrame.Width;
            this.height = firstFrame.Height;
            this.aviStream = Avi.AVIFileCreateStream(aviFile, width, height, frameRate);
            AddFrame(firstFrame);
        }

        public int Width => width;

        public int Height => height;

        public double FrameRate => frameRate;

        public int CountFrames => countFrames;

        /// <summary>
        /// Appends a frame; a frame of another size is scaled to the stream's size.
        /// </summary>
        public void AddFrame(Bitmap bitmap)
        {
            using (Bitmap frame = new Bitmap(width, height, PixelFormat.Format24bppRgb))
            {
                using (Graphics graphics = Graphics.FromImage(frame))
                {
                    graphics.DrawImage(bitmap, 0, 0, width, height);
                }
                BitmapData data = frame.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.ReadOnly, PixelFormat.Format24bppRgb);
                int stride = (width * 3 + 3) & ~3;
                byte[] bytes = new byte[Avi.GetFrameSize(width, height)];
                // DIB rows run bottom-up
                for (int y = 0; y < height; y++)
                {
                    Marshal.Copy(data.Scan0 + y * data.Stride, bytes, (height - 1 - y) * stride, width * 3);
                }
                frame.UnlockBits(data);
                Avi.AVIStreamWrite(aviStream, bytes);
            }
            countFrames++;
        }

        /// <summary>
        /// Copies the frames written so far into a new AVI file holding only this stream.
        /// </summary>
        public override void ExportStream(string fileName)
        {
            int file = Avi.AVIFileOpen(fileName);
            nint stream = Avi.AVIFileCreateStream(file, width, height, frameRate);
            for (int i = 0; i < countFrames; i++)
            {
                Avi.AVIStreamWrite(stream, Avi.AVIStreamRead(aviStream, i));
            }
            Avi.AVIStreamRelease(stream);
            Avi.AVIFileRelease(file);
        }
    } // End of class VideoStream
} // End of namespace AviFile
