using DorlaTo.Common;
using System.Windows;

namespace DorlaTo.ICore.ITransfer
{
    /// <summary>
    /// 传输状态
    /// </summary>
    public enum FileTransferState
    {
        /// <summary>
        /// 上传下载尚未开始
        /// </summary>
        None,
        /// <summary>
        /// A transfer moves from None to Transfering, then ends Compeleted, Cancel or Error.
        /// </summary>
        Transfering,
        Compeleted,
        Cancel,
        Error,
        Connected,
        Aborted,
        Removed,
        // Names the transfer code and its callers use for the same states.
        transfering = Transfering,
        Completed = Compeleted,
        Complete = Compeleted,
        Successful = Compeleted,
        Success = Compeleted,
        TransferOK = Compeleted,
        transferfinish = Compeleted,
        Failed = Error,
        UploadFailed = Error,
        Pending = None,
    }
}
