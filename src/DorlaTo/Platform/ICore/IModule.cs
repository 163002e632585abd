using System;

namespace DorlaTo.Platform.ICore
{
    /// <summary>
    /// 应用功能模块的定义接口.
    /// </summary>
    public interface IModule : IDisposable
    {
        /// <summary>
        /// 初始化模块（比如注册业务组件，或者连接到各个模块）.
        /// </summary>
        void Initialize();

        /// <summary>
        /// 视图.
        /// </summary>
        IView View { get; }

        /// <summary>
        /// 模块的名字.
        /// </summary>
        string Name { get; }
    }
}
