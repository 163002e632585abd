/*
 * Keeps the per-subject error-note folders under the user's error-note directory in step with an
 * FTP server, and rebuilds the info.json summary that lists every subject. A sync first prepares
 * the temp folders, gets the FTP account and compares the server version.json with the local one.
 * Subjects with a newer server version are downloaded and unzipped into the temp build folder.
 * Dirty subjects are then merged into that build folder, zipped and uploaded, and a new remote
 * version.json is sent. The merged version numbers are written into the build folder, which is
 * copied over the local data before info.json is recounted.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DorlaTo.ICore;
using log4net;
using DorlaTo.ICore.Dao;
using DorlaTo.Model.ViewModel;
using DorlaTo.Platform.Util;
using DorlaTo.Common.FileHelper;
using System.IO;
using DorlaTo.ICore.ITransfer;
using DorlaTo.Common.Global;
using DorlaTo.Model.ServerModel;
using DorlaTo.ICore.Bus;
using Newtonsoft.Json.Linq;
using DorlaTo.Platform.Core.App;
using DorlaTo.Platform.Core.Service;
using Newtonsoft.Json;

namespace DorlaTo.ModelService.Service
{
   public partial class HomeworkService : IHomeworkBus, IDisposable
    {

        
        private ILog _logger = LogManager.GetLogger("moduleHomework");
       
        //历史作业接收箱
        string historyRecords = "history";
        //接收箱文件名
        string hrecourdfile = "record.json";
        #region 基础参数

        /// <summary>
        /// 错误本课程名称
        /// </summary>
        private String[,] _subjects = {
                                      { "100", "语文", "chinese" },{ "103", "数学", "math" },{ "104", "英语", "english" },
                                      { "106", "物理", "physics" },{ "165", "生物", "biology" },{ "107", "化学", "chemistry" },
                                      { "166", "地理", "geography" },{ "265", "历史", "history" },{ "105", "政治", "politics" }
                                                } ;

        /// <summary>
        /// Path set for one subject under an error-note root; callers reuse one instance across the
        /// subject loop by changing only SubjectName, and the upload code points ErrorsPath at temp
        /// folders instead of the user's root.
        /// </summary>
        private class ErrorNoteContext : IDisposable
        {
            public string SubjectName;
            public string ErrorsPath;


            public string InfoPath
            {
                get { return  System.IO.Path.Combine(ErrorsPath,"info.json"); }
            }

            public string VersionPath
            {
                get { return System.IO.Path.Combine(ErrorsPath, "..\\version.json"); }
            }

            public SyncVersion Version;
            
            public ErrorNoteSubjectInfoViewModel Info;

            public string SubjectPath
            {
                get { return Path.Combine(ErrorsPath, SubjectName); }
            }

            /// <summary>
            /// topics.json holds the subject's full topic list; the upload reads it from both the
            /// build and the local copy and merges them.
            /// </summary>
            public string ErrosJsonOldPath
            {
                get
                {
                    return Path.Combine(SubjectPath, "data", "topics.json");
                }
            }

            public string ErrosJsonNewPath
            {
                get
                {
                    return Path.Combine(SubjectPath, "data", "topics.new.json");
                }
            }
            /// <summary>
            /// The local topics.new.json and topics.delete.json are deleted only after a subject's
            /// zip has been uploaded without an exception.
            /// </summary>
            public string ErrosJsonDeletePath
            {
                get
                {
                    return Path.Combine(SubjectPath, "data", "topics.delete.json");
                }
            }

            /// <summary>
            /// Only drops references; nothing is closed. A disposed context must not be reused,
            /// because Path.Combine throws ArgumentNullException on the null ErrorsPath.
            /// </summary>
            public void Dispose()
            {
                SubjectName = null;
                ErrorsPath = null;
                Version = null;
                Info = null;
            }
        }

        /// <summary>
        /// Every context starts at the user's error-note root; contexts aimed at temp folders
        /// overwrite ErrorsPath after this call.
        /// </summary>
        private ErrorNoteContext CreateContext()
        {
            return new ErrorNoteContext()
            {
                ErrorsPath = ErrorsPath
            };
        }


        /// <summary>
        /// Temp layout for one sync run: TmpDir holds downloading, uploading and build subfolders.
        /// Remote paths are built by plain string concatenation, so RemoteErrorsUri must end with
        /// '/', which SetRemoteServerInfo ensures.
        /// </summary>
        private class SyncContext : IDisposable
        {
            public string TmpDir;

            public string ErrorsPath;

            public FtpServerInf FtpInfo;

            public string RemoteErrorsUri;


            public string TmpDownloadingDir
            {
                get { return Path.Combine(TmpDir, "downloading"); }
            }

            public string TmpUploadingDir
            {
                get { return Path.Combine(TmpDir, "uploading"); }
            }

            public string TmpBuildDir
            {
                get { return Path.Combine(TmpDir, "build"); }
            }


            public string RemoteErrorsVersion
            {
                get { return RemoteErrorsUri + "version.json"; }
            }

            public string BuildErrorsVersion
            {
                get { return Path.Combine(TmpBuildDir, "version.json"); }
            }

            public string UpLoadingErrorsVersion
            {
                get { return Path.Combine(TmpUploadingDir, "version.json"); }
            }


            /// <summary>
            /// Same file as ErrorNoteContext.VersionPath, so the next sync reads the version file
            /// that UpdateErrorNote writes.
            /// </summary>
            public string LocalErrorsVersion
            {
                get { return Path.Combine(ErrorsPath, "..\\version.json"); }
            }

            public string InfoPath
            {
                get { return Path.Combine(ErrorsPath, "info.json"); }
            }


            IFtpDao _ftpDao;
            /// <summary>
            /// Created on first access and then reused for the connection, every download and every
            /// upload of the run.
            /// </summary>
            public IFtpDao FtpDao
            {
                get
                {
                    if (_ftpDao == null)
                    {
                        _ftpDao = MyApp.Facade.DaoLayer().CreateFtpDao();
                    }
                    return _ftpDao;
                }
            }

            public void Dispose()
            {
                TmpDir = null;
                ErrorsPath = null;
                FtpInfo = null;
                RemoteErrorsUri = null;
                _ftpDao = null;
            }
        }


        #endregion

        #region 错题本信息相关

        /// <summary>
        /// Rewrites info.json for every subject in _subjects order. No existing info is passed to
        /// GetErrorsInfo. errorCount is taken from the local topics.json and is left as
        /// GetErrorsInfo returned it when that file yields no array.
        /// </summary>
        void UpdateErrorInfo()
        {
            ErrorNoteContext context = CreateContext();
            List<ErrorNoteSubjectInfoViewModel> list = new List<ErrorNoteSubjectInfoViewModel>();
            for (int i = 0; i <= _subjects.GetUpperBound(0); i++)
            {
                var subjectId = _subjects[i, 0];
                var subjectDisp = _subjects[i, 1];
                var subjectName = _subjects[i, 2];
                context.SubjectName = subjectName;
                var subjectInfo = GetErrorsInfo(null, subjectId);
                var data = ReadErrorsNewJson(context.ErrosJsonOldPath);
                subjectInfo.id = subjectId;
                subjectInfo.title = subjectDisp;
                subjectInfo.name = subjectName;
                if (data != null)
                    subjectInfo.errorCount = data.Count;
                list.Add(subjectInfo);
            }
            SaveErrorsInfo(context, list);
        }


        /// <summary>
        /// Creates info.json only when it is missing, creating the errors folder first if needed.
        /// Unlike UpdateErrorInfo it does not read topics.json, so counts are not filled in.
        /// </summary>
        void InternalCheckErrorInfo()
        {
            ErrorNoteContext errorNoteContext = CreateContext();
            if (File.Exists(errorNoteContext.InfoPath)) return;
            if (!Directory.Exists(errorNoteContext.ErrorsPath))
                Directory.CreateDirectory(errorNoteContext.ErrorsPath);
            List<ErrorNoteSubjectInfoViewModel> list = new List<ErrorNoteSubjectInfoViewModel>();
            for (int i = 0; i <= _subjects.GetUpperBound(0); i++)
            {
                var subjectId = _subjects[i, 0];
                var subjectDisp = _subjects[i, 1];
                var subjectName = _subjects[i, 2];
                errorNoteContext.SubjectName = subjectName;
                var subjectInfo = GetErrorsInfo(null, subjectId);
                subjectInfo.id = subjectId;
                subjectInfo.title = subjectDisp;
                subjectInfo.name = subjectName;
                list.Add(subjectInfo);
            }
            SaveErrorsInfo(errorNoteContext, list);
        }


        #endregion

        #region 错题本同步

        /// <summary>
        /// The steps must run in this order. Temp folders are created, the FTP account is resolved,
        /// the connection is opened and the server version.json is downloaded into the build
        /// folder. Subjects are then downloaded, then uploaded, and versions are saved. Last, the
        /// build folder is copied over the local data and info.json is recounted.
        /// </summary>
        void InternalSyncErrorNote()
        {
            
	        CheckSyncTmpDir(_errorrsSyncContext);

	        if (!SetRemoteServerInfo(_errorrsSyncContext))
	        {
		        _logger.DebugFormat("同步错题本结束-ftp连接失败");
		        return;
	        }

	        _errorrsSyncContext.FtpDao.Open(_errorrsSyncContext.FtpInfo);
	        _errorrsSyncContext.FtpDao.DownLoadFile(_errorrsSyncContext.RemoteErrorsVersion, _errorrsSyncContext.BuildErrorsVersion);


	        // The server file was just downloaded into the build folder; the same path is later
	        // overwritten with the merged local versions.
	        JObject severVersion = ReadErrorsVersion(_errorrsSyncContext.BuildErrorsVersion);
	        JObject localVer = ReadErrorsVersion(_errorrsSyncContext.LocalErrorsVersion);
	        JArray localInfo = ReadErrorsInfo(_errorrsSyncContext.InfoPath);

	        List <int> downloadingIndexList= new List<int>();
	        List<int> uploadingIndexList= new List<int>();
	        Dictionary <string, SyncVersion> verList=new Dictionary<string, SyncVersion>();
	        List<ErrorNoteSubjectInfoViewModel> infoList = new List<ErrorNoteSubjectInfoViewModel>();

	        for (int i = 0; i <= _subjects.GetUpperBound(0); i++)
	        {
		        var subjectId = _subjects[i, 0];
		        var subjectDisp = _subjects[i, 1];
		        var subjectName = _subjects[i, 2];
		        var serverVer = GetErrorsVersion(severVersion, subjectId);
		        var localSubjectVer = GetErrorsVersion(localVer, subjectId);
		        // Each local version object keeps a reference to its server counterpart. Upload
		        // can then bump the server numbers, and the download step can copy them back into
		        // the local entry.
		        localSubjectVer.ServerVer = serverVer;
		        verList.Add(subjectId, localSubjectVer);

		        var subjectInfo = GetErrorsInfo(localInfo, subjectId);
		        subjectInfo.id = subjectId;
		        subjectInfo.title = subjectDisp;
		        subjectInfo.name = subjectName;
		        
		        infoList.Add(subjectInfo);

		        // Only 1 starts a download; -1 is only logged and any other result does nothing,
		        // so that subject keeps its local data.
		        var checkRet = serverVer.CompareTo(localSubjectVer);
		        if (checkRet == 1)
		        {
			        downloadingIndexList.Add(i);
		        }
		        else if (checkRet == -1)
		        {
			        _logger.DebugFormat("同步错题本结束-服务器版本比本地版本低有错误！");
		        }

		        // Checked independently of the version comparison, so a subject can be both
		        // downloaded and uploaded in one run. Because downloads run first, the upload
		        // merge starts from the fresh server copy.
		        if (localSubjectVer.Dirty)
		        {
			        uploadingIndexList.Add(i);
		        }
	        }

	        // Shared by the download and upload steps: a subject whose download failed is skipped
	        // by the upload and keeps its old local version numbers.
	        List<int> exceptionList = new List<int>();

	        if (downloadingIndexList.Count != 0)
		        DownloadingErrorNote(_errorrsSyncContext, downloadingIndexList, exceptionList);


	        if (uploadingIndexList.Count != 0)
		        UploadingErrorNote(_errorrsSyncContext, uploadingIndexList, exceptionList, verList);

	        // Example: server at 5/2 and local at 3/0 with no upload. The local entry becomes 5/2.
	        // If the subject was also uploaded, ServerVer was already bumped to 6/0, so the local
	        // entry ends up 6/0 either way.
	        foreach (var downloadedIndex in downloadingIndexList)
	        {
		        if (exceptionList.Contains(downloadedIndex))
			        continue;
		        var downloadedVer = verList[_subjects[downloadedIndex, 0]];
		        downloadedVer.SyncNumber = downloadedVer.ServerVer.SyncNumber;
		        downloadedVer.UpdateNumber = downloadedVer.ServerVer.UpdateNumber;
	        }
	        // The merged local numbers replace the downloaded server version.json in the build
	        // folder; UpdateErrorNote then copies this file to the local version path.
	        SaveErrorsVersion(_errorrsSyncContext.BuildErrorsVersion, verList);

	        // Copy first, then recount, so the errorCount values come from the topics.json files
	        // just copied in.
	        UpdateErrorNote(_errorrsSyncContext);
	        UpdateErrorInfo();
        }


        /// <summary>
        /// Merges each dirty subject's local topics into the build copy, zips it into the uploading
        /// folder and sends it. SyncVersion is a reference type, so both dictionaries hold the same
        /// objects as verList and its ServerVer entries; the increments below are therefore seen by
        /// the caller.
        /// </summary>
        void UploadingErrorNote(SyncContext context, List<int> uploadingIndexList, List<int> exceptionList, Dictionary<string,SyncVersion> verList)
        {
	        var uploadingContext= CreateContext();
	        var buildTmpCtx = CreateContext();
	        var localCtx = CreateContext();
	        uploadingContext.ErrorsPath = context.TmpUploadingDir;
	        buildTmpCtx.ErrorsPath = context.TmpBuildDir;
	        localCtx.ErrorsPath = ErrorsPath;

	        Dictionary<string, SyncVersion> serverVerL=new Dictionary<string, SyncVersion>();
	        Dictionary<string, SyncVersion> uploadingVerL=new Dictionary<string, SyncVersion>();

	        foreach (var subji in verList.Keys)
	        {
		        var localSubjectVerq = verList[subji];
		        uploadingVerL.Add(subji, localSubjectVerq);
		        serverVerL.Add(subji, localSubjectVerq.ServerVer);
	        }

	        foreach (var uploadingIndex in uploadingIndexList)
	        {
		        if (exceptionList.Contains(uploadingIndex))
			        continue;
		        var subjectId = _subjects[uploadingIndex, 0];
		        var subjectDisp = _subjects[uploadingIndex, 1];
		        var subjectName = _subjects[uploadingIndex, 2];
		        var fileName = subjectName + ".zip";
		        var remoteFilePath = context.RemoteErrorsUri + fileName;

		        var zipFolder = Path.Combine(uploadingContext.ErrorsPath, fileName);
		        var buildSubjectFolder = Path.Combine(context.TmpBuildDir, subjectName);

		        _logger.DebugFormat("上传错题本-" + subjectName);

		        uploadingContext.SubjectName = subjectName;
		        buildTmpCtx.SubjectName = subjectName;
		        localCtx.SubjectName = subjectName;

		        // The build copy is the server data if this run downloaded it, otherwise whatever
		        // the build folder already holds for the subject.
		        JArray buildTmpSubjectArray = ReadErrorsNewJson(buildTmpCtx.ErrosJsonOldPath);
		        JArray localSubjectArray = ReadErrorsNewJson(localCtx.ErrosJsonOldPath);

		        buildTmpSubjectArray = MergeErrorList
			        (buildTmpCtx, localCtx.SubjectPath, buildTmpSubjectArray, localSubjectArray, false);
		        // Pending deletions from the local topics.delete.json are applied to the merged
		        // list before it is saved.
		        MergeDeleteTopic(buildTmpSubjectArray, localCtx.ErrosJsonDeletePath);
		        
		        SetTopicCount(localCtx, buildTmpSubjectArray);

		        var serverSubjectVer = uploadingVerL[subjectId];
		        var severVer = serverVerL[subjectId];

		        try
		        {
			        // An empty merged list uploads nothing, leaves the versions unchanged and
			        // keeps the local pending files; the subject is not marked as failed.
			        if (buildTmpSubjectArray.Count != 0)
			        {
				        var subDir = Path.GetDirectoryName(buildTmpCtx.ErrosJsonOldPath);
				        FileHelper.CreateDirectoy(subDir);
				        FileHelper.CreateDirectoy(Path.GetDirectoryName(zipFolder));
				        SaveErrorsNewJson(buildTmpCtx.ErrosJsonOldPath, buildTmpSubjectArray);
				        // The whole subject folder in the build area is zipped without encryption,
				        // and the result is placed under the uploading folder.
				        ZipDir(buildTmpCtx.SubjectPath, zipFolder, "", false);

				        context.FtpDao.UploadFile(remoteFilePath, zipFolder);
				        FileHelper.DeleteFile(localCtx.ErrosJsonNewPath);
				        FileHelper.DeleteFile(localCtx.ErrosJsonDeletePath);

				        // Example: server SyncNumber 4 becomes 5 with UpdateNumber 0, and the
				        // local entry is given the same 5/0 so both sides agree.
				        severVer.SyncNumber++;
				        severVer.UpdateNumber = 0;

				        serverSubjectVer.SyncNumber = severVer.SyncNumber;
				        serverSubjectVer.UpdateNumber = severVer.UpdateNumber;
			        }
		        }
		        catch (Exception ex)
		        {
			        // Deleting the half-built subject folder keeps UpdateErrorNote from copying it
			        // over the local data.
			        _logger.ErrorFormat("构建错题本错误-" + subjectName, ex);
			        FileHelper.DeletePath(buildSubjectFolder);
			        if (!exceptionList.Contains(uploadingIndex))
				        exceptionList.Add(uploadingIndex);
		        }
	        }
	        // The remote version.json is uploaded even when every subject failed or was empty; it
	        // then carries the unchanged server numbers.
	        var remoteFileVerPath = context.RemoteErrorsUri + "version.json";
	        // The server numbers are uploaded as the remote version.json. The local numbers go into
	        // the build folder's version.json when the sync saves verList after the downloads, and
	        // UpdateErrorNote then copies it to the local version file.
	        SaveErrorsVersion(context.UpLoadingErrorsVersion, serverVerL);
	        context.FtpDao.UploadFile(remoteFileVerPath, context.UpLoadingErrorsVersion);

	        uploadingContext.Dispose();
	        buildTmpCtx.Dispose();
	        localCtx.Dispose();
        }

        /// <summary>
        /// Each listed subject's zip is downloaded into the downloading folder and unzipped,
        /// without encryption, into build/&lt;subject&gt;. A failure is logged and recorded in
        /// exceptionList, and the loop continues with the next subject.
        /// </summary>
        void DownloadingErrorNote(SyncContext context, List<int> downloadingIndexList, List<int> exceptionList)
        {
	        foreach (var downloadingVer in downloadingIndexList)
	        {
		        var subjectId = _subjects[downloadingVer, 0];
		        var subjectDisp = _subjects[downloadingVer, 1];
		        var subjectName = _subjects[downloadingVer, 2];

		        _logger.DebugFormat("下载错题本-" + subjectName);

		        var zipFilName = subjectName + ".zip";
		        var remoteFilePath = context.RemoteErrorsUri + zipFilName;
		        var tmpFilePath = Path.Combine(context.TmpDownloadingDir, zipFilName);
		        var downloadingFilePath = Path.Combine(context.TmpDownloadingDir, subjectName);
		        var buildTmpZipDirPath = Path.Combine(context.TmpBuildDir, subjectName);
		        try
		        {
			        context.FtpDao.DownLoadFile(remoteFilePath, tmpFilePath);
			        UnZipDir(buildTmpZipDirPath, tmpFilePath, "", false);

		        }
		        catch (Exception e)
		        {
			        _logger.ErrorFormat("下载错题本错误-" + subjectName, e);
			        exceptionList.Add(downloadingVer);
		        }
	        }
        }

        /// <summary>
        /// Copies the build folder into the user's error-note root and its version.json to the
        /// local version path. Any exception is only logged, so the sync still goes on to recount
        /// info.json.
        /// </summary>
        void UpdateErrorNote(SyncContext context)
        {
	        try
	        {
		        ErrorNoteContext errorNoteContext = CreateContext();
		        ErrorNoteContext versionContext = CreateContext();
		        var buildDirs = Directory.GetDirectories(context.TmpDir);
		        foreach (var buildDir in buildDirs)
		        {
			        // The build folder is copied only if an entry of GetDirectories spells its
			        // path exactly like TmpBuildDir.
			        if (buildDir == context.TmpBuildDir)
			        {
				        FileHelper.CopyDirectory(buildDir, ErrorsPath);
				        break;
			        }
		        }
		        var buildTmpVersion = context.BuildErrorsVersion;
		        FileHelper.CopyFile(buildTmpVersion, versionContext.VersionPath);
		        errorNoteContext.Dispose();
		        versionContext.Dispose();
	        }
	        catch (Exception e)
	        {
		        _logger.ErrorFormat("更新错题本错误-", e);
	        }
        }
        #endregion

        #region  同步相关函数
        /// <summary>
        /// Fills context.FtpInfo, which CreateSyncContext has already created. It returns false
        /// when the service gives no account and uses only the first account otherwise. A lookup
        /// exception is rethrown wrapped in a new exception, and a non-numeric port makes int.Parse
        /// throw outside the try.
        /// </summary>
        bool SetRemoteServerInfo(SyncContext context)
        {
            _logger.InfoFormat("错题本同步：获取远程ftp信息");
            ErrorNoteFtpInfo ftpInfo = null;
            try
            {
                ErrorNoteFtpNModel ftpNModel = MyApp.Facade.DaoLayer().CreateNetworkDao()
                                        .GetErrorNoteFtpInfo(GlobalVariant.Instance.User.id,
                                               GlobalVariant.Instance.User.org_id);
                if (ftpNModel == null || ftpNModel.result == null || ftpNModel.result.Count ==0)
                    return false;
                ftpInfo = ftpNModel.result[0];
            }
            catch (Exception e)
            {
                throw new Exception("获取FTP信息失败", e);
            }

            context.FtpInfo.FtpUsername = ftpInfo.ftpUser;
            context.FtpInfo.FtpPassword = ftpInfo.ftpPWD;
            context.FtpInfo.FtpHost = ftpInfo.ftpHost;
            context.FtpInfo.FtpHostPort = int.Parse(ftpInfo.ftpPort);
            string ftpRelateUrl = "";
            string relativeUrl = "";
            if (ftpInfo.ftpRelativeURL != null)
            {
                ftpRelateUrl = ftpInfo.ftpRelativeURL.TrimEnd('/');
            }
            if (ftpInfo.relativeURL != null)
            {
                relativeUrl = ftpInfo.relativeURL.Trim('/');
            }
            // Trailing slashes are removed from ftpRelativeURL, and all surrounding slashes from
            // relativeURL, and two non-empty parts are joined by one slash. For example, "errors/"
            // with a null relativeURL gives "/errors/", and "errors/" with "/u1/" gives "/errors/u1/".
            context.RemoteErrorsUri = string.Format(ftpRelateUrl == "" || relativeUrl == "" ? "/{0}{1}/" : "/{0}/{1}/", ftpRelateUrl, relativeUrl);
            return true;
        }


			/// <summary>
			/// FtpInfo must be non-null here because SetRemoteServerInfo writes its fields without
			/// creating it.
			/// </summary>
			SyncContext CreateSyncContext()
        {
            return new SyncContext()
            {
                TmpDir = TempSyncPath,
                ErrorsPath = ErrorsPath,
                FtpInfo = new FtpServerInf()
            };
        }
        #endregion


        #region 基础路径
        /// <summary>
        /// Must run before the version download, which writes into the build folder; existing
        /// folders are left as they are.
        /// </summary>
        void CheckSyncTmpDir(SyncContext context)
        {
            FileHelper.CreateDirectoy(context.TmpDir);
            FileHelper.CreateDirectoy(context.TmpDownloadingDir);
            FileHelper.CreateDirectoy(context.TmpUploadingDir);
            FileHelper.CreateDirectoy(context.TmpBuildDir);
        }

        /// <summary>
        /// Every local error-note path in the sync is derived from this per-user folder.
        /// </summary>
        string ErrorsPath
        {
            get { return GlobalVariant.Instance.UserErrorNoteDir; }
        }

        /// <summary>
        /// The trailing backslash is kept in TmpDir; Path.Combine appends the subfolder names after
        /// it.
        /// </summary>
        string TempSyncPath
        {
            get { return Path.Combine(TempDir, @"sync\"); }
        }

        /// <summary>
        /// The data and file subfolders are created only together with a new subject folder; an
        /// existing subject folder that lacks them is not completed.
        /// </summary>
        void CheckErrorNoteDir(string dirName)
        {
            var errorsDir = Path.Combine(ErrorsPath, dirName);
            if (!Directory.Exists(errorsDir))
            {
                Directory.CreateDirectory(errorsDir);
                CreateErrorResDir(errorsDir);
            }
        }

        void CreateErrorResDir(string dirName)
        {
            var datadir = Path.Combine(dirName, "data");
            var filedir = Path.Combine(dirName, "file");
            FileHelper.CreateDirectoy(datadir);
            FileHelper.CreateDirectoy(filedir);
        }


        #endregion

        #region 序列化

        /// <summary>
        /// The result stays default(T), null for JArray, unless the delegate gets as far as the
        /// assignment.
        /// </summary>
        T DeserializeJsonObject<T>(string jsonString)
        {
            T topics=default(T);
            ExcepionHandler.TryCatchBussinessLayer(
              () =>
              {
                  topics = JsonConvert.DeserializeObject<T>(jsonString);
              });
            return topics;
        }

        /// <summary>
        /// Null or empty text returns null without calling the deserializer, which callers treat as
        /// having no topics.
        /// </summary>
        JArray JArrayFromJsonString(string jsonString)
        {
            if (string.IsNullOrEmpty(jsonString))
                return null;
            return DeserializeJsonObject<JArray>(jsonString);
        }

        #endregion
        #region 文件处理
        /// <summary>
        /// Encryption is on by default; the sync passes false for both zipping and unzipping. prex
        /// only prefixes the log line.
        /// </summary>
        void ZipDir(string dir, string zipFile,string prex="",bool isCrypto=true)
        {
            ZipHomework(dir, zipFile, isCrypto);
            _logger.InfoFormat("{2}:压缩文件夹{0}-{1}",dir,zipFile,prex);
        }

        /// <summary>
        /// dir is the target folder to extract into and zipFile is the archive being read.
        /// </summary>
        void UnZipDir(string dir, string zipFile, string prex="", bool isCrypto = true)
        {
	        UnZipHomeWork(dir, zipFile, isCrypto);
            _logger.InfoFormat("{2}:解压文件夹{0}-{1}", dir, zipFile,prex);
        }

        void CopyFile(string srcFile, string tarFile, string prex = "")
        {
            FileHelper.CopyFile(srcFile, tarFile);
            _logger.InfoFormat("{2}:拷贝文件{0}-{1}", srcFile, tarFile, prex);
        }  


        #endregion




        /// <summary>
        /// Orders time strings chronologically, so an ascending sort puts the earliest first.
        /// DateTime.Parse uses the current culture and throws on text it cannot read.
        /// </summary>
        internal class HomeworkCompare : IComparer<string>
        {
            public int Compare(string x, string y)
            {
                DateTime xd = DateTime.Parse(x);
                DateTime yd = DateTime.Parse(y);
                if (yd == xd)
                    return 0;
                else if (yd > xd)
                    return -1;
                return 1;
            }
        }
    }
}
