/*
 * Carries the commodity id, the commodity and its package as untyped objects, and the
 * FileTransferInf of the transfer.
 */
namespace DorlaTo.ICore.ITransfer
{
    /// <summary>
    /// 书本下载任务
    /// </summary>
    public class BookFileTaskInf
    {
        public string CommidityId { get; set; }
        public object commidity { get; set; }
        public object EntityPackage { get; set; }
        public FileTransferInf FileTransferInf { get; set; }
    }
}
