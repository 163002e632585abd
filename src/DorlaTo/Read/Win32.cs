using System;
using System.Runtime.InteropServices;

namespace DorlaTo.Read
{
    /// <summary>
    /// The user32 calls the reader's windows use: dragging a borderless window by a label
    /// (ReleaseCapture + WM_SYSCOMMAND) and animated showing.
    /// </summary>
    internal static class Win32
    {
        [DllImport("user32.dll")]
        public static extern bool ReleaseCapture();

        [DllImport("user32.dll")]
        public static extern IntPtr SendMessage(IntPtr hWnd, int msg, int wParam, int lParam);

        [DllImport("user32.dll")]
        public static extern bool AnimateWindow(IntPtr hWnd, int dwTime, int dwFlags);
    }
}
