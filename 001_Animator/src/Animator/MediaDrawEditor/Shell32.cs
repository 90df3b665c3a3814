using System;
using System.Runtime.InteropServices;

namespace Animator.MediaDrawEditor
{
    /// <summary>
    /// shell32.dll 里面的用到 原型
    /// </summary>
    public class Shell32
    {
        //常数
        public const int MAX_PATH = 260;

        /// <summary>
        /// 存储
        /// </summary>
        protected struct structSHFILEINFO
        {
            /// <summary>
            /// 图标指（Icon handle）
            /// </summary>
            public IntPtr hIcon;
            /// <summary>
            /// 图标（Icon）
            /// </summary>
            public short iIcon;
            /// <summary>
            /// 标记（Attributs）
            /// </summary>
            public int dwAttributes;
            /// <summary>
            /// 名字（Name）
            /// </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = MAX_PATH)]
            public string szDisplayName;
            /// <summary>
            /// 类型名（Type name）
            /// </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 80)]
            public string szTypeName;
        }
    }
}
