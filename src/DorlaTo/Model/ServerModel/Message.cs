namespace DorlaTo.Model.ServerModel
{
    /// <summary>
    /// 消息
    /// </summary>
    public class Message
    {
        /// <summary>
        /// 事件名
        /// </summary>
        public virtual string type { get; set; }

        /// <summary>
        /// 错误信息
        /// </summary>
        public object error { get; set; }

        /// <summary>
        /// 结果
        /// </summary>
        public object result { get; set; }
    }
}
