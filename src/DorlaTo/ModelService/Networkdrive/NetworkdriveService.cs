using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using DorlaTo.Common.Global;
using DorlaTo.ICore.ITransfer;
using DorlaTo.Model.CommidityModel;
using DorlaTo.Model.Networkdrive;
using DorlaTo.ModelService.Service;
using DorlaTo.Platform.Core.App;
using log4net;
using Unity;

namespace DorlaTo.ModelService.Networkdrive
{
    /// <summary>
    /// The signed-in user's network drive on the server: its file list, deleting a file, and
    /// downloading a file, which then joins the coursewares under the title it is given.
    /// </summary>
    public static class NetworkdriveService
    {
        private static ILog _logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        private static WebRequest Request(string serviceId)
        {
            WebRequest request = WebRequest.Create(serviceId, "appRequest", RestSharp.Method.POST);
            // Every call is sent for the signed-in user, so GlobalVariant.Instance.User must be
            // set before any of these methods runs.
            request.AddWebParam("userId", GlobalVariant.Instance.User.id);
            request.AddWebParam("orgId", GlobalVariant.Instance.User.org_id);
            return request;
        }

        private static T Execute<T>(WebRequest request) where T : new()
        {
            // When offline, nothing is sent and the result is default(T), which is null for the
            // reply classes. Callers read null as failure.
            if (MyApp.NetworkContext.CurrentNetworkState != NetworkStatFlag.Connected)
                return default(T);
            var client = MyApp.ServiceLocator.GetInstance<IUnityContainer>().Resolve<WebClient>();
            var result = client.Execute<T>(request);
            return result.AccessSccuessed ? result.Entity : default(T);
        }

        /// <summary>
        /// The files of the drive; an empty list when the server can't be reached.
        /// </summary>
        public static NetworkdriveListRet NetworkdriveListFile()
        {
            // Never returns null, and its file array is never null either. When offline, for
            // example, the array is empty.
            NetworkdriveListRet ret = Execute<NetworkdriveListRet>(Request("netdrv_ListFile")) ?? new NetworkdriveListRet();
            if (ret._APP_RESULT_LIST2 == null)
                ret._APP_RESULT_LIST2 = new NetworkdriveFile[0];
            return ret;
        }

        public static bool NetworkdriveDeleteFile(string fileId)
        {
            WebRequest request = Request("netdrv_DeleteFile");
            request.AddWebParam("fileId", fileId);
            NetworkdriveDeleteRet ret = Execute<NetworkdriveDeleteRet>(request);
            // Only result code 110 counts as deleted. A null reply, from being offline or a failed
            // access, gives false.
            return ret != null && ret._APP_RESULT_OPT_CODE == 110;
        }

        /// <summary>
        /// Starts the download of a file into localFile (the download list shows it under title);
        /// once it is there, it is imported as a courseware named title and the server is told.
        /// </summary>
        public static ResourceFileTaskInf NetworkdriveDownloadFile(string fileId, string localFile, string title, string zjptKey)
        {
            WebRequest request = Request("netdrv_DownloadFile");
            request.AddWebParam("fileId", fileId);
            NetworkdriveDownloadRet ret = Execute<NetworkdriveDownloadRet>(request);
            if (ret == null || ret._APP_RESULT_LIST == null || ret._APP_RESULT_LIST.Length == 0)
            {
                _logger.InfoFormat("网盘文件{0}没有下载地址", fileId);
                return null;
            }
            List<object> servers = new List<object>();
            foreach (NetworkdriveDownloadInfo info in ret._APP_RESULT_LIST)
            {
                // One transfer source is added per download address. Key is zjptKey when given,
                // else relative_URL without leading slashes, e.g. "/a/b.zip" gives "a/b.zip". A
                // null URL gives an empty key.
                servers.Add(new FtpServerInf
                {
                    FtpHost = info.ftpHost,
                    FtpHostPort = info.ftpPort,
                    FtpUsername = info.ftpUser,
                    FtpPassword = info.ftpPWD,
                    Remotefilename = info.relative_URL,
                    Key = string.IsNullOrEmpty(zjptKey) ? (info.relative_URL ?? "").TrimStart('/') : zjptKey,
                    Bucket = info.httpURL,
                    TransTp = info.deviceType.ToString(),
                });
            }
            IResourceFileManager manager = MyApp.ServiceLocator.GetInstance<IUnityContainer>().Resolve<IResourceFileManager>("ResourceTaskManager");
            // Downloaded runs when the task completes, with the fileId and title bound here.
            return manager.StartftpDownload(servers, localFile, title, fileId, new ResourceFileTaskComHandler(task => Downloaded(task, fileId, title)), null);
        }

        private static void Downloaded(ResourceFileTaskInf task, string fileId, string title)
        {
            // Stays 0 unless the import returns a model and the new name is saved.
            int status = 0;
            try
            {
                BookModel model = CommityService.Instance.ImportFromFile(task.LocalFullFileName, null, null);
                if (model != null)
                {
                    model.commidity.com_name = title;
                    CommityService.Instance.UpdateCommity(model);
                    status = 1;
                }
            }
            catch (Exception ex)
            {
                _logger.Error("导入网盘文件失败", ex);
            }
            finally
            {
                // The downloaded file is removed whether the import worked, returned nothing or
                // threw.
                if (File.Exists(task.LocalFullFileName))
                    File.Delete(task.LocalFullFileName);
            }
            // The server is told the outcome in every case. Its reply is not read, and when
            // offline nothing is sent.
            WebRequest request = Request("netdrv_DownloadBack");
            request.AddWebParam("fileId", fileId);
            request.AddWebParam("downStatus", status.ToString());
            Execute<NetworkdriveDownloadBackRet>(request);
        }
    }
}
