/*
 * Hosts the Chromium runtime for the application. Init must run first: it sets WorksetDir under
 * bin\webkit, which every GetPath call combines with, and launches Cef3Process.exe. Start then
 * loads and initializes the runtime with paths derived from WorksetDir, pushes cookies on the IO
 * thread and ties shutdown to application exit. DisposeKernel is guarded, so application exit and
 * Dispose together shut the runtime down only once.
 */
using System;
using System.IO;
using System.Diagnostics;
using DorlaTo.Platform.ICore;

using Xilium.CefGlue;
using System.Windows.Forms;
using DorlaTo.Platform.Core.App;

namespace DorlaTo.Platform.Core.Browser
{
    /// <summary>
    /// Cef3/Webkit内核
    /// </summary>
    public class WebkitKernel : IBrowserKernel
    {
        #region 参数

        /// <summary>
        /// Set after the first shutdown attempt, whether or not that attempt threw.
        /// </summary>
        private bool _isDisposed = false;  // 是否被Dispose

        #endregion

        #region IBrowserKernel 成员

        /// <summary>
        /// 初始化内核
        /// </summary>
        /// <param name="args"></param>
        public int Init(string[] args)
        {
            WorksetDir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, @"bin\webkit");

            Process.Start(GetPath("Cef3Process.exe"));

            return -1;
        }

        /// <summary>
        /// 启动内核
        /// </summary>
        /// <param name="account"></param>
        public void Start(string account)
        {
            CefRuntime.Load();

            var mainArgs = new CefMainArgs(new string[] { });
            var app = new WebkitCefApp();

            //检查是否为子进程
            int exitCode = CefRuntime.ExecuteProcess(mainArgs, app); 
            // ExecuteProcess returns -1 in the browser process, which is where initialization must
            // happen; in a subprocess it returns that process's exit code, and initialization is
            // skipped.
            if (exitCode == -1)
            {
                #region CefSettings初始化

                // Example: account "abc" gives the cache path bin\webkit\..\..\cache\webkit\abc,
                // so each account gets its own cache. When remoteDebug is true, remote debugging
                // listens on port 7789; otherwise the port is 0, which leaves it off.
                CefSettings settings = new CefSettings
                {
                    // 子进程程序路径
                    BrowserSubprocessPath = GetPath("Cef3Process.exe"),

                    // 去除 Chromium 的命令行选项
                    CommandLineArgsDisabled = true,

                    // 语言
                    Locale = "zh_CN",

                    // Locales 资源文件的目录
                    LocalesDirPath = GetPath("locales"),

                    // 远程调试端口：只在设置 remoteDebug 打开时（同 Gecko 内核），0 不开
                    RemoteDebuggingPort = DorlaTo.Common.CharHelper.ConfigAppSettingsHelper.GetInstance().GetBooleanValue("remoteDebug", false) ? 7789 : 0,

                    // 不使用单进程
                    SingleProcess = false,

                    // 启用事件处理线程
                    MultiThreadedMessageLoop = true,

                    // 日志级别
                    LogSeverity = CefLogSeverity.Default,

                    // 日志文件路径
                    LogFile = GetPath(@"..\..\log\CefGlue.log"),

                    // 缓存文件路径
                    CachePath = GetPath(@"..\..\cache\webkit\" + account)
                };

                CefRuntime.Initialize(mainArgs, settings, app);

                SetCookie();
                // Shutdown is also hooked to ApplicationExit, so the runtime stops even if Dispose
                // is never called.
                Application.ApplicationExit += (sender, e) => DisposeKernel();
                #endregion
            }
        }

        /// <summary>
        /// 在IO线程上设置cookie
        /// </summary>
        public void SetCookie()
        {
            CefRuntime.PostTask(CefThreadId.IO, new Browser.webkit.SetCookieTask());
        }

        public string WorksetDir { get; private set; }

        #endregion

        #region IDisposable 成员

        /// <summary>
        /// 释放资源
        /// </summary>
        public void Dispose()
        {
            DisposeKernel();   
        }
        
        /// <summary>
        /// 获取组件路径
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        private string GetPath(string name)
        {
            // Path.Combine throws on a null WorksetDir, so this works only after Init has run.
            return Path.Combine(WorksetDir, name);
        }

        // 终止CefRuntime
        private void DisposeKernel()
        {
            if (!_isDisposed)
            {
                try
                {
                    // Exceptions are swallowed so that the flag below is still set.
                    CefRuntime.Shutdown();  // 关闭webkit内核
                }
                catch (Exception) { }

                _isDisposed = true;
            }
        }

        #endregion
    }
}
