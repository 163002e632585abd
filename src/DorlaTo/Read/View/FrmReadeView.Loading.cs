/*
 * Loads a book into bookCtrl and handles the events the reader raises while it runs.
 * bgworder_DoWork runs ReadBook on a background worker. ReadBook waits for the selected player
 * flag, then marshals onto the form's thread to decrypt the pages, load them and read the catalog.
 * bgworder_RunWorkerCompleted then schedules the chapter opening and sets up the toolbars for the
 * current BookViewMode. bookCtrl_LoadPageCompleteEvent lays the control out and starts a
 * one-second timer; that timer closes the opening dialog, unhooks the page-load handler and logs
 * the time measured from _ts1. The download and upload callbacks from ires and ires1 share
 * resdownlst, dalRes and m_CurrentCommidity with the other handlers, and FrmReadeView_Disposed
 * detaches them.
 */
using Unity;
using System;
using System.Collections.Generic;
using System.Resources;
using System.Threading;
using System.Windows.Forms;
using System.Drawing;
using System.Reflection;
using System.Xml.Linq;
using System.Linq;
using System.Web.Hosting;
using System.Web;
using System.IO;
using DorlaTo.ICore.ITransfer;
using DorlaTo.Common.Global;
using DorlaTo.Model.CommidityModel;
using DorlaTo.ICore;
using DorlaTo.ICore.IReader;
using DorlaTo.Platform.Core.MVVM;
using DorlaTo.Platform.ICore;
using DorlaTo.Read.Argment;
using DorlaTo.Read.Book;
using DorlaTo.Read.Controls;
using DorlaTo.Read.Dao;
using DorlaTo.Read.Delegate;
using DorlaTo.Read.Module;
using DorlaTo.Read.ResourceManager;
using DorlaTo.Read.Service;
using DorlaTo.Read.ToolBar.Services;
using DorlaTo.Read.ToolBar.View;
using DorlaTo.ModelService.CommidityCrypt;
using DorlaTo.ModelService.ServerDataService;
using DorlaTo.Model.Database;
using DorlaTo.Model.ResModel;
using DorlaTo.ModelService.Service;
using DorlaTo.Common.Catelog;
using DorlaTo.Common.CharHelper;
using System.ComponentModel;
using DorlaTo.Common.Controls;
using DorlaTo.Read.ResourceBranch.Service;
using DorlaTo.Define;
using DorlaTo.DataAccess.RawSql;
using RestSharp;
using Newtonsoft.Json;
using log4net;
using DorlaTo.BookPack;
using System.Diagnostics;
namespace DorlaTo.Read.View
{
    public partial class FrmReadeView : FrmViewBase, IReaderData
    {
        #region " --- 取消资源下载 -------------------------------- "
        /// <summary>
        /// Cancels every tracked download task whose Id equals the requested TaskID, using the task
        /// manager registered under the name "ResourceTaskManager". It does nothing if the manager
        /// or the tracked list is null.
        /// </summary>
        void bookCtrl_CancelDowloadRes(object sender, TaskIDEventArgs e)
        {
            IResourceFileManager taskManager = DorlaTo.Platform.Core.App.MyApp.ServiceLocator.GetInstance<IUnityContainer>().Resolve<IResourceFileManager>("ResourceTaskManager");

            if (taskManager == null || resdownlst == null)
                return;

            // The loop walks an array copy of resdownlst, not the live list, so it stays valid if
            // the list changes while tasks are being cancelled.
            ResourceFileTaskInf[] tasks = new ResourceFileTaskInf[resdownlst.Count];
            resdownlst.CopyTo(tasks);

            foreach (ResourceFileTaskInf task in tasks)
            {
                if (task.Id == e.TaskID)
                    taskManager.CancelBookTask(task);
            }
        }
        #endregion

        #region " --- 响应多媒体拆分书完成特效完成时间 -------------------------------- "
        /// <summary>
        /// An empty MarkData means no marked content, and the error window is shown only when
        /// _frmnoword exists. Any other MarkData opens the mark dialog.
        /// </summary>
        void bookCtrl_EventMarkWordComplete(object sender, MarkWordCompleteEventArgs e)
        {
            if (string.IsNullOrEmpty(e.MarkData.ToString()))
            {
                if (_frmnoword != null)
                {
                    bookCtrl.ClearMarkWord();

                    // A selection whose down and up points share an X or a Y has no area. For
                    // example, (10,20) to (10,50) returns after clearing the mark, and no error
                    // window appears.
                    if (e.PtDown.X == e.PtUp.X || e.PtDown.Y == e.PtUp.Y)
                        return;
                    _frmnoword.ShowErrWnd(e.PtDown);
                }
                else
                {
                }
            }
            else
            {
                // ShowDialog is modal, so the mark is cleared and local resources are reloaded
                // only after the user closes FrmMark.
                FrmMark _frmMark = new FrmMark();
                _frmMark.MarkWordArgs = e;

                _frmMark.FrmWinParent = this;
                _frmMark.ShowDialog();

                bookCtrl.ClearMarkWord();
                ReloadLocalResource(false);
            }
        }
        #endregion

        #region " --- 定义bookCtrl函数 -------------------------------- "
        void bookCtrl_DragEnter(object sender, DragEventArgs e)
        {
            Console.WriteLine("执行dragEnterEvent");
            bookCtrl.StartResDrag();
        }
        #endregion

        #region " --- 自制多媒体书 -------------------------------- "
        private void buttonPack_Click(object sender, EventArgs e)
        {
        }
        #endregion

        #region " --- 创建新的多媒体书 -------------------------------- "
        /// <summary>
        /// Creates a multimedia book from the current textbook and then reopens the reader module.
        /// Any exception from creation restores the cursor, shows the localized failure text
        /// followed by the exception message, and returns before any module switch.
        /// </summary>
        private void buttonNewMbook_Click(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;

            try
            {
                var commService = CommityService.Instance;
                TeachMatlModel currentTextbook = commService.CurrentCommidity.TeachMatlModel;
                MultimediaBookModel multimediaBook = commService.CreatNewMultimediaBook(currentTextbook);
            }
            catch (Exception ex)
            {
                Cursor = Cursors.Default;
                MessageBox.Show(_resHelper.GetStringValue("FrmReader.CreateBooks", "创建多媒体书失败: ") + ex.Message);
                return;
            }

            // The cursor is reset on both paths: here on success, and inside the catch on failure.
            Cursor = Cursors.Default;

            // On success, the reader module is clicked through the main view service first. The
            // form's own window handle is then passed to DestroyWindow.
            var serviceLocator = DorlaTo.Platform.Core.App.MyApp.ServiceLocator;
            var mainViewService = serviceLocator.GetInstance<IUnityContainer>().Resolve<IMainViewService>();
            mainViewService.PerformClick("moduleReader");

            //反加载窗体对象 
            DestroyWindow(Handle.ToInt32());
        }

        #endregion

        private void button1_Click_1(object sender, EventArgs e)
        {
            openResourceManagerViewMethod();

        }

        private void openResourceManagerViewMethod()
        {
        }
        #region --- 点击图标移动回调，更新资源表中对应的资源数据 ----
        /// <summary>
        /// Saves the resource carried by the icon-move event back to the resource table through
        /// dalRes.
        /// </summary>
        void bookCtrl_MoveToIcongroup(object sender, MoveToIconGroupEventArgs e)
        {
            dalRes.UpdateResource(e.Res);
        }
        #endregion

        #region " --- 响应多媒体拆分书完成特效完成时间 -------------------------------- "
        /// <summary>
        /// Runs after bookCtrl finishes loading pages. It starts the timer that closes the loading
        /// dialog, jumps to the last read page, and then lays out the control for the current mode.
        /// </summary>
        void bookCtrl_LoadPageCompleteEvent(object sender, EventArgs e)
        {
            closeAnimalWin();
            setLastReadPageIndex();


            // Preparation and Teaching follow the same steps: size the control, hide its content,
            // switch to single-page mode, and show it again. Every other mode simply docks the
            // control to fill the form.
            if (BookViewMode == BookViewMode.Preparation)
            {
                setBookCtrlLayout2();                   // 根据界面重新排布BookCtrl控件大小
                bookCtrl.HideBookComponent();
                // DoEvents lets queued window messages run between steps, so each change is
                // applied before the next one starts.
                Application.DoEvents();
                bookCtrl.SetSinglePageMode();           // 设置为单页
                Application.DoEvents();
                bookCtrl.ShowBookComponent();
                Application.DoEvents();
            }
            else if (BookViewMode == BookViewMode.Teaching)
            {
                setBookCtrlLayout2();                   // 根据界面重新排布BookCtrl控件大小
                bookCtrl.HideBookComponent();
                Application.DoEvents();
                bookCtrl.SetSinglePageMode();           // 设置为单页
                Application.DoEvents();
                bookCtrl.ShowBookComponent();
                Application.DoEvents();

            }
            else
            {
                setBookCtrlLayout2(true);
            }
        }

        #endregion

        #region --- 设置电子书的显示布局 ---
        /// <summary>
        /// 设置电子书的显示布局
        /// </summary>
        private void setBookCtrlLayout()
        {
            // Docking is turned off first; otherwise the Size and Location set below would be
            // overridden by the dock layout.
            this.bookCtrl.Dock = DockStyle.None;

            if (this.Height >= 800)
            {
                // At 800 px or taller, height is scaled by 1060/800 from the form height minus the
                // preparation bar. For example, a 900 px form with a 100 px bar gives 800*1060/800
                // = 1060. Width is whatever remains after the tab bar and 432 px.
                int h = (this.Height - this.barPreparation.Height) * 1060 / 800;
                int w = this.Width - resourceTabBar.Width - 432;
                this.bookCtrl.Size = new Size(w, h);
            }
            else
            {
                // Below 800 px, the current height is kept and the width is derived from it by the
                // same 1060/800 ratio. A 600 px height gives a width of 795.
                this.bookCtrl.Size = new Size(bookCtrl.Height * 1060 / 800, bookCtrl.Height);
            }

            // Centers the control in the area left of the tab bar and the 432 px strip, then
            // shifts it 10 px right. For example, a 1600 px form, a 200 px tab bar and a 900 px
            // control give (1600-200-432-900)/2+10 = 44.
            this.bookCtrl.Location = new Point((this.Width - resourceTabBar.Width - 432 - this.bookCtrl.Width) / 2 + 10, 0);

            this.bookCtrl.Invalidate();
        }

        /// <summary>
        /// 设置电子书的显示布局
        /// </summary>
        private void setBookCtrlLayout2(bool filled = false)
        {
            // With filled set, the control only docks to fill and no size or position is computed.
            if (filled)
            {
                this.bookCtrl.Dock = DockStyle.Fill;
            }
            else
            {
                if (this.Height >= 800)
                {
                    int h = (this.Height - this.barPreparation.Height) * 1060 / 800;
                    int w = this.Width - resourceTabBar.Width - 432;
                    this.bookCtrl.Size = new Size(w, h);
                }
                else
                {
                    this.bookCtrl.Size = new Size(bookCtrl.Height * 1060 / 800, bookCtrl.Height);
                }

                // Teaching centers the book over the whole form width. Other modes use the same
                // offset as setBookCtrlLayout, which leaves room for the tab bar and the 432 px
                // strip.
                if (BookViewMode == BookViewMode.Teaching) // 若为双页显示，需要设置书籍的位置
                {
                    this.bookCtrl.Location = new Point((this.Width - this.bookCtrl.Width) / 2, 0);
                }
                else
                {
                    this.bookCtrl.Location = new Point((this.Width - resourceTabBar.Width - 432 - this.bookCtrl.Width) / 2 + 10, 0);
                }


                this.bookCtrl.Invalidate();
            }
        }
        #endregion

        #region  --- 关闭加载画面 ---
        /// <summary>
        /// Makes the book visible and starts a 1000 ms Windows Forms timer whose tick runs on the
        /// form's thread. The timer is kept in no field, so closeOpenBookDlg_Tick recovers it from
        /// sender to stop it.
        /// </summary>
        private void closeAnimalWin()
        {
            this.bookCtrl.Visible = true;

            System.Windows.Forms.Timer t = new System.Windows.Forms.Timer();
            t.Tick += new EventHandler(closeOpenBookDlg_Tick);
            t.Interval = 1000;
            t.Start();
        }
        #endregion

        #region  --- 设置打开图书的最后观看页 ---
        /// <summary>
        /// Outside preparation books, jumps to the stored last_read_pageindex. Convert.ToInt32
        /// turns a null value into 0, and it throws OverflowException for values outside the int
        /// range.
        /// </summary>
        private void setLastReadPageIndex()
        {
            if (!(m_CurrentCommidity.MultimediaBookModel is DorlaTo.Model.CommidityModel.MultimediaBookPreparationModel))
            {
                long? lastReadPageIndex = this.m_CurrentCommidity.MultimediaBookModel.commidity.last_read_pageindex;
                this.bookCtrl.SetCurrentPageIndex(Convert.ToInt32(lastReadPageIndex));
            }
            else
            {
                MultimediaBookPreparationModel PrepareMultimediaBookModel = m_CurrentCommidity.MultimediaBookModel as MultimediaBookPreparationModel;
            }
        }
        #endregion 

        #region " --- 关闭打开图书对话框 -------------------------------- "
        /// <summary>
        /// Fires once. The timer is stopped first, so the dialog close and the log entry run a
        /// single time per load.
        /// </summary>
        private void closeOpenBookDlg_Tick(object sender, EventArgs e)
        {
            System.Windows.Forms.Timer t = sender as System.Windows.Forms.Timer;

            t.Enabled = false;
            t.Stop();

            CloseOpenDlg();
            // Detaching this handler stops later page loads from redoing the layout and starting
            // another close timer. A new delegate for the same method and target compares equal,
            // so removal works.
            bookCtrl.LoadPageCompleteEvent -= new LoadPageCompleteEventHandler(bookCtrl_LoadPageCompleteEvent);

            if (ShowAsRecBook)      // 以参考的方式展示
                bookCtrl.SetBookState(BookReaderState.BOOK_REFERENCE);

            // Minutes, Seconds and Milliseconds are components of the interval, not totals. For
            // example, 75.5 s is logged as 1, 15 and 500, and any hours are not shown.
            TimeSpan ts2 = new TimeSpan(DateTime.Now.Ticks);
            _logger.Info(string.Format("书籍加载总共花费时间：{0}分:{1}秒:{2}毫秒",
                ts2.Subtract(_ts1).Minutes,
                ts2.Subtract(_ts1).Seconds,
                ts2.Subtract(_ts1).Milliseconds));
        }

        #endregion

        #region " --- 运行来在工作线程中的任务完成时调用 -------------------------------- "

        /// <summary>
        /// Raised after bgworder_DoWork returns. The 300 ms chapter timer is started before the
        /// cancellation check, so the chapter still opens when loading was cancelled.
        /// </summary>
        private void bgworder_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            openChapterTimer.Interval = 300;
            openChapterTimer.Tick += new EventHandler(openChapterTimer_Tick);
            openChapterTimer.Start();
            switch (BookViewMode)
            {
                case BookViewMode.Preparation:
                    break;
                case BookViewMode.Teaching:
                    break;
            }
            // On cancellation the toolbars and mode-specific setup are skipped entirely.
            if (e.Cancelled)
                return;
            // 初始化工具条
            InitAllBars();
            // 根据书籍的类型不同初始化工具条
            switch (BookViewMode)
            {
                case BookViewMode.Teaching:
                    InitSubjectButtons(this.barTeaching);
                    SwitchBookViewMode(BookViewMode.Teaching, false);
                    // Teaching places the book in the center of the full form width, matching
                    // setBookCtrlLayout2 for this mode.
                    this.bookCtrl.Location = new Point((this.Width - this.bookCtrl.Width) / 2, 0); //书籍显示的位置
                    CreateTeachMap(BookViewMode);
                    break;
                case BookViewMode.Preparation:
                    ShowResource(ResType.sysResource);
                    this.resourceTabBar.Visible = true;
                    CreateTeachMap(BookViewMode);
                    InitSubjectButtons(this.barPreparation);
                    break;
                // Reading mode hides the preparation bar, the teaching bar and the resource tab
                // bar together.
                case BookViewMode.Reading:
                    bookCtrl.SetToReadingMode();

                    this.barPreparation.Visible = this.barTeaching.Visible = this.resourceTabBar.Visible = false;
                    break;
            }
        }
        #endregion

        #region " --- 打开章节定时器 -------------------------------- "
        /// <summary>
        /// Opens the chapter with null sender and arguments, then stops and disposes
        /// openChapterTimer. This timer therefore serves a single load.
        /// </summary>
        private void openChapterTimer_Tick(object sender, EventArgs e)
        {
            bookCtrl_OpenChapter(null, null);
            openChapterTimer.Stop();
            openChapterTimer.Dispose();
        }
        #endregion

        #region " --- 加载页面在工作线程中处理 -------------------------------- "
        /// <summary>
        /// Runs on the worker thread. A cancel requested before work starts sets e.Cancel, and
        /// bgworder_RunWorkerCompleted then sees Cancelled.
        /// </summary>
        private void bgworder_DoWork(object sender, DoWorkEventArgs e)
        {
            // 如果后台线程已经申请取消
            if (bgworder.CancellationPending)
            {
                // 则，设置取消
                e.Cancel = true;
            }
            else
            {
                // 读取文本
                ReadBook(e);
            }
        }
        #endregion

        #region " --- 读取文本 -------------------------------- "
        /// <summary>
        /// Waits on the worker thread, then does all loading inside Invoke because it touches
        /// bookCtrl. Invoke blocks the worker until the delegate returns, so the completion handler
        /// runs only after loading has finished or stopped. Cancellation is rechecked before
        /// decryption, after decryption and after page loading, and each check sets e.Cancel.
        /// </summary>
        private void ReadBook(DoWorkEventArgs e)
        {
            WaitForBookLoad();

            this.Invoke(new MethodInvoker(() =>
            {
                // With no current model, the delegate returns without setting e.Cancel, so the
                // completion handler still initializes the toolbars.
                if (m_CurrentCommidity.CurrentMatOrAssModel == null)
                    return;

                // 若publisher和subject为空，书籍设置为第一页
                if (string.IsNullOrEmpty(m_CurrentCommidity.CurrentMatOrAssModel.commidity.publisher) &&
                    string.IsNullOrEmpty(m_CurrentCommidity.CurrentMatOrAssModel.commidity.subject))
                {
                    m_CurrentCommidity.CurrentMatOrAssModel.def_page_index = 1;
                }
                else
                    m_CurrentCommidity.CurrentMatOrAssModel.def_page_index = 2;

                // The count passed to LoadPage is pagecount minus one; a pagecount of 120 gives
                // 119.
                int totalPageCount = Convert.ToInt32(m_CurrentCommidity.CurrentMatOrAssModel.pagecount) - 1;
                string bookDir = m_CurrentCommidity.CurrentMatOrAssModel.GetBookPageDir().Replace("\\", "/");

                TimeSpan ts1;

                if (bgworder.CancellationPending)
                {
                    e.Cancel = true;
                }
                else
                {
                    string bookXml = null;
                    // The worker and its arguments are passed in, so decryption can observe a
                    // cancel request.
                    bookXml = new CommidityDecrypt().DecryptBookPages(m_CurrentCommidity.CurrentMatOrAssModel, bgworder, e);

                    if (bgworder.CancellationPending)
                    {
                        e.Cancel = true;
                    }
                    else
                    {
                        // The control stays hidden until closeAnimalWin makes it visible after the
                        // page-complete event.
                        bookCtrl.Visible = false;

                        // This local ts1 times only LoadPage; the total load time logged at the
                        // end is measured from the _ts1 field.
                        ts1 = new TimeSpan(DateTime.Now.Ticks);

                        bookCtrl.LoadPage(bookXml, m_CurrentCommidity.CurrentMatOrAssModel.def_page_index, totalPageCount, "p");


                        TimeSpan ts3 = new TimeSpan(DateTime.Now.Ticks);
                        _logger.Info(string.Format("书籍页面加载时间花费时间：{0}分:{1}秒:{2}毫秒",
                        ts3.Subtract(ts1).Minutes,
                        ts3.Subtract(ts1).Seconds,
                        ts3.Subtract(ts1).Milliseconds));

                        int py, px;
                        // GetPageSize writes py first and then px, while SetBookSize takes px
                        // first.
                        GetPageSize(m_CurrentCommidity.CurrentMatOrAssModel.pagesize, out py, out px);

                        if (this.BookViewMode == BookViewMode.Preparation)
                        {
                            this.bookCtrl.SetBookSize(px / 2, py);
                        }
                        else
                        {
                            this.bookCtrl.SetBookSize(px, py);
                        }
                        bookCtrl.SetBookSize(px, py);

                        if (bgworder.CancellationPending)
                        {
                            e.Cancel = true;
                        }
                        else
                        {
                            // The catalog is read into _cps from the user's current chapter before
                            // the resource view is loaded.
                            _cps = CatelogHelper.GetInstance().LoadBookCatelog(m_CurrentCommidity.CurrentMatOrAssModel.UserCurrentChapter);
                            LoadResourceViewMethod();
                        }
                    }
                }
            }));
        }

        /// <summary>
        /// Sleeps 200 ms and calls itself again until the loaded flag for the selected player is
        /// set. It returns at once for any other player name, and it runs on the worker thread, so
        /// the form is not blocked.
        /// </summary>
        private void WaitForBookLoad()
        {
            if (GlobalVariant.Instance.PlayerName == "FlashPlayer1" && !GlobalVariant.Instance.Player1Loaded)
            {
                Thread.Sleep(200);
                WaitForBookLoad();
            }
            else if (GlobalVariant.Instance.PlayerName == "FlashPlayer2" && !GlobalVariant.Instance.Player2Loaded)
            {
                Thread.Sleep(200);
                WaitForBookLoad();
            }
        }
        #endregion

        #region " --- 资源任务取消执行函数 -------------------------------- "
        /// <summary>
        /// Handles a cancelled download. An unknown task Id or a null Param is only logged. Only
        /// ResourceDownloadArgs with a guid equal to the task Id is removed from tracking and has
        /// its placeholder deleted from bookCtrl by downloadVo id and indexId.
        /// </summary>
        private void ires1_TaskCancel(object sender, ResourceTaskEventArgs e)
        {
            ResourceFileTaskInf task = FindResourceFileTaskInfByID(e.ResourceFileTaskInf.Id);

            if (task == null ||task.Param == null ) 
            {
                _logger.InfoFormat(_resHelper.GetStringValue("FrmReader.DownloadCancel", "资源下载取消，任务ID未找到 ") + "{0}", e.ResourceFileTaskInf.Id);
                return;
            }

            if (task.Param is ResourceDownloadArgs)
            {
                ResourceDownloadArgs arg = (ResourceDownloadArgs)task.Param;

                if (arg.guid != e.ResourceFileTaskInf.Id)
                    return;
                RemoveResourceFileTask(task);
                bookCtrl.DeleteDownload(arg.downloadVo.id, arg.downloadVo.indexId);
            }
        }
        #endregion

        #region " --- 删除书签 -------------------------------- "
        /// <summary>
        /// Fetches the bookmark record for the user, the book and the page index before
        /// DeleteBookMark runs, so the open chapter form receives the record to remove.
        /// </summary>
        void bookCtrl_DeleteMark(object sender, DeleteBookMarkArgs e)
        {
            DalBookMark bookmarkHelper = new DalBookMark();
            book_mark dd = bookmarkHelper.QueryMark(GlobalVariant.Instance.User.id,
                                                    m_CurrentCommidity.MultimediaBookModel.commidity.id,
                                                    e.Index);
            if (_frmChapter != null)
                _frmChapter.DeleteMark(dd);

            m_readerSvr.DeleteBookMark(GlobalVariant.Instance.User.id,
                m_CurrentCommidity.MultimediaBookModel.commidity.id, e.Index);
        }
        #endregion

        #region " --- 窗体Dispose对象 解除注册软的事件观察者-------------------------------- "
        /// <summary>
        /// Detaches the task and bookCtrl handlers so these sources no longer call into the
        /// disposed form. ResHelper_Dispose runs only when bookCtrl is not null, whereas
        /// DisposedReference runs in every case.
        /// </summary>
        private void FrmReadeView_Disposed(object sender, EventArgs e)
        {
            //--- 解除事件观察者
            if (ires != null)
                ires.TaskCompeleted -= ires_TaskCompeleted;

            if (ires1 != null)
            {
                ires1.TaskCompeleted -= ires1_TaskCompeleted;
                ires1.TaskCancel -= ires1_TaskCancel;
                if (ires != null)
                    ires.TaskCompeleted -= ires_TaskCompeleted;
            }

            if (bookCtrl != null)
            {
                //--- 取消订阅的事件
                bookCtrl.CancelDowloadResEvent -= bookCtrl_CancelDowloadRes;
                bookCtrl.DeleteMark -= bookCtrl_DeleteMark;
                bookCtrl.EventMarkWordComplete -= bookCtrl_EventMarkWordComplete;
                bookCtrl.ShortCutCompleteEvent -= bookCtrl_ShortCutCompleteEvent;
                bookCtrl.MovieLoadCompleteEvent -= bookCtrl_MovieLoadCompleteEvent;
                bookCtrl.MouseRightClick -= bookCtrl_MouseRightClick;
                bookCtrl.ResourceClick -= bookCtrl_ResourceClick;
                bookCtrl.ReferenceBookPage -= bookCtrl_ReferenceBookPage;
                bookCtrl.ZoomwinMinimumEvent -= bookCtrl_ZoomwinMinimum;
                bookCtrl.Dispose();

                ResHelper_Dispose();

            }

            DisposedReference();
        }
        #endregion

        #region " --- 资源任务完成讲所下载的资料增加到资源数据库中并复制到当前书的book/resource目录下 -------------------------------- "
        /// <summary>
        /// Finishes a download. The tracked task is removed and the success is recorded. A file of
        /// type "other" is decrypted in place. The file then gets a new resource id and is copied
        /// into the user's resource directory, and the row is inserted. Finally bookCtrl, the local
        /// resource manager and the resource list are updated, and the book is marked as changed.
        /// </summary>
        void ires1_TaskCompeleted(object sender, ResourceTaskEventArgs e)
        {
            try
            {
                ResourceFileTaskInf task = FindResourceFileTaskInfByID(e.ResourceFileTaskInf.Id);

                if (task == null)
                    return;

                // A direct cast: a Param of another type throws, and the catch below logs the
                // exception.
                ResourceDownloadArgs arg = (ResourceDownloadArgs)task.Param;

                if (arg.guid != e.ResourceFileTaskInf.Id)
                    return;

                RemoveResourceFileTask(task);

                //资源下载成功记录
                ResourceSearchService.DownloadResourceSucessed(GlobalVariant.Instance.User.account,
                    arg.resId,
                    arg.vo.userPlatformId,
                    arg.orgId,
                    arg.orgName,
                    arg.resLibId,
                    1);

                //从已加密为载体的地方下载的资源, 需要先解密成文件对象
                if (arg.downloadType == "other")
                    AES128DecryptFile(arg.filename, arg.filename);

                // Timestamps use the sortable "s" format (yyyy-MM-ddTHH:mm:ss), and lastChangeTime
                // starts equal to createTime.
                arg.vo.id = DorlaTo.Platform.Core.App.MyApp.ServiceLocator.GetInstance<IDataBaseTools>("DBTools").GetPid("resource");
                arg.vo.size = new FileInfo(arg.filename).Length;
                arg.vo.createTime = DateTime.Now.ToString("s");
                arg.vo.lastChangeTime = arg.vo.createTime;
                arg.vo.userPlatformId = GlobalVariant.Instance.User.id;

                // The directory string is concatenated directly, so it must end with a separator.
                // An id of 42 and resType mp4 give "<dir>42.mp4".
                string targetFileName = string.Format("{0}{1}.{2}", GlobalVariant.Instance.UserCurrentResDir, arg.vo.id, arg.vo.resType);

                CopyFile(arg.filename, targetFileName);

                arg.vo.filename = Path.GetFileName(targetFileName);
                // The stored path is relative to the book folder, for example
                // mbook_<commidityPlatformId>\resource\42.mp4 on Windows.
                arg.vo.path = Path.Combine("mbook_" + arg.vo.commidityPlatformId, "resource", arg.vo.filename);
                dalRes.InsertResourceData(arg.vo);
                bookCtrl.ReplaceDownload(arg.downloadVo.id, arg.vo); //如果bookctrl 里原来是资源中心的图标，替换成局部图标
                //资源，将下载好的资源拖入资源栏
                ILocalResourceManager localResManager = BookReaderManager.Instance.GetInterface<ILocalResourceManager>(tab, FileDefineService.ReaderResSvr);
                localResManager.ReplaceResouce(arg.vo);

                ReloadLocalResource(false);
                CommityService.Instance.Altered = true;
            }
            catch (Exception ex)
            {
                _logger.Error("ires1_TaskCompeleted", ex);
            }
        }
        #endregion

        #region " --- 资源任务完成添加用得是COM组件中得数据库操作而不是直接通过阅读器中得数据库 -------------------------------- "
        /// <summary>
        /// Handles a finished upload. A non-null service result is passed as a string, with Param
        /// cast to ResourceUploadArgs, and the returned bool is not used. A null Resource stops
        /// here; otherwise the resource is added with the book id, the page mode and _pages.
        /// </summary>
        void ires_TaskCompeleted(object sender, ResourceTaskEventArgs e)
        {
            if (e.ResourceFileTaskInf.FileTransferInf.resultToService != null)
                UploadCompeletedMethod(e.ResourceFileTaskInf.FileTransferInf.resultToService.ToString(),
                                       (ResourceUploadArgs)e.ResourceFileTaskInf.Param);

            if (e.ResourceFileTaskInf.Resource == null)
                return;

            m_readerSvr.AddNetResouce((resource)e.ResourceFileTaskInf.Resource,
                m_CurrentCommidity.MultimediaBookModel.commidity.id, "", bookCtrl.GetPageMode(), _pages.ToArray());
        }
        #endregion

        #region --- 适配上传回调函数 ---
        /// <summary>
        /// 资源完成后处理
        /// </summary>
        /// <param name="fileurl"></param>
        /// <param name="argsParam"></param>
        /// <returns></returns>
        public bool UploadCompeletedMethod(string fileurl, ResourceUploadArgs argsParam)
        {
            // Calls the method named "UploadCompeleted" through the product project's
            // InvokeBranchMethod. The result is unboxed to bool, so a null or non-bool return
            // throws here.
            return (bool)GlobalVariant.Instance.ProductProject.InvokeBranchMethod(this, "UploadCompeleted", new object[] { fileurl, argsParam });
        }
        #endregion

        #region --- 上传资源处理函数 ---
        /// <summary>
        /// Returns true without doing any work.
        /// </summary>
        public bool UploadCompeleted(string fileurl, ResourceUploadArgs argsParam)
        {
            return true;
        }
        #endregion

        #region --- 上传特定实现 ---
        /// <summary>
        /// 资源完成后处理--特定实现
        /// </summary>
        /// <param name="fileurl"></param>
        /// <param name="argsParam"></param>
        /// <returns></returns>
        public bool UploadCompeleted_selbevex(string fileurl, ResourceUploadArgs argsParam)
        {
            // Builds a key from publisher, phase, subject, grade_level, fascicule and book title
            // joined by commas, such as "A,B,C,D,E,T". A null code from the matcher skips
            // SaveResource.
            UploadUrlModel uploadResult = null;
            String str_name = GlobalVariant.Instance.MbookAttribute.publisher + "," +
                GlobalVariant.Instance.MbookAttribute.phase + "," +
                GlobalVariant.Instance.MbookAttribute.subject + "," +
                GlobalVariant.Instance.MbookAttribute.grade_level + "," +
                GlobalVariant.Instance.MbookAttribute.fascicule + "," +
                GlobalVariant.Instance.Book.title;
            string code = MetcherSELBEVEX.GetMatcherValue(str_name);
            if (code!=null)
            {
                // Exceptions from SaveResource are swallowed, which leaves uploadResult null and
                // leads to the failure branch.
                try
                {
                    uploadResult = _selbevexSerivce.SaveResource(MetcherSELBEVEX.GetResourceType(argsParam.vo.resType), argsParam.vo.title,
                                    _service.Shareto, GlobalVariant.Instance.MbookAttribute.id, code,
                                    fileurl, GlobalVariant.Instance.User.remoteToken, argsParam.vo.resContentTypeName);
                }
                catch (Exception)
                { }
            }
            // Success requires a non-null result whose ret_code is exactly "10000"; any other case
            // shows the failure notice and returns false.
            if ((uploadResult != null) && (uploadResult.ret_code == "10000"))
            {
                // The notification is created through Invoke on the form's thread, which blocks
                // this caller until the window is shown.
                Invoke(new MethodInvoker((() =>
                {
                    Notification f = new Notification(string.Format(_resHelper.GetStringValue("ReadBookServiceHelper.Resources", "资源") + "\"{0}\"" + _resHelper.GetStringValue("ReadBookServiceHelper.adduploadedlist", "上传成功!"), argsParam.vo.title));
                    f.TopMost = true;
                    f.Show();
                })));

                return true;
            }
            else
            {
                // Logs ret_msg when a result exists, and null when SaveResource was skipped or
                // failed.
                _logger.Debug("Nordwin---save_resource:" + (uploadResult != null ? uploadResult.ret_msg : null));
                Invoke(new MethodInvoker((() =>
                {
                    Notification f = new Notification(string.Format(_resHelper.GetStringValue("ReadBookServiceHelper.Resources", "资源") + "\"{0}\"" + _resHelper.GetStringValue("ReadBookServiceHelper.UploadFailed", "上传失败!"), argsParam.vo.title));
                    f.TopMost = true;
                    f.Show();
                })));
                return false;
            }

        }
        #endregion

        #region " --- 截图完成响应函数 -------------------------------- "
        /// <summary>
        /// Outside reference mode, the capture opens the modal FrmScreenCut. Its arguments copy the
        /// event's data, page and window corners, with the down and up points taken from
        /// FileDefineService.MarkWordParam. In reference mode, the capture is converted to an
        /// image, a notice is shown and the image is copied to the clipboard. Both paths then clear
        /// the mark and reload local resources.
        /// </summary>
        void bookCtrl_ShortCutCompleteEvent(object sender, ShortCutCompleteEventArgs e)
        {
            if (!ShowAsRecBook)
            {
                FrmScreenCut f = new FrmScreenCut();

                MarkWordCompleteEventArgs args = new MarkWordCompleteEventArgs();
                args.MarkData = e.Data;
                // MarkModel is false for screen captures.
                args.MarkModel = false;
                args.Page = e.Page;
                args.PtDown = FileDefineService.MarkWordParam.PtDown;
                args.PtUp = FileDefineService.MarkWordParam.PtUp;

                args.WinX = e.WinX;
                args.WinY = e.WinY;
                args.WinX2 = e.WinX2;
                args.WinY2 = e.WinY2;

                f.MarkWordArgs = args;

                f.FrmWinParent = this;
                f.ShowDialog();

            }
            else
            {
                Image img = FileDefineService.BytesToBitmap(e.Data);
                using (MessageBoxDlg dlg = new MessageBoxDlg())
                {
                    dlg.InitialData(_resHelper.GetStringValue("FrmReader.CopeMsg", "已经复制到系统剪贴板！"), "提示", MessageBoxButtons.OK, MessageBoxDlgIcon.OK);
                    dlg.Show(this);
                }

                Clipboard.SetImage(img);
            }

            bookCtrl.ClearMarkWord();
            ReloadLocalResource(false);
        }
        #endregion

        #region " --- picBookView_ReferenceBookPage -------------------------------- "
        /// <summary>
        /// Copies the captured page image to the clipboard, then shows a notice that it has been
        /// copied.
        /// </summary>
        void bookCtrl_ReferenceBookPage(object sender, ShortCutCompleteEventArgs e)
        {
            Image img = FileDefineService.BytesToBitmap(e.Data);
            Clipboard.SetImage(img);
            using (MessageBoxDlg dlg = new MessageBoxDlg())
            {
                dlg.InitialData(_resHelper.GetStringValue("FrmReader.CopeMsg", "已经复制到系统剪贴板！"), "提示", MessageBoxButtons.OK, MessageBoxDlgIcon.OK);
                dlg.Show(this);
            }
        }
        #endregion

    }
}
