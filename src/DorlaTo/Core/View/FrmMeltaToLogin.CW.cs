using System.Windows.Forms;


namespace DorlaTo.Core.View
{
    partial class FrmMeltaToLogin
    {
        protected override CreateParams CreateParams
        {
            get
            {
                var cp = base.CreateParams;
                // This adds the topmost extended style at creation time, so the window is topmost
                // before any TopMost property change.
                cp.ExStyle = cp.ExStyle | 8; //WS_EX_TOPMOST = 8;
                return cp;
            }
        }


        /// <summary>
        /// 使用父级的显示方式
        /// </summary>
        protected override bool ShowWithoutActivation
        {
            // The window is shown without taking focus away from the currently active window.
            get { return true; }
        }
        /// <summary>
        /// popup posWindow to Top firstly, and then restore to upper of owner window.
        /// In the branch, doesn't disturb to others window
        /// </summary>
        protected virtual void ShowTopMost()
        {
            if (this.WindowState == FormWindowState.Minimized)
            {
                this.WindowState = FormWindowState.Normal;
            }
            this.Visible = true;
            // Toggling TopMost on and then back to its previous value raises the window once
            // without leaving it pinned.
            bool topmost = this.TopMost;
            this.TopMost = true;
            this.TopMost = topmost;
        }
        protected override void WndProc(ref Message m)
        {
            // The WM_SHOWME message is handled here and is not passed on to the base window
            // procedure.
            if (m.Msg == DorlaTo.Platform.Util.NativeMethods.WM_SHOWME)
            {
                this.ShowTopMost();
            }
            else
            {
                base.WndProc(ref m);
            }
        }

    }
}
