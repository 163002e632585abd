namespace DorlaTo.Teach.ZenmeVexList
{
    /// <summary>
    /// Selects which corners CreatePath rounds; a side value rounds both corners on that side.
    /// </summary>
    public enum RoundStyle
    {
        /// <summary>
        /// 无
        /// </summary>
        None,
        /// <summary>
        /// 全部
        /// </summary>
        All,
        /// <summary>
        /// 左边
        /// </summary>
        Left,
        /// <summary>
        /// 右边
        /// </summary>
        Right,
        /// <summary>
        /// 顶部
        /// </summary>
        Top,
        /// <summary>
        /// 底部
        /// </summary>
        Bottom
    }
}
