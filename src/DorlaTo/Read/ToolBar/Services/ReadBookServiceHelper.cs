/*
 * Connects one open reader tab to the book control, the local database and resource files, and the
 * background transfer manager. The constructor stores a tab key, and the book, resource-list and
 * bottom-bar services are looked up by that key, so each operation acts on that tab's reader.
 * Edits to resources write the database, remove or add files, then refresh the resource list and
 * the book canvas. Downloads and uploads start tasks whose callbacks finish the database and
 * server work later, and each upload's arguments are queued in a list so its callback can find
 * them by guid. Dispose unregisters the tab and drops the service references, so the helper must
 * not be used afterwards.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using Unity;
using DorlaTo.Common;
using DorlaTo.Common.CharHelper;
using DorlaTo.Common.Catelog;
using DorlaTo.Common.Controls;
using DorlaTo.Common.FileHelper;
using DorlaTo.Common.Global;
using DorlaTo.Common.ResManager;
using DorlaTo.Common.SysDicHelper;
using DorlaTo.Common.XmlHelper;
using DorlaTo.DataAccess.RawSql;
using DorlaTo.Model.CommidityModel;
using DorlaTo.Model.Database;
using DorlaTo.Model.ResModel;
using DorlaTo.Model.ResModel.Vo;
using DorlaTo.Platform.Core.App;
using DorlaTo.Platform.Core.Service;
using DorlaTo.Platform.Error;
using DorlaTo.Platform.ICore;
using DorlaTo.Platform.Util;
using DorlaTo.Read.Book;
using DorlaTo.Read.Module;
using DorlaTo.Read.ResourceBranch.Service;
using DorlaTo.Read.ToolBar.AppCode;
using DorlaTo.Read.ToolBar.Custom;
using DorlaTo.Read.View;
using DorlaTo.ICore;
using WeifenLuo.WinFormsUI.AudioVideoCtl;
using DorlaTo.ICore.ITransfer;
using DorlaTo.Common.Controls.AudioVideoCtl;
using DorlaTo.Read.Dao;
using DorlaTo.ModelService;
using DorlaTo.ModelService.Service;
using DorlaTo.ModelService.ServerDataService;
using log4net;
using System.Reflection;
using DorlaTo.Read.Service;
using DorlaTo.Read.ResourceManager;
using DorlaTo.ResourceTaskMaker;

namespace DorlaTo.Read.ToolBar.Services
{
    /// <summary>
    /// 课本阅读器的服务助手
    /// </summary>
    public class ReadBookServiceHelper : IDisposable
    {
        /// <summary>
        /// Shared by all instances and named after this class; it records black-board launch
        /// failures and uploads whose resource or book row is not found.
        /// </summary>
        private static ILog _logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        #region  引用接口对象

        /// <summary>
        /// Resolved from the Unity container in the constructor. OpenArchive and OpenReader throw
        /// their own exception when it is null, which is its state after Dispose.
        /// </summary>
        private IMainViewService mainviewService;//主界面服务
        /// <summary>
        /// Holds the same CommityService.Instance as _icommityService. This field is used for the
        /// Altered flag and the save-to-shelf prompt; the other is used to find, open and delete
        /// commodities.
        /// </summary>
        private ModelService.ICommityService commityServeice;//加入书架的书籍服务 
        /// <summary>
        /// Resolved once in the constructor for this tab's reader. All canvas updates go through
        /// it: download placeholders, resource shapes, deletions and bookmark markers.
        /// </summary>
        private ICore.IBook _bookService;//书籍服务接口
        private ModelService.ICommityService _icommityService;//教材对象操作接口
        /// <summary>
        /// Key of the reader tab, assigned in the constructor before any lookup. It is also
        /// appended to the archive click command and passed to the note form, so those open against
        /// this tab's reader.
        /// </summary>
        private string tab ;//当前 标签
        /// <summary>
        /// This is a property rather than a field, so every access asks BookReaderManager again for
        /// the service registered under tab and always gets the one registered at call time.
        /// </summary>
        ILocalResourceManager resService { get { return BookReaderManager.Instance.GetInterface<ILocalResourceManager>(tab, FileDefineService.ReaderResSvr); } }       //资源服务
        /// <summary>
        /// Looked up on every access, like resService. DeleteResource copies the current page and
        /// the page count from resService into it after a deletion.
        /// </summary>
        IResourceManagerBottomBar bottomBarService { get { return BookReaderManager.Instance.GetInterface<IResourceManagerBottomBar>(tab, FileDefineService.ReaderButtomSvr); } }   //底部工具条
        /// <summary>
        /// Supplies UI strings by key with the given Chinese fallback text. It is created first in
        /// the constructor and disposed last in Dispose.
        /// </summary>
        StringDataHelper _resHelper = null;//词条管理对象
        #endregion
        #region  构造函数方法

        /// <summary>
        /// Only the Uploadurl property uses it, to ask for an HTTP upload address.
        /// </summary>
        private SELBEVEXService _selbevexSerivce = null;
        /// <summary>
        /// 工具栏按钮对应的窗体缓存
        /// </summary>
        private Dictionary<EnumButton, FrmBasicFace> _datas = new Dictionary<EnumButton, FrmBasicFace>();
        /// <summary>
        /// Captured once, when the helper is created, so it keeps the user id of that moment even
        /// if GlobalVariant's user changes later.
        /// </summary>
        private string _uid = GlobalVariant.Instance.User.id;
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="obj">阅读器对象标签</param>
        public ReadBookServiceHelper(string obj)
        {
            // The string helper comes first. tab must be set before _bookService is resolved,
            // because the GetInterface lookup is keyed by it; the resService and bottomBarService
            // properties depend on it in the same way.
            ResHelper_Init();
            _selbevexSerivce = new SELBEVEXService();
            mainviewService = MyApp.ServiceLocator.GetInstance<IUnityContainer>().Resolve<IMainViewService>();
            commityServeice = CommityService.Instance;
            tab = obj;
            _bookService = BookReaderManager.Instance.GetInterface<ICore.IBook>(tab, FileDefineService.ReaderBookSvr);
            _icommityService = CommityService.Instance;
        }

        /// <summary>
        /// 词条管理初始化
        /// </summary>
        private void ResHelper_Init()
        {
            _resHelper = new StringDataHelper("ReadBookServiceHelper");
        }
        /// <summary>
        /// 词条管理释放
        /// </summary>
        private void ResHelper_Dispose()
        {
            // The null check and the reset to null make a second call do nothing, so Dispose can
            // run more than once without disposing the helper twice.
            if (_resHelper != null)
                _resHelper.Dispose();
            _resHelper = null;
        }

        /// <summary>
        /// Looks the commodity up by id and deletes it. An unknown id leaves everything unchanged.
        /// </summary>
        public void deletecourse(string bookId)
        {
            BookModel bm = _icommityService.FindCommityByid(bookId);
            if (bm == null) return;
            _icommityService.DeletCommity(bm);
        }
        #endregion
        #region  释放资源资源函数

        /// <summary>
        /// 资源释放
        /// </summary>
        public void Dispose()
        {
            // The form cache and the upload queue are cleared and set to null, and every service
            // reference is dropped. Assigning null to ResourceDownloaded removes all subscribers.
            // UnRegisterInterface then releases whatever BookReaderManager holds for this tab.
            // Methods that use the nulled fields will throw if called later.
            if (_datas != null)
            {
                _datas.Clear();
                _datas = null;
            }
            if (resuploadlist != null)
            {
                resuploadlist.Clear();
                resuploadlist = null;
            }
            _icommityService = null;
            _bookService = null;
            commityServeice = null;
            mainviewService = null;
            ResourceDownloaded = null; 
            BookReaderManager.Instance.UnRegisterInterface(tab);
            ResHelper_Dispose();
        }


        #endregion

        #region  操作服务类定义

        /// <summary>
        /// 更新资源文件
        /// </summary>
        /// <param name="vo"></param>
        public void UpdateResource(ResourceVo vo)
        {
            // The change goes to three places in order: the database row, the book canvas, then
            // the tab's resource list. A caller that skips this method and updates only one of
            // them leaves the other two out of step.
            DalResource drs = new DorlaTo.DataAccess.RawSql.DalResource();
            drs.UpdateResource(vo);
            _bookService.UpdateResource(vo);
            resService.UpdateResource(vo, false);
        }
        /// <summary>
        /// 释放阅读器服务对象
        /// </summary>
        public void ReleaseServerice()
        {
            // Only calls Dispose, so everything said there applies here too.
            Dispose();
        }


        #region 工具栏-菜单栏按钮的操作

        /// <summary>
        /// 设置画笔的模式、粗细、颜色和透明度
        /// </summary>
        /// <param name="_bookservice"></param>
        /// <param name="linestate"></param>
        /// <param name="size"></param>
        /// <param name="color"></param>
        /// <param name="alpha"></param>
        public void Draw(BookCtrl _bookservice, string linestate, float size, Color color, float alpha)
        {
            // Marks the open book as changed, then converts the mode string with ChangeDrawState
            // and applies mode, thickness, colour and alpha to the control in that order.
            commityServeice.Altered = true;
            _bookservice.SetDrawState(ChangeDrawState(linestate));             //画笔模式
            _bookservice.SetDrawThickness(size);            //画笔样式 
            _bookservice.SetDrawColor(color);               //画笔颜色 
            _bookservice.SetDrawAlpha(alpha);               //画笔透明度
        }

        /// <summary>
        /// 进入擦除状态并设置擦除方式
        /// </summary>
        /// <param name="_bookservice"></param>
        /// <param name="earsemodel"></param>
        public void EarseDraw(BookCtrl _bookservice, String earsemodel)
        {
            // The control is put into eraser mode first, and only then is the eraser style, parsed
            // by ChangeBookEraserState, applied.
            commityServeice.Altered = true;
            _bookservice.SetOprateState(BookOpreateState.BOOK_OPRATE_ERASER);     //进入擦除状态
            _bookservice.SetEraserState(ChangeBookEraserState(earsemodel));//设置擦除方式
        }

        /// <summary>
        /// 添加工具栏下载按钮的窗体
        /// </summary>
        /// <param name="buttonstyle"></param>
        /// <param name="frm"></param>
        public void AddFormCache(EnumButton buttonstyle, FrmBasicFace frm)
        {
            // The first form stored for a button stays. Adding another form for the same button is
            // ignored, not swapped in.
            if (!_datas.ContainsKey(buttonstyle))
                _datas.Add(buttonstyle, frm);
        }

        #region 选择工具栏-下载按钮 资源

        /// <summary>
        /// 添加
        /// 选择工具栏-下载按钮 资源
        /// </summary>
        /// <param name="url"></param>
        /// <param name="title"></param>
        public ResourceFileTaskInf AddDownLoadTask(string url, string title, System.Xml.Linq.XElement data, string restype,
            CurrentCommidity comm, string pagemodel, int[] _pages)
        {
            // Puts a 24x24 placeholder marker on the page at once, builds the database entity for
            // the file, and starts an HTTP task. When the task completes, the callback stores the
            // row and swaps the placeholder for the real resource. The returned handle belongs to
            // the task manager.
            commityServeice.Altered = true;
            // Only the part before the first "$" is used as the download address. For example,
            // "a.mp4$77" gives "a.mp4"; an id is appended again further down.
            string _url = url.Split(new string[] { "$" }, StringSplitOptions.RemoveEmptyEntries)[0];

            Model.Database.resource res = new Model.Database.resource();
            // data must have x, y, width, height and index children holding numbers. A missing
            // child or a value that is not a number throws. index goes through ToInt16, so values
            // above 32767 overflow.
            double dx = Convert.ToDouble(data.Element("x").Value);
            double dy = Convert.ToDouble(data.Element("y").Value);
            double dw = Convert.ToDouble(data.Element("width").Value);
            double dh = Convert.ToDouble(data.Element("height").Value);
            int i = Convert.ToInt16(data.Element("index").Value);
            // Gets the chapter of the target page. Element 0 supplies the chapter id and name to
            // both the placeholder and the entity, so the array must not be empty.
            Charpter[] charpter = BookReaderManager.Instance.GetInterface<ICore.IReader.IReaderData>(tab, FileDefineService.ReaderDataSvr).
                GetCharpter(Convert.ToInt32(i), true, false);


            // The placeholder gets a fresh guid and "download" in every type field. Its size is
            // fixed at 24x24 whatever size the XML gives, and the guid later tells ReplaceDownload
            // and DeleteDownload which marker to act on.
            ResourceVo vos = new ResourceVo()
            {
                id = Guid.NewGuid().ToString(),
                x = Convert.ToDouble(data.Element("x").Value),
                y = Convert.ToDouble(data.Element("y").Value),
                indexId = Convert.ToInt16(data.Element("index").Value),
                resType = "download",
                resTypeName = "download",
                resFormat = "download",
                formatName = "download",
                height = 24,
                width = 24,
                title = title,
                userPlatformId = GlobalVariant.Instance.User.id,
                commidityPlatformId = GlobalVariant.Instance.Mbook.platform_id,
                bookName = GlobalVariant.Instance.Mbook.title,
                chapterId = charpter[0].pid,
                chapterName = charpter[0].label
            };
            //记录下载信息
            _bookService.AddDownload(vos);//书籍上的下载按钮
            // Unlike the placeholder, the database entity keeps the real position and size from
            // the XML. It is filled here but written only when the download completes.
            res.x = new double?(dx);
            res.y = new double?(dy);
            res.width = new double?(dw);
            res.height = new double?(dh);
            res.index_id= i;

            // The row id comes from the database tools for the table of the value object. The same
            // id names the local file, so file and row stay paired.
            string pid = MyApp.ServiceLocator.GetInstance<IDataBaseTools>("DBTools").
                GetPid(vos.GetTableName());
            res.title = title;
            res.id = pid;//ResourceId
            // "s" is the sortable ISO pattern yyyy-MM-ddTHH:mm:ss. The last-change time starts
            // equal to the creation time.
            res.create_time = DateTime.Now.ToString("s");
            res.last_chage_time = res.create_time;
            res.user_platform_id = GlobalVariant.Instance.User.id;
            res.book_name = comm.MultimediaBookModel.commidity_book.title;
            res.commidity_id = comm.MultimediaBookModel.commidity_book.id;
            res.commidity_platform_id = comm.MultimediaBookModel.commidity_book.platform_id;
            res.res_format = "resource";
            res.format_name = "resource";
            res.chapter_id = charpter[0].pid;
            res.chapter_name = charpter[0].label;
            // The extension is taken from the last "." of the address, so the address must contain
            // a dot. A non-empty restype replaces it whenever it differs from that extension. For
            // example, "get.php" with restype "mp4" gives ".mp4".
            string format = _url.Substring(_url.LastIndexOf("."));
            if (!string.IsNullOrEmpty(restype) && format != restype)
            {
                format = "." + restype;
            }
            // The full target is the user resource directory plus id plus extension. The stored
            // path removes the "UserDir\resource\" prefix, so it is relative to that folder, and
            // run and DeleteResource join it back onto a base directory.
            string targetFileName = comm.MultimediaBookModel.GetUserResourceDir() + pid + format;
            res.filename = pid + format;
            res.path = targetFileName.Replace(
                Path.Combine(comm.MultimediaBookModel.UserDir, @"resource\"), "");
            // The type is the extension without its dot, so ".mp4" becomes "mp4". The same text
            // goes into the type name.
            res.res_type = format.Replace(".", "");
            res.res_type_name = res.res_type;
            res.layer = 0;//元素所在的数据层。0，1，2. 0-数据层
            res.alpha = 0;//double resource.alpha 资源的透明度， 0, 1，0-完全不透明 1-完全透明，默认值为0（完全不透明）
            res.is_locked = 0;//是否锁定
            res.is_def_open = 0;//是否默认打开，0为不是，1为是 智能平台： all 批量，invalid 无效， valid有效 ， 班级 class 
            res.attributes = "";
            res.description = "";
            res.is_hotzone = 0;//是否为热区  1： 是热区 hotzone
            res.size = 0;

            // NetResDownloadInfo is built from default and then filled field by field, so it is a
            // value type. It is handed to the task as its parameter and comes back, boxed, in the
            // completion callback; its res field still points at the same entity object.
            NetResDownloadInfo ndi = default(NetResDownloadInfo);

            ndi.guid = vos.id;
            ndi.res = res;
            IResourceFileManager ires_netTaskCompeleted = MyApp.ServiceLocator.GetInstance<IUnityContainer>().Resolve<IResourceFileManager>("ResourceTaskManager");
            // The task address gets "$" and the placeholder id appended, for example "a.mp4$"
            // followed by the guid, so the placeholder id travels with the task.
            _url = string.Format("{0}${1}", _url, vos.id);
            // Completion callback. A task with no parameter is ignored. Otherwise it sets the
            // content type, inserts the row with the real file size, and replaces the placeholder
            // marker with the stored resource. It also adds the resource to the tab's list.
            // CancelComplete handles a cancelled task instead.
            ResourceFileTaskInf ires = ires_netTaskCompeleted.StarthttpTask(_url, targetFileName, title, (param) =>
                {
                    if (param.Param == null) return;
                    NetResDownloadInfo downloadInfo = (NetResDownloadInfo)param.Param;
                    if (downloadInfo.res != null)
                    {
                        string contentType = null;
                        string contentTypeName = null;
                        string filename = downloadInfo.res.res_type;
                        string name = downloadInfo.res.title;
                        // The content type and its name are looked up from the resource type and
                        // the title. They are written only when both come back non-empty;
                        // otherwise the entity keeps what it already had.
                        DorlaTo.ModelService.ResAction.ResourceAction.GetContentTypeAndName(ref contentType, ref contentTypeName, filename, name);

                        if (!string.IsNullOrEmpty(contentType) && !string.IsNullOrEmpty(contentTypeName))
                        {
                            downloadInfo.res.res_content_type = contentType;
                            downloadInfo.res.res_content_type_name = contentTypeName;
                        }
                    }
                    DalResource dal = new DorlaTo.DataAccess.RawSql.DalResource();                
                    ResourceVo vo = ResourceVo.FromEntity(downloadInfo.res);
                    // The size is read from the downloaded file at targetFileName. FileInfo.Length
                    // throws if the file is not there when the callback runs.
                    vo.size = new FileInfo(targetFileName).Length;    
                    dal.InsertResourceData(vo);
                    // ndi is captured by the lambda, and its guid equals vos.id, so this removes
                    // the same placeholder that AddDownload drew.
                    _bookService.ReplaceDownload(ndi.guid, vo);
                    // The resource service is looked up again inside the callback, because the
                    // callback can run long after this method has returned.
                    ILocalResourceManager resService = BookReaderManager.Instance.GetInterface<ILocalResourceManager>(tab, FileDefineService.ReaderResSvr);
                    resService.Insert(vo);
                }, ndi, new ResourceFileTaskComHandler(CancelComplete));
            // The task handle goes back to the caller so it can follow or cancel the download.
            return ires;
        }
        public void DeleResByLoading(String ResID)
        {
            // Passes the id to the shared "ResourceTaskManager", which owns the running transfers.
            IResourceFileManager manager = null;
            manager = MyApp.ServiceLocator.GetInstance<IUnityContainer>().Resolve<IResourceFileManager>("ResourceTaskManager");
            manager.DeleResByLoading(ResID);
        }
        /// <summary>
        /// 关闭书籍后取消下载任务
        /// </summary>
        /// <param name="param"></param>
        private void CancelComplete(ResourceFileTaskInf param)
        {
            // Called when a download task is cancelled. It turns the entity into a value object to
            // get the page index, then removes the placeholder marker with that guid from the
            // page.
            NetResDownloadInfo res = (NetResDownloadInfo)param.Param;

            ResourceVo vo = ResourceVo.FromEntity(res.res);
            _bookService.DeleteDownload(res.guid, vo.indexId);
        }
        private void ires_netTaskCompeleted(object sender, ResourceTaskEventArgs e)
        {

        }
        #endregion

        /// <summary>
        /// 播放
        /// </summary>
        /// <param name="vo"></param>
        public void OpenResource(ResourceVo resource)
        {
            // Opening a resource means playing or showing it with run, which chooses a viewer from
            // the resource type.
            run(resource);
        }
        /// <summary>
        /// 选中资源框
        /// </summary>
        /// <param name="vo"></param>
        public void SelectResource(ResourceVo vo)
        {
            // The book control takes the resource as XML, so the value object is converted before
            // it is sent.
            _bookService.SelectResource(vo.ToXml());
        }

        /// <summary>
        /// 打开档案袋
        /// </summary>
        public void OpenArchive()
        {
            // The command is the archive module id, "?", and the tab key, so the main view knows
            // which reader opened the archive.
            string cid = "modulearchive"; //档案袋ID
            if (mainviewService == null)
                throw new Exception(string.Format("{0}接口服务尚未实例化！", "IMainViewService"));
            mainviewService.PerformClick(string.Format("{0}?{1}", cid, tab));
        }

        /// <summary>
        /// 显示隐藏所有资源
        /// </summary>
        /// <param name="ishown"></param>
        public void BatchShowRes(bool ishown)
        {
        }

        /// <summary>
        /// 删除资源 批量删除冗余页资源
        /// 特殊字符转义：
        /// $ \
        /// </summary>
        /// <param name="bookid"></param>
        /// <param name="userid"></param>
        /// <param name="pages"></param>
        public void DeleteResource(string bookid, string userid, int[] pages, string type="resource")
        {
            // The DAL is disposed by the using block. Rows are queried first because the file
            // paths come from them. No matching rows means nothing is deleted and the canvas is
            // left alone.
            using (DalResource dal = new DorlaTo.DataAccess.RawSql.DalResource())
            {
                List<Model.Database.resource> query = dal.QueryResource(userid, bookid, pages, type);
                if (query == null || query.Count() == 0) return;
                List<ResourceVo> delres = new List<ResourceVo>();
                query.ToList<Model.Database.resource>().ForEach(r =>
                {
                    ResourceVo vo = ResourceVo.FromEntity(r);
                    delres.Add(vo);

                    // Each path is relative to UserResourceDir. Files that are already gone are
                    // skipped, not treated as errors.
                    string filepath = Path.Combine(GlobalVariant.Instance.UserResourceDir, r.path);
                    if (File.Exists(filepath))
                        FileHelper.DeleteFile(filepath);
                });
                // The rows are deleted in a single call after the files, with the same user, book,
                // pages and type filter as the query. Then the page shapes are cleared from the
                // canvas.
                dal.DeleteResource(userid, bookid, pages, type);
                _bookService.DeletePageShapes();
            }
        }

        /// <summary>
        /// 删除资源
        /// </summary>
        /// <param name="res"></param>
        public void DeleteResource(ResourceVo res)
        {
            // Marks the book as changed before either branch runs, so it is set even if the
            // icon-group deletion is cancelled.
            commityServeice.Altered = true;
            DalResource dal = new DorlaTo.DataAccess.RawSql.DalResource();
            // A plain resource goes in this order: database row, file, list entry, bottom-bar
            // sync, canvas shape.
            if (res.resFormat != "icongroup")
            {
                dal.DeleteResource(res.id);
                string filepath = Path.Combine(GlobalVariant.Instance.UserResourceDir, res.path);
                if (File.Exists(filepath))
                    FileHelper.DeleteFile(filepath);

                // resService.Delete already updates the total. The bottom bar then takes the
                // list's current page and page count, so it shows the page the list settled on
                // after the removal.
                resService.Delete(res); //已经更新底部工具栏中的总页数
                bottomBarService.CurrentPage = resService.CurrentPage;//更新底部工具栏中的当前页
                bottomBarService.Total = resService.PageCount;
                _bookService.DeleteResouce(res.ToXml());
            }
            else
            {
                //删除图标组提示框
                Common.Controls.MessageBoxDlg msg = new Common.Controls.MessageBoxDlg();
                // Deleting an icon group needs confirmation. Cancel changes nothing; OK removes
                // the group and all of its sub-resources.
                msg.InitialData(_resHelper.GetStringValue("ReadBookServiceHelper.DeleteIconGroups", "选定的图标组将被删除，图标组内的资源将会同时删除，您确定要删除该图标组吗？"),
                    _resHelper.GetStringValue("ReadBookServiceHelper.Tips", "提示"), MessageBoxButtons.OKCancel, MessageBoxDlgIcon.Warning);
                if (msg.ShowDialog() == DialogResult.OK)
                {
                    // The sub-resources are queried from the group before anything is removed. The
                    // group comes first in delvo, then each child, and each one leaves the list
                    // one at a time.
                    List<Model.Database.resource> data = dal.QuerySubResourceForIconGroup(res);
                    List<ResourceVo> delvo = new List<ResourceVo>();
                    resService.Delete(res);//已经更新底部工具栏中的总页数
                    delvo.Add(res);
                    foreach (Model.Database.resource db in data)
                    {
                        ResourceVo vo = ResourceVo.FromEntity(db);
                        delvo.Add(vo);
                        resService.Delete(vo);//已经更新底部工具栏中的总页数
                    }
                    // Database and canvas are each updated once with the whole list, so the group
                    // and its children disappear together.
                    dal.DeleteResource(delvo);
                    _bookService.DeleteResource(delvo);
                }
            }
        }

        /// <summary>
        /// 添加书签
        /// </summary>
        /// <param name="pageindex"></param>
        /// <param name="Mbook"></param>
        public book_mark AddBookMark(int pageindex, DorlaTo.Model.Database.commidity Mbook, Charpter cp)
        {
            // The record id is a new guid with its dashes removed, 32 hex characters. The label is
            // the page number, for example "12", when no chapter is given; otherwise it is the
            // chapter label.
            commityServeice.Altered = true;
            DorlaTo.Read.Dao.DalBookMark bm = new DorlaTo.Read.Dao.DalBookMark();
            book_mark tmove = new book_mark();
            tmove.id = Guid.NewGuid().ToString().Replace("-","");
            tmove.commdity_id = Mbook.id;                  //当前打开的书籍ID
            tmove.commdity_platform_id = Mbook.platform_id;   //当前打开的书籍平台ID
            tmove.user_platform_id = GlobalVariant.Instance.User.id;            //当前打开的书籍用户登陆ID
            tmove.create_time = DateTime.Now.ToString("s");  //书签创建时间
            //添加标签名称：默认为页码，如果有章节则为章节名称
            if (cp == null)
                tmove.label = pageindex.ToString();//当前页
            else
                tmove.label = cp.label;
            tmove.page_index = Convert.ToInt32(pageindex);
            bm.AddMark(tmove);

            // The marker appears only after the record is stored. The record is returned so the
            // caller can show or keep it.
            _bookService.DisplayBookMark(pageindex, true);
            return tmove;
        }

        /// <summary>
        /// 获取书签
        /// </summary>
        /// <param name="pageIndex"></param>
        /// <param name="packid"></param>
        /// <param name="userid"></param>
        public void GetBookMark(int pageIndex,string packid,string userid)
        {
            // A stored bookmark for the user, book and page shows the marker. When there is none,
            // nothing is called, so a marker already shown is not hidden here.
            DorlaTo.Read.Dao.DalBookMark bm = new DorlaTo.Read.Dao.DalBookMark();
            book_mark tmove = bm.QueryMark(userid, packid, pageIndex);
            if (tmove != null)
            {
                _bookService.DisplayBookMark(pageIndex, true);
            }
        }
        /// <summary>
        /// 选择已添加的资源右键弹出菜单 Edit
        /// </summary>
        public ContextMenuStrip ShowContextMenu(ResourceVo vo, List<ResourceVo> icongroups, List<ResourceVo> subres = null)
        {
            // ContentMenuData is built from default and filled field by field, so it is a value
            // type. Each item.Tag assignment stores a boxed copy, so changing menudata afterwards
            // does not touch items already added. Handlers read tag and data back from Tag.
            ContextMenuStrip menu = new ContextMenuStrip();
            ToolStripMenuItem item = null;
            ToolStripSeparator separator = null;
            ContentMenuData menudata = default(ContentMenuData);

            // "tpc" resources get preview, edit, delete and rename. The first three carry only a
            // tag with empty data; only rename starts a new value carrying vo.
            if (vo.resType == "tpc")
            {
                item = new ToolStripMenuItem();
                item.Text = _resHelper.GetStringValue("ReadBookServiceHelper.menuitem.Text.Preview", "预览");
                menudata.tag = "preview";
                item.Tag = menudata;
                menu.Items.Add(item);


                item = new ToolStripMenuItem();
                item.Text = _resHelper.GetStringValue("ReadBookServiceHelper.menuitem.Text.Edit", "编辑");
                menudata.tag = "edit";
                item.Tag = menudata;
                menu.Items.Add(item);

                item = new ToolStripMenuItem();
                item.Text = _resHelper.GetStringValue("ReadBookServiceHelper.menuitem.Text.Delete", "删除");
                menudata.tag = "delete";
                item.Tag = menudata;
                menu.Items.Add(item);

                separator = new ToolStripSeparator();
                menu.Items.Add(separator);

                item = new ToolStripMenuItem();
                item.Text = _resHelper.GetStringValue("ReadBookServiceHelper.menuitem.Text.Rename", "重命名");
                menudata = new ContentMenuData();
                menudata.tag = "rename";
                menudata.data = vo;
                item.Tag = menudata;
                menu.Items.Add(item);
                return menu;
            }
            else
            {
                // "Open" is disabled when the resource is an icon group with no sub-resources.
                // subres must be passed (not null) whenever resType is "icongroup".
                item = new ToolStripMenuItem();
                item.Text = _resHelper.GetStringValue("ReadBookServiceHelper.menuitem.Text.Open", "打开");
                menudata.tag = "open";
                item.Tag = menudata;
                if (vo.resType == "icongroup" && subres.Count == 0)
                    item.Enabled = false;
                menu.Items.Add(item);

                // "Move to" appears only for resources and notes that are not hotzones. In that
                // case icongroups must not be null.
                if ((vo.resFormat == "resource" || vo.resFormat == "note") && !vo.isHotzone)
                {
                    separator = new ToolStripSeparator();
                    menu.Items.Add(separator);


                    item = new ToolStripMenuItem();
                    item.Text = _resHelper.GetStringValue("ReadBookServiceHelper.menuitem.Text.MovingRes", "移动资源至");
                    menudata = new ContentMenuData();
                    menudata.tag = "moveIntoIcongroup";
                    item.Tag = menudata;
                    menu.Items.Add(item);
                    // Each icon group becomes a submenu entry tagged "icongroup" with that group
                    // as data. With no groups, the "move to" item stays visible but disabled.
                    if (icongroups.Count > 0)
                    {
                        foreach (ResourceVo icongroup in icongroups)
                        {
                            ToolStripMenuItem subItem = new ToolStripMenuItem();
                            subItem.Text = icongroup.title;
                            menudata = new ContentMenuData();
                            menudata.tag = "icongroup";
                            menudata.data = icongroup;
                            subItem.Tag = menudata;
                            item.DropDownItems.Add(subItem);
                        }
                    }
                    else
                        item.Enabled = false;

                }

                // Rename is added for every non-"tpc" resource and always carries the resource
                // itself.
                separator = new ToolStripSeparator();
                menu.Items.Add(separator);

                item = new ToolStripMenuItem();
                item.Text = _resHelper.GetStringValue("ReadBookServiceHelper.menuitem.Text.Rename", "重命名");
                menudata = new ContentMenuData();
                menudata.tag = "rename";
                menudata.data = vo;
                item.Tag = menudata;
                menu.Items.Add(item);

                // Icon groups also get "dismiss", which carries the group. item still refers to
                // the dismiss entry when it is disabled for an empty group, after the trailing
                // separator has been added.
                if (vo.resFormat == "icongroup")
                {
                    separator = new ToolStripSeparator();
                    menu.Items.Add(separator);
                    //解散图标组
                    item = new ToolStripMenuItem();
                    item.Text = _resHelper.GetStringValue("ReadBookServiceHelper.menuitem.Text.dissolution", "解散图标组");
                    menudata = new ContentMenuData();
                    menudata.tag = "dismiss";
                    menudata.data = vo;
                    item.Tag = menudata;
                    menu.Items.Add(item);

                    separator = new ToolStripSeparator();
                    menu.Items.Add(separator);
                    if (subres.Count == 0) item.Enabled = false;
                }
                // For resources, the convert entry switches direction: a hotzone is offered
                // "changeres", and an icon is offered "changehots".
                if (vo.resFormat == "resource")
                {
                    separator = new ToolStripSeparator();
                    menu.Items.Add(separator);
                    item = new ToolStripMenuItem();
                    //转换资源提示框
                    item.Text = vo.isHotzone ?
                        _resHelper.GetStringValue("ReadBookServiceHelper.menuitem.Text.Icons", "转为图标") :
                        _resHelper.GetStringValue("ReadBookServiceHelper.menuitem.Text.areas", "转为热区");
                    menudata = new ContentMenuData();
                    menudata.tag = vo.isHotzone ? "changeres" : "changehots";
                    item.Tag = menudata;
                    menu.Items.Add(item);

                    separator = new ToolStripSeparator();
                    menu.Items.Add(separator);
                }

                // The label reads "delete icon group" for icon groups and "delete" otherwise. Both
                // use the tag "delres" and carry the resource.
                item = new ToolStripMenuItem();
                item.Text = vo.resFormat == "icongroup" ?
                    _resHelper.GetStringValue("ReadBookServiceHelper.menuitem.Text.DeleteIconGroups", "删除图标组") :
                    _resHelper.GetStringValue("ReadBookServiceHelper.menuitem.Text.Delete", "删除");
                menudata = new ContentMenuData();
                menudata.tag = "delres";
                menudata.data = vo;
                item.Tag = menudata;
                menu.Items.Add(item);

                // Only hotzones get lock and unlock. The tag is "unlock" when the resource is
                // locked and "lock" when it is not.
                if (vo.isHotzone)
                {
                    separator = new ToolStripSeparator();
                    menu.Items.Add(separator);
                    item = new ToolStripMenuItem();
                    item.Text = vo.isLocked ?
                       _resHelper.GetStringValue("ReadBookServiceHelper.menuitem.Text.Unlock", "解锁") :
                        _resHelper.GetStringValue("ReadBookServiceHelper.menuitem.Text.Lock", "锁定");
                    menudata = new ContentMenuData();
                    menudata.tag = vo.isLocked ? "unlock" : "lock";
                    item.Tag = menudata;
                    menu.Items.Add(item);
                }
                return menu;
            }
        }

        /// <summary>
        /// 选择空白区域右键弹出菜单 Add
        /// </summary>
        public ContextMenuStrip ShowContextMenu(double x, double y, int index)
        {
            // Right-clicking an empty area gives three add actions. Each carries the click
            // position and page index, so the handler can place the new item where the user
            // clicked.
            ContextMenuStrip menu = new ContextMenuStrip();
            menu.Items.Add(CreateRightMenuItem(x, y, index, "addResource", _resHelper.GetStringValue("ReadBookServiceHelper.AddRes", "添加资源")));
            menu.Items.Add(CreateRightMenuItem(x, y, index, "addicongroup", _resHelper.GetStringValue("ReadBookServiceHelper.Addiconset", "添加图标组")));
            menu.Items.Add(CreateRightMenuItem(x, y, index, "addHotzone", _resHelper.GetStringValue("ReadBookServiceHelper.Addhotspot", "添加热区")));
            return menu;
        }
        /// <summary>
        /// The click data repeats the tag as its name and is nested as data inside ContentMenuData.
        /// Both are built from default, so they are value types and are copied into Tag.
        /// </summary>
        ToolStripMenuItem CreateRightMenuItem(double x, double y, int index, string tag, string label)
        {
            ToolStripMenuItem item = new ToolStripMenuItem(label);
            RigthClickMenuData data = default(RigthClickMenuData);
            ContentMenuData contentdata = default(ContentMenuData);
            contentdata.tag = tag;
            data.name = tag;
            data.x = x;
            data.y = y;
            data.index = index;
            contentdata.data = data;
            item.Tag = contentdata;
            return item;
        }

        /// <summary>
        ///  显示图标组内的资源项菜单
        /// </summary>
        public ContextMenuStrip ShowContextMenuForOpenIcongroup(List<ResourceVo> subresources, List<ResourceVo> othericongroup = null, bool isTeaching = false)
        {
            // One entry per sub-resource of an open icon group. In teaching mode the entries only
            // open the resource; otherwise each entry also gets a drop-down of edit actions.
            ContextMenuStrip menu = new ContextMenuStrip();

            foreach (ResourceVo svo in subresources)
            {
                ContentMenuData menudata = default(ContentMenuData);
                menudata.tag = "opensubres";
                menudata.data = svo;
                // Titles longer than 16 characters are cut to their first 10 characters plus "……".
                // A 20-character title shows 10 characters; titles of 11 to 16 characters are
                // shown whole.
                string subres_title = svo.title.Length > 16 ? string.Format("{0}……", svo.title.Substring(0, 10)) : svo.title;
                ToolStripMenuItem item = new ToolStripMenuItem(subres_title);
                item.Tag = menudata;
                // The icon comes from the image for the resource type, scaled to 16x16 pixels for
                // the menu.
                item.Image = new Bitmap(ResImageHelper.GetInstance().GetImageByFormat(svo.resType), new Size(16, 16));

                menu.Items.Add(item);

                ToolStripSeparator toolStri = new ToolStripSeparator();
                // A separator follows each entry except the last. Last() is compared by reference,
                // so the last object in the list never gets one.
                if (subresources.Last() != svo) menu.Items.Add(toolStri);

                // Outside teaching mode the drop-down holds open, move to, rename, remove from
                // group and delete. othericongroup must not be null in this mode, because its
                // Count is read.
                if (!isTeaching)
                {

                    // menudata is one value reused for every sub-item. Each Tag assignment boxes
                    // the current tag and data, so every sub-item keeps its own pair.
                    ToolStripMenuItem subitem = new ToolStripMenuItem(_resHelper.GetStringValue("ReadBookServiceHelper.menuitem.Text.Open", "打开"));
                    menudata.tag = "opensubres";
                    menudata.data = svo;
                    subitem.Tag = menudata;
                    item.DropDownItems.Add(subitem);

                    toolStri = new ToolStripSeparator();
                    item.DropDownItems.Add(toolStri);
                    subitem = new ToolStripMenuItem(_resHelper.GetStringValue("ReadBookServiceHelper.menuitem.Text.MovingRes", "移动资源至"));
                    menudata.tag = "movesubres";
                    menudata.data = svo;
                    subitem.Tag = menudata;
                    item.DropDownItems.Add(subitem);
                    // With no other groups, "move to" is disabled. Otherwise each group gets an
                    // item tagged "movesubresinto" carrying the group and the resource together,
                    // with separators between them but not after the last.
                    if (othericongroup.Count == 0)
                        subitem.Enabled = false;
                    else
                    {
                        foreach (ResourceVo outercvo in othericongroup)
                        {
                            ToolStripMenuItem movetoitem = new ToolStripMenuItem(outercvo.title);
                            menudata.tag = "movesubresinto";
                            IcongroupResourceData icongroupResource = default(IcongroupResourceData);
                            icongroupResource.icongroup = outercvo;
                            icongroupResource.resource = svo;
                            menudata.data = icongroupResource;
                            movetoitem.Tag = menudata;
                            subitem.DropDownItems.Add(movetoitem);
                            if (outercvo != othericongroup.Last())
                            {
                                toolStri = new ToolStripSeparator();
                                subitem.DropDownItems.Add(toolStri);
                            }
                        }
                    }

                    toolStri = new ToolStripSeparator();
                    item.DropDownItems.Add(toolStri);
                    subitem = new ToolStripMenuItem(_resHelper.GetStringValue("ReadBookServiceHelper.menuitem.Text.Rename", "重命名"));
                    menudata.tag = "renamesubres";
                    menudata.data = svo;
                    subitem.Tag = menudata;
                    item.DropDownItems.Add(subitem);

                    toolStri = new ToolStripSeparator();
                    item.DropDownItems.Add(toolStri);
                    // "Remove from group" uses the tag "movesubres", the same tag as the "move to"
                    // parent item.
                    subitem = new ToolStripMenuItem(_resHelper.GetStringValue("ReadBookServiceHelper.Removingicons", "移出图标组"));
                    menudata.tag = "movesubres";
                    menudata.data = svo;
                    subitem.Tag = menudata;
                    item.DropDownItems.Add(subitem);

                    toolStri = new ToolStripSeparator();
                    item.DropDownItems.Add(toolStri);
                    subitem = new ToolStripMenuItem(_resHelper.GetStringValue("ReadBookServiceHelper.menuitem.Text.Delete", "删除"));
                    menudata.tag = "deletesubres";
                    menudata.data = svo;
                    subitem.Tag = menudata;
                    item.DropDownItems.Add(subitem);
                }
            }

            return menu;
        }

        private void menu_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {

        }

        /// <summary>
        /// 删除书签
        /// </summary>
        /// <param name="userid"></param>
        /// <param name="packid"></param>
        /// <param name="pageIndex"></param>
        public void DeleteBookMark(string userid, string packid, int pageIndex)
        {
            // Marks the book as changed even when there is no bookmark. The record is deleted and
            // the marker hidden only when a record exists for this user, book and page.
            commityServeice.Altered = true;
            DorlaTo.Read.Dao.DalBookMark bm = new DorlaTo.Read.Dao.DalBookMark();
            book_mark tmove = bm.QueryMark(userid, packid, pageIndex);
            if (tmove != null)
            {
                bm.DeleteMark(tmove);
                _bookService.DisplayBookMark(pageIndex, false);
            }
        }

        /// <summary>
        /// 添加课本的联网资源  学生端
        /// </summary>
        /// <param name="res"></param>
        public void AddNetResouce(Model.Database.resource res, string mbookid, string bookid,string pagemodel,int[] pageindexs)
        {
            // Marks the book as changed on every call. The resource is shown only if it belongs to
            // mbookid and sits on a page that is currently visible.
            commityServeice.Altered = true;
            bool addable = false;
            if (res.commidity_id == mbookid)
            {
                // In "halfPage" mode two pages are visible, so pageindexs needs at least two
                // entries. With pages {4, 5}, a resource on page 5 is added; in any other mode
                // only pageindexs[0] is checked.
                if (pagemodel == "halfPage")
                {
                    if (pageindexs[0] == res.index_id || pageindexs[1] == res.index_id)
                    {
                        addable = true;
                    }
                }
                else
                {
                    if (pageindexs[0] == res.index_id)
                    {
                        addable = true;
                    }
                }
                if (addable)
                {
                    // The resource goes into the tab's list first, then onto the canvas as XML.
                    // Nothing is written to the database here.
                    DorlaTo.Model.ResModel.Vo.ResourceVo vo = DorlaTo.Model.ResModel.Vo.ResourceVo.FromEntity(res);
                    resService.Insert(vo);
                    _bookService.AddResource(vo.ToXml());
                }
            }
        }
        #endregion

        #region   网络操作类定义

        /// <summary>
        /// 打开网络资源      
        /// </summary>
        /// <param name="url"></param>
        public string GetAbUrl(string url)
        {
            // The address is URL-decoded first. If its query has a non-empty "url" value, that
            // value is returned: "open?url=abc" gives "abc". Otherwise the decoded address comes
            // back unchanged.
            url = System.Web.HttpUtility.UrlDecode(url);
            System.Collections.Specialized.NameValueCollection qsc = FileDefineService.GetQueryString(url);
            if (string.IsNullOrEmpty(qsc.Get("url")))
                return url;
            else
            {
                url = qsc["url"];
                return url;
            }
        }

        #endregion

        /// <summary>
        /// 创建新的黑板
        /// </summary>
        /// <param name="handle"></param>
        public void blackBoardRes(int handle)
        {
            // Passes the handle on to createNewBlackBoard, which does nothing when the handle is
            // 0.
            createNewBlackBoard(handle);
        }


        /// <summary>
        /// 打开某教材
        /// </summary>
        /// <param name="bookid"></param>
        public void OpenReader(string bookid)
        {
            // The commodity is opened first, then the reader module is clicked, so the reader
            // starts on that book.
            BookModel bm = _icommityService.FindCommityByid(bookid);
            _icommityService.OpenCommity(bm);

            string cid = "moduleReader"; //阅读器ID
            if (mainviewService == null)
                throw new Exception(string.Format("{0}接口服务尚未实例化！", "IMainViewService"));
            mainviewService.PerformClick(cid);
        }

        /// <summary>
        /// 把最近阅读写入到数据库中， 以便回归
        /// </summary>
        /// <param name="bookid"></param>
        public void WriteRecentlyRead(string bookid, string Mbookid, int page)
        {                        
            // The same page is saved for both the book id and the multimedia book id, so both
            // resume on that page.
            string mbookid = Mbookid;
            DalBook daobook = new DalBook();
            daobook.SaveRectenlyRead(bookid, page);
            daobook.SaveRectenlyRead(mbookid, page);

            // The dialog appears only when the service reports that the multimedia book needs
            // saving. Yes marks it for the shelf and notifies; No removes the multimedia book from
            // the shelf.
            bool needAdd2Shelf = commityServeice.IsNeedSaveMultimediaBook(mbookid);
            if (needAdd2Shelf)
            {
                using (MessageBoxDlg tips = new MessageBoxDlg())
                {
                    tips.InitialData(_resHelper.GetStringValue("ReadBookServiceHelper.BooksChange", "书籍已做更改,是否将对应的多媒体书保存到书架？"),
                              _resHelper.GetStringValue("ReadBookServiceHelper.Quittips", "退出提示"), MessageBoxButtons.YesNo, MessageBoxDlgIcon.Question);
                    DialogResult result = tips.ShowDialog();

                    if (result == DialogResult.Yes)
                    {
                        commityServeice.SetSave2ShelfSignAndNotify(mbookid);
                    }
                    else
                    {
                        commityServeice.CancelSaveCommidityBook(mbookid);//不需要把纸质书添加到书架时，把多媒体书从书架中撤销
                    }
                }
            }
        }

        #endregion



        #region 资源文件打开方式

        /// <summary>
        /// 打开正常黑板
        /// </summary>
        private void oPenwBlackBoard(string filename, string title = "")
        {
            // An empty file name does nothing. Any failure, such as a missing executable, is
            // logged as a warning and not shown to the user.
            try
            {
                if (string.IsNullOrEmpty(filename)) return;
                //设置临时文件夹
                string tmpDir = GlobalVariant.Instance.GetSysTempDir;

                //打开黑板
                string exe = AppDomain.CurrentDomain.BaseDirectory + "bin\\" +
                    GlobalVariant.Instance.ProductProject.Resource.BlackBordEXEName;
                // The arguments are the user id followed by -p, the quoted file name and the
                // title. For user u1 this gives " u1 -p \"f.xml\" Title ".
                string exeParam = string.Format(" {0} {1} ", GlobalVariant.Instance.User.id,
                    string.Format("-p \"{0}\" {1}", filename,title));

                Process.Start(exe, exeParam);
            }
            catch (Exception ex)
            {
                _logger.Warn(ex);
            }
        }

        /// <summary>
        /// 打开空白板
        /// </summary>
        private void createNewBlackBoard(int handle = 0)
        {

            try
            {
                // Handle 0 means no target window, so nothing is launched. Failures are logged as
                // warnings.
                if (handle == 0) return;
                //设置临时文件夹
                string tmpDir = GlobalVariant.Instance.GetSysTempDir;

                //打开黑板
                string exe = AppDomain.CurrentDomain.BaseDirectory + "bin\\" +
                    GlobalVariant.Instance.ProductProject.Resource.BlackBordEXEName;
                // The arguments are the user id, -n with the temp directory and a trailing
                // backslash, and -m with the handle. For example: " u1 -n C:\tmp\ -m 1234 ".
                string exeParam = string.Format(" {0} {1} {2}", GlobalVariant.Instance.User.id,
                    string.Format("-n {0}\\", tmpDir),string.Format("-m {0} ",handle));

                Process.Start(exe, exeParam);
            }
            catch (Exception ex)
            {
                _logger.Warn(ex);
            }
        }

        #endregion

        #region 文件播放

        private void run(ResourceVo vmmodel)
        {
            // The whole dispatch runs inside the business-layer exception handler, so errors from
            // a viewer do not reach the caller.
            ExcepionHandler.TryCatchBussinessLayer(() =>
            {
                EnumResType typeResource;
                string filepath = Path.Combine(GlobalVariant.Instance.UserResourceDir, vmmodel.path);
                typeResource = ResImageHelper.GetInstance().GetResTypeByFormat(vmmodel.resType);
                // The extension of the file with its dot trimmed, for example "mp4", is the key
                // for an external program in the app settings. An empty setting means the built-in
                // viewers are used.
                string type = Path.GetExtension(filepath).Trim(new char[] { '.' });
                string prgFile = ConfigAppSettingsHelper.GetInstance().GetStringValue(type, "");
                if (!String.IsNullOrEmpty(prgFile))
                {
                    // A setting that starts with ".." is made relative to the application
                    // directory: "..\tools\x.exe" becomes "tools\x.exe" under BaseDirectory.
                    if (prgFile.StartsWith(".."))
                    {
                        prgFile = prgFile.Trim(new char[] { '.' }).Trim(new char[] { '\\' });
                        prgFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, prgFile);
                    }
                    // Once an external program is configured, it alone opens the file, and the
                    // switch below is skipped.
                    FileDefineService.RunProcess(prgFile, filepath);
                    return;
                }
                // Audio and video build their path from the application directory, "user", the
                // user id and "resource". The other cases use UserResourceDir.
                string prefix = string.Format("{0}\\user\\{1}\\resource\\", AppDomain.CurrentDomain.BaseDirectory, GlobalVariant.Instance.User.id);
                // The type comes from the resource's resType, not from the file extension.
                // EnumResType.none does nothing, and any type not listed is handed to the system
                // with an empty program name.
                switch (typeResource)
                {
                    case EnumResType.node:
                        oPenwBlackBoard(filepath, vmmodel.title);
                        break;
                    case EnumResType.note:
                        FrmCommet frm = new FrmCommet(tab, vmmodel, CommetEnum.Edit);
                        frm.ShowDialog();
                        break;
                    case EnumResType.audio:
                        FrmVlcAudioPlayer audioPlayer = new FrmVlcAudioPlayer();
                        audioPlayer.InitialData(prefix+vmmodel.path, vmmodel.title);
                        audioPlayer.lblTitle.Visible = true;
                        audioPlayer.StartPosition = FormStartPosition.CenterParent;
                        audioPlayer.ShowDialog();
                        break;
                    case EnumResType.video:
                        FrmVidoMediaPlayer player = new FrmVidoMediaPlayer();
                        player.FormBorderStyle = FormBorderStyle.None;
                        player.Play(prefix+vmmodel.path, vmmodel.title, 0);
                        player.lblTitle.Visible = true;
                        player.ShowDialog();
                        break;
                    case EnumResType.excercise:
                        FrmResourceView pdfPlayer1 = new FrmResourceView(EnumResType.excercise, vmmodel);
                        pdfPlayer1.ShowDialog(); break;
                    case EnumResType.pdf:
                        FrmResourceView pdfPlayer = new FrmResourceView(EnumResType.pdf, vmmodel);
                        pdfPlayer.ShowDialog(); break;
                    case EnumResType.flash:
                        openFlashWin(vmmodel);
                        break;
                    case EnumResType.app:
                        openFlashWin(vmmodel);
                        break;
                    case EnumResType.office:
                        FileDefineService.RunProcess("", filepath);
                        break;
                    case EnumResType.none:
                        break;
                    default: FileDefineService.RunProcess("", filepath);
                        break;
                }
            });
        }

        // 在指定大小的窗口中打开swf文件。
        private void openFlashWin(ResourceVo vmmodel)
        {
            //如果是动漫直接进行动漫游戏包的调用
            switch (vmmodel.formatName)
            {
                // "cartoon" goes to PlayCartoon. Every other flash or app resource opens in
                // FrmResourceView in flash mode.
                case "cartoon":
                    //如果在BORWSER里面播放的动漫会出现加密的问题从而打不开
                    PlayCartoon(vmmodel);
                    break;
                default:
                    FrmResourceView frm = new FrmResourceView(EnumResType.flash, vmmodel);
                    frm.ShowDialog();
                    break;

            }
        }

        //动漫或是游戏的播放
        public void PlayCartoon(ResourceVo vmmodel)
        {
            // "#" in the stored path becomes "&", and the "{userResourceDir}" placeholder is
            // replaced with the real directory. The page address points at playGame2.htm under
            // tool\cartoon; backslashes become forward slashes and doubled slashes are collapsed.
            string path = vmmodel.path.Replace("#", "&");
            path = path.Replace("{userResourceDir}", GlobalVariant.Instance.UserResourceDir);
            String url = "file:///" + AppDomain.CurrentDomain.BaseDirectory + "\\tool\\cartoon\\playGame2.htm";
            url = url.Replace("{platformId}", vmmodel.commidityPlatformId);  //资源指向放在了书上所以用的commidityPlatformId
            url = url.Replace("\\", "//").Replace("//", "/");
            CartoonShowForm frm = new CartoonShowForm("播放动漫—" + vmmodel.title, url, path);   //播放动漫
            frm.ShowDialog();
        }
        
        #endregion

        #region 内部方法

        /// <summary>
        /// 比较画笔画直线模式和画笔画自由线模式
        /// 不能使用 enum.ToString() 来比较  因为比较的界面是dll文件
        /// </summary>
        /// <param name="state"></param>
        /// <returns></returns>
        private BookDrawState ChangeDrawState(string state)
        {
            // Case is ignored, so "Free" and "free" both give DRAW_PEN. Any other text, including
            // an empty string, stays DRAW_LINE. A null state throws on ToLower.
            BookDrawState result = BookDrawState.DRAW_LINE;
            switch (state.ToLower())
            {
                case "line"://画直线模式
                    result = BookDrawState.DRAW_LINE;
                    break;
                case "free"://画笔自由线模式
                    result = BookDrawState.DRAW_PEN;
                    break;
                default:
                    break;
            }
            return result;
        }

        /// <summary>
        /// 把擦除方式字符串转换为擦除状态
        /// </summary>
        /// <param name="earsemodel"></param>
        /// <returns></returns>
        private BookEraserState ChangeBookEraserState(String earsemodel)
        {
            // Exact, case-sensitive match. "all" gives BOOK_ERASER_AREA, "area" gives
            // BOOK_ERASER_CLICK, and any other text falls back to BOOK_ERASER_AREA.
            BookEraserState returnresult = BookEraserState.BOOK_ERASER_AREA;
            switch (earsemodel)
            {
                case "all"://区域擦除
                    returnresult = BookEraserState.BOOK_ERASER_AREA;
                    break;
                case "area"://点击擦除
                    returnresult = BookEraserState.BOOK_ERASER_CLICK;
                    break;
                default:
                    break;
            }
            return returnresult;
        } 

        #endregion

        #region 资源上传相关
        /// <summary>
        /// 上传资源
        /// </summary>
        /// <param name="vo">resource</param>
        /// <param name="userId">用户name</param>
        /// <param name="resType">资源库id</param>
        /// <param name="orgId">机构id</param>
        /// <param name="gradeId">年级level id</param>
        /// <param name="subjectId">科目id</param>
        /// <param name="phaseId">阶段id</param>
        /// <param name="showmsg">是否显示消息提示框</param>
        /// <summary>
        /// 上传资源 from the elvira2x resource dialog: the library (resType), the user's grade; the
        /// rest as the batch upload sends it.
        /// </summary>
        public bool UploadResource_Elvira2x(ResourceVo res, int resType, string account, string gradeId, bool showmsg)
        {
            // The user id comes from the resource itself and the organisation from the logged-in
            // user. Subject and phase come from the current book's attributes; only library, grade
            // and showmsg come from the caller.
            return UploadResource(res, resType, res.userPlatformId, GlobalVariant.Instance.User.org_id, gradeId,
                GlobalVariant.Instance.MbookAttribute.subject_id, GlobalVariant.Instance.MbookAttribute.phase_id, showmsg);
        }

        public bool  UploadResourceNew(ResourceVo res, int resType, string userId,
            string orgId, string gradeId, string subjectId, string phaseId, bool showmsg)
        {
            // Calls a method named "UploadResource" through the product project's branch
            // dispatcher with these eight arguments. If it returns null, Convert.ToBoolean gives
            // false.
            object result = GlobalVariant.Instance.ProductProject.InvokeBranchMethod(this, "UploadResource",
                new object[] { res, resType, userId, orgId, gradeId, subjectId, phaseId, showmsg });
            return Convert.ToBoolean(result);
        }

        /// <summary>
        /// 上传资源
        /// </summary>
        /// <param name="vo">resource</param>
        /// <param name="userId">用户name</param>
        /// <param name="resType">资源库id</param>
        /// <param name="orgId">机构id</param>
        /// <param name="gradeId">年级level id</param>
        /// <param name="subjectId">科目id</param>
        /// <param name="phaseId">阶段id</param>
        /// <param name="showmsg">是否显示消息提示框</param>
        public bool UploadResource(ResourceVo res, int resType, string userId,
            string orgId, string gradeId, string subjectId, string phaseId, bool showmsg)
        {
            // The server is asked for an upload slot: uuid, paths, FTP account and device. If it
            // gives none, an error dialog is shown and false is returned before anything is queued
            // or sent.
            ResUploadVo upload = ResourceSearchService.UploadResource3(resType, userId, orgId, gradeId, subjectId, phaseId);
            if (upload == null)
            {
                MessageBoxDlg dlg = new MessageBoxDlg();
                dlg.StartPosition = FormStartPosition.CenterScreen;
                string msg = string.Format(_resHelper.GetStringValue("ReadBookServiceHelper.Resources", "资源") + 
                    "\"{0}\"" + _resHelper.GetStringValue("ReadBookServiceHelper.UploadFailed", "上传失败，可能是网络问题，请稍后再试!") , res.title);
                dlg.InitialData(msg,_resHelper.GetStringValue("ReadBookServiceHelper.Tips","提示"), 
                    MessageBoxButtons.OK, MessageBoxDlgIcon.Information);
                dlg.ShowDialog();
                return false;
            }
            #region  消息提示框
            // The "added to upload list" notice shows only when showmsg is true. It does not
            // block.
            if (showmsg)
            {
                Common.Controls.Notification notify = new Common.Controls.Notification(
                    string.Format(_resHelper.GetStringValue("ReadBookServiceHelper.Resources", "资源") + "\"{0}\"" +
                        _resHelper.GetStringValue("ReadBookServiceHelper.adduploadedlist", "已添加到上传列表中!"), res.title));

                notify.Show();
            }

            #endregion
            IResourceFileManager ires = MyApp.ServiceLocator.GetInstance<IUnityContainer>()
                .Resolve<IResourceFileManager>("ResourceTaskManager");
            ///ftp上传参数设置
            FtpServerInf serveInfo = new FtpServerInf();
            // Key is relativeURL without its leading "/", then uuid, ".", and resType. For example
            // "/r/", "u1", "mp4" gives "r/u1.mp4"; the bucket and transfer type come from the same
            // slot.
            serveInfo.Key = string.Format("{0}{1}.{2}", upload.relativeURL.TrimStart(new char[] { '/' }), upload.uuid,res.resType);
            serveInfo.Bucket = upload.httpURL;
            serveInfo.TransTp = upload.deviceType.ToString();
            serveInfo.FtpUsername = upload.ftpUser;
            serveInfo.FtpPassword = upload.ftpPWD;
            serveInfo.FtpHost = upload.ftpHost;
            serveInfo.FtpHostPort = upload.ftpPort;
            ResourceUploadArgs args = default(ResourceUploadArgs);

            args.guid = Guid.NewGuid().ToString();
            args.vo = res;
            args.resourceId = upload.uuid;
            args.resLibId = resType;
            // remotingFile is entityRelativeUrl + uuid + "." + type, and the task XML is named
            // uuid + "1.xml" in the same folder. args.path puts relativeURL in front of
            // remotingFile.
            string remotingFile = string.Format("{0}{1}.{2}", upload.entityRelativeUrl, upload.uuid, args.vo.resType);
            string nameFile = string.Format("{0}{1}1.xml", upload.entityRelativeUrl, upload.uuid);
            args.path = string.Format("{0}{1}", upload.relativeURL, remotingFile);
           
            args.deviceId = upload.deviceId;
            args.uploadType = GlobalVariant.Instance.UserConfig.UploadType;
            args.nameRelativeURL = string.Format("{0}{1}1.xml", upload.taskRelativeUrl, upload.uuid);
            args.ftpHost = serveInfo.FtpHost;
            args.ftpPort = serveInfo.FtpHostPort;
            args.ftpUser = serveInfo.FtpUsername;
            args.ftpPWD = serveInfo.FtpPassword;

            #region webservice上传参数

            args.Bucket = serveInfo.Bucket;
            args.Key = serveInfo.Key;
            args.TransTp = serveInfo.TransTp;

            #endregion

            // ResourceUploadArgs is built from default, so it is a value type, and the list keeps
            // a copy taken here. localfile and the XML fields are set after this, on args, which
            // is the copy later passed to the task.
            if (resuploadlist == null)
            {
                resuploadlist = new List<ResourceUploadArgs>();
            }
            resuploadlist.Add(args);

            // The local file is the resource path appended directly to UserResourceDir, with no
            // separator added.
            args.localfile = GlobalVariant.Instance.UserResourceDir + args.vo.path;
            var lstRes = MyApp.Facade.DaoLayer().CreateResourceDao().
                GetResourcesByCriteria(resdb => resdb.id == res.id);
            var lstComm = MyApp.Facade.DaoLayer().CreateCommidityDao().
                GetCommiditysByCriteria(db => db.id == res.commidityId);
            // Both the resource row and its book row must exist. If either is missing, nothing is
            // uploaded, a debug line is logged and false is returned.
            if (lstRes.Count() > 0 && lstComm.Count() > 0)
            {
                Model.Database.resource resdb = lstRes.First();
                // The loaded row takes the server uuid as its id and is updated in memory only. It
                // feeds the description file built below.
                resdb.id = upload.uuid;
                // The format name is the lower-case extension without its dot: "A.MP4" gives
                // "mp4". The dictionary entry for it supplies the format id, and its parent
                // supplies the media type id and name.
                resdb.format_name = new FileInfo(args.localfile).Extension.ToLower().Remove(0, 1);
                sys_dic sys = SysDicHelper.GetSysDicBydic_name(resdb.format_name);
                resdb.res_format = sys.id.ToString();
                resdb.res_media_type = sys.parent_id.ToString();
                resdb.res_media_type_name = SysDicHelper.GetSysDicnameByID(sys.parent_id);
                resdb.res_content_type_name = res.resContentTypeName;
                resdb.res_content_type = res.resContentType;

                ///xml文件上传参数设置
               
                #region  制作xml任务文件
                FileInfo file = new FileInfo(args.localfile);

                // The description file lives next to the resource as uuid + "xml.xml". Its remote
                // name is the one built above.
                args.XmlLocalfile = Path.Combine(file.DirectoryName, upload.uuid + "xml.xml");
                args.XmlremotingFile = nameFile;

                ///只有私有上传需要制作任务文件
                if(args.uploadType == "private")
                {
                    //制作xml文件
                    TaskXmlService xmlSerice = new TaskXmlService();
                    xmlSerice.MakeDscrpFile(lstComm.First(), resdb, args.XmlLocalfile);

                    XElement root = XElement.Load(args.XmlLocalfile);
                    XElement element = root.Element("resource");
                    // The slot's org type picks which level gets org-id, examine and recommend
                    // elements, all using the user's org and 0 flags. Any other value adds none of
                    // them.
                    switch (upload.orgType)
                    {
                        case "9":
                            element.Add(new XElement("school_org_id", GlobalVariant.Instance.User.org_id));
                            element.Add(new XElement("school_examine", 0));
                            element.Add(new XElement("school_recommend", 0));
                            break;
                        case "8":
                            element.Add(new XElement("county_org_id", GlobalVariant.Instance.User.org_id));
                            element.Add(new XElement("county_examine", 0));
                            element.Add(new XElement("county_recommend", 0));
                            break;
                        case "7":
                            element.Add(new XElement("city_org_id", GlobalVariant.Instance.User.org_id));
                            element.Add(new XElement("city_examine", 0));
                            element.Add(new XElement("city_recommend", 0));
                            break;
                        case "6":
                            element.Add(new XElement("province_org_id", GlobalVariant.Instance.User.org_id));
                            element.Add(new XElement("province_examine", 0));
                            element.Add(new XElement("province_recommend", 0));
                            break;
                    }

                    // The source_type element is removed if present, and the file is saved, before
                    // the upload starts.
                    XElement s_type = element.Element("source_type");
                    if (s_type != null)
                    {
                        s_type.Remove();
                    }
                    root.Save(args.XmlLocalfile);


                }
                #endregion

                // The product type only selects the completion callback. ZJSHARE ends in
                // ires_Compeleted2; every other product ends in ires_ResTaskCompeleted2, which
                // also deletes the XML after a private upload.
                if (GlobalVariant.Instance.ProductProject.ProductType == ProductType.ZJSHARE)
                {
                    ResourceFileTaskInf ires3 = ires.StartftpUpload(serveInfo, remotingFile, args.localfile, res.title,
                      new ResourceFileTaskComHandler(ires_Compeleted2), args, null, null);
                }
                else
                {
                    ResourceFileTaskInf ires3 = ires.StartftpUpload(serveInfo, remotingFile, args.localfile, res.title,
                        new ResourceFileTaskComHandler(ires_ResTaskCompeleted2), args, null, null);
                }
                // True means the upload was queued, not finished. The server is told about it and
                // the entry leaves the queue in the completion callback.
                return true;
            }
            else
            {
                _logger.DebugFormat(_resHelper.GetStringValue("ReadBookServiceHelper.databasenotfound", "数据库中未找到对应的资源")+"{0}，"+_resHelper.GetStringValue("ReadBookServiceHelper.Books", "或书籍")+"{1}", res.id, res.commidityId);
                return false;
            }
        }

        /// <summary>
        /// 上传yixun资源
        /// </summary>
        /// <param name="res"></param>
        /// <param name="resType"></param>
        /// <param name="userId"></param>
        /// <param name="orgId"></param>
        /// <param name="gradeId"></param>
        /// <param name="subjectId"></param>
        /// <param name="phaseId"></param>
        /// <param name="showmsg"></param>
        /// <returns></returns>
        public bool UploadResource_selbevex(ResourceVo res, int resType, string userId,
            string orgId, string gradeId, string subjectId, string phaseId, bool showmsg)
        {
            // Library 4 uploads over HTTP to an address from SELBEVEXService. Every other library
            // goes through the FTP path.
            if (resType == 4)//一讯资源
            {
                // The file size must be set before Uploadurl is read, because the address request
                // sends it. The path is appended directly to UserResourceDir.
                FileInfo file = new FileInfo(GlobalVariant.Instance.UserResourceDir + res.path);
                Filezie = file.Length;
                string uploadurl = Uploadurl;//获取地址                
                // This reads the property again. If the first read gave null, it asks the service
                // once more; null then shows the failure dialog and returns false.
                if (Uploadurl == null)
                {
                    MessageBoxDlg dlg = new MessageBoxDlg();
                    dlg.StartPosition = FormStartPosition.CenterScreen;
                    string msg = string.Format(_resHelper.GetStringValue("ReadBookServiceHelper.Resources", "资源") +
                        "\"{0}\"" + _resHelper.GetStringValue("ReadBookServiceHelper.UploadFailed", "上传失败，可能是网络问题，请稍后再试!"), res.title);
                    dlg.InitialData(msg, _resHelper.GetStringValue("ReadBookServiceHelper.Tips", "提示"),
                        MessageBoxButtons.OK, MessageBoxDlgIcon.Information);
                    dlg.ShowDialog();
                    return false;
                }
                #region  消息提示框
                // The notice is always shown on this path, whatever the caller passed, and it
                // stays on top.
                showmsg = true;
                if (showmsg)
                {
                    Common.Controls.Notification notify = new Common.Controls.Notification(
                        string.Format(_resHelper.GetStringValue("ReadBookServiceHelper.Resources", "资源") + "\"{0}\"" +
                            _resHelper.GetStringValue("ReadBookServiceHelper.adduploadedlist", "已添加到上传列表中!"), res.title));
                    notify.TopMost = true;
                    notify.Show();
                }
                #endregion

                IResourceFileManager ires = MyApp.ServiceLocator.GetInstance<IUnityContainer>().Resolve<IResourceFileManager>("ResourceTaskManager");

                ///ftp上传参数设置
                FtpServerInf serveInfo = new FtpServerInf();
                // serveInfo is new and never filled here, so the FTP fields copied into args keep
                // their default values. Only guid, resource, library, path and upload type carry
                // real values.
                ResourceUploadArgs args = default(ResourceUploadArgs);

                args.guid = Guid.NewGuid().ToString();
                args.vo = res;
                args.resLibId = resType;
                args.path = uploadurl;//保存地址
                args.uploadType = GlobalVariant.Instance.UserConfig.UploadType;

                args.ftpHost = serveInfo.FtpHost;
                args.ftpPort = serveInfo.FtpHostPort;
                args.ftpUser = serveInfo.FtpUsername;
                args.ftpPWD = serveInfo.FtpPassword;

                if (resuploadlist == null)
                {
                    resuploadlist = new List<ResourceUploadArgs>();
                }
                resuploadlist.Add(args);

                args.localfile = GlobalVariant.Instance.UserResourceDir + args.vo.path;
                var lstRes = MyApp.Facade.DaoLayer().CreateResourceDao().
                    GetResourcesByCriteria(resdb => resdb.id == res.id);
                var lstComm = MyApp.Facade.DaoLayer().CreateCommidityDao().
                    GetCommiditysByCriteria(db => db.id == res.commidityId);
                // As in UploadResource, both the resource row and the book row must exist.
                // Otherwise a debug line is logged and false is returned.
                if (lstRes.Count() > 0 && lstComm.Count() > 0)
                {
                    Model.Database.resource resdb = lstRes.First();
                    resdb.format_name = new FileInfo(args.localfile).Extension.ToLower().Remove(0, 1);
                    sys_dic sys = SysDicHelper.GetSysDicBydic_name(resdb.format_name);
                    resdb.res_format = sys.id.ToString();
                    resdb.res_media_type = sys.parent_id.ToString();
                    resdb.res_media_type_name = SysDicHelper.GetSysDicnameByID(sys.parent_id);
                    resdb.res_content_type_name = res.resContentTypeName;
                    resdb.res_content_type = res.resContentType;

                    #region  制作xml任务文件
                    FileInfo file1 = new FileInfo(args.localfile);

                    //制作xml文件
                    TaskXmlService xmlSerice = new TaskXmlService();
                    // The description file is built from the book and the updated row in memory.
                    // Then the HTTP upload starts with success and failure callbacks.
                    xmlSerice.MakeDscrpFile(lstComm.First(), resdb, args.XmlLocalfile);
                    #endregion
                    //异迅上传
                    ResourceFileTaskInf ires3 = ires.StartHttpUpload(Uploadurl, args.localfile, res.title,
                        new ResourceFileTaskComHandler(ires_ResTaskCompeleted),
                      args, null, new ResourceFileTaskComHandler(ires_ResTaskFail));

                    // True means the HTTP task was started. ires_ResTaskCompeleted or
                    // ires_ResTaskFail report the result later.
                    return true;
                }
                else
                {
                    _logger.DebugFormat(_resHelper.GetStringValue("ReadBookServiceHelper.databasenotfound", "数据库中未找到对应的资源") +
                        "{0}，" + _resHelper.GetStringValue("ReadBookServiceHelper.Books", "或书籍") + "{1}", res.id, res.commidityId);
                    return false;
                }

            }
            else
                return UploadResource(res, resType, userId, orgId, gradeId, subjectId, phaseId, showmsg);
        }
        /// <summary>
        /// Size in bytes of the file being uploaded. Uploadurl sends it when it asks for an
        /// address.
        /// </summary>
        private long Filezie = 0;
        /// <summary>
        /// Once an address is cached here, Uploadurl returns it without asking again, whatever
        /// Filezie holds at that point.
        /// </summary>
        private string _uploadurl = null;
        /// <summary>
        /// Keeps the service's return message from the request that produced the address.
        /// </summary>
        private String _selbevexError = null;

        /// <summary>
        /// 上传地址
        /// </summary>
        /// <returns></returns>
        public String Uploadurl
        {
            get
            {
                // The address is requested only while none is cached. A null reply leaves the
                // cache empty, so the next read asks again.
                if (_uploadurl == null)
                {
                    var vo = _selbevexSerivce.GetResourceUploadUrl(Filezie.ToString(), GlobalVariant.Instance.User.remoteToken);
                    if (vo != null)
                    {
                        _uploadurl = vo.upload_url;
                        _selbevexError = vo.ret_msg;
                    }
                }
                return _uploadurl;
            }
        }

        public string Shareto { get; set; }

        /// <summary>
        /// 上传资源
        /// </summary>
        /// <param name="vo">resource</param>
        /// <param name="userId">用户name</param>
        /// <param name="resType">资源库id</param>
        /// <param name="orgId">机构id</param>
        /// <param name="gradeId">年级level id</param>
        /// <param name="subjectId">科目id</param>
        /// <param name="phaseId">阶段id</param>
        /// <param name="showmsg">是否显示消息提示框</param>
        private bool UploadResource_zjplatform(ResourceVo res, int resType, string userId,
            string orgId, string gradeId, string subjectId, string phaseId, bool showmsg)
        {
            // Same checks and notice as UploadResource, but the slot comes from UploadResource2.
            // No description file is built, and the resource and book rows are not checked.
            ResUploadVo upload = ResourceSearchService.UploadResource2(resType, userId, orgId, gradeId, subjectId, phaseId);
            if (upload == null)
            {
                MessageBoxDlg dlg = new MessageBoxDlg();
                dlg.StartPosition = FormStartPosition.CenterScreen;
                string msg = string.Format(_resHelper.GetStringValue("ReadBookServiceHelper.Resources", "资源") +
                    "\"{0}\"" + _resHelper.GetStringValue("ReadBookServiceHelper.UploadFailed", "上传失败，可能是网络问题，请稍后再试!"), res.title);
                dlg.InitialData(msg, _resHelper.GetStringValue("ReadBookServiceHelper.Tips", "提示"),
                    MessageBoxButtons.OK, MessageBoxDlgIcon.Information);
                dlg.ShowDialog();
                return false;
            }
            #region  消息提示框
            if (showmsg)
            {
                Common.Controls.Notification notify = new Common.Controls.Notification(
                    string.Format(_resHelper.GetStringValue("ReadBookServiceHelper.Resources", "资源") + "\"{0}\"" +
                        _resHelper.GetStringValue("ReadBookServiceHelper.adduploadedlist", "已添加到上传列表中!"), res.title));

                notify.Show();
            }

            #endregion
            IResourceFileManager ires = MyApp.ServiceLocator.GetInstance<IUnityContainer>()
                .Resolve<IResourceFileManager>("ResourceTaskManager");

            ///ftp上传参数设置
            FtpServerInf serveInfo = new FtpServerInf();
            serveInfo.FtpUsername = upload.ftpUser;
            serveInfo.FtpPassword = upload.ftpPWD;
            serveInfo.FtpHost = upload.ftpHost;
            serveInfo.FtpHostPort = upload.ftpPort;     
            ResourceUploadArgs args = default(ResourceUploadArgs);

            args.guid = Guid.NewGuid().ToString();
            args.vo = res;
            args.resourceId = upload.uuid;
            args.resLibId = resType;
            string remotingFile = string.Format("{0}{1}.{2}", upload.entityRelativeUrl, upload.uuid, args.vo.resType);
            string nameFile = string.Format("{0}{1}1.xml", upload.entityRelativeUrl, upload.uuid);

            // Here args.path is remotingFile alone, without relativeURL in front. This value
            // becomes relativePath in the server notification.
            args.path = remotingFile;
            args.deviceId = upload.deviceId;
            args.uploadType = GlobalVariant.Instance.UserConfig.UploadType;
            args.nameRelativeURL = string.Format("{0}{1}1.xml", upload.taskRelativeUrl, upload.uuid);
            args.ftpHost = serveInfo.FtpHost;
            args.ftpPort = serveInfo.FtpHostPort;
            args.ftpUser = serveInfo.FtpUsername;
            args.ftpPWD = serveInfo.FtpPassword;
            if (resuploadlist == null)
            {
                resuploadlist = new List<ResourceUploadArgs>();
            }
            resuploadlist.Add(args);

            args.localfile = GlobalVariant.Instance.UserResourceDir + args.vo.path;

            // The FTP upload always ends in ires_Compeleted2, which sends the index data to the
            // server.
            ResourceFileTaskInf ires3 = ires.StartftpUpload(serveInfo, remotingFile, args.localfile, res.title,
                new ResourceFileTaskComHandler(ires_Compeleted2), args, null, null);
            return true;
        }

        /// <summary>
        /// Success handler of the HTTP path. It gets the shared task manager and passes the task's
        /// arguments on to UploadCompeletedMethod.
        /// </summary>
        private void ires_ResTaskCompeleted(ResourceFileTaskInf param)
        {
            IResourceFileManager ires = MyApp.ServiceLocator.GetInstance<IUnityContainer>()
                .Resolve<IResourceFileManager>("ResourceTaskManager");
            ResourceUploadArgs argsParam = (ResourceUploadArgs)param.Param;
            UploadCompeletedMethod(argsParam, ires);
        }

        private void ires_ResTaskFail(ResourceFileTaskInf param)
        {
            ResourceUploadArgs argsParam = (ResourceUploadArgs)param.Param;

            // A message is shown only when the transfer state is UploadFailed and the task
            // supplied error text. Any other failure passes silently.
            if (param.FileTransferInf.FileTransferState == FileTransferState.UploadFailed)
            {
                if (!string.IsNullOrEmpty(param.FileTransferInf.resultErrorMsg))
                {
                    MessageBoxDlg dlg = new MessageBoxDlg();
                    dlg.StartPosition = FormStartPosition.CenterScreen;
                    dlg.InitialData(param.FileTransferInf.resultErrorMsg, "提示",
                        MessageBoxButtons.OK, MessageBoxDlgIcon.Information);
                    dlg.ShowDialog();
                }
            }

        }

        /// <summary>
        /// 资源上传成功后的回调方法
        /// </summary>
        /// <param name="param"></param>
        public bool UploadCompeletedMethod(ResourceUploadArgs argsParam, IResourceFileManager ires)
        {
            #region 上传资源任务文件
            // A second FTP task uploads the description file, using the account stored in the
            // arguments. It starts only when XmlLocalfile is set, and ires_XmlTaskCompeleted
            // finishes it. The method returns true in every case.
            FtpServerInf serveInfo = new FtpServerInf();
            serveInfo.FtpUsername = argsParam.ftpUser;
            serveInfo.FtpPassword = argsParam.ftpPWD;
            serveInfo.FtpHost = argsParam.ftpHost;
            serveInfo.FtpHostPort = argsParam.ftpPort;
            if (!string.IsNullOrEmpty(argsParam.XmlLocalfile))
            {
                FileInfo file = new FileInfo(argsParam.XmlLocalfile);
                string remotingFile = argsParam.XmlremotingFile;
                //发起上传资源任务文件的任务
                ResourceFileTaskInf file2 = ires.StartftpUpload(serveInfo, remotingFile, argsParam.XmlLocalfile, "",
                    new ResourceFileTaskComHandler(ires_XmlTaskCompeleted), argsParam, null, null, false);
            }
            #endregion
            return true;
        }

        private void ires_Compeleted2(ResourceFileTaskInf param)
        {
            ResourceUploadArgs argsParam = (ResourceUploadArgs)param.Param;
            // ResourceUploadArgs is a value type, so Find returns a default value with a null guid
            // when nothing matches. The guid comparison catches that case and ignores callbacks
            // for entries no longer queued.
            ResourceUploadArgs queuedArgs = resuploadlist.Find(item => item.guid == argsParam.guid);
            if (queuedArgs.guid != argsParam.guid)
                return;
            Console.WriteLine(queuedArgs.guid);
            #region 资源索引上传webservice服务
            ResUploadCallBackArg callbackArg = default(ResUploadCallBackArg);
            callbackArg.resourceId = queuedArgs.resourceId;
            callbackArg.title = queuedArgs.vo.title;
            callbackArg.filename = string.Format("{0}.{1}", queuedArgs.resourceId, queuedArgs.vo.resType);
            callbackArg.relativePath = queuedArgs.path;
            callbackArg.formatName = queuedArgs.vo.resType;
            // A format missing from the dictionary is sent as "0". The media type below is looked
            // up separately by resource type.
            sys_dic dic = DalSysdic.GetFormate(queuedArgs.vo.resType);
            callbackArg.format =dic==null?"0":dic.id.ToString();
            callbackArg.sCreator = queuedArgs.vo.userPlatformId;//resource创建者平台id
            callbackArg.sCreatorName = GlobalVariant.Instance.User.name;
            sys_dic Type = DalSysdic.GetMediaType(queuedArgs.vo.resType);
            callbackArg.mediatype = Type.id.ToString();//media_type资源媒体类型
            callbackArg.mediatypeName = Type.dic_name;//media_type资源媒体类型
            callbackArg.creatorOrgId = GlobalVariant.Instance.User.org_id;
            callbackArg.creatorOrgName = GlobalVariant.Instance.User.org_name;
            callbackArg.chapterIds = queuedArgs.vo.chapterId;
            callbackArg.chapterNames = queuedArgs.vo.chapterName;
            callbackArg.adaptiveType = queuedArgs.vo.adaptiveType;
            // The server gets the MD5 of the local file and, further down, its size in bytes. Both
            // read the file now, so it must still exist.
            callbackArg.md5 = Md5(GlobalVariant.Instance.UserResourceDir + queuedArgs.vo.path);
            // The book details sent to the server come from the commodity related to the
            // resource's book, found through GetBook.
            Model.Database.commidity book = GetBook(queuedArgs.vo.commidityId);
            callbackArg.bookId = book.platform_id;
            callbackArg.bookName = book.com_name;
            callbackArg.publicsher = book.publisher;
            callbackArg.publicsherId = book.publisher_id;
            callbackArg.subject = book.subject;
            callbackArg.subjectId = book.subject_id;
            callbackArg.gradeLevel = book.grade_level;
            callbackArg.gradeLevelId = book.grade_level_id;
            callbackArg.phase = book.phase;
            callbackArg.phaseId = book.phase_id;
            callbackArg.fascicule = book.fascicule;
            callbackArg.fasciculeId = book.fascicule_id;
            callbackArg.typeContent = queuedArgs.vo.resContentTypeName;
            callbackArg.typeContentId = queuedArgs.vo.resContentType;
            callbackArg.size = new FileInfo(GlobalVariant.Instance.UserResourceDir + queuedArgs.vo.path).Length.ToString();           
            callbackArg.year = DateTime.Now.Year.ToString();
            callbackArg.deviceId = queuedArgs.deviceId;
            callbackArg.resSort = queuedArgs.vo.resSort;
            // A public upload is reported without checking the reply. If a private report fails,
            // the method returns early and the entry stays queued.
            if (queuedArgs.uploadType == "public")
                ResourceSearchService.ResPublicUploadSuccessed(callbackArg);
            else if (queuedArgs.uploadType == "private")
            {
                if (!ResourceSearchService.ResPrivateUploadSuccessed(callbackArg))
                    return;
            }
            // The entry leaves the queue only after a successful report. The modal notice then
            // blocks until it is closed, and only after that is ResourceDownloaded raised.
            resuploadlist.Remove(queuedArgs);
            Common.Controls.Notification notify = new Common.Controls.Notification(
                   string.Format(_resHelper.GetStringValue("ReadBookServiceHelper.Resources", "资源") + "\"{0}\"" +
                   _resHelper.GetStringValue("ReadBookServiceHelper.UpCompleted", "已上传完成!"), queuedArgs.vo.title));
            notify.ShowDialog();
            if (ResourceDownloaded != null)
                ResourceDownloaded.Invoke(this, new EventArgs());
            #endregion
        }

        private void ires_XmlTaskCompeleted(ResourceFileTaskInf param)
        {
            ResourceUploadArgs argsParam = (ResourceUploadArgs)param.Param;
            ResourceUploadArgs queuedArgs = resuploadlist.Find(item => item.guid == argsParam.guid);
            if (queuedArgs.guid != argsParam.guid)
                return;
            Console.WriteLine(queuedArgs.guid);
            #region 资源任务文件上传
            //此刻开始正式进行任务文件的上传
            FtpServerInf serveInfo = new FtpServerInf();
            serveInfo.FtpUsername = queuedArgs.ftpUser;
            serveInfo.FtpPassword = queuedArgs.ftpPWD;
            serveInfo.FtpHost = queuedArgs.ftpHost;
            serveInfo.FtpHostPort = queuedArgs.ftpPort;

            // Path.GetTempFileName creates an empty file and returns its path. That file is
            // uploaded under the task name with no callback, and the transfer is not awaited.
            string nameFile = Path.GetTempFileName();
            IResourceFileManager ires2 = MyApp.ServiceLocator.GetInstance<IUnityContainer>()
                                .Resolve<IResourceFileManager>("ResourceTaskManager");
            ResourceFileTaskInf file3 = ires2.StartftpUpload(serveInfo,
                     queuedArgs.nameRelativeURL, nameFile, queuedArgs.vo.title,
                    null, null, null, null, false);
            #endregion

            // The local description file is deleted and the entry removed from the queue right
            // after the task-name upload starts, then the completion notice is shown.
            File.Delete(argsParam.XmlLocalfile);
            resuploadlist.Remove(queuedArgs);
            Common.Controls.Notification notify = new Common.Controls.Notification(
           string.Format(_resHelper.GetStringValue("ReadBookServiceHelper.Resources", "资源") + "\"{0}\"" +
           _resHelper.GetStringValue("ReadBookServiceHelper.UpCompleted", "已上传完成!"), queuedArgs.vo.title));
            notify.ShowDialog();
            if (ResourceDownloaded != null)
                ResourceDownloaded.Invoke(this, new EventArgs());
        }

        /// <summary>
        /// 资源上传成功后通知服务端的回调方法
        /// </summary>
        /// <param name="param"></param>
        private void ires_ResTaskCompeleted2(ResourceFileTaskInf param)
        {
            // Same matching as ires_Compeleted2. Entries no longer in the queue are ignored.
            ResourceUploadArgs argsParam = (ResourceUploadArgs)param.Param;
            ResourceUploadArgs queuedArgs = resuploadlist.Find(item => item.guid == argsParam.guid);
            if (queuedArgs.guid != argsParam.guid)
                return;
            #region 资源索引上传webservice服务
            ResUploadCallBackArg callbackArg = default(ResUploadCallBackArg);
            callbackArg.resourceId = queuedArgs.resourceId;
            callbackArg.title = queuedArgs.vo.title;
            callbackArg.filename = string.Format("{0}.{1}", queuedArgs.resourceId, queuedArgs.vo.resType);
            callbackArg.relativePath = queuedArgs.path;
            sys_dic dic = DalSysdic.GetFormate(queuedArgs.vo.resType);
            callbackArg.formatName = queuedArgs.vo.resType;
            callbackArg.format = dic == null ? "0" : dic.id.ToString();
            callbackArg.sCreator = queuedArgs.vo.userPlatformId;
            callbackArg.sCreatorName = GlobalVariant.Instance.User.name;
            // The media type is the parent of the format entry, and its name comes from the
            // dictionary. A format missing from the dictionary sends "0" and an empty name.
            callbackArg.mediatype = dic == null ? "0" : dic.parent_id.ToString();
            callbackArg.mediatypeName = dic == null ? string.Empty : SysDicHelper.GetSysDicnameByID(dic.parent_id);
            callbackArg.creatorOrgId = GlobalVariant.Instance.User.org_id;
            callbackArg.creatorOrgName = GlobalVariant.Instance.User.org_name;
            callbackArg.chapterIds = queuedArgs.vo.chapterId;
            callbackArg.chapterNames = queuedArgs.vo.chapterName;
            callbackArg.adaptiveType = queuedArgs.vo.adaptiveType;
            callbackArg.md5 = Md5(GlobalVariant.Instance.UserResourceDir + queuedArgs.vo.path);
            Model.Database.commidity book = GetBook(queuedArgs.vo.commidityId);
            callbackArg.bookId = book.platform_id;
            callbackArg.bookName = book.com_name;
            callbackArg.publicsher = book.publisher;
            callbackArg.publicsherId = book.publisher_id;
            callbackArg.subject = book.subject;
            callbackArg.subjectId = book.subject_id;
            callbackArg.gradeLevel = book.grade_level;
            callbackArg.gradeLevelId = book.grade_level_id;
            callbackArg.phase = book.phase;
            callbackArg.phaseId = book.phase_id;
            callbackArg.fascicule = book.fascicule;
            callbackArg.fasciculeId = book.fascicule_id;
            callbackArg.typeContent = queuedArgs.vo.resContentTypeName;
            callbackArg.typeContentId = queuedArgs.vo.resContentType;
            callbackArg.size = new FileInfo(GlobalVariant.Instance.UserResourceDir + queuedArgs.vo.path).Length.ToString();
            callbackArg.year = DateTime.Now.Year.ToString();
            callbackArg.deviceId = queuedArgs.deviceId;
            if (queuedArgs.uploadType == "public")
                ResourceSearchService.ResPublicUploadSuccessed2(callbackArg);
            else if (queuedArgs.uploadType == "private")
            {
                if (!ResourceSearchService.ResPrivateUploadSuccessed2(callbackArg))
                    return;
                // After a successful private report, the local description file is deleted. A
                // failed report returns before this, so the file and the queue entry both remain.
                File.Delete(argsParam.XmlLocalfile);
            }
            resuploadlist.Remove(queuedArgs);
            Common.Controls.Notification notify = new Common.Controls.Notification(
                   string.Format(_resHelper.GetStringValue("ReadBookServiceHelper.Resources", "资源") + "\"{0}\"" +
                   _resHelper.GetStringValue("ReadBookServiceHelper.UpCompleted", "已上传完成!"), queuedArgs.vo.title));
            notify.ShowDialog();
            if (ResourceDownloaded != null)
                ResourceDownloaded.Invoke(this, new EventArgs());
            #endregion
        }

        /// <summary>
        /// 计算文件的md5值
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        private string Md5(string path)
        {
            // The file is opened for reading and others may also read it. The hash is returned as
            // 32 upper-case hex characters without dashes, for example "9E107D9D...".
            using (FileStream file = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.Read))
            {
                System.Security.Cryptography.MD5CryptoServiceProvider md5 = new System.Security.Cryptography.MD5CryptoServiceProvider();
                byte[] retVal = md5.ComputeHash(file);
                string md5val = BitConverter.ToString(retVal);
                md5val = md5val.Replace("-", "");
                return md5val;
            }
        }

        /// <summary>
        /// 获取书籍对象
        /// </summary>
        /// <param name="mbookId"></param>
        /// <returns></returns>
        private Model.Database.commidity GetBook(string mbookId)
        {
            // Two lookups: the first gets the commodity by id, the second its related commodity
            // via relation_com_id. The related one is returned.
            DalBook books = new DalBook();
            Model.Database.commidity mbook = books.GetCommidity(mbookId);
            return books.GetCommidity(mbook.relation_com_id);
        }
        #region 发布任务列表
        /// <summary>
        /// 任务列表: the uploads this helper has started. Another helper's Dispose leaves them alone.
        /// </summary>
        private List<ResourceUploadArgs> resuploadlist = new List<ResourceUploadArgs>();
        #endregion

        #endregion
        #region 事件
        /// <summary>
        /// 资源下载完成后引发的事件
        /// </summary>
        public event EventHandler ResourceDownloaded;
        #endregion
    }
}
