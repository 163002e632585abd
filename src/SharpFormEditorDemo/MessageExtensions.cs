using System;
using System.Reflection;
using System.Windows.Forms;

namespace SharpFormEditorDemo
{
    /// <summary>
    /// Hands a window message straight to the window procedure of one of this program's
    /// controls (what SendMessage does for a window of the calling thread).
    /// </summary>
    internal static class MessageExtensions
    {
        private static readonly MethodInfo WndProcMethod = typeof(Control).GetMethod("WndProc", BindingFlags.Instance | BindingFlags.NonPublic);

        public static IntPtr SendMessageSafe(this IntPtr hWnd, uint msg, IntPtr wParam, IntPtr lParam)
        {
            Control control = Control.FromHandle(hWnd);
            if (control == null || control.IsDisposed)
            {
                return IntPtr.Zero;
            }
            // A left button press always carries MK_LBUTTON; Mono's controls take the button from
            // it (Windows takes it from the message), so a press sent with no flags counts.
            if (msg == WinDefines.WM_LBUTTONDOWN) wParam = (IntPtr)(wParam.ToInt64() | 1);
            object[] args = { Message.Create(hWnd, (int)msg, wParam, lParam) };
            WndProcMethod.Invoke(control, args);
            return ((Message)args[0]).Result;
        }
    }
}
