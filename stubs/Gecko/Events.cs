// Stand-in: the event arguments of the GeckoFx browser control.
using System;
using System.ComponentModel;

namespace Gecko.Events
{
    public class GeckoNavigatingEventArgs : CancelEventArgs
    {
        public GeckoNavigatingEventArgs(Uri uri, GeckoWindow domWindow)
        {
            Uri = uri;
            DomWindow = domWindow;
        }

        public Uri Uri { get; private set; }

        public GeckoWindow DomWindow { get; private set; }
    }

    public class GeckoNavigatedEventArgs : EventArgs
    {
        public GeckoNavigatedEventArgs(Uri uri, GeckoWindow domWindow)
        {
            Uri = uri;
            DomWindow = domWindow;
        }

        public Uri Uri { get; private set; }

        public GeckoWindow DomWindow { get; private set; }
    }

    public class GeckoDocumentCompletedEventArgs : EventArgs
    {
        public GeckoDocumentCompletedEventArgs(Uri uri, GeckoWindow window)
        {
            Uri = uri;
            Window = window;
        }

        public Uri Uri { get; private set; }

        public GeckoWindow Window { get; private set; }
    }

    public class GeckoNavigationErrorEventArgs : EventArgs
    {
        public GeckoNavigationErrorEventArgs(string uri, GeckoWindow domWindow, int errorCode)
        {
            Uri = uri;
            DomWindow = domWindow;
            ErrorCode = errorCode;
            // Always true here; GeckoFx works this out from the window the error came from, so a
            // frame's error also reads as top-level in this stub.
            DomWindowTopLevel = true;
        }

        public string Uri { get; private set; }

        public GeckoWindow DomWindow { get; private set; }

        public int ErrorCode { get; private set; }

        public bool DomWindowTopLevel { get; private set; }
    }

    public class GeckoCreateWindowEventArgs : CancelEventArgs
    {
        public GeckoCreateWindowEventArgs(string uri)
        {
            Uri = uri;
        }

        public string Uri { get; private set; }

        public int InitialWidth { get; set; }

        public int InitialHeight { get; set; }
    }

    public class GeckoNSSErrorEventArgs : EventArgs
    {
        public GeckoNSSErrorEventArgs(Uri uri, int errorCode)
        {
            Uri = uri;
            ErrorCode = errorCode;
        }

        public Uri Uri { get; private set; }

        public int ErrorCode { get; private set; }

        public bool Handled { get; set; }
    }

    public class JavascriptErrorEventArgs : EventArgs
    {
        public JavascriptErrorEventArgs(string message, long errorNumber, long line, long pos)
        {
            Message = message;
            ErrorNumber = errorNumber;
            Line = line;
            Pos = pos;
        }

        public string Message { get; private set; }

        public long ErrorNumber { get; private set; }

        public long Line { get; private set; }

        public long Pos { get; private set; }
    }
}
