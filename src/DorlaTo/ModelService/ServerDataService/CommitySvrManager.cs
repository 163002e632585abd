/*
 * Fetches commodity records from the remote server through a WebClient resolved from the Unity
 * container, and maps them onto the local commidity and commidity_book models. GetcommiditySvr and
 * the out-parameter overload of GetServerCommityEx each fetch one server record and then pass it
 * to GetcomFormcomsvr, which is the shared mapping step. Each request is a POST built by server
 * method name and executed synchronously. The record lookups return null or false when the
 * response is not marked successful or carries no rows. GetCommidityDownloadRecord and the logger
 * are static, and the instance methods keep no state between calls.
 */
using System;
using Unity;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using log4net;
using RestSharp;
using DorlaTo.Model.ServerModel;
using DorlaTo.Model.Database;
using DorlaTo.Platform.Core.App;

namespace DorlaTo.ModelService.ServerDataService
{
  public  class CommitySvrManager
    {
      private static ILog _logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

      /// <summary>
      /// Returns null when the server has no record for platform_id; otherwise it returns the first
      /// server record, mapped by GetcomFormcomsvr.
      /// </summary>
      public commidity GetcommiditySvr(string platform_id)
      {
          commitySvr com = GetServerCommity(platform_id);
          try
          {
              if (com!=null)
              {
                  return GetcomFormcomsvr(com);
              }
              return null;
          }
          catch (Exception)
          {
              throw;
          }
      }
      public commidity GetcomFormcomsvr(commitySvr comsvr)
      {
          // Copies the server fields into a new commidity and resets the local-only fields:
          // data_status is 1, last_read_pageindex is 0, and the download, import, read, update,
          // licensed path and user platform fields are empty strings. The nullable content_type,
          // contentgroup_type and format fall back to 0. A null importer, modified_time, modifier
          // or SYS_VERSION_ENTITY becomes "". Both id and platform_id take com_id, so the local
          // key equals the server id.
          commidity com = new commidity()
          {
              book_edtion = comsvr.book_edtion,
              book_edtion_id = comsvr.book_edtion_id,
              book_in_time = comsvr.book_in_time,
              com_name = comsvr.com_name,
              com_order = comsvr.com_order,
              com_type = comsvr.com_type,
              com_type_name = comsvr.com_type_name,
              content_type = comsvr.content_type??0,
              content_type_name = comsvr.content_type_name,
              contentgroup_type = comsvr.contentgroup_type??0,
              contentgroup_type_name = comsvr.contentgroup_type_name,
              data_status = 1,
              download_time = "",
              download_times = comsvr.download_times,
              fascicule = comsvr.fascicule,
              fascicule_id = comsvr.fascicule_id,
              filename = comsvr.filename,
              format = comsvr.format??0,
              format_name = comsvr.format_name,
              grade_level = comsvr.grade_level,
              grade_level_id = comsvr.grade_level_id,
              id = comsvr.com_id,
              platform_id = comsvr.com_id,
              imported_time = "",
              importer = comsvr.importer == null ? "" : comsvr.importer,
              keywords = comsvr.keywords,
              last_read_pageindex =0,
              last_read_time = "",
              licensed_path = "",
              md5 = comsvr.md5,
              modified_time = comsvr.modified_time == null ? "" : comsvr.modified_time,
              modifier = comsvr.modifier == null ? "" : comsvr.modifier,
              phase = comsvr.phase,
              phase_id = comsvr.phase_id,
              praise_degree = comsvr.praise_degree,
              price = comsvr.price,
              publisher = comsvr.publisher,
              publisher_id = comsvr.publisher_id,
              recommend = comsvr.recommend,
              relation_com_id = string.IsNullOrEmpty(comsvr.relation_com_id) ? "" : comsvr.relation_com_id,
              remark = comsvr.remark,
              shelf_time = comsvr.shelf_time,
              shelf_type = comsvr.shelf_type,
              shelfer = comsvr.shelfer,
              size = comsvr.size,
              subject = comsvr.subject,
              subject_id = comsvr.subject_id,
              sys_version = comsvr.SYS_VERSION_ENTITY == null ? "" : comsvr.SYS_VERSION_ENTITY,
              update_time = "",
              user_platform_id = "",
              usergroup_name = comsvr.usergroup_name,
              usergroup_type = comsvr.usergroup_type,
              ID_ENTITY=comsvr.ID_ENTITY
          };
          return com;
      }

      public commitySvr GetServerCommity(string platform_id)
      {
          // The id is sent wrapped in single quotes under _APP_BOOK_IDS, so abc12 is sent as
          // 'abc12'.
          var app_book_ids = string.Format("'{0}'", platform_id);

            DorlaTo.Platform.Core.App.WebClient client = null;
          // The WebClient is resolved from the container on every call rather than kept in a
          // field.
          client = MyApp.ServiceLocator.GetInstance<Unity.IUnityContainer>()
            .Resolve<DorlaTo.Platform.Core.App.WebClient>();
          var request = WebRequest.Create("sh_GetCommidityBookList", "appRequest", Method.POST);
          request.AddWebParam("_APP_BOOK_IDS", app_book_ids);

          var response = client.Execute<List<commitySvr>>(request);
          // Only the first record is used, even if the server returns several. A failed response,
          // a null list or an empty list all give null.
          if (response.AccessSccuessed)
          {
              List<commitySvr> coms = response.Entity;
              if (coms != null && coms.Count>0)
              {
                  return coms.First();
              }
          }
          return null;
      }
      /// <summary>
      /// Looks up extended book data by ISBN. The records arrive in the result list of a
      /// commityExMsg wrapper, and the first one is returned; the method returns null if the call
      /// fails or the list is null or empty.
      /// </summary>
      public commityExSvr GetServerCommityEx(string isbn)
      {
        
          DorlaTo.Platform.Core.App.WebClient client = null;
          client = MyApp.ServiceLocator.GetInstance<Unity.IUnityContainer>()
            .Resolve<DorlaTo.Platform.Core.App.WebClient>();
          var request = WebRequest.Create("book_BookInfoISBN", "appRequest", Method.POST);
          request.AddWebParam("isbn", isbn);

          var response = client.Execute<commityExMsg>(request);
          if (response.AccessSccuessed)
          {
              commityExMsg coms = response.Entity;
              List<commityExSvr> coms_ex = coms.result;
              if (coms_ex!=null && coms_ex.Count>0)
              {
                  return coms_ex.First();
              }
          }
          return null;
      }

      /// <summary>
      /// Fills com and combook from the ISBN lookup and returns true. The extended record goes
      /// through GetcomFormcomsvr for the common fields. Then combook copies id and platform_id
      /// from the mapped com, so both hold the server com_id.
      /// </summary>
      public bool GetServerCommityEx(string isbn, out commidity com, out commidity_book combook)
      {
          // Out parameters must be assigned before any return, so both get fresh empty objects
          // first. On a miss the method returns false, and the caller still receives these
          // non-null defaults.
          com = new commidity();
          combook = new commidity_book();
          commityExSvr exSvr = GetServerCommityEx(isbn);
          if (exSvr!=null)
          {
              com = GetcomFormcomsvr(exSvr);
              combook = new commidity_book()
              {
                  content_page_index = exSvr.content_page_index,
                  def_page_index = exSvr.def_page_index,
                  has_version = exSvr.has_version,
                  id = com.id,
                  isbn = exSvr.isbn,
                  language = exSvr.language,
                  version_of = exSvr.version_of,
                  platform_id = com.platform_id,
                  leaner = exSvr.leaner,
                  main_creator = exSvr.main_creator,
                  pagecount = exSvr.pagecount,
                  pagesize = exSvr.pagesize,
                  printed_time = exSvr.printed_time,
                  printedinfo = exSvr.printedinfo,
                  printedinfo_id = exSvr.printedinfo_id,
                  publisher_book_description = exSvr.publisher_book_description,
                  replaced_by = exSvr.replaced_by,
                  replaces = exSvr.replaces,
                  rightinfo = exSvr.rightinfo,
                  title = exSvr.title,
                  uri = exSvr.uri
              };
              return true;
          }
          return false;
      }

      /// <summary>
      /// 获取用户下载记录
      /// </summary>
      /// <returns></returns>
      public static CommidityDownloadListRet GetCommidityDownloadRecord(string userId, string orgId, int currentPage,
                                                                        int numPerPage, int type = -1)
      {
          var client = MyApp.ServiceLocator.GetInstance<Unity.IUnityContainer>()
            .Resolve<DorlaTo.Platform.Core.App.WebClient>();
          var request = WebRequest.Create("shop_getCommidityDownloadRecord", "appRequest", Method.POST);
          request.AddWebParam("userId", userId);
          request.AddWebParam("orgId", orgId);
          request.AddWebParam("currentPage", currentPage);
          request.AddWebParam("numPerPage", numPerPage);
          // type defaults to -1 and is sent as comType unchanged.
          request.AddWebParam("comType", type);
          var response = client.Execute<CommidityDownloadListRet>(request);

          // A failed call is logged with the response's error message and gives null.
          if (!response.AccessSccuessed)
          {
              _logger.ErrorFormat("shop_getCommidityDownloadRecord fail, {0}: userId[{1}], orgId[{2}]", response.ErrorMessage, userId, orgId);
              return null;
          }
          var ret = response.Entity;

          // A successful call whose entity is null, or whose _APP_RESULT_OPT_CODE is not 110, is
          // only logged. The entity, possibly null, is still returned, so callers must check the
          // code themselves.
          if (ret==null || ret._APP_RESULT_OPT_CODE!=110)
              _logger.ErrorFormat("shop_getCommidityDownloadRecord fail, {0}: userId[{1}], orgId[{2}]", ret == null ? (object)"null" : ret._APP_RESULT_OPT_CODE, userId, orgId);

          return ret;
      }
    }
}
