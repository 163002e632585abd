/*
 * Keeps the local data dictionary in step with the server by comparing a version number stored in
 * db/DicVersion.dat, under the application base directory, with the server's current version.
 * GetDic_SvrList first calls IsSameVersion, which reads the stored version, asks the server, and
 * records the server's answer in the shared DicVer field. When the versions differ, GetDic_SvrList
 * downloads the full dictionary and writes it through SysDicHelper, and then SaveSvrver persists
 * DicVer. DicVer is filled by IsSameVersion and read by SaveSvrver, so that call order must hold.
 */
using System;
using Unity;
using System.Collections.Generic;
using log4net;
using RestSharp;
using DorlaTo.Common.SysDicHelper;
using DorlaTo.Model.Database;
using DorlaTo.Model.ServerModel;
using DorlaTo.Platform.Core.App;

namespace DorlaTo.ModelService.ServerDataService
{
 public   class Dic_SvrManager
    {
        private ILog _logger = LogManager.GetLogger("Dic_SvrManager");

        /// <summary>
        /// Holds the server version from the last check as text; it is "-1" until IsSameVersion
        /// gets an answer.
        /// </summary>
        string DicVer = "-1";

        /// <summary>
        /// 取字典
        /// </summary>
        /// <returns></returns>
        public void GetDic_SvrList()
        {
            var isSame= IsSameVersion();
            if (isSame )
            {
                _logger.Debug("数据字典没有新的版本");
                return;
            }
            _logger.Debug("更新数据字典");
            WebClient client = null;
                client =
            MyApp.ServiceLocator.GetInstance<Unity.IUnityContainer>()
            .Resolve<WebClient>();
           
            var request = WebRequest.Create("sync_ClientMetaData", 
            "appRequest", Method.POST);
            
            var response = client.Execute<Dic_SvrList>(request);


            if (response.AccessSccuessed)
            {
                var dateStart = DateTime.Now;
               var dic = response.Entity;
               var list = new List<sys_dic>();
               // Each server entry maps one-to-one to a sys_dic row. sysAdmin goes into the
               // operator field, written @operator because operator is a C# keyword.
               foreach (var item in dic.result)
               {
                   var dic1 = new sys_dic()
                                  {
                                      cascade_dic_ids = item.cascadeDicIds,
                                      child_count = item.childCount,
                                      dic_level = item.dicLevel,
                                      dic_name = item.dicName,
                                      dic_orderby = item.dicOrderBy,
                                      dic_status = item.dicStatus,
                                      @operator = item.sysAdmin,
                                      parent_id = item.parentId,
                                      id = item.dicID
                                  };
                   list.Add(dic1);
               }
               // The version is saved only after the rows are written. If AddSys_dics throws, the
               // file keeps the old version and the next run downloads again.
               SysDicHelper.AddSys_dics(list);
               SaveSvrver();
                _logger.DebugFormat("写入字典时长:{0}",DateTime.Now-dateStart);
            }
        }

        private void SaveSvrver()
        {
            try
            {
                var filename = GetFileName();
                if (System.IO.File.Exists(filename))
                {
                    // Deleting first and then appending leaves the file holding only the new
                    // version text. Any I/O error is logged at debug level and ignored.
                    System.IO.File.Delete(filename);
                }
                System.IO.File.AppendAllText(filename, DicVer);
            }
            catch (Exception eee)
            {
                _logger.Debug(eee);
            }
        }

        private bool IsSameVersion()
        {
            DicVer = "-1";
            var ret = false;
            long currentVersion = -1;
            try
            {
                // 检查版本
                var filename = GetFileName();
                if (System.IO.File.Exists(filename))
                {
                    var content = System.IO.File.ReadAllText(filename);
                    content = content.Trim();
                    // A missing file leaves -1 to be sent. Content that will not parse makes
                    // TryParse set 0.
                    long.TryParse(content, out currentVersion);
                }


               
                WebClient client = null;
                client =
                MyApp.ServiceLocator.GetInstance<Unity.IUnityContainer>()
                .Resolve<WebClient>();

                
                var request = WebRequest.Create("isNeedUpdateDic",
                    "appRequest", Method.POST);
                request.AddParameter("clientDicVersion", currentVersion);

                
                var response = client.Execute<object>(request);


                var version = response.GetPropertieFromBody<long>("version");
                DicVer = version.ToString();

                // For example, if the file holds 12 and the server replies 12, the result is true
                // and the download is skipped. Any exception returns false, which forces a full
                // download. In that case DicVer may still be "-1", and SaveSvrver then writes
                // "-1".
                ret = (version == currentVersion);
              
            }
            catch (Exception eee)
            {
                _logger.Debug(eee);
            }
            return ret;
        }

        private string GetFileName()
        {
            // The db folder is created on demand, so both reading and writing the version file can
            // rely on it.
            var exeFolder = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory,"db");
            if (!System.IO.Directory.Exists(exeFolder ))
            {
                System.IO.Directory.CreateDirectory(exeFolder );
            }
            return System.IO.Path.Combine(exeFolder, "DicVersion.dat");
        }


    }
}
