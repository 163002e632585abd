/*
 * Supports the homework service by unpacking downloaded homework archives: it optionally decrypts
 * them to a temp file first, checks that every entry stays inside the target directory, and then
 * extracts. It starts and cancels FTP downloads, which are tracked in the shared
 * _downloadingHomeworks list, and runs work on background tasks tied to the shared _tokenSource.
 * Smaller helpers do lenient string-to-number parsing, build temp and homework paths, and replace
 * homework rows by deleting and then re-adding them. Error-note save, delete and sync calls go
 * through the business-layer exception handler. The ExecuteTasck overloads read
 * _tokenSource.Token, so the source must already be set, as InitialTokeSource does. Dispose
 * cancels downloads and the token source before nulling the shared fields.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Web.Security;
using DorlaTo.Common.CharHelper;
using DorlaTo.Common.Crypto;
using DorlaTo.Common.FileHelper;
using DorlaTo.Common.Global;
using DorlaTo.Common.ICore;
using DorlaTo.ICore.Bus;
using DorlaTo.ICore.Dao;
using DorlaTo.ICore.ITransfer;
using DorlaTo.ModelService.Service;
using DorlaTo.Model.Database;
using DorlaTo.Model.Database.Extension;
using DorlaTo.Model.ServerModel;
using DorlaTo.Platform.Core;
using DorlaTo.Platform.Core.App;
using DorlaTo.Platform.Core.Service;
using DorlaTo.Platform.Error;
using DorlaTo.Platform.Util;
using Ionic.Zip;
using log4net;
using Unity;
using DorlaTo.Common;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using RestSharp;

namespace DorlaTo.ModelService.Service
{
    public partial class HomeworkService : IHomeworkBus ,IDisposable
    {
        // 将下载到的zip解压到本地文件系统
        public  void UnZipHomeWork(string dir, string filename, bool isCrypto = true)
        {
            // Without decryption the archive is opened in place; tempname differs from filename
            // only when isCrypto is true, and only then is it deleted afterwards.
            string tempname = filename;
            if (isCrypto)
            {
                // The decrypted copy gets a random 32-hex-digit name in TempDir that keeps the
                // source extension, e.g. a.zip becomes TEMP\3f2a…e9.zip, so concurrent unzips do
                // not collide.
                tempname = $"{TempDir}\\{System.Guid.NewGuid().ToString().Replace("-", "")}{Path.GetExtension(filename)}";
                ICryptoService cryptoService = DorlaTo.Platform.Core.App.MyApp.ServiceLocator.GetInstance<IUnityContainer>().Resolve<ICryptoService>("crypto");
                SignInfo4 signInfo4 = new SignInfo4();
                // Decrypt2 writes the decrypted content of filename to tempname using the single
                // SignInfo4 instance; the zip is then read from that copy.
                cryptoService.Decrypt2(filename, tempname, (new ISignInfo[] { signInfo4 }));
            }
            // Entry names inside the archive are decoded with the GBK code page.
            using (ZipFile file = new ZipFile(tempname, Encoding.GetEncoding("GBK")))
            {
                // Every entry is checked before anything is extracted, so a rejected archive
                // writes no files at all.
                EnsureEntriesInsideDirectory(file, dir);
                // Files that already exist in dir are replaced without prompting.
                file.ExtractAll(dir, ExtractExistingFileAction.OverwriteSilently);
                file.Dispose();
            }
            if(isCrypto)
                FileHelper.DeleteFile(tempname);
        }
        private static void EnsureEntriesInsideDirectory(ZipFile file, string dir)
        {
            // Normalizing to a full path ending in a separator makes the prefix test strict: with
            // base C:\hw\, an entry resolving to C:\hw2\x fails, which a bare C:\hw prefix would
            // accept.
            string baseDir = Path.GetFullPath(dir);
            if (!baseDir.EndsWith(Path.DirectorySeparatorChar.ToString()))
                baseDir += Path.DirectorySeparatorChar;
            foreach (ZipEntry entry in file)
            {
                // GetFullPath collapses ".." segments, so an entry named "..\x.txt" resolves
                // outside baseDir and fails the check below; a rooted entry name makes Combine
                // return that name alone, which also fails.
                string entryPath = Path.GetFullPath(Path.Combine(baseDir, entry.FileName));
                // The comparison ignores letter case, so paths differing only in case still count
                // as inside.
                if (!entryPath.StartsWith(baseDir, StringComparison.OrdinalIgnoreCase))
                    throw new InvalidDataException("Zip entry is outside the target directory: " + entry.FileName);
            }
        }
        private void SetHomeworkState(homework homeworkModel, HomeworkState state)
        {
            // The enum is stored as its numeric value in the long state column.
            homeworkModel.state = (long)state;
        }
        private bool VertiyHomeworkState(homework homeworkModel, HomeworkState state)
        {
            // Compares the stored numeric state with the enum value cast to int.
            return homeworkModel.state == (int)state;
        }

        private DateTime DefaultDateTime
        {
            get
            {
                // new DateTime() equals DateTime.MinValue, midnight of year 1.
                return new DateTime();
            }
        }
        private long GetLongValue(string value)
        {
            // TryParse sets the out value to 0 on failure, so empty, null or malformed input such
            // as "12a" yields 0 instead of throwing; the int and double helpers below behave the
            // same way.
            long l = 0L;
            long.TryParse(value, out l);
            return l;
        }
        private int GetIntValue(string value)
        {
            int i = 0;
            int.TryParse(value, out i);
            return i;
        }
        private double GetDoubleValue(string value)
        {
            double d = 0d;
            double.TryParse(value, out d);
            return d;
        }
        private string GetDateTimeValue(string value)
        {
            // On failure dt is MinValue, so bad input comes back as MinValue's text in the current
            // culture.
            DateTime dt = new DateTime();
            DateTime.TryParse(value, out dt);
            return dt.ToString();
        }
        private string GetRateString(double? d)
        {
            if (!d.HasValue)
                return "";
            // The cast truncates toward zero, so 87.9 gives "87" and -0.5 gives "0"; a missing
            // value gives an empty string.
            return ((int)d.Value).ToString();
        }
        private void CancelDownloading()
        {
            var resourceFileManager = MyApp.ServiceLocator.GetInstance<IUnityContainer>().Resolve<IResourceFileManager>("ResourceTaskManager");
            if (resourceFileManager != null && _downloadingHomeworks != null)
            {
                // The list is copied under the lock and cancellations run on the copy, so the
                // shared list is not enumerated while other threads may change it.
                ResourceFileTaskInf[] sry;
                lock (_downloadingHomeworks)
                {
                    sry = new ResourceFileTaskInf[_downloadingHomeworks.Count];
                    _downloadingHomeworks.CopyTo(sry);
                }
                foreach (var obj in sry)
                {
                    resourceFileManager.CancelBookTask(obj);
                }
            }
        }
        private bool DownloadHomeworkFile(StudentHomeworkNModel homeworkEntity, ResourceFileTaskComHandler handler, Tuple<StudentHomeworkNModel, AutoResetEvent, HomeworkBatch, List<ResourceFileTaskInf>> param, bool stopDownloading)
        {
            // Returns false without starting anything when downloading is stopped or the path is
            // not a .zip; true means a task was started and tracked.
            if (stopDownloading)
                return false;
            string sourcePath = homeworkEntity.filePath;
            // The extension test is case-sensitive, so "a.ZIP" is rejected.
            if (Path.GetExtension(sourcePath) != ".zip")
            {
                _logger.ErrorFormat("作业实体不正确－{0}", sourcePath);
                return false;
            }
            // The download is written to TEMP\<distribute_id>.zip.
            string targetPath = GetDownloadFilePath(homeworkEntity.distribute_id);
            string taskId = homeworkEntity.title;
            string ftpHost = homeworkEntity.ftp_host;
            string ftpPort = homeworkEntity.ftp_port;
            string ftpAccount = homeworkEntity.ftp_user;
            string ftpPassword = homeworkEntity.ftp_pwd;
            FileInfo fileInfo = new FileInfo(sourcePath);

            var resourceFileManager = MyApp.ServiceLocator.GetInstance<IUnityContainer>().Resolve<IResourceFileManager>("ResourceTaskManager");
            FtpServerInf ftpServerInf = new FtpServerInf();
            ftpServerInf.FtpUsername=ftpAccount;
            ftpServerInf.FtpPassword = ftpPassword;
            ftpServerInf.FtpHost = ftpHost;
            // int.Parse throws on a missing or non-numeric port, unlike the lenient helpers above.
            ftpServerInf.FtpHostPort =int.Parse(ftpPort);
            // Leading slashes are stripped, so "/hw/a.zip" becomes the key "hw/a.zip".
            ftpServerInf.Key =homeworkEntity.filePath.TrimStart('/');
            ftpServerInf.Bucket = homeworkEntity.http_url;
            ftpServerInf.TransTp = homeworkEntity.device_type;

            _logger.DebugFormat("下载作业实体数据：{0}->{1}", ftpHost, targetPath);
            PrintString(">>>>>>>>>>>>>>>0 StartftpDownload:{0}-{1}-{2}", homeworkEntity.homework_id, sourcePath, targetPath);
            // The handler and param tuple are handed to the download manager together with the
            // task.
            ResourceFileTaskInf task = resourceFileManager.StartftpDownload(ftpServerInf, sourcePath, targetPath, taskId, handler, param);
            // The task is recorded so that CancelDownloading can cancel it later.
            lock (_downloadingHomeworks)
            {
                _downloadingHomeworks.Add(task);
            }
            return true;
        }
        private  string PrintDateTime(string dt)
        {
            if (dt == "")
                return dt;
            // An empty string passes through unchanged; anything else is parsed and rewritten in
            // the year-month-day 24-hour form.
            return DateTime.Parse(dt).ToString("yyyy-MM-dd HH:mm:ss");
        }
        private void PrintString(string content, params string[] param)
        {
            _logger.DebugFormat(content, param);
        }
        private void PrintException(string content, Exception exception)
        {
            _logger.Error(content, exception);
            // Logs and then rethrows as a new Exception wrapping the original, so callers always
            // see an exception.
            throw new Exception(content, exception);
        }
        private string TempDir
        {
            get
            {
                // Falls back to c:\ when TEMP is unset or names a missing directory;
                // Directory.Exists returns false for null.
                string path = Environment.GetEnvironmentVariable("TEMP");
                if (!Directory.Exists(path))
                    path = "c:\\";
                return path;
            }
        }
        private string GetDownloadFilePath(string fileName)
        {
            return Path.Combine(TempDir, fileName + ".zip");
        }

        private string GetHomeworkFilePath(homework hModel)
        {
            if (hModel == null)
                return null;
            // A null model yields null; otherwise the path is UserHomeworksDir\<homework_id>.
            return GetHomeworkFilePath(hModel.homework_id);
        }

        private string GetHomeworkFilePath(string homeworkId)
        {
            return Path.Combine(GlobalVariant.Instance.UserHomeworksDir, homeworkId);
        }

      
        private static string GenerateTableID()
        {
            // New row ids come from the DAO layer's database tools key generator.
            return MyApp.Facade.DaoLayer().CreateDataBaseTools().GenerateEncKey();
        }

        private string UserID
        {
            get
            {
                // Gives an empty string when no user is set.
                return GlobalVariant.Instance.User == null ? "" : GlobalVariant.Instance.User.id;
            }
        }

        public void Dispose()
        {
            // Downloads and queued tasks are cancelled before the shared fields are cleared,
            // because CancelDownloading reads _downloadingHomeworks.
            CancelDownloading();
            CancelTokeSource();
            NewHomeworkMessaging = null;
            _downloadingHomeworks = null;
            _errorrsSyncContext = null;
        }
        private void InitialTokeSource()
        {
            _tokenSource = new CancellationTokenSource();
        }
        private void CancelTokeSource()
        {
            if (_tokenSource != null)
                _tokenSource.Cancel();
        }
        private void ExecuteTasck(Action function)
        {
            // Each call uses a fresh TaskFactory with default settings; the token stops a
            // not-yet-started task from running, and the check inside the body ends a task already
            // running once cancellation is requested.
            var tf = new TaskFactory();
            var token = _tokenSource.Token;
            tf.StartNew(() =>
            {
                if (token.IsCancellationRequested)
                {
                    token.ThrowIfCancellationRequested();
                }
                function.Invoke();
            }, token);
        }

        private Task<TResult> ExecuteTasck<TResult>(Func<TResult> function)
        {
            var tf = new TaskFactory();
            var token = _tokenSource.Token;
            return tf.StartNew<TResult>(() =>
            {
                if (token.IsCancellationRequested)
                {
                    token.ThrowIfCancellationRequested();
                }
                return function.Invoke();
            }, token);
        }
        private Task<TResult> ExecuteTasck<TResult>(Func<object, TResult> function, object param)
        {
            var tf = new TaskFactory();
            var token = _tokenSource.Token;
            // The state object goes to StartNew and arrives as p instead of being captured by the
            // lambda.
            return tf.StartNew<TResult>((p) =>
            {
                if (token.IsCancellationRequested)
                {
                    token.ThrowIfCancellationRequested();
                }
                return function.Invoke(p);
            }, param, token);
        }


        #region  作业接口
        public void AddTeacherHomeWork(homework model)
        {
            _logger.DebugFormat("保存作业数据表开始");
            var homeworkDao = DorlaTo.Platform.Core.App.MyApp.Facade.DaoLayer().CreateHomeworkDao();
            homework localHomeworkModel = null;
            // Any row with the same homework_id is removed first, so the add replaces it instead
            // of creating a duplicate.
            homeworkDao.TryGetModel(h => h.homework_id == model.homework_id, out localHomeworkModel);
            if (localHomeworkModel != null)
                homeworkDao.DeleteMultiModelSafe(localHomeworkModel);//删除之前的数据

            // A caller-supplied id is kept; a new one is generated only when it is null or empty.
            if (string.IsNullOrEmpty(model.id))
                model.id = GenerateTableID();
            homeworkDao.AddMultiModelSafe(model);
        }

        public void SetHomeWorkState(int state, string homeworkLocalId)
        {
            _logger.DebugFormat("设置当前作业状态");
            var homeworkDao = DorlaTo.Platform.Core.App.MyApp.Facade.DaoLayer().CreateHomeworkDao();
            homework localHomeworkModel = null;
            homeworkDao.TryGetModel(h => h.homework_id == homeworkLocalId, out localHomeworkModel);
            if (localHomeworkModel != null)
                homeworkDao.DeleteMultiModelSafe(localHomeworkModel);//删除之前的数据
            // An unknown homework id leaves nothing to update.
            if (localHomeworkModel == null)
                return;
            localHomeworkModel.state = state;
            // publish_time is overwritten with the local current time whenever the state is set.
            localHomeworkModel.publish_time = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            homeworkDao.AddMultiModelSafe(localHomeworkModel);
        }
        #endregion

        public void SaveErrorNote(string curSubjectId,string resPath, string jsonString)
        {
             
            // Failures are routed to the business-layer handler under SaveErrorNoteError.
            ExcepionHandler.TryCatchBussinessLayer(() =>
            {
                _logger.DebugFormat("保存错题本:{0}", curSubjectId);
                InteranlSaveErrorNote(curSubjectId, resPath, jsonString);
            }, ErrorCode.SaveErrorNoteError, null, null);
        }

        public void DeleteTopic(string subjectId, string errorItemId)
        {
            ExcepionHandler.TryCatchBussinessLayer(() =>
             {
                 _logger.DebugFormat("删除错题项:{0}-{1}", subjectId, errorItemId);
                 InternalDeleteTopic(subjectId, errorItemId);
             }, ErrorCode.DeleteTopicError, null, null);
        }

        public void SyncErrorNote()
        {
            // A non-null context means a sync is already running, so the call returns at once.
            if (this._errorrsSyncContext != null)
                return;
            this._errorrsSyncContext = this.CreateSyncContext();
            ExcepionHandler.TryCatchBussinessLayer(() =>
            {
                _logger.DebugFormat("同步错题本开始");
                InternalSyncErrorNote();
            }
            , ErrorCode.SyncErrorNoteError, null, () => {
                try
                {
                    try
                    {
                        // 根据配置判断，是否保留本次日志
                        if (ConfigAppSettingsHelper.GetInstance().GetBooleanValue("syclogEnable", false))
                        {
                            // The copy goes to TEMP\synclog\<yyMMddHHmm>, giving one folder per
                            // minute, and is made only when the syclogEnable setting is true.
                            FileHelper.CopyDirectory(this.TempSyncPath, Path.Combine(this.TempDir, "synclog\\" + DateTime.Now.ToString("yyMMddHHmm")));
                        }
                        // 删除临时目录文件
                        FileHelper.DeletePath(this.TempSyncPath);
                        // The FTP close sits inside the inner try, so a failure there is logged
                        // and the finally block still clears the context.
                        if (this._errorrsSyncContext.FtpDao != null)
                            this._errorrsSyncContext.FtpDao.Close();
                    }
                    catch (Exception e)
                    {
                        _logger.ErrorFormat("结束错题本同步出现错误！", e);
                    }
                }
                finally
                {
                    // 清空同步上下文
                    this._errorrsSyncContext.Dispose();
                    // Resetting the context to null reopens the guard at the top of SyncErrorNote
                    // for the next call.
                    this._errorrsSyncContext = null;
                    // 尝试清理内存 替代GC强制触发清理
                    Win32Helper.ClearMemorySafe();
                }
            });
        }

        public void CheckErrorInfo()
        {
            InternalCheckErrorInfo();
        }
    }
}
