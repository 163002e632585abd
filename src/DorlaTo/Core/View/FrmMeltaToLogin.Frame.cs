/*
 * Lets the borderless form be dragged from any point of its client area, using the isMouseDown
 * flag on the shared MeltaToOAuth instance. A left press sets the flag, and the next mouse move
 * hands the drag to Windows. It also keeps the close box and splitter pinned to the right edge on
 * resize, and closes the form on a close-box click.
 */
using System;
using System.Windows.Forms;

namespace DorlaTo.Core.View
{
    partial class FrmMeltaToLogin
    {
        /// <summary>
        /// 鼠标按下
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            // Dragging is skipped while maximized or when the login is shown as a control.
            if (WindowState == FormWindowState.Maximized)
                return;
            if (DorlaTo.Core.OAuth.MeltaToOAuth.Instance.ShowAsControl)
                return;
            if (e.Button == MouseButtons.Left)
                DorlaTo.Core.OAuth.MeltaToOAuth.Instance.isMouseDown = true;
        }


        /// <summary>
        /// 鼠标移动
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (DorlaTo.Core.OAuth.MeltaToOAuth.Instance.isMouseDown)
            {
                DorlaTo.Common.CharHelper.Win32Helper.ReleaseCapture();
                // Releasing capture and posting WM_NCLBUTTONDOWN with HT_CAPTION makes Windows run
                // its own title-bar move loop. The flag is cleared so the next move does not
                // restart it.
                DorlaTo.Common.CharHelper.Win32Helper.SendMessageSafe(Handle, DorlaTo.Common.CharHelper.Win32Helper.WM_NCLBUTTONDOWN, DorlaTo.Common.CharHelper.Win32Helper.HT_CAPTION, 0);
                DorlaTo.Core.OAuth.MeltaToOAuth.Instance.isMouseDown = false;
                return;
            }
        }

        /// <summary>
        /// 鼠标松开
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (e.Button == MouseButtons.Left)
            {
                // Clears the flag when a left press ends without any movement.
                DorlaTo.Core.OAuth.MeltaToOAuth.Instance.isMouseDown = false;
            }
        }
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
        }
        /// <summary>
        /// This keeps the close button and splitter pinned to the right edge. base.OnSizeChanged is
        /// called first, so the SizeChanged event is still raised.
        /// </summary>
        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            // Example: a width of 1024 with a 23-pixel close box puts it at x = 988, and the
            // 14-pixel splitter at x = 975.
            pbxClose.Location = new System.Drawing.Point(this.Width - 13 - pbxClose.Width, 12);
            pspliter.Location = new System.Drawing.Point(this.Width - 12 - pbxClose.Width - pspliter.Width, pspliter.Location.Y);
        }
        protected virtual void pbxClose_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }
    }
}
