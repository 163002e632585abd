using System;
using System.Collections.Generic;

namespace DorlaTo.ICore.ITransfer
{
    /// <summary>
    /// 一个上传或下载任务的信息
    /// </summary>
    public class FileTransferInf
    {
        public string ID { get; set; }
        /// <summary>
        /// The servers to try, in order: a List&lt;object&gt; of FtpServerInf or URL strings.
        /// </summary>
        public object ServerInf { get; set; }
        public string LocalFileName { get; set; }
        public string RemoteFileName { get; set; }
        public long RemoteFileSize { get; set; }
        public string Title { get; set; }
        public ITransfer Transfer { get; set; }
        public FileTransferState FileTransferState { get; set; }
        public FileTransferDirection FileTransferDirection { get; set; }
        public FileTransferProduct fileTransferProduct { get; set; }
        public DateTime TransferStartTime { get; set; }
        public DateTime TransferEndTime { get; set; }
        /// <summary>
        /// Set when the user paused the task, so that the failure it causes is not retried.
        /// </summary>
        public bool UserPause { get; set; }
        /// <summary>
        /// Extra form fields sent with an HTTP upload.
        /// </summary>
        public Dictionary<string, string> HttpParam { get; set; }
        /// <summary>
        /// What the server answered to an upload, and its error text when it failed.
        /// </summary>
        public object resultToService { get; set; }
        public string resultErrorMsg { get; set; }
    }
}
