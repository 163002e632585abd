// Stand-in: Xilium.CefGlue runtime without Chromium. Tasks run on the thread pool, cookies are kept
// in memory, nothing is rendered.
using System;
using System.Collections.Generic;
using System.Threading;

namespace Xilium.CefGlue
{
    public enum CefThreadId { UI = 0, DB = 1, File = 2, FileUserBlocking = 3, ProcessLauncher = 4, Cache = 5, IO = 6 }

    public enum CefLogSeverity { Default = 0, Verbose = 1, Info = 2, Warning = 3, Error = 4, Disable = 99 }

    public enum CefProcessId { Browser = 0, Renderer = 1 }

    public enum CefState { Default = 0, Enabled = 1, Disabled = 2 }

    public enum CefTerminationStatus { AbnormalTermination, ProcessWasKilled, ProcessCrashed }

    public enum CefJSDialogType { Alert = 0, Confirm = 1, Prompt = 2 }

    public enum CefErrorCode
    {
        None = 0,
        Failed = -2,
        Aborted = -3,
        FileNotFound = -6,
        TimedOut = -7,
        ConnectionRefused = -102,
        InternetDisconnected = -106,
        AddressUnreachable = -109,
        NameNotResolved = -105,
        EmptyResponse = -324,
    }

    public sealed class CefMainArgs
    {
        public CefMainArgs(string[] args)
        {
            Args = args ?? new string[0];
        }

        public string[] Args { get; private set; }
    }

    public abstract class CefApp
    {
    }

    public sealed class CefSettings
    {
        public string BrowserSubprocessPath { get; set; }
        public bool CommandLineArgsDisabled { get; set; }
        public string Locale { get; set; }
        public string LocalesDirPath { get; set; }
        public int RemoteDebuggingPort { get; set; }
        public bool SingleProcess { get; set; }
        public bool MultiThreadedMessageLoop { get; set; }
        public CefLogSeverity LogSeverity { get; set; }
        public string LogFile { get; set; }
        public string CachePath { get; set; }
    }

    public abstract class CefTask
    {
        protected abstract void Execute();

        internal void Run()
        {
            Execute();
        }
    }

    public static class CefRuntime
    {
        private static readonly Dictionary<string, CefV8Handler> _extensions = new Dictionary<string, CefV8Handler>();

        public static bool IsInitialized { get; private set; }

        public static void Load()
        {
        }

        /// <summary>
        /// -1: this is the browser process (there are no sub-processes here).
        /// </summary>
        public static int ExecuteProcess(CefMainArgs args, CefApp application)
        {
            return -1;
        }

        /// <summary>
        /// Settings and application are ignored and nothing is started here, unlike CefGlue, where
        /// this initializes Chromium; only the flag is set.
        /// </summary>
        public static void Initialize(CefMainArgs args, CefSettings settings, CefApp application)
        {
            IsInitialized = true;
        }

        public static void Shutdown()
        {
            IsInitialized = false;
        }

        public static bool PostTask(CefThreadId threadId, CefTask task)
        {
            if (task == null) return false;
            return ThreadPool.QueueUserWorkItem(s => task.Run());
        }

        /// <summary>
        /// Only the handler is kept, under its name, replacing any earlier one; the JavaScript code
        /// is ignored, whereas CefGlue registers the extension with V8.
        /// </summary>
        public static bool RegisterExtension(string extensionName, string javascriptCode, CefV8Handler handler)
        {
            lock (_extensions)
            {
                _extensions[extensionName] = handler;
            }
            return true;
        }
    }
}
