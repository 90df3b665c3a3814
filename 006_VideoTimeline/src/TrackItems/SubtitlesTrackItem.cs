/*
 * Holds a list of cues, a rule for picking one, and a text shape that draws it. When a frame is
 * blended, the sample time is turned into a time relative to the item's start, GetSubtitleAt picks
 * the cue, and its text is drawn through the shared text shape. On the timeline the item draws
 * with the subtitles background styles from the preferences. The record stores the selection rule,
 * the cues in milliseconds and then the text shape.
 */
using System;
using System.Drawing;
using System.IO;
using Lorbefen.MediaGis.Core;
using VideoTimeline.Engine;
using VideoTimeline.MediaDraw.Shapes;
using VideoTimeline.TracksCore;

namespace VideoTimeline.TrackItems
{
    /// <summary>
    /// Subtitles shown one cue at a time in a text shape.
    /// </summary>
    public class SubtitlesTrackItem : BaseTrackItem
    {
        Subtitles _Subtitles = new Subtitles();
        SubtitleSelection _SubtitleSelection;
        MediaTextExShape _TextShape;

        protected override int GetTrackItemID()
        {
            // A fixed id that replaces the registry lookup in TrackItem.
            return 10;
        }

        public SubtitlesTrackItem() : this(TimeSpan.Zero, TimeSpan.FromMilliseconds(1000), 1)
        {
        }

        public SubtitlesTrackItem(TimeSpan start, TimeSpan end, double height) : base(start, end, height)
        {
            _TextShape = new MediaTextExShape();
            // The subtitle text starts with no outline effect.
            _TextShape.OutlineEffect = OutlineEffect.None;
        }

        public Subtitles Subtitles
        {
            get { return _Subtitles; }
            set { _Subtitles = value; }
        }

        public SubtitleSelection SubtitleSelection
        {
            get { return _SubtitleSelection; }
            set { _SubtitleSelection = value; }
        }

        public MediaTextExShape TextShape
        {
            get { return _TextShape; }
            set { _TextShape = value; }
        }

        /// <summary>
        /// The cue showing at tsrel (time from the item's start), or null.
        /// </summary>
        public Subtitle GetSubtitleAt(TimeSpan tsrel)
        {
            if (_Subtitles.Count == 0)
                return null;
            if (_SubtitleSelection == SubtitleSelection.Sequential)
            {
                // Equal shares of Duration: with 3 cues and 9000 ms, tsrel 4500 ms gives
                // 4500*3/9000 = 1.5, truncated to index 1. Max(1, ...) keeps a zero duration from
                // dividing by zero.
                int index = (int)(tsrel.TotalMilliseconds * _Subtitles.Count / Math.Max(1, Duration.TotalMilliseconds));
                // Times before the start or past the end clamp to the first or last cue.
                return _Subtitles[Math.Max(0, Math.Min(_Subtitles.Count - 1, index))];
            }
            // Any selection other than Sequential uses the cues' own times. Ends are inclusive,
            // the first matching cue wins when cues overlap, and a gap between cues returns null.
            foreach (Subtitle subtitle in _Subtitles)
                if (tsrel >= subtitle.Start && tsrel <= subtitle.End)
                    return subtitle;
            return null;
        }

        public override void Draw(Track track, Grapher grapher, Graphics graphics, RectReal clipArea, ShapeDrawMode mode)
        {
            // The preference styles are copied in on every draw, so styles set on the item itself
            // are replaced before the base draws it.
            PenStyle.CopyFrom(TimelineGlobals.Preferences.SubtitlesBackgroundPenStyle);
            BrushStyle.CopyFrom(TimelineGlobals.Preferences.SubtitlesBackgroundBrushStyle);
            base.Draw(track, grapher, graphics, clipArea, mode);
            DrawLeftArrow(track, grapher, graphics, clipArea, mode);
        }

        public override void BlendImageAtSampleTime(TracksSource source, Track track, int trackno, Grapher grapher, Graphics graphics, TimeSpan tsabs, BaseTrackItem overlap, bool forceFull, ref Bitmap bitmap)
        {
            Subtitle subtitle = GetSubtitleAt(tsabs - TrackStart);
            // A missing cue or empty text leaves the bitmap as it is.
            if (subtitle == null || string.IsNullOrEmpty(subtitle.Dialog))
                return;
            // The one text shape is reused for every cue and keeps the last text drawn.
            _TextShape.Text = subtitle.Dialog;
            _TextShape.Draw(grapher, ref bitmap, graphics, grapher.CurrentParams.VisualWindow, null, ShapeDrawMode.Display);
        }

        public override void LoadFromStream(BinaryReader reader)
        {
            base.LoadFromStream(reader);
            // Version of this record, read and not checked.
            reader.ReadInt16();
            _SubtitleSelection = (SubtitleSelection)reader.ReadByte();
            _Subtitles.Clear();
            int count = reader.ReadInt32();
            for (int i = 0; i < count; i++)
            {
                Subtitle subtitle = new Subtitle();
                subtitle.Start = TimeSpan.FromMilliseconds(reader.ReadDouble());
                subtitle.End = TimeSpan.FromMilliseconds(reader.ReadDouble());
                subtitle.Dialog = reader.ReadString();
                _Subtitles.Add(subtitle);
            }
            _TextShape.LoadFromStream(reader);
        }

        public override void SaveToStream(BinaryWriter writer)
        {
            base.SaveToStream(writer);
            short version = 100;
            writer.Write(version);
            writer.Write((byte)_SubtitleSelection);
            writer.Write(_Subtitles.Count);
            foreach (Subtitle subtitle in _Subtitles)
            {
                writer.Write(subtitle.Start.TotalMilliseconds);
                writer.Write(subtitle.End.TotalMilliseconds);
                // A null Dialog is written as an empty string, so it loads back as empty.
                writer.Write(subtitle.Dialog ?? string.Empty);
            }
            _TextShape.SaveToStream(writer);
        }
    }
}
