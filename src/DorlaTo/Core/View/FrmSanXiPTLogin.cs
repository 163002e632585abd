/*
 * Runs a browser-based OAuth sign-in inside a borderless, self-painted login window, going through
 * the shared OauthAPIHelper.Instance. On load it resets the WinINet session, builds a WebBrowser
 * in code, deletes cookie files, gets a request token and navigates to the helper's authorization
 * URL. When the browser lands on a URL containing '#', the text after the last '#' becomes the
 * verifier, which is exchanged for an access token before the user's type and details are checked.
 * The outcome is left in the helper's ErrorMessage and _IsSuccess fields, and
 * ViewModel.LoginHandler is then called. A non-empty ViewModel.ErrorMessage rebuilds the browser
 * and restarts the flow, while the view model's Logined event closes the form or shows the error.
 */
using System;
using System.Runtime.InteropServices;

using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using DorlaTo.Common.Controls.CustomButton;
using DorlaTo.Common.Res;
using DorlaTo.Common.Extension;
using DorlaTo.Platform.Util;
using System.ComponentModel;
using DorlaTo.Core.VModel;
using DorlaTo.Book.CustomControl;
using DorlaTo.ModelService.OAuth;
using log4net;
using System.Linq;
using DorlaTo.Common.CharHelper;
using System.IO;
using System.Drawing.Drawing2D;

namespace DorlaTo.Core.View
{
    public partial class FrmSanXiPTLogin : LoginViewDesign1
    {

        private readonly ILog _logger = LogManager.GetLogger("moduleCore");
        [DllImport("wininet.dll", SetLastError = true, CharSet = CharSet.Auto, EntryPoint = "InternetSetOption", CallingConvention = CallingConvention.StdCall)]
        private extern static bool InternetSetOption(IntPtr hInternet, int dwOption, IntPtr lpBuffer, int lpdwBufferLength);
        /// <summary>
        /// 重置Session
        /// </summary>
        public void ResetSession()
        {
            // Takes effect process-wide because the handle is IntPtr.Zero. It runs before the
            // first browser is created and again in ReLoad, so each authorization attempt starts
            // after this reset.
            InternetSetOption(IntPtr.Zero, 42, IntPtr.Zero, 0);
        }
        private WebBrowser webBrowser1;

        /// <summary>
        /// Set by a left-button press and cleared on the next mouse move or left-button release, so
        /// one press starts at most one drag.
        /// </summary>
        private bool isMouseDown = false;
        private const int TOPMOST = 0x8;
        /// <summary>
        /// Once SetShowAsControl sets this, OnMouseDown returns early and the window can no longer
        /// be dragged.
        /// </summary>
        private bool ShowAsControl = false;

        /// <summary>
        /// InitializeComponent runs first so the designer controls exist before Build and any later
        /// step uses them.
        /// </summary>
        public FrmSanXiPTLogin(LoginViewModel vm)
            : base(vm)
        {
            InitializeComponent();
            Build();
            _logger.Debug("FrmSanXiPTLogin");

           

        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Skips native calls, cookie deletion and network requests while the form is open in
            // the designer.
            if (DesignMode)
                return;
            InitailImag();
            AddIcoEvent();
            // The order matters: the session is reset before the browser exists, and CreateBrowser
            // must run before SetBrowseUrl, which navigates webBrowser1.
            ResetSession();
            CreateBrowser();

            SetBrowseUrl();

            // Unhooks the icon hover handlers added by AddIcoEvent when the form is disposed.
            Disposed += FrmBaseBigMsgDlg_Disposed;
        }

        void FrmBaseBigMsgDlg_Disposed(object sender, EventArgs e)
        {
            RemoveIcoEvent();
        }

        private void CreateBrowser()
        {
            // The browser is built here, not in the designer, and ReLoad repeats the same
            // settings, so layout changes must be made in both places.
            this.webBrowser1 = new System.Windows.Forms.WebBrowser();

            this.webBrowser1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            // In the 660x430 client the browser spans x 1..658 and y 45..407. This keeps it inside
            // the side lines OnPaint draws at x 0 and x 659, and above the 15-pixel footer band
            // that starts at y 415.
            this.webBrowser1.Location = new System.Drawing.Point(1, 45);
            this.webBrowser1.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowser1.Name = "webBrowser1";
            this.webBrowser1.ScrollBarsEnabled = false;
            this.webBrowser1.Size = new System.Drawing.Size(658, 363);

            this.webBrowser1.Navigated += webBrowser1_Navigated;

            this.webBrowser1.TabIndex = 6;

            this.Controls.Add(this.webBrowser1);
        }

        public string Verifier { get; set; }

        private void webBrowser1_Navigated(object sender, WebBrowserNavigatedEventArgs e)
        {
            // Only a URL with a '#' is treated as the callback. Every such navigation repeats the
            // token exchange and the login call below.
            if (e.Url.AbsoluteUri.Contains("#"))
            {
                // Split plus Last keeps the text after the last '#', so ".../back#abc" gives the
                // verifier "abc".
                Verifier = e.Url.AbsoluteUri.Split(new char[] { '#' }).Last();
                OauthAPIHelper.Instance._oauth_verfier = Verifier;
                DateTime tt_start = DateTime.Now;
                // Uses the request token and secret stored in the helper by ResquestToken in
                // SetBrowseUrl, together with the verifier just set.
                if (OauthAPIHelper.Instance.AccessToken(OauthAPIHelper.Instance._mtoken, OauthAPIHelper.Instance._msecret, OauthAPIHelper.Instance._oauth_verfier))
                {
                    DebugHelper.PerformanceCounter("zalrelin--获得AccessToken耗时:", tt_start);
                    VerfierUserInfo();
                }
                else
                {
                    DebugHelper.PerformanceCounter("zalrelin--获得AccessToken耗时:", tt_start);
                    OauthAPIHelper.Instance.ErrorMessage = "用户授权失败";
                }
                // Called on both outcomes. If the view model then reports an error, ReLoad throws
                // the browser away and starts a fresh authorization.
                ViewModel.LoginHandler();
                if (!string.IsNullOrEmpty(ViewModel.ErrorMessage))
                    ReLoad();
            }
        }

        /// <summary>
        /// Each stage only runs if the one before it succeeded. Any failure writes a message to
        /// ErrorMessage, and _IsSuccess is set only on a success path.
        /// </summary>
        private void VerfierUserInfo()
        {
            DateTime step_start = DateTime.Now;
            if (OauthAPIHelper.Instance.getStepEcho(OauthAPIHelper.Instance._accessToken, OauthAPIHelper.Instance._accessSecret))
            {
                DebugHelper.PerformanceCounter("zalrelin--getStepEcho耗时:", step_start);
                // A user type of "7" is refused with a message asking for a teacher account.
                if (OauthAPIHelper.Instance.userbasic.UserType != "7")
                {
                    DateTime start_checkuser = DateTime.Now;
                    // If CheckUser returns true the user counts as successful right away.
                    // Otherwise the details are fetched and AnsyUser must also succeed.
                    if (!OauthAPIHelper.Instance.CheckUser())
                    {
                        DebugHelper.PerformanceCounter("valtetro--CheckUser耗时:", start_checkuser);
                        DateTime start_user = DateTime.Now;
                        if (OauthAPIHelper.Instance.getUserInfo(OauthAPIHelper.Instance._accessToken, OauthAPIHelper.Instance._accessSecret))
                        {
                            DebugHelper.PerformanceCounter("zalrelin--getUserInfo耗时:", start_user);
                            DateTime start_synuser = DateTime.Now;
                            if (OauthAPIHelper.Instance.AnsyUser())
                            {
                                DebugHelper.PerformanceCounter("valtetro--AnsyUser耗时:", start_synuser);
                                OauthAPIHelper.Instance._IsSuccess = true;
                            }
                            else
                            {
                                DebugHelper.PerformanceCounter("valtetro--AnsyUser耗时:", start_synuser);
                                OauthAPIHelper.Instance.ErrorMessage = "同步用户信息失败!";
                            }
                        }
                        else
                        {
                            DebugHelper.PerformanceCounter("zalrelin--getUserInfo耗时:", start_user);
                            OauthAPIHelper.Instance.ErrorMessage = "用户详细信息获得失败!";
                        }
                    }
                    else
                    {
                        DebugHelper.PerformanceCounter("valtetro--CheckUser耗时:", start_checkuser);
                        OauthAPIHelper.Instance._IsSuccess = true;
                    }
                }
                else
                {
                    OauthAPIHelper.Instance.ErrorMessage = "请使用教师账号";
                }
            }
            else
            {
                DebugHelper.PerformanceCounter("zalrelin--getStepEcho耗时:", step_start);
                OauthAPIHelper.Instance.ErrorMessage = "获得用户基本信息失败!";
            }

            // Logs whatever ErrorMessage holds at this point, whichever branch was taken.
            _logger.Debug("陕西平台授权出错信息--：" + OauthAPIHelper.Instance.ErrorMessage);
        }

        private void ReLoad()
        {
            // The Document and Cookie checks let this run before any page has loaded.
            if (this.webBrowser1.Document != null && !string.IsNullOrEmpty(this.webBrowser1.Document.Cookie))
            {
                this.webBrowser1.Document.Cookie.Remove(0, this.webBrowser1.Document.Cookie.Count() - 1);
            }
            // The old browser is disposed and taken off the form before a new one with the same
            // layout and handler is added. SetBrowseUrl then asks for a new request token, so a
            // retry never reuses the earlier one.
            ResetSession();
            this.webBrowser1.Refresh();
            this.webBrowser1.Dispose();
            this.Controls.Remove(this.webBrowser1);
            this.webBrowser1 = null;
            this.webBrowser1 = new System.Windows.Forms.WebBrowser();

            this.webBrowser1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            this.webBrowser1.Location = new System.Drawing.Point(1, 45);
            this.webBrowser1.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowser1.Name = "webBrowser1";
            this.webBrowser1.ScrollBarsEnabled = false;
            this.webBrowser1.Size = new System.Drawing.Size(658, 363);

            this.webBrowser1.Navigated += webBrowser1_Navigated;

            this.webBrowser1.TabIndex = 6;

            this.Controls.Add(this.webBrowser1);
            SetBrowseUrl();
        }

        public void ResetCookie()
        {

            // Can be called before the first navigation, when Document is still null.
            if (this.webBrowser1.Document != null && !string.IsNullOrEmpty(this.webBrowser1.Document.Cookie))
            {
                this.webBrowser1.Document.Cookie.Remove(0, this.webBrowser1.Document.Cookie.Count() - 1);
            }

            // Deletes every file in the current user's Cookies folder. A file that cannot be
            // deleted is skipped, so one locked file does not stop the loop.
            var file = Directory.GetFiles(Environment.GetFolderPath(Environment.SpecialFolder.Cookies));
            foreach (var f in file)
            {
                try
                {
                    File.Delete(f);
                }
                catch (Exception)
                {
                }
            }
        }

        private void SetBrowseUrl()
        {
            // Cookies are cleared before each token request, so the authorization page starts
            // without a stored login.
            ResetCookie();
            DateTime tt_start = DateTime.Now;
            // Navigates only when the request token was obtained. On failure the browser stays
            // blank, and this method sets no error message.
            if (OauthAPIHelper.Instance.ResquestToken())
            {
                DebugHelper.PerformanceCounter("zalrelin--获得ResquestToken耗时:", tt_start);
                DateTime tt_url_start = DateTime.Now;
                // Navigate starts loading and returns, so the timing below covers only the start
                // of navigation. The callback is handled later in webBrowser1_Navigated.
                this.webBrowser1.Navigate(OauthAPIHelper.Instance.urlShouQuan); ;
                DebugHelper.PerformanceCounter("zalrelin--跳转登录URL耗时:", tt_url_start);
            }
            else
            {
                DebugHelper.PerformanceCounter("zalrelin--获得ResquestToken耗时:", tt_start);
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            try
            {
                // Skips painting for a negative size. Any exception below is logged and swallowed
                // so a paint error cannot crash the window.
                if (Width < 0 || Height < 0)
                    return;
                e.Graphics.InterpolationMode = InterpolationMode.Low;
                var path = CreatePath(Width, Height);
                // The window shape is rebuilt from the current size on every paint, so the clipped
                // corners follow resizing.
                Region = new Region(path);
                // Both gradient ends are the same color, so each band is solid. The header
                // rectangle starts at y -1 and is 47 high, covering rows 0..45, and the footer
                // covers the last 15 rows.
                var rect = new Rectangle(-1, -1, Width + 2, 47);
                using (var brush = new LinearGradientBrush(rect,
                    Color.FromArgb(51, 51, 51),
                    Color.FromArgb(51, 51, 51), 90))
                {
                    e.Graphics.FillRectangle(brush, rect);
                }
                rect = new Rectangle(-1, Height - 15, Width + 2, 15);
                using (var brush = new LinearGradientBrush(rect,
                    Color.FromArgb(51, 51, 51),
                    Color.FromArgb(51, 51, 51), 90))
                {
                    e.Graphics.FillRectangle(brush, rect);
                }
                using (var pen = new Pen(new SolidBrush(Color.FromArgb(173, 173, 173)), 1))
                {
                    // Draws the grey side borders between the header and footer bands, at the
                    // first and last pixel columns.
                    e.Graphics.DrawLine(pen, 0, 45, 0, Height - 15);
                    e.Graphics.DrawLine(pen, Width - 1, 45, Width - 1, Height - 15);
                }
            }
            catch (Exception ex)
            {
                _logger.ErrorFormat("{0}-{1}", ex.Message, ex.StackTrace);
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (isMouseDown)
            {
                Win32Helper.ReleaseCapture();
                // Releasing capture and sending a non-client caption press hands the drag to the
                // system, the usual way a borderless form is moved.
                Win32Helper.SendMessageSafe(Handle, Win32Helper.WM_NCLBUTTONDOWN, Win32Helper.HT_CAPTION, 0);
                isMouseDown = false;
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            // A maximized window is not dragged.
            if (this.WindowState == FormWindowState.Maximized)
                return;

            if (ShowAsControl)//当作为一个窗体打开的时候,界面上不允许拖拽
                return;

            if (e.Button == MouseButtons.Left)
            {
                isMouseDown = true;
            }
        }

        /// <summary>
        /// 把窗口设置成作为一个控件展示
        /// </summary>
        public void SetShowAsControl()
        {
            // Hides the close button, clears the title and turns off dragging.
            pbxClose.Visible = false;
            Text = "";
            ShowAsControl = true;
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);

            if (e.Button == MouseButtons.Left)
            {
                isMouseDown = false;
            }
        }

        private static GraphicsPath CreatePath(int width, int height)
        {
            // Traces the outline clockwise from (0,5). Each corner steps inward through offsets of
            // 5, 3, 2 and 1 pixels to round it. For width 660 the top edge runs from (5,0) to
            // (655,0) and the right edge sits at x 660 from y 5 to height-5.
            var points = new List<Point>();

            points.Add(new Point(0, 5));
            points.Add(new Point(1, 5));
            points.Add(new Point(1, 3));
            points.Add(new Point(2, 3));
            points.Add(new Point(2, 2));
            points.Add(new Point(3, 2));
            points.Add(new Point(3, 1));
            points.Add(new Point(5, 1));
            points.Add(new Point(5, 0));
            points.Add(new Point(width - 5, 0));
            points.Add(new Point(width - 5, 1));
            points.Add(new Point(width - 3, 1));
            points.Add(new Point(width - 3, 2));
            points.Add(new Point(width - 2, 2));
            points.Add(new Point(width - 2, 3));
            points.Add(new Point(width - 1, 3));
            points.Add(new Point(width - 1, 5));
            points.Add(new Point(width, 5));
            points.Add(new Point(width, height - 5));
            points.Add(new Point(width - 1, height - 5));
            points.Add(new Point(width - 1, height - 3));
            points.Add(new Point(width - 2, height - 3));
            points.Add(new Point(width - 2, height - 2));
            points.Add(new Point(width - 3, height - 2));
            points.Add(new Point(width - 3, height - 1));
            points.Add(new Point(width - 5, height - 1));
            points.Add(new Point(width - 5, height));
            points.Add(new Point(5, height));
            points.Add(new Point(5, height - 1));
            points.Add(new Point(3, height - 1));
            points.Add(new Point(3, height - 2));
            points.Add(new Point(2, height - 2));
            points.Add(new Point(2, height - 3));
            points.Add(new Point(1, height - 3));
            points.Add(new Point(1, height - 5));
            points.Add(new Point(0, height - 5));

            var pts = points.ToArray();
            var path = new GraphicsPath();
            path.AddPolygon(pts);
            return path;
        }

        private void InitailImag()
        {
            pbxClose.Image = ImageResource.massageBigDlg_close_up;
            pspliter.Image = ImageResource.massageBigDlg_line;
            // Builds the window icon from the logo bitmap through a native icon handle.
            // OnImageInitial does the same.
            this.Icon = Icon.FromHandle(ImageResource.core_setup_logo.GetHicon());
        }

        protected virtual void pbxClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void pbxClose_MouseEnter(object sender, EventArgs e)
        {
            pbxClose.Image = ImageResource.massageBigDlg_close_over;
        }

        private void pbxClose_MouseLeave(object sender, EventArgs e)
        {
            pbxClose.Image = ImageResource.massageBigDlg_close_up;
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            // Keeps the close button 13 pixels from the right edge and 12 from the top. For width
            // 660 and a 23-pixel button that is (624,12), and the 14-pixel splitter then lands at
            // x 660-12-23-14 = 611.
            this.pbxClose.Location = new Point(this.Width - 13 - this.pbxClose.Width, 12);
            this.pspliter.Location = new Point(this.Width - 12 - this.pbxClose.Width - this.pspliter.Width, this.pspliter.Location.Y);
        }

        public void SetCloseVisible(bool visible)
        {
            this.pbxClose.Visible = visible;
        }

        public void StartAnimate()
        {
            // Closes straight away and does not fade.
            Close();
        }
        
        private void Animate(object sender, EventArgs e)
        {
            // Each call lowers opacity by 0.02, so from 1.0 it takes about 50 calls to reach 0 and
            // then a call that closes the form.
            if (this.Opacity > 0)
                this.Opacity -= 0.02;
            else
            {
                this.Close();
            }
        }

        private void AddIcoEvent()
        {
            // Only the cursor changes on hover; RemoveIcoEvent detaches these same handlers on
            // dispose.
            btnIco.MouseEnter += new System.EventHandler(pctIco_MouseEnter);
            btnIco.MouseLeave += new System.EventHandler(pctIco_MouseLeave);
        }

        private void RemoveIcoEvent()
        {
            btnIco.MouseEnter -= new System.EventHandler(pctIco_MouseEnter);
            // Removing with new delegate instances works because delegates compare equal by target
            // and method.
            btnIco.MouseLeave -= new System.EventHandler(pctIco_MouseLeave);
        }

        void pctIco_MouseLeave(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Default;
        }

        void pctIco_MouseEnter(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Hand;
        }

        private void FrmLogin715_Load(object sender, EventArgs e)
        {
            // Subscribed in OnEventRegister and removed in OnEventUnRegister.
            AdjustLocation();
            _logger.Debug("FrmSanXiPTLogin");
            
        }

        private void AdjustLocation()
        {
            // Centres the form using sizes only. For a 1920x1040 working area and a 660x430 form
            // the difference is 1260x610, so the location is (630,305).
            var workingArea = Screen.PrimaryScreen.WorkingArea;
            Size diff = workingArea.Size - this.Size;
            this.Location = new Point(diff.Width / 2, diff.Height / 2);
        }

        protected override CreateParams CreateParams
        {
            get
            {
                var pram = base.CreateParams;
               // ORs 8, the same value as the TOPMOST constant, into the extended window style the
               // window is created with.
               pram.ExStyle |= 8;
                return pram;
            }
        }

        protected override bool ShowWithoutActivation
        {
            // The form appears without taking focus from the active window.
            get { return true; }
        }

        protected virtual void ShowTopMost()
        {
            if (this.WindowState == FormWindowState.Minimized)
            {
                this.WindowState = FormWindowState.Normal;
            }
            Visible = true;
            // Setting TopMost to true and then back to its earlier value brings the window to the
            // front without leaving it permanently topmost.
            bool topMost = TopMost;
            TopMost = true;
            TopMost = topMost;
        }

        protected override void WndProc(ref Message m)
        {
            // The WM_SHOWME message is handled here and not passed to the base class. Every other
            // message goes to the base WndProc.
            if (m.Msg == NativeMethods.WM_SHOWME)
            {
                ShowTopMost();
            }
            else
                base.WndProc(ref m);
        }

        protected override void OnFormInitial()
        {
            // Sets the title, registers records and hides the splash screen through the view
            // model.
            setTitleMethod();
            RecordRegister();
            ViewModel.HideSplash();
            _logger.Debug("OnFormInitial");
        }

        protected override void OnClosing(CancelEventArgs e)
        {
            base.OnClosing(e);
            _logger.Debug("OnClosing");
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            _logger.Debug("OnShown");
        }

        protected override void OnImageInitial()
        {
            Icon = Icon.FromHandle(ImageResource.core_setup_logo.GetHicon());
        }

        protected override void OnImageDisposed()
        {
            // Disposes the icon and sets it to null, so a second call finds null and does nothing.
            if (Icon != null)
            {
                Icon.Dispose();
                Icon = null;
            }
        }

        protected override void OnEventRegister()
        {
            // Pairs with OnEventUnRegister, which removes exactly these two subscriptions.
            AddViewModelEvent();
            this.Load += FrmLogin715_Load;
        }

        protected override void OnEventUnRegister()
        {
            RemoveViewModelEvent();
            this.Load -= FrmLogin715_Load;
        }

        protected void lblTitle_MouseLeave(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Arrow;
        }

        protected void lblTitle_MouseEnter(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Hand;
        }

        private void lblTitle_MouseDown(object sender, MouseEventArgs e)
        {
            // Only a single left click starts a drag, so a double-click on the title does not.
            // Unlike OnMouseDown, this drags at once without using isMouseDown.
            if (e.Button == MouseButtons.Left && e.Clicks == 1)
            {
                Win32Helper.ReleaseCapture();
                Win32Helper.SendMessageSafe(Handle, Win32Helper.WM_NCLBUTTONDOWN, Win32Helper.HT_CAPTION, 0);
            }
        }

        private void RecordRegister()
        {
            this.FormLifeRecord("FrmLogin");
            pbxClose.RegisterTimeRecord("btnLoginCancel");
        }

        private void AddViewModelEvent()
        {
            ViewModel.Logined += ViewModel_Logined;
        }

        private void RemoveViewModelEvent()
        {
            ViewModel.Logined -= ViewModel_Logined;
        }

        protected override void OnCommanBinding()
        {
            // The login command is bound to the hidden button1's Click, not to a visible control.
            CommandManager.Bind(ViewModel.loginClick, this.button1, "Click");
            _logger.Debug("OnCommanBinding");
        }

        private void ViewModel_Logined(string obj)
        {
            // When called off the UI thread with a valid handle, the method re-queues itself
            // through BeginInvoke and returns, so the code below runs on the UI thread.
            if (this.GetValidlHandle() && this.InvokeRequired)
            {
                this.BeginInvoke(new Action<string>(ViewModel_Logined), new object[] { obj });
                return;
            }

            // "cancel" and "ok" set the matching DialogResult and close. Any other value shows
            // ViewModel.ErrorMessage, not the value passed in.
            if (obj == "cancel")
            {
                this.DialogResult = DialogResult.Cancel;
                this.Close();
                return;
            }
            if (obj == "ok")
            {
                this.DialogResult = DialogResult.OK;
                this.Close();
                return;
            }
            SetErrorInfo(ViewModel.ErrorMessage);
        }

        private void SetErrorInfo(string error)
        {
            // Shows a plain message box with no owner or caption.
            System.Windows.Forms.MessageBox.Show(error);
        }

        private void setTitleMethod()
        {
            // Called from OnFormInitial, so this title replaces the designer's Text.
            this.Text = "智慧教学系统V4";
        }
    }
}
