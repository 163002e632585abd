/*
 * A process-wide singleton that manages the user's commodity models (books, teaching material,
 * courseware and the like): it opens, creates, updates, deletes, imports and exports them, and
 * raises events after each change. Work that depends on the kind of commodity goes to a
 * CommidityAction that ActionFactory picks by com_type, and the model lists come from
 * CommidityQueue.Instance. The open models are kept in currentCommidity, and SetGlobalCurrentBook
 * copies them into GlobalVariant. ImportFromFile keeps its unpacked package in rVariant and must
 * run its steps in order: unpack, ReadCommidity, ReadCommidityEx, PreImportFromPath, MoveFiles,
 * ImportFromPath, then delete the temp folder.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using DorlaTo.Model.CommidityModel;
using System.IO;
using DorlaTo.Common.Catelog;
using log4net;
using System.Reflection;
using DorlaTo.Model.ResModel;
using DorlaTo.Common.Global;
using System.Diagnostics;
using DorlaTo.ModelService.BaseAction;
using DorlaTo.Common.FileHelper;
using DorlaTo.Common;
using DorlaTo.Model.Database;
using DorlaTo.Common.CharHelper;
using DorlaTo.Common.Crypto;

using DorlaTo.Common.ICore;
using Unity;
using DorlaTo.Platform.Core.App;
using DorlaTo.Platform.Core.Service;
using DorlaTo.ICore.Bus;
using DorlaTo.Model.TeachModel;
using DorlaTo.ModelService.CommidityQueueImp;
using DorlaTo.ModelService.ServerDataService;
using DorlaTo.ModelService.ServiceEventArgs;
using DorlaTo.ICore.IBookPack;
using Newtonsoft.Json;
using DorlaTo.BookPack.Service;
using DorlaTo.BookPack.Do;
using DorlaTo.BookPack.Dao;
using DorlaTo.BookPack.Interface;
using DorlaTo.DataAccess;
using DorlaTo.ICore.Dao;


namespace DorlaTo.ModelService.Service
{
    public class CommityService : ICommityService, IDisposable
    {
        /// <summary>
        /// One logger, named after the declaring type, is shared by every instance.
        /// </summary>
        private static ILog _logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// Holds the models that are open now. Actions fill it through SetCurrentCommidity, and
        /// SetGlobalCurrentBook reads it.
        /// </summary>
        private CurrentCommidity currentCommidity;

        /// <summary>
        /// Both DiposeInstance and Dispose set this back to null, so the next read of Instance
        /// builds a new service and runs CommidityQueue.Instance.Init1 again.
        /// </summary>
        private static ICommityService _Instance = null;

        private static object _objLocked = new object();

        /// <summary>
        /// ImportFile(epub, progress) and ImportFromFile both take this lock, so only one import
        /// runs at a time; ImportFromFile also relies on it for the shared rVariant.
        /// </summary>
        private static object ImportLocker = new object();

        /// <summary>
        /// Only the CurrentCommidity getter takes this lock.
        /// </summary>
        private static object CreatOpenTeachMatlPreparationModelLocker = new object();

        public static ICommityService Instance
        {
            get
            {
                // Doing the null check and the creation under one lock means that callers racing
                // on first use all get the same instance.
                lock (_objLocked)
                {
                    if (_Instance == null)
                    {
                        _Instance = new CommityService();
                    }
                    return _Instance;
                }
            }
        }

        /// <summary>
        /// 销毁服务
        /// </summary>
        public static void DiposeInstance()
        {
            // Only the reference is cleared. The queue is not disposed and the bus subscription is
            // not removed, which Dispose does.
            _Instance = null;
        }
        /// <summary>
        /// 是否进行了更改
        /// </summary>
        public bool Altered
        {
            get
            {
                return _altered;
            }
            set
            {
                _altered = value;
            }
        }
        private bool _altered = false;
        /// <summary>
        /// Scratch state for ImportFromFile. It is replaced on every import, and MoveFiles,
        /// ReadCommidity, ReadCommidityEx and MoveCartoonFile read it.
        /// </summary>
        private PubRVariant rVariant = new PubRVariant();

        private CommityService()
        {
            // The queue is initialised before any list property can read it.
            CommidityQueue.Instance.Init1();
            currentCommidity = new CurrentCommidity();
        }
        public void SetTeachProjectAction(ITeachBus teachBus)
        {
            // Dispose removes this handler from the bus reached through MyApp.Facade.
            teachBus.ProjectAction += TeachBus_ProjectAction;
        }
        private void TeachBus_ProjectAction(ProjectModel arg1, ProjectActionType arg2)
        {
            // Only project creation or adding, and the after-save action, import the project and
            // raise AddCommityHandler. Every other action type is ignored.
            if (arg2 == ProjectActionType.AddOrCreateProject || arg2 == ProjectActionType.ZenmeVexSaveAfter)
            {
                CommidityAction action = ActionFactory.CreateCommidityAction(arg1.com_type);
                action.ImportData(arg1);
                if (AddCommityHandler != null)
                {
                    AddCommityHandler(this, new CommityEventArgs(arg1));
                }
            }
        }
        public CurrentCommidity CurrentCommidity
        {
            get
            {
                lock (CreatOpenTeachMatlPreparationModelLocker)
                {
                    return currentCommidity;
                }
            }
            set
            {
                currentCommidity = value;
            }
        }
        public System.Collections.Generic.List<BookModel> BookModelList
        {
            get
            {
                return CommidityQueue.Instance.BookModelList;
            }
        }
        public System.Collections.Generic.List<TeachMatlModel> TeachMatlModelList
        {
            get
            {
                return CommidityQueue.Instance.TeachMatlModelList;
            }
        }
        public System.Collections.Generic.List<MultimediaBookModel> MbookModelList
        {
            get
            {
                return CommidityQueue.Instance.MbookModelList;
            }
        }
        public System.Collections.Generic.List<ExcResourceModel> ExcResourceModelList
        {
            get
            {
                return CommidityQueue.Instance.ExcResourceModelList;
            }
        }
        public System.Collections.Generic.List<TeachAssModel> TeachAssModelList
        {
            get
            {
                return CommidityQueue.Instance.TeachAssModelList;
            }
        }
        public List<ProjectModel> ProjectModelList
        {
            get
            {
                return CommidityQueue.Instance.ProjectModelList;
            }
        }
        public List<CoursewareModel> CoursewareModelList
        {
            get
            {
                return CommidityQueue.Instance.CoursewareModelList;
            }
        }
        public System.Collections.Generic.List<MultimediaBookPreparationModel> TachMatlPreparationModelist
        {
            get
            {
                return CommidityQueue.Instance.TachMatlPreparationModelist;
            }
        }
        public bool IsNeedSaveMultimediaBook(string commityId)
        {            
            // Returns false for every id.
            return false;
        }
        /// <summary>
        /// 设置打开上架保存标记
        /// </summary>
        public bool SetSave2ShelfSignAndNotify(string commityId)
        {
            // An id that is not in the queue throws, so callers such as Save fail at this point.
            BookModel model = FindCommityByid(commityId);
            if (model == null)
            {
                string message = string.Format("商品 {0} 没有找到", commityId);
                throw new Exception(message);
            }
            // Status 0 is stored and written to the database, and then AddCommityHandler fires,
            // not UpdateCommityHandler.
            model.commidity.SetDataSave2ShelfStatus(0);
            CommidityAction action = ActionFactory.CreateCommidityAction(model.commidity.com_type);
            action.UpdateDB(model);
            if (AddCommityHandler != null)
            {
                AddCommityHandler(this, new CommityEventArgs(model));
            }
            return true;
        }
        /// <summary>
        /// Hands a courseware's document pages to data, read by its courseware action.
        /// </summary>
        public void GetDocData(BookModel model, Action<List<string>> data)
        {
            new CoursewareModelAction().GetDocData(model, data);
        }

        /// <summary>
        /// 取消导入
        /// </summary>
        /// <param name="commityId"></param>
        public bool CancelSaveCommidityBook(string commityId)
        {
            // An unknown id throws. Otherwise the commodity is fully deleted through DeletCommity,
            // which also raises DeletedCommityHandler.
            BookModel model = FindCommityByid(commityId);
            if (model == null)
            {
                string message = string.Format("{0}:商品没有找到", commityId);
                throw new Exception(message);
            }
            DeletCommity(model);
            return true;
        }

        public BookModel FindCommityByid(string id)
        {
            // With no queue the lookup returns null rather than throwing.
            if (CommidityQueue.Instance == null)
                return null;
            return CommidityQueue.Instance.FindCommityByid(id);
        }
        /// <summary>
        /// 删除商品
        /// </summary>
        /// <param name="model">需要删除的商品</param>
        public bool DeletCommity(BookModel model)
        {
            // The result is always true; any exception from DeleteAll reaches the caller.
            bool flag = true;
            CommidityAction action = ActionFactory.CreateCommidityAction(model.commidity.com_type);
            action.DeleteAll(model);
            if (DeletedCommityHandler != null)
            {
                DeletedCommityHandler(this, new CommityEventArgs(model));
            }
            return flag;
        }
        public void DeletCommityFalse(TeachMatlModel model)
        {
            CommidityAction action = ActionFactory.CreateCommidityAction(model.commidity.com_type);
            // Calls Delete rather than the DeleteAll used by DeletCommity, yet raises the same
            // DeletedCommityHandler.
            action.Delete(model);
            if (DeletedCommityHandler != null)
            {
                DeletedCommityHandler(this, new CommityEventArgs(model));
            }
        }
        /// <summary>
        /// 打开商品
        /// </summary>
        /// <param name="model"></param>
        public void OpenCommity(BookModel model)
        {
            _logger.Debug("开始打开");
            // Opening clears the changed flag for the model being opened.
            Altered = false;
            // This action is picked by commidity.com_type and sets relations, read time and the
            // current model. SetGlobalCurrentBook has to follow SetCurrentCommidity so that the
            // globals point at the new model.
            CommidityAction action = ActionFactory.CreateCommidityAction(model.commidity.com_type);
            action.SetRelationShip(model);
            action.UpdateLastReadTime(model);
            action.SetCurrentCommidity(currentCommidity, model);
            SetGlobalCurrentBook();

            // The actual open uses an action picked by model.com_type, and it runs only after the
            // current model and globals are set.
            CommidityAction actionEx = ActionFactory.CreateCommidityAction(model.com_type);
            actionEx.OpenCommidity(model);
            if (OpenCommityHandler != null)
            {
                OpenCommityHandler(this, new CommityEventArgs(model));
            }
            _logger.Debug("完成打开");
        }

        /// <summary>
        /// 创建并打开备课
        /// </summary>
        public MultimediaBookPreparationModel CreatOpenTeachMatlPreparationModel(TeachMatlModel _tiachMatl, Charpter _Chapter)
        {
            _logger.Debug("异步创建备课");

            // The preparation model is built straight from this action, not through ActionFactory.
            // Nothing here adds it to the database or raises an event.
            MultimediaBookPreparationAction action = new MultimediaBookPreparationAction();
            MultimediaBookPreparationModel _m = action.CreatTeachMatlPreparationModel(_tiachMatl, _Chapter);

            _logger.Debug("开始打开");
            action.SetCurrentCommidity(currentCommidity, _m);
            SetGlobalCurrentBook();
            _logger.Debug("完成打开");
            return _m;
        }
        /// <summary>
        /// 从最近阅读中删除商品
        /// </summary>
        /// <param name="model"></param>
        public void DeletCommityFromRecentRead(BookModel model)
        {
            // A null read time takes the model out of recent reads once it is saved;
            // UpdateCommityHandler then tells listeners.
            model.commidity.last_read_time = null;
            CommidityAction action = ActionFactory.CreateCommidityAction(model.commidity.com_type);
            action.UpdateDB(model);

            if (UpdateCommityHandler != null)
            {
                UpdateCommityHandler(this, new CommityEventArgs(model));
            }
        }

        public void UpdateCommity(BookModel model)
        {
            // Saves the model without raising any event.
            CommidityAction action = ActionFactory.CreateCommidityAction(model.commidity.com_type);
            action.UpdateDB(model);
        }

        public bool Save(BookModel model, string converFullFileName, string entityFileName, string destFileName, object saveProgress)
        {
            //获得数据库模型
            IEnumerable<resource> resources = FacadeExtension.DaoLayer(MyApp.Facade).CreateResourceDao().GetResourcesByCriteria(item => item.commidity_id == model.commidity.id);
            // The export takes a non-generic IList of this commodity's resource rows.
            IList reList = resources.ToList<resource>();
            //获取导出接口
            IBookExport c = new ExportService();
            //开始导出
            bool result;
            // Whatever this returns, the database is updated and the save-to-shelf status is set
            // afterwards; an id missing from the queue makes the save-to-shelf step throw.
            result = c.Save(model, reList, converFullFileName, entityFileName, destFileName, saveProgress);
            //导出时候刷新数据库
            CommidityAction action = ActionFactory.CreateCommidityAction(model.commidity.com_type);
            action.UpdateDB(model);
            SetSave2ShelfSignAndNotify(model.commidity.id);
            return result;
        }
        #region 方法签名（加密解密）
        public SignInfo ClearCommidityAccordEntityFile(string epubFileName)
        {
            #region 验证
            // Resolves the ICryptoService registered under the name "crypto" and fills a new
            // SignInfo from the package file.
            ICryptoService cryptoSvr = MyApp.ServiceLocator.GetInstance<IUnityContainer>().Resolve<ICryptoService>("crypto");
            SignInfo sign = new SignInfo();
            cryptoSvr.ReadSignInfo(epubFileName, sign);
            return sign;
            #endregion

        }

        #endregion
        private void ImportData(BookModel model)
        {
            // The commodity row is added or updated before the courseware action imports the
            // model.
            FacadeExtension.DaoLayer(MyApp.Facade).CreateCommidityDao().AddOrUpdateCommidity(model.commidity);
            // Always uses the courseware action (the type FillCommidity sets), whatever the
            // model's own type.
            CommidityAction action = new CoursewareModelAction();
            action.ImportData(model);
        }
        private void FillCommidity(commidity model)
        {
            // Sets every field to a fixed value for a prepared-courseware record, with the current
            // user as owner.
            model.com_type = 1000;
            model.com_type_name = "备课课件";
            model.content_type = 0;
            model.content_type_name = "课件";
            model.usergroup_type = 0;
            model.usergroup_name = "老师";
            model.shelf_type = 0;
            model.price = 0;
            model.user_platform_id = GlobalVariant.Instance.User.id;
            string date;
            // book_in_time and modified_time get the same "yyyy-MM-dd HH:mm" text. The variable
            // date is then reused to hold the user's account for modifier and importer.
            model.book_in_time = date = DateTime.Now.ToString("yyyy-MM-dd HH:mm");
            model.modified_time = date;
            model.modifier = date = GlobalVariant.Instance.User.account;
            model.importer = date;
            model.sys_version = "3.0.0.0";
            model.download_times = 0;
            model.recommend = 0;
            model.data_status = 0;
        }
        /// <summary>
        /// 手工导入
        /// </summary>
        /// <param name="file"></param>
        public void ImportFile(string file)
        {

        }
        /// <summary>
        /// 导入实体文档(web端导入，异步)
        /// </summary>
        /// <param name="file"></param>
        public void ImportFile(string file, string resFile, Action<string> callback)
        {
            // Always uses the courseware action and passes the callback through unchanged.
            CommidityAction action = new CoursewareModelAction();
            action.ImportFile(file, resFile, callback);
        }
        public bool ImportFile(String epubFileName, object readProgress)
        {
            lock (ImportLocker)
            {
                _logger.Debug("ImportLocker");
                SignInfo sign = ClearCommidityAccordEntityFile(epubFileName);
                IBookImport c = new ImportService();
                // A failed import returns false before anything is saved or any event fires.
                if (!c.ImportFile(epubFileName, readProgress))
                {
                    return false;
                }
                BookModel model = c.GetCommidity() as BookModel;
                IList<ResourceBase> resource = c.GetResources();


                // 验证数据
                System.Diagnostics.Debug.Assert(FindCommityByid(model.commidity.id) == null);
                // The action is picked from the packaged type before any server record can replace
                // model.commidity.
                CommidityAction action = ActionFactory.CreateCommidityAction(model.commidity.com_type);

                #region 更新信息（信息已经存在）
                //从服务器去下载关于书本的信息 model.commidity.platform_id;
                CommitySvrManager svrMgr = new CommitySvrManager();
                // When the server knows this platform_id, its record replaces the packaged
                // commodity, and the ids and owner fields are then reset for the current user.
                Model.Database.commidity svrCommity = svrMgr.GetcommiditySvr(model.commidity.platform_id);
                if (svrCommity != null)
                {
                    // 统一运营商，有些情况下为空
                    model.commidity = svrCommity;
                    // 设置id
                    model.commidity.SettleCommidity_ServerRelId(GlobalVariant.Instance.User.id, model.commidity.platform_id, model.commidity.relation_com_id);
                    // 设置owner,content_owner和content_holder
                    model.commidity.SetCommidityContent(GlobalVariant.Instance.User.account, GlobalVariant.Instance.User.id);
                }
                #endregion
                // Import, database insert, resource insert through the Sqlite DAO and the Add
                // event all run inside ImportLocker.
                action.ImportData(model);
                action.AddDB(model);
                IResourceDao resourceDao = DaoFactory.CreateResourceDao(RepositoryType.Sqlite);
                resourceDao.AddResources(resource);
                if (AddCommityHandler != null)
                {
                    AddCommityHandler(this, new CommityEventArgs(model));
                }
            }
            return true;
        }

        public void ExportData(BookModel model, String fileName, Object readProgress)
        {
            CommidityAction action = ActionFactory.CreateCommidityAction(model.commidity.com_type);
            action.ExportData(model, fileName, readProgress);
        }
        //epub用户包的导入,从磁盘的指定目录到用户目录
        public BookModel ImportFromFile(String fileName, Object readProgress, Object commidity)
        {
            // This flag is always true, so the sign is always read and MoveFiles always checks the
            // epub copy.
            bool cryptoed = true;
            String platformId = "";

            // Moving-disk mode sets the static FileHelper.DiskTypeInfo before the lock is taken.
            // Nothing here resets it.
            if (GlobalVariant.Instance.DiskTypeInfo == EDiskType.MoveDisk)
            {
                FileHelper.DiskTypeInfo = "MoveDisk";
            }

            lock (ImportLocker)
            {
                _logger.Debug("ImportLocker");
                ////验证加密解密
                if (cryptoed)
                {
                    //解密
                    SignInfo sign = ClearCommidityAccordEntityFile(fileName);
                }
                /////解压至临时文件夹
                IBookImport c = new ImportService();
                // A null result, or one that is not a PubRVariant, ends the import with null and
                // leaves rVariant null.
                rVariant = c.ImportFromFile(fileName, readProgress, cryptoed) as PubRVariant;
                if (rVariant == null)
                {
                    return null;
                }
                //读取商品
                ReadCommidity(commidity);
                // 读取扩展的商品
                ReadCommidityEx();
                // 实例
                CommidityAction action = ActionFactory.CreateCommidityAction(rVariant.BookModel.commidity.com_type);
                // Runs after ReadCommidity and ReadCommidityEx, since it needs the BookModel and
                // CommidityEx that they build.
                action.PreImportFromPath(rVariant);
                // Keeps commidity.id, not platform_id, for the lookup made after the lock is
                // released.
                platformId = rVariant.BookModel.commidity.id;


                // 检查书本是否存在
                BookModel model = null;
                // A commodity already stored under the same id is removed with Delete before the
                // files are moved, and no Deleted event is raised.
                model = FindCommityByid(rVariant.BookModel.commidity.id);
                if (model != null)
                {
                    CommidityAction action1 = ActionFactory.CreateCommidityAction(model.com_type);
                    action1.Delete(model);
                }

                //移动数据到目标文件夹
                MoveFiles(cryptoed);

                //改变商品信息。主体是改变文件大小，存储路径是由前台拷贝的。问题：路径的设置没有在一个方法中统一处理。
                FileInfo info = new FileInfo(fileName);
                // The size is the length of the package file given by the caller. HasLocalBook
                // counts a stored epub as local only when its length equals this size.
                rVariant.BookModel.commidity.size = info.Length;
                // This is the same platform_id + ".epub" name that HasLocalBook builds.
                rVariant.BookModel.commidity.filename = rVariant.BookModel.commidity.platform_id + ".epub";
                //通过导入service实现导入到数据库
                DateTime now = DateTime.Now;



                ////相关业务处理
                CommidityAction bussAction = ActionFactory.CreateCommidityAction(rVariant.BookModel.commidity.com_type);

                // Writes the imported package to the database, then logs the time taken since now.
                bussAction.ImportFromPath(rVariant);
                DebugHelper.PerformanceCounter("下载完成导入书籍--倒入数据库耗时:", now);

                // 清除临时目录
                FileHelper.DeletePath(rVariant.TempUserPackingDir);
            }
            // Looks the model up again after the lock is released, so it returns whatever the
            // queue holds for that id, or null.
            BookModel bookmodel = FindCommityByid(platformId);

            return bookmodel;
        }

        /// <summary>
        /// 提取商品方法：把temp文件夹的内容移动到user商品文件夹里去
        /// </summary>
        /// <param name="cryptoed"></param>
        private void MoveFiles(bool cryptoed)
        {
            //移动实体文档到目标文件夹
            if (cryptoed)
            {
                // The epub is copied only when its path differs from the destination, ignoring
                // case; the lower-case comparison avoids copying a file onto itself.
                string epubFile = rVariant.BookModel.GetCommidityDestFileName();
                if (rVariant.EpubFileName.ToLower() != epubFile.ToLower())
                {
                    FileHelper.CopyFile(rVariant.EpubFileName, epubFile);//商品文件名无法确切知道，而且“商店模式”没有文件名
                }
            }


            //文件移到资源目录
            string resDir = rVariant.BookModel.GetResurceCommidityIDDir();
            //资源文件夹copy
            string[] resTypes = new string[] { "entity", "pages", "thumbs", "file" };
            // Each of the four subfolders is moved only if it exists in the temp package, and
            // missing ones are skipped. Paths are joined with a backslash.
            foreach (var restype in resTypes)
            {
                string tempRes = rVariant.TempUserPackingOpsDirs + "\\" + restype;
                string destRes = resDir + "\\" + restype;
                if (Directory.Exists(tempRes))
                {
                    FileHelper.MovePath_copy_delete(tempRes, destRes);
                }
            }
            //字段文件copy
            FileHelper.MoveFile(rVariant.TempUserPackingCover, resDir + "\\cover.png");
            // The cover and the chapter file are moved without an existence check, unlike the
            // folders above.
            FileHelper.MoveFile(rVariant.TempUserPackingChapter, resDir + "\\chapter.xml");
        }

        /// <summary>
        /// 动画图书用附加的文件夹替换多媒体图书的文件夹·
        /// </summary>
        public void MoveCartoonFile()
        {

            //文件移到资源目录
            string resDir = rVariant.BookModel.GetResurceCommidityIDDir();


            //资源文件夹copy
            string[] resTypes = new string[] { "resource/course" };
            // Works on the rVariant left by the last ImportFromFile. If the folder is missing,
            // nothing is done.
            foreach (var restype in resTypes)
            {
                string tempRes = rVariant.TempUserPackingOpsDirs + "\\" + restype;
                string destRes = resDir + "\\" + restype;
                if (Directory.Exists(tempRes))
                {
                    FileHelper.MovePath_copy_delete(tempRes, destRes);
                }
            }
        }

        public MultimediaBookModel CreatNewMultimediaBook(TeachMatlModel tmodel)
        {
            // A teaching-material model that is not in the queue's list throws before anything
            // changes.
            if (!CommidityQueue.Instance.TeachMatlModelList.Contains(tmodel))
            {
                string sErrorInfo = string.Format("{0}不存在！", tmodel.commidity.id);
                throw new System.Exception(sErrorInfo);
            }

            Altered = false;
            CommidityAction action = ActionFactory.CreateCommidityAction(tmodel.commidity.com_type);
            // The new book comes from the teaching material's action; saving, the read time and
            // making it current use the new book's own type.
            MultimediaBookModel bmodel = action.CreatMultimediaBook(tmodel);

            CommidityAction actionemodel = ActionFactory.CreateCommidityAction(bmodel.commidity.com_type);
            actionemodel.AddDB(bmodel);
            actionemodel.UpdateLastReadTime(bmodel);
            actionemodel.SetCurrentCommidity(currentCommidity, bmodel);
            SetGlobalCurrentBook();
            return bmodel;
        }

        public MultimediaBookModel GetMutiBook(TeachMatlModel tmodel)
        {
            ActionFactory.CreateCommidityAction(tmodel.commidity.com_type).SetRelationShip(tmodel);
            // Returns whatever SetRelationShip left in currentMultimediaBookModel, which may be
            // null.
            return tmodel.currentMultimediaBookModel;
        }

        public ExcResourceModel CreatNewExcResource()
        {
                // Built from an empty string, then imported, saved and made current in that order.
                // The final as-cast gives null if the action built some other model type.
                BookModel bmodel = new ExcresourceAction().CreateInstance(string.Empty);

                CommidityAction actionemodel = ActionFactory.CreateCommidityAction(bmodel.commidity.com_type);
                actionemodel.ImportData(bmodel);
                actionemodel.AddDB(bmodel);
                actionemodel.UpdateLastReadTime(bmodel);
                actionemodel.SetCurrentCommidity(currentCommidity, bmodel);
                SetGlobalCurrentBook();
                return bmodel as ExcResourceModel;
        }

        /// <summary>
        /// 设置全局变量指针
        /// </summary>
        private void SetGlobalCurrentBook()
        {
            // Checked in order: teaching material, then multimedia book, then teaching aid. When a
            // teaching material and a teaching aid are both set, the teaching aid's Book and
            // BookAttribute win. The asserts run only in debug builds.
            if (currentCommidity.TeachMatlModel != null)
            {
                System.Diagnostics.Debug.Assert(currentCommidity.TeachMatlModel.commidity != null);
                GlobalVariant.Instance.BookAttribute = currentCommidity.TeachMatlModel.commidity;
                System.Diagnostics.Debug.Assert(currentCommidity.TeachMatlModel.commidity_book != null);
                GlobalVariant.Instance.Book = currentCommidity.TeachMatlModel.commidity_book;
            }
            if (currentCommidity.MultimediaBookModel != null)
            {

                System.Diagnostics.Debug.Assert(currentCommidity.MultimediaBookModel.commidity_book != null);
                GlobalVariant.Instance.Mbook = currentCommidity.MultimediaBookModel.commidity_book;

                System.Diagnostics.Debug.Assert(currentCommidity.MultimediaBookModel.commidity != null);
                GlobalVariant.Instance.MbookAttribute = currentCommidity.MultimediaBookModel.commidity;
            }

            if (currentCommidity.TeachAssModel != null)
            {
                System.Diagnostics.Debug.Assert(currentCommidity.TeachAssModel.commidity != null);
                GlobalVariant.Instance.BookAttribute = currentCommidity.TeachAssModel.commidity;
                System.Diagnostics.Debug.Assert(currentCommidity.TeachAssModel.commidity_book != null);
                GlobalVariant.Instance.Book = currentCommidity.TeachAssModel.commidity_book;
            }
        }

        public bool CanOpenCommity(BookModel model)
        {
            // The action is picked by model.com_type, not commidity.com_type.
            CommidityAction action = ActionFactory.CreateCommidityAction(model.com_type);
            return action.CanOpenCommity(model);
        }

        /// <summary>
        /// 通知日期更改
        /// </summary>
        public void CallDateChange()
        {
            if (DateChanged != null)
            {
                // Listeners get null instead of EventArgs.
                DateChanged(this, null);
            }
        }

        #region
        /// <summary>
        /// 添加商品
        /// </summary>
        public event EventHandler<CommityEventArgs> AddCommityHandler;
        /// <summary>
        /// 删除商品
        /// </summary>
        public event EventHandler<CommityEventArgs> DeletedCommityHandler;
        /// <summary>
        /// 打开商品
        /// </summary>
        public event EventHandler<CommityEventArgs> OpenCommityHandler;
        /// <summary>
        /// 更改商品
        /// </summary>
        public event EventHandler<CommityEventArgs> UpdateCommityHandler;
        /// <summary>
        /// 用于桌面提醒日期更改
        /// </summary>
        public event EventHandler DateChanged;
        #endregion


        public string HasLocalBook(string platformid)
        {
            // Returns the first stored epub whose length equals its record's size, or null.
            // Records with size 0 or less are skipped.
            string localbook = null;

            ICommidityDao dao = FacadeExtension.DaoLayer(MyApp.Facade).CreateCommidityDao();
            var commiditys = dao.GetCommiditysByCriteria(item => (item.platform_id == platformid));

            string bookpath = AppDomain.CurrentDomain.BaseDirectory;

            foreach (Model.Database.commidity com in commiditys)
            {
                if (com.size > 0)
                {
                    string filename = Path.Combine(bookpath, "user", com.user_platform_id, "book", com.platform_id + ".epub");
                    if (File.Exists(filename))
                    {
                        FileInfo info = new FileInfo(filename);
                        if (info.Length == com.size)
                        {
                            localbook = filename;
                            break;
                        }

                    }

                }

            }
            return localbook;
        }

        public void Dispose()
        {
            // Disposes the queue, clears the singleton and then unsubscribes from the teach bus.
            CommidityQueue.Instance.Dispose();
            _Instance = null;
            FacadeExtension.BusLayer(MyApp.Facade).TeachBus.ProjectAction -= TeachBus_ProjectAction;
        }

        public bool ShouldShow(BookModel model)
        {
            CommidityAction action = ActionFactory.CreateCommidityAction(model.com_type);
            return action.ShouldShow();
        }

        public bool UseWhichReader()
        {
            // True when the current chapter file of the open material or aid does not exist.
            return !File.Exists(currentCommidity.CurrentMatOrAssModel.UserCurrentChapter);
        }

        /// <summary>
        /// 读取商品
        /// 数据直接从磁盘里读取
        /// 在 rVariant 里写：commidity
        /// </summary>
        /// <param name="obj">商品</param>
        private void ReadCommidity(Object obj)
        {
            try
            {
                var commodity = obj;


                string commidity_path = rVariant.TempUserCommidity;
                // 文件 xml
                Model.Database.commidity mCommidity = null;
                if (commodity != null)
                {
                    // A caller-supplied commodity is used only if it really is a
                    // Database.commidity. Otherwise the XML at TempUserCommidity is parsed into a
                    // new one.
                    mCommidity = commodity as Model.Database.commidity;
                }

                // 先序列化获得commidity对象
                Model.Database.commidity commidity = new Model.Database.commidity();
                if (mCommidity == null)
                {
                    // xml解析
                    CommidityXml cXml = new CommidityXml();
                    cXml.FromXml(commidity_path, commidity);
                }
                else
                {
                    commidity = mCommidity;
                }
                // 设置商品关系id
                commidity.SettleCommidity_ServerRelId(GlobalVariant.Instance.User.id, commidity.platform_id, commidity.relation_com_id);
                // 实体化商品
                rVariant.BookModel = CommidityModelFactory.CreateCommidityModel(commidity.com_type);
                rVariant.BookModel.commidity = commidity;
                rVariant.BookModel.commidity.SetCommidityContent(GlobalVariant.Instance.User.account, GlobalVariant.Instance.User.id);
                // 通过不同的商品类型进行不同的操作
                CommidityAction action = ActionFactory.CreateCommidityAction(rVariant.BookModel.com_type);
                // 检查
                action.CheckId(rVariant);
                // 创建或者清楚路径
                action.CreateOrClearPath(rVariant.BookModel);
            }
            catch (Exception ex)
            {
                _logger.Info("ReadCommidity失败", ex);
                // The failure is logged and thrown again, so ImportFromFile stops with the lock
                // released.
                throw ex;
            }
        }
        private void ReadCommidityEx()
        {
            try
            {
                string commidity = rVariant.TempUserCommidity_book;
                Model.Database.commidity mcommidity = rVariant.BookModel.commidity;
                // Needs ReadCommidity to have set rVariant.BookModel first. The reader is picked
                // by com_type and reads TempUserCommidity_book.
                IReadCommidityEx c = BookPack.Factory.Factory.Instance.CreateReadCommidityEx(mcommidity.com_type);
                rVariant.BookModel.CommidityEx = c.ReadCommidityEx(commidity, mcommidity);
            }
            catch (Exception ex)
            {
                _logger.Info("ReadCommidityEx 失败", ex);
                throw ex;
            }
        }


    }

}
