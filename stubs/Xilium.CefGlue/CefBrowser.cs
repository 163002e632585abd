// Stand-in: browser, frame, messages and script values of Xilium.CefGlue without a renderer.
using System;
using System.Collections.Generic;

namespace Xilium.CefGlue
{
    public sealed class CefBrowser
    {
        private readonly CefFrame _mainFrame;
        private readonly CefBrowserHost _host;

        internal CefBrowser(CefClient client, IntPtr windowHandle)
        {
            Client = client;
            _host = new CefBrowserHost(windowHandle);
            _mainFrame = new CefFrame(this);
        }

        internal CefClient Client { get; private set; }

        public CefFrame GetMainFrame()
        {
            return _mainFrame;
        }

        public CefBrowserHost GetHost()
        {
            return _host;
        }

        public void StopLoad()
        {
        }

        /// <summary>
        /// Messages to the render process are dropped: there is none.
        /// </summary>
        public bool SendProcessMessage(CefProcessId target, CefProcessMessage message)
        {
            if (target == CefProcessId.Browser && Client != null)
                return Client.ReceiveProcessMessage(this, CefProcessId.Renderer, message);
            return false;
        }
    }

    public sealed class CefBrowserHost
    {
        private readonly IntPtr _handle;

        internal CefBrowserHost(IntPtr handle)
        {
            _handle = handle;
        }

        public IntPtr GetWindowHandle()
        {
            return _handle;
        }
    }

    public sealed class CefFrame
    {
        private readonly CefBrowser _browser;

        internal CefFrame(CefBrowser browser)
        {
            _browser = browser;
            Url = "about:blank";
            V8Context = new CefV8Context(browser);
        }

        public string Url { get; private set; }

        private bool _starting;

        public CefV8Context V8Context { get; private set; }

        /// <summary>
        /// The load is reported to the load handler of the client: start, then end (200), or an error
        /// for a local file that does not exist.
        /// </summary>
        public void LoadUrl(string url)
        {
            // A load started again for the same url while its start is reported is the same load.
            if (_starting && Url == url) return;
            Url = url;
            var handler = _browser.Client == null ? null : _browser.Client.LoadHandler;
            if (handler == null) return;
            _starting = true;
            try { handler.RaiseLoadStart(_browser, this); }
            finally { _starting = false; }
            if (Url != url) return; // a navigation started by the handler took over
            Uri uri;
            if (Uri.TryCreate(url, UriKind.Absolute, out uri) && uri.IsFile && !System.IO.File.Exists(uri.LocalPath))
            {
                handler.RaiseLoadError(_browser, this, CefErrorCode.FileNotFound, "ERR_FILE_NOT_FOUND", url);
                return;
            }
            handler.RaiseLoadEnd(_browser, this, 200);
        }

        /// <summary>
        /// No script engine: the script is not run.
        /// </summary>
        public void ExecuteJavaScript(string code, string url, int line)
        {
        }
    }

    public sealed class CefListValue
    {
        private readonly List<string> _values = new List<string>();

        public string GetString(int index)
        {
            return index < _values.Count ? _values[index] : null;
        }

        public bool SetString(int index, string value)
        {
            while (_values.Count <= index) _values.Add(null);
            _values[index] = value;
            return true;
        }

        public int Count
        {
            get { return _values.Count; }
        }
    }

    public sealed class CefProcessMessage
    {
        private CefProcessMessage(string name)
        {
            Name = name;
            Arguments = new CefListValue();
        }

        public static CefProcessMessage Create(string name)
        {
            return new CefProcessMessage(name);
        }

        public string Name { get; private set; }

        public CefListValue Arguments { get; private set; }
    }

    public sealed class CefV8Exception
    {
        internal CefV8Exception(string message)
        {
            Message = message;
        }

        public string Message { get; private set; }
    }

    public sealed class CefV8Value
    {
        private readonly object _value;

        private CefV8Value(object value)
        {
            _value = value;
        }

        public static CefV8Value CreateString(string value)
        {
            return new CefV8Value(value);
        }

        public bool IsString
        {
            get { return _value is string; }
        }

        public string GetStringValue()
        {
            return _value as string;
        }
    }

    public sealed class CefV8Context
    {
        [ThreadStatic]
        private static CefV8Context _current;
        private readonly CefBrowser _browser;

        internal CefV8Context(CefBrowser browser)
        {
            _browser = browser;
        }

        public static CefV8Context GetCurrentContext()
        {
            return _current;
        }

        public CefBrowser GetBrowser()
        {
            return _browser;
        }

        /// <summary>
        /// No script engine: nothing is evaluated.
        /// </summary>
        public bool TryEval(string code, out CefV8Value returnValue, out CefV8Exception exception)
        {
            returnValue = null;
            exception = new CefV8Exception("no script engine");
            return false;
        }
    }

    public abstract class CefV8Handler
    {
        protected abstract bool Execute(string name, CefV8Value obj, CefV8Value[] arguments, out CefV8Value returnValue, out string exception);
    }
}
