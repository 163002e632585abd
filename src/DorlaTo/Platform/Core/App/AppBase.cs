/*
 * Builds and runs an application in a fixed sequence. The constructor calls Main, InitApp,
 * CreateHandlers and InitHandlers in that order. InitApp fills the static MyApp slots and creates
 * the step manager that the later calls use. Start raises the process-wide begin event once, then
 * the start event. It runs the shell only when ResumeSetups returns true, and it ends with Exit in
 * either case. Exit raises the exit event and then disposes. Disposal closes the setups, raises
 * Disposed, and clears the MyApp slots and instance events.
 */
using System;
using log4net;
using DorlaTo.Common;
using DorlaTo.Platform.Core;
using DorlaTo.Platform.Core.Event;
using DorlaTo.Platform.Core.Browser;
using DorlaTo.Platform.Core.Command;
using DorlaTo.Platform.Core.Service;

namespace DorlaTo.Platform.Core.App {
    /// <summary>
    /// 应用基类。
    /// </summary>
    public abstract class AppBase : ICore.IApp, IDisposable {
        private ICore.IView _shell;
        private ILog _logger = LogManager.GetLogger("moduleAppStart");
        /// <summary>
        /// These virtual calls run from the base constructor. An override therefore sees the
        /// subclass's field initializers applied, but not anything its own constructor body sets.
        /// </summary>
        public AppBase() {
            this._logger.Debug("开启应用>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>");
            this.Main();
            // InitApp must run before CreateHandlers and InitHandlers, because it is what assigns
            // ExceSteps. Overriding it without setting ExceSteps makes those calls throw.
            this.InitApp();
            this.CreateHandlers();
            this.InitHandlers();
        }
        #region start-up and finalizer start program and error
        /// <summary>
        /// 程序完成启动事件。
        /// </summary>
        public event ICore.MethodCallback ShellLoadingEvent;
        /// <summary>
        /// 桌面完成加载事件。
        /// </summary>
        public event ICore.MethodCallback ShellLoadedEvent;
        /// <summary>
        /// 窗口关闭事件。
        /// </summary>
        public event ICore.MethodCallback AppExitEvent;
        /// <summary>
        /// 应用启动事件。
        /// </summary>
        public event ICore.MethodCallback AppStartEvent;
        /// <summary>
        /// 应用程序加载完成
        /// </summary>
        public event ICore.MethodCallback AppLoadCompleteEvent;
        /// <summary>
        /// 程序入口。
        /// </summary>
        public void Start() {
            AppBase.ProgramBegin();
            if (AppStartEvent != null) this.AppStartEvent();
            // When ResumeSetups returns false, the shell events and RunShell are all skipped.
            if (this.ExceSteps.ResumeSetups()) {
                if (ShellLoadingEvent != null) this.ShellLoadingEvent();
                this.RunShell();
                if (ShellLoadedEvent != null) this.ShellLoadedEvent();
            }
            // Exit is reached on both branches, so a Start call always ends with disposal of this
            // instance.
            this.Exit();
        }
        /// <summary>
        /// 窗体关闭。
        /// </summary>
        public virtual void Exit() {
            // The exit event is raised before Dispose because DisposeObject later sets it to null.
            if (AppExitEvent != null) this.AppExitEvent();
            this.Dispose();
            this._logger.Debug("关闭应用>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>");
        }
        #endregion
        #region Properties
        /// <summary>
        /// 应用程序名称。
        /// </summary>
        public virtual string Name { get; protected set; }
        /// <summary>
        ///  应用程序的默认空白页面。
        /// </summary>
        public virtual ICore.IView Shell { get; set; }
        /// <summary>
        /// 运行步骤管理器
        /// </summary>
        public virtual ICore.IAppStepManager ExceSteps { get; private set; }
        #endregion
        #region  初始化功能
        /// <summary>
        /// 获取配置文件名。
        /// </summary>
        /// <returns>配置文件名。</returns>
        public virtual string ConfigurationFileName() {
            return "myApp.config";
        }
        protected virtual void InitApp() {
            // 实例化应用程序
            MyApp.Instance = this.CreateAppInstance();
            // 实例化消息收集着
            MyApp.MessageCollection = new EventAggregator();
            // 服务命令
            MyApp.CommandService = new CommandService();
            // 实例化浏览器管理
            MyApp.BrowserManager = new BrowserManager((BrowserType)Enum.Parse(typeof(BrowserType), DorlaTo.Common.CharHelper.ConfigAppSettingsHelper.GetInstance().GetStringValue("browserCore", "webkit")));
            // 实例化外观服务
            MyApp.Facade = new Facade();
            // 实例化启动管理器
            this.ExceSteps = new AppStepManager(this);
            this._logger.InfoFormat("应用程序初始化完成");
        }
        #region Virtual methods
        protected virtual void Main() {
        }
        protected virtual ICore.IApp CreateAppInstance() {
            return this;
        }
        protected virtual void CreateHandlers() {
            this.ExceSteps.CreateExecutionSteps();
            this._logger.Info("构建启动处理器步骤");
        }
        protected virtual void InitHandlers() {
            this.ExceSteps.BuildSteps();
            this._logger.Info("启动处理器初始化完成");
        }
        protected virtual void RunShell() {
            // In the base class the shell is only copied into _shell. Subclasses override this to
            // do the actual showing.
            this._shell = Shell;
        }
        #endregion
        #endregion
        #region 程序开始结束
        /// <summary>
        /// This flag is static, so it is shared by every AppBase instance. ProgramBeginEvent fires
        /// for the first Start only, even if several apps are started.
        /// </summary>
        private static bool _firstFlag = true;
        /// <summary>
        /// 程序开启事件。
        /// </summary>
        public static event ICore.MethodCallback ProgramBeginEvent;
        /// <summary>
        /// 程序结束事件。
        /// </summary>
        public static event ICore.MethodCallback ProgramEndEvent;
        internal static void ProgramBegin() {
            if (!AppBase._firstFlag) return;
            if (AppBase.ProgramBeginEvent != null) AppBase.ProgramBeginEvent();
            AppBase._firstFlag = false;
        }
        /// <summary>
        /// Unlike ProgramBegin, this has no guard, so ProgramEndEvent fires on every call.
        /// </summary>
        public static void ProgramEnd() {
            if (AppBase.ProgramEndEvent != null) AppBase.ProgramEndEvent();
        }
        #endregion
        private bool _isLoaded = false;
        /// <summary>
        /// 应用程序加载完成
        /// </summary>
        public void LoadCompleted() {
            // The first call raises AppLoadCompleteEvent and sets the flag. Later calls on the
            // same instance return here without raising it again.
            if (this._isLoaded) return;
            if (this.AppLoadCompleteEvent != null) this.AppLoadCompleteEvent();
            this._isLoaded = true;
        }
        #region IDisposable
        // Flag: Has Dispose already been called?
        protected bool IsDisposed { get; set; }

        /// <summary>
        /// 实现接口IDisposable。
        /// 不要重写这个方法。把清除你自己的方法代码放到Dispose(bool)方法中。
        /// </summary>
        public void Dispose() {
            // SuppressFinalize tells the runtime not to call a finalizer for this object once
            // cleanup has run here.
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }
        /// <summary>
        /// 释放资源。
        /// </summary>
        /// <param name="isDisposing">释放标志。</param>
        protected virtual void Dispose(bool isDisposing) {
            // IsDisposed is set in finally, so the instance counts as disposed even if CloseSetups
            // or a Disposed handler throws. Later calls then skip cleanup, while the exception
            // still propagates.
            try {
                if (!this.IsDisposed)
                    if (isDisposing) {
                        // Setups are closed and Disposed is raised before DisposeObject, so
                        // handlers can still reach the MyApp slots.
                        this.ExceSteps.CloseSetups();
                        this.OnDisposed();
                        this.DisposeObject();
                    }
            } finally {
                this.IsDisposed = true;
            }
        }

        public event Action Disposed;
        /// <summary>
        /// This resets the shared static MyApp slots to null, which affects every user of MyApp,
        /// not just this instance.
        /// </summary>
        public void DisposeObject() {
            // 应用程序
            MyApp.Instance = null;
            // 消息收集者
            MyApp.MessageCollection = null;
            // 网络服务
            MyApp.NetworkContext = null;
            // 主题上下文。
            MyApp.ThemeContext = null;
            // 服务命令
            MyApp.CommandService = null;
            // 外观
            MyApp.Facade = null;
            // Nulling these field-like events drops all subscribers, so a reused reference will
            // not call old handlers.
            this.ShellLoadingEvent = null;
            this.ShellLoadedEvent = null;
            this.AppExitEvent = null;
            this.AppStartEvent = null;
        }
        /// <summary>
        /// 释放所有已分配的子类资源。
        /// </summary>
        protected virtual void OnDisposed() {
            // Handlers run synchronously inside Dispose(true), after CloseSetups has finished.
            if (Disposed != null) {
                Disposed();
            }
        }
        #endregion
    }
}
