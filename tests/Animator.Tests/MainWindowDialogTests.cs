using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;
using DevExpress.XtraBars;
using Licensing;
using VideoTimeline;
using VideoTimeline.Engine;
using VideoTimeline.TrackItems;
using VideoTimeline.TracksCore;
using Xunit;

namespace Animator.Tests
{
    /// <summary>
    /// The main window's item dialogs, video creation, side panel, transitions, preferences and
    /// register, each run from Program.Main and reached through the ribbon item's handler. Modal
    /// windows are answered from a timer, as a user would answer them.
    /// </summary>
    public class MainWindowDialogTests
    {
        static readonly string Home = Path.Combine(Path.GetTempPath(), "MainWindowDialogTests");
        const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;

        static void Start(Action<MainForm> job)
        {
            // LocalApplicationData is read from XDG_DATA_HOME under Mono; the other classes' value is put back after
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
                try { job(form); }
                catch (Exception ex) { failure = ex; }
                form.TracksEditor.TrackControl.TracksSource.HasChanged = false;
                form.Close();
            };
            Application.Idle += idle;
            typeof(Program).GetMethod("Main", Any).Invoke(null, null);
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", other);
            Lorbefen.MediaGis.Core.Globals.Preferences.GeneralError -= (Lorbefen.MediaGis.Core.GeneralErrorEventHandler)Delegate.CreateDelegate(
                typeof(Lorbefen.MediaGis.Core.GeneralErrorEventHandler), Program.MainWindow, typeof(MainForm).GetMethod("Preferences_GeneralError", Any));
            if (failure != null)
                ExceptionDispatchInfo.Capture(failure).Throw();
        }

        static object Get(object owner, string field)
        {
            for (Type t = owner.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(field, Any | BindingFlags.DeclaredOnly);
                if (f != null)
                    return f.GetValue(owner);
            }
            throw new MissingFieldException(owner.GetType().Name, field);
        }

        /// <summary>Clicks the ribbon item; the modal windows it opens get the answers in turn. Returns their types.</summary>
        static List<string> Click(MainForm form, string item, params Action<Form>[] answers)
        {
            BarItem barItem = (BarItem)Get(form, item);
            return ModalWindows.Answer(() => ((ItemClickEventHandler)typeof(BarItem).GetField("ItemClick", Any).GetValue(barItem))(barItem, new ItemClickEventArgs(barItem)), answers);
        }

        static void SetValue(Form form, string field, object value)
        {
            object editor = Get(form, field);
            editor.GetType().GetProperty("EditValue").SetValue(editor, value);
        }

        static void PressOk(Form form)
        {
            (form.AcceptButton as Button ?? Controls(form).OfType<Button>().First(b => b.DialogResult == DialogResult.OK)).PerformClick();
        }

        static IEnumerable<Control> Controls(Control parent)
        {
            foreach (Control c in parent.Controls)
                foreach (Control d in new[] { c }.Concat(Controls(c)))
                    yield return d;
        }

        /// <summary>Drops the item being added where the dialog put it, as releasing the mouse does.</summary>
        static void Place(MainForm form)
        {
            object action = form.TracksEditorControl.Commander.CurrentAction;
            Point p = (Point)Get(action, "_MouseDownPos");
            typeof(Control).GetMethod("OnMouseUp", Any).Invoke(form.TracksEditor.TrackControl, new object[] { new MouseEventArgs(MouseButtons.Left, 1, p.X, p.Y, 0) });
        }

        static List<T> Items<T>(MainForm form) where T : TrackItem
        {
            List<T> items = new List<T>();
            foreach (Track track in form.TracksEditor.TrackControl.TracksSource.Tracks)
                foreach (TrackItemStorage s in track.GetTrackItemStorageEnumerator())
                    if (!s.IsDeleted && track.LoadTrackItem(s.Oid) is T)
                        items.Add((T)track.LoadTrackItem(s.Oid));
            return items;
        }

        static int Select(MainForm form, Track track, BaseTrackItem item)
        {
            int oid = track.AddTrackItem(item);
            form.TracksEditor.TrackControl.Selection.Clear();
            form.TracksEditor.TrackControl.Selection.Add(track, oid);
            return oid;
        }

        /// <summary>
        /// Mono's file dialog: the bare name typed into its name box and Open pressed, once the
        /// dialog has drawn its thumbnails (pressing earlier deadlocks its thumbnail thread).
        /// </summary>
        static Action<Form> PickFile(string file)
        {
            return f =>
            {
                FileDialog dialog = (FileDialog)Get(f, "owner");
                Timer later = new Timer { Interval = 2000 };
                later.Tick += (s, e) =>
                {
                    later.Dispose();
                    ((ComboBox)Get(dialog, "fileNameComboBox")).Text = Path.GetFileName(file);
                    ((Button)Get(dialog, "openSaveButton")).PerformClick();
                };
                later.Start();
            };
        }

        [Fact]
        public void TextAndGifItemsAreAddedThroughTheirDialogs()
        {
            Start(form =>
            {
                Assert.Equal(new[] { "Frm_TextTrackitem" }, Click(form, "rulerButton", f => { ((Control)Get(f, "edtText")).Text = "Hello"; PressOk(f); }));
                Place(form);
                Assert.Equal("Hello", Assert.Single(Items<MultilineTextTrackItem>(form)).TextShape.Text);

                string gif = Path.Combine(TimelineGlobals.Preferences.MediaPath, "dot.gif");
                using (Bitmap bitmap = new Bitmap(8, 8))
                    bitmap.Save(gif, ImageFormat.Gif);
                Assert.Equal(new[] { "DialogForm", "Frm_GifTrackItem" }, Click(form, "underlineButton", PickFile(gif), PressOk));
                Place(form);
                Assert.Equal(gif, Assert.Single(Items<GifTrackItem>(form)).ImageShape.ImageName);
            });
        }

        [Fact]
        public void VideoIsConvertedAndShownOnTheTrack()
        {
            Start(form =>
            {
                string clip = Path.Combine(TimelineGlobals.Preferences.MediaPath, "clip.mp4");
                Process.Start("ffmpeg", "-v error -y -f lavfi -i testsrc=duration=2:size=160x120:rate=10 \"" + clip + "\"").WaitForExit();
                Assert.Equal(new[] { "DialogForm", "Frm_VideoAudioTrackItem" }, Click(form, "zoomInButton", PickFile(clip), PressOk));
                Place(form);
                VideoAudioTrackItem item = Assert.Single(Items<VideoAudioTrackItem>(form));
                Assert.Equal(Path.ChangeExtension(clip, "avi"), ((VideoTrackItem)item.TrackItems[0]).FileName);
                Assert.Equal(2.0, item.Duration.TotalSeconds, 1);
                // the test pattern, not the black background
                using (Bitmap shown = (Bitmap)form.TracksEditor.TrackControl.TracksSource.GetImageAtSampleTime(item.TrackStart + TimeSpan.FromSeconds(1), true))
                {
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
            Start(form =>
            {
                TracksSource source = form.TracksEditor.TrackControl.TracksSource;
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
                File.Delete(video);
                Assert.Equal(new[] { "Frm_CreateVideo" }, Click(form, "colorButton", f =>
                {
                    ((Control)Get(f, "_btnFilePath")).Text = video;
                    ((Button)Get(f, "_btnOk")).PerformClick();
                }));

                FrameGrabber grabber = new FrameGrabber(video);
                Assert.Equal(15, grabber.FrameCount);
                Assert.Equal(new Size(160, 120), new Size(grabber.Width, grabber.Height));
                using (Bitmap frame = (Bitmap)grabber.GetImage(7))
                    Assert.Equal(Color.Red.ToArgb(), frame.GetPixel(80, 60).ToArgb());
            });
        }

        [Fact]
        public void SidePanelPageWritesTheEditBack()
        {
            Start(form =>
            {
                Track track = form.TracksEditor.TrackControl.TracksSource.Tracks[0];
                int oid = Select(form, track, new MultilineTextTrackItem("Hello", TimeSpan.Zero, TimeSpan.FromSeconds(1), 1));
                Control page = Controls(form.MainSplitter.Panel2).First(c => c.GetType().Name == "UserControl_TextTrackItem");
                ((Control)Get(page, "memoEdit1")).Text = "Edited";
                object start = Get(page, "spinEdit_start");
                start.GetType().GetProperty("EditValue").SetValue(start, 2000m);
                MultilineTextTrackItem item = (MultilineTextTrackItem)track.LoadTrackItem(oid);
                Assert.Equal(TimeSpan.FromSeconds(2), item.TrackStart);
                Assert.Equal("Edited", item.TextShape.Text);
            });
        }

        [Fact]
        public void TransitionsAreChosenForStartAndEnd()
        {
            Start(form =>
            {
                Track track = form.TracksEditor.TrackControl.TracksSource.Tracks[0];
                string png = Path.Combine(TimelineGlobals.Preferences.MediaPath, "dot.png");
                using (Bitmap bitmap = new Bitmap(8, 8))
                    bitmap.Save(png, ImageFormat.Png);
                int oid = Select(form, track, new ImageTrackItem(png, TimeSpan.Zero, TimeSpan.FromSeconds(4), 1));
                double fps = form.TracksEditor.TrackControl.TracksSource.FrameRate;
                Action<Form> choose = f =>
                {
                    Control control = Controls(f).First(c => c.GetType().Name == "UserControl_SelectTransition");
                    object effect = Get(control, "comboEffect");
                    effect.GetType().GetProperty("SelectedIndex").SetValue(effect, 2);
                    object frames = Get(control, "spinFrames");
                    frames.GetType().GetProperty("EditValue").SetValue(frames, (decimal)fps);
                    PressOk(f);
                };
                Assert.Equal(new[] { "Frm_SelectTransition" }, Click(form, "alignLeftButton", choose));
                Assert.Equal(new[] { "Frm_SelectTransition" }, Click(form, "importButton", choose));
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
            Start(form =>
            {
                TracksSource source = form.TracksEditor.TrackControl.TracksSource;
                int a = source.Tracks[0].AddTrackItem(new MultilineTextTrackItem("A", TimeSpan.FromSeconds(1), TimeSpan.FromSeconds(2), 1));
                int b = source.Tracks[1].AddTrackItem(new MultilineTextTrackItem("B", TimeSpan.FromSeconds(3), TimeSpan.FromSeconds(4), 1));
                form.TracksEditor.TrackControl.Selection.Add(source.Tracks[0], a);
                form.TracksEditor.TrackControl.Selection.Add(source.Tracks[1], b);
                Assert.Equal(new[] { "Frm_MoveTrackItems" }, Click(form, "groupItem", f => { SetValue(f, "spinOffset", 1500m); PressOk(f); }));
                Assert.Equal(TimeSpan.FromSeconds(2.5), ((BaseTrackItem)source.Tracks[0].LoadTrackItem(a)).TrackStart);
                Assert.Equal(TimeSpan.FromSeconds(4.5), ((BaseTrackItem)source.Tracks[1].LoadTrackItem(b)).TrackStart);
            });
        }

        [Fact]
        public void PreferencesOkWritesTheSettingsFile()
        {
            Start(form =>
            {
                string file = Path.Combine(EditorSession.LastMessage, StringResources.GetString(0xcf46));
                File.Delete(file);
                int views = Lorbefen.MediaGis.Core.Globals.Preferences.MaxSavedViews + 3;
                Assert.Equal(new[] { "Frm_Preferences" }, Click(form, "preferencesButton", f =>
                {
                    object grid = Get(f, "propertyGridControl");
                    object editor = grid.GetType().GetProperty("SelectedObject").GetValue(grid);
                    editor.GetType().GetProperty("MaxSavedViews").SetValue(editor, views);
                    PressOk(f);
                }));
                Lorbefen.MediaGis.Core.Globals.Preferences.MaxSavedViews = 1;
                Lorbefen.MediaGis.Core.Globals.Preferences.ReadXml(file);
                Assert.Equal(views, Lorbefen.MediaGis.Core.Globals.Preferences.MaxSavedViews);
            });
        }

        [Fact]
        public void RegisterRefusesAWrongKey()
        {
            Start(form =>
            {
                string file = Path.Combine(EditorSession.LastMessage, StringResources.GetString(49932));
                QuotaTracker tracker = new QuotaTracker(DrawOperation.Create, file, Program.ProductName);
                string before = tracker.ReadLicenceString() ? tracker.licenze : null;
                tracker.ReleaseResources();
                List<string> shown = Click(form, "zoomActualButton",
                    f => { ((Control)Get(f, "memoEdit_LicenzCodeInput")).Text = "WRONG-KEY"; ((Button)Get(f, "btnOk")).PerformClick(); },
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
