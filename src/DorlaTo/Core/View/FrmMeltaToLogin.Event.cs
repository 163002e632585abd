/*
 * Runs the form's Load step: it positions the form, builds the embedded browser and points it at
 * the authorize page. It also wires the caption-panel drag and the hover images of the minimize
 * and close boxes. Both OAuth base URLs on the shared MeltaToOAuth instance are forced to end in a
 * slash, which the later string concatenation relies on.
 */
using System.Windows.Forms;
using DorlaTo.Common.Extension;
using DorlaTo.Core.OAuth;


namespace DorlaTo.Core.View
{
    partial class FrmMeltaToLogin
    {
        private void AdjustLocation()
        {
            // Centers the form on the primary working area by halving the spare space, e.g. a
            // 1920x1040 area and a 1024x768 form give (448, 136).
            var workingArea = Screen.PrimaryScreen.WorkingArea;
            var barFrame = workingArea.Size - Size;
            Location = new System.Drawing.Point(barFrame.Width / 2, barFrame.Height / 2);
        }

        void FrmBaseBigMsgDlg_Disposed(object sender, System.EventArgs e)
        {
            RemoveIcoEvent();
        }

        void FrmLogin715_Load(object sender, System.EventArgs e)
        {
            AdjustLocation();
            // CreateBrowser must run before SetBrowseUrl, which navigates the webBrowser1 field it
            // creates.
            CreateBrowser();
            SetBrowseUrl();
            Application.DoEvents();
            this.panelTop.MouseDown += lblTitle_MouseDown;
            // Releasing capture on mouse up ends the drag that lblTitle_MouseDown starts on the
            // caption panel.
            this.panelTop.MouseUp += (a, b) => Common.CharHelper.Win32Helper.ReleaseCapture();

            // Each box swaps images by state: enter and up show over, leave shows up, down shows
            // down.
            picMin.MouseEnter += (a, b) => { picMin.Image = Common.Res.ImageResource.core_login_min_over; };
            picMin.MouseLeave += (a, b) => { picMin.Image = Common.Res.ImageResource.core_login_min_up; };
            picMin.MouseUp += (a, b) => { picMin.Image = Common.Res.ImageResource.core_login_min_over; };
            picMin.MouseDown += (a, b) => { picMin.Image = Common.Res.ImageResource.core_login_min_down; };
            picMin.Click += (a, b) => { this.WindowState = FormWindowState.Minimized; };

            picClose.MouseEnter += (a, b) => { picClose.Image = Common.Res.ImageResource.core_login_close_over; };
            picClose.MouseLeave += (a, b) => { picClose.Image = Common.Res.ImageResource.core_login_close_up; };
            picClose.MouseUp += (a, b) => { picClose.Image = Common.Res.ImageResource.core_login_close_over; };
            picClose.MouseDown += (a, b) => { picClose.Image = Common.Res.ImageResource.core_login_close_down; };
            picClose.Click += (a, b) => { this.Close(); };

            // Undoes the btnIco cursor handlers when the form is disposed.
            this.Disposed += FrmBaseBigMsgDlg_Disposed;

            // The fix is written back to the singleton, so it persists, and "token?" or
            // "authorize?" then append as a new path segment, e.g. "…/oauth" becomes
            // "…/oauth/token?".
            if (!MeltaToOAuth.Instance.urlBase.EndsWith("/"))
            {
                MeltaToOAuth.Instance.urlBase += "/";
            }
            if (!MeltaToOAuth.Instance.urlUserBase.EndsWith("/"))
            {
                MeltaToOAuth.Instance.urlUserBase += "/";
            }
        }

        /// <summary>
        /// Called from OnImageInitial; it loads the close and minimize images and a
        /// product-specific form background, pumping messages before and after.
        /// </summary>
        private void InitailImag()
        {
            Application.DoEvents();




            picMin.BackgroundImage = Common.Res.ImageResource.core_login_min_up;
            picClose.BackgroundImage = Common.Res.ImageResource.core_login_close_up;
            BackgroundImage = Common.Global.GlobalVariant.Instance.ProductProject.Resource.core_login_bj1;

            Application.DoEvents();
        }
        private void pbxClose_MouseEnter(object sender, System.EventArgs e)
        {
            this.pbxClose.Image = Common.Res.ImageResource.massageBigDlg_close_over;

        }

        private void pbxClose_MouseLeave(object sender, System.EventArgs e)
        {
            this.pbxClose.Image = Common.Res.ImageResource.massageBigDlg_close_up;
        }
    }
}
