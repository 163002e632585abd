/*
 * Exposes a window's own handle, the foreground window's handle, and Win32 hook-style callbacks
 * for mouse-move and left-button-down events.
 */
using System;

namespace DorlaTo.Teach.Controls
{
    public interface IListenerWindow
    {
        IntPtr IntPtr { get; }
        IntPtr ForegroundWindowHandler { get; }
        IntPtr HookCallback_MouseMove(int nCode, IntPtr wParam, IntPtr lParam);
        IntPtr HookCallback_LButtonDown(int nCode, IntPtr wParam, IntPtr lParam);
    }
  
    /// <summary>
    ///  选择图控件窗体执行方法
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    public delegate void SelectedItemHandler(object sender, SelectedItemArg e);
}
