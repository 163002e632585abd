/*
 * Loads a teacher's published homework a page at a time, from the server or from the local
 * homework DAO. Both paths fill the same result type. The asynchronous entry point chooses the
 * source by its model argument and hands the page to a callback. The local path builds the paging
 * block itself, while the server path returns whatever the server sends.
 */
using System;
using System.Linq;
using DorlaTo.Model;
using DorlaTo.Platform.Core.App;
using DorlaTo.Platform.Core.Service;
using DorlaTo.Model.ServerModel;
using DorlaTo.Common.Global;
using Unity;

namespace DorlaTo.ModelService
{
    public class HomevorkListSvrManager
    {
        #region 移动 HomeworkService中的代码
 

        public DorlaTo.Model.ServerModel.hw_GetHomeWorkDisListResult hw_GetHomeWorkDisList(int cpage, int pageSize, string userID)
        {
            // Blocking call: returns null when offline or when the access fails.
            if (MyApp.NetworkContext.CurrentNetworkState != NetworkStatFlag.GeneralConnect)
                return null;
            WebClient client = null;
            client = MyApp.ServiceLocator.GetInstance<IUnityContainer>().Resolve<WebClient>();

            var request = WebRequest.Create("hw_GetHomeWorkDisList", "appRequest", RestSharp.Method.POST);
            request.AddWebParam("userID", userID);
            request.AddWebParam("cpage", cpage);
            request.AddWebParam("pageSize", pageSize);

            var result = client.Execute<DorlaTo.Model.ServerModel.hw_GetHomeWorkDisListResult>(request);
            if (result.AccessSccuessed)
            {
                return result.Entity;
            }
            return null;
        }
        public void hw_GetHomeWorkDisListAsyc(int cpage, int pageSize, string userID,Action<DorlaTo.Model.ServerModel.hw_GetHomeWorkDisListResult> callback,int model=0)
        {
           
            // model 0 (the default) goes to the server; any other value reads the local database.
            if (model == 0)
                getNetWorkHomeWorkList(cpage, pageSize, userID, callback);
            else
                GetLocalHomeWork(cpage, pageSize, userID, callback);
        }
        void getNetWorkHomeWorkList(int cpage, int pageSize, string userID, Action<DorlaTo.Model.ServerModel.hw_GetHomeWorkDisListResult> callback)
        {
            if (MyApp.NetworkContext.CurrentNetworkState != NetworkStatFlag.GeneralConnect)
            {
                // Thrown on the caller's thread before any request is made, so callers of the
                // async method must handle it themselves.
                throw new ApplicationException("网络断开");
                
            }
            WebClient client = null;
            client = MyApp.ServiceLocator.GetInstance<IUnityContainer>().Resolve<WebClient>();

            var request = WebRequest.Create("hw_GetHomeWorkDisList", "appRequest", RestSharp.Method.POST);
            request.AddWebParam("userID", userID);
            request.AddWebParam("cpage", cpage);
            request.AddWebParam("pageSize", pageSize);
            
            
            client.Execute2Async<DorlaTo.Model.ServerModel.hw_GetHomeWorkDisListResult>(request, (response, asycback) =>
            {
                // The request handle is aborted before the response is read, inside the completion
                // callback.
                asycback.Abort();
                var result = new WebResponse<DorlaTo.Model.ServerModel.hw_GetHomeWorkDisListResult>(response);
                if (callback != null)
                    callback(result.Entity == null ? null : result.Entity);
            });  //小应用层的异步请求
        }
        public void GetLocalHomeWork(int cpage, int pageSize, string userID,Action<DorlaTo.Model.ServerModel.hw_GetHomeWorkDisListResult> callback)
        {

            var daoHomeWork = MyApp.Facade.DaoLayer().CreateHomeworkDao();
            ModelService.Service.HomeworkService.HomeworkCompare comparer = new ModelService.Service.HomeworkService.HomeworkCompare();
            hw_GetHomeWorkDisListResult result = new hw_GetHomeWorkDisListResult();
            //cpage=当前页数，逻辑应该是当前页数x*pagesize -（x-1）pagesize
            var resultList = daoHomeWork.GetModelsByCriteria(s => s.teacher_id == userID && s.state == 0).OrderByDescending(h => h.create_time, comparer).ToList();
            // cpage is 1-based: with 25 rows, cpage 2 and pageSize 10, the skip is 10, so rows 11
            // to 20 are returned.
            var list = resultList.Skip((cpage - 1) * pageSize).Take(pageSize);
            result.result = new hw_GetHomeWorkDisList();
            result.result.dataList = new System.Collections.Generic.List<HomeWorkPublished>();
           
            foreach (var item in list)
            {
                HomeWorkPublished it=new HomeWorkPublished()
                {
                    class_id=item.class_id,
                    class_name=item.class_name,
                    filePath=item.filePath,
                    homework_id=item.homework_id,
                    memo=item.memo,
                    subject=item.subject,
                    subjectId=item.subject_id,//科目ID
                    teacher_id=item.teacher_id,
                    title=item.title,
                    publish_time=item.create_time,
                    unfinished_number=item.topics_count.ToString()
                };
                result.result.dataList.Add(it);
            }
            PageData page=new PageData();
            // Page count and result count come from the whole filtered list, not from the page
            // taken.
            page._APP_P_COUNT= GetmaxPageCount(resultList.Count, pageSize);
            page._APP_P_NO=cpage;
            page._APP_P_ROW_SIZE=pageSize;
            page._APP_RESULT_COUNT=resultList.Count;
            result.result.pageData = page;
            if (callback != null)
                callback(result);
        }
        /// <summary>
        /// 计算最大页数
        /// </summary>
        /// <param name="total"></param>
        /// <param name="pageSize"></param>
        /// <returns></returns>
        int GetmaxPageCount(int total,int pageSize)
        {
            int maxPageCount = 0;
          // 25 rows with pageSize 10 gives 2.5, rounded up to 3; 0 rows gives 0. pageSize must be
          // positive: zero gives infinity or NaN, which Convert.ToInt32 rejects with
          // OverflowException.
          double  max = Math.Ceiling(total * 1.0f / pageSize * 1.0f);
          maxPageCount = Convert.ToInt32(max);
          return maxPageCount;
        }

        private void NetworkIsConnection(RestSharp.IRestResponse response)
        {
            if (MyApp.NetworkContext == null) return;
            // A status code of 0 means no HTTP status was received, and it sets network state 0;
            // any real status sets state 1.
            if (response.StatusCode == 0)
                MyApp.NetworkContext.SetNetworkState(0);
            else
                MyApp.NetworkContext.SetNetworkState(1);
        }
        #endregion
    }
}
