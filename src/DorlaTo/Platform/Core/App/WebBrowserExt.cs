/*
 * A WinForms WebBrowser that listens to the IE ActiveX events to handle session expiry and failed
 * loads. Each navigation copies cookies into WinINet and can send a Referer and jsessionid header,
 * and the Navigating event records activity in AppNetwork so its idle ping is skipped. When a
 * completed navigation lands on the CAS host, TimeoutHandler requests a relogin and returns to the
 * service address. A navigation error places a sibling browser named "error" over this one with a
 * local 404 page. _errorFlag carries that error to the next completion, which leaves the overlay
 * up; a later error-free completion removes it and reports the network as online.
 */
using System;
using System.Net;
using System.Security.Permissions;
using System.Windows.Forms;
using System.IO;
using DorlaTo.Common;
using DorlaTo.Platform.Core.App.NetMon;
using DorlaTo.Platform.Error;
using DorlaTo.Platform.Util;
using System.Web;
using System.Runtime.InteropServices.ComTypes;

namespace DorlaTo.Platform.Core.App
{
    public class WebBrowserExt : WebBrowser
    {
        SHDocVw.WebBrowser ieWebBrowser;

        static log4net.ILog _logger = log4net.LogManager.GetLogger("moduleCore");

        FormObjectForScriptingHelper1 _helper;
        /// <summary>
        /// StatusCode is compared with the decimal text of this value, so certificate errors leave
        /// the page without the error overlay.
        /// </summary>
        private const int INET_E_INVALID_CERTIFICATE = -2146697191;

        string _targetFrameName;

        public WebBrowserExt()
        {
            Navigating += this_Navigating;
            Navigated += this_Navigated;
        }

        /// <summary>
        /// Prepares the browser before its first navigation: script errors stay silent and the
        /// session cookies are set.
        /// </summary>
        public void Initial()
        {
            ScriptErrorsSuppressed = true;
            WebBrowserCookieHelper.SetCookie();
        }

        /// <summary>
        /// The IE object behind the control raises the navigation-complete and navigation-error events.
        /// </summary>
        protected override void AttachInterfaces(object nativeActiveXObject)
        {
            base.AttachInterfaces(nativeActiveXObject);
            ieWebBrowser = nativeActiveXObject as SHDocVw.WebBrowser;
            if (ieWebBrowser != null)
            {
                // AttachInterfaces runs when the ActiveX object is created, and DetachInterfaces
                // removes the same handlers when it goes away.
                ieWebBrowser.NavigateComplete2 += ieWebBrowser_NavigateComplete2;
                ieWebBrowser.NavigateError += iethis_NavigateError;
            }
        }

        protected override void DetachInterfaces()
        {
            if (ieWebBrowser != null)
            {
                ieWebBrowser.NavigateComplete2 -= ieWebBrowser_NavigateComplete2;
                ieWebBrowser.NavigateError -= iethis_NavigateError;
                ieWebBrowser = null;
            }
            base.DetachInterfaces();
        }

        /// <summary>
        /// TimeoutHandler runs before RemoveErrorHandler, so a CAS page triggers the relogin before
        /// the overlay is checked.
        /// </summary>
        private void ieWebBrowser_NavigateComplete2(object pDisp, ref object URL)
        {
            _logger.DebugFormat("导航完成->{0}", URL.ToString());

            
            var uri = new Uri(URL.ToString());
            TimeoutHandler(uri);
            RemoveErrorHandler(uri);
        }



        private void iethis_NavigateError(object pDisp, ref object URL, ref object Frame, ref object StatusCode, ref bool Cancel)
        {
            _logger.DebugFormat("导航错误->frames{0}加载页面{1}:{2}", Frame, URL, StatusCode);

            //添加对证书无效的处理
            if (StatusCode.ToString() == INET_E_INVALID_CERTIFICATE.ToString())
                return;

            string local404Url = Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "error", "404.html");
            // Without a parent no overlay is added and _errorFlag stays false, so the next
            // completion is treated as a success.
            if (this.Parent == null)
                return;
            AddErrorControl(this.Parent);
            // Makes the next completion skip removing the overlay and reporting online; the flag
            // is then reset.
            _errorFlag = true;
        }

        private void this_Navigated(object sender, WebBrowserNavigatedEventArgs e)
        {
            _logger.DebugFormat("导航执行->{0}", e.Url);
          

        }

        private void this_Navigating(object sender, WebBrowserNavigatingEventArgs e)
        {
            _logger.DebugFormat("导航开始->{0}", e.Url);
            // When NetworkContext is null, this handler records no activity and copies no cookies.
            if (MyApp.NetworkContext == null)
                return;
            _targetFrameName = e.TargetFrameName;

            MyApp.NetworkContext.SetlastSendTime();
            WebBrowserCookieHelper.SetCookie();
        }

        bool _errorFlag=false;
        /// <summary>
        /// Example: an error sets the flag, the following completion only resets it, and the
        /// completion after that removes the overlay and calls SetNetworkState(1).
        /// </summary>
        void RemoveErrorHandler(Uri uri)
        {
            if (!_errorFlag)
            {
                RemoveErrorHandler();
                MyApp.NetworkContext.SetNetworkState(1);
            }
            _errorFlag = false;
        }

        void RemoveErrorHandler()
        {
            Control ctrlError = FindErrorControl(this.Parent);
            if (ctrlError != null)
            {
                ctrlError.Visible = false;
                // The overlay is hidden and removed, so a later error builds a new overlay with a
                // new scripting helper.
                this.Parent.Controls.Remove(ctrlError);
            }
        }
        
        void AddErrorControl(Control ctrlParent)
        {
            // A child named "error" is reused only if it is a WebBrowser. Otherwise `as` gives
            // null and a second overlay is added.
            var error = FindErrorControl(ctrlParent) as WebBrowser;
            if (error == null)
            {
                error = new WebBrowser();
                // Copies position, size, dock and anchor so the overlay covers this browser
                // exactly.
                error.Location = this.Location;
                error.Width = this.Width;
                error.Height = this.Height;
                error.Dock = this.Dock;
                error.Anchor = this.Anchor;
                error.Name = "error";
                error.Visible = true;
                ctrlParent.Controls.Add(error);
                // The helper registers itself on the overlay, so Reload in the 404 page acts on
                // this browser.
                _helper = new FormObjectForScriptingHelper1(this,error);
                string local404Url = Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "error", "404.html");
                error.Navigate(local404Url);
            }
            error.Visible = true;
            error.BringToFront();
        }

        Control FindErrorControl(Control ctrlParent)
        {
            if (ctrlParent != null)
            {
                foreach (Control control in ctrlParent.Controls)
                {
                    // Only direct children are searched, and the first one named "error" is
                    // returned.
                    if (control.Name == "error")
                        return control;
                }
            }
            return null;
        }

        public bool TimeoutHandler(Uri uri)
        {
            // A page on the CAS host is taken as an expired session. When the current Url is also
            // on CAS, its query gives the address to return to: "?service=a%2Fb" has "?service="
            // removed and is decoded to "a/b". Otherwise the current page is refreshed.
            if (IsCasUri(uri))
            {
                MyApp.NetworkContext.PingServerOnTimeout();
                if (IsCasUri(Url))
                {
                    string serviceUrl = Url.Query.Replace("?service=", "");
                    serviceUrl = HttpUtility.UrlDecode(serviceUrl);
                    Navigate(serviceUrl, null);
                }
                else
                    this.Refresh();
                return true;
            }
            else
            {
                _targetFrameName = null;
                return false;
            }
        }

        bool IsCasUri(Uri uri)
        {
            if (WebClient.CasUri == null)
            {
                return false;
            }
            // Compares the host only, so scheme, port and path do not matter.
            return uri.Host == WebClient.CasUri.Host;
        }

        public void Navigate(string url, string targetFrameName = null)
        {
            Navigate(new Uri(url), targetFrameName);
        }
        public void Navigate(Uri url, string targetFrameName = null)
        {
            WebBrowserCookieHelper.SetCookie();
            // Copies cookies first so the request carries the current session, then passes the
            // Referer string as the extra-headers argument with no post data.
            base.Navigate(url, targetFrameName, null, GetRefererString());
        }

        /// <summary>
        /// Sends the Referer and jsessionid as extra headers once the Valtetro address is known.
        /// </summary>
        string GetRefererString()
        {
            if (WebClient.ValtetroUri == null)
                return null;
            else
                return string.Format("Referer:{0};jsessionid={1};", WebClient.ValtetroUri, JsseionID);
        }


        /// <summary>
        /// Does nothing for an empty url. Otherwise it sets the scripting object, refreshes when
        /// the url equals the current Url text and navigates when it does not, then brings the
        /// control to the front.
        /// </summary>
        public void SetUrlOrRefresh(string urlstr, object objectForScripting)
        {
            if (typeof(EventArgs).IsInstanceOfType(urlstr))
            {
                return;
            }
            else if (!string.IsNullOrEmpty(urlstr.ToString()))
            {
                ObjectForScripting = objectForScripting;
                //判断当前界面是不是用户指定的界面，如果是，则直接刷新前面
                if (Url != null && Url.ToString() == urlstr)
                {
                    this.Refresh();
                }
                else
                {
                    Navigate(urlstr, null);
                }
                this.BringToFront();
            }
        }
        /// <summary>
        /// Static cache: the first JSESSIONID found is kept for every instance for the life of the
        /// process. Later cookie changes are not picked up.
        /// </summary>
        static string _jsessionid;
        string JsseionID
        {
            get
            {
                // Reached through GetRefererString only when ValtetroUri is set. It reads the
                // cookie container until a JSESSIONID cookie appears.
                if (_jsessionid == null && WebClient.Cookies.GetCookies(WebClient.ValtetroUri)["JSESSIONID"] != null)
                {
                    _jsessionid = WebClient.Cookies.GetCookies(WebClient.ValtetroUri)["JSESSIONID"].Value;
                }
                return _jsessionid;
            }
        }
    }
}
