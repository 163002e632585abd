/*
 * Window-raising helpers over Win32Helper. One posts the WM_SHOWME message to HWND_BROADCAST and
 * does not use its hWnd argument. The other activates the given window, brings it to the
 * foreground and raises it.
 */
using System;
using DorlaTo.Common.CharHelper;

namespace DorlaTo.Platform.Util
{
    public static class NativeMethods
    {
        public static readonly int WM_SHOWME = Win32Helper.RegisterWindowMessageSafe("WM_SHOWME");
        public const int HWND_BROADCAST = 0xffff;

        public static void BringWindowToTop1(IntPtr hWnd)
        {
            Win32Helper.PostMessageSafe(new IntPtr(HWND_BROADCAST), WM_SHOWME, IntPtr.Zero, IntPtr.Zero);
        }

        public static void BringWindowToTop2(IntPtr hWnd)
        {
            Win32Helper.SetActiveWindowSafe(hWnd);
            Win32Helper.SetForegroundWindowSafe(hWnd);
            Win32Helper.BringWindowToTopSafe(hWnd);
        }
    }
}
