using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using System.Windows.Forms;
using DevExpress.XtraLayout;
using Licensing;
using Lorbefen.MediaGis.Core;
using VideoTimeline.MediaDraw;
using VideoTimeline.MediaDraw.CustomParticles;
using VideoTimeline.MediaDraw.EventsDef;
using VideoTimeline.MediaDraw.Shapes;
using VideoTimeline.MemCad;
using VideoTimeline.TrackItems;
using Xunit;
using static Animator.Tests.ModalWindows;
using static Animator.Tests.TestHelpers;

namespace Animator.Tests
{
    /// <summary>
    /// Event editors as the drawing editor's event list opens them: DialogHelpers.EditEvent picks
    /// the kind's form, the test edits one setting and presses OK, and the event is stored on the
    /// shape's row (AnimatorTrackItem.SaveShapeEvents) and read back.
    /// </summary>
    public class EventEditorTests : IDisposable
    {
        /// <summary>Stands in for the drawing editor window: only its drawing is asked for.</summary>
        class Host : RealProxy
        {
            readonly MemoryCad cad;
            public Host(MemoryCad cad) : base(typeof(IDrawEditorHost)) { this.cad = cad; }
            public override IMessage Invoke(IMessage msg)
            {
                IMethodCallMessage call = (IMethodCallMessage)msg;
                return new ReturnMessage(call.MethodName == "get_SourceCad" ? cad : null, null, 0, call.LogicalCallContext, call);
            }
        }

        readonly MemoryCad cad = new AnimatorTrackItem().Cad;
        readonly Layer layer;
        readonly int oid;

        public EventEditorTests()
        {
            MediaGlobals.RegisterMisaNos();
            layer = cad.Layers[0];
            oid = layer.AddShape(new MediaEllipseShape(new PointReal(0, 0), new PointReal(8, 8)));
            EditorSession.Host = (IDrawEditorHost)new Host(cad).GetTransparentProxy();
        }

        public void Dispose()
        {
            EditorSession.Host = null;
        }

        /// <summary>Edits the event in its editor (one setting, then OK), saves it with the shape and loads it back.</summary>
        T EditSaveLoad<T>(T ev, string editor, string field, object value) where T : EventBase
        {
            return EditSaveLoad(ev, editor, f => { Set(f, field, value); PressOk(f); });
        }

        T EditSaveLoad<T>(T ev, string editor, Action<Form> answer) where T : EventBase
        {
            bool ok = false;
            List<string> shown = Answer(() => ok = DialogHelpers.EditEvent(null, ev), answer);
            Assert.Equal(new[] { editor }, shown);
            Assert.True(ok);
            layer.Go(oid);
            AnimatorTrackItem.SaveShapeEvents(layer, new List<EventBase> { ev });
            layer.CancelFilter();
            return (T)Assert.Single(AnimatorTrackItem.LoadShapeEvents(layer, oid));
        }

        [Fact]
        public void MoveRotateAndScaleEditorsKeepTheirSettings()
        {
            Assert.Equal(42, EditSaveLoad(new EventMove(layer, oid), "Frm_EventMove", "spinX", 42m).X);
            Assert.Equal(33, EditSaveLoad(new EventRotate(layer, oid), "Frm_EventRotate", "txtRotationAngle", "33").RotationAngle);
            Assert.Equal(2.5, EditSaveLoad(new EventScale(layer, oid), "Frm_EventScale", "_tbxTo", "2.5").ScaleTo);
        }

        [Fact]
        public void ShowAndHideEditorsKeepTheirSettings()
        {
            Assert.Equal(700, EditSaveLoad(new EventShow(layer, oid), "Frm_EventShow", "textEditDelay", 700).Delay);
            Assert.Equal(800, EditSaveLoad(new EventHide(layer, oid), "Frm_EventHide", "ceDelay", 800).Delay);
        }

        [Fact]
        public void ImageFilterEditorsKeepTheirSettings()
        {
            Assert.Equal(9, EditSaveLoad(new EventImageGaussianBlur(layer, oid), "Frm_EventImageGaussianBlur", "spinEndRadius", 9m).ParamsEnd.Radius);
            Assert.Equal(1200, EditSaveLoad(new EventImageJitter(layer, oid), "Frm_EventImageJitter", "ceDuration", 1200).Duration);
        }

        [Fact]
        public void ParticleEditorsKeepTheirSettings()
        {
            Assert.Equal(5, EditSaveLoad(new EventParticleSnow(layer, oid), "Frm_EventParticleSnow", "spinRunAhead", 5m).RunAhead);
        }

        [Fact]
        public void ParticleBuilderMakesAnEffectThatDrawsParticles()
        {
            EventCustomParticles ev = new EventCustomParticles(layer, oid);
            Queue<string> picks = new Queue<string>(new[] { "Position", "Lifetime", "Move" });
            Action<Form> pick = f =>
            {
                ListBox list = Field<ListBox>(f, f.GetType().Name == "Frm_AddAction" ? "actionListBox" : "initializerListBox");
                list.SelectedIndex = list.Items.IndexOf(picks.Dequeue());
                Field<Button>(f, "okButton").PerformClick();
            };
            Action<Form> build = f =>
            {
                ListBox counters = Field<ListBox>(f, "counterList");
                counters.SelectedIndex = counters.Items.IndexOf("Steady");
                // the builder's add buttons, each on its tab page (their names and captions are swapped, the handlers are not)
                Action<string, string> add = (page, button) =>
                {
                    Field<TabbedControlGroup>(f, "tabsGroup").SelectedTabPage = Field<LayoutControlGroup>(f, page);
                    Answer(Field<Button>(f, button).PerformClick, pick);
                };
                add("counterEditorGroup", "activityDownButton");
                // the new Position initializer's editor: emit from a disc zone
                ListBox zones = Field<ListBox>(Controls(f).First(c => c.GetType().Name == "UCInitializerPosition"), "_lstZones");
                zones.SelectedIndex = zones.Items.IndexOf("Disc");
                add("counterEditorGroup", "activityDownButton");
                add("activityRootGroup", "activityEditDownButton");
                Field<Button>(f, "cancelButton").PerformClick();
            };
            EventCustomParticles loaded = EditSaveLoad(ev, "Frm_EventCustomParticles", build);

            Assert.IsType<SteadyInfo>(loaded.Counter);
            Assert.IsType<DiscZoneInfo>(((PositionInfo)loaded.Initializers[0]).Zone);
            Assert.IsType<LifetimeInfo>(loaded.Initializers[1]);
            Assert.IsType<MoveInfo>(Assert.Single(loaded.Actions));

            Grapher grapher = new Grapher(96, 96);
            grapher.SetViewPort(new Size(200, 200));
            grapher.SetWindow(new RectReal(-100, -100, 100, 100));
            VideoTimeline.TracksSource source = new VideoTimeline.TracksSource { Width = 200, Height = 200, FrameRate = 25 };
            using (Bitmap frame = new Bitmap(200, 200))
            using (Graphics graphics = Graphics.FromImage(frame))
            {
                graphics.Clear(Color.White);
                VideoTimeline.Engine.TimelineGlobals.PlayingSequentially = false;
                loaded.Start(source, null, grapher, frame);
                loaded.AnimateAt(TimeSpan.FromSeconds(1), graphics);
                int drawn = 0;
                for (int y = 0; y < 200; y++)
                    for (int x = 0; x < 200; x++)
                        if (frame.GetPixel(x, y).ToArgb() != Color.White.ToArgb())
                            drawn++;
                Assert.True(drawn > 0);
            }
        }
    }
}
