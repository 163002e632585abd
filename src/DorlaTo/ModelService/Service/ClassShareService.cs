/*
 * Wraps the server calls for class resource sharing: listing a user's classes, reading a class's
 * available share capacity, fetching upload settings, recording finished shares and downloads,
 * deleting shares and listing download entries. Each of these request methods first checks that
 * the network state is Public. It then resolves a WebClient from the Unity container and posts a
 * named action with "appRequest" and string form parameters. It returns the response entity only
 * when AccessSccuessed is set. FTP transfers, meaning upload, download, pause, resume, cancel and
 * remote delete, are handed to one IResourceFileManager that is resolved when the service is
 * constructed.
 */
using System;
using Unity;
using DorlaTo.Platform.Core.App;

using DorlaTo.ICore.ITransfer;

using DorlaTo.Model.Database;
using DorlaTo.Model.ResModel;

namespace DorlaTo.ModelService.Service
{
    /// <summary>
    /// 班级资源相关操作
    /// </summary>
    public class ClassShareService
    {
        /// <summary>
        /// 得到班级信息
        /// </summary>
        public MyClassResult GetClasses(string userid)
        {
            // Any state other than Public skips the request entirely, so a null result can mean
            // offline as well as a failed server call.
            if (MyApp.NetworkContext.CurrentNetworkState != NetworkStatFlag.Public)
                return null;
            // A WebClient is resolved from the container on every call instead of being kept in a
            // field.
            WebClient webclient = MyApp.ServiceLocator.GetInstance<Unity.IUnityContainer>().Resolve<WebClient>();
            WebRequest request = null;
            // The first argument names the server action; the transport is always POST with
            // "appRequest" as the second argument.
            request = WebRequest.Create("cl_getClassListByUserId", "appRequest", RestSharp.Method.POST);
            request.AddWebParam("userId", userid);
            WebResponse<MyClassResult> response = webclient.Execute<MyClassResult>(request);
            // A failed access also returns null, so callers cannot tell it apart from the offline
            // case.
            if (response.AccessSccuessed)
                return response.Entity;
            return null;
        }
        /// <summary>
        /// GetClassAvaildableSpace 取得班级可用共享空间
        /// </summary>        
        public ClassSpaceInfoResult GetClassAvaildableSpace(string classids)
        {
            if (MyApp.NetworkContext.CurrentNetworkState != NetworkStatFlag.Public)
                return null;

            WebClient webclient = MyApp.ServiceLocator.GetInstance<Unity.IUnityContainer>().Resolve<WebClient>();
            WebRequest request = null;
            request = WebRequest.Create("cl_getAvailableClassShareCapacity", "appRequest", RestSharp.Method.POST);
            // The argument is sent unchanged under the single key "classId", whatever it holds.
            request.AddWebParam("classId", classids);
            WebResponse<ClassSpaceInfoResult> response = webclient.Execute<ClassSpaceInfoResult>(request);
            if (response.AccessSccuessed)
                return response.Entity;
            return null;
        }
        /// <summary>
        /// Fetches upload settings for a user and organisation and returns only the first element
        /// of the result array. An empty array would throw IndexOutOfRangeException when it is
        /// indexed.
        /// </summary>
        public ShareFileInfo GetUploadInfomation(string userId, long userType, string orgId)
        {
            if (MyApp.NetworkContext.CurrentNetworkState != NetworkStatFlag.Public)
                return null;

            WebClient webclient = MyApp.ServiceLocator.GetInstance<Unity.IUnityContainer>().Resolve<WebClient>();
            WebRequest request = null;
            request = WebRequest.Create("res_Upload", "appRequest", RestSharp.Method.POST);
            request.AddWebParam("userID", userId);
            // The numeric user type travels as text, for example 27 becomes "27".
            request.AddWebParam("userType", userType.ToString());
            request.AddWebParam("orgID", orgId);
            WebResponse<ShareFileResult> response = webclient.Execute<ShareFileResult>(request);
            if (response.AccessSccuessed)
                return response.Entity.result[0];
            return null;
        }
        /// <summary>
        /// Reports a completed share download to the server. Nothing is returned, so neither an
        /// offline state nor a failed call reaches the caller.
        /// </summary>
        public void DownloadSuccessed(string shareId)
        {
            if (MyApp.NetworkContext.CurrentNetworkState != NetworkStatFlag.Public)
                return;

            WebClient webclient = MyApp.ServiceLocator.GetInstance<Unity.IUnityContainer>().Resolve<WebClient>();
            WebRequest request = null;
            request = WebRequest.Create("cl_downloadClassShare", "appRequest", RestSharp.Method.POST);
            request.AddWebParam("shareId", shareId);
            WebResponse<DownloadSuccessed> response = webclient.Execute<DownloadSuccessed>(request);
        }
        /// <summary>
        /// Deletes a share by user and share id; the overload below posts the same "res_Delete"
        /// action with classId added.
        /// </summary>
        public DeleteShareFileResult DeleteShareFile(string shareId, string userId)
        {
            if (MyApp.NetworkContext.CurrentNetworkState != NetworkStatFlag.Public)
                return null;

            WebClient webclient = MyApp.ServiceLocator.GetInstance<Unity.IUnityContainer>().Resolve<WebClient>();
            WebRequest request = null;
            request = WebRequest.Create("res_Delete", "appRequest", RestSharp.Method.POST);
            request.AddWebParam("userID", userId);
            request.AddWebParam("shareId", shareId);
            WebResponse<DeleteShareFileResult> response = webclient.Execute<DeleteShareFileResult>(request);
            if (response.AccessSccuessed)
                return response.Entity;
            return null;
        }
        public DeleteShareFileResult DeleteShareFile(string shareId, string userId,string classId)
        {
            if (MyApp.NetworkContext.CurrentNetworkState != NetworkStatFlag.Public)
                return null;

            WebClient webclient = MyApp.ServiceLocator.GetInstance<Unity.IUnityContainer>().Resolve<WebClient>();
            WebRequest request = null;
            request = WebRequest.Create("res_Delete", "appRequest", RestSharp.Method.POST);
            request.AddWebParam("userID", userId);
            request.AddWebParam("shareId", shareId);
            request.AddWebParam("classId", classId);
            WebResponse<DeleteShareFileResult> response = webclient.Execute<DeleteShareFileResult>(request);
            if (response.AccessSccuessed)
                return response.Entity;
            return null;
        }
        /// <summary>
        /// Registers an uploaded file as a class share. All twelve values are posted as text, with
        /// size converted through ToString. The method returns the boolean result field of the
        /// response, or false when offline or when access fails.
        /// </summary>
        public bool ShareFileSuccessed(string fileId, string title, long size, string relativeUrl,
            string suffix, string md5,
            string filename, string creator, string creatorId, string deviceId, string classId,string orgId)
        {
            if (MyApp.NetworkContext.CurrentNetworkState != NetworkStatFlag.Public)
                return false;

            WebClient webclient = MyApp.ServiceLocator.GetInstance<Unity.IUnityContainer>().Resolve<WebClient>();
            WebRequest request = null;
            request = WebRequest.Create("cl_addClassShare", "appRequest", RestSharp.Method.POST);
            request.AddWebParam("fileId", fileId);
            request.AddWebParam("title", title);
            request.AddWebParam("size", size.ToString());
            request.AddWebParam("relativeUrl", relativeUrl);
            request.AddWebParam("suffix", suffix);
            request.AddWebParam("md5", md5);
            request.AddWebParam("filename", filename);

            request.AddWebParam("creator", creator);
            request.AddWebParam("creatorId", creatorId);
            request.AddWebParam("deviceId", deviceId);
            request.AddWebParam("classId", classId);
            request.AddWebParam("orgId", orgId);
            WebResponse<ShareFileSuccessedResult> response = webclient.Execute<ShareFileSuccessedResult>(request);
            if (response.AccessSccuessed)
                return response.Entity.result;

            return false;
        }      
       
      
      
        /// <summary>
        /// Starts an FTP upload with no network check. Key is the relative URL without leading
        /// slashes, so "/a/b.doc" becomes "a/b.doc", while the untrimmed URL is passed separately.
        /// The returned task info is the handle that PauseTask, ResumeTask and CancelTask take, and
        /// the final null means no cancel handler is given.
        /// </summary>
        public  ResourceFileTaskInf UploadShareFile(string ftpuser, string ftppwd, string ftphost, int ftport, string relativeURL, string localfile,string title, ResourceFileTaskComHandler handler, ProgressHandler processHandler, ShareFileSuccessed data, string httpURL, string deviceType)
        {
             FtpServerInf taskInf = new FtpServerInf();
            taskInf.FtpUsername = ftpuser;
            taskInf.FtpPassword = ftppwd;
            taskInf.FtpHost = ftphost;
            taskInf.FtpHostPort = ftport;
            taskInf.Key = relativeURL.TrimStart('/');
            taskInf.Bucket = httpURL;
            taskInf.TransTp = deviceType;
            return ires.StartftpUpload(taskInf, relativeURL, localfile, title, handler, data, processHandler, null);
        }
        /// <summary>
        /// This manager is resolved once by the registration name "ResourceTaskManager" while the
        /// instance is built, and every transfer method below uses it.
        /// </summary>
        private  IResourceFileManager ires = MyApp.ServiceLocator.GetInstance<Unity.IUnityContainer>().Resolve<IResourceFileManager>("ResourceTaskManager");
        /// <summary>
        /// Posts the ids as one "shareId" parameter and returns the response's result array of
        /// download entries.
        /// </summary>
        public  DownloadShareFileInfo[] DownloadShareFile(string ids)
        {
            if (MyApp.NetworkContext.CurrentNetworkState != NetworkStatFlag.Public)
                return null;

            WebClient webclient = MyApp.ServiceLocator.GetInstance<Unity.IUnityContainer>().Resolve<WebClient>();
            WebRequest request = null;
            request = WebRequest.Create("res_Download", "appRequest", RestSharp.Method.POST);
            request.AddWebParam("shareId", ids);
            WebResponse<DownloadShareFileResult> response = webclient.Execute<DownloadShareFileResult>(request);
            if (response.AccessSccuessed)
                return response.Entity.result;
            return null;
        }

        /// <summary>
        /// The three task controls pass the task info returned by an earlier upload or download
        /// start straight to the shared manager.
        /// </summary>
        public  void PauseTask(ResourceFileTaskInf info)
        {
            ires.PauseTransfer(info);
        }
        public  void ResumeTask(ResourceFileTaskInf info)
        {
            ires.ResumeTransfer(info);
        }
        public void CancelTask(ResourceFileTaskInf info)
        {
            // Cancelling goes through CancelBookTask on the manager.
            ires.CancelBookTask(info);
        }
        /// <summary>
        /// A pass-through to the manager with the same argument order; Canceledhandler is forwarded
        /// as the cancel callback.
        /// </summary>
        public ResourceFileTaskInf StartftpDownload(FtpServerInf ftpInf, string remoteFiles, string localFile, string ShowTitle, ResourceFileTaskComHandler handler, object param, ProgressHandler proHandler, ResourceFileTaskComHandler Canceledhandler)
        {
            return ires.StartftpDownload(ftpInf, remoteFiles, localFile, ShowTitle, handler, param, proHandler,Canceledhandler);
        }
        public bool FtpFileDelete(FtpServerInf ftpInf, string remoteFiles)
        {
            return ires.FtpFileDelete(ftpInf, remoteFiles);
        }
    }
}
