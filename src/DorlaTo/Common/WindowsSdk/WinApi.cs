using System;
using System.Runtime.InteropServices;

namespace DorlaTo.Common.WindowsSdk
{
    /// <summary>
    /// The members combine with |. The short names are aliases with the same values, so ToString
    /// may show either name.
    /// </summary>
    [Flags]
    public enum SetWindowPosFlags : uint
    {
        SWP_NOSIZE = 0x0001,
        SWP_NOMOVE = 0x0002,
        SWP_NOZORDER = 0x0004,
        SWP_NOREDRAW = 0x0008,
        SWP_NOACTIVATE = 0x0010,
        SWP_FRAMECHANGED = 0x0020,
        SWP_SHOWWINDOW = 0x0040,
        SWP_HIDEWINDOW = 0x0080,
        NoSize = SWP_NOSIZE,
        NoMove = SWP_NOMOVE,
        NoZOrder = SWP_NOZORDER,
        NoRedraw = SWP_NOREDRAW,
        NoActivate = SWP_NOACTIVATE,
        FrameChanged = SWP_FRAMECHANGED,
        ShowWindow = SWP_SHOWWINDOW,
        HideWindow = SWP_HIDEWINDOW
    }

    /// <summary>
    /// Text sent to another window by reference (like COPYDATASTRUCT).
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
    public struct SENDDATASTRUCT
    {
        public IntPtr dwData;
        public int cbData;
        /// <summary>
        /// Marshalled as a pointer to a UTF-16 copy that lives only for the duration of the call.
        /// </summary>
        [MarshalAs(UnmanagedType.LPWStr)]
        public string lpData;
    }

    /// <summary>
    /// Windows API calls on window handles. Where the system lacks the API the call does
    /// nothing and gives the empty result.
    /// </summary>
    public static class WinApi
    {
        /// <summary>
        /// Application-defined message numbers start at this value.
        /// </summary>
        public const int WM_USER = 0x0400;
        public const int WM_MOUSEMOVE = 0x0200;
        public const int WM_LBUTTONDOWN = 0x0201;
        public const int WM_LBUTTONUP = 0x0202;

        [StructLayout(LayoutKind.Sequential)]
        public struct RECT
        {
            public int Left;
            public int Top;
            public int Right;
            public int Bottom;

            public RECT(int left, int top, int right, int bottom)
            {
                Left = left;
                Top = top;
                Right = right;
                Bottom = bottom;
            }
        }

        /// <summary>
        /// Packs two 16-bit values into an lParam (low word first).
        /// </summary>
        public static uint MAKELPARAM(int low, int high)
        {
            // The low value keeps only its low 16 bits, so -1 becomes 0xFFFF. For example, low =
            // 10 and high = 20 gives 0x0014000A. The SendMessage overloads take an int, so cast
            // the result unchecked.
            return (uint)((high << 16) | (low & 0xFFFF));
        }

        [DllImport("user32.dll", EntryPoint = "SendMessage")]
        private static extern IntPtr NativeSendMessage(IntPtr hWnd, int msg, int wParam, int lParam);

        /// <summary>
        /// CharSet.Unicode passes lParam as a pointer to a UTF-16 copy of the string.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "SendMessage", CharSet = CharSet.Unicode)]
        private static extern IntPtr NativeSendMessage(IntPtr hWnd, int msg, int wParam, string lParam);

        [DllImport("user32.dll", EntryPoint = "SendMessage")]
        private static extern IntPtr NativeSendMessage(IntPtr hWnd, int msg, int wParam, ref SENDDATASTRUCT lParam);

        [DllImport("user32.dll", EntryPoint = "SetWindowPos")]
        private static extern bool NativeSetWindowPos(IntPtr hWnd, IntPtr hWndInsertAfter, int x, int y, int cx, int cy, SetWindowPosFlags flags);

        [DllImport("user32.dll", EntryPoint = "IsWindow")]
        private static extern bool NativeIsWindow(IntPtr hWnd);

        /// <summary>
        /// Queues the show request and returns without waiting for the window's thread.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "ShowWindowAsync")]
        private static extern bool NativeShowWindowAsync(IntPtr hWnd, int cmdShow);

        [DllImport("user32.dll", EntryPoint = "SetForegroundWindow")]
        private static extern bool NativeSetForegroundWindow(IntPtr hWnd);

        [DllImport("user32.dll", EntryPoint = "ReleaseCapture")]
        private static extern bool NativeReleaseCapture();

        /// <summary>
        /// A failed call and a message that really returns 0 both give IntPtr.Zero, and callers
        /// cannot tell them apart.
        /// </summary>
        public static IntPtr SendMessage(IntPtr hWnd, int msg, int wParam, int lParam)
        {
            try { return NativeSendMessage(hWnd, msg, wParam, lParam); }
            catch (Exception) { return IntPtr.Zero; }
        }

        public static IntPtr SendMessage(IntPtr hWnd, int msg, int wParam, string lParam)
        {
            try { return NativeSendMessage(hWnd, msg, wParam, lParam); }
            catch (Exception) { return IntPtr.Zero; }
        }

        public static IntPtr SendMessage(IntPtr hWnd, int msg, int wParam, ref SENDDATASTRUCT lParam)
        {
            try { return NativeSendMessage(hWnd, msg, wParam, ref lParam); }
            catch (Exception) { return IntPtr.Zero; }
        }

        public static bool SetWindowPos(IntPtr hWnd, IntPtr hWndInsertAfter, int x, int y, int cx, int cy, SetWindowPosFlags flags)
        {
            try { return NativeSetWindowPos(hWnd, hWndInsertAfter, x, y, cx, cy, flags); }
            catch (Exception) { return false; }
        }

        /// <summary>
        /// False also when the call itself cannot be made.
        /// </summary>
        public static bool IsWindow(IntPtr hWnd)
        {
            try { return NativeIsWindow(hWnd); }
            catch (Exception) { return false; }
        }

        public static bool ShowWindowAsync(IntPtr hWnd, int cmdShow)
        {
            try { return NativeShowWindowAsync(hWnd, cmdShow); }
            catch (Exception) { return false; }
        }

        public static bool SetForegroundWindow(IntPtr hWnd)
        {
            try { return NativeSetForegroundWindow(hWnd); }
            catch (Exception) { return false; }
        }

        public static bool ReleaseCapture()
        {
            try { return NativeReleaseCapture(); }
            catch (Exception) { return false; }
        }
    }
}
