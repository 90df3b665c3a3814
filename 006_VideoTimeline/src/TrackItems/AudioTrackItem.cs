/*
 * Describes a sound clip on the timeline and maps its volume and fade settings to and from a
 * five-point polyline drawn over the clip's box. GetVolumePeaks turns Volume, FadeInPercent and
 * FadeOutPercent into point positions in timeline units. SetVolumePeaks reads edited points back
 * and stores them through the clamping property setters. Draw paints the box, the envelope and the
 * file's name, and the stream methods persist the clip after the base item data.
 */
using System;
using System.Drawing;
using System.IO;
using Lorbefen.MediaGis.Core;
using VideoTimeline.Engine;
using VideoTimeline.TracksCore;

namespace VideoTimeline.TrackItems
{
    /// <summary>
    /// A sound clip. Volume (0..1) and the fade-in and fade-out lengths (fractions of the
    /// duration) are edited on the timeline as a five-point envelope over the item's box.
    /// </summary>
    public class AudioTrackItem : BaseTrackItem
    {
        string _FileName;
        string _AudioUrl;
        string _FieldName;
        /// <summary>
        /// Full volume by default, and both fades start at zero, so a new clip's envelope rises
        /// vertically at both ends to the top of the box.
        /// </summary>
        double _Volume = 1.0;
        double _FadeInPercent;
        double _FadeOutPercent;

        protected override int GetTrackItemID()
        {
            return 4;
        }

        public AudioTrackItem() : this(string.Empty, TimeSpan.Zero, TimeSpan.FromMilliseconds(1000), 1)
        {
        }

        public AudioTrackItem(string fileName, TimeSpan start, TimeSpan end, double height) : base(start, end, height)
        {
            _FileName = fileName;
        }

        public string FileName
        {
            get { return _FileName; }
            set { _FileName = value; }
        }

        /// <summary>
        /// Where the exported page loads the sound from instead of a copied file.
        /// </summary>
        public string AudioUrl
        {
            get { return _AudioUrl; }
            set { _AudioUrl = value; }
        }

        /// <summary>
        /// A data field that supplies the file name when the project is filled from data.
        /// </summary>
        public string FieldName
        {
            get { return _FieldName; }
            set { _FieldName = value; }
        }

        public double Volume
        {
            get { return _Volume; }
            // All three setters clamp to 0..1, so 1.4 becomes 1 and -0.2 becomes 0; LoadFromStream
            // assigns the fields directly and skips this clamping.
            set { _Volume = Math.Max(0, Math.Min(1, value)); }
        }

        public double FadeInPercent
        {
            get { return _FadeInPercent; }
            set { _FadeInPercent = Math.Max(0, Math.Min(1, value)); }
        }

        public double FadeOutPercent
        {
            get { return _FadeOutPercent; }
            set { _FadeOutPercent = Math.Max(0, Math.Min(1, value)); }
        }

        /// <summary>
        /// The volume envelope: bottom-left, end of fade-in, middle, start of fade-out,
        /// bottom-right. fadeInEnd and fadeOutStart are the times (ms) of points 1 and 3.
        /// </summary>
        public PolylineTrackItem GetVolumePeaks(Track track, out double fadeInEnd, out double fadeOutStart)
        {
            RectReal b = Bounds;
            double duration = b.Xmax - b.Xmin;
            // Worked example: Bounds X 1000..5000 and Y -1..0, with Volume 0.5, FadeInPercent 0.25
            // and FadeOutPercent 0.1, give level -0.5, fadeInEnd 2000, fadeOutStart 4600 and a
            // middle point at 3300.
            double level = b.Ymin + _Volume * (b.Ymax - b.Ymin);
            fadeInEnd = b.Xmin + _FadeInPercent * duration;
            fadeOutStart = b.Xmax - _FadeOutPercent * duration;
            // The first and last points sit on Bounds.Ymin, the zero-volume level, at the clip's
            // ends, so the envelope climbs from zero to the level and falls back.
            PolylineTrackItem peaks = new PolylineTrackItem(new PointReal[] {
                new PointReal(b.Xmin, b.Ymin),
                new PointReal(fadeInEnd, level),
                new PointReal((fadeInEnd + fadeOutStart) / 2, level),
                new PointReal(fadeOutStart, level),
                new PointReal(b.Xmax, b.Ymin) });
            peaks.PenStyle.Color = Color.DarkGreen;
            return peaks;
        }

        /// <summary>
        /// Takes volume and fades back from an edited envelope.
        /// </summary>
        public void SetVolumePeaks(Track track, PolylineTrackItem peaks)
        {
            RectReal b = Bounds;
            double duration = b.Xmax - b.Xmin;
            double height = b.Ymax - b.Ymin;
            // Each ratio is guarded against a zero-size box; when the height or the duration is
            // zero, the matching values are left as they were.
            if (height > 0)
                Volume = (peaks.Points[2].Y - b.Ymin) / height;
            if (duration > 0)
            {
                // Reverses GetVolumePeaks: with X 1000..5000, point 1 at 2000 gives (2000 - 1000)
                // / 4000 = 0.25 and point 3 at 4600 gives (5000 - 4600) / 4000 = 0.1; out-of-box
                // points are clamped by the setters.
                FadeInPercent = (peaks.Points[1].X - b.Xmin) / duration;
                FadeOutPercent = (b.Xmax - peaks.Points[3].X) / duration;
            }
        }

        public override void Draw(Track track, Grapher grapher, Graphics graphics, RectReal clipArea, ShapeDrawMode mode)
        {
            PenStyle.CopyFrom(TimelineGlobals.Preferences.AudioBackgroundPenStyle);
            BrushStyle.CopyFrom(TimelineGlobals.Preferences.AudioBackgroundBrushStyle);
            base.Draw(track, grapher, graphics, clipArea, mode);
            if (!IsVisibleInRect(clipArea))
                return;
            double fadeInEnd, fadeOutStart;
            PolylineTrackItem peaks = GetVolumePeaks(track, out fadeInEnd, out fadeOutStart);
            peaks.Draw(track, grapher, graphics, clipArea, mode);
            // Only the file part of the path is shown, drawn 2 px inside the visible part of the
            // box.
            if (!string.IsNullOrEmpty(_FileName))
            {
                Rectangle rect = grapher.RealToRect(Globals.ClipBoxToArea(Bounds, clipArea));
                using (Font font = new Font("Arial", 8f))
                    graphics.DrawString(Path.GetFileName(_FileName), font, Brushes.Black, rect.Left + 2, rect.Top + 2);
            }
            DrawLeftArrow(track, grapher, graphics, clipArea, mode);
        }

        static string ReadString(BinaryReader reader)
        {
            // Reads the presence byte written by WriteString; a 0 yields string.Empty without
            // reading a string.
            return reader.ReadByte() != 0 ? reader.ReadString() : string.Empty;
        }

        static void WriteString(BinaryWriter writer, string value)
        {
            // Null and empty are both written as a single 0 byte, so either one loads back as
            // string.Empty.
            writer.Write(string.IsNullOrEmpty(value) ? (byte)0 : (byte)1);
            if (!string.IsNullOrEmpty(value))
                writer.Write(value);
        }

        public override void LoadFromStream(BinaryReader reader)
        {
            base.LoadFromStream(reader);
            // Fields are read in the exact order SaveToStream writes them, after reading past the
            // version short.
            reader.ReadInt16();
            _FileName = ReadString(reader);
            _AudioUrl = ReadString(reader);
            _FieldName = ReadString(reader);
            _Volume = reader.ReadDouble();
            _FadeInPercent = reader.ReadDouble();
            _FadeOutPercent = reader.ReadDouble();
        }

        public override void SaveToStream(BinaryWriter writer)
        {
            base.SaveToStream(writer);
            short version = 100;
            writer.Write(version);
            WriteString(writer, _FileName);
            WriteString(writer, _AudioUrl);
            WriteString(writer, _FieldName);
            writer.Write(_Volume);
            writer.Write(_FadeInPercent);
            writer.Write(_FadeOutPercent);
        }
    }
}
