/*
 * Wraps the server's named POST interfaces for homework, error notes, the shop, resource rating
 * and activities. Each method logs the interface at debug level, packs its arguments into a
 * name-to-value dictionary and passes them to GetWebClientResult. That method gets a WebClient
 * from the service locator, builds an appRequest POST for the interface id, adds every pair as a
 * parameter and returns the response Entity as the requested type. DoHomework builds its request
 * from the public fields of its parameter object and reads values from both the body and a header.
 * No method here catches errors, so failures reach the caller.
 */
using System;
using System.Collections.Generic;
using System.IO;
using log4net;

using RestSharp;


using DorlaTo.ICore.Dao;
using DorlaTo.Platform.Core.Service;
using DorlaTo.Platform.Core.App;
using DorlaTo.Model.ServerModel;
using DorlaTo.Model.UIModel;
using Newtonsoft.Json.Linq;
using DorlaTo.Common.Extension;

namespace DorlaTo.DataAccess.Network
{
    public class NetworkDao : INetworkDao, IDisposable
    {

        /// <summary>
        /// Logger named ServiceInterface, cleared by Dispose.
        /// </summary>
        ILog _logger = LogManager.GetLogger("ServiceInterface");

        #region HomeWork

        /// <summary>
        /// Both dates are sent as yyyy-MM-dd text, so any time of day is dropped before the
        /// request.
        /// </summary>
        public StudentHomeworkConllectionNModel GetHomeWorkStudentList(DateTime begin, DateTime end, string userID)
        {
            this._logger.DebugFormat("调用接口 hw_GetHomeWorkStudentList");
            Dictionary<string, object> parameter = new Dictionary<string, object>();
            parameter.Add("beginDate", DateTimeFormat(begin));
            parameter.Add("endDate", DateTimeFormat(end));
            parameter.Add("userID", userID);

            return GetWebClientResult<StudentHomeworkConllectionNModel>("hw_GetHomeWorkStudentList", parameter);
        }

        public HomeworkDistributesNModel QueryHomeWorkDisById(string distributeId)
        {
            this._logger.DebugFormat("调用接口 hw_QueryHomeWorkDisById");
            Dictionary<string, object> parameter = new Dictionary<string, object>();
            parameter.Add("distributeId", distributeId);

            return GetWebClientResult<HomeworkDistributesNModel>("hw_QueryHomeWorkDisById", parameter);

        }

        public HomeworkCompleteNModel QueryHomeWorkComById(string completeId)
        {

            this._logger.DebugFormat("调用接口 hw_QueryHomeWorkComById");
            Dictionary<string, object> parameter = new Dictionary<string, object>();
            parameter.Add("completeId", completeId);

            return GetWebClientResult<HomeworkCompleteNModel>("hw_QueryHomeWorkComById", parameter);

        }

        /// <summary>
        /// The interface called is hw_GetComHomeWorkInfoByUser, and userId is sent under the name
        /// studentId.
        /// </summary>
        public HomeworkCompleteNModel QueryHomeWorkComByUserAndId(string userId, string classId, string homeworkId)
        {
            this._logger.DebugFormat("调用接口 QueryHomeWorkComByUserAndId");
            Dictionary<string, object> parameter = new Dictionary<string, object>();
            parameter.Add("studentId", userId);
            parameter.Add("homeworkId", homeworkId);
            parameter.Add("classId", classId);
            return GetWebClientResult<HomeworkCompleteNModel>("hw_GetComHomeWorkInfoByUser", parameter);
        }

        /// <summary>
        /// Only the public fields of doParam become parameters, each named after its field, so
        /// properties of the object are not sent.
        /// </summary>
        public Tuple<string, string> DoHomework(HomeworkDoParamNModel doParam)
        {
            this._logger.DebugFormat("调用接口 hw_Do");
            WebClient client = NewWebClient();

            WebRequest request = WebRequest.Create("hw_Do", "appRequest", Method.POST);

            foreach (var paramInfo in doParam.GetType().GetFields())
            {
                request.AddWebParam(paramInfo.Name, paramInfo.GetValue(doParam));
            }

            // The body is read as a raw JObject, taking result from it and completeId from the
            // response header. They are returned in the pair as (result, completeId).
            WebResponse<JObject> response = client.Execute<JObject>(request);
            string result = response.GetPropertieFromBody<string>("result");

            //保存读取的CompleteID
            string completeid = response.GetPropertyFromHeader<string>("completeId");

            return Tuple.Create(result, completeid);
        }

        #endregion
        #region ErrorNote

        /// <summary>
        /// Sends userID and orgID to volume_Upload and returns the parsed entity as it comes.
        /// </summary>
        public ErrorNoteFtpNModel GetErrorNoteFtpInfo(string userID, string orgID)
        {
            this._logger.DebugFormat("调用接口 volume_Upload");
            Dictionary<string, object> parameter = new Dictionary<string, object>();
            parameter.Add("userID", userID);
            parameter.Add("orgID", orgID);
            return GetWebClientResult<ErrorNoteFtpNModel>("volume_Upload", parameter);
        }
        #endregion

        #region Shop
        /// <summary>
        /// 获取教材商品列表
        /// </summary>
        public ShopCommidityModel GetBooksFromShop(string userId, int comtype, int usertype, int currentpage,
            int pagenum,
            string publisherid = "",
            string gradeid = "",
            string subjectid = "",
            string keywords = "",
            string contentType = "")
        {
            // The optional filters default to empty strings and are always added, so the server
            // receives empty values and never missing keys. keywords is sent as queryWords and
            // gradeid as gradeLevelId.
            this._logger.DebugFormat("调用接口[商品搜索] shop_getCommodityList");
            Dictionary<string, object> parameter = new Dictionary<string, object>();
            parameter.Add("comType", comtype);
            parameter.Add("userType", usertype);
            parameter.Add("currentPage", currentpage);
            parameter.Add("pageNum", pagenum);
            parameter.Add("publisherId", publisherid);
            parameter.Add("gradeLevelId", gradeid);
            parameter.Add("subjectId", subjectid);
            parameter.Add("userId", userId);
            parameter.Add("contentType", contentType);
            parameter.Add("queryWords", keywords);

            return GetWebClientResult<ShopCommidityModel>("shop_getCommodityList", parameter);
        }

        public ShopCommidityDetailAllModel getCommidityDetail(string comId, string userId)
        {
            this._logger.DebugFormat("调用接口[获取商品详情、关联商品、商品目录] shop_getCommidityDetail");
            Dictionary<string, object> parameter = new Dictionary<string, object>();
            parameter.Add("comId", comId);
            parameter.Add("userId", userId);

            return GetWebClientResult<ShopCommidityDetailAllModel>("shop_getCommidityDetail", parameter);
        }

        public ShopCommidityEntityListModel getCommidityEntityPackages(string comId, string platformTypeName)
        {
            this._logger.DebugFormat("调用接口[根据商品和平台类型获取商品实体类型] shop_getCommidityEntityPackages");
            Dictionary<string, object> parameter = new Dictionary<string, object>();

            parameter.Add("comId", comId);
            parameter.Add("platformTypeName", platformTypeName);

            return GetWebClientResult<ShopCommidityEntityListModel>("shop_getCommidityEntityPackages", parameter);
        }

        /// <summary>
        /// Asks shop_checkUserBuyPermission for the user's rights to one commodity. The response is
        /// parsed into a license object.
        /// </summary>
        public ShopUserCommidityLicense getUserComLicense(string userId, string comId)
        {
            this._logger.DebugFormat("调用接口[获取用户商品对应权限] shop_checkUserBuyPermission");
            Dictionary<string, object> parameter = new Dictionary<string, object>();
            parameter.Add("comId", comId);
            parameter.Add("userId", userId);

            return GetWebClientResult<ShopUserCommidityLicense>("shop_checkUserBuyPermission", parameter);
        }


        /// <summary>
        /// Each call sends a new shop_buyCommidity request with just the two ids. This class keeps
        /// no record of earlier purchases.
        /// </summary>
        public ShopPayForCommidityModel PayForCommidity(string userId, string comId)
        {
            this._logger.DebugFormat("调用接口[购买商品] shop_buyCommidity");
            Dictionary<string, object> parameter = new Dictionary<string, object>();
            parameter.Add("comId", comId);
            parameter.Add("userId", userId);

            return GetWebClientResult<ShopPayForCommidityModel>("shop_buyCommidity", parameter);
        }

        /// <summary>
        /// Sends an empty dictionary, so the request carries no parameters.
        /// </summary>
        public SubjectMetadataModel GetSubjectMetadata()
        {
            this._logger.DebugFormat("调用接口[获取学科元数据] shop_getMetaDataOfSubject");
            Dictionary<string, object> parameter = new Dictionary<string, object>();

            return GetWebClientResult<SubjectMetadataModel>("shop_getMetaDataOfSubject", parameter);


        }

        public PublisherMetadataModel GetPublisherMetadata()
        {
            this._logger.DebugFormat("调用接口[获取出版社元数据] shop_getMetaDataOfPublisher");
            Dictionary<string, object> parameter = new Dictionary<string, object>();

            return GetWebClientResult<PublisherMetadataModel>("shop_getMetaDataOfPublisher", parameter);

        }

        /// <summary>
        /// Grade metadata is filtered by comType, the same value that GetBooksFromShop sends as
        /// comType.
        /// </summary>
        public GradeMetadataModel GetGradeMetadata(int comtype)
        {
            this._logger.DebugFormat("调用接口[获取年级元数据] shop_getMetaDataOfGrade");
            Dictionary<string, object> parameter = new Dictionary<string, object>();
            parameter.Add("comType", comtype);
            return GetWebClientResult<GradeMetadataModel>("shop_getMetaDataOfGrade", parameter);
        }

        public ShopShiBoResultModel GetVidoIDForShiBo(string chapterid)
        {
            this._logger.DebugFormat("调用接口[微课网试播] wko_getWkoVideosByChapterId");
            Dictionary<string, object> parameter = new Dictionary<string, object>();
            parameter.Add("chapterId", chapterid);
            return GetWebClientResult<ShopShiBoResultModel>("wko_getWkoVideosByChapterId", parameter);
        }

        #endregion
        #region Web Client

        /// <summary>
        /// A new lookup is made on each request. Whether it yields a fresh client depends on how
        /// the locator registered WebClient.
        /// </summary>
        WebClient NewWebClient()
        {
            return MyApp.ServiceLocator.GetInstance<WebClient>();

        }

        /// <summary>
        /// The custom format uses literal dashes, and the hour, minute and second are dropped.
        /// </summary>
        string DateTimeFormat(DateTime dt)
        {
            return dt.ToString("yyyy-MM-dd");
        }

        /// <summary>
        /// Parameters are added in the dictionary's enumeration order. Only Entity is returned, so
        /// other details of the response do not reach callers.
        /// </summary>
        T GetWebClientResult<T>(string interfaceID, Dictionary<string, object> parameters)
        {
            WebClient client = NewWebClient();
            WebRequest request = WebRequest.Create(interfaceID, "appRequest", Method.POST);
            foreach (var item in parameters)
            {
                request.AddWebParam(item.Key, item.Value);
            }

            var response = client.Execute<T>(request);
            return response.Entity;
        }
        #endregion

        #region APP_RESULT_OPT_CODE
        /// <summary>
        /// 资源评价
        /// </summary>
        /// <param name="res_lib">默认4 ；1 ：智课教材 3 :优课资源 4 : 云课资源</param>
        public Tuple<int, String> EvaluateResource(string user_id, string res_id, int res_lib = 4, int score = 1)
        {
            // Result codes map to tips as follows: 110 means the rating succeeded, 111 means it
            // was already rated, 90 means failure, 91 means a server error and 92 means bad
            // parameters. Any other code keeps an empty tip. For example, code 111 returns (111,
            // already-rated text). A null entity makes the switch throw.
            this._logger.DebugFormat("调用接口 res_evaluate");
            string Tip = "";
            Dictionary<string, object> parameter = new Dictionary<string, object>();
            parameter.Add("user_id", user_id);
            parameter.Add("res_id", res_id);
            parameter.Add("res_lib", res_lib);
            parameter.Add("score", score);
            EvaluateResourceModel evaluateResourceModel = GetWebClientResult<EvaluateResourceModel>("res_evaluate", parameter);
            switch (evaluateResourceModel._APP_RESULT_OPT_CODE)
            {
                case 110:
                    Tip = "评价成功";
                    break;
                case 90:
                    Tip = "失败";
                    break;
                case 91:
                    Tip = "服务器异常";
                    break;
                case 92:
                    Tip = "参数错误";
                    break;
                case 111:
                    Tip = "已评价过";
                    break;
            }
            return new Tuple<int, string>(evaluateResourceModel._APP_RESULT_OPT_CODE, Tip);

        }

        #endregion

        #region 专题活动
        /// <summary>
        /// 专题活动入口
        /// </summary>
        public ActiveModel GetActiontInfo(string orgid)
        {
            // Uses the same interface as GetSpecialActiveityInfo and differs only in actiType.
            // Both send their values as strings and ask for published activities.
            this._logger.DebugFormat("调用接口[专题活动] acti_getActivity");
            Dictionary<string, object> parameter = new Dictionary<string, object>();

            parameter.Add("orgId", orgid);
            parameter.Add("actiType", "1");//(0-专题活动，1-入口活动)
            parameter.Add("actiStatus", "1");//(0-未发布，1-发布，2-停用，)
            return GetWebClientResult<ActiveModel>("acti_getActivity", parameter);


        }

        /// <summary>
        /// 专题更多活动
        /// </summary>
        public ActiveModel GetSpecialActiveityInfo(string orgid)
        {
            this._logger.DebugFormat("调用接口[专题活动] acti_getActivity");
            Dictionary<string, object> parameter = new Dictionary<string, object>();

            parameter.Add("orgId", orgid);
            parameter.Add("actiType", "0");//(0-专题活动，1-入口活动)
            parameter.Add("actiStatus", "1");//(0-未发布，1-发布，2-停用，)
            return GetWebClientResult<ActiveModel>("acti_getActivity", parameter);

        }
        #endregion


        /// <summary>
        /// Only drops the logger, because clients are fetched per request and not held.
        /// </summary>
        public void Dispose()
        {
            _logger = null;
        }
    }






}
