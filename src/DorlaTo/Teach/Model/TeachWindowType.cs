namespace DorlaTo.Teach.Model
{
    /// <summary>
    /// 用于同时展示本地和网络的资源
    /// </summary>
    public enum TeachWindowType
    {
        /// <summary>
        /// 本地资源
        /// </summary>
        res = 0,

        /// <summary>
        /// 网络资源
        /// </summary>
        networkres = 1,
        
        /// <summary>
        /// 学科工具
        /// </summary>
        learningtools = 2,

        /// <summary>
        /// Values are explicit, so a new member needs the next free number, 4.
        /// </summary>
        fnagzheng = 3
    }
}
