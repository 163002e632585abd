// Stand-in: the GeckoFx browser control without a renderer; a blank panel that reports navigations
// (navigating, navigated, document completed, or an error for a missing local file).
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Gecko.Events;

namespace Gecko
{
    public sealed class GeckoWindow
    {
        internal GeckoWindow()
        {
            DomWindow = new object();
        }

        public IntPtr JSContext
        {
            // Always zero here, unlike GeckoFx, which gives the window's real script context.
            get { return IntPtr.Zero; }
        }

        public object DomWindow { get; private set; }
    }

    /// <summary>
    /// No script engine: nothing is evaluated.
    /// </summary>
    public sealed class AutoJSContext : IDisposable
    {
        public AutoJSContext(IntPtr context)
        {
        }

        public void PushCompartmentScope(object obj)
        {
        }

        public void PopCompartmentScope()
        {
        }

        public bool EvaluateScript(string javascript, out string result)
        {
            // Nothing runs: this always fails with a null result, while GeckoFx evaluates the
            // script and returns its result.
            result = null;
            return false;
        }

        public void Dispose()
        {
        }
    }

    public class GeckoWebBrowser : Control
    {
        private readonly Dictionary<string, Action<string>> _listeners = new Dictionary<string, Action<string>>();
        private readonly GeckoWindow _window = new GeckoWindow();

        public GeckoWebBrowser()
        {
            BackColor = System.Drawing.Color.White;
        }

        public static void UseCustomPrompt()
        {
        }

        public event EventHandler<GeckoNavigatingEventArgs> Navigating;
        public event EventHandler<GeckoNavigatedEventArgs> Navigated;
        public event EventHandler<GeckoDocumentCompletedEventArgs> DocumentCompleted;
        public event EventHandler<GeckoNavigationErrorEventArgs> NavigationError;
        public event EventHandler<GeckoCreateWindowEventArgs> CreateWindow;
        public event EventHandler<GeckoNSSErrorEventArgs> NSSError;
        public event EventHandler<JavascriptErrorEventArgs> JavascriptError;

        public Uri Url { get; private set; }

        public GeckoWindow Window
        {
            get { return _window; }
        }

        public bool IsFullscreenEnabled { get; private set; }

        public void Navigate(string url)
        {
            Navigate(url, GeckoLoadFlags.None, null, null);
        }

        public void Navigate(string url, GeckoLoadFlags loadFlags, string referrer, object postData)
        {
            Uri uri;
            if (!Uri.TryCreate(url, UriKind.Absolute, out uri))
            {
                if (NavigationError != null) NavigationError(this, new GeckoNavigationErrorEventArgs(url, _window, unchecked((int)0x804B000A)));
                return;
            }
            // All navigation events are raised at once, inside this call, and no page is loaded;
            // GeckoFx loads asynchronously and raises them later.
            var navigating = new GeckoNavigatingEventArgs(uri, _window);
            if (Navigating != null) Navigating(this, navigating);
            if (navigating.Cancel) return;
            if (uri.IsFile && !System.IO.File.Exists(uri.LocalPath))
            {
                if (NavigationError != null) NavigationError(this, new GeckoNavigationErrorEventArgs(url, _window, unchecked((int)0x80520012)));
                return;
            }
            Url = uri;
            if (Navigated != null) Navigated(this, new GeckoNavigatedEventArgs(uri, _window));
            if (DocumentCompleted != null) DocumentCompleted(this, new GeckoDocumentCompletedEventArgs(uri, _window));
        }

        public void Stop()
        {
        }

        public void AddMessageEventListener(string eventName, Action<string> action)
        {
            _listeners[eventName] = action;
        }

        /// <summary>
        /// A message event of the page (what the page script dispatches) reaches its listener.
        /// </summary>
        public bool DispatchMessageEvent(string eventName, string data)
        {
            Action<string> action;
            if (!_listeners.TryGetValue(eventName, out action)) return false;
            action(data);
            return true;
        }

        public void EnableDefaultFullscreen()
        {
            IsFullscreenEnabled = true;
        }
    }
}
