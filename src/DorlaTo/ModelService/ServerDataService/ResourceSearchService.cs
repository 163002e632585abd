/*
 * Wraps the server actions for searching, downloading, deleting, uploading and synchronizing
 * resources as static methods, each of which builds one POST request and runs it through a
 * WebClient resolved from the Unity container. Every request path first checks
 * MyApp.NetworkContext and, when not connected, returns null, false or nothing without contacting
 * the server. A request is created from an action name plus "appRequest", filled with named
 * parameters, executed into a typed result, and its entity is used only when AccessSccuessed is
 * set. Several upload paths also require operation code 110. The search wrappers funnel into
 * SearchResource with a fixed res_type, and SearchShareResourceDortavik funnels into
 * SearchShareResource.
 */
using log4net;
using Unity;
using RestSharp;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using DorlaTo.Model.Database;
using DorlaTo.Model.ResModel;
using DorlaTo.Model.ServerModel;
using DorlaTo.Platform.Core.App;

namespace DorlaTo.ModelService.ServerDataService
{
    /// <summary>
    /// Stateless static class: the only field is the logger, and each method resolves its own
    /// client and request, so calls share nothing and can be made in any order.
    /// </summary>
    public class ResourceSearchService
    {
        /// <summary>
        /// One log4net logger per class, named from the declaring type. In the code shown it is
        /// written only by the download methods, when the server's list holds no FTP device.
        /// </summary>
        private static ILog _logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// 公共
        /// </summary>
        /// <param name="index"></param>
        /// <param name="pageCount"></param>
        /// <param name="knowledgeId"></param>
        /// <param name="keyWord"></param>
        /// <param name="chapterId"></param>
        /// <param name="publisherId"></param>
        /// <param name="gradeId"></param>
        /// <param name="subjectId"></param>
        /// <param name="typeContentId"></param>
        /// <param name="mediaTypeId"></param>
        /// <param name="title"></param>
        /// <returns></returns>
        public static ResourceSearchResult GetPublicResource(int index, int pageCount, string knowledgeId,
            string keyWord, string chapterId, string publisherId, string gradeId, string subjectId, string typeContentId, string mediaTypeId, string title, string scope = null, string order = null)
        {
            // Delegates to SearchResource with res_type 20. Every other argument is passed through
            // in the same order, so the keyword, chapter and filter strings reach the request
            // unchanged.
            return SearchResource(20, index, pageCount, knowledgeId, keyWord, chapterId, publisherId, gradeId, subjectId, typeContentId, mediaTypeId, title);
        }

        /// <summary>
        /// 个人
        /// </summary>
        /// <param name="index"></param>
        /// <param name="pageCount"></param>
        /// <param name="knowledgeId"></param>
        /// <param name="keyWord"></param>
        /// <param name="chapterId"></param>
        /// <param name="publisherId"></param>
        /// <param name="gradeId"></param>
        /// <param name="subjectId"></param>
        /// <param name="typeContentId"></param>
        /// <param name="mediaTypeId"></param>
        /// <param name="title"></param>
        /// <returns></returns>
        public static ResourceSearchResult GetPrivateResource(int index, int pageCount, string knowledgeId,
            string keyWord, string chapterId, string publisherId, string gradeId, string subjectId, string typeContentId, string mediaTypeId, string title)
        {
            // Same search as the public one, but with res_type 30. Only that code sent to the
            // server separates these results from the other search wrappers.
            return SearchResource(30, index, pageCount, knowledgeId, keyWord, chapterId, publisherId, gradeId, subjectId, typeContentId, mediaTypeId, title);
        }

        /// <summary>
        /// 获取本校他人
        /// </summary>
        /// <param name="index"></param>
        /// <param name="pageCount"></param>
        /// <param name="knowledgeId"></param>
        /// <param name="keyWord"></param>
        /// <param name="chapterId"></param>
        /// <param name="publisherId"></param>
        /// <param name="gradeId"></param>
        /// <param name="subjectId"></param>
        /// <param name="typeContentId"></param>
        /// <param name="mediaTypeId"></param>
        /// <param name="title"></param>
        /// <returns></returns>
        public static ResourceSearchResult GetTeacherOtherResource(int index, int pageCount, string knowledgeId, string keyWord, string chapterId, string publisherId, string gradeId, string subjectId, string typeContentId, string mediaTypeId, string title)
        {
            // Same shared search with res_type 10. For example, index 2 and pageCount 15 post
            // res_type "10", _APP_P_NO "2" and _APP_P_ROW_SIZE "15".
            return SearchResource(10, index, pageCount, knowledgeId, keyWord, chapterId, publisherId, gradeId, subjectId, typeContentId, mediaTypeId, title);
        }

        /// <summary>
        /// 获取本班他人模块
        /// </summary>
        /// <param name="index"></param>
        /// <param name="pageCount"></param>
        /// <param name="knowledgeId"></param>
        /// <param name="keyWord"></param>
        /// <param name="chapterId"></param>
        /// <param name="publisherId"></param>
        /// <param name="gradeId"></param>
        /// <param name="subjectId"></param>
        /// <param name="typeContentId"></param>
        /// <param name="mediaTypeId"></param>
        /// <param name="title"></param>
        /// <returns></returns>
        public static ResourceSearchResult GetStudentOtherResource(int index, int pageCount, string knowledgeId, string keyWord, string chapterId, string publisherId, string gradeId, string subjectId, string typeContentId, string mediaTypeId, string title)
        {
            // Same shared search with res_type 11. Apart from that code, the request is identical
            // to the one built by the other three wrappers.
            return SearchResource(11, index, pageCount, knowledgeId, keyWord, chapterId, publisherId, gradeId, subjectId, typeContentId, mediaTypeId, title);
        }

        /// <summary>
        /// Shared body of the four search wrappers. It returns null either when offline or when the
        /// server call fails, so callers cannot tell those two cases apart from the return value.
        /// </summary>
        private static ResourceSearchResult SearchResource(int resType, int index, int pageCount, string knowledgeId,
            string keyWord, string chapterId, string publisherId, string gradeId, string subjectId, string typeContentId, string mediaTypeId, string title)
        {
            // Checked before any client is resolved, so being offline costs no container lookup
            // and sends no request.
            if (MyApp.NetworkContext.CurrentNetworkState != NetworkStatFlag.Connected)
                return null;

            // The WebClient comes from the container on every call rather than being cached, so
            // whatever lifetime the container registers for WebClient governs sharing between
            // calls.
            var client = MyApp.ServiceLocator.GetInstance<IUnityContainer>().Resolve<WebClient>();
            WebRequest request = null;

            // "res_Search" names the server action and "appRequest" is passed by every method in
            // this class. The verb is always POST.
            request = WebRequest.Create("res_Search", "appRequest", RestSharp.Method.POST);

            // The integer codes are sent as decimal strings. For example, 20 becomes "20".
            request.AddWebParam("res_type", resType.ToString());
            // _APP_P_NO carries the page number and _APP_P_ROW_SIZE the page size. Both are ints
            // turned into strings, and this method does no range checks on them.
            request.AddWebParam("_APP_P_NO", index.ToString());
            request.AddWebParam("knowledge_id", knowledgeId);
            request.AddWebParam("_APP_P_ROW_SIZE", pageCount.ToString());
            // The keyword and the filter ids are forwarded exactly as given by the caller, with no
            // trimming or validation.
            request.AddWebParam("s_keyword", keyWord);
            request.AddWebParam("chapter_id", chapterId);
            // The key is spelled "publicsher_id", and the shared search sends the same key. The
            // server matches on this exact string.
            request.AddWebParam("publicsher_id", publisherId);
            request.AddWebParam("grade_level_id", gradeId);
            request.AddWebParam("subject_id", subjectId);
            request.AddWebParam("type_content_id", typeContentId);
            request.AddWebParam("mediatype", mediaTypeId);
            request.AddWebParam("title", title);

            // The response is deserialized into ResourceSearchResult. AccessSccuessed and Entity
            // on the returned wrapper are what decide the outcome.
            var result = client.Execute<ResourceSearchResult>(request);
            // The whole entity is handed back, so paging data and items arrive exactly as the
            // server sent them.
            if (result.AccessSccuessed)
                return result.Entity;
            return null;
        }

        /// <summary>
        /// Asks res_SynchronizationDownload for download records for a user and chapter. It then
        /// applies the same selection as DownloadResource: the first record whose IsFtpDevice() is
        /// true wins.
        /// </summary>
        public static ResDownVo DownloadResourcePackage_test(string userId, string chapterId)
        {
            if (MyApp.NetworkContext.CurrentNetworkState != NetworkStatFlag.Connected)
                return null;

            var client = MyApp.ServiceLocator.GetInstance<IUnityContainer>().Resolve<WebClient>();
            WebRequest request = null;

            // Uses the same action as GetSynchronizationDownloadInfo, but parses the reply as
            // ResDownResult instead of SynchronizationDownloadInfo.
            request = WebRequest.Create("res_SynchronizationDownload", "appRequest", RestSharp.Method.POST);

            request.AddWebParam("userId", userId);
            request.AddWebParam("chapterId", chapterId);

            var result = client.Execute<ResDownResult>(request);
            // Only a successful call whose list has at least one entry enters the scan. An empty
            // list returns null without logging.
            if (result.AccessSccuessed && result.Entity.result.Count() > 0)
            {
                // Records are checked in server order and the first FTP one is returned, so later
                // FTP records are ignored.
                foreach (var resVo in result.Entity.result)
                {
                    if (resVo.IsFtpDevice())
                    {
                        return resVo;
                    }
                }
                // Reached only when the list was non-empty but no record passed IsFtpDevice().
                _logger.Info("未查找到ftp类型的设备");
            }
            return null;
        }

        /// <summary>
        /// Posts user, chapter and size to res_SynchronizationUpload and returns nothing. Callers
        /// get no sign of whether the call was skipped while offline or what the server answered.
        /// </summary>
        public static void uploadRegistration(string userId, string chapterId, int size)
        {
            if (MyApp.NetworkContext.CurrentNetworkState != NetworkStatFlag.Connected)
                return;
            var client = MyApp.ServiceLocator.GetInstance<IUnityContainer>().Resolve<WebClient>();
            WebRequest request = null;

            // The same action as SynchronizationUploadResult, which also sends resName, userName,
            // chapterName and url.
            request = WebRequest.Create("res_SynchronizationUpload", "appRequest", RestSharp.Method.POST);

            request.AddWebParam("userId", userId);
            request.AddWebParam("chapterId", chapterId);
            // Size is passed as an int here, while the synchronization methods further down pass a
            // long.
            request.AddWebParam("size", size);

            // The reply is parsed as ResDownCallBackResult, and its operation code is compared
            // with 110.
            var result = client.Execute<ResDownCallBackResult>(request);
            if (result.AccessSccuessed && result.Entity._APP_RESULT_OPT_CODE == 110)
            {
            }
        }

        /// <summary>
        /// 获取资源下载详细资料
        /// </summary>
        /// <param name="resId"></param>
        /// <param name="resType"></param>
        /// <returns></returns>
        public static ResDownVo DownloadResource(string resId, string resType, string userId, string orgId)
        {
            // Requests download details for one resource and returns a single FTP record.
            // DownloadResourceList makes the identical request but keeps every FTP record.
            if (MyApp.NetworkContext.CurrentNetworkState != NetworkStatFlag.Connected)
                return null;

            var client = MyApp.ServiceLocator.GetInstance<IUnityContainer>().Resolve<WebClient>();
            WebRequest request = null;

            // "res_Down" is shared with DownloadResourceList, so any change to parameters here
            // should be mirrored there.
            request = WebRequest.Create("res_Down", "appRequest", RestSharp.Method.POST);

            // These keys use a capital "ID" (resID, userID, orgID), unlike the "Id" keys of the
            // delete and callback actions. They are sent exactly as written.
            request.AddWebParam("resID", resId);
            request.AddWebParam("resType", resType);
            request.AddWebParam("userID", userId);
            request.AddWebParam("orgID", orgId);

            var result = client.Execute<ResDownResult>(request);
            // A failed call and an empty list both fall through to return null, and neither case
            // is logged.
            if (result.AccessSccuessed && result.Entity.result.Count() > 0)
            {
                // Example: records [A not FTP, B FTP, C FTP] return B. Records [A not FTP] log the
                // message and return null.
                foreach (var resVo in result.Entity.result)
                {
                    if (resVo.IsFtpDevice())
                    {
                        return resVo;
                    }
                }
                _logger.Info("未查找到ftp类型的设备");
            }
            // Null here means offline, a failed call, an empty list, or no FTP record.
            return null;
        }

        /// <summary>
        /// "获取资源下载详细资料
        /// </summary>
        /// <param name="resId"></param>
        /// <param name="resType"></param>
        /// <param name="userId"></param>
        /// <param name="orgId"></param>
        /// <returns></returns>
        public static List<ResDownVo> DownloadResourceList(string resId, string resType, string userId, string orgId)
        {
            // Offline is the only case that returns null. Every other outcome returns a list,
            // possibly empty, so callers must treat null and empty differently.
            if (MyApp.NetworkContext.CurrentNetworkState != NetworkStatFlag.Connected)
                return null;

            var client = MyApp.ServiceLocator.GetInstance<IUnityContainer>().Resolve<WebClient>();
            WebRequest request = null;

            request = WebRequest.Create("res_Down", "appRequest", RestSharp.Method.POST);

            request.AddWebParam("resID", resId);
            request.AddWebParam("resType", resType);
            request.AddWebParam("userID", userId);
            request.AddWebParam("orgID", orgId);

            var result = client.Execute<ResDownResult>(request);
            // Created before the success check, so a failed call returns this empty list instead
            // of null.
            List<ResDownVo> resDownList = new List<ResDownVo>();
            if (result.AccessSccuessed && result.Entity.result.Count() > 0)
            {
                foreach (var resVo in result.Entity.result)
                {
                    // Keeps every FTP record in server order. Example: [A not FTP, B FTP, C FTP]
                    // gives [B, C].
                    if (resVo.IsFtpDevice())
                    {
                        resDownList.Add(resVo);
                    }
                }
                // Logs only when the server sent records but none were FTP. A failed call or an
                // empty list returns an empty list silently.
                if (resDownList.Count == 0)
                    _logger.Info("未查找到ftp类型的设备");
            }
            return resDownList;
        }

        /// <summary>
        /// 获取资源删除的详细资料
        /// </summary>
        /// <param name="userId"></param>
        /// <param name="userName"></param>
        /// <param name="resId"></param>
        /// <param name="orgId"></param>
        /// <returns></returns>
        public static ResDeleteResule ResourceDeleteInfoService(string userId, string userName, string resId, string orgId)
        {
            // Asks res_DeleteShare about deleting a shared resource and returns the server's
            // ResDeleteResule entity as is.
            if (MyApp.NetworkContext.CurrentNetworkState != NetworkStatFlag.Connected)
                return null;

            var client = MyApp.ServiceLocator.GetInstance<IUnityContainer>().Resolve<WebClient>();
            WebRequest request = null;

            // Unlike the download keys, these use "Id" casing (userId, resId, orgId), plus
            // userName.
            request = WebRequest.Create("res_DeleteShare", "appRequest", RestSharp.Method.POST);

            request.AddWebParam("userId", userId);
            request.AddWebParam("userName", userName);
            request.AddWebParam("resId", resId);
            request.AddWebParam("orgId", orgId);

            var result = client.Execute<ResDeleteResule>(request);
            // No operation code is checked here. Success is judged only by AccessSccuessed, and
            // interpreting the entity is left to the caller.
            if (result.AccessSccuessed)
                return result.Entity;
            return null;
        }

        /// <summary>
        /// 下载资源成功后回调
        /// </summary>
        /// <param name="acount"></param>
        /// <param name="resId"></param>
        /// <param name="userId"></param>
        /// <param name="orgId"></param>
        /// <param name="resLibId"></param>
        public static void DownloadResourceSucessed(string acount, string resId, string userId, string orgId, string orgName, int resLibId, int downStatus)
        {
            // Reports a finished download to res_DownBack and returns nothing. While offline the
            // report is skipped without any signal to the caller.
            if (MyApp.NetworkContext.CurrentNetworkState != NetworkStatFlag.Connected)
                return;

            var client = MyApp.ServiceLocator.GetInstance<IUnityContainer>().Resolve<WebClient>();
            WebRequest request = null;

            // resLibId and downStatus are ints passed straight through. This method does not
            // restrict their values.
            request = WebRequest.Create("res_DownBack", "appRequest", RestSharp.Method.POST);

            request.AddWebParam("resId", resId);
            request.AddWebParam("userId", userId);
            request.AddWebParam("orgId", orgId);
            request.AddWebParam("orgName", orgName);
            request.AddWebParam("resLibId", resLibId);
            request.AddWebParam("downStatus", downStatus);
            // The acount argument is sent under the userName key.
            request.AddWebParam("userName", acount);
            // The parsed reply is kept in a local that nothing reads afterwards, so the server's
            // answer does not affect the caller.
            var result = client.Execute<ResDownCallBackResult>(request);
        }


        /// <summary>
        /// 上传资源
        /// </summary>
        /// <param name="resType">资源类型</param>
        /// <param name="userId"></param>
        /// <param name="orgId"></param>
        /// <param name="gradeId"></param>
        /// <param name="subjectId"></param>
        /// <param name="phaseId"></param>
        /// <returns></returns>
        public static ResUploadVo UploadResource(int resType, string userId, string orgId, string gradeId, string subjectId, string phaseId)
        {
            // Fetches upload information for a resource type and the user's org, grade, subject
            // and phase. It returns the first entry of the server's list.
            if (MyApp.NetworkContext.CurrentNetworkState != NetworkStatFlag.Connected)
                return null;
            var client = MyApp.ServiceLocator.GetInstance<IUnityContainer>().Resolve<WebClient>();
            WebRequest request = null;

            // UploadResource2 and UploadResource3 send the same six parameters to res_getUpInfo2
            // and res_getUpInfo3.
            request = WebRequest.Create("res_getUpInfo", "appRequest", RestSharp.Method.POST);

            // res_type is sent as a decimal string, while the other five values are forwarded
            // unchanged.
            request.AddWebParam("res_type", resType.ToString());
            request.AddWebParam("userId", userId);
            request.AddWebParam("orgId", orgId);
            request.AddWebParam("grade_level_id", gradeId);
            request.AddWebParam("subject_id", subjectId);
            request.AddWebParam("phase_id", phaseId);


            var result = client.Execute<ResUploadResult>(request);
            // Two conditions are both required: the transport succeeded, and the server's
            // operation code is exactly 110. Any other code returns null.
            if (result.AccessSccuessed && result.Entity._APP_RESULT_OPT_CODE == 110)
            {
                // An empty result list returns null even when code 110 was received. Only index 0
                // is used when the list has several entries.
                if (result.Entity._APP_RESULT_LIST.Count() > 0)
                    return result.Entity._APP_RESULT_LIST[0];
            }
            return null;
        }

        /// <summary>
        /// Sends user, chapter and size to resupld_getCommodityList. The reply is read with the
        /// same 110 and first-entry rule as UploadResource.
        /// </summary>
        public static ResUploadVo UploadResourcePackage2_test(string userId, string chapterId, int size)
        {
            if (MyApp.NetworkContext.CurrentNetworkState != NetworkStatFlag.Connected)
                return null;
            var client = MyApp.ServiceLocator.GetInstance<IUnityContainer>().Resolve<WebClient>();
            WebRequest request = null;

            // The action differs from UploadResourcePackage2_test2, while the parameters and
            // result handling are the same.
            request = WebRequest.Create("resupld_getCommodityList", "appRequest", RestSharp.Method.POST);

            request.AddWebParam("userId", userId);
            request.AddWebParam("chapterId", chapterId);
            request.AddWebParam("size", size);

            var result = client.Execute<ResUploadResult>(request);
            // Returns the first list entry only when the call succeeded, the code is 110, and the
            // list is non-empty. Otherwise it returns null.
            if (result.AccessSccuessed && result.Entity._APP_RESULT_OPT_CODE == 110)
            {
                if (result.Entity._APP_RESULT_LIST.Count() > 0)
                    return result.Entity._APP_RESULT_LIST[0];
            }
            return null;
        }

        /// <summary>
        /// The same request shape as UploadResourcePackage2_test, but sent to
        /// res_SynchronizationUploadInfo and read as ResUploadResult.
        /// </summary>
        public static ResUploadVo UploadResourcePackage2_test2(string userId, string chapterId, int size)
        {
            if (MyApp.NetworkContext.CurrentNetworkState != NetworkStatFlag.Connected)
                return null;
            var client = MyApp.ServiceLocator.GetInstance<IUnityContainer>().Resolve<WebClient>();
            WebRequest request = null;

            // GetSynchronizationUploadInfo calls this same action, but deserializes the reply as
            // SynchronizationUploadInfo.
            request = WebRequest.Create("res_SynchronizationUploadInfo", "appRequest", RestSharp.Method.POST);

            request.AddWebParam("userId", userId);
            request.AddWebParam("chapterId", chapterId);
            request.AddWebParam("size", size);

            var result = client.Execute<ResUploadResult>(request);
            // The same rule as the other upload-info methods: AccessSccuessed, code 110, and at
            // least one list entry.
            if (result.AccessSccuessed && result.Entity._APP_RESULT_OPT_CODE == 110)
            {
                if (result.Entity._APP_RESULT_LIST.Count() > 0)
                    return result.Entity._APP_RESULT_LIST[0];
            }
            return null;
        }

        /// <summary>
        /// 上传资源
        /// </summary>
        /// <param name="resType">资源类型</param>
        /// <param name="userId"></param>
        /// <param name="orgId"></param>
        /// <param name="gradeId"></param>
        /// <param name="subjectId"></param>
        /// <param name="phaseId"></param>
        /// <returns></returns>
        public static ResUploadVo UploadResource3(int resType, string userId, string orgId, string gradeId, string subjectId, string phaseId)
        {
            // Identical parameters to UploadResource, sent to res_getUpInfo3.
            if (MyApp.NetworkContext.CurrentNetworkState != NetworkStatFlag.Connected)
                return null;
            var client = MyApp.ServiceLocator.GetInstance<IUnityContainer>().Resolve<WebClient>();
            WebRequest request = null;

            // Only the action name separates this method from UploadResource and UploadResource2.
            request = WebRequest.Create("res_getUpInfo3", "appRequest", RestSharp.Method.POST);

            request.AddWebParam("res_type", resType.ToString());
            request.AddWebParam("userId", userId);
            request.AddWebParam("orgId", orgId);
            request.AddWebParam("grade_level_id", gradeId);
            request.AddWebParam("subject_id", subjectId);
            request.AddWebParam("phase_id", phaseId);


            var result = client.Execute<ResUploadResult>(request);

            DorlaTo.Common.Json.JsonHelper.GetObjectByJson<DorlaTo.Model.ResModel.ResUploadResult>(result.Content);
            // The decision is based on result.Entity, with the usual 110 code and non-empty list
            // checks.
            if (result.AccessSccuessed && result.Entity._APP_RESULT_OPT_CODE == 110)
            {
                if (result.Entity._APP_RESULT_LIST.Count() > 0)
                    return result.Entity._APP_RESULT_LIST[0];
            }
            return null;
        }

        /// <summary>
        /// 上传资源
        /// </summary>
        /// <param name="resType">资源类型</param>
        /// <param name="userId"></param>
        /// <param name="orgId"></param>
        /// <param name="gradeId"></param>
        /// <param name="subjectId"></param>
        /// <param name="phaseId"></param>
        /// <returns></returns>
        public static ResUploadVo UploadResource2(int resType, string userId, string orgId, string gradeId, string subjectId, string phaseId)
        {
            // Identical parameters to UploadResource, sent to res_getUpInfo2, with the same
            // first-entry result.
            if (MyApp.NetworkContext.CurrentNetworkState != NetworkStatFlag.Connected)
                return null;
            var client = MyApp.ServiceLocator.GetInstance<IUnityContainer>().Resolve<WebClient>();
            WebRequest request = null;

            // Only the action name separates this method from UploadResource and UploadResource3.
            request = WebRequest.Create("res_getUpInfo2", "appRequest", RestSharp.Method.POST);

            request.AddWebParam("res_type", resType.ToString());
            request.AddWebParam("userId", userId);
            request.AddWebParam("orgId", orgId);
            request.AddWebParam("grade_level_id", gradeId);
            request.AddWebParam("subject_id", subjectId);
            request.AddWebParam("phase_id", phaseId);


            var result = client.Execute<ResUploadResult>(request);
            // Returns null unless AccessSccuessed is set, the code is 110, and the list has an
            // entry.
            if (result.AccessSccuessed && result.Entity._APP_RESULT_OPT_CODE == 110)
            {
                if (result.Entity._APP_RESULT_LIST.Count() > 0)
                    return result.Entity._APP_RESULT_LIST[0];
            }
            return null;
        }

        /// <summary>
        /// 资源上传成功后回调2016-05-10
        /// </summary>
        /// <param name="arg"></param>
        public static bool ResPublicUploadSuccessed2(ResUploadCallBackArg arg)
        {
            // Reports a finished public upload to res_UploadPublicBack2. It returns true only when
            // the call succeeded and the server's code is 110; offline, failure and any other code
            // all give false.
            if (MyApp.NetworkContext.CurrentNetworkState != NetworkStatFlag.Connected)
                return false;
            var client = MyApp.ServiceLocator.GetInstance<IUnityContainer>().Resolve<WebClient>();
            WebRequest request = null;

            // The field set matches ResPublicUploadSuccessed, which sends it to
            // res_UploadPublicBack. The private variants add deviceId and isOriginal.
            request = WebRequest.Create("res_UploadPublicBack2", "appRequest", RestSharp.Method.POST);
            request.AddWebParam("resourceId", arg.resourceId);
            request.AddWebParam("title", arg.title);
            request.AddWebParam("filename", arg.filename);
            request.AddWebParam("relativePath", arg.relativePath);
            request.AddWebParam("formatName", arg.formatName);
            request.AddWebParam("format", arg.format);
            request.AddWebParam("mediatype", arg.mediatype);
            request.AddWebParam("mediatypeName", arg.mediatypeName);
            request.AddWebParam("sCreator", arg.sCreator);
            // sCreatorName is added only when it is non-empty. For a null or empty name the
            // request has no such key at all, not a blank value.
            if (!string.IsNullOrEmpty(arg.sCreatorName))
                request.AddWebParam("sCreatorName", arg.sCreatorName);
            request.AddWebParam("creatorOrgId", arg.creatorOrgId);
            request.AddWebParam("creatorOrgName", arg.creatorOrgName);
            request.AddWebParam("chapterIds", arg.chapterIds);
            request.AddWebParam("chapterNames", arg.chapterNames);
            request.AddWebParam("adaptiveType", arg.adaptiveType);
            request.AddWebParam("md5", arg.md5);
            request.AddWebParam("bookId", arg.bookId);
            request.AddWebParam("bookName", arg.bookName);
            request.AddWebParam("publicsherId", arg.publicsherId);
            request.AddWebParam("publicsher", arg.publicsher);
            request.AddWebParam("gradeLevelId", arg.gradeLevelId);
            request.AddWebParam("gradeLevel", arg.gradeLevel);
            request.AddWebParam("subjectId", arg.subjectId);
            request.AddWebParam("subject", arg.subject);
            request.AddWebParam("phaseId", arg.phaseId);
            request.AddWebParam("phase", arg.phase);
            request.AddWebParam("fasciculeId", arg.fasciculeId);
            request.AddWebParam("fascicule", arg.fascicule);
            request.AddWebParam("typeContent", arg.typeContent);
            request.AddWebParam("typeContentId", arg.typeContentId);
            // size and year are forwarded from arg unchanged, whatever their types are in
            // ResUploadCallBackArg.
            request.AddWebParam("size", arg.size);
            request.AddWebParam("year", arg.year);
            // The reply is parsed as ResDownCallBackResult, the same type the download callback
            // uses.
            var result = client.Execute<ResDownCallBackResult>(request);
            // The nested branches reduce to one rule: AccessSccuessed and code 110 give true, and
            // everything else gives false.
            if (result.AccessSccuessed)
            {
                if (result.Entity._APP_RESULT_OPT_CODE == 110)
                    return true;
                else
                    return false;
            }
            else
                return false;
        }

        /// <summary>
        /// 资源上传成功后回调2016-05-10
        /// </summary>
        /// <param name="arg"></param>
        public static bool ResPrivateUploadSuccessed2(ResUploadCallBackArg arg)
        {
            // Reports a finished private upload to res_UploadShareBack2. It uses the same
            // true/false rule as the public callback: true only for a successful call with code
            // 110.
            if (MyApp.NetworkContext.CurrentNetworkState != NetworkStatFlag.Connected)
                return false;
            var client = MyApp.ServiceLocator.GetInstance<IUnityContainer>().Resolve<WebClient>();
            WebRequest request = null;

            // The fields sent are those of the public callback plus deviceId and isOriginal.
            request = WebRequest.Create("res_UploadShareBack2", "appRequest", RestSharp.Method.POST);
            request.AddWebParam("resourceId", arg.resourceId);
            request.AddWebParam("title", arg.title);
            request.AddWebParam("filename", arg.filename);
            request.AddWebParam("relativePath", arg.relativePath);
            request.AddWebParam("formatName", arg.formatName);
            request.AddWebParam("format", arg.format);
            request.AddWebParam("mediatype", arg.mediatype);
            request.AddWebParam("mediatypeName", arg.mediatypeName);
            request.AddWebParam("sCreator", arg.sCreator);
            // As in the public callback, an empty or null sCreatorName leaves the key out of the
            // request.
            if (!string.IsNullOrEmpty(arg.sCreatorName))
                request.AddWebParam("sCreatorName", arg.sCreatorName);
            request.AddWebParam("creatorOrgId", arg.creatorOrgId);
            request.AddWebParam("creatorOrgName", arg.creatorOrgName);
            request.AddWebParam("chapterIds", arg.chapterIds);
            request.AddWebParam("chapterNames", arg.chapterNames);
            request.AddWebParam("adaptiveType", arg.adaptiveType);
            request.AddWebParam("md5", arg.md5);
            request.AddWebParam("bookId", arg.bookId);
            request.AddWebParam("bookName", arg.bookName);
            request.AddWebParam("publicsherId", arg.publicsherId);
            request.AddWebParam("publicsher", arg.publicsher);
            request.AddWebParam("gradeLevelId", arg.gradeLevelId);
            request.AddWebParam("gradeLevel", arg.gradeLevel);
            request.AddWebParam("subjectId", arg.subjectId);
            request.AddWebParam("subject", arg.subject);
            request.AddWebParam("phaseId", arg.phaseId);
            request.AddWebParam("phase", arg.phase);
            request.AddWebParam("fasciculeId", arg.fasciculeId);
            request.AddWebParam("fascicule", arg.fascicule);
            request.AddWebParam("typeContent", arg.typeContent);
            request.AddWebParam("typeContentId", arg.typeContentId);
            request.AddWebParam("size", arg.size);
            request.AddWebParam("year", arg.year);
            // deviceId is sent by the private callbacks only.
            request.AddWebParam("deviceId", arg.deviceId);
            // The server key is isOriginal, while the value comes from arg.resSort, so renaming
            // either side must keep this mapping.
            request.AddWebParam("isOriginal", arg.resSort);
            var result = client.Execute<ResDownCallBackResult>(request);
            // false covers offline, a failed call, and any operation code other than 110.
            if (result.AccessSccuessed)
            {
                if (result.Entity._APP_RESULT_OPT_CODE == 110)
                    return true;
                else
                    return false;
            }
            else
                return false;
        }

        /// <summary>
        /// 资源上传成功后回调2016-3-3
        /// </summary>
        /// <param name="arg"></param>
        public static bool ResPublicUploadSuccessed(ResUploadCallBackArg arg)
        {
            // Public upload callback sent to res_UploadPublicBack. Its fields and result rule
            // match ResPublicUploadSuccessed2, which uses res_UploadPublicBack2.
            if (MyApp.NetworkContext.CurrentNetworkState != NetworkStatFlag.Connected)
                return false;
            var client = MyApp.ServiceLocator.GetInstance<IUnityContainer>().Resolve<WebClient>();
            WebRequest request = null;

            // Keeping the field list in step with the other three callbacks matters, because each
            // one builds the request by hand.
            request = WebRequest.Create("res_UploadPublicBack", "appRequest", RestSharp.Method.POST);
            request.AddWebParam("resourceId", arg.resourceId);
            request.AddWebParam("title", arg.title);
            request.AddWebParam("filename", arg.filename);
            request.AddWebParam("relativePath", arg.relativePath);
            request.AddWebParam("formatName", arg.formatName);
            request.AddWebParam("format", arg.format);
            request.AddWebParam("mediatype", arg.mediatype);
            request.AddWebParam("mediatypeName", arg.mediatypeName);
            request.AddWebParam("sCreator", arg.sCreator);
            if (!string.IsNullOrEmpty(arg.sCreatorName))
                request.AddWebParam("sCreatorName", arg.sCreatorName);
            request.AddWebParam("creatorOrgId", arg.creatorOrgId);
            request.AddWebParam("creatorOrgName", arg.creatorOrgName);
            request.AddWebParam("chapterIds", arg.chapterIds);
            request.AddWebParam("chapterNames", arg.chapterNames);
            request.AddWebParam("adaptiveType", arg.adaptiveType);
            request.AddWebParam("md5", arg.md5);
            request.AddWebParam("bookId", arg.bookId);
            request.AddWebParam("bookName", arg.bookName);
            request.AddWebParam("publicsherId", arg.publicsherId);
            request.AddWebParam("publicsher", arg.publicsher);
            request.AddWebParam("gradeLevelId", arg.gradeLevelId);
            request.AddWebParam("gradeLevel", arg.gradeLevel);
            request.AddWebParam("subjectId", arg.subjectId);
            request.AddWebParam("subject", arg.subject);
            request.AddWebParam("phaseId", arg.phaseId);
            request.AddWebParam("phase", arg.phase);
            request.AddWebParam("fasciculeId", arg.fasciculeId);
            request.AddWebParam("fascicule", arg.fascicule);
            request.AddWebParam("typeContent", arg.typeContent);
            request.AddWebParam("typeContentId", arg.typeContentId);
            request.AddWebParam("size", arg.size);
            request.AddWebParam("year", arg.year);
            var result = client.Execute<ResDownCallBackResult>(request);
            // true only when AccessSccuessed is set and the code equals 110.
            if (result.AccessSccuessed)
            {
                if (result.Entity._APP_RESULT_OPT_CODE == 110)
                    return true;
                else
                    return false;
            }
            else
                return false;
        }

        /// <summary>
        /// 资源上传成功后回调
        /// </summary>
        /// <param name="arg"></param>
        public static bool ResPrivateUploadSuccessed(ResUploadCallBackArg arg)
        {
            // Private upload callback sent to res_UploadShareBack. Its fields and result rule
            // match ResPrivateUploadSuccessed2, which uses res_UploadShareBack2.
            if (MyApp.NetworkContext.CurrentNetworkState != NetworkStatFlag.Connected)
                return false;
            var client = MyApp.ServiceLocator.GetInstance<IUnityContainer>().Resolve<WebClient>();
            WebRequest request = null;

            // Sends the shared callback fields, followed by deviceId and isOriginal.
            request = WebRequest.Create("res_UploadShareBack", "appRequest", RestSharp.Method.POST);
            request.AddWebParam("resourceId", arg.resourceId);
            request.AddWebParam("title", arg.title);
            request.AddWebParam("filename", arg.filename);
            request.AddWebParam("relativePath", arg.relativePath);
            request.AddWebParam("formatName", arg.formatName);
            request.AddWebParam("format", arg.format);
            request.AddWebParam("mediatype", arg.mediatype);
            request.AddWebParam("mediatypeName", arg.mediatypeName);
            request.AddWebParam("sCreator", arg.sCreator);
            if (!string.IsNullOrEmpty(arg.sCreatorName))
                request.AddWebParam("sCreatorName", arg.sCreatorName);
            request.AddWebParam("creatorOrgId", arg.creatorOrgId);
            request.AddWebParam("creatorOrgName", arg.creatorOrgName);
            request.AddWebParam("chapterIds", arg.chapterIds);
            request.AddWebParam("chapterNames", arg.chapterNames);
            request.AddWebParam("adaptiveType", arg.adaptiveType);
            request.AddWebParam("md5", arg.md5);
            request.AddWebParam("bookId", arg.bookId);
            request.AddWebParam("bookName", arg.bookName);
            request.AddWebParam("publicsherId", arg.publicsherId);
            request.AddWebParam("publicsher", arg.publicsher);
            request.AddWebParam("gradeLevelId", arg.gradeLevelId);
            request.AddWebParam("gradeLevel", arg.gradeLevel);
            request.AddWebParam("subjectId", arg.subjectId);
            request.AddWebParam("subject", arg.subject);
            request.AddWebParam("phaseId", arg.phaseId);
            request.AddWebParam("phase", arg.phase);
            request.AddWebParam("fasciculeId", arg.fasciculeId);
            request.AddWebParam("fascicule", arg.fascicule);
            request.AddWebParam("typeContent", arg.typeContent);
            request.AddWebParam("typeContentId", arg.typeContentId);
            request.AddWebParam("size", arg.size);
            request.AddWebParam("year", arg.year);
            // The device id and arg.resSort (as isOriginal) are appended after year, as in the
            // other private callback.
            request.AddWebParam("deviceId", arg.deviceId);
            request.AddWebParam("isOriginal", arg.resSort);
            var result = client.Execute<ResDownCallBackResult>(request);
            // Any result other than a successful call with code 110 returns false.
            if (result.AccessSccuessed)
            {
                if (result.Entity._APP_RESULT_OPT_CODE == 110)
                    return true;
                else
                    return false;
            }
            else
                return false;
        }

        /// <summary>
        /// 查询共享资源
        /// </summary>
        /// <param name="pageIndex"></param>
        /// <param name="pageCount"></param>
        /// <param name="keyword"></param>
        /// <param name="knowledgeId"></param>
        /// <param name="chapterId"></param>
        /// <param name="publicsherId"></param>
        /// <param name="gradeId"></param>
        /// <param name="subjectId"></param>
        /// <param name="typeContentId"></param>
        /// <param name="mediaType"></param>
        /// <param name="orgId"></param>
        /// <param name="resType"></param>
        /// <returns></returns>
        public static ResourceSearchResult SearchShareResource(int pageIndex, int pageCount, string keyword,
            string knowledgeId, string chapterId, string publicsherId, string gradeId, string subjectId, string typeContentId, string mediaType,
            string orgId, int resType = 30, string resFrom = null)
        {
            // A shared-resource search that adds orgId and res_from to the filters of
            // SearchResource. Note the different parameter order: keyword comes before knowledgeId
            // here.
            if (MyApp.NetworkContext.CurrentNetworkState != NetworkStatFlag.Connected)
                return null;

            var client = MyApp.ServiceLocator.GetInstance<IUnityContainer>().Resolve<WebClient>();
            WebRequest request = null;

            // The action is "res_SearchShare", not the "res_Search" used by SearchResource.
            request = WebRequest.Create("res_SearchShare", "appRequest", RestSharp.Method.POST);

            // resType defaults to 30, which equals ResourceSearchScope.School, so callers that
            // omit it search with code 30.
            request.AddWebParam("res_type", resType.ToString());
            // resFrom defaults to null and is passed to AddWebParam as given.
            request.AddWebParam("res_from", resFrom);
            // orgId scopes the search, and SearchResource does not send it.
            request.AddWebParam("orgId", orgId);
            // Same paging keys as SearchResource. The page number and page size are sent as
            // decimal strings.
            request.AddWebParam("_APP_P_NO", pageIndex.ToString());
            request.AddWebParam("_APP_P_ROW_SIZE", pageCount.ToString());
            request.AddWebParam("s_keyword", keyword);
            request.AddWebParam("knowledge_id", knowledgeId);
            request.AddWebParam("chapter_id", chapterId);
            request.AddWebParam("publicsher_id", publicsherId);
            request.AddWebParam("grade_level_id", gradeId);
            request.AddWebParam("subject_id", subjectId);
            request.AddWebParam("type_content_id", typeContentId);
            request.AddWebParam("mediatype", mediaType);

            // Read into the same ResourceSearchResult type as the other searches, so callers can
            // treat both result sets alike.
            var result = client.Execute<ResourceSearchResult>(request);
            if (result.AccessSccuessed)
                return result.Entity;
            return null;
        }

        /// <summary>
        /// The shared search of SearchShareResource for one library of the resource panel: resFrom
        /// names it ("otherRes", "myres", "privateRes") and goes to the server as res_from.
        /// </summary>
        public static ResourceSearchResult SearchShareResourceDortavik(int pageIndex, int pageCount, string keyword,
            string knowledgeId, string chapterId, string publicsherId, string gradeId, string subjectId, string typeContentId, string mediaType,
            string orgId, string resFrom, int resType = ResourceSearchScope.School)
        {
            // Passes every argument through unchanged. resFrom is required here, and resType
            // defaults to the same code 30 as SearchShareResource.
            return SearchShareResource(pageIndex, pageCount, keyword, knowledgeId, chapterId, publicsherId, gradeId, subjectId,
                typeContentId, mediaType, orgId, resType, resFrom);
        }

        /// <summary>
        /// 检测资源是否被删除或是否需要更新
        /// </summary>
        /// <param name="userId"></param>
        /// <param name="resIds"></param>
        /// <param name="shipperIds"></param>
        /// <returns></returns>
        public static CheckResStatusResult CheckResrouceStatus(string userId, string resIds, string shipperIds)
        {
            // Asks res_Check about the status of resources for a user. The reply entity is
            // returned without any operation-code check.
            if (MyApp.NetworkContext.CurrentNetworkState != NetworkStatFlag.Connected)
                return null;
            var client = MyApp.ServiceLocator.GetInstance<IUnityContainer>().Resolve<WebClient>();
            WebRequest request = null;

            // resIds and shipperIds are single strings forwarded as given. Any joining of several
            // ids must happen before this call.
            request = WebRequest.Create("res_Check", "appRequest", RestSharp.Method.POST);

            // userID uses the capital "ID" key, like the download actions.
            request.AddWebParam("userID", userId);
            request.AddWebParam("resIds", resIds);
            request.AddWebParam("shipperIds", shipperIds);

            // Null is returned when offline or on failure. Otherwise the caller gets the whole
            // CheckResStatusResult to interpret.
            var result = client.Execute<CheckResStatusResult>(request);
            if (result.AccessSccuessed)
                return result.Entity;
            return null;
        }

        /// <summary>
        /// 获取同步资源上传的目录信息
        /// </summary>
        /// <param name="userId"></param>
        /// <param name="size"></param>
        /// <param name="chapterId"></param>
        /// <returns></returns>
        public static SynchronizationUploadInfo GetSynchronizationUploadInfo(string userId, long size, string chapterId)
        {
            // Fetches synchronization upload information for a user, chapter and size, and returns
            // the parsed entity as is.
            if (MyApp.NetworkContext.CurrentNetworkState != NetworkStatFlag.Connected)
                return null;
            var client = MyApp.ServiceLocator.GetInstance<IUnityContainer>().Resolve<WebClient>();
            WebRequest request = null;

            // UploadResourcePackage2_test2 uses the same action, but reads the reply into a
            // different type.
            request = WebRequest.Create("res_SynchronizationUploadInfo", "appRequest", RestSharp.Method.POST);

            request.AddWebParam("userId", userId);
            // size is a long here, so values beyond the int range reach AddWebParam unchanged.
            request.AddWebParam("size", size);
            request.AddWebParam("chapterId", chapterId);

            // The reply is parsed as SynchronizationUploadInfo, and only AccessSccuessed decides
            // whether it is returned.
            var result = client.Execute<SynchronizationUploadInfo>(request);
            if (result.AccessSccuessed)
                return result.Entity;
            return null;
        }

        /// <summary>
        /// 上传同步资源成功后更新服务端信息
        /// </summary>
        /// <param name="userId"></param>
        /// <param name="size"></param>
        /// <param name="chapterId"></param>
        /// <returns></returns>
        public static SynchronizationUploadResult SynchronizationUploadResult(string resName, string userId, string userName, string chapterId, string chapterName, string url, long size)
        {
            // Reports a completed synchronization upload to res_SynchronizationUpload, with name,
            // user, chapter, url and size. The entity is returned whenever the call succeeds.
            if (MyApp.NetworkContext.CurrentNetworkState != NetworkStatFlag.Connected)
                return null;
            var client = MyApp.ServiceLocator.GetInstance<IUnityContainer>().Resolve<WebClient>();
            WebRequest request = null;

            // uploadRegistration posts to the same action, sending only userId, chapterId and an
            // int size.
            request = WebRequest.Create("res_SynchronizationUpload", "appRequest", RestSharp.Method.POST);

            request.AddWebParam("resName", resName);
            request.AddWebParam("userId", userId);
            request.AddWebParam("userName", userName);
            request.AddWebParam("chapterId", chapterId);
            request.AddWebParam("chapterName", chapterName);
            // The url is forwarded exactly as given, with no encoding or checks in this method.
            request.AddWebParam("url", url);
            request.AddWebParam("size", size);

            // The outcome depends only on AccessSccuessed, and any server code inside the entity
            // is left to the caller.
            var result = client.Execute<SynchronizationUploadResult>(request);
            if (result.AccessSccuessed)
                return result.Entity;
            return null;
        }

        /// <summary>
        /// 获取最新同步资源下载目录信息
        /// </summary>
        /// <returns></returns>
        public static SynchronizationDownloadInfo GetSynchronizationDownloadInfo(string userId, string chapterId)
        {
            // Fetches the latest synchronization download information for a user and chapter. The
            // full entity is returned, with no FTP filtering.
            if (MyApp.NetworkContext.CurrentNetworkState != NetworkStatFlag.Connected)
                return null;
            var client = MyApp.ServiceLocator.GetInstance<IUnityContainer>().Resolve<WebClient>();
            WebRequest request = null;

            // DownloadResourcePackage_test uses the same action, but filters the reply for FTP
            // records.
            request = WebRequest.Create("res_SynchronizationDownload", "appRequest", RestSharp.Method.POST);

            request.AddWebParam("userId", userId);
            request.AddWebParam("chapterId", chapterId);

            // Null is returned when offline or when AccessSccuessed is not set.
            var result = client.Execute<SynchronizationDownloadInfo>(request);
            if (result.AccessSccuessed)
                return result.Entity;
            return null;
        }

    }

    /// <summary>
    /// The res_type codes of the shared search (SearchShareResource): 30, the school's shared library.
    /// </summary>
    public static class ResourceSearchScope
    {
        /// <summary>
        /// The default resType of SearchShareResourceDortavik. It equals the literal default of
        /// SearchShareResource, so changing one without the other makes the two defaults differ.
        /// </summary>
        public const int School = 30;
    }
}
