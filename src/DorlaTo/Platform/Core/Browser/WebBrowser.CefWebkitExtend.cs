/*
 * Logs CEF page-load errors and swaps in the bundled 404 page for a few network failures, and
 * passes load-start and load-end events on to the owning WebkitCefClient. WebkitCefApp adds
 * nothing to CefApp.
 */
using System;
using Xilium.CefGlue;
using System.IO;
using Xilium.CefGlue.WindowsForms;
using DorlaTo.Platform.ICore;
using DorlaTo.Common;
using DorlaTo.Platform.Core.App;
using log4net;


namespace DorlaTo.Platform.Core.Browser
{
    class WebkitCefApp : CefApp
    {
        public WebkitCefApp()
        {
        }
    }

    class WebkitCefLoadHandler : CefWebLoadHandler
    {
        private WebkitCefClient _cefClient;
        private ILog _logger = LogManager.GetLogger("WebkitBrowser");

        public WebkitCefLoadHandler(WebkitCefClient client)
        {
            _cefClient = client;
        }

        protected override void OnLoadError(CefBrowser browser, CefFrame frame, CefErrorCode errorCode, string errorText, string failedUrl)
        {
            DefaultOnLoadError(browser, frame, errorCode, errorText, failedUrl);
        }

        protected void DefaultOnLoadError(CefBrowser browser, CefFrame frame, CefErrorCode errorCode, string errorText, string failedUrl)
        {
            _logger.ErrorFormat("errorCode:{0}, errorText:{1},  failedUrl:{2}", errorCode, errorText, failedUrl);
            // The fallback page is built from the application base directory, so
            // assets/common/404.html must be deployed next to the executable.
            string url = "file://" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "assets", "common", "404.html");
            // Only these three network failures redirect to the 404 page; every other error is
            // logged and left as it is.
            if (errorCode == CefErrorCode.InternetDisconnected || errorCode == CefErrorCode.EmptyResponse
                || errorCode == CefErrorCode.AddressUnreachable)
                frame.LoadUrl(url);
        }

        protected override void OnLoadStart(CefBrowser browser, CefFrame frame)
        {
            // The client hears of navigation before the base handler runs, and always with a
            // status of 0, since no HTTP status exists yet.
            _cefClient.OnNavigating(browser, frame, 0);
            base.OnLoadStart(browser, frame);
        }

        protected override void OnLoadEnd(CefBrowser browser, CefFrame frame, int httpStatusCode)
        {
            base.OnLoadEnd(browser, frame, httpStatusCode);
            // Unlike load start, the client is told only after the base handler has finished.
            _cefClient.OnDocumentCompleted(browser, frame, httpStatusCode);
        }

        protected override void OnRenderProcessTerminated(CefBrowser browser, CefTerminationStatus status)
        {
            base.OnRenderProcessTerminated(browser, status);
        }
    }
}
