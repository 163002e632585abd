// Stand-in: the Windows Forms control of Xilium.CefGlue.WindowsForms; a blank panel that creates its
// stand-in browser when its handle is created and reports loads to the client.
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Xilium.CefGlue.WindowsForms
{
    public class LoadStartEventArgs : EventArgs
    {
        public LoadStartEventArgs(CefFrame frame)
        {
            Frame = frame;
        }

        public CefFrame Frame { get; private set; }
    }

    public class CefWebClient : CefClient
    {
    }

    public class CefWebLoadHandler : CefLoadHandler
    {
    }

    public class CefWebLifeSpanHandler : CefLifeSpanHandler
    {
    }

    public class CefWebBrowser : Control
    {
        private static readonly List<WeakReference> _controls = new List<WeakReference>();
        private readonly CefClient _client;

        public CefWebBrowser() : this(new CefWebClient(), new CefBrowserSettings(), false)
        {
        }

        public CefWebBrowser(CefClient client, CefBrowserSettings settings, bool offscreen)
        {
            _client = client;
            Settings = settings;
            StartUrl = "about:blank";
            BackColor = System.Drawing.Color.White;
        }

        public CefBrowserSettings Settings { get; private set; }

        public CefBrowser Browser { get; private set; }

        public string StartUrl { get; set; }

        public static CefWebBrowser FromCefBrowser(CefBrowser browser)
        {
            lock (_controls)
            {
                foreach (var reference in _controls)
                {
                    var control = reference.Target as CefWebBrowser;
                    if (control != null && ReferenceEquals(control.Browser, browser))
                        return control;
                }
            }
            return null;
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            if (Browser != null) return;
            // The browser is made at once, inside this call; in CefGlue the browser is created
            // asynchronously and Browser is set only when Chromium reports it created.
            Browser = new CefBrowser(_client, Handle);
            lock (_controls)
            {
                _controls.RemoveAll(r => !r.IsAlive);
                _controls.Add(new WeakReference(this));
            }
            var lifeSpan = _client == null ? null : _client.LifeSpanHandler;
            if (lifeSpan != null) lifeSpan.RaiseAfterCreated(Browser);
            if (!string.IsNullOrEmpty(StartUrl))
            {
                OnLoadStart(new LoadStartEventArgs(Browser.GetMainFrame()));
                Browser.GetMainFrame().LoadUrl(StartUrl);
            }
        }

        /// <summary>
        /// This stub's method is empty; CefGlue's raises the LoadStart event.
        /// </summary>
        protected virtual void OnLoadStart(LoadStartEventArgs e)
        {
        }
    }
}
