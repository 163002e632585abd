/*
 * Mediates between the reader UI, the local resource table behind DalResource, and the per-reader
 * components that BookReaderManager returns for a reader key. It lists page resources without
 * paint entries and deletes resources from the database, disk, resource manager and book view. It
 * uploads resources through a configuration dialog followed by a progress form that runs
 * SaveProjectCore for each resource. It exports and imports resource packs on BackgroundWorkers;
 * their completion handlers close the shared notice dialog and report the result. State carried
 * between calls: _readerbz from the upload and import methods, _errmsg from the import worker, and
 * Shareto from the upload dialog.
 */
using log4net;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DorlaTo.BookPack.Service;
using DorlaTo.Common;
using DorlaTo.Common.Catelog;
using DorlaTo.Common.CharHelper;
using DorlaTo.Common.Controls;
using DorlaTo.Common.FileHelper;
using DorlaTo.Common.Global;
using DorlaTo.Common.Res;
using DorlaTo.DataAccess.RawSql;
using DorlaTo.Model;
using DorlaTo.Model.CommidityModel;
using DorlaTo.Model.Database;
using DorlaTo.Model.ResModel;
using DorlaTo.Model.ResModel.Vo;
using DorlaTo.ModelService;
using DorlaTo.ModelService.Service;
using DorlaTo.Read.Book;
using DorlaTo.Read.Controls;
using DorlaTo.Read.Module;
using DorlaTo.Read.ModuleInstance;
using DorlaTo.Read.ResourceBranch.Service;
using DorlaTo.Read.ResourceManager;
using DorlaTo.Read.ToolBar.Services;
using DorlaTo.Platform.Core.App;
using DorlaTo.Platform.Core.Service;
using DorlaTo.ICore;
using WeifenLuo.WinFormsUI.Controls.ProgressBar;
using DorlaTo.ICore.IBookPack;


namespace DorlaTo.Read.Service
{
    /// <summary>
    /// 阅读器资源管理相关操作
    /// </summary>
    public class ReaderService : IDisposable
    {
        private static ReaderService _instance = null;
        /// <summary>
        /// In the code shown, this lock is taken only around the validation block in work_DoWork.
        /// </summary>
        private static object _lockobj=new object();
        DalResource _daoResource = new DalResource();
        /// <summary>
        /// Set in the constructor. DeleteResource uses it to flag the commodity as altered, and the
        /// export worker reads the current commodity's platform id through it.
        /// </summary>
        private static ICommityService _commityServeice;

        /// <summary>
        /// Export and import both store their notice dialog here. Their completion handlers close
        /// and dispose whichever dialog was stored last.
        /// </summary>
        ProcessNoticeDlg _importNoticeDlg = null;
        public static ReaderService Instance
        {
            get
            {
                if (_instance == null) _instance = new ReaderService();
                return _instance;
            }
        }
        /// <summary>
        /// The import worker writes the cancellation reason here. The import completion handler
        /// overwrites it with the exception message if one occurred, then shows it.
        /// </summary>
        string _errmsg = string.Empty;
        StringDataHelper _resHelper;
        /// <summary>
        /// The reader key saved by the upload and import methods. SaveProjectCore and work_DoWork
        /// run later without a reader parameter and use it to look up that reader's interfaces.
        /// </summary>
        string _readerbz = string.Empty;
        private ReaderService()
        {
            ResHelper_Init();

            _selbevexSerivce = new SELBEVEXService();
            _commityServeice = CommityService.Instance;
        }

        private void ResHelper_Init()
        { 
           _resHelper = new StringDataHelper("ReaderService"); 
        }

        private void ResHelper_Dispose()
        {
            // After this, _resHelper is null. Any later call that reads a localized string needs a
            // new helper, because the static instance itself lives on.
            if(_resHelper!=null) _resHelper.Dispose();
            _resHelper = null;
        }
        /// <summary>
        /// 查询本地资源
        /// </summary>
        /// <param name="reader">阅读器</param>
        /// <param name="commidity"></param>
        /// <returns></returns>
        public List<DorlaTo.Model.Database.resource> QureyLocalResources(string reader, CurrentCommidity commidity)
        {
            IBook book = BookReaderManager.Instance.GetInterface<IBook>(reader, FileDefineService.ReaderBookSvr);

            int index = book.GetCurrentPageIndex();

            List<DorlaTo.Model.Database.resource> list = null;
            string page_mode = book.GetPageMode();
            // In halfPage mode, the first page and the last page (pagecount) are shown alone, and
            // every other page is shown together with the next one. For example, index 4 of a
            // 10-page book queries pages 4 and 5, while index 1 or 10 queries only that page.
            if (page_mode == "halfPage")
            {
                if (index == 1 || index == commidity.MultimediaBookModel.commidity_book.pagecount)
                {
                    list = _daoResource.QueryResource(GlobalVariant.Instance.User.id, commidity.MultimediaBookModel.commidity.id, index);
                    // Entries whose format is paint are removed. If nothing remains, a fresh empty
                    // list is returned rather than null.
                    var dispagelist = list.Where(item => item.res_format != "paint");
                    if (dispagelist.Count() > 0) list = dispagelist.ToList();
                    else list = new List<DorlaTo.Model.Database.resource>();
                }
                else
                {
                    list = _daoResource.QueryResource(GlobalVariant.Instance.User.id,
                        commidity.MultimediaBookModel.commidity.id, index);
                    list.AddRange(_daoResource.QueryResource(GlobalVariant.Instance.User.id,
                        commidity.MultimediaBookModel.commidity.id, index + 1));
                    var dispagelist = list.Where(item => item.res_format != "paint");
                    if (dispagelist.Count() > 0) list = dispagelist.ToList();
                    else list = new List<DorlaTo.Model.Database.resource>();
                }
            }
            else
            {
                list = _daoResource.QueryResource(GlobalVariant.Instance.User.id,
                      commidity.MultimediaBookModel.commidity.id, index);
                var dispagelist = list.Where(item => item.res_format != "paint");
                if (dispagelist.Count() > 0) list = dispagelist.ToList();
                else list = new List<DorlaTo.Model.Database.resource>();
            }
            return list;
        }

        /// <summary>
        /// Maps each entity to a view object, one for one and in the same order.
        /// </summary>
        public List<ResourceVo> ConvertToVo(List<DorlaTo.Model.Database.resource> list)
        {
            List<ResourceVo> ret = new List< ResourceVo>();
            foreach (DorlaTo.Model.Database.resource item in list)
            {
                ResourceVo res = ResourceVo.FromEntity(item);
                ret.Add(res);

            }
            return ret;
        }

        public bool CanUpload(string resType)
        {
            // Matching is exact and case-sensitive against these eleven type names. Any other
            // type, including one differing only in case, cannot be uploaded.
            string[] enableres = { "doc", "audio","other", "pic", "video", "note", "blackboard", "pdf","txt" ,"default","swf"};

           return enableres.Contains(resType);
        }

        public void DeleteResource(string reader,List<ResourceVo> list)
        {
            // The commodity is flagged as altered before the empty check, so even an empty list
            // sets the flag.
            _commityServeice.Altered = true;
            if (list.Count == 0) return;
            string ids = string.Empty;
            foreach (ResourceVo item in list)
            {
                ids += item.id + "|";
                DeleteResource(reader, item);
            }
        }

        public void DeleteResource(string reader,ResourceVo res)
        {
            // An ordinary resource is removed from the database row, its file on disk, the local
            // resource manager and the book view, as XML. An icon group is removed only after the
            // user confirms; the group and all its children are then deleted together. Cancelling
            // leaves everything unchanged.
            ILocalResourceManager resMgr = BookReaderManager.Instance.GetInterface<ILocalResourceManager>(reader, FileDefineService.ReaderResSvr);

            IBook book = BookReaderManager.Instance.GetInterface<IBook>(reader, FileDefineService.ReaderBookSvr);
            if (res.resFormat != "icongroup")
            {
                _daoResource.DeleteResource(res.id);
                // The stored path is relative to the user resource directory. Path.Combine returns
                // res.path unchanged when it is already rooted.
                string filepath = System.IO.Path.Combine(GlobalVariant.Instance.UserResourceDir, res.path);
                if (System.IO.File.Exists(filepath)) FileHelper.DeleteFile(filepath);

                resMgr.Delete(res);
                book.DeleteResouce(res.ToXml());
            }
            else
            {
                MessageBoxDlg msg = new MessageBoxDlg();
                msg.InitialData(_resHelper.GetStringValue("ReaderService.DeleteIconGroups", "选定的图标组将被删除，图标组内的资源将会同时删除，您确定要删除该图标组吗？"),
                    _resHelper.GetStringValue("ReaderService.Tips", "提示"), System.Windows.Forms.MessageBoxButtons.OKCancel, MessageBoxDlgIcon.Information);
                if (msg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    // Child resources are read from the database before anything is deleted, so
                    // the batch deletes below still know every member of the group.
                    List<DorlaTo.Model.Database.resource> subresList = _daoResource.QuerySubResourceForIconGroup(res);
                    List<ResourceVo> list = new List<ResourceVo>();
                    resMgr.Delete(res);
                    list.Add(res);
                    foreach (resource item in subresList)
                    {
                        ResourceVo resvo = ResourceVo.FromEntity(item);
                        list.Add(resvo);

                        resMgr.Delete(resvo);
                    }
                    _daoResource.DeleteResource(list);
                    book.DeleteResource(list);
                }
            }
            
         
        }
        /// <summary>
        /// 设置资源选中
        /// </summary>
        /// <param name="res"></param>
        public void SelectResource(string reader,ResourceVo res)
        {
            IBook book = BookReaderManager.Instance.GetInterface<IBook>(reader, FileDefineService.ReaderBookSvr);

            book.SelectResource(res);
        }

        public List<ResourceVo> GetLocalResource(int index, int pageCount,string keyWord)
        {
            // The query is filtered by the current user and the keyword, and then paged in memory.
            List<DorlaTo.Model.Database.resource> list = _daoResource.QueryResource(GlobalVariant.Instance.User.id,keyWord);
            try
            {
                // Pages are numbered from 1. For example, with 25 rows and pageCount 10, index 2
                // gives start 10 and takes 10 rows, and index 3 gives start 20 and takes 5. Index
                // 4 gives a count of -5, so GetRange throws. The empty catch then leaves the full,
                // unpaged list to be returned.
                int start = (index - 1) * pageCount;
                list = list.GetRange(start, Math.Min(pageCount, list.Count - start));
            }
            catch
            {

            }
            return ConvertToVo(list);
        }
        /// <summary>
        /// 显示当前书页的资源
        /// </summary>
        /// <param name="reader"></param>
        public void DisplayResources(string reader)
        {
            // The book component must be a BookCtrl; otherwise the cast yields null and the next
            // call throws.
            BookCtrl book = BookReaderManager.Instance.GetInterface<IBook>(reader, FileDefineService.ReaderBookSvr) as BookCtrl;

            book.DisplayResource();
        }

        /// <summary>
        /// 上传资源
        /// </summary>
        /// <param name="list"></param>
        public void UploadResource(string reader, List<ResourceVo> list)
        {
            this._readerbz = reader;
            if (list.Count == 0) return;
            // The upload dialog comes from a product-branch method looked up by name, so the
            // dialog type depends on the running product.
            var dlg = ResourceUploadMethod();
            UploadType uploadType= UploadType.PRIVATE;
            // Any stored upload type other than private preselects PUBLIC.
            if (GlobalVariant.Instance.UserConfig.UploadType != "private") uploadType = UploadType.PUBLIC;
            dlg.SetUploadConfig(uploadType);
            dlg.Resources = list;
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                string _uptype = "private";
                if (dlg.GetUploadConfig() == UploadType.PRIVATE) _uptype = "private";
                else _uptype = "public";
                // The user config is saved only when the choice differs from the stored one, so an
                // unchanged choice causes no write.
                if (GlobalVariant.Instance.UserConfig.UploadType != _uptype)
                {
                    GlobalVariant.Instance.UserConfig.UploadType = _uptype;
                    MyApp.Facade.DaoLayer().CreateUserConfigDao().SaveUserConfig(GlobalVariant.Instance.UserConfig);
                }
                dlg.SaveChanges();
                // Shareto must be set before ShowFrmProgress, because SaveProjectCore copies it
                // into the helper for each uploaded resource.
                this.Shareto = dlg.Share_to;
                ShowFrmProgress(list);

                string platformIDs = string.Empty;
                for (int i = 0; i < list.Count; i++)
                {
                    platformIDs += list[i].id + "|";
                }
            }
        }

        /// <summary>
        /// The share target from the last confirmed upload dialog. SaveProjectCore reads it during
        /// the batch upload.
        /// </summary>
        public string Shareto
        {
            get;
            set;
        }

        /// <summary>
        /// 上传资源 with the upload dialog of the aldadex, eldaro and elvira2x resource centres.
        /// </summary>
        public void UploadResource_Aldadex(string reader, List<ResourceVo> list)
        {
            var dlg = new DorlaTo.Read.ResourceBranch.ResourceUploadConfiDlgAldaDex("");
            // The dialog's own members are passed as delegates, so the shared flow needs the
            // dialogs to have no common type beyond Form.
            UploadResourceWith(reader, list, dlg, dlg.SetUploadConfig, v => dlg.Resources = v, dlg.GetUploadConfig, dlg.SaveChanges, () => dlg.Share_to);
        }

        public void UploadResource_Eldaro(string reader, List<ResourceVo> list)
        {
            var dlg = new DorlaTo.Read.ResourceBranch.ResourceUploadConfiDlgEldaro();
            UploadResourceWith(reader, list, dlg, dlg.SetUploadConfig, v => dlg.Resources = v, dlg.GetUploadConfig, dlg.SaveChanges, () => dlg.Share_to);
        }

        public void UploadResource_Elvira2x(string reader, List<ResourceVo> list)
        {
            var dlg = new ResourceUploadConfiDlgElvira2x();
            UploadResourceWith(reader, list, dlg, dlg.SetUploadConfig, v => dlg.Resources = v, dlg.GetUploadConfig, dlg.SaveChanges, () => dlg.Share_to);
        }

        /// <summary>
        /// UploadResource's steps with a given dialog: the stored upload place preselected, the
        /// choice saved in the user config when it changed, then the batch upload.
        /// </summary>
        private void UploadResourceWith(string reader, List<ResourceVo> list, Form dlg, Action<UploadType> setConfig,
            Action<List<ResourceVo>> setResources, Func<UploadType> getConfig, Action saveChanges, Func<string> shareTo)
        {
            this._readerbz = reader;
            // The using block disposes the dialog on every path, including the early return for an
            // empty list and a cancelled dialog.
            using (dlg)
            {
                if (list.Count == 0) return;
                dlg.StartPosition = FormStartPosition.CenterParent;
                setConfig(GlobalVariant.Instance.UserConfig.UploadType != "private" ? UploadType.PUBLIC : UploadType.PRIVATE);
                setResources(list);
                if (dlg.ShowDialog() != DialogResult.OK) return;
                string uptype = getConfig() == UploadType.PRIVATE ? "private" : "public";
                if (GlobalVariant.Instance.UserConfig.UploadType != uptype)
                {
                    GlobalVariant.Instance.UserConfig.UploadType = uptype;
                    MyApp.Facade.DaoLayer().CreateUserConfigDao().SaveUserConfig(GlobalVariant.Instance.UserConfig);
                }
                saveChanges();
                this.Shareto = shareTo();
                ShowFrmProgress(list);
            }
        }

        #region 资源上传         
        /// <summary>
        /// Branch 资源上传窗口
        /// </summary>
        /// <returns></returns>
        ResourceUploadConfiDlg ResourceUploadMethod()
        {
            // The result is cast to ResourceUploadConfiDlg, so the method the branch lookup
            // reaches must return that type or a subclass.
            return (ResourceUploadConfiDlg)GlobalVariant.Instance.ProductProject.InvokeBranchMethod(this, "ResourceUpload");
        }

        /// <summary>
        /// Dev 资源上传窗口
        /// </summary>
        /// <returns></returns>
        ResourceUploadConfiDlg ResourceUpload()
        {
            ResourceUploadConfiDlg retDlg = new ResourceUploadConfiDlg();
            retDlg.StartPosition = FormStartPosition.CenterParent;
            return retDlg;
        }

        /// <summary>
        /// 定制版 资源上传窗口
        /// </summary>
        /// <returns></returns>
        ResourceUploadConfiDlg ResourceUpload_selbevex()
        {
            // The subclass is returned as the base dialog type, so callers use only base-dialog
            // members.
            ResourceUploadConfiDlg retDlg = new ResourceUploadConfiDlgSELBEVEX("");
            retDlg.StartPosition = FormStartPosition.CenterParent;
            return retDlg;
        }


       
        private void ShowFrmProgress(List<ResourceVo> list)
        {
            WeifenLuo.WinFormsUI.Controls.ProgressBar.FrmProgress f = new WeifenLuo.WinFormsUI.Controls.ProgressBar.FrmProgress();
            f.StartPosition = FormStartPosition.CenterParent;
            f.Text = _resHelper.GetStringValue("ReaderService.UploadingRes", "批量上传资源"); 
            // The list passed to Run becomes the task argument, which SaveProjectCore casts back
            // to IList<ResourceVo>.
            f.ExcuteTask = SaveProjectCore;
            f.Run(list);
            f.ShowDialog();
        }
        /// <summary>
        /// 执行上传任务
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="progress"></param>
        /// <returns></returns>
        private bool SaveProjectCore(object obj, WeifenLuo.WinFormsUI.Controls.ProgressBar.IProgress progress)
        {   
            // One helper is created per batch for the reader key saved by the upload method.
            ReadBookServiceHelper service = new ReadBookServiceHelper(this._readerbz);  
            IList<ResourceVo> resList = obj as IList<ResourceVo>;
            // Progress uses a single root section of weight 1, with a subsection that has one step
            // per resource in the list.
            progress.EnterRootSection(1, new double[] { 1 });
            progress.SetDescription(_resHelper.GetStringValue("ReaderService.PreparUpload", "准备批量上传..."));
            progress.EnterSubSection(resList.Count);
            int i = 0;
            ICore.IReader.IReaderData _readerData = BookReaderManager.Instance.GetInterface<ICore.IReader.IReaderData>(this._readerbz, FileDefineService.ReaderDataSvr);
            foreach (ResourceVo res in resList)
            {
                int pageindex = res.indexId;
                Charpter[] cps = _readerData.GetCharpter(pageindex, false, false);
                int count = cps.Length;
                // A resource whose page has no chapter is skipped without uploading and without
                // moving the progress position.
                if (count == 0) continue;
                Charpter current = cps[0];
                // The first chapter's id and name are stored on the resource and saved through
                // UpdateResource before the upload.
                res.chapterId = current.pid;
                res.chapterName = current.NodeName;
               
                service.UpdateResource(res);
                int share = 3;
                service.Shareto = Shareto; 
              
                // The share code follows the upload type saved by the dialog step, which always
                // runs before this task.
                if (GlobalVariant.Instance.UserConfig.UploadType == "private") share = 4;

                    bool isok =  service.UploadResource(res, share,
                       res.userPlatformId,
                       GlobalVariant.Instance.User.org_id,
                       GlobalVariant.Instance.MbookAttribute.grade_level_id,
                        GlobalVariant.Instance.MbookAttribute.subject_id,
                        GlobalVariant.Instance.MbookAttribute.phase_id,
                        false);
                

                string msg = string.Format(_resHelper.GetStringValue("ReaderService.Add", "添加") + "{0}" + _resHelper.GetStringValue("ReaderService.Success", "成功。"), res.title);
                if (!isok)
                {
                    msg = string.Format(_resHelper.GetStringValue("ReaderService.Add", "添加") + "{0}" + _resHelper.GetStringValue("ReaderService.Failed", "失败。"), res.title);
                }
                progress.SetDescription(msg);
                // Because of the post-increment, the first processed resource sets position 0 and
                // the third sets position 2.
                progress.SetPos(i++);
            }
            // The method returns true even when individual uploads fail. Failures appear only in
            // the progress description.
            return true;
        }
        #endregion

        SELBEVEXService _selbevexSerivce = null;

        /// <summary>
        /// 导出资源
        /// </summary>
        /// <param name="reader">当前阅读器</param>
        public void ExportResource(string reader)
        {
            // On OK, a modeless notice dialog is shown, and the export runs on a BackgroundWorker
            // that receives the dialog as its argument.
            ExportResourceDlg dlg = new ExportResourceDlg(reader);
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                _importNoticeDlg = new ProcessNoticeDlg(ImageResource.massageBigDlg_Msg_Warning, _resHelper.GetStringValue("ReaderService.ExportRes", "正在导出资源......"));
                _importNoticeDlg.Show();
                BackgroundWorker work = new BackgroundWorker();
                work.DoWork += workexport_DoWork;
                work.RunWorkerCompleted += workexport_RunWorkerCompleted;
                work.RunWorkerAsync(dlg);
            }
            dlg.Dispose();
        }
        private void workexport_DoWork(object sender, DoWorkEventArgs e)
        {
            ExportResourceDlg dlg = e.Argument as ExportResourceDlg;
            IBookExport service = new ExportService();
            List<resource> reslist = new List<resource>();
            foreach (ResourceVo res in dlg.ExportResource)
            {
                resource entity= res.ToEntity();
                // Every exported entity is stamped with the platform id of the commodity that is
                // current while the worker runs.
                string platform_id = _commityServeice.CurrentCommidity.CurrentMatOrAssModel.commidity.platform_id;
               entity.commidity_platform_id = platform_id;
               
                  reslist.Add(entity);

            }
            
            // PackResource logs a packing error and returns false; the completion handler shows it.
            if (!service.PackResource(reslist, dlg.TargetFile, null))
                throw new Exception(_resHelper.GetStringValue("ReaderService.ExportFailed", "资源导出失败!"));
        }
        /// <summary>
        /// BackgroundWorker raises this on the thread that started it, normally the UI thread, so
        /// dialogs can be shown here. An exception thrown by the worker arrives as e.Error and is
        /// shown with its message.
        /// </summary>
        private void workexport_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            _importNoticeDlg.Close();
            _importNoticeDlg.Dispose();
            if (e.Error != null)
            {
                using (MessageBoxDlg _errordlg = new MessageBoxDlg())
                {
                    _errordlg.InitialData(e.Error.Message, "", MessageBoxButtons.OK, MessageBoxDlgIcon.Error);
                    _errordlg.ShowDialog();
                }
                return;
            }
            SuccessNoticeDlg _successdlg = new SuccessNoticeDlg(ImageResource.massageBigDlg_Msg_OK, _resHelper.GetStringValue("ReaderService.ExportSuccess", "资源导出成功!"));
            _successdlg.StartPosition = FormStartPosition.CenterScreen;
            _successdlg.ShowDialog();
        }

        public delegate void ImportCompletedHandler();
        /// <summary>
        /// The callback from the most recent ImportResource call. It is invoked unchecked after a
        /// successful import, so it must not be null.
        /// </summary>
        ImportCompletedHandler importHandler = null;
        public void ImportResource(string readerbz, ImportCompletedHandler handler)
        {
            importHandler = handler;
            OpenFileDialog open = new OpenFileDialog(); 
            open.Title = _resHelper.GetStringValue("ReaderService.ImportPack", "导入资源包"); 
            open.Filter = _resHelper.GetStringValue("ReaderService.ResFile", "资源包文件(*.res) | *.res"); 

            // The reader key and notice dialog are set only after a file is chosen. Cancelling the
            // file dialog leaves both unchanged.
            if (open.ShowDialog() == DialogResult.OK)
            {
                this._readerbz = readerbz;
                _importNoticeDlg = new ProcessNoticeDlg(ImageResource.massageBigDlg_Msg_Warning, _resHelper.GetStringValue("ReaderService.ImportRes", "正在导入资源......"));
                _importNoticeDlg.StartPosition = FormStartPosition.CenterScreen;
                _importNoticeDlg.Show();
                BackgroundWorker work = new BackgroundWorker();
                work.DoWork += work_DoWork;
                work.RunWorkerCompleted += work_RunWorkerCompleted;
                work.RunWorkerAsync(open.FileName);
            }
            open.Dispose();
        }
        private void work_DoWork(object sender, DoWorkEventArgs e)
        {
            string str = e.Argument as string;
            ILocalResourceManager localResMgr = BookReaderManager.Instance.GetInterface<ILocalResourceManager>(this._readerbz, FileDefineService.ReaderResSvr);
            IBookImport service = new ImportService();
            BookModel book = BookReaderManager.Instance.GetInterface<ICore.IReader.IReaderData>(this._readerbz, FileDefineService.ReaderDataSvr).CurrentCommidity.MultimediaBookModel;
            IList<ResourceBase> resList = service.ImportResourcePackFile(book, str, null);
            List<ResourceVo> list = new List<ResourceVo>();
            // Setting e.Cancel makes the completion handler see Cancelled and show _errmsg. Both
            // an empty pack and a mismatched pack stop the import before anything is inserted.
            lock (_lockobj)
            {
                if (resList == null || resList.Count() == 0)
                {
                    e.Cancel = true;
                    _errmsg = _resHelper.GetStringValue("ReaderService.ResNotMatch", "当前书籍包不包含资源；或者所导出的资源包和当前书籍不匹配。");
                    return;
                }

                // Only the first resource's commodity platform id is compared with the current
                // book's platform id.
                if (resList[0].res.commidity_platform_id != book.commidity.platform_id)
                {
                    e.Cancel = true;
                    _errmsg = _resHelper.GetStringValue("ReaderService.ResDoNotMatch", "所导出的资源包和当前书籍不匹配。");
                    return;
                }
            }

            // Each resource is written to the database, added to the book view and then added to
            // the local resource manager. An exception partway through keeps the earlier inserts
            // and is reported as an error.
            foreach (ResourceBase item in resList)
            {
                ResourceVo res = ResourceVo.FromEntity(item.res);
                _daoResource.InsertResourceData(res);
                BookCtrl book2 = BookReaderManager.Instance.GetInterface<IBook>(this._readerbz, FileDefineService.ReaderBookSvr) as BookCtrl;
                book2.AddResource(res);

                localResMgr.Insert(res);
            }
        }
        private void work_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            this._importNoticeDlg.Close();
            this._importNoticeDlg.Dispose();
            SuccessNoticeDlg _successdlg;
            // A worker exception takes priority over any cancellation message already stored.
            if (e.Error != null) _errmsg = e.Error.Message;
            if (e.Cancelled || e.Error != null)
            {
                using (MessageBoxDlg _errordlg = new MessageBoxDlg())
                {
                    _errordlg.InitialData(_errmsg, "", MessageBoxButtons.OK, MessageBoxDlgIcon.Error);
                    _errordlg.ShowDialog();
                }
            }
            else
            {
                _successdlg = new SuccessNoticeDlg(ImageResource.massageBigDlg_Msg_OK, _resHelper.GetStringValue("ReaderService.ImportResSuccess", "资源导入成功!"));
                _successdlg.StartPosition = FormStartPosition.CenterScreen;
                _successdlg.ShowDialog();
                // On success, the ImportCompleted event is raised first and then the per-call
                // handler runs, both after the success dialog is closed.
                OnImportCompleted();
                importHandler();
            }
        }

        /// <summary>
        /// Raised only after a successful import, not after a cancelled or failed one.
        /// </summary>
        public event EventHandler ImportCompleted;
        public void OnImportCompleted()
        {
            if (ImportCompleted != null) ImportCompleted(this, EventArgs.Empty);
        }
        public  void Dispose()
        {
            // Only the string helper is released. The static instance stays referenced and keeps
            // being returned by Instance.
            ResHelper_Dispose();
        }
    }
}
