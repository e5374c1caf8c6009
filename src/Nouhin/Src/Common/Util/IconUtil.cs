/*
 * Declares the Win32 interop for fetching a shell stock icon: SHGetStockIconInfo fills a
 * ShstockIconInfo for an SHSTOCKICONID such as SIID_MEDIABLANKCD, and the icon handle it returns
 * in hIcon is released with DestroyIcon.
 */
using System;
using System.Runtime.InteropServices;

namespace Nouhin.Src.Common.Util
{
    /// <summary>
    /// シェルのストックアイコン取得クラス
    /// </summary>
    public static class IconUtil
    {
        /// <summary>ストックアイコンID</summary>
        public enum SHSTOCKICONID : uint
        {
            /// <summary>空のCDメディア</summary>
            SIID_MEDIABLANKCD = 69
        }

        /// <summary>ストックアイコン情報（SHSTOCKICONINFO）</summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        public struct ShstockIconInfo
        {
            /// <summary>
            /// cbSize must hold the marshaled size of this struct, e.g. Marshal.SizeOf of it,
            /// before the call; szPath is a fixed 260-character Unicode buffer.
            /// </summary>
            public int cbSize;
            public IntPtr hIcon;
            public int iSysImageIndex;
            public int iIcon;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
            public string szPath;
        }

        /// <summary>shell32の関数</summary>
        public static class NativeMethods
        {
            [DllImport("shell32.dll", CharSet = CharSet.Unicode)]
            public static extern int SHGetStockIconInfo(uint siid, uint uFlags, ref ShstockIconInfo psii);

            /// <summary>取得したアイコンのハンドルを破棄する（user32）</summary>
            [DllImport("user32.dll")]
            public static extern bool DestroyIcon(IntPtr hIcon);
        }
    }
}
