namespace DorlaTo.Teach
{
    /// <summary>
    /// Identifies which list view an IUcView implementation represents.
    /// </summary>
    public enum UcViewModel
    {
        ZenmevexList,
        NetDriver,
        ShoukeList,
        NewCour,
        Center,
        Score,
        Problem
    }

    /// <summary>
    /// 备课视图（杂志）
    /// </summary>
    public interface IUcView
    {
        /// <summary>
        /// 视图模式
        /// </summary>
        UcViewModel UcModel
        {
            // Each implementation reports its own fixed mode.
            get;
        }

        /// <summary>
        /// 切换显示视图
        /// </summary>
        void ShowView();

        /// <summary>
        /// 切换隐藏视图
        /// </summary>
        void HideView();

        /// <summary>
        /// 视图是否已经释放
        /// </summary>
        bool ViewDisposed { get; }

        /// <summary>
        /// 视图释放
        /// </summary>
        void ViewDispose();

        /// <summary>
        /// 查询数据
        /// </summary>
        void QueryResult();

        /// <summary>
        /// 关键字
        /// </summary>
        string KeyWord
        {
            get;
            set;
        }
    }
}
