/*
 * Declares a disposable service that tracks FTP and HTTP transfers as FileTransferInf tasks.
 * Downloads and uploads each keep three lists (active, completed and deleted), and each list has a
 * total-size property with only a getter. Callers start a transfer in one of two ways: from
 * connection details, which returns a FileTransferInf, or from an existing FileTransferInf. They
 * then manage tasks through the DeleteFrom, pause and resume calls. Lifecycle changes reach
 * subscribers through the events at the end, all typed with TransferTaskEventArgs except the
 * delete-by-loading event.
 */
using System;
using System.Collections.Generic;
using DorlaTo.Model;

namespace DorlaTo.ICore.ITransfer
{
    /// <summary>
    /// The rate is an int while both sizes are long. With bytesTransferred 512000 and totalsize
    /// 1024000, a subscriber would show 50 percent.
    /// </summary>
    public delegate void ProgressHandler(long bytesTransferred, int bytesPerSecond, long totalsize);//用于传送进度转换事件，订阅者可以订阅该事件来显示当前传输进度
    /// <summary>
    /// Takes a single ResourceFileTaskInf and returns nothing, so a handler reads any result from
    /// that object.
    /// </summary>
    public delegate void ResourceFileTaskComHandler(ResourceFileTaskInf param);//用于文件资源加载完成后处理

    public interface ITransferHelper : IDisposable
    {
        /// <summary>
        /// 定义ObjLocker对象，用于FileTransferInfTotalSize; FileTransferInfTotalSizeComplete;
        ///UploadFileTransferInfTotalSize; UploadFileTransferInfTotalSizeComplete;属性的lock
        /// </summary>
        object ObjLocker { get; }

        #region 以下是针对上传、下载的FileTransferInf任务列表


        /// <summary>
        /// 下载文件任务列表
        /// </summary>
        List<FileTransferInf> FileTransferInfList { get; set; }

        /// <summary>
        /// 下载文件总大小，供外面，仅限于访问下载文件中。
        /// </summary>
        long FileTransferInfTotalSize { get; }

        /// <summary>
        /// 已完成任务列表
        /// </summary>
        List<FileTransferInf> FileTransferInfCompletedList { get; set; }

        /// <summary>
        /// 完成的文件总大小，供外面，仅限于访问下载已经完成的文件中。
        /// </summary>
        long FileTransferInfCompletedTotalSize { get; }

        /// <summary>
        /// 删除任务列表
        /// </summary>
        List<FileTransferInf> FileTransferInfDeletedList { get; set; }

        /// <summary>
        /// 删除的文件总大小，供外面，仅限于访问下载已经删除的文件中。
        /// </summary>
        long FileTransferInfDeletedTotalSize { get; }

        /// <summary>
        /// Each of these three methods names one download list. Callers cannot set the matching
        /// total-size property because it has only a getter.
        /// </summary>
        void DeleteFromFileTransferInfCompletedList(FileTransferInf ftfinf);
        void DeleteFromFileTransferInfDeletedList(FileTransferInf ftfinf);
        void DeleteFromFileTransferInfList(FileTransferInf ftfinf);


        /// <summary>
        /// 上传文件任务列表
        /// </summary>
        List<FileTransferInf> UploadFileTransferInfList { get; set; }

      

        /// <summary>
        /// 上传文件总大小，供外面，仅限于访问上传文件中。
        /// </summary>
        long UploadFileTransferInfTotalSize { get; }

        /// <summary>
        /// 上传已完成任务列表
        /// </summary>
        List<FileTransferInf> UploadFileTransferInfCompletedList { get; set; }

        /// <summary>
        /// 上传完的文件总大小，供外面，仅限于访问上传已经完成的文件中。
        /// </summary>
        long UploadFileTransferInfCompletedTotalSize { get; }

        /// <summary>
        /// 上传删除任务列表
        /// </summary>
        List<FileTransferInf> UploadFileTransferInfDeletedList { get; set; }

        /// <summary>
        /// 上传删除的文件总大小，供外面，仅限于访问上传已经删除的文件中。
        /// </summary>
        long UploadFileTransferInfDeletedTotalSize { get; }

        /// <summary>
        /// These mirror the three download removal methods, one per upload list. Here too the
        /// matching total-size properties are read-only to callers.
        /// </summary>
        void DeleteFromUploadFileTransferInfCompletedList(FileTransferInf ftfinf);
        void DeleteFromUploadFileTransferInfDeletedList(FileTransferInf ftfinf);
        void DeleteFromUploadFileTransferInfList(FileTransferInf ftfinf);

        /// <summary>
        /// 暂停上传或者下载的FileTransferInf任务,仅仅处理FileTransferInf，不删除
        /// </summary>
        /// <param name="ftpinf"></param>
        bool PauseTransfer(FileTransferInf ftpinf);

        /// <summary>
        /// 恢复上传或者下载的FileTransferInf任务
        /// </summary>
        /// <param name="ftfinf"></param>
        void ResumeFileTransferInfDeletedList(FileTransferInf ftfinf);

        /// <summary>
        /// 恢复上传或者下载
        /// </summary>
        /// <param name="ftpinf"></param>
        bool ResumeTransfer(FileTransferInf ftpinf);
        
#endregion
       
        #region 以下是FTP上传、下载的

        /// <summary>
        /// 开始下载或者上传文件
        /// </summary>
        FileTransferInf StartFtpTransferFile(List<Object> ftpsinf, string remotefile,long remoteFileSize, string localfile, string title,FileTransferDirection ftDirection,string bookid);

        /// <summary>
        /// 由任务来执行上传或者下载，ftptransinf--FileTransferInf
        /// </summary>
        void StartFtpTransferFile(FileTransferInf ftptransinf);

        /// <summary>
        /// HTTP counterpart to the FileTransferInf overload of StartFtpTransferFile. It returns
        /// nothing, so progress is seen on the task object or through the events.
        /// </summary>
        void StartHttpTransferFile(FileTransferInf ftptransinf);

        /// <summary>
        /// The upload variant adds a chapid argument, which callers may omit because it has a
        /// default.
        /// </summary>
        void StartHttpUploadTransferFile(FileTransferInf ftptransinf, string chapid = "");
        /// <summary>
        /// 删除服务器文件
        /// </summary>
        /// <param name="ftpsinf"></param>
        /// <param name="remotefile"></param>
        void DeletFtpFile(FtpServerInf ftpsinf, string remotefile);

        /// <summary>
        /// Takes a resource ID string. TransferTaskDeleByLoading is the only event here typed with
        /// TransferTaskDeleEventArgs.
        /// </summary>
        void DeleResByLoading(string ResID);
       
#endregion

        #region 以下是HTTP上传、下载的

        /// <summary>
        /// Unlike the FTP overload, this takes no server list, size, direction or book ID. It takes
        /// only remote and local paths and a display title, and returns a FileTransferInf.
        /// </summary>
        FileTransferInf StartHtttpTransferFile(string remotefile, string localfile, string showTitle);

        /// <summary>
        /// 由任务来执行上传或者下载，httptransinf->FileTransferInf
        /// </summary>
        void StartHtttpTransferFile(FileTransferInf httptransinf);
#endregion


        /// <summary>
        /// This event and the next six (seven in all) share TransferTaskEventArgs, so one handler
        /// signature can serve every lifecycle change.
        /// </summary>
        event EventHandler<TransferTaskEventArgs> TransferTaskCancel;

        event EventHandler<TransferTaskEventArgs> TransferTaskCompeleted;

        event EventHandler<TransferTaskEventArgs> TransferTaskDeleted;

        event EventHandler<TransferTaskEventArgs> TransferTaskPause;

        event EventHandler<TransferTaskEventArgs> TransferTaskResume;

        event EventHandler<TransferTaskEventArgs> TransferTaskStarted;

        event EventHandler<TransferTaskEventArgs> TransferTaskSizeGetted;
        event EventHandler<TransferTaskDeleEventArgs> TransferTaskDeleByLoading;
    }
}
