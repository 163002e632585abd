/*
 * Refreshes the server versions of the locally held books and loads a book's chapter catalog from
 * a server. UpdateCommidityVersionFromServer gathers the entity IDs of the books in
 * CommityService, posts them in one request, and writes each returned SYS_VERSION_ENTITY into the
 * matching books. It then calls CallDateChange once if any of those books reports Updated.
 * LoadBookCatelogFromSvr posts a single comId and maps each dynamic chapter record to a Charpter.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DorlaTo.Common.Catelog;
using DorlaTo.Model.ServerModel;
using DorlaTo.Model.CommidityModel;
using DorlaTo.ModelService.Service;
using Unity;
using DorlaTo.Platform.Core.App;
using log4net;
namespace DorlaTo.ModelService.ServerDataService
{
    public class Commidity_SvrManager
    {
        #region log
        private ILog _logger = LogManager.GetLogger("Commidity_SvrManager");
        #endregion
        /// <summary>
        /// 从服务端更新当前商品版本
        /// </summary>
        public void UpdateCommidityVersionFromServer()
        {
            // Any exception, including a network failure, is only logged by its message and then
            // swallowed, so the caller gets no failure signal.
            try
            {
                List<BookModel> AllBook = new List<BookModel>();
                // Works on a new list, so later changes to the service's list do not affect this
                // pass.
                AllBook.AddRange(CommityService.Instance.BookModelList);

                if (AllBook != null)
                {
                    string pids = "";
                    AllBook.ForEach(item =>
                    {
                        if (item.commidity.ID_ENTITY != null)
                            pids += string.Format("'{0}',", item.commidity.ID_ENTITY);
                    });
                    // With no usable IDs, no request is sent.
                    if (pids != "")
                    {
                        pids = pids.Remove(pids.Length - 1);



                        WebClient client = MyApp.ServiceLocator.GetInstance<WebClient>();
                        WebRequest req = WebRequest.Create("sh_GetCommidityBookList", "appRequest", RestSharp.Method.POST);
                        req.AddWebParam("_APP_BOOK_IDS", pids);
                        WebResponse<List<commitySvr>> webRes = client.Execute<List<commitySvr>>(req);
                        // A failed, null or empty response leaves every Sever_Version unchanged.
                        if (webRes.AccessSccuessed && webRes.Entity != null && webRes.Entity.Count > 0)
                        {
                            bool datachanged = false;
                            int count = 0;
                            webRes.Entity.ForEach(comsvritem =>
                            {
                                // Several local books can share one ID, and each of them gets the
                                // returned version.
                                var mybookmodels = AllBook.Where(book => book.commidity.ID_ENTITY == comsvritem.ID_ENTITY);
                                foreach (var mybookmodel in mybookmodels)
                                {
                                    count++;
                                    mybookmodel.Sever_Version = comsvritem.SYS_VERSION_ENTITY;
                                    // Updated is read after Sever_Version has been assigned.
                                    if (mybookmodel.Updated)
                                    {
                                        datachanged = true;
                                    }
                                }
                            }
                          );

                            if (datachanged)
                            {
                                // Raised at most once per run, however many books changed.
                                CommityService.Instance.CallDateChange();
                            }
                        }
                    }

                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex.Message);
            }
        }
        /// <summary>
        /// 从服务器上加载书的目录
        /// </summary>
        public List<Charpter> LoadBookCatelogFromSvr(string comId)
        {
            List<Charpter> bookCatelogues = new List<Charpter>();
            WebClient client = MyApp.ServiceLocator.GetInstance<IUnityContainer>().Resolve<WebClient>();
            WebRequest req = WebRequest.Create("shop_getCommidityChapters", "appRequest", RestSharp.Method.POST);
            req.AddWebParam("comId", comId);
            WebResponse<dynamic> webRes = client.Execute<dynamic>(req);
            // On failure the method returns an empty list, not null; exceptions are not caught
            // here.
            if (webRes.AccessSccuessed)
            {
                dynamic res = webRes.Entity;
                foreach (dynamic item in res.commidityBookChapters)
                {
                    // name and pid both come from CHAPTER_ID. Because item is dynamic, a field of
                    // an incompatible type fails only at runtime binding.
                    Charpter cp = new Charpter()
                    {
                        label = item.CHAPTER_NAME,
                        level = item.CHAPTER_LEVEL,
                        name = item.CHAPTER_ID,
                        ordernum = item.ORDER_NUM,
                        pageNumber = item.PAGENUM,
                        startIndex = item.START_INDEX,
                        endIndex = item.END_INDEX,
                        pid = item.CHAPTER_ID,
                        parentid = item.PARENT_ID
                    };
                    bookCatelogues.Add(cp);
                }
            }
            return bookCatelogues;
        }
    }
}
