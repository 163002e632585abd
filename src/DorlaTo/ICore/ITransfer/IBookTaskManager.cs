/*
 * Disposable manager for book transfer tasks. StartBookTask reports success as a bool with a
 * message in msg, CancelBookTask takes a task's BookFileTaskInf, and BookFileTaskInfList holds the
 * tasks. Events report book task start, cancel and completion, transfer completion, deletion,
 * pause and resume, and the need to refresh the book list.
 */
using System;
using System.Collections.Generic;
using DorlaTo.Common;
using System.Windows;

namespace DorlaTo.ICore.ITransfer
{
    /// <summary>
    /// 原图书上传下载相关
    /// </summary>
    public interface IBookTaskManager : IDisposable
    {
        /// <summary>
        /// ftpInf is a list of plain objects, and commidity and entityPackage are typed as object,
        /// so their real types are not checked at compile time.
        /// </summary>
        bool StartBookTask(string remoteFiles, List<object> ftpInf,
          string commidityId, long filesize, string showTitle, bool reDownload, 
        object commidity, object entityPackage, out string msg);
        void CancelBookTask(BookFileTaskInf _bookFileTaskInf);

        /// <summary>
        /// The list has a public setter, so a caller can replace it entirely rather than only
        /// changing its contents.
        /// </summary>
        List<BookFileTaskInf> BookFileTaskInfList { get; set; }

        //传输任务开始事件
        event EventHandler<BookTaskEventArgs> BookTaskStarted;
        //传输任务取消事件
        event EventHandler<BookTaskEventArgs> BookTaskCancel;
        //传输任务完成事件
        event EventHandler<BookTaskEventArgs> BookTaskCompeleted;

        /// <summary>
        /// The transfer-level events use TransferTaskEventArgs, while the book-level ones above use
        /// BookTaskEventArgs.
        /// </summary>
        event EventHandler<TransferTaskEventArgs> TransferTaskCompeleted;
        event EventHandler<TransferTaskEventArgs> TransferTaskDeleted;
        event EventHandler<TransferTaskEventArgs> TransferTaskPause;
        event EventHandler<TransferTaskEventArgs> TransferTaskResume;

        /// <summary>
        /// 因为普通任务的传输管理并没有禁止相同资源的下载
        /// 所有每次新启动一个任务后就要刷新一次列表
        /// </summary>
        event Action RefreshBookListHandle;
    }
}
