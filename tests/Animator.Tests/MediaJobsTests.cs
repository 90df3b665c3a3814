using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Speech.AudioFormat;
using System.Speech.Synthesis;
using AviFile;
using VideoTimeline;
using VideoTimeline.Engine;
using VideoTimeline.TrackItems;
using Xunit;

namespace Animator.Tests
{
    /// <summary>
    /// The media jobs on their timeline parts: a video written from a project's frames, a sentence
    /// spoken into a text-to-speech item, and a video clip's frames read and shown on a track.
    /// </summary>
    public class MediaJobsTests
    {
        static readonly string Dir = Path.Combine(Path.GetTempPath(), "MediaJobsTests");

        static MediaJobsTests()
        {
            Directory.CreateDirectory(Dir);
        }

        static TracksSource Project(TrackItem item)
        {
            TracksSource source = new TracksSource();
            new MemSourceStorage(source).New();
            source.Width = 160;
            source.Height = 120;
            source.FrameRate = 10;
            source.AddTrack("Track").AddTrackItem(item);
            return source;
        }

        [Fact]
        public void CreatedVideoHoldsEveryFrame()
        {
            string picture = Path.Combine(Dir, "red.png");
            using (Bitmap bmp = new Bitmap(32, 24))
            {
                using (Graphics g = Graphics.FromImage(bmp))
                    g.Clear(Color.Red);
                bmp.Save(picture);
            }
            TracksSource source = Project(new ImageTrackItem(picture, TimeSpan.Zero, TimeSpan.FromSeconds(1.5), 1));
            string file = Path.Combine(Dir, "project.avi");

            // what Frm_CreateVideo does: every frame rendered, then written to the AVI file
            AviManager avi = new AviManager(file);
            VideoStream stream = null;
            for (int frame = 0; frame < source.TotalFrames; frame++)
                using (Bitmap bitmap = (Bitmap)source.GetImageFromFrame(frame, true))
                    if (stream == null)
                        stream = avi.AddVideoStream(source.FrameRate, bitmap);
                    else
                        stream.AddFrame(bitmap);
            avi.Close();

            FrameGrabber grabber = new FrameGrabber(file);
            Assert.Equal(15, grabber.FrameCount);
            Assert.Equal(new Size(160, 120), new Size(grabber.Width, grabber.Height));
            Assert.Equal(1.5, grabber.MediaLength, 1);
            using (Bitmap frame = (Bitmap)grabber.GetImage(7))
                Assert.Equal(Color.Red.ToArgb(), frame.GetPixel(80, 60).ToArgb());
        }

        [Fact]
        public void SpokenSentenceGivesItsLength()
        {
            string wave = Path.Combine(Dir, "speech.wav");
            using (SpeechSynthesizer speech = new SpeechSynthesizer())
            {
                Assert.NotEmpty(speech.GetInstalledVoices());
                speech.SetOutputToWaveFile(wave, new SpeechAudioFormatInfo(22050, AudioBitsPerSample.Sixteen, AudioChannel.Mono));
                speech.Speak("The quick brown fox jumps over the lazy dog.");
                speech.SetOutputToDefaultAudioDevice();
            }
            // 16-bit mono at 22050 Hz: 44100 bytes a second after the 44-byte header
            double seconds = (new FileInfo(wave).Length - 44) / 44100.0;
            Assert.InRange(seconds, 1.0, 10.0);

            TextToSpeechTrackItem item = new TextToSpeechTrackItem("fox", TimeSpan.FromSeconds(2), TimeSpan.FromSeconds(2 + seconds), 1);
            Assert.Equal(seconds * 1000, item.Bounds.Xmax - item.Bounds.Xmin, 0);
        }

        static int[] Mean(Bitmap bitmap)
        {
            long r = 0, g = 0, b = 0;
            for (int y = 0; y < bitmap.Height; y++)
                for (int x = 0; x < bitmap.Width; x++)
                {
                    Color c = bitmap.GetPixel(x, y);
                    r += c.R; g += c.G; b += c.B;
                }
            int n = bitmap.Width * bitmap.Height;
            return new[] { (int)(r / n), (int)(g / n), (int)(b / n) };
        }

        [Fact]
        public void AddedVideoShowsItsFramesOnTheTrack()
        {
            string clip = Path.Combine(Dir, "clip.mp4"), converted = Path.Combine(Dir, "clip.avi");
            Process.Start("ffmpeg", "-v error -y -f lavfi -i testsrc=duration=2:size=160x120:rate=10 \"" + clip + "\"").WaitForExit();
            // the conversion Frm_VideoAudioTrackItem runs
            Process.Start("ffmpeg", "-v error -y -i \"" + clip + "\" -aspect 4:3 -b 4000k -maxrate 10000k -r 25 \"" + converted + "\"").WaitForExit();

            FrameGrabber grabber = new FrameGrabber(converted);
            Assert.Equal(2.0, grabber.MediaLength, 1);
            Assert.InRange(grabber.FrameCount, 49, 51);
            Bitmap frame = (Bitmap)grabber.GetImageAtTime(1);
            Assert.Equal(new Size(160, 120), frame.Size);

            VideoAudioTrackItem item = new VideoAudioTrackItem(converted, TimeSpan.Zero, TimeSpan.FromSeconds(grabber.MediaLength), 1);
            Assert.IsType<AudioTrackItem>(item.TrackItems[1]);
            TracksSource source = Project(item);
            using (Bitmap shown = (Bitmap)source.GetImageAtSampleTime(TimeSpan.FromSeconds(1), true))
            {
                // the test pattern, not the black background: its mean colour matches the frame's
                int[] a = Mean(frame), b = Mean(shown);
                for (int i = 0; i < 3; i++)
                    Assert.InRange(b[i] - a[i], -20, 20);
                Assert.True(b[0] + b[1] + b[2] > 150);
            }
        }
    }
}
