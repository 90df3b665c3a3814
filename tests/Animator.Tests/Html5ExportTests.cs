using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;
using Animator.VideoUtils;
using DevExpress.XtraBars;
using Licensing;
using Lorbefen.MediaGis.Core;
using VideoTimeline;
using VideoTimeline.Engine;
using VideoTimeline.MediaDraw;
using VideoTimeline.MediaDraw.EventsDef;
using VideoTimeline.MediaDraw.Shapes;
using VideoTimeline.TrackItems;
using Xunit;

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
        const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;

        /// <summary>
        /// Runs Program.Main, builds the project in its main window, clicks the export item and,
        /// in the export dialog, the chrome button; then closes both windows. Returns whether the
        /// dialog opened with its customer fields enabled.
        /// </summary>
        static bool Export(Action<TracksSource> build)
        {
            bool customerFields = false;
            string other = Environment.GetEnvironmentVariable("XDG_DATA_HOME");
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", Home);
            MainForm before = Program.MainWindow;
            Exception failure = null;
            EventHandler idle = null;
            idle = (s, e) =>
            {
                MainForm form = Program.MainWindow;
                if (form == null || form == before || !form.Visible)
                    return;
                Application.Idle -= idle;
                TracksSource source = form.TracksEditor.TrackControl.TracksSource;
                using (Timer timer = new Timer { Interval = 100 })
                {
                    timer.Tick += (t, a) =>
                    {
                        Form dialog = Application.OpenForms.OfType<Frm_GenerateJavascript>().FirstOrDefault(f => f.Visible);
                        if (dialog == null)
                            return;
                        timer.Stop();
                        customerFields = ((Control)dialog.GetType().GetField("textEdit_custmerName", Any).GetValue(dialog)).Enabled;
                        dialog.BeginInvoke((Action)(() =>
                        {
                            try { Click(dialog, "bi_chrome"); }
                            catch (Exception ex) { failure = ex; }
                            dialog.Close();
                        }));
                    };
                    try
                    {
                        build(source);
                        timer.Start();
                        Click(form, "selectAllButton");
                    }
                    catch (Exception ex) { failure = failure ?? ex; }
                }
                source.HasChanged = false;
                form.Close();
            };
            Application.Idle += idle;
            typeof(Program).GetMethod("Main", Any).Invoke(null, null);
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", other);
            Lorbefen.MediaGis.Core.Globals.Preferences.GeneralError -= (GeneralErrorEventHandler)Delegate.CreateDelegate(
                typeof(GeneralErrorEventHandler), Program.MainWindow, typeof(MainForm).GetMethod("Preferences_GeneralError", Any));
            if (failure != null)
                ExceptionDispatchInfo.Capture(failure).Throw();
            return customerFields;
        }

        static void Click(Form form, string item)
        {
            BarItem barItem = (BarItem)form.GetType().GetField(item, Any).GetValue(form);
            ((ItemClickEventHandler)typeof(BarItem).GetField("ItemClick", Any).GetValue(barItem))(barItem, new ItemClickEventArgs(barItem));
        }

        [Fact]
        public void ExportWritesEngineAndProjectScriptsAndCopiesTheMedia()
        {
            string target = null;
            bool customerFields = Export(source =>
            {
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
                AnimatorTrackItem.SaveShapeEvents(layer, new List<EventBase> { new EventMove(layer, oid) { X = 400, Y = 0, PositionMode = PositionMode.Relative, Duration = 3000 } });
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
