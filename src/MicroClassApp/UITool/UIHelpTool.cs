/*
 * Runs the local video library and its cloud-drive side: rows in the SQLite table
 * teach_Microclass_Data are read, renamed, soft-deleted and inserted, drive operations go through
 * HTTP requests built on a shared appRequest prefix, and file transfers go through AliyunToolHelp.
 * The constructor opens the database and, when the network is up, loads the first storage device
 * into InfoMsg and copies its fields into AliyunToolHelp's static settings, so transfers depend on
 * that step. Uploads and downloads run on the thread pool and report through the UpLoadcp and
 * DownLoadcp events. Many methods catch exceptions and report failure through return values or
 * swallow it.
 */
using MicroClassApp.AliyunOp;
using MicroClassApp.DBTool;
using MicroClassApp.Define;
using MicroClassApp.Entity;
using MicroClassApp.WebRequestHelp.HttpTool;

using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows;
using log4net;
using Microsoft.Win32;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;


namespace MicroClassApp.UITool
{
    public class UIHelpTool
    {
        /// <summary>
        /// Logger under the name "MainWindow"; only GetData writes to it, logging the exception
        /// before rethrowing.
        /// </summary>
        private static ILog _logger = LogManager.GetLogger("MainWindow");
        #region "MyProperty"
        private string DBName = "MicroClassManager.db3";
        /// <summary>
        /// Created once in the constructor over DB\MicroClassManager.db3 under the application base
        /// directory; every SQL method here goes through it.
        /// </summary>
        private SQLiteDBHelper g_DbHelper = null;
        /// <summary>
        /// Query prefix for every drive request except file listing; callers append serviceId and a
        /// param payload.
        /// </summary>
        private string g_publicRequstStr = "appRequest?platformKey=" + ALLDefine.PLATFORM_KEY + "&appKey=" + ALLDefine.APP_KEY + "&";
        /// <summary>
        /// Same prefix but with PLATFORM_KEY_QUERY instead of PLATFORM_KEY; only GetSkyDriveFile
        /// uses it.
        /// </summary>
        private string g_publicRequstStrQuery = "appRequest?platformKey=" + ALLDefine.PLATFORM_KEY_QUERY + "&appKey=" + ALLDefine.APP_KEY + "&";
        /// <summary>
        /// First device returned by GetAliyunMsg, or null when offline or the request failed.
        /// RunUpLoad returns early when it is null, and the download method ends in its catch.
        /// </summary>
        public DriveInfoMsg InfoMsg { get; set; }
        /// <summary>
        /// Page count from the last GetData call whose query returned a second table, rounded up;
        /// other calls leave it unchanged.
        /// </summary>
        public int Total = 0;
        public bool g_result = false;
        #region 事件对象
        /// <summary>
        /// Raised with a stage string, the transfer's control and a number. RunUpLoad raises
        /// "start" itself and passes the delegate to AliyunToolHelp for later reports, so handlers
        /// run on a pool thread.
        /// </summary>
        public event UpLoadComple UpLoadcp;
        /// <summary>
        /// Raised on a pool thread with "start" before a download and "comple" after its row is
        /// saved; the delegate is also passed to AliyunToolHelp.
        /// </summary>
        public event DownLoadComple DownLoadcp;
        #endregion
        #endregion
        #region "构造"
        public UIHelpTool()
        {
            // The database must be open before any other member runs SQL, so it is created first.
            g_DbHelper = new SQLiteDBHelper(AppDomain.CurrentDomain.BaseDirectory + "DB\\" + DBName);
            // The device lookup is a blocking HTTP call, and it is skipped entirely when
            // NetManager reports no network.
            if (NetManager.CheckNetStatus())
            {
                GetAliyunMsg();
            }
            // AliyunToolHelp's settings are static, so each construction that finds a device
            // overwrites them for every instance; without a device they keep their earlier values.
            if (InfoMsg != null)
            {
                AliyunToolHelp.accessKeyId = this.InfoMsg.ftpUser;
                AliyunToolHelp.accessKeySecret = this.InfoMsg.ftpPWD;
                AliyunToolHelp.endPoint = this.InfoMsg.ftpHost;
            }
        }
        #endregion
        /// <summary>
        /// Doubles single quotes so a value can sit inside a quoted SQL literal; for example it's
        /// becomes it''s, and null passes through as null.
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
        #region "获得数据"
        /// <summary>
        /// 获得数据
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public List<VideoEntity> GetData(OPType type, string sql)
        {
            try
            {
                List<VideoEntity> result = null;
                // The SQL text runs as given, with no parameters; the first result table must have
                // every column read below.
                DataSet ds = g_DbHelper.ExecuteDataSet(sql, null);
                // Null is returned when the query yields no tables, while an empty first table
                // gives an empty list.
                if (ds != null && ds.Tables.Count > 0)
                {
                    result = new List<VideoEntity>();
                    for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                    {
                        VideoEntity entity = new VideoEntity();
                        // int.Parse throws on an empty or non-numeric value; the catch logs and
                        // rethrows, so one bad row fails the whole call.
                        entity.MyId = int.Parse(ds.Tables[0].Rows[i]["Id"].ToString());
                        entity.VideoName = ds.Tables[0].Rows[i]["VideoName"].ToString();
                        entity.VideoLen = ds.Tables[0].Rows[i]["VideoLen"].ToString();
                        entity.VideoPath = ds.Tables[0].Rows[i]["VideoPath"].ToString();
                        entity.UserId = ds.Tables[0].Rows[i]["UserId"].ToString();
                        entity.VideoSize = ds.Tables[0].Rows[i]["VideoSize"].ToString();
                        entity.VideoType = int.Parse(ds.Tables[0].Rows[i]["VideoType"].ToString());
                        entity.CreateTime = ds.Tables[0].Rows[i]["CreateTime"].ToString();
                        // MyCreateTime mirrors CreateTime so that views bound to the dependency
                        // property can show it.
                        entity.MyCreateTime = entity.CreateTime;
                        entity.IsDel = int.Parse(ds.Tables[0].Rows[i]["IsDel"].ToString());
                        result.Add(entity);
                    }
                    // A second result table is read as the total row count in its first cell and
                    // turned into a page count by rounding up. With PAGENUM at 10, a total of 25
                    // gives 25/10 = 2 with remainder 5, so 3 pages.
                    if (ds.Tables.Count > 1)
                    {
                        var total = int.Parse(ds.Tables[1].Rows[0][0].ToString());
                        int num = total / ALLDefine.PAGENUM;
                        if (total % ALLDefine.PAGENUM != 0)
                        {
                            num++;
                        }
                        this.Total = num;
                    }
                }
                return result;
            }
            catch (Exception ex)
            {
                _logger.Error(ex.ToString());
                throw;
            }

        }
        #endregion
        #region "删除视频"
        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="ve"></param>
        /// <returns></returns>
        public bool Delete(VideoEntity ve)
        {
            int id = ve.MyId;
            // This is a soft delete: the row stays and only IsDel becomes 1. True is returned
            // whenever the update does not throw, whatever number of rows it changed.
            string sql = "update teach_Microclass_Data set IsDel = 1 where Id={0};";
            sql = string.Format(sql, id);
            try
            {
                int res = g_DbHelper.ExecuteNonQuery(sql, null);
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }
        #endregion
        #region "获得视频第一帧为视频封面"
        public string GetVideoImage(VideoEntity ve)
        {
            string imagepath = "";
            using (Process p = new Process())
            {
                p.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;// hide the process window
                p.StartInfo.UseShellExecute = false;
                p.StartInfo.ErrorDialog = false;
                p.StartInfo.CreateNoWindow = true;

                p.StartInfo.RedirectStandardError = true;
                // ffmpeg.exe must sit in the application base directory, or Start throws out of
                // this method.
                p.StartInfo.FileName = AppDomain.CurrentDomain.BaseDirectory + "ffmpeg.exe";
                // A new GUID name per call keeps images from different videos apart; the
                // VideoImage folder must already exist for ffmpeg to write there.
                imagepath = AppDomain.CurrentDomain.BaseDirectory + "\\VideoImage\\" + Guid.NewGuid().ToString() + ".jpg";
                // -y overwrites, -f image2 writes a still image, -t 0.001 limits output to the
                // opening instant and -s scales to 352x240; both paths are quoted so spaces
                // survive.
                p.StartInfo.Arguments = "-i \"" + ve.VideoPath + "\"  -y -f image2 -t 0.001 -s 352x240 \"" + imagepath + "\"";
                p.Start();
                // Standard error is drained to the end before waiting so that ffmpeg cannot block
                // on a full pipe; the wait then lasts at most 1000 ms.
                StreamReader reader = p.StandardError;
                string Result = reader.ReadToEnd();
                p.WaitForExit(1000);
            }
            // The path is returned without checking that the image was written.
            return imagepath;
        }
        #endregion
        #region "编辑视频"
        public bool Edit(VideoEntity ve)
        {
            string sql = "update MAIN.[teach_Microclass_Data] set videoname = '{0}' where Id ={1};";
            // The name passes through SqlText so quotes in it stay inside the literal. Any
            // exception gives false, and success does not depend on a row matching.
            sql = string.Format(sql, SqlText(ve.VideoName), ve.MyId);
            try
            {
                int res = g_DbHelper.ExecuteNonQuery(sql, null);
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }
        #endregion
        #region "导出视频"
        public bool OutPut(VideoEntity ve)
        {
            string srcpath = ve.VideoPath;
            // Nothing happens for a missing source file.
            if (File.Exists(srcpath))
            {
                var fi = new FileInfo(srcpath);
                SaveFileDialog sfd = new SaveFileDialog();
                sfd.FileName = fi.Name;
                // The filter offers only the source extension; for a .mp4 file it is
                // "(*.mp4)|*.mp4".
                sfd.Filter = string.Format("(*{0})|*{1}", fi.Extension, fi.Extension);
                var result = sfd.ShowDialog();
                if (result.HasValue && result.Value)
                {
                    string destPath = sfd.FileName;
                    // An existing target is overwritten, and copy errors are not caught, so they
                    // propagate to the caller.
                    File.Copy(srcpath, destPath, true);
                    MessageBox.Show("导出成功");
                }
            }
            // Every path returns false, including after a successful export.
            return false;
        }
        #endregion
        #region "播放视频"
        public void Play(VideoEntity ve)
        {
            if (File.Exists(ve.VideoPath))
            {
                // The file opens in the program the shell associates with its extension; a missing
                // file is silently ignored.
                Process.Start(ve.VideoPath);
            }
        }
        #endregion
        #region "导入视频"
        /// <summary>
        /// 导入
        /// </summary>
        /// <param name="ve"></param>
        /// <returns></returns>
        public bool Import(VideoEntity ve)
        {
            OpenFileDialog openDialog = new OpenFileDialog();
            openDialog.Filter = "AVI文件|*.avi;*.mp4";
            var result = openDialog.ShowDialog();
            // A cancelled dialog returns false before anything is copied or inserted.
            if (!result.HasValue || !result.Value)
            {
                return false;
            }
            // Imported copies live in VideoWarehous under the application base directory, created
            // on first use; a file with the same name there is overwritten.
            string destDir = AppDomain.CurrentDomain.BaseDirectory + "VideoWarehous";
            if (!Directory.Exists(destDir))
            {
                Directory.CreateDirectory(destDir);
            }
            string srcPath = openDialog.FileName;
            string filename = destDir + "\\" + Path.GetFileName(srcPath);
            string MyVideoName = Path.GetFileNameWithoutExtension(srcPath);
            try
            {
                File.Copy(srcPath, filename, true);

                string createDate = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                FileInfo fi = new FileInfo(srcPath);
                long size = fi.Length;
                // Size and length come from the source file, which matches the copy just made; for
                // example 1536 bytes is stored as "1.50 K".
                string Mysize = CountSize(size);
                var VideoLen = GetMediaTimeLen(srcPath);
                // VideoType 2 marks rows added by import, while DowdLoadFileAsyns uses 3; IsDel 0
                // means not soft-deleted.
                int VideoType = 2;
                int IsDel = 0;
                string sql = "INSERT INTO teach_Microclass_Data (Id,UserId, VideoPath,CreateTime,VideoLen,VideoType,IsDel,VideoSize,VideoName) VALUES (NULL,'{0}', '{1}','{2}','{3}',{4},{5},'{6}','{7}')";
                // A null length from a failed lookup formats as empty text, so the column gets ''.
                sql = string.Format(sql, ALLDefine.USER_ID, SqlText(filename), createDate, SqlText(VideoLen), VideoType, IsDel, Mysize, SqlText(MyVideoName));
                int res = g_DbHelper.ExecuteNonQuery(sql, null);
                // The result window appears only when the insert changed a row; the method still
                // returns true unless something threw.
                if (res > 0)
                {
                    ResultWindow rw = new ResultWindow("导入成功！");
                    rw.Topmost = true;
                    rw.Show();
                }

            }
            catch (Exception)
            {
                // A failure after the copy also gives false, and the copied file then remains
                // without a row.
                return false;
            }
            return true;
        }
        private string GetMediaTimeLenByCmd(string path)
        {
            using (Process p = new Process())
            {
                p.StartInfo.UseShellExecute = false;
                p.StartInfo.ErrorDialog = false;
                p.StartInfo.RedirectStandardError = true;
                p.StartInfo.FileName = AppDomain.CurrentDomain.BaseDirectory + "ffmpeg.exe";
                p.StartInfo.Arguments = " -i \"" + path + "\"";
                p.Start();
                StreamReader reader = p.StandardError;
                string Result = reader.ReadToEnd();
                p.WaitForExit(1000);

                if (!String.IsNullOrEmpty(Result))
                {
                    return Result.Substring(Result.IndexOf("Duration= ") + "Duration= ".Length, "00=00=00".Length);
                }
            }
            return "";
        }
        /// <summary>
        /// 获得视频时间长度
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public string GetMediaTimeLen(string path)
        {
            try
            {
                // Creates the Windows Shell COM object from its class id and uses its folder
                // details to read file metadata.
                Shell32.Shell shell = (Shell32.Shell)Activator.CreateInstance(Type.GetTypeFromCLSID(new Guid("13709620-C279-11CE-A49E-444553540000")));  //defined by Windows 

                // 所在文件夹必须存在
                Shell32.Folder folder = shell.NameSpace(path.Substring(0, path.LastIndexOf(@"\")));

                // 取出文件
                Shell32.FolderItem fileItem = folder.ParseName(path.Substring(path.LastIndexOf(@"\") + 1));

                // The folder is everything before the last backslash and the name everything after
                // it. The detail column index differs by system: 27 when the OS major version is 6
                // or higher, 21 below that. The shell's text is returned as is.
                if (Environment.OSVersion.Version.Major >= 6)  //VISTA以上版本
                {
                    return folder.GetDetailsOf(fileItem, 27);
                }
                else     //VISTA以下版本
                {
                    return folder.GetDetailsOf(fileItem, 21);
                }
            }
            catch
            {
                // Any failure returns null, for example a path with no backslash (Substring gets
                // -1) or a missing folder.
                return null;
            }
        }
        public string CountSize(long Size)
        {
            string m_strSize = "";
            long FactSize = 0;
            FactSize = Size;
            // Thresholds are 1024, 1024² and 1024³ bytes, always with two decimals. For example
            // 500 gives "500.00 Byte", 1536 gives "1.50 K" and 3221225472 gives "3.00 G"; a
            // negative size lands in the Byte case.
            if (FactSize < 1024.00)
                m_strSize = FactSize.ToString("F2") + " Byte";
            else if (FactSize >= 1024.00 && FactSize < 1048576)
                m_strSize = (FactSize / 1024.00).ToString("F2") + " K";
            else if (FactSize >= 1048576 && FactSize < 1073741824)
                m_strSize = (FactSize / 1024.00 / 1024.00).ToString("F2") + " M";
            else if (FactSize >= 1073741824)
                m_strSize = (FactSize / 1024.00 / 1024.00 / 1024.00).ToString("F2") + " G";
            return m_strSize;
        }
        #endregion
        #region "上传视频到阿里云服务器"
        /// <summary>
        /// 上传文件到阿里云服务器
        /// </summary>
        /// <param name="ve"></param>
        /// <returns></returns>
        public bool UploadFile(VideoEntity ve, MyUserCon con)
        {
            // The file is checked first, with a message box shown and false returned when it is
            // missing.
            if (!File.Exists(ve.VideoPath))
            {
                MessageBox.Show("文件不存在");
                return false;
            }
            long size = new FileInfo(ve.VideoPath).Length;
            // The server is asked for a storage path sized for the file, with an empty parentId.
            var urlGetPath = g_publicRequstStr + "serviceId=nd_getfilepath&param={'headers'={'paramters'={'userId'='" + ALLDefine.USER_ID + "','parentId'='','fileSize'='" + size.ToString() + "'}}}";
            var json = HttpHelper.GetHttp(urlGetPath);
            // A reply equal to "0xFFFF" is treated as a failed request, as in every drive call
            // here.
            if (json == "0xFFFF")
            {
                return false;
            }
            try
            {
                var result = JsonConvert.DeserializeObject<MainData>(json);
                // Only an explicit result other than "1" rejects. When body is null, building the
                // work item below throws and the catch returns false.
                if (result.body != null && result.body.content != null)
                {
                    if (result.body.content.result != "1")
                    {
                        return false;
                    }
                }

                // True only means the upload was queued; its progress arrives through UpLoadcp.
                // The array order (entity, control, path info) must match what RunUpLoad unpacks.
                ThreadPool.QueueUserWorkItem(RunUpLoad, new object[] { ve, con, result.body.content });
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// 运行上传阿里云线程
        /// </summary>
        /// <param name="par"></param>
        private void RunUpLoad(object par)
        {
            // Unpacks the array by position as UploadFile built it.
            object[] data = (object[])par;
            VideoEntity ve = (VideoEntity)data[0];
            FilePath result = data[2] as FilePath;
            // "start" is raised before the InfoMsg check, so with no device the handler sees
            // "start" and the method then returns.
            UpLoadcp("start", data[1] as MyUserCon, 0);
            string outPath = "";
            if (InfoMsg == null)
            {
                return;
            }
            try
            {
                // Uploads to InfoMsg.httpURL under the server's realPath, reporting through
                // UpLoadcp; any exception here is swallowed.
                var res = AliyunToolHelp.MultipartUpload(ve.VideoPath, InfoMsg.httpURL, result.realPath, this.UpLoadcp, data[1] as MyUserCon, out outPath);
                if (res)
                {
                    // anydata carries outPath into UploadCallBack, which sends it as newFileName
                    // and appends it to realPath.
                    result.anydata = outPath;
                    UploadCallBack(ve, result);
                }
            }
            catch (Exception)
            {
            }
        }
        #endregion
        #region "网盘删除文件"
        /// <summary>
        /// 网盘删除文件
        /// </summary>
        /// <param name="info"></param>
        /// <returns></returns>
        public int SkyDriveDelete(MyFileInfo info)
        {
            // Return codes: -1 when the request fails, 255 for result "1", 1 for "0" or "-1", 0
            // for any other result.
            var urlGetPath = g_publicRequstStr + "serviceId=nd_deleteFile&param={'headers'={'paramters'={'fileId'='" + info.id + "','userId'='" + ALLDefine.USER_ID + "'}}}";
            var json = HttpHelper.GetHttp(urlGetPath);
            if (json == "0xFFFF")
            {
                return -1;
            }
            try
            {
                var result = JsonConvert.DeserializeObject<DeleteEntity>(json);
                // For example a reply whose result is "-1" returns 1, and a missing body throws
                // into the catch.
                if (result.body.content.result == "1")
                {
                    return 255;
                }
                else if (result.body.content.result == "0" || result.body.content.result == "-1")
                {
                    return 1;
                }
            }
            catch (Exception)
            {
                // A reply that fails to parse also yields 255, the same code as result "1".
                return 255;
            }
            return 0;
        }
        #endregion
        #region "网盘下载视频"
        /// <summary>
        /// 网盘文件下载
        /// </summary>
        /// <param name="sde"></param>
        /// <param name="con"></param>
        public void DownLoadFile(MyFileInfo sde, SkyDriveCon con)
        {
            object[] data = new object[] { sde, con };
            // The method returns at once; the work runs on the thread pool with the file info and
            // control in that order.
            ThreadPool.QueueUserWorkItem(DowdLoadFileAsyns, data);
        }
        private void DowdLoadFileAsyns(object data)
        {
            object[] par = (object[])data;
            MyFileInfo sde = (MyFileInfo)par[0];
            SkyDriveCon con = (SkyDriveCon)par[1];
            try
            {

                // "start" is raised before any check, so the handler sees it even when the
                // download never begins.
                DownLoadcp("start", con, 0);
                // Returns early with no "comple" event when the download reports failure; a null
                // InfoMsg throws here and ends in the silent catch.
                var result = AliyunToolHelp.MyDownLoadFile(InfoMsg.httpURL, sde, DownLoadcp, con);
                if (!result)
                {
                    return;
                }
                // The local name is the last segment of logicPath under VideoWarehous.
                string[] fname = sde.logicPath.Split(new char[] { '/' });
                string destDir = AppDomain.CurrentDomain.BaseDirectory + "VideoWarehous\\" + fname[fname.Length - 1];
                string formatName = sde.formatName;
                // The extension gets a dot if it lacks one and is appended only when the path does
                // not already contain it. For example logicPath "a/b/clip" with formatName "mp4"
                // gives VideoWarehous\clip.mp4, while "a/b/clip.mp4" stays unchanged.
                if (!formatName.Contains("."))
                {
                    formatName = "." + formatName;
                }
                if (!destDir.Contains(formatName))
                {
                    destDir = destDir + formatName;
                }
                // Mytitle and size are plain members, so they can be read on this pool thread.
                string MyVideoName = sde.Mytitle;
                string createDate = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");

                string Mysize = CountSize(sde.size);
                // The duration is read from the local path built above.
                var VideoLen = GetMediaTimeLen(destDir);
                // VideoType 3 marks rows created from drive downloads.
                int VideoType = 3;
                int IsDel = 0;
                string sql = "INSERT INTO teach_Microclass_Data (Id,UserId, VideoPath,CreateTime,VideoLen,VideoType,IsDel,VideoSize,VideoName) VALUES (NULL,'{0}', '{1}','{2}','{3}',{4},{5},'{6}','{7}')";
                sql = string.Format(sql, ALLDefine.USER_ID, SqlText(destDir), createDate, SqlText(VideoLen), VideoType, IsDel, Mysize, SqlText(MyVideoName));
                int res = g_DbHelper.ExecuteNonQuery(sql, null);
                // "comple" is raised only after the insert; an exception anywhere above is
                // swallowed and no further event follows.
                DownLoadcp("comple", con, 0);

            }
            catch (Exception)
            {
            }
        }
        #endregion
        #region "获得阿里云相关信息"
        /// <summary>
        /// 获得阿里云相关信息
        /// </summary>
        public void GetAliyunMsg()
        {
            // Requests the user's storage devices.
            var urlGetPath = g_publicRequstStr + "serviceId=nd_getDevice&param={'headers'={'paramters'={'userId'='" + ALLDefine.USER_ID + "'}}}";
            string jstr = HttpHelper.GetHttp(urlGetPath);
            if (jstr == "0xFFFF")
            {
                return;
            }
            try
            {
                var decodeModel = JsonConvert.DeserializeObject<DriveMainData>(jstr);
                if (decodeModel != null && decodeModel.body != null && decodeModel.body.content != null)
                {
                    if (decodeModel.body.content.datalist != null && decodeModel.body.content.datalist.Count() > 0)
                    {
                        // Only the first device is kept; an empty list, a "0xFFFF" reply or a
                        // parse error leaves InfoMsg as it was.
                        this.InfoMsg = decodeModel.body.content.datalist[0];
                    }
                }
            }
            catch (Exception)
            {
            }

        }
        #endregion
        #region "调用上传成功回调"
        public void UploadCallBack(VideoEntity entity, FilePath filepath)
        {
            string urlGetPath =
                "networkdisk/saveCloudFileData.anys?orignFileName={0}&newFileName={1}&lx={2}&userId={3}&parentFolderId={4}&folderId={5}&logicBasePath={6}&logicPathId={7}&realPath={8}&platformKey={9}&accountType=1";
            // lx is fixed at "319" and parentFolderId is empty; realPath gets "/" plus the
            // uploaded name from anydata.
            urlGetPath = string.Format(urlGetPath, entity.MyVideoName, filepath.anydata.ToString(), "319", ALLDefine.USER_ID, "", filepath.folderId, filepath.logicBasePath, filepath.logicPathId, filepath.realPath + "/" + filepath.anydata.ToString(),ALLDefine.PLATFORM_KEY);
            // The reply is not examined.
            string result = HttpHelper.GetHttp(urlGetPath);
        }
        #endregion
        #region "下载视频URL"
        public void DownLoadUrl(MyFileInfo info)
        {
            // Sends the file lookup for info.id and discards the reply.
            var urlGetPath = g_publicRequstStr + "serviceId=nd_getfile_platform&param={'headers'={'paramters'={'fileId'='" + info.id + "'}}}";
            string result = HttpHelper.GetHttp(urlGetPath);
        }
        #endregion
        #region "查询网盘文件信息"
        /// <summary>
        /// 查询网盘文件
        /// </summary>
        /// <param name="where"></param>
        /// <param name="pageSize"></param>
        /// <param name="pageno"></param>
        /// <returns></returns>
        public List<MyFileInfo> GetSkyDriveFile(string where, string pageSize, string pageno, out PageEntity pe)
        {
            // pe is always assigned, so callers see a TotalCount of 0 whenever it is not set
            // below.
            pe = new PageEntity();
            //获得个人目录
            string urlGetPath = this.g_publicRequstStrQuery + "serviceId=selectFile&param={'headers'={'paramters'={'pageSize'='" + pageSize + "','pageNo'='" + pageno + "','s_creator'='" + ALLDefine.USER_ID + "','mediatype'='273' }}}";
            // A non-blank where is inserted verbatim after the mediatype entry, so it must already
            // be written as 'key'='value' entries joined by commas.
            if (!string.IsNullOrWhiteSpace(where))
            {
                urlGetPath = this.g_publicRequstStrQuery + "serviceId=selectFile&param={'headers'={'paramters'={'pageSize'='" + pageSize + "','pageNo'='" + pageno + "','s_creator'='" + ALLDefine.USER_ID + "','mediatype'='273'," + where + "}}}";
            }

            string jstr = HttpHelper.GetHttp(urlGetPath);
            if (jstr == "0xFFFF")
            {
                return null;
            }
            try
            {
                JsonSerializerSettings jsetting = new JsonSerializerSettings();
                // Ignoring nulls keeps field defaults, such as the empty-string defaults of the
                // dependency properties, when the reply holds null.
                jsetting.NullValueHandling = NullValueHandling.Ignore;
                var decodeModel = JsonConvert.DeserializeObject<SkyDriveFileInfoEntity>(jstr, jsetting);
                // Only result "1" yields a list; a missing body or content throws into the catch.
                if (decodeModel.body.content.result == "1")
                {
                    if (!string.IsNullOrWhiteSpace(decodeModel.body.content.totalRecord))
                    {
                        // totalRecord is parsed only when non-blank, and a non-numeric value
                        // throws into the catch.
                        pe.TotalCount = int.Parse(decodeModel.body.content.totalRecord);
                    }
                    // A null FileItem makes ToList throw, and that error is shown by the catch
                    // like any other.
                    return decodeModel.body.content.FileItem.ToList();
                }

            }
            catch (Exception ex)
            {
                // Errors are shown to the user in a message box, and null is returned.
                MessageBox.Show(ex.ToString());
            }
            return null;
        }
        #endregion
    }
}
