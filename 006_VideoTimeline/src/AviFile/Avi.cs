using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace AviFile
{
    /// <summary>
    /// Managed replacement for the avifil32.dll calls (Windows only): files and streams are
    /// handles into tables kept here, and the file is written as an uncompressed RIFF AVI
    /// (one video stream of 24-bit DIB frames, 'idx1' index).
    /// </summary>
    public static class Avi
    {
        public const int AVIERR_OK = 0;
        public const int AVIERR_BADHANDLE = -1;

        const int AVIF_HASINDEX = 0x10;
        const int AVIIF_KEYFRAME = 0x10;

        static readonly Dictionary<int, AviFileWriter> files = new Dictionary<int, AviFileWriter>();
        static readonly Dictionary<nint, int> streams = new Dictionary<nint, int>();
        static int lastHandle = 0;

        /// <summary>
        /// Creates the file (an existing one is overwritten) and returns its handle.
        /// </summary>
        public static int AVIFileOpen(string fileName)
        {
            lock (files)
            {
                files.Add(++lastHandle, new AviFileWriter(fileName));
                return lastHandle;
            }
        }

        /// <summary>
        /// Adds the video stream of width x height frames at frameRate to the file; returns the
        /// stream handle.
        /// </summary>
        public static nint AVIFileCreateStream(int aviFile, int width, int height, double frameRate)
        {
            lock (files)
            {
                AviFileWriter file = files[aviFile];
                file.Width = width;
                file.Height = height;
                file.FrameRate = frameRate;
                file.WriteHeaders();
                nint stream = ++lastHandle;
                streams.Add(stream, aviFile);
                return stream;
            }
        }

        /// <summary>
        /// Appends one frame: bottom-up BGR rows, each padded to 4 bytes.
        /// </summary>
        public static int AVIStreamWrite(nint aviStream, byte[] frame)
        {
            lock (files)
            {
                int aviFile;
                if (!streams.TryGetValue(aviStream, out aviFile))
                    return AVIERR_BADHANDLE;
                files[aviFile].WriteFrame(frame);
                return AVIERR_OK;
            }
        }

        /// <summary>
        /// Reads back the frame at index of a stream still open.
        /// </summary>
        public static byte[] AVIStreamRead(nint aviStream, int index)
        {
            lock (files)
                return files[streams[aviStream]].ReadFrame(index);
        }

        public static int AVIStreamRelease(nint aviStream)
        {
            lock (files)
                return streams.Remove(aviStream) ? AVIERR_OK : AVIERR_BADHANDLE;
        }

        /// <summary>
        /// Writes the index, completes the header sizes and closes the file.
        /// </summary>
        public static int AVIFileRelease(int aviFile)
        {
            lock (files)
            {
                AviFileWriter file;
                if (!files.TryGetValue(aviFile, out file))
                    return AVIERR_BADHANDLE;
                files.Remove(aviFile);
                file.Close();
                return AVIERR_OK;
            }
        }

        /// <summary>
        /// Bytes of one frame of the given size: rows of 3 bytes per pixel padded to 4.
        /// </summary>
        public static int GetFrameSize(int width, int height)
        {
            return ((width * 3 + 3) & ~3) * height;
        }

        class AviFileWriter
        {
            internal int Width;
            internal int Height;
            internal double FrameRate;
            readonly FileStream stream;
            readonly BinaryWriter writer;
            readonly List<long> offsets = new List<long>();
            readonly List<int> sizes = new List<int>();
            long avihFramesPos, strhLengthPos, moviPos;

            internal AviFileWriter(string fileName)
            {
                stream = new FileStream(fileName, FileMode.Create, FileAccess.ReadWrite);
                writer = new BinaryWriter(stream);
            }

            void FourCC(string code)
            {
                writer.Write(Encoding.ASCII.GetBytes(code));
            }

            internal void WriteHeaders()
            {
                int frameSize = GetFrameSize(Width, Height);
                int rate = (int)Math.Round(FrameRate * 1000);
                FourCC("RIFF"); writer.Write(0); FourCC("AVI ");
                FourCC("LIST"); writer.Write(4 + 64 + 12 + 64 + 48); FourCC("hdrl");
                FourCC("avih"); writer.Write(56);
                writer.Write((int)Math.Round(1000000 / FrameRate));
                writer.Write((int)(frameSize * FrameRate));
                writer.Write(0);
                writer.Write(AVIF_HASINDEX);
                avihFramesPos = stream.Position;
                writer.Write(0);                    // total frames
                writer.Write(0);
                writer.Write(1);                    // streams
                writer.Write(frameSize);
                writer.Write(Width);
                writer.Write(Height);
                writer.Write(new byte[16]);
                FourCC("LIST"); writer.Write(4 + 64 + 48); FourCC("strl");
                FourCC("strh"); writer.Write(56);
                FourCC("vids"); FourCC("DIB ");
                writer.Write(0);                    // flags
                writer.Write(0);                    // priority, language
                writer.Write(0);                    // initial frames
                writer.Write(1000);                 // scale
                writer.Write(rate);                 // rate: rate / scale frames per second
                writer.Write(0);                    // start
                strhLengthPos = stream.Position;
                writer.Write(0);                    // length in frames
                writer.Write(frameSize);
                writer.Write(-1);                   // quality
                writer.Write(0);                    // sample size: one frame per chunk
                writer.Write((short)0); writer.Write((short)0); writer.Write((short)Width); writer.Write((short)Height);
                FourCC("strf"); writer.Write(40);
                writer.Write(40);
                writer.Write(Width);
                writer.Write(Height);               // positive: bottom-up rows
                writer.Write((short)1);
                writer.Write((short)24);
                writer.Write(0);                    // BI_RGB
                writer.Write(frameSize);
                writer.Write(0); writer.Write(0); writer.Write(0); writer.Write(0);
                FourCC("LIST"); writer.Write(0);
                moviPos = stream.Position;
                FourCC("movi");
            }

            internal void WriteFrame(byte[] frame)
            {
                stream.Seek(0, SeekOrigin.End);
                offsets.Add(stream.Position);
                sizes.Add(frame.Length);
                FourCC("00db"); writer.Write(frame.Length);
                writer.Write(frame);
                if ((frame.Length & 1) != 0)
                    writer.Write((byte)0);
            }

            internal byte[] ReadFrame(int index)
            {
                stream.Position = offsets[index] + 8;
                byte[] frame = new byte[sizes[index]];
                stream.Read(frame, 0, frame.Length);
                stream.Seek(0, SeekOrigin.End);
                return frame;
            }

            internal void Close()
            {
                if (moviPos > 0)
                {
                    stream.Seek(0, SeekOrigin.End);
                    long moviEnd = stream.Position;
                    FourCC("idx1"); writer.Write(offsets.Count * 16);
                    for (int i = 0; i < offsets.Count; i++)
                    {
                        FourCC("00db");
                        writer.Write(AVIIF_KEYFRAME);
                        writer.Write((int)(offsets[i] - moviPos));
                        writer.Write(sizes[i]);
                    }
                    long end = stream.Position;
                    stream.Position = 4; writer.Write((int)(end - 8));
                    stream.Position = moviPos - 4; writer.Write((int)(moviEnd - moviPos));
                    stream.Position = avihFramesPos; writer.Write(offsets.Count);
                    stream.Position = strhLengthPos; writer.Write(offsets.Count);
                }
                writer.Close();
            }
        }
    }
}
