/*
 * Disposable manager for individual resource file transfers over HTTP and FTP. Each Start method
 * returns a ResourceFileTaskInf handle, and that handle is what the cancel, pause and resume calls
 * take. Completion and cancellation can be reported through ResourceFileTaskComHandler callbacks
 * and progress through a ProgressHandler. The TaskStarted, TaskCancel and TaskCompeleted events
 * report the task lifecycle to other listeners.
 */
using System;
namespace DorlaTo.ICore.ITransfer
{
    public interface IResourceFileManager : IDisposable
    {
        /// <summary>
        /// Carries the same name as the book manager's method, but takes a ResourceFileTaskInf.
        /// </summary>
        void CancelBookTask(ResourceFileTaskInf _resourceFileTaskInf);
        /// <summary>
        /// PauseTransfer and ResumeTransfer each return a bool for the given task handle.
        /// </summary>
        bool PauseTransfer(ResourceFileTaskInf _resourceFileTaskInf);
        bool ResumeTransfer(ResourceFileTaskInf _resourceFileTaskInf);

        /// <summary>
        /// HTTP download with a required completion handler and an optional canceled handler; param
        /// is an untyped object.
        /// </summary>
        ResourceFileTaskInf StarthttpTask(string remoteFiles, string localFile,
                                    string ShowTitle,
                                    ResourceFileTaskComHandler handler,
                                    object param, ResourceFileTaskComHandler Canceledhandler = null);

        /// <summary>
        /// The shortest FTP download overload takes an id string but no callbacks at all.
        /// </summary>
        ResourceFileTaskInf StartftpDownload(FtpServerInf ftpInf, string remoteFiles, string localFile,
                                           string ShowTitle, string id, object param);

        /// <summary>
        /// Adds a completion handler, an optional ProgressHandler and an optional canceled handler,
        /// but takes no id.
        /// </summary>
        ResourceFileTaskInf StartftpDownload(FtpServerInf ftpInf, string remoteFiles, string localFile,
           string ShowTitle, ResourceFileTaskComHandler handler,object param ,
          ProgressHandler proHandler = null, ResourceFileTaskComHandler Canceledhandler = null);

        /// <summary>
        /// Takes a list of server entries as plain objects instead of one FtpServerInf, and has no
        /// remote-path parameter; the list's element type is not checked at compile time.
        /// </summary>
        ResourceFileTaskInf StartftpDownload(System.Collections.Generic.List<object> ftpsinfList,
                                           string localFile,
                                           string ShowTitle, string id,
                                           ResourceFileTaskComHandler handler,
                                           object param, ProgressHandler proHandler = null,
                                           ResourceFileTaskComHandler Canceledhandler = null);

        /// <summary>
        /// Every argument after ShowTitle is optional here, so a four-argument call resolves to
        /// this overload.
        /// </summary>
        ResourceFileTaskInf StartftpUpload(FtpServerInf ftpInf, string remoteFiles, string localFile,
          string ShowTitle, ResourceFileTaskComHandler Completedhandler = null, object param = null,
          ProgressHandler proHandler = null, ResourceFileTaskComHandler Canceledhandler = null);
        /// <summary>
        /// httpParam and chapid are optional, but the three callbacks and param before them must be
        /// passed, even if null.
        /// </summary>
        ResourceFileTaskInf StartHttpUpload(string remoteFiles, string localFile,
                                    string ShowTitle, ResourceFileTaskComHandler Completedhandler,
                                    object param, ProgressHandler proHandler,
                                    ResourceFileTaskComHandler Canceledhandler,
                                    System.Collections.Generic.Dictionary<string, string> httpParam = null, string chapid = "");

        /// <summary>
        /// Takes a single remoteFile, an id and an optional canceled handler.
        /// </summary>
        ResourceFileTaskInf StartHttpDownload(string remoteFile, string localFile, string showTitle, string id,
                                    ResourceFileTaskComHandler handler, object param,
                                    ResourceFileTaskComHandler canceledhandler = null);

        /// <summary>
        /// Same leading parameters as the first StartftpUpload, but every argument is required and
        /// show is added, so only a nine-argument call resolves here.
        /// </summary>
        ResourceFileTaskInf StartftpUpload(FtpServerInf ftpInf, string remoteFiles,
                                   string localFile, string ShowTitle,
                                   ResourceFileTaskComHandler handler,
                                   object param, ProgressHandler proHandler,
                                   ResourceFileTaskComHandler Canceledhandler, bool show);

        /// <summary>
        /// Takes a resource id rather than a task handle.
        /// </summary>
        void DeleResByLoading(string ResID);
        //传输任务开始事件
        event EventHandler<ResourceTaskEventArgs> TaskStarted;
        //传输任务取消事件
        event EventHandler<ResourceTaskEventArgs> TaskCancel;
        //传输任务完成事件
        event EventHandler<ResourceTaskEventArgs> TaskCompeleted;

        /// <summary>
        /// 删除ftp上文件
        /// </summary>
        /// <returns></returns>
        bool FtpFileDelete(FtpServerInf ftpInf, string remoteFiles);
    }
}
