/*
 * Hosts a search bar above a thumbnail list and fills the list with the projects from the
 * commodity service, newest first. The constructor builds the two child controls, loads the data
 * and wires the search bar's buttons and sort box to handlers here. A loading dialog is shown at
 * once, and the actual list and search initialisation runs on the first tick of a 50 ms one-shot
 * timer. Creating and importing projects rebuild the sorted list and re-run the current search.
 * When the control is disposed, its handlers are detached and the child references are released.
 */
using App = DorlaTo.Platform.Core.App;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Diagnostics;
using System.IO;

using DorlaTo.Teach.View;
using DorlaTo.Common;
using DorlaTo.Core;
using DorlaTo.Model.CommidityModel;
using DorlaTo.Model.TeachModel;
using DorlaTo.ModelService;
using DorlaTo.ModelService.Service;
using DorlaTo.Common.Global;
using DorlaTo.Common.CharHelper;
using DorlaTo.Platform.Core;
using log4net;
using System.ComponentModel;

using DorlaTo.Common.Controls;

namespace DorlaTo.Teach.ZenmeVexList.View
{
    public partial class BeiKeiShelf : UserControl
    {
        /// <summary>
        /// 课件显示区域
        /// </summary>
        private UCZenmeVexList ucThumbnailBooks;
        private UCZenmeVexSearch UCSearch;
        /// <summary>
        /// 判断是否是第一次初始化课件数据
        /// </summary>
        private bool hasInitialData;
        /// <summary>
        /// Set when the search-enable button puts the list into delete mode; ShowOrigion clears it
        /// and turns delete mode off again.
        /// </summary>
        private bool OpenDelete;
        public OpenBookDlg _loading = null;
        /// <summary>
        /// One-shot timer: its Tick handler disables it before doing the deferred load, so the load
        /// runs only once.
        /// </summary>
        private Timer _MyLoadListBar = null;

        private const int WS_EX_COMPOSITED = 0x02000000;

        /// <summary>
        /// On OS major versions above 5, adds WS_EX_COMPOSITED so the control and its children are
        /// painted together with double buffering.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;

                if (Environment.OSVersion.Version.Major > 5)
                {
                    cp.ExStyle |= WS_EX_COMPOSITED;
                }

                return cp;
            }

        }
        private ILog _logger = LogManager.GetLogger("moduleTeach");

        public BeiKeiShelf()
        {
            // The order matters: InitializeComponent creates the panels that InitialControl fills,
            // InitialProject needs ucThumbnailBooks, and both ShowOrigion and AddEvent need
            // UCSearch.
            InitializeComponent();
            InitialControl();
            InitialProject();
            ShowOrigion();
            AddEvent();
        }

        BackgroundWorker Bw = new BackgroundWorker();
        /// <summary>
        /// Stays -100 until InitialData stores the type passed in.
        /// </summary>
        private int COMMIDITY_TYPE = -100;

        public void InitialControl()
        {
            UCSearch = new UCZenmeVexSearch();
            UCSearch.Dock = DockStyle.Fill;
            UCSearch.cbxSort.SelectedIndex = 0;
            pnlCommand.Controls.Add(UCSearch);

            ucThumbnailBooks = new UCZenmeVexList();
            ucThumbnailBooks.Dock = DockStyle.Fill;
            ucThumbnailBooks.Visible = true;

            pnlDetail.Controls.Add(ucThumbnailBooks);
        }

        private void InitialProject()
        {
            // Sorts by the parsed book_in_time, newest first. DateTime.Parse throws on a value it
            // cannot parse, and from the constructor that exception leaves the control unbuilt.
            List<ProjectModel> projectModelList = commityService.ProjectModelList.OrderByDescending(item => { return DateTime.Parse(item.commidity.book_in_time); }).ToList();

            List<BookModel> _bookModelList = new List<BookModel>();
            foreach (ProjectModel item in projectModelList)
            {
                _bookModelList.Add(item);
            }


            // Passes the fixed type value 1000; because this is the first call, it is the one that
            // sets BookModelList.
            InitialData(_bookModelList, 1000);
        }



        /// <summary>
        /// COMMIDITY_TYPE is updated on every call, but the list, the loading dialog and the timer
        /// are set up only on the first call; later calls keep the original book list.
        /// </summary>
        public void InitialData( List<BookModel> bookList, int _COMMIDITY_TYPE)
        {
            COMMIDITY_TYPE = _COMMIDITY_TYPE;
            if (!hasInitialData)
            {
                BookModelList = bookList;
                hasInitialData = true;
                // The measured span covers only this setup. The real loading runs later in the
                // timer tick, so a run of 1.25 s would be logged as 0分:1秒:250毫秒, while typical
                // setup logs near zero.
                TimeSpan tsStart = new TimeSpan(DateTime.Now.Ticks);

                _loading = new OpenBookDlg("正在加载");
                _loading.StartPosition = FormStartPosition.CenterScreen;
                _loading.TopMost = true;
                _loading.Show();

                ucThumbnailBooks._bookList = bookList;


                // Loading is deferred to the first timer tick, which runs only after the message
                // loop resumes, so the loading dialog is shown before the list is filled.
                _MyLoadListBar = new Timer();
                _MyLoadListBar.Interval = 50;
                _MyLoadListBar.Enabled = true;
                _MyLoadListBar.Tick += new EventHandler(_MyLoadListBar_Tick);



                TimeSpan tsEnd = new TimeSpan(DateTime.Now.Ticks);
                _logger.Info(string.Format("课件加载列表耗时：{0}分:{1}秒:{2}毫秒",
                     tsEnd.Subtract(tsStart).Minutes, tsEnd.Subtract(tsStart).Seconds, tsEnd.Subtract(tsStart).Milliseconds));
            }
        }

        void _MyLoadListBar_Tick(object sender, EventArgs e)
        {
            _MyLoadListBar.Enabled = false;
            // Uses the COMMIDITY_TYPE value current at tick time, so a call to InitialData made
            // before the tick changes the type used for the load.
            ucThumbnailBooks.InitialData(ucThumbnailBooks._bookList, COMMIDITY_TYPE, false);
            UCSearch.InitialData(BookModelList);
        }

        private List<BookModel> BookModelList = new List<BookModel>();

        /// <summary>
        /// Resets the search bar and leaves delete mode if it was on; during construction
        /// OpenDelete is false, so ShowDelet is not called.
        /// </summary>
        public void ShowOrigion()
        {
            UCSearch.ShowOrigion();
            ucThumbnailBooks.Visible = true;
            if (OpenDelete)
            {
                OpenDelete = false;
                ucThumbnailBooks.ShowDelet(false);
            }
        }

        private void AddEvent()
        {
            this.Disposed += new EventHandler(BeiKeiShelf_Disposed);
            // The new and import actions each have a button and a label that share one handler.
            UCSearch.btnSearchEnable.Click += pbxSearch_Click;
            UCSearch.btnNew.Click += btnNew_Click;
            UCSearch.lblNew.Click += btnNew_Click;

            UCSearch.btnImport.Click += lblImprotK_Click;
            UCSearch.lblImport.Click += lblImprotK_Click;

            UCSearch.cbxSort.SelectedIndexChanged += cbxSort_SelectedIndexChanged;


            // btnSearchEnable gets a second handler: a click first runs SearchSort and then, in
            // subscription order, switches the list into delete mode.
            UCSearch.btnSearchEnable.Click += pbxOpenDelet_Click;
           
           
        }

        /// <summary>
        /// Mirrors AddEvent. Removing a freshly created EventHandler works because delegates with
        /// the same target and method compare equal. The null check covers the case where UCSearch
        /// has already been cleared.
        /// </summary>
        private void RemoveEvent()
        {
            if (UCSearch != null)
            {
                UCSearch.btnSearchEnable.Click -= pbxSearch_Click;
                UCSearch.btnNew.Click -= btnNew_Click;
                UCSearch.lblNew.Click -= btnNew_Click;

                UCSearch.btnImport.Click -= lblImprotK_Click;
                UCSearch.lblImport.Click -= lblImprotK_Click;

                UCSearch.cbxSort.SelectedIndexChanged -= cbxSort_SelectedIndexChanged;


                UCSearch.btnSearchEnable.Click -= pbxOpenDelet_Click;
            }

            this.Disposed -= new EventHandler(BeiKeiShelf_Disposed);
        }

        private ICommityService commityService
        {
            get
            {
                return CommityService.Instance;
            }
        }

        #region 按钮事件

        /// <summary>
        /// 创建新工程
        /// </summary>
        void btnNew_Click(object sender, EventArgs e)
        {
            DateTime dateDebugger = DateTime.Now;
            Control curControl = sender as Control;
            // The sender is disabled during navigation and re-enabled after the catch, so a
            // failure is logged and the control still comes back enabled.
            curControl.Enabled = false;
            try
            {
                App.MyApp.CommandService.GlobalInvoke(StandardCommands.AppNavigate.Teach, "");
            }
            catch (Exception ex)
            {
                _logger.ErrorFormat("新建工程错误！－{0}", ex);
            }
            curControl.Enabled = true;
            DebugHelper.PerformanceCounter("性能测试-新建课件耗时", dateDebugger);
        }

        void lblImprotK_Click(object sender, EventArgs e)
        {
            Control curControl = sender as Control;
            curControl.Enabled = false;
            try
            {
                OpenFileDialog ofd = new OpenFileDialog();
                ofd.Title = "打开课件演示包";
                ofd.Filter = "课件演示包 (*.ucl)|*.ucl";
                // GetUclDir creates the configured folder if it is missing, so the dialog always
                // opens in an existing directory.
                ofd.InitialDirectory = GetUclDir();

                if (ofd.ShowDialog(this.Parent) == DialogResult.OK)
                {
                    BookModel bookModel = null;
                    FrmExportImportPro FrmEIKJ = new FrmExportImportPro();
                    FrmEIKJ.OpenedProjectModel = (t) =>
                    {
                        bookModel = t;
                    };
                    FrmEIKJ.StartPosition = FormStartPosition.CenterParent;
                    _logger.DebugFormat("打开工程操作> 导入工程");
                    // The import is started before the progress form is shown modally; the list is
                    // rebuilt only after that form closes.
                    FrmEIKJ.ImportProject(ofd.FileName);
                    FrmEIKJ.ShowDialog(this.Parent);

                    _logger.DebugFormat("打开工程操作> 刷新课件列表");
                    // Rebuilds the list from the service, newest first, then SearchSort reapplies
                    // the current search text and sort choice to the new list.
                    List<ProjectModel> projectModelList = commityService.ProjectModelList.OrderByDescending(item => { return DateTime.Parse(item.commidity.book_in_time); }).ToList();

                    List<BookModel> _bookModelList = new List<BookModel>();
                    foreach (ProjectModel item in projectModelList)
                    {
                        _bookModelList.Add(item);
                    }

                    ucThumbnailBooks._bookList = _bookModelList;
                    SearchSort();
                }
            }
            catch (Exception ex)
            {
                // Any failure during the dialog, import or refresh is logged at debug level, and
                // the sender is still re-enabled below.
                _logger.Debug("导入课件错误！－" + ex.Message + ":" + ex.StackTrace);
            }
            curControl.Enabled = true;
        }
        /// <summary>
        /// Does the same import and refresh as the import button, but for a file path given by the
        /// caller and with no try/catch, so exceptions reach the caller.
        /// </summary>
        public void ImportCloudCourseware(string fileName)
        {
            BookModel bookModel = null;
            FrmExportImportPro FrmEIKJ = new FrmExportImportPro();
            FrmEIKJ.OpenedProjectModel = (t) =>
            {
                bookModel = t;
            };
            FrmEIKJ.StartPosition = FormStartPosition.CenterParent;
            FrmEIKJ.ImportProject(fileName);
            FrmEIKJ.ShowDialog(this.Parent);

            List<ProjectModel> projectModelList = commityService.ProjectModelList.OrderByDescending(item => { return DateTime.Parse(item.commidity.book_in_time); }).ToList();

            List<BookModel> _bookModelList = new List<BookModel>();
            foreach (ProjectModel item in projectModelList)
            {
                _bookModelList.Add(item);
            }

            ucThumbnailBooks._bookList = _bookModelList;
            SearchSort();
        }

        private string GetUclDir()
        {
            string sPath = GlobalVariant.Instance.UserConfig.UclPath;
            if (!Directory.Exists(sPath)) Directory.CreateDirectory(sPath);

            return sPath;
        }
        #endregion

        #region 工程查询

        void cbxSort_SelectedIndexChanged(object sender, EventArgs e)
        {
            SearchSort();
        }

        void pbxSearch_Click(object sender, EventArgs e)
        {
            SearchSort();
        }

        private void SearchSort()
        {
            // The search text is trimmed; if no sort item is selected, null is passed as the sort
            // text.
            string showContents = UCSearch.txtSearchText.Text.Trim();
            string selText = null;
            ComboBox cbx = UCSearch.cbxSort;
            if (cbx.SelectedItem != null)
            {
                selText = cbx.SelectedItem.ToString();
            }

            // The last two criteria are always passed as empty strings.
            ucThumbnailBooks.SearchSort(showContents, selText, "", "");
        }
        #endregion



        private void pbxOpenDelet_Click(object sender, EventArgs e)
        {
            // Recording delete mode lets a later ShowOrigion turn it off.
            OpenDelete = true;
            ucThumbnailBooks.ShowDelet(OpenDelete);
            ucThumbnailBooks.Visible = true;
        }

        /// <summary>
        /// 在摄构函数清除使用的变量
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BeiKeiShelf_Disposed(object sender, EventArgs e)
        {
            // RemoveEvent must run first because DisposedReference sets UCSearch to null, after
            // which the handlers could no longer be detached.
            RemoveEvent();
            DisposedReference();
        }

        /// <summary>
        /// Closes the loading dialog if it is still open, disposes the thumbnail list, empties the
        /// book list and drops the references. The timer is only disabled before its reference is
        /// released.
        /// </summary>
        private void DisposedReference()
        {
            if (_loading != null)
            {
                _loading.Close();
                _loading = null;
            }

            ucThumbnailBooks.Dispose();
            BookModelList.Clear();

            UCSearch = null;
            ucThumbnailBooks = null;
            BookModelList = null;

            if (_MyLoadListBar != null)
            {
                _MyLoadListBar.Enabled = false;
                _MyLoadListBar = null;
            }
        }
    }
}
