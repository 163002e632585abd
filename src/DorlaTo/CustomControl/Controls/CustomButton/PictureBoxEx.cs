/*
 * Delays single clicks so they can be told apart from double clicks. A left click starts a timer
 * set to one system double-click interval. A double click stops that timer and raises DBClick at
 * once. SingleClick is raised only when the timer ticks without being stopped. Right and middle
 * clicks raise neither event.
 */
using System;
using System.Windows.Forms;

namespace DorlaTo.CustomControl.Controls.CustomButton
{
    /// <summary>
    /// 区分单击和双击的图片框：左键单击后等待系统双击间隔，没有第二次单击才引发 SingleClick；
    /// 双击只引发 DBClick。
    /// </summary>
    public class PictureBoxEx : PictureBox
    {
        private readonly Timer _clickTimer;

        public event Action SingleClick;
        public event Action DBClick;

        public PictureBoxEx()
        {
            _clickTimer = new Timer();
            _clickTimer.Interval = SystemInformation.DoubleClickTime;
            _clickTimer.Tick += new EventHandler(ClickTimer_Tick);
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            if (e.Button != MouseButtons.Left) return;
            // Stopping and then starting restarts the count, so the wait is always measured from
            // the latest click.
            _clickTimer.Stop();
            _clickTimer.Start();
        }

        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            base.OnMouseDoubleClick(e);
            if (e.Button != MouseButtons.Left) return;
            _clickTimer.Stop();
            if (DBClick != null) DBClick();
        }

        private void ClickTimer_Tick(object sender, EventArgs e)
        {
            // The timer is stopped first so each click raises SingleClick at most once.
            _clickTimer.Stop();
            if (SingleClick != null) SingleClick();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) _clickTimer.Dispose();
            base.Dispose(disposing);
        }
    }
}
