using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using Licensing;
using Lorbefen.MediaGis.Core;
using VideoTimeline;
using VideoTimeline.Engine;
using VideoTimeline.MediaDraw;
using VideoTimeline.MediaDraw.EventsDef;
using VideoTimeline.MediaDraw.Shapes;
using VideoTimeline.TrackItems;
using Xunit;
using static Animator.Tests.TestHelpers;

namespace Animator.Tests
{
    /// <summary>
    /// The HTML5 export (M32), run from the program's start: a project with a moving shape, texts,
    /// an image and a sound exported with a browser button of the export dialog into the default
    /// page template's folders.
    /// </summary>
    public class Html5ExportTests
    {
        static readonly string Home = Path.Combine(Path.GetTempPath(), "Html5ExportTests");

        /// <summary>
        /// Runs Program.Main, builds the project in its main window, clicks the export item and,
        /// in the export dialog, the chrome button; then closes both windows. Returns whether the
        /// dialog opened with its customer fields enabled.
        /// </summary>
        static bool Export(Action<TracksSource> build)
        {
            bool customerFields = false;
            Start(Home, form =>
            {
                build(form.TracksEditor.TrackControl.TracksSource);
                Click(form, "generateJavascriptButton", dialog =>
                {
                    customerFields = Field<System.Windows.Forms.Control>(dialog, "textEdit_custmerName").Enabled;
                    Click(dialog, "bi_chrome");
                    dialog.Close();
                });
            });
            return customerFields;
        }

        [Fact]
        public void ExportWritesEngineAndProjectScriptsAndCopiesTheMedia()
        {
            string target = null;
            // the export is run in a culture that writes a decimal comma
            System.Globalization.CultureInfo culture = System.Globalization.CultureInfo.CurrentCulture;
            bool customerFields;
            try
            {
                customerFields = Export(source =>
                {
                    System.Globalization.CultureInfo.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
                    string media = TimelineGlobals.Preferences.MediaPath;
                    target = Path.Combine(TimelineGlobals.Preferences.HtmlTemplatesPath, "canvasDefault");
                    foreach (string folder in new[] { "images", "js", "sounds" })
                        if (Directory.Exists(Path.Combine(target, folder)))
                            Directory.Delete(Path.Combine(target, folder), true);
                    using (Bitmap bmp = new Bitmap(40, 30))
                        bmp.Save(Path.Combine(media, "picture.png"));
                    // the export copies the sound as it is
                    File.WriteAllBytes(Path.Combine(media, "sound.wav"), new byte[44]);

                    AnimatorTrackItem item = new AnimatorTrackItem("drawing", TimeSpan.Zero, TimeSpan.FromSeconds(4), 1);
                    Layer layer = item.Cad.Layers[0];
                    MediaRoundRectangleShape rect = new MediaRoundRectangleShape(new PointReal(40, 300), new PointReal(160, 380));
                    rect.UpdateBounds(null);
                    int oid = layer.AddShape(rect);
                    layer.Go(oid);
                    AnimatorTrackItem.SaveShapeEvents(layer, new List<EventBase> { new EventMove(layer, oid) { X = 400.5, Y = 0, PositionMode = PositionMode.Relative, Duration = 3000 } });
                    MediaTextExShape text = new MediaTextExShape(new PointReal(200, 260), "Hello canvas", 400, 80, 28, 0);
                    text.UpdateBounds(null);
                    layer.AddShape(text);
                    // a text bound with the editor's bind item: the page fills in the customer fields, so
                    // the dialog asks for them from its first opening
                    MediaTextExShape bound = new MediaTextExShape(new PointReal(200, 100), "Text", 400, 80, 28, 0) { BindingText = "Hi [Customer.Name] [Customer.LastName]" };
                    bound.UpdateBounds(null);
                    layer.AddShape(bound);
                    MediaImageShape image = new MediaImageShape(new PointReal(600, 300), new PointReal(720, 380), "picture.png");
                    image.UpdateBounds(null);
                    layer.AddShape(image);
                    source.Tracks[0].AddTrackItem(item);
                    source.Tracks[1].AddTrackItem(new AudioTrackItem(Path.Combine(media, "sound.wav"), TimeSpan.Zero, TimeSpan.FromSeconds(2), 1));
                });
            }
            finally
            {
                System.Globalization.CultureInfo.CurrentCulture = culture;
            }

            Assert.True(customerFields);
            string js = Path.Combine(target, "js");
            string[] names = { "TracksData.js", "TracksPheno.js", "TracksAnimation.js" };
            string data = File.ReadAllText(Path.Combine(js, names[0]));
            // the engine, minified as the dialog's fixed option asks, is the data script
            foreach (string type in new[] { "RectangleShape", "EventMove", "TracksSource" })
                Assert.Contains("function " + type + "(", data);
            string animation = File.ReadAllText(Path.Combine(js, "TracksAnimation.js"));
            Assert.Contains("function animation(", animation);
            Assert.Contains("new EventMove", animation);
            Assert.Contains("400.5", animation);
            Assert.Contains("Hello canvas", animation);
            Assert.Contains("Hi [Customer.Name] [Customer.LastName]", animation);
            Assert.Contains("this.source.replaceurlparms();", animation);
            Assert.Contains("images/picture.png", animation);
            Assert.Contains("sounds/sound.wav", animation);
            Assert.True(File.Exists(Path.Combine(target, "images", "picture.png")));
            Assert.True(File.Exists(Path.Combine(target, "sounds", "sound.wav")));

            string node = Array.Find((Environment.GetEnvironmentVariable("PATH") ?? "").Split(Path.PathSeparator), p => File.Exists(Path.Combine(p, "node")));
            if (node == null)
                return;
            foreach (string name in names)
                using (Process check = Process.Start(new ProcessStartInfo(Path.Combine(node, "node"), "--check \"" + Path.Combine(js, name) + "\"") { UseShellExecute = false }))
                {
                    check.WaitForExit();
                    Assert.Equal(0, check.ExitCode);
                }
        }
    }
}
