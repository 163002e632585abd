// Stand-in: the client and handler classes of Xilium.CefGlue; the stand-in browser calls them.
using System;

namespace Xilium.CefGlue
{
    public abstract class CefClient
    {
        private CefLoadHandler _loadHandler;

        protected virtual CefLoadHandler GetLoadHandler() { return null; }

        protected virtual CefJSDialogHandler GetJSDialogHandler() { return null; }

        protected virtual CefLifeSpanHandler GetLifeSpanHandler() { return null; }

        protected virtual CefDownloadHandler GetDownloadHandler() { return null; }

        protected virtual bool OnProcessMessageReceived(CefBrowser browser, CefProcessId sourceProcess, CefProcessMessage message)
        {
            return false;
        }

        internal CefLoadHandler LoadHandler
        {
            get { return _loadHandler ?? (_loadHandler = GetLoadHandler()); }
        }

        internal CefLifeSpanHandler LifeSpanHandler
        {
            get { return GetLifeSpanHandler(); }
        }

        internal bool ReceiveProcessMessage(CefBrowser browser, CefProcessId sourceProcess, CefProcessMessage message)
        {
            return OnProcessMessageReceived(browser, sourceProcess, message);
        }
    }

    public abstract class CefLoadHandler
    {
        protected virtual void OnLoadStart(CefBrowser browser, CefFrame frame) { }

        protected virtual void OnLoadEnd(CefBrowser browser, CefFrame frame, int httpStatusCode) { }

        protected virtual void OnLoadError(CefBrowser browser, CefFrame frame, CefErrorCode errorCode, string errorText, string failedUrl) { }

        protected virtual void OnRenderProcessTerminated(CefBrowser browser, CefTerminationStatus status) { }

        internal void RaiseLoadStart(CefBrowser browser, CefFrame frame) { OnLoadStart(browser, frame); }

        internal void RaiseLoadEnd(CefBrowser browser, CefFrame frame, int httpStatusCode) { OnLoadEnd(browser, frame, httpStatusCode); }

        internal void RaiseLoadError(CefBrowser browser, CefFrame frame, CefErrorCode errorCode, string errorText, string failedUrl)
        {
            OnLoadError(browser, frame, errorCode, errorText, failedUrl);
        }
    }

    public sealed class CefJSDialogCallback
    {
        public bool? Success { get; private set; }

        public string UserInput { get; private set; }

        public void Continue(bool success, string userInput)
        {
            Success = success;
            UserInput = userInput;
        }
    }

    public abstract class CefJSDialogHandler
    {
        protected virtual bool OnJSDialog(CefBrowser browser, string originUrl, string acceptLang, CefJSDialogType dialogType, string messageText, string defaultPromptText, CefJSDialogCallback callback, out bool suppressMessage)
        {
            suppressMessage = false;
            return false;
        }

        protected virtual bool OnBeforeUnloadDialog(CefBrowser browser, string messageText, bool isReload, CefJSDialogCallback callback)
        {
            return false;
        }

        protected virtual void OnResetDialogState(CefBrowser browser) { }
    }

    public sealed class CefPopupFeatures
    {
    }

    public sealed class CefWindowInfo
    {
    }

    public sealed class CefBrowserSettings
    {
        public CefState UniversalAccessFromFileUrls { get; set; }
    }

    public abstract class CefLifeSpanHandler
    {
        protected virtual bool OnBeforePopup(CefBrowser browser, CefFrame frame, string targetUrl, string targetFrameName, CefPopupFeatures popupFeatures, CefWindowInfo windowInfo, ref CefClient client, CefBrowserSettings settings, ref bool noJavascriptAccess)
        {
            return false;
        }

        protected virtual void OnAfterCreated(CefBrowser browser) { }

        protected virtual bool DoClose(CefBrowser browser) { return false; }

        internal void RaiseAfterCreated(CefBrowser browser) { OnAfterCreated(browser); }
    }

    public abstract class CefRenderProcessHandler
    {
        protected virtual void OnWebKitInitialized() { }

        protected virtual void OnBrowserCreated(CefBrowser browser) { }

        protected virtual void OnBrowserDestroyed(CefBrowser browser) { }

        protected virtual bool OnProcessMessageReceived(CefBrowser browser, CefProcessId sourceProcess, CefProcessMessage message)
        {
            return false;
        }
    }

    public sealed class CefDownloadItem
    {
        public string Url { get; set; }

        public string SuggestedFileName { get; set; }
    }

    public sealed class CefBeforeDownloadCallback
    {
        public void Continue(string downloadPath, bool showDialog) { }
    }

    public sealed class CefDownloadItemCallback
    {
        public void Cancel() { }
    }

    public abstract class CefDownloadHandler
    {
        protected virtual void OnBeforeDownload(CefBrowser browser, CefDownloadItem downloadItem, string suggestedName, CefBeforeDownloadCallback callback) { }

        protected virtual void OnDownloadUpdated(CefBrowser browser, CefDownloadItem downloadItem, CefDownloadItemCallback callback) { }
    }
}
