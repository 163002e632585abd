using System;
using System.Windows.Forms;
using DorlaTo.Platform.Core.Event;

namespace DorlaTo.Platform.ICore
{
    /// <summary>
    /// Parameterless callback used by every IApp lifecycle event below. It returns nothing, so no
    /// handler can pass a result back to the app.
    /// </summary>
    public delegate void MethodCallback();
    /// <summary>
    /// 系统启动所需要的各种步骤的抽象，利用模板方法模式，将系统启动的核心步骤进行抽象。
    /// </summary>
    public interface IApp : IDisposable
    {
        /// <summary>
        /// 开始整个应用的启动.
        /// </summary>
        void Start();

        /// <summary>
        /// 结束当前应用.
        /// 并开启登录验证主窗体.
        /// </summary>
        void Exit();

        /// <summary>
        /// 应用的shell.
        /// </summary>
        IView Shell { get; }

        /// <summary>
        /// 当前启动应用的名称.
        /// </summary>
        string Name { get; }

        /// <summary>
        /// 释放完事件.
        /// </summary>
        event Action Disposed;

        /// <summary>
        /// 主窗体被加载事件.
        /// </summary>
        event MethodCallback ShellLoadingEvent;

        /// <summary>
        /// 主窗体被加载完成.
        /// </summary>
        event MethodCallback ShellLoadedEvent;

        /// <summary>
        /// 应用启动方法.
        /// </summary>
        event MethodCallback AppStartEvent;

        /// <summary>
        /// 应用退出方法.
        /// </summary>
        event MethodCallback AppExitEvent;

        /// <summary>
        /// 应用加载完毕.
        /// </summary>
        event MethodCallback AppLoadCompleteEvent;

        /// <summary>
        /// 加载完毕.
        /// </summary>
        void LoadCompleted();
    }
}
