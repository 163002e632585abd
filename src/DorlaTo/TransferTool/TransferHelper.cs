/*
 * Keeps download and upload jobs in three kinds of lists: in progress, completed and deleted.
 * Every change to these lists goes through the static _objLocker. Each start method adds a job to
 * an in-progress list and queues a thread-pool worker that drives the job's Transfer object: a
 * Downloader, FtpClient or HttpClient. A worker moves its job to a completed list on success, and
 * it raises events on start, completion, cancel, pause, resume and delete. Uploads and resumes are
 * passed by base name ("UploadResourceNew", "ResumeBranch") to
 * GlobalVariant.Instance.ProductProject.InvokeBranchMethod, and the class defines suffixed
 * variants of those names. FTP uploads take one of two per-host slots in dicIPcount.
 */
#region namespace
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using DorlaTo.ICore.ITransfer;
using log4net;
using System.Threading;
using System.Reflection;
using MyDownloader.Core.Extensions;
using MyDownloader.Extension.Protocols;
using MyDownloader.Core;
using System.IO;
using DorlaTo.Common.Global;
using DorlaTo.Common.CharHelper;
using DorlaTo.Model;
using ResourceLocation = MyDownloader.Core.ResourceLocation;

#endregion
namespace DorlaTo.TransferTool
{
	/// <summary>
	/// Besides running transfers, Dispose disposes the Transfer object of every job still in either
	/// in-progress list.
	/// </summary>
	public class TransferHelper : IDisposable, ITransferHelper
	{
		#region var
		/// <summary>
		/// One logger for the whole type, named after the declaring class.
		/// </summary>
		private static ILog _logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
		/// <summary>
		/// Filled in the constructor with a single HttpFtpProtocolExtension.
		/// </summary>
		private List<IExtension> extensions;
		/// <summary>
		/// Static, so one lock is shared by all TransferHelper instances. It guards all six job
		/// lists, and ObjLocker exposes it to callers.
		/// </summary>
		private static object _objLocker = new object();
		/// <summary>
		/// Guards writes to dicIPcount.
		/// </summary>
		private static object ipCountlocker = new object();
		/// <summary>
		/// Per-instance count of open FTP sessions per host string. CanContinueTrans raises a
		/// count, RemoveIpCount lowers it, and ClearIpCount empties the dictionary.
		/// </summary>
		private Dictionary<string, int> dicIPcount = new Dictionary<string, int>();
        /// <summary>
        /// Written by StartHttpUploadTransferFile and overwritten by each call.
        /// </summary>
        private string _chapid = "";
		#endregion

		#region 属性
		/// <summary>
		/// Callers can lock on this object while they read the job lists, which keeps out changes
		/// made by any instance of this class.
		/// </summary>
		public object ObjLocker
		{
			get { return TransferHelper._objLocker; }
		}
		#endregion
		/// <summary>
		/// 开始下载文件事件
		/// </summary>
		public event EventHandler<TransferTaskEventArgs> TransferTaskStarted;
		/// <summary>
		/// 文件传输完成事件
		/// </summary>
		public event EventHandler<TransferTaskEventArgs> TransferTaskCompeleted;
		/// <summary>
		/// 暂停下载文件事件
		/// </summary>
		public event EventHandler<TransferTaskEventArgs> TransferTaskPause;
		/// <summary>
		/// 继续下载文件事件
		/// </summary>
		public event EventHandler<TransferTaskEventArgs> TransferTaskResume;
		/// <summary>
		/// 删除下载文件事件
		/// </summary>
		public event EventHandler<TransferTaskEventArgs> TransferTaskDeleted;
		/// <summary>
		/// 下载失败
		/// </summary>
		public event EventHandler<TransferTaskEventArgs> TransferTaskCancel;
		/// <summary>
		/// 资源大小获取
		/// </summary>
		public event EventHandler<TransferTaskEventArgs> TransferTaskSizeGetted;
		/// <summary>
		/// 在下载资源时删除已下载资源
		/// </summary>
		public event EventHandler<TransferTaskDeleEventArgs> TransferTaskDeleByLoading;

		/// <summary>
		/// Creates the six lists empty. It then sets SettingsDefault.MaxSegments (config key
		/// "segments", default 4) and MaxRetries ("maxretries", default 2). These are set through
		/// the type name, so each new instance overwrites them for everyone.
		/// </summary>
		public TransferHelper()
		{
            FileTransferInfList = new List<FileTransferInf>();
            FileTransferInfCompletedList = new List<FileTransferInf>();
            FileTransferInfDeletedList = new List<FileTransferInf>();
            UploadFileTransferInfList = new List<FileTransferInf>();
            UploadFileTransferInfCompletedList = new List<FileTransferInf>();
            UploadFileTransferInfDeletedList = new List<FileTransferInf>();

			extensions = new List<IExtension>();
			extensions.Add(new HttpFtpProtocolExtension());
            SettingsDefault.MaxSegments = ConfigAppSettingsHelper.GetInstance().GetIntValue("segments", 4);
            SettingsDefault.MaxRetries = ConfigAppSettingsHelper.GetInstance().GetIntValue("maxretries", 2);


		}

		#region 已完成传输队列

		#region FileTransferInfList
		/// <summary>
		/// In-progress downloads. The public setter swaps the list without taking the lock, so code
		/// that replaces it must hold ObjLocker itself.
		/// </summary>
		public List<FileTransferInf> FileTransferInfList
		{
			get;
			set;
		}


		/// <summary>
		/// Downloads that reached DownloaderState.Ended are moved here by CompeleteTask.
		/// </summary>
		public List<FileTransferInf> FileTransferInfCompletedList
		{
			get;
			set;
		}

		/// <summary>
		/// Downloads removed by DeleteFromFileTransferInfList or
		/// DeleteFromFileTransferInfCompletedList; ResumeFileTransferInfDeletedList can take them
		/// back out.
		/// </summary>
		public List<FileTransferInf> FileTransferInfDeletedList
		{
			get;
			set;
		}

		/// <summary>
		/// Sums RemoteFileSize only over jobs whose Transfer.Show is true, under the lock. Example:
		/// sizes 100 (shown) and 50 (hidden) give 100. Every item must have a non-null Transfer.
		/// </summary>
		public long FileTransferInfTotalSize
		{
            get {
                long result = 0;
                lock (_objLocker)
                {
                    FileTransferInfList.ForEach(item =>
                    {
                        if (item.Transfer.Show)
                        {
                    result += item.RemoteFileSize;
                }
                    });
                }
                return result;
            }
		}
		/// <summary>
		/// Same sum as FileTransferInfTotalSize, taken over the completed downloads.
		/// </summary>
		public long FileTransferInfCompletedTotalSize
		{
			get
			{
                long result = 0;
                lock (_objLocker)
                {
                    FileTransferInfCompletedList.ForEach(item =>
                    {
                        if (item.Transfer.Show)
                        {
                            result += item.RemoteFileSize;
                    }
                    });
                }
                return result;
			}
		}
		public long FileTransferInfDeletedTotalSize
		{
			get
			{
				throw new NotImplementedException();
			}
		}
		#endregion
		#endregion

		#region 上传相关队列
		#region UploadFileTransferInfList
		/// <summary>
		/// In-progress uploads. RemoteFileSize is set from the local file's length when each job is
		/// started.
		/// </summary>
		public List<FileTransferInf> UploadFileTransferInfList
		{
			get;
			set;
		}

        /// <summary>
        /// Uploads moved here by CompeleteUploadTask once their first destination succeeds.
        /// </summary>
        public List<FileTransferInf> UploadFileTransferInfCompletedList
        {
            get;
            set;
        }

        /// <summary>
        /// Uploads removed by the two upload delete methods.
        /// </summary>
        public List<FileTransferInf> UploadFileTransferInfDeletedList
        {
            get;
            set;
        }

        /// <summary>
        /// Sums upload sizes over shown jobs only, like the download totals.
        /// </summary>
        public long UploadFileTransferInfTotalSize
        {
            get
            {
                long result = 0;
                lock (_objLocker)
                {
                    UploadFileTransferInfList.ForEach(item =>
                    {
                        if (item.Transfer.Show)
                        {
                            result += item.RemoteFileSize;
                        }
                    });
                }
                return result;
            }
        }
        /// <summary>
        /// Completed-upload counterpart of UploadFileTransferInfTotalSize, with the same Show
        /// filter.
        /// </summary>
        public long UploadFileTransferInfCompletedTotalSize
        {
            get
            {
                long result = 0;
                lock (_objLocker)
                {
                    UploadFileTransferInfCompletedList.ForEach(item =>
                    {
                        if (item.Transfer.Show)
                        {
                    result += item.RemoteFileSize;
                }
                    });
                }
                return result;
            }
        }
        public long UploadFileTransferInfDeletedTotalSize
        {
            get
            {
                throw new NotImplementedException();
            }
        }
		#endregion
		#endregion


		#region 下载
		/// <summary>
		/// 下载FTP
		/// </summary>
		/// <param name="remotefile">远程文件</param>
		/// <param name="localfile">本地路径</param>
		/// <param name="title">资源名称</param>
		/// <returns></returns>
        public FileTransferInf StartFtpTransferFile(List<object> ftpsinf, string remotefile, long remoteFileSize, string localfile,
            string title, FileTransferDirection ftDirection, string bookid)
        {
            // Builds a new download job. Its ID is a GUID made lowercase with hyphens stripped, so
            // 32 hex characters. It gets a fresh Downloader and starts in state None.
            FileTransferInf ftptransinf = new FileTransferInf()
            {
                ID = Guid.NewGuid().ToString().ToLower().Replace("-", ""),
                ServerInf = ftpsinf,
                LocalFileName = localfile,
                RemoteFileName = remotefile,
                RemoteFileSize = remoteFileSize,
                Title = title,
                Transfer = new Downloader(),
                FileTransferState = FileTransferState.None,
                FileTransferDirection = ftDirection
            };

            // The book id travels on the Downloader's Tag.
            ftptransinf.Transfer.Tag = bookid ;

            // Runs before the job is added, so the host counters reset only when both in-progress
            // lists are empty.
            ClearIpCount();
            // Only Reception is accepted. Any other direction logs, throws and queues nothing, and
            // TransferTaskStarted is not raised.
            if( ftDirection == FileTransferDirection.Reception ) 
            {
                lock( _objLocker )
                {
                    FileTransferInfList.Add( ftptransinf );
                }
                // The worker runs on a pool thread, so this method returns before any data moves.
                ThreadPool.QueueUserWorkItem( new WaitCallback( ftpToClientAsyncWorker_DoWork ) , ftptransinf );
            } 
            else 
            {
                string msg = "StartFtpTransferFile不支持上传";
                _logger.Debug( msg );
                throw new Exception( msg );
            }
            // Raised after queueing, so the worker may already be running when handlers see this
            // event.
            if( TransferTaskStarted != null ) 
            {
                TransferTaskStarted( this , new TransferTaskEventArgs( ftptransinf ) );
            }
            return ftptransinf;
        }


        /// <summary>
        /// 下载FTP
        /// </summary>
        /// <param name="ftptransinf">传输信息</param>
        public void StartFtpTransferFile( FileTransferInf ftptransinf )
        {
            // This overload takes a caller-built job. Its Transfer must be a Downloader for
            // Reception or an FtpClient for uploads, since each worker casts it to that type.
            ClearIpCount();
            if (ftptransinf.FileTransferDirection == FileTransferDirection.Reception) 
            {
                lock( _objLocker )
                {
                    FileTransferInfList.Add( ftptransinf );
                } 
                ThreadPool.QueueUserWorkItem( new WaitCallback( ftpToClientAsyncWorker_DoWork ) , ftptransinf );
            } 
            else 
            {
                // The job is added before its local file is measured. If the file is missing,
                // FileInfo.Length throws and the job stays in the upload list with no worker
                // queued.
                lock (_objLocker)
                {
                    UploadFileTransferInfList.Add(ftptransinf);
                }
                FileInfo fileinfo = new FileInfo(ftptransinf.LocalFileName);
                // Setting RemoteFileSize to the local length makes the upload totals show the
                // bytes to send.
                ftptransinf.RemoteFileSize = fileinfo.Length;
                ThreadPool.QueueUserWorkItem(new WaitCallback(ftpToServerAsyncWorker_DoWork), ftptransinf);
            }
            if( TransferTaskStarted != null ) 
            {
                TransferTaskStarted( this , new TransferTaskEventArgs( ftptransinf ) );
            }
        }


        /// <summary>
        /// 下载Http
        /// </summary>
        public void StartHttpTransferFile( FileTransferInf ftptransinf )
        {
            // Always a download: HttpToClientAsyncWorker_DoWork uses RemoteFileName itself as the
            // URL and retries it until success or a pause.
            ClearIpCount();
            lock( _objLocker )
            {
                FileTransferInfList.Add( ftptransinf );
            }
            ThreadPool.QueueUserWorkItem( new WaitCallback( HttpToClientAsyncWorker_DoWork ) , ftptransinf );
            if( TransferTaskStarted != null ) 
            {
                TransferTaskStarted( this , new TransferTaskEventArgs( ftptransinf ) );
            }
        }

        /// <summary>
        /// 上传Http
        /// </summary>
        public void StartHttpUploadTransferFile(FileTransferInf ftptransinf,string chapid = "")
        {
            // The job's Transfer must be an HttpClient, because HttpToServerAsyncWorker_DoWork
            // casts it that way.
            ClearIpCount();
            _chapid = chapid;
            lock (_objLocker)
            {
                UploadFileTransferInfList.Add(ftptransinf);
            }
            FileInfo fileinfo = new FileInfo(ftptransinf.LocalFileName);
            ftptransinf.RemoteFileSize = fileinfo.Length;
            ThreadPool.QueueUserWorkItem(new WaitCallback(HttpToServerAsyncWorker_DoWork), ftptransinf);
            if( TransferTaskStarted != null ) 
            {
                TransferTaskStarted( this , new TransferTaskEventArgs( ftptransinf ) );
            }
        }
        /// <summary>
        /// 删除FTP中文件
        /// </summary>
        /// <param name="remotefile">远程文件</param>
        public void DeletFtpFile(FtpServerInf ftpsinf, string remotefile)
        {
            // TransTp "0" means plain FTP: connect, change to the directory part of remotefile and
            // delete the file by name. Errors from changing directory or deleting are ignored, but
            // an Open failure propagates.
            if (ftpsinf.TransTp == "0")
            {
                FtpClient ftp = new FtpClient(ftpsinf.FtpHost, ftpsinf.FtpHostPort);
                ftp.Open(ftpsinf.FtpUsername, ftpsinf.FtpPassword);
                FileInfo fileinfo = new FileInfo(remotefile);
                // The directory is the path with the file name replaced by "". Example:
                // "/res/a.mp4" with name "a.mp4" gives "/res/".
                string path = remotefile.Replace(fileinfo.Name, "");
                try
                {
                    ftp.ChangeDirectoryMultiPath( path );
                    ftp.DeleteFile(fileinfo.Name);
                }
                catch (Exception)
                {
                }
                // Reached after a swallowed delete error as well, so the session is closed in both
                // cases.
                ftp.Close();
            }
            else if (ftpsinf.TransTp == "3")
            {
                // TransTp "3" reuses the server fields for an object-storage delete: username as
                // AccessID, password as AccessKey, host as endpoint, plus Key and Bucket. The
                // remotefile argument is not used in this branch.
                FtpClient oss = new FtpClient();
                oss.AccessID = ftpsinf.FtpUsername;
                oss.AccessKey = ftpsinf.FtpPassword;
                oss.Key = ftpsinf.Key;
                oss.OSS_ENDPOINT = ftpsinf.FtpHost;
                oss.Bucket = ftpsinf.Bucket;
                oss.DeletBucketKeyFile();
            }
            else
            {
                // Any other TransTp only writes a debug log.
                _logger.DebugFormat("未知设备类型:  {0}", ftpsinf.TransTp);
            }
        }
        #endregion
        #region 下载文件
        /// <summary>
        /// 下载文件从服务器到客户端
        /// </summary>
        private void ftpToClientAsyncWorker_DoWork(object data)
        {
            // Expects Transfer to be a Downloader and ServerInf to be a List<object> of
            // FtpServerInf entries. The entries are tried in order until one succeeds or the job
            // is paused.
            FileTransferInf ftpinf = data as FileTransferInf;
             Downloader ftp = ftpinf.Transfer as Downloader;
             // The thread gets the job ID as its name and is handed to the Downloader as its
             // MainThread.
             Thread.CurrentThread.Name = ftpinf.ID;
             ftp.MainThread = Thread.CurrentThread;

            // Deletes any earlier local copy before the first attempt, so each download starts
            // from an empty file.
            CheckLocaFile(ftpinf);
            string url;
            // One ResourceLocation is reused for every server. Each branch overwrites URL and
            // Authenticate, but fields a branch does not set keep their earlier values.
            ResourceLocation res = new ResourceLocation();
            // Counts attempts that built a URL; it is used only in log text.
            int i = 0;
            foreach (object ftpServer in (List<object>)ftpinf.ServerInf)
            {
                try
                {
                    // Looks at the whole in-progress list, not this job. If another path has
                    // emptied it, the worker stops with no event.
                    if (FileTransferInfList.Count == 0)//不存在队列（传完了）
                    {
                        return;
                    }
                   
                    FtpServerInf FtpServerInf = ftpServer as FtpServerInf;

                    if (FtpServerInf.TransTp == "0")//0服务器
                    {
                            res.Authenticate = true;
                            res.URL = url = string.Format("ftp://{0}:{1}{2}", FtpServerInf.FtpHost, FtpServerInf.FtpHostPort, FtpServerInf.Remotefilename);
                            res.Login = FtpServerInf.FtpUsername;
                            res.Password = FtpServerInf.FtpPassword;
                            res.Mode = FtpServerInf.Bucket;
                        i++;
                        _logger.DebugFormat("第{0}次下载开始：[{1}]下载-下载地址{2}", i, "FTP",res.URL);
                    }
                    else if (FtpServerInf.TransTp == "1")//http
                    {
                        res.Authenticate = false;
                        if (string.IsNullOrEmpty(FtpServerInf.FtpHost))
                        {
                            res.URL = FtpServerInf.Remotefilename;
                        }
                        else
                        {
                            res.URL = string.Format("{0}:{1}/{2}", FtpServerInf.FtpHost, FtpServerInf.FtpHostPort, FtpServerInf.Key);
                        }
                        i++;
                        _logger.DebugFormat("第{0}次下载开始：[{1}]下载-下载地址{2}", i, "HTTP",res.URL);
                    }
                    else if (FtpServerInf.TransTp == "3")//3阿里
                    {
                        // "3" gets a ready URL from FtpBase.GetUrl, built from endpoint,
                        // credentials, bucket and key, and skips authentication.
                        url = FtpBase.GetUrl(FtpServerInf.FtpHost, FtpServerInf.FtpUsername, FtpServerInf.FtpPassword, FtpServerInf.Bucket, FtpServerInf.Key);
                        res.Authenticate = false;
                        res.URL = url;
                        i++;
                        _logger.DebugFormat("第{0}次下载开始：[{1}]下载-下载地址{2}", i, "aliyun", res.URL);
                    }
                    else
                    {
                        // Unknown types are skipped without counting an attempt.
                        continue;
                    }

                    // Called after the URL is final, just before InitialData receives the
                    // location.
                    res.BindProtocolProviderType();
                    _logger.Debug(res.URL + "开始下载");
                    // The download is split into at most SettingsDefault.MaxSegments segments. The
                    // timeout comes from config key "FileDownTimeOut", default 30000 ms.
                    ftp.InitialData(res, null, ftpinf.LocalFileName, SettingsDefault.MaxSegments);
                    
                    ftp.FileDownLoadTimeOut = ConfigAppSettingsHelper.GetInstance().GetIntValue("FileDownTimeOut", 30 * 1000);
                    // The switch reads State as soon as Start returns and treats it as the outcome
                    // of this attempt.
                    ftp.Start();
                    switch (ftp.State)
                    {
                        // A pause returns with no event and no list change. ResumeTransfer later
                        // queues a fresh worker.
                        case DownloaderState.Pausing:
                        case DownloaderState.Paused:
                            //暂停状态不需要下载失败
                            return;
                        // On success the job gets the downloader's reported size and moves to the
                        // completed list. Handler exceptions are swallowed so they cannot reach
                        // the catch below and mark the job Failed.
                        case DownloaderState.Ended:
                            ftpinf.FileTransferState = FileTransferState.Successful;
                            ftpinf.TransferEndTime = DateTime.Now;
                            ftpinf.RemoteFileSize = ftp.FileSize;
                            CompeleteTask(ftpinf);
                            _logger.Debug(res.URL + "下载成功！");
                            try
                            {
                                if (TransferTaskCompeleted != null)
                                {
                                    TransferTaskCompeleted(this, new TransferTaskEventArgs(ftpinf));
                                }
                            }
                            catch
                            {
                            }
                            return; //下载成功直接返回
                        // A failed server raises TransferTaskCancel each time, then waits
                        // "FileDownErrorResetTimeSpan" ms (default 3000) and tries the next entry.
                        // The local file is not deleted on this path.
                        case DownloaderState.EndedWithError:
                            _logger.Debug(res.URL + "下载失败！");
                            try
                            {
                                if (TransferTaskCancel != null)
                                {
                                    TransferTaskCancel(this, new TransferTaskEventArgs(ftpinf));
                                }
                            }
                            catch
                            {
                            }
                            Thread.Sleep(ConfigAppSettingsHelper.GetInstance().GetIntValue("FileDownErrorResetTimeSpan", 3000));//如果失败，三秒后再尝试
                            continue; //下载失败继续
                        // Any other state deletes the partial file and moves on to the next server
                        // at once. The log text always says "aliyun" whatever the server type.
                        default:
                            _logger.DebugFormat("第{0}次下载失败：[{1}]下载-下载地址{2}", i, "aliyun", res.URL);
                            CheckLocaFile(ftpinf);
                            continue;
                    }
                }
                catch (Exception ex)
                {
                    // A thrown exception marks the job Failed. A cancel event is raised only when
                    // the user has paused; otherwise the error is logged and the loop goes on to
                    // the next server.
                    ftpinf.FileTransferState = FileTransferState.Failed;
                    if (ftpinf.UserPause)
                    {
                        if (TransferTaskCancel != null)
                        {
                            TransferTaskCancel(this, new TransferTaskEventArgs(ftpinf));
                        }
                        _logger.ErrorFormat("用户暂停文件下载。" + ex.Message);
                    }
                    else
                    {
                        _logger.ErrorFormat(ftpinf.RemoteFileName + "文件下载出错。" + ex.Message);
                    }
                }
                // Success always returns inside the switch, so this check mainly stops the loop
                // after an exception caused by a pause.
                if (ftpinf.FileTransferState == FileTransferState.Successful || ftpinf.UserPause)
                {
                    return;//如果是用户暂停，直接退出方法
                }
            }
            // All servers were exhausted. State is set to None here, but
            // DeleteFromFileTransferInfList then pauses the job, sets it to Failed and moves it to
            // the deleted list, where ResumeFileTransferInfDeletedList can re-queue it.
            ftpinf.FileTransferState = FileTransferState.None;
            ftpinf.TransferEndTime = DateTime.Now;
            ftpinf.RemoteFileSize = ftp.FileSize;
            DeleteFromFileTransferInfList(ftpinf);
            _logger.Debug(res.URL + "下载失败！");
            // TransferTaskCancel follows the TransferTaskDeleted event already raised by
            // DeleteFromFileTransferInfList.
            try
            {
                if (TransferTaskCancel != null)
                {
                    TransferTaskCancel(this, new TransferTaskEventArgs(ftpinf));
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// 判断本地文件是否已下载,如需重新下载就删除已下载资源
        /// </summary>
        /// <param name="ftpinf"></param>
        private static void CheckLocaFile(FileTransferInf ftpinf)
        {
            // If the local file exists it is deleted. If deletion throws, the job's target path
            // gets "1" appended, e.g. "a.zip" becomes "a.zip1", and that new name is not checked.
            if (File.Exists(ftpinf.LocalFileName))
            {
                try
                {
                    File.Delete(ftpinf.LocalFileName);
                }
                catch (Exception)
                {
                    //如果失败，创建新文件
                    ftpinf.LocalFileName = ftpinf.LocalFileName + "1";
                }


            }
        }
        #endregion
        #region 上传文件
        /// <summary>
        /// 上传文件从客户端到服务器
        /// </summary>
        private void ftpToServerAsyncWorker_DoWork(object data)
        {
            // Expects Transfer to be an FtpClient. The first ServerInf entry is the main
            // destination; an optional second entry gets another copy.
            FileTransferInf ftpinf = data as FileTransferInf;
            FtpClient ftp = ftpinf.Transfer as FtpClient;
            Thread.CurrentThread.Name = ftpinf.RemoteFileName;

            try
            {
                FtpServerInf FtpServerInf = ((List<object>)ftpinf.ServerInf)[0] as FtpServerInf;
                // A missing or non-FtpServerInf first entry returns quietly. The job stays in the
                // upload list, and the finally block still runs CloseFtp.
                if (FtpServerInf == null)
                {
                    return;
                }
                string msg = string.Format("打印ftp地址:{0} 文件名称:{1} TransTp:{2} 方向:上传服务器文件", FtpServerInf.FtpHost, ftpinf.RemoteFileName, FtpServerInf.TransTp);
                _logger.Debug(msg);
                // "0" uploads over FTP through FtpUpdate. Every other TransTp is treated as object
                // storage and uploaded with PutFile.
                if( FtpServerInf.TransTp == "0" ) 
                {
                    FtpUpdate(ftpinf, ftp, FtpServerInf);
                } 
                else 
                {
                    _logger.Debug("开始云存储");
                    ftp.AccessID = FtpServerInf.FtpUsername;
                    ftp.AccessKey = FtpServerInf.FtpPassword;
                    ftp.Key = FtpServerInf.Key;
                    ftp.OSS_ENDPOINT = FtpServerInf.FtpHost;
                    ftp.FileLoacal = ftpinf.LocalFileName;
                    ftp.Bucket = FtpServerInf.Bucket;
                    ftp.PutFile();
                    ftpinf.TransferEndTime = DateTime.Now;
                    _logger.Debug("云存储完成");
                }
                // The job counts as successful after the first destination. It is moved to
                // completed and its completion event fires before any second upload.
                ftpinf.FileTransferState = FileTransferState.Successful;
                CompeleteUploadTask(ftpinf);
                _logger.Debug("上传文件成功！");
                try
                {
                   
                    if (TransferTaskCompeleted != null)
                    {
                        TransferTaskCompeleted(this, new TransferTaskEventArgs(ftpinf));
                    }
                }
                catch
                {
                }
                // The first session is closed first, which releases its host slot, and the client
                // is reused for the second destination. That upload runs only for TransTp "0".
                if( ( (List<object>)ftpinf.ServerInf ).Count > 1 ) 
                {
                    CloseFtp(ftp);
                    FtpServerInf = ( (List<object>)ftpinf.ServerInf )[1] as FtpServerInf;
                    if (FtpServerInf == null)
                    {
                        return;
                    }
                    msg = string.Format( "打印ftp地址:{0} 文件名称:{1} TransTp:{2} 方向:上传到机构服务器文件" , FtpServerInf.FtpHost , ftpinf.RemoteFileName , FtpServerInf.TransTp );
                    _logger.Debug( msg );
                    if( FtpServerInf.TransTp == "0" ) 
                    {
                        FtpUpdate( ftpinf , ftp , FtpServerInf );
                    }
                }
            }
            catch (Exception ex)
            {
                // A failure here, including one in the second upload, reaches this catch. Unless
                // the user paused, the job becomes Cancel and a cancel event fires, even if it was
                // already moved to the completed list.
                if (ftpinf.UserPause)
                {
                    _logger.ErrorFormat("用户暂停文件上传。" + ex.Message);
                }
                else
                {
                    
                    ftpinf.FileTransferState = FileTransferState.Cancel;
                    if (TransferTaskCancel != null)
                    {
                        TransferTaskCancel(this, new TransferTaskEventArgs(ftpinf));
                    }
                    _logger.ErrorFormat(ftpinf.RemoteFileName + "文件上传出错。" + ex.Message);
                }
            }
            finally
            {
                // Always closes and releases the host slot. CloseFtp can run twice on the
                // two-destination path, but RemoveIpCount never goes below zero.
                CloseFtp(ftp);
            }
        }

        /// <summary>
        /// Uploads one file over FTP. It waits for a host slot, opens the session, creates and
        /// enters each folder of RemoteFileName, then sends the file.
        /// </summary>
        private void FtpUpdate(FileTransferInf ftpinf, FtpClient ftp, FtpServerInf FtpServerInf)
        {
            //服务器
            ftp.Host = FtpServerInf.FtpHost;
            ftp.Port = FtpServerInf.FtpHostPort;
            // Blocks until CanContinueTrans grants the host a slot, then logs in.
            OpenFtp(ftp, FtpServerInf.FtpUsername, FtpServerInf.FtpPassword);
            ftpinf.FileTransferState = FileTransferState.Connected;
            ftpinf.TransferStartTime = DateTime.Now;
            FileInfo fileinfo = new FileInfo(ftpinf.RemoteFileName);
            // The folder list is the remote path without its file name, split on '/'. Example:
            // "/res/book/a.zip" gives ["res","book"], entered in order from the directory the
            // login lands in.
            string[] dirs = ftpinf.RemoteFileName.Replace(fileinfo.Name, "").Split(new char[] { '/' }, StringSplitOptions.RemoveEmptyEntries);
            for (int i = 0; i < dirs.Length; i++)
            {
                string dir = dirs[i];
                // A folder is created only when the current listing has no directory of that name,
                // compared case-insensitively.
                if (ftp.GetDirList().Where(item => item.ItemType == FtpItemType.Directory && item.Name.ToLower() == dir.ToLower()).Count() == 0)
                {
                    ftp.MakeDirectory(dir);
                }
                ftp.ChangeDirectory(dir);
            }
            string remoteFileName = fileinfo.Name;
            var files = ftp.GetDirList().Where(item => item.ItemType == FtpItemType.File && item.Name == remoteFileName);
            // Always Create, and DataTransferingHande is turned on before PutFile.
            FileAction action = FileAction.Create;
            ftp.DataTransferingHande = true;
            ftp.PutFile(ftpinf.LocalFileName, remoteFileName, action);
            // The slot itself is released later by the caller's CloseFtp, not here.
            ftp.CloseAllConnections();
            ftpinf.TransferEndTime = DateTime.Now;
        }
        #endregion

        #region 下载文件
        /// <summary>
        /// 下载文件从服务器到客户端
        /// </summary>
        private void HttpToClientAsyncWorker_DoWork(object data)
        {
            // HTTP download worker. Unlike the FTP worker it has a single URL, RemoteFileName, and
            // no retry limit.
            FileTransferInf ftpinf = data as FileTransferInf;
            Downloader ftp = ftpinf.Transfer as Downloader;
            Thread.CurrentThread.Name = ftpinf.ID;
            ftp.MainThread = Thread.CurrentThread;
            // Loops until success, a pause, or an empty in-progress list.
            while (true)
            {
                // Deletes the local file at the start of every attempt, so each retry starts from
                // zero bytes.
                CheckLocaFile(ftpinf);
                ResourceLocation res = new ResourceLocation();
                try
                {
                    // Checks the whole list, not this job. An empty list ends the worker without
                    // an event.
                    if (FileTransferInfList.Count == 0)
                    {
                        break;
                    }
                   
                    res.URL = ftpinf.RemoteFileName;
                    res.BindProtocolProviderType();
                    // Marked Connected before the transfer begins, so observers can see an active
                    // attempt.
                    ftpinf.FileTransferState = FileTransferState.Connected;
                    _logger.Debug(res.URL + "开始下载");
                    ftp.InitialData(res, null, ftpinf.LocalFileName, SettingsDefault.MaxSegments);
                    ftp.Start();
                    // EndedWithError falls to default, which leaves the switch so the 30-second
                    // sleep runs before the next attempt.
                    switch (ftp.State)
                    {
                        case DownloaderState.Pausing:
                        case DownloaderState.Paused:
                            //暂停状态不需要下载失败
                            return;
                        // Same success handling as the FTP worker, except a handler exception is
                        // logged instead of ignored.
                        case DownloaderState.Ended:
                            ftpinf.FileTransferState = FileTransferState.Successful;
                            ftpinf.TransferEndTime = DateTime.Now;
                            ftpinf.RemoteFileSize = ftp.FileSize;
                            CompeleteTask(ftpinf);
                            _logger.Debug(res.URL + "下载成功！");
                            try
                            {
                                if (TransferTaskCompeleted != null)
                                {
                                    TransferTaskCompeleted(this, new TransferTaskEventArgs(ftpinf));
                                }
                            }
                            catch (Exception ex)
                            {
                                _logger.ErrorFormat("用户暂停文件下载。" + ex.Message);

                            }
                            return;
                        // "break" leaves the switch, so a download that keeps failing without
                        // throwing waits at the bottom before it is retried.
                        default:
                            CheckLocaFile(ftpinf);
                            break;
                    }
                }
                catch (Exception ex)
                {
                    // As in the FTP worker, a cancel event is raised only after a user pause.
                    ftpinf.FileTransferState = FileTransferState.Failed;
                    if (ftpinf.UserPause)
                    {
                        if (TransferTaskCancel != null)
                        {
                            TransferTaskCancel(this, new TransferTaskEventArgs(ftpinf));
                        }
                        _logger.ErrorFormat("用户暂停文件下载。" + ex.Message);
                    }
                    else
                    {
                        _logger.ErrorFormat(ftpinf.RemoteFileName + "文件下载出错。" + ex.Message);
                    }
                }
                if (ftpinf.FileTransferState == FileTransferState.Successful || ftpinf.UserPause)
                {
                    return;//如果是用户暂停，直接退出方法
                }
                // The 30-second wait follows any failed attempt that was not a user pause.
                Thread.Sleep(30*1000);//如果失败，三十秒后再尝试
            }
        }
        #endregion

        #region 上传文件到服务器
        /// <summary>
        /// 上传Http
        /// </summary>
        private void HttpToServerAsyncWorker_DoWork(object data)
        {
            // HTTP upload worker. Transfer must be an HttpClient, and the first ServerInf entry
            // must be the target URL as a string.
            FileTransferInf ftpinf = data as FileTransferInf;
            // The product is forced to melbelia for every HTTP upload, whatever it was before.
            ftpinf.fileTransferProduct = FileTransferProduct.melbelia;
            HttpClient ftp = ftpinf.Transfer as HttpClient;
            Thread.CurrentThread.Name = ftpinf.RemoteFileName;
            try
            {
                string FtpServerInf = ((List<object>)ftpinf.ServerInf)[0] as string;
                // A missing or non-string entry returns at once, and the finally block still
                // closes the client.
                if (FtpServerInf == null)
                {
                    return;
                }
                string msg = string.Format("打印http地址: {0}", FtpServerInf);
                _logger.Debug(msg);
                // Set before the upload so the job shows as active while UploadResource blocks.
                ftpinf.FileTransferState = FileTransferState.Connected;
                ftpinf.TransferStartTime = DateTime.Now;
                // UploadResource returns a string cast from the branch result. Branches declared
                // void return null, so resultToService is only replaced by a non-null result,
                // which keeps the value that selbevex and melbelia had written to ftpinf.
                string result = UploadResource(ftpinf, ftp, FtpServerInf);
                // Reached only if UploadResource returned without throwing. The branch methods
                // throw to report a rejected upload.
                ftpinf.TransferEndTime = DateTime.Now;
                ftpinf.FileTransferState = FileTransferState.Successful;
                if (result != null)
                {
                    ftpinf.resultToService = result;
                }
                // The job moves to the completed list before handlers hear about it.
                CompeleteUploadTask(ftpinf);
                _logger.Debug("上传文件成功！");
                try
                {
                    if (TransferTaskCompeleted != null)
                    {
                        TransferTaskCompeleted(this, new TransferTaskEventArgs(ftpinf));
                    }
                }
                catch
                {
                }
            }
            catch (Exception ex)
            {
                // A pause only logs. Any other error becomes Cancel with resultErrorMsg set before
                // the cancel event.
                if (ftpinf.UserPause)
                {
                    _logger.ErrorFormat("用户暂停文件上传。" + ex.Message);
                }
                else
                {
                    ftpinf.FileTransferState = FileTransferState.Cancel;
                    ftpinf.resultErrorMsg = "文件上传出错!";
                    if (TransferTaskCancel != null)
                    {
                        TransferTaskCancel(this, new TransferTaskEventArgs(ftpinf));
                    }
                    _logger.ErrorFormat(ftpinf.RemoteFileName + "文件上传出错。" + ex.Message);
                }
            }
            finally
            {
                CloseHttp(ftp);
            }
        }
        #endregion

        #region 上传具体方法 UploadResourceNew
        /// <summary>
        /// 不同省的不同业务逻辑 替换方法
        /// </summary>
        public string UploadResource(FileTransferInf ftpinf, HttpClient ftp, string FtpServerInf)
        {
            // Passes "UploadResourceNew", this instance and the three arguments to
            // InvokeBranchMethod, then casts the return to string. A non-string, non-null return
            // would throw InvalidCastException.
            return (string)GlobalVariant.Instance.ProductProject.InvokeBranchMethod(this, "UploadResourceNew", new object[] { ftpinf, ftp, FtpServerInf });
        }

        /// <summary>
        /// This variant and the next three all return the string from Upload_Request_Aldadex for
        /// the job.
        /// </summary>
        public string UploadResourceNew_aldadexzy(FileTransferInf ftpinf, HttpClient ftp, string ftpServerInf)
        {
            return ftp.Upload_Request_Aldadex(ftpinf);
        }

        public string UploadResourceNew_aldadexzymy(FileTransferInf ftpinf, HttpClient ftp, string ftpServerInf)
        {
            return ftp.Upload_Request_Aldadex(ftpinf);
        }

        public string UploadResourceNew_renterio(FileTransferInf ftpinf, HttpClient ftp, string ftpServerInf)
        {
            return ftp.Upload_Request_Aldadex(ftpinf);
        }

        public string UploadResourceNew_welnevan(FileTransferInf ftpinf, HttpClient ftp, string ftpServerInf)
        {
            return ftp.Upload_Request_Aldadex(ftpinf);
        }

        /// <summary>
        /// Posts the local file to the URL along with the current resultToService value. The
        /// response is parsed into uploadResultModelSELBEVEX; only ret_code "0" is accepted, and
        /// its file_url then replaces resultToService.
        /// </summary>
        public void UploadResourceNew_selbevex(FileTransferInf ftpinf, HttpClient ftp, string FtpServerInf)
        {
            string result = ftp.Upload_Request(ftpinf.LocalFileName, FtpServerInf, ftpinf.resultToService);
            //解析到bean对象中

            if (result != null)
            {
                uploadResultModelSELBEVEX bean = ftp.GetObjectbyResponse<uploadResultModelSELBEVEX>(result);
                if (bean.ret_code == "0")
                {
                    ftpinf.resultToService = bean.file_url;
                }
                else
                {
                    // Any other ret_code, or a null response, throws a plain Exception, which the
                    // HTTP upload worker turns into a Cancel state.
                    throw new Exception();
                }
            }
            else
            {
                throw new Exception();
            }
        }

        /// <summary>
        /// Delegates to DortavikUploadFile.
        /// </summary>
        public void UploadResourceNew_melbelia(FileTransferInf ftpinf, HttpClient ftp, string FtpServerInf)
        {
            DortavikUploadFile(ftpinf, ftp, FtpServerInf);
        }

        #endregion

        /// <summary>
        /// Sends a multipart form with fields userId, resourceName, any HttpParam pairs and the
        /// file.
        /// </summary>
        private void DortavikUploadFile(FileTransferInf ftpinf,HttpClient ftp , string FtpServerInf)
        {
            HttpUploadDortaVik upload = new HttpUploadDortaVik(FtpServerInf);
            string userId = "";
            if (!string.IsNullOrEmpty(GlobalVariant.Instance.User.svraccount))
            {
                // userId is the account text before the first '.'. Example: "u123.org" gives
                // "u123". It stays empty when the user has no svraccount.
                userId = GlobalVariant.Instance.User.svraccount.Split('.')[0];
            }
            upload.AddTextParameter("userId", userId);
            upload.AddTextParameter("resourceName",ftpinf.Title);
            if (ftpinf.HttpParam != null)
            {
                foreach (var p in ftpinf.HttpParam)
                {
                    upload.AddTextParameter(p.Key,p.Value);

                }
            }
            upload.AddFileParameter("file", new FileInfo(ftpinf.LocalFileName));
            // The whole response body must be exactly "0" in UTF-8, and that "0" is then stored in
            // resultToService. An empty body or any other text throws.
            byte[] result = upload.Send();
            if (result.Length != 0)
            {
                string resultstr = Encoding.UTF8.GetString(result);
                if (resultstr == "0")
                {
                    ftpinf.resultToService = resultstr;
                }
                else
                {
                    throw new Exception();
                }
            }
            else
            {
                throw new Exception();
            }
        }

        public void UploadResourceNew()
        {
        
        }
        #region 完成传输，添加到完成传输的集合
        /// <summary>
        /// The job is added to completed only if Remove found it. A job deleted while downloading
        /// is therefore not resurrected into the completed list.
        /// </summary>
        private void CompeleteTask(FileTransferInf ftfinf)
        {
            lock (_objLocker)
            {
                if (FileTransferInfList.Remove(ftfinf))
                {
                    FileTransferInfCompletedList.Add(ftfinf);
                }
            }
        }

        /// <summary>
        /// Upload counterpart of CompeleteTask, with the same rule of moving a job only if it was
        /// still in progress.
        /// </summary>
        private void CompeleteUploadTask(FileTransferInf ftfinf)
        {
            lock (_objLocker)
            {
                if (UploadFileTransferInfList.Remove(ftfinf))
                {
                    UploadFileTransferInfCompletedList.Add(ftfinf);
                }
            }
        }
        /// <summary>
        /// 从已完成传输集合中删除
        /// </summary>
        /// <param name="ftfinf"></param>
        public void DeleteFromFileTransferInfCompletedList(FileTransferInf ftfinf)
        {
            lock (_objLocker)
            {
                // The TransferTaskDeleted event below fires even when the job was not in the
                // completed list.
                if (FileTransferInfCompletedList.Remove(ftfinf))
                {
                    FileTransferInfDeletedList.Add(ftfinf);
                }
            }

            if (TransferTaskDeleted != null)
            {
                TransferTaskDeleted(this, new TransferTaskEventArgs(ftfinf));
            }
        }
        /// <summary>
        /// 从已删除集合中删除
        /// </summary>
        /// <param name="ftfinf"></param>
        public void DeleteFromFileTransferInfDeletedList(FileTransferInf ftfinf)
        {
            lock (_objLocker)
            {
                // Unlike the upload counterpart, no event is raised here.
                FileTransferInfDeletedList.Remove(ftfinf);
            }
        }
        /// <summary>
        /// 从未完成传输集合中删除
        /// </summary>
        /// <param name="ftfinf"></param>
        public void DeleteFromFileTransferInfList(FileTransferInf ftfinf)
        {
            // Pausing first closes the Transfer and sets UserPause, so the running worker stops
            // instead of retrying. The Failed state lets ResumeFileTransferInfDeletedList re-queue
            // the job later.
            PauseTransfer(ftfinf);
            ftfinf.FileTransferState = FileTransferState.Failed;
            lock (_objLocker)
            {
                if (FileTransferInfList.Remove(ftfinf))
                {
                    FileTransferInfDeletedList.Add(ftfinf);
                }
            }

            if (TransferTaskDeleted != null)
            {
                TransferTaskDeleted(this, new TransferTaskEventArgs(ftfinf));
            }
        }

        /// <summary>
        /// Moves a finished upload to the upload deleted list and raises TransferTaskDeleted
        /// whether or not it was found.
        /// </summary>
        public void DeleteFromUploadFileTransferInfCompletedList(FileTransferInf ftfinf)
        {
            lock (_objLocker)
            {
                if (UploadFileTransferInfCompletedList.Remove(ftfinf))
                {
                    UploadFileTransferInfDeletedList.Add(ftfinf);
                }
            }
            if (TransferTaskDeleted != null)
            {
                TransferTaskDeleted(this, new TransferTaskEventArgs(ftfinf));
            }
        }

        /// <summary>
        /// Raises TransferTaskDeleted even though the job simply leaves all upload lists.
        /// </summary>
        public void DeleteFromUploadFileTransferInfDeletedList(FileTransferInf ftfinf)
        {
            lock (_objLocker)
            {
                UploadFileTransferInfDeletedList.Remove(ftfinf);
            }
            if (TransferTaskDeleted != null)
            {
                TransferTaskDeleted(this, new TransferTaskEventArgs(ftfinf));
            }
        }

        /// <summary>
        /// Pauses the job and moves it to the upload deleted list. Unlike the download path, its
        /// state is left unchanged.
        /// </summary>
        public void DeleteFromUploadFileTransferInfList(FileTransferInf ftfinf)
        {
            PauseTransfer(ftfinf);
            lock (_objLocker)
            {
                if (UploadFileTransferInfList.Remove(ftfinf))
                {
                    UploadFileTransferInfDeletedList.Add(ftfinf);
                }
            }
            if (TransferTaskDeleted != null)
            {
                TransferTaskDeleted(this, new TransferTaskEventArgs(ftfinf));
            }
        }
        #endregion
        #region 暂停下载
        /// <summary>
        /// 暂停文件下载
        /// </summary>
        /// <param name="ftpinf"></param>
        public bool PauseTransfer(FileTransferInf ftpinf)
        {
            // Closes the Transfer and sets UserPause; the workers check UserPause to decide
            // whether to stop. With no Transfer, this returns false and raises no event.
            bool result = true;
            if (ftpinf.Transfer != null)
            {
                ftpinf.Transfer.Close();
                ftpinf.UserPause = true;
                if (TransferTaskPause != null)
                {
                    TransferTaskPause(this, new TransferTaskEventArgs(ftpinf));
                }
            }
            else
            {
                result = false;
            }
            return result;
        }

        #endregion
        #region 继续下载

        public bool ResumeTransfer(FileTransferInf ftpinf)
        {
            // UserPause is cleared before re-queueing, otherwise the new worker would return after
            // its first failure. The job is not re-added to any list, and the method always
            // returns true.
            ftpinf.UserPause = false;
            ResumeBranchMethod(ftpinf);


            if (TransferTaskResume != null)
            {
                TransferTaskResume(this, new TransferTaskEventArgs(ftpinf));
            }
            return true;
        }

        private void ResumeBranchMethod(FileTransferInf ftpinf)
        {
            // Passes "ResumeBranch" and the job to InvokeBranchMethod; the _selbevex and _melbelia
            // variants below add HTTP-upload handling.
            GlobalVariant.Instance.ProductProject.InvokeBranchMethod(this, "ResumeBranch", new object[] { ftpinf });
        }

        private void ResumeBranch(FileTransferInf ftpinf)
        {
            // Every Reception job resumes in the multi-server FTP download worker. An upload
            // resumes only when its Transfer is an FtpClient; other uploads are not restarted
            // here.
            if (ftpinf.FileTransferDirection == FileTransferDirection.Reception)
            {
                ThreadPool.QueueUserWorkItem(new WaitCallback(ftpToClientAsyncWorker_DoWork), ftpinf);
            }
            else
            {
                FtpClient ftp = ftpinf.Transfer as FtpClient;
                if (ftp != null)
                {
                    ThreadPool.QueueUserWorkItem(new WaitCallback(ftpToServerAsyncWorker_DoWork), ftpinf);
                }
            }
        }

        private void ResumeBranch_selbevex(FileTransferInf ftpinf)
        {
            // HTTP uploads restart in HttpToServerAsyncWorker_DoWork; anything else falls back to
            // ResumeBranch.
            if (ftpinf.Transfer is HttpClient)
            {
                ThreadPool.QueueUserWorkItem(new WaitCallback(HttpToServerAsyncWorker_DoWork), ftpinf);
            }
            else
            {
                ResumeBranch(ftpinf);
            }
        }

        private void ResumeBranch_melbelia(FileTransferInf ftpinf)
        {
            // Same split as ResumeBranch_selbevex.
            if (ftpinf.Transfer is HttpClient)
            {
                ThreadPool.QueueUserWorkItem(new WaitCallback(HttpToServerAsyncWorker_DoWork), ftpinf);
            }
            else
            {
                ResumeBranch(ftpinf);
            }
        }


        public void ResumeFileTransferInfDeletedList(FileTransferInf ftfinf)
        {
            lock (_objLocker)
            {
                // Only download lists are touched. A Successful job returns to completed. A Failed
                // job returns to in progress with state None and a new download worker. Any other
                // state is just dropped from the deleted list.
                if (FileTransferInfDeletedList.Contains(ftfinf))
                {
                    FileTransferInfDeletedList.Remove(ftfinf);
                    if (ftfinf.FileTransferState == FileTransferState.Successful)
                    {
                        
                        FileTransferInfCompletedList.Add(ftfinf);
                    }
                    else if (ftfinf.FileTransferState == FileTransferState.Failed)
                    {
                        FileTransferInfList.Add(ftfinf);
                        ftfinf.FileTransferState = FileTransferState.None;
                        // Only queues the worker while the lock is held; the worker itself runs
                        // later, outside the lock.
                        ThreadPool.QueueUserWorkItem(new WaitCallback(ftpToClientAsyncWorker_DoWork), ftfinf);
                        
                    }
                }
            }
        }
        #endregion
        #region Dispose

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Disposes the Transfer of each in-progress download and upload; completed and deleted
        /// jobs are left alone.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                foreach (FileTransferInf item in FileTransferInfList)
                {
                    item.Transfer.Dispose();
                }
                
                foreach (FileTransferInf item in UploadFileTransferInfList)
                {
                    item.Transfer.Dispose();
                }
            }
        }

        ~TransferHelper()
        {
            Dispose(true);
        }

        #endregion
        #region ipcount处理
        private void OpenFtp(FtpClient ftp, string user, string password)
        {           
            // Polls once a second until the host gets one of its two slots.
            while (!CanContinueTrans(ftp.Host))
            {
                Thread.Sleep(1000);
            }
            ftp.Open(user, password);
        }
        private void CloseFtp(FtpClient ftp)
        {
            // Close errors are ignored so the slot below is always released.
            try
            {
                ftp.Close();
            }
            catch { 
            }
            this.RemoveIpCount(ftp.Host);
        }

        /// <summary>
        /// HTTP sessions take no host slot, so only the client is closed.
        /// </summary>
        private void CloseHttp(HttpClient ftp)
        {
            try
            {
                ftp.Close();
            }
            catch
            {
            }
        }

        /// <summary>
        /// A host may hold at most two counted sessions. Trace: count 0 is granted and becomes 1; 1
        /// is granted and becomes 2; 2 is refused. An empty host is never granted.
        /// </summary>
        private bool CanContinueTrans(string ip)
        {
            if (string.IsNullOrEmpty(ip))
            {
                return false;
            }
            if (dicIPcount.Keys.Contains(ip))
            {
                if (dicIPcount[ip] > 1)
                {
                    return false;
                }
            }
            lock (ipCountlocker)
            {
                if (dicIPcount.Keys.Contains(ip))
                {
                    dicIPcount[ip] += 1;
                }
                else
                {
                    dicIPcount.Add(ip, 1);
                }
            }
            return true;
        }

        /// <summary>
        /// Lowers a host's count but never below zero; unknown or empty hosts are ignored.
        /// </summary>
        private void RemoveIpCount(string ip)
        {
            if (string.IsNullOrEmpty(ip))
            {
                return;
            }
            lock (ipCountlocker)
            {
                if (dicIPcount.Keys.Contains(ip))
                {
                    if (dicIPcount[ip] <= 1)
                    {
                        dicIPcount[ip] = 0;
                    }
                    else
                    {
                        dicIPcount[ip] -= 1;
                    }
                }
            }
        }

        /// <summary>
        /// Resets every host count, but only when no job is in either in-progress list.
        /// </summary>
        private void ClearIpCount()
        {
            int uploadCount = UploadFileTransferInfList.Count;//上传队列数目
            int downloadCount = FileTransferInfList.Count;//下载队列数目

            if (uploadCount + downloadCount == 0)
            {
                lock (ipCountlocker)
                {
                    dicIPcount.Clear();
                }
            }
        }
        #endregion

        public FileTransferInf StartHtttpTransferFile(string remotefile, string localfile, string showTitle)
        {
            throw new NotImplementedException("不再使用");
        }

        public void StartHtttpTransferFile(FileTransferInf httptransinf)
        {
            throw new NotImplementedException("不再使用");
        }

        /// <summary>
        /// 下载资源时删除已下载资源
        /// </summary>
        /// <param name="ResID">资源ID</param>
        public void DeleResByLoading(string ResID)
        {
            // When something subscribes to TransferTaskDeleByLoading, only the event is raised and
            // the lists are left to the handler. Otherwise the first in-progress download whose ID
            // matches is deleted.
            if (TransferTaskDeleByLoading != null)
            {
                TransferTaskDeleByLoading(this, new TransferTaskDeleEventArgs(ResID));
            }
            else
            {
                List<FileTransferInf> result = FileTransferInfList.Where(item => item.ID == ResID).ToList();
                if (result.Count > 0)
                {
                    DeleteFromFileTransferInfList(result[0]);
                }
            }
        }
    }
}
