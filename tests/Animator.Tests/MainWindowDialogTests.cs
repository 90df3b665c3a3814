/*
 * Drives the main window end to end. Each test hands Start a body and gets the main form, then
 * clicks a ribbon button by name and answers the modal windows that open with callbacks. It then
 * checks the timeline's track items, rendered frames or written files. Click returns the names of
 * the windows shown, in the order they opened, so each test also pins which dialogs appear. Items
 * collects the live items of one type across every track, and Select adds an item and makes it the
 * only selection so selection-driven buttons act on it.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Licensing;
using VideoTimeline;
using VideoTimeline.Engine;
using VideoTimeline.TrackItems;
using VideoTimeline.TracksCore;
using Xunit;
using static Animator.Tests.ModalWindows;
using static Animator.Tests.TestHelpers;

namespace Animator.Tests
{
    /// <summary>
    /// The main window's item dialogs, video creation, side panel, transitions, preferences and
    /// register, each run from Program.Main and reached through the ribbon item's handler. Modal
    /// windows are answered from a timer, as a user would answer them.
    /// </summary>
    public class MainWindowDialogTests
    {
        /// <summary>
        /// Every test in this class reuses this one folder under the system temp path.
        /// </summary>
        static readonly string Home = Path.Combine(Path.GetTempPath(), "MainWindowDialogTests");

        /// <summary>
        /// Walks every track's storage entries, skips those flagged deleted, and keeps those whose
        /// loaded item is a T. LoadTrackItem is called twice for each match, once to test the type
        /// and once to cast.
        /// </summary>
        static List<T> Items<T>(MainForm form) where T : TrackItem
        {
            List<T> items = new List<T>();
            // The enumerator can yield entries flagged IsDeleted, and skipping them keeps
            // Assert.Single from counting removed items.
            foreach (Track track in form.TracksEditor.TrackControl.TracksSource.Tracks)
                foreach (TrackItemStorage s in track.GetTrackItemStorageEnumerator())
                    if (!s.IsDeleted && track.LoadTrackItem(s.Oid) is T)
                        items.Add((T)track.LoadTrackItem(s.Oid));
            return items;
        }

        /// <summary>
        /// Adds the item and makes it the sole selection, returning the oid so the test can reload
        /// the item after a dialog or the side panel changes it. Clearing first keeps a leftover
        /// selection from sending ribbon commands to other items too.
        /// </summary>
        static int Select(MainForm form, Track track, BaseTrackItem item)
        {
            int oid = track.AddTrackItem(item);
            form.TracksEditor.TrackControl.Selection.Clear();
            form.TracksEditor.TrackControl.Selection.Add(track, oid);
            return oid;
        }

        [Fact]
        public void TextAndGifItemsAreAddedThroughTheirDialogs()
        {
            Start(Home, form =>
            {
                // The text dialog must be the only window: its edit box gets the text and OK
                // accepts it, and the item is looked for only after Place.
                Assert.Equal(new[] { "Frm_TextTrackitem" }, Click(form, "textItemButton", f => { Field<Control>(f, "edtText").Text = "Hello"; PressOk(f); }));
                Place(form);
                form.TracksEditor.TrackControl.TracksSource.BackColor = Color.White; // the text is black, as the default frame
                MultilineTextTrackItem text = Assert.Single(Items<MultilineTextTrackItem>(form));
                Assert.Equal("Hello", text.TextShape.Text);
                // drawn inside the frame, in its upper half, and exported with its box
                using (Bitmap shown = (Bitmap)form.TracksEditor.TrackControl.TracksSource.GetImageAtSampleTime(text.TrackStart, true))
                    Assert.Contains(Enumerable.Range(0, shown.Width * shown.Height / 2), i => shown.GetPixel(i % shown.Width, i / shown.Width).ToArgb() != Color.White.ToArgb());
                // Subtitles reuse the same text dialog, and the typed text becomes the dialog line
                // of the item's first subtitle entry.
                Assert.Equal(new[] { "Frm_TextTrackitem" }, Click(form, "subtitlesItemButton", f => { Field<Control>(f, "edtText").Text = "Subtitle"; PressOk(f); }));
                Place(form);
                Assert.Equal("Subtitle", Assert.Single(Items<SubtitlesTrackItem>(form)).Subtitles[0].Dialog);
                // The export dialog gets its chrome button clicked before it is closed, and the
                // script is then read from the canvasDefault template under HtmlTemplatesPath.
                Click(form, "generateJavascriptButton", dialog => { Click(dialog, "bi_chrome"); dialog.Close(); });
                string script = File.ReadAllText(Path.Combine(TimelineGlobals.Preferences.HtmlTemplatesPath, "canvasDefault", "js", "TracksAnimation.js"));
                // Both the text and the subtitle must be exported with a width whose first digit
                // is 1 to 9. A width of 0 or a missing width gives fewer than the two matches
                // expected.
                Assert.Equal(2, System.Text.RegularExpressions.Regex.Matches(script, @"textShape\.width=[1-9]").Count);

                // An 8 x 8 GIF is written into the media folder so the file picker can be answered
                // with a real file.
                string gif = Path.Combine(TimelineGlobals.Preferences.MediaPath, "dot.gif");
                using (Bitmap bitmap = new Bitmap(8, 8))
                    bitmap.Save(gif, ImageFormat.Gif);
                // The GIF button first opens a file dialog, which PickFile answers with the path,
                // then the GIF item dialog, which is answered with OK. The two handlers match the
                // two windows in order.
                Assert.Equal(new[] { "DialogForm", "Frm_GifTrackItem" }, Click(form, "gifItemButton", PickFile(gif), PressOk));
                Place(form);
                // The stored image name is the full path that was picked.
                Assert.Equal(gif, Assert.Single(Items<GifTrackItem>(form)).ImageShape.ImageName);
            });
        }

        [Fact]
        public void ImageFileGivenToTheDialogIsAddedStretchedToTheFrameWhereTheTimelineIsShown()
        {
            Start(Home, form =>
            {
                // as pasting an image does (Mono's clipboard can't hold a bitmap): the saved file given to the dialog
                string png = Path.Combine(TimelineGlobals.Preferences.MediaPath, "pasted.png");
                using (Bitmap bitmap = new Bitmap(8, 8))
                    bitmap.Save(png, ImageFormat.Png);
                // Panning by 3000, together with the 3 second start checked below, means the pan
                // is taken in milliseconds and the new item lands where the view is.
                form.TracksEditor.TrackControl.Panning(3000, 0);
                // The dialog is built directly rather than through the ribbon, and EnterDialog
                // gets the saved file path.
                using (Animator.Dialogs.Frm_ImageTrackItem dialog = new Animator.Dialogs.Frm_ImageTrackItem())
                    Assert.Equal(DialogResult.OK, dialog.EnterDialog(png));
                Place(form);
                ImageTrackItem item = Assert.Single(Items<ImageTrackItem>(form));
                // The image fills the frame instead of keeping its own 8 x 8 size.
                Assert.Equal(ZoomMode.StretchToFrame, item.ZoomMode);
                Assert.Equal(3, item.TrackStart.TotalSeconds, 1);
            });
        }

        [Fact]
        public void VideoIsConvertedAndShownOnTheTrack()
        {
            Start(Home, form =>
            {
                string clip = Path.Combine(TimelineGlobals.Preferences.MediaPath, "clip.mp4");
                // ffmpeg must be on the PATH. It renders a 2 second, 160 x 120, 10 fps test
                // pattern, and WaitForExit has the file complete before the dialog opens it.
                Process.Start("ffmpeg", "-v error -y -f lavfi -i testsrc=duration=2:size=160x120:rate=10 \"" + clip + "\"").WaitForExit();
                Assert.Equal(new[] { "DialogForm", "Frm_VideoAudioTrackItem" }, Click(form, "videoAudioItemButton", PickFile(clip), PressOk));
                Place(form);
                VideoAudioTrackItem item = Assert.Single(Items<VideoAudioTrackItem>(form));
                // The MP4 is converted: the item's video part points to a file with the same name
                // and an avi extension.
                Assert.Equal(Path.ChangeExtension(clip, "avi"), ((VideoTrackItem)item.TrackItems[0]).FileName);
                Assert.Equal(2.0, item.Duration.TotalSeconds, 1);
                // the test pattern, not the black background
                using (Bitmap shown = (Bitmap)form.TracksEditor.TrackControl.TracksSource.GetImageAtSampleTime(item.TrackStart + TimeSpan.FromSeconds(1), true))
                {
                    // Samples every fourth pixel each way and averages R+G+B out of 765. A black
                    // background averages near 0, so 150 separates it from the coloured pattern. A
                    // 160 x 120 frame gives 40 x 30 = 1200 samples.
                    long sum = 0;
                    for (int y = 0; y < shown.Height; y += 4)
                        for (int x = 0; x < shown.Width; x += 4)
                            sum += shown.GetPixel(x, y).R + shown.GetPixel(x, y).G + shown.GetPixel(x, y).B;
                    Assert.True(sum / ((shown.Width / 4) * (shown.Height / 4)) > 150);
                }
            });
        }

        [Fact]
        public void CreateVideoWritesEveryFrame()
        {
            Start(Home, form =>
            {
                TracksSource source = form.TracksEditor.TrackControl.TracksSource;
                // A small size and 10 fps keep the video short: the 1.5 second image item makes 15
                // frames.
                source.Width = 160;
                source.Height = 120;
                source.FrameRate = 10;
                string png = Path.Combine(TimelineGlobals.Preferences.MediaPath, "red.png");
                using (Bitmap bitmap = new Bitmap(32, 24))
                {
                    using (Graphics g = Graphics.FromImage(bitmap))
                        g.Clear(Color.Red);
                    bitmap.Save(png, ImageFormat.Png);
                }
                source.Tracks[0].AddTrackItem(new ImageTrackItem(png, TimeSpan.Zero, TimeSpan.FromSeconds(1.5), 1));
                string video = Path.Combine(TimelineGlobals.Preferences.VideosPath, "project.avi");
                // Deleting the file first means the checks below read the file this run wrote.
                File.Delete(video);
                Assert.Equal(new[] { "Frm_CreateVideo" }, Click(form, "createVideoButton", f =>
                {
                    // The path is typed into the control named _btnFilePath and the OK button is
                    // clicked directly.
                    Field<Control>(f, "_btnFilePath").Text = video;
                    Field<Button>(f, "_btnOk").PerformClick();
                }));

                FrameGrabber grabber = new FrameGrabber(video);
                // 1.5 s at 10 fps is 15 frames, so the count shows that no frame was dropped or
                // added.
                Assert.Equal(15, grabber.FrameCount);
                Assert.Equal(new Size(160, 120), new Size(grabber.Width, grabber.Height));
                // Frame 7 is at 0.7 s, inside the item, and the centre pixel (80, 60) of the 160 x
                // 120 frame must be pure red from the image.
                using (Bitmap frame = (Bitmap)grabber.GetImage(7))
                    Assert.Equal(Color.Red.ToArgb(), frame.GetPixel(80, 60).ToArgb());
            });
        }

        [Fact]
        public void SidePanelPageWritesTheEditBack()
        {
            Start(Home, form =>
            {
                Track track = form.TracksEditor.TrackControl.TracksSource.Tracks[0];
                // Selecting the item makes the side panel show its page, which is found below by
                // type name among Panel2's controls.
                int oid = Select(form, track, new MultilineTextTrackItem("Hello", TimeSpan.Zero, TimeSpan.FromSeconds(1), 1));
                Control page = Controls(form.MainSplitter.Panel2).First(c => c.GetType().Name == "UserControl_TextTrackItem");
                Field<Control>(page, "memoEdit1").Text = "Edited";
                // The start spinner is in milliseconds, so 2000 becomes a 2 second TrackStart.
                Set(page, "spinEdit_start", 2000m);
                // Reloading by oid shows that the page wrote both edits back to the track with no
                // OK step.
                MultilineTextTrackItem item = (MultilineTextTrackItem)track.LoadTrackItem(oid);
                Assert.Equal(TimeSpan.FromSeconds(2), item.TrackStart);
                Assert.Equal("Edited", item.TextShape.Text);
            });
        }

        [Fact]
        public void TransitionsAreChosenForStartAndEnd()
        {
            Start(Home, form =>
            {
                Track track = form.TracksEditor.TrackControl.TracksSource.Tracks[0];
                string png = Path.Combine(TimelineGlobals.Preferences.MediaPath, "dot.png");
                using (Bitmap bitmap = new Bitmap(8, 8))
                    bitmap.Save(png, ImageFormat.Png);
                // A 4 second item leaves room for a one second transition at each end.
                int oid = Select(form, track, new ImageTrackItem(png, TimeSpan.Zero, TimeSpan.FromSeconds(4), 1));
                // Transition length is entered in frames, so one second is the frame rate. At 25
                // fps, 25 frames gives the 1 second checked below.
                double fps = form.TracksEditor.TrackControl.TracksSource.FrameRate;
                Action<Form> choose = f =>
                {
                    Control control = Controls(f).First(c => c.GetType().Name == "UserControl_SelectTransition");
                    object effect = Field<object>(control, "comboEffect");
                    // SelectedIndex is set through reflection, and index 2 is expected to become
                    // TransEffects value 2.
                    effect.GetType().GetProperty("SelectedIndex").SetValue(effect, 2);
                    Set(control, "spinFrames", (decimal)fps);
                    PressOk(f);
                };
                // Both buttons open the same dialog and get the same answer. The checks below need
                // both start and end set to effect 2 for one second.
                Assert.Equal(new[] { "Frm_SelectTransition" }, Click(form, "selectTransitionButton", choose));
                Assert.Equal(new[] { "Frm_SelectTransition" }, Click(form, "editTransitionButton", choose));
                ImageTrackItem item = (ImageTrackItem)track.LoadTrackItem(oid);
                Assert.Equal((VideoTimeline.Transitions.TransEffects)2, item.TransitionStart);
                Assert.Equal((VideoTimeline.Transitions.TransEffects)2, item.TransitionEnd);
                Assert.Equal(TimeSpan.FromSeconds(1), item.TransitionDurationStart);
                Assert.Equal(TimeSpan.FromSeconds(1), item.TransitionDurationEnd);
            });
        }

        [Fact]
        public void MoveShiftsTheSelectedItems()
        {
            Start(Home, form =>
            {
                TracksSource source = form.TracksEditor.TrackControl.TracksSource;
                // Items on two different tracks, at 1 s and 3 s, test a move over a selection that
                // spans tracks.
                int a = source.Tracks[0].AddTrackItem(new MultilineTextTrackItem("A", TimeSpan.FromSeconds(1), TimeSpan.FromSeconds(2), 1));
                int b = source.Tracks[1].AddTrackItem(new MultilineTextTrackItem("B", TimeSpan.FromSeconds(3), TimeSpan.FromSeconds(4), 1));
                form.TracksEditor.TrackControl.Selection.Add(source.Tracks[0], a);
                form.TracksEditor.TrackControl.Selection.Add(source.Tracks[1], b);
                // The offset is in milliseconds, so each start moves by 1.5 s: 1 becomes 2.5 and 3
                // becomes 4.5.
                Assert.Equal(new[] { "Frm_MoveTrackItems" }, Click(form, "moveTrackItemsButton", f => { Set(f, "spinOffset", 1500m); PressOk(f); }));
                Assert.Equal(TimeSpan.FromSeconds(2.5), ((BaseTrackItem)source.Tracks[0].LoadTrackItem(a)).TrackStart);
                Assert.Equal(TimeSpan.FromSeconds(4.5), ((BaseTrackItem)source.Tracks[1].LoadTrackItem(b)).TrackStart);
            });
        }

        [Fact]
        public void PreferencesOkWritesTheSettingsFile()
        {
            Start(Home, form =>
            {
                // The settings file path is built from EditorSession.LastMessage and a resource
                // string. Deleting it first makes ReadXml read only what OK wrote.
                string file = Path.Combine(EditorSession.LastMessage, StringResources.GetString(0xcf46));
                File.Delete(file);
                // Adding 3 gives a value that differs from the current one.
                int views = Lorbefen.MediaGis.Core.Globals.Preferences.MaxSavedViews + 3;
                Assert.Equal(new[] { "Frm_Preferences" }, Click(form, "preferencesButton", f =>
                {
                    // The grid's SelectedObject is the object the dialog edits. MaxSavedViews is
                    // set on it by reflection and OK writes it out.
                    object grid = Field<object>(f, "propertyGridControl");
                    object editor = grid.GetType().GetProperty("SelectedObject").GetValue(grid);
                    editor.GetType().GetProperty("MaxSavedViews").SetValue(editor, views);
                    PressOk(f);
                }));
                // Resetting to 1 before ReadXml means a value left in memory cannot pass the
                // check.
                Lorbefen.MediaGis.Core.Globals.Preferences.MaxSavedViews = 1;
                Lorbefen.MediaGis.Core.Globals.Preferences.ReadXml(file);
                Assert.Equal(views, Lorbefen.MediaGis.Core.Globals.Preferences.MaxSavedViews);
            });
        }

        [Fact]
        public void RegisterRefusesAWrongKey()
        {
            Start(Home, form =>
            {
                string file = Path.Combine(EditorSession.LastMessage, StringResources.GetString(49932));
                // The licence store is opened to read the stored key, which is null when none is
                // read, and it is released before the register dialog runs.
                QuotaTracker tracker = new QuotaTracker(DrawOperation.Create, file, Program.ProductName);
                string before = tracker.ReadLicenceString() ? tracker.licenze : null;
                tracker.ReleaseResources();
                // The first handler types an invalid code and clicks OK in the register dialog,
                // and the second answers whatever window follows with OK.
                List<string> shown = Click(form, "registerButton",
                    f => { Field<Control>(f, "memoEdit_LicenzCodeInput").Text = "WRONG-KEY"; Field<Button>(f, "btnOk").PerformClick(); },
                    f => f.DialogResult = DialogResult.OK);
                // the register dialog, then the code's refusal
                Assert.Equal(2, shown.Count);
                Assert.Equal("Frm_Register", shown[0]);
                // nothing written: the stored key is the one from before
                tracker = new QuotaTracker(DrawOperation.Create, file, Program.ProductName);
                Assert.Equal(before, tracker.ReadLicenceString() ? tracker.licenze : null);
                tracker.ReleaseResources();
            });
        }
    }
}
