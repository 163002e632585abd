/*
 * Disposable transfer contract that reports progress and completion through events. It has a
 * settable total byte count, a read-only transferred count, a separate settable Progressed value,
 * a ProgressHandler, a Show flag and a free-form Tag, plus Abort and Close calls.
 */
using System;
using DorlaTo.Common;
using System.Windows;

namespace DorlaTo.ICore.ITransfer
{
    /// <summary>
    /// 文件传输公共方法to client or server
    /// </summary>
    public interface ITransfer : IDisposable
    {
        event EventHandler<TransferProgressEventArgs> TransferProgress;
        event EventHandler<TransferCompleteEventArgs> TransferComplete;
        /// <summary>
        /// 需要传输的文件大小
        /// </summary>
        Int64 BytesTotalNeedTransferred { get; set; }

        /// <summary>
        /// 已经传输的文件大小
        /// </summary>
        Int64 Transfered { get; }

        bool Show { get; set; }

        ProgressHandler proHandler { get; set; }
        Int64 Progressed { set; get; }

        object Tag { get; set; }

        void Abort();

        /// <summary>
        /// 关闭client端连接
        /// </summary>
        void Close();
    }
}
