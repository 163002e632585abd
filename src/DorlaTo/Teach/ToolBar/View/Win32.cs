/*
 * Sequential structs, constants and user32/gdi32 imports for UpdateLayeredWindow: a memory DC from
 * CreateCompatibleDC holds the bitmap through SelectObject, and its pixels are blended onto the
 * screen DC obtained from GetDC.
 */
using System;
using System.Runtime.InteropServices;

namespace DorlaTo.Teach.ToolBar.View
{
    /// <summary>
    /// 分层窗口（UpdateLayeredWindow）所用的 Win32 函数与结构
    /// </summary>
    internal static class Win32
    {
        /// <summary>
        /// Values for BLENDFUNCTION: AC_SRC_ALPHA says the source carries per-pixel alpha, which
        /// the API expects premultiplied.
        /// </summary>
        public const byte AC_SRC_OVER = 0x00;
        public const byte AC_SRC_ALPHA = 0x01;
        /// <summary>
        /// ULW_ALPHA makes UpdateLayeredWindow apply pblend; crKey is then ignored.
        /// </summary>
        public const int ULW_ALPHA = 0x02;

        [StructLayout(LayoutKind.Sequential)]
        public struct POINT
        {
            public int x;
            public int y;

            public POINT(int x, int y)
            {
                this.x = x;
                this.y = y;
            }
        }

        [StructLayout(LayoutKind.Sequential)]
        public struct SIZE
        {
            public int cx;
            public int cy;

            public SIZE(int cx, int cy)
            {
                this.cx = cx;
                this.cy = cy;
            }
        }

        /// <summary>
        /// Pack = 1 keeps the four bytes contiguous, matching the native 4-byte struct.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct BLENDFUNCTION
        {
            public byte BlendOp;
            public byte BlendFlags;
            public byte SourceConstantAlpha;
            public byte AlphaFormat;
        }

        [DllImport("user32.dll", ExactSpelling = true, SetLastError = true)]
        public static extern bool UpdateLayeredWindow(IntPtr hwnd, IntPtr hdcDst, ref POINT pptDst, ref SIZE psize, IntPtr hdcSrc, ref POINT pprSrc, int crKey, ref BLENDFUNCTION pblend, int dwFlags);

        [DllImport("user32.dll", ExactSpelling = true, SetLastError = true)]
        public static extern IntPtr GetDC(IntPtr hWnd);

        /// <summary>
        /// Each GetDC handle goes back through ReleaseDC, and each CreateCompatibleDC handle
        /// through DeleteDC.
        /// </summary>
        [DllImport("user32.dll", ExactSpelling = true)]
        public static extern int ReleaseDC(IntPtr hWnd, IntPtr hDC);

        [DllImport("gdi32.dll", ExactSpelling = true, SetLastError = true)]
        public static extern IntPtr CreateCompatibleDC(IntPtr hDC);

        [DllImport("gdi32.dll", ExactSpelling = true, SetLastError = true)]
        public static extern bool DeleteDC(IntPtr hdc);

        /// <summary>
        /// Returns the previously selected object, which should be selected back before the DC or
        /// the bitmap is deleted.
        /// </summary>
        [DllImport("gdi32.dll", ExactSpelling = true)]
        public static extern IntPtr SelectObject(IntPtr hDC, IntPtr hObject);

        [DllImport("gdi32.dll", ExactSpelling = true, SetLastError = true)]
        public static extern bool DeleteObject(IntPtr hObject);
    }
}
