/*
 * Contract for operations that return server-side models, going by the ServerModel types in its
 * signatures. It covers homework (a user's list over a date range, distribution and completion
 * lookups, submitting work, FTP details for error notes), the bookstore (paging commodities,
 * details, entity packages, licenses, purchase, and subject, publisher and grade metadata),
 * resource rating, and per-organisation activity configuration. Each method returns a model
 * object, a tuple or a string pair directly. The signatures say nothing about threading, timeouts
 * or failure, so callers depend on the implementation for all three.
 */
using System;
using DorlaTo.Model.ServerModel;
using DorlaTo.Model.Database;

namespace DorlaTo.ICore.Dao
{
    public interface INetworkDao
    {
        #region  留功课
        /// <summary>
        /// The begin and end bounds and the user id are all the filtering this call takes; whether
        /// the bounds are inclusive is left to the implementation.
        /// </summary>
        StudentHomeworkConllectionNModel GetHomeWorkStudentList(DateTime begin,DateTime end, string userID);
        HomeworkDistributesNModel QueryHomeWorkDisById(string distributeId);
        HomeworkCompleteNModel QueryHomeWorkComById(string completeId);
        /// <summary>
        /// Returns a pair of strings rather than a typed model, and the interface gives no names to
        /// Item1 and Item2, so callers must know which carries what.
        /// </summary>
        Tuple<string, string> DoHomework(HomeworkDoParamNModel doParam);
        ErrorNoteFtpNModel GetErrorNoteFtpInfo(string userID,string orgID);
        /// <summary>
        /// Unlike QueryHomeWorkComById, this finds a completion from the user, class and homework
        /// ids together.
        /// </summary>
        HomeworkCompleteNModel QueryHomeWorkComByUserAndId(string userId, string classId, string homeworkId);
        #endregion

        /// <summary>
        /// 云书店
        /// </summary>
        /// <param name="currentpage"></param>
        /// <param name="pagenum"></param>
        /// <param name="publisherid"></param>
        /// <param name="gradeid"></param>
        /// <param name="subjectid"></param>
        /// <param name="keywords"></param>
        /// <returns></returns>
        ShopCommidityModel GetBooksFromShop(string userId, int comtype, int usertype, int currentpage, int pagenum, string publisherid = "", string gradeid = "", string subjectid = "", string keywords = "",string contentType="");


        ShopCommidityDetailAllModel getCommidityDetail(string comId, string userId);

        ShopCommidityEntityListModel getCommidityEntityPackages(string comId,string platformTypeName);

        ShopUserCommidityLicense getUserComLicense(string userId, string comId);

        ShopPayForCommidityModel PayForCommidity(string userId, string comId);

        SubjectMetadataModel GetSubjectMetadata(); 

        PublisherMetadataModel GetPublisherMetadata();

        /// <summary>
        /// Subject and publisher metadata take no arguments, while grade metadata depends on
        /// comtype, the same commodity-type integer that GetBooksFromShop takes.
        /// </summary>
        GradeMetadataModel GetGradeMetadata(int comtype);

        ShopShiBoResultModel GetVidoIDForShiBo(string chapterid);

        /// <summary>
        /// 评论
        /// </summary>
        /// <param name="user_id"></param>
        /// <param name="res_id"></param>
        /// <param name="res_lib"></param>
        /// <param name="score"></param>
        /// <returns>Item1返回0表示成功，返回大于0表示此次评论失败，返回小于0表示出错 ；Item2为返回信息</returns>
        Tuple<int, string> EvaluateResource(string user_id, string res_id, int res_lib = 4, int score = 1);
        /// <summary>
        /// 获取活动配置信息
        /// </summary>
        /// <param name="orgid">机构ID</param>
        /// <returns></returns>
        ActiveModel GetActiontInfo(string orgid);

        /// <summary>
        /// 专题活动配置信息
        /// </summary>
        /// <param name="orgid"></param>
        /// <returns></returns>
        ActiveModel GetSpecialActiveityInfo(string orgid);
    }
}
