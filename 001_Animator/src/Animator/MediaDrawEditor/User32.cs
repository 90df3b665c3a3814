using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;

namespace Animator.MediaDrawEditor
{
    /// <summary>
    /// User32.dll 里面的用到 原型
    /// The clipboard-viewer calls of user32, done in managed code (user32 is missing under Mono):
    /// registered windows receive WM_DRAWCLIPBOARD when the clipboard content changes, found by
    /// polling it on the UI thread.
    /// </summary>
    public class User32
    {
        private static readonly List<IntPtr> viewers = new List<IntPtr>();
        private static Timer clipboardTimer;
        private static string lastClipboardState;

        /// <summary>
        /// Returns the handle of the next viewer in the clipboard chain; a caller keeps it for
        /// passing messages on and for ChangeClipboardChain. Every viewer is told here directly,
        /// so there is no next viewer (zero).
        /// </summary>
        public static IntPtr SetClipboardViewer(IntPtr hWnd)    //设置剪切板查看器，该函数返回剪切板下一个有权查看程序的句柄，返回IntPtr（非0为成功，0为失败）
        {
            if (!viewers.Contains(hWnd))
                viewers.Add(hWnd);
            if (clipboardTimer == null)
            {
                lastClipboardState = ClipboardState();
                clipboardTimer = new Timer();
                clipboardTimer.Interval = 500;
                clipboardTimer.Tick += new EventHandler(OnClipboardPoll);
                clipboardTimer.Start();
            }
            return IntPtr.Zero;
        }

        /// <summary>
        /// Takes the removed window and the next viewer handle that SetClipboardViewer returned.
        /// </summary>
        public static bool ChangeClipboardChain(IntPtr hWndRemove, IntPtr hWndNewNext)  //从查看链中删除一个窗口，成功返回非0，失败返回0
        {
            bool removed = viewers.Remove(hWndRemove);
            if (viewers.Count == 0 && clipboardTimer != null)
            {
                clipboardTimer.Dispose();
                clipboardTimer = null;
            }
            return removed;
        }

        /// <summary>
        /// 发送信息
        /// Hands the message to the window procedure of the control with that handle; a handle
        /// of no control of this program (zero included) is ignored.
        /// </summary>
        /// <param name="hwnd">目标窗口句柄（IntPtr）</param>
        /// <param name="wMsg">标识发送的消息（Int32）</param>
        /// <param name="wParam">消息的附标值（IntPtr）</param>
        /// <param name="lParam">消息的附标值，通常为一个内存地址（IntPtr）</param>
        public static int SendMessage(IntPtr hwnd, int wMsg, IntPtr wParam, IntPtr lParam)    //向一个窗口传递一个消息
        {
            Control control = hwnd == IntPtr.Zero ? null : Control.FromHandle(hwnd);
            if (control == null)
                return 0;
            object[] args = new object[] { Message.Create(hwnd, wMsg, wParam, lParam) };
            typeof(Control).GetMethod("WndProc", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, args);
            return (int)((Message)args[0]).Result;
        }

        private static string ClipboardState()
        {
            try
            {
                IDataObject data = Clipboard.GetDataObject();
                if (data == null)
                    return string.Empty;
                string text = data.GetDataPresent(DataFormats.UnicodeText) ? Convert.ToString(data.GetData(DataFormats.UnicodeText)) : string.Empty;
                return string.Join("|", data.GetFormats()) + "|" + text;
            }
            catch (System.Runtime.InteropServices.ExternalException)
            {
                return lastClipboardState;
            }
        }

        private static void OnClipboardPoll(object sender, EventArgs e)
        {
            string state = ClipboardState();
            if (state == lastClipboardState)
                return;
            lastClipboardState = state;
            foreach (IntPtr viewer in viewers.ToArray())
            {
                SendMessage(viewer, (int)Msgs.WM_DRAWCLIPBOARD, IntPtr.Zero, IntPtr.Zero);
            }
        }
    }
}
