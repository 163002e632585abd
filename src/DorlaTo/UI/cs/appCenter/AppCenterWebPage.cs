/*
 * Hosts the application-centre HTML page and carries out its install, update, open and cancel
 * requests against the shared AppCenterService singleton, reporting state back through named
 * JavaScript functions. Loading the page shows the cached app list at once, then fetches a fresh
 * list in the background and fills the page from the service's OnDataCompleted callback. Downloads
 * go through _service.DownloadApp with three closures: ProHandler reports progress, ComHandler
 * unpacks and records the app, and the cancel handler resets the page. The page shares the
 * service's TransferList, ComResourceFile set and UpdatedAction map with those closures. UnLoad
 * must detach the network event and service callbacks that the constructor and GetAppList attach.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using log4net;
using Newtonsoft.Json;
using SharpCompress.Archives;
using DorlaTo.Common;
using DorlaTo.Common.Controls;
using DorlaTo.Common.CharHelper;
using DorlaTo.Common.FileHelper;
using DorlaTo.Common.Global;
using DorlaTo.Common.XmlHelper;
using DorlaTo.ICore;
using DorlaTo.ICore.ITransfer;
using DorlaTo.Model;
using DorlaTo.Platform.Core.Browser;
using DorlaTo.Platform.Core.App;
using DorlaTo.Platform.Core.Service;
using DorlaTo.Model.Database;
using DorlaTo.Model.ServerModel;
using System.IO;
using DorlaTo.ICore.IUserAtionRec;
using DorlaTo.ModelService.AppCenter;


namespace DorlaTo.UI.cs.appCenter
{
    public class AppCenterWebPage : DialogWebPage
    {
        private ILog _log;

        #region 属性

        /// <summary>
        /// Backing field for AppList; null until the getter first reads the service cache or
        /// FillApps assigns a fresh result.
        /// </summary>
        private AppResult appList;

        public AppResult AppList
        {
            // Lazily loads the service's cached result on first read; if the cache is empty too,
            // the property still returns null, so callers check AppList and AppList.data before
            // use.
            get
            {
                if (appList == null)
                {
                    appList = _service.GetCacheData();
                }

                return appList;
            }
            set { appList = value; }
        }

        private AppCenterService _service;
        private List<AppModel> sameApp;
        private IUserActionService uas = null;
        #endregion

        #region 页面加载

        /// <summary>
        /// Registers this page on the singleton service and subscribes to network loss; both
        /// registrations outlive the page unless UnLoad runs.
        /// </summary>
        public AppCenterWebPage() : base("应用中心", "assets://assets/webTemplate/appcenter/appcenter.html")
        {
            _log = LogManager.GetLogger("browser.appcenter");
            uas = FacadeExtension.BusLayer(MyApp.Facade).UserAction;
            _service = AppCenterService.Instance;
            _service.Page = this;
            MyApp.NetworkContext.NetworkDisconnected += NetworkContext_NetworkDisconnected;
        }

        #region 页面完成

        /// <summary>
        /// The load is recorded as a user action before the list is requested, so the recorded time
        /// reflects when the page finished loading.
        /// </summary>
        protected override void OnPageLoaded()
        {
            base.OnPageLoaded();
            DebugHelper.PerformanceCounter("性能测试-显示主窗体结束");
            uas.AddUserAction("AppCenterWebPage_OnPageLoaded", DateTime.Now, "ClickTime");
            GetAppList();
        }

        /// <summary>
        /// Clearing the service callbacks stops a later background fetch or transfer event from
        /// calling into an unloaded page through the singleton.
        /// </summary>
        public override void UnLoad()
        {
            base.UnLoad();
            MyApp.NetworkContext.NetworkDisconnected -= NetworkContext_NetworkDisconnected;
            _service.OnDataCompleted = null;
            _service.OnTransferAdd = null;
        }

        #endregion 页面完成

        #endregion

        #region 任务操作

        /// <summary>
        /// Finds the app by ID in the current list and starts a fresh install for it through
        /// StartDownload.
        /// </summary>
        private void Instance_OnTransferAdd(string appId)
        {
            if (AppList != null && AppList.data != null)
            {
                var app = AppList.data.FirstOrDefault(d => d.AppId == appId);
                StartDownload(app);
            }
        }

        /// <summary>
        /// Draws the cached list first so the page is not empty while the fresh list loads; the
        /// callback is set before the background fetch starts so its completion is always
        /// delivered.
        /// </summary>
        public void GetAppList()
        {
            if (AppList != null && AppList.data != null)
            {
                FillApps(null);
            }
            _service.OnDataCompleted = appResult =>
            {
                // A result whose info equals the service's empty-data text is logged and shown as
                // a message instead of being drawn.
                if (appResult.info == "数据为空")
                {
                    _log.ErrorFormat("应用中心加载失败！{0}", appResult.info);
                    InvokeJsFunction("fillMsg", "应用列表为空");
                }
                else
                {
                    FillApps(appResult);
                }
            };
            MultisTask.TaskHandler(2, () => { _service.GetAppList(); });
        }

        /// <summary>
        /// Builds the cancel handler for fresh installs; the closure keeps the download URL, which
        /// the page uses to identify the app's card.
        /// </summary>
        private ResourceFileTaskComHandler Cancel2SetupHanler(string appUrl)
        {
            return resinf =>
            {
                InvokeJsFunction("cancel2Setup", appUrl);
            };
        }

        /// <summary>
        /// The page passes the app as JSON; only AppId and AppdownUrl are used to cancel.
        /// </summary>
        public void CancelDownload(string appJson)
        {
            SyncCsPost<string>(s =>
            {
                var model = JsonConvert.DeserializeObject<AppModel>(appJson);
                CancelTranfDownload(model.AppId, model.AppdownUrl);
            }, "");
        }

        /// <summary>
        /// Several apps can share one download URL, and then the transfer may be registered under a
        /// sibling's ID, so the TransferList key is looked up by remote file name. When nothing
        /// matches, the default pair has a null Key and the given ID is kept.
        /// </summary>
        private void CancelTranfDownload(string appId, string appDownloadUrl)
        {
            if (GetSameApps(appId, appDownloadUrl) != null)
            {
                var t_AppId = _service.TransferList.Where(d => d.Value.FileTransferInf.RemoteFileName == appDownloadUrl);
                var tmp = t_AppId.FirstOrDefault();
                if (tmp.Key != null)
                {
                    appId = tmp.Key;
                }
            }
            uas.AddUserAction("CancelDownload", DateTime.Now, "CancelDownload", new ValueKeyPair("AppName", appDownloadUrl));
            MultisTask.TaskHandler(2, () => { _service.CancelDownload(appId); });
        }

        /// <summary>
        /// The JSON may arrive as an AppModel or as an app_center record; when AppId is null the
        /// same text is parsed again as app_center to take app_id.
        /// </summary>
        public void OpenApp(string appJson)
        {
            SyncCsPost<string>(s =>
            {
                var model = JsonConvert.DeserializeObject<AppModel>(appJson);
                app_center m = null;
                var appId = model.AppId;
                if (model.AppId == null)
                {
                    m = JsonConvert.DeserializeObject<app_center>(appJson);
                    appId = m.app_id;
                }
                // An AppAction of 90 or more makes the page show a busy notice and open nothing.
                if (model.AppAction >= 90)
                {
                    using (var d = new MessageBoxDlg())
                    {
                        d.InitialData("应用正在处理中，先看看其他内容吧!", "提示", MessageBoxButtons.OK,
                            MessageBoxDlgIcon.Asterisk);
                        d.ShowDialog();
                    }
                    return;
                }
                var app = _service.GetLoaclAppsByAppId(appId.ToString());
                // The app counts as broken when no local record exists, or when it is a non-custom
                // exe whose AppSetupPath\app_text file is missing; custom apps skip the file check
                // because they live outside AppSetupPath.
                if (app == null || (app.app_type == "exe"&& app.app_category!="自定义" && !File.Exists(string.Format("{0}\\{1}", GlobalVariant.Instance.AppSetupPath, app.app_text))))
                {
                    var appModel = AppList?.data?.FirstOrDefault(d => d.AppId == appId);
                    using (var d = new MessageBoxDlg())
                    {
                        d.InitialData("应用文件损坏，请重新下载安装！", "提示", MessageBoxButtons.OK,
                            MessageBoxDlgIcon.Warning);
                        // Any way of closing the dialog deletes the local record and turns the
                        // card back to its setup state.
                        if (d.ShowDialog() != DialogResult.None)
                        {
                            _service.DeleteLoaclData(app);
                            InvokeJsFunction("cancel2Setup", appModel.AppdownUrl);
                        }
                    }
                }
                else
                {
                    // V4CanOpen returns a pair: false in Item1 blocks opening, and Item2, if not
                    // blank, is the message to show. A null result lets the app open.
                    var v4CanOpen = _service.V4CanOpen(app.ext2);
                    if (v4CanOpen?.Item1 == false)
                    {
                        if (!string.IsNullOrWhiteSpace(v4CanOpen.Item2))
                        {
                            using (var d = new MessageBoxDlg())
                            {
                                d.InitialData(string.Format(v4CanOpen.Item2), "提示", MessageBoxButtons.OK, MessageBoxDlgIcon.Asterisk);
                                d.ShowDialog();
                            }
                        }
                        
                        return;
                    }

                    // The loading indicator is posted before the service opens the app and closed
                    // after the call returns.
                    _service.PostJsFun("showMyLoading", new object[] { appId });

                    uas.AddUserAction("OpenApp", DateTime.Now, "Open",new ValueKeyPair("AppName", app.app_name)); _service.OpenApp(app);
                    _service.PostJsFun("closeMyLoading", new object[] { appId });
                }
                
            }, "");
        }

        /// <summary>
        /// Starts a fresh install. When V4CanOpen refuses the app's Ext2 value, it first registers
        /// a follow-up that ComHandler runs after installation.
        /// </summary>
        public void DownloadApp(string appJson)
        {
            SyncCsPost<string>(s =>
            {
                var model = JsonConvert.DeserializeObject<AppModel>(appJson);

                if (_service.V4CanOpen(model.Ext2)?.Item1 == false)
                {
                    // The lock and the ContainsKey check keep one follow-up per app ID, so
                    // repeated clicks do not add duplicates.
                    lock (_service.UpdatedAction)
                    {
                        if (!_service.UpdatedAction.ContainsKey(model.AppId))
                        {
                            // The follow-up asks whether to restart the tool and, on Yes, stops
                            // and starts it; it is wrapped in SyncCsPost the same way as the other
                            // dialogs on this page.
                            Action<string> _updatedAction = s1 =>
                            {
                                using (var d = new MessageBoxDlg())
                                {
                                    d.InitialData(string.Format("是否重启工具条，以便使用{0}？", model.AppName), "提示", MessageBoxButtons.YesNo,
                            MessageBoxDlgIcon.Information);
                                    d.TopMost = true;
                                    if (d.ShowDialog() == DialogResult.Yes)
                                    {
                                        _service.StopTool();
                                        _service.StartTool();
                                    }
                                }
                            };
                            _service.UpdatedAction.Add(model.AppId, () => { SyncCsPost<string>(_updatedAction, ""); });
                        }
                    }
                }

                StartDownload(model);
                uas.AddUserAction("DownloadApp", DateTime.Now, "Download",new ValueKeyPair("AppName", model.AppName));
            }, "");
        }

        /// <summary>
        /// Updates an installed app. The page is marked as transferring first, and later steps send
        /// cancel2Update to undo that mark if the update stops early.
        /// </summary>
        public void UpdateApp(string appJson)
        {
            try
            {
                SyncCsPost<string>(json =>
                {
                    var model = JsonConvert.DeserializeObject<AppModel>(appJson);
                    InvokeJsFunction("addDownloadTranfer", model.AppdownUrl);
                    if (model.AppTypeName == "exe")
                    {
                        // A running copy is matched by process name and by its main module path
                        // containing AppText, with both sides converted to backslashes. For
                        // example, AppText "Foo/foo.exe" matches a process at
                        // "C:\apps\Foo\foo.exe".
                        var ps = Process.GetProcessesByName(Path.GetFileNameWithoutExtension(model.AppText)).Where(
                            p => p.MainModule.FileName.Replace('/', '\\').Contains(model.AppText.Replace('/', '\\')))
                            .ToArray();
                        if (ps != null && ps.Length > 0)
                        {
                            using (var d = new MessageBoxDlg())
                            {
                                d.InitialData(string.Format("{0}正在运行，请关闭后重试！", model.AppName), "提示",
                                    MessageBoxButtons.OK, MessageBoxDlgIcon.Information);
                                d.TopMost = true;
                                if (d.ShowDialog() != DialogResult.None)
                                {
                                    InvokeJsFunction("cancel2Update", model?.AppdownUrl);
                                }

                                // The running copy's window is brought forward so the user can
                                // close it, and the update is abandoned.
                                Win32Helper.BringWindowToTopSafe(ps[0].MainWindowHandle);
                                return;
                            }
                        }
                        else //判断绘图工具是否打开
                        {
                            // For app "10", the process named by the drawTool config path is
                            // checked instead, and updating requires stopping that tool.
                            if (model.AppId == "10")
                            {
                                var exePath = GlobalVariant.Instance.ApplicationRootPath +
                                              ConfigAppSettingsHelper.GetInstance().GetStringValue("drawTool", "");
                                Process[] ps1 = Process.GetProcessesByName(Path.GetFileNameWithoutExtension(exePath));
                                if (ps1.Length > 0)
                                {
                                    using (var d = new MessageBoxDlg())
                                    {
                                        d.InitialData(string.Format("更新{0},需要关闭工具条,是否继续更新？",model.AppName), "提示",
                                            MessageBoxButtons.YesNo, MessageBoxDlgIcon.Information);
                                        d.TopMost = true;
                                        if (d.ShowDialog() == DialogResult.Yes)
                                        {

                                            // Any earlier follow-up for this ID is replaced with
                                            // one that restarts the tool after installation and
                                            // then removes itself from UpdatedAction.
                                            _service.StopTool();
                                            if (_service.UpdatedAction.ContainsKey(model.AppId))
                                            {
                                                _service.UpdatedAction.Remove(model.AppId);
                                            }

                                            Action _updatedAction = () =>
                                            {
                                                _service.StartTool();
                                                _service.UpdatedAction.Remove(model.AppId);
                                            };
                                            _service.UpdatedAction.Add(model.AppId, _updatedAction);

                                            // Pauses 500 ms after stopping the tool before the
                                            // download is requested.
                                            Thread.Sleep(500);
                                        }
                                        else
                                        {
                                            InvokeJsFunction("cancel2Update", model?.AppdownUrl);
                                            return;
                                        }
                                    }
                                }
                            }
                        }
                    }

                    sameApp = AppList.data.Where(d => d.AppId != model.AppId && d.AppdownUrl == model.AppdownUrl)
                         .ToList();
                    uas.AddUserAction("UpdateApp",DateTime.Now, "Update", new ValueKeyPair("AppName", model.AppName));
                    // Uses the update handlers: ComHandler with isUpdate true refreshes the local
                    // record instead of adding one, and cancelling sends cancel2Update.
                    _service.DownloadApp(model, ComHandler(model, true), ProHandler(model.AppdownUrl),
                     Cancel2UpdateHanler(model.AppdownUrl), false);
                }, appJson);

            }
            catch (Exception e)
            {
                // Exceptions that reach this catch are logged and recorded as an update error
                // action, not rethrown.
                _log.Error(e.Message);
                uas.AddUserAction("ERROR", DateTime.Now, "Update", new ValueKeyPair("应用更新出错", e.Message),
                    new ValueKeyPair("堆栈信息", e.StackTrace));
            }
        }

        /// <summary>
        /// Builds the cancel handler for updates; it resets the card to its update state by URL.
        /// </summary>
        private ResourceFileTaskComHandler Cancel2UpdateHanler(string appUrl)
        {
            return resinf =>
            {
                InvokeJsFunction("cancel2Update", appUrl);
            };
        }

        /// <summary>
        /// Builds the progress handler, where pr is bytes received and pd is the total. Example: pr
        /// 512 and pd 2048 give 25; pr 4 and pd 1000 give 0.4, which rounds to 0 and is raised to 1
        /// so a started download never shows 0%.
        /// </summary>
        private ProgressHandler ProHandler(string appUrl)
        {
            return (pr, pc, pd) =>
            {
                var percent = Math.Round(pr * 100.0 / pd, 0);
                if (percent < 1)
                {
                    percent = 1;
                }
                // Progress is sent only while the transfer is incomplete; the finished state is
                // reported by ComHandler.
                if (pr < pd) //正在下载
                {
                    InvokeJsFunction("printProgress", appUrl, percent);
                }
            };
        }

        /// <summary>
        /// Builds the completion handler. Apps sharing the download URL are captured when the
        /// handler is built, and each sibling is recorded and marked as installing along with the
        /// main app.
        /// </summary>
        private ResourceFileTaskComHandler ComHandler(AppModel model, bool isUpdate)
        {
            var sameApp = GetSameApps(model.AppId, model.AppdownUrl) ?? new List<AppModel>();
            return resinf =>
            {
                // Failed or cancelled transfers are ignored here; only a successful transfer goes
                // on to install, and in that case the archive is deleted in finally whether or not
                // installation works.
                if (resinf.FileTransferInf.FileTransferState != FileTransferState.Success)
                {
                    return;
                }

                try
                {
                    InvokeJsFunction("downloadSucess", model.AppdownUrl);
                    ShowLoading(model.AppdownUrl);
                    _service.AddAppDownloadRecord(model);
                    // ComResourceFile holds the IDs that are unpacking now; FillApps reads it to
                    // restore the installing animation when the page is reopened.
                    _service.ComResourceFile.Add(model.AppId);

                    foreach (var sAppModel in sameApp)
                    {
                        _service.AddAppDownloadRecord(sAppModel);
                        _service.ComResourceFile.Add(sAppModel.AppId);
                    }

                    // Ext1 is a comma-separated list of paths under AppSetupPath that must survive
                    // reinstalling. They are moved to the temp folder before the app folder is
                    // cleared and moved back after unpacking.
                    string[] ext1Files = null;

                    if (!string.IsNullOrWhiteSpace(model.Ext1))
                    {
                        ext1Files = model.Ext1.Split(',');
                    }

                    // The app folder is the first segment of AppText. Example: "Foo/bin/foo.exe"
                    // gives AppSetupPath\Foo, which is emptied before the archive is extracted
                    // over AppSetupPath.
                    var p = Path.Combine(GlobalVariant.Instance.AppSetupPath, model.AppText.Split(new[] { '/' })[0]);

                    if (ext1Files != null)
                    {
                        foreach (var file in ext1Files)
                        {
                            FileHelper.MovePath_copy_delete(Path.Combine(GlobalVariant.Instance.AppSetupPath, file), Path.Combine(Path.GetTempPath(), file));
                        }
                    }
                    FileHelper.ClearPath(p);
                    Unzip(resinf.LocalFullFileName);

                    if (ext1Files != null)
                    {
                        foreach (var file in ext1Files)
                        {
                            FileHelper.MovePath_copy_delete(Path.Combine(Path.GetTempPath(), file), Path.Combine(GlobalVariant.Instance.AppSetupPath, file));
                        }
                    }

                    // Fresh installs insert local records for the app and its siblings; updates
                    // change the existing record.
                    if (!isUpdate)
                    {
                        AddLocalDB(model);
                    }
                    else
                    {
                        _service.UpdateLocalData(model);
                    }

                    _service.PostJsFun("installSucess", new object[] { model.AppdownUrl });
                    if (sameApp != null && sameApp.Count > 0)
                    {
                        foreach (var sModel in sameApp)
                        {
                            _service.ComResourceFile.Remove(sModel.AppId);
                        }
                    }

                    _service.ComResourceFile.Remove(model.AppId);
                    CloseLoading(model.AppdownUrl);

                    // A follow-up registered by DownloadApp or UpdateApp runs only after
                    // installation has fully succeeded.
                    Action _updatedAction = null;
                    _service.UpdatedAction.TryGetValue(model.AppId, out _updatedAction);
                    if (_updatedAction != null)
                    {
                        _updatedAction();
                    }
                }
                catch (Exception e)
                {
                    // On failure the card goes back to its update or setup state, and the alert
                    // text depends on the exception type: IO errors, access denial, or anything
                    // else.
                    if (isUpdate)
                    {
                        InvokeJsFunction("cancel2Update", model?.AppdownUrl);
                    }
                    else
                    {
                        InvokeJsFunction("cancel2Setup", model?.AppdownUrl);
                    }
                    _log.ErrorFormat("应用解压文件出错:{0},堆栈信息：{1}", e.Message, e.StackTrace);
                    if (e is IOException)
                    {
                        Alert("文件正在使用中，更新失败！请先关闭应用再试！");
                    }
                    else if (e is UnauthorizedAccessException)
                    {
                        Alert("权限不足，更新失败！请右键\"以管理员身份运行\"启动客户端后再试！");
                    }
                    else
                    {
                        Alert("安装失败！请重新启动客户端重试！");
                    }
                    uas.AddUserAction("ERROR", DateTime.Now, "ERROR", new ValueKeyPair("文件解压出错", e.Message),
                        new ValueKeyPair("堆栈信息", e.StackTrace));
                }
                finally
                {
                    File.Delete(resinf.LocalFullFileName);
                }
            };
        }

        /// <summary>
        /// When the network drops, every active transfer is cancelled and the user is told once,
        /// and only if there was at least one transfer.
        /// </summary>
        private void NetworkContext_NetworkDisconnected(object sender, NetworkStatEventArgs e)
        {
            _log.Debug("网络断开，取消下载");
            try
            {
                // The transfers are first copied into "id,url" strings, so cancellation works from
                // a fixed copy and not from the live dictionary.
                var ts = _service.TransferList.Select(t => t.Key + "," + t.Value.FileTransferInf.RemoteFileName).ToArray();

                if (ts.Length > 0)
                {
                    Alert("网络连接不畅，应用下载取消！\n请网络恢复后，重新操作！");
                    foreach (var t in ts)
                    {
                        var a = t.Split(',');
                        _log.Debug("取消下载" + a?[0]);
                        CancelTranfDownload(a?[0], a?[1]);
                    }
                }
            }
            catch (Exception exception)
            {
                _log.Error(exception.Message);
            }
        }

        /// <summary>
        /// Sends the installed apps to the page. Custom apps and app "1" are always included; any
        /// other app is kept only if it is in the current list, or if that list has no data.
        /// </summary>
        public void GetLocalApps()
        {
            var appList = new List<app_center>();
            foreach (var item in _service.GetLocalApps())
            {
                if (item.app_category != "自定义" && item.app_id != "1") //判断是否包含
                {
                    if (AppList.data != null)
                    {
                        var t = AppList.data.Count(d => d.AppId == item.app_id);
                        if (t == 0) //没有包含   不添加
                            continue;
                    }
                }
                var appInfo = item;
                // A stored path of "apps", in any letter case, stands for the setup folder and is
                // replaced with AppSetupPath before the list is sent.
                if (appInfo.app_path.ToLower() == "apps")
                {
                    appInfo.app_path = Path.Combine(GlobalVariant.Instance.AppSetupPath);
                }
                appList.Add(appInfo);
            }
            uas.AddUserAction("GetLocalApps", DateTime.Now, "ClickTime");
            InvokeJsFunction("SetLocalApps", appList, 0);
        }

        /// <summary>
        /// Lets the user register a local exe as a custom app, with its own icon and an ID that no
        /// local app uses.
        /// </summary>
        public void AddOtherApp()
        {
            SyncCsPost<string>(s =>
            {
                var appModel = new app_center();
                OpenFileDialog openFileDialog = new OpenFileDialog
                {
                    Multiselect = false,
                    InitialDirectory = Environment.CurrentDirectory,
                    Filter = "可执行文件|*.exe",
                    RestoreDirectory = true,
                    DereferenceLinks = false
                };
                try
                {
                    if (openFileDialog.ShowDialog() == DialogResult.OK)
                    {
                        // DereferenceLinks is off, so choosing a shortcut returns the .lnk path
                        // itself, and such a path is rejected here.
                        if (Path.GetExtension(openFileDialog.FileName) != ".lnk")
                        {
                            var dirpath = Path.GetDirectoryName(openFileDialog.FileName);//工作目录

                            // If the folder has no app_log.png, the exe's associated icon is saved
                            // there; either way the file is copied to a per-ID name and then
                            // deleted.
                            var logoImgPath = string.Format("{0}\\app_log.png", dirpath);
                            if (!File.Exists(logoImgPath))
                            {
                                var icon = System.Drawing.Icon.ExtractAssociatedIcon(openFileDialog.FileName);
                                var img = icon.ToBitmap();
                                img.Save(logoImgPath, System.Drawing.Imaging.ImageFormat.Icon);
                                img.Dispose();
                            }

                            // The ID is "9" followed by a counter that starts at the number of
                            // local apps and goes up until it is unused. Example: with three local
                            // apps, one already "93", the result is "94".
                            var localApps = _service.GetLocalApps().ToList();
                            var idNum = localApps.Count();
                            while (localApps.Any(a => a.app_id == string.Format("9{0}", idNum.ToString())))
                            {
                                idNum++;
                            }
                            appModel.app_id = string.Format("9{0}", idNum.ToString());

                            File.Copy(logoImgPath, logoImgPath.Replace("app_log.png", "app_log_AK" + appModel.app_id + ".png"),true);
                            File.Delete(logoImgPath);

                            appModel.app_category = "自定义";
                            appModel.app_name = Path.GetFileNameWithoutExtension(openFileDialog.FileName);
                            appModel.app_path = dirpath;
                            appModel.app_text = Path.GetFileName(openFileDialog.FileName);
                            appModel.app_type = Path.GetExtension(openFileDialog.FileName).Replace(".", "");
                            appModel.app_version = "1.0.0";
                            appModel.download_time = DateTime.Now.ToString();
                            appModel.update_time = appModel.download_time;
                            appModel.user_id = GlobalVariant.Instance.User.id;
                            appModel.app_params = "";
                            appModel.app_thumb = string.Format("{0}\\app_log_AK" + appModel.app_id + ".png", dirpath);

                            _service.AddLoaclData(appModel);

                            uas.AddUserAction("AddOtherApp", DateTime.Now, "Add", new ValueKeyPair("AppName", appModel.app_name));
                            // Refreshes the page's local list so the new custom app appears.
                            GetLocalApps();
                        }
                        else
                        {
                            MessageBox.Show("不能添加快捷方式！");
                        }
                    }

                }
                catch (Exception exception)
                {
                    MessageBox.Show(exception.Message);
                }
                finally
                {
                    openFileDialog.InitialDirectory = "";
                }
            }, "");
        }
        #endregion 任务操作

        #region 页面显示
        /// <summary>
        /// 安装动画
        /// </summary>
        /// <param name="appUrl"></param>
        private void ShowLoading(string appUrl)
        {
            _service.PostJsFun("showLoading", new object[] { appUrl });
        }
        /// <summary>
        /// 完成动画
        /// </summary>
        /// <param name="appUrl"></param>
        private void CloseLoading(string appUrl)
        {
            _service.PostJsFun("closeLoading", new object[] { appUrl });
        }

        /// <summary>
        /// Draws the app list. A null argument redraws the cached AppList; a fresh result replaces
        /// the cache and also restores the state of transfers and installs still in progress.
        /// </summary>
        private void FillApps(AppResult appResult)
        {
            if (appResult != null)
            {
                AppList = appResult;
            }

            // In the EDU_PUBLIC branch, apps "8" and "9" with AppAction 2 are changed to AppAction
            // 1; the change is made on the cached models themselves.
            if (XMlHelperForVType.Instance.BranchType == BranchType.EDU_PUBLIC)
            {
                AppList.data.Where(app => app.AppId != "1").ToList().ForEach(a =>
                {
                    if (new[] { "8", "9" }.Contains(a.AppId) && a.AppAction == 2)
                    {
                        a.AppAction = 1;
                    }
                });
            }

            AppList.data.Where(app => app.AppId == "2").ToList().ForEach(a =>
           {
               a.AppName = "课件制作";
           });

            // Sends the distinct category names ordered by AppCategoryId, then every app except
            // IDs "1", "14", "15" and "17".
            InvokeJsFunction("fillApps", AppList.data.OrderBy(d => d.AppCategoryId).Select(d => d.AppCategory).Distinct(),
                AppList.data.Where(app => app.AppId != "1" && app.AppId != "15" && app.AppId != "14" && app.AppId != "17"));
            if (appResult != null)
            {
                var stopwatch = new Stopwatch();
                stopwatch.Start();
                // The query is lazy, so both the count in the log line and the loop below run it
                // against the current TransferList.
                var tasklist = AppList.data.Where(d => _service.TransferList.ContainsKey(d.AppId));
          
                _log.DebugFormat("筛选下载任务结束共{0}条，用时：{1}", tasklist.Count(), stopwatch.Elapsed);
                stopwatch.Restart();
                foreach (var item in tasklist)
                {
                    InvokeJsFunction("addDownloadTranfer", item.AppdownUrl);
                    // Reissues each ongoing transfer as an update if a local record exists, or as
                    // a download if not, so that its handlers report to this page.
                    if (_service.GetLocalApps().Count(d => d.app_id == item.AppId.ToString()) > 0)
                    {
                        UpdateApp(JsonConvert.SerializeObject(item));
                    }
                    else
                    {
                        DownloadApp(JsonConvert.SerializeObject(item));
                    }

                    // A downloaded archive that is still on disk and not yet marked as unpacking
                    // gets the installSucess animation.
                    if (File.Exists(_service.TransferList[item.AppId].LocalFullFileName) &&
                        !_service.ComResourceFile.Contains(item.AppId))
                    {
                        //正在安装中，设置动画
                        InvokeJsFunction("installSucess", item.AppdownUrl);
                    }

                }

                _log.DebugFormat("添加下载任务显示列表结束，耗时：{0}", stopwatch.Elapsed);
                stopwatch.Restart();
                // Apps still unpacking are shown as downloaded with the loading animation;
                // appModel is null when the ID is not in the current list.
                foreach (var appid in _service.ComResourceFile)
                {
                    var appModel = AppList.data.FirstOrDefault(a => a.AppId == appid);
                    InvokeJsFunction("downloadSucess", appModel?.AppdownUrl);
                    ShowLoading(appModel?.AppdownUrl);
                }

                _log.DebugFormat("显示正在安装效果，耗时：{0}", stopwatch.Elapsed);
            }
            

        }


        #endregion 页面显示

        #region 功能操作
        /// <summary>
        /// Extracts the archive into AppSetupPath, keeping entry paths and overwriting files. The
        /// first attempt uses SharpCompress with the system default encoding for entry names; on
        /// any error it retries once with SevenZipExtractor.
        /// </summary>
        private void Unzip(string fileName, bool isRetry = false)
        {

            try
            {
                if (!isRetry)
                {
                    var archive = SharpCompress.Archives.ArchiveFactory.Open(fileName,
                        new SharpCompress.Readers.ReaderOptions { ArchiveEncoding = new SharpCompress.Common.ArchiveEncoding { Default = Encoding.Default } });
                    archive.WriteToDirectory(GlobalVariant.Instance.AppSetupPath,
                        new SharpCompress.Common.ExtractionOptions()
                        {
                            ExtractFullPath = true,
                            Overwrite = true
                        });
                    archive.Dispose();
                }
                else
                {
                    using (SevenZip.SevenZipExtractor sevenZipExtractor = new SevenZip.SevenZipExtractor(fileName))
                    {
                        sevenZipExtractor.ExtractArchive(GlobalVariant.Instance.AppSetupPath);
                    }
                }
            }
            catch (Exception e)
            {
                if (!isRetry)
                {
                    _log.ErrorFormat("第一次文件解压出错，尝试第二种方式");
                    // After a successful retry, control returns normally. A failed retry falls
                    // through and rethrows to ComHandler, which reports the failure to the user.
                    Unzip(fileName, true);
                    return;
                }
                else
                {
                    _log.ErrorFormat("第二次文件解压失败");
                }
                _log.ErrorFormat("文件解压出错", e.Message);
                throw e;
            }

        }

        /// <summary>
        /// Inserts the app and every sibling sharing its download URL, since one archive installs
        /// all of them.
        /// </summary>
        private void AddLocalDB(AppModel model)
        {
            _service.AddLoaclData(model);
            GetSameApps(model.AppId, model.AppdownUrl)?.ForEach(sapp => { _service.AddLoaclData(sapp); });
        }

        /// <summary>
        /// Returns the other apps with the same download URL, or null when there are none, so
        /// callers use ?? or ?. on the result. Example: apps 3 and 4 both on URL u give [app 4] for
        /// ("3", u).
        /// </summary>
        private List<AppModel> GetSameApps(string appId, string appUrl)
        {
            var tmp = AppList.data.Where(d => d.AppId != appId && d.AppdownUrl == appUrl).ToList();
            if (tmp?.Count > 0)
            {
                return tmp;
            }

            return null;
        }

        /// <summary>
        /// Starts a fresh install with setup-style handlers; exceptions from the request are logged
        /// and recorded, not rethrown.
        /// </summary>
        private void StartDownload(AppModel model)
        {
            try
            {
                _service.DownloadApp(model, ComHandler(model, false), ProHandler(model.AppdownUrl),
                    Cancel2SetupHanler(model.AppdownUrl), false);

            }
            catch (Exception e)
            {
                _log.ErrorFormat("{0}:{1}", e.Message, e.TargetSite);
                uas.AddUserAction("ERROR", DateTime.Now, "下载应用", new ValueKeyPair("下载应用出错", e.Message), new ValueKeyPair("堆栈信息", e.StackTrace));

            }
        }

        /// <summary>
        /// Shows a warning dialog through SyncCsPost, as the other dialogs on this page do, so it
        /// can be called from transfer callbacks.
        /// </summary>
        private void Alert(string msg)
        {
            SyncCsPost<string>(m => { using (var d = new MessageBoxDlg()){d.InitialData(msg, "提示", MessageBoxButtons.OK, MessageBoxDlgIcon.Warning); d.ShowDialog(); } }, msg);
        }

        #endregion
    }
}
