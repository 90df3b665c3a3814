using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;
using static Animator.Tests.TestHelpers;

namespace Animator.Tests
{
    /// <summary>Answers the modal windows an action opens, as a user would, in the order they open.</summary>
    static class ModalWindows
    {
        /// <summary>How many Answer calls run, one inside another's answer; only the innermost answers.</summary>
        static int depth;

        /// <summary>
        /// Runs the action; each modal window that opens meanwhile goes to the next answer, and the
        /// windows' type names are returned. A window beyond the answers is cancelled, so the test
        /// fails instead of hanging; a failure inside an answer cancels its window and is thrown
        /// once the action has returned.
        /// </summary>
        public static List<string> Answer(Action action, params Action<Form>[] answers)
        {
            List<string> shown = new List<string>();
            HashSet<Form> seen = new HashSet<Form>(Application.OpenForms.Cast<Form>().Where(f => f.Visible));
            Queue<Action<Form>> pending = new Queue<Action<Form>>(answers);
            Exception failure = null;
            int level = ++depth;
            using (Timer timer = new Timer { Interval = 100 })
            {
                timer.Tick += (s, e) =>
                {
                    Form modal = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && f.Modal && !seen.Contains(f));
                    if (modal == null || depth != level)
                        return;
                    seen.Add(modal);
                    shown.Add(modal.GetType().Name);
                    Action<Form> answer = pending.Count > 0 ? pending.Dequeue() : f => f.DialogResult = DialogResult.Cancel;
                    // answered once the tick has returned, so the timer also answers the windows the answer opens
                    modal.BeginInvoke((Action)(() =>
                    {
                        try { answer(modal); }
                        catch (Exception ex) { failure = failure ?? ex; modal.DialogResult = DialogResult.Cancel; }
                    }));
                };
                timer.Start();
                try { action(); }
                finally { depth--; }
            }
            if (failure != null)
                ExceptionDispatchInfo.Capture(failure).Throw();
            return shown;
        }

        /// <summary>Presses the form's OK button: its accept button, else the button that closes it with OK.</summary>
        public static void PressOk(Form form)
        {
            (form.AcceptButton as Button ?? Controls(form).OfType<Button>().First(b => b.DialogResult == DialogResult.OK)).PerformClick();
        }

        /// <summary>Every control inside the parent, each before its own children.</summary>
        public static IEnumerable<Control> Controls(Control parent)
        {
            foreach (Control c in parent.Controls)
                foreach (Control d in new[] { c }.Concat(Controls(c)))
                    yield return d;
        }

        /// <summary>
        /// Mono's file dialog: the path typed into its name box, the bare name where the folder names
        /// hold '*' (the whole path would be read as a pattern), and Open/Save pressed, once the dialog has
        /// drawn its thumbnails (pressing earlier deadlocks its thumbnail thread, or ends the process
        /// when the thread hands a thumbnail to the closed dialog).
        /// </summary>
        public static Action<Form> PickFile(string file)
        {
            return f =>
            {
                FileDialog dialog = Field<FileDialog>(f, "owner");
                Timer later = new Timer { Interval = 500 };
                int done = 0;
                later.Tick += (s, e) =>
                {
                    // an image's thumbnail is made, then handed to the view: one more tick after the last
                    bool drawing = Field<ListView>(dialog, "mwfFileView").Items.Cast<object>().Select(i => Field<object>(i, "fsEntry"))
                        .Any(entry => entry != null && (bool)entry.GetType().GetMethod("IsImageFile", Any).Invoke(entry, null) && Field<object>(entry, "<Image>k__BackingField") == null);
                    if (drawing || ++done < 2)
                        return;
                    later.Dispose();
                    Field<ComboBox>(dialog, "fileNameComboBox").Text = file.Contains("*") ? Path.GetFileName(file) : file;
                    Field<Button>(dialog, "openSaveButton").PerformClick();
                };
                later.Start();
            };
        }
    }
}
