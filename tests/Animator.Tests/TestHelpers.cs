using System;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;
using DevExpress.XtraBars;
using Licensing;
using Lorbefen.MediaGis.Core;
using Xunit;
using static Animator.Tests.ModalWindows;

namespace Animator.Tests
{
    /// <summary>The steps the tests share: the program's start, clicks on ribbon items and the mouse, fields read by reflection.</summary>
    static class TestHelpers
    {
        public const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;

        /// <summary>
        /// Runs Program.Main under the given application data folder and the job once the main
        /// window shows; then closes the window.
        /// </summary>
        public static void Start(string home, Action<MainForm> job)
        {
            // LocalApplicationData is read from XDG_DATA_HOME under Mono; the earlier value is put back after
            string other = Environment.GetEnvironmentVariable("XDG_DATA_HOME");
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", home);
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
                if (!form.IsDisposed)
                {
                    form.TracksEditor.TrackControl.TracksSource.HasChanged = false;
                    form.Close();
                }
            };
            Application.Idle += idle;
            typeof(Program).GetMethod("Main", Any).Invoke(null, null);
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", other);
            // The window stays subscribed to the shared preferences' errors (one window per
            // process); other tests expect those errors thrown again.
            Globals.Preferences.GeneralError -= (GeneralErrorEventHandler)Delegate.CreateDelegate(
                typeof(GeneralErrorEventHandler), Program.MainWindow, typeof(MainForm).GetMethod("Preferences_GeneralError", Any));
            if (failure != null)
                ExceptionDispatchInfo.Capture(failure).Throw();
        }

        /// <summary>The owner's field, declared by its type or a base type.</summary>
        public static T Field<T>(object owner, string name)
        {
            for (Type t = owner.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, Any | BindingFlags.DeclaredOnly);
                if (f != null)
                    return (T)f.GetValue(owner);
            }
            throw new MissingFieldException(owner.GetType().Name, name);
        }

        /// <summary>
        /// Whether the X server shows the window: it and every window around it mapped. Visible
        /// only tells that WinForms showed it; Mono's X11 driver may have put it into a hidden window.
        /// </summary>
        public static bool OnScreen(Control control)
        {
            Type x11 = typeof(Form).Assembly.GetType("System.Windows.Forms.XplatUIX11");
            object[] call = { x11.GetField("DisplayHandle", Any).GetValue(null), control.Handle, Activator.CreateInstance(typeof(Form).Assembly.GetType("System.Windows.Forms.XWindowAttributes")) };
            lock (x11.GetField("XlibLock", Any).GetValue(null))
                x11.GetMethod("XGetWindowAttributes", Any).Invoke(null, call);
            return call[2].GetType().GetField("map_state", Any).GetValue(call[2]).ToString() == "IsViewable";
        }

        /// <summary>Sets the editor in the owner's field: its EditValue, or its text where it has none.</summary>
        public static void Set(object owner, string field, object value)
        {
            object editor = Field<object>(owner, field);
            PropertyInfo editValue = editor.GetType().GetProperty("EditValue");
            if (editValue != null)
                editValue.SetValue(editor, value);
            else
                ((Control)editor).Text = Convert.ToString(value);
        }

        /// <summary>Clicks the ribbon item in the form's field; the modal windows it opens get the answers in turn. Returns their types.</summary>
        public static List<string> Click(object form, string item, params Action<Form>[] answers)
        {
            return Click(Field<BarItem>(form, item), answers);
        }

        /// <summary>A click on the ribbon item (a check item toggles first), the modal windows it opens answered in turn; a disabled or hidden item can't be clicked.</summary>
        public static List<string> Click(BarItem item, params Action<Form>[] answers)
        {
            Assert.True(item.Enabled && item.Visibility != BarItemVisibility.Never, item.Name + " can't be clicked: disabled or hidden");
            Action<BarItemLink> click = (Action<BarItemLink>)Delegate.CreateDelegate(typeof(Action<BarItemLink>), item, typeof(BarItem).GetMethod("OnClick", Any));
            return Answer(() => click(null), answers);
        }

        /// <summary>Raises the control's mouse handler (OnMouseMove, OnMouseDown, OnMouseUp) at the point.</summary>
        public static void Mouse(Control control, string handler, MouseButtons button, Point at)
        {
            typeof(Control).GetMethod(handler, Any).Invoke(control, new object[] { new MouseEventArgs(button, button == MouseButtons.None ? 0 : 1, at.X, at.Y, 0) });
        }

        /// <summary>Drops the item being added where the dialog put it, as moving the mouse there and releasing it does; the point.</summary>
        public static Point Place(MainForm form)
        {
            Point at = Field<Point>(form.TracksEditorControl.Commander.CurrentAction, "_MouseDownPos");
            Mouse(form.TracksEditor.TrackControl, "OnMouseMove", MouseButtons.Left, at);
            Mouse(form.TracksEditor.TrackControl, "OnMouseUp", MouseButtons.Left, at);
            return at;
        }

        public static PolygonShape Square(double x, double y, double size)
        {
            PolygonShape shape = new PolygonShape(new[]
            {
                new PointReal(x, y), new PointReal(x + size, y), new PointReal(x + size, y + size),
                new PointReal(x, y + size), new PointReal(x, y)
            });
            shape.UpdateBounds(null);
            return shape;
        }
    }
}
