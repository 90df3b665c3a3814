using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using Lorbefen.MediaGis.Core;
using VideoTimeline.TracksCore;

namespace VideoTimeline
{
    /// <summary>
    /// Keeps the tracks of a source in memory (MemTrackStorage) and reads and writes them as one
    /// binary project file at TracksSource.FileName: a header with the source settings, then per
    /// track its name, flags and item records (each record is the item's own binary layout, an
    /// animator item with its whole drawing).
    /// </summary>
    public class MemSourceStorage : BaseSourceStorage
    {
        const string SIGNATURE = "VideoTimeline.Tracks";
        const short VERSION = 100;

        BinaryReader _Reader;

        public MemSourceStorage(TracksSource source)
            : base(source)
        {
            source.Storage = this;
        }

        /// <summary>
        /// Empties the source for a new project: no tracks, default settings, no file name.
        /// </summary>
        public void New()
        {
            TracksSource.Close();
            TracksSource.ResetProperties();
            TracksSource.FileName = null;
            TracksSource.HasChanged = false;
        }

        /// <summary>
        /// Reads the source settings from the file being opened and applies them.
        /// </summary>
        public override object LoadSourceHeader()
        {
            BinaryReader reader = _Reader;
            if (reader.ReadString() != SIGNATURE)
                throw new InvalidDataException(TracksSource.FileName);
            reader.ReadInt16();
            TracksSource source = TracksSource;
            source.Width = reader.ReadInt32();
            source.Height = reader.ReadInt32();
            source.FrameRate = reader.ReadDouble();
            source.BackColor = Color.FromArgb(reader.ReadInt32());
            source.SampleRateAudio = reader.ReadInt32();
            source.SmoothingMode = (SmoothingMode)reader.ReadInt32();
            source.VideoPixelFormat = (System.Drawing.Imaging.PixelFormat)reader.ReadInt32();
            source.Description = reader.ReadString();
            source.PosterImage = reader.ReadString();
            source.PosterImageUrl = reader.ReadString();
            source.BackgroundCompositeOperation = reader.ReadString();
            source.DefaultTrackCount = reader.ReadInt32();
            return source;
        }

        /// <summary>
        /// Writes the source settings; header is the BinaryWriter of the file.
        /// </summary>
        public override void SaveSourceHeader(object header)
        {
            BinaryWriter writer = (BinaryWriter)header;
            TracksSource source = TracksSource;
            writer.Write(SIGNATURE);
            writer.Write(VERSION);
            writer.Write(source.Width);
            writer.Write(source.Height);
            writer.Write(source.FrameRate);
            writer.Write(source.BackColor.ToArgb());
            writer.Write(source.SampleRateAudio);
            writer.Write((int)source.SmoothingMode);
            writer.Write((int)source.VideoPixelFormat);
            writer.Write(source.Description ?? string.Empty);
            writer.Write(source.PosterImage ?? string.Empty);
            writer.Write(source.PosterImageUrl ?? string.Empty);
            writer.Write(source.BackgroundCompositeOperation ?? string.Empty);
            writer.Write(source.DefaultTrackCount);
        }

        public override void Open(ProgressEventHandler progress)
        {
            TracksSource source = TracksSource;
            using (FileStream fs = new FileStream(source.FileName, FileMode.Open, FileAccess.Read))
            {
                _Reader = new BinaryReader(fs);
                try
                {
                    source.Close();
                    LoadSourceHeader();
                    int count = _Reader.ReadInt32();
                    OnProgress(progress, ProgressStage.Starting, 0, count);
                    for (int i = 0; i < count; i++)
                    {
                        Track track = new Track(source, _Reader.ReadString());
                        track.Visible = _Reader.ReadBoolean();
                        track.Unlocked = _Reader.ReadBoolean();
                        ((MemTrackStorage)track.Storage).LoadFromStream(_Reader);
                        track.Open();
                        source.Tracks.Add(track);
                        OnProgress(progress, ProgressStage.Updating, i + 1, count);
                    }
                    OnProgress(progress, ProgressStage.Ending, count, count);
                }
                finally
                {
                    _Reader = null;
                }
            }
        }

        public override void Save()
        {
            TracksSource source = TracksSource;
            using (FileStream fs = new FileStream(source.FileName, FileMode.Create, FileAccess.Write))
            {
                BinaryWriter writer = new BinaryWriter(fs);
                SaveSourceHeader(writer);
                writer.Write(source.Tracks.Count);
                foreach (Track track in source.Tracks)
                {
                    writer.Write(track.Name ?? string.Empty);
                    writer.Write(track.Visible);
                    writer.Write(track.Unlocked);
                    ((MemTrackStorage)track.Storage).SaveToStream(writer);
                }
                writer.Flush();
            }
        }

        void OnProgress(ProgressEventHandler progress, ProgressStage stage, int position, int max)
        {
            if (progress != null)
                progress(this, new ProgressEventArgs(stage, TracksSource.FileName, 0, max, position));
        }
    }
}
