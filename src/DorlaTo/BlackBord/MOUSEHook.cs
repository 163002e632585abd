using System;
using System.Drawing;
using System.Windows.Forms;

namespace DorlaTo.BlackBord
{
    /// <summary>
    /// Watches the mouse over the whole screen while installed, so that the pen and eraser pickers
    /// can close once the pointer moves away from them. Positions are screen coordinates. It polls
    /// the pointer on the UI thread (every 50 ms), which works on every platform.
    /// </summary>
    public class MOUSEHook
    {
        private readonly Timer _timer = new Timer();
        private Point _lastPoint;
        private MouseButtons _lastButtons;

        public event MouseEventHandler OnMouseMove;
        public event MouseEventHandler OnMouseActivity;
        public event MouseEventHandler OnMouseLeftDown;
        public event MouseEventHandler OnMouseLeftUp;

        public MOUSEHook()
        {
            _timer.Interval = 50;
            _timer.Tick += _timer_Tick;
        }

        public void InstallHook()
        {
            _lastPoint = Control.MousePosition;
            _lastButtons = Control.MouseButtons;
            _timer.Enabled = true;
        }

        public void UnInstallHook()
        {
            _timer.Enabled = false;
        }

        private void _timer_Tick(object sender, EventArgs e)
        {
            Point p = Control.MousePosition;
            MouseButtons buttons = Control.MouseButtons;
            MouseEventArgs args = new MouseEventArgs(buttons, 0, p.X, p.Y, 0);
            bool leftNow = (buttons & MouseButtons.Left) != 0;
            bool leftBefore = (_lastButtons & MouseButtons.Left) != 0;
            bool moved = p != _lastPoint;
            _lastPoint = p;
            _lastButtons = buttons;
            if (moved || leftNow != leftBefore)
            {
                if (OnMouseActivity != null) OnMouseActivity(this, args);
            }
            if (leftNow && !leftBefore && OnMouseLeftDown != null) OnMouseLeftDown(this, args);
            if (!leftNow && leftBefore && OnMouseLeftUp != null) OnMouseLeftUp(this, args);
            if (moved && OnMouseMove != null) OnMouseMove(this, args);
        }
    }
}
