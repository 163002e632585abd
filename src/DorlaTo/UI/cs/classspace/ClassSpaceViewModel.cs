/*
 * Supplies the class-space view with data and actions. UpdateUIBins builds a ClassspaceBin on a
 * worker task and passes it to a callback; the bin holds the cached avatar path, the user name,
 * the joined classes and the button visibility flags. The joined-class list is fetched from the
 * server once and cached until EnableRefresh is set. Share-file download, delete and FTP calls are
 * passed through to ShareService. DownloadFile asks the server where a resource lives, lets the
 * user pick a save path and queues an FTP download. Its completion and cancellation handlers
 * report back to the server.
 */
using System;
using DorlaTo.Model.ResModel;
using DorlaTo.Model.ResModel.Vo;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.IO;
using log4net;
using Unity;
using DorlaTo.Common.Global;
using DorlaTo.ICore.IUserAtionRec;
using DorlaTo.Platform.ICore;
using DorlaTo.Model.UIModel;
using DorlaTo.Model.ServerModel;
using DorlaTo.ICore.UI;
using DorlaTo.ModelService;
using ServerDataService = DorlaTo.ModelService.ServerDataService;
using DorlaTo.ModelService.Service;
using DorlaTo.Common;
using DorlaTo.Common.Extension;
using DorlaTo.Model.Database;
using DorlaTo.ICore.ITransfer;
using DorlaTo.Common.Controls;
using DorlaTo.Platform.Core.App;
using DorlaTo.Platform.Core.Service;
using System.Drawing;

namespace DorlaTo.UI.cs.classspace
{
    public class ClassSpaceViewModel:IDisposable
    {
        ILog _logger = LogManager.GetLogger("browser.classspace");        
      
        /// <summary>
        /// Last server reply for the joined classes; null means it has not been fetched yet or the
        /// fetch returned nothing.
        /// </summary>
        JoinClassNameAndNumResult _joinClassInfo;
        
        /// <summary>
        /// 统计接口
        /// </summary>
        public IUserActionService IUserActionService;  
    
        /// <summary>
        /// 班级分享文件 -包含文件下载
        /// </summary>
        public ClassShareService ShareService;
        /// <summary>
        /// 是否刷新班级列表数据
        /// </summary>
        public bool EnableRefresh;

        public ClassSpaceViewModel()
        {               
            IUserActionService = FacadeExtension.BusLayer(MyApp.Facade).UserAction;  
            ShareService = new ClassShareService();
        }

        #region 异步获取 班级空间数据信息
        /// <summary>
        /// 异步获取 班级空间数据信息
        /// </summary>
        /// <param name="completed"></param>
        public void UpdateUIBins(Action<ClassspaceBin> completed)
        {
            // The continuation is given no scheduler, so completed may run off the UI thread and
            // must marshal UI work itself. GetUIBinService returns a bin even after an error, so
            // the callback can receive a partly filled bin.
            Task.Factory.StartNew<ClassspaceBin>(GetUIBinService)
               .ContinueWith(t =>
               {                   
                   var bins = t.Result;  
                   if (bins != null && completed != null)
                   {
                       completed(bins);
                   }
               });
        }

        ClassspaceBin GetUIBinService()
        {
            // Fields are filled in order inside the try. An exception stops filling at that step
            // and is logged, and the partly filled bin is still returned.
            ClassspaceBin bins = new ClassspaceBin();

            try
            {
                string name = Path.Combine(
                                    GlobalVariant.Instance.CacheDir,
                                    GlobalVariant.Instance.User.id + ".png");
                GlobalVariant.Instance.User.Image.Save(name);

                //用户头像
                bins.userImage = "file:///" + name.Replace("\\", "/");
            
                //用户名                 
                bins.userName = GlobalVariant.Instance.User.name.Trim();

                //加入班级列表
                bins.joinClassList = GetJoinClassresult();

                bins.classManageVisible = GlobalVariant.Instance
                                    .ProductProject.Resource.btnWenDa_ClassVisible;
                bins.classSharesVisible = GlobalVariant.Instance
                                    .ProductProject.Resource.btnShare_ClassVisible;
                bins.classNoteVisible = GlobalVariant.Instance
                                    .ProductProject.Resource.btnNote_ClassVisible;
                bins.classQuVisible = GlobalVariant.Instance
                                    .ProductProject.Resource.btnWenDa_ClassVisible;
            }
            catch (Exception ex)
            {
                _logger.ErrorFormat("获取班级空间数据失败! - {0}", ex.Message);
            }          

            return bins;
        }
        #endregion

        #region 加入班级空间
        /// <summary>
        /// 获取服务器里班级信息
        /// </summary>
        /// <returns></returns>
        public List<JoinClassNameAndNum> GetJoinClassresult()
        {
            // The server is queried on first use or when EnableRefresh is true. The flag is then
            // reset so later calls reuse the cache. A null reply leaves _joinClassInfo null, so
            // the next call queries again.
            if (_joinClassInfo == null || EnableRefresh == true)
            {
                var manager = new ClassSpaceSvrManager();
                _joinClassInfo = manager.GetJoinClassNameAndNumResult(GlobalVariant.Instance.User.id);
                EnableRefresh = false;
            }

            // Callers must handle a null list when the server gave no reply.
            if (_joinClassInfo == null)
            {
                return null;
            }
            return _joinClassInfo.result;       
        }
        #endregion

        #region 分享文件下载
        /// <summary>
        /// This wrapper and the ones below return null or false, or do nothing, once Dispose has
        /// cleared ShareService.
        /// </summary>
        public DownloadShareFileInfo[] DownloadShareFile (string ids)
        {
            DownloadShareFileInfo[] info = null;
            if (ShareService != null)
            {
                info = ShareService.DownloadShareFile(ids);
            }
            return info;
        }

        /// <summary>
        /// 开始 ftp下载
        /// </summary>
        /// <param name="ftpInf"></param>
        /// <returns></returns>
        public ResourceFileTaskInf StartftpDownload(FtpServerInf ftpInf, string remoteFiles, string localFile,
              string ShowTitle, ResourceFileTaskComHandler handler, object param, ProgressHandler proHandler = null, ResourceFileTaskComHandler Canceledhandler = null)
        {
            ResourceFileTaskInf info = null;
            if (ShareService != null)
            {
                info = ShareService.StartftpDownload(ftpInf, 
                    remoteFiles, localFile, ShowTitle, handler,
                    param, proHandler, Canceledhandler);
            }

            return info;
        }

        /// <summary>
        /// 分享下载成功 修正资源使用量
        /// </summary>
        /// <param name="shareId"></param>
        public void DownloadSuccessed (string shareId)
        {
            if (ShareService != null)
            {
                ShareService.DownloadSuccessed(shareId);
            }
        }

        #endregion

        #region 分享文件删除
        /// <summary>
        /// 分享删除
        /// </summary>
        /// <param name="shareId"></param>
        /// <param name="userId"></param>
        /// <returns></returns>
        public DeleteShareFileResult DeleteShareFile(string shareId, string userId)
        {
            DeleteShareFileResult result = null;
            if (ShareService != null)
            {
                result = ShareService.DeleteShareFile(shareId, userId);
            }
            return result;
        }

        /// <summary>
        /// 分享删除
        /// </summary>
        /// <param name="shareId"></param>
        /// <param name="userId"></param>
        /// <returns></returns>
        public DeleteShareFileResult DeleteShareFile(string shareId, string userId,string classNum)
        {
            DeleteShareFileResult result = null;
            if (ShareService != null)
            {
                // A null or empty classNum falls back to the two-argument delete.
                if (string.IsNullOrEmpty(classNum))
                {
                    result = ShareService.DeleteShareFile(shareId, userId);
                }
                else
                {
                    result = ShareService.DeleteShareFile(shareId, userId, classNum);
                }
             
            }
            return result;
        }

        /// <summary>
        /// ftp 删除服务器上的文件
        /// </summary>
        /// <param name="ftpInf"></param>
        /// <returns></returns>
        public bool FtpFileDelete (FtpServerInf ftpInf, string remoteFiles)
        {
            bool result = false;
            if (ShareService != null)
            {
                result = ShareService.FtpFileDelete(ftpInf, remoteFiles);
            }

            return result;
        }
        #endregion

        #region IDispose
        /// <summary>
        /// Only drops references; ShareService is not disposed. Methods that log or record actions
        /// need _logger and IUserActionService, so they should not run afterwards.
        /// </summary>
        public void Dispose()
        {                  
            ShareService = null;   
            IUserActionService = null;
            _joinClassInfo = null;
            _logger = null;
        }
        #endregion
        #region 文件下载
        /// <summary>
        /// 下载资源
        /// </summary>
        /// <param name="resId">资源id</param>
        /// <param name="restype">资源格式类型</param>
        public void DownloadFile(string resId, string restype)
        {
            // An empty or missing location list shows a not-found message box and ends the
            // download without further prompts.
            var downloadInfo = ServerDataService.ResourceSearchService.DownloadResourceList(resId, restype,
                GlobalVariant.Instance.User.id, GlobalVariant.Instance.User.org_id);
            if (downloadInfo == null || downloadInfo.Count == 0)
            {
                var dlg = new DorlaTo.Common.Controls.MessageBoxDlg();
                dlg.InitialData("服务器上该资源不存在。", "提示", System.Windows.Forms.MessageBoxButtons.OK, DorlaTo.Common.Controls.MessageBoxDlgIcon.Info);
                dlg.ShowDialog();
                return;
            }

            string fileName = downloadInfo[0].relativeURL;
            string title = null;
            string url = null;
            // The FTP prefix loses its trailing slashes before relativeURL is appended: "/ftp/"
            // and "/a/b.doc" give "/ftp/a/b.doc".
            if (downloadInfo[0].ftpRelativeURL != null)
            {
                fileName = downloadInfo[0].ftpRelativeURL.TrimEnd(new char[] { '/' }) + downloadInfo[0].relativeURL;
            }
            else
            {
                fileName = downloadInfo[0].relativeURL;
            }

            //先提示文件保存的路径
            url = GetResourceLocalFileName(fileName, out title);

            // Empty when the path has no '/' or the user cancelled the save dialog.
            if (string.IsNullOrEmpty(url))
            {
                return;
            }

            // Only the first location names the file, but every location is passed on as a server.
            DownloadFile(downloadInfo, title, fileName, url);
        }

        /// <summary>
        /// Builds one FtpServerInf per server location. Key is relativeURL without its leading
        /// slashes, Bucket takes httpURL and TransTp takes deviceType.
        /// </summary>
        void DownloadFile(List<ResDownVo> resDownVo, string title, string remoteFileName, string localFileName)
        {
            var remoteFile = new FileInfo(remoteFileName);

            var ftpServers = new List<Object>();
            foreach (ResDownVo res in resDownVo)
            {
                var ftpServer = new FtpServerInf();
                ftpServer.FtpUsername = res.ftpUser;
                ftpServer.FtpPassword = res.ftpPWD;
                ftpServer.FtpHost = res.ftpHost;
                ftpServer.FtpHostPort = res.ftpPort;
                ftpServer.Remotefilename = res.relativeURL;
                ftpServer.Key = res.relativeURL.TrimStart(new char[] { '/' });
                ftpServer.Bucket = res.httpURL;
                ftpServer.TransTp = res.deviceType;
                ftpServers.Add(ftpServer);
            }

            // These arguments travel as the task parameter and come back in DownloadComplete or
            // CancelComplete, which read resId, orgId, orgName, resLibId and userPlatformId from
            // them.
            var resourceVo = new ResourceVo();
            resourceVo.title = title;
            resourceVo.formatName = "resource";
            resourceVo.resFormat = "resource";
            resourceVo.userPlatformId = GlobalVariant.Instance.User.id;
            ResourceDownloadArgs downargs = new ResourceDownloadArgs();
            downargs.vo = resourceVo;
            downargs.guid = Guid.NewGuid().ToString();
            downargs.filename = localFileName;
            downargs.resId = resDownVo[0].resID;
            downargs.orgId = GlobalVariant.Instance.User.org_id;
            downargs.orgName = GlobalVariant.Instance.User.org_name;
            downargs.resLibId = 4;
            downargs.ownerHashCode = GetHashCode();

            // Uses the container registration named "ResourceTaskManager". The task gets its own
            // new GUID, separate from the one in downargs.
            MyApp.ServiceLocator.GetInstance<IUnityContainer>().Resolve<IResourceFileManager>("ResourceTaskManager")
                .StartftpDownload(ftpServers, localFileName, title, Guid.NewGuid().ToString(),
                new ResourceFileTaskComHandler(DownloadComplete), downargs, null,
                new ResourceFileTaskComHandler(CancelComplete));

            // Clicking the notification resolves IMainViewService from the container.
            var notification = new Notification(title + "已经添加到下载列表！点击查看！")
            {
                MsgCliceCallBacHandler = () =>
                {
                    MyApp.ServiceLocator.GetInstance<IUnityContainer>().Resolve<IMainViewService>();
                }
            };
            notification.Show();
        }

        /// <summary>
        /// Ignores tasks whose Param is not exactly ResourceDownloadArgs; a subclass is also
        /// ignored. Otherwise it reports the download to the server with type 1.
        /// </summary>
        void DownloadComplete(ResourceFileTaskInf param)
        {
            if (param.Param.GetType() != typeof(ResourceDownloadArgs))
            {
                return;
            }

            var arg = (ResourceDownloadArgs)param.Param;
            int downloadType = 1;  //下载成功后加载

            ServerDataService.ResourceSearchService.DownloadResourceSucessed(GlobalVariant.Instance.User.account,
                arg.resId, arg.vo.userPlatformId, arg.orgId, arg.orgName, arg.resLibId, downloadType);
        }

        /// <summary>
        /// Mirrors DownloadComplete on cancellation, with type 2 on the same server call.
        /// </summary>
        void CancelComplete(ResourceFileTaskInf param)
        {
            if (param.Param.GetType() != typeof(ResourceDownloadArgs))
            {
                return;
            }

            var arg = (ResourceDownloadArgs)param.Param;
            int downloadType = 2;
            ServerDataService.ResourceSearchService.DownloadResourceSucessed(GlobalVariant.Instance.User.account,
                arg.resId, arg.vo.userPlatformId, arg.orgId, arg.orgName, arg.resLibId, downloadType);
        }
        /// <summary>
        /// The title is the text after the last '/', so "/ftp/a/b.doc" gives "b.doc", which is
        /// offered as the default file name. With no '/', title and result are both empty and no
        /// dialog is shown.
        /// </summary>
        string GetResourceLocalFileName(string url, out string title)
        {
            title = string.Empty;
            string fullpath = string.Empty;
            int keyIndex = url.LastIndexOf('/');
            if (keyIndex < 0)
            {
                return fullpath;
            }
            title = url.Substring(keyIndex + 1, url.Length - keyIndex - 1);

            var save = new System.Windows.Forms.SaveFileDialog();
            save.Title = "保存资源文件";
            save.FileName = title;
            if (save.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
               return  save.FileName;    
            }

            return string.Empty;
        }
        #endregion
    }
}
