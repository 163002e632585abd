/*
 * Wraps the video listing and search endpoints in static methods that share one path: check the
 * network state, resolve a WebClient from the Unity container through the service locator, build a
 * POST request to an appRequest endpoint, add paging and filter parameters, execute it, and return
 * the deserialized VideoModel or null. The methods keep no state of their own, so they can be
 * called in any order and need no setup beyond a registered WebClient. Chapter lookups go to
 * wx_getWoxueVideoByChapterId and name searches go to wx_searchWoxueVideo. VideoModel,
 * VideoChapterModel and PageData are the classes the response body is deserialized into.
 */
using Unity;
using System.Collections.Generic;
using RestSharp;
using DorlaTo.Platform.Core.App;
using DorlaTo.Model.Database;
using System.Net;
using System.Reflection;
using log4net;

namespace DorlaTo.ModelService.ServerDataService
{
    /// <summary>
    /// Lists and searches teaching videos. Every call returns null without any request unless the
    /// network state is NetworkStatFlag.Beijing.
    /// </summary>
    public class VideoSearchService
    {
        private static ILog _logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// 获取视频信息
        /// </summary>
        /// <param name="chapterid"></param>
        /// <param name="pn"></param>
        /// <param name="rn"></param>
        /// <returns></returns>
        public static VideoModel GetVideoList(string chapterid, int pn, int rn,string phasrid="",string subjectid="",string limit="4")
        {
            // The network state is checked before the client is resolved, so an off-network call
            // costs nothing.
            if (DorlaTo.Platform.Core.App.MyApp.NetworkContext.CurrentNetworkState != NetworkStatFlag.Beijing)
                return null;
            // The client is resolved from the container on every call rather than kept in a field,
            // so the registration decides whether calls share one instance.
            var client = MyApp.ServiceLocator.GetInstance<Unity.IUnityContainer>()
             .Resolve<DorlaTo.Platform.Core.App.WebClient>();
            DorlaTo.Platform.Core.App.WebRequest request = null;
            request = DorlaTo.Platform.Core.App.WebRequest.Create("wx_getWoxueVideoByChapterId",
                "appRequest", Method.POST);
            request.AddWebParam("chapterIds", chapterid);
            // pn goes out as currentPage and rn as pageNum, both as strings, so a call with pn=2
            // and rn=10 sends currentPage "2" and pageNum "10".
            request.AddWebParam("currentPage", pn.ToString());
            request.AddWebParam("pageNum", rn.ToString());
            // The empty-string defaults are added like any other value, so phaseId and subjectId
            // are sent even when the caller gives neither.
            request.AddWebParam("phaseId", phasrid);
            request.AddWebParam("subjectId", subjectid);
            request.AddWebParam("limit", limit);
            var response = client.Execute<VideoModel>
                (request);
            // Only transport success is checked here. The entity is returned without reading
            // pagedata._APP_RESULT_OPT_CODE, so a body carrying an error code still reaches the
            // caller, and the entity itself may be null.
            if (response.AccessSccuessed)
                return response.Entity;
            return null;
        }

        /// <summary>
        /// Same endpoint and parameter names as the string overload, but it sends phase, subject
        /// and limit as integers.
        /// </summary>
        public static VideoModel GetVideoList(string chapterid, int phaseId, int subjectId, int pn, int rn, int limit = 4)
        {
            // The same network gate as the string overload, and it also runs before the client is
            // resolved.
            if (DorlaTo.Platform.Core.App.MyApp.NetworkContext.CurrentNetworkState != NetworkStatFlag.Beijing)
                return null;
            var client = MyApp.ServiceLocator.GetInstance<Unity.IUnityContainer>()
             .Resolve<DorlaTo.Platform.Core.App.WebClient>();
            DorlaTo.Platform.Core.App.WebRequest request = null;
            request = DorlaTo.Platform.Core.App.WebRequest.Create("wx_getWoxueVideoByChapterId",
                "appRequest", Method.POST);
            request.AddWebParam("chapterIds", chapterid);
            request.AddWebParam("currentPage", pn.ToString());
            request.AddWebParam("pageNum", rn.ToString());
            // Unlike currentPage and pageNum above, these three values are passed to AddWebParam
            // as ints, not strings.
            request.AddWebParam("phaseId", phaseId);
            request.AddWebParam("subjectId", subjectId);
            request.AddWebParam("limit", limit);
            var response = client.Execute<VideoModel>
                (request);
            if (response.AccessSccuessed)
                return response.Entity;
            return null;
        }

        /// <summary>
        /// 获取推荐视频
        /// </summary>
        /// <param name="chapterid"></param>
        /// <returns></returns>
        public static VideoModel GetTuiJianVideoList(string chapterid, int pn, int rn, string phasrid = "", string subjectid = "", string limit = "4")
        {
            // The request built below uses the same endpoint and parameter names as the string
            // overload of GetVideoList, so equal arguments produce an identical request.
            if (DorlaTo.Platform.Core.App.MyApp.NetworkContext.CurrentNetworkState != NetworkStatFlag.Beijing)
                return null;
            var client = MyApp.ServiceLocator.GetInstance<Unity.IUnityContainer>()
             .Resolve<DorlaTo.Platform.Core.App.WebClient>();
            DorlaTo.Platform.Core.App.WebRequest request = null;
            request = DorlaTo.Platform.Core.App.WebRequest.Create("wx_getWoxueVideoByChapterId",
                "appRequest", Method.POST);
            request.AddWebParam("chapterIds", chapterid);
            request.AddWebParam("currentPage", pn.ToString());
            request.AddWebParam("pageNum", rn.ToString());
            request.AddWebParam("phaseId", phasrid);
            request.AddWebParam("subjectId", subjectid);
            request.AddWebParam("limit", limit);
            var response = client.Execute<VideoModel>
                (request);
            if (response.AccessSccuessed)
                return response.Entity;
            return null;
        }



        /// <summary>
        /// 搜索视频
        /// </summary>
        /// <param name="videoname"></param>
        /// <param name="pn"></param>
        /// <param name="rn"></param>
        /// <returns></returns>
        public static VideoModel SearchVideoList(string videoname, int pn, int rn)
        {
            // This overload sends only the name and the paging values, with no phase, subject or
            // limit.
            if (DorlaTo.Platform.Core.App.MyApp.NetworkContext.CurrentNetworkState != NetworkStatFlag.Beijing)
                return null;
            var client = MyApp.ServiceLocator.GetInstance<Unity.IUnityContainer>()
             .Resolve<DorlaTo.Platform.Core.App.WebClient>();
            DorlaTo.Platform.Core.App.WebRequest request = null;
            request = DorlaTo.Platform.Core.App.WebRequest.Create("wx_searchWoxueVideo",
                "appRequest", Method.POST);
            // The name is passed through as given, with no trim or empty check, so an empty name
            // still results in a request.
            request.AddWebParam("videoName", videoname);
            request.AddWebParam("currentPage", pn.ToString());
            request.AddWebParam("pageNum", rn.ToString());

            var response = client.Execute<VideoModel>
                (request);
            if (response.AccessSccuessed)
                return response.Entity;
            return null;
        }

        /// <summary>
        /// 搜索视频
        /// </summary>
        /// <param name="videoname"></param>
        /// <param name="pn"></param>
        /// <param name="rn"></param>
        /// <returns></returns>
        public static VideoModel SearchVideoList(string videoname,int phaseId,int subjectId, int pn, int rn, int limit = 4)
        {
            // Matches the integer overload of GetVideoList: phase, subject and limit go out as
            // ints, and limit defaults to 4.
            if (DorlaTo.Platform.Core.App.MyApp.NetworkContext.CurrentNetworkState != NetworkStatFlag.Beijing)
                return null;
            var client = MyApp.ServiceLocator.GetInstance<Unity.IUnityContainer>()
             .Resolve<DorlaTo.Platform.Core.App.WebClient>();
            DorlaTo.Platform.Core.App.WebRequest request = null;
            request = DorlaTo.Platform.Core.App.WebRequest.Create("wx_searchWoxueVideo",
                "appRequest", Method.POST);
            request.AddWebParam("videoName", videoname);
            request.AddWebParam("currentPage", pn.ToString());
            request.AddWebParam("pageNum", rn.ToString());
            request.AddWebParam("phaseId", phaseId);
            request.AddWebParam("subjectId", subjectId);
            request.AddWebParam("limit", limit);

            // Failure handling is the same as in the other methods: no logging, just null when the
            // transport fails.
            var response = client.Execute<VideoModel>
                (request);
            if (response.AccessSccuessed)
                return response.Entity;
            return null;
        }
    }

    /// <summary>
    /// Response shape for the video endpoints: one page of videos plus paging data.
    /// </summary>
    public class VideoModel
    {
        /// <summary>
        /// 视频列表
        /// </summary>
        public List<VideoChapterModel> dataList
        {
            get;
            set;
        }

        /// <summary>
        /// 分页
        /// </summary>
        public PageData pagedata

        {
            get;
            set;
        }

        public int recommend { get; set; }
    }

    /// <summary>
    /// One entry in VideoModel.dataList. All three fields are strings, so the ids are not parsed or
    /// checked on the client.
    /// </summary>
    public class VideoChapterModel
    {
        /// <summary>
        /// 章节ID
        /// </summary>
        public string chapter_id
        {
            get;
            set;
        }

        /// <summary>
        /// 视频ID
        /// </summary>
        public string video_id
        {
            get;
            set;
        }

        /// <summary>
        /// 视频名
        /// </summary>
        public string video_name
        {
            get;
            set;
        }
    }

    /// <summary>
    /// Paging block. The total and page fields let callers work out the page count, for example 25
    /// records at 10 per page gives 3 pages.
    /// </summary>
    public class PageData
    {
        /// <summary>
        /// 操作码
        /// </summary>
        public int _APP_RESULT_OPT_CODE
        {
            // Other services in this program treat 110 as the success code, but none of the video
            // methods read this field.
            get;
            set;
        }

        /// <summary>
        /// 总记录数
        /// </summary>
        public int _APP_RESULT_COUNT
        {
            // This is the total across all pages, so it can be larger than dataList.Count on the
            // page that was returned.
            get;
            set;
        }

        /// <summary>
        /// 当前页码
        /// </summary>
        public int _APP_P_NO
        {
            // Both paging fields are deserialized only from the server body and are never set by
            // the request code above.
            get;
            set;
        }

        /// <summary>
        /// 页大小
        /// </summary>
        public int _APP_P_ROW_SIZE
        {
            get;
            set;
        }
    }
}
