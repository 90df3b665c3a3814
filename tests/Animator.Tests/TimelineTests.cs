using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Lorbefen.MediaGis.Core;
using VideoTimeline;
using VideoTimeline.CommanderCore;
using VideoTimeline.ImageFilter;
using VideoTimeline.MediaDraw;
using VideoTimeline.MediaDraw.DrawTracks;
using VideoTimeline.MediaDraw.EventsDef;
using VideoTimeline.MediaDraw.Shapes;
using VideoTimeline.TrackItems;
using VideoTimeline.TracksCore;
using Xunit;
using UndoAction = Lorbefen.MediaGis.WinForms.UndoAction;
using static Animator.Tests.TestHelpers;

namespace Animator.Tests
{
    /// <summary>
    /// The timeline project: tracks with image, text and animator items saved and opened, frames
    /// rendered from it, and items edited in the track control through its commander.
    /// </summary>
    public class TimelineTests
    {
        static readonly string Dir = Path.Combine(Path.GetTempPath(), "TimelineTests");

        static TimelineTests()
        {
            MediaGlobals.RegisterMediaShapes();
            Directory.CreateDirectory(Dir);
        }

        static string Picture(Color colour)
        {
            string file = Path.Combine(Dir, colour.Name + ".png");
            using (Bitmap bmp = new Bitmap(64, 48))
            {
                using (Graphics g = Graphics.FromImage(bmp))
                    g.Clear(colour);
                bmp.Save(file);
            }
            return file;
        }

        /// <summary>
        /// Three tracks: an animator item (0..3 s) holding a blue ellipse at x 100..300 that an
        /// EventMove shifts 300 to the right from 1 s to 2 s, a text item (0.5..1 s) and two
        /// pictures filling the frame, red (0..2 s) and green through an Invert filter (1.5..2.5 s).
        /// </summary>
        static TracksSource Project()
        {
            TracksSource source = new TracksSource();
            new MemSourceStorage(source).New();
            source.FrameRate = 30;
            Track animation = source.AddTrack("Animation"), text = source.AddTrack("Text"), picture = source.AddTrack("Picture");

            AnimatorTrackItem animator = new AnimatorTrackItem("anim", TimeSpan.Zero, TimeSpan.FromSeconds(3), 1);
            Layer layer = animator.Cad.Layers[0];
            MediaEllipseShape ellipse = new MediaEllipseShape(new PointReal(100, 100), new PointReal(300, 250));
            ellipse.BrushStyle.Style = FillStyle.Solid;
            ellipse.BrushStyle.Color = Color.Blue;
            int oid = layer.AddShape(ellipse);
            EventMove move = new EventMove(layer, oid) { X = 300, Y = 0, PositionMode = PositionMode.Relative, Delay = 1000, Duration = 1000, EasingFunction = EasingFunction.Linear };
            layer.Go(oid);
            AnimatorTrackItem.SaveShapeEvents(layer, new List<EventBase> { move });
            animation.AddTrackItem(animator);

            MultilineTextTrackItem hello = new MultilineTextTrackItem("Hello", TimeSpan.FromMilliseconds(500), TimeSpan.FromMilliseconds(1000), 1);
            hello.TextShape.Points[0] = new PointReal(400, 400);
            text.AddTrackItem(hello);
            picture.AddTrackItem(new ImageTrackItem(Picture(Color.Red), TimeSpan.Zero, TimeSpan.FromSeconds(2), 1));
            ImageTrackItem inverted = new ImageTrackItem(Picture(Color.Lime), TimeSpan.FromSeconds(1.5), TimeSpan.FromSeconds(2.5), 1);
            inverted.ImageShape.ImageFilterParams = new InvertParams();
            picture.AddTrackItem(inverted);
            return source;
        }

        /// <summary>One line per track and item: what the project holds, drawing included.</summary>
        static List<string> Describe(TracksSource source)
        {
            List<string> lines = new List<string> { $"{source.Width}x{source.Height} {source.FrameRate} fps {source.BackColor.ToArgb()}" };
            foreach (Track track in source.Tracks)
            {
                lines.Add($"{track.Name} {track.Visible} {track.Unlocked}");
                using (TrackItemStorageEnumerator items = track.GetTrackItemStorageEnumerator())
                    foreach (TrackItemStorage storage in items)
                    {
                        TrackItem item = storage.LoadTrackItem();
                        string line = $"  {item.GetType().Name} {item.Bounds}";
                        if (item is MultilineTextTrackItem text)
                            line += " " + text.TextShape.Text + " " + text.TextShape.Points[0];
                        if (item is ImageTrackItem image)
                            line += " " + image.ImageShape.ImageName + " " + image.ImageShape.ImageFilterParams.FilterType;
                        if (item is AnimatorTrackItem animator)
                        {
                            Layer layer = animator.Cad.Layers[0];
                            IShapeEnumerator shapes = layer.GetEnumerator();
                            shapes.Reset();
                            while (shapes.MoveNext())
                                line += $" {shapes.LoadShape().GetType().Name} {shapes.LoadShape().Bounds} "
                                    + string.Join(",", AnimatorTrackItem.LoadShapeEvents(layer, shapes).Select(e => $"{e.GetType().Name} {e.Delay} {e.Duration} {((EventMove)e).X}"));
                        }
                        lines.Add(line);
                    }
            }
            return lines;
        }

        [Fact]
        public void SavedProjectOpensTheSame()
        {
            TracksSource source = Project();
            source.Width = 320;
            source.Height = 240;
            source.BackColor = Color.Navy;
            source.Tracks[1].Unlocked = false;
            source.FileName = Path.Combine(Dir, "project.tlp");
            source.Save();

            TracksSource opened = new TracksSource();
            new MemSourceStorage(opened);
            opened.Open(source.FileName, null);

            Assert.Equal(Describe(source), Describe(opened));

            // Opening into a source that holds tracks replaces them.
            opened.AddTrack("Extra");
            opened.Open(source.FileName, null);
            Assert.Equal(Describe(source), Describe(opened));
        }

        [Fact]
        public void FrameShowsTheItemsOfItsTime()
        {
            TracksSource source = Project();
            Func<double, Bitmap> frame = ms => (Bitmap)source.GetImageAtSampleTime(TimeSpan.FromMilliseconds(ms), true);
            Bitmap at600 = frame(600), at1200 = frame(1200), at2700 = frame(2700);

            // The ellipse (world y 100..250, pixel rows 230..380) lies over the pictures, which
            // fill the frame; it has moved 300 px right by 2 s.
            Assert.Equal(Color.Red.ToArgb(), at600.GetPixel(5, 5).ToArgb());
            Assert.Equal(Color.Blue.ToArgb(), at600.GetPixel(200, 305).ToArgb());
            Assert.Equal(Color.Black.ToArgb(), at2700.GetPixel(5, 5).ToArgb());
            Assert.Equal(Color.Black.ToArgb(), at2700.GetPixel(200, 305).ToArgb());
            Assert.Equal(Color.Blue.ToArgb(), at2700.GetPixel(500, 305).ToArgb());
            // The green picture shows inverted; where the two overlap (1.5..2 s) one fades into the
            // other, so neither shows pure.
            Assert.Equal(Color.Magenta.ToArgb(), frame(2200).GetPixel(5, 5).ToArgb());
            Color fading = frame(1800).GetPixel(5, 5);
            Assert.True(fading.ToArgb() != Color.Red.ToArgb() && fading.ToArgb() != Color.Magenta.ToArgb() && fading.ToArgb() != Color.Lime.ToArgb(), fading.ToString());

            // The text (0.5..1 s) is drawn at 600 ms and gone at 1200 ms, around its corner (400, 80).
            int differing = 0;
            for (int y = 60; y < 160; y++)
                for (int x = 380; x < 600; x++)
                    if (at600.GetPixel(x, y) != at1200.GetPixel(x, y))
                        differing++;
            Assert.True(differing > 20, differing.ToString());

            // Past the last frame only the background is left; a hidden track is not drawn.
            Assert.Equal(Color.Black.ToArgb(), frame(3500).GetPixel(200, 305).ToArgb());
            source.Tracks[2].Visible = false;
            Assert.Equal(Color.Black.ToArgb(), frame(600).GetPixel(5, 5).ToArgb());

            // A picture whose file is gone is left out of its crossfade; the frame still comes.
            source.Tracks[2].Visible = true;
            File.Delete(Path.Combine(Dir, Color.Red.Name + ".png"));
            Assert.NotEqual(Color.Red.ToArgb(), frame(1800).GetPixel(5, 5).ToArgb());
        }

        static List<string> Items(TracksSource source)
        {
            List<string> items = new List<string>();
            foreach (Track track in source.Tracks)
                using (TrackItemStorageEnumerator en = track.GetTrackItemStorageEnumerator())
                    foreach (TrackItemStorage storage in en)
                        if (!storage.IsDeleted)
                        {
                            BaseTrackItem item = (BaseTrackItem)storage.LoadTrackItem();
                            items.Add($"{track.Name} {item.TrackStart.TotalMilliseconds:0} {item.TrackEnd.TotalMilliseconds:0}");
                        }
            return items;
        }

        /// <summary>A shown track control with three tracks, driven by a track commander.</summary>
        static Form Timeline(out TrackControl control, out TrackCommander commander)
        {
            Form form = new Form { Width = 800, Height = 300 };
            control = new TrackControl { Dock = DockStyle.Fill };
            form.Controls.Add(control);
            new MemSourceStorage(control.TracksSource);
            commander = new TrackCommander { TrackControl = control };
            form.Show();
            Application.DoEvents();
            for (int i = 1; i <= 3; i++)
                control.TracksSource.AddTrack("Track " + i);
            control.Repaint();
            return form;
        }

        /// <summary>
        /// Adds the item as the item dialogs do: the default action picks it up on the first track,
        /// the mouse carries it the given number of tracks down and drops it there.
        /// </summary>
        static void Add(TrackControl control, TrackCommander commander, BaseTrackItem item, int tracksDown)
        {
            ((TrackDefaultAction)commander.CurrentAction).StartAddingTrackItem(item);
            Point grab = control.Grapher.RealToPoint(new PointReal(item.Bounds.Xmin + control.Grapher.DistToRealX(20), item.Bounds.Center.Y));
            Point drop = new Point(grab.X, grab.Y + control.TrackPixelHeight * tracksDown);
            Mouse(control, "OnMouseMove", MouseButtons.Left, drop);
            Mouse(control, "OnMouseUp", MouseButtons.Left, drop);
        }

        [Fact]
        public void CommanderAddsAnItemAndMovesItWithUndoAndRedo()
        {
            using (Form form = Timeline(out TrackControl control, out TrackCommander commander))
            {
                Add(control, commander, new AudioTrackItem("a.wav", TimeSpan.FromSeconds(2), TimeSpan.FromSeconds(8), 1), 1);
                Track track = control.TracksSource.Tracks[1];
                int oid;
                using (TrackItemStorageEnumerator en = track.GetTrackItemStorageEnumerator())
                    oid = en.Cast<TrackItemStorage>().Single().Oid;
                BaseTrackItem added = (BaseTrackItem)track.LoadTrackItem(oid);
                // The mouse stands on a whole pixel, so the start may shift by up to one pixel.
                Assert.InRange(added.TrackStart.TotalMilliseconds, 2000 - control.Grapher.DistToRealX(1), 2000 + control.Grapher.DistToRealX(1));
                Assert.Equal(6000, added.Duration.TotalMilliseconds, 6);
                string[] placed = Items(control.TracksSource).ToArray();
                Assert.StartsWith("Track 2 ", placed.Single());

                // Move: click the item to select it, then drag it 100 px to the right.
                Point centre = control.Grapher.RealToPoint(added.Bounds.Center);
                Mouse(control, "OnMouseMove", MouseButtons.None, centre);
                Mouse(control, "OnMouseDown", MouseButtons.Left, centre);
                Mouse(control, "OnMouseUp", MouseButtons.Left, centre);
                Assert.Equal(1, control.Selection.SelectedCount);
                Mouse(control, "OnMouseDown", MouseButtons.Left, centre);
                for (int dx = 10; dx <= 100; dx += 10)
                    Mouse(control, "OnMouseMove", MouseButtons.Left, new Point(centre.X + dx, centre.Y));
                Mouse(control, "OnMouseUp", MouseButtons.Left, new Point(centre.X + 100, centre.Y));
                string moved = Items(control.TracksSource).Single();
                Assert.NotEqual(placed.Single(), moved);
                Assert.StartsWith("Track 2 ", moved);
                control.Undo.Undo();
                Assert.Equal(placed, Items(control.TracksSource));
                control.Redo.Redo();
                Assert.Equal(new[] { moved }, Items(control.TracksSource));
            }
        }

        [Fact]
        public void AnItemDroppedBelowTheLastTrackGoesOntoIt()
        {
            using (Form form = Timeline(out TrackControl control, out TrackCommander commander))
            {
                Add(control, commander, new AudioTrackItem("a.wav", TimeSpan.FromSeconds(2), TimeSpan.FromSeconds(8), 1), 5);
                Assert.StartsWith("Track 3 ", Items(control.TracksSource).Single());
            }
        }

        [Fact]
        public void UndoOfAMoveSkipsATrackRenamedSinceTheStep()
        {
            TrackControl control = new TrackControl();
            new MemSourceStorage(control.TracksSource);
            Track first = control.TracksSource.AddTrack("Track 1"), second = control.TracksSource.AddTrack("Track 2");
            int a = first.AddTrackItem(new AudioTrackItem("a.wav", TimeSpan.Zero, TimeSpan.FromSeconds(1), 1));
            int b = second.AddTrackItem(new AudioTrackItem("b.wav", TimeSpan.Zero, TimeSpan.FromSeconds(1), 1));
            control.Undo.BeginUndo(UndoAction.Transform);
            control.Undo.AddUndo(first, a, UndoAction.Transform);
            control.Undo.AddUndo(second, b, UndoAction.Transform);
            control.Undo.EndUndo();
            second.UpdateTrackItem(b, new AudioTrackItem("b.wav", TimeSpan.FromSeconds(5), TimeSpan.FromSeconds(6), 1));

            first.Name = "Renamed";
            control.Undo.Undo();
            Assert.Equal(0, ((BaseTrackItem)second.LoadTrackItem(b)).TrackStart.TotalMilliseconds);
            control.Dispose();
        }

        [Fact]
        public void AnimatorShapeWithANamelessMemoryLayerLoadsWhatFollowsIt()
        {
            MediaAnimatorShape saved = new MediaAnimatorShape(new PointReal(0, 0), new PointReal(100, 100)) { Duration = 1234 };
            saved.Cad.AddLayer("");
            saved.Cad.AddLayer("Top");
            MemoryStream stream = new MemoryStream();
            saved.SaveToStream(new BinaryWriter(stream));
            stream.Position = 0;

            MediaAnimatorShape loaded = new MediaAnimatorShape();
            loaded.LoadFromStream(new BinaryReader(stream));
            Assert.Equal(new[] { "Canvas", "Top" }, loaded.Cad.MemoryLayers.Keys);
            Assert.Equal(1234, loaded.Duration);
        }

        [Fact]
        public void ControlArrowsNudgeTheSelectionTenPixelsTheirWay()
        {
            using (Form form = Timeline(out TrackControl control, out TrackCommander commander))
            {
                Track track = control.TracksSource.Tracks[0];
                int oid = track.AddTrackItem(new AudioTrackItem("a.wav", TimeSpan.FromSeconds(10), TimeSpan.FromSeconds(16), 1));
                control.Selection.Add(track, oid);
                double start = ((BaseTrackItem)track.LoadTrackItem(oid)).TrackStart.TotalMilliseconds, ten = control.Grapher.DistToRealX(10);
                typeof(Control).GetMethod("OnKeyUp", Any).Invoke(control, new object[] { new KeyEventArgs(Keys.Control | Keys.Left) });
                Assert.Equal(start - ten, ((BaseTrackItem)track.LoadTrackItem(oid)).TrackStart.TotalMilliseconds, 0);
                typeof(Control).GetMethod("OnKeyUp", Any).Invoke(control, new object[] { new KeyEventArgs(Keys.Control | Keys.Right) });
                Assert.Equal(start, ((BaseTrackItem)track.LoadTrackItem(oid)).TrackStart.TotalMilliseconds, 0);
            }
        }

        [Fact]
        public void ArrowsMoveNothingWhileTransformsAreOff()
        {
            using (Form form = Timeline(out TrackControl control, out TrackCommander commander))
            {
                commander.DefaultCanTransform = false;
                Track track = control.TracksSource.Tracks[0];
                int oid = track.AddTrackItem(new AudioTrackItem("a.wav", TimeSpan.FromSeconds(10), TimeSpan.FromSeconds(16), 1));
                control.Selection.Add(track, oid);
                typeof(Control).GetMethod("OnKeyUp", Any).Invoke(control, new object[] { new KeyEventArgs(Keys.Left) });
                Assert.Equal(10000, ((BaseTrackItem)track.LoadTrackItem(oid)).TrackStart.TotalMilliseconds, 0);
            }
        }

        [Fact]
        public void ShapesAddedToAZappedDrawingLayerAreFound()
        {
            Layer layer = new AnimatorTrackItem("anim", TimeSpan.Zero, TimeSpan.FromSeconds(1), 1).Cad.Layers[0];
            layer.AddShape(new MediaEllipseShape(new PointReal(0, 0), new PointReal(10, 10)));
            layer.Zap();
            int first = layer.AddShape(new MediaEllipseShape(new PointReal(100, 100), new PointReal(200, 200)));
            int second = layer.AddShape(new MediaEllipseShape(new PointReal(300, 100), new PointReal(400, 200)));
            List<int> found = new List<int>();
            layer.RTree.Search(new RectReal(0, 0, 500, 500), found);
            Assert.Equal(new[] { first, second }, found);
        }

        [Fact]
        public void DrawTrackCommanderTellsAfterCommandWhenAnActionIsKilled()
        {
            using (DrawTrackCommander commander = new DrawTrackCommander())
            {
                List<string> ended = new List<string>();
                commander.AfterCommand += (sender, e) => ended.Add(e.ActionID);
                DrawTrackAction action = new DrawTrackDefaultAction { ActionID = "draw" };
                commander.KillAction(ref action);
                Assert.Equal(new[] { "draw" }, ended);
            }
        }

        [Fact]
        public void ControlClosesWithAStepLeftToRedo()
        {
            TrackControl control = new TrackControl();
            new MemSourceStorage(control.TracksSource);
            Track track = control.TracksSource.AddTrack("Track 1");
            int oid = track.AddTrackItem(new AudioTrackItem("a.wav", TimeSpan.Zero, TimeSpan.FromSeconds(1), 1));
            control.Selection.Add(track, oid);
            control.Undo.UndeleteFromSelection();
            control.Selection.DeleteSelection();
            control.Undo.Undo();
            Assert.True(control.Redo.CanRedo());
            control.Dispose();
        }
    }
}
