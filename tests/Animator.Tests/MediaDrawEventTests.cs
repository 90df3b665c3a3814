/*
 * Checks how timeline events animate shapes over time, along with a few shape and utility
 * behaviours. Play puts a clone of the shape in a fresh Cad layer and fixes delay 1000 ms,
 * duration 1000 ms and linear easing before the test's own settings. It starts the event on a 200
 * x 200 grapher and frame, animates once at the time asked, and reloads the shape. Other tests
 * draw shapes directly or round-trip event settings through streams.
 */
using System;
using System.Drawing;
using System.IO;
using Lorbefen.MediaGis.Core;
using VideoTimeline.MediaDraw;
using VideoTimeline.MediaDraw.EventsDef;
using VideoTimeline.MediaDraw.Shapes;
using VideoTimeline.MediaDraw.Shapes.MoreShapes;
using Xunit;

namespace Animator.Tests
{
    public class MediaDrawEventTests
    {
        /// <summary>
        /// The animation runs from 1000 to 2000 ms, so 500 is before the start, 1500 is halfway and
        /// 3000 is after the end.
        /// </summary>
        const double Before = 500, During = 1500, After = 3000;

        static MediaDrawEventTests()
        {
            // Runs once for the class before any test. The guide shape is registered under its
            // name so that layers can load it back.
            MediaGlobals.RegisterMediaShapes();
            Globals.RegisterShape("MediaPolygonGuideShape", typeof(MediaPolygonGuideShape));
        }

        static MediaPolygonShape Box(double x, double y, double w, double h)
        {
            MediaPolygonShape shape = new MediaPolygonShape(new[]
            {
                new PointReal(x, y), new PointReal(x + w, y), new PointReal(x + w, y + h), new PointReal(x, y + h), new PointReal(x, y)
            });
            // Bounds are computed at creation without a grapher, so they are valid before any
            // drawing.
            shape.UpdateBounds(null);
            return shape;
        }

        static Grapher NewGrapher()
        {
            Grapher grapher = new Grapher(96, 96);
            // A 200 pixel viewport on a 200 unit window gives one unit per pixel.
            grapher.SetViewPort(new Rectangle(0, 0, 200, 200));
            grapher.SetWindow(0, 200, 0, 200);
            return grapher;
        }

        /// <summary>
        /// Plays a fresh event on a fresh copy of the shape at time ms (delay 1000, duration 1000,
        /// linear), as the timeline does for each frame, and returns the shape afterwards.
        /// </summary>
        static BaseShape Play<T>(BaseShape original, double ms, Action<T> setup, Bitmap frame = null) where T : EventBase
        {
            using (Cad cad = new Cad())
            {
                cad.New();
                Layer layer = cad.Layers[cad.AddLayer("Shapes")];
                // The clone leaves the caller's shape untouched, so one box is reused across
                // calls.
                int oid = layer.AddShape((BaseShape)original.Clone());
                // Each event type is built by reflection from the layer and the oid.
                T ev = (T)Activator.CreateInstance(typeof(T), layer, oid);
                ev.Delay = 1000;
                ev.Duration = 1000;
                ev.EasingFunction = EasingFunction.Linear;
                // setup runs after the defaults, so a test can also override delay, duration or
                // easing.
                setup(ev);
                frame = frame ?? new Bitmap(200, 200);
                using (Graphics graphics = Graphics.FromImage(frame))
                {
                    // Start comes before AnimateAt, and the result is reloaded from the layer by
                    // oid after animating.
                    ev.Start(null, null, NewGrapher(), frame);
                    ev.AnimateAt(TimeSpan.FromMilliseconds(ms), graphics);
                }
                return layer.LoadShape(ev.Oid);
            }
        }

        [Fact]
        public void MoveRotateAndScaleFollowTheirFrames()
        {
            BaseShape box = Box(0, 0, 20, 10);
            // A relative move of 100 in x puts the centre at 10 before, 60 halfway and 110 after.
            Action<EventMove> move = e => { e.X = 100; e.Y = 0; e.PositionMode = PositionMode.Relative; };
            Assert.Equal(10, Play(box, Before, move).Bounds.Center.X, 6);
            Assert.Equal(60, Play(box, During, move).Bounds.Center.X, 6);
            Assert.Equal(110, Play(box, After, move).Bounds.Center.X, 6);

            Action<EventRotate> rotate = e => e.RotationAngle = 90;
            Assert.Equal(20, Play(box, Before, rotate).Bounds.Width, 6);
            // Halfway, the 20 x 10 box is turned 45 degrees, so its bounding width is (20 + 10)
            // cos 45 = 30/√2.
            Assert.Equal(30 / Math.Sqrt(2), Play(box, During, rotate).Bounds.Width, 6);
            RectReal turned = Play(box, After, rotate).Bounds;
            Assert.Equal(10, turned.Width, 6);
            Assert.Equal(20, turned.Height, 6);

            // Scale runs from 100 to 300 percent: the width is 20, then 40 halfway, then 60 at the
            // end.
            Action<EventScale> scale = e => { e.ScaleFrom = 100; e.ScaleTo = 300; };
            Assert.Equal(20, Play(box, Before, scale).Bounds.Width, 6);
            Assert.Equal(40, Play(box, During, scale).Bounds.Width, 6);
            Assert.Equal(60, Play(box, After, scale).Bounds.Width, 6);
        }

        [Fact]
        public void ShowAndHideChangeVisibility()
        {
            MediaPolygonShape hidden = Box(0, 0, 10, 10);
            hidden.Visible = false;
            // Show on a hidden shape leaves it hidden before the delay and shown after.
            Assert.False(((IMediaShape)Play<EventShow>(hidden, Before, e => { })).Visible);
            Assert.True(((IMediaShape)Play<EventShow>(hidden, After, e => { })).Visible);

            MediaPolygonShape shown = Box(0, 0, 10, 10);
            shown.BrushStyle.Color = Color.Red;
            Assert.True(((IMediaShape)Play<EventHide>(shown, Before, e => { })).Visible);
            // Hide fades: halfway, the fill opacity is 0.5 and the shape is still visible, and
            // only after the end is it hidden.
            IMediaShape fading = (IMediaShape)Play<EventHide>(shown, During, e => { });
            Assert.True(fading.Visible);
            Assert.Equal(0.5, fading.FillOpacity, 2);
            Assert.False(((IMediaShape)Play<EventHide>(shown, After, e => { })).Visible);

            // a fading text keeps its font colour and fades its gradient's end colour
            MediaTextShape text = new MediaTextShape(new PointReal(0, 100), "Hi", 12, 0);
            text.FontStyle.BrushStyle.Color = Color.Red;
            text.FontStyle.BrushStyle.Style = FillStyle.QuickGradient;
            text.FontStyle.BrushStyle.QuickGradientParameters.ToColor = Color.Blue;
            BrushStyle font = ((MediaTextShape)Play<EventHide>(text, During, e => { })).FontStyle.BrushStyle;
            // Colours are compared without alpha, and then the gradient end's alpha must be near
            // half of 255, from 120 to 135.
            Assert.Equal(Color.Red.ToArgb() & 0xFFFFFF, font.Color.ToArgb() & 0xFFFFFF);
            Assert.Equal(Color.Blue.ToArgb() & 0xFFFFFF, font.QuickGradientParameters.ToColor.ToArgb() & 0xFFFFFF);
            Assert.InRange((int)font.QuickGradientParameters.ToColor.A, 120, 135);
        }

        [Fact]
        public void ShapeHandlesAndRotationKeepTheShapeDrawn()
        {
            Grapher grapher = NewGrapher();
            // the shaft handle, dragged onto itself, leaves the shaft as it was
            foreach (MediaBaseRectShape arrow in new MediaBaseRectShape[] { new MediaArrowShape(new PointReal(0, 0), new PointReal(120, 40)), new MediaDoubleArrowShape(new PointReal(0, 0), new PointReal(120, 40)) })
            {
                arrow.UpdateBounds(grapher);
                double before = (double)arrow.GetType().GetProperty("ArrowSemiHeightDelta").GetValue(arrow);
                // Control point 11 is set to its own position, and ArrowSemiHeightDelta, read by
                // reflection, must not change.
                arrow.UpdateControlPoint(grapher, 11, arrow.GetControlPoints(grapher)[11]);
                Assert.Equal(before, (double)arrow.GetType().GetProperty("ArrowSemiHeightDelta").GetValue(arrow), 6);
            }

            // a turned callout draws its body about its centre
            MediaRoundRectCalloutShape callout = new MediaRoundRectCalloutShape(new PointReal(60, 60), new PointReal(140, 120)) { RotateAngle = 0.2 };
            callout.UpdateBounds(grapher);
            Bitmap frame = new Bitmap(200, 200);
            using (Graphics graphics = Graphics.FromImage(frame))
            {
                graphics.Clear(Color.White);
                callout.Draw(grapher, ref frame, graphics, grapher.CurrentParams.VisualWindow, null, ShapeDrawMode.Normal);
            }
            // RotateAngle is 0.2, and pixel (100, 100), inside the turned body, must not be left
            // white after drawing.
            Assert.NotEqual(Color.White.ToArgb(), frame.GetPixel(100, 100).ToArgb());
        }

        [Fact]
        public void TypewriterShowsTheTextLetterByLetter()
        {
            MediaTextExShape text = new MediaTextExShape(new PointReal(0, 100), "Hello", 100, 20, 12, 0);
            Assert.Equal("Hello", ((MediaTextExShape)Play<EventTypewriterText>(text, Before, e => { })).Text);
            Assert.Equal("Hel", ((MediaTextExShape)Play<EventTypewriterText>(text, During, e => { })).Text);
            Assert.Equal("Hello", ((MediaTextExShape)Play<EventTypewriterText>(text, After, e => { })).Text);
        }

        [Fact]
        public void ClipRegionPaintsOnlyInsideTheGuide()
        {
            MediaPolygonShape square = Box(0, 0, 100, 100);
            square.BrushStyle.Style = FillStyle.Solid;
            square.BrushStyle.Color = Color.Red;
            using (Cad cad = new Cad())
            {
                cad.New();
                Layer layer = cad.Layers[cad.AddLayer("Shapes")];
                int oid = layer.AddShape(square);
                // The guide covers 0 to 50 on both axes and is named clip, so the event refers to
                // it as Shapes.clip.
                MediaPolygonGuideShape guide = new MediaPolygonGuideShape(Box(0, 0, 50, 50).Points);
                guide.Name = "clip";
                layer.AddShape(guide);

                foreach (double ms in new[] { Before, After })
                {
                    // The square is written back before each pass, since the previous pass may
                    // have changed its visibility.
                    layer.UpdateShape(oid, square);
                    EventClipRegion clip = new EventClipRegion(layer, oid);
                    clip.Delay = 1000;
                    clip.ClippingShapeName = "Shapes.clip";
                    using (Bitmap frame = new Bitmap(200, 200))
                    using (Graphics graphics = Graphics.FromImage(frame))
                    {
                        clip.Start(null, null, NewGrapher(), frame);
                        clip.AnimateAt(TimeSpan.FromMilliseconds(ms), graphics);
                        // Before the delay nothing is drawn and the square stays visible. After
                        // it, the square paints red only inside the guide and is itself hidden.
                        bool clipped = ms > clip.Delay;
                        // Real (25, 25) is pixel (25, 175), inside the guide; (75, 75) is outside.
                        Assert.Equal(clipped ? Color.Red.ToArgb() : 0, frame.GetPixel(25, 175).ToArgb());
                        Assert.Equal(0, frame.GetPixel(75, 125).ToArgb());
                        Assert.Equal(!clipped, ((IMediaShape)layer.LoadShape(oid)).Visible);
                    }
                }
            }
        }

        [Fact]
        public void EventSettingsAreSavedAndLoadedBack()
        {
            EventTransformToAreaGuide saved = new EventTransformToAreaGuide(null, 3);
            saved.Delay = 250;
            saved.Duration = 4000;
            saved.EasingFunction = EasingFunction.EaseOutBounce;
            saved.AreaGuide = "Shapes.target";
            saved.ApplyScale = false;
            saved.FollowPath = true;
            saved.AnimationType = AnimationType.FlyToObjectPosition;
            saved.AnimationPath = "Shapes.path";

            MemoryStream stream = new MemoryStream();
            saved.SaveToStream(new BinaryWriter(stream));
            stream.Position = 0;
            EventTransformToAreaGuide loaded = new EventTransformToAreaGuide(null, 3);
            loaded.LoadFromStream(new BinaryReader(stream));

            // The stream must be fully consumed, so the save and the load cover the same bytes.
            Assert.Equal(stream.Length, stream.Position);
            Assert.Equal(250, loaded.Delay);
            Assert.Equal(4000, loaded.Duration);
            Assert.Equal(EasingFunction.EaseOutBounce, loaded.EasingFunction);
            Assert.Equal("Shapes.target", loaded.AreaGuide);
            // ApplyMove was never set yet comes back true.
            Assert.True(loaded.ApplyMove);
            Assert.False(loaded.ApplyScale);
            Assert.True(loaded.FollowPath);
            Assert.Equal(AnimationType.FlyToObjectPosition, loaded.AnimationType);
            Assert.Equal("Shapes.path", loaded.AnimationPath);

            EventZoomSequence zoom = new EventZoomSequence(null, 1);
            zoom.InitialZoomShapeName = "Shapes.all";
            zoom.Sequence.Add(new SequenceItem { ShapeName = "Shapes.a", Effect = SequenceTargetZoom.FitWidth, KeepDuration = TimeSpan.FromMilliseconds(700) });
            EventZoomSequence zoomCopy = new EventZoomSequence(null, 1);
            // CopyFrom carries the initial zoom name and the sequence items with their settings.
            zoomCopy.CopyFrom(zoom);
            Assert.Equal("Shapes.all", zoomCopy.InitialZoomShapeName);
            Assert.Single(zoomCopy.Sequence);
            Assert.Equal(SequenceTargetZoom.FitWidth, zoomCopy.Sequence[0].Effect);
            Assert.Equal(700, zoomCopy.Sequence[0].KeepDuration.TotalMilliseconds);
        }

        [Fact]
        public void UrlIsValidOnlyWhenTheWholeTextIsOne()
        {
            // A full URL with a port, path, query, escapes and fragment passes, and so does an
            // IPv6 host. Plain words and a URL holding angle brackets fail.
            Assert.True(MediaDrawUtils.IsValidUrl("https://www.example.com:8080/maps/@37.4,-122.1?q=a+b&x=%20#top"));
            Assert.True(MediaDrawUtils.IsValidUrl("http://[::1]/images/photo.png"));
            Assert.False(MediaDrawUtils.IsValidUrl("not a url"));
            Assert.False(MediaDrawUtils.IsValidUrl("http://example.com/<b>"));
        }
    }
}
