/*
 * Handles the reader form's toolbar commands and the tool windows they open, by driving bookCtrl
 * or creating child forms. Child windows such as the thumbnail strip, chapter list, resource panel
 * and pen or eraser settings are held in fields, and are either reused or rebuilt depending on
 * whether the field is null or disposed. Pen and eraser choices live in fields like _pencolor,
 * _penalpha and _erasertype. These are applied to bookCtrl each time drawing or erasing is
 * started, and are overwritten when the settings forms report a change. New page resources go
 * through FileCopyProcessView, and its completion handler is attached before the modal dialog is
 * shown.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using DorlaTo.Common.Controls;
using DorlaTo.Common.Global;
using DorlaTo.Platform.Core.MVVM;
using DorlaTo.Model.UIModel;
using DorlaTo.Model.CommidityModel;
using DorlaTo.Model.Database;
using DorlaTo.Model.ResModel;
using DorlaTo.Read.Book;
using DorlaTo.Read.Controls;
using DorlaTo.Read.Delegate;
using DorlaTo.Read.ToolBar;
using DorlaTo.Read.Service;
using DorlaTo.Read.ToolBar.Custom;
using DorlaTo.Read.ToolBar.View;
using DorlaTo.Read.ToolBar.Services;
using DorlaTo.Read.Argment;
using MarkRecord = DorlaTo.Read.Dao.DalBookMark;
using DorlaTo.ModelService;
using DorlaTo.ModelService.Service;

using log4net;
using DorlaTo.Read.Dao;
using DorlaTo.Read.ModuleInstance;
using DorlaTo.ICore.IReader;
using DorlaTo.ModelService.ResAction;

namespace DorlaTo.Read.View
{
    /// <summary>
    /// 阅读器界面
    /// </summary>
    public partial class FrmReadeView : FrmViewBase, IReaderData
    {
        #region 私有方法
        /// <summary>
        /// Shows a modal error box whose title comes from _resHelper under "FrmReader.Tips", with
        /// the given text used as the fallback.
        /// </summary>
        private void ErrorDialogShow(string msg)
        {
            MessageBoxDlg ux = new MessageBoxDlg();
            ux.InitialData(msg, _resHelper.GetStringValue("FrmReader.Tips", "提示") /*提示*/, MessageBoxButtons.OK, MessageBoxDlgIcon.Error);
            ux.ShowDialog();
        }
        //处理编码
        private string encoding(string str)
        {
            // The replacements run in this order so that "&amp;" is decoded last. For example,
            // "&amp;lt;" becomes "&lt;" and not "<".
            str = str.Replace("&nbsp;", " ");
            if (str.IndexOf("&nbsp;") != -1) { encoding(str); }
            str = str.Replace("&gt;", ">");
            if (str.IndexOf("&gt;") != -1) { encoding(str); }
            str = str.Replace("&lt;", "<");
            if (str.IndexOf("&lt;") != -1) { encoding(str); }
            str = str.Replace("&quot;", "\"");
            if (str.IndexOf("&quot;") != -1) { encoding(str); }
            str = str.Replace("&amp;", "&");
            if (str.IndexOf("&amp;") != -1) { encoding(str); }

            // This also turns the malformed form "&;amp;" into "&", which the "&amp;" step above
            // does not match.
            str = str.Replace("&;amp;", "&");
            return str;
        }

        /// <summary>
        /// 添加同步资源功能
        /// </summary>
        /// <param name="x">坐标X</param>
        /// <param name="y">坐标Y</param>
        /// <param name="index">目标页码</param>
        /// <param name="chapterId">目标章节ID</param>
        /// <param name="chapterName">目标章节</param>
        private void AddResource(double x, double y, int index, string chapterId, string chapterName)
        {
            OpenFileDialog op = new OpenFileDialog();
            op.InitialDirectory = _lastPath;

            op.RestoreDirectory = true;
            op.Multiselect = true;

            // The allowed extensions come from BookCtrl.DragFileList, so the picker accepts the
            // same file types that can be dragged onto the book.
            string[] filterarray = BookCtrl.DragFileList();

            string firstpart = string.Empty;
            foreach (string v in filterarray)
            {
                if (firstpart.Length == 0)
                    firstpart += "*." + v;
                else
                    firstpart += ",*." + v;
            }
            // The description half lists the patterns with commas inside brackets, and the pattern
            // half below joins them with semicolons. For example, {"mp4","jpg"} gives the filter
            // "(*.mp4,*.jpg)|*.mp4;*.jpg". An empty list gives "()|".
            firstpart = string.Format("({0})|", firstpart);

            string secondpart = string.Empty;
            foreach (string v in filterarray)
            {
                if (secondpart.Length == 0)
                    secondpart += "*." + v;
                else
                    secondpart += ";*." + v;
            }
            op.Filter = firstpart + secondpart;

            // Every selected file is passed together to one copy dialog. All of them share the
            // same page, chapter, 24x24 size and (x, y) position.
            if (op.ShowDialog() == DialogResult.OK)
            {
                string[] files = op.FileNames;
                ResourceParam para = new ResourceParam
                {
                    BookModel = (BookModel)m_CurrentCommidity.MultimediaBookModel,
                    PageIndex = index,
                    ChapterId = chapterId,
                    ChapterName = chapterName,
                    IsHotzone = 0,
                    Height = 24,
                    Width = 24,
                    X = x,
                    Y = y
                };
                FileCopyProcessView view = new FileCopyProcessView(files, para, "");
                // The completion handler is attached before ShowDialog because the dialog is modal
                // and may finish its work while it is open. Once the dialog returns, it is
                // disposed here.
                view.AfterCreateResourceHandler += new EventHandler<DorlaTo.ModelService.ServiceEventArgs.ResourceEventArgs>(view_AfterCreateResourceHandler);
                view.ShowDialog();
                view.Dispose();
            }
        }
        /// <summary>
        /// Adds a downloaded cartoon as a resource on the last entry of Pages. Its icon is stacked
        /// down the left side of that page, and an init string that describes the exercise is
        /// stored with the file.
        /// </summary>
        public void AddCartoon(string localFilePath, ChapterInfoModel chapterInfoModel, CartoonModel cartoonModel, string platformId)
        {
            double x = 10;
            double y = 10;//开始位置为左上角
            //计算坐标
            var hasResouce = _daoResource.QueryResource(GlobalVariant.Instance.User.id, m_CurrentCommidity.MultimediaBookModel.commidity.id, Pages[Pages.Length - 1]);
            int cartoonCount = hasResouce.Where(vo => "cartoon".Equals(vo.format_name)).Count();
            // The first ten cartoons go in a column at x=10, and later ones move to a second
            // column at x=50, restarting from the top. For example, 12 existing cartoons give x=50
            // and a slot index of 2.
            if (cartoonCount >= 10)
            {
                x = 50;
                cartoonCount -= 10;
            }
            // Each slot is 40 pixels apart, starting at 10, because y = 10(n+1) + 30n = 10 + 40n.
            // So n=0 gives 10, n=3 gives 130, and n=2 in the second column gives 90. Nothing
            // limits n after the second column, so 25 cartoons give y=610.
            y = (cartoonCount + 1) * 10 + cartoonCount * 30;

            // The chapter is looked up for the same page the icon is placed on, so ChapterId and
            // ChapterName match PageIndex.
            var charpter = GetCharpter(Pages[Pages.Length - 1], false, false)[0];

            var filePath = new string[] { localFilePath };
            ResourceParam para = new ResourceParam
            {
                BookModel = (BookModel)m_CurrentCommidity.MultimediaBookModel,
                PageIndex = Pages[Pages.Length - 1],
                ChapterId = charpter.pid,
                ChapterName = charpter.label,
                IsHotzone = 0,
                Height = 24,
                Width = 24,
                X = x,
                Y = y,
                Title = cartoonModel.exerciseName//标题
            };
            //根据filePath，para，init=init参数 来解析相关响应的格式
            string strtolower = string.Empty;//加密串
            // Whole seconds since the Unix epoch in UTC. The same value goes into the token hash
            // and into the time field of the init string, so the two stay consistent.
            var time = Convert.ToInt64((DateTime.UtcNow - new DateTime(1970, 1, 1, 0, 0, 0, 0)).TotalSeconds).ToString();
            QuareniaService service = new QuareniaService();
            // The token is course code, content id, _uid, time and a fixed suffix joined with "|".
            // This string is passed through service.StrToMd5 and then service.Strtolower.
            strtolower = service.Strtolower(service.StrToMd5(chapterInfoModel.coursecode + "|" + cartoonModel.contentid + "|" + _uid + "|" + time + "|" + @"<TOKEN_SALT>"));
            // The init string is '#'-separated key=value pairs, and PageMode is fixed to "demo".
            // The DataDir value keeps the literal text {userResourceDir} and {platformId}, because
            // it is a format argument rather than part of the format string.
            var init = string.Format("CourseCode={0}#ContentID={1}#GameID={2}#uid={3}#time={4}#token={5}#PageMode={6}#Tigan={7}#XX={8}#LXTZ={9}#LXXX={10}#FontSize={11}#createUserType={12}#keypadSet={13}#DataDir={14}"
                , chapterInfoModel.coursecode, cartoonModel.contentid, cartoonModel.gameId, _uid, time, strtolower, "demo", cartoonModel.Tigan, cartoonModel.XX, cartoonModel.LXTZ, cartoonModel.LXXX, cartoonModel.FontSize, cartoonModel.createUserType, chapterInfoModel.keypadSet, "{userResourceDir}mbook_{platformId}/resource/course/" + chapterInfoModel.coursecode);
            FileCopyProcessView view = new FileCopyProcessView(filePath, para, init);
            view.Text = "正在下载动漫！";
            view.label1.Text = "正在下载动漫！";
            // The dialog is shown and disposed through Invoke, so ShowDialog runs on this form's
            // UI thread even when AddCartoon is called from another thread.
            this.Invoke(new MethodInvoker(delegate
            {
                view.AfterCreateResourceHandler += new EventHandler<DorlaTo.ModelService.ServiceEventArgs.ResourceEventArgs>(view_AfterCreateCartoonHandler);
                view.ShowDialog();
                view.Dispose();
            }));
        }
        #endregion

        #region 书籍工具条事件
        /// <summary>
        /// 隐藏工具栏
        /// </summary>
        void bookCtrl_HideToolbar(object sender, EventArgs e)
        {
            // Puts the "show toolbar" button in the bottom-left corner of the client area, 15
            // pixels in from the left and from the bottom. BringToFront keeps it above the book
            // control.
            int distance = 15;
            displaytoolbtn.Location = new System.Drawing.Point(ClientRectangle.Left + distance,
                    ClientRectangle.Bottom - displaytoolbtn.ClientRectangle.Height - distance);
            displaytoolbtn.Visible = true;
            displaytoolbtn.BringToFront();
        }
        /// <summary>
        /// 网络个性化资源
        /// </summary>
        void bookCtrl_NetworkResource(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Clears the network-resource tab selection on bookCtrl once that panel closes, so the tab
        /// no longer appears pressed.
        /// </summary>
        void bookCtrl_NetworkResourceClosed(object sender, EventArgs e)
        {
            bookCtrl.UnselectTab(UnselectTabState.NETWORKRESOURCE);
        }

        void bookCtrl_LocalResourceClosed(object sender, EventArgs e)
        {
            bookCtrl.UnselectTab(UnselectTabState.LOCALRESOURCE);
        }

        void bookCtrl_LocalResource(object sender, EventArgs e)
        {
            // Moves to the next ResType in declaration order after the one currently shown,
            // wrapping from the last value back to the first. If the next value is None, one more
            // step is taken, so None is never passed to ShowResource by this handler.
            Array array = Enum.GetValues(typeof(ResType));
            int index = Array.IndexOf(array, resType);
            ResType next;
            // For example, if resType is the last declared value, index + 1 would run past the
            // end, so the first value is taken instead.
            if (index == array.Length - 1)
            {
                next = (ResType)array.GetValue(0);
            }
            else
            {
                next = (ResType)array.GetValue(index + 1);
            }
            if (next == ResType.None)
                next = (ResType)array.GetValue((Array.IndexOf(array, next) + 1) % array.Length);
            ShowResource(next);

        }

        #endregion

        #region 资源中心
        /// <summary>
        /// 视频资源
        /// </summary>
        void bookCtrl_VideoCenter(object sender, EventArgs e)
        {
            ShowResource(ResType.shareResource);
        }
        /// <summary>
        /// Opens the resource side panel for the given type, or refreshes it if that type is
        /// already open. Only the branch that builds a new form logs the elapsed time.
        /// </summary>
        private void ShowResource(ResType type)
        {
            System.Diagnostics.Stopwatch stop = new System.Diagnostics.Stopwatch();
            stop.Start();

            // resType is reset to None by the panel's FormClosed handler. So after a close, asking
            // for the same type again builds a new form instead of reloading a disposed one.
            if (resType != type)
            {
                // The existing panel is closed before the new one is assigned. If its FormClosed
                // handler runs during CloseView, the fields it clears are set again a few lines
                // below.
                if (resource != null && !resource.IsDisposed)
                {
                    resource.isChange = true;
                    resource.CloseView();
                }

                switch (type)
                {
                    //免费资源
                    case ResType.sysResource:
                        resource = new FrmSysResource(tab,m_CurrentCommidity, DownLoadRes, null);
                        break;
                    //我的资源
                    case ResType.myResource:
                        resource = new FrmMyResource(tab, m_CurrentCommidity, (string a) => { WebEvent(a); });
                        break;
                    //分享资源
                    case ResType.shareResource:
                        resource = new FrmShareResource(tab, m_CurrentCommidity, DownLoadRes);
                        break;
                }
                resType = type;
                // The panel is 432 pixels wide and as tall as the form minus the preparation bar.
                // Its top edge is at y=0, and it is placed against the left side of resourceTabBar
                // with a 1-pixel gap.
                resource.StartPosition = FormStartPosition.Manual;
                resource.Size = new Size(432, this.Height-this.barPreparation.Height);
                resource.Location = new Point(this.Width - resource.Width-this.resourceTabBar.Width-1, 0);

                // When the panel closes, the tab button is released, resType goes back to None,
                // and the book is laid out again. The field is cleared so the next ShowResource
                // call does not touch the closed form.
                resource.FormClosed += new FormClosedEventHandler((object s, FormClosedEventArgs e) =>
                {
                    resourceTabBar.CancleButtonSelected(resType);
                    resType = ResType.None;
                    this.AdjustBookCtrlLocation();

                    this.resource = null;
                });
                // The book is laid out again before Show, presumably so that it makes room for the
                // panel now that resType is set.
                this.AdjustBookCtrlLocation();
                resource.Show(this);

                stop.Stop();
                _logger.Info(string.Format("{0}加载总共花费时间：{1}", resource.Name, stop.Elapsed.ToString()));
            }
            else
            {
                // When the same type is requested again, the existing form is made visible and
                // asked to reload its contents instead of being rebuilt.
                resource.Visible = true;
                resource.Reload();
            }
            
        }

        /// <summary>
        /// The download info rides on the timer's Tag and is handled in timer_Tick. The timer is
        /// System.Windows.Forms.Timer, so it ticks on the UI thread about 50 ms later rather than
        /// inside the caller's callback.
        /// </summary>
        void DownLoadRes(ResourceDownloadInfo resInfo)
        {
            Timer timer = new Timer();
            timer.Tag = resInfo;
            timer.Tick += new EventHandler(timer_Tick);
            timer.Interval = 50;
            timer.Start();
        }
        #endregion

        #region 网页调用的资源
        /// <summary>
        /// 网页调用
        /// </summary>
        /// <param name="action"></param>图片网页消息
        private void WebEvent(String action)
        {
            // Only "addLoc" is handled; any other action string is ignored.
            switch (action)
            {
                case "addLoc":
                    #region 本地资源
                    // The resource is attached to the first visible page and its chapter, with its
                    // icon placed at (80, 15).
                    int index = _pages[0];
                    DorlaTo.Common.Catelog.Charpter charpter = GetCharpter(index, false, false)[0];

                    AddResource(80, 15, index, charpter.pid, charpter.label);

                    break;
                    #endregion
                default:
                    break;
            }
        }
        #endregion

        /// <summary>
        /// Releases the local-resource tab on bookCtrl; this is the public counterpart of
        /// bookCtrl_LocalResourceClosed.
        /// </summary>
        public void UnselectTabStates()
        {
            bookCtrl.UnselectTab(UnselectTabState.LOCALRESOURCE);
        }

        #region 加载资源

        //调用本地资源
        private void LoadResourceViewMethod()
        {
            // The branch method is named by a string, so the text must match the private method
            // name it is meant to reach.
            GlobalVariant.Instance.ProductProject.InvokeBranchMethod(this, "LoadResourceView");
        }

        private void LoadResourceView()
        {
        }
        #endregion

        #region 资料管理加载

        //调用资料管理
        private void LoadResourceViewToNullMethod()
        {
            // Same string-named dispatch as LoadResourceViewMethod, here targeting
            // LoadResourceViewToNull.
            GlobalVariant.Instance.ProductProject.InvokeBranchMethod(this, "LoadResourceViewToNull");
        }

        private void LoadResourceViewToNull()
        {
        }
        #endregion

        #region 书签

        //添加书签
        void bookCtrl_MarkUp(object sender, EventArgs e)
        {
            // The mark is keyed by page index: the current page and its chapter are looked up
            // first, and the database is then checked for a mark on that same page.
            int index = bookCtrl.GetCurrentPageIndex();
            var charpter = GetCharpter(index, true, false)[0];

            MarkRecord mr = new MarkRecord();
            book_mark vo = mr.QueryMark(GlobalVariant.Instance.User.id, m_CurrentCommidity.MultimediaBookModel.commidity.id, index);
            //已经存在时不再添加，返回为空 表示已经存在该书签
            if (vo != null)
                return;

            // m_readerSvr creates and stores the mark and returns the record. That record is then
            // handed to the chapter window.
            vo = m_readerSvr.AddBookMark(index, m_CurrentCommidity.MultimediaBookModel.commidity, charpter);

            //添加目录关联书签
            if (_frmChapter != null)
                _frmChapter.AddMark(vo);
        }
        #endregion

        #region 自适应（适中、适宽）

        //书籍翻页布局
        void bookCtrl_AdjustModelChange(object sender, EventArgs e)
        {
            bookCtrl.ChangeAdjustModel();
        }

        #endregion

        #region 单双页模式
        private void bookCtrl_PageModeChange(object sender, EventArgs e)
        {
            bookCtrl.ChangePageMode();
            
            // Local resources are reloaded after the mode switch, because a different set of pages
            // becomes visible. The viewer is then shown again to fit the new layout.
            this.ReloadLocalResource(false);
            //自动适应
            bookCtrl.ShowBookViewer();
        }
        #endregion

        #region 查看页面缩略图
        //触发的缩略图
        void bookCtrl_OpenThumbnail(object sender, EventArgs e)
        {
            var thumbpath = GlobalVariant.Instance.UserCurrentThumbsDir;
            // Thumbnails run from the book's def_page_index to pagecount - 1. The file for page i
            // is "{thumbpath}p{i}.png", with backslashes turned into forward slashes.
            Int32 min = Convert.ToInt32(GlobalVariant.Instance.Book.def_page_index);
            Int32 max =Convert.ToInt32(GlobalVariant.Instance.Book.pagecount) - 1;
            // The images are loaded only when FrmThumb is first created, the only time they are
            // passed to that form.
            var thumbs = new List<Image>();
            for (int i = min; _bookthumbs == null && i <= max; i++)
            {
                var bmp = new Bitmap(string.Format("{0}p{1}.png",thumbpath,i).Replace('\\', '/'));
                thumbs.Add(bmp);
            }

            if (_bookthumbs == null)
            {
                _bookthumbs = new FrmThumb(thumbs);
                _bookthumbs.ShowInTaskbar = false;
                // The thumbnail strip is 1-based from min. For example, with min=3 and current
                // page 5, thumbnail 3 is selected. Math.Max keeps the value at 1 or higher when
                // the page is before min.
                _bookthumbs.SelectPage(Math.Max(1, _pages[0] - min + 1));
                _bookthumbs.Show();
                _bookthumbs.Location = new Point((base.Width - _bookthumbs.Width) / 2, base.Height - barTeaching.Height - _bookthumbs.Height);
                // The handlers are attached only when the form is created. Reopening it goes
                // through the else branch, so the handlers are never attached twice.
                _bookthumbs.SelectedPage += new EventHandler<SelectedPageArgs>(_bookthumbs_SelectedPage);
                _bookthumbs.Deactivate += new EventHandler(_bookthumbs_Deactivate);
            }
            else
            {
                _bookthumbs.SelectPage(Math.Max(1, _pages[0] - min + 1));
                _bookthumbs.Show();
            }
           
        }

        /// <summary>
        /// Hides the strip instead of closing it, so the same form and its loaded images are reused
        /// on the next open.
        /// </summary>
        void _bookthumbs_Deactivate(object sender, EventArgs e)
        {
            _bookthumbs.Hide();
        }

        void _bookthumbs_SelectedPage(object sender, SelectedPageArgs e)
        {
            // Reverses the mapping used for SelectPage. For example, thumbnail 3 with
            // def_page_index 3 gives page 3 + 3 - 1 = 5.
            bookCtrl.SetCurrentPageIndex(e.Index + Convert.ToInt32(GlobalVariant.Instance.Book.def_page_index) - 1);
        }

        void _bookthumbs_EventScrollPageIndex(int obj)
        {
            bookCtrl.SetCurrentPageIndex(obj);
        }
        #endregion

        #region 查看章节
        /// <summary>
        /// Builds the chapter window on first use and shows it beside the book, then logs how long
        /// this took.
        /// </summary>
        void bookCtrl_OpenChapter(object sender, EventArgs e)
        {
            TimeSpan ts1 = new TimeSpan(DateTime.Now.Ticks);

            if (_frmChapter == null)
            {
                // On creation the window gets the chapter tree and every bookmark from page 1 to
                // the book's pagecount for the current user. Later marks reach it through AddMark
                // in bookCtrl_MarkUp.
                _frmChapter = new FrmChapter(this.m_CurrentCommidity.MultimediaBookModel.commidity_book);
                _frmChapter.LoadChapter(BookCharpters);

                CatelogService mysv = new CatelogService(bookCtrl, m_CurrentCommidity);

               
                MarkRecord mr = new MarkRecord();
                List<book_mark> list = mr.QueryMarks(GlobalVariant.Instance.User.id, m_CurrentCommidity.MultimediaBookModel.commidity.id, 1, (int)m_CurrentCommidity.MultimediaBookModel.commidity_book.pagecount);

                _frmChapter.LoadMark(list);
                _frmChapter.TurnToPage += new EventHandler<TurnToPageArgs>(_frmChapter_TurnToPage);
            }

            if (!_frmChapter.Visible)
            {
                // For MultimediaBookPreparationModel books, the window is created but not shown.
                if (!(m_CurrentCommidity.MultimediaBookModel is MultimediaBookPreparationModel))
                {
                    _frmChapter.StartPosition = FormStartPosition.Manual;
                    Point pt = this.PointToScreen(new Point(0, 0));
                    // The window sits 15 pixels in from the form's left edge on screen. It is
                    // centred vertically in the area above barTeaching.
                    _frmChapter.Location = new Point(pt.X + 15, pt.Y + (base.Height - barTeaching.Height - _frmChapter.Height) / 2);
                    _frmChapter.TopMost = true;
                    _frmChapter.Show();
                    // Deactivate is attached on each show, because _frmChapter_Deactivate detaches
                    // it again when it hides the window.
                    _frmChapter.Deactivate += new EventHandler(_frmChapter_Deactivate);
                }
            }
            TimeSpan ts2 = new TimeSpan(DateTime.Now.Ticks);
            _logger.Info(string.Format("书籍目录数据加载花费时间：{0}分:{1}秒:{2}毫秒", ts2.Subtract(ts1).Minutes, ts2.Subtract(ts1).Seconds, ts2.Subtract(ts1).Milliseconds));
        }

        void _frmChapter_Deactivate(object sender, EventArgs e)
        {
            // Until chaptercount equals 2, each deactivation only increments it and sets
            // firstvisual. When it equals 2, focus returns here, the handler is detached and the
            // window is hidden. The counter is not reset in this method.
            if (chaptercount == 2)
            {
                this.Focus();
                this._frmChapter.Deactivate -= new EventHandler(_frmChapter_Deactivate);
                this._frmChapter.Hide();
            }
            else
            {
                chaptercount += 1;
                firstvisual = true;
            }
        }

        void _frmChapter_TurnToPage(object sender, TurnToPageArgs e)
        {
            bookCtrl.SetCurrentPageIndex(e.Index);
        }
        #endregion

        #region 截图功能
        /// <summary>
        /// 截图
        /// </summary>
        void bookCtrl_ScreenCut(object sender, EventArgs e)
        {
            //取消其他工具操作模式
            ToCancelBottomToolOprateMode();

            // Other bottom-tool modes are cancelled first, so the screenshot state is the only
            // active operation on the book.
            bookCtrl.SetOprateState(BookOpreateState.BOOK_OPRATE_SHORTCUT);
        }
        #endregion

        #region 划黑板功能
        /// <summary>
        /// 划线(作笔记)
        /// </summary>
        void bookCtrl_MarkWord(object sender, EventArgs e)
        {
            //取消其他工具操作模式
            ToCancelBottomToolOprateMode();

            bookCtrl.SetOprateState(BookOpreateState.BOOK_MARK_WORD);
        }

        #endregion

        #region 退出
        /// <summary>
        /// 返回书架
        /// </summary>
        void bookCtrl_ReturnToShelf(object sender, EventArgs e)
        {
            // The action is logged before any window closes. The face windows are closed next,
            // then the parent form if there is one, and finally this form, which is disposed.
            LogUserAction("back");
            if (_face != null)
                _face.Close();
            if (_faceother != null)
                _faceother.Close();

            if (this.ParentForm != null)
            {
                this.ParentForm.Close();
            }
            this.Close();
            this.Dispose();
        }
        #endregion

        #region 事件

        #region 平台特有
        //打开白板
        private void OpenBlackBordMethod()
        {
            // String-named dispatch to one of the OpenBlackBord variants below, chosen by the
            // branch method.
            GlobalVariant.Instance.ProductProject.InvokeBranchMethod(this, "OpenBlackBord");
        }

        private void OpenBlackBord()
        {
            // Starts the whiteboard executable from the "bin" folder under the application base
            // directory, passing the user id as its argument.
            System.Diagnostics.Process.Start(System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "bin", DorlaTo.Common.Global.GlobalVariant.Instance.ProductProject.Resource.BlackBordEXEName),
                DorlaTo.Common.Global.GlobalVariant.Instance.User.id);
        }

        private void OpenBlackBord_zhenjiang()
        {
            // Same launch as OpenBlackBord, with " -n d:\DBB\" appended after the user id.
            System.Diagnostics.Process.Start(System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "bin", DorlaTo.Common.Global.GlobalVariant.Instance.ProductProject.Resource.BlackBordEXEName),
                DorlaTo.Common.Global.GlobalVariant.Instance.User.id + " -n d:\\DBB\\");
        }
        #endregion

        //工具栏模式改变
        private void bottomtool_ModeChange(object sender, ModeChangeArg e)
        {
            var charpter = GetCharpter(Pages[Pages.Length - 1], false, false)[0];
            switch (e.Mode)
            {
                //黑板开
                case BottomToolBarMode.Blackboard:
                    Blackborad();
                    break;
                //显示缩放条
                case BottomToolBarMode.Scale:
                     bookCtrl.ShowZoomwin();
                    break;
                //返回主界面
                case BottomToolBarMode.Back:
                    // Returning to the main view switches to Preparation mode, puts bookCtrl in
                    // preparation mode and sets the zoom operation state. The teaching map is
                    // raised if it exists.
                    SwitchBookViewMode(DorlaTo.Common.Global.BookViewMode.Preparation, true);
                    bookCtrl.SetToPreparationMode();
                    bookCtrl.SetOprateState(BookOpreateState.BOOK_OPRATE_ZOOM);
                    if (this.frmTeachMap != null)
                    {
                        this.frmTeachMap.BringToFront();
                    }
                    break;
                //进行打印
                case BottomToolBarMode.Print:
                    barTeaching.CancelPrint();
                    PrintQuasaDex();
                    break;
                case BottomToolBarMode.Curtain:
                    SmallToolsManager.Instance.StopCurrentApp();
                    //启动用户界面幕布
                    SmallToolsManager.Instance.StartBlackScreen(new EventHandler(StopBlackScreen));
                    break;
                //课件播放
                case BottomToolBarMode.Courseware:
                    openCourseware();
                    break;

                //展台
                case BottomToolBarMode.Measurement:
                    openMeasurement();
                    break;

                //微视
                case BottomToolBarMode.Recorded:
                    openRecorded();
                    break;

                case BottomToolBarMode.Draw:
                    bookCtrl.CancelOprateToolOprateMode();
                    // The Draw case applies the stored pen settings without opening the settings
                    // window, whereas OpenDrawWindow goes through DrawWin, which also shows it.
                    bookCtrl.SetOprateState(BookOpreateState.BOOK_OPRATE_DRAW);
                    bookCtrl.SetDrawState(_penlinetype == LineType.FREELINE ? BookDrawState.FreeLine : BookDrawState.StraightLine);
                    bookCtrl.SetDrawThickness(_penlineweight);
                    bookCtrl.SetDrawColor(_pencolor);
                    // _penalpha is a percentage, and bookCtrl expects a value from 0 to 1. For
                    // example, 50 becomes 0.5.
                    bookCtrl.SetDrawAlpha(_penalpha / 100f);

                    break;

                case BottomToolBarMode.Eraser:
                    bookCtrl.CancelOprateToolOprateMode();
                    bookCtrl.SetOprateState(BookOpreateState.BOOK_OPRATE_ERASER);
                    bookCtrl.SetEraserState(_erasertype);

                    break;

                case BottomToolBarMode.Light:
                    SmallToolsManager.Instance.StopCurrentApp();
                    //启动探照灯
                    SmallToolsManager.Instance.StratSearchLight(new EventHandler(StopSearchLight));
                    break;

                case BottomToolBarMode.OpenDrawWindow:
                    DrawWin();
                    break;
                case BottomToolBarMode.OpenEraserWindow:
                    EraserWin();
                    break;

                case BottomToolBarMode.Select:
                    bookCtrl.CancelOprateToolOprateMode();
                    bookCtrl.SetOprateState(BookOpreateState.BOOK_OPRATE_ZOOM);
                    break;
                case BottomToolBarMode.LearnWord:
                    ShowLearnWordForm();
                    break;
                case BottomToolBarMode.TestRoom:
                    SimulationExperiment();
                    break;
            }
        }

        /// <summary>
        /// The toolbar button is reset first. Any exception from ProcessBlackBoard is caught and
        /// dropped, so this handler returns normally either way.
        /// </summary>
        private void Blackborad()
        {
            barTeaching.CancelBlackbord();
            try
            {
                ProcessBlackBoard();
            }
            catch (Exception)
            {
            }
        }

        private void DrawWin()
        {
            bookCtrl.CancelOprateToolOprateMode();
            bookCtrl.SetOprateState(BookOpreateState.BOOK_OPRATE_DRAW);
            bookCtrl.SetDrawState(_penlinetype == LineType.FREELINE ? BookDrawState.FreeLine : BookDrawState.StraightLine);
            bookCtrl.SetDrawThickness(_penlineweight);
            bookCtrl.SetDrawColor(_pencolor);
            bookCtrl.SetDrawAlpha(_penalpha / 100f);

            // The settings form closes and disposes itself on deactivation through frm_Deactivate.
            // So a new one is built here whenever the old one is gone, starting from the stored
            // pen fields.
            if (frmPen == null || frmPen.IsDisposed)
            {
                frmPen = new FrmPenSetting(_pencolortype, _penlinetype, _penlineweight, _penalpha);
                frmPen.PenParamentChanged += new EventHandler<PenParamentChangedArgs>(frm_PenParamentChanged);
                frmPen.Deactivate += new EventHandler(frm_Deactivate);
                frmPen.Activated += new EventHandler(frm_PenSettingActivated);
            }

            frmPen.Show(this);
        }

        private void EraserWin()
        {
            bookCtrl.CancelOprateToolOprateMode();
            bookCtrl.SetOprateState(BookOpreateState.BOOK_OPRATE_ERASER);
            // Rebuilt on the same condition as frmPen, starting from the stored _erasertype.
            if (frmEraser == null || frmEraser.IsDisposed)
            {
                frmEraser = new FrmEraserSetting(_erasertype);
                frmEraser.EraserTypeChanged += new EventHandler<EraserTypeChangedArgs>(frm_EraserTypeChanged);
                frmEraser.ClearShape += new EventHandler(frm_ClearShape);
                frmEraser.Deactivate += new EventHandler(frm_Deactivate);
                frmEraser.Activated += new EventHandler(frm_EraserSettingActivated);

            }
            frmEraser.Show(this);
        }

        private void SimulationExperiment()
        {
            FrmReadBase frmExerimental = null;


            // A test room is opened only for the two subject_id values checked below; for other
            // subjects, frmExerimental stays null. Both callbacks add the result to the first
            // visible page through exService.
            if (m_CurrentCommidity != null && m_CurrentCommidity.CurrentMatOrAssModel != null && m_CurrentCommidity.CurrentMatOrAssModel.commidity != null)
            {
                commidity commidity = m_CurrentCommidity.CurrentMatOrAssModel.commidity;
                if (commidity.subject_id == "106")
                {//物理
                    frmExerimental = new FrmTestRoom(DorlaTo.LearningTools.AppCode.LearningFace.PhysicalEmulate, (s) =>
                    {
                        exService.AddExperiment(s, _pages[0], AddResourceFileTask);
                    });
                }
                else if (commidity.subject_id == "107")
                {
                    frmExerimental = new FrmTestRoom(DorlaTo.LearningTools.AppCode.LearningFace.ChemicalEmulate, (s) =>
                    {
                        exService.AddExperiment(s, _pages[0], AddResourceFileTask);
                    });
                }
            }

            if (frmExerimental != null)
            {
                frmExerimental.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
                frmExerimental.Show(this);
            }
            // The test-room button is reset whether or not a window was opened.
            barTeaching.CancelTestRoom();
        }

        private void PrintQuasaDex()
        {
            bookCtrl.PrintPage();
        }

        void BlackBord_FormClosed(object sender, FormClosedEventArgs e)
        {
            barTeaching.CancelBlackbord();
        }

        void StopSearchLight(object sender, EventArgs e)
        {
            SmallToolsManager.Instance.StopSearchLight();
            barTeaching.CancelLight();
        }

        void StopPrint(object sender, EventArgs e)
        {
            barTeaching.CancelPrint();
        }

        void StopBlackScreen(object sender, EventArgs e)
        {
            SmallToolsManager.Instance.StopBlackScreen();
            barTeaching.CancelCurtain();
        }

        void frm_ClearShape(object sender, EventArgs e)
        {
            DorlaTo.Common.Controls.CustomMessageBox.CustomMessageBox dialog = new DorlaTo.Common.Controls.CustomMessageBox.CustomMessageBox(_resHelper.GetStringValue("FrmReader.RemoveDash", "确定要删除页面上的所有划线吗？"), DorlaTo.Common.Controls.CustomMessageBox.MessageBoxButtonType.OKCancel, "");
            // After confirmation, every resource of type "paint" on all entries of Pages is
            // deleted for the current user and book.
            if (dialog.ShowDialog(this) == DialogResult.OK)
                m_readerSvr.DeleteResource(m_CurrentCommidity.MultimediaBookModel.commidity.id, GlobalVariant.Instance.User.id, Pages, "paint");
            dialog.Dispose();
        }

        void frm_EraserTypeChanged(object sender, EraserTypeChangedArgs e)
        {
            // The stored type is updated as well, so later eraser starts through EraserWin or the
            // Eraser mode reuse it.
            _erasertype = e.EraserType;
            bookCtrl.SetEraserState(_erasertype);
        }

        void frm_EraserSettingActivated(object sender, EventArgs e)
        {
            FrmEraserSetting frmEraser = sender as FrmEraserSetting;
            // Centres the eraser window horizontally on the toolbar's eraser button, with its
            // bottom 3 pixels above barTeaching's on-screen top. For example, a centre of 400 and
            // a width of 200 give x=300.
            int x = barTeaching.GetEraserCenter() - frmEraser.Width / 2;
            int y = this.PointToScreen(barTeaching.Location).Y - frmEraser.Height - 3;
            frmEraser.Location = new System.Drawing.Point(x, y);
        }

        void frm_PenSettingActivated(object sender, EventArgs e)
        {
            FrmPenSetting frmPen = sender as FrmPenSetting;
            // Same placement as the eraser window, centred on the pen button.
            int x = barTeaching.GetPenCenter() - frmPen.Width / 2;
            int y = this.PointToScreen(barTeaching.Location).Y - frmPen.Height - 3;
            frmPen.Location = new System.Drawing.Point(x, y);
        }

        void frm_PenParamentChanged(object sender, PenParamentChangedArgs e)
        {
            // The new values are stored so that DrawWin and the Draw mode reapply them later. They
            // are then pushed to bookCtrl immediately.
            _penlinetype = e.LineType;
            _pencolortype = e.ColorType;
            _penlineweight = e.LineWeight;
            _penalpha = e.Transparent;
            _pencolor = e.Color;

            bookCtrl.SetDrawState(e.LineType == LineType.FREELINE ? BookDrawState.FreeLine : BookDrawState.StraightLine);
            bookCtrl.SetDrawThickness(e.LineWeight);
            bookCtrl.SetDrawColor(e.Color);
            bookCtrl.SetDrawAlpha(e.Transparent / 100f);
        }

        /// <summary>
        /// Shared by the pen and eraser settings forms. The form is closed and disposed as soon as
        /// it loses focus, which is why DrawWin and EraserWin check IsDisposed.
        /// </summary>
        void frm_Deactivate(object sender, EventArgs e)
        {
            (sender as Form).Deactivate -= new EventHandler(frm_Deactivate);
            (sender as Form).Close();
            (sender as Form).Dispose();

            // Focus goes back to the toolbar of the current view mode, and in Teaching mode its
            // selected button is also cleared.
            switch (this.BookViewMode)
            {
                case BookViewMode.Preparation:
                    barPreparation.Focus();
                    break;
                case BookViewMode.Teaching:
                    barTeaching.Focus();
                    barTeaching.CancleSeleted();
                    break;
            }
        }

        //打开表情工具栏
        void openbookworker_DoWork(object sender, DoWorkEventArgs e)
        {
            ShowOpenProcessDlg();
        }

        //删除资源通知后台项删除
        void resmanager_DeleteResource(object sender, ResourceArgs e)
        {
            // Passes the deleted resource from the resource manager on to m_readerSvr.
            m_readerSvr.DeleteResource(e.Resource);
        }

        #endregion

        #region 视频音频播拨拉条

        /// <summary>
        /// 切换显示条
        /// </summary>
        void bookCtrl_MovieLoadCompleteEvent(object sender, EventArgs e)
        {
        }

        #endregion

        void FrmReadeView_Load(object sender, EventArgs e)
        {
            // The book load is started first, and the form is then switched to full screen. The
            // log and performance counter mark the end of this handler.
            AsycLoadBook();//加载书籍

            SetFullScreen();
            _logger.Info("AsycLoadBook:FrmReadeView_Load");
            DorlaTo.Common.CharHelper.DebugHelper.PerformanceCounter("性能测试-显示电子课本界面结束FrmReadeView_Load");
        }

        private void button1_Click(object sender, EventArgs e)
        {
            bookCtrl.ChangePageMode();
        }

        void bookCtrl_ZoomwinMinimum(object sender, EventArgs e)
        {
            // The restore button is shown only in Reading mode; in other modes, minimising the
            // zoom window shows nothing.
            if (this.BookViewMode == DorlaTo.Common.Global.BookViewMode.Reading)
            {
                AdjustZoomwinMaxPos();
                btnZoomwinMax.Visible = true;
                btnZoomwinMax.BringToFront();
            }
            
        }

        private void AdjustZoomwinMaxPos()
        {
            int distance = 15;
            // Places the button 15 pixels above the bottom. Its x is 30 pixels plus its own width
            // from the left, one button width and a 15-pixel gap right of where
            // bookCtrl_HideToolbar puts displaytoolbtn, when the two are the same width.
            btnZoomwinMax.Location = new System.Drawing.Point(ClientRectangle.Left + distance * 2 + btnZoomwinMax.Size.Width,
                    ClientRectangle.Bottom - btnZoomwinMax.ClientRectangle.Height - distance);
        }

        private void btnZoomwinMax_Click(object sender, EventArgs e)
        {
            // Hiding the button and reopening the zoom window reverses bookCtrl_ZoomwinMinimum.
            btnZoomwinMax.Visible = false;
            bookCtrl.ShowZoomwin();

           
        }
    }
}
