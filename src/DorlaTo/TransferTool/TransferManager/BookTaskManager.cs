/*
 * Keeps the list of book downloads and drives each one through the resource file manager.
 * StartBookTask adds a BookFileTaskInf, asks for an FTP download when sources are given or an HTTP
 * task otherwise, and then fills in the transfer info from the result. BookDownloaded and
 * BookCanceled are handed to the manager as callbacks: the first imports the file through
 * CommityService and drops the task, and the second drops it and raises BookTaskCancel. The
 * transfer helper's completed, deleted, pause and resume events are forwarded only when their
 * FileTransferInf belongs to a listed task.
 */
using System;
using System.Collections.Generic;
using System.IO;
using log4net;
using Unity;
using DorlaTo.ICore.ITransfer;
using DorlaTo.ModelService.Service;
using DorlaTo.Platform.Core.App;

namespace DorlaTo.TransferTool.TransferManager
{
    /// <summary>
    /// The book downloads: each book (commidity) is one task of the resource file manager,
    /// fetched from the sources the shop found for it into the ubook folder of TEMP, then
    /// imported into the user's bookshelf. The transfer helper's events are passed on for the
    /// book tasks only.
    /// </summary>
    public class BookTaskManager : IBookTaskManager
    {
        private static readonly ILog _logger = LogManager.GetLogger(typeof(BookTaskManager));
        /// <summary>
        /// Guards every read and write of BookFileTaskInfList in this class; events are raised only
        /// after the lock is released.
        /// </summary>
        private readonly object _locker = new object();
        /// <summary>
        /// Resolved from the Unity container on first use and then cached.
        /// </summary>
        private ITransferHelper _transferHelper;
        private IResourceFileManager _resourceFileManager;

        public BookTaskManager()
        {
            BookFileTaskInfList = new List<BookFileTaskInf>();
            BookPath = Path.Combine(Path.Combine(Environment.GetEnvironmentVariable("TEMP") ?? Path.GetTempPath(), "ubook"), "books");
            // Subscribing reads the TransferHelper property, so constructing the manager already
            // resolves ITransferHelper from the container.
            TransferHelper.TransferTaskCompeleted += TransferHelper_TransferTaskCompeleted;
            TransferHelper.TransferTaskDeleted += TransferHelper_TransferTaskDeleted;
            TransferHelper.TransferTaskPause += TransferHelper_TransferTaskPause;
            TransferHelper.TransferTaskResume += TransferHelper_TransferTaskResume;
        }

        /// <summary>Where the book files are downloaded to before the import.</summary>
        public string BookPath { get; set; }

        public List<BookFileTaskInf> BookFileTaskInfList { get; set; }

        public event EventHandler<BookTaskEventArgs> BookTaskStarted;
        public event EventHandler<BookTaskEventArgs> BookTaskCancel;
        public event EventHandler<BookTaskEventArgs> BookTaskCompeleted;
        public event EventHandler<TransferTaskEventArgs> TransferTaskCompeleted;
        public event EventHandler<TransferTaskEventArgs> TransferTaskDeleted;
        public event EventHandler<TransferTaskEventArgs> TransferTaskPause;
        public event EventHandler<TransferTaskEventArgs> TransferTaskResume;
        public event Action RefreshBookListHandle;

        private ITransferHelper TransferHelper
        {
            get
            {
                if (_transferHelper == null)
                {
                    // Resolved by the registration name "TransferHelper".
                    _transferHelper = MyApp.ServiceLocator.GetInstance<IUnityContainer>().Resolve<ITransferHelper>("TransferHelper");
                }
                return _transferHelper;
            }
        }

        private IResourceFileManager ResourceFileManager
        {
            get
            {
                if (_resourceFileManager == null)
                {
                    // Resolved by the registration name "ResourceTaskManager", not by a name
                    // matching the interface.
                    _resourceFileManager = MyApp.ServiceLocator.GetInstance<IUnityContainer>().Resolve<IResourceFileManager>("ResourceTaskManager");
                }
                return _resourceFileManager;
            }
        }

        /// <summary>
        /// Starts the download of a book. A book already in the list is refused with a message,
        /// unless reDownload asks to drop that task and start again.
        /// </summary>
        public bool StartBookTask(string remoteFiles, List<object> ftpInf, string commidityId, long filesize, string showTitle,
            bool reDownload, object commidity, object entityPackage, out string msg)
        {
            BookFileTaskInf existing;
            lock (_locker)
            {
                // A book is identified by its commidity id, and only the first match is taken.
                existing = BookFileTaskInfList.Find(item => item.CommidityId == commidityId);
            }
            if (existing != null)
            {
                if (!reDownload)
                {
                    msg = string.Format("《{0}》已在下载列表中", showTitle);
                    return false;
                }
                // For a re-download the old transfer is deleted from the helper and the old task
                // is removed, which raises BookTaskCancel, before the new task is added.
                CancelBookTask(existing);
            }

            BookFileTaskInf task = new BookFileTaskInf
            {
                CommidityId = commidityId,
                commidity = commidity,
                EntityPackage = entityPackage,
            };
            // Example: commidity id "A1" gives BookPath\A1.epub, so a re-download writes to the
            // same path as the task it replaced.
            string localFile = Path.Combine(BookPath, commidityId + ".epub");
            ResourceFileTaskInf resTask;
            lock (_locker)
            {
                // The task is listed before the download is created; if creation throws, it is
                // taken out again and false is returned.
                BookFileTaskInfList.Add(task);
            }
            try
            {
                // A non-empty source list takes the FTP path, which also receives the commidity
                // id; a null or empty list falls back to HTTP with remoteFiles.
                if (ftpInf != null && ftpInf.Count > 0)
                {
                    resTask = ResourceFileManager.StartftpDownload(ftpInf, localFile, showTitle, commidityId, BookDownloaded, task, null, BookCanceled);
                }
                else
                {
                    resTask = ResourceFileManager.StarthttpTask(remoteFiles, localFile, showTitle, BookDownloaded, task, BookCanceled);
                }
            }
            catch (Exception ex)
            {
                _logger.Error("书籍下载任务创建失败", ex);
                lock (_locker)
                {
                    BookFileTaskInfList.Remove(task);
                }
                msg = string.Format("《{0}》下载失败", showTitle);
                return false;
            }
            // The task shares the resource task's FileTransferInf object, and IsBookTask later
            // matches helper events against this reference.
            task.FileTransferInf = resTask.FileTransferInf;
            task.FileTransferInf.RemoteFileSize = filesize;
            task.FileTransferInf.Transfer.Tag = commidityId;

            // BookTaskStarted is raised only after the transfer info is filled in; msg is set on
            // every return path.
            if (BookTaskStarted != null)
            {
                BookTaskStarted(this, new BookTaskEventArgs(task));
            }
            msg = string.Format("《{0}》已加入下载列表", showTitle);
            return true;
        }

        /// <summary>
        /// A null task, or one without transfer info, skips the helper and reaches RemoveTask,
        /// which ignores null.
        /// </summary>
        public void CancelBookTask(BookFileTaskInf _bookFileTaskInf)
        {
            if (_bookFileTaskInf != null && _bookFileTaskInf.FileTransferInf != null)
            {
                TransferHelper.DeleteFromFileTransferInfList(_bookFileTaskInf.FileTransferInf);
            }
            RemoveTask(_bookFileTaskInf);
        }

        /// <summary>The file is in place: the book goes onto the shelf and leaves the list.</summary>
        private void BookDownloaded(ResourceFileTaskInf resTask)
        {
            // Param holds the BookFileTaskInf handed over at start; if it holds anything else, the
            // callback does nothing.
            BookFileTaskInf task = resTask.Param as BookFileTaskInf;
            if (task == null)
            {
                return;
            }
            try
            {
                // A failed import, whether it returns null or throws, is only logged: the task
                // still leaves the list, and both BookTaskCompeleted and RefreshBookListHandle are
                // still raised.
                if (CommityService.Instance.ImportFromFile(resTask.LocalFullFileName, null, task.commidity) == null)
                {
                    _logger.ErrorFormat("书籍导入失败：{0}", resTask.LocalFullFileName);
                }
            }
            catch (Exception ex)
            {
                _logger.Error("书籍导入失败", ex);
            }
            lock (_locker)
            {
                BookFileTaskInfList.Remove(task);
            }
            if (BookTaskCompeleted != null)
            {
                BookTaskCompeleted(this, new BookTaskEventArgs(task));
            }
            if (RefreshBookListHandle != null)
            {
                RefreshBookListHandle();
            }
        }

        private void BookCanceled(ResourceFileTaskInf resTask)
        {
            RemoveTask(resTask.Param as BookFileTaskInf);
        }

        private void RemoveTask(BookFileTaskInf task)
        {
            bool removed;
            lock (_locker)
            {
                // Remove returns false for a task that is no longer listed, so BookTaskCancel
                // fires at most once per task even when both CancelBookTask and BookCanceled reach
                // it.
                removed = task != null && BookFileTaskInfList.Remove(task);
            }
            if (removed && BookTaskCancel != null)
            {
                BookTaskCancel(this, new BookTaskEventArgs(task));
            }
        }

        private bool IsBookTask(FileTransferInf inf)
        {
            lock (_locker)
            {
                // Matches by reference, so transfers that belong to other owners are not treated
                // as book tasks.
                return BookFileTaskInfList.Exists(item => item.FileTransferInf == inf);
            }
        }

        /// <summary>
        /// All four helper handlers follow the same pattern: they forward the event with this as
        /// sender, and only when a listener is attached and the transfer belongs to a book task.
        /// </summary>
        void TransferHelper_TransferTaskCompeleted(object sender, TransferTaskEventArgs e)
        {
            if (TransferTaskCompeleted != null && IsBookTask(e.FileTransferInf))
            {
                TransferTaskCompeleted(this, e);
            }
        }

        void TransferHelper_TransferTaskDeleted(object sender, TransferTaskEventArgs e)
        {
            if (TransferTaskDeleted != null && IsBookTask(e.FileTransferInf))
            {
                TransferTaskDeleted(this, e);
            }
        }

        void TransferHelper_TransferTaskPause(object sender, TransferTaskEventArgs e)
        {
            if (TransferTaskPause != null && IsBookTask(e.FileTransferInf))
            {
                TransferTaskPause(this, e);
            }
        }

        void TransferHelper_TransferTaskResume(object sender, TransferTaskEventArgs e)
        {
            if (TransferTaskResume != null && IsBookTask(e.FileTransferInf))
            {
                TransferTaskResume(this, e);
            }
        }

        /// <summary>
        /// Only unsubscribes from the helper events; the task list and any running transfers are
        /// left as they are.
        /// </summary>
        public void Dispose()
        {
            if (_transferHelper != null)
            {
                _transferHelper.TransferTaskCompeleted -= TransferHelper_TransferTaskCompeleted;
                _transferHelper.TransferTaskDeleted -= TransferHelper_TransferTaskDeleted;
                _transferHelper.TransferTaskPause -= TransferHelper_TransferTaskPause;
                _transferHelper.TransferTaskResume -= TransferHelper_TransferTaskResume;
            }
        }
    }
}
