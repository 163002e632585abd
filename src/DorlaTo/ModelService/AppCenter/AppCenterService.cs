using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using AppPermission;
using log4net;
using Newtonsoft.Json;
using Unity;
using DorlaTo.Common.CharHelper;
using DorlaTo.Model;
using DorlaTo.Common.Global;
using DorlaTo.DataAccess.AdoDotNet;
using DorlaTo.ICore.Dao;
using DorlaTo.ICore.ITransfer;
using DorlaTo.Model.Database;
using DorlaTo.Platform.Core.App;
using DorlaTo.Platform.Core.Service;
using DorlaTo.Platform.ICore;
using AppModel = DorlaTo.Model.ServerModel.AppModel;
using AppResult = DorlaTo.Model.ServerModel.AppResult;

namespace DorlaTo.ModelService.AppCenter
{
    /// <summary>
    /// The app centre: the apps the user may use (the server's list, read through AppPermission's AppList),
    /// their downloads, and the apps installed on this computer (table app_center).
    /// </summary>
    public class AppCenterService
    {
        private static readonly AppCenterService _instance = new AppCenterService();
        private readonly ILog _log = LogManager.GetLogger("appcenter");
        private readonly IAppCenterDao _dao = new AppCenterAdoRepository();
        private AppResult _cache;

        /// <summary>One service for the program: downloads go on while the page is closed.</summary>
        public static AppCenterService Instance { get { return _instance; } }

        /// <summary>The page that shows the app centre (PostJsFun goes to it).</summary>
        public IWebPage Page { get; set; }

        /// <summary>Called with the list that GetAppList read; info "数据为空" when there is none.</summary>
        public Action<AppResult> OnDataCompleted { get; set; }

        public Action<string> OnTransferAdd { get; set; }

        /// <summary>The running downloads, by app id.</summary>
        public Dictionary<string, ResourceFileTaskInf> TransferList { get; private set; }

        /// <summary>The ids of apps whose download is done and which are being installed.</summary>
        public List<string> ComResourceFile { get; private set; }

        /// <summary>What to do once an app (by id) is installed.</summary>
        public Dictionary<string, Action> UpdatedAction { get; private set; }

        public AppCenterService()
        {
            TransferList = new Dictionary<string, ResourceFileTaskInf>();
            ComResourceFile = new List<string>();
            UpdatedAction = new Dictionary<string, Action>();
        }

        /// <summary>The list read last, null before the first.</summary>
        public AppResult GetCacheData()
        {
            return _cache;
        }

        /// <summary>
        /// Reads the apps the user may use from the server, telling it the versions installed here,
        /// and hands them to OnDataCompleted. Without an answer nothing is listed.
        /// </summary>
        public void GetAppList()
        {
            var user = GlobalVariant.Instance.User;
            var list = new AppList(new AppListInitParameter
            {
                baseUrl = WebClient.ValtetroUri,
                appKey = GlobalVariant.Instance.ProductProject.Resource.appKey,
                userId = user.id,
                appVerParameter = GetLocalApps().Select(a => { int id; return int.TryParse(a.app_id, out id) ? new AppVersion { appId = id, version = a.app_version } : null; })
                    .Where(v => v != null).ToArray(),
            });
            var apps = list.GetApps();
            AppResult result = apps == null ? null : JsonConvert.DeserializeObject<AppResult>(JsonConvert.SerializeObject(apps));
            if (result == null || result.data == null || result.data.Length == 0)
            {
                _log.ErrorFormat("应用列表为空: {0}", apps == null ? "no answer" : apps.info);
                result = new AppResult { info = "数据为空", data = new AppModel[0] };
            }
            else
            {
                _cache = result;
            }
            var done = OnDataCompleted;
            if (done != null) done(result);
        }

        public void PostJsFun(string fun, object[] args)
        {
            var page = Page;
            if (page != null) page.InvokeJsFunction(fun, args);
        }

        /// <summary>
        /// Downloads an app's package over http into the temp folder; com runs once it is there, cancel when
        /// it is cancelled.
        /// </summary>
        public void DownloadApp(AppModel model, ResourceFileTaskComHandler com, ProgressHandler pro, ResourceFileTaskComHandler cancel, bool show)
        {
            lock (TransferList)
            {
                if (TransferList.ContainsKey(model.AppId)) return;
                string local = Path.Combine(Path.GetTempPath(), string.Format("app_{0}{1}", model.AppId, Path.GetExtension(new Uri(model.AppdownUrl).AbsolutePath)));
                var server = new FtpServerInf { TransTp = "1", Remotefilename = model.AppdownUrl };
                ResourceFileTaskInf task = Transfer.StartftpDownload(new List<object> { server }, local, model.AppName, Guid.NewGuid().ToString(),
                    t => { Remove(model.AppId); com(t); }, model, pro, t => { Remove(model.AppId); if (cancel != null) cancel(t); });
                task.FileTransferInf.RemoteFileName = model.AppdownUrl;
                TransferList[model.AppId] = task;
            }
        }

        public void CancelDownload(string appId)
        {
            ResourceFileTaskInf task;
            lock (TransferList)
                if (!TransferList.TryGetValue(appId, out task)) return;
            Transfer.CancelBookTask(task);
            Remove(appId);
        }

        private void Remove(string appId)
        {
            lock (TransferList)
                TransferList.Remove(appId);
        }

        private static IResourceFileManager Transfer
        {
            get { return MyApp.ServiceLocator.GetInstance<IUnityContainer>().Resolve<IResourceFileManager>("ResourceTaskManager"); }
        }

        /// <summary>The user's log of actions notes the download of an app.</summary>
        public void AddAppDownloadRecord(AppModel model)
        {
            FacadeExtension.BusLayer(MyApp.Facade).UserAction.AddUserAction("AppDownload", DateTime.Now, model.AppId,
                new ValueKeyPair("AppName", model.AppName), new ValueKeyPair("AppVersion", model.AppVersion));
        }

        /// <summary>The apps installed here for the user.</summary>
        public IEnumerable<app_center> GetLocalApps()
        {
            string userId = GlobalVariant.Instance.User.id;
            return _dao.GetModelsByCriteria(null).Where(a => a.user_id == userId).ToList();
        }

        public app_center GetLoaclAppsByAppId(string appId)
        {
            return GetLocalApps().FirstOrDefault(a => a.app_id == appId);
        }

        public void AddLoaclData(app_center app)
        {
            _dao.AddAppCenter(app);
        }

        public void AddLoaclData(AppModel model)
        {
            _dao.AddAppCenter(ToLocal(model));
        }

        public void UpdateLocalData(AppModel model)
        {
            _dao.UpdateModel(ToLocal(model));
        }

        public void DeleteLoaclData(app_center app)
        {
            if (app != null) _dao.DeleteAppCenter(app);
        }

        /// <summary>An installed app's record: it lies in the apps folder ("apps"), its start file is AppText.</summary>
        private static app_center ToLocal(AppModel m)
        {
            string now = DateTime.Now.ToString();
            return new app_center
            {
                app_id = m.AppId, app_name = m.AppName, user_id = GlobalVariant.Instance.User.id, app_path = "apps", app_type = m.AppTypeName,
                app_version = m.AppVersion, download_time = now, update_time = now, app_text = m.AppText, app_thumb = m.ThumbnailUrl,
                app_category = m.AppCategory, app_params = m.AppParams, ext1 = m.Ext1, ext2 = m.Ext2, ext3 = m.Ext3,
            };
        }

        /// <summary>
        /// Whether the app opens from here: an app that names the V4 toolbar in ext2 is used in the toolbar
        /// (null: an app of its own, it opens).
        /// </summary>
        public Tuple<bool, string> V4CanOpen(string ext2)
        {
            if (string.IsNullOrWhiteSpace(ext2)) return null;
            return Tuple.Create(false, "该应用请在工具条中使用！");
        }

        /// <summary>Starts an installed app: an exe from its folder with its parameters, anything else by the shell.</summary>
        public void OpenApp(app_center app)
        {
            string dir = string.Equals(app.app_path, "apps", StringComparison.OrdinalIgnoreCase) || string.IsNullOrEmpty(app.app_path) ? GlobalVariant.Instance.AppSetupPath : app.app_path;
            string file = app.app_type == "exe" ? Path.Combine(dir, app.app_text) : app.app_text;
            try
            {
                Process.Start(new ProcessStartInfo(file, app.app_params ?? "") { WorkingDirectory = app.app_type == "exe" ? Path.GetDirectoryName(file) : dir });
            }
            catch (Exception e)
            {
                _log.ErrorFormat("打开应用失败 {0}: {1}", file, e.Message);
            }
        }

        private static string ToolPath
        {
            get { return GlobalVariant.Instance.ApplicationRootPath + ConfigAppSettingsHelper.GetInstance().GetStringValue("drawTool", ""); }
        }

        /// <summary>Ends the toolbar (the drawTool program).</summary>
        public void StopTool()
        {
            foreach (Process p in Process.GetProcessesByName(Path.GetFileNameWithoutExtension(ToolPath)))
            {
                try { p.Kill(); p.WaitForExit(3000); }
                catch (Exception e) { _log.ErrorFormat("关闭工具条失败: {0}", e.Message); }
            }
        }

        /// <summary>Starts the toolbar again.</summary>
        public void StartTool()
        {
            if (File.Exists(ToolPath)) Process.Start(ToolPath);
        }
    }
}
