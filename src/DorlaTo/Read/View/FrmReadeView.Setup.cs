/*
 * Sets up the reader form's toolbars, pop-up forms and supporting services, and provides helpers
 * for chapters, files, context menus and child windows. initReader registers the book control, the
 * resource managers, a bottom bar and the form itself with BookReaderManager under a key made from
 * the form's hash code. It then calls AddToolBar and AddEventHandler, which subscribe to
 * book-control, context-menu, host-change and download-task events. InitAllBars and
 * SwitchBookViewMode show the preparation, teaching or system bar and move bookCtrl to match the
 * BookViewMode. Shared state includes m_CurrentCommidity, the _pages list sent to the face query,
 * the download list resdownlst (always used under a lock), and the static _resHelper, which is
 * created lazily.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using DorlaTo.Platform.Core;
using DorlaTo.Platform.Core.App;
using DorlaTo.Platform.Util;
using DorlaTo.Common.Global;
using DorlaTo.Common;
using DorlaTo.Read.Controls;
using System.Drawing;
using System.Threading;
using DorlaTo.Common.Controls;
using DorlaTo.Read.Module;
using DorlaTo.ICore.IReader;
using DorlaTo.Model.ResModel;
using DorlaTo.Model.ResModel.Vo;
using DorlaTo.Common.FileHelper;
using DorlaTo.Common.Extension;
using DorlaTo.Read.Book;
using DorlaTo.ICore;
using DorlaTo.Model.CommidityModel;
using DorlaTo.Common.Catelog;
using DorlaTo.Platform.ICore;
using System.ComponentModel;
using DorlaTo.Platform.Error;
using DorlaTo.Model.Database;
using DorlaTo.Read.ResourceManager;
using DorlaTo.ModelService.Service;
using DorlaTo.ICore.ITransfer;
using DorlaTo.CustomControl.Controls.CommonBaseDlg;
using DorlaTo.ModelService.CommidityQueueImp;
using DorlaTo.Read.ToolBar;
using DorlaTo.Common.CharHelper;
using DorlaTo.Common.Crypto;
using DorlaTo.Read.ToolBar.Services;
using DorlaTo.Common.Res;
using DorlaTo.Common.XmlHelper;
using Unity;
using DorlaTo.ModelService.ResAction;
using DorlaTo.Read.ToolBar.AppCode;
using System.Drawing.Imaging;
using System.Reflection;
using DorlaTo.Platform.Core.MVVM;

namespace DorlaTo.Read.View
{
    public partial class FrmReadeView : FrmViewBase, IReaderData
    {
        #region 教学导航(教学环节)
        private void ShowTeachingNavigationForm()
        {
            // Resources are queried by user id, book commodity id and current page index. A null
            // or empty result shows a warning dialog and returns before the navigation form is
            // created or shown.
            List<resource> resIds = dalRes.QueryResource(GlobalVariant.Instance.User.id, m_CurrentCommidity.MultimediaBookModel.commidity.id, bookCtrl.GetCurrentPageIndex());
            if (resIds == null || resIds.Count == 0)
            {
                MessageBoxDlg msgdlg = new MessageBoxDlg();
                msgdlg.InitialData("当前页面中没有资源", "提示", MessageBoxButtons.OK, MessageBoxDlgIcon.Warning);
                msgdlg.ShowDialog();
                return;
            }
            // The navigation form is created only once and then reused. Each call sets its service
            // helper, size, position and resource list again.
            if (frmTeachingNavigation == null)
            {
                frmTeachingNavigation = new FrmTeachingNavigation();
            }
            frmTeachingNavigation.ReadBookServiceHelper = m_readerSvr;
            frmTeachingNavigation.Width = this.Width;
            // The form spans the full width, so X is 0, and its bottom edge sits on top of
            // barPreparation. Example: Height 1080, bar height 55 and form height 200 give Y =
            // 1080 - 55 - 200 = 825.
            frmTeachingNavigation.Location = new Point((Width - frmTeachingNavigation.Width) / 2, Height - barPreparation.Height - frmTeachingNavigation.Height);
            frmTeachingNavigation.LoadResourceList(resIds);
            // Processes queued window messages after the list is loaded and before the form is
            // shown.
            Application.DoEvents();
            frmTeachingNavigation.Show();
        }
        #endregion

        #region //生字词
        private void ShowLearnWordForm()
        {
            if (frmChineseWord == null)
            {
                frmChineseWord = new FrmChineseWord();
            }
            // Assumes the current book model is a MultimediaBookPreparationModel. With any other
            // type, the `as` cast yields null and reading CurrentChapter throws.
            String chapterId = (m_CurrentCommidity.MultimediaBookModel as MultimediaBookPreparationModel).CurrentChapter.pid;
            // New words are fetched by the chapter's pid, not by page index as in the navigation
            // form above.
            WordSearchResult result = JSonRequest.JSonRequest.GetWordsByChapterID(chapterId);
            // A null result or an empty wordsList is logged and reported, then the method returns.
            // The form created above stays alive but hidden and is reused on the next call.
            if (result == null || result.wordsList.Count == 0)
            {
                _logger.Warn("结果为空");
                MessageBoxDlg msgdlg = new MessageBoxDlg();
                msgdlg.InitialData("当前页面中没有生字", "提示", MessageBoxButtons.OK, MessageBoxDlgIcon.Warning);
                msgdlg.ShowDialog();
                return;
            }

            frmChineseWord.Width = this.Width;
            // Uses the same placement as the navigation form: full width, just above
            // barPreparation. Size and location are set before the two Adjust calls and before the
            // word list is assigned and loaded.
            frmChineseWord.Location = new Point((Width - frmChineseWord.Width) / 2, Height - barPreparation.Height - frmChineseWord.Height);
            frmChineseWord.AdjustBottonsLocation();
            frmChineseWord.AdjustPanelLocation();
            frmChineseWord.WordList = result.wordsList;
            frmChineseWord.LoadWordList();
            frmChineseWord.Show();
        }
        #endregion

        #region 加载控件资源

        /// <summary>
        /// Each caption is looked up by a "FrmReader.&lt;control&gt;.Text" key, with the built-in
        /// text passed as the second argument. It reads the _resHelper field directly rather than
        /// the ResHelper property, so the helper must already exist when this runs.
        /// </summary>
        private void SetBranchResource()
        {
            loadBook.Text = _resHelper.GetStringValue("FrmReader.loadBook.Text", "打开教材");
            prePage.Text = _resHelper.GetStringValue("FrmReader.prePage.Text", "上一页");
            nextPage.Text = _resHelper.GetStringValue("FrmReader.nextPage.Text", "下一页");
            oprateState.Text = _resHelper.GetStringValue("FrmReader.oprateState.Text", "绘制");
            drawState.Text = _resHelper.GetStringValue("FrmReader.drawState.Text", "直线");
            drawParam.Text = _resHelper.GetStringValue("FrmReader.drawParam.Text", "设置笔画");
            loadResBtn.Text = _resHelper.GetStringValue("FrmReader.loadResBtn.Text", "加载资源");
            btnpagemod.Text = _resHelper.GetStringValue("FrmReader.btnpagemod.Text", "切换模式");
            tlshot.Text = _resHelper.GetStringValue("FrmReader.tlshot.Text", "转成热区");
            tlsdelres.Text = _resHelper.GetStringValue("FrmReader.tlsdelres.Text", "删除资源");
            buttonNewMbook.Text = _resHelper.GetStringValue("FrmReader.buttonNewMbook.Text", "新建多媒体书");
            buttonPack.Text = _resHelper.GetStringValue("FrmReader.buttonPack.Text", "多媒体书打包及上传");
            button1.Text = _resHelper.GetStringValue("FrmReader.button1.Text", "打开资源管理器");
        }

        /// <summary>
        /// The helper is static, so every instance of the form shares one. It is created on first
        /// read and created again on the next read after ResHelper_Dispose clears it.
        /// </summary>
        static StringDataHelper ResHelper
        {
            get
            {
                if (_resHelper == null)
                    _resHelper = new StringDataHelper("FrmReader");
                return _resHelper;
            }
        }

        /// <summary>
        /// Disposing the static helper affects every instance of the form. Nulling it lets the
        /// ResHelper getter build a fresh one later.
        /// </summary>
        private void ResHelper_Dispose()
        {
            if (_resHelper != null)
                _resHelper.Dispose();
            _resHelper = null;
        }
        #endregion

        #region 底部模式切换

        /// <summary>
        /// Only Preparation and Teaching change the layout. Any other mode falls through the switch
        /// and only pumps messages. showBackButton is read only in the Teaching branch.
        /// </summary>
        private void SwitchBookViewMode(BookViewMode mode, bool showBackButton)
        {
            switch (mode)
            {
                case BookViewMode.Preparation:
                    {
                        BookViewMode = BookViewMode.Preparation;
                        barPreparation.Visible = true;
                        barTeaching.Visible = false;
                        picBarOpener.Visible = false;
                        resourceTabBar.Visible = true;
                        InitSubjectButtons(barPreparation);
                        barPreparation.BringToFront();
                        // In preparation mode the book is centred in the width left after
                        // resourceTabBar and a fixed 432, then shifted 10 right. Example: Width
                        // 1920, tab bar 36 and book 800 give (1920 - 36 - 432 - 800) / 2 + 10 =
                        // 336.
                        this.bookCtrl.Location = new Point((this.Width - resourceTabBar.Width - 432 - bookCtrl.Width) / 2 + 10, 0);
                        // The resource panel may not exist yet, so it is shown only when non-null.
                        if (resource != null)
                        {
                            resource.Show();
                        }
                        break;
                    }
                case BookViewMode.Teaching:
                    {
                        BookViewMode = BookViewMode.Teaching;
                        barPreparation.Visible = false;
                        barTeaching.Visible = true;
                        resourceTabBar.Visible = false;
                        InitSubjectButtons(barTeaching);
                        picBarOpener.Visible = true;
                        picBarOpener.Image = ImageResource.read_bottomToolbar_barcollapsed;
                        // The opener picture is centred horizontally and sits just above
                        // barTeaching. Example: Width 1920, picture 100x20, Height 1080 and bar 55
                        // give the point (910, 1005).
                        picBarOpener.Location = new Point((this.Width - picBarOpener.Width) / 2, this.Height - picBarOpener.Height - this.barTeaching.Height);
                        picBarOpener.BringToFront();
                        barTeaching.BringToFront();
                        // The teaching bar's back button follows showBackButton on every switch,
                        // so an earlier true is cleared by a later false.
                        if (showBackButton)
                        {
                            barTeaching.btnBack.Visible = true;
                        }
                        else
                        {
                            barTeaching.btnBack.Visible = false;
                        }
                        // In teaching mode the book is centred over the full width. Example: (1920
                        // - 800) / 2 = 560.
                        this.bookCtrl.Location = new Point((this.Width - bookCtrl.Width) / 2, 0);
                        if (resource != null)
                        {
                            resource.Hide();
                        }
                        break;
                    }
            }
            // Pumps pending window messages after the controls have been moved and shown or
            // hidden.
            Application.DoEvents();
        }

        /// <summary>
        /// Acts only in preparation mode. It reads resource.isChange without a null check, so the
        /// resource panel must exist whenever this runs in that mode.
        /// </summary>
        private void AdjustBookCtrlLocation()
        {
            if (this.BookViewMode == BookViewMode.Preparation)
            {
                // Layout is suspended while the book moves. ResumeLayout(false) resumes it without
                // forcing an immediate layout pass.
                this.bookCtrl.SuspendLayout();
                // If isChange is false, the book is centred over the whole form. Otherwise it uses
                // the same narrowed formula as SwitchBookViewMode's preparation branch.
                if (!resource.isChange)
                {
                    bookCtrl.Location = new Point((Width - bookCtrl.Width) / 2, 0);
                }
                else
                    bookCtrl.Location = new Point((this.Width - resourceTabBar.Width - 432 - bookCtrl.Width) / 2 + 10, 0);
                this.bookCtrl.ResumeLayout(false);
            }
        }
        #endregion

        #region 工具栏

        /// <summary>
        /// Sizes the resource tab strip and the bottom bars and hooks close and minimize on all
        /// three bars. It then shows the bar set for the BookViewMode taken from GlobalVariant. On
        /// every bar, close ends in bookCtrl_ReturnToShelf and minimize ends in bookCtrl_MinWindow.
        /// </summary>
        private void InitAllBars()
        {
            // The tab bar is a 36-pixel strip on the right edge, running from the top down to the
            // preparation bar.
            resourceTabBar.Size = new Size(36, this.Height - barPreparation.Height);
            resourceTabBar.Location = new Point(Width - resourceTabBar.Width, 0);
            resourceTabBar.BringToFront();
            //初始化备课模式
            barPreparation.OnClose += new EventHandler<EventArgs>((sener, e) =>
            {
                //提示用户是否保存课件
                if (String.IsNullOrEmpty(CurrentCommidity.MultimediaBookModel.commidity.last_read_time)
                    && DorlaTo.CustomControl.Controls.CommonBaseDlg.MessageBoxEx.Show("当前课件是否保存?", "系统提示", MessageBoxButtons.YesNo, MessageBoxDlgIcon.Question) != System.Windows.Forms.DialogResult.Yes)
                {
                    // Reached only when the commodity has no last_read_time and the save prompt is
                    // not answered Yes. If last_read_time is already set, the && skips the prompt
                    // and goes to the save branch. The stored record is re-read to check whether
                    // it was saved meanwhile.
                    BookModel current = _icommityService.FindCommityByid(CurrentCommidity.MultimediaBookModel.commidity.id);
                    if (current == null || String.IsNullOrEmpty(current.commidity.last_read_time))
                    {
                        // The queued unsaved courseware is deleted only if the stored copy is
                        // missing or still unread and the queued item has the same id as the open
                        // book.
                        if (CommidityQueue.Instance.NotSaveCourseware != null
                            && CurrentCommidity.MultimediaBookModel.commidity.id.Equals(CommidityQueue.Instance.NotSaveCourseware.commidity.id))
                        {
                            current = CommidityQueue.Instance.NotSaveCourseware;
                            _icommityService.DeletCommity(current);
                        }
                    }
                }
                else
                {
                    // Runs for a Yes answer or an already-read book. It moves any pending unsaved
                    // courseware into TachMatlPreparationModelist and clears the NotSaveCourseware
                    // slot.
                    ShowSaveSucces();
                    if (CommidityQueue.Instance.NotSaveCourseware != null)
                    {
                        CommidityQueue.Instance.TachMatlPreparationModelist.Add(CommidityQueue.Instance.NotSaveCourseware);
                        CommidityQueue.Instance.NotSaveCourseware = null;
                    }
                }
                // Both branches end by returning to the shelf, so closing the preparation bar
                // always leaves the book.
                bookCtrl_ReturnToShelf(bookCtrl, System.EventArgs.Empty);
            });
            barPreparation.OnMinimize += new EventHandler<EventArgs>((sener, e) =>
            {
                bookCtrl_MinWindow(bookCtrl, System.EventArgs.Empty);
            });

            //初始化授课模式
            barTeaching.OnClose += new EventHandler<EventArgs>((sener, e) =>
            {
                bookCtrl_ReturnToShelf(bookCtrl, System.EventArgs.Empty);
            });

            barTeaching.OnMinimize += new EventHandler<EventArgs>((sener, e) =>
            {
                bookCtrl_MinWindow(bookCtrl, System.EventArgs.Empty);
            });
            //初始化系统模式
            barSystem.OnClose += new EventHandler<EventArgs>((sener, e) =>
            {
                bookCtrl_ReturnToShelf(bookCtrl, System.EventArgs.Empty);
            });

            barSystem.OnMinimize += new EventHandler<EventArgs>((sener, e) =>
            {
                bookCtrl_MinWindow(bookCtrl, System.EventArgs.Empty);
            });
            // The teaching and preparation bars share one colour and a 55-pixel height and sit in
            // the same spot at the bottom. Visibility decides which one is seen.
            barTeaching.BackColor = barPreparation.BackColor = DorlaTo.Read.Controls.Constant.BottomToolBar.BottomToolBarBackColor;
            barTeaching.Size = barPreparation.Size = new Size(this.Width, 55);
            barPreparation.Location = barTeaching.Location = new Point(0, this.Height - 55);
            // The two bars raise mode changes with different argument types, so each gets its own
            // handler.
            barTeaching.ModeChange += new EventHandler<ModeChangeArg>(bottomtool_ModeChange);
            barPreparation.ModeChange += new EventHandler<PreparationBarModeChangedArg>(barPreparation_ModeChange);
            BottomToolBarVisible = true;
            // The mode is read from the global setting and written to the backing field. The
            // switch below then lays out for that mode.
            bookViewMode = GlobalVariant.Instance.BookViewMode;
            switch (BookViewMode)
            {
                case BookViewMode.Preparation:
                    {
                        barTeaching.Visible = false;
                        barPreparation.Visible = true;
                        barPreparation.AdjustButtonLocation();
                        barPreparation.BringToFront();
                        picBarOpener.Visible = true;
                        picBarOpener.Visible = false;
                        barSystem.Visible = false;
                        break;
                    }
                case BookViewMode.Teaching:
                    {
                        barTeaching.Visible = true;
                        barTeaching.Visible = false;

                        barTeaching.AdjustButtonLocation();
                        barTeaching.BringToFront();
                        picBarOpener.Visible = false;
                        picBarOpener.Visible = true;
                        picBarOpener.Image = ImageResource.read_bottomToolbar_barcollapsed;
                        picBarOpener.Location = new Point((this.Width - picBarOpener.Width) / 2, this.Height - picBarOpener.Height - this.barTeaching.Height);

                        barSystem.Visible = false;
                        break;
                    }
                // Reading mode uses only the 80-wide system bar, placed 15 pixels in from the
                // right at the bottom. It also removes this form's drag-enter and drag-drop
                // handlers from bookCtrl.
                case BookViewMode.Reading:
                    {
                        barSystem.Width = 80;
                        barSystem.Location = new Point(this.Width - barSystem.Width - 15, this.Height - barSystem.Height);
                        barSystem.Visible = true;
                        barSystem.BringToFront();
                        this.bookCtrl.DragDrop -= new DragEventHandler(bookCtrl_DragDrop);
                        this.bookCtrl.DragEnter -= new DragEventHandler(bookCtrl_DragEnter);
                        AdjustZoomwinMaxPos();
                        break;
                    }
                // Any other mode leaves every bar as it is.
                default:
                    break;
            }
        }

        private void setToolbarSize_zaldenex()
        {
        }

        #endregion

        #region Local资源

        /// <summary>
        /// Reloads only when the resource panel exists, is not disposed and is showing my-resource
        /// content. Otherwise nothing happens.
        /// </summary>
        private void ReloadLocalResource(Boolean tolocal = false)
        {
            if (resource != null && !resource.IsDisposed && resType == ResType.myResource)
            {
                resource.Reload();
            }
        }
        #endregion

        #region 停止操作模式
        /// <summary>
        /// Cancels whichever tool is active on the teaching bar. Any other OprateMode value is left
        /// untouched.
        /// </summary>
        private void ToCancelBottomToolOprateMode()
        {
            switch (barTeaching.OprateMode)
            {
                case BottomToolBarMode.Select:
                    barTeaching.CancelSelect();
                    break;
                case BottomToolBarMode.Draw:
                    barTeaching.CancelDraw();
                    break;
                case BottomToolBarMode.Eraser:
                    barTeaching.CancelEraser();
                    break;
            }
        }

        //切换到截图模式
        public void ToScreenCut()
        {
            // The teaching bar's select, draw or eraser tool is cancelled before the book enters
            // the screenshot state.
            ToCancelBottomToolOprateMode();
            bookCtrl.SetOprateState(BookOpreateState.BOOK_OPRATE_SHORTCUT);
        }

        //切换到缩放模式
        public void ToSelect()
        {
            // Unlike ToScreenCut, this cancels through bookCtrl's own tool handling and not
            // through barTeaching.
            bookCtrl.CancelOprateToolOprateMode();
            bookCtrl.SetOprateState(BookOpreateState.BOOK_OPRATE_ZOOM);
        }
        #endregion
        #region 初始化界面

        /// <summary>
        /// Assigns the small-tool images and hides the zoom-max and show-toolbar buttons. It also
        /// hides the new-book, pack and resource-manager buttons, leaving them unavailable in this
        /// view.
        /// </summary>
        private void InitUI()
        {
            displaytoolbtn.BackgroundImage = ImageResource.read_SmallTool_showtoolbar;
            btnZoomwinMax.BackgroundImage = ImageResource.read_SmallTool_zoomwinmax;
            btnZoomwinMax.Visible = false;
            displaytoolbtn.Visible = false;
            //添加一些屏蔽功能按钮
            buttonNewMbook.Visible = false;
            buttonPack.Visible = false;
            button1.Visible = false;
        }
        #endregion

        #region 打开提示对话框
        /// <summary>
        /// When called off the UI thread with a valid handle, the method re-enters itself through
        /// Invoke. The modal ShowDialog then runs on the UI thread, and the calling thread waits
        /// until the dialog closes.
        /// </summary>
        private void ShowOpenProcessDlg()
        {
            //打开提示框
            if (ControlEx.GetValidlHandle(this) && this.InvokeRequired)
                this.Invoke(new MethodInvoker(ShowOpenProcessDlg));
            else
                openBookDlg.ShowDialog();
        }
        #endregion
        #region 初始化阅读器数据

        /// <summary>
        /// 初始化阅读器数据
        /// </summary>
        private void initReader()
        {
            // The order matters. The tab key and the book clone are set first, because the local
            // resource manager and ReadBookServiceHelper below are built from them. The toolbar
            // and event wiring come last.
            icommitySvr = CommityService.Instance;

            // The hash-code string serves both as tab and as the registration key for every
            // interface below, so all of them share one key per form instance.
            tab = this.GetHashCode().ToString();
            m_CurrentCommidity = icommitySvr.CurrentCommidity.Clone();
            BookReaderManager.Instance.RegisterInterface<DorlaTo.ICore.IBook>(
                this.GetHashCode().ToString(), (DorlaTo.ICore.IBook)bookCtrl);
            netResmanager = new NetworkResourceManager(ManagerType.SINGLE, NetworkType.GW);

            // The local resource manager is given the tab key and the book's content_page_index,
            // cast to int.
            BookReaderManager.Instance.RegisterInterface<ILocalResourceManager>(
                this.GetHashCode().ToString(),
                new LocalResourceManager(LocalManagerType.NORMAL, tab, (int)m_CurrentCommidity.MultimediaBookModel.commidity_book.content_page_index));
            BookReaderManager.Instance.RegisterInterface<INetworkResourceManager>(this.GetHashCode().ToString(), netResmanager);

            DorlaTo.Common.Controls.ResourceMangerBottomBar resBar = new DorlaTo.Common.Controls.ResourceMangerBottomBar(DorlaTo.Common.Controls.BarType.BARLONG, this.DesignMode);
            BookReaderManager.Instance.RegisterInterface<IResourceManagerBottomBar>(this.GetHashCode().ToString(), resBar);
            BookReaderManager.Instance.RegisterInterface<IReaderData>(this.GetHashCode().ToString(), this);

            // The service helper is built with the same tab key the interfaces were registered
            // under.
            m_readerSvr = new ReadBookServiceHelper(tab);

            //加载工具栏
            AddToolBar();
            AddEventHandler();
        }
        #endregion
        #region 获取章节信息

        /// <summary>
        /// For a preparation book the result is always a one-element array holding the current
        /// chapter, and pageIndex, nodePass and querymodel are ignored. Other books go to
        /// CatelogHelper with _cps and def_page_index converted to int.
        /// </summary>
        public Charpter[] GetCharpter(int pageIndex, Boolean nodePass, Boolean querymodel = false)
        {
            if (m_CurrentCommidity.MultimediaBookModel is MultimediaBookPreparationModel)
            {
                Charpter charptrArr = new Charpter();
                MultimediaBookPreparationModel multimediapreparationbook = m_CurrentCommidity.MultimediaBookModel as MultimediaBookPreparationModel;
                charptrArr = multimediapreparationbook.CurrentChapter;
                return new Charpter[] { charptrArr };
            }
            return CatelogHelper.GetInstance().GetCharpter(_cps, pageIndex, Convert.ToInt32(m_CurrentCommidity.CurrentMatOrAssModel.def_page_index), nodePass, querymodel);

        }
        #endregion
        #region 获取所有当前页的章节
        /// <summary>
        /// Returns the chapters CatelogHelper finds at this page, using the same _cps and
        /// def_page_index offset as GetCharpter.
        /// </summary>
        public Charpter[] GetMinLevelNodes(int pageIndex)
        {
            return CatelogHelper.GetInstance().GetCharptersByIndex(_cps, pageIndex, Convert.ToInt32(m_CurrentCommidity.CurrentMatOrAssModel.def_page_index));

        }
        #endregion
        #region 异步加载
        /// <summary>
        /// Each call builds a new BackgroundWorker and replaces bgworder. Loading runs in
        /// bgworder_DoWork, completion is handled in bgworder_RunWorkerCompleted, and the worker
        /// accepts cancellation requests.
        /// </summary>
        private void AsycLoadBook()
        {

            bgworder = new BackgroundWorker();
            bgworder.DoWork += new DoWorkEventHandler(bgworder_DoWork);
            bgworder.WorkerSupportsCancellation = true;
            bgworder.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bgworder_RunWorkerCompleted);
            bgworder.RunWorkerAsync();
        }
        #endregion
        #region 设置阅读器的状态
        public void SetBookState(BookReaderState state)
        {
            bookCtrl.SetBookState(state);
        }
        #endregion
        #region 获取页面大小
        /// <summary>
        /// Parses a "WIDTHxHEIGHT" string and falls back to 427x612. Example: "800x600" gives 800
        /// and 600. "5x600" and "800" keep the defaults, as does "800X600", because Split is
        /// case-sensitive and returns one part. Non-numeric parts make int.Parse throw a
        /// FormatException.
        /// </summary>
        private void GetPageSize(string pageSize, out int width, out int height)
        {
            width = 427;
            height = 612;
            if (string.IsNullOrEmpty(pageSize))
                return;
            string[] size = pageSize.Split("x".ToCharArray());
            if (size.Length != 2)
                return;
            if (int.Parse(size[0]) < 10 || int.Parse(size[0]) > 2000
                || int.Parse(size[1]) < 10 || int.Parse(size[1]) > 2000)
                return;
            width = int.Parse(size[0]);
            height = int.Parse(size[1]);
        }

        #endregion

        #region 添加事件处理程序
        /// <summary>
        /// Subscribes the form to book-control events, the context menu, its own Load, FormClosing
        /// and Disposed events, host changes and resource-task events. Each call adds the handlers
        /// again.
        /// </summary>
        private void AddEventHandler()
        {
            //书签
            bookCtrl.EventMarkWordComplete += new DorlaTo.Read.Delegate.MarkWordCompleteEventHandler(bookCtrl_EventMarkWordComplete);
            //截图
            bookCtrl.ShortCutCompleteEvent += new DorlaTo.Read.Delegate.ShortCutCompleteEventHandler(bookCtrl_ShortCutCompleteEvent);
            //资源右键 bookCtrl_ResourceClick  
            bookCtrl.ResourceClick += new DorlaTo.Read.Delegate.ResourceClickEventHandler(bookCtrl_ResourceClick);
            //关联教材 
            bookCtrl.ReferenceBookPage += new DorlaTo.Read.Delegate.ShortCutCompleteEventHandler(bookCtrl_ReferenceBookPage);

            //资源隐藏
            bookCtrl.ZoomwinMinimumEvent += new DorlaTo.Read.Delegate.ZoomwinMinimumEventHandler(bookCtrl_ZoomwinMinimum);
            //取消下载资源
            bookCtrl.CancelDowloadResEvent += new DorlaTo.Read.Delegate.CancelDowloadResEventHandler(bookCtrl_CancelDowloadRes);
            //双击打开资源
            bookCtrl.ResourceDBClick += new DorlaTo.Read.Delegate.ResourceDBClickEventHandler(bookCtrl_ResourceDBClick);
            //视频加载
            bookCtrl.MovieLoadCompleteEvent += new DorlaTo.Read.Delegate.MovieLoadCompleteEventHandler(bookCtrl_MovieLoadCompleteEvent);
            //鼠标右键 
            bookCtrl.MouseRightClick += new DorlaTo.ModelService.FlashService.MouseRightClickHandler(bookCtrl_MouseRightClick);
            contextreader.ItemClicked += new ToolStripItemClickedEventHandler(contextreader_ItemClicked);
            Load += new EventHandler(FrmReadeView_Load);
            FormClosing += new FormClosingEventHandler(FrmReadeView_FormClosing);

            // The main view service is resolved from the Unity container. Its HostChanging event
            // is answered by imainview_HostChaning, which closes child windows first.
            imainview = MyApp.ServiceLocator.GetInstance<IUnityContainer>().Resolve<IMainViewService>();
            imainview.HostChanging += new Func<Form, Form, bool>(imainview_HostChaning);
            // Both managers are resolved under the name "ResourceTaskManager". ires1 handles
            // completion and cancellation, while ires handles completion only.
            ires = MyApp.ServiceLocator.GetInstance<IUnityContainer>().Resolve<IResourceFileManager>("ResourceTaskManager");
            ires1 = MyApp.ServiceLocator.GetInstance<IUnityContainer>().Resolve<IResourceFileManager>("ResourceTaskManager");

            ires1.TaskCompeleted += new EventHandler<ResourceTaskEventArgs>(ires1_TaskCompeleted);
            ires1.TaskCancel += new EventHandler<ResourceTaskEventArgs>(ires1_TaskCancel);
            ires.TaskCompeleted += new EventHandler<ResourceTaskEventArgs>(ires_TaskCompeleted);
            //删除书签
            bookCtrl.DeleteMark += new DorlaTo.Read.Delegate.DeleteBookMarkEventHandler(bookCtrl_DeleteMark);

            Disposed += new EventHandler(FrmReadeView_Disposed);
            // The timer is created here but not started.
            m_timer = new System.Windows.Forms.Timer();
        }
        #endregion
        #region 双击资源
        /// <summary>
        /// The clicked resource is kept in _resrightvo. Ordinary resources open directly. An
        /// "icongroup" opens a context menu listing its sub-resources and the other icon groups on
        /// the page.
        /// </summary>
        void bookCtrl_ResourceDBClick(object sender, Argment.ResourceClickEventArgs e)
        {
            _resrightvo = e.Resource;
            if (e.Resource.resFormat != "icongroup")
            {
                m_readerSvr.OpenResource(e.Resource);
            }
            else
            {
                // Sub-resource entities are converted one by one into ResourceVo for the menu.
                List<resource> resList = dalRes.QuerySubResourceForIconGroup(e.Resource);
                List<ResourceVo> reslistvo = new List<ResourceVo>();
                foreach (resource res in resList)
                {
                    ResourceVo r = ResourceVo.FromEntity(res);
                    reslistvo.Add(r);
                }
                

                // Removes the clicked group from the page's icon groups by id. Only the first
                // match is removed, so the menu lists the other groups.
                List<ResourceVo> iconlist = bookCtrl.GetIconGroups();
                for (int i = 0; i < iconlist.Count; i++)
                {
                    if (iconlist[i].id == e.Resource.id)
                    {
                        iconlist.RemoveAt(i);
                        break;
                    }
                }
                // contextreader is replaced by the newly built menu, and ContextMenuItemEvent
                // hooks its submenus. The -= followed by += leaves the click handler attached once
                // to this menu.
                contextreader = m_readerSvr.ShowContextMenuForOpenIcongroup(reslistvo, iconlist, false);
                ContextMenuItemEvent();
                contextreader.ItemClicked -= new ToolStripItemClickedEventHandler(contextreader_ItemClicked); 
                contextreader.ItemClicked += new ToolStripItemClickedEventHandler(contextreader_ItemClicked);
                contextreader.Show(MousePosition.X, MousePosition.Y);
                contextreader.Closed += new ToolStripDropDownClosedEventHandler(contextreader_Closed);
            }
        }
        #endregion
        #region 关联反馈
        public void ReferenceBook()
        {
            bookCtrl.ReferenceBook(bookCtrl.GetCurrentPageIndex());
        }
        #endregion

        #region 下载管理

        /// <summary>
        /// Every access to resdownlst locks on the list itself. The lookup is linear, returns the
        /// first task with a matching Id and returns null if none matches.
        /// </summary>
        private ResourceFileTaskInf FindResourceFileTaskInfByID(string id)
        {
            lock (resdownlst)
            {
                foreach (ResourceFileTaskInf inf in resdownlst)
                {
                    if (inf.Id == id)
                        return inf;
                }
            }
            return null;
        }
        private void RemoveResourceFileTask(ResourceFileTaskInf inf)
        {
            lock (resdownlst)
            {
                resdownlst.Remove(inf);
            }
        }
        private void AddResourceFileTask(ResourceFileTaskInf inf)
        {
            lock (resdownlst)
            {
                resdownlst.Add(inf);
            }
        }

        #endregion
        #region 解密文件
        /// <summary>
        /// The source file holds a 16-byte key followed by the ciphertext. Example: a 1040-byte
        /// file gives a 16-byte key and 1024 bytes to decrypt. The target is created or
        /// overwritten, and any exception goes to TryCatchThreadLayer with ErrorCode.System.
        /// </summary>
        private void AES128DecryptFile(string source, string target)
        {
            ExcepionHandler.TryCatchThreadLayer(() =>
           {
               FileStream fs = new FileStream(source, FileMode.Open, FileAccess.ReadWrite);
               byte[] key = new byte[16];
               fs.Read(key, 0, 16);
               Int32 len = (Int32)(fs.Length - 16);
               byte[] bfile = new byte[len];
               fs.Read(bfile, 0, len);
               fs.Close();
               byte[] rValue = AES128.Decrypt(bfile, key);
               FileStream fs1 = new FileStream(target, FileMode.Create, FileAccess.ReadWrite);
               fs1.Write(rValue, 0, rValue.Length);
               fs1.Close();
           }, ErrorCode.System, null, null);

        }
        #endregion

        #region 复制文件
        /// <summary>
        /// Does nothing if the two paths are equal ignoring case or if the source is missing.
        /// Otherwise it deletes the target, creates its folder and copies. Exceptions are logged as
        /// warnings and not rethrown.
        /// </summary>
        void CopyFile(string src, string dst)
        {
            try
            {
                if (src.ToLower() == dst.ToLower())
                    return;
                if (!File.Exists(src))
                    return;
                FileHelper.DeleteFile(dst);
                FileHelper.CreateDirectoy(Path.GetDirectoryName(dst));
                File.Copy(src, dst);
            }
            catch (Exception ex)
            {
                _logger.Warn(ex);
            }
        }
        #endregion
        #region imainview_HostChaning 宿主变更

        /// <summary>
        /// Child windows are closed before the host change goes ahead. HostChanged's result is
        /// returned to the main view service.
        /// </summary>
        bool imainview_HostChaning(Form arg1, Form arg2)
        {
            closeWin();
            return HostChanged(arg1, arg2);
        }
        #endregion
        #region 刷新所有皮肤

        /// <summary>
        /// Does nothing without _faceother. Question-style buttons query by the material's
        /// platform_id, and all others by the multimedia book's id, both passing the current
        /// _pages.
        /// </summary>
        public void refreshFace()
        {
            string platformid = "";
            if (_faceother != null)
            {
                if (_faceother.Buttonstyle == EnumButton.Question)
                {
                    platformid = m_CurrentCommidity.CurrentMatOrAssModel.commidity.platform_id;
                    _faceother.Query(platformid, null, _pages.ToArray(), "");
                }
                else
                {
                    platformid = m_CurrentCommidity.MultimediaBookModel.commidity.id;

                    _faceother.Query(platformid, null, _pages.ToArray(), "");
                }
            }
        }

        #endregion
        #region 右键相关

        /// <summary>
        /// Only items whose exact type is ToolStripMenuItem and that have children are passed on.
        /// Subclasses and separators are skipped.
        /// </summary>
        private void ContextMenuItemEvent()
        {
            for (int i = 0; i < this.contextreader.Items.Count; i++)
            {
                if (contextreader.Items[i].GetType() == typeof(ToolStripMenuItem))
                {
                    ToolStripMenuItem item = contextreader.Items[i] as ToolStripMenuItem;
                    if (item.DropDownItems.Count > 0)
                        SubMenuItemEvent(item);
                }
            }
        }

        private void SubMenuItemEvent(ToolStripMenuItem menuitem)
        {
            // Each submenu level routes its item clicks to the same handler as the top-level menu.
            menuitem.DropDownItemClicked += new ToolStripItemClickedEventHandler(contextreader_ItemClicked);
            for (int i = 0; i < menuitem.DropDownItems.Count; i++)
            {
                ToolStripMenuItem itemmenu = null;
                if (menuitem.DropDownItems[i].GetType() == typeof(ToolStripMenuItem))
                    itemmenu = menuitem.DropDownItems[i] as ToolStripMenuItem;
                else
                    continue;

                if (itemmenu.DropDownItems.GetType() == typeof(ToolStripMenuItem))
                {
                    if (itemmenu.DropDownItems.Count > 0)
                        SubMenuItemEvent(itemmenu);
                }
            }

            // Recurses into every direct child whose exact type is ToolStripMenuItem, so click
            // handlers reach every nesting depth.
            for (int i = 0; i < menuitem.DropDownItems.Count; i++)
            {
                if (menuitem.DropDownItems[i].GetType() == typeof(ToolStripMenuItem))
                    SubMenuItemEvent(menuitem.DropDownItems[i] as ToolStripMenuItem);
            }
        }
        #endregion
        #region 关闭所有窗口
        /// <summary>
        /// Each window is closed and its field nulled, so a second call finds nothing to close.
        /// </summary>
        private void closeWin()
        {
            if (_face != null)
            {
                _face.Close();
                _face = null;
            }
            if (_faceother != null)
            {
                _faceother.Close();
                _faceother = null;
            }
            if (frsview != null)
            {
                frsview.Close();
                frsview = null;
            }
        }
        #endregion
        #region 添加工具栏
        /// <summary>
        /// Only records the main shell form as the owner for later pop-ups.
        /// </summary>
        private void AddToolBar()
        {
            setMainForm();
        }

        private void ucReadButtomToolBar1_EventPageModelChanged(string obj)
        {
            // With the face window visible, the page list shrinks to one page: [5,6] becomes [5].
            // Otherwise a single page other than 1 gains its next page: [5] becomes [5,6] and [1]
            // stays. _pages must not be empty here.
            if (_faceother != null && _faceother.Visible == true)
            {
                if (_pages.Count == 2)
                    _pages.RemoveAt(1);
            }
            else
            {
                if (!(_pages[0] == 1))
                {
                    if (_pages.Count == 1)
                        _pages.Add(_pages[0] + 1);
                }
            }
            // The face window is queried again only when it exists and is visible.
            if (_faceother != null && _faceother.Visible == true)
                _faceother.Query(m_CurrentCommidity.MultimediaBookModel.commidity.id, null, _pages.ToArray(), "");
        }
        #endregion
        #region 题型设置容器宿主
        private void setMainForm()
        {
            // The shell must implement IMainViewService and be a Form. Either explicit cast throws
            // InvalidCastException otherwise.
            IMainViewService main = (IMainViewService)MyApp.Instance.Shell;
            _initownerform = (Form)main;
        }
        #endregion

        #region 打开日志
        private void LogUserAction(string obj)
        {
        }
        #endregion
        #region 推荐视图
        /// <summary>
        /// Sets the recommended-book flag and hides the teaching bar.
        /// </summary>
        public void ShowRecBook()
        {
            ShowAsRecBook = true;
            barTeaching.Visible = false;
        }
        #endregion

        #region 关闭备课进度框

        /// <summary>
        /// Close is posted with BeginInvoke when called off the UI thread with a valid handle, and
        /// the caller does not wait. Otherwise the dialog is closed directly, but only when it is
        /// not disposed and has a handle.
        /// </summary>
        private void CloseOpenDlg()
        {
            if (openBookDlg == null)
                return;

            if (openBookDlg == null)
                return;

            if (openBookDlg.InvokeRequired && ControlEx.GetValidlHandle(openBookDlg))
            {
                openBookDlg.BeginInvoke(new MethodInvoker(openBookDlg.Close));
            }
            else if (!openBookDlg.IsDisposed && openBookDlg.IsHandleCreated)
            {
                openBookDlg.Close();
            }
        }


        private void openBookDlg_Disposed(object sender, EventArgs e)
        {
            // A 1 ms Windows Forms timer delays the work to a later pass of the UI message loop,
            // where timer_chapter_Tick attaches the chapter form's Deactivate handler.
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
            timer.Interval = 1;
            timer.Tick += new EventHandler(timer_chapter_Tick);
            timer.Start();
        }

        void timer_chapter_Tick(object sender, EventArgs e)
        {
            // The Deactivate handler is attached only if the chapter form exists when the timer
            // fires.
            if (_frmChapter != null)
                _frmChapter.Deactivate += new EventHandler(_frmChapter_Deactivate);
            // The timer is stopped and disposed on its first tick, so each timer runs this body
            // once.
            System.Windows.Forms.Timer timer = sender as System.Windows.Forms.Timer;
            timer.Stop();
            timer.Dispose();

        }

        private void openBookDlg_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Closing the dialog starts the same one-shot timer as its Disposed event.
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
            timer.Interval = 1;
            timer.Tick += new EventHandler(timer_chapter_Tick);
            timer.Start();
        }
        #endregion
    }
}
