using System;
using System.Windows.Forms;
using DorlaTo.Platform.ICore;
using Newtonsoft.Json;

namespace DorlaTo.Platform.Core.Browser
{
    /// <summary>
    /// What the embedded browsers share: the current page, the page events, and the messages
    /// between C# and the page script (see JsHelper).
    /// </summary>
    public abstract class BrowserBase : IBrowser
    {
        private readonly log4net.ILog _logger = log4net.LogManager.GetLogger("moduleCore");

        protected BrowserBase(string name)
        {
            Name = name;
        }

        [Obsolete("为了兼容老接口，请请使用IWebPage.CalleeMessageReceived替换.")]
        public event Action<string, string> MessageReceivedEvent;

        public string Name { get; private set; }

        public Control View { get; protected set; }

        public IWebPage CurrentPage { get; protected set; }

        public bool IsDisposed { get; private set; }

        public abstract void Navigate(BrowserUri url);

        /// <summary>
        /// Navigating to another page ends the page shown before.
        /// </summary>
        public virtual void Navigate(IWebPage page)
        {
            if (CurrentPage != null && !ReferenceEquals(CurrentPage, page) && !CurrentPage.IsDisposed)
                CurrentPage.IsVisible = false;
        }

        public virtual void End(IWebPage page)
        {
            _logger.DebugFormat("{0}:end page {1}", Name, page == null ? "" : page.Url);
        }

        public virtual void Init()
        {
        }

        public virtual void Reload()
        {
            if (CurrentPage != null) Navigate(CurrentPage);
        }

        /// <summary>
        /// script is an ActionMsg (JSON) for dorlato.invoke.
        /// </summary>
        public void InvokeScript(string script)
        {
            InvokeJsFunction(string.Format("dorlato.invoke({0});", script));
        }

        public virtual void PostWebPageMessage(string messageBody)
        {
            InvokeJsFunction(string.Format("dorlato.onMessage({0});", JsonConvert.SerializeObject(messageBody)));
        }

        public virtual void PostErrorMessage(string messageError, string tag, string msgId)
        {
            var error = new { id = msgId, tag = tag, error = messageError };
            InvokeJsFunction(string.Format("dorlato.onError({0});", JsonConvert.SerializeObject(error)));
        }

        public virtual void EnableDefaultFullscreen()
        {
        }

        /// <summary>
        /// Runs script in the page; the kernels do it, this only logs.
        /// </summary>
        protected virtual void InvokeJsFunction(string script)
        {
            _logger.DebugFormat("{0}:invoke js->{1}", Name, script);
        }

        protected string GetCurrentUrl()
        {
            return CurrentPage == null || string.IsNullOrEmpty(CurrentPage.Url) ? "about:blank" : CurrentPage.Url;
        }

        protected string GetFrameInjectString(Uri uri)
        {
            return CurrentPage == null ? "" : CurrentPage.GetInjectFrameJs(uri);
        }

        protected void OnPageLoading(string url)
        {
            if (CurrentPage != null && CurrentPage.Url == url)
                CurrentPage.CalleePageLoading();
        }

        protected void OnPageCompleted(string url)
        {
            if (CurrentPage != null && CurrentPage.Url == url)
                CurrentPage.CalleePageLoaded();
        }

        /// <summary>
        /// A call from the page script: the old listeners get it with the address of the page, the
        /// current page the message.
        /// </summary>
        protected void CSharpCallback(string message)
        {
            OnWebPageMessageReceived(message);
        }

        protected void OnWebPageMessageReceived(string message)
        {
#pragma warning disable 618
            if (MessageReceivedEvent != null)
                MessageReceivedEvent(GetCurrentUrl(), message);
#pragma warning restore 618
            if (CurrentPage != null)
                CurrentPage.CalleeMessageReceived(message);
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (IsDisposed) return;
            IsDisposed = true;
            if (disposing)
            {
                CurrentPage = null;
                View = null;
            }
        }
    }
}
