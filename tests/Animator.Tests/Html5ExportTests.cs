using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using Lorbefen.MediaGis.Core;
using VideoTimeline;
using VideoTimeline.MediaDraw;
using VideoTimeline.MediaDraw.EventsDef;
using VideoTimeline.MediaDraw.Shapes;
using VideoTimeline.TrackItems;
using Xunit;

namespace Animator.Tests
{
    /// <summary>
    /// The HTML5 export (M32): a project with a moving shape, a text and an image written by
    /// Source2JavaScript into the three scripts the export dialog saves.
    /// </summary>
    public class Html5ExportTests
    {
        static readonly string Dir = Path.Combine(Path.GetTempPath(), "Html5ExportTests");

        [Fact]
        public void ExportWritesEngineAndProjectScripts()
        {
            MediaGlobals.RegisterMisaNos();
            string media = Path.Combine(Dir, "media"), images = Path.Combine(Dir, "images"), js = Path.Combine(Dir, "js");
            Directory.CreateDirectory(media);
            Directory.CreateDirectory(images);
            Directory.CreateDirectory(js);
            using (Bitmap bmp = new Bitmap(40, 30))
                bmp.Save(Path.Combine(media, "picture.png"));
            Globals.Preferences.ImagesPath = media;
            VideoTimeline.Engine.TimelineGlobals.Preferences.MediaPath = media;

            TracksSource source = new TracksSource();
            new MemSourceStorage(source).New();
            source.Width = 800;
            source.Height = 450;
            source.FrameRate = 25;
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
            MediaImageShape image = new MediaImageShape(new PointReal(600, 300), new PointReal(720, 380), "picture.png");
            image.UpdateBounds(null);
            layer.AddShape(image);
            source.AddTrack("Track 1").AddTrackItem(item);

            // what Frm_GenerateJavascript.LaunchNetworkBrowser does with its default options
            Grapher grapher = new Grapher(96, 96);
            grapher.SetViewPort(0, 0, 800, 450);
            grapher.SetWindow(0, source.Width, 0, source.Height);
            List<string> files = source.Source2JavaScript(grapher, false, false, true, images, "images/", true, true, Path.Combine(Dir, "sounds"), "sounds/", "animation", false);
            string[] names = { "TracksData.js", "TracksPheno.js", "TracksAnimation.js" };
            for (int i = 0; i < names.Length; i++)
                File.WriteAllText(Path.Combine(js, names[i]), files[i]);

            // the engine scripts, their comments stripped, head the data script
            foreach (string part in new[] { "Base.js", "Shapes.RectangleShape.js", "Events.EventMove.js" })
                using (StreamReader reader = new StreamReader(typeof(TracksSource).Assembly.GetManifestResourceStream("VideoTimeline.Resources.Html5Canvas." + part)))
                    for (string line; (line = reader.ReadLine()) != null; )
                        if (line.Trim().Length > 0 && !line.Contains("//"))
                            Assert.Contains(line, files[0]);
            string animation = File.ReadAllText(Path.Combine(js, "TracksAnimation.js"));
            Assert.Contains("function animation(canvas)", animation);
            Assert.Contains("new EventMove()", animation);
            Assert.Contains("Hello canvas", animation);
            Assert.Contains("images/picture.png", animation);
            Assert.True(File.Exists(Path.Combine(images, "picture.png")));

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
