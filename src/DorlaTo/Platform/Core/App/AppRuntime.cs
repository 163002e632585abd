/*
 * Runs start-up as soon as it is constructed. It sets the auto-login flag from a restart flag kept
 * in AppDomain data, registers itself as MyApp.Runtime, starts the IApp resolved from the service
 * locator, and calls AppBase.ProgramEnd once Start returns. RunNew brings the existing main window
 * forward instead of starting again.
 */
using System;
using System.Collections;
using DorlaTo.Common;
using DorlaTo.Common.CharHelper;
using DorlaTo.Platform.Util;
using DorlaTo.Platform.ICore;
using DorlaTo.Platform.Error;
namespace DorlaTo.Platform.Core.App
{
    /// <summary>
    /// MarshalByRefObject对象,主要用于跨域在productExe与UCBook.exe中传递数据
    /// </summary>
    public class AppRuntime : MarshalByRefObject
    {
        log4net.ILog _logger = log4net.LogManager.GetLogger("DorlaToRuntime");

        public AppRuntime(Hashtable paramters)
        {
            Run(paramters);
        }
        public void Run(Hashtable paramters)
        {
            try
            {
                _logger.Info("系统启动");
                SetEnableAutoLogin();
                MyApp.Runtime = this;
                // ProgramEnd runs only after app.Start returns normally. An exception during
                // start-up is logged and skips ProgramEnd.
                Run2(paramters);

                AppBase.ProgramEnd();
            }
            catch (Exception ex)
            {
                _logger.ErrorFormat("应用程序启动错误!-{0}", ex);
            }
        }



        /// <summary>
        /// Example: after a restart IsRestart is true, so EnableAutoLogin becomes false and
        /// IsRestart is reset. The next plain start then allows auto-login again.
        /// </summary>
        private void SetEnableAutoLogin()
        {
            EnableAutoLogin = !IsRestart;
            IsRestart = false;
        }

        public void Run2(Hashtable paramters)
        {      
            
            IApp app = MyApp.ServiceLocator.GetInstance<IApp>();
            app.Start();
        }


        public void RunNew(string msg)
        {
            _logger.Debug("重新激活应用程序-");
            IntPtr hwnd = System.Diagnostics.Process.GetCurrentProcess().MainWindowHandle;
            // Uses the main window handle of the current process; in .NET that handle is zero when
            // the process has no main window.
            NativeMethods.BringWindowToTop1(hwnd);
        }
        public bool IsRestart
        {
            get
            {
                return  DomainHelper.GetDomainValue<bool>("IsRestart");
            }
            set {
                DomainHelper.SetDomainValue("IsRestart", value);
            }
        }

        public bool EnableAutoLogin { get; set; }

        #region 重编教材问题，平台找不到文件所在的问题

        // 重写InitializeLifetimeService方法以使对象无限期存在
        public override object InitializeLifetimeService()
        {
            return null;
        }

        #endregion
    }
}
