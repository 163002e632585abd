namespace DorlaTo.Platform.ICore
{
    /// <summary>
    /// 应用启动组件.
    /// </summary>
    public interface IBootHandler
    {
        /// <summary>
        /// 初始化组件.
        /// </summary>
        void Init(IApp app);

        /// <summary>
        /// 释放
        /// </summary>
        void Dispose();
    }
}
