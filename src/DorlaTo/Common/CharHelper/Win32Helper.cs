/*
 * Exposes user32, gdi32, msimg32, wininet and kernel32 functions through public wrappers that
 * forward their arguments unchanged to private Native* declarations. SendMessageSafe is one
 * exception: it widens its int parameters to IntPtr. ShowWindowSafe is the other: it casts the
 * style to int. False, IntPtr.Zero or 0 can therefore mean either that the API reported failure or
 * that the call threw, and callers must treat both as failure. ShowWindowSafe alone falls back to
 * acting on the WinForms Form behind the handle. ClearMemorySafe and CaptureControl work through
 * the .NET runtime and the control itself rather than taking a handle.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;

namespace DorlaTo.Common.CharHelper
{
    /// <summary>
    /// ShowWindow commands.
    /// </summary>
    public enum WindowShowStyle : int
    {
        /// <summary>
        /// These values are the Win32 SW_* numbers passed straight to ShowWindow, so they must not
        /// be renumbered.
        /// </summary>
        Hide = 0,
        ShowNormal = 1,
        ShowMinimized = 2,
        /// <summary>
        /// ShowMaximized and Maximize share the value 3. The fallback in ShowWindowSafe tests only
        /// Maximize, which also matches ShowMaximized because the values are equal.
        /// </summary>
        ShowMaximized = 3,
        Maximize = 3,
        ShowNormalNoActivate = 4,
        Show = 5,
        Minimize = 6,
        ShowMinNoActivate = 7,
        ShowNoActivate = 8,
        Restore = 9,
        ShowDefault = 10,
        ForceMinimized = 11
    }

    /// <summary>
    /// Windows API calls. Each "Safe" method catches the failure of the call itself (a system
    /// without the library or entry point) and gives back the empty result instead.
    /// </summary>
    public static class Win32Helper
    {
        /// <summary>
        /// Sending WM_NCLBUTTONDOWN with HT_CAPTION after ReleaseCapture makes a window treat a
        /// mouse press as a press on its title bar. This is the usual way to drag a borderless
        /// form.
        /// </summary>
        public const int WM_COPYDATA = 0x004A;
        public const int WM_NCLBUTTONDOWN = 0x00A1;
        public const int HT_CAPTION = 0x0002;

        #region native

        /// <summary>
        /// EntryPoint lets the private Native names differ from the exported names. Without it, the
        /// runtime would look for an export called NativeReleaseCapture in user32.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "ReleaseCapture")]
        private static extern bool NativeReleaseCapture();

        [DllImport("user32.dll", EntryPoint = "SendMessage")]
        private static extern IntPtr NativeSendMessage(IntPtr hWnd, int msg, IntPtr wParam, IntPtr lParam);

        [DllImport("user32.dll", EntryPoint = "PostMessage")]
        private static extern bool NativePostMessage(IntPtr hWnd, int msg, IntPtr wParam, IntPtr lParam);

        /// <summary>
        /// CharSet.Unicode binds the wide-character export and marshals the string as UTF-16.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "RegisterWindowMessage", CharSet = CharSet.Unicode)]
        private static extern int NativeRegisterWindowMessage(string message);

        [DllImport("user32.dll", EntryPoint = "SetActiveWindow")]
        private static extern IntPtr NativeSetActiveWindow(IntPtr hWnd);

        [DllImport("user32.dll", EntryPoint = "SetForegroundWindow")]
        private static extern bool NativeSetForegroundWindow(IntPtr hWnd);

        [DllImport("user32.dll", EntryPoint = "BringWindowToTop")]
        private static extern bool NativeBringWindowToTop(IntPtr hWnd);

        [DllImport("user32.dll", EntryPoint = "ShowWindow")]
        private static extern bool NativeShowWindow(IntPtr hWnd, int cmdShow);

        [DllImport("user32.dll", EntryPoint = "ShowScrollBar")]
        private static extern bool NativeShowScrollBar(IntPtr hWnd, int bar, bool show);

        [DllImport("user32.dll", EntryPoint = "GetTopWindow")]
        private static extern IntPtr NativeGetTopWindow(IntPtr hWnd);

        [DllImport("user32.dll", EntryPoint = "PrintWindow")]
        private static extern bool NativePrintWindow(IntPtr hWnd, IntPtr hdc, uint flags);

        [DllImport("gdi32.dll", EntryPoint = "CreateCompatibleDC")]
        private static extern IntPtr NativeCreateCompatibleDC(IntPtr hdc);

        [DllImport("gdi32.dll", EntryPoint = "DeleteDC")]
        private static extern bool NativeDeleteDC(IntPtr hdc);

        [DllImport("gdi32.dll", EntryPoint = "SelectObject")]
        private static extern IntPtr NativeSelectObject(IntPtr hdc, IntPtr obj);

        [DllImport("gdi32.dll", EntryPoint = "DeleteObject")]
        private static extern bool NativeDeleteObject(IntPtr obj);

        /// <summary>
        /// TransparentBlt is exported by msimg32, not gdi32. Its last argument is the source colour
        /// drawn as transparent.
        /// </summary>
        [DllImport("msimg32.dll", EntryPoint = "TransparentBlt")]
        private static extern bool NativeTransparentBlt(IntPtr hdcDest, int xDest, int yDest, int wDest, int hDest,
            IntPtr hdcSrc, int xSrc, int ySrc, int wSrc, int hSrc, uint transparent);

        /// <summary>
        /// SetLastError lets a caller read the wininet error code with Marshal.GetLastWin32Error
        /// after a false result.
        /// </summary>
        [DllImport("wininet.dll", EntryPoint = "InternetGetCookieEx", CharSet = CharSet.Unicode, SetLastError = true)]
        private static extern bool NativeInternetGetCookieEx(string url, string cookieName, StringBuilder cookieData, ref int size, int flags, IntPtr reserved);

        [DllImport("wininet.dll", EntryPoint = "InternetSetCookie", CharSet = CharSet.Unicode, SetLastError = true)]
        private static extern bool NativeInternetSetCookie(string url, string cookieName, string cookieData);

        [DllImport("wininet.dll", EntryPoint = "InternetSetOption", SetLastError = true)]
        private static extern bool NativeInternetSetOption(IntPtr hInternet, int option, IntPtr buffer, int bufferLength);

        [DllImport("kernel32.dll", EntryPoint = "SetProcessWorkingSetSize")]
        private static extern bool NativeSetProcessWorkingSetSize(IntPtr process, int minimumSize, int maximumSize);

        #endregion

        /// <summary>
        /// Uses the same catch-and-return pattern as the Safe methods. False can mean that nothing
        /// was released or that the call itself failed.
        /// </summary>
        public static bool ReleaseCapture()
        {
            try { return NativeReleaseCapture(); }
            catch (Exception) { return false; }
        }

        /// <summary>
        /// Widening an int cannot carry values beyond 32 bits. IntPtr.Zero comes back both on
        /// failure and when the window's handler returns 0.
        /// </summary>
        public static IntPtr SendMessageSafe(IntPtr hWnd, int msg, int wParam, int lParam)
        {
            try { return NativeSendMessage(hWnd, msg, new IntPtr(wParam), new IntPtr(lParam)); }
            catch (Exception) { return IntPtr.Zero; }
        }

        public static bool PostMessageSafe(IntPtr hWnd, int msg, IntPtr wParam, IntPtr lParam)
        {
            try { return NativePostMessage(hWnd, msg, wParam, lParam); }
            catch (Exception) { return false; }
        }

        /// <summary>
        /// RegisterWindowMessage also returns 0 on its own failure, so a caller tests a single
        /// value.
        /// </summary>
        public static int RegisterWindowMessageSafe(string message)
        {
            try { return NativeRegisterWindowMessage(message); }
            catch (Exception) { return 0; }
        }

        public static IntPtr SetActiveWindowSafe(IntPtr hWnd)
        {
            try { return NativeSetActiveWindow(hWnd); }
            catch (Exception) { return IntPtr.Zero; }
        }

        public static bool SetForegroundWindowSafe(IntPtr hWnd)
        {
            try { return NativeSetForegroundWindow(hWnd); }
            catch (Exception) { return false; }
        }

        public static bool BringWindowToTopSafe(IntPtr hWnd)
        {
            try { return NativeBringWindowToTop(hWnd); }
            catch (Exception) { return false; }
        }

        public static bool ShowWindowSafe(IntPtr hWnd, WindowShowStyle style)
        {
            try { return NativeShowWindow(hWnd, (int)style); }
            catch (Exception)
            {
                // Without the API the form itself is minimized or restored.
                Form form = Control.FromHandle(hWnd) as Form;
                // A handle that does not belong to a WinForms Form in this process gives false, as
                // the other wrappers do on failure.
                if (form == null) return false;
                // Minimize and ShowMinimized minimize the form. Maximize (and ShowMaximized, which
                // has the same value) maximizes it. Restore and ShowNormal restore it, and Hide
                // hides it. Every other style, such as ShowMinNoActivate, ShowNoActivate or
                // ForceMinimized, just shows the form.
                if (style == WindowShowStyle.Minimize || style == WindowShowStyle.ShowMinimized) form.WindowState = FormWindowState.Minimized;
                else if (style == WindowShowStyle.Maximize) form.WindowState = FormWindowState.Maximized;
                else if (style == WindowShowStyle.Restore || style == WindowShowStyle.ShowNormal) form.WindowState = FormWindowState.Normal;
                else if (style == WindowShowStyle.Hide) form.Hide();
                else form.Show();
                // This reports true without checking whether the window state actually changed.
                return true;
            }
        }

        public static bool ShowScrollBarSafe(IntPtr hWnd, int bar, bool show)
        {
            try { return NativeShowScrollBar(hWnd, bar, show); }
            catch (Exception) { return false; }
        }

        public static IntPtr GetTopWindowSafe(IntPtr hWnd)
        {
            try { return NativeGetTopWindow(hWnd); }
            catch (Exception) { return IntPtr.Zero; }
        }

        public static bool PrintWindowSafe(IntPtr hWnd, IntPtr hdc, uint flags)
        {
            try { return NativePrintWindow(hWnd, hdc, flags); }
            catch (Exception) { return false; }
        }

        /// <summary>
        /// CreateCompatibleDCSafe, SelectObjectSafe, DeleteObjectSafe and DeleteDCSafe pass GDI
        /// handles through untouched, and the caller owns everything it creates. GDI requires the
        /// object returned by SelectObject to be selected back before the DC and the selected
        /// bitmap are deleted.
        /// </summary>
        public static IntPtr CreateCompatibleDCSafe(IntPtr hdc)
        {
            try { return NativeCreateCompatibleDC(hdc); }
            catch (Exception) { return IntPtr.Zero; }
        }

        public static bool DeleteDCSafe(IntPtr hdc)
        {
            try { return NativeDeleteDC(hdc); }
            catch (Exception) { return false; }
        }

        public static IntPtr SelectObjectSafe(IntPtr hdc, IntPtr obj)
        {
            try { return NativeSelectObject(hdc, obj); }
            catch (Exception) { return IntPtr.Zero; }
        }

        public static bool DeleteObjectSafe(IntPtr obj)
        {
            try { return NativeDeleteObject(obj); }
            catch (Exception) { return false; }
        }

        public static bool TransparentBltSafe(IntPtr hdcDest, int xDest, int yDest, int wDest, int hDest,
            IntPtr hdcSrc, int xSrc, int ySrc, int wSrc, int hSrc, uint transparent)
        {
            try { return NativeTransparentBlt(hdcDest, xDest, yDest, wDest, hDest, hdcSrc, xSrc, ySrc, wSrc, hSrc, transparent); }
            catch (Exception) { return false; }
        }

        /// <summary>
        /// size is passed by ref: the caller sets it to the buffer's size and the API writes a size
        /// back. A false result here covers both the API's own failures and a call that could not
        /// be made.
        /// </summary>
        public static bool InternetGetCookieExSafe(string url, string cookieName, StringBuilder cookieData, ref int size, int flags, IntPtr reserved)
        {
            try { return NativeInternetGetCookieEx(url, cookieName, cookieData, ref size, flags, reserved); }
            catch (Exception) { return false; }
        }

        public static bool InternetSetCookieSafe(string url, string cookieName, string cookieData)
        {
            try { return NativeInternetSetCookie(url, cookieName, cookieData); }
            catch (Exception) { return false; }
        }

        /// <summary>
        /// A zero hInternet applies the option to the whole process rather than to one handle.
        /// buffer and bufferLength are passed through raw.
        /// </summary>
        public static bool InternetSetOptionSafe(IntPtr hInternet, int option, IntPtr buffer, int bufferLength)
        {
            try { return NativeInternetSetOption(hInternet, option, buffer, bufferLength); }
            catch (Exception) { return false; }
        }

        /// <summary>
        /// Collects garbage and gives the process's unused working set back to the system.
        /// </summary>
        public static void ClearMemorySafe()
        {
            // WaitForPendingFinalizers runs after Collect so that memory freed by finalizers is
            // released before the working set is trimmed.
            GC.Collect();
            GC.WaitForPendingFinalizers();
            try
            {
                // Passing -1 for both sizes asks Windows to remove as many pages as it can from
                // the working set. This step runs only on NT-family systems, and any exception
                // from it is swallowed, so the method does not throw here.
                if (Environment.OSVersion.Platform == PlatformID.Win32NT)
                    NativeSetProcessWorkingSetSize(System.Diagnostics.Process.GetCurrentProcess().Handle, -1, -1);
            }
            catch (Exception) { }
        }

        /// <summary>
        /// A picture of the control as it is drawn on screen.
        /// </summary>
        public static Bitmap CaptureControl(Control control)
        {
            // Bitmap rejects a width or height of 0, so a collapsed control still gives a 1x1
            // picture. The caller owns the bitmap and must dispose it.
            Bitmap bitmap = new Bitmap(Math.Max(1, control.Width), Math.Max(1, control.Height));
            // DrawToBitmap renders through the control's own painting, so the result does not
            // depend on what covers the control on screen.
            control.DrawToBitmap(bitmap, new Rectangle(0, 0, bitmap.Width, bitmap.Height));
            return bitmap;
        }
    }
}
