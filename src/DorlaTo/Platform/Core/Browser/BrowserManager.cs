using System;
using DorlaTo.Platform.ICore;

namespace DorlaTo.Platform.Core.Browser
{
    /// <summary>
    /// The application's browser manager (MyApp.BrowserManager): one kernel of the configured type,
    /// and the factory of its browsers.
    /// </summary>
    public class BrowserManager : IBrowserManager
    {
        private readonly log4net.ILog _logger = log4net.LogManager.GetLogger("moduleCore");
        private IBrowserKernel _kernel;

        public BrowserManager(BrowserType type)
        {
            SetBrowserType(type);
        }

        public bool IsDisposed { get; set; }

        public BrowserFactory BrowserFactory { get; private set; }

        /// <summary>
        /// Another type takes effect for the kernel and browsers created afterwards.
        /// </summary>
        public void SetBrowserType(BrowserType type)
        {
            BrowserFactory = new BrowserFactory(type);
        }

        /// <summary>
        /// Creates the kernel and starts its helper process; a kernel that cannot start is logged and
        /// gives -1.
        /// </summary>
        public int KernelInit(params string[] args)
        {
            if (_kernel == null)
                _kernel = BrowserFactory.CreateKernel();
            try
            {
                return _kernel.Init(args ?? new string[0]);
            }
            catch (Exception ex)
            {
                _logger.ErrorFormat("浏览器内核初始化失败:{0}", ex.Message);
                return -1;
            }
        }

        public void BrowserInit()
        {
            SetCookie();
        }

        public void KernelStart(string account)
        {
            if (_kernel == null)
                KernelInit();
            _kernel.Start(account);
        }

        public void SetCookie()
        {
            if (_kernel != null)
                _kernel.SetCookie();
        }

        public IBrowser GetBrowser(BrowserMode mode)
        {
            return BrowserFactory.CreateBrowser(Enum.GetName(typeof(BrowserMode), mode));
        }

        public void Dispose()
        {
            if (IsDisposed) return;
            IsDisposed = true;
            if (_kernel != null)
                _kernel.Dispose();
            _kernel = null;
        }
    }
}
