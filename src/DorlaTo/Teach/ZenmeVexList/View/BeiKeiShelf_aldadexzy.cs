/*
 * Hosts the course shelf: a search and command bar docked in the top panel and a thumbnail book
 * list filling the detail panel. The constructor builds both children, loads projects from the
 * commodity service newest first, shows a loading dialog, and leaves the slow list fill to a
 * one-shot timer tick. Search clicks, sort changes and imports all end in SearchSort, which passes
 * the current search text and sort key to the thumbnail list. New-project clicks go to the app
 * command service instead. When the control is disposed, its handlers are detached and its child
 * references are released.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using DorlaTo.Model.CommidityModel;
using DorlaTo.Model.TeachModel;
using DorlaTo.Common.CharHelper;
using log4net;

namespace DorlaTo.Teach.ZenmeVexList.View
{
    public partial class BeiKeiShelf_aldadexzy : UserControl
    {
        private ILog _logger = LogManager.GetLogger("moduleTeach");
        /// <summary>
        /// Passed to the thumbnail list on load. It starts at -100, InitialProject sets it to 1000,
        /// and every InitialData call overwrites it.
        /// </summary>
        private int COMMIDITY_TYPE = (-100);
        List<BookModel> BookModelList = new List<BookModel>();

        private UCZenmeVexList ucThumbnailBooks;
        private UCZenmeVexSearch_aldadexzy UCSearch;


        /// <summary>
        /// Set by the first InitialData call. Later calls only update COMMIDITY_TYPE and leave the
        /// list, dialog and timer untouched.
        /// </summary>
        private bool hasInitialData;
        
        /// <summary>
        /// Created and shown by InitialData. Only DisposedReference closes it.
        /// </summary>
        public DorlaTo.Common.Controls.OpenBookDlg _loading;
        /// <summary>
        /// Set when the delete view is opened, so ShowOrigion knows to switch it back off.
        /// </summary>
        private bool OpenDelete = false;

        /// <summary>
        /// 窗体双缓冲，解决了打开速度问题
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams handleParam = base.CreateParams;

                //WS_EX_COMPOSITED   = 0x02000000
                if (Environment.OSVersion.Version.Major > 5)
                {
                    // Adds WS_EX_COMPOSITED, which makes Windows paint the control and its
                    // children double-buffered. The style is skipped when the OS major version is
                    // 5 or lower.
                    handleParam.ExStyle |= 0x02000000;
                }

                return handleParam;
            }
        }

        BackgroundWorker Bw = new BackgroundWorker();

        /// <summary>
        /// InitialControl must run first because InitialProject, ShowOrigion and AddEvent all use
        /// the search bar and list it creates.
        /// </summary>
        public BeiKeiShelf_aldadexzy()
        {
            this.InitializeComponent();
            this.InitialControl();
            this.InitialProject();//项目初始化数据
            this.ShowOrigion();
            //事件
            this.AddEvent();

        }

        /// <summary>
        /// 控件初始化：缩略图，搜索
        /// </summary>
        public void InitialControl()
        {
            UCSearch = new UCZenmeVexSearch_aldadexzy();
            UCSearch.Dock = DockStyle.Fill;

            // This runs before AddEvent attaches cbxSort_SelectedIndexChanged, so setting the
            // default sort here does not start a search.
            this.UCSearch.cbxSort.SelectedIndex = 0;
            this.pnlCommand.Controls.Add(this.UCSearch);//添加到导航面板里

            ucThumbnailBooks = new UCZenmeVexList();
            ucThumbnailBooks.Dock = DockStyle.Fill;
            ucThumbnailBooks.Visible = true;
            pnlDetail.Controls.Add(ucThumbnailBooks);
        }

        /// <summary>
        /// 数据初始化
        /// </summary>
        private void InitialProject()
        {
            // Sorts newest first by parsing book_in_time. DateTime.Parse throws on a value it
            // cannot read, and here nothing catches it, so the exception leaves the constructor.
            var list = commityService.ProjectModelList.OrderByDescending(item => DateTime.Parse(item.commidity.book_in_time)).ToList();
            var _list = new List<BookModel>();
            foreach (var item in list)
            {
                _list.Add(item);
            }
            this.InitialData(_list, 1000);
        }

        public void InitialData(List<BookModel> bookList, int _COMMIDITY_TYPE)
        {
            COMMIDITY_TYPE = _COMMIDITY_TYPE;
            if (!hasInitialData)
            {
                BookModelList = bookList;
                hasInitialData = true;
                // The elapsed time logged below covers only this synchronous setup. The list fill
                // itself runs later, in the timer tick.
                TimeSpan _originTicks = new TimeSpan(DateTime.Now.Ticks);//加载开始时间
                _loading = new DorlaTo.Common.Controls.OpenBookDlg("正在加载");
                _loading.StartPosition = FormStartPosition.CenterScreen;
                _loading.TopMost = true;
                _loading.Show();
                ucThumbnailBooks._bookList = bookList;
                // A 50 ms timer lets the loading dialog show before the list is filled on the UI
                // thread.
                _MyLoadListBar = new Timer();
                _MyLoadListBar.Interval = 50;
                _MyLoadListBar.Enabled = true;
                _MyLoadListBar.Tick += new EventHandler(_MyLoadListBar_Tick);

                TimeSpan currentTicks = new TimeSpan(DateTime.Now.Ticks);//加载结束时间
                _logger.Info(string.Format("课件加载列表耗时：{0}分:{1}秒:{2}毫秒", (currentTicks.Subtract(_originTicks).Minutes),
                   (currentTicks.Subtract(_originTicks).Seconds), (currentTicks.Subtract(_originTicks).Milliseconds)));
            }
        }


        private void _MyLoadListBar_Tick(object sender, EventArgs e)
        {
            // Turned off first so the tick runs exactly once.
            _MyLoadListBar.Enabled = false;
            ucThumbnailBooks.InitialData(ucThumbnailBooks._bookList, COMMIDITY_TYPE, false);
            // The search bar gets the list kept from the first InitialData call.
            UCSearch.InitialData(BookModelList);
        }

        private Timer _MyLoadListBar;


        public void ShowOrigion()
        {
            //控件显示
            this.UCSearch.ShowOrigion();
            this.ucThumbnailBooks.Visible = true;
            // Only undoes a delete view that pbxOpenDelet_Click opened. In the constructor the
            // flag is still false.
            if (this.OpenDelete)
            {
                this.OpenDelete = false;
                this.ucThumbnailBooks.ShowDelet(false);
            }
        }

        #region 事件处理
        private void AddEvent()
        {
            this.Disposed += BeiKeiShelf_Disposed;

            // btnSearchEnable also gets pbxOpenDelet_Click below, so one click runs the search and
            // then opens the delete view.
            this.UCSearch.btnSearchEnable.Click += pbxSearch_Click;
            this.UCSearch.btnNew.Click += btnNew_Click;//新建工程
            this.UCSearch.lblNew.Click += btnNew_Click;//新建工程
            this.UCSearch.btnImport.Click += lblImprotK_Click;//打开课件
            this.UCSearch.lblImport.Click += lblImprotK_Click;//打开课件
            this.UCSearch.cbxSort.SelectedIndexChanged += new EventHandler(cbxSort_SelectedIndexChanged);
            this.UCSearch.btnSearchEnable.Click += pbxOpenDelet_Click;
        }

        private void RemoveEvent()
        {
            if (this.UCSearch != null)
            {
                this.UCSearch.btnSearchEnable.Click -= pbxSearch_Click;
                this.UCSearch.btnNew.Click -= btnNew_Click;//新建工程
                this.UCSearch.lblNew.Click -= btnNew_Click;//新建工程
                this.UCSearch.btnImport.Click -= lblImprotK_Click;//打开课件
                this.UCSearch.lblImport.Click -= lblImprotK_Click;//打开课件
                // A new delegate over the same target and method compares equal, so this removes
                // the handler added in AddEvent.
                this.UCSearch.cbxSort.SelectedIndexChanged -= new EventHandler(cbxSort_SelectedIndexChanged);
                this.UCSearch.btnSearchEnable.Click -= pbxOpenDelet_Click;
            }

            this.Disposed -= BeiKeiShelf_Disposed;
        }
        #endregion

        private DorlaTo.ModelService.ICommityService commityService
        {
            // Every call returns the service's shared instance.
            get { return DorlaTo.ModelService.Service.CommityService.Instance; }
        }

        /// <summary>
        /// 新建工程
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnNew_Click(object sender, EventArgs e)
        {
            DateTime start_time = DateTime.Now;
            #region 按钮异常

            // Assumes the sender is a Control and disables it so repeat clicks are ignored while
            // the command runs.
            var seder = sender as Control;
            seder.Enabled = false;
            try
            {
                DorlaTo.Platform.Core.App.MyApp.CommandService.GlobalInvoke(DorlaTo.Common.StandardCommands.AppNavigate.Teach, "");
            }
            catch (Exception ex)
            {
                _logger.ErrorFormat("新建工程错误！－{0}", ex);
            }
            // Runs after the catch, so a failing command still re-enables the button.
            seder.Enabled = true;
            #endregion
            DebugHelper.PerformanceCounter("性能测试-新建课件耗时", start_time);
        }


        /// <summary>
        /// 导入课件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void lblImprotK_Click(object sender, EventArgs e)
        {
            var seder = sender as Control;
            seder.Enabled = false;
            try
            {
                var file = new OpenFileDialog();
                file.Title = "打开课件演示包";
                file.Filter = "课件演示包 (*.ucl)|*.ucl";
                // GetUclDir creates the folder if it is missing, so the dialog can open in it.
                file.InitialDirectory = GetUclDir();
                if (file.ShowDialog(this.Parent) == DialogResult.OK)
                {
                    BookModel book = null;
                    var form = new DorlaTo.Teach.View.FrmExportImportPro();
                    // The import form reports the opened project through this callback. Its value
                    // is captured in book.
                    form.OpenedProjectModel = (t) =>
                    {
                        book = t;
                    };
                    form.StartPosition = FormStartPosition.CenterParent;
                    _logger.DebugFormat("打开工程操作> 导入工程");
                    form.ImportProject(file.FileName);
                    form.ShowDialog(this.Parent);

                    _logger.DebugFormat("打开工程操作> 刷新课件列表");

                    // Re-reads the projects from the service so the imported one shows up, newest
                    // first. A parse failure here is caught and logged below.
                    var temp = commityService.ProjectModelList.OrderByDescending(item => DateTime.Parse(item.commidity.book_in_time)).ToList();

                    var tempbook = new List<BookModel>();
                    foreach (var item in temp)
                    {
                        tempbook.Add(item);
                    }

                    ucThumbnailBooks._bookList = tempbook;

                    // Re-applies the current search text and sort to the refreshed list.
                    SearchSort();
                }
            }
            catch (Exception ex)
            {
                _logger.Debug("导入课件错误！－" + ex.Message + ":" + ex.StackTrace);
            }
            seder.Enabled = true;
        }

        //导入来自云课件
        #region 导入来自云课件


        public void ImportCloudCourseware(string fileName)
        {


            BookModel book = null;
            // Same import-and-refresh sequence as lblImprotK_Click, but without a try/catch, so
            // import or parse errors reach the caller.
            var form = new DorlaTo.Teach.View.FrmExportImportPro()
            {
                OpenedProjectModel = (t) => { book = t; },
                StartPosition = FormStartPosition.CenterParent
            };
            
            form.ImportProject(fileName);
            form.ShowDialog(this.Parent);

            var temp = commityService.ProjectModelList.OrderByDescending(item => DateTime.Parse(item.commidity.book_in_time)).ToList();

            var tempbook = new List<BookModel>();
            foreach (var item in temp)
            {
                tempbook.Add(item);
            }

            ucThumbnailBooks._bookList = tempbook;

            SearchSort();
 
        }

        #endregion

        #region 工具

        private string GetUclDir()
        {
            string uclpath = DorlaTo.Common.Global.GlobalVariant.Instance.UserConfig.UclPath;
            // Directory.CreateDirectory throws for an invalid path. Only the import click handler
            // catches it.
            if (!Directory.Exists(uclpath))
            {
                Directory.CreateDirectory(uclpath);
            }
            return uclpath;
        }
        #endregion

        #region 空格查询排序

        void cbxSort_SelectedIndexChanged(object sender, EventArgs e)
        {
            SearchSort();
        }

        void pbxSearch_Click(object sender, EventArgs e)
        {
            SearchSort();
        }


        /// <summary>
        /// 统一搜索排序
        /// </summary>
        private void SearchSort()
        {
            var searchkey = this.UCSearch.txtSearchText.Text.Trim();

            string _sortKey = null;
            ComboBox _sorttool = this.UCSearch.cbxSort;
            if (_sorttool.SelectedItem != null)
            {
                // With nothing selected the key stays null, and the list receives null as its sort
                // key.
                _sortKey = _sorttool.SelectedItem.ToString();
            }
            // Passes the trimmed search text and sort key. The last two filters are always empty
            // strings.
            this.ucThumbnailBooks.SearchSort(searchkey, _sortKey, "", "");
        }

        void pbxOpenDelet_Click(object sender, EventArgs e)
        {
            // Records that the delete view is open so ShowOrigion can close it later.
            OpenDelete = true;
            this.ucThumbnailBooks.ShowDelet(OpenDelete);
            this.ucThumbnailBooks.Visible = true;
        }

        #endregion

        #region 释放
        void BeiKeiShelf_Disposed(object sender, EventArgs e)
        {
            this.RemoveEvent();//取消事件关联
            this.DisposedReference();
        }

        private void DisposedReference()
        {
            // The loading dialog may still be open here, because nothing before disposal closes
            // it.
            if (_loading != null)
            {
                _loading.Close();
                _loading = null;
            }
            this.ucThumbnailBooks.Dispose();
            BookModelList.Clear();
            UCSearch = null;
            ucThumbnailBooks = null;
            BookModelList = null;
            // Disabling the timer stops a pending tick from reaching the list and search bar,
            // which are now null.
            if (_MyLoadListBar != null)
            {
                _MyLoadListBar.Enabled = false;
                _MyLoadListBar = null;
            }
        }
        #endregion
    }
}
