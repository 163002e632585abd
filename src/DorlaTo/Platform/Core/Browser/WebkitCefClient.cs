/*
 * Bridges CEF client callbacks to the WindowsForms side. Messages that arrive from the renderer
 * are dispatched by name to two delegates, the Post methods send strings the other way under the
 * same names, and load notifications become Navigating and DocumentCompleted events. The load and
 * JS dialog handlers are created on first request and then reused, while a new life span handler
 * is returned on every request.
 */
using System;
using Xilium.CefGlue;
using Xilium.CefGlue.WindowsForms;
using Newtonsoft.Json;

namespace DorlaTo.Platform.Core.Browser
{
    /// <summary>
    /// Cef3/Webkit客户端
    /// </summary>
    public class WebkitCefClient : CefWebClient
    {
        /// <summary>
        /// Both names are matched as strings on each side of the process boundary, and
        /// WebkitRenderProcessHandler uses NameOfFunctionMessage, so changing a name on one side
        /// alone breaks the channel.
        /// </summary>
        public const string NameOfFunctionMessage = "dorlato_FuctionMessage";
        public const string NameOfWebPageMessage = "dorlato_WebPageMessage";

        public event EventHandler<WebkitNavigatedEventArgs> Navigating;  // 前往
        public event EventHandler<WebkitNavigatedEventArgs> DocumentCompleted;  // 文档加载后完成

        private WebkitCefLoadHandler _loadHandler;  // 用于加载
        private CefJSDialogHandler _jsDialogHandler;  // 用于页面跳转时，js的对话窗处理
        /// <summary>
        /// These are public delegate fields, not events, so assigning one replaces any earlier
        /// handler, as WebkitBrowser's constructor does.
        /// </summary>
        public Action<string> FunctionMessageReceived;  // 函数接收信息
        public Action<string> WebPageMessageReceived;  // 网页接收信息


        protected override CefLoadHandler GetLoadHandler()
        {
            if (_loadHandler == null)
                _loadHandler = new WebkitCefLoadHandler(this);
            return _loadHandler;
        }

        protected override CefJSDialogHandler GetJSDialogHandler()
        {
            if (_jsDialogHandler == null)
                _jsDialogHandler = new WebkitCefJSDialogHandler();
            return _jsDialogHandler;
        }

        protected override CefLifeSpanHandler GetLifeSpanHandler()
        {
            return new WebkitCefWebLifeSpanHandler();
        }

        // CefClient内定义的处理web page信息的虚拟函数，可以重写
        protected override bool OnProcessMessageReceived(CefBrowser browser, CefProcessId sourceProcess, CefProcessMessage message)
        {
            // Known names return true even when no delegate is assigned, so the message is
            // consumed and dropped; unknown names return false. In both known cases the payload is
            // the string in argument 0.
            switch (message.Name)
            {
                case NameOfWebPageMessage:
                    {
                        string result = message.Arguments.GetString(0);
                        if (WebPageMessageReceived != null)
                            WebPageMessageReceived(result);
                        return true;
                    }
                case NameOfFunctionMessage:
                    {
                        string result = message.Arguments.GetString(0);
                        if (FunctionMessageReceived != null)
                            FunctionMessageReceived(result);
                        return true;
                    }
            }

            return false;
        }


        // 主进程界面反馈消息时，使用此方式传递消息至Render进程，render进程使用CefClient的OnProcessMessagerReceived进行处理
        public void PostWebPageMessage(CefBrowser browser, string messageBody)
        {
            CefProcessMessage message = CefProcessMessage.Create(NameOfWebPageMessage);
            // The body travels as argument 0, which is where both receiving handlers read it.
            message.Arguments.SetString(0, messageBody);
            browser.SendProcessMessage(CefProcessId.Renderer, message);
        }

        // 主进程界面反馈消息时，使用此方式传递消息至Render进程，render进程使用CefClient的OnProcessMessagerReceived进行处理
        public void PostFunctionMessage(CefBrowser browser, string messageBody)
        {
            CefProcessMessage message = CefProcessMessage.Create(NameOfFunctionMessage);
            message.Arguments.SetString(0, messageBody);
            browser.SendProcessMessage(CefProcessId.Renderer, message);
        }

        internal void OnNavigating(CefBrowser browser, CefFrame frame, int httpStatusCode)
        {
            if (Navigating != null)
                Navigating(this, new WebkitNavigatedEventArgs(browser, frame, httpStatusCode));
        }

        internal void OnDocumentCompleted(CefBrowser browser, CefFrame frame, int httpStatusCode) //DocumentCompleted
        {
            // A null frame or an about:blank frame raises nothing, so the blank page that
            // WebkitBrowser.End loads never reports completion.
            if (DocumentCompleted != null && frame != null && frame.Url != "about:blank")
                DocumentCompleted(this, new WebkitNavigatedEventArgs(browser, frame, httpStatusCode));
        }
    }

    /// <summary>
    /// Immutable carrier of the browser, the frame and the HTTP status for the two load events.
    /// </summary>
    public class WebkitNavigatedEventArgs : EventArgs
    {
        public readonly CefBrowser Browser;
        public readonly CefFrame Frame;
        public readonly int HttpStatusCode;

        public WebkitNavigatedEventArgs(CefBrowser browser, CefFrame frame, int httpStatusCode)
        {
            Browser = browser;
            Frame = frame;
            HttpStatusCode = httpStatusCode;
        }
    }
}
