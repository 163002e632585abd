namespace DorlaTo.ICore.ITransfer
{
    /// <summary>
    /// 资源文件传输任务
    /// </summary>
    public class ResourceFileTaskInf
    {
        public string Id { get; set; }
        public string LocalFullFileName { get; set; }
        /// <summary>
        /// The resource record the file belongs to, when there is one.
        /// </summary>
        public object Resource { get; set; }
        /// <summary>
        /// The caller's own value, handed back to its handlers.
        /// </summary>
        public object Param { get; set; }
        public FileTransferInf FileTransferInf { get; set; }
        public ResourceFileTaskComHandler ResourceFileTaskComHandler { get; set; }
        public ResourceFileTaskComHandler Canceledhandler { get; set; }
    }
}
