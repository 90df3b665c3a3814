/*
 * Tests the particle system at three levels. A bare emitter is stepped frame by frame with a fixed
 * time step, and the test checks particle count, position and energy against its steady rate and
 * lifetime. A custom-particles event is saved to a binary stream, loaded back and seeked to a
 * time, so its particles draw into a bitmap. A tween-to-zone event whose zones name a polygon is
 * expected to raise an ArgumentException that names the zone.
 */
using System;
using System.Drawing;
using System.IO;
using Lorbefen.MediaGis.Core;
using VideoTimeline;
using VideoTimeline.FlintSharp.Actions;
using VideoTimeline.FlintSharp.Counters;
using VideoTimeline.FlintSharp.Emitters;
using VideoTimeline.FlintSharp.Initializers;
using VideoTimeline.FlintSharp.Particles;
using VideoTimeline.FlintSharp.Zones;
using VideoTimeline.MediaDraw.CustomParticles;
using VideoTimeline.MediaDraw.EventsDef;
using Xunit;

namespace Animator.Tests
{
    public class ParticleTests
    {
        [Fact]
        public void EmitterCreatesMovesAgesAndRemovesParticles()
        {
            // Every particle starts at (100, 100) with velocity (0, 20) and a 1 s lifetime; Age
            // uses up that lifetime and Move applies the velocity on each update.
            Emitter emitter = new Emitter();
            emitter.Counter = new Steady(10);
            emitter.AddInitializer(new Position(new PointZone(new PointF(100, 100))));
            emitter.AddInitializer(new Velocity(new PointZone(new PointF(0, 20))));
            emitter.AddInitializer(new Lifetime(1));
            emitter.AddAction(new Age());
            emitter.AddAction(new Move());
            emitter.Start();

            // Five steps of 0.1 s make 0.5 s of emitter time.
            for (int i = 0; i < 5; i++)
                emitter.OnUpdateFrame(0.1f);
            // 10 a second for half a second; the oldest has moved down and lost energy.
            Assert.InRange(emitter.Particles.Count, 4, 5);
            // The ranges allow for when the first particle was born: at 20 px/s for about 0.5 s it
            // lies about 10 px below its start, and with a 1 s lifetime about half its energy is
            // left.
            Particle first = emitter.Particles[0];
            Assert.Equal(100f, first.X);
            Assert.InRange(first.Y, 109.9f, 110.1f);
            Assert.InRange(first.Energy, 0.45f, 0.55f);

            // Ten more steps bring the total to 1.5 s, past the first particle's 1 s lifetime.
            for (int i = 0; i < 10; i++)
                emitter.OnUpdateFrame(0.1f);
            // Lifetime 1 s: the first particles are gone and the count stays near one second's worth.
            Assert.DoesNotContain(first, emitter.Particles);
            Assert.InRange(emitter.Particles.Count, 9, 11);
            // No survivor has reached its 1 s lifetime, so expired particles have been removed
            // rather than kept.
            Assert.All(emitter.Particles, p => Assert.True(p.Age < 1));
        }

        [Fact]
        public void CustomParticlesEventSavesLoadsAndDrawsParticles()
        {
            using (Cad cad = new Cad())
            {
                cad.New();
                Layer layer = cad.Layers[cad.AddLayer("Shapes")];
                // A closed 10 by 10 square whose last point repeats the first; its bounds are set
                // before it is added to the layer.
                PolygonShape dot = new PolygonShape(new[]
                {
                    new PointReal(0, 0), new PointReal(10, 0), new PointReal(10, 10), new PointReal(0, 10), new PointReal(0, 0)
                });
                dot.UpdateBounds(null);
                int oid = layer.AddShape(dot);

                // The event is bound to the square through its layer and oid. A blast of 40
                // particles gets positions in the given rectangle, velocities from a disc of
                // radius 30, scale 6 and a 5 s lifetime, so none die within the 0.5 s seeked
                // below.
                EventCustomParticles saved = new EventCustomParticles(layer, oid);
                saved.Duration = 2000;
                saved.Counter = new BlastInfo { StartMin = 40 };
                saved.Initializers.Add(new PositionAbsoluteInfo { Zone = new RectangleZoneInfo { Rectangle = new RectReal(50, 50, 150, 150) } });
                saved.Initializers.Add(new VelocityInfo { Zone = new DiscZoneInfo { OuterRadius = 30 } });
                saved.Initializers.Add(new ScaleInitInfo { MinScale = 6, MaxScale = 6 });
                saved.Initializers.Add(new LifetimeInfo { MinLifetime = 5 });
                saved.Actions.Add(new AgeInfo());
                saved.Actions.Add(new MoveInfo());

                MemoryStream stream = new MemoryStream();
                saved.SaveToStream(new BinaryWriter(stream));
                stream.Position = 0;
                EventCustomParticles loaded = new EventCustomParticles(layer, oid);
                loaded.LoadFromStream(new BinaryReader(stream));

                // The reader ends exactly where the writer stopped, so load and save agree on the
                // layout of every counter, initializer and action.
                Assert.Equal(stream.Length, stream.Position);
                Assert.Equal(40, ((BlastInfo)loaded.Counter).StartMin);
                Assert.Equal(4, loaded.Initializers.Count);
                Assert.Equal(new RectReal(50, 50, 150, 150), ((RectangleZoneInfo)((PositionAbsoluteInfo)loaded.Initializers[0]).Zone).Rectangle);
                Assert.IsType<MoveInfo>(loaded.Actions[1]);

                // The window and the viewport are both 200 by 200, so one world unit maps to one
                // pixel of the frame.
                Grapher grapher = new Grapher(96, 96);
                grapher.SetViewPort(new Size(200, 200));
                grapher.SetWindow(new RectReal(0, 0, 200, 200));
                TracksSource source = new TracksSource();
                source.Width = 200;
                source.Height = 200;
                source.FrameRate = 25;

                using (Bitmap frame = new Bitmap(200, 200))
                using (Graphics graphics = Graphics.FromImage(frame))
                {
                    graphics.Clear(Color.White);
                    // Seeking (not sequential play) runs the emitter up to the asked time.
                    VideoTimeline.Engine.TimelineGlobals.PlayingSequentially = false;
                    // Start receives the source, the grapher and the frame; the particles are
                    // drawn only by AnimateAt.
                    loaded.Start(source, null, grapher, frame);
                    loaded.AnimateAt(TimeSpan.FromSeconds(0.5), graphics);

                    int drawn = 0;
                    for (int y = 0; y < 200; y++)
                        for (int x = 0; x < 200; x++)
                            if (frame.GetPixel(x, y).ToArgb() != Color.White.ToArgb())
                                drawn++;
                    // 40 particles of 6 pixels inside the window, some overlapping.
                    Assert.InRange(drawn, 200, 40 * 49);
                }
            }
        }

        [Fact]
        public void TweenToZoneNamesAZoneThatIsNoImageOrText()
        {
            using (Cad cad = new Cad())
            using (Bitmap frame = new Bitmap(200, 200))
            using (Graphics graphics = Graphics.FromImage(frame))
            {
                cad.New();
                Layer layer = cad.Layers[cad.AddLayer("Shapes")];
                PolygonShape box = TestHelpers.Square(0, 0, 10);
                box.Name = "box";
                EventParticleTweenToZone ev = new EventParticleTweenToZone(layer, layer.AddShape(box));
                // Both zones name the square by layer and shape name, "Shapes.box".
                ev.BitmapZone1 = "Shapes.box";
                ev.BitmapZone2 = "Shapes.box";
                // Start with a null source raises nothing; the error about the zone comes only
                // when the event animates.
                ev.Start(null, null, new Grapher(96, 96), frame);
                ArgumentException error = Assert.Throws<ArgumentException>(() => ev.AnimateAt(TimeSpan.FromSeconds(0.5), graphics));
                Assert.Contains("Shapes.box", error.Message);
            }
        }
    }
}
