/*
 * Checks a remote service for a newer package of the installed product and, depending on the
 * user's answer, downloads and unpacks it. GetUpdateInfo reads version and types from
 * ConfigService, queries the network layer, shows a dialog, may kill the running product and calls
 * Update. Update builds a per-download folder, starts Download on a background task and blocks on
 * the modal download window. Download streams the package to disk and reports its status to
 * downloadComplete, which either deletes the folder or extracts the zip, points
 * GlobalVariant.Instance.UpdateAppPath at update.exe and closes the window. That shared path is
 * how GetUpdateInfo learns whether there is an update program to start.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using CheckUpdate.ICore;
using CheckUpdate.Model;
using Ionic.Zip;
using RestSharp;
using System.Threading.Tasks;
using System.Threading;
using DorlaTo.Common.Extension;
using DorlaTo.Updater.Controls;
using Teacher.DorlaTo.Updater;
using Teacher.DorlaTo.Updater.Controls;
using Teacher.DorlaTo.Updater.Service;

namespace CheckUpdate.Service
{
    /// <summary>
    /// Pairs the button the user pressed with the check result it was shown for, so GetUpdateInfo
    /// gets both back from ShowMessage.
    /// </summary>
    public struct UpdateSelect {
        public DialogResult select;
        public CheckUpdateResult result;
    }
    public class UpdateService
    {
        /// <summary>
        /// Created on the first read of Instance, and the constructor is private, so the download
        /// window and token source below are shared by every update run.
        /// </summary>
        private static UpdateService _instance;
        public static UpdateService Instance {
            get {
                if (_instance == null) {
                    _instance = new UpdateService();
                }
                return UpdateService._instance;
            }
        }
        INetwork _network = new CheckUpdate.Core.Network();
        /// <summary>
        /// One download window, reused by both download paths and closed by CloseDownDlg once a
        /// download reports its outcome.
        /// </summary>
        DownloadDlg _downdlg = new DownloadDlg();
        /// <summary>
        /// Replaced at the start of each Update call and cancelled in its finally block after the
        /// download window has closed.
        /// </summary>
        CancellationTokenSource _tokenSource;
        private UpdateService() {
        }
        /// <summary>
        /// Returns true only when a file exists at GlobalVariant.Instance.UpdateAppPath after a
        /// download; with showNoneDlg set, it also tells the user when no update is available.
        /// </summary>
        public bool GetUpdateInfo(bool showNoneDlg = false) {

            bool isRestart = false;
            string version = string.Empty;
            string productType = string.Empty;
            string projectType = string.Empty;
            version = ConfigService.Instance.Version;
            projectType = ConfigService.Instance.ProjectType;
            productType = ConfigService.Instance.ProductType;
            CheckUpdateResult result = this._network.GetUpdateInfo(version, productType, projectType);
            // Only an operation code of 1 counts as an answer; a null result or any other code
            // returns false without showing a dialog.
            if (result != null && result._APP_RESULT_OPT_CODE == 1)
            {
                if (result.result.isUpdate)
                {
                    var update = ShowMessage(result);
                    if (update.result.result.isUpdate)
                    {
                        // For a forced update the product processes are killed before the answer
                        // is checked, so they stay closed even if the user does not press OK.
                        if (update.result.result.isCoerce == true)
                        {
                            this.CloseProductProcess();
                            if (update.select == DialogResult.OK)
                            {
                                Update(update.result);
                                // A failed download leaves no update program to start.
                                isRestart = File.Exists(GlobalVariant.Instance.UpdateAppPath);
                            }
                        }
                        else
                        {
                            // For an optional update the product is closed only after the user
                            // presses OK.
                            if (update.select == DialogResult.OK)
                            {
                                this.CloseProductProcess();
                                Update(update.result);
                                isRestart = File.Exists(GlobalVariant.Instance.UpdateAppPath);
                            }
                        }
                    }
                }
                else
                {
                    if (showNoneDlg) {
                        ShowMessage(result);
                    }
                }
            } 
            return isRestart;
        }

        /// <summary>
        /// Picks the process name from the project type, compared via ToLower, so "Common2x" and
        /// "common2x" both select "Teacher"; every process with that name is killed.
        /// </summary>
        private void CloseProductProcess()
        {
            Process[] procs =null;
            if (ConfigService.Instance.ProjectType.ToLower() == "common2x")
            {
                procs = Process.GetProcessesByName("Teacher");
            }
            else
            {
                procs = Process.GetProcessesByName("Teacher.DorlaTo.Start");
            }

            foreach (Process proc in procs)
            {
                proc.Kill();
                proc.Close();
                proc.Dispose();
            }
        }

        /// <summary>
        /// Chooses one of three dialogs: no update (shows the configured version and an empty
        /// description), forced or optional (both show the package version and description); the
        /// same info object is returned in result.
        /// </summary>
        private UpdateSelect ShowMessage(CheckUpdateResult info)
        {
            UpdateSelect res = new UpdateSelect();
            if (!info.result.isUpdate)
            {
                var dlg = new MessageBoxDlg(UpdateType.NONE, ConfigService.Instance.Version, "");
                res.select = dlg.ShowDialog();
            }
            else if (info.result.isCoerce)
            {
                var dlg = new MessageBoxDlg(UpdateType.COERCE, info.result.packageVersion, info.result.description);
                res.select = dlg.ShowDialog();
            }
            else
            {
                var dlg = new MessageBoxDlg(UpdateType.UNCOERCE, info.result.packageVersion, info.result.description);
                res.select = dlg.ShowDialog();
            }
            res.result = info;
            return res;
        }

        private void Update(CheckUpdateResult info)
        {
            InitialTokeSource();
            // Only appType 1 is downloaded; any other value returns without touching
            // UpdateAppPath.
            if (info.result.appType == 1)
            {
                string localPath = "";
                try
                {
                    var url = string.Format("http://{0}:{1}/{2}",info.result.appHost,info.result.appPort,info.result.appUrl);
                    var localDir = System.IO.Path.GetPathRoot(Application.StartupPath) + "MBupdate";
                    GlobalVariant.Instance.MbUpdatePath = localDir;
                    var localName = System.Guid.NewGuid().ToString().Replace("-", "");
                    var filepath = System.IO.Path.Combine(localDir, localName, "update.zip");
                    // Set before the download starts because downloadComplete and
                    // client_DownloadFileCompleted find the package and its folder only through
                    // this shared path.
                    GlobalVariant.Instance.UpdateAppPath = filepath;
                    localPath = System.IO.Path.Combine(localDir, localName);
                    if (!System.IO.Directory.Exists(localPath))
                    {
                        System.IO.Directory.CreateDirectory(localPath);
                    }
                    this.AsycDownLoad(url, filepath, (cp, p) => {
                        // Percentage of bytes received over the content length: 2048 of 8192 gives
                        // 2048 / 8192 * 100 = 25.
                        this._downdlg.Progress = Convert.ToInt32((double)cp*1.0 / p * 1.0 * 100);
                        Application.DoEvents();
                    }, s => {
                        this.downloadComplete(s);
                    });
                    // Blocks until downloadComplete closes the window, so the finally block and
                    // the caller's File.Exists check run only after the download has reported its
                    // outcome.
                    this._downdlg.ShowDialog();
                } catch (System.Exception ex) {
                    MessageBox.Show(ex.Message);
                    Application.Exit();
                } finally {
                    CancelTokeSource();
                }
            }
        }
        /// <summary>
        /// The token is passed only to StartNew; Download itself receives no token.
        /// </summary>
        void AsycDownLoad(string url, string localurl,Action<long,long> process,Action<string> complete) {
            TaskFactory factory = new TaskFactory();
            var token = this._tokenSource.Token;
            factory.StartNew(() => {
                Download(url, localurl, 0, false, process, complete);
            }, token);
        }
        void InitialTokeSource() {
            _tokenSource = new CancellationTokenSource();
        }
        void CancelTokeSource() {
            if (_tokenSource != null) {
                _tokenSource.Cancel();
            }
        }
        /// <summary>
        /// Writes the response into strFile in 4 KB chunks and ends by calling complete: "ok" after
        /// a full read; after an exception first "error:" with the message, then "not".
        /// </summary>
        void Download(string Url, string strFile, long nFileSize = 0, bool bCheckFileSize = false, Action<long,long> process = null,Action<string> complete = null)
        {
            //创建一个文件流
            FileStream fs = new FileStream(strFile, FileMode.Create, FileAccess.Write, FileShare.ReadWrite);
            long BytesReceived = 0;
            HttpWebResponse Response = null;
            Stream strResponse = null;
            bool downloadSuccess = false;
            try
            {
                //拿到请求对象
                var Request = (HttpWebRequest)WebRequest.Create(Url);
                Request.AllowAutoRedirect = true;
                Request.ReadWriteTimeout = 60*1000;
                // Bypasses caches so each download fetches the package from the server.
                Request.CachePolicy = new System.Net.Cache.RequestCachePolicy(System.Net.Cache.RequestCacheLevel.NoCacheNoStore);
                //创建一个4K的缓存区
                byte[] bytes = new byte[4096];
                int nCurPosition = 0;
                DateTime time = DateTime.Now;

                //读取流的数据
                Response = (HttpWebResponse)Request.GetResponse();
                strResponse = Response.GetResponseStream();//得到的流文件都在这里
                // The header's content length becomes the total passed to process.
                int fileSize = (int)Response.ContentLength;
                while (true)
                {
                    // Read returns 0 at end of stream; progress is still reported for that final
                    // read before the loop stops.
                    nCurPosition = strResponse.Read(bytes, 0, bytes.Length);
                    var cost = DateTime.Now - time;
                    BytesReceived += nCurPosition;  //从开始到现在的实际大小
                    if (process != null) {
                        process(BytesReceived, fileSize);
                    }
                    if (nCurPosition == 0)  //读完成之后
                    {
                        break;
                    }
                    fs.Write(bytes, 0, nCurPosition);
                }
                // Reached only when the loop ends without an exception, which is the sole way the
                // status becomes "ok".
                downloadSuccess = true;
                fs.Close();
            }
            catch (IOException e)
            {
                fs.Close();
                if (complete != null) {
                    complete("error:"+e.Message);
                }
            }
            catch (Exception e)
            {
                fs.Close();
                if (complete != null) {
                    complete("error:"+e.Message);
                }
            }
            finally
            {
                // Runs on every path, so the response and its stream are closed after errors too.
                if (strResponse != null) strResponse.Close();
                if (Response != null) Response.Close();
            }
            nFileSize = 0;
            if (downloadSuccess) {
                if (complete != null) {
                    complete("ok");
                }
            } else {
                if (complete != null) {
                    complete("not");
                }
            }
        }
        /// <summary>
        /// WebClient-based download of url into desc with the same download window; a new Guid is
        /// appended as the id query parameter, so each request URL differs, and lines go to
        /// updater123.log in the temp folder.
        /// </summary>
        public void Download(string url,string desc) {
            MessageBox.Show("开始下载");
            var log = new StreamWriter(Path.Combine(Path.GetTempPath(), "updater123.log"));
            log.WriteLine(string.Format("{0}?id={1}", url, Guid.NewGuid().ToString()));
            try {
                log.WriteLine(string.Format("{0}?id={1}", url, Guid.NewGuid().ToString()));
                System.Net.WebClient client = new WebClient();
                Uri uri = new Uri(string.Format("{0}?id={1}",url,Guid.NewGuid().ToString()));
                client.DownloadFileAsync(uri, desc);
                client.DownloadProgressChanged += new DownloadProgressChangedEventHandler(client_DownloadProgressChanged);
                client.DownloadFileCompleted += new AsyncCompletedEventHandler(client_DownloadFileCompleted);
                // Blocks until downloadComplete closes the window from the completion handler.
                this._downdlg.ShowDialog();
            } catch (Exception ex) {
                log.WriteLine(ex.Message);
            } finally {
                log.Close();
            }
        }
        /// <summary>
        /// Passes the WebClient percentage to the window unchanged.
        /// </summary>
        void client_DownloadProgressChanged(object sender, DownloadProgressChangedEventArgs e)
        {
            this._downdlg.Progress = e.ProgressPercentage;
        }
        /// <summary>
        /// On an error or cancellation it deletes the folder of
        /// GlobalVariant.Instance.UpdateAppPath rather than desc and exits the application;
        /// otherwise it passes an empty status, which downloadComplete treats like "ok" and
        /// extracts.
        /// </summary>
        void client_DownloadFileCompleted(object sender, AsyncCompletedEventArgs e)
        {
            MessageBox.Show("下载结束");
            if (e.Error != null || e.Cancelled)
            {
                var info = new FileInfo(GlobalVariant.Instance.UpdateAppPath);
                Directory.Delete(info.DirectoryName, true);
                MessageBox.Show("更新程序下载出错，请稍后再试", "提示", MessageBoxButtons.OK);
                Application.Exit();
                return;
            }
            
            try
            {   
                downloadComplete("");
            }
            catch (Exception ex)
            {
                Application.Exit();
            }
           
        }

        void downloadComplete(string info) {
            FileInfo fileInfo = null;
            // Any status containing "error:" deletes the whole per-download folder, so the later
            // File.Exists check in GetUpdateInfo returns false.
            if (info.Contains("error:")) {
                fileInfo = new FileInfo(GlobalVariant.Instance.UpdateAppPath); 
                Directory.Delete(fileInfo.DirectoryName, true);
                MessageBox.Show("更新程序下载出错，请稍后再试", "提示", MessageBoxButtons.OK);
                CloseDownDlg();
                return;
            }
            // After an error the download reports "not" as well: the package is gone, nothing to unpack.
            if (info == "not") {
                return;
            }
            // Extracts into the folder that holds the zip, next to it.
            var zip = new ZipFile(GlobalVariant.Instance.UpdateAppPath);

            fileInfo = new FileInfo(GlobalVariant.Instance.UpdateAppPath); 
            zip.ExtractAll(fileInfo.DirectoryName);

            // UpdateAppPath now names update.exe from the package instead of update.zip; if the
            // package has no update.exe, GetUpdateInfo's File.Exists check returns false.
            GlobalVariant.Instance.UpdateAppPath = Path.Combine(fileInfo.DirectoryName, "update.exe");//更新模块
            CloseDownDlg();
        }

        /// <summary>
        /// Closes the download window on its own thread.
        /// </summary>
        void CloseDownDlg() {
            // Called from the download task, the close is marshalled to the window's thread;
            // Invoke waits until the window has closed.
            if (this._downdlg.GetValidlHandle() && this._downdlg.InvokeRequired)
            {
                this._downdlg.Invoke(new MethodInvoker(() => {
                    this._downdlg.Close();
                }));
            }
            else
            {
                this._downdlg.Close();
            }
        }
    }
}
