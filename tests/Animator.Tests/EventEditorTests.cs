using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Animator.MediaDrawEditor;
using DevExpress.XtraLayout;
using Lorbefen.MediaGis.Core;
using VideoTimeline.ImageFilter;
using VideoTimeline.MediaDraw.CustomParticles;
using VideoTimeline.MediaDraw.EventsDef;
using VideoTimeline.MediaDraw.Shapes;
using VideoTimeline.TrackItems;
using Xunit;
using static Animator.Tests.DrawingEditorTests;
using static Animator.Tests.ModalWindows;
using static Animator.Tests.TestHelpers;

namespace Animator.Tests
{
    /// <summary>
    /// Event editors as a user reaches them: in the drawing editor, opened from the main window,
    /// a shape is drawn and picked and its event list (inspectorEventsItem) opened; the list's
    /// item for the kind opens its editor (DialogHelpers.EditEvent), the test edits one setting
    /// and presses OK, and closing the list stores the event on the shape's row, read back here.
    /// </summary>
    public class EventEditorTests
    {
        /// <summary>An editor's answer: one setting, then OK.</summary>
        static Action<Form> Setting(string field, object value)
        {
            return f => { Set(f, field, value); PressOk(f); };
        }

        /// <summary>
        /// Opens the drawn shape's event list, takes the step there (it returns the windows it
        /// opened, the editor only) and closes the list, which stores the events; they are read back.
        /// </summary>
        static List<EventBase> InEventList(Frm_AnimatorEditor ed, string editor, Func<Form, List<string>> step)
        {
            List<string> shown = null;
            Select(ed, 1);
            Click(ed, "inspectorEventsItem", f =>
            {
                Assert.True(OnScreen(f));
                shown = step(f);
                f.Close();
            });
            Assert.Equal(new[] { editor }, shown);
            return AnimatorTrackItem.LoadShapeEvents(Canvas(ed), 1);
        }

        /// <summary>Adds the event through the event list's item for its kind, its editor answered; the event as stored.</summary>
        static T AddEvent<T>(Frm_AnimatorEditor ed, string item, string editor, Action<Form> answer) where T : EventBase
        {
            return Assert.IsType<T>(InEventList(ed, editor, f => Click(f, item, answer)).Last());
        }

        /// <summary>Opens the drawing editor on a new item, draws a shape in it and runs the job.</summary>
        static void OnAShape(Action<Frm_AnimatorEditor> job)
        {
            Edit(NewItem(), ed =>
            {
                Draw(ed, "roundRectangleItem", 100, 100, 300, 200);
                job(ed);
            });
        }

        [Fact]
        public void MoveRotateAndScaleEditorsKeepTheirSettings()
        {
            OnAShape(ed =>
            {
                // the delay box emptied as a user does, in its text box
                EventMove move = AddEvent<EventMove>(ed, "barButtonItem_Move", "Frm_EventMove", f => { Set(f, "spinX", 42m); Field<Control>(f, "ceDelay").Controls[0].Text = ""; PressOk(f); });
                Assert.Equal(42, move.X);
                Assert.Equal(0, move.Delay);
                Assert.Equal(33, AddEvent<EventRotate>(ed, "barButtonItem_Rotate", "Frm_EventRotate", Setting("txtRotationAngle", "33")).RotationAngle);
                Assert.Equal(2.5, AddEvent<EventScale>(ed, "barButtonItem_Scale", "Frm_EventScale", Setting("_tbxTo", "2.5")).ScaleTo);
            });
        }

        [Fact]
        public void ScaleEditorKeepsTheScaleForANonNumericEntryAndTakesAnEmptyTimeAsZero()
        {
            OnAShape(ed =>
            {
                EventScale scale = AddEvent<EventScale>(ed, "barButtonItem_Scale", "Frm_EventScale", f =>
                {
                    Set(f, "_tbxFrom", "abc");
                    Set(f, "_tbxTo", "2.5");
                    Set(f, "_tbxDelay", "");
                    Set(f, "_tbxDuration", "");
                    PressOk(f);
                });
                Assert.Equal(100, scale.ScaleFrom);
                Assert.Equal(2.5, scale.ScaleTo);
                Assert.Equal(new[] { 0.0, 0.0 }, new[] { scale.Delay, scale.Duration });
            });
        }

        [Fact]
        public void FilterPropertyEditorWithNoPropertyShownLeavesTheEvent()
        {
            OnAShape(ed =>
            {
                // The drawn shape becomes a filters shape: Pixelate has listed properties, Invert none.
                MediaImageFiltersShape filters = new MediaImageFiltersShape(new PointReal(100, 100), new PointReal(300, 200));
                filters.FilterParameters.Add(new PixelateParams { Id = "p" });
                filters.FilterParameters.Add(new InvertParams { Id = "i" });
                Canvas(ed).UpdateShape(1, filters);
                Canvas(ed).Go(1);
                AnimatorTrackItem.SaveShapeEvents(Canvas(ed), new List<EventBase>
                {
                    new EventImageFilterPropertyValue(Canvas(ed), 1) { FilterId = "p", PropertyName = "Gone", PropertyValue = 3 },
                    new EventImageFilterPropertyValue(Canvas(ed), 1) { FilterId = "p", PropertyName = "NumPixels", PropertyValue = 5 },
                });
                Canvas(ed).CancelFilter();
                Func<int, Action<Form>, List<EventBase>> edit = (row, answer) => InEventList(ed, "Frm_EventImageFilterPropertyValue", f =>
                {
                    Field<ListBox>(f, "listBoxControl_Events").SelectedIndex = row;
                    return Answer(Field<Button>(f, "simpleButton_Edit").PerformClick, answer);
                });
                // the stored property is not among the filter's
                edit(0, PressOk);
                // the user switches to the filter without properties
                List<EventBase> events = edit(1, f => { Field<ListBox>(f, "dglCBFilters").SelectedIndex = 1; PressOk(f); });
                EventImageFilterPropertyValue gone = (EventImageFilterPropertyValue)events[0], pixels = (EventImageFilterPropertyValue)events[1];
                Assert.Equal(new object[] { "p", "Gone", 3 }, new[] { gone.FilterId, gone.PropertyName, gone.PropertyValue });
                Assert.Equal(new object[] { "p", "NumPixels", 5 }, new[] { pixels.FilterId, pixels.PropertyName, pixels.PropertyValue });
            });
        }

        [Fact]
        public void ShowAndHideEditorsKeepTheirSettings()
        {
            OnAShape(ed =>
            {
                Assert.Equal(700, AddEvent<EventShow>(ed, "barButtonItem_Show", "Frm_EventShow", Setting("textEditDelay", 700)).Delay);
                Assert.Equal(800, AddEvent<EventHide>(ed, "barButtonItem_Hide", "Frm_EventHide", Setting("ceDelay", 800)).Delay);
            });
        }

        [Fact]
        public void ImageFilterEditorsKeepTheirSettings()
        {
            OnAShape(ed =>
            {
                // The list's add items for these two kinds stay disabled (Frm_InspectorEvents.SetGuiGotoEvents),
                // so the events are stored on the shape directly; the list's Edit button opens their editors.
                Canvas(ed).Go(1);
                AnimatorTrackItem.SaveShapeEvents(Canvas(ed), new List<EventBase> { new EventImageGaussianBlur(Canvas(ed), 1) { ShapeName = "Shapes.1" }, new EventImageJitter(Canvas(ed), 1) });
                Canvas(ed).CancelFilter();
                Func<int, string, Action<Form>, List<EventBase>> edit = (row, editor, answer) => InEventList(ed, editor, f =>
                {
                    Field<ListBox>(f, "listBoxControl_Events").SelectedIndex = row;
                    return Answer(Field<Button>(f, "simpleButton_Edit").PerformClick, answer);
                });
                edit(0, "Frm_EventImageGaussianBlur", Setting("spinEndRadius", 9m));
                List<EventBase> events = edit(1, "Frm_EventImageJitter", Setting("ceDuration", 1200));
                Assert.Equal(9, ((EventImageGaussianBlur)events[0]).ParamsEnd.Radius);
                // the trigger shape stored with the event is kept
                Assert.Equal("Shapes.1", events[0].ShapeName);
                Assert.Equal(1200, ((EventImageJitter)events[1]).Duration);
            });
        }

        [Fact]
        public void ParticleEditorsKeepTheirSettings()
        {
            OnAShape(ed => Assert.Equal(5, AddEvent<EventParticleSnow>(ed, "barButtonItem_ParticleSnow", "Frm_EventParticleSnow", Setting("spinRunAhead", 5m)).RunAhead));
        }

        [Fact]
        public void ParticleBuilderMakesAnEffectThatDrawsParticles()
        {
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
                // the builder's add buttons, each on its tab page
                Action<string, string> add = (page, button) =>
                {
                    Field<TabbedControlGroup>(f, "tabsGroup").SelectedTabPage = Field<LayoutControlGroup>(f, page);
                    Answer(Field<Button>(f, button).PerformClick, pick);
                };
                add("initializerGroup", "addInitializerButton");
                // the new Position initializer's editor: emit from a disc zone
                ListBox zones = Field<ListBox>(Controls(f).First(c => c.GetType().Name == "UCInitializerPosition"), "_lstZones");
                zones.SelectedIndex = zones.Items.IndexOf("Disc");
                add("initializerGroup", "addInitializerButton");
                add("actionGroup", "addActionButton");
                Field<Button>(f, "okButton").PerformClick();
            };
            EventCustomParticles loaded = null;
            OnAShape(ed => loaded = AddEvent<EventCustomParticles>(ed, "barButtonItem_CustomParticles", "Frm_EventCustomParticles", build));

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
