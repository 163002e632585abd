/*
 * Adapts a CEF WindowsForms control to the BrowserBase contract. Navigation requests become URL
 * loads, load events from WebkitCefClient become page-loading and page-completed notifications,
 * and script calls travel to the renderer as process messages. The constructor wires the client's
 * events and message delegates before it creates the control, so no callback can arrive unhandled.
 * A URL requested before the native browser exists is parked in pendingNavigation and loaded on
 * the next Navigating event.
 */
using System;
using System.Windows.Forms;

using log4net;
using DorlaTo.Platform.ICore;
using Xilium.CefGlue.WindowsForms;
using Xilium.CefGlue;
using DorlaTo.Platform.Core.App;
using DorlaTo.Common;

namespace DorlaTo.Platform.Core.Browser
{
    public class WebkitBrowser : BrowserBase
    {
        CefWebBrowser _browser;
        ILog _logger = LogManager.GetLogger("WebkitBrowser");
        WebkitCefClient _cefClient;
        /// <summary>
        /// Holds at most one URL, so a later request made before the native browser exists
        /// overwrites an earlier one.
        /// </summary>
        string pendingNavigation = null;

        public WebkitBrowser(string name)
            : base(name) {
            _cefClient = new WebkitCefClient();
            _cefClient.Navigating += cefClient_Navigating;
            _cefClient.DocumentCompleted += cefClient_DocumentCompleted;
            _cefClient.FunctionMessageReceived = CSharpCallback;
            _cefClient.WebPageMessageReceived = OnWebPageMessageReceived;
            _browser = new CefWebBrowser(_cefClient, new CefBrowserSettings { UniversalAccessFromFileUrls = CefState.Enabled }, false);
            _browser.AllowDrop = false;
            View = _browser;
        }

        private void cefClient_DocumentCompleted(object sender, WebkitNavigatedEventArgs e)
        {
            // Page completion is reported only when the finished frame's URL equals the browser's
            // current URL, so subframe loads do not signal it; the injection script still runs in
            // every completed frame. Both strings must parse as absolute URIs, or the Uri
            // constructor throws.
            Uri currentUrl = new Uri(GetCurrentUrl());
            Uri finishUrl = new Uri(e.Frame.Url);
            if (currentUrl == finishUrl)
                base.OnPageCompleted(GetCurrentUrl());
            InvokeFrameJsFunction(GetFrameInjectString(finishUrl), e.Frame);
        }

        private void cefClient_Navigating(object sender, WebkitNavigatedEventArgs e)
        {
            base.OnPageLoading(GetCurrentUrl());
            // Loads a URL that was queued while the native browser did not yet exist, then clears
            // it so that it loads only once.
            if (pendingNavigation != null && _browser != null && _browser.Browser != null && _browser.Browser.GetMainFrame() != null)
            {
                _browser.Browser.GetMainFrame().LoadUrl(pendingNavigation);
                pendingNavigation = null;
            }
        }

        /// <summary>
        /// 导航页面到uri
        /// </summary>
        /// <param name="uri"></param>
        public override void Navigate(BrowserUri uri)
        {
            string navUrl = "";
            if (uri.Scheme == BrowserUriScheme.local)
            {
                // 本地文件以file:///开头，路径分隔符统一为'/'
                navUrl = string.Format("file:///{0}{1}", uri.AbsolutePath, uri.RelativePath);
                navUrl = navUrl.Replace('\\', '/');
            }
            else
            {
                navUrl = string.Format("{0}{1}", uri.AbsolutePath, uri.RelativePath);
            }
            if (!string.IsNullOrEmpty(uri.Query))
            {
                navUrl += string.Format("{0}{1}", uri.Symbol, uri.Query);
            }
            Navigate(navUrl);
        }

        /// <summary>
        /// 导航页面到page
        /// </summary>
        /// <param name="page"></param>
        public override void Navigate(IWebPage page)
        {            
            if (page != null)
            {
                base.Navigate(page);
                CurrentPage = page;
                Navigate(CurrentPage.Url);
            }
        }

        private void Navigate(string url)
        {
            if (_browser == null) return;
            // Any load in progress is stopped before the new load. With no native browser yet, the
            // URL waits for the next Navigating event.
            if (_browser.Browser != null)
            {
                _browser.Browser.StopLoad();
                _browser.Browser.GetMainFrame().LoadUrl(url);
            }
            else
            {
                pendingNavigation = url;
            }

            _logger.DebugFormat("navigate->{0}", url);
        }

        public override void End(IWebPage page)
        {
            if (page != null)
            {
                CurrentPage = null;
                // This blank load raises no DocumentCompleted, because WebkitCefClient filters out
                // that URL.
                Navigate("about:blank");//加载空白页面，让缓存下来的对象消除掉

                base.End(page);
            }
        }

        #region 与javascript交互

        protected override void InvokeJsFunction(string script)
        {
            if (View != null && View.IsHandleCreated)
            {
                // The empty-script check runs only once the handle exists; before that, every call
                // is dropped without an error.
                if (string.IsNullOrEmpty(script))
                    throw new Exception("Csharp传递给Js参数为空");

                base.InvokeJsFunction(script);
                // The script goes to the renderer as a function message, and
                // WebkitRenderProcessHandler evaluates it there in the main frame.
                _cefClient.PostFunctionMessage(_browser.Browser, script);
            }
        }
        
        // 在指定框架中执行JS代码
        protected void InvokeFrameJsFunction(string script, CefFrame frame)
        {
            if (string.IsNullOrEmpty(script))
                return;
            if (View != null && View.IsHandleCreated)
            {
                // frame.Url is passed as the script's source URL, with a starting line of 0.
                frame.ExecuteJavaScript(script, frame.Url, 0);
            }
        }

        /// <summary>
        /// 发送消息
        /// </summary>
        /// <param name="messagebody"></param>
        public override void PostWebPageMessage(string messagebody)
        {
            if (View != null && View.IsHandleCreated)
                _cefClient.PostWebPageMessage(_browser.Browser, messagebody);
        }

        #endregion

        #region Dispose
        protected override void Dispose(bool disposing)
        {
            if (_browser != null && !_browser.IsDisposed)
            {
                _browser.Dispose();
            }

            // Nulling both fields makes a second call skip disposing the control.
            _cefClient = null;
            _browser = null;

            base.Dispose(disposing);
        }
        #endregion
    }
}
