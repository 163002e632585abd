/*
 * Runs the OAuth code-grant login inside an embedded WebBrowser. The browser opens the authorize
 * page, and each navigation is checked for a "?code=" query. A found code goes to AuthMoblie,
 * which posts it for an access token, then fetches the user. Unless the user id equals the trial
 * id, it also checks the subscription flags before calling ViewModel.LoginHandler. Failures show a
 * message, and an error left after LoginHandler rebuilds the browser and starts again at the
 * authorize page.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Timers;
using System.Linq;
using DorlaTo.Common.CharHelper;
using System.IO;
using DorlaTo.Book.CustomControl;
using DorlaTo.Core.VModel;
using DorlaTo.Common.Controls.CustomButton;
using DorlaTo.Common.Controls;
using DorlaTo.Common.Extension;



using DorlaTo.Common.Json;


using DorlaTo.Platform.Util;

using log4net;
using DorlaTo.Core.OAuth;
using DorlaTo.Core.Models;

namespace DorlaTo.Core.View
{
    /// <summary>
    /// OAuth认证登录
    /// </summary>
    public partial class FrmMeltaToLogin : LoginViewDesign1
    {
        readonly ILog _logger = LogManager.GetLogger("moduleCore");

        /// <summary>
        /// Designer controls are created first, then Build runs on them.
        /// </summary>
        public FrmMeltaToLogin(LoginViewModel vm)
            : base(vm)
        {
            InitializeComponent();
            Build();
            _logger.Debug("FrmMeltaToLogin");
        }
        public string Verifier { get; set; }

        /// <summary>
        /// Created by CreateBrowser, and replaced with a fresh instance by ReLoad.
        /// </summary>
        private WebBrowser webBrowser1;
        /// <summary>
        /// 验证用户
        /// </summary>
        /// <param name="code"></param>
        private void AuthMoblie(string code)
        {
            // A blank code returns without any request or message.
            if (string.IsNullOrWhiteSpace(code))
            {
                return;
            }
            // Relies on FrmLogin715_Load having given urlBase a trailing slash.
            var url = string.Format("{0}token?", MeltaToOAuth.Instance.urlBase);
            url = string.Format("{0}grant_type={1}&code={2}&client_id={3}&client_secret={4}&redirect_uri={5}",
                url, "authorization_code", code, MeltaToOAuth.Instance.clientID
                , MeltaToOAuth.Instance.clientSecret, MeltaToOAuth.Instance.redirectUri);
            // Any exception from the posts or the JSON parsing lands in the catch below. In that
            // case LoginHandler is never reached.
            try
            {
                //得到登录时候得到的AccessToken
                var moblieRes = JsonHelper.GetObjectByJson<MoblieResponse>(MeltaToOAuth.Instance.HttpPost(url, ""));
                var accessToken = moblieRes.access_token;
                var userurl = string.Format("{0}?access_token={1}", MeltaToOAuth.Instance.urlUserBase, accessToken);

                //获取用户信息
                var user = JsonHelper.GetObjectByJson<CMResult>(MeltaToOAuth.Instance.HttpPost(userurl, ""));

                // Stays null on the trial branch, where no subscription request is made.
                SubscriptionStatu SS = null;
                //如果不是体验包的，就要验证包月的购买情况
                if (user.body.id != MeltaToOAuth.Instance.meltaToTYUserID)
                {
                    string reqUrl = string.Format("{0}?access_token={1}&productId={2}", MeltaToOAuth.Instance.SubscriptionUrl, accessToken, "1000000");
                    SS = JsonHelper.GetObjectByJson<SubscriptionStatu>(MeltaToOAuth.Instance.HttpPost(reqUrl, ""));
                    // Login continues if the first group's flag is 1. Otherwise the second group's
                    // flag is tested, and anything else sends the user to BuyPackage.
                    if (SS != null && SS.body != null && SS.body.groupPays != null
                        && (SS.body.groupPays[0][5000000] == 1 || SS.body.groupPays[1][5000001] == 1))
                    {
                        string error = "";
                        // A failed CheckUser shows its error and returns, leaving the current page
                        // in the browser.
                        if (!MeltaToOAuth.Instance.CheckUser(user, out error))
                        {
                            _logger.Debug(error);
                            SetErrorInfo(error);
                            return;
                        }
                        RecordPackage(user, SS);
                    }
                    else
                    {
                        BuyPackage();
                        return;
                    }
                }
                else //如果是体验包的
                {
                    // Trial users skip the subscription check and only go through CheckUser.
                    string error = "";
                    if (!MeltaToOAuth.Instance.CheckUser(user, out error))
                    {
                        _logger.Debug(error);
                        SetErrorInfo(error);
                        return;
                    }
                }

            }
            catch (Exception le)
            {
                // Shows a generic message, while the exception text is kept in ErrorText and the
                // log.
                string error = "授权出现失败";
                _logger.Error(error, le);
                MeltaToOAuth.Instance.ErrorText = le.Message;
                SetErrorInfo(error);
                return;
            }

            // Reached only after every check above has passed.
            ViewModel.LoginHandler();

            // An error left by LoginHandler rebuilds the browser and reopens the authorize page,
            // so the user can sign in again.
            if (!string.IsNullOrEmpty(ViewModel.ErrorMessage))
            {
                ReLoad();
                SetBrowseUrl();

            }

        }

        /// <summary>
        /// 购买产品包
        /// </summary>
        private void BuyPackage()
        {
            // The message box blocks until dismissed, and only then is the package page opened.
            MessageBox.Show("您还没有购买或已到期");
            string url = string.Format(MeltaToOAuth.Instance.meltaToSelectPackage);
            try
            {
                // Process.Start opens the URL with the shell's default handler. If it throws, the
                // browser is not reset.
                System.Diagnostics.Process.Start(url);
                TopMost = false;
                ReLoad();
                SetBrowseUrl();
                TopMost = false;

            }
            catch (Exception e)
            {
                _logger.Error(e);
                MeltaToOAuth.Instance.ErrorText = e.Message;
                SetErrorInfo(e.Message);
            }
        }

        /// <summary>
        /// Stores 1 under "groupPays" only when the first group's flag is 1, otherwise 0. For
        /// example, a user who got in through the second group's flag alone is stored as 0.
        /// </summary>
        private void RecordPackage(CMResult user, SubscriptionStatu SubscriptionStatu)
        {
            if (SubscriptionStatu.body.groupPays[0][5000000] == 1/*基础订退*/)
            {
                DomainHelper.SetDomainValue("groupPays", 1);
            }
            else
            {
                DomainHelper.SetDomainValue("groupPays", 0);
            }
        }

        /// <summary>
        /// Clips the control to an octagon, cutting Width/p_1 and Height/p_1 off each corner and
        /// smoothing it with curve tension p_2. For example, 100x80 with p_1 = 10 gives (0,8),
        /// (10,0), (90,0), (100,8), (100,72), (90,80), (10,80) and (0,72). p_1 = 0 throws
        /// DivideByZeroException.
        /// </summary>
        private void CornerWindow(System.Windows.Forms.Control sender, int p_1, double p_2)
        {
            System.Drawing.Drawing2D.GraphicsPath myPath = new System.Drawing.Drawing2D.GraphicsPath();

            myPath.AddClosedCurve(new System.Drawing.Point[] 
            { 
                new System.Drawing.Point(0,sender.Height/p_1),
                new System.Drawing.Point(sender.Width/p_1,0),
                new System.Drawing.Point(sender.Width-sender.Width/p_1,0),
                new System.Drawing.Point(sender.Width,sender.Height/p_1),
                new System.Drawing.Point(sender.Width,sender.Height-sender.Height/p_1),
                new System.Drawing.Point(sender.Width-sender.Width/p_1,sender.Height),
                new System.Drawing.Point(sender.Width/p_1,sender.Height),
                new System.Drawing.Point(0,sender.Height-sender.Height/p_1)
            }, (float)p_2);

            sender.Region = new System.Drawing.Region(myPath);

        }
        /// <summary>
        /// 创建浏览器
        /// </summary>
        private void CreateBrowser()
        {
            // An existing instance is reused rather than replaced.
            if (webBrowser1 == null)
            {
                webBrowser1 = new WebBrowser();
            }
            webBrowser1.Location = new System.Drawing.Point(0, 0);
            webBrowser1.MinimumSize = new System.Drawing.Size(20, 20);
            webBrowser1.Name = "webBrowser1";
            webBrowser1.IsWebBrowserContextMenuEnabled = false;
            webBrowser1.ScrollBarsEnabled = false;
            webBrowser1.Size = new System.Drawing.Size(100, 100);
            // Fill docking overrides the location and size set above.
            webBrowser1.Dock = DockStyle.Fill;

            // Handlers are added on every call, so each instance should pass through here only
            // once.
            webBrowser1.Navigated += new WebBrowserNavigatedEventHandler(webBrowser1_Navigated);
            webBrowser1.DocumentCompleted += new WebBrowserDocumentCompletedEventHandler(webBrowser1_DocumentCompleted);
            // The panel stays hidden until the first DocumentCompleted.
            panelBrower.Controls.Add(webBrowser1);
            panelBrower.AutoScroll = false;
        }

        /// <summary>
        /// 加载设置
        /// </summary>
        private void ReLoad()
        {
            if (webBrowser1.Document != null && !string.IsNullOrEmpty(webBrowser1.Document.Cookie))
            {
                webBrowser1.Document.Cookie.Remove(0, webBrowser1.Document.Cookie.Count() - 1);
            }

            // 结束浏览器会话
            ResetSession();
            // Ends the old browser and puts a new, configured one into the panel. Callers must
            // navigate it afterwards, which both callers do with SetBrowseUrl.
            webBrowser1.Refresh();
            webBrowser1.Dispose();
            panelBrower.Controls.Remove(webBrowser1);
            webBrowser1 = null;
            webBrowser1 = new WebBrowser();
            // webBrowser1 is not null here, so CreateBrowser only configures the new instance.
            CreateBrowser();
        }

        /// <summary>
        /// 加载完成
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void webBrowser1_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            // The close box, minimize box and browser panel start hidden. They appear on the first
            // completed page, and later completions change nothing.
            if (!picClose.Visible)
            {
                picClose.Visible = true;
            }

            if (!picMin.Visible)
            {
                picMin.Visible = true;
            }

            if (!panelBrower.Visible)
            {
                panelBrower.Visible = true;
            }
        }

        /// <summary>
        /// 当加载完成时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void webBrowser1_Navigated(object sender, WebBrowserNavigatedEventArgs e)
        {
           
           // Every navigation passes through here. Only a query of exactly "?code=" followed by
           // the value is handled correctly. Any other query is ignored, and so is a URL with no
           // query.
           var code = e.Url.Query;
           if (!code.StartsWith("?code=", StringComparison.Ordinal))
           {
               return;
           }

            // For example, "?code=abc" leaves "abc".
            code = code.Replace("?code=","");
            //认证
            if (string.IsNullOrWhiteSpace(code))
            {
                // Reached for a query of exactly "?code=".
                return;
            }
            AuthMoblie(code);
        }

        /// <summary>
        /// 增加ico事件
        /// </summary>
        private void AddIcoEvent()
        {
            // Switches to the hand cursor while over btnIco.
            btnIco.MouseEnter += new EventHandler(pctIco_MouseEnter);
            btnIco.MouseLeave += new EventHandler(pctIco_MouseLeave);
        }

        /// <summary>
        /// pctIco鼠标移动
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pctIco_MouseEnter(object sender, EventArgs e)
        {
            Cursor = Cursors.Hand;
        }

        /// <summary>
        /// pctIco鼠标离开
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pctIco_MouseLeave(object sender, EventArgs e)
        {
            Cursor = Cursors.Default;
        }
        /// <summary>
        /// 移除ico事件
        /// </summary>
        private void RemoveIcoEvent()
        {
            // The new delegates still unsubscribe, because delegates compare equal by target and
            // method.
            btnIco.MouseEnter -= new EventHandler(pctIco_MouseEnter);
            btnIco.MouseLeave -= new EventHandler(pctIco_MouseLeave);
        }
        private const int TOPMOST = 8;

        [System.Runtime.InteropServices.DllImport("wininet.dll", SetLastError = true)]
        static extern bool InternetSetOption(IntPtr hInternet, int dwOption, IntPtr lpBuffer, int lpdwBufferLength);

        /// <summary>
        /// 清除session
        /// </summary>
        private void ResetSession()
        {
            // Option 42 with a null handle ends the WinINet session for the process, so session
            // cookies held by the browser are dropped.
            const int INTERNET_OPTION_END_BROWSER_SESSION = 42;
            InternetSetOption(IntPtr.Zero, INTERNET_OPTION_END_BROWSER_SESSION, IntPtr.Zero, 0);
        }

        /// <summary>
        /// 清除cookies
        /// </summary>
        private void ResetCookie()
        {
            if (webBrowser1.Document != null && !string.IsNullOrEmpty(webBrowser1.Document.Cookie))
            {
                webBrowser1.Document.Cookie.Remove(0, webBrowser1.Document.Cookie.Count() - 1);
            }

            // Deletes every file in the user's Cookies folder. A file that cannot be deleted is
            // skipped, so the rest are still tried.
            String[] theCookies = Directory.GetFiles(Environment.GetFolderPath(Environment.SpecialFolder.Cookies));//取得所有cookies文件
            foreach (String tempFile in theCookies)
            {//对单个文件进行操作
                try
                {
                    File.Delete(tempFile);
                }
                catch (Exception)
                {
                }
            }

        }

        /// <summary>
        /// 设置页面路径
        /// </summary>
        private void SetBrowseUrl(bool resetCookie = false)
        {
            // Cookie files are deleted only when true is passed.
            if (resetCookie)
            {
                ResetCookie();
            }
            // Asks for an authorization code. For Navigated to pick it up, the redirect URI must
            // come back with a query starting "?code=".
            string url = string.Format("{0}authorize?client_id={1}&response_type=code&redirect_uri={2}",
                MeltaToOAuth.Instance.urlBase, MeltaToOAuth.Instance.clientID, MeltaToOAuth.Instance.redirectUri);
            webBrowser1.Navigate(url);
        }

        /// <summary>
        /// 设置双缓冲
        /// </summary>
        private void setDoubleCache()
        {
            // Turns on double buffering and user painting so the form draws without flicker.
            DoubleBuffered = true;
            ResizeRedraw = true;
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
        }
    }
}
