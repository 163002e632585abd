namespace DorlaTo.Teach.Model
{
    /// <summary>
    /// teach编辑器的状态，不做职业theme的扩展，
    /// </summary>
    public enum TeachDesginerType
    {
        /// <summary>
        /// 流程图模式
        /// </summary>
        flownode = 0,
        /// <summary>
        /// page设计界面
        /// </summary>
        page = 1,
        /// <summary>
        /// 对象模式
        /// </summary>
        objects = 2,
        /// <summary>
        /// 控制台模式
        /// </summary>
        controller = 3,
    }
}
