/*
 * Drives the running application through its windows. Start, given Home, runs a job inside a
 * started program; NewItem adds an animator item from the main ribbon and picks it on the
 * timeline; Edit opens the editor on that item and hands the editor to a job. Inside a job, Draw
 * and ClickAt turn world coordinates into canvas pixels through the map's Grapher and replay mouse
 * move, down and up, while Shapes, Canvas and Select read and set the editor's data source. The
 * static track field is shared state: Pick sets it and later item lookups read it, so an item must
 * be added or picked before track.LoadTrackItem is called. A test that calls Edit outside a start
 * gets a new start and a new item; tests that need several items call Start themselves.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;
using Animator.MediaDrawEditor;
using Animator.MediaDrawEditor.Actions;
using Animator.MediaDrawEditor.GlobalEditors;
using DevExpress.XtraBars;
using Licensing;
using Lorbefen.MediaGis.Core;
using BaseMapControl = Lorbefen.MediaGis.WinForms.BaseMapControl;
using VideoTimeline;
using VideoTimeline.Engine;
using VideoTimeline.MediaDraw;
using VideoTimeline.MediaDraw.EventsDef;
using VideoTimeline.MediaDraw.Shapes;
using VideoTimeline.MediaDraw.Shapes.MoreShapes;
using VideoTimeline.MemCad;
using VideoTimeline.TrackItems;
using VideoTimeline.TracksCore;
using Xunit;
using static Animator.Tests.ModalWindows;
using static Animator.Tests.TestHelpers;

namespace Animator.Tests
{
    /// <summary>
    /// The drawing editor's jobs on an animator item of a track, each from the program's start:
    /// the item added from the main window's ribbon and opened in the editor from there, then
    /// driven through the editor's ribbon items and mouse input on its canvas; modal windows are
    /// answered once shown.
    /// </summary>
    public class DrawingEditorTests
    {
        /// <summary>
        /// Working folder handed to Start; RedImage also writes its input PNG under it.
        /// </summary>
        static readonly string Home = Path.Combine(Path.GetTempPath(), "DrawingEditorTests");

        /// <summary>The track of the last item added or opened.</summary>
        static Track track;

        /// <summary>The main window of the running start; null outside one.</summary>
        static MainForm Running
        {
            // A main window that exists but is hidden counts as no start.
            get { return Program.MainWindow != null && Program.MainWindow.Visible ? Program.MainWindow : null; }
        }

        /// <summary>Clicks the timeline at the point, as a user picks the item there; that item's oid (its track in track).</summary>
        static int Pick(Point at)
        {
            TrackControl control = Running.TracksEditor.TrackControl;
            Mouse(control, "OnMouseDown", MouseButtons.Left, at);
            Mouse(control, "OnMouseUp", MouseButtons.Left, at);
            int index;
            // GetCurrentOneSelectedTrackItem writes the selected item's track into the static
            // track field and its index into index, which Pick returns.
            control.GetCurrentOneSelectedTrackItem(out track, out index);
            return index;
        }

        /// <summary>
        /// A new animator item as the main window adds it: its ribbon item (fitButton), the
        /// dialog's OK with the offset where the timeline's items end, a click placing it on a
        /// track. Outside a start it is 0: Edit adds it once it has started the program.
        /// </summary>
        internal static int NewItem()
        {
            if (Running == null)
                return 0;
            // TotalTime is where the timeline's items end. Entered in milliseconds as the dialog's
            // offset, it places the new item after all of them.
            TimeSpan end = Running.TracksEditor.TrackControl.TracksSource.TotalTime;
            Click(Running, "animatorItemButton", f => { Set(f, "spinEditOffset", (decimal)end.TotalMilliseconds); PressOk(f); });
            // Place supplies the point the placing click lands on; Pick then clicks there again
            // and reads back the item found.
            return Pick(Place(Running));
        }

        /// <summary>
        /// Opens the editor on the item as the main window does (the item clicked on the timeline,
        /// then singleSelectionButton), runs the job once it shows, closes it if the job did not.
        /// Outside a start it runs from the program's start, on a new item.
        /// </summary>
        internal static DialogResult Edit(int index, Action<Frm_AnimatorEditor> job)
        {
            DialogResult result = DialogResult.None;
            if (Running == null)
            {
                // Start runs the lambda inside a started program, where Running is set, so the
                // nested Edit takes the other branch. result is captured by the lambda and read
                // after Start returns.
                Start(Home, form => result = Edit(NewItem(), job));
                return result;
            }
            // The item is picked again by clicking the timeline at the pixel of its bounds'
            // centre, and the assertion checks that the click found the same index.
            Assert.Equal(index, Pick(Running.TracksEditor.TrackControl.Grapher.RealToPoint(track.LoadTrackItem(index).Bounds.Center)));
            Form editor = null;
            // Click returns the names of the windows shown while it ran, and exactly one editor
            // must appear.
            Assert.Equal(new[] { "Frm_AnimatorEditor" }, Click(Running, "editButton", f =>
            {
                editor = f;
                job((Frm_AnimatorEditor)f);
                // A job that ended the editor itself, through apply or exit, leaves its
                // DialogResult set; otherwise the editor is closed here so that Click can return.
                if (f.DialogResult == DialogResult.None)
                    f.Close();
            }));
            // This is OK after applyCloseItem and Cancel after exitItem, as the save test shows.
            return editor.DialogResult;
        }

        /// <summary>Moves to and clicks each world point (x, y pairs) on the canvas.</summary>
        static void ClickAt(Frm_AnimatorEditor ed, MouseButtons button, params double[] xy)
        {
            BaseMapControl map = ed.DrawEditorControl;
            for (int i = 0; i < xy.Length; i += 2)
            {
                Point p = map.Grapher.RealToPoint(new PointReal(xy[i], xy[i + 1]));
                // The move comes first, so the control has the cursor over the point before the
                // press.
                Mouse(map, "OnMouseMove", MouseButtons.None, p);
                Mouse(map, "OnMouseDown", button, p);
                Mouse(map, "OnMouseUp", button, p);
            }
        }

        /// <summary>Picks the tool and clicks its points; a right click ends a growing shape.</summary>
        internal static void Draw(Frm_AnimatorEditor ed, string tool, params double[] xy)
        {
            Click(ed, tool);
            ClickAt(ed, MouseButtons.Left, xy);
            // More than four numbers means more than two points, which marks a growing shape. A
            // right click 10 further along both axes from the last point ends it; two-click shapes
            // get no right click.
            if (xy.Length > 4)
                ClickAt(ed, MouseButtons.Right, xy[xy.Length - 2] + 10, xy[xy.Length - 1] + 10);
        }

        static List<BaseShape> Shapes(MemoryCad cad)
        {
            List<BaseShape> shapes = new List<BaseShape>();
            foreach (Layer layer in cad.Layers)
            {
                IShapeEnumerator en = layer.GetEnumerator();
                en.Reset();
                // Deleted records still appear in the enumeration, so IsDeleted filters them out;
                // shapes from every layer are gathered in enumeration order.
                while (en.MoveNext())
                    if (!en.IsDeleted)
                        shapes.Add(en.LoadShape());
            }
            return shapes;
        }

        internal static Layer Canvas(Frm_AnimatorEditor ed)
        {
            // The tests treat the data source's first layer as the drawing, where the first shape
            // drawn is oid 1.
            return ed.ActiveDataSource.Layers[0];
        }

        internal static void Select(Frm_AnimatorEditor ed, params int[] oids)
        {
            // Clearing first leaves the selection holding exactly the given oids.
            ed.DrawEditorControl.Selection.Clear();
            foreach (int oid in oids)
                ed.DrawEditorControl.Selection.Add(Canvas(ed), oid);
        }

        /// <summary>
        /// Presses the form's accept button if it has one, otherwise sets OK directly.
        /// </summary>
        static readonly Action<Form> Accept = f =>
        {
            if (f.AcceptButton != null) f.AcceptButton.PerformClick(); else f.DialogResult = DialogResult.OK;
        };

        static Action<Form> Type(string text)
        {
            // Writes the text into each TextEdit directly on the form, not into nested ones, then
            // accepts the form.
            return f =>
            {
                foreach (Control c in f.Controls)
                    if (c is DevExpress.XtraEditors.TextEdit) c.Text = text;
                Accept(f);
            };
        }

        /// <summary>
        /// Mono's file dialog given the template file by its FileName: the user's way (the file
        /// picked in the list or typed, then Open) is stopped by a hidden string, the template
        /// extension (7972), whose placeholder holds '*' and so is read by Open as a pattern.
        /// </summary>
        static Action<Form> GiveFileName(string name)
        {
            return f =>
            {
                // The dialog form's owner field holds the FileDialog, whose FileName is set to the
                // file in the templates folder.
                FileDialog dialog = Field<FileDialog>(f, "owner");
                dialog.FileName = Path.Combine(TimelineGlobals.Preferences.TemplatesPath, name);
                typeof(FileDialog).GetField("disable_form_closed_event", Any).SetValue(dialog, true); // else closing cancels
                // The form is then closed with OK, the result that the load and open items wait
                // for.
                f.DialogResult = DialogResult.OK;
            };
        }

        [Fact]
        public void SaveChangesWritesTheItemApplyClosesWithOkExitCancels()
        {
            Start(Home, form =>
            {
                int index = NewItem();
                // prefs names a file under EditorSession.LastMessage, taken from resource 6672.
                // Deleting it first lets the later assertion show that apply-and-close wrote it.
                string prefs = Path.Combine(EditorSession.LastMessage, StringResources.GetString(6672));
                File.Delete(prefs);
                DialogResult applied = Edit(index, ed =>
                {
                    Draw(ed, "roundRectangleItem", 100, 100, 300, 200);
                    Assert.Single(Shapes(ed.ActiveDataSource));
                    // Before saveChangesItem the drawing lives only in the editor's data source,
                    // and the item's Cad is still empty.
                    Assert.Empty(Shapes(((AnimatorTrackItem)track.LoadTrackItem(index)).Cad));
                    Click(ed, "saveChangesItem");
                    // saveChangesItem copies the one shape into the item while the editor stays
                    // open.
                    Assert.Single(Shapes(((AnimatorTrackItem)track.LoadTrackItem(index)).Cad));
                    Draw(ed, "roundRectangleItem", 400, 100, 500, 200);
                    // applyCloseItem stores the second rectangle as well and closes the editor
                    // with OK.
                    Click(ed, "applyCloseItem");
                });
                Assert.Equal(DialogResult.OK, applied);
                Assert.Equal(2, Shapes(((AnimatorTrackItem)track.LoadTrackItem(index)).Cad).Count);
                Assert.True(File.Exists(prefs));

                // exitItem throws away the third rectangle: the item keeps 2 shapes and the result
                // is Cancel.
                DialogResult exited = Edit(index, ed =>
                {
                    Draw(ed, "roundRectangleItem", 100, 300, 200, 400);
                    Click(ed, "exitItem");
                });
                Assert.Equal(DialogResult.Cancel, exited);
                Assert.Equal(2, Shapes(((AnimatorTrackItem)track.LoadTrackItem(index)).Cad).Count);
            });
        }

        [Fact]
        public void PresetShapesAreDrawnByTwoClicks()
        {
            Edit(NewItem(), ed =>
            {
                // Each preset takes two clicks, the corners of its box, so Draw sends no right
                // click.
                Draw(ed, "triangleItem", 50, 50, 150, 150);
                Draw(ed, "diamondItem", 200, 50, 300, 150);
                Draw(ed, "fivePointStarItem", 350, 50, 450, 150);
                Draw(ed, "arrowItem", 50, 200, 150, 260);
                Assert.Equal(new[] { typeof(MediaTriangleShape), typeof(MediaDiamondShape), typeof(MediaFivePointStarShape), typeof(MediaArrowShape) },
                    Shapes(ed.ActiveDataSource).Select(s => s.GetType()));
                // The first box is 100 wide, and a width above 90 shows that the triangle fills
                // nearly all of it.
                Assert.True(Shapes(ed.ActiveDataSource)[0].Bounds.Width > 90);
            });
        }

        [Fact]
        public void PolylineAndPolygonFollowTheClicks()
        {
            Edit(NewItem(), ed =>
            {
                // Three and four clicks; Draw ends each shape with a right click, which adds no
                // point, so the polyline keeps 3.
                Draw(ed, "polylineItem", 50, 50, 150, 60, 200, 160);
                Draw(ed, "polygonItem", 300, 50, 400, 60, 380, 160, 320, 150);
                List<BaseShape> shapes = Shapes(ed.ActiveDataSource);
                Assert.Equal(2, shapes.Count);
                Assert.IsType<MediaPolylineShape>(shapes[0]);
                Assert.Equal(3, shapes[0].Points.Count);
                // X is rounded to the nearest 10 to absorb the pixel snapping of the
                // world-to-screen round trip.
                Assert.IsType<MediaPolygonShape>(shapes[1]);
                // the polygon is stored closed: its first point again at the end
                Assert.Equal(new[] { 300.0, 400, 380, 320, 300 }, shapes[1].Points.Cast<PointReal>().Select(p => Math.Round(p.X / 10) * 10));
            });
        }

        [Fact]
        public void PolylineToolWindowButtonATurnsTheNextSegmentIntoAnArc()
        {
            Edit(NewItem(), ed =>
            {
                // One click starts a polyline and shows the tool's window,
                // EditorSession.AddPolyShapeForm, whose buttonA in panelModes is clicked next.
                Draw(ed, "polylineItem", 50, 50);
                ((Button)Field<Control>(EditorSession.AddPolyShapeForm, "panelModes").Controls["buttonA"]).PerformClick();
                // The next click ends the arc segment, and the right click ends the shape.
                ClickAt(ed, MouseButtons.Left, 150, 150);
                ClickAt(ed, MouseButtons.Right, 160, 160);
                // a straight segment would leave two points; the arc is stored as many
                Assert.True(Shapes(ed.ActiveDataSource)[0].Points.Count > 3);
                // the window's tool goes on: the next polyline is a new shape of straight segments
                ClickAt(ed, MouseButtons.Left, 300, 50, 400, 60, 380, 160);
                ClickAt(ed, MouseButtons.Right, 390, 170);
                // X is rounded as in the polygon test: three points, with no arc points among
                // them.
                Assert.Equal(new[] { 300.0, 400, 380 }, Shapes(ed.ActiveDataSource)[1].Points.Cast<PointReal>().Select(p => Math.Round(p.X / 10) * 10));
            });
        }

        [Fact]
        public void TextIsPlacedByAClickAndFormattedFromTheRibbon()
        {
            Edit(NewItem(), ed =>
            {
                // Checking the text tool opens addTextForm; checking it again closes it and leaves
                // the field null, as asserted below.
                Click(ed, "ribbonCheckTextTool");
                Assert.True(OnScreen(Field<Form>(ed, "addTextForm")));
                // typed into the window's Text row as the keyboard does: key by key into the focused box, then Enter
                Control rows = Field<Control>(Field<Form>(ed, "addTextForm"), "PropertyGrid").Controls[0];
                // The box is the inner TextBox of the TextEdit whose text equals resource string
                // 7658; SelectAll makes the first key replace that text.
                TextBox box = rows.Controls.OfType<DevExpress.XtraEditors.TextEdit>().First(c => c.Text == StringResources.GetString(7658)).Controls.OfType<TextBox>().Single();
                box.Focus();
                box.SelectAll();
                foreach (char key in "Hello")
                {
                    Assert.True(box.Focused);
                    // Each character goes into the selection one at a time while the box keeps
                    // focus, as a key press would.
                    box.SelectedText = key.ToString();
                }
                // Enter is raised by calling the protected OnKeyDown through reflection before the
                // click places the text.
                typeof(Control).GetMethod("OnKeyDown", Any).Invoke(box, new object[] { new KeyEventArgs(Keys.Enter) });
                ClickAt(ed, MouseButtons.Left, 100, 100);
                MediaTextExShape text = Assert.IsType<MediaTextExShape>(Shapes(ed.ActiveDataSource).Single());
                Assert.Equal("Hello", text.Text);
                Click(ed, "ribbonCheckTextTool");
                Assert.Null(Field<Form>(ed, "addTextForm"));

                // The text is the only shape, oid 1; Bold is applied to the selection and read
                // back from the stored shape.
                Select(ed, 1);
                Click(ed, "ribbonCheckBold");
                text = (MediaTextExShape)Canvas(ed).LoadShape(1);
                Assert.Equal(System.Drawing.FontStyle.Bold, text.FontStyle.Style);
            });
        }

        [Fact]
        public void InspectorEditIsWrittenBackToTheShape()
        {
            Edit(NewItem(), ed =>
            {
                Draw(ed, "roundRectangleItem", 100, 100, 300, 200);
                Select(ed, 1);
                // The handler sets Radius and PenThickness on the inspector's selectedShapeEditor
                // and only closes the window, so the checks show that closing alone writes both
                // values into the stored shape.
                List<string> shown = Click(ed, "inspectorItem", f =>
                {
                    object editor = Field<object>(f, "selectedShapeEditor");
                    editor.GetType().GetProperty("Radius").SetValue(editor, 20.0);
                    editor.GetType().GetProperty("PenThickness").SetValue(editor, 3f);
                    f.Close();
                });
                Assert.Equal(new[] { "Frm_Inspector" }, shown);
                MediaRoundRectangleShape stored = (MediaRoundRectangleShape)Canvas(ed).LoadShape(1);
                Assert.Equal(20.0, stored.Radius);
                Assert.Equal(3f, stored.PenStyle.Thickness);
            });
        }

        [Fact]
        public void ImageFilterChosenAndEditedInItsDialogIsKeptByOk()
        {
            Start(Home, form =>
            {
                int index = NewItem();
                // Renders the whole timeline at one second, so two renders can be compared to see
                // whether the filter changed anything.
                Func<Bitmap> frame = () => (Bitmap)track.TracksSource.GetImageAtSampleTime(TimeSpan.FromSeconds(1), true);
                Bitmap plain = null;
                Edit(index, ed =>
                {
                    Draw(ed, "roundRectangleItem", 100, 100, 300, 200);
                    BaseShape rectangle = Canvas(ed).LoadShape(1);
                    rectangle.BrushStyle.Color = Color.Red; // its black fill would not show on the black frame
                    Canvas(ed).UpdateShape(1, rectangle);
                    Select(ed, 1);
                    // Cropping turns the selected rectangle into an image shape stored as oid 2,
                    // which the filter then works on.
                    Click(ed, "cropToImageItem");
                    Click(ed, "saveChangesItem");
                    // Taken after saving and before the filter, so it shows the unfiltered image.
                    plain = frame();
                    Select(ed, 2);
                    Click(ed, "imageFilterItem", f =>
                    {
                        Field<DevExpress.XtraEditors.ComboBoxEdit>(f, "cbImageParams").SelectedItem = "Pixelate";
                        Control rows = Field<Control>(f, "pgImageParams").Controls[0];
                        // The Pixelate parameter grid has a single SpinEdit, set to 12.
                        rows.Controls.OfType<DevExpress.XtraEditors.SpinEdit>().Single().Value = 12;
                        Field<Button>(f, "btApply").PerformClick();
                    });
                    Click(ed, "saveChangesItem");
                });
                // After the editor closes, the item's Cad must hold exactly one image shape
                // carrying pixelate params of 12.
                MediaImageShape saved = Shapes(((AnimatorTrackItem)track.LoadTrackItem(index)).Cad).OfType<MediaImageShape>().Single();
                Assert.Equal(12, Assert.IsType<VideoTimeline.ImageFilter.PixelateParams>(saved.ImageFilterParams).NumPixels);
                Bitmap filtered = frame();
                // At least one pixel anywhere in the frame must differ between the two renders.
                Assert.Contains(Enumerable.Range(0, plain.Width * plain.Height),
                    i => plain.GetPixel(i % plain.Width, i / plain.Width) != filtered.GetPixel(i % plain.Width, i / plain.Width));
            });
        }

        [Fact]
        public void HighlightEditedWhenTheDialogIsOpenedAgainIsKept()
        {
            Edit(NewItem(), ed =>
            {
                Draw(ed, "roundRectangleItem", 100, 100, 300, 200);
                Select(ed, 1);
                Click(ed, "cropToImageItem");
                Select(ed, 2);
                Click(ed, "imageFilterItem", f =>
                {
                    Field<DevExpress.XtraEditors.ComboBoxEdit>(f, "cbImageParams").SelectedItem = "Highlight";
                    Field<Button>(f, "btApply").PerformClick();
                });
                // The dialog is opened again on the same shape. The spinAngle set inside
                // ParmsHighlight must reach the stored params as 45.
                Click(ed, "imageFilterItem", f =>
                {
                    Field<DevExpress.XtraEditors.SpinEdit>(Field<object>(f, "ParmsHighlight"), "spinAngle").Value = 45;
                    Field<Button>(f, "btApply").PerformClick();
                });
                MediaImageShape stored = (MediaImageShape)Canvas(ed).LoadShape(2);
                Assert.Equal(45.0, Assert.IsType<VideoTimeline.ImageFilter.HighlightParams>(stored.ImageFilterParams).Angle);
            });
        }

        [Fact]
        public void EventListAddsAndRemovesAnEventOfTheShape()
        {
            Edit(NewItem(), ed =>
            {
                Draw(ed, "roundRectangleItem", 100, 100, 300, 200);
                List<string> editors = null;
                Select(ed, 1);
                List<string> shown = Click(ed, "inspectorEventsItem", f =>
                {
                    // barButtonItem_Show opens the show event's editor, which Accept closes;
                    // editors records that editor's name.
                    editors = Click(f, "barButtonItem_Show", Accept);
                    f.Close();
                });
                Assert.Equal(new[] { "Frm_InspectorEvents" }, shown);
                Assert.Equal(new[] { "Frm_EventShow" }, editors);
                // LoadShapeEvents reads the events stored with shape 1 in the canvas layer.
                Assert.IsType<EventShow>(AnimatorTrackItem.LoadShapeEvents(Canvas(ed), 1).Single());

                Select(ed, 1);
                Click(ed, "inspectorEventsItem", f =>
                {
                    Field<ListBox>(f, "listBoxControl_Events").SelectedIndex = 0;
                    // Answer runs the Remove click and answers the window it opens with Yes, and
                    // that single window is counted below.
                    editors = Answer(() => Field<Button>(f, "simpleButton_Remove").PerformClick(), m => m.DialogResult = DialogResult.Yes);
                    f.Close();
                });
                Assert.Single(editors); // the confirmation
                Assert.Empty(AnimatorTrackItem.LoadShapeEvents(Canvas(ed), 1));
            });
        }

        [Fact]
        public void EventListWithoutAnEditorKeepsTheEventEditedAtOnceAndTheOneAdded()
        {
            Start(Home, form =>
            {
                Assert.Null(EditorSession.Host); // no drawing editor is open
                // A layer of a fresh AnimatorTrackItem outside any editor; Go moves to the new
                // record before SaveShapeEvents stores one show event with it.
                Layer layer = new AnimatorTrackItem().Cad.Layers[0];
                int oid = layer.AddShape(Square(0, 0, 10));
                layer.Go(oid);
                AnimatorTrackItem.SaveShapeEvents(layer, new List<EventBase> { new EventShow(layer, oid) });
                // an event index opens that event's editor at once, without the list
                using (Frm_InspectorEvents events = new Frm_InspectorEvents())
                    Assert.Equal(new[] { "Frm_EventShow" }, Answer(() => events.EnterDialog(new Lorbefen.MediaGis.WinForms.Commander(), layer, oid, null, 0),
                        f => { Set(f, "textEditDelay", 700); PressOk(f); }));
                // Event index 0 opened only the show editor, and its delay of 700 was written back
                // to the layer.
                Assert.Equal(700, ((EventShow)AnimatorTrackItem.LoadShapeEvents(layer, oid).Single()).Delay);

                List<string> editors = null;
                // Index -1 opens the list itself; the hide event added there is appended after the
                // show event, at index 1.
                using (Frm_InspectorEvents events = new Frm_InspectorEvents())
                    Assert.Equal(new[] { "Frm_InspectorEvents" }, Answer(() => events.EnterDialog(new Lorbefen.MediaGis.WinForms.Commander(), layer, oid, null, -1), f =>
                    {
                        editors = Click(f, "barButtonItem_Hide", Accept);
                        f.Close();
                    }));
                Assert.Equal(new[] { "Frm_EventHide" }, editors);
                Assert.IsType<EventHide>(AnimatorTrackItem.LoadShapeEvents(layer, oid)[1]);

                // a bare event list, no layer: the edit stays in the given list
                List<EventBase> list = new List<EventBase> { new EventShow(layer, oid) };
                // With a null layer and oid -1, the dialog edits the given list's entry in place.
                using (Frm_InspectorEvents events = new Frm_InspectorEvents())
                    Answer(() => events.EnterDialog(new Lorbefen.MediaGis.WinForms.Commander(), null, -1, list, 0), f => { Set(f, "textEditDelay", 800); PressOk(f); });
                Assert.Equal(800, ((EventShow)list[0]).Delay);
            });
        }

        [Fact]
        public void TemplateIsSavedAndLoadedIntoAnotherItem()
        {
            Start(Home, form =>
            {
                // The random six-character suffix gives each run its own template name, so a file
                // from an earlier run cannot satisfy the checks.
                string name = "tpl" + Guid.NewGuid().ToString("N").Substring(0, 6);
                Edit(NewItem(), ed =>
                {
                    Draw(ed, "roundRectangleItem", 100, 100, 300, 200);
                    Draw(ed, "triangleItem", 350, 100, 450, 200);
                    Assert.Equal(new[] { "Frm_SaveAsTemplate" }, Click(ed, "saveTemplateItem", Type(name)));
                });
                // The saved file is looked for in the templates folder under the name plus the
                // extension from the resource string.
                string file = Path.Combine(TimelineGlobals.Preferences.TemplatesPath, name + "." + StringResources.GetString(7972));
                Assert.True(File.Exists(file));

                Edit(NewItem(), ed =>
                {
                    // The load dialog shows as DialogForm, and GiveFileName answers it with the
                    // saved file. The second item's canvas then holds both shapes in their saved
                    // order.
                    Assert.Equal(new[] { "DialogForm" }, Click(ed, "loadTemplateItem", GiveFileName(Path.GetFileName(file))));
                    Assert.Equal(new[] { typeof(MediaRoundRectangleShape), typeof(MediaTriangleShape) }, Shapes(ed.ActiveDataSource).Select(s => s.GetType()));
                });
            });
        }

        [Fact]
        public void NestedAnimationIsInsertedFromATemplateAndEditedInItsOwnEditor()
        {
            Start(Home, form =>
            {
                string name = "nest" + Guid.NewGuid().ToString("N").Substring(0, 6);
                Edit(NewItem(), ed =>
                {
                    Draw(ed, "triangleItem", 100, 100, 200, 200);
                    Click(ed, "saveTemplateItem", Type(name));
                });
                Edit(NewItem(), ed =>
                {
                    // openAnimatorItem asks for the template, and the two clicks that follow give
                    // the box of the nested animation shape.
                    Click(ed, "openAnimatorItem", GiveFileName(name + "." + StringResources.GetString(7972)));
                    ClickAt(ed, MouseButtons.Left, 100, 100, 300, 250);
                    MediaAnimatorShape nested = Assert.IsType<MediaAnimatorShape>(Shapes(ed.ActiveDataSource).Single());
                    // The nested shape carries its own Cad holding the template's one triangle.
                    Assert.Single(Shapes(nested.Cad));

                    Select(ed, 1);
                    List<string> shown = Click(ed, "editAnimatorItem", f =>
                    {
                        Frm_AnimatorEditor inner = (Frm_AnimatorEditor)f;
                        // While the inner editor runs it is EditorSession.Host; once it closes,
                        // the outer editor is host again.
                        Assert.Same(inner, EditorSession.Host);
                        Draw(inner, "diamondItem", 300, 50, 400, 150);
                        Click(inner, "applyCloseItem");
                    });
                    Assert.Equal(new[] { "Frm_AnimatorEditor" }, shown);
                    Assert.Same(ed, EditorSession.Host);
                    // The shape is reloaded from the layer so that the inner editor's diamond is
                    // seen as saved.
                    nested = (MediaAnimatorShape)Canvas(ed).LoadShape(1);
                    Assert.Equal(new[] { typeof(MediaTriangleShape), typeof(MediaDiamondShape) }, Shapes(nested.Cad).Select(s => s.GetType()));
                });
            });
        }

        [Fact]
        public void SelectZoomGroupAndDelete()
        {
            Edit(NewItem(), ed =>
            {
                BaseMapControl map = ed.DrawEditorControl;
                Draw(ed, "roundRectangleItem", 100, 100, 200, 200);
                Draw(ed, "triangleItem", 300, 100, 400, 200);
                Click(ed, "selectAllItem");
                Assert.Equal(2, map.Selection.SelectedCount);

                // XScale is read before zooming, so zooming out can be checked to restore it to
                // six places.
                double scale = map.Grapher.CurrentParams.XScale;
                Click(ed, "zoomInItem");
                Assert.True(map.Grapher.CurrentParams.XScale > scale);
                Click(ed, "zoomOutItem");
                Assert.Equal(scale, map.Grapher.CurrentParams.XScale, 6);

                // Grouping the two selected shapes leaves one group shape; selecting it and
                // ungrouping gives back two.
                Click(ed, "groupItem");
                Assert.IsType<MediaGroupShape>(Shapes(ed.ActiveDataSource).Single());
                Click(ed, "selectAllItem");
                Click(ed, "ungroupItem");
                Assert.Equal(2, Shapes(ed.ActiveDataSource).Count);

                Click(ed, "selectAllItem");
                // delete first offers to copy the shapes to another layer
                Assert.Equal(new[] { "Frm_LayerSelect" }, Click(ed, "deleteSelectionItem", f => f.Close()));
                // Closing Frm_LayerSelect without a choice still deletes both shapes.
                Assert.Empty(Shapes(ed.ActiveDataSource));
            });
        }

        [Fact]
        public void VertexCommandsWalkAndDeleteNodes()
        {
            Edit(NewItem(), ed =>
            {
                Draw(ed, "polylineItem", 50, 50, 150, 60, 200, 160, 250, 100);
                // The media rectangle item starts the reshape action (MediaDrawCommands.AddMediaShape);
                // a click on a vertex picks the shape and the point.
                Click(ed, "mediaRectangleItem");
                Assert.IsType<MediaDrawReshapeAction>(ed.MediaCommander.CurrentAction);
                // Points[1] is the second clicked vertex as stored; clicking it in the reshape
                // action picks that vertex.
                PointReal vertex = Canvas(ed).LoadShape(1).Points[1];
                ClickAt(ed, MouseButtons.Left, vertex.X, vertex.Y);
                Click(ed, "deleteVertexItem");
                BaseShape line = Canvas(ed).LoadShape(1);
                // Four points less the deleted one leaves three.
                Assert.Equal(3, line.Points.Count);
                Assert.DoesNotContain(vertex, line.Points.Cast<PointReal>());

                Click(ed, "selectNextNodeItem");
                Click(ed, "selectNextNodeItem");
                Assert.Equal(line.Points[1], ed.MediaCommander.CurrentPoint);
            });
        }

        [Fact]
        public void VertexEditorReportsABadCoordinateAndKeepsTheCorrectedOne()
        {
            Edit(NewItem(), ed =>
            {
                Draw(ed, "polylineItem", 50, 50, 150, 60, 200, 160);
                Click(ed, "mediaRectangleItem");
                PointReal vertex = Canvas(ed).LoadShape(1).Points[1];
                ClickAt(ed, MouseButtons.Left, vertex.X, vertex.Y);
                // Click gets two handlers: the first fills the vertex editor, the second answers
                // the message box raised by the empty entry, so shown lists both windows in that
                // order.
                List<string> shown = Click(ed, "editVertexItem", f =>
                {
                    // an empty box is reported and the dialog stays open for the correction
                    Set(f, "txt_PosX", "");
                    PressOk(f);
                    // The dialog is still visible after OK, which shows the empty X was refused.
                    Assert.True(f.Visible);
                    Set(f, "txt_PosX", "120");
                    PressOk(f);
                }, m => m.DialogResult = DialogResult.OK);
                Assert.Equal(new[] { "Frm_VertexEditor", "MessageBoxForm" }, shown);
                Assert.Equal(120, Canvas(ed).LoadShape(1).Points[1].X);
            });
        }

        /// <summary>A red 40x20 PNG outside the images folder, to be inserted.</summary>
        static string RedImage()
        {
            // The file is written into Home's input folder, outside the media folder, so inserting
            // it asks for the copy confirmation.
            string png = Path.Combine(Home, "input", "red.png");
            Directory.CreateDirectory(Path.GetDirectoryName(png));
            using (Bitmap bmp = new Bitmap(40, 20))
            {
                using (Graphics g = Graphics.FromImage(bmp))
                    g.Clear(Color.Red);
                bmp.Save(png, System.Drawing.Imaging.ImageFormat.Png);
            }
            return png;
        }

        [Fact]
        public void ImageGifAndVideoAreInsertedSavedAndShownInTheFrame()
        {
            Start(Home, form =>
            {
                string png = RedImage(), input = Path.GetDirectoryName(png), media = TimelineGlobals.Preferences.MediaPath;
                string gif = Path.Combine(input, "blue.gif"), clip = Path.Combine(input, "clip.mp4");
                // Writes a one-second blue 20x20 GIF at 2 frames per second and a one-second
                // 160x120 test clip at 10 frames per second; WaitForExit holds the test until each
                // file is written.
                Process.Start("ffmpeg", "-v error -y -f lavfi -i color=c=blue:size=20x20:rate=2:duration=1 \"" + gif + "\"").WaitForExit();
                Process.Start("ffmpeg", "-v error -y -f lavfi -i testsrc=duration=1:size=160x120:rate=10 \"" + clip + "\"").WaitForExit();
                // Copies left in the media folder by an earlier run are deleted, so the existence
                // checks below can only pass on this run's copies.
                foreach (string copy in new[] { "red.png", "blue.gif", "clip.mgvid" })
                    File.Delete(Path.Combine(media, copy));

                int index = NewItem();
                Action<Form> yes = m => m.DialogResult = DialogResult.Yes;
                Edit(index, ed =>
                {
                    // each item asks for the file; an image from elsewhere is copied after a confirmation
                    Assert.Equal(new[] { "DialogForm", "MessageBoxForm" }, Click(ed, "mediaImageItem", PickFile(png), yes));
                    // Two clicks give opposite corners of each inserted shape, here 100..300 by
                    // 300..400 for the image.
                    ClickAt(ed, MouseButtons.Left, 100, 400, 300, 300);
                    Click(ed, "mediaAnimatedGifItem", PickFile(gif), yes);
                    ClickAt(ed, MouseButtons.Left, 400, 400, 500, 300);
                    // The clip also comes from outside the media folder, yet only the file dialog
                    // is shown for it.
                    Assert.Equal(new[] { "DialogForm" }, Click(ed, "mediaVideoItem", PickFile(clip)));
                    ClickAt(ed, MouseButtons.Left, 100, 250, 260, 0);
                    Click(ed, "applyCloseItem");
                });
                Assert.True(File.Exists(Path.Combine(media, "red.png")));
                Assert.True(File.Exists(Path.Combine(media, "blue.gif")));
                // the video goes through the conversion into the media folder; its shape keeps the frame's 4:3
                Assert.True(new FrameGrabber(Path.Combine(media, "clip.mgvid")).FrameCount > 0);
                List<BaseShape> saved = Shapes(((AnimatorTrackItem)track.LoadTrackItem(index)).Cad);
                Assert.Equal(new[] { typeof(MediaImageShape), typeof(MediaAnimatedGifShape), typeof(MediaVideoShape) }, saved.Select(s => s.GetType()));
                // The box asked for is 160 wide (100..260); the clip's 160:120 ratio on that width
                // gives a height of 120.
                Assert.Equal(120, saved[2].Bounds.Height, 0);

                using (Bitmap frame = (Bitmap)track.TracksSource.GetImageAtSampleTime(TimeSpan.FromSeconds(0.5), true))
                {
                    int height = frame.Height;
                    // World 200,350 lies in the red image, 450,350 in the blue GIF (400..500) and
                    // 180,190 in the video box. The frame's pixel rows count down from the top,
                    // hence height minus y.
                    Assert.Equal(Color.Red.ToArgb(), frame.GetPixel(200, height - 350).ToArgb());
                    Assert.Equal(Color.Blue.ToArgb(), frame.GetPixel(450, height - 350).ToArgb());
                    Assert.NotEqual(Color.Black.ToArgb(), frame.GetPixel(180, height - 190).ToArgb());
                }
            });
        }

        [Fact]
        public void ImageFromTheTimelineLosingACornerIsStillDrawn()
        {
            string png = RedImage();
            Edit(NewItem(), ed =>
            {
                BaseMapControl map = ed.DrawEditorControl;
                // Inserted from the timeline item, the image becomes a warp shape whose corners
                // can be edited like vertices.
                Click(ed, "mediaImageFromTimelineItem", PickFile(png), m => m.DialogResult = DialogResult.Yes);
                ClickAt(ed, MouseButtons.Left, 100, 400, 300, 300);
                Click(ed, "mediaRectangleItem");
                // The reshape action starts, and the corner at 300,400 is picked and then deleted.
                ClickAt(ed, MouseButtons.Left, 300, 400);
                Click(ed, "deleteVertexItem");
                // the corners left make a triangle; its closing point stands as the fourth corner
                Assert.IsType<MediaImageWarpShape>(Canvas(ed).LoadShape(1));
                Assert.Equal(4, Canvas(ed).LoadShape(1).Points.Count);
                using (Bitmap shot = new Bitmap(map.Width, map.Height))
                {
                    map.DrawToBitmap(shot, new Rectangle(Point.Empty, map.Size));
                    // World 150,320 lies inside the triangle left by the corners 100,400, 100,300
                    // and 300,300, so the drawn canvas must be red there.
                    Point inside = map.Grapher.RealToPoint(new PointReal(150, 320));
                    Assert.Equal(Color.Red.ToArgb(), shot.GetPixel(inside.X, inside.Y).ToArgb());
                }
            });
        }

        [Fact]
        public void GridAndGuides()
        {
            Start(Home, form =>
            {
                // The grid preference is read before the editor opens and compared after it
                // closes, so the toggle made inside must not outlast the editor.
                bool grid = Globals.Preferences.GridInfo.ShowGrid;
                Edit(NewItem(), ed =>
                {
                    bool shown = Globals.Preferences.GridInfo.ShowGrid;
                    Click(ed, "ribbonCheckShowGrid");
                    Assert.NotEqual(shown, Globals.Preferences.GridInfo.ShowGrid);
                    bool guides = Globals.Preferences.ShowGuides;
                    Click(ed, "ribbonCheckShowGuides");
                    Assert.NotEqual(guides, Globals.Preferences.ShowGuides);

                    // Accept presses the grid dialog's OK, and the 25 set in spinSeparationX
                    // becomes the data source's GridSeparation.X.
                    Click(ed, "configureGridItem", f =>
                    {
                        Field<DevExpress.XtraEditors.SpinEdit>(f, "spinSeparationX").Value = 25;
                        Accept(f);
                    });
                    Assert.Equal(25, ed.ActiveDataSource.GridSeparation.X);

                    // Guides are added straight to the data source, so clearGuidesItem has
                    // something to remove.
                    ed.ActiveDataSource.HorizontalGuides.Add(120);
                    ed.ActiveDataSource.VerticalGuides.Add(80);
                    Click(ed, "clearGuidesItem");
                    Assert.Empty(ed.ActiveDataSource.HorizontalGuides.Cast<double>());
                    Assert.Empty(ed.ActiveDataSource.VerticalGuides.Cast<double>());
                });
                Assert.Equal(grid, Globals.Preferences.GridInfo.ShowGrid);
            });
        }

        [Fact]
        public void SkinChosenFromTheLayoutsMenuIsChecked()
        {
            Edit(NewItem(), ed =>
            {
                BarSubItem menu = Field<BarSubItem>(ed, "ribbonMenuLayouts");
                // Any skin other than the active one, so that clicking it makes a visible change.
                BarItem skin = menu.ItemLinks.Select(l => l.Item).First(i => i.Caption != Program.MainWindow.DefaultLookAndFeel.LookAndFeel.ActiveSkinName);
                Click(skin);
                Click(ed, "ribbonMenuLayouts"); // opening the menu checks the active skin
                // The item's Tag holds the name that becomes active, and afterwards that item
                // alone is checked.
                Assert.Equal(skin.Tag, Program.MainWindow.DefaultLookAndFeel.LookAndFeel.ActiveSkinName);
                Assert.Equal(new[] { skin }, menu.ItemLinks.Select(l => (BarCheckItem)l.Item).Where(i => i.Checked));
            });
        }
    }
}
