namespace DorlaTo.Platform.ICore
{
    /// <summary>
    /// 定义所有视图的统一加载展现方式.
    /// </summary>
    public interface IView
    {
        /// <summary>
        /// 视图的名字.
        /// </summary>
        string ViewName { get; }

        /// <summary>
        /// 关闭自己.
        /// </summary>
        bool CloseView(params object[] paramters);

        /// <summary>
        /// 展现.
        /// </summary>
        void ShowView(params object[] paramters);
    }
}
