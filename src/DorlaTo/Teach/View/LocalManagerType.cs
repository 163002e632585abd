namespace DorlaTo.Teach.View
{
    /// <summary>
    /// Values are explicit, so reordering the members does not change them.
    /// </summary>
    public enum LocalManagerType
    {
        /// <summary>
        /// 默认
        /// </summary>
        NORMAL = 0,
        /// <summary>
        /// 导出
        /// </summary>
        EXPORT = 1,
    }
}
