using System;
using DorlaTo.Platform.Core.Browser;

namespace DorlaTo.Platform.ICore
{
    /// <summary>
    /// IBrowserManager内嵌浏览器的管理类，负责浏览器的主要边界管理以及连接具体内核（xulrunner，cef）和内核容器部分核心UI部分
    /// 连接起来；在此进行说明：内核的主要作用是解析html 解释js等操作
    /// </summary>
    public interface IBrowserManager : IDisposable
    {
        /// <summary>
        /// Gets a value indicating whether this instance is disposed.
        /// </summary>
        /// <value>
        ///     <c>true</c> if this instance is disposed; otherwise, <c>false</c>.
        /// </value>
        bool IsDisposed { get; set; }

        /// <summary>
        /// Gets the browser factory.
        /// </summary>
        /// <value>The browser factory.</value>
        BrowserFactory BrowserFactory { get; }

        /// <summary>
        /// 设置内核类型.
        /// </summary>
        void SetBrowserType(BrowserType type);

        /// <summary>
        /// 初始化启动参数.
        /// </summary>
        int KernelInit(params string[] args);

        /// <summary>
        /// 浏览器初始化.
        /// </summary>
        void BrowserInit();

        /// <summary>
        /// 启动内核.
        /// </summary>
        void KernelStart(string account);

        /// <summary>
        /// 设置COOKIE
        /// </summary>
        void SetCookie();

        /// <summary>
        /// 得到对应的内嵌浏览器.
        /// </summary>
        IBrowser GetBrowser(BrowserMode mode);
    }
}
