/*
 * Creates resource records for a book and keeps them in step with the files on disk.
 * CreateResourceVo takes a new id from the database tools and fills a ResourceVo from the source
 * file name and the ResourceParam. It then copies the file into the book's user resource
 * directory, picks a content category from the system dictionary, inserts the row and raises
 * AfterAddResourceHandler. CreateResourceModel wraps that value object into a ResourceBase. The
 * other methods load, query, save, import and delete resource rows through DAO objects. Progress,
 * HotzoneType and HotzoneGuid are instance state read inside CreateResourceVo, so set them before
 * calling it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using DorlaTo.Common.DBHelper;
using DorlaTo.Common.FileHelper;
using DorlaTo.Common.Global;
using DorlaTo.Common.SysDicHelper;
using DorlaTo.DataAccess;
using DorlaTo.DataAccess.AdoDotNet;
using DorlaTo.DataAccess.RawSql;
using DorlaTo.ICore;
using DorlaTo.ICore.Dao;
using DorlaTo.Model.CommidityModel;
using DorlaTo.Model.Database;
using DorlaTo.Model.ResModel;
using DorlaTo.Model.ResModel.Vo;
using DorlaTo.Platform.Core.App;
using DorlaTo.Platform.Core.Service;
using DorlaTo.Platform.Util;
using DorlaTo.BookPack.Service.CustmRead;
using DorlaTo.ModelService.Service;
using DorlaTo.ModelService.TeachAction.DaoAction;
using DorlaTo.ModelService.ServiceEventArgs;

namespace DorlaTo.ModelService.ResAction
{
    public class ResourceAction
    {
        /// <summary>
        /// One logger shared by all instances, named after the declaring type.
        /// </summary>
        private static log4net.ILog _logger =log4net.LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        public ResourceAction()
        {
        }

        #region old

        /// <summary>
        /// LoadResource reads rows through Factory.DbData, so this must be assigned before
        /// LoadResource is called.
        /// </summary>
        public TeachActionFactory Factory { get; set; }

        // 使用委托是为了让View层反向通知
        public Func<long, long, bool> Progress { get; set; }


        /// <summary>
        /// 当资源添加到数据库以后触发
        /// </summary>
        public event EventHandler<ResourceEventArgs> AfterAddResourceHandler;

        /// <summary>
        /// Both values are copied into the ResourceEventArgs raised after an insert; nothing here
        /// resets them, so they carry over to later inserts on the same instance.
        /// </summary>
        public string HotzoneType { get; set; }
        public string HotzoneGuid { get; set; }

        //  Copy fileName to resourcePath.Save the new contenTypeId to database.The new resource is void
        public ResourceBase CreateResourceModel(string fileName, ResourceParam resourceParam, string path = "")
        {
            // By the time this returns, the row is already inserted and the file copied; the model
            // is only built on top of that result.
            ResourceVo resVo = CreateResourceVo(fileName, resourceParam, path);

            resource addResource = resVo.ToEntity();
            Debug.Assert(resourceParam != null && resourceParam.BookModel != null);

            // The book's SignString is passed through as the commodity sign string that the
            // factory expects.
            return ResourceModelFactory.CreateResourceModel(addResource, resourceParam.BookModel.SignString);
        }

        // 纯DB添加
        public ResourceVo CreateResourceVo(string fileName, ResourceParam resourceParam, string path = "")
        {
            Debug.Assert(resourceParam != null && resourceParam.BookModel != null);

            // A placeholder name is used when both the file name and the parameter are missing, so
            // that later extension handling has a value to work with.
            if (string.IsNullOrEmpty(fileName) && resourceParam == null)
            {
                _logger.Info("CreateResourceVo: fileName is IsNullOrEmpty and resourceParam == null");
                Debug.Assert(false);
                fileName = "unknown.unknown";
            }

            // DB 1: Get pid
            var dbTools = MyApp.ServiceLocator.GetInstance<IDataBaseTools>("DBTools");
            // The same id becomes the row id and the base name of the copied file.
            var id = dbTools.GetPid("resource");

            // prepare vo
            var resVo = new ResourceVo();
            resVo.id = id;
            // With no file name, DefExtName serves as both title and type, and no description is
            // set.
            if (string.IsNullOrEmpty(fileName))
            {
                resVo.title = resourceParam.DefExtName;
                resVo.resType = resourceParam.DefExtName;
            }
            else
            {
                // The type is the lowercased extension without its dot: "C:\x\Lesson.PPTX" gives
                // "pptx".
                resVo.resType = Path.GetExtension(fileName).ToLower().Replace(".", "");
                if (string.IsNullOrEmpty(resourceParam.Title))
                {
                    resVo.title = Path.GetFileName(fileName);
                    resVo.description = Path.GetFileNameWithoutExtension(fileName);
                }
                else
                {
                    // The title keeps the extension: Title "Unit1" with type "pptx" gives
                    // "Unit1.pptx", and the bare Title becomes the description.
                    resVo.title = string.Format("{0}.{1}", resourceParam.Title, resVo.resType);
                    resVo.description = resourceParam.Title;
                }
            }

            resVo.resTypeName = resVo.resType;
            // A non-empty path marks the resource as "cartoon"; further down, that same flag
            // decides whether the path goes into attributes.
            if (!string.IsNullOrEmpty(path))
            {
                resVo.formatName = "cartoon";
            }
            else
            {
                resVo.formatName = "resource";
            }
            resVo.resFormat = "resource";
            resVo.size = FileHelper.GetFileSize(fileName);
            // Format "s" is the sortable yyyy-MM-ddTHH:mm:ss pattern; lastChangeTime starts out
            // equal to it.
            resVo.createTime = DateTime.Now.ToString("s");
            resVo.lastChangeTime = resVo.createTime;
            resVo.userPlatformId = GlobalVariant.Instance.User.id;
            // This is a fallback value; it is replaced below only when the dictionary lookup
            // yields both an id and a name.
            resVo.resContentTypeName = resVo.resType;

            resVo.x = resourceParam.X;
            resVo.y = resourceParam.Y;
            resVo.width = resourceParam.Width;
            resVo.height = resourceParam.Height;
            // Only the value 1 means hotzone; every other value maps to false.
            resVo.isHotzone = (resourceParam.IsHotzone == 1 ? true : false);

            resVo.indexId = resourceParam.PageIndex;
            resVo.chapterId = resourceParam.ChapterId;
            resVo.chapterName = resourceParam.ChapterName;

            resVo.resMediaType = resourceParam.MediaTypeId;
            resVo.resMediaTypeName = resourceParam.MediaTypeName;

            if (resourceParam.BookModel != null)
            {
                var bookModel = resourceParam.BookModel;
                string targetFileName;
                if (string.IsNullOrEmpty(fileName))
                {
                    // The stored file is named by the new id, e.g. id "1001" with DefExtName "png"
                    // gives "<user resource dir>\1001.png".
                    targetFileName = Path.Combine(bookModel.GetUserResourceDir(), id + "." + resourceParam.DefExtName);
                }
                else
                {
                    targetFileName = Path.Combine(bookModel.GetUserResourceDir(), id + Path.GetExtension(fileName));
                }

                // Copy
                // 笔记添加进度条不会有进度
                if (FileHelper.IsFileExist(fileName))
                {
                    // The copy only runs when the source exists; otherwise the row is still
                    // inserted, but no file is copied. With a Progress callback, FileCopy.CopyFile
                    // receives 100 * 1024 = 102400 along with the callback.
                    if (Progress != null)
                        FileCopy.CopyFile(fileName, targetFileName, 100 * 1024, Progress);
                    else
                        FileHelper.CopyFile(fileName, targetFileName);
                }
                //资源资源包名称  替换发行版的资源名称
                resVo.bookName = bookModel.title;

                // bookModel.commidity must be set here, or this line throws.
                resVo.commidityId = bookModel.commidity.id;
                resVo.commidityPlatformId = bookModel.commidity.platform_id;

                //修改   输入的 z资源的额文件名称  不需要完整路径
                //原先为完整路径  path 为相对路径
                //并有 资源路径参看 2012-07-09  16：30
                //资源路径  替换输入文件路径
                if (string.IsNullOrEmpty(path))
                {
                    //截取   commityId
                    resVo.path =
                        targetFileName.Replace(Path.Combine(bookModel.UserDir, "resource") + Path.DirectorySeparatorChar,
                                               "");
                }
                else
                {
                    // 教材包的资源  卡通额外资源的时候 Path要填写成卡通URL  和卡通项目有关系，暂时特殊处理
                    if (resVo.formatName == "cartoon")
                    {
                        // Because formatName is "cartoon" exactly when path is non-empty, the
                        // given path lands in attributes and resVo.path stays unset.
                        resVo.attributes = path;
                    }
                    else
                    {
                        resVo.path = path;
                    }

                }
                // Only the bare name is stored, e.g. "1001.pptx".
                resVo.filename = Path.GetFileName(targetFileName);
            }


            // 资源类型
            string resContentType1 = null;
            string resContentTypeName1 = null;
            string resType1 = resVo.resType;
            string title1 = resVo.title;
            // The ref arguments stay null when the dictionary has no entries, which keeps the
            // extension-based values set earlier.
            GetContentTypeAndName(ref resContentType1, ref resContentTypeName1, resType1, title1);
            if (!string.IsNullOrEmpty(resContentType1) && !string.IsNullOrEmpty(resContentTypeName1))
            {
                resVo.resContentType = resContentType1;
                resVo.resContentTypeName = resContentTypeName1;
            }

            // DB 2: add resource to database
            new DalResource().InsertResourceData(resVo);

            // Subscribers receive the inserted value object together with the current hotzone type
            // and guid.
            if (AfterAddResourceHandler != null)
            {
                var arg = new ResourceEventArgs();
                arg.ResVo = resVo;
                arg.Type = HotzoneType;
                arg.Guid = HotzoneGuid;
                AfterAddResourceHandler(this, arg);
            }

            return resVo;
        }


        //这里根据文件的类型 获取资源的归类类别
        public static void GetContentTypeAndName(ref string resContentType1, ref string resContentTypeName1, string resType1, string title1)
        {
            // The children of dictionary entry 268 are the candidate categories; when there are
            // none, the method returns without touching the ref arguments.
            int contentTypeFinderPid = 268;
            var list = SysDicHelper.GetChild(contentTypeFinderPid); //数据应该是全部存在字典里面的
            if (list != null && list.Count != 0)
            {
                // The extension sets a first choice: the ppt family picks the courseware name, and
                // media or unknown types keep this default. The array checks are case-sensitive,
                // so they rely on the caller passing a lowercased type, as CreateResourceVo does.
                var result = "素材";
                var strPpt = new[]
                                {
                                    "ppt",
                                    "pptx",
                                    "pps",
                                    "ppsx"
                                };
                var strMedia = new[]
                                   {
                                       "jpg",
                                       "jpeg",
                                       "gif",
                                       "bmp",
                                       "png",
                                       "tif",
                                       "mp3",
                                       "mid",
                                       "wma",
                                       "wav",
                                       "flac",
                                       "m4a",
                                       "voc",
                                       "rm",
                                       "rmvb",
                                       "flv",
                                       "avi",
                                       "mkv",
                                       "wmv",
                                       "mp4",
                                       "f4v",
                                       "mpg",
                                       "asf",
                                       "webm",
                                       "mov",
                                       "swf"
                                   };
                if (strPpt.Contains(resType1))
                {
                    result = "课件";
                }
                else if (strMedia.Contains(resType1))
                {
                    result = "素材";
                }

                // Title keywords override the extension choice and are tested in this order, so a
                // title containing both the first and second keyword gets the first one.
                if (title1.Contains("教案"))
                {
                    result = "教案";
                }
                else if (title1.Contains("试题"))
                {
                    result = "试题";
                }
                else if (title1.Contains("学案"))
                {
                    result = "学案";
                }

                // The chosen name is matched against dic_name; if no child has that name, the
                // first child is used instead.
                IEnumerable<sys_dic> type = list.Where(item => (item.dic_name == result));
                if (type.Count() > 0)
                {
                    resContentType1 = type.First().id.ToString();
                    resContentTypeName1 = type.First().dic_name;
                }
                else
                {
                    resContentType1 = list[0].id.ToString();
                    resContentTypeName1 = list[0].dic_name;
                }

            }
        }


        
        // Delete resource - DB 2 To delete resource is very risky
        public void DeleteResource(ResourceBase resModel)
        {
            // The row is removed before the file; the file path comes from the model's
            // GetFullFileName.
            DaoFactory.CreateResourceDao(RepositoryType.Sqlite)
                .DeleteResource(resModel.res);

            string fileName = resModel.GetFullFileName();
            FileHelper.DeleteFile(fileName);
        }
        
        // 导入
        public IList<ResourceBase> ImportResourcePackFile(BookModel bookModel, string tempUnpackRootDir)
        {
            // ReadResource builds models from the unpacked directory. Their entities are then
            // bulk-inserted, and cartoon files are moved only after the insert.
            var readResourceCore = new ReadResourceCore();
            IList<ResourceBase> result = readResourceCore.ReadResource(bookModel, tempUnpackRootDir); // Auto sync proerty to database

            IResourceDao resDao = DaoFactory.CreateResourceDao(RepositoryType.Sqlite);
            var resses = result.Select(item => item.res);
            resDao.AddResources(resses.ToList());

            CommityService.Instance.MoveCartoonFile();
            return result;
        }

        // personal db
        private void Test_Db(resource resOrg)
        {
            // Timing comparison: 100 copies of resOrg are inserted through the DAO, then 100 more
            // through a single concatenated SQL string, with each step's elapsed time dumped under
            // labels 1, 4 and 5.
            int tick = Environment.TickCount;
            int count = 100;

            // DB 1: GetPid
            string[] ids = MyApp.ServiceLocator.GetInstance<IDataBaseTools>("DBTools").GetPids(typeof(resource).Name, count);

            // DB 2: add resource to database
            IResourceDao resourceDao = DaoFactory.CreateResourceDao(RepositoryType.Sqlite);

            var resources = new resource[count];
            for (int i = 0; i < count; ++i)
            {
                var res = new resource();
                // Each copy takes its id from the batch returned by GetPids, so the ids for one
                // run come from one call.
                res.Copy(resOrg);
                res.id = ids[i];
                resources[i] = res;
            }

            resourceDao.AddResources(resources);

            TimeStatistic.DumpTimeSpan(tick, 1, "");


            // DB 4
            {
                int tick1 = Environment.TickCount;

                int count1 = 100;

                // DB 1: GetPid
                string[] ids1 = MyApp.ServiceLocator.GetInstance<IDataBaseTools>("DBTools").GetPids(typeof(resource).Name, count1);

                // DB 2: add resource to database
                IResourceDao resourceDao1 = DaoFactory.CreateResourceDao(RepositoryType.Sqlite);
                // All generated insert statements are appended into one string and run in a single
                // ExecuteNonQuery.
                string sql = string.Empty;
                var resourceAdoRepositoryHelper = new ResourceAdoRepositoryHelper();
                for (int i = 0; i < count1; ++i)
                {
                    var res = new resource();
                    res.Copy(resOrg);
                    res.id = ids1[i];
                    sql += resourceAdoRepositoryHelper.GetAddSql(res);
                }

                TimeStatistic.DumpTimeSpan(tick1, 4, "Rawsql准备字符串耗时");

                SqliteDBHelper.GetInstance.ExecuteNonQuery(sql);

                TimeStatistic.DumpTimeSpan(tick1, 5, "Rawsql");
            }
        }

        #endregion old

        // DB to resource
        public void SaveResource(resource res)
        {
            MyApp.Facade.DaoLayer().CreateResourceDao().AddResource(res);
        }

        // id to resource
        // Only load necessary data, comiditySignString means (platformId,comId)
        public ResourceBase LoadResource(string resId, string comiditySignString)
        {
            // Returns null when the callback finds no row; otherwise the model is built with the
            // given sign string.
            resource resourceData = Factory.DbData.GetResourceCallback(resId);
            if (resourceData == null)
                return null;  //如果资源包获取

            return ResourceModelFactory.CreateResourceModel(resourceData, comiditySignString);
        }

        // 查询条件（不可为空）
        public IEnumerable<resource> FindResources(string comId)
        {
            // The caller must pass a non-empty commodity id other than "0".
            Debug.Assert(!string.IsNullOrEmpty(comId) && comId != "0");
            return MyApp.Facade.DaoLayer().CreateResourceDao().GetResourcesByCriteria(r => r.commidity_id == comId);
        }


        //	晴天扫除，落叶清理
        // 删除资源(连关联的文件)TeacherView.Editor.clearSpace()
        public void CleanResource(IList resources)
        {
            // Each element is cast to resource by the foreach, so any other element type throws
            // InvalidCastException.
            foreach (resource res in resources)
            {
                MyApp.Facade.DaoLayer().CreateResourceDao().DeleteResource(res);
            }
        }

        /// <summary>
        /// Removes every row for the commodity id in a single DAO call.
        /// </summary>
        public void CleanResource(string comId)
        {
            MyApp.Facade.DaoLayer().CreateResourceDao().DeletResourcesByCommityId(comId);
        }
    }
}
