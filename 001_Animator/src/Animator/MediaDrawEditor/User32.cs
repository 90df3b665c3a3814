using System;
using System.Runtime.InteropServices;

namespace Animator.MediaDrawEditor
{
    /// <summary>
    /// User32.dll 里面的用到 原型
    /// </summary>
    public class User32
    {
        /// <summary>
        /// Returns the handle of the next viewer in the clipboard chain; a caller keeps it for
        /// passing messages on and for ChangeClipboardChain.
        /// </summary>
        [DllImport("User32.dll", CharSet = CharSet.Auto)]
        public static extern IntPtr SetClipboardViewer(IntPtr hWnd);    //设置剪切板查看器，该函数返回剪切板下一个有权查看程序的句柄，返回IntPtr（非0为成功，0为失败）

        /// <summary>
        /// Takes the removed window and the next viewer handle that SetClipboardViewer returned.
        /// </summary>
        [DllImport("User32.dll", CharSet = CharSet.Auto)]
        public static extern bool ChangeClipboardChain(IntPtr hWndRemove, IntPtr hWndNewNext);  //从查看链中删除一个窗口，成功返回非0，失败返回0

        /// <summary>
        /// 发送信息
        /// </summary>
        /// <param name="hwnd">目标窗口句柄（IntPtr）</param>
        /// <param name="wMsg">标识发送的消息（Int32）</param>
        /// <param name="wParam">消息的附标值（IntPtr）</param>
        /// <param name="lParam">消息的附标值，通常为一个内存地址（IntPtr）</param>
        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        public static extern int SendMessage(IntPtr hwnd, int wMsg, IntPtr wParam, IntPtr lParam);    //向一个窗口传递一个消息
    }
}
