using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SharpFormEditorDemo;

namespace DorlaTo.Teach.Controls
{
    /// <summary>
    /// Watches the mouse for the windows registered (IListenerWindow): each move and each left
    /// press of this program is reported to them while the hook is installed and enabled. It
    /// reads the program's own mouse messages (a message filter).
    /// </summary>
    public class InterceptMouse : IMessageFilter
    {
        private static InterceptMouse _instance;
        private readonly List<IListenerWindow> _listeners = new List<IListenerWindow>();
        private bool _installed;

        public static InterceptMouse Instance
        {
            get { return _instance ?? (_instance = new InterceptMouse()); }
        }

        private InterceptMouse()
        {
            EnableHook = true;
        }

        /// <summary>
        /// While false the listeners are not told.
        /// </summary>
        public bool EnableHook { get; set; }

        public void InstallHook()
        {
            if (_installed) return;
            Application.AddMessageFilter(this);
            _installed = true;
        }

        public void UnInstallHook()
        {
            // the hook stays while another window still listens
            if (!_installed || _listeners.Count > 0) return;
            Application.RemoveMessageFilter(this);
            _installed = false;
        }

        public void RegsiterListeneWindow(IListenerWindow window)
        {
            if (window != null && !_listeners.Contains(window)) _listeners.Add(window);
        }

        public void UnRegsiterListeneWindow(IListenerWindow window)
        {
            _listeners.Remove(window);
        }

        public bool PreFilterMessage(ref Message m)
        {
            if (!EnableHook || _listeners.Count == 0) return false;
            if (m.Msg == WinDefines.WM_MOUSEMOVE || m.Msg == WinDefines.WM_LBUTTONDOWN)
            {
                foreach (IListenerWindow w in _listeners.ToArray())
                {
                    if (m.Msg == WinDefines.WM_MOUSEMOVE)
                        w.HookCallback_MouseMove(0, m.WParam, m.LParam);
                    else
                        w.HookCallback_LButtonDown(0, m.WParam, m.LParam);
                }
            }
            return false;
        }
    }
}
