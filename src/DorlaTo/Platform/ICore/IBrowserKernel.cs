using System;
using DorlaTo.Platform.Core.Browser;

namespace DorlaTo.Platform.ICore
{
    /// <summary>
    /// 内核初始化定义.(如果需要增加新的内核只需要实现此接口).
    /// </summary>
    public interface IBrowserKernel : IDisposable
    {
        /// <summary>
        /// 初始化加载参数.
        /// </summary>
        /// <param name="args">参数.</param>
        /// <returns>int</returns>
        int Init(string[] args);

        /// <summary>
        /// 启动内核.
        /// </summary>
        /// <param name="account">账号.</param>
        void Start(string account);

        /// <summary>
        /// 获取工作目录.
        /// </summary>
        string WorksetDir { get; }

        /// <summary>
        /// 设置COOKIE.
        /// </summary>
        void SetCookie();
    }
}
