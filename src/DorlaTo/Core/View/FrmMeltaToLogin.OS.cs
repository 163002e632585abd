/*
 * Lets the title label drag the window: the cursor becomes a hand over the label, and a single
 * left press hands the mouse to the system so the form moves. RecordRegister passes the form to a
 * lifecycle recorder under the key "FrmLogin".
 */
using System;
using System.Windows.Forms;
using DorlaTo.Common.Extension;

namespace DorlaTo.Core.View
{

    partial class FrmMeltaToLogin
    {
        protected void lblTitle_MouseEnter(object sender, System.EventArgs e)
        {
            this.Cursor = Cursors.Hand;
        }

        protected void lblTitle_MouseLeave(object sender, System.EventArgs e)
        {
            this.Cursor = Cursors.Arrow;
        }
        /// <summary>
        /// A double-click is excluded, so it does not start a caption drag.
        /// </summary>
        private void lblTitle_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left && e.Clicks == 1)
            {
                // Releasing capture first lets the system take over the mouse for the drag.
                Common.CharHelper.Win32Helper.ReleaseCapture();
                // A non-client left press with the caption hit code makes Windows move the form as
                // if its title bar were dragged.
                Common.CharHelper.Win32Helper.SendMessageSafe(this.Handle, Common.CharHelper.Win32Helper.WM_NCLBUTTONDOWN, Common.CharHelper.Win32Helper.HT_CAPTION, 0);
            }
        }

        private void RecordRegister()
        {

            Book.CustomControl.ButtonExtension.FormLifeRecord(this, "FrmLogin");
        }
    }
}
