/*
 * Tests that drive the main window through TestHelpers.Start, which runs the program's own entry
 * point and then hands the visible MainForm to each job. Ribbon buttons are pressed with Click,
 * and the modal windows they open are answered in order by SavePrompt and PickFile. Project files
 * go to the templates folder under a shared temp home. Tests read the result back from the form's
 * TracksSource, the ribbon caption and private fields, and some reopen the saved file with a fresh
 * TracksSource. State in the home folder (licence, settings, recent list, projects) carries over
 * between tests unless a test deletes it first.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars;
using Licensing;
using VideoTimeline;
using VideoTimeline.Engine;
using VideoTimeline.MediaDraw.Shapes;
using VideoTimeline.TrackItems;
using VideoTimeline.TracksCore;
using Xunit;
using static Animator.Tests.ModalWindows;
using static Animator.Tests.TestHelpers;

namespace Animator.Tests
{
    /// <summary>
    /// The main window's jobs, each run from the program's start (Program.Main under its own
    /// application data folder) and driven through the handlers a click on the ribbon runs.
    /// Modal windows (save prompt, file dialogs) are answered the way a user would, once shown.
    /// </summary>
    public class MainFormTests
    {
        /// <summary>
        /// Start points XDG_DATA_HOME here. Only the first test clears it, so files left by one
        /// test can be seen by the next.
        /// </summary>
        static readonly string Home = Path.Combine(Path.GetTempPath(), "MainFormTests");

        static string AppFolder(int id)
        {
            // Builds Home plus three hidden path parts, the last chosen by id. The first test
            // checks that these paths match the folders and templates path the program sets up.
            return Path.Combine(Home, StringResources.GetString(49762), StringResources.GetString(49785), StringResources.GetString(id));
        }

        static string Templates { get { return AppFolder(49823); } }

        /// <summary>The save prompt (titled with the hidden string 8104), answered with the given button.</summary>
        static Action<Form> SavePrompt(DialogResult result)
        {
            return f =>
            {
                // A wrong title fails the assertion inside Answer, which cancels the window and
                // throws the failure once the click has returned.
                Assert.Equal(StringResources.GetString(8104), f.Text);
                // Setting DialogResult closes the modal prompt with that button's result.
                f.DialogResult = result;
            };
        }

        static TracksSource Source(MainForm form)
        {
            return form.TracksEditor.TrackControl.TracksSource;
        }

        static List<int> Items(Track track)
        {
            // The storage enumeration can yield storages flagged IsDeleted after a delete or cut,
            // so only live items' ids are counted.
            return track.GetTrackItemStorageEnumerator().Cast<TrackItemStorage>().Where(s => !s.IsDeleted).Select(s => s.Oid).ToList();
        }

        /// <summary>A text item on the given track, as the add-text job leaves it.</summary>
        static int AddText(MainForm form, int track, double startSeconds)
        {
            Track t = Source(form).Tracks[track];
            // The item lasts one second from its start.
            int oid = t.AddTrackItem(new MultilineTextTrackItem("Hello", TimeSpan.FromSeconds(startSeconds), TimeSpan.FromSeconds(startSeconds + 1), 1));
            // Marks the project unsaved, which the new, recent-file and exit jobs need before they
            // show the save prompt.
            Source(form).HasChanged = true;
            return oid;
        }

        /// <summary>A project file in the templates folder holding one text item.</summary>
        static string Project(string name)
        {
            string file = Path.Combine(Templates, name);
            // May run before Start has ever created the data folders.
            Directory.CreateDirectory(Templates);
            TracksSource source = new TracksSource();
            // Gives the source a storage and an empty project before the track is added.
            new MemSourceStorage(source).New();
            source.AddTrack("One").AddTrackItem(new MultilineTextTrackItem("Saved", TimeSpan.Zero, TimeSpan.FromSeconds(2), 1));
            // Save takes no path, so the target is set on the source first.
            source.FileName = file;
            source.Save();
            return file;
        }

        static string Caption(MainForm form)
        {
            // Tests expect the file name without extension after open or save, and hidden string
            // 8513 for an unnamed project.
            return form.Ribbon.ApplicationDocumentCaption;
        }

        static string Licence { get { return Path.Combine(AppFolder(49882), StringResources.GetString(49932)); } }

        [Fact]
        public void StartOpensTheMainWindowWithItsFoldersAndATrialLicence()
        {
            // Starts from an empty home, so every folder and the licence file checked below must
            // be created by this start.
            if (Directory.Exists(Home))
                Directory.Delete(Home, true);
            Start(Home, form =>
            {
                foreach (int folder in new[] { 49812, 49823, 49842, 49869, 49882 })
                    Assert.True(Directory.Exists(AppFolder(folder)));
                Assert.Equal(Templates, TimelineGlobals.Preferences.TemplatesPath);
                Assert.Equal(AppFolder(49882), EditorSession.LastMessage);
                // A new project opens with the source's default number of tracks.
                Assert.Equal(Source(form).DefaultTrackCount, Source(form).Tracks.Count);
                Assert.Equal(StringResources.GetString(8513), Caption(form));
            });
            // A fresh data folder gets the default key, which the program reads back as a trial.
            QuotaTracker trial = new QuotaTracker(DrawOperation.Create, Licence, Program.ProductName);
            Assert.True(trial.Load());
            Assert.True(trial.IsTimeLimited());
        }

        [Fact]
        public void StartRemovesALicenceFileThatFailsItsCheck()
        {
            Directory.CreateDirectory(AppFolder(49882));
            // A well-formed record that carries no licence key.
            Assert.True(new QuotaTracker(DrawOperation.Create, Licence, Program.ProductName).Save());
            Start(Home, form => { });
            Assert.False(File.Exists(Licence));
        }

        [Fact]
        public void NewProjectAsksToSaveAndStartsEmpty()
        {
            Start(Home, form =>
            {
                AddText(form, 0, 0);
                // Answering No discards the unsaved text. Exactly one modal window, the prompt,
                // may open.
                List<string> shown = Click(form, "newProjectButton", SavePrompt(DialogResult.No));

                Assert.Equal(new[] { "MessageBoxForm" }, shown);
                Assert.False(Source(form).HasChanged);
                // The text item added above is gone from track 0.
                Assert.Empty(Items(Source(form).Tracks[0]));
                Assert.Equal(StringResources.GetString(8513), Caption(form));
            });
        }

        [Fact]
        public void OpenReadsTheChosenProject()
        {
            string file = Project("open.prj");
            Start(Home, form =>
            {
                // PickFile types the full path into the open dialog.
                Click(form, "openProjectButton", PickFile(file));

                Assert.Single(Source(form).Tracks);
                Assert.Single(Items(Source(form).Tracks[0]));
                Assert.Equal("open", Caption(form));
                // The recent list keeps the bare file name at its front, not the full path.
                Assert.Equal("open.prj", Field<AnimationEngine>(form, "animationEngine")[0]);
            });
        }

        [Fact]
        public void SaveAsThenSaveWriteTheProject()
        {
            string file = Path.Combine(Templates, "saved.prj");
            // Removes any copy from an earlier run, so File.Exists proves this run wrote it.
            File.Delete(file);
            Start(Home, form =>
            {
                AddText(form, 0, 0);
                Click(form, "saveAsButton", PickFile(file));
                Assert.True(File.Exists(file));
                Assert.False(Source(form).HasChanged);
                Assert.Equal("saved", Caption(form));

                AddText(form, 1, 3);
                // Once saved under a name, Save writes straight to that file: no window opens.
                Assert.Empty(Click(form, "saveButton"));
                Assert.False(Source(form).HasChanged);
            });

            TracksSource reread = new TracksSource();
            new MemSourceStorage(reread);
            reread.Open(file, null);
            // One item per track in the reread file: track 0 was written by Save As, track 1 only
            // by the later Save.
            Assert.Single(Items(reread.Tracks[0]));
            Assert.Single(Items(reread.Tracks[1]));
        }

        [Fact]
        public void RecentFileEntryOpensItsProject()
        {
            string file = Project("recent.prj");
            // A bare name from an earlier session stands for a file in the templates folder.
            Directory.CreateDirectory(AppFolder(49882));
            // The recent-files list is plain text, one entry per line.
            File.WriteAllText(Path.Combine(AppFolder(49882), StringResources.GetString(86991)), "recent.prj" + Environment.NewLine);
            Start(Home, form =>
            {
                Assert.Equal("recent.prj", Field<AnimationEngine>(form, "animationEngine")[0]);
                // The application menu fills its recent-files pane when shown.
                typeof(DevExpress.XtraBars.Ribbon.RibbonControl).GetMethod("ShowApplicationMenu", Any).Invoke(form.Ribbon, null);
                Control entry = Field<Control>(form, "colorPopupPanel").Controls.Cast<Control>().Single();
                Assert.Equal("recent.prj", entry.Text);

                // unsaved work: the entry first asks to save it
                AddText(form, 0, 0);
                // OnClick is protected on Control, so the entry's click is raised by reflection;
                // the save prompt it shows is answered No.
                List<string> shown = Answer(() => typeof(Control).GetMethod("OnClick", Any).Invoke(entry, new object[] { EventArgs.Empty }), SavePrompt(DialogResult.No));
                Assert.Equal(new[] { "MessageBoxForm" }, shown);
                // Track 0 now holds only the opened project's one item, not the unsaved text.
                Assert.Single(Items(Source(form).Tracks[0]));
                Assert.Equal("recent", Caption(form));
            });
        }

        [Fact]
        public void ExitAsksToSaveAndSavesBeforeClosing()
        {
            string file = Path.Combine(Templates, "exit.prj");
            File.Delete(file);
            string settings = Path.Combine(AppFolder(49882), StringResources.GetString(6945));
            // Removes the settings file, so the check after exit proves that closing wrote it.
            File.Delete(settings);
            Start(Home, form =>
            {
                AddText(form, 0, 0);
                // Yes to save, then a save dialog because the project has no file yet; the two
                // windows are answered in that order.
                List<string> shown = Click(form, "exitButton", SavePrompt(DialogResult.Yes), PickFile(file));

                Assert.Equal(new[] { "MessageBoxForm", "DialogForm" }, shown);
                // The window counts as closed when it is disposed or at least hidden.
                Assert.True(form.IsDisposed || !form.Visible);
            });
            Assert.True(File.Exists(file));
            Assert.True(File.Exists(settings));
        }

        [Fact]
        public void TimelineCutCopyPasteDeleteUndoRedo()
        {
            Start(Home, form =>
            {
                TrackControl control = form.TracksEditor.TrackControl;
                Track track = Source(form).Tracks[0];
                int first = AddText(form, 0, 0);
                AddText(form, 0, 5);
                // The edit buttons below act with the track control focused; the assertion stops
                // the test if focus did not land.
                control.Focus();
                Assert.True(control.Focused);

                control.Selection.Add(track, first);
                Click(form, "copyButton");
                Click(form, "pasteButton"); // back onto the copied item's track
                // Copy then paste onto the same track: two items become three.
                Assert.Equal(3, Items(track).Count);

                control.Selection.Clear();
                control.Selection.Add(track, first);
                Click(form, "deleteButton");
                // Delete removes the first item, undo restores it, and redo removes it again.
                Assert.DoesNotContain(first, Items(track));
                Click(form, "undoButton");
                Assert.Contains(first, Items(track));
                Click(form, "redoButton");
                Assert.DoesNotContain(first, Items(track));

                // After redo two items remain (the 5 s text and the pasted copy); the first listed
                // is cut next.
                int second = Items(track).First();
                control.Selection.Clear();
                control.Selection.Add(track, second);
                Click(form, "cutButton");
                Assert.DoesNotContain(second, Items(track));
                // The cut item is on the clipboard in the timeline's binary format.
                Assert.True(Clipboard.GetDataObject().GetDataPresent("TIMELINE_CLIPBD_FORMAT_BIN"));
            });
        }

        [Fact]
        public void SelectAllSelectsEveryItem()
        {
            Start(Home, form =>
            {
                AddText(form, 0, 0);
                AddText(form, 0, 4);
                AddText(form, 2, 1);
                Click(form, "selectAllTrackItemsButton");
                // Three items on tracks 0 and 2 are all selected, including those on tracks other
                // than the current one.
                Assert.Equal(3, form.TracksEditor.TrackControl.Selection.SelectedCount);
            });
        }

        [Fact]
        public void TextEffectFromTheGalleryStaysOnTheItemAndInTheFile()
        {
            string file = Path.Combine(Templates, "effect.prj");
            File.Delete(file);
            Start(Home, form =>
            {
                Track track = Source(form).Tracks[0];
                int oid = AddText(form, 0, 0);
                TrackControl control = form.TracksEditor.TrackControl;
                control.Selection.Add(track, oid);
                Click(form, "defaultActionButton"); // selects the item's text on the current frame
                DevExpress.XtraBars.Ribbon.BarGallery gallery = Field<RibbonGalleryBarItem>(form, "effectGallery").Gallery;
                // RaiseItemClick is not public; clicking the gallery's last item in its first
                // group applies that effect to the selected text.
                typeof(DevExpress.XtraBars.Ribbon.BarGallery).GetMethod("RaiseItemClick", Any).Invoke(gallery, new object[] { gallery.Groups[0].Items.Last() });

                control.Selection.Clear();
                // The item is selected again before it is read back.
                control.Selection.Add(track, oid);
                Assert.NotEqual(OutlineEffect.None, ((MultilineTextTrackItem)track.LoadTrackItem(oid)).TextShape.OutlineEffect);
                Click(form, "saveAsButton", PickFile(file));
            });

            TracksSource reread = new TracksSource();
            new MemSourceStorage(reread);
            reread.Open(file, null);
            Track saved = reread.Tracks[0];
            // The reread project's only item still has an outline effect, so Save As wrote the
            // effect into the file.
            Assert.NotEqual(OutlineEffect.None, ((MultilineTextTrackItem)saved.LoadTrackItem(Items(saved).Single())).TextShape.OutlineEffect);
        }

        [Fact]
        public void SkinChosenFromTheToolsMenuIsCheckedAndSetAgainAfterARestart()
        {
            string chosen = null;
            Start(Home, form =>
            {
                BarSubItem menu = Field<BarSubItem>(form, "optionsMenu");
                // Picks the first menu entry whose caption differs from the active skin, so
                // clicking it is a real change.
                BarItem skin = menu.ItemLinks.Select(l => l.Item).First(i => i.Caption != form.DefaultLookAndFeel.LookAndFeel.ActiveSkinName);
                // The entry's Tag holds the skin name that becomes active.
                chosen = (string)skin.Tag;
                Click(skin);
                Assert.Equal(chosen, form.DefaultLookAndFeel.LookAndFeel.ActiveSkinName);
                Assert.True(((BarCheckItem)skin).Checked);
            });
            // A new process starts with the stand-in's own skin; the settings file brings the chosen one back.
            new DevExpress.LookAndFeel.UserLookAndFeel().SetSkinStyle("Default");
            Start(Home, form =>
            {
                Assert.Equal(chosen, form.DefaultLookAndFeel.LookAndFeel.ActiveSkinName);
                Click(form, "optionsMenu"); // opening the menu checks the active skin
                // After the menu opens, exactly one entry is checked, and it is the chosen skin.
                Assert.Equal(new[] { chosen }, Field<BarSubItem>(form, "optionsMenu").ItemLinks.Select(l => (BarCheckItem)l.Item).Where(i => i.Checked).Select(i => (string)i.Tag));
            });
        }

        [Fact]
        public void ExportTimelineTextPutsTheCurrentFrameOptionsOnTheClipboard()
        {
            Start(Home, form =>
            {
                AddText(form, 0, 0);
                Click(form, "exportTimelineTextButton");
                // The clipboard text begins with the track's name, a tab, the item's type name and
                // another tab.
                Assert.StartsWith(Source(form).Tracks[0].Name + "\tMultilineTextTrackItem\t", Clipboard.GetText());
            });
        }

        [Fact]
        public void OpeningAFileThatIsNotAProjectFailsWithAnError()
        {
            string notes = Path.Combine(Templates, "notes.txt");
            File.WriteAllText(notes, "just some notes");
            Start(Home, form =>
            {
                Exception error = null;
                // The exception from opening comes out of Click through Answer's action and is
                // caught here for the checks.
                try { Click(form, "openProjectButton", PickFile(notes)); } catch (Exception ex) { error = ex; }
                Assert.IsAssignableFrom<IOException>(error);
                // The failed open leaves the chosen file unchanged.
                Assert.Equal("just some notes", File.ReadAllText(notes));
            });
        }
    }
}
