/*
 * Hosts a GeckoFx web view behind the BrowserBase abstraction. The constructor creates the
 * GeckoWebBrowser control, exposes it as View and subscribes to its navigation events, which are
 * passed to the base class as page-loading and page-completed notifications. Init registers the
 * message listeners through which page script calls back into C#. Each Navigated event injects the
 * bridge script again, along with the console redirection and a per-frame script. Popups for
 * non-web files are cancelled and handed to the operating system, but only for paths under the
 * application base directory.
 */
using Gecko;
using Gecko.Events;
using log4net;
using System;
using DorlaTo.Platform.ICore;

namespace DorlaTo.Platform.Core.Browser
{
    public class GeckofxBrowser : BrowserBase
    {
        /// <summary>
        /// Set to null by Dispose, after which Navigate(string) does nothing.
        /// </summary>
        private GeckoWebBrowser _browser;
        /// <summary>
        /// Makes Init idempotent, so the message listeners are registered only once.
        /// </summary>
        private bool _inited = false;
        private log4net.ILog _logger = LogManager.GetLogger("GeckofxBrowser");
        public GeckofxBrowser(string name)
            : base(name)
        {
            // The control is created and wired here, but its message listeners wait for Init.
            _browser = new GeckoWebBrowser();
            base.View = _browser;
            _browser.Navigating += _browser_Navigating;
            _browser.Navigated += _browser_Navigated;
            _browser.DocumentCompleted += _browser_DocumentCompleted;
            _browser.NavigationError += _browser_NavigationError;
            _browser.CreateWindow += _browser_CreateWindow;
        }

        private void _browser_CreateWindow(object sender, GeckoCreateWindowEventArgs e)
        {
            // The new window is sized to the working area of the screen that shows this browser.
            var area = System.Windows.Forms.Screen.GetWorkingArea(_browser);
            e.InitialWidth = area.Width;
            e.InitialHeight = area.Height;
            string url = e.Uri;
            _logger.Info("browser_CreateWindow:" + url);
            if (url.StartsWith("http")) return;//默认情况下，其他域名的窗口连接会制动打开浏览器窗口
            // The extension is taken after the last dot and lowercased, so "a/Report.PDF" gives
            // "pdf". With no dot, LastIndexOf returns -1 and the whole URL is used.
            string ext = url.Substring(url.LastIndexOf('.') + 1).ToLower();
            if (ext == "htm" || ext == "html" || ext == "xhtml" || ext == "svg")
                return;
            if(url.StartsWith("chrome"))
            {
                var prefix = "chrome://uclass/content/";
                if (url.StartsWith(prefix))
                {
                    string baseDir = System.IO.Path.GetFullPath(AppDomain.CurrentDomain.BaseDirectory);
                    string path = System.IO.Path.GetFullPath(System.IO.Path.Combine(baseDir, System.Web.HttpUtility.UrlDecode(url.Substring(prefix.Length))));
                    if (!IsInsideDirectory(path, baseDir))
                    {
                        e.Cancel = true;
                        _logger.Error("browser_CreateWindow:path outside base directory:" + url);
                        return;
                    }
                    url = path;
                }
                else
                    return;
            }
            else if (url.StartsWith("file:"))
            {
                Uri t = new Uri(url);
                string baseDir = System.IO.Path.GetFullPath(AppDomain.CurrentDomain.BaseDirectory);
                string path = System.IO.Path.GetFullPath(t.LocalPath);
                if (!IsInsideDirectory(path, baseDir))
                {
                    e.Cancel = true;
                    _logger.Error("browser_CreateWindow:path outside base directory:" + url);
                    return;
                }
                url = path;
            }
            else
                return;
            // This is reached only for a path that passed the directory check. Cancelling stops
            // Gecko from opening its own window, and the shell opens the file with its default
            // handler.
            e.Cancel = true;
            _logger.Info("browser_CreateWindow:Process.Start:" + url);
            try
            {
                System.Diagnostics.Process.Start(url);
            }
            catch (Exception ex)
            {
                _logger.Error("browser_CreateWindow:Process.Start:Error:" + url,ex);
                // The user is told when the shell cannot open the file, in addition to the log
                // entry.
                System.Windows.Forms.MessageBox.Show(_browser, "无法打开文件：" + url, "错误");
            }
        }
        /// <summary>
        /// Case-insensitive prefix test. A separator is appended to the base first, so with base
        /// "C:\app", "C:\app\x.pdf" passes but "C:\app2\x.pdf" fails.
        /// </summary>
        private static bool IsInsideDirectory(string fullPath, string baseDir)
        {
            string root = baseDir;
            if (!root.EndsWith(System.IO.Path.DirectorySeparatorChar.ToString()))
                root += System.IO.Path.DirectorySeparatorChar;
            return fullPath.StartsWith(root, StringComparison.OrdinalIgnoreCase);
        }

        private void _browser_NavigationError(object sender, GeckoNavigationErrorEventArgs e)
        {
            _logger.ErrorFormat("errorCode:{0}, errorText:{1},  failedUrl:{2}", e.ErrorCode, "", e.Uri);
            // Only a top-level window failing with this code is redirected. Frames that fail keep
            // Gecko's own handling.
            if (e.DomWindowTopLevel && e.ErrorCode == unchecked((int)0x80520012))//NS_ERROR_FILE_NOT_FOUND
            {
                // Loads the bundled error page from assets\common under the application base
                // directory.
                var fileuri = "file://" + System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "assets", "common", "404.html");
                _browser.Navigate(fileuri);
            }
        }

        /// <summary>
        /// Console sink for the redirected page console messages registered in AddLogListener.
        /// </summary>
        private void Logger(string message)
        {
            System.Console.WriteLine(message);
        }
        private void _browser_JavascriptError(object sender, JavascriptErrorEventArgs e)
        {
            _logger.ErrorFormat("navigating [{0}] error -{1},line {2} postion {3} ", e.Message, e.ErrorNumber, e.Line, e.Pos);
        }

        /// <summary>
        /// Records the bad certificate with the override service, then reloads the same URI without
        /// a history entry. The current URL is passed as referrer, or null if there is none.
        /// </summary>
        private void _browser_NSSError(object sender, GeckoNSSErrorEventArgs e)
        {
            CertOverrideService.RememberRecentBadCert(e.Uri);
            // In Firefox programming you would use nsIURI for this, however in this context Uri
            // just works.
            var referrer = _browser.Url;

            _browser.Navigate(e.Uri.AbsoluteUri, GeckoLoadFlags.BypassHistory, referrer != null ? referrer.AbsoluteUri : null, null);

            // Tell GeckoFx not to show the dialog after all, we handle it here and prevent the pop-up dialog.
            e.Handled = true;
        }

        public override void Init()
        {
            if (_inited) return;
            // Page console forwarding is set up only when debug logging is on and remote debugging
            // is off. This matches the console redirection injected on Navigated.
            if (_logger.IsDebugEnabled && !GeckofxKernel.RemoteDebug)
                this.AddLogListener();
            // Reading Handle forces the WinForms control to create its window handle before the
            // message listeners are attached.
            var handle = _browser.Handle;
            // "callFunction" and "callMe" message events from page script go to the base class's
            // CSharpCallback and OnWebPageMessageReceived.
            _browser.AddMessageEventListener("callFunction", msg => this.CSharpCallback(msg));
            _browser.AddMessageEventListener("callMe", msg => this.OnWebPageMessageReceived(msg));
            _inited = true;
        }

        private void AddLogListener()
        {
            try
            {
                // Each name matches a level that the injected postLog dispatches as a
                // MessageEvent, so page console output reaches Logger.
                this._browser.AddMessageEventListener("log", Logger);
                this._browser.AddMessageEventListener("warn", Logger);
                this._browser.AddMessageEventListener("error", Logger);
                this._browser.AddMessageEventListener("debug", Logger);
                this._browser.AddMessageEventListener("info", Logger);
            }
            catch (Exception ex)
            {
                // A failure while registering listeners is written to the console and does not
                // stop Init.
                System.Console.WriteLine(ex.Message);
            }
        }

        private void _browser_Navigated(object sender, GeckoNavigatedEventArgs e)
        {
            // Runs on every navigation because a new document loses previously injected script.
            this.InvokeJsFunction(JsHelper.GetGeckofxInjection());
            // With remote debugging on, console calls are left alone so they reach the remote
            // debugger.
            if (!GeckofxKernel.RemoteDebug)
                this.InvokeJsFunction(@"
(function setupLogger() {
    //level = 'info','debug','log', 'warn', 'error'
    function postLog(level) {
    var msg = Array.prototype.slice.call(arguments, 1).join(' ');
    var event = new MessageEvent(level,  { 'view' : window, 'bubbles' : true, 'cancelable' : false, 'data' : msg}); 
    document.dispatchEvent (event);
    }
    console.info = postLog.bind(console, 'info');
    console.debug = postLog.bind(console, 'debug');
    console.log = postLog.bind(console, 'log'
    );
    console.warn = postLog.bind(console, 'warn');
    console.error = postLog.bind(console, 'error');
    console._redirected = true; //indicate console is redirected, and you should use it instead of dump()
    //dorlato.postLog = postLog; //optional
})();");
            // The frame script is evaluated in the window that navigated, which can be a frame
            // rather than the top window.
            this.InvokeFrameJsFunction(GetFrameInjectString(e.Uri), e.DomWindow);
        }

        private void _browser_Navigating(object sender, GeckoNavigatingEventArgs e)
        {
            base.OnPageLoading(this.GetCurrentUrl());
        }

        private void _browser_DocumentCompleted(object sender, GeckoDocumentCompletedEventArgs e)
        {
            // Only a completion whose URI equals the current URL raises page-completed. Documents
            // that complete with a different URI, such as frames, are ignored.
            Uri weburi = new Uri(this.GetCurrentUrl());
            Uri gecokuri = e.Uri;
            if(weburi == gecokuri)
                base.OnPageCompleted(this.GetCurrentUrl());
        }

        public override void Navigate(BrowserUri uri)
        {
            string url = "{0}{1}";
            if (uri.Scheme == BrowserUriScheme.local)
            {
                if (!string.IsNullOrEmpty(uri.CertPath))
                    url =  string.Format(url, uri.CertPath, uri.RelativePath);
                else
                    url = string.Format("file:///{0}{1}", uri.AbsolutePath, uri.RelativePath);
                // Only local URLs have backslashes turned into forward slashes. Remote URLs keep
                // AbsolutePath exactly as given.
                url = url.Replace('\\', '/');
            }
            else
            {
                url = string.Format("{0}{1}", uri.AbsolutePath, uri.RelativePath);
            }
            if (!string.IsNullOrEmpty(uri.Query))
            {
                url += string.Format("{0}{1}", uri.Symbol, uri.Query);
            }
            Navigate(url);
        }

        public override void Navigate(ICore.IWebPage page)
        {
            if (page != null)
            {
                base.Navigate(page);
                // Any load in progress is stopped before CurrentPage is replaced and the new
                // page's URL is loaded.
                _browser.Stop();
                base.CurrentPage = page;
                Navigate(base.CurrentPage.Url);
            }
        }

        private void Navigate(string url)
        {

            if (_browser == null)
                return;
            _browser.Navigate(url);
            _logger.DebugFormat("navigate->{0}", url);
        }

        public override void End(ICore.IWebPage page)
        {
            if (page != null)
            {
                // Stops loading, clears the page and shows about:blank before the base class ends
                // the page.
                _browser.Stop();
                CurrentPage = null;
                Navigate("about:blank");
                base.End(page);
            }         
        }

        public override void EnableDefaultFullscreen()
        {
            _browser.EnableDefaultFullscreen();
        }

        /// <summary>
        /// Does nothing until the view has a window handle. An empty script throws. The script is
        /// evaluated in the top window's JS context, inside its compartment scope, and the result
        /// string is discarded.
        /// </summary>
        protected override void InvokeJsFunction(string script)
        {
            if (View != null && View.IsHandleCreated)
            {
                if (string.IsNullOrEmpty(script))
                    throw new Exception("Csharp传递给Js参数为空");
                base.InvokeJsFunction(script);
                string Message = "";
                if (_browser != null && !string.IsNullOrEmpty(script))
                {
                    using (AutoJSContext context = new AutoJSContext(_browser.Window.JSContext))
                    {
                        context.PushCompartmentScope(_browser.Window.DomWindow);
                        context.EvaluateScript(script, out Message);
                        context.PopCompartmentScope();
                    }
                }
            }
        }

        /// <summary>
        /// Same evaluation as InvokeJsFunction, but in the given window's context. An empty script
        /// returns quietly instead of throwing.
        /// </summary>
        protected void InvokeFrameJsFunction(string script, GeckoWindow window)
        {
            if (string.IsNullOrEmpty(script)) return;
            if (View != null && View.IsHandleCreated)
            {
                string Message = "";
                if (_browser != null && !string.IsNullOrEmpty(script))
                {
                    using (AutoJSContext context = new AutoJSContext(window.JSContext))
                    {
                        context.PushCompartmentScope(window.DomWindow);
                        context.EvaluateScript(script, out Message);
                        context.PopCompartmentScope();
                    }
                }
            }
        }
        protected override void Dispose(bool disposing)
        {
            if (this._browser != null)
                this._browser.Dispose();
            // Clearing the field after disposal turns later Navigate(string) calls into no-ops.
            this._browser = null;
            base.Dispose(disposing);
        }
    }
}
