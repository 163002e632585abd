/*
 * A Windows Forms user control that shows courseware tiles in pages of 36, with page-number
 * buttons grouped six at a time and a floating detail panel for the selected tile. InitialData is
 * the entry point: it disposes the current tiles, works out the index range of the current page
 * and rebuilds the pager. It then starts a BackgroundWorker whose progress reports, one item index
 * every 50 ms, create tiles on the UI thread from asynBookList. The paging, search and delete
 * handlers change currentPageNum and currentgroup and then call InitialData again, so those two
 * fields and asynBookList are the shared state that decides what is shown. Selecting a tile fills
 * and places the detail panel, and moving away from a tile commits any pending rename. The
 * Disposed handler releases the worker, events, images and references in a fixed order.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DorlaTo.Common.Controls.CustomButton;
using DorlaTo.Model.CommidityModel;
using DorlaTo.Teach.ZenmeVexList.View;
using System.Drawing;
using DorlaTo.ModelService.Service;
using DorlaTo.Common.Global;
using System.IO;
using DorlaTo.Model.TeachModel;
using DorlaTo.Teach.Resource;
using DorlaTo.Teach.View;
using DorlaTo.Common;
using DorlaTo.Common.Extension;
using System.Diagnostics;
using System.Runtime.InteropServices;
using DorlaTo.Common.Res;

using DorlaTo.Common.CharHelper;
using DorlaTo.Platform.Core.App;
using DorlaTo.Platform.Core.Service;
using DorlaTo.ICore.Bus;
using DorlaTo.Teach.Models;

using log4net;
using System.Threading;
using System.Reflection;

namespace DorlaTo.Teach.ZenmeVexList.View
{
    /// <summary>
    /// Tiles live in flpBooks and page buttons in ucPageControlShow1.pnlpage. Both are torn down
    /// and rebuilt on every InitialData call rather than updated in place.
    /// </summary>
    public class UCZenmeVexList : UserControl
    {
        #region 为了提升课件排列的性能，使用了异步加载课件
        /// <summary>
        /// 启动新线程生成课件完成
        /// </summary>
        public event System.Action CommandLoadCompleteEvent;

        /// <summary>
        /// Raises CommandLoadCompleteEvent synchronously on the calling thread, and does nothing
        /// when there is no subscriber.
        /// </summary>
        public void PostCommandLoadComplete()
        {
            if (CommandLoadCompleteEvent != null)
            {
                CommandLoadCompleteEvent.Invoke();
            }
        }

        //异步加载课件的参数
        private int asyncurrentPageNum;
        /// <summary>
        /// Exclusive end index of the page being built: the item count on the last page, otherwise
        /// page times page size. For 80 items this is 72 on page 2 and 80 on page 3.
        /// </summary>
        private int asynPN;
        /// <summary>
        /// Copy of rn taken for the worker, so Bw_DoWork computes its start index from a value
        /// fixed when the worker was started.
        /// </summary>
        private int asynRN;
        /// <summary>
        /// Page total of the list being shown, set together with the other snapshot fields.
        /// </summary>
        private int asynSum;
        /// <summary>
        /// List the tiles are drawn from by index. The paging handlers pass it back into
        /// InitialData, so it is also the list the pager pages through.
        /// </summary>
        private List<BookModel> asynBookList;
        private int asynj;
        /// <summary>
        /// Current worker. InitialData replaces it on every call, and the completion and progress
        /// handlers compare their sender with it so that work from a replaced worker is ignored.
        /// </summary>
        private System.ComponentModel.BackgroundWorker Bw;

        //defaultCommand坐标
        private int rowFirstX = 0;
        /// <summary>
        /// rowFirstX and rowFirstY record where the tile added by AddControlForNew landed in
        /// flpBooks.
        /// </summary>
        private int rowFirstY = 0;

        #region winform只处理半透明区域
        private const int CS_DropSHADOW = 8;
        private const int GCL_STYLE = (-26);
        /// <summary>
        /// P/Invoke into kernel32. Passing -1 for both sizes asks Windows to remove as many pages
        /// as possible from the process working set.
        /// </summary>
        [DllImport("kernel32.dll", EntryPoint = "SetProcessWorkingSetSize")]
        public static extern int SetProcessWorkingSetSize(IntPtr process, int minSize, int maxSize);

        /// <summary>
        /// Asks Windows to trim the working set; elsewhere the call does not exist.
        /// </summary>
        private static void TrimWorkingSet()
        {
            if (Environment.OSVersion.Platform == PlatformID.Win32NT)
            {
                // Runs right after GC.Collect in the dispose helpers, so pages freed by the
                // collection can be handed back to the OS.
                SetProcessWorkingSetSize(Process.GetCurrentProcess().Handle, -1, -1);
            }
        }
        /// <summary>
        /// On Windows with a major version above 5, this adds extended style 0x02000000
        /// (WS_EX_COMPOSITED). That style makes Windows paint the control and its children
        /// bottom-up with double buffering, which reduces flicker while tiles are added one at a
        /// time.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                if (Environment.OSVersion.Version.Major > 5)
                {
                    cp.ExStyle |= 0x02000000;
                }
                return cp;
            }
        }
        #endregion

        /// <summary>
        /// Logger used for errors from tile creation, for UCL directory errors and for the export
        /// steps.
        /// </summary>
        ILog _logger = log4net.LogManager.GetLogger("moduleCoursewareList");

        #region 属性
        /// <summary>
        /// 当前页为第一页
        /// </summary>
        private int currentPageNum = 1;
        /// <summary>
        /// 一页显示rn个图书
        /// </summary>
        private int rn = 36;
        /// <summary>
        /// 1-based group of page buttons on display. Group g covers pages (g-1)*6+1 to g*6, so
        /// group 2 shows pages 7 to 12.
        /// </summary>
        private int currentgroup = 1;
        /// <summary>
        /// Number of page buttons shown per group between the two "..." buttons.
        /// </summary>
        private int grouprn = 6;
        /// <summary>
        /// X position of the previous-page button in pnlpage. Every other pager control is placed
        /// to its right at fixed 30- or 64-pixel steps.
        /// </summary>
        int fanyeLocationX = 5;

        /// <summary>
        /// Taken from the application facade's bus layer in the constructor.
        /// </summary>
        public ITeachBus TeachBus { get; private set; }

        /// <summary>
        /// Null when there is no bus, and also when the bus context is not of this TeachContext
        /// type, because of the as-cast.
        /// </summary>
        private DorlaTo.Teach.Models.TeachContext TeachContext
        {
            get
            {
                if (TeachBus == null)
                {
                    return null;
                }
                return TeachBus.TeachContext as DorlaTo.Teach.Models.TeachContext;
            }
        }

        /// <summary>
        /// Tile whose details are shown. After a page change it can point to a disposed tile, which
        /// pbxBookimag_MouseClick and SetSelectKeJianState check before using it.
        /// </summary>
        private UCShowKeJian _selectUCShowKeJian;
        /// <summary>
        /// Source list that SearchSort filters. Starts empty and is replaced by picBoxDelete_Click
        /// with a list reloaded from CommityService.
        /// </summary>
        public List<BookModel> _bookList;
        /// <summary>
        /// Loading dialog of this control; closed by the Disposed handler when set.
        /// </summary>
        DorlaTo.Common.Controls.OpenBookDlg _loading;
        /// <summary>
        /// Library type last passed to InitialData; starts at -100. AddData and DeletBook compare
        /// it with BookLibraryType.T_matl_book_zy. The paging, search and delete paths in this
        /// control all pass 1000.
        /// </summary>
        int COMMIDITY_TYPE = -100;

        /// <summary>
        /// Localized string source for the export dialog's title and filter. Created before
        /// InitializeComponent and disposed in the Disposed handler.
        /// </summary>
        public StringDataHelper ResHelper = null;

        private void ResHelper_Init()
        {
            this.ResHelper = new StringDataHelper("UCZenmeVexList");
        }

        /// <summary>
        /// The field is nulled after disposal, so a second call finds nothing to dispose.
        /// </summary>
        private void ResHelper_Dispose()
        {
            if (ResHelper != null)
            {
                ResHelper.Dispose();
            }
            ResHelper = null;
        }
        #endregion

        #region 构造方法
        /// <summary>
        /// Child controls exist only after InitializeComponent, so every event hookup, the
        /// reflection call and the image assignments come after it. _bookList starts empty so
        /// SearchSort has a list to filter before any reload.
        /// </summary>
        public UCZenmeVexList()
        {
            ResHelper_Init();
            InitializeComponent();
            _bookList = new List<BookModel>();
            // Wheel scrolling closes the detail panel through SetSelectKeJianState.
            flpBooks.MouseWheel += new MouseEventHandler(flpBooks_MouseWheel);//注册鼠标滚动事件
            flpBooks.MouseClick += new MouseEventHandler(flpBooks_MouseClick);//颜色已选择的删除

            // Clicks on the empty-list picture go to the same handler, which hands focus back to
            // flpBooks.
            picboxYoQingTishi.MouseClick += new MouseEventHandler(flpBooks_MouseClick);
            this.DoubleBuffered = true;//防止加载的闪烁问题
            flpBooks.FixedBackground = true;//为了让flpBooks滚动的时候不刷新背景图片
            // Read once here. TeachContext resolves through this bus on every access.
            TeachBus = MyApp.Facade.BusLayer().TeachBus;

            // DoubleBuffered is a protected Control property, so it is set through reflection with
            // the Instance and NonPublic flags to buffer flpBooks' painting.
            flpBooks.GetType().GetProperty("DoubleBuffered", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(flpBooks, true, null);

            // Runs the cleanup in UCZenmeVexList_Disposed when the control is disposed.
            this.Disposed += UCZenmeVexList_Disposed;//关于控件中图片随控件释放掉
            // Loads the open/export button images, the row divider image and the empty-list
            // picture.
            InitialImage();

            //在不同项目，定制不同的背景色和顶部的颜色
            GlobalVariant.Instance.ProductProject.InvokeBranchMethod(this, "SetWorkItemProperty");
        }

        #region 根据产品动态调整显示效果
        /// <summary>
        /// 默认的课件模块背景色
        /// </summary>
        /// <returns></returns>
        private Color SetWorkItemProperty()
        {
            // The unsuffixed version keeps the designer's grey-green (151,176,173), while each
            // suffixed variant below applies #EBEBEB. Each variant returns the colour it applied
            // because InitializeButtonImage casts the InvokeBranchMethod result to Color for the
            // pager buttons' background.
            var backColor = Color.FromArgb(151, 176, 173);
            this.SetColor(backColor);
            return backColor;
        }
        /// <summary>
        /// 该项目课件模块背景不透明
        /// </summary>
        /// <returns></returns>
        private Color SetWorkItemProperty_brarilio()
        {
            var backColor = ColorTranslator.FromHtml("#EBEBEB");
            SetColor(backColor);
            return backColor;
        }

        /// <summary>
        /// 标准版，背景不透
        /// </summary>
        /// <returns></returns>
        private Color SetWorkItemProperty_common2x()
        {
            var backColor = ColorTranslator.FromHtml("#EBEBEB");
            SetColor(backColor);
            return backColor;
        }

        /// <summary>
        /// 该项目背景不透
        /// </summary>
        /// <returns></returns>
        private Color SetWorkItemProperty_melbelia()
        {
            var backColor = ColorTranslator.FromHtml("#EBEBEB");
            SetColor(backColor);
            return backColor;
        }

        /// <summary>
        /// 该项目背景不透
        /// </summary>
        /// <returns></returns>
        private Color SetWorkItemProperty_gardetro2x()
        {
            var backColor = ColorTranslator.FromHtml("#EBEBEB");
            SetColor(backColor);
            return backColor;
        }

        /// <summary>
        /// 该项目背景不透
        /// </summary>
        /// <returns></returns>
        private Color SetWorkItemProperty_peldara()
        {
            var backColor = ColorTranslator.FromHtml("#EBEBEB");
            SetColor(backColor);
            return backColor;
        }

        /// <summary>
        /// 该项目背景不透
        /// </summary>
        /// <returns></returns>
        private Color SetWorkItemProperty_zaldara()
        {
            var backColor = ColorTranslator.FromHtml("#EBEBEB");
            SetColor(backColor);
            return backColor;
        }

        /// <summary>
        /// 该项目背景不透
        /// </summary>
        /// <returns></returns>
        private Color SetWorkItemProperty_selbevex()
        {
            var backColor = ColorTranslator.FromHtml("#EBEBEB");
            SetColor(backColor);
            return backColor;
        }

        /// <summary>
        /// 设置课件背景为想要对颜色
        /// </summary>
        /// <param name="backColor"></param>
        private void SetColor(Color backColor)
        {
            // flpBooks fills the control and paints its own background, so both need the colour
            // for the change to show.
            this.BackColor = backColor;
            this.flpBooks.BackColor = backColor;
        }
        #endregion

        #region 点击课件列表右键执行选中、取消选中课件
        /// <summary>
        /// 点击课件列表颜色发生了改变的取消颜色高亮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void flpBooks_MouseClick(object sender, MouseEventArgs e)
        {
            // In WinForms the mouse wheel message goes to the focused control. Focusing flpBooks
            // on click lets the wheel scroll it and reach flpBooks_MouseWheel.
            flpBooks.Focus();
        }
        #endregion

        #endregion

        #region 根据查询获得的书籍生成课件建立列表

        /// <summary>
        /// Rebuilds the visible page of bookList from currentPageNum and currentgroup as they
        /// stand, so callers set those two fields first. _COMMIDITY_TYPE is stored for later use by
        /// AddData and DeletBook.
        /// </summary>
        public void InitialData(List<BookModel> bookList, int _COMMIDITY_TYPE, bool issearch)
        {
            COMMIDITY_TYPE = _COMMIDITY_TYPE;
            // Old tiles are disposed first, so both branches start from an empty flpBooks.
            DisposeForKeJian();
            if (bookList.Count > 0)
            {
                // Assigned before AdjustYoQingTiShi, which reads asynBookList.Count to decide
                // whether to show the empty-list picture.
                asynBookList = bookList;
                AdjustYoQingTiShi();
                int pageTotal = rn;
                int maxcount = 0;//start+rn

                // Each item's download_time must parse, or DateTime.Parse throws here. The sorted
                // copy's Count drives the page math, while the tiles are read from asynBookList.
                var _bookList = bookList.OrderByDescending(item => DateTime.Parse(item.commidity.download_time)).ToList();
                // Ceiling division: 80 items with rn 36 gives 80/36 = 2 with remainder 8, so 3
                // pages.
                pageTotal = _bookList.Count / rn;
                if (_bookList.Count % rn > 0)
                {
                    pageTotal = pageTotal + 1;
                }
                // Only on the last page does the end index become the item count. With 80 items,
                // page 3 ends at 80 and page 2 ends at 2*36 = 72.
                if (pageTotal == currentPageNum)
                {
                    maxcount = _bookList.Count;
                }
                else
                {
                    maxcount = currentPageNum * rn;
                }
                // Snapshot read by Bw_DoWork on the worker thread; it must be complete before
                // RunWorkerAsync.
                asyncurrentPageNum = currentPageNum;
                asynPN = maxcount;
                asynRN = rn;
                asynSum = pageTotal;

                //计算异步

                if (Bw != null && Bw.IsBusy)
                {
                    // The running worker is only asked to stop and is not awaited. Its remaining
                    // reports are dropped because Bw no longer refers to it.
                    Bw.CancelAsync();
                }
                // A fresh worker every call, so the sender comparison in the handlers can tell old
                // runs from the current one.
                Bw = new System.ComponentModel.BackgroundWorker();
                Bw.WorkerSupportsCancellation = true;
                Bw.WorkerReportsProgress = true;
                Bw.DoWork += new System.ComponentModel.DoWorkEventHandler(this.Bw_DoWork);
                Bw.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.Bw_ProgressChanged);
                Bw.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.Bw_RunWorkerCompleted);
                // Progress and completion events are posted back to the UI thread that started the
                // worker. Because this method runs on that thread, tiles start appearing only
                // after it returns.
                Bw.RunWorkerAsync();

                // The pager uses the full item count and page total, not just the current page.
                InitialPageNum(bookList.Count, pageTotal);


            }

            else
            {
                // With no items no worker runs, so the parent shelf's loading dialog is closed
                // here instead of in Bw_RunWorkerCompleted. The failed cast is swallowed when this
                // control is not hosted two levels under a BeiKeiShelf_aldadexzy.
                try
                {
                    ((Form)((dynamic)this.Parent.Parent)._loading).Close();
                }
                catch (Exception)
                {

                }

                // Still assigned on an empty list, so AdjustYoQingTiShi shows the empty-list
                // picture and later paging clicks have a list to pass on.
                asynBookList = bookList;
                AdjustYoQingTiShi();
                // No worker runs on this path, so no tiles are added after the clear.
                flpBooks.Controls.Clear();
            }
            // Runs on both paths, so a detail panel from the previous page never remains over the
            // new one.
            pnlKeJianDeatil.Visible = false;//切换课件的时候隐藏详情

        }
        #endregion

        /// <summary>
        /// Fires after normal completion and after cancellation alike. Only the current worker, on
        /// a live control, gets past the guard.
        /// </summary>
        private void Bw_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // A worker replaced by a later page, or one ending after this control is disposed,
            // leaves the state alone.
            if (sender != Bw || this.IsDisposed)
            {
                return;
            }
            // Zeroes the snapshot so stale values are not kept after the page is built.
            asynRN = 0;
            asynPN = 0;
            asynj = 0;
            asyncurrentPageNum = 0;
            asynSum = 0;

            // Closes the parent's loading dialog through Invoke on the UI thread. Lookup or cast
            // failures are swallowed for the same reason as in InitialData's empty-list branch.
            this.Invoke((MethodInvoker)delegate
            {
                try
                {
                    ((Form)((dynamic)this.Parent.Parent)._loading).Close();
                }
                catch (Exception)
                {

                }
            });
        }

        /// <summary>
        /// Builds one tile for the reported index. It runs on the UI thread, which is where
        /// controls must be created.
        /// </summary>
        private void Bw_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // Bw_DoWork passes the item index both as progress percentage and as UserState; the
            // UserState copy is used here.
            int i = (int)e.UserState;
            if (sender != Bw || this.IsDisposed)
            {
                return;
            }
            try
            {
                // Indexes outside asynBookList are skipped rather than allowed to throw.
                if (i < asynBookList.Count && i >= 0)
                {
                    UCShowKeJian ubk = new UCShowKeJian();
                    ubk.InitialData(asynBookList[i]);
                    ubk.ShowTitle();
                    // Same 175x161 size as the new-courseware tile, so both kinds line up in the
                    // flow layout.
                    ubk.Size = new Size(175, 161);
                    // Clicks on either the cover picture or the default picture select the tile.
                    // The delete picture is routed to picBoxDelete_Click.
                    ubk.pbxBookimag.MouseClick += new MouseEventHandler(pbxBookimag_MouseClick);
                    ubk.pboxDefaultImag.MouseClick += new MouseEventHandler(pbxBookimag_MouseClick);
                    ubk.picBoxDelete.Click += new EventHandler(picBoxDelete_Click);
                    ubk.Margin = new Padding(15, 15, 0, 5);
                    toolTipBook.SetToolTip(ubk, asynBookList[i].commidity.com_name);
                    // Adds the tile and rechecks the empty-list picture as each tile arrives.
                    this.Invoke((MethodInvoker)delegate
                    {
                        AddControlEx(ubk);
                        AdjustYoQingTiShi();
                    });
                }
            }
            catch (Exception ex)
            {
                // Any failure building one tile is logged at Info level and only that tile is
                // skipped; the worker keeps reporting.
                _logger.Info(ex.Message + " " + ex.StackTrace);
            }

        }
        /// <summary>
        /// Runs on a pool thread and touches no controls. It only paces the UI by reporting one
        /// index every 50 ms, so tiles are added one by one without blocking the message loop. Page
        /// 2 of 80 items reports 36 to 71, about 1.8 seconds in total.
        /// </summary>
        private void Bw_DoWork(object sender, DoWorkEventArgs e)
        {
            var worker = (System.ComponentModel.BackgroundWorker)sender;
            // First index of the page: (2-1)*36 = 36 for page 2.
            int start = (asyncurrentPageNum - 1) * asynRN;
            int end = asynPN;
            for (int i = start; i < end; i++)
            {
                // Checked before each report, so a cancelled worker stops within one 50 ms step.
                if (worker.CancellationPending)
                {
                    e.Cancel = true;
                    return;
                }
                Thread.Sleep(50);
                worker.ReportProgress(i, i);
            }
        }

        #region 点击课件封面界面出现课件详情
        /// <summary>
        /// 点击课件封面界面出现课件详情
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void pbxBookimag_MouseClick(object sender, MouseEventArgs e)
        {
            // Only single clicks select a tile; the second click of a double click reports Clicks
            // of 2 and is ignored.
            if (e.Clicks == 1)
            {
                UCShowKeJian usk;
                try
                {
                    // The cover picture box sits two levels inside the tile. When the sender is
                    // not a PictureBox the cast throws, and the sender is then taken as a Panel
                    // placed directly in the tile.
                    usk = (UCShowKeJian)((PictureBox)sender).Parent.Parent;
                }
                catch (Exception)
                {
                    usk = (UCShowKeJian)((Panel)sender).Parent;
                }

                // A selection left over from a disposed page is simply replaced, without resetting
                // its look.
                if (_selectUCShowKeJian == null || _selectUCShowKeJian.IsDisposed)
                {
                    _selectUCShowKeJian = usk;
                }
                else if (_selectUCShowKeJian != usk)
                {
                    // The previous tile's pending rename is committed before its title, colours
                    // and edit icons go back to the unselected state.
                    RenameForKeJian(_selectUCShowKeJian);
                    _selectUCShowKeJian.lblTitle.Width = 166;
                    _selectUCShowKeJian.lblTitle.Visible = true;
                    _selectUCShowKeJian.lblTitle.BackColor = Color.White;
                    _selectUCShowKeJian.BackColor = Color.White;
                    _selectUCShowKeJian.txtKeJianTitle.Visible = false;
                    _selectUCShowKeJian.picBoxDelete.Visible = false;
                    _selectUCShowKeJian.picBoxRename.Visible = false;
                    _selectUCShowKeJian = usk;
                }
                lblKeJianTitle.Text = _selectUCShowKeJian.Book.commidity.com_name;
                lblSize.Text = "大小:" + paintHelper.SizeHelper.GetText(_selectUCShowKeJian.Book.commidity.size);
                // An empty date string shows no date, but any other text that does not parse makes
                // DateTime.Parse throw here.
                lblNewTime.Text = "创建时间:" + (string.IsNullOrEmpty(_selectUCShowKeJian.Book.commidity.download_time) ? "" : DateTime.Parse(_selectUCShowKeJian.Book.commidity.download_time).ToString("yyyy-MM-dd"));
                lblEditTime.Text = "修改时间:" + (string.IsNullOrEmpty(_selectUCShowKeJian.Book.commidity.modified_time) ? "" : DateTime.Parse(_selectUCShowKeJian.Book.commidity.modified_time).ToString("yyyy-MM-dd  HH:mm"));
                pnlKeJianDeatil.Visible = true;
                //跟随课件放置，如果课件详情控件靠下，显示在课件上方，否则下方
                if (flpBooks.Size.Height <= _selectUCShowKeJian.Location.Y + 49 + 163)
                {
                    pnlKeJianDeatil.Location = new Point(_selectUCShowKeJian.Location.X, _selectUCShowKeJian.Location.Y - 168);
                }
                else
                {
                    pnlKeJianDeatil.Location = new Point(_selectUCShowKeJian.Location.X, _selectUCShowKeJian.Location.Y + 163);
                }
            }
        }
        #endregion

        #region 释放课件图片对象的引用
        /// <summary>
        /// Walks backwards because disposing a child removes it from flpBooks.Controls, which would
        /// shift the indexes still to be visited in a forward loop.
        /// </summary>
        private void DisposeForKeJian()
        {
            for (int i = flpBooks.Controls.Count - 1; i >= 0; i--)
            {
                if (flpBooks.Controls[i] is UCShowKeJian)
                {
                    UCShowKeJian tile = (UCShowKeJian)flpBooks.Controls[i];
                    // Images are detached before Dispose so the tile releases its references to
                    // the image objects.
                    tile.pbxBookimag.SetImage(t => t.Image, null);
                    tile.pboxDefaultImag.SetImage(t => t.Image, null);
                    tile.Dispose();
                }
                else if (flpBooks.Controls[i] is UCShowNewKeJian)
                {
                    UCShowNewKeJian tile = (UCShowNewKeJian)flpBooks.Controls[i];
                    tile.picBoxNew.SetImage(t => t.Image, null);
                    tile.Dispose();
                }
            }
            // Removes any remaining children that are neither tile type.
            flpBooks.Controls.Clear();
            // Collects and trims right away so the dropped cover images leave the working set
            // before the next page's tiles are loaded.
            GC.Collect();
            TrimWorkingSet();
        }
        /// <summary>
        /// 释放页码的引用关系
        /// </summary>
        private void DisposeForKeJianPageNum()
        {
            // A forward loop works here because nothing is removed until the Clear that follows.
            for (int i = 0; i < ucPageControlShow1.pnlpage.Controls.Count; i++)
            {
                if (ucPageControlShow1.pnlpage.Controls[i] is UCPageNum)
                {
                    UCPageNum pageNum = (UCPageNum)ucPageControlShow1.pnlpage.Controls[i];
                    pageNum.btnPageNum.SetImage(t => t.Image, null);
                }
                if (ucPageControlShow1.pnlpage.Controls[i] is ButtonEx)
                {
                    ButtonEx button = (ButtonEx)ucPageControlShow1.pnlpage.Controls[i];
                    button.SetImage(t => t.Image, null);
                }
            }
            ucPageControlShow1.pnlpage.Controls.Clear();
            GC.Collect();
            TrimWorkingSet();
        }

        /// <summary>
        /// 释放课件模型列表及封面图片
        /// </summary>
        private void DisposeModeList()
        {
            // Drops the model list and releases each book's cover bitmap before dropping the book
            // list.
            if (TeachMatlModelList != null)
            {
                TeachMatlModelList = null;
            }
            if (bookList != null)
            {
                foreach (BookModel item in bookList)
                {
                    item.SetImage(t => t.ConverBmp, null);
                }
                bookList = null;
            }
        }
        #endregion

        #region 翻页按钮
        /// <summary>
        /// Project list reloaded from CommityService in picBoxDelete_Click, newest first.
        /// </summary>
        private System.Collections.Generic.List<ProjectModel> TeachMatlModelList;

        /// <summary>
        /// Same items as TeachMatlModelList, typed as BookModel; it becomes _bookList after a
        /// delete.
        /// </summary>
        private System.Collections.Generic.List<DorlaTo.Model.CommidityModel.BookModel> bookList;
        #region  什么是页码控件
        /// <summary>
        /// 什么是页码控件
        /// </summary>
        /// <param name="kejiancount"></param>
        /// <param name="pageTotal"></param>
        private void InitialPageNum(int kejiancount, int pageTotal)
        {
            // The pager is cleared and rebuilt on every page change.
            DisposeForKeJianPageNum();
            #region 添加始终显示的上一页按钮
            // The previous-page button always exists; on page 1 it is only disabled.
            btnprevious = new DorlaTo.Common.Controls.CustomButton.ButtonEx();
            btnprevious.Location = new Point(fanyeLocationX, 3);
            btnprevious.Width = 64;
            btnprevious.Height = 30;

            btnprevious.Anchor = AnchorStyles.Top | AnchorStyles.Left;
            btnprevious.Size = new Size(btnprevious.Width, 30);


            btnprevious.Click += new EventHandler(btnprevious_Click);

            if (currentPageNum == 1)
            {
                btnprevious.Enabled = false;
            }
            this.ucPageControlShow1.pnlpage.Controls.Add(btnprevious);
            #endregion

            #region 页面控件的申明
            // Reset so that the null checks below show whether the "..." buttons were built for
            // this pager.
            pageNum = null;
            groupprevious = null;
            groupnext = null;
            #endregion

            #region  关于pagetotal的处理
            int i = rn;

            //关于组的操作
            i = pageTotal / grouprn;
            // Group count by ceiling division: 14 pages give 14/6 = 2 with remainder 2, so 3
            // groups.
            if (pageTotal % grouprn > 0)
            {
                i = i + 1;
            }
            int dijigenum = 0;

            // Last page number shown in the current group. With 14 pages and group 2 it is 12,
            // while group 3, the last, ends at 14.
            if (i == currentgroup)
            {
                dijigenum = pageTotal;
            }
            else
            {
                dijigenum = currentgroup * grouprn;
            }
            #endregion
            #region 关于第1页和"..."的显示
            // The leading "..." appears only from the second group on and steps back one group.
            if (currentgroup > 1)
            {
                groupprevious = new DorlaTo.Teach.ZenmeVexList.View.UCPageNum();
                groupprevious.Anchor = AnchorStyles.Top | AnchorStyles.Left;
                groupprevious.Size = new Size(30, 30);
                groupprevious.Location = new Point(btnprevious.Location.X+64, 3);
                groupprevious.btnPageNum.Text = "...";
                groupprevious.btnPageNum.TextAlign = ContentAlignment.MiddleCenter;
                groupprevious.btnPageNum.Font = DorlaTo.Common.FontHelper.Instance.SongTiFont(10, FontStyle.Regular);
                groupprevious.btnPageNum.Click += new EventHandler(btnPageNumPrevious_Click);
                this.ucPageControlShow1.pnlpage.Controls.Add(groupprevious);
            }
            #endregion
            #region 页码的显示
            // Builds one button per page of the current group: j from 6 to 11 gives pages 7 to 12
            // in group 2.
            for (int j = (currentgroup - 1) * grouprn; j < dijigenum; j++)
            {

                #region 页码的申明
                pageNum = new DorlaTo.Teach.ZenmeVexList.View.UCPageNum();
                pageNum.btnPageNum.TextAlign = ContentAlignment.MiddleCenter;
                pageNum.btnPageNum.Font = DorlaTo.Common.FontHelper.Instance.SongTiFont(12, FontStyle.Regular);
                pageNum.Size = new Size(30, 30);
                pageNum.Anchor = AnchorStyles.Top | AnchorStyles.Left;
                if (groupprevious != null)
                {
                    // Buttons start 30 pixels after the leading "..." and are spaced 30 apart. In
                    // group 2 they sit at 99, 129 and onwards, because the "..." is at 5+64 = 69.
                    pageNum.Location = new Point(groupprevious.Location.X + 30 + ((j - ((currentgroup - 1) * grouprn)) * 30), 3);//1是控件间间隔
                }
                else
                {
                    // With no leading "...", the first page button sits right after the 64-pixel
                    // previous button, at 69.
                    pageNum.Location = new Point(btnprevious.Location.X+ 64 + ((j - ((currentgroup - 1) * grouprn)) * 30), 3);//1是控件间间隔
                }
                // The leading space in the text is removed by Trim in pageNum_Click before the
                // number is parsed.
                pageNum.btnPageNum.Text = " " + (j + 1).ToString();
                if (j + 1 == currentPageNum)
                {
                    pageNum.btnPageNum.Selected = true;
                }

                pageNum.btnPageNum.Click += new EventHandler(pageNum_Click);
                #endregion

                this.ucPageControlShow1.pnlpage.Controls.Add(pageNum);
            }
            #endregion
            #region 关于最后一页和"..."的显示

            // The trailing "..." appears only when there is more than one group and the current
            // group is not the last.
            if (i > 1 && i != currentgroup)
            {
                groupnext = new DorlaTo.Teach.ZenmeVexList.View.UCPageNum();
                groupnext.btnPageNum.TextAlign = ContentAlignment.MiddleCenter;
                groupnext.btnPageNum.Font = DorlaTo.Common.FontHelper.Instance.SongTiFont(10, FontStyle.Regular);
                groupnext.Size = new Size(30, 30);
                groupnext.Anchor = AnchorStyles.Top | AnchorStyles.Left;
                if (groupprevious != null)
                {
                    // Both branches place the "..." 30 pixels after the last page button built in
                    // the loop.
                    groupnext.Location = new Point(pageNum.Location.X + 30, 3);//1是控件间间隔
                }
                else
                {
                    groupnext.Location = new Point(pageNum.Location.X + 30, 3);//1是控件间间隔
                }
                groupnext.btnPageNum.Text = "...";
                groupnext.btnPageNum.Click += new EventHandler(btnPageNumNext_Click);
                this.ucPageControlShow1.pnlpage.Controls.Add(groupnext);
            }
            #endregion
            #region 添加始终显示的下一页按钮
            btnnext = null;
            btnnext = new DorlaTo.Common.Controls.CustomButton.ButtonEx();
            if (groupnext != null)
            {
                // The next button follows the trailing "..." when it exists, otherwise the last
                // page button, on the same row.
                btnnext.Location = new Point(groupnext.Location.X + 30, pageNum.Location.Y);
            }
            else
            {
                btnnext.Location = new Point(pageNum.Location.X + 30, pageNum.Location.Y);
            }
            btnnext.Size = new Size(64, 30);
            btnnext.Anchor = AnchorStyles.Top | AnchorStyles.Left;
            // Called only once both previous and next buttons exist, because it sets images and
            // colours on both.
            InitializeButtonImage();
            btnnext.Click += new EventHandler(btnnext_Click);


            // On a single page both previous and next are disabled.
            if (currentPageNum == pageTotal)
            {
                btnnext.Enabled = false;
            }
            this.ucPageControlShow1.pnlpage.Controls.Add(btnnext);
            #endregion
            // The panel is sized from the page total by UCPageControlShow.
            ucPageControlShow1.ChangPanelWidth(pageTotal);

        }

        /// <summary>
        /// Holds only the last page button built in InitialPageNum; the positions of the trailing
        /// "..." and next buttons depend on it.
        /// </summary>
        DorlaTo.Teach.ZenmeVexList.View.UCPageNum pageNum;
        DorlaTo.Teach.ZenmeVexList.View.UCPageNum groupprevious;
        DorlaTo.Teach.ZenmeVexList.View.UCPageNum groupnext;
        DorlaTo.Common.Controls.CustomButton.ButtonEx btnprevious;
        DorlaTo.Common.Controls.CustomButton.ButtonEx btnnext;
        #endregion
        #region  关于页码各个按钮这四个
        /// <summary>
        /// Moves to the next group and opens its first page: going from group 1 to group 2 opens
        /// page (2-1)*6+1 = 7.
        /// </summary>
        private void btnPageNumNext_Click(object sender, EventArgs e)
        {
            currentgroup = currentgroup + 1;
            pnlKeJianDeatil.Visible = false;
            currentPageNum = (currentgroup - 1) * grouprn + 1;
            // Reloads from the list currently shown, which keeps any search filter in effect.
            InitialData(asynBookList, 1000, false);
        }

        /// <summary>
        /// Moves back one group and opens its first page, not its last: from group 3 to group 2
        /// opens page 7.
        /// </summary>
        private void btnPageNumPrevious_Click(object sender, EventArgs e)
        {
            currentgroup = currentgroup - 1;
            currentPageNum = (currentgroup - 1) * grouprn + 1;
            InitialData(asynBookList, 1000, false);
        }

        /// <summary>
        /// Steps back one page and recomputes the group as ceil(page/6). From page 7 this opens
        /// page 6 and switches to group 1.
        /// </summary>
        void btnprevious_Click(object sender, EventArgs e)
        {
            pnlKeJianDeatil.Visible = false;
            currentPageNum = currentPageNum - 1;
            int pageTotal = 0;
            pageTotal = currentPageNum / grouprn;
            if (currentPageNum % grouprn > 0)
            {
                pageTotal = pageTotal + 1;
            }
            currentgroup = pageTotal;
            InitialData(asynBookList, 1000, false);
        }

        /// <summary>
        /// Steps forward one page with the same group formula. From page 6 this opens page 7 and
        /// switches to group 2.
        /// </summary>
        void btnnext_Click(object sender, EventArgs e)
        {
            pnlKeJianDeatil.Visible = false;
            currentPageNum = currentPageNum + 1;
            int pageTotal = 0;
            pageTotal = currentPageNum / grouprn;
            if (currentPageNum % grouprn > 0)
            {
                pageTotal = pageTotal + 1;
            }
            currentgroup = pageTotal;
            InitialData(asynBookList, 1000, false);
        }


        void pageNum_Click(object sender, EventArgs e)
        {
            pnlKeJianDeatil.Visible = false;
            // The button text is " 7" style, so it is trimmed before conversion. Text that is not
            // a number would throw here.
            currentPageNum = Convert.ToInt32(((DorlaTo.Common.Controls.CustomButton.ButtonEx)sender).Text.Trim());
            InitialData(asynBookList, 1000, false);
        }
        #endregion

        #endregion

        #region 课件列表操作部分
        /// <summary>
        /// Counts every child of flpBooks, so a new-courseware tile counts as well.
        /// </summary>
        public int BookCount
        {
            get
            {
                return flpBooks.Controls.Count;
            }
        }

        /// <summary>
        /// 调用ucshowkejian的批量加载
        /// </summary>
        /// <param name="item"></param>
        private void AddControl(Control[] item)
        {
            // Layout is suspended so the flow panel rearranges once for the whole batch.
            flpBooks.SuspendLayout();
            flpBooks.Controls.AddRange(item);
            flpBooks.ResumeLayout();
        }

        /// <summary>
        /// 往课件列表里新增课件显示
        /// </summary>
        /// <param name="item"></param>
        private void AddControlEx(Control item)
        {
            // Same suspend and resume around a single add, which the worker path uses for each
            // tile.
            flpBooks.SuspendLayout();
            flpBooks.Controls.Add(item);
            flpBooks.ResumeLayout();
        }

        /// <summary>
        /// Tile whose delete icon was last clicked.
        /// </summary>
        UCShowKeJian tempselectUCShowKeJian;
        /// <summary>
        /// 课件删除
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void picBoxDelete_Click(object sender, EventArgs e)
        {
            // The delete picture sits two levels inside its tile.
            tempselectUCShowKeJian = (UCShowKeJian)((PictureBox)sender).Parent.Parent;
            // The tile's own handler performs the delete and sets IsDelelte when it removed the
            // item.
            tempselectUCShowKeJian.picBoxDelete_Click(null, null);
            if (tempselectUCShowKeJian.IsDelelte)
            {
                SetSelectKeJianState();//删除课件的时候先隐藏详情，以免因为操作影响的详情无法隐藏

                // The list is reloaded from CommityService, newest book_in_time first. Every
                // book_in_time must parse or this throws. The current page number is kept unless
                // it is now past the last page.
                TeachMatlModelList = CommityService.Instance.ProjectModelList.OrderByDescending(item => DateTime.Parse(item.commidity.book_in_time)).ToList();
                // Copies the reloaded projects into a BookModel list, keeping their newest-first
                // order.
                bookList = new List<BookModel>();
                foreach (ProjectModel item in TeachMatlModelList)
                {
                    bookList.Add(item);
                }
                _bookList = bookList;
                // Ceiling division again: 37 items give (37+35)/36 = 2 pages. If page 3 was open,
                // currentPageNum becomes 2 and currentgroup becomes (2+5)/6 = 1.
                int pageTotal = (_bookList.Count + rn - 1) / rn;
                if (currentPageNum > pageTotal)
                {
                    currentPageNum = Math.Max(pageTotal, 1);
                    currentgroup = (currentPageNum + grouprn - 1) / grouprn;
                }

                // Rebuilds the page from the reloaded list, so any search filter is no longer
                // applied.
                InitialData(_bookList, 1000, false);
            }
            // Shows the empty-list picture when nothing is left.
            AdjustYoQingTiShi();
        }
        /// <summary>
        /// 点击课件封面界面出现课件详情
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void pbxBookimag_Click(object sender, EventArgs e)
        {
            // Same selection and placement logic as pbxBookimag_MouseClick, but without the
            // click-count check and without checking whether the previous tile is disposed.
            UCShowKeJian usk;
            try
            {
                usk = (UCShowKeJian)((PictureBox)sender).Parent.Parent;
            }
            catch (Exception)
            {
                usk = (UCShowKeJian)((Panel)sender).Parent;
            }
            if (_selectUCShowKeJian == null)
            {
                _selectUCShowKeJian = usk;
            }
            else if (_selectUCShowKeJian != usk)
            {
                RenameForKeJian(_selectUCShowKeJian);
                _selectUCShowKeJian.lblTitle.Width = 166;
                _selectUCShowKeJian.lblTitle.Visible = true;
                _selectUCShowKeJian.lblTitle.BackColor = Color.White;
                _selectUCShowKeJian.BackColor = Color.White;
                _selectUCShowKeJian.txtKeJianTitle.Visible = false;
                _selectUCShowKeJian.picBoxDelete.Visible = false;
                _selectUCShowKeJian.picBoxRename.Visible = false;
                _selectUCShowKeJian = usk;
            }
            lblKeJianTitle.Text = _selectUCShowKeJian.Book.commidity.com_name;
            lblSize.Text = "大小:" + DorlaTo.Teach.ZenmeVexList.paintHelper.SizeHelper.GetText(_selectUCShowKeJian.Book.commidity.size);
            lblNewTime.Text = "创建时间:" + (string.IsNullOrEmpty(_selectUCShowKeJian.Book.commidity.download_time) ? "" : DateTime.Parse(_selectUCShowKeJian.Book.commidity.download_time).ToString("yyyy-MM-dd"));
            lblEditTime.Text = "修改时间:" + (string.IsNullOrEmpty(_selectUCShowKeJian.Book.commidity.modified_time) ? "" : DateTime.Parse(_selectUCShowKeJian.Book.commidity.modified_time).ToString("yyyy-MM-dd  HH:mm"));
            pnlKeJianDeatil.Visible = true;
            //跟随课件放置，如果课件详情控件靠下，显示在课件上方，否则下方
            if (flpBooks.Size.Height <= _selectUCShowKeJian.Location.Y + 49 + 163)
            {
                pnlKeJianDeatil.Location = new Point(_selectUCShowKeJian.Location.X, _selectUCShowKeJian.Location.Y - 168);
            }
            else
            {
                pnlKeJianDeatil.Location = new Point(_selectUCShowKeJian.Location.X, _selectUCShowKeJian.Location.Y + 163);
            }
        }

        /// <summary>
        /// 检查字符串是否合法: 字母, 中文 ,数字,下划线
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static bool IsMatch(string str)
        {
            // The whole string must be 1 to 50 characters from the CJK range U+4E00 to U+9FA5,
            // ASCII letters, digits and underscore. An empty string fails the length bound.
            return System.Text.RegularExpressions.Regex.IsMatch(str, @"^[\u4e00-\u9fa5|a-zA-Z0-9|_]{1,50}$");
        }

        /// <summary>
        /// 课件重命名
        /// </summary>
        /// <param name="currentKeJian"></param>
        private void RenameForKeJian(UCShowKeJian currentKeJian)
        {
            // Any exception from the file lookup or the service updates is swallowed, so the
            // deselection that follows still runs.
            try
            {
                if (currentKeJian.txtKeJianTitle == null)
                {
                    return;
                }
                // An empty text box fails IsMatch, so tiles that are not being renamed, and tiles
                // whose text was cleared by an earlier rename, are skipped.
                if (IsMatch(currentKeJian.txtKeJianTitle.Text))
                {
                    GetDir(currentKeJian.Book.ThumbsDir, currentKeJian.Book.commidity.com_name);
                    CommityService.Instance.UpdateCommity(currentKeJian.Book);
                    // The stored name, title label and cover tooltip all get the trimmed text.
                    currentKeJian.Book.commidity.com_name = currentKeJian.txtKeJianTitle.Text.Trim();
                    currentKeJian.lblTitle.Text = currentKeJian.txtKeJianTitle.Text.Trim();
                    currentKeJian.toolTippbx.SetToolTip(currentKeJian.pbxBookimag, currentKeJian.Book.commidity.com_name);
                    // Clearing the box makes the next deselection skip the rename instead of
                    // repeating it.
                    currentKeJian.txtKeJianTitle.Text = "";
                    CommityService.Instance.UpdateCommity(currentKeJian.Book);
                }
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// 获取ThumbsDir目录下最后次修改的目录
        /// </summary>
        /// <param name="path">目录</param>
        /// <param name="filename">文件名</param>
        /// <returns></returns>
        public FileInfo GetDir(string path, string filename)
        {
            // Returns the last file matching 1_* in the order GetFiles returns, or null when none
            // match. A missing directory makes GetFiles throw.
            DirectoryInfo TheFolder = new DirectoryInfo(path);
            string str = "1_*";
            FileInfo[] fileinfo = TheFolder.GetFiles(str);
            if (fileinfo != null && fileinfo.Length > 0)
            {
                return fileinfo[fileinfo.Length - 1];
            }
            return null;
        }
        #endregion

        #region 为书架页面增加新建按钮
        /// <summary>
        /// 为书架页面增加新建按钮
        /// </summary>
        private void AddControlForNew()
        {
            // Builds a tile with the same size and margin as the courseware tiles, so it lines up
            // in the flow.
            UCShowNewKeJian ubk = null;
            ubk = new UCShowNewKeJian();
            ubk.Margin = new Padding(15, 15, 0, 5);
            ubk.Size = new Size(175, 161);
            ubk.picBoxNew.Click += new EventHandler(picBoxNew_Click);
            toolTipBook.SetToolTip(ubk, "新建空白课件");
            flpBooks.Controls.Add(ubk);
            // Read after Add, when the flow layout has placed the tile.
            rowFirstX = ubk.Location.X;
            rowFirstY = ubk.Location.Y;
        }
        #region 点击新建按钮执行新建操作
        /// <summary>
        /// 点击新建按钮执行新建操作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void picBoxNew_Click(object sender, EventArgs e)
        {
            // Clicking the new tile only closes the detail panel and commits any pending rename.
            SetSelectKeJianState();
        }
        #endregion
        #endregion

        #region 隐藏详情、使上一个选中的课件状态有名称修改栏变为没有的情况

        /// <summary>
        /// 详情面板关闭。
        /// 上次打开的课件详情关闭、恢复为没有选中的状态
        /// </summary>
        private void SetSelectKeJianState()
        {
            // Leaves _selectUCShowKeJian pointing at the old tile, so the next click can tell
            // whether a different tile was chosen.
            pnlKeJianDeatil.Visible = false;
            if (_selectUCShowKeJian != null && !_selectUCShowKeJian.IsDisposed)
            {
                // Commits the pending rename before the text box is hidden.
                RenameForKeJian(_selectUCShowKeJian);
                _selectUCShowKeJian.lblTitle.Width = 166;
                _selectUCShowKeJian.lblTitle.Visible = true;
                _selectUCShowKeJian.lblTitle.BackColor = Color.White;
                _selectUCShowKeJian.BackColor = Color.White;
                _selectUCShowKeJian.txtKeJianTitle.Visible = false;
                _selectUCShowKeJian.picBoxDelete.Visible = false;
                _selectUCShowKeJian.picBoxRename.Visible = false;
            }
        }
        #endregion

        /// <summary>
        /// 课件更新后刷新列表中对应的课件，并将其提到最前
        /// </summary>
        /// <param name="book"></param>
        internal void AddData(BookModel book)
        {
            // For a multimedia item in this library type, the tile on the page is its Father, not
            // the item itself.
            if (COMMIDITY_TYPE == (int)BookLibraryType.T_matl_book_zy && book is DorlaTo.Model.CommidityModel.MultimediaBookModel)
            {
                var typeBook = book as DorlaTo.Model.CommidityModel.MultimediaBookModel;
                if (typeBook != null && typeBook.Father != null)
                {
                    foreach (Control item in flpBooks.Controls)
                    {
                        var tile = item as UCShowKeJian;
                        if (tile != null && tile.Book.commidity.id == typeBook.Father.commidity.id)
                        {
                            // Refreshes the father's tile in place without reordering it.
                            tile.InitialData(typeBook.Father);
                            break;
                        }
                    }
                }
                // Returns whether or not a matching tile was found, so this kind of item never
                // reaches the generic path below.
                return;
            }

            foreach (Control item in flpBooks.Controls)
            {
                var ctr = item as UCShowKeJian;
                if (ctr != null && ctr.Book.commidity.id == book.commidity.id)
                {
                    ctr.InitialData(book);
                    ctr.Visible = true;
                    // Index 0 is the first position in the flow, so the refreshed tile moves to
                    // the top-left. If the item is not on the current page, nothing changes.
                    flpBooks.Controls.SetChildIndex(ctr, 0);
                    return;
                }
            }
        }

        #region 通过筛选获得课件
        /// <summary>
        /// 根据筛选对课件进行排序，排序内容关键字、排序关键词、学科、年级
        /// </summary>
        /// <param name="key">课件名称</param>
        /// <param name="Sortkey">按照什么排序，最近一周，最近半年。。。。。。</param>
        /// <param name="Subject">学科</param>
        /// <param name="GreadLeve">年级</param>
        public void SearchSort(string key, string Sortkey, string Subject = "", string GreadLeve = "")
        {
            // Commits any rename and closes the detail panel, then starts the filtered result at
            // page 1 of group 1.
            SetSelectKeJianState();
            currentgroup = 1;
            currentPageNum = 1;
            // Cleared here and rebuilt by InitialData, or left empty when nothing matches.
            ucPageControlShow1.pnlpage.Controls.Clear();
            // The Where calls are deferred and only run at ToList, where a parse error in any
            // item's date throws.
            IEnumerable<BookModel> books = _bookList;
            // Placeholder text equal to the combo or box prompt means no filter.
            if (!string.IsNullOrEmpty(Subject) && Subject != "学科")
            {
                books = books.Where(item => item.commidity.subject == Subject);
            }
            if (!string.IsNullOrEmpty(GreadLeve) && GreadLeve != "年级")
            {
                books = books.Where(item => item.commidity.grade_level == GreadLeve);
            }
            if (!string.IsNullOrEmpty(key) && key != "请输入课件名称")
            {
                books = books.Where(item => item.commidity.com_name.Contains(key));
            }
            // Keeps items from 00:00 six days ago up to 23:59 today, seven calendar days including
            // today. The other ranges go back 179, 29 and 2 days, giving 180, 30 and 3 days. Any
            // other Sortkey applies no date filter.
            if (Sortkey == "最近一周")
            {
                books = books.Where(item => DateTime.Parse(item.commidity.download_time) <= Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd") + " 23:59"));
                books = books.Where(item => DateTime.Parse(item.commidity.download_time) >= Convert.ToDateTime(DateTime.Now.AddDays(-6).ToString("yyyy-MM-dd") + " 00:00"));
            }
            else if (Sortkey == "最近半年")
            {
                books = books.Where(item => DateTime.Parse(item.commidity.download_time) >= Convert.ToDateTime(DateTime.Now.AddDays(-179).ToString("yyyy-MM-dd") + " 00:00"));
            }
            else if (Sortkey == "最近一个月")
            {
                books = books.Where(item => DateTime.Parse(item.commidity.download_time) >= Convert.ToDateTime(DateTime.Now.AddDays(-29).ToString("yyyy-MM-dd") + " 00:00"));
            }
            else if (Sortkey == "最近三天")
            {
                books = books.Where(item => DateTime.Parse(item.commidity.download_time) >= Convert.ToDateTime(DateTime.Now.AddDays(-2).ToString("yyyy-MM-dd") + " 00:00"));
            }
            // Materialized before InitialData, which keeps the list as asynBookList for paging.
            List<BookModel> nowBookList = books.ToList();
            #region 保持修改之前的状态为修改页码
            InitialData(nowBookList, 1000, true);
            #endregion
        }
        #endregion
        #region 获得最近一周最近半年
        /// <summary>
        /// 获得最近的日期
        /// </summary>
        /// <param name="datetime"></param>
        private void GetMandSweekly(string datetime)
        {
            // Works out the Monday and Sunday of the current week from the weekday of the parsed
            // date, counted from today. For a Wednesday, _1weeklytime is today minus 2 days and
            // _7weeklytime is today plus 4, both as yyyy-MM-dd.
            DateTime tempdatetime = Convert.ToDateTime(datetime);
            DayOfWeek day = tempdatetime.DayOfWeek;
            switch (day.ToString())
            {
                case "Monday":
                    {
                        _1weeklytime = DateTime.Now.ToString("yyyy-MM-dd");
                        _7weeklytime = DateTime.Now.AddDays(6).ToString("yyyy-MM-dd");
                    }
                    break;
                case "Tuesday":
                    {
                        _1weeklytime = DateTime.Now.AddDays(-1).ToString("yyyy-MM-dd");
                        _7weeklytime = DateTime.Now.AddDays(5).ToString("yyyy-MM-dd");
                    }
                    break;
                case "Wednesday":
                    {
                        _1weeklytime = DateTime.Now.AddDays(-2).ToString("yyyy-MM-dd");
                        _7weeklytime = DateTime.Now.AddDays(4).ToString("yyyy-MM-dd");
                    }
                    break;
                case "Thursday":
                    {
                        _1weeklytime = DateTime.Now.AddDays(-3).ToString("yyyy-MM-dd");
                        _7weeklytime = DateTime.Now.AddDays(3).ToString("yyyy-MM-dd");
                    }
                    break;
                case "Friday":
                    {
                        _1weeklytime = DateTime.Now.AddDays(-4).ToString("yyyy-MM-dd");
                        _7weeklytime = DateTime.Now.AddDays(2).ToString("yyyy-MM-dd");
                    }
                    break;
                case "Saturday":
                    {
                        _1weeklytime = DateTime.Now.AddDays(-5).ToString("yyyy-MM-dd");
                        _7weeklytime = DateTime.Now.AddDays(1).ToString("yyyy-MM-dd");
                    }
                    break;
                case "Sunday":
                    {
                        _1weeklytime = DateTime.Now.AddDays(-6).ToString("yyyy-MM-dd");
                        _7weeklytime = DateTime.Now.ToString("yyyy-MM-dd");
                    }
                    break;
                default:
                    {

                    }
                    break;

            }
        }
        #endregion
        /// <summary>
        /// 本周的起止日期
        /// </summary>
        private string _1weeklytime;
        /// <summary>
        /// Both stay null until GetMandSweekly runs.
        /// </summary>
        private string _7weeklytime;

        #region 课件此时的状态
        #region 关于课件删除
        /// <summary>
        /// 保持课件列表中课件的选中状态
        /// </summary>
        /// <param name="param"></param>
        public void ShowDelet(bool param)
        {
            // Applies to the tiles on the current page only. Tiles built later by the worker do
            // not receive this value here.
            foreach (Control item in flpBooks.Controls)
            {
                var ucshowkejian = item as UCShowKeJian;
                if (ucshowkejian != null)
                {
                    ucshowkejian.ShowDelet = param;
                }
            }
        }

        #endregion
        #endregion

        /// <summary>
        /// 删除课件
        ///     1) 单体课件的删除
        /// </summary>
        /// <param name="book"></param>
        public void DeletBook(BookModel book)
        {
            // Multimedia items of this library type are shown through their father's tile. That
            // tile is refreshed rather than removed.
            if (COMMIDITY_TYPE == (int)BookLibraryType.T_matl_book_zy)
            {
                var typeBook = book as DorlaTo.Model.CommidityModel.MultimediaBookModel;
                if (typeBook != null && typeBook.Father != null)
                {
                    foreach (Control item in flpBooks.Controls)
                    {
                        var tile = item as UCShowKeJian;
                        if (tile != null && tile.Book.commidity.id == typeBook.Father.commidity.id)
                        {
                            tile.InitialData(typeBook.Father);
                            break;
                        }
                    }
                    // Items without a father in this library type fall through to the removal
                    // below.
                    return;
                }
            }

            UCShowKeJian temp = null;
            foreach (Control item in flpBooks.Controls)
            {
                var ctr = item as UCShowKeJian;
                if (ctr != null)
                {
                    if (ctr.Book.commidity.id == book.commidity.id)
                    {
                        temp = ctr;
                        break;
                    }
                }
            }

            if (temp != null)
            {
                // Removed from the flow before disposal, and the remaining tiles move up to fill
                // the gap.
                flpBooks.Controls.Remove(temp);
                temp.Dispose();
            }
        }

        private void flpBooks_Paint(object sender, PaintEventArgs e)
        {

        }
        /// <summary>
        /// 上下滚动的时候，详情不跟随、课件打开的菜单不跟随
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void flpBooks_Scroll(object sender, ScrollEventArgs e)
        {
            // The detail panel and any rename edit do not follow the scroll, so they are closed.
            // Focus returns to the list so the wheel keeps working.
            SetSelectKeJianState();//选择课件框的问题
            (sender as Control).Focus();
        }
        #endregion

        /// <summary>
        /// 课件列表大小改变时刷新
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void flpBooks_SizeChanged(object sender, EventArgs e)
        {
            // Redraws the fixed background and divider lines at the new size.
            flpBooks.Refresh();
        }

        /// <summary>
        /// 课件为零调整位置
        /// </summary>
        private void AdjustYoQingTiShi()
        {
            // Precondition: asynBookList is set, as InitialData does before calling this. For a
            // width of 436, X = (436-124)/2 + 21 - 108 = 69.
            if (asynBookList.Count == 0)
            {
                picboxYoQingTishi.Visible = true;
                int X = (this.Width - 124) / 2;
                X = X + 21 - 108;
                picboxYoQingTishi.Location = new Point(X, 0);
            }
            else
            {
                picboxYoQingTishi.Visible = false;
            }
        }

        /// <summary>
        /// 点击打开课件按钮打开书
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOpenKeJian_Click(object sender, EventArgs e)
        {
            // Opening goes through the tile's own double-click handler; nothing happens when no
            // tile has been selected.
            if (_selectUCShowKeJian != null)
            {
                _selectUCShowKeJian.pbxBookimag_DoubleClick(null, null);
            }
        }

        /// <summary>
        /// 点击空白处上课件详情关闭
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void flpBooks_Click(object sender, EventArgs e)
        {
            // A click on the empty area of the list closes the detail panel and commits any
            // rename.
            SetSelectKeJianState();
        }
        #region 鼠标滚动时课件操作详情关闭
        /// <summary>
        /// 鼠标滚动时课件操作详情关闭
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void flpBooks_MouseWheel(object sender, MouseEventArgs e)
        {
            // Closes the detail panel so it does not stay at a stale position while the list
            // scrolls.
            SetSelectKeJianState();
        }
        #endregion
        #region 关于释放问题

        /// <summary>
        /// 课件释放
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UCZenmeVexList_Disposed(object sender, EventArgs e)
        {
            // Only asks the worker to stop. Its last reports are then ignored through the
            // IsDisposed and sender checks.
            if (Bw != null)
            {
                Bw.CancelAsync();
            }
            // Unhooking must come before DisposedReference, because it reads flpBooks and the
            // pager fields that are nulled there.
            RemoveEvent();
            ResHelper_Dispose();
            // The image helpers also need the child controls, so they run before the references
            // are dropped.
            DisposeImage();
            DisposeButtonImage();
            DisposedReference();
            if (_loading != null)
            {
                // Closes the loading dialog if one is held.
                _loading.Close();
            }
        }

        #region 按钮图片的操作
        /// <summary>
        /// 初始化按钮图片
        /// </summary>
        private void InitializeButtonImage()
        {
            // Runs each time the pager is rebuilt, on the new previous and next buttons.
            var foreColor = Color.White;

            // Calls the product colour hook again. Each shown variant also resets this control's
            // and flpBooks' background before returning the colour used for the buttons.
            var backColor = (Color)GlobalVariant.Instance.ProductProject.InvokeBranchMethod(this, "SetWorkItemProperty");

            btnnext.SetImage(t => t.NormalImage, ImageResource.shop_next_up);
            btnnext.SetImage(t => t.HoverImage, ImageResource.shop_next_over);
            btnnext.SetImage(t => t.DownImage, ImageResource.shop_next_down);
            btnnext.SetImage(t => t.SelectedImage, ImageResource.shop_next_up);


            btnprevious.SetImage(t => t.NormalImage, ImageResource.shop_onepage_up);
            btnprevious.SetImage(t => t.DownImage, ImageResource.shop_onepage_down);
            btnprevious.SetImage(t => t.HoverImage, ImageResource.shop_onepage_over);
            btnprevious.SetImage(t => t.SelectedImage, ImageResource.shop_onepage_up);

            btnnext.NormalFontColor = foreColor;
            btnnext.SelectedFontColor = foreColor;
            btnnext.HoverFontColor = foreColor;
            btnnext.DownFontColor = foreColor;
            btnnext.ForeColor = foreColor;
            btnnext.BackColor = backColor;

            btnprevious.NormalFontColor = foreColor;
            btnprevious.SelectedFontColor = foreColor;
            btnprevious.HoverFontColor = foreColor;
            btnprevious.DownFontColor = foreColor;
            btnprevious.ForeColor = foreColor;
            btnprevious.BackColor = backColor;

            btnnext.Text = "下一页";
            btnprevious.Text = "上一页";

            btnprevious.Font = FontHelper.Instance.SongTiFont(12, FontStyle.Regular);
            btnnext.Font = FontHelper.Instance.SongTiFont(12, FontStyle.Regular);

        }

        /// <summary>
        /// 释放按钮图片
        /// </summary>
        private void DisposeButtonImage()
        {
            // Returns when the pager was never built, since both buttons are created only by
            // InitialPageNum.
            if (btnnext == null || btnprevious == null)
            {
                return;
            }
            btnnext.SetImage(t => t.NormalImage, null);
            btnnext.SetImage(t => t.HoverImage, null);
            btnnext.SetImage(t => t.DownImage, null);
            btnnext.SetImage(t => t.SelectedImage, null);

            btnprevious.SetImage(t => t.NormalImage, null);
            btnprevious.SetImage(t => t.DownImage, null);
            btnprevious.SetImage(t => t.HoverImage, null);
            btnprevious.SetImage(t => t.SelectedImage, null);
        }

        /// <summary>
        /// 初始化图片资源
        /// </summary>
        private void InitialImage()
        {
            // Each state image is set through SetImage so that DisposeImage can detach the same
            // properties later.
            btnOpenKeJian.SetImage(t => t.HoverImage, ImageResource.teach_IndexList_button_open_over);
            btnOpenKeJian.SetImage(t => t.NormalImage, ImageResource.teach_IndexList_button_open_up);
            btnOpenKeJian.SetImage(t => t.SelectedImage, ImageResource.teach_IndexList_button_open_up);
            btnOpenKeJian.SetImage(t => t.DownImage, ImageResource.teach_IndexList_button_open_down);

            btnDeriveKeJian.SetImage(t => t.HoverImage, ImageResource.teach_IndexList_button_derive_over);
            btnDeriveKeJian.SetImage(t => t.NormalImage, ImageResource.teach_IndexList_button_derive_up);
            btnDeriveKeJian.SetImage(t => t.SelectedImage, ImageResource.teach_IndexList_button_derive_up);
            btnDeriveKeJian.SetImage(t => t.DownImage, ImageResource.teach_IndexList_button_derive_down);

            flpBooks.SetImage(t => t.DrawLineImage, ImageResource.bookshelf_SpHorizontalGray);


            picboxYoQingTishi.SetImage(t => t.Image, ImageResource.teach_IndexList_youqingtishi);
        }

        /// <summary>
        /// 释放图片资源
        /// </summary>
        private void DisposeImage()
        {
            // Also detaches flpBooks' LogonImage, which InitialImage does not set.
            btnOpenKeJian.SetImage(t => t.HoverImage, null);
            btnOpenKeJian.SetImage(t => t.NormalImage, null);
            btnOpenKeJian.SetImage(t => t.SelectedImage, null);
            btnOpenKeJian.SetImage(t => t.DownImage, null);

            btnDeriveKeJian.SetImage(t => t.HoverImage, null);
            btnDeriveKeJian.SetImage(t => t.NormalImage, null);
            btnDeriveKeJian.SetImage(t => t.SelectedImage, null);
            btnDeriveKeJian.SetImage(t => t.DownImage, null);

            flpBooks.SetImage(t => t.LogonImage, null);
            flpBooks.SetImage(t => t.DrawLineImage, null);

            picboxYoQingTishi.SetImage(t => t.Image, null);
        }

        /// <summary>
        /// 设为空变量减少垃圾对象生成量
        /// </summary>
        private void DisposedReference()
        {
            // The tooltip is emptied and disposed before its field is nulled.
            if (toolTipBook != null)
            {
                toolTipBook.RemoveAll();
                toolTipBook.Dispose();
            }
            _bookList = null;
            _selectUCShowKeJian = null;
            TeachMatlModelList = null;
            bookList = null;
            tempselectUCShowKeJian = null;
            pageNum = null;
            groupprevious = null;
            groupnext = null;
            btnprevious = null;
            btnnext = null;
            toolTipBook = null;
            // From here on the child control fields are null, so any handler that still runs after
            // disposal would find them empty.
            flpBooks = null;
            pnlKeJianDeatil = null;
            panel1 = null;
            btnOpenKeJian = null;
            btnDeriveKeJian = null;
            lblEditTime = null;
            lblNewTime = null;
            lblSize = null;
            lblKeJianTitle = null;
            ucPageControlShow1 = null;
            picboxYoQingTishi = null;
        }

        /// <summary>
        /// 移除事件
        /// </summary>
        private void RemoveEvent()
        {
            // Removing with a new delegate works because delegates compare equal when their target
            // and method match.
            if (flpBooks != null)
            {
                flpBooks.MouseWheel -= (new MouseEventHandler(this.flpBooks_MouseWheel));
                flpBooks.MouseClick -= (new MouseEventHandler(this.flpBooks_MouseClick));
            }
            if (picboxYoQingTishi != null)
            {
                picboxYoQingTishi.MouseClick -= (new MouseEventHandler(this.flpBooks_MouseClick));
            }
            // Unsubscribes this cleanup from the Disposed event.
            this.Disposed -= (new EventHandler(this.UCZenmeVexList_Disposed));

            if (groupprevious != null)
            {
                groupprevious.btnPageNum.Click -= (new EventHandler(this.btnPageNumPrevious_Click));
            }
            if (btnprevious != null)
            {
                btnprevious.Click -= (new EventHandler(this.btnprevious_Click));
            }
            if (pageNum != null)
            {
                pageNum.btnPageNum.Click -= (new EventHandler(this.pageNum_Click));
            }
            if (groupnext != null)
            {
                groupnext.btnPageNum.Click -= (new EventHandler(this.btnPageNumNext_Click));
            }
            if (btnnext != null)
            {
                btnnext.Click -= (new EventHandler(this.btnnext_Click));
            }
        }
        #endregion
        #endregion



        #region 导出课件
        /// <summary>
        /// 读取UCL默认目录
        /// </summary>
        /// <returns></returns>
        private string GetUclDir()
        {
            // Uses the configured UCL path and creates it when missing. If creation fails, the
            // failure is logged and the application root is used instead.
            string path = GlobalVariant.Instance.UserConfig.UclPath;
            if (!Directory.Exists(path))
            {
                try
                {
                    Directory.CreateDirectory(path);
                }
                catch (Exception ex)
                {
                    _logger.ErrorFormat("打开ucl目录错误:{0}", ex);
                    path = GlobalVariant.Instance.ApplicationRootPath;
                }
            }
            return path;
        }

        /// <summary>
        /// 将UCL默认目录存储起来
        /// </summary>
        /// <param name="path"></param>
        private void SaveUclDir(string path)
        {
            // Stores the new path in the in-memory config and saves it right away through the user
            // config DAO.
            GlobalVariant.Instance.UserConfig.UclPath = path;
            MyApp.Facade.DaoLayer().CreateUserConfigDao().SaveUserConfig(GlobalVariant.Instance.UserConfig);
        }

        /// <summary>
        /// 导出课件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDeriveKeJian_Click(object sender, EventArgs e)
        {
            //获取ucl文件路径。
            if (_selectUCShowKeJian != null)
            {
                // Export works only on the selected tile; with no selection the click does
                // nothing.
                SaveFileDialog ofd = new SaveFileDialog();
                ofd.InitialDirectory = GetUclDir();//新建文件选择的盘符
                ofd.Title = ResHelper.GetValue<string>("UCZenmeVexList.exportdialog.savekejian", "生成演示课件");
                ofd.Filter = ResHelper.GetValue<string>("UCZenmeVexList.exportdialog.kejian", "演示课件 (*.ucl)|*.ucl");
                ofd.FileName = _selectUCShowKeJian.Book.commidity.com_name + ".ucl";
                ofd.DefaultExt = "ucl";
                ofd.CheckFileExists = false;
                ofd.OverwritePrompt = true;
                // Everything below runs only when the user confirms a file name in the save
                // dialog.
                if (ofd.ShowDialog(TeachDesginer) == DialogResult.OK)
                {
                    _logger.DebugFormat("导出课件操作> 实始化Ucl目录");
                    // The chosen folder becomes the starting folder of the next export.
                    SaveUclDir(Path.GetDirectoryName(ofd.FileName));

                    #region 根据课件ID提取课件模型
                    var id = _selectUCShowKeJian.Book.commidity.id;

                    var fac = new DorlaTo.ModelService.TeachAction.DaoAction.TeachActionFactory();
                    // The project data for the id is opened before the DAOs below load the
                    // project, nodes, pages and objects.
                    fac.DbData = fac.GetProjectAction.Open(id);

                    var pmodel = new ProjectModel()
                    {
                        commidity = _selectUCShowKeJian.Book.commidity,
                        Teach_project = (_selectUCShowKeJian.Book as ProjectModel).Teach_project
                    };
                    var project = fac.GetProjectDao.Load();
                    var nodes = fac.GetFlowNodeDao.Load(project);
                    // A project with no flow nodes returns here without any message.
                    if (nodes.Length < 1)
                    {
                        return;
                    }
                    project.FlowImpl.AddRange(nodes);

                    // Only the first flow node gets its pages and their objects loaded for the
                    // export.
                    var node = nodes[0];
                    node.ProjectModelValue = project;
                    var pages = fac.GetPageDao.Load(node);
                    node.PageImpl.AddRange(pages);

                    CommityService.Instance.OpenCommity(_selectUCShowKeJian.Book);
                    foreach (var item in pages)
                    {
                        // Objects are added in TabIndex order.
                        var objs = fac.GetObjectBaseDao.Load(item).OrderBy(c => c.TabIndex);
                        item.Objects.AddRange(objs);
                    }
                    #endregion

                    FrmExportImportPro exportDlg = new FrmExportImportPro()
                    {
                        StartPosition = FormStartPosition.CenterParent
                    };
                    _logger.DebugFormat("导出课件操作> 生成实体文件{0}", ofd.FileName);
                    // The file is written by the export dialog, which is then shown modally over
                    // TeachDesginer.
                    exportDlg.ExportProject(project, ofd.FileName);
                    exportDlg.ShowDialog(TeachDesginer);
                }
            }
        }

        /// <summary>
        /// 课件界面
        /// </summary>
        public DorlaTo.Teach.View.FrmZenmeVex TeachDesginer { get; private set; }
        #endregion

        #region 组件设计器生成的代码
        /// <summary>
        /// Owns toolTipBook, so disposing components also disposes the tooltip.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ToolTip toolTipBook;
        private FixedBackgroundFlowLayoutPanel flpBooks;
        private RoundPanel pnlKeJianDeatil;
        private System.Windows.Forms.Panel panel1;
        private DorlaTo.Common.Controls.CustomButton.ButtonEx btnOpenKeJian;
        private System.Windows.Forms.Label lblEditTime;
        private System.Windows.Forms.Label lblNewTime;
        private System.Windows.Forms.Label lblSize;
        private System.Windows.Forms.Label lblKeJianTitle;
        private UCPageControlShow ucPageControlShow1;
        private System.Windows.Forms.PictureBox picboxYoQingTishi;
        private DorlaTo.Common.Controls.CustomButton.ButtonEx btnDeriveKeJian;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container before the base class releases the control and its
            // children.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the children. Controls added later sit lower in the z-order and dock first, so
        /// ucPageControlShow1 takes the bottom 49 pixels and flpBooks fills the remaining 187 of
        /// 236. pnlKeJianDeatil, added first, draws above the list.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.toolTipBook = new System.Windows.Forms.ToolTip(this.components);
            this.picboxYoQingTishi = new System.Windows.Forms.PictureBox();
            this.pnlKeJianDeatil = new RoundPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnDeriveKeJian = new DorlaTo.Common.Controls.CustomButton.ButtonEx();
            this.lblEditTime = new System.Windows.Forms.Label();
            this.lblNewTime = new System.Windows.Forms.Label();
            this.lblSize = new System.Windows.Forms.Label();
            this.lblKeJianTitle = new System.Windows.Forms.Label();
            this.btnOpenKeJian = new DorlaTo.Common.Controls.CustomButton.ButtonEx();
            this.flpBooks = new FixedBackgroundFlowLayoutPanel();
            this.ucPageControlShow1 = new UCPageControlShow();
            ((System.ComponentModel.ISupportInitialize)(this.picboxYoQingTishi)).BeginInit();
            this.pnlKeJianDeatil.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // picboxYoQingTishi
            // 
            this.picboxYoQingTishi.Location = new System.Drawing.Point(3, 3);
            this.picboxYoQingTishi.Name = "picboxYoQingTishi";
            this.picboxYoQingTishi.Size = new System.Drawing.Size(326, 227);
            this.picboxYoQingTishi.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picboxYoQingTishi.TabIndex = 0;
            this.picboxYoQingTishi.TabStop = false;
            this.picboxYoQingTishi.Visible = false;
            // 
            // pnlKeJianDeatil
            // 
            this.pnlKeJianDeatil.Back = System.Drawing.Color.FromArgb(195, 195, 195);
            this.pnlKeJianDeatil.BackColor = System.Drawing.Color.Transparent;
            this.pnlKeJianDeatil.Controls.Add(this.panel1);
            this.pnlKeJianDeatil.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.pnlKeJianDeatil.Location = new System.Drawing.Point(124, 54);
            this.pnlKeJianDeatil.MatrixRound = 8;
            this.pnlKeJianDeatil.Name = "pnlKeJianDeatil";
            this.pnlKeJianDeatil.Size = new System.Drawing.Size(175, 166);
            this.pnlKeJianDeatil.TabIndex = 1;
            this.pnlKeJianDeatil.Visible = false;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.Control;
            this.panel1.Controls.Add(this.btnDeriveKeJian);
            this.panel1.Controls.Add(this.lblEditTime);
            this.panel1.Controls.Add(this.lblNewTime);
            this.panel1.Controls.Add(this.lblSize);
            this.panel1.Controls.Add(this.lblKeJianTitle);
            this.panel1.Controls.Add(this.btnOpenKeJian);
            this.panel1.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.panel1.Location = new System.Drawing.Point(1, 1);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(173, 164);
            this.panel1.TabIndex = 0;
            // 
            // btnDeriveKeJian
            // 
            this.btnDeriveKeJian.BackColor = System.Drawing.Color.White;
            this.btnDeriveKeJian.DownBackColor = System.Drawing.Color.White;
            this.btnDeriveKeJian.DownFontColor = System.Drawing.Color.Black;
            this.btnDeriveKeJian.DownImage = null;
            this.btnDeriveKeJian.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnDeriveKeJian.FlatAppearance.BorderSize = 0;
            this.btnDeriveKeJian.FlatAppearance.CheckedBackColor = System.Drawing.Color.White;
            this.btnDeriveKeJian.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.btnDeriveKeJian.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.btnDeriveKeJian.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDeriveKeJian.ForeColor = System.Drawing.Color.Black;
            this.btnDeriveKeJian.HandleEvent = true;
            this.btnDeriveKeJian.HoverFontColor = System.Drawing.Color.Black;
            this.btnDeriveKeJian.HoverImage = null;
            this.btnDeriveKeJian.IsDefault1 = false;
            this.btnDeriveKeJian.Location = new System.Drawing.Point(96, 123);
            this.btnDeriveKeJian.Mode = false;
            this.btnDeriveKeJian.Name = "btnDeriveKeJian";
            this.btnDeriveKeJian.NormalBackColor = System.Drawing.Color.White;
            this.btnDeriveKeJian.NormalFontColor = System.Drawing.Color.Black;
            this.btnDeriveKeJian.NormalImage = null;
            this.btnDeriveKeJian.Selected = false;
            this.btnDeriveKeJian.SelectedFontColor = System.Drawing.Color.Black;
            this.btnDeriveKeJian.SelectedImage = null;
            this.btnDeriveKeJian.Size = new System.Drawing.Size(55, 22);
            this.btnDeriveKeJian.TabIndex = 5;
            this.btnDeriveKeJian.UseVisualStyleBackColor = true;
            this.btnDeriveKeJian.Visible = false;
            this.btnDeriveKeJian.Click += new System.EventHandler(this.btnDeriveKeJian_Click);
            // 
            // lblEditTime
            // 
            this.lblEditTime.AutoSize = true;
            this.lblEditTime.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblEditTime.ForeColor = System.Drawing.Color.FromArgb(86, 84, 84);
            this.lblEditTime.Location = new System.Drawing.Point(9, 89);
            this.lblEditTime.Name = "lblEditTime";
            this.lblEditTime.Size = new System.Drawing.Size(41, 12);
            this.lblEditTime.TabIndex = 4;
            this.lblEditTime.Text = "label4";
            // 
            // lblNewTime
            // 
            this.lblNewTime.AutoSize = true;
            this.lblNewTime.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblNewTime.ForeColor = System.Drawing.Color.FromArgb(86, 84, 84);
            this.lblNewTime.Location = new System.Drawing.Point(9, 58);
            this.lblNewTime.Name = "lblNewTime";
            this.lblNewTime.Size = new System.Drawing.Size(41, 12);
            this.lblNewTime.TabIndex = 3;
            this.lblNewTime.Text = "label3";
            // 
            // lblSize
            // 
            this.lblSize.AutoSize = true;
            this.lblSize.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblSize.ForeColor = System.Drawing.Color.FromArgb(86, 84, 84);
            this.lblSize.Location = new System.Drawing.Point(9, 54);
            this.lblSize.Name = "lblSize";
            this.lblSize.Size = new System.Drawing.Size(41, 12);
            this.lblSize.TabIndex = 2;
            this.lblSize.Text = "label2";
            this.lblSize.Visible = false;
            // 
            // lblKeJianTitle
            // 
            this.lblKeJianTitle.AutoEllipsis = true;
            this.lblKeJianTitle.BackColor = System.Drawing.Color.Transparent;
            this.lblKeJianTitle.Font = new System.Drawing.Font("宋体", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblKeJianTitle.ForeColor = System.Drawing.Color.FromArgb(86, 84, 84);
            this.lblKeJianTitle.Location = new System.Drawing.Point(8, 15);
            this.lblKeJianTitle.Name = "lblKeJianTitle";
            this.lblKeJianTitle.Size = new System.Drawing.Size(155, 28);
            this.lblKeJianTitle.TabIndex = 1;
            this.lblKeJianTitle.Text = "label1\r\nbvbv";
            // 
            // btnOpenKeJian
            // 
            this.btnOpenKeJian.BackColor = System.Drawing.Color.White;
            this.btnOpenKeJian.DownBackColor = System.Drawing.Color.White;
            this.btnOpenKeJian.DownFontColor = System.Drawing.Color.Black;
            this.btnOpenKeJian.DownImage = null;
            this.btnOpenKeJian.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnOpenKeJian.FlatAppearance.BorderSize = 0;
            this.btnOpenKeJian.FlatAppearance.CheckedBackColor = System.Drawing.Color.White;
            this.btnOpenKeJian.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.btnOpenKeJian.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.btnOpenKeJian.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOpenKeJian.ForeColor = System.Drawing.Color.Black;
            this.btnOpenKeJian.HandleEvent = true;
            this.btnOpenKeJian.HoverFontColor = System.Drawing.Color.Black;
            this.btnOpenKeJian.HoverImage = null;
            this.btnOpenKeJian.IsDefault1 = false;
            this.btnOpenKeJian.Location = new System.Drawing.Point(59, 123);
            this.btnOpenKeJian.Mode = false;
            this.btnOpenKeJian.Name = "btnOpenKeJian";
            this.btnOpenKeJian.NormalBackColor = System.Drawing.Color.White;
            this.btnOpenKeJian.NormalFontColor = System.Drawing.Color.Black;
            this.btnOpenKeJian.NormalImage = null;
            this.btnOpenKeJian.Selected = false;
            this.btnOpenKeJian.SelectedFontColor = System.Drawing.Color.Black;
            this.btnOpenKeJian.SelectedImage = null;
            this.btnOpenKeJian.Size = new System.Drawing.Size(55, 22);
            this.btnOpenKeJian.TabIndex = 0;
            this.btnOpenKeJian.UseVisualStyleBackColor = true;
            this.btnOpenKeJian.Click += new System.EventHandler(this.btnOpenKeJian_Click);
            // 
            // flpBooks
            // 
            this.flpBooks.AutoScroll = true;
            this.flpBooks.AutoScrollMinSize = new System.Drawing.Size(100, 120);
            this.flpBooks.BackColor = System.Drawing.Color.FromArgb(151, 176, 173);
            this.flpBooks.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flpBooks.DrawLineImage = null;
            this.flpBooks.Location = new System.Drawing.Point(0, 0);
            this.flpBooks.LogonImage = null;
            this.flpBooks.Name = "flpBooks";
            this.flpBooks.Size = new System.Drawing.Size(436, 187);
            this.flpBooks.TabIndex = 0;
            this.flpBooks.Scroll += new System.Windows.Forms.ScrollEventHandler(this.flpBooks_Scroll);
            this.flpBooks.SizeChanged += new System.EventHandler(this.flpBooks_SizeChanged);
            this.flpBooks.Click += new System.EventHandler(this.flpBooks_Click);
            this.flpBooks.Paint += new System.Windows.Forms.PaintEventHandler(this.flpBooks_Paint);
            // 
            // ucPageControlShow1
            // 
            this.ucPageControlShow1.BackColor = System.Drawing.Color.Transparent;
            this.ucPageControlShow1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ucPageControlShow1.Font = new System.Drawing.Font("宋体", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.ucPageControlShow1.ForeColor = System.Drawing.Color.Black;
            this.ucPageControlShow1.Location = new System.Drawing.Point(0, 187);
            this.ucPageControlShow1.Name = "ucPageControlShow1";
            this.ucPageControlShow1.Size = new System.Drawing.Size(436, 49);
            this.ucPageControlShow1.TabIndex = 2;
            // 
            // UCZenmeVexList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(151, 176, 173);
            this.Controls.Add(this.pnlKeJianDeatil);
            this.Controls.Add(this.picboxYoQingTishi);
            this.Controls.Add(this.flpBooks);
            this.Controls.Add(this.ucPageControlShow1);
            this.Name = "UCZenmeVexList";
            this.Size = new System.Drawing.Size(436, 236);
            ((System.ComponentModel.ISupportInitialize)(this.picboxYoQingTishi)).EndInit();
            this.pnlKeJianDeatil.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion

    }
}
