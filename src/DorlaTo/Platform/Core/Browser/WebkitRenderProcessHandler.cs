/*
 * Runs in the renderer process. When WebKit starts, it registers the dorlato extension, whose
 * native calls reach ExtensionHandler. dorlato_postFunctionMessage forwards its string argument to
 * the browser process as a function message, where WebkitCefClient hands it to
 * FunctionMessageReceived. In the other direction, function messages from the browser process are
 * evaluated as script in the main frame.
 */
using System.Text;

using Xilium.CefGlue;

namespace DorlaTo.Platform.Core.Browser
{
    class WebkitRenderProcessHandler : CefRenderProcessHandler
    {
        /// <summary>
        /// 渲染进程中当前的浏览器
        /// </summary>
        public CefBrowser Browser = null;

        /// <summary>
        /// Webkit初始化时注册JS扩展
        /// </summary>
        protected override void OnWebKitInitialized()
        {
            string javascript = JsHelper.GetWebkitInjectionString();

            // RegisterExtension是扩充Js，在新开的页面有效
            bool result = CefRuntime.RegisterExtension("dorlato", javascript, new ExtensionHandler(this));

            base.OnWebKitInitialized();
        }

        protected override void OnBrowserDestroyed(CefBrowser browser)
        {
            this.Browser = null;
        }

        protected override void OnBrowserCreated(CefBrowser browser)
        {
            // Only the most recently created browser is kept, and destroying any browser clears
            // it.
            this.Browser = browser;
        }

        // 处理来自主进程的函数消息，在主框架中执行脚本
        protected override bool OnProcessMessageReceived(CefBrowser browser, CefProcessId sourceProcess, CefProcessMessage message)
        {
            if (message.Name == WebkitCefClient.NameOfFunctionMessage)
            {
                string json = message.Arguments.GetString(0);

                CefV8Exception except;
                CefV8Value resultValue;
                // The eval result and any V8 exception are discarded, and true is returned whether
                // or not the script succeeded.
                browser.GetMainFrame().V8Context.TryEval(json, out resultValue, out except);
                return true;
            }
            return false;
        }

        // 进程间的通信
        //      Browser<->Renderer
        //          CefRenderProcessHandler:OnProcessMessageReceived
        //          CefBrowser:SendProcessMessage
        //
        // JS扩展的处理程序
        internal class ExtensionHandler : CefV8Handler
        {
            public ExtensionHandler(WebkitRenderProcessHandler demoRenderProcessHandler)
            {
                this.processHandler = demoRenderProcessHandler;
            }

            protected override bool Execute(string name, CefV8Value obj, CefV8Value[] arguments, out CefV8Value returnValue, out string exception)
            {
                // Returning true with exception set makes CEF throw that text in JavaScript, so
                // unknown native names fail inside the page.
                switch (name)
                {
                    case "dorlato_postFunctionMessage":
                        return PostFunctionMessage(name, obj, arguments, out returnValue, out exception);
                    default:
                        returnValue = null;
                        exception = "Not implemented: " + name;
                        return true;
                }
            }

            private bool PostFunctionMessage(string name, CefV8Value obj, CefV8Value[] arguments, out CefV8Value returnValue, out string exception)
            {
                returnValue = null;
                exception = null;
                // Needs at least one argument, and the first must be a string; extra arguments are
                // ignored. Example: dorlato_postFunctionMessage(42) throws "Invalid arguments" in
                // the page.
                if (arguments.Length >= 1 && arguments[0].IsString)
                {
                    CefProcessMessage message = CefProcessMessage.Create(WebkitCefClient.NameOfFunctionMessage);
                    message.Arguments.SetString(0, arguments[0].GetStringValue());
                    // The message is sent through the browser that belongs to the calling script's
                    // current V8 context.
                    CefV8Context.GetCurrentContext().GetBrowser().SendProcessMessage(CefProcessId.Browser, message);
                }
                else
                {
                    exception = "Invalid arguments";
                }
                return true;
            }

            private WebkitRenderProcessHandler processHandler;
        }
    }
}
