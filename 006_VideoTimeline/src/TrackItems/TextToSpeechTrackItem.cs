/*
 * Represents a timeline item that holds text to be spoken, with speech settings (token, volume)
 * and the audio format to produce it in: sample rate, bits per sample and channel layout. The
 * properties store values with no validation. SaveToStream and LoadFromStream write and read them
 * in one fixed order after the base item's data, guarded by a version number. Draw paints the
 * item's box with the text-to-speech styles from preferences, then a voice icon and the text.
 */
using System;
using System.Drawing;
using System.IO;

using Lorbefen.MediaGis.Core;
using VideoTimeline.TracksCore;
using VideoTimeline.Engine;
using System.Speech.AudioFormat;
using System.Reflection;

namespace VideoTimeline.TrackItems
{
    public class TextToSpeechTrackItem : BaseTrackItem
    {
        #region Members
        /// <summary>
        /// Spoken text; saved behind a presence flag, so null and empty both reload as an empty
        /// string.
        /// </summary>
        string _Text;
        /// <summary>
        /// Saved only by format 101 and later; stays null on a new item until set or loaded.
        /// </summary>
        string _BindingText;
        string _SpeechToken;
        int _SpeechVolume = 100;

        /// <summary>
        /// Default audio output format is 44100 samples per second, 8-bit, stereo; each value is
        /// saved and reloaded as is.
        /// </summary>
        int _SamplesPerSecond = 44100;
        AudioBitsPerSample _BitsPerSample = AudioBitsPerSample.Eight;
        AudioChannel _Channel = AudioChannel.Stereo;

        #endregion
        protected override int GetTrackItemID() { return 9; }
        #region Constructor
        /// <summary>
        /// Default item: empty text spanning 0 to 1000 ms, with height 1.
        /// </summary>
        public TextToSpeechTrackItem()
            : this(string.Empty, TimeSpan.FromMilliseconds(0), TimeSpan.FromMilliseconds(1000), 1)
        {
        }

        public TextToSpeechTrackItem(string text, TimeSpan start, TimeSpan end, double height)
            : base(start, end, height)
        {
            _Text = text;
        }
        #endregion
        #region Properties
        public string Text
        {
            get { return _Text; }
            set { _Text = value; }
        }
        public string BindingText
        {
            get { return _BindingText; }
            set { _BindingText = value; }
        }
        public string SpeechToken
        {
            get { return _SpeechToken; }
            set { _SpeechToken = value; }
        }
        public int SpeechVolume
        {
            get { return _SpeechVolume; }
            set { _SpeechVolume = value; }
        }
        public int SamplesPerSecond
        {
            get { return _SamplesPerSecond; }
            set { _SamplesPerSecond = value; }
        }
        public AudioBitsPerSample BitsPerSample
        {
            get { return _BitsPerSample; }
            set { _BitsPerSample = value; }
        }
        public AudioChannel Channel
        {
            get { return _Channel; }
            set { _Channel = value; }
        }
        #endregion
        #region Storage
        /// <summary>
        /// Appends this item's fields after the base data; LoadFromStream must read them back in
        /// exactly this order.
        /// </summary>
        public override void SaveToStream(BinaryWriter writer)
        {
            base.SaveToStream(writer);

            // Version 101 marks that the binding text follows at the end; a reader skips it for
            // version 100 or lower.
            Int16 version = 101;
            writer.Write(version);

            // Each optional string is a flag byte (1 present, 0 absent), followed by the string
            // only when present.
            byte b = (!String.IsNullOrEmpty(_Text)) ? (byte)1 : (byte)0;
            writer.Write(b);
            if (b != 0)
                writer.Write(_Text);

            b = (!String.IsNullOrEmpty(_SpeechToken)) ? (byte)1 : (byte)0;
            writer.Write(b);
            if (b != 0)
                writer.Write(_SpeechToken);

            writer.Write(_SpeechVolume);

            writer.Write(_SamplesPerSecond);

            // Enum values are narrowed to one byte, so they round-trip only while the underlying
            // value fits in 0 to 255.
            b = (byte)_BitsPerSample;
            writer.Write(b);

            b = (byte)_Channel;
            writer.Write(b);

            // Binding text goes last, so records from earlier versions simply end before it.
            b = (!String.IsNullOrEmpty(_BindingText)) ? (byte)1 : (byte)0;
            writer.Write(b);
            if (b != 0)
                writer.Write(_BindingText);
        }
        public override void LoadFromStream(BinaryReader reader)
        {
            base.LoadFromStream(reader);

            Int16 version = reader.ReadInt16();

            _Text = reader.ReadByte() != 0 ? reader.ReadString() : string.Empty;
            _SpeechToken = reader.ReadByte() != 0 ? reader.ReadString() : string.Empty;
            _SpeechVolume = reader.ReadInt32();
            _SamplesPerSecond = reader.ReadInt32();
            _BitsPerSample = (AudioBitsPerSample)reader.ReadByte();
            _Channel = (AudioChannel)reader.ReadByte();

            // A version 100 record leaves whatever binding text the object already had.
            if (version > 100)
            {
                _BindingText = reader.ReadByte() != 0 ? reader.ReadString() : string.Empty;
            }
        }
        #endregion
        #region Drawing
        public override void Draw(Track track, Grapher grapher, Graphics graphics, RectReal clipArea, ShapeDrawMode mode)
        {
            // Styles are copied from preferences on every draw and before base.Draw, so the base
            // frame uses them.
            PenStyle.CopyFrom(TimelineGlobals.Preferences.Text2SpeechBackgroundPenStyle);
            BrushStyle.CopyFrom(TimelineGlobals.Preferences.Text2SpeechBackgroundBrushStyle);

            base.Draw(track, grapher, graphics, clipArea, mode);

            // Icon and caption are drawn only in normal and selected modes; other modes get just
            // the base drawing.
            if (mode == ShapeDrawMode.Normal || mode == ShapeDrawMode.Selected)
            {
                Rectangle r = grapher.RealToRect(Globals.ClipBoxToArea(this.Bounds, clipArea));
                // The icon box is a square of the clipped height, narrowed to the clipped width,
                // then shrunk by 2 pixels per side; a 20-pixel-high item gives a 16 by 16 icon.
                Rectangle box = new Rectangle(r.Left, r.Top, r.Height, r.Height);
                if (box.Width > r.Width)
                    box.Width = r.Width;
                box.Inflate(-2, -2);

                // draw the voice image
                Assembly a = typeof(VideoTimeline.TracksSource).Assembly;

                // The icon is read from embedded resources on every call; if the resource is
                // missing, only the icon is skipped.
                using (Stream s = a.GetManifestResourceStream("VideoTimeline.Resources.voice.png"))
                {
                    if (s != null)
                    {
                        using (Bitmap t = new Bitmap(s))
                        {
                            graphics.DrawImage(t, box);
                        }
                        s.Close();
                    }
                }
                DrawLeftArrow(track, grapher, graphics, clipArea, mode);
                // The caption box starts 2 pixels past the icon width; with a 16-pixel icon the
                // text begins 18 pixels into the item.
                int imageWidth = box.Width;
                box = r;
                box.Offset(imageWidth + 2, 0);
                // When the icon fills the item, no room is left and the caption is skipped.
                if (box.Left < r.Right)
                {
                    using (Brush br = new SolidBrush(Color.Black))
                    {
                        using (Font f = new Font("Tahoma", 8, GraphicsUnit.Point))
                        {
                            SizeF size = graphics.MeasureString(_Text, f);
                            // Width is cut back to the item's right edge only when the measured
                            // text would run past it.
                            if (box.Left + size.Width > r.Right)
                            {
                                box.Width = r.Right - box.Left;
                            }

                            StringFormat format = new StringFormat();
                            format.Alignment = StringAlignment.Near;
                            // Text sits at the bottom of the box on one line, with an ellipsis
                            // when cut.
                            format.LineAlignment = StringAlignment.Far;
                            format.FormatFlags |= StringFormatFlags.NoWrap;
                            format.Trimming = StringTrimming.EllipsisCharacter;
                            graphics.DrawString(_Text, f, br, box, format);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Leaves the bitmap untouched, so this item adds nothing to rendered frames.
        /// </summary>
        public override void BlendImageAtSampleTime(TracksSource source, Track track, int trackno, Grapher grapher, Graphics graphics, TimeSpan tsabs, BaseTrackItem overlap, bool forceFull, ref Bitmap bitmap)
        {
            // nothing to do
        }
        #endregion
    }
}
