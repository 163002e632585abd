/*
 * Tracks HTTP and FTP download and upload tasks, hands most of them to a transfer service resolved
 * from the Unity container, and finishes them when that service raises completion, deletion or
 * cancel events. A start method wraps a FileTransferInf in a ResourceFileTaskInf, adds it to
 * ResourceFileTaskInfList under a lock, raises TaskStarted and starts the transfer. The event
 * handlers later find the task again through its FileTransferInf. On completion, a download's temp
 * file is copied to its target, a history row may be written, and the caller's handler runs before
 * the task leaves the list. At construction, saved history rows are loaded back into the service's
 * completed lists.
 */
using log4net;
using log4net.Core;
using Unity;
using MyDownloader.Core;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using DorlaTo.Common.CharHelper;
using DorlaTo.Common.Global;
using DorlaTo.DataAccess;
using DorlaTo.ICore.Dao;
using DorlaTo.ICore.ITransfer;
using DorlaTo.Model.Database;
using DorlaTo.Platform.Core.App;
using WebRequest = System.Net.WebRequest;

namespace DorlaTo.TransferTool
{
    public class ResourceFileManager : IResourceFileManager, IDisposable
    {
        /// <summary>
        /// One logger shared by all instances, named after the declaring type.
        /// </summary>
        private static ILog _logger=LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);//log日志对象
        /// <summary>
        /// Upper bound passed to DeletMoreRecord after each history row is added. It is read from
        /// the "maxrecord" app setting and is 30 when that setting is missing.
        /// </summary>
        int maxrecord;
        public ResourceFileManager()
        {
            // The list must exist before any start method or event handler runs, because both add
            // to it and lock on it.
            ResourceFileTaskInfList = new List<ResourceFileTaskInf>();

            string tempPath = Path.Combine(Environment.GetEnvironmentVariable("TEMP"), "ubook");//获取TEMP目录
            TempPath = tempPath;
            // InitialData reads TransferHelper, which resolves the transfer service from the
            // container for the first time. Failures inside InitialData are logged and swallowed,
            // but a failed resolution in the subscriptions below escapes the constructor.
            InitialData();
            // The three handlers act only on tasks found in this instance's list. The Deleted
            // handler is the exception: it still deletes the database row and raises TaskCancel
            // when no task matches.
            TransferHelper.TransferTaskCompeleted += TransferHelper_TransferTaskCompeleted;
            TransferHelper.TransferTaskDeleted += TransferHelper_TransferTaskDeleted;
            TransferHelper.TransferTaskCancel += TransferHelper_TransferTaskCancel;

            maxrecord = ConfigAppSettingsHelper.GetInstance().GetIntValue("maxrecord", 30);
        }

        #region 事件处理
                /// <summary>
                /// Runs when the transfer service cancels a transfer. The task stays in
                /// ResourceFileTaskInfList; only the Deleted and Completed handlers remove it.
                /// </summary>
                void TransferHelper_TransferTaskCancel(object sender, TransferTaskEventArgs e)
                {
                    try
                    {
                        FileTransferInf AbortedFileTransferInf = e.FileTransferInf;//待取消的任务
                        // Returns null when the cancelled transfer was not started through this
                        // manager.
                        ResourceFileTaskInf myResourceFileTaskInf = FindResourceFile(AbortedFileTransferInf);

                        // Both the task and its Canceledhandler are needed. Otherwise nothing
                        // changes: the state is not set to Aborted and no error is raised.
                        if (myResourceFileTaskInf != null && myResourceFileTaskInf.Canceledhandler != null)
                        {
                            myResourceFileTaskInf.FileTransferInf.FileTransferState = FileTransferState.Aborted;
                            myResourceFileTaskInf.Canceledhandler(myResourceFileTaskInf);
                        }
                    }
                    catch (Exception ex)
                    {
                        _logger.Error("资源删除后操作错误。", ex);
                    }
                }

                /// <summary>
                /// Runs when the transfer service deletes a transfer. It purges the history row,
                /// drops the task, notifies TaskCancel listeners, then calls the task's cancel
                /// handler.
                /// </summary>
                void TransferHelper_TransferTaskDeleted(object sender, TransferTaskEventArgs e)
                {
                    try
                    {
                        FileTransferInf RemoveFileTransferInf = e.FileTransferInf;//被删除的任务
                        // May be null. The steps below still run, and Remove(null) on the list
                        // simply returns false.
                        ResourceFileTaskInf myResourceFileTaskInf = FindResourceFile(RemoveFileTransferInf);
                        lock (ResourceFileTaskInfList)
                        {
                            // The row is deleted by the transfer's ID even when no tracked task
                            // matched. A null DBHelper (left by a failed InitialData) throws here,
                            // and the catch below logs it.
                            DBHelper.DeleteddownloadrecorderbyId(RemoveFileTransferInf.ID);
                            ResourceFileTaskInfList.Remove(myResourceFileTaskInf);
                        }

                        // Raised even when myResourceFileTaskInf is null, so listeners can receive
                        // event args that carry no task. This is the only place TaskCancel is
                        // raised.
                        if (TaskCancel != null)
                        {
                            TaskCancel(this, new ResourceTaskEventArgs(myResourceFileTaskInf));
                        }
                        if (myResourceFileTaskInf != null && myResourceFileTaskInf.Canceledhandler != null)
                        {
                            // Removed, as opposed to Aborted in the cancel handler, lets the
                            // shared Canceledhandler tell a deletion from a cancel.
                            myResourceFileTaskInf.FileTransferInf.FileTransferState = FileTransferState.Removed;
                            myResourceFileTaskInf.Canceledhandler(myResourceFileTaskInf);
                        }
                    }
                    catch (Exception ex)
                    {
                        _logger.Error("资源删除后操作错误。", ex);
                    }
                }
        #endregion 事件处理

        private string TempPath { get; set; }
        /// <summary>
        /// Set in InitialData. It stays null if that method fails before assigning it.
        /// </summary>
        private downloadrecorderDBHelper DBHelper { get; set; }
        /// <summary>
        /// Restores history from the database: HTTP download rows and FTP upload rows are turned
        /// into FileTransferInf entries for the transfer service's completed lists, and rows marked
        /// deleted are purged.
        /// </summary>
        private void InitialData()
        {
            // One try covers both loops. The first exception, such as an unparsable time string or
            // a failed query, ends the load, and rows after it are not restored.
            try
            {
                DBHelper = new downloadrecorderDBHelper();
                foreach (DorlaTo.Model.Database.downloadrecorder dbdr in DBHelper.GetAlldownloadrecorder(TransferTyp.HttpDownload))
                {
                    FileTransferInf item = null;
                    // The item is built before the status check. For any status other than Deleted
                    // or Completed it is discarded.
                    item = new FileTransferInf()
                    {
                        ID = dbdr.id,
                        Title = dbdr.title,
                        LocalFileName = dbdr.tempfilename,
                        RemoteFileName = dbdr.url,
                        TransferStartTime = DateTime.Parse(dbdr.starttime),
                        TransferEndTime = DateTime.Parse(dbdr.endtime),
                        Transfer = new HttpClient(),//下载管理器
                        FileTransferState = FileTransferState.transferfinish,
                        FileTransferDirection = FileTransferDirection.Download,//下载
                    };
                    switch (dbdr.downloadrecorderStatus)
                    {
                        // Rows flagged Deleted are removed from the database instead of being
                        // shown.
                        case DorlaTo.Model.Database.downloadrecorderStatus.Deleted:
                            this.DBHelper.DeleteddownloadrecorderbyId(dbdr.id);
                            break;

                        // The state is already transferfinish from the initializer; this only adds
                        // the item to the list the transfer service shows as finished.
                        case DorlaTo.Model.Database.downloadrecorderStatus.Completed:
                            item.FileTransferState = FileTransferState.transferfinish;
                            //下载结束
                            this.TransferHelper.FileTransferInfCompletedList.Add(item);
                            break;
                    }
                }

                // The second pass handles FTP upload rows. Here the initial state is transfering
                // and is replaced only for Uploaded rows.
                foreach (DorlaTo.Model.Database.downloadrecorder dbdr in DBHelper.GetAlldownloadrecorder(TransferTyp.FtpUpload))
                {
                    FileTransferInf item = null;
                    item = new FileTransferInf()
                    {
                        ID=dbdr.id,
                        LocalFileName = dbdr.tempfilename,
                        RemoteFileName = dbdr.url,
                        RemoteFileSize = dbdr.size,
                        Title = dbdr.title,
                        Transfer = new FtpClient(),//上传管理器
                        FileTransferState = FileTransferState.transfering,
                        TransferStartTime = DateTime.Parse(dbdr.starttime),
                        TransferEndTime = DateTime.Parse(dbdr.endtime),
                        FileTransferDirection = FileTransferDirection.Upload,//上传
                    };
                    switch (dbdr.downloadrecorderStatus)
                    {
                        case DorlaTo.Model.Database.downloadrecorderStatus.UploadDeleted:
                            // UploadDeleted rows are purged, just as Deleted download rows are
                            // above.
                            this.DBHelper.DeleteddownloadrecorderbyId(dbdr.id);
                            break;

                        case DorlaTo.Model.Database.downloadrecorderStatus.Uploaded:
                            item.FileTransferState = FileTransferState.transferfinish;
                            // Uploaded rows go to the upload completed list, separate from the
                            // download one used above.
                            this.TransferHelper.UploadFileTransferInfCompletedList.Add(item);
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.ErrorFormat("初始化下载服务异常", ex);
            }
        }

        /// <summary>
        /// Finishes a tracked transfer: it moves a downloaded temp file into place, records
        /// history, refreshes an attached resource's size, raises TaskCompeleted, calls the task's
        /// handler and finally removes the task. Any exception is logged and skips the remaining
        /// steps, including the removal.
        /// </summary>
        private void TransferHelper_TransferTaskCompeleted(object sender, TransferTaskEventArgs e)
        {
            FileTransferInf myFileTransferInf = e.FileTransferInf;//下载文件，完成就是这个
            ResourceFileTaskInf myResourceFileTaskInf = FindResourceFile(myFileTransferInf);//根据这个下载文件，找到待完成的任务
            // Completion events for transfers not in this manager's list are ignored entirely.
            if (myResourceFileTaskInf != null)
            {
                try
                {


                    #region 文件table表

                                        // The defaults UploadDeleted and FtpUpload are kept only
                                        // when the direction is neither Download nor Upload. The
                                        // branches below override the status, and for downloads
                                        // also the type. The start and end times are both taken at
                                        // completion.
                                        DorlaTo.Model.Database.downloadrecorder downloadrecorder = new DorlaTo.Model.Database.downloadrecorder()
                                        {
                                            downloadrecorderStatus = DorlaTo.Model.Database.downloadrecorderStatus.UploadDeleted,
                                            endtime = DateTime.Now.ToString(),
                                            id = Guid.NewGuid().ToString(),
                                            FtpServerInf = "",
                                            size = myResourceFileTaskInf.FileTransferInf.RemoteFileSize,
                                            starttime = DateTime.Now.ToString(),
                                            tempfilename = myFileTransferInf.LocalFileName,
                                            targetfilename = "",
                                            title = myFileTransferInf.Title,
                                            url = myFileTransferInf.RemoteFileName,
                                            user_id = GlobalVariant.Instance.User.id,
                                            TransferTyp = DorlaTo.Model.Database.TransferTyp.FtpUpload,
                                            db_data = "",
                                        };
                        if (myResourceFileTaskInf.FileTransferInf.FileTransferDirection == FileTransferDirection.Download)
                        {
                            // File.Copy without the overwrite flag throws if the target exists, so
                            // an older file at the target path is deleted first.
                            if (File.Exists(myResourceFileTaskInf.LocalFullFileName))
                            {
                                File.Delete(myResourceFileTaskInf.LocalFullFileName);
                            }

                            // The target's parent folder may not exist yet, for example a new
                            // per-book folder, and File.Copy would throw without it.
                            FileInfo fileinfo = new FileInfo(myResourceFileTaskInf.LocalFullFileName);
                            if (!Directory.Exists(fileinfo.DirectoryName))
                            {
                                //如果不存在则创建
                                Directory.CreateDirectory(fileinfo.DirectoryName);
                            }
                            // Copy, then delete the temp file. If the copy throws, the temp file
                            // is left in TempPath and the outer catch skips the events and the
                            // removal.
                            File.Copy(myFileTransferInf.LocalFileName, myResourceFileTaskInf.LocalFullFileName);
                            File.Delete(myFileTransferInf.LocalFileName);
                            downloadrecorder.downloadrecorderStatus = DorlaTo.Model.Database.downloadrecorderStatus.Completed;
                            downloadrecorder.TransferTyp = DorlaTo.Model.Database.TransferTyp.HttpDownload;
                        }
                        else if (myResourceFileTaskInf.FileTransferInf.FileTransferDirection == FileTransferDirection.Upload)
                        {
                            downloadrecorder.downloadrecorderStatus = DorlaTo.Model.Database.downloadrecorderStatus.Uploaded;
                        }
                        try
                        {
                            // Tasks started with Transfer.Show false, as in the StartftpUpload
                            // overload that sets it, write no history row. DeletMoreRecord then
                            // trims the user's rows of this data_status down to maxrecord.
                            // Database errors here are logged only at Debug level and do not stop
                            // completion.
                            if (myResourceFileTaskInf.FileTransferInf.Transfer.Show)
                            {
                                DBHelper.AddFtp(downloadrecorder);
                                DBHelper.DeletMoreRecord(downloadrecorder.user_id,(int) downloadrecorder.data_status, maxrecord);
                            }
                        }
                        catch (Exception ex)
                        {
                            _logger.Debug(ex);
                        }


                        // For a download this is the copied target. For an upload,
                        // LocalFullFileName is the source file. Length is read only in the
                        // resource branch, where a missing file throws FileNotFoundException into
                        // the outer catch.
                        FileInfo myFileInfo = new FileInfo(myResourceFileTaskInf.LocalFullFileName);

                        // Every start method here sets Resource to null, so this branch runs only
                        // when a caller assigns Resource on the returned task before completion.
                        if (myResourceFileTaskInf.Resource != null)
                        {

                            DorlaTo.Model.Database.resource resourceref = myResourceFileTaskInf.Resource as DorlaTo.Model.Database.resource;
                            if (resourceref != null)
                            {
                                resourceref.size = myFileInfo.Length;//更新资源大小
                                IResourceDao resourceDao = DaoFactory.CreateResourceDao(RepositoryType.Ubook);
                                // Delete followed by add replaces the stored resource with the
                                // copy that carries the new size.
                                resourceDao.DeleteResource(resourceref);
                                resourceDao.AddResource(resourceref);
                            }
                        }
                    #endregion


                    // Listeners and then the per-task handler run while the task is still in the
                    // list. If either throws, the task is never removed.
                    if (TaskCompeleted != null)
                    {
                        TaskCompeleted(this, new ResourceTaskEventArgs(myResourceFileTaskInf));
                    }
                    if (myResourceFileTaskInf.ResourceFileTaskComHandler != null)
                    {
                        myResourceFileTaskInf.ResourceFileTaskComHandler(myResourceFileTaskInf);
                    }



                    lock (ResourceFileTaskInfList)
                    {
                        ResourceFileTaskInfList.Remove(myResourceFileTaskInf);
                    }

                }
                catch (Exception ex)
                {
                    _logger.Error("资源下载完成后操作错误。", ex);

                }

            }

        }

        /// <summary>
        /// Scans the list under its lock and returns the first task whose FileTransferInf compares
        /// equal with == to the argument, or null if there is none. It is used by all three event
        /// handlers.
        /// </summary>
        private ResourceFileTaskInf FindResourceFile(FileTransferInf FileTransferInf)
        {
            ResourceFileTaskInf rf = null;
            lock (ResourceFileTaskInfList)
            {
                foreach (ResourceFileTaskInf r in ResourceFileTaskInfList)
                {
                    if ((r.FileTransferInf == FileTransferInf))
                    {
                        rf = r;
                        break;
                    }
                }
            }
            return rf;

        }

        private ITransferHelper _iTransferHelper;
        /// <summary>
        /// Resolved once, on first use, from the Unity container under the name "TransferHelper",
        /// then cached. Resolution errors propagate to whichever member first touches it.
        /// </summary>
        private ITransferHelper TransferHelper
        {
            get
            {
                if (_iTransferHelper == null)
                {
                    _iTransferHelper = MyApp.ServiceLocator.GetInstance<IUnityContainer>().Resolve<ITransferHelper>("TransferHelper");
                }
                return _iTransferHelper;

            }
        }

        /// <summary>
        /// The set of tasks still in progress from this manager's point of view. It is also the
        /// lock object for every add, remove and handler lookup.
        /// </summary>
        private List<ResourceFileTaskInf> ResourceFileTaskInfList { get; set; }

        /// <summary>
        /// Raised by every start method. StarthttpTask raises it after the transfer has been
        /// started; the other start methods raise it before starting the transfer.
        /// </summary>
        public event EventHandler<ResourceTaskEventArgs> TaskStarted;

        /// <summary>
        /// Raised by the Completed handler, and directly by the synchronous StartHttpUpload
        /// overload.
        /// </summary>
        public event EventHandler<ResourceTaskEventArgs> TaskCompeleted;

        public event EventHandler<ResourceTaskEventArgs> TaskCancel;

        /// <summary>
        /// 创建Http资源下载任务，开启，并返回它
        /// </summary>
        /// <param name="remoteFiles">服务器端资源URL</param>
        /// <param name="localFile">本地存储路径</param>
        /// <param name="ShowTitle">在下载窗体中的显示名称</param>
        /// <returns></returns>
        public ResourceFileTaskInf StarthttpTask(string remoteFiles, string localFile, string ShowTitle, ResourceFileTaskComHandler handler,object param,ResourceFileTaskComHandler Canceledhandler)
        {
            // Despite its name, this sends the task through StartFtpTransferFile, with the URL
            // carried in an FtpServerInf. remoteFiles may carry an ID after a '$'; handler runs on
            // completion and Canceledhandler on cancel or delete.
            if (!Directory.Exists(TempPath))
            {
                Directory.CreateDirectory(TempPath);
            }

            FileInfo localFileInfo = new FileInfo(localFile);
            // The download goes to a unique temp file. The Completed handler copies it to
            // localFile only when the direction is Download.
            string tempFile = string.Format("{0}\\{1}.tmp", TempPath, Guid.NewGuid().ToString());

            ResourceFileTaskInf item = new ResourceFileTaskInf();


            //判断远程文件是否有$
            if (remoteFiles.Contains("$"))
            {
                // For "files/a.pdf$42" the ID is "42"; for "a$b$c" it is "b", and "c" is dropped.
                // Without '$' a new GUID is used, so IDs from callers are not checked for
                // duplicates here.
                item.Id = remoteFiles.Split('$')[1];
            }
            else
            {
                item.Id = Guid.NewGuid().ToString();
            }

            item.LocalFullFileName = localFile;
            item.Resource = null;
            item.Param = param;
            item.ResourceFileTaskComHandler = handler;
            item.Canceledhandler = Canceledhandler;
            //判断远程文件是否有$
            String remotefile = null;
            if (remoteFiles.Contains("$"))
            {
                // The part before the first '$' is the actual remote path, e.g. "files/a.pdf" from
                // "files/a.pdf$42".
                remotefile = remoteFiles.Split('$')[0];
            }
            else
            {
                remotefile = remoteFiles;
            }

            // The FtpServerInf, with TransTp "1" and the URL as Remotefilename, is the only
            // ServerInf entry.
            FtpServerInf ftp = new FtpServerInf();
            ftp.TransTp = "1";
            ftp.Remotefilename = remotefile;
            List<object> fi = new List<object>();
            fi.Add(ftp);
            // FileTransferDirection is not set here, so it keeps the type's default. The Completed
            // handler moves the temp file to localFile only for Download.
            item.FileTransferInf = new FileTransferInf()
            {
                ID=item.Id,
                ServerInf = fi,
                Title = ShowTitle,
                LocalFileName = tempFile,
                RemoteFileName = remotefile,
                TransferStartTime = DateTime.Now,
                Transfer = new Downloader(),//windows dll下载工具
                FileTransferState = FileTransferState.transfering
            };//http下载

            // The task is added before the transfer starts, so a completion or cancel event raised
            // during the start call can already find it.
            lock (ResourceFileTaskInfList)
            {
                ResourceFileTaskInfList.Add(item);
            }

            //开始运行
            TransferHelper.StartFtpTransferFile(item.FileTransferInf);
            if (TaskStarted != null)
            {
                TaskStarted(this, new ResourceTaskEventArgs(item));
            }
            
            return item;
        }

        /// <summary>
        /// 创建Http上传任务
        /// </summary>
        /// <param name="remoteFile"></param>
        /// <param name="localFile"></param>
        /// <param name="showTitle"></param>
        /// <param name="handler"></param>
        /// <param name="param"></param>
        /// <param name="Canceledhandler"></param>
        /// <returns></returns>
        public ResourceFileTaskInf StartHttpUpload(string remoteFile,
    string localFile,
    string showTitle,
    ResourceFileTaskComHandler handler,
    object param,
    ResourceFileTaskComHandler canceledhandler)
        {
            //上传，URL信息中包含资源ID

            HttpWebRequest hwRequest = WebRequest.Create(remoteFile) as HttpWebRequest;
            // Each upload gets a fresh cookie container, so no cookies carry over between calls.
            CookieContainer CookiesContainer = new CookieContainer();
            hwRequest.CookieContainer = CookiesContainer;
            hwRequest.AllowAutoRedirect = true;
            hwRequest.Method = "POST";
            // The boundary is the current tick count in hex, e.g. 255 ticks would give "FF". The
            // same string must appear in the Content-Type header and in the body delimiters below.
            String boundary = DateTime.Now.Ticks.ToString("X");
            hwRequest.ContentType = "multipart/form-data;charset=utf-8;boundary=" + boundary;
            // The body is laid out as: leading boundary, part header, file bytes, then the closing
            // boundary with a trailing "--".
            byte[] itemBoundaryBytes = Encoding.UTF8.GetBytes("\r\n--" + boundary + "\r\n");

            byte[] endBoundaryBytes = Encoding.UTF8.GetBytes("\r\n--" + boundary + "--\r\n");
            // The form file name is the text after the last backslash: "C:\docs\b.pdf" gives
            // "b.pdf". With no backslash, pos is -1 and the whole string is used.
            int pos = localFile.LastIndexOf("\\");
            String fileName = localFile.Substring(pos + 1);
            StringBuilder sbHeader = new StringBuilder(string.Format("Content-Disposition:form-data;name=\"file\";filename=\"{0}\"\r\nContent-Type:application/octet-stream\r\n\r\n", fileName));
            byte[] postHeaderBytes = Encoding.UTF8.GetBytes(sbHeader.ToString());

            // The whole file is read into one byte array, so its size must fit in a single array.
            FileStream fs = new FileStream(localFile, FileMode.Open, FileAccess.Read);
            byte[] bArr = new byte[fs.Length];
            fs.Read(bArr, 0, bArr.Length);
            fs.Close();

            Stream postStream = hwRequest.GetRequestStream();
            postStream.Write(itemBoundaryBytes, 0, itemBoundaryBytes.Length);
            postStream.Write(postHeaderBytes, 0, postHeaderBytes.Length);
            postStream.Write(bArr, 0, bArr.Length);
            postStream.Write(endBoundaryBytes, 0, endBoundaryBytes.Length);
            postStream.Close();

            // The upload runs synchronously here. The response body is read and discarded, and
            // only after the request finishes is the task added to the list and TaskStarted
            // raised. This task is never passed to the transfer service, so it completes here:
            // TaskCompeleted and the handler run and the task leaves the list again.
            HttpWebResponse webResponse = hwRequest.GetResponse() as HttpWebResponse;
            StreamReader sr = new StreamReader(webResponse.GetResponseStream(), Encoding.UTF8);
            sr.ReadToEnd();
            //添加到上传的任务队列
            //特殊情况：自定义任务
            ResourceFileTaskInf item = new ResourceFileTaskInf();
            // The task gets a fresh GUID because no transfer service entry exists for it to match.
            item.Id = Guid.NewGuid().ToString();

            item.FileTransferInf = new FileTransferInf()
            {
                ID = item.Id,
                ServerInf = null,
                Title = showTitle,
                LocalFileName = localFile,
                RemoteFileName = remoteFile,
                TransferStartTime = DateTime.Now,
                Transfer = new Downloader(),//windows dll下载工具
                FileTransferState = FileTransferState.transfering
            };
            item.Param = param;
            item.ResourceFileTaskComHandler = handler;
            item.Canceledhandler = canceledhandler;

            lock (ResourceFileTaskInfList)
            {
                ResourceFileTaskInfList.Add(item);
            }

            if (TaskStarted != null)
            {
                TaskStarted(this, new ResourceTaskEventArgs(item));
            }
            if (TaskCompeleted != null)
            {
                TaskCompeleted(this, new ResourceTaskEventArgs(item));
            }
            if (handler != null)
            {
                handler(item);
            }
            lock (ResourceFileTaskInfList)
            {
                ResourceFileTaskInfList.Remove(item);
            }

             
            
            return item;
           
        }

        /// <summary>
        /// 开始HTTP下载
        /// </summary>
        /// <param name="remoteFile"></param>
        /// <param name="localFile"></param>
        /// <param name="showTitle"></param>
        /// <param name="id"></param>
        /// <param name="handler"></param>
        /// <param name="param"></param>
        /// <param name="canceledhandler"></param>
        /// <returns></returns>
        public ResourceFileTaskInf StartHttpDownload( string remoteFile,
            string localFile,
            string showTitle,
            string id,
            ResourceFileTaskComHandler handler,
            object param,
            ResourceFileTaskComHandler canceledhandler)
        {
            // Unlike StarthttpTask, this uses the HTTP start path of the transfer service and sets
            // the direction to Download, so completion moves the temp file to localFile.
            if (!Directory.Exists(TempPath))
            {
                Directory.CreateDirectory(TempPath);
            }

            FileInfo localFileInfo = new FileInfo(localFile);
            string tempFile = string.Format("{0}\\{1}.tmp", TempPath, Guid.NewGuid().ToString());

            ResourceFileTaskInf item = new ResourceFileTaskInf();
            item.LocalFullFileName = localFile;
            item.Resource = null;
            // The caller's id is used as given, without CheckId, so two tasks may share an ID.
            item.Id = id;
            FileTransferInf fileinfo=new FileTransferInf()
            {
                FileTransferDirection = FileTransferDirection.Download,
                ID = item.Id,
                Title = showTitle,
                LocalFileName = tempFile,
                RemoteFileName = remoteFile,
                TransferStartTime = DateTime.Now,
                Transfer = new Downloader(),//windows dll下载工具
                FileTransferState = FileTransferState.transfering
            };
            item.FileTransferInf = fileinfo;
            item.Param = param;
            item.ResourceFileTaskComHandler = handler;
            lock (ResourceFileTaskInfList)
            {
                ResourceFileTaskInfList.Add(item);
            }

            // TaskStarted is raised before the transfer starts, unlike StarthttpTask.
            if (TaskStarted != null)
            {
                TaskStarted(this, new ResourceTaskEventArgs(item));
            }
             TransferHelper.StartHttpTransferFile(fileinfo);
            // The cancel handler is assigned only after the start call. A cancel or delete event
            // handled before this line finds no handler, and the cancel handler then changes
            // nothing.
            item.Canceledhandler = canceledhandler;
            return item;
        
        
        }

        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="ResID"></param>
        public void DeleResByLoading(string ResID)
        {
            // Forwards the resource ID to the transfer service; this manager's list is not changed
            // here.
            TransferHelper.DeleResByLoading(ResID);
        }

        /// <summary>
        /// 扩充ftp的信息
        /// </summary>
        /// <param name="ftpInf"></param>
        /// <returns></returns>
        private List<object> extendFtpInf(List<object> ftpInf)
        {
            // The list passes through ServerFileManager.FileManagerExtend.getListInf, and its
            // result replaces the caller's list in the multi-server download.
            return new ServerFileManager.FileManagerExtend().getListInf(ftpInf);
        }
        /// <summary>
        /// 
        /// </summary>
        /// <param name="ftpInf"></param>
        /// <param name="remoteFiles"></param>
        /// <param name="localFile"></param>
        /// <param name="ShowTitle"></param>
        /// <param name="id">重传设置的id</param>
        /// <param name="param"></param>
        public ResourceFileTaskInf StartftpDownload(FtpServerInf ftpInf, string remoteFiles, string localFile, string ShowTitle, string id, object param)
        {

            // Logs the server details. A null ftpInf throws here, before any folder, list or task
            // change.
            ShowFtpInf(ftpInf);

            // This is the only start method that rejects an ID already in the list; it throws
            // before anything is created.
            this.CheckId(id);

            if (!Directory.Exists(TempPath))
            {
                Directory.CreateDirectory(TempPath);
            }

            FileInfo localFileInfo = new FileInfo(localFile);
            string tempFile = string.Format("{0}\\{1}.tmp", TempPath, Guid.NewGuid().ToString());

            ResourceFileTaskInf item = new ResourceFileTaskInf();
            item.Id = id;
            item.LocalFullFileName = localFile;
            item.Resource = null;
            List<object> fi = new List<object>();
            // The caller's FtpServerInf object is changed in place, so reusing it later carries
            // this remote path.
            ftpInf.Remotefilename = remoteFiles;
            fi.Add(ftpInf);
            item.FileTransferInf = new FileTransferInf()
            {
                ID = item.Id,
                ServerInf = fi,
                LocalFileName = tempFile,
                RemoteFileName = remoteFiles,
                RemoteFileSize = 0,
                Title = ShowTitle,
                Transfer = new Downloader(),//windows dll下载工具
                FileTransferState = FileTransferState.transfering,
                FileTransferDirection = FileTransferDirection.Download,
            };
            // No handler or cancel handler is set, so completion only raises TaskCompeleted, and
            // cancel events find no handler to call.
            item.Param = param;

            lock (ResourceFileTaskInfList)
            {
                ResourceFileTaskInfList.Add(item);
            }
            if (TaskStarted != null)
            {
                TaskStarted(this, new ResourceTaskEventArgs(item));
            }
            TransferHelper.StartFtpTransferFile(item.FileTransferInf);
            return item;
        
        }
        /// <summary>
        /// 开始传输任务（一般指ftp下载任务）
        /// </summary>
        /// <param name="ftpInf"></param>
        /// <param name="remoteFiles"></param>
        /// <param name="localFile"></param>
        /// <param name="ShowTitle"></param>
        /// <param name="handler"></param>
        /// <param name="param"></param>
        /// <returns></returns>
        public ResourceFileTaskInf StartftpDownload(FtpServerInf ftpInf, string remoteFiles, string localFile, string ShowTitle, ResourceFileTaskComHandler handler, object param, ProgressHandler proHandler, ResourceFileTaskComHandler Canceledhandler)
        {
            // This is the '$'-aware FTP download: the remote path and the ID are split as in
            // StarthttpTask, and proHandler is attached for progress.
            ShowFtpInf(ftpInf);

            if (!Directory.Exists(TempPath))
            {
                Directory.CreateDirectory(TempPath);
            }

            FileInfo localFileInfo = new FileInfo(localFile);
            string tempFile = string.Format("{0}\\{1}.tmp", TempPath, Guid.NewGuid().ToString());

            ResourceFileTaskInf item = new ResourceFileTaskInf();
            string id;
            if (remoteFiles.Contains('$'))
            {
                 // For "dir/book.zip$7" the ID is "7". Without '$' a new GUID is used.
                 id=remoteFiles.Split('$')[1];
            }
            else
            {
                 id = Guid.NewGuid().ToString();
            }
            item.Id = id;
            item.LocalFullFileName = localFile;
            item.Resource = null;
            List<object> fi = new List<object>();

            String remotefiles;
            if (remoteFiles.Contains('$'))
            {
                remotefiles= remoteFiles.Split('$')[0];
            }
            else
            {
                remotefiles=remoteFiles;
            }
            
            // Overwrites Remotefilename on the caller's FtpServerInf with the path before the '$'.
            ftpInf.Remotefilename = remotefiles;
            fi.Add(ftpInf);
            item.FileTransferInf = new FileTransferInf()
            {
                ID = item.Id,
                ServerInf = fi,
                LocalFileName = tempFile,
                RemoteFileName = remotefiles,
                RemoteFileSize = 0,
                Title = ShowTitle,
                Transfer = new Downloader(),//windows dll下载
                FileTransferState = FileTransferState.transfering,
                FileTransferDirection = FileTransferDirection.Download,
            };
            item.Param = param;
            item.ResourceFileTaskComHandler = handler;
            lock (ResourceFileTaskInfList)
            {
                ResourceFileTaskInfList.Add(item);
            }
            if (TaskStarted != null)
            {
                TaskStarted(this, new ResourceTaskEventArgs(item));
            }
            TransferHelper.StartFtpTransferFile(item.FileTransferInf);

            // proHandler is set only after the start call, so progress reported before this line
            // has no handler.
            item.FileTransferInf.Transfer.proHandler = proHandler;
            item.Canceledhandler = Canceledhandler;
            return item;
        }


        /// <summary>
        /// 开始传输任务（一般指ftp下载任务）
        /// </summary>
        /// <param name="ftpsinfList"></param>
        /// <param name="localFile"></param>
        /// <param name="ShowTitle">显示标题</param>
        /// <param name="id">重传设置的id</param>
        /// <param name="handler"></param>
        /// <param name="param"></param>
        /// <returns></returns>
        public ResourceFileTaskInf StartftpDownload(List<object> ftpsinfList, string localFile, string ShowTitle, string id, ResourceFileTaskComHandler handler, object param, ProgressHandler proHandler, ResourceFileTaskComHandler Canceledhandler)
        {
            // The list is replaced by the extended one before logging, so the debug output and
            // ServerInf both reflect getListInf's result.
            ftpsinfList = extendFtpInf(ftpsinfList);
            foreach (Object ftpinftemp in ftpsinfList)
            {
                FtpServerInf ftpInfos = ftpinftemp as FtpServerInf;
                if (ftpInfos != null)
                {
                    ShowFtpInf(ftpInfos);
                }
                else
                {
                    // Entries that are not FtpServerInf are only logged; they stay in ServerInf
                    // and are still passed to the transfer service.
                    _logger.Debug("传人的地址对象无效");
                }

            }



            if (!Directory.Exists(TempPath))
            {
                Directory.CreateDirectory(TempPath);
            }

            FileInfo localFileInfo = new FileInfo(localFile);
            string tempFile = string.Format("{0}\\{1}.tmp", TempPath, Guid.NewGuid().ToString());

            ResourceFileTaskInf item = new ResourceFileTaskInf();
            // The caller's id is used without a duplicate check.
            item.Id = id;
            item.LocalFullFileName = localFile;
            item.Resource = null;

            item.FileTransferInf = new FileTransferInf()
            {
                ID = item.Id,
                ServerInf = ftpsinfList,
                LocalFileName = tempFile,
                RemoteFileName = "",
                RemoteFileSize = 0,
                Title = ShowTitle,
                Transfer = new Downloader(),//Window  dll下载
                FileTransferState = FileTransferState.transfering,
                FileTransferDirection = FileTransferDirection.Download,
            };
            item.Param = param;
            item.ResourceFileTaskComHandler = handler;
            lock (ResourceFileTaskInfList)
            {
                ResourceFileTaskInfList.Add(item);
            }
            if (TaskStarted != null)
            {
                TaskStarted(this, new ResourceTaskEventArgs(item));
            }
            TransferHelper.StartFtpTransferFile(item.FileTransferInf);
            item.FileTransferInf.Transfer.proHandler = proHandler;
            item.Canceledhandler = Canceledhandler;
            return item;
        }

        /// <summary>
        /// 发起ftp上传任务
        /// </summary>
        /// <param name="ftpInf"></param>
        /// <param name="remoteFiles"></param>
        /// <param name="localFile"></param>
        /// <param name="ShowTitle"></param>
        /// <param name="handler"></param>
        /// <param name="param"></param>
        /// <returns></returns>
        public ResourceFileTaskInf StartftpUpload(FtpServerInf ftpInf, string remoteFiles, string localFile, string ShowTitle, ResourceFileTaskComHandler handler, object param, ProgressHandler proHandler, ResourceFileTaskComHandler Canceledhandler)
        {
            // Uploads read straight from localFile: no temp file is made, and completion only
            // records status Uploaded.
            ShowFtpInf(ftpInf);

            ResourceFileTaskInf item = new ResourceFileTaskInf();
            item.Id = Guid.NewGuid().ToString();
            item.LocalFullFileName = localFile;
            item.Resource = null;
            List<object> fi = new List<object>();
            ftpInf.Remotefilename = remoteFiles;
            fi.Add(ftpInf);
            // LocalFileName and LocalFullFileName are both the source file, so the Completed
            // handler's resource size comes from that file.
            item.FileTransferInf = new FileTransferInf()
            {
                ID=item.Id,
                ServerInf = fi,
                LocalFileName = localFile,
                RemoteFileName = remoteFiles,
                RemoteFileSize = 0,
                Title = ShowTitle,
                Transfer = new FtpClient(),
                FileTransferState = FileTransferState.transfering,
                FileTransferDirection = FileTransferDirection.Upload,
            };
            item.Param = param;
            item.ResourceFileTaskComHandler = handler;
            lock (ResourceFileTaskInfList)
            {
                ResourceFileTaskInfList.Add(item);
            }
            if (TaskStarted != null)
            {
                TaskStarted(this, new ResourceTaskEventArgs(item));
            }
            TransferHelper.StartFtpTransferFile(item.FileTransferInf);
            item.FileTransferInf.Transfer.proHandler = proHandler;
            item.Canceledhandler = Canceledhandler;
            return item;
        }

        public ResourceFileTaskInf StartftpUpload(FtpServerInf[] ftpInfs, string remoteFiles, string localFile, string ShowTitle, ResourceFileTaskComHandler handler, object param, ProgressHandler proHandler, ResourceFileTaskComHandler Canceledhandler)
        {
            // Only the first server gives the remote path and the log entry. An empty array throws
            // IndexOutOfRangeException here.
            FtpServerInf ftpInf = ftpInfs[0];
            if (ftpInf == null)
            {
                // A null first server returns null before any task is created, so TaskStarted is
                // not raised and nothing is added to the list.
                return null;
            }
            ShowFtpInf(ftpInf);

            ResourceFileTaskInf item = new ResourceFileTaskInf();
            item.Id = Guid.NewGuid().ToString();
            item.LocalFullFileName = localFile;
            item.Resource = null;
            List<object> fi = new List<object>();
            ftpInf.Remotefilename = remoteFiles;
            // All array entries, including any null after the first, go into ServerInf, but only
            // the first has Remotefilename set.
            fi.AddRange(ftpInfs);
            item.FileTransferInf = new FileTransferInf()
            {
                ID=item.Id,
                ServerInf = fi,
                LocalFileName = localFile,
                RemoteFileName = remoteFiles,
                RemoteFileSize = 0,
                Title = ShowTitle,
                Transfer = new FtpClient(),
                FileTransferState = FileTransferState.transfering,
                FileTransferDirection = FileTransferDirection.Upload,
            };
            item.Param = param;
            item.ResourceFileTaskComHandler = handler;
            lock (ResourceFileTaskInfList)
            {
                ResourceFileTaskInfList.Add(item);
            }
            if (TaskStarted != null)
            {
                TaskStarted(this, new ResourceTaskEventArgs(item));
            }
            TransferHelper.StartFtpTransferFile(item.FileTransferInf);
            item.FileTransferInf.Transfer.proHandler = proHandler;
            item.Canceledhandler = Canceledhandler;
            return item;
        }

        public ResourceFileTaskInf StartHttpUpload(string remoteFiles, string localFile, string ShowTitle, ResourceFileTaskComHandler handler, object param, ProgressHandler proHandler, ResourceFileTaskComHandler Canceledhandler, Dictionary<string, string> httpParam = null, string chapid = "")
        {



            ResourceFileTaskInf item = new ResourceFileTaskInf();
            item.Id = Guid.NewGuid().ToString();
            item.LocalFullFileName = localFile;
            item.Resource = null;
            List<object> fi = new List<object>();
            // Here ServerInf holds the URL string itself rather than an FtpServerInf.
            fi.Add(remoteFiles);
            item.FileTransferInf = new FileTransferInf()
            {
                ID = item.Id,
                ServerInf = fi,
                LocalFileName = localFile,
                RemoteFileName = remoteFiles,
                RemoteFileSize = 0,
                Title = ShowTitle,
                Transfer = new HttpClient(),
                FileTransferState = FileTransferState.transfering,
                FileTransferDirection = FileTransferDirection.Upload,
                HttpParam = httpParam
            };
            item.Param = param;
            item.ResourceFileTaskComHandler = handler;
            lock (ResourceFileTaskInfList)
            {
                ResourceFileTaskInfList.Add(item);
            }
            if (TaskStarted != null)
            {
                TaskStarted(this, new ResourceTaskEventArgs(item));
            }
            // chapid and the HttpParam dictionary go to the HTTP upload path of the transfer
            // service. The default "" is passed unchanged.
            TransferHelper.StartHttpUploadTransferFile(item.FileTransferInf, chapid);
            item.FileTransferInf.Transfer.proHandler = proHandler;
            item.Canceledhandler = Canceledhandler;
            return item;
        }


        public ResourceFileTaskInf StartftpUpload(FtpServerInf ftpInf, string remoteFiles, 
            string localFile, 
            string ShowTitle, 
            ResourceFileTaskComHandler handler, 
            object param, ProgressHandler proHandler, ResourceFileTaskComHandler Canceledhandler,bool show)
        {
            ShowFtpInf(ftpInf);

            ResourceFileTaskInf item = new ResourceFileTaskInf();
            item.Id = Guid.NewGuid().ToString();
            item.LocalFullFileName = localFile;
            item.Resource = null;
            List<object> fi = new List<object>();
            ftpInf.Remotefilename = remoteFiles;
            fi.Add(ftpInf);
            item.FileTransferInf = new FileTransferInf()
            {
                ID=item.Id,
                ServerInf = fi,
                LocalFileName = localFile,
                RemoteFileName = remoteFiles,
                RemoteFileSize = 0,
                Title = ShowTitle,
                Transfer = new FtpClient(),
                FileTransferState = FileTransferState.transfering,
                FileTransferDirection = FileTransferDirection.Upload,
            };
            // Show is false before the transfer starts, so on completion the Completed handler
            // writes no history row and skips trimming.
            item.FileTransferInf.Transfer.Show = false;
            item.Param = param;
            item.ResourceFileTaskComHandler = handler;
            lock (ResourceFileTaskInfList)
            {
                ResourceFileTaskInfList.Add(item);
            }
            if (TaskStarted != null)
            {
                TaskStarted(this, new ResourceTaskEventArgs(item));
            }
            TransferHelper.StartFtpTransferFile(item.FileTransferInf);
            item.FileTransferInf.Transfer.proHandler = proHandler;
            item.Canceledhandler = Canceledhandler;
            return item;
        }
        /// <summary>
        /// 取消关联的任务
        /// </summary>
        /// <param name="_resourceFileTaskInf"></param>
        public void CancelBookTask(ResourceFileTaskInf  _resourceFileTaskInf)
        {
            // Tasks not in this manager's list are ignored. The task is not removed from the list
            // here; removal happens in the Deleted or Completed handlers.
            if (ResourceFileTaskInfList.Contains(_resourceFileTaskInf))
            {
                // Only Download goes to the download list. Every other direction, including an
                // unset one, is removed from the upload list.
                if (_resourceFileTaskInf.FileTransferInf.FileTransferDirection == FileTransferDirection.Download)
                {
                    TransferHelper.DeleteFromFileTransferInfList(_resourceFileTaskInf.FileTransferInf);//从内存删除当前下载的任务
                    return;
                }
                TransferHelper.DeleteFromUploadFileTransferInfList(_resourceFileTaskInf.FileTransferInf);//从内存删除当前上传的任务
            }
        }
        /// <summary>
        /// 暂停下载
        /// </summary>
        /// <param name="_resourceFileTaskInf"></param>
        public bool PauseTransfer(ResourceFileTaskInf _resourceFileTaskInf)
        {
            // Returns false for untracked tasks; otherwise it returns whatever the transfer
            // service reports.
            if (ResourceFileTaskInfList.Contains(_resourceFileTaskInf))
            {
                return TransferHelper.PauseTransfer(_resourceFileTaskInf.FileTransferInf);
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// 继续下载
        /// </summary>
        /// <param name="_resourceFileTaskInf"></param>
        public bool ResumeTransfer(ResourceFileTaskInf _resourceFileTaskInf)
        {
            // Same rule as PauseTransfer: false unless the task is still in the list.
            if (ResourceFileTaskInfList.Contains(_resourceFileTaskInf))
            {
                return TransferHelper.ResumeTransfer(_resourceFileTaskInf.FileTransferInf);
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 远程资源文件删除
        /// </summary>
        /// <param name="ftpInf"></param>
        /// <param name="remoteFiles"></param>
        public bool FtpFileDelete(FtpServerInf ftpInf, string remoteFiles)
        {
            // Any exception from the transfer service becomes false; only a call that returns
            // normally yields true.
            try
            {
                TransferHelper.DeletFtpFile(ftpInf, remoteFiles);
            }
            catch
            {
                return false;
            }
            return true;
        }



        /// <summary>
        /// 显示ftp信息
        /// </summary>
        /// <param name="ftpInf"></param>
        private void ShowFtpInf(FtpServerInf ftpInf)
        {
            // Writes the server fields at Debug level. Because it dereferences ftpInf, a null
            // argument throws here in every caller.
            _logger.DebugFormat("FtpHost:{0}  Remotefilename:{1}  TransTp:{2} TransMode:{3}", ftpInf.FtpHost, ftpInf.Remotefilename, ftpInf.TransTp, ftpInf.Bucket);
        }

        private void CheckId(string id)
        {


            // Compares with ==, so a null id matches tasks whose Id is null. The exception message
            // ends with the duplicate id.
            if (ResourceFileTaskInfList.Where(item => item.Id == id).Count() > 0)
            {

                throw new Exception("列表中存在相同的下载id" + id);

            }
        }


        /// <summary>
        /// Dispose does nothing; the event subscriptions made in the constructor stay attached to
        /// the transfer service.
        /// </summary>
        public virtual void Dispose()
            {

            }
    }
}
