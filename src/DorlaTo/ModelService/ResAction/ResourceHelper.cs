/*
 * Starts resource downloads for the current user and reports their outcome through events.
 * DownloadResource first checks purchase status for the all/other search types and asks the search
 * service for download locations. It then builds server descriptors and a ResourceVo and hands
 * them to an IResourceFileManager, which is resolved lazily from the Unity container.
 * DownloadNetResource and DownloadNetResourceEx derive a URL and an extension from a "$"-separated
 * download string and start an HTTP task. Faults, cancellations and FTP completions raise their
 * event and then call Dispose, which clears the subscribers, Tag and the manager, so an instance
 * is meant for one download.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Text.RegularExpressions;
using System.Web;
using System.Windows.Forms;
using Unity;
using DorlaTo.Common.Controls;
using DorlaTo.Common.FileHelper;
using DorlaTo.Common.Global;
using DorlaTo.Common.SysDicHelper;
using DorlaTo.DataAccess;
using DorlaTo.DataAccess.RawSql;
using DorlaTo.ICore;
using DorlaTo.ICore.Dao;
using DorlaTo.ICore.ITransfer;
using DorlaTo.Model.CommidityModel;
using DorlaTo.Model.Database;
using DorlaTo.Model.ResModel;
using DorlaTo.Model.ResModel.Vo;
using DorlaTo.Platform.Core.App;
using DorlaTo.Platform.Core.Service;
using DorlaTo.Platform.Util;
using DorlaTo.ModelService.ServerDataService;
using DorlaTo.ModelService.ServiceEventArgs;
using DorlaTo.ModelService.TeachAction;

namespace DorlaTo.ModelService.ResAction
{
    public class ResourceHelper
    {
        /// <summary>
        /// The logger is set to null by Dispose, which is why ErrorDialogShow checks it before
        /// logging.
        /// </summary>
        private log4net.ILog _logger = log4net.LogManager.GetLogger("moduleTeach");
        /// <summary>
        /// Resolved on first use under the name "ResourceTaskManager"; Dispose clears it, so later
        /// calls resolve it again.
        /// </summary>
        private IResourceFileManager resourceFileManager;

        public ResourceHelper()
        {
        }

        /// <summary>
        /// Passed as the sender of DownloadCompleted and Cancel, and stored in their event
        /// arguments.
        /// </summary>
        public object Tag; // UI对象
        public event EventHandler<DownloadCompletedArg> DownloadCompleted;
        public event EventHandler<DownloadCompletedArg> Cancel;
        public event EventHandler<DownloadFaultArgs> DownloadFault;

        /// <summary>
        /// This only drops references: after it runs, events raised on this instance reach no
        /// subscriber.
        /// </summary>
        public void Dispose()
        {
            DownloadCompleted = null;
            Cancel = null;
            DownloadFault = null;
            Tag = null;
            resourceFileManager = null;
            _logger = null;
        }


        public void DownloadResource(IWin32Window sender, ResourceDownloadInfo info, int x, int y)
        {
            // The switch sets the download type name and a library id of 2, 3 or 4; any other
            // search type leaves the id at 0 and downloadType unset.
            int resLibId = 0;
            ResourceDownloadArgs rda = new ResourceDownloadArgs();
            switch (info.type)
            {
                case ResourceSearchType.RS_QUERY_ALL_RESOURCERS:
                case ResourceSearchType.RS_QUERY_OTHER:
                    rda.downloadType = "other";
                    resLibId = 2;
                    break;
                case ResourceSearchType.RS_QUERY_PUBLIC:
                    rda.downloadType = "public";
                    resLibId = 3;
                    break;
                case ResourceSearchType.RS_QUERY_PERSSION:
                    rda.downloadType = "private";
                    resLibId = 4;
                    break;
            }
            // Only the all/other search types go through the purchase check; public and private
            // downloads skip it.
            if (info.type == ResourceSearchType.RS_QUERY_ALL_RESOURCERS ||
                info.type == ResourceSearchType.RS_QUERY_OTHER)
            {
                var statusResult =
                    ResourceSearchService.CheckResrouceStatus(GlobalVariant.Instance.User.id, info.vo.resource_id,
                        info.vo.shipper_id.ToString());
                //请求错误
                if (statusResult == null)
                {
                    OnDownloadFault(this, new DownloadFaultArgs(info));
                    ErrorDialogShow("下载请求失败，请稍后再试");
                    return;
                }

                // A false info flag on the first result counts as not purchased. The fault event
                // fires, and this instance is disposed before the dialog is shown; a Timer sender
                // is also stopped, so its ticks end.
                if (!statusResult.result[0].info) //没buy
                {
                    OnDownloadFault(this, new DownloadFaultArgs(info));
                    MessageBoxDlg dlg = new MessageBoxDlg();
                    dlg.StartPosition = FormStartPosition.CenterScreen;
                    dlg.InitialData("您未购买该厂商的资源，请购买后再尝试下载！", "提示", MessageBoxButtons.OK,
                        MessageBoxDlgIcon.Information);
                    dlg.ShowDialog();
                    if (sender.GetType() == typeof (Timer))
                        ((Timer) sender).Stop();

                    return;
                }
            }


            // The request carries the resource id, the library id as a string, and the user and
            // organization ids.
            var list =
                ResourceSearchService.DownloadResourceList(info.vo.resource_id, resLibId.ToString(),
                    GlobalVariant.Instance.User.id, GlobalVariant.Instance.User.org_id);

            if (list == null || list.Count == 0)
            {
                OnDownloadFault(this, new DownloadFaultArgs(info));
                ErrorDialogShow("下载请求失败，请稍后再试");
                if (sender.GetType() == typeof (Timer))
                    ((Timer) sender).Stop();
            }
            else
            {
                // Each returned entry becomes one server descriptor. Key is the relative URL
                // without leading slashes, e.g. "/a/b.mp4" gives "a/b.mp4", and Bucket holds the
                // HTTP URL.
                var ftpServerInfs = new List<object>();
                foreach (ResDownVo resDownVo in list)
                {
                    var info1 = new FtpServerInf();
                    info1.FtpUsername = resDownVo.ftpUser;
                    info1.FtpPassword = resDownVo.ftpPWD;
                    info1.FtpHost = resDownVo.ftpHost;
                    info1.FtpHostPort = resDownVo.ftpPort;
                    info1.Remotefilename = resDownVo.relativeURL;
                    info1.Key = resDownVo.relativeURL.TrimStart(new char[] {'/'});
                    info1.Bucket = resDownVo.httpURL;
                    info1.TransTp = resDownVo.deviceType;
                    ftpServerInfs.Add(info1);
                }

                // Create temp file name
                var filename = Path.GetTempFileName();

                var resVo = new ResourceVo();
                resVo.x = x;
                resVo.y = y;
                resVo.title = info.vo.title;
                resVo.formatName = "resource";
                resVo.resFormat = "resource";
                resVo.userPlatformId = GlobalVariant.Instance.User.id;
                resVo.resType = info.vo.format_name;
                resVo.resTypeName = info.vo.format_name;
                resVo.resContentType = info.vo.type_content_id;
                resVo.resContentTypeName = info.vo.type_content;

                //ChangeFileExtension
                filename = string.Format("{0}{1}", filename.Substring(0, filename.Length - 3), resVo.resType);

                rda.vo = resVo;

                rda.guid = Guid.NewGuid().ToString();

                rda.filename = filename;

                // Only the first entry's resID is kept; success is later reported with this id.
                rda.resId = list[0].resID;
                rda.orgId = GlobalVariant.Instance.User.org_id;
                rda.orgName = GlobalVariant.Instance.User.org_name;
                rda.resLibId = resLibId;
                // The sender's hash code is stored so the owner of the task can be matched later.
                rda.ownerHashCode = sender.GetHashCode();
                
                if(resourceFileManager==null)resourceFileManager = MyApp.ServiceLocator.GetInstance<IUnityContainer>().Resolve<IResourceFileManager>("ResourceTaskManager");
                // rda travels with the task as its Param; DownloadComplete and CancelComplete read
                // it back from there.
                resourceFileManager.StartftpDownload(ftpServerInfs, filename,info.vo.title, rda.guid, DownloadComplete,
                    rda, null, CancelComplete);
            }
        }


        /// <summary>
        /// Lazily resolves the manager like the download methods, then forwards the id to it.
        /// </summary>
        public void DeleResByLoading(string ResID)
        {
            if (resourceFileManager == null)
                resourceFileManager = MyApp.ServiceLocator.GetInstance<IUnityContainer>().Resolve<IResourceFileManager>("ResourceTaskManager");
            resourceFileManager.DeleResByLoading(ResID);
        }

        /// <summary>
        /// Logs the message when a logger is still present, then blocks on a modal dialog.
        /// </summary>
        private void ErrorDialogShow(string msg)
        {
            if (_logger != null)
                _logger.Error(msg);
            MessageBoxDlg dialog = new MessageBoxDlg();
            dialog.StartPosition = FormStartPosition.CenterScreen;
            dialog.InitialData(msg, "提示", MessageBoxButtons.OK, MessageBoxDlgIcon.Information);
            dialog.ShowDialog();
        }

        /// <summary>
        /// Only an exact ResourceDownloadArgs is handled; the type comparison rejects subclasses
        /// too. Success is reported to the search service before DownloadCompleted fires, and
        /// Dispose runs last.
        /// </summary>
        private void DownloadComplete(ResourceFileTaskInf param)
        {
            if (param.Param.GetType() != typeof (ResourceDownloadArgs))
                return;
            var arg = (ResourceDownloadArgs) (param.Param);
            ResourceSearchService.DownloadResourceSucessed(GlobalVariant.Instance.User.account, arg.resId,
                arg.vo.userPlatformId, arg.orgId, arg.orgName, arg.resLibId, 1);

            if (DownloadCompleted != null)
                DownloadCompleted(Tag, new DownloadCompletedArg(arg, Tag));
            Dispose();
        }

        /// <summary>
        /// Uses the same exact-type check as DownloadComplete, raises Cancel with Tag, then
        /// disposes.
        /// </summary>
        private void CancelComplete(ResourceFileTaskInf param)
        {
            if (param.Param.GetType() != typeof (ResourceDownloadArgs))
                return;
            var arg = (ResourceDownloadArgs) (param.Param);
            if (Cancel != null)
                Cancel(Tag, new DownloadCompletedArg(arg, Tag));
            Dispose();
        }

        public void DownloadNetResource(IWin32Window sender, ResourceDownloadInfo info, int x, int y)
        {
            string title = info.vo.title;

            var url = info.vo.DownLoadUrl.Split(new[] {"$"}, StringSplitOptions.RemoveEmptyEntries)[0];

            url = HttpUtility.UrlDecode(url);

            var query = GetQueryString(url);
            // The service's ResType is read and then reset to "", so each value applies to one
            // download only.
            var resType = MyApp.Facade.UILayer().ReaderUI.INetResSvr.ResType;
            MyApp.Facade.UILayer().ReaderUI.INetResSvr.ResType = "";
            var type = GetUrlExtension(url);

            // A non-empty service type that differs from the URL extension replaces it, as "."
            // plus that type.
            if (!string.IsNullOrEmpty(resType) && type != resType)
                type = "." + resType;

            if (!string.IsNullOrEmpty(query.Get("url")))
            {
                // A "url" query argument replaces the address that the task below is started with.
                url = query["url"];
            }

            // Create temp file name
            var filename = Path.GetTempFileName();
            var tname = Path.GetFileNameWithoutExtension(filename);
            // The temp file is renamed within its folder using the derived extension:
            // "C:\T\tmp1A.tmp" with ".pdf" gives "C:\T\tmp1A.pdf". With no extension, the path has
            // no suffix.
            filename = string.Format("{0}\\{1}{2}", Path.GetDirectoryName(filename), tname, type);

            var resVo = new ResourceVo();
            resVo.title = info.vo.title;
            resVo.formatName = "resource";
            resVo.resFormat = "resource";
            resVo.userPlatformId = GlobalVariant.Instance.User.id;
            resVo.resType = type.Replace(".", "");
            resVo.resTypeName = resVo.resType;
            resVo.resContentType = info.vo.type_content_id;
            resVo.resContentTypeName = info.vo.type_content;
            resVo.x = x;
            resVo.y = y;


            var rda = new ResourceDownloadArgs();
            rda.vo = resVo;
            rda.guid = Guid.NewGuid().ToString();
            rda.filename = filename;
            // Net downloads use resource id "0" and library id 5.
            rda.resId = "0";
            rda.orgId = GlobalVariant.Instance.User.org_id;
            rda.orgName = GlobalVariant.Instance.User.org_name;
            rda.resLibId = 5;
            rda.ownerHashCode = sender.GetHashCode();

            if (resourceFileManager == null)
            {
                resourceFileManager = MyApp.ServiceLocator.GetInstance<IUnityContainer>().Resolve<IResourceFileManager>("ResourceTaskManager");
            }
            // The completion handler only sets downloadType and raises DownloadCompleted. It does
            // not report to the search service and does not call Dispose, but cancellation still
            // goes through CancelComplete.
            resourceFileManager.StarthttpTask(url, filename, title,
                (ResourceFileTaskInf param) =>
                {
                    var p = (ResourceDownloadArgs) param.Param;
                    p.downloadType = "netresource";
                    if (DownloadCompleted != null)
                        DownloadCompleted(Tag, new DownloadCompletedArg(p, Tag));
                }, rda, CancelComplete);
        }


        /// <summary>
        /// A variant with no sender: the service type is not consulted, so the URL extension is
        /// always kept. Position is 0,0, and no ownerHashCode is set.
        /// </summary>
        public void DownloadNetResourceEx(ResourceDownloadInfo info)
        {
            string title = info.vo.title;

            var url = info.vo.DownLoadUrl.Split(new[] { "$" }, StringSplitOptions.RemoveEmptyEntries)[0];

            url = HttpUtility.UrlDecode(url);

            var query = GetQueryString(url);
            var resType = "";
            var type = GetUrlExtension(url);

            if (!string.IsNullOrEmpty(resType) && type != resType)
                type = "." + resType;

            if (!string.IsNullOrEmpty(query.Get("url")))
            {
                // A "url" query argument, lowercased by GetQueryString, becomes the address the
                // task downloads.
                url = query["url"];
            }

            // Create temp file name
            var filename = Path.GetTempFileName();
            var tname = Path.GetFileNameWithoutExtension(filename);
            filename = string.Format("{0}\\{1}{2}", Path.GetDirectoryName(filename), tname, type);

            var resVo = new ResourceVo();
            resVo.title = info.vo.title;
            resVo.formatName = "resource";
            resVo.resFormat = "resource";
            resVo.userPlatformId = GlobalVariant.Instance.User.id;
            resVo.resType = type.Replace(".", "");
            resVo.resTypeName = resVo.resType;
            resVo.resContentType = info.vo.type_content_id;
            resVo.resContentTypeName = info.vo.type_content;
            resVo.x = 0;
            resVo.y = 0;


            var rda = new ResourceDownloadArgs();
            rda.vo = resVo;
            rda.guid = Guid.NewGuid().ToString();
            rda.filename = filename;
            rda.resId = "0";
            rda.orgId = GlobalVariant.Instance.User.org_id;
            rda.orgName = GlobalVariant.Instance.User.org_name;
            rda.resLibId = 5;

            if (resourceFileManager == null)
            {
                resourceFileManager = MyApp.ServiceLocator.GetInstance<IUnityContainer>().Resolve<IResourceFileManager>("ResourceTaskManager");
            }
            resourceFileManager.StarthttpTask(url, filename, title,
                (ResourceFileTaskInf param) =>
                {
                    var p = (ResourceDownloadArgs)param.Param;
                    p.downloadType = "netresource";
                    if (DownloadCompleted != null)
                        DownloadCompleted(Tag, new DownloadCompletedArg(p, Tag));
                }, rda, CancelComplete);
        }

        private static string GetUrlExtension(string url)
        {
            var path = url.Split('?', '#')[0];
            Uri uri;
            if (Uri.TryCreate(path, UriKind.Absolute, out uri))
                path = uri.AbsolutePath;
            var slash = path.LastIndexOf('/');
            var dot = path.LastIndexOf('.');
            return dot > slash ? path.Substring(dot) : "";
        }

        /// <summary>
        /// The whole string is unescaped and its first character dropped, then split on "&amp;".
        /// Each piece is split at its last "=" because the name group is greedy, so "a=b=c" gives
        /// name "a=b" and value "c". Pieces without "=" are added with empty name and value. Quotes
        /// are removed, and names and values are lowercased.
        /// </summary>
        private NameValueCollection GetQueryString(string url)
        {
            var queryArgs = new NameValueCollection();


            string str = Uri.UnescapeDataString(url).Substring(1);
            var ss = Regex.Split(str, "&");
            string pattern = "^(?<name>.+)=(?<value>.+)$";
            foreach (var item in ss)
            {
                var reg = new Regex(pattern);
                var match = reg.Match(item);
                string name = match.Groups["name"].Value;
                string value = match.Groups["value"].Value;
                if (value.IndexOf("'") > -1)
                    value = value.Replace("'", "");
                queryArgs.Add(name.ToLower(), value.ToLower());
            }
            return queryArgs;
        }

        /// <summary>
        /// The fault event goes out with this instance as sender, and then everything is cleared.
        /// </summary>
        private void OnDownloadFault(object sender, DownloadFaultArgs e)
        {
            if (DownloadFault != null)
                DownloadFault(sender, e);
            Dispose();
        }


        /// <summary>
        /// The comparison lowercases both sides, so "AVI" matches the "Avi" entry. A null format
        /// throws NullReferenceException.
        /// </summary>
        public static bool CheckPreview(string format)
        {
            bool result = false;
            var resTypes = new[]
                               {
                                   "doc",
                                   "docx",
                                   "xls",
                                   "xlsx",
                                   "pdf",
                                   "txt",
                                   "ppt",
                                   "pptx",
                                   "pps",
                                   "ppsx",
                                   "jpg",
                                   "jpeg",
                                   "gif",
                                   "bmp",
                                   "png",
                                   "tif",
                                   "mp3",
                                   "wma",
                                   "wav",
                                   "flac",
                                   "m4a",
                                   "voc",
                                   "rm",
                                   "rmvb",
                                   "flv",
                                   "Avi",
                                   "mkv",
                                   "wmv",
                                   "MP4",
                                   "f4v",
                                   "mpg",
                                   "asf",
                                   "webm",
                                   "mov",
                                   "swf"
                               };
            for (int i = 0; i < resTypes.Length; i++)
            {
                if (resTypes[i].ToLower() == format.ToLower())
                {
                    result = true;
                    break;
                }
            }
            return result;
        }

    
        /// <summary>
        /// Casts the task's Resource directly, throwing InvalidCastException for any other type,
        /// and raises DownloadCompleted without disposing.
        /// </summary>
        private void ires2_TaskCompeleted(object sender, ResourceTaskEventArgs e)
        {
            ResourceDownloadArgs arg = (ResourceDownloadArgs)e.ResourceFileTaskInf.Resource;
            if (DownloadCompleted != null)
                DownloadCompleted(Tag, new DownloadCompletedArg(arg, Tag));
        }

        /// <summary>
        /// Same as the handler above, except it reads Param and silently ignores anything that is
        /// not exactly ResourceDownloadArgs.
        /// </summary>
        private void ires1_TaskCompeleted(object sender, ResourceTaskEventArgs e)
        {
            if (e.ResourceFileTaskInf.Param.GetType() != typeof (ResourceDownloadArgs))
                return;
            var arg = (ResourceDownloadArgs) (e.ResourceFileTaskInf.Param);
            if (DownloadCompleted != null)
                DownloadCompleted(Tag, new DownloadCompletedArg(arg, Tag));
        }
    }
}
