/*
 * Runs the reader's resource-center window, which has four tabs. The local tab lists resources
 * stored with the book. The public tab lists resources matched to the chapters on the displayed
 * pages, and the other two tabs list shared resources and the user's cloud folder. The constructor
 * builds the designer controls, wires events and adds three manager controls: the local list, the
 * network list and a search list. Shown then opens the public tab. Network tabs load their first
 * page through MultisTask, and FillData plus an UpdateSurface method marshal to the UI thread to
 * show either the list or the info panel; pageCtrl_PageChange fetches later pages. A keyword
 * search hides the tab row and fills the separate search list while _viewtype keeps the tab, so
 * the search panel's Back event can restore it. State shared across calls includes the selected
 * tab button, the view type, the saved page counters, and a static string helper and lock object
 * used by every instance.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using DorlaTo.Read.Module;
using DorlaTo.ICore.IReader;
using DorlaTo.Read.Controls.CustomButton;
using DorlaTo.Read.Controls;
using DorlaTo.Common.Res;
using DorlaTo.Common.Catelog;
using DorlaTo.Read.ResourceManager;
using DorlaTo.Read.ToolBar.View;
using DorlaTo.Read.Service;
using DorlaTo.Model.Database;
using DorlaTo.Common;
using DorlaTo.Common.CharHelper;
using DorlaTo.Read.View;
using DorlaTo.Platform.Core.Service;
using DorlaTo.Platform.Core.App;
using DorlaTo.Common.Global;
using DorlaTo.Common.Extension;
using DorlaTo.Model.CommidityModel;
using DorlaTo.Model.ResModel;
using DorlaTo.Model.ResModel.Vo;
using DorlaTo.ModelService.ResBranchService;
using DorlaTo.Read.ToolBar.Services;
using DorlaTo.ModelService.ServerDataService;
using DorlaTo.ModelService.ServerDataServiceBranch;
using DorlaTo.Read.Controls.CustomPageControls;
using DorlaTo.ModelService.ResAction;
using DorlaTo.Read.Argment;
using DorlaTo.Read.Dao;
using DorlaTo.Read.Delegate;
using DorlaTo.ModelService.ServiceEventArgs;


namespace DorlaTo.Read.ResourceBranch
{
    /// <summary>
    /// 2.X版本的资源中心面板
    /// </summary>
    public partial class FrmResourceElvira2x : FrmReadBase
    {
        #region u53d8u91cf

        /// <summary>
        /// Static lock object shared by every instance of this form. TaskPublic and TaskMyCloud
        /// both enter it, so a public fetch and a cloud fetch run one at a time even when they come
        /// from different open resource windows.
        /// </summary>
        private static Object obj = new Object();

        //窗体资源类
        private static StringDataHelper _resHelper = null;
        //窗体资源属性类
        private static StringDataHelper ResHelper
        {
            // Creates the shared helper on first read and returns the same instance afterwards.
            // The base constructor argument reads this property, so the constructor body and later
            // methods can use the _resHelper field directly.
            get
            {
                if (_resHelper == null)
                {
                    _resHelper = new StringDataHelper("frmResource");
                }
                return _resHelper;
            }
        }

        //释放窗体资源
        private static void ResHelper_Dispose()
        {
            // Disposes the shared helper and sets the field back to null, so the next ResHelper
            // read builds a new helper instead of handing out a disposed one.
            if (_resHelper != null)
                _resHelper.Dispose();
            _resHelper = null;
        }

        /// <summary>
        /// 媒体类型信息
        /// </summary>
        private sys_dic _mediatype = null;

        /// <summary>
        /// Logger used for cloud-list conversion errors and for the elapsed-time message written
        /// when the user leaves a keyword search.
        /// </summary>
        private log4net.ILog _logger = log4net.LogManager.GetLogger("moduleReader");

        /// <summary>
        /// 记录搜索窗口打开前的窗体类型。
        /// </summary>
        private ResourceViewType _beforesearchtype = ResourceViewType.LOCAL;

        /// <summary>
        /// 记录搜索窗口打开前的提示信息
        /// </summary>
        private string _beforesearchinfo = string.Empty;

        /// <summary>
        /// 资源来源类型
        /// </summary>
        private ResourceViewType _searchtype = ResourceViewType.PUBLIC;

        /// <summary>
        /// 视图类型
        /// </summary>
        private ResourceViewType _viewtype = ResourceViewType.LOCAL;

        /// <summary>
        /// 阅读器所在位置标识符
        /// </summary>
        private string _readerbz = string.Empty;

        /// <summary>
        /// 本地资源管理控件
        /// </summary>
        LocalResourceManager _resManager = null;

        /// <summary>
        /// 网络资源管理控件
        /// </summary>
        NetworkResourceManager _netResManager = null;

        /// <summary>
        /// 本地资源管理器接口定义
        /// </summary>
        ILocalResourceManager _ires = null;

        /// <summary>
        /// 搜索资源管理控件
        /// </summary>
        NetworkResourceManager _searchNetResManager = null;

        /// <summary>
        /// 搜索资源管理器接口定义
        /// </summary>
        INetworkResourceManager _inres = null;

        /// <summary>
        /// 阅读器资源服务
        /// </summary>
        ReaderService _service = ReaderService.Instance;

        /// <summary>
        /// 显示搜索框窗口
        /// </summary>
        private System.Windows.Forms.Timer _timer = new System.Windows.Forms.Timer();

        /// <summary>
        /// 资源搜索窗体
        /// </summary>
        frmResSearch_aldadexzymy _searchFrm = null;

        /// <summary>
        /// 显示搜索窗体的标识位
        /// </summary>
        bool _dispschfrm = false;

        /// <summary>
        /// 当前选中的标题按钮
        /// </summary>
        TwoTypeButton _selectedbtn = null;

        /// <summary>
        /// 搜索关键字词
        /// </summary>
        string _keyword = string.Empty;

        /// <summary>
        /// 搜索信息显示条
        /// </summary>
        SearchInfoPanel _searchinfopanel = new SearchInfoPanel("", "");

        /// <summary>
        /// 当前商品对象
        /// </summary>
        private CurrentCommidity _commidity = null;

        /// <summary>
        /// 错误信息显示主要用于网络异常，找不到符合条件的资源文件，用户访问权限不足以打开对应文件
        /// </summary>
        ErrorPanel _infopanel = null;

        /// <summary>
        /// 选中资源服务对象，主要用于处理将资源添加到书籍，与移除等操作。
        /// </summary>
        private ReadBookServiceHelper _readBookSvr = null;

        /// <summary>
        /// 记录当前页码
        /// </summary>
        private int _curindex = 1;

        /// <summary>
        /// 当前资源页数
        /// </summary>
        private int _pagecount = 1;

        /// <summary>
        /// 正在搜索
        /// </summary>
        private bool _searching = false;

        /// <summary>
        /// 获取或设置章节信息
        /// </summary>
        public List<Charpter> Chapters { get { return _chapters; } set { _chapters = value; } }
        /// <summary>
        /// Backing list for Chapters. It starts empty, is replaced by the constructor argument, and
        /// is handed to the synchronization dialog from the sync button.
        /// </summary>
        List<Charpter> _chapters = new List<Charpter>();

        /// <summary>
        /// 当前目录的ID
        /// </summary>
        readonly string dirId = ConfigAppSettingsHelper.GetInstance().GetStringValue("dirId", "v2");

        /// <summary>
        /// 任务开关。
        /// </summary>
        bool _isTaskMyCloud = false;

        /// <summary>
        /// 任务开关。
        /// </summary>
        bool _isTaskPublic = false;

        /// <summary>
        /// 任务开关。
        /// </summary>
        bool _isTaskShare = false;

        /// <summary>
        /// 请求网盘列表地址
        /// </summary>
        readonly string yunpanUrl = ConfigAppSettingsHelper.GetInstance().GetStringValue("elvira2xYunpanUrl", "http://cloud.example/ps/appUploadFileManager/query/fileInCurrentDir/");

        /// <summary>
        /// 资源下载地址
        /// </summary>
        readonly string downloadUrl = ConfigAppSettingsHelper.GetInstance().GetStringValue("elvira2xYunpanDownloadUrl", "http://cloud.example/ss/");

        /// <summary>
        /// 共建共享资源
        /// </summary>
        readonly string resShareUrl = ConfigAppSettingsHelper.GetInstance().GetStringValue("elvira2xYunpanShreUrl", "http://cloud.example/rmsInterface/platform/share/ugcResource/");

        #endregion

        #region u6784u9020u51fdu6570

        /// <summary>
        /// Passes only the icon and the localized title to the base form. No controls, reader id,
        /// book or chapters are set up on this path.
        /// </summary>
        public FrmResourceElvira2x()
            : base(ImageResource.read_formBase_icon_resource, ResHelper.GetStringValue("FrmResource.text", "资源中心"))
        {

        }

        /// <summary>
        /// 构造方法
        /// </summary>
        /// <param name="readerbz">阅读器位置标志</param>
        /// <param name="commidity">商品</param>
        /// <param name="chapters">章节</param>
        public FrmResourceElvira2x(string readerbz, CurrentCommidity commidity, List<Charpter> chapters)
            : base(ImageResource.read_formBase_icon_resource, ResHelper.GetStringValue("FrmResource.text", "资源中心"))
        {
            // The designer controls must exist before the calls that follow, because each of those
            // calls sets fonts, captions, images or handlers on them.
            InitializeComponent();
            // Replaces the designer fonts: size 14 for the bottom action labels and the select-all
            // box, size 12 for the media-type combo.
            SetFontForControl();
            // Puts localized captions on the bottom-row controls. _resHelper is already non-null
            // here because the base constructor argument read ResHelper before this body runs.
            SetBranchResource();
            // The reader id must be assigned before Inital, because AddResourceControl and
            // ReadBookServiceHelper use it to find this reader's registered services.
            _readerbz = readerbz;
            _commidity = commidity;
            _chapters = chapters;

            //注册事件
            Registor();
            //加载图片信息
            LoadImage();
            //初始化
            Inital();
            //国际化处理
            localBtn.Label = _resHelper.GetStringValue("localRes", "本地资源");
            btnMyYun.Label = _resHelper.GetStringValue("myYun", "我的云盘");
            publicBtn.Label = _resHelper.GetStringValue("publicRes", "同步资源");
            shareBtn.Label = _resHelper.GetStringValue("privateRes", "共建共享资源");
            // Hooked up only after construction is complete, so the first tab load starts when the
            // window is first displayed, not while it is being built.
            Shown += new EventHandler(FrmResource_Shown);
        }

        #region u80ccu666fu56feu7247u4fddu5b58


        /// <summary>
        /// 设置控家字体
        /// </summary>
        private void SetFontForControl()
        {
            // The bottom-row actions and the select-all checkbox share one typeface size. Only the
            // media-type combo below uses the smaller size.
            selectAllChk.Font = FontHelper.Instance.SongTiFont(14, FontStyle.Regular);
            hideBtn.Font = FontHelper.Instance.SongTiFont(14, FontStyle.Regular);
            deleteBtn.Font = FontHelper.Instance.SongTiFont(14, FontStyle.Regular);
            uploadBtn.Font = FontHelper.Instance.SongTiFont(14, FontStyle.Regular);
            synchronizationBtn.Font = FontHelper.Instance.SongTiFont(14, FontStyle.Regular);
            listCmb.Font = FontHelper.Instance.SongTiFont(12, FontStyle.Regular);
        }

        #endregion

        #region u56fdu9645u5316
        /// <summary>
        /// 独有的资源处理
        /// </summary>
        private void SetBranchResource()
        {
            // The hide caption set here uses the same key that hideBtn_MouseDown compares against
            // when it toggles between hide and show, so the two must stay in step.
            selectAllChk.Label = _resHelper.GetStringValue("frmResource.selectAllChk.Label", "全选");
            hideBtn.Text = _resHelper.GetStringValue("frmResource.hideBtn.Text", "隐藏");
            deleteBtn.Text = _resHelper.GetStringValue("frmResource.deleteBtn.Text", "删除");
            uploadBtn.Text = _resHelper.GetStringValue("frmResource.uploadBtn.Text", "上传");
            synchronizationBtn.Text = _resHelper.GetStringValue("frmResource.synchronizationBtn.Text", "同步");
        }
        #endregion

        /// <summary>
        /// 当前窗体的Shown事件 
        /// 描述：默认打开第一个按钮事件的方法（公共资源）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmResource_Shown(object sender, EventArgs e)
        {
            // Calls the click handler directly with null mouse arguments. The handler reads only
            // sender, so the public tab loads exactly as if the user had clicked it.
            publicBtn_MouseDown(publicBtn, null); //修改默认打开项
        }



        /// <summary>
        /// 注册事件
        /// </summary>
        private void Registor()
        {
            // Closing detaches handlers. Pager size changes keep the pager centered, and pager
            // page changes load the chosen page for the current view or search.
            FormClosed += new FormClosedEventHandler(FrmResource_FormClosed);
            pageCtrl.SizeChanged += new EventHandler(pageCtrl_SizeChanged);
            pageCtrl.PageChange += new EventHandler<PageChangeArgs>(pageCtrl_PageChange);

            // Load only writes a performance marker.
            Load += new EventHandler(FrmResource_Load);

            // Each tab handler clears the other tabs through ToRadio and then calls the matching
            // view method, which marks the tab as selected.
            localBtn.MouseDown += new MouseEventHandler(localBtn_MouseDown);
            publicBtn.MouseDown += new MouseEventHandler(publicBtn_MouseDown);
            shareBtn.MouseDown += new MouseEventHandler(shareBtn_MouseDown);
            //全选事件
            selectAllChk.CheckChanged += new EventHandler(selectAllChk_CheckChanged);

            // Upload, sync, delete and hide act on the local list, and these labels are shown only
            // while the local view is active.
            uploadBtn.MouseDown += new MouseEventHandler(uploadBtn_MouseDown);
            synchronizationBtn.MouseDown += new MouseEventHandler(synchronizationBtn_MouseDown);
            deleteBtn.MouseDown += new MouseEventHandler(deleteBtn_MouseDown);
            hideBtn.MouseDown += new MouseEventHandler(hideBtn_MouseDown);

            //搜索控件
            searchBox.MouseEnter += new EventHandler(searchBox_MouseEnter);
            searchBox.MouseLeave += new EventHandler(searchBox_MouseLeave);
            // ReaderService is a shared instance, so this subscription ties it to the form until
            // UnRegistor removes it.
            _service.ImportCompleted += new EventHandler(service_ImportCompleted);
            // Each visibility change of the pager schedules a one-shot timer that redraws the form
            // and re-applies the pager's page state.
            pageCtrl.VisibleChanged += new EventHandler(pageCtrl_VisibleChanged);
            // Hovering the search button or the search box shows the source popup; leaving either
            // one starts the short hide timer.
            searchBtn.MouseEnter += new EventHandler(searchBtn_MouseEnter);
            searchBtn.MouseLeave += new EventHandler(searchBtn_MouseLeave);
            searchBtn.MouseDown += new MouseEventHandler(searchBtn_MouseDown);
            listBtn.MouseDown += new MouseEventHandler(listBtn_MouseDown);
            btnMyYun.MouseDown += new MouseEventHandler(btnMyYun_MouseDown);
            // Moves shareBtn from its designer X of 275. Inital later sets its position again,
            // relative to publicBtn.
            shareBtn.Location = new System.Drawing.Point(186, 45);
        }


        #region u796du514bu51fdu6570

        /// <summary>
        /// 列表按钮事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void listBtn_MouseDown(object sender, MouseEventArgs e)
        {
            //获取媒体类型信息
            List<sys_dic> diclist;
            // Loads the child dictionary entries under the fixed parent code on every click, so
            // the popup reflects the table as it is at that moment.
            diclist = DalSysdic.GetChild("267");
            // 加入全部选项
            sys_dic tmp = new sys_dic();
            // A synthetic entry with id -1 is put first. It matches the default built in Inital,
            // and SearchByKeyword sends -1 as the media-type id when it is chosen.
            tmp.id = -1;
            tmp.dic_name = _resHelper.GetStringValue("frmResource.All", "全部");
            diclist.Insert(0, tmp);

            // 打开列表窗口
            FrmMediaTypeList dlg = new FrmMediaTypeList(diclist, _mediatype);
            // The popup spans the combo plus the dropdown button; with the designer sizes that is
            // 43 + 32 = 75 pixels.
            dlg.Width = listCmb.Width + listBtn.Width;
            // Placed 3 pixels below the combo, converted to screen coordinates because the popup
            // is a separate top-level form.
            dlg.Location = this.PointToScreen(new System.Drawing.Point(listCmb.Location.X, listCmb.Location.Y + listCmb.Height + 3));
            dlg.Show(this);
            // Location and width are applied both before and after Show, so the popup ends up
            // under the combo once it is on screen.
            dlg.Location = this.PointToScreen(new System.Drawing.Point(listCmb.Location.X, listCmb.Location.Y + listCmb.Height + 3));
            dlg.Width = listCmb.Width + listBtn.Width;
            // Handlers are attached to each new popup. Deactivate closes the popup as soon as it
            // loses focus, and the next click builds a fresh one.
            dlg.MediaTypeChanged += dlg_MediaTypeChanged;
            dlg.Deactivate += dlg_Deactivate;
        }

        /// <summary>
        /// 解绑事件
        /// </summary>
        private void UnRegistor()
        {
            // Dispose runs this again after FormClosed already did. Removing a delegate that is no
            // longer attached leaves the event unchanged.
            FormClosed -= new FormClosedEventHandler(FrmResource_FormClosed);
            pageCtrl.SizeChanged -= new EventHandler(pageCtrl_SizeChanged);
            pageCtrl.PageChange -= new EventHandler<PageChangeArgs>(pageCtrl_PageChange);

            Load -= new EventHandler(FrmResource_Load);
            localBtn.MouseDown -= new MouseEventHandler(localBtn_MouseDown);
            publicBtn.MouseDown -= new MouseEventHandler(publicBtn_MouseDown);
            shareBtn.MouseDown -= new MouseEventHandler(shareBtn_MouseDown);
            //全选事件
            selectAllChk.CheckChanged -= new EventHandler(selectAllChk_CheckChanged);
            uploadBtn.MouseDown -= new MouseEventHandler(uploadBtn_MouseDown);
            deleteBtn.MouseDown -= new MouseEventHandler(deleteBtn_MouseDown);
            hideBtn.MouseDown -= new MouseEventHandler(hideBtn_MouseDown);
            //搜索控件
            searchBox.MouseEnter -= new EventHandler(searchBox_MouseEnter);
            searchBox.MouseLeave -= new EventHandler(searchBox_MouseLeave);
            //将文件拖拽到资源管理器处理
            _service.ImportCompleted -= new EventHandler(service_ImportCompleted);
            pageCtrl.VisibleChanged -= new EventHandler(pageCtrl_VisibleChanged);
            searchBtn.MouseEnter -= new EventHandler(searchBtn_MouseEnter);
            searchBtn.MouseLeave -= new EventHandler(searchBtn_MouseLeave);
            searchBtn.MouseDown -= new MouseEventHandler(searchBtn_MouseDown);
            btnMyYun.MouseDown -= new MouseEventHandler(btnMyYun_MouseDown);
        }
        #endregion

        /// <summary>
        /// 窗体关闭
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void FrmResource_FormClosed(object sender, FormClosedEventArgs e)
        {
            //关闭注册事件
            UnRegistor();
            // The string helper is static and shared, so it is cleared only when no other resource
            // form is open. ResHelper builds it again on next use.
            if (!Application.OpenForms.OfType<FrmResourceElvira2x>().Any(f => f != this))
                ResHelper_Dispose();
        }
        #endregion

        #region u81eau4e49u4e49u51fdu6570

        /// <summary>
        /// 调整布局
        /// </summary>
        private void AdjustPageControl()
        {
            // Centers the pager horizontally and keeps its Y. For example, width 444 and pager
            // width 189 give X = (444 - 189) / 2 = 127 after integer division.
            pageCtrl.Location = new Point((this.Width - pageCtrl.Width) / 2, pageCtrl.Location.Y);
        }

        /// <summary>
        /// 调整标题按钮
        /// </summary>
        private void AdjustTabButtons()
        {
            localBtn.Adjust();
            publicBtn.Adjust();
            shareBtn.Adjust();
        }

        /// <summary>
        /// 添加错误信息
        /// </summary>
        private void AddErrorPanel()
        {
            // Created hidden with empty text. The view and UpdateSurface methods set its message
            // and toggle it against the list controls.
            _infopanel = new ErrorPanel(string.Empty, ErrorType.NORMAL, "");
            _infopanel.Size = new Size(this.Width, _infopanel.Height);
            // Y = 45 + 23 + 62 = 130, which is below the tab row at 45 and below the top of the
            // lists at 87.
            _infopanel.Location = new Point(0, 45 + 23 + 62);
            _infopanel.Visible = false;
            this.Controls.Add(_infopanel);
        }

        /// <summary>
        /// 添加搜索信息面板
        /// </summary>
        private void AddSearchInfoPanel()
        {
            // Takes the tab row band at Y 45 with height 30. ToSearchType hides the tab buttons
            // while this panel is shown, so the two don't overlap.
            _searchinfopanel.Size = new Size(this.Width, 30);
            _searchinfopanel.Location = new Point(0, 45);
            this.Controls.Add(_searchinfopanel);
            _searchinfopanel.Visible = false;
            _searchinfopanel.BackColor = Color.Transparent;
            // Back ends search mode and restores the view that was open before the search.
            _searchinfopanel.Back += new EventHandler(_searchinfopanel_Back);
        }

        /// <summary>
        /// 窗体初始化
        /// </summary>
        private void Inital()
        {
            //设置媒体类型
            _mediatype = new sys_dic();
            // The default media type is the "all" entry with id -1, the same one listBtn_MouseDown
            // inserts at the top of the popup.
            _mediatype.id = -1;
            _mediatype.dic_name = _resHelper.GetStringValue("frmResource.All", "全部");
            listCmb.Mediatype = _mediatype;
            //添加搜索信息面板
            AddSearchInfoPanel();
            //添加错误信息面板
            AddErrorPanel();
            //增加资源管理器组件
            AddResourceControl();
            //调整页码控件
            AdjustPageControl();
            //调整菜单按钮控件
            AdjustTabButtons();

            // publicBtn is marked selected before any view method runs, so the first switch finds
            // a non-null _selectedbtn to deselect. Shown then loads the public tab.
            _selectedbtn = publicBtn;
            publicBtn.Selected = true;

            // Built after _readerbz is assigned, because it is bound to this reader. It opens,
            // updates and uploads resources from the manage dialog.
            _readBookSvr = new ReadBookServiceHelper(_readerbz);

            // Places shareBtn one pixel to the right of publicBtn. With publicBtn at X 182 and
            // width 93, shareBtn lands at 276.
            shareBtn.Location = new System.Drawing.Point((publicBtn.Location.X + publicBtn.Width) + 1, shareBtn.Location.Y);
        }

        /// <summary>
        /// 资源管理
        /// </summary>
        private void AddResourceControl()
        {
            // Both managers are looked up by reader id, so the instances are registered per reader
            // rather than owned by this form.
            _ires = BookReaderManager.Instance.GetInterface<ILocalResourceManager>(_readerbz, FileDefineService.ReaderResSvr);
            _inres = BookReaderManager.Instance.GetInterface<INetworkResourceManager>(_readerbz, FileDefineService.ReaderNetResSvr);

            // If either service is missing, the method returns before any manager is added, and
            // the manager fields stay as they are.
            if (_ires == null || _inres == null)
                return;

            _resManager = _ires as LocalResourceManager;
            _netResManager = _inres as NetworkResourceManager;

            //判断是否释放
            if (_resManager.IsDisposed)
            {
                // A disposed control cannot be shown again, so a new local manager is built at the
                // catalog page read from the current book record. It is registered under this
                // reader id, replacing the old registration.
                _resManager = null;
                _ires = null;
                int catelogPage = (int)BookReaderManager.Instance.GetInterface<IReaderData>(_readerbz, FileDefineService.ReaderDataSvr).CurrentCommidity.MultimediaBookModel.commidity_book.content_page_index;
                _ires = new LocalResourceManager(LocalManagerType.NORMAL, _readerbz, catelogPage);
                _resManager = _ires as LocalResourceManager;
                BookReaderManager.Instance.RegisterInterface<ILocalResourceManager>(_readerbz, _resManager);
            }
            //判断是否释放
            if (_netResManager.IsDisposed)
            {
                // The same recovery is done for the network manager, which is rebuilt for public
                // resources and registered again.
                _inres = new NetworkResourceManager(ManagerType.PUBLIC, NetworkType.RESOURCE);
                _netResManager = _inres as NetworkResourceManager;
                BookReaderManager.Instance.RegisterInterface<INetworkResourceManager>(_readerbz, _netResManager);
            }

            // The search manager is created fresh and never registered, so each window has its own
            // search list.
            _searchNetResManager = new NetworkResourceManager(ManagerType.PUBLIC, NetworkType.SEARCH);
            _resManager.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            _resManager.Name = "resManager";
            // The lists are inset 15 pixels on each side and leave 196 pixels of height for the
            // header rows and the bottom bar.
            _resManager.Size = new Size(this.Width - 30, this.Height - 196);
            // X = (Width - (Width - 30)) / 2 = 15 and Y = 23 + 45 + 19 = 87, the same position
            // used for both network managers.
            _resManager.Location = new Point((this.Width - _resManager.Width) / 2, 23 + 45 + 19);
            _resManager.Visible = true;
            this.Controls.Add(_resManager);

            //增加公共资源管理
            _netResManager.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            _netResManager.Name = "netResManager";
            _netResManager.Size = new Size(this.Width - 30, this.Height - 196);
            _netResManager.Location = new Point(15, 87);
            // Starts hidden; the view methods switch between the three managers and the info
            // panel.
            _netResManager.Visible = false;
            this.Controls.Add(_netResManager);

            _searchNetResManager.VisualType = ManagerType.PUBLIC;
            _searchNetResManager.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            _searchNetResManager.Name = "searchLocalManager";
            _searchNetResManager.Size = new Size(this.Width - 30, this.Height - 196);
            _searchNetResManager.Location = new Point(15, 87);
            _searchNetResManager.Visible = false;
            this.Controls.Add(_searchNetResManager);

            //全选资源数据变化处理
            _resManager.SelectedAll += new SelectedAllResourceEventHandler(resManager_SelectedAll);
            //是否选择完毕
            _resManager.SelectedResource += new SelectedResourceEventHandler(resManager_SelectedResource);
            // Manage requests from the local list open ResourceInfoDlg through
            // resManager_ManageResource; selection and select-all changes are forwarded too.
            _resManager.ManageResource += new ManageResourceEventHandler(resManager_ManageResource);

            //增加网络资源管理打开资源请求
            _netResManager.PreViewEvent += new ResourcePreViewHandler(netResManager_PreViewEvent);

            //增加搜索资源中心管理打开资源请求
            _searchNetResManager.PreViewEvent += new ResourcePreViewHandler(netResManager_PreViewEvent);
        }
        #endregion

        #region 逻辑函数


        /// <summary>
        /// 切换按钮状态
        /// </summary>
        /// <param name="button"></param>
        private void ToRadio(TwoTypeButton button)
        {
            // Buttons that are not on this form are ignored.
            if (!this.Controls.Contains(button)) //判断是否包含该按钮
                return;

            /**
             * 筛选控件集合中包含的与sender对象中不相等，同时为TowTypeButton的控件。存入LinQ中
             * */

            var constrols = from item in this.Controls.Cast<Control>() where (item is TwoTypeButton) && (item != button) select item;
            // Deselects every other TwoTypeButton on the form that shares the clicked button's
            // GroupId. All four tabs use group 1, so after this only the view method's selection
            // remains; ToRadio does not select the clicked button itself.
            if (constrols.Count() >= 1)
            {
                // 组Id相同选择值true的按钮。~~如果以上筛选的控件集合数量大于1
                var list = from item in constrols.Cast<TwoTypeButton>() where item.GroupId == button.GroupId && item.Selected == true select item;
                if (list.Count() > 0)
                {
                    foreach (TwoTypeButton item in list)
                        item.Selected = false;//设置为false
                }
            }
        }

        /// <summary>
        /// 加载工具条按钮的图片
        /// </summary>
        private void LoadImage()
        {
            // Assigns the normal, pressed and hover images to the search and list buttons, which
            // the designer left empty.
            searchBtn.NormalImage = ImageResource.read_frmResource_srch_btn;
            searchBtn.DownImage = ImageResource.read_frmResource_srch_btn_down;
            searchBtn.OverImage = ImageResource.read_frmResource_srch_btn_over;
            listBtn.NormalImage = ImageResource.read_frmResource_list_up;
            listBtn.DownImage = ImageResource.read_frmResource_list_down;
            listBtn.OverImage = ImageResource.read_frmResource_list_over;
        }

        /// <summary>
        /// 启动定时器
        /// </summary>
        private void StartTimer()
        {
            if (_timer == null)
                _timer = new System.Windows.Forms.Timer();

            // A 100 ms grace period: when the pointer leaves the box, the timer starts. If it
            // enters the popup within 100 ms, that MouseEnter stops the timer and the popup stays
            // open.
            _timer.Interval = 100;
            _timer.Tick += new EventHandler(timer_Tick);
            _timer.Start();


        }

        /// <summary>
        /// 改变试图类型
        /// </summary>
        /// <param name="viewtype">试图类型</param>
        public void ChangeViewType(ResourceViewType viewtype)
        {
            // Records the type first, then dispatches to the method that also updates the selected
            // tab. Types without a case, such as OTHER, change only the field.
            _viewtype = viewtype;

            switch (_viewtype)
            {
                case ResourceViewType.LOCAL:
                    ToLocalViewType();
                    break;
                case ResourceViewType.PUBLIC:
                    ToPublicViewType();
                    break;
                case ResourceViewType.SHARE:
                    ToShareViewType();
                    break;
                case ResourceViewType.MYCLOUD:
                    ToCloudViewType();
                    break;
                default:
                    break;
            }
        }


        /// <summary>
        /// 自动转换资源视图
        /// </summary>
        public void ToViewtype()
        {
            // Maps the selected tab back to its view type. Anything other than the three network
            // tabs counts as LOCAL.
            if (_selectedbtn == publicBtn)
                _viewtype = ResourceViewType.PUBLIC;
            else if (_selectedbtn == shareBtn)
                _viewtype = ResourceViewType.SHARE;
            else if (_selectedbtn == btnMyYun)
                _viewtype = ResourceViewType.MYCLOUD;
            else
                _viewtype = ResourceViewType.LOCAL;

            ChangeViewType(_viewtype);
        }

        /// <summary>
        /// 设置本地视图
        /// </summary>
        public void ToLocalViewType()
        {
            //如果当前是搜索模式禁止呈现资源信息
            if (_searching)
            {
                // While search results are shown, only the type is recorded. The search panel's
                // Back handler rebuilds the local view from _viewtype later.
                _viewtype = ResourceViewType.LOCAL;
                return;
            }
            //判断是否需要跨线程调用
            if (ControlEx.GetValidlHandle(selectAllChk) && selectAllChk.InvokeRequired)
            {
                // Re-enters on the UI thread when called from another thread. The checkbox's
                // handle is checked first, because Invoke needs a created handle.
                selectAllChk.Invoke((MethodInvoker)(() => ToLocalViewType()));
                return;
            }
            _viewtype = ResourceViewType.LOCAL;

            //切换选中的项
            if (_selectedbtn != localBtn)
            {
                _selectedbtn.Selected = false;
                _selectedbtn = localBtn;
                localBtn.Selected = true;
            }

            // 只保留本地资源，屏蔽从资源服务器放到书架中的资源
            List<resource> list = _service.QureyLocalResources(_readerbz, _commidity);
            // Keeps only rows whose res_format is "resource", so items stored with the book under
            // other formats are not listed here.
            list = list.Where(i => i.res_format == "resource").ToList();

            // Gets the manager registered for this reader and replaces its list with the converted
            // rows, then redraws the grid before the pager reads its page count.
            LocalResourceManager manager = BookReaderManager.Instance.GetInterface<ILocalResourceManager>(_readerbz, FileDefineService.ReaderResSvr) as LocalResourceManager;

            manager.Resources = _service.ConvertToVo(list);
            manager.RefreshGrid();

            //选中资源页数的
            SetPageControl(_resManager.PageCount, _resManager.CurrentPage);
            //判断当前是否有资源
            if (_resManager.Resources.Count > 0)
            {
                // A non-empty list shows the grid. An empty list shows the drag-and-drop hint
                // instead, and the hint is also stored in _beforesearchinfo so BackToLocalViewType
                // can show it again.
                _infopanel.Visible = false;
                _resManager.Visible = true; //切换本地资源管理无错误信息，
            }
            else
            {
                _beforesearchinfo = _resHelper.GetStringValue("frmResource.LocalResourceErrors", "当前没有资源，通过拖拽添加本地资源和在线资源。");
                _infopanel.SetInfomation(_resHelper.GetStringValue("frmResource.LocalResourceErrors", "当前没有资源，通过拖拽添加本地资源和在线资源。"), ErrorType.NORMAL, "");
                _infopanel.Visible = true;
                _resManager.Visible = false;
            }

            // Hides every network view and shows the local action bar, the reverse of
            // ClearLocalView.
            _searchinfopanel.Visible = false;
            _searchNetResManager.Visible = false;
            _netResManager.Visible = false;

            selectAllChk.Visible = true;
            uploadBtn.Visible = true;
            synchronizationBtn.Visible = true;
            deleteBtn.Visible = true;
            hideBtn.Visible = true;
        }


        /// <summary>
        /// 设置公共视图
        /// </summary>
        private void ToPublicViewType()
        {
            // The view type is set before the task starts, and TaskPublic applies its result only
            // while publicBtn is still selected.
            _viewtype = ResourceViewType.PUBLIC;
            //切换选中的项
            if (_selectedbtn != publicBtn)
            {
                _selectedbtn.Selected = false;
                _selectedbtn = publicBtn;
                publicBtn.Selected = true;
            }

            _infopanel.Visible = false;
            _netResManager.VisualType = ManagerType.PUBLIC;

            // Clears the list and resets the pager to 1 of 1 before the background request, so
            // rows from the previous tab don't show while waiting.
            ClearView();

            //访问服务
            MultisTask.TaskHandler(2, TaskPublic);
        }

        /// <summary>
        /// 设置分享视图
        /// </summary>
        private void ToShareViewType()
        {
            _viewtype = ResourceViewType.SHARE;
            //切换选中的项
            if (_selectedbtn != shareBtn)
            {
                _selectedbtn.Selected = false;
                _selectedbtn = shareBtn;
                shareBtn.Selected = true;
            }

            _infopanel.Visible = false;
            // SELF is the visual mode this form uses for the shared list; UpdateSurfaceShare sets
            // it again after the data arrives.
            _netResManager.VisualType = ManagerType.SELF;

            ClearView();

            //访问服务
            MultisTask.TaskHandler(2, TaskShare);
        }

        /// <summary>
        /// 设置云端视图
        /// </summary>
        private void ToCloudViewType()
        {

            //切换选中的项
            if (_selectedbtn != btnMyYun)
            {
                _selectedbtn.Selected = false;
                _selectedbtn = btnMyYun;
                btnMyYun.Selected = true;
            }

            _infopanel.Visible = false;
            // MY is the visual mode for the cloud list. The type is recorded after the mode so the
            // task sees both set.
            _netResManager.VisualType = ManagerType.MY;

            _viewtype = ResourceViewType.MYCLOUD;

            ClearView();

            // 任务
            MultisTask.TaskHandler(2, TaskMyCloud); // 异步
        }

        /// <summary>
        /// 资源列表为空，显示不同资源列表下的异常信息
        /// </summary>
        /// <param name="msg">提示信息</param>
        public void ToEmptyView(string msg)
        {
            // Selects the local tab and shows msg in place of both lists. msg is kept in
            // _beforesearchinfo so a later Back can show it again.
            if (_selectedbtn != localBtn)
            {
                _selectedbtn.Selected = false;
                _selectedbtn = localBtn;
                localBtn.Selected = true;
            }
            _resManager.Visible = false;
            _netResManager.Visible = false;

            _beforesearchinfo = msg;
            _infopanel.SetInfomation(msg, ErrorType.NORMAL, "");
            _infopanel.Visible = true;
        }

        #region 访问互联网 公共资源，个人服务

        /// <summary>
        /// 任务访问区域
        /// </summary>
        void TaskPublic()
        {
            //设置任务标识
            if (_isTaskPublic)
                return;
            // The flag is tested before the lock, so a repeat call from this window returns at
            // once while a fetch runs. A call from another window waits on the shared lock.
            lock (obj)
            {
                _isTaskPublic = true;

                ResourceSearchResult searchResult = null;
                // Comma-separated chapter ids of the pages on screen. When there are none, no
                // request is sent and searchResult stays null, which FillData turns into an empty
                // list.
                string id = GetChapterIds();

                if (string.IsNullOrEmpty(id) == false)
                {
                    // Requests page 1 with a size argument of 20, passing the chapter ids and the
                    // book's publisher, grade level and subject ids from GlobalVariant.
                    searchResult = ResourceSearchService.GetPublicResource(1, 20, "", "", id, GlobalVariant.Instance.MbookAttribute.publisher_id, GlobalVariant.Instance.MbookAttribute.grade_level_id, GlobalVariant.Instance.MbookAttribute.subject_id, "", "", "", null, null);
                }

                // Drops the result if the user switched to another tab while the request was
                // running.
                if (_selectedbtn == publicBtn)
                {
                    FillData(searchResult);
                    UpdateSurfacePublic();
                }

                // Cleared inside the lock, after FillData and UpdateSurfacePublic have marshalled
                // their work to the UI thread.
                _isTaskPublic = false;
            }
        }

        /// <summary>
        /// 任务访问区域
        /// </summary>
        void TaskShare()
        {
            //设置任务标识
            if (_isTaskShare)
                return;
            // Set before the request, so a repeated call returns immediately until this fetch
            // finishes.
            _isTaskShare = true;

            ResourceSearchResult searchResult = null;

            //获取章节
            string id = GetChapterIds();

            if (string.IsNullOrEmpty(id) == false)
            {
                // Requests page 1 of the shared list for the current account, sized to the network
                // manager's page size. The request is made only when the displayed pages have
                // chapter ids.
                Elvira2xShareModel model = ResBranchService.Instance.GetResShareFileList<Elvira2xShareModel>(GlobalVariant.Instance.User.account, "", resShareUrl, 1, _netResManager.PageSize, "", "detail");

                // An empty list leaves searchResult null, and FillData then shows an empty list
                // with the pager at 1 of 1.
                if (model.list.Count > 0)
                {
                    searchResult = DataToShreShowData(1, model, 1);
                }
            }

            //是否为选中状态
            if (_selectedbtn == shareBtn)
            {
                FillData(searchResult);
                UpdateSurfaceShare();
            }


            _isTaskShare = false;
        }

        /// <summary>
        /// 获取我的云盘资源
        /// </summary>
        void TaskMyCloud()
        {
            // Uses the same flag-then-lock pattern as TaskPublic, with its own flag and the shared
            // lock.
            if (_isTaskMyCloud)
                return;
            lock (obj)
            {
                _isTaskMyCloud = true;

                // The request runs on the task thread. FillData and UpdateSurfaceMyYun marshal to
                // the UI thread themselves.
                {
                    // 访问网盘
                    Elvira2xResModel resultModel = ResBranchService.Instance.GetResFileList<Elvira2xResModel>(yunpanUrl, 1, _netResManager.PageSize, GlobalVariant.Instance.User.account + "/" + dirId, "v2");

                    ResourceSearchResult searchResult = null;
                    if (resultModel.data.list.Count > 0)
                    {
                        // Converted only when the cloud folder returned entries; otherwise
                        // FillData receives null and clears the list.
                        searchResult = DataToMyCloudShowData(1, resultModel, 1);
                    }

                    // Drops the cloud result if another tab was chosen while the request was
                    // running.
                    if (_selectedbtn == btnMyYun)
                    {
                        FillData(searchResult);
                        UpdateSurfaceMyYun();
                    }
                }

                // This runs after the fetch completes.
                _isTaskMyCloud = false;
            }

        }

        #endregion


        /// <summary>
        /// 数据转换（云盘列表）
        /// </summary>
        ResourceSearchResult DataToMyCloudShowData(int index, Elvira2xResModel resModel, int pageNo)
        {
            // Builds the common search-result shape from a cloud listing. index becomes the result
            // code, and pageNo becomes the page number that FillData passes to the pager.
            ResourceSearchResult obj = new ResourceSearchResult();
            List<ResourceSearchVo> arrRst = new List<ResourceSearchVo>();

            try
            {

                // With a null model, the result is returned with none of its fields set.
                if (resModel != null)
                {

                    foreach (ResDataInfoNew v in resModel.data.list)
                    {
                        ResourceSearchVo Rsv = new ResourceSearchVo();

                        // The title is taken first from the title key in extAttrMap, then
                        // fileDesc, then fileName. For example, a file with no map and no
                        // description shows its file name.
                        Rsv.resource_id = v.fileId;

                        // The cast to a string-keyed dictionary throws InvalidCastException for
                        // any other map type. The catch below then stops the whole conversion and
                        // returns the partly built result.
                        Dictionary<string, object> extAttrMap = v.extAttrMap == null ? null : (Dictionary<string, object>)v.extAttrMap;

                        // 处理title

                        Rsv.title = extAttrMap == null || extAttrMap.ContainsKey("title") != true ? (v.fileDesc == null ? v.fileName : v.fileDesc) : extAttrMap["title"].ToString();

                        // 处理资源类型
                        if (extAttrMap != null && extAttrMap.ContainsKey("resTypeFirstName"))
                        {
                            // Type text comes from resTypeFirstName in the map when that key is
                            // present.
                            Rsv.type_content = extAttrMap["resTypeFirstName"].ToString();
                        }
                        else
                        {
                            string TypeContent = "";
                            string TypeContentId = "";
                            // Otherwise the type is derived from the extension and the display
                            // name. The id output, not the name output, is stored in type_content.
                            string n = v.fileDesc == null ? v.fileName : v.fileDesc;
                            ResourceAction.GetContentTypeAndName(ref TypeContent, ref TypeContentId, v.fileExt, n);

                            Rsv.type_content = TypeContentId;
                        }

                        Rsv.type_content_id = v.fileType;

                        // 处理其它属性
                        Rsv.subject = v.subject;
                        Rsv.publicsher = v.publish;
                        Rsv.phase = v.phase;
                        Rsv.grade_level = v.grade;
                        Rsv.fascicule = v.fascicule;
                        // Download address is the configured base, then resource/, the fileId, and
                        // /download.
                        Rsv.DownLoadUrl = downloadUrl + "resource/" + v.fileId + "/download";
                        Rsv.format_name = v.fileExt;

                        // 加入集合
                        arrRst.Add(Rsv);
                    }

                    // 整理数据
                    obj._APP_RESULT_OPT_CODE = index;
                    // The server's total count drives the ceiling division in FillData, and the
                    // row size recorded is the network manager's page size.
                    obj._APP_RESULT_COUNT = resModel.data.totalCount;
                    obj._APP_P_NO = pageNo;
                    obj._APP_P_ROW_SIZE = _netResManager.PageSize;
                    obj._APP_RESULT_LIST = arrRst.ToArray();
                }
            }
            catch (Exception ex)
            {
                // Conversion errors are logged, and the caller still receives obj, possibly
                // without a result list.
                _logger.Error("我的云盘的资源列表查询时数据转换错误。", ex);

            }

            return obj;
        }

        /// <summary>
        /// 数据转换（共建共享列表）
        /// </summary>
        ResourceSearchResult DataToShreShowData(int index, Elvira2xShareModel model, int pageNo)
        {
            ResourceSearchResult obj = new ResourceSearchResult();
            List<ResourceSearchVo> arrRst = new List<ResourceSearchVo>();

            if (model != null)
            {

                foreach (Elvira2xShareResInfo v in model.list)
                {
                    // Splits the title at dots. "lesson.ppt" gives title "lesson" and format
                    // "ppt"; a title with no dot keeps its whole text and gets an empty format.
                    string[] arr = v.title.Split('.');
                    ResourceSearchVo Rsv = new ResourceSearchVo();

                    Rsv.resource_id = v.resId;

                    // 处理title
                    Rsv.title = arr[0];

                    // 处理资源类型
                    Rsv.type_content = v.resTypeFirstName;

                    // 处理其它属性
                    Rsv.subject = v.subjectName;
                    Rsv.phase = v.phaseName;
                    Rsv.grade_level = v.gradeName;
                    // Uses the same download-address form as the cloud list, keyed by resId.
                    Rsv.DownLoadUrl = downloadUrl + "resource/" + v.resId + "/download";
                    Rsv.format_name = arr.Length > 1 ? arr[1] : string.Empty;

                    // 加入集合
                    arrRst.Add(Rsv);
                }

                // 整理数据
                obj._APP_RESULT_OPT_CODE = index;
                // totalRow is the server's total for the query. FillData and FillSearchData turn
                // it into a page count.
                obj._APP_RESULT_COUNT = model.totalRow;
                obj._APP_P_NO = pageNo;
                obj._APP_P_ROW_SIZE = _netResManager.PageSize;
                obj._APP_RESULT_LIST = arrRst.ToArray();
            }

            return obj;
        }


        #region 更新界面信息

        /// <summary>
        /// 更新我的云盘界面
        /// </summary>
        void UpdateSurfaceMyYun()
        {
            // Marshals to the UI thread itself, because task threads call it directly after a
            // fetch.
            if (ControlEx.GetValidlHandle(this) && this.InvokeRequired)
            {
                this.Invoke((MethodInvoker)(() => UpdateSurfaceMyYun()));
                return;
            }
            _netResManager.VisualType = ManagerType.MY;
            if (_netResManager.Resources.Count == 0)
            {
                // An empty list shows the no-resource message, which is also kept in
                // _beforesearchinfo for restoring after a search.
                _beforesearchinfo = _resHelper.GetStringValue("frmResource.NetworkResourceError", "当前没有对应的资源");
                _infopanel.SetInfomation(_resHelper.GetStringValue("frmResource.NetworkResourceError", "当前没有对应的资源"), ErrorType.NORMAL, "");
                _netResManager.Visible = false;
                _infopanel.Visible = true;
            }
            else
            {
                _infopanel.Visible = false;
                _netResManager.Visible = true;
            }

            // Hides the search panel, the search list, the local grid and the local action bar,
            // leaving only the network list or the info panel.
            ClearLocalView();
        }

        /// <summary>
        /// 更新公共资源界面
        /// </summary>
        void UpdateSurfacePublic()
        {
            // Same flow as UpdateSurfaceMyYun, with the PUBLIC visual mode.
            if (ControlEx.GetValidlHandle(this) && this.InvokeRequired)
            {
                this.Invoke((MethodInvoker)(() => UpdateSurfacePublic()));
                return;
            }
            _netResManager.VisualType = ManagerType.PUBLIC;
            if (_netResManager.Resources.Count == 0)
            {
                _beforesearchinfo = _resHelper.GetStringValue("frmResource.NetworkResourceError", "当前没有对应的资源");
                _infopanel.SetInfomation(_resHelper.GetStringValue("frmResource.NetworkResourceError", "当前没有对应的资源"), ErrorType.NORMAL, "");
                _netResManager.Visible = false;
                _infopanel.Visible = true;
            }
            else
            {
                _infopanel.Visible = false;
                _netResManager.Visible = true;
            }
            ClearLocalView();
        }

        /// <summary>
        /// 更新同事界面
        /// </summary>
        void UpdateSurfaceOther()
        {
            // Same flow with the OTHER mode. When the list is empty it also brings the info panel
            // to the front.
            if (ControlEx.GetValidlHandle(this) && this.InvokeRequired)
            {
                this.Invoke((MethodInvoker)(() => UpdateSurfaceOther()));
                return;
            }
            _netResManager.VisualType = ManagerType.OTHER;
            if (_netResManager.Resources.Count == 0)
            {
                _beforesearchinfo = _resHelper.GetStringValue("frmResource.NetworkResourceError", "当前没有对应的资源");
                _infopanel.SetInfomation(_resHelper.GetStringValue("frmResource.NetworkResourceError", "当前没有对应的资源"), ErrorType.NORMAL, "");
                _netResManager.Visible = false;
                _infopanel.Visible = true;
                _infopanel.BringToFront();
            }
            else
            {
                _infopanel.Visible = false;
                _netResManager.Visible = true;
            }
            ClearLocalView();
        }

        /// <summary>
        /// 更新分享界面
        /// </summary>
        void UpdateSurfaceShare()
        {
            // Same flow with the SELF mode used for shared resources.
            if (ControlEx.GetValidlHandle(this) && this.InvokeRequired)
            {
                this.Invoke((MethodInvoker)(() => UpdateSurfaceShare()));
                return;
            }
            _netResManager.VisualType = ManagerType.SELF;
            if (_netResManager.Resources.Count == 0)
            {
                _beforesearchinfo = _resHelper.GetStringValue("frmResource.NetworkResourceError", "当前没有对应的资源");
                _infopanel.SetInfomation(_resHelper.GetStringValue("frmResource.NetworkResourceError", "当前没有对应的资源"), ErrorType.NORMAL, "");
                _netResManager.Visible = false;
                _infopanel.Visible = true;
            }
            else
            {
                _infopanel.Visible = false;
                _netResManager.Visible = true;
            }

            ClearLocalView();
        }

        #endregion

        #region 界面数据管理

        /// <summary>
        /// 清理界面
        /// </summary>
        private void ClearView()
        {
            //清理选中
            ClearLocalView();
            // Resets the pager and the saved counters to 1 of 1. Here the network list is cleared
            // with false, while FillData passes true for empty results.
            pageCtrl.SetPage(1, 1); //清理页显示内容

            _curindex = 1; //页数计算
            _pagecount = 1;//页数计算
            _netResManager.Clear(false);
        }

        /// <summary>
        /// 清理本地页显示选项
        /// </summary>
        private void ClearLocalView()
        {
            _searchinfopanel.Visible = false;
            _searchNetResManager.Visible = false;

            _resManager.Visible = false;
            // Only the checkbox change is marshalled; the other labels are set on the calling
            // thread.
            if (ControlEx.GetValidlHandle(this) && this.InvokeRequired)
                this.Invoke((MethodInvoker)(() => selectAllChk.Visible = false));
            else
                selectAllChk.Visible = false;
            uploadBtn.Visible = false;
            synchronizationBtn.Visible = false;
            deleteBtn.Visible = false;
            hideBtn.Visible = false;
        }

        /// <summary>
        /// 调整网络管理器
        /// </summary>
        private void AdjustNetmanager()
        {
            // Same geometry as AddResourceControl: X 15, Y 87, and size Width - 30 by Height -
            // 196.
            _netResManager.Size = new Size(this.Width - 30, this.Height - 196);
            _netResManager.Location = new Point(15, 45 + 23 + 19);
        }
        #endregion

        /// <summary>
        /// 设置页控件
        /// </summary>
        /// <param name="count">总页数</param>
        /// <param name="index">当前序列</param>
        public void SetPageControl(int count, int index)
        {
            // Ignored outside the local view. Network pages are set by FillData and search pages
            // by FillSearchData instead.
            if (_viewtype != ResourceViewType.LOCAL)
                return;
            pageCtrl.SetPage(count, index);
        }

        /// <summary>
        /// 获取章节
        /// </summary>
        private string GetChapterIds()
        {
            IReaderData readdata = BookReaderManager.Instance.GetInterface<IReaderData>(_readerbz, FileDefineService.ReaderDataSvr);

            //获取当前页的章节是数据

            List<Charpter> chapter = new List<Charpter>();

            // Collects the lowest-level chapter nodes for each displayed page, in page order.
            foreach (int index in readdata.Pages)
            {
                Charpter[] nodes = readdata.GetMinLevelNodes(index);

                if (nodes.Count() > 0)
                {
                    chapter.AddRange(nodes);
                }
            }

            string strChapterIds = "";

            foreach (Charpter item in chapter)
            {
                // Joins the pid values with commas; for example, pids 11 and 12 give "11,12". An
                // empty string means no chapters, and callers then skip their request.
                if (strChapterIds.Length > 0)
                    strChapterIds = String.Format("{0},{1}", strChapterIds, item.pid);
                else
                    strChapterIds = String.Format("{0}", item.pid);
            }

            return strChapterIds;
        }

        /// <summary>
        /// 向列表填充数据
        /// </summary>
        /// <param name="rev">数据</param>
        private void FillData(ResourceSearchResult rev)
        {
            // Re-enters on the UI thread when a task thread calls it.
            if (ControlEx.GetValidlHandle(this) && this.InvokeRequired)
            {
                this.Invoke((MethodInvoker)(() => FillData(rev)));
                return;
            }
            //没有结果
            if (rev == null)
            {
                // A null result replaces the list with an empty one and resets the pager and
                // counters to 1 of 1.
                _netResManager.Resources = new List<ResourceSearchVo>();
                pageCtrl.SetPage(1, 1);
                _curindex = 1;
                _pagecount = 1;
                _netResManager.Clear(true);
                return;
            }

            //没有结果
            if (rev._APP_RESULT_COUNT == 0)
            {
                // A zero total resets the pager and counters and clears the view, but leaves the
                // Resources list unassigned.
                pageCtrl.SetPage(1, 1);
                _curindex = 1;
                _pagecount = 1;
                _netResManager.Clear(true);
                return;
            }

            //添加数据
            int count = rev._APP_RESULT_COUNT / _netResManager.PageSize;

            // Ceiling division. With a page size of 20, 45 results give 45 / 20 = 2, plus 1 for
            // the remainder of 5, so 3 pages.
            if (rev._APP_RESULT_COUNT % _netResManager.PageSize > 0)
                count += 1;

            // The pager shows the page number carried by the result, not the one that was
            // requested.
            pageCtrl.SetPage(count, rev._APP_P_NO);

            try
            {
                List<ResourceSearchVo> list = new List<ResourceSearchVo>();
                // AddRange throws on a null list. The exception is written to the console and
                // rethrown to the caller.
                list.AddRange(rev._APP_RESULT_LIST);
                _netResManager.Resources = list;
            }
            catch (Exception e)
            {
                Console.WriteLine(e);
                throw;
            }

            // Saved so BackToNetworkViewType can put the pager back after a search.
            _curindex = rev._APP_P_NO;
            _pagecount = count;
        }

        /// <summary>
        /// 重新加载本地资源
        /// </summary>
        public void Reload()
        {
            //在搜索状态下无法重新加载

            if (_searching)
                return;

            //只有当前视图是本地启动时加载
            if (_viewtype == ResourceViewType.LOCAL)
            {
                //如果资源大小为0显示空视图

                if (_resManager.Resources.Count == 0)
                {
                    // An empty local list switches to the empty view with the drag-and-drop hint
                    // instead of rebuilding the grid.
                    ToEmptyView(_resHelper.GetStringValue("frmResource.LocalResourceErrors", "当前没有资源，通过拖拽添加本地资源和在线资源。"));
                    return;
                }
                // Otherwise the list is rebuilt from the service, which also refreshes the pager.
                ToLocalViewType();
            }
        }

        #region 资源搜索

        /// <summary>
        /// Fetches one page of a keyword search for the given source, fills the search list, and
        /// then shows either the list or a zero-hit message.
        /// </summary>
        private void SearchByKeyword(int index, string keyword, ResourceViewType searchType)
        {
            ResourceSearchResult rev = null;
            // -1 when the "all" entry is chosen.
            string mediatypeId = listCmb.Mediatype.id.ToString();

            switch (searchType)
            {
                case ResourceViewType.PUBLIC:
                    // Passes a size argument of 20, filtered only by keyword and media type, not
                    // by chapter or book attributes.
                    rev = ResourceSearchService.GetPublicResource(index, 20, "", keyword, "", "", "", "", "", mediatypeId, "", null, null);
                    FillSearchData(rev);
                    break;
                case ResourceViewType.OTHER:
                    rev = ResourceSearchService.GetTeacherOtherResource(index, 20, "", keyword, "", "", "", "", "", mediatypeId, "");
                    FillSearchData(rev);
                    break;
                case ResourceViewType.SHARE:
                    #region
                    // The shared search uses the network manager's page size and the requested
                    // page, and the converted result carries index as its page number.
                    Elvira2xShareModel model = ResBranchService.Instance.GetResShareFileList<Elvira2xShareModel>(GlobalVariant.Instance.User.account, keyword, resShareUrl, index, _netResManager.PageSize, "", "detail");

                    if (model.list.Count > 0)
                    {
                        rev = DataToShreShowData(1, model, index);
                    }

                    FillSearchData(rev);
                    break;
                    #endregion
                // Other source types send no request and leave the search list as it was.
                default:
                    break;

            }

            //当资源管理器为0时， 隐藏所有
            if (_searchNetResManager.Resources.Count == 0)
            {
                _resManager.Visible = false;
                _netResManager.Visible = false;
                _searchNetResManager.Visible = false;
                _infopanel.Visible = true;
                // The tip is built from two localized halves with the quoted keyword in between,
                // and it is shown with ErrorType.KEYWORD.
                _infopanel.SetInfomation(string.Format(_resHelper.GetStringValue("frmResource.KeywordWordSearchTipsOne", "Hi,您目前在全站搜索关键字") + "\"{0}\"," + _resHelper.GetStringValue("frmResource.KeywordWordSearchTipsTwo", "共找到0个内容"), keyword), ErrorType.KEYWORD, keyword);
            }
            else
            {
                _resManager.Visible = false; 
                _netResManager.Visible = false;
                _searchNetResManager.Visible = true;
                _infopanel.Visible = false;
                // Re-applies the standard list geometry each time results are shown.
                _searchNetResManager.Size = new Size(this.Width - 30, this.Height - 196);
                _searchNetResManager.Location = new Point(15, 87);
            }

        }

        /// <summary>
        /// 向列表填充数据
        /// </summary>
        /// <param name="rev">数据</param>
        private void FillSearchData(ResourceSearchResult rev)
        {
            //设置搜索集数
            string arg = string.Empty;

            // The source label for the summary comes from _searchtype. When a search starts, that
            // is the popup's type.
            switch (_searchtype)
            {
                case ResourceViewType.PUBLIC:
                    arg = _resHelper.GetStringValue("Presourse", "公共资源");
                    break;
                case ResourceViewType.OTHER:
                    arg = _resHelper.GetStringValue("otherRes", "第三方资源");
                    break;
                case ResourceViewType.SHARE:
                    arg = _resHelper.GetStringValue("privateRes", "共建共享资源");
                    break;
                default:
                    break;
            }

            //没有结果
            if (rev == null)
            {
                // No result gives an empty list, the pager at 1 of 1, and a summary reporting zero
                // hits.
                List<ResourceSearchVo> list = new List<ResourceSearchVo>();
                _searchNetResManager.Resources = list;

                pageCtrl.SetPage(1, 1);
                arg = string.Format("{0}" + _resHelper.GetStringValue("frmResource.KeywordWordSearchTipsThree", "搜索结果共0条"), arg);
                _searchinfopanel.SetInfomation(arg, "0");
                return;
            }

            //添加数据
            int count = rev._APP_RESULT_COUNT / _searchNetResManager.PageSize;

            // Same ceiling division as FillData, but using the search manager's page size.
            if (rev._APP_RESULT_COUNT % _searchNetResManager.PageSize > 0)
                count += 1;

            List<ResourceSearchVo> resourceVoList = new List<ResourceSearchVo>();
            if (rev._APP_RESULT_LIST != null)//如果当前资源列表不为空然后资源显示器有变化显示资源列表没有消失
            {
                resourceVoList.AddRange(rev._APP_RESULT_LIST);
            }

            _searchNetResManager.Resources = resourceVoList;

            pageCtrl.SetPage(count, rev._APP_P_NO);

            //设置搜索集数
            arg = string.Format("{0}" + _resHelper.GetStringValue("frmResource.KeywordWordSearchTipsFour", "搜索结果共") + "{1}" + _resHelper.GetStringValue("frmResource.KeywordWordSearchTipsFive", "条"), arg, rev._APP_RESULT_COUNT);
            // The summary is the source label, then the localized count wording around the total;
            // the raw total is passed separately as the count.
            _searchinfopanel.SetInfomation(arg, rev._APP_RESULT_COUNT.ToString());
        }


        /// <summary>
        /// 检索类型转换为视图
        /// </summary>
        /// <param name="viewtype">类型</param>
        private void ToSearchType(ResourceViewType viewtype)
        {
            // Hides the local action bar and all four tabs, so the search panel can take the tab
            // row.
            selectAllChk.Visible = false;
            uploadBtn.Visible = false;
            synchronizationBtn.Visible = false;
            deleteBtn.Visible = false;
            hideBtn.Visible = false;

            localBtn.Visible = false;
            publicBtn.Visible = false;
            shareBtn.Visible = false;
            btnMyYun.Visible = false;

            _searchinfopanel.Visible = true;

            switch (viewtype)
            {
                // Maps the search source to the list's visual mode. LOCAL and MYCLOUD leave the
                // mode unchanged.
                case ResourceViewType.PUBLIC:
                    _searchNetResManager.VisualType = ManagerType.PUBLIC;
                    break;
                case ResourceViewType.OTHER:
                    _searchNetResManager.VisualType = ManagerType.OTHER;
                    break;
                case ResourceViewType.SHARE:
                    _searchNetResManager.VisualType = ManagerType.SELF;
                    break;
                default:
                    break;
            }
        }
        #endregion

        private void BackToLocalViewType()
        {
            // Marks localBtn first, and then deselects the previously selected tab only if it is a
            // different button.
            localBtn.Selected = true;
            if (_selectedbtn != localBtn)
            {
                _selectedbtn.Selected = false;
                _selectedbtn = localBtn;
            }

            // An empty list shows the message that was saved before the search, with the pager at
            // 1 of 1.
            if (_resManager.Resources.Count == 0)
            {
                _infopanel.SetInfomation(_beforesearchinfo, ErrorType.NORMAL, "");
                SetPageControl(1, 1);
                _infopanel.Visible = true;
                _resManager.Visible = false;
            }
            else
            {
                _infopanel.Visible = false;
                _resManager.Visible = true;
                SetPageControl(_resManager.PageCount, _resManager.CurrentPage);
            }
            selectAllChk.Visible = true;
            uploadBtn.Visible = true;
            synchronizationBtn.Visible = true;
            deleteBtn.Visible = true;
            hideBtn.Visible = true;
        }

        private void BackToNetworkViewType()
        {
            // Restores the network list or the saved message. The pager goes back to the page
            // FillData last stored, because search paging never changes _curindex or _pagecount.
            if (_netResManager.Resources.Count == 0)
            {
                _infopanel.Visible = true;
                _searchNetResManager.Visible = false;
                _searchinfopanel.Visible = false;
                _infopanel.SetInfomation(_beforesearchinfo, ErrorType.NORMAL, "");
            }
            else
            {
                _netResManager.Visible = true;
                _searchNetResManager.Visible = false;
                _searchinfopanel.Visible = false;
            }

            pageCtrl.SetPage(_pagecount, _curindex);
        }

        #region 事件通知

        /// <summary>
        /// 外部导入完毕，防止外部无法通知资源
        /// </summary>
        public void ImportCompleted()
        {
            // Sets the pager from the local list whatever view is open. Reload then rebuilds the
            // local view only if it is the one shown.
            pageCtrl.SetPage(_resManager.PageCount, _resManager.CurrentPage);
            Reload();
        }
        #endregion

        #region 控件事件
        /// <summary>
        /// 跳页
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void pageCtrl_PageChange(object sender, PageChangeArgs e)
        {
            //如果当前的状态为搜搜提示
            if (_searching)
            {
                // During a search, a page change reruns the keyword search at the new page with
                // the saved keyword and source.
                ToSearchType(_searchFrm.ViewType);
                SearchByKeyword(e.Index, _keyword, _searchtype);
                return;
            }
            //如果视图类型为本地浏览
            if (_viewtype == ResourceViewType.LOCAL)
            {
                // Local paging is handled inside the manager by setting its current page.
                _resManager.CurrentPage = e.Index;
            }
            else
            {
                switch (_viewtype)
                {
                    case ResourceViewType.MYCLOUD:

                        // Later cloud pages are fetched on the UI thread, whereas the first page
                        // is loaded by TaskMyCloud.
                        Elvira2xResModel resultModel = ResBranchService.Instance.GetResFileList<Elvira2xResModel>(yunpanUrl, e.Index, _netResManager.PageSize, GlobalVariant.Instance.User.account + "/" + dirId, "v2");
                        ResourceSearchResult myCloudResult = DataToMyCloudShowData(1, resultModel, e.Index);
                        FillData(myCloudResult);

                        break;
                    case ResourceViewType.PUBLIC://公共资源
                        string id = GetChapterIds();
                        ResourceSearchResult rev = null;

                        if (string.IsNullOrEmpty(id) == false)
                        {
                            // Same query as TaskPublic, but for the requested page.
                            rev = ResourceSearchService.GetPublicResource(e.Index, 20, "", "", id, GlobalVariant.Instance.MbookAttribute.publisher_id, GlobalVariant.Instance.MbookAttribute.grade_level_id, GlobalVariant.Instance.MbookAttribute.subject_id, "", "", "", null, null);
                        }
                        FillData(rev);
                        break;
                    case ResourceViewType.OTHER://第三方资源 
                        string id1 = GetChapterIds();
                        ResourceSearchResult rev1 = null;

                        if (string.IsNullOrEmpty(id1) == false)
                        {
                            // Third-party resources use the same filter set of chapter ids and
                            // book attributes.
                            rev1 = ResourceSearchService.GetTeacherOtherResource(e.Index, 20, "", "", id1, GlobalVariant.Instance.MbookAttribute.publisher_id, GlobalVariant.Instance.MbookAttribute.grade_level_id, GlobalVariant.Instance.MbookAttribute.subject_id, "", "", "");
                        }
                        FillData(rev1);
                        break;
                    case ResourceViewType.SHARE://共享资源

                        string id2 = GetChapterIds();
                        ResourceSearchResult rev2 = null;

                        if (!string.IsNullOrEmpty(id2))
                        {
                            // A share page is fetched only when chapter ids exist, as in
                            // TaskShare.
                            Elvira2xShareModel model = ResBranchService.Instance.GetResShareFileList<Elvira2xShareModel>(GlobalVariant.Instance.User.account, "", resShareUrl, e.Index, _netResManager.PageSize, "", "detail");

                            if (model.list.Count > 0)
                            {
                                rev2 = DataToShreShowData(1, model, e.Index);
                            }
                        }
                        FillData(rev2);
                        break;
                    default:
                        break;
                }
            }
            #region 检查无数据时的界面显示
            // The empty-page check covers the public, third-party and shared views. The cloud view
            // keeps whatever FillData set.
            if (_viewtype == ResourceViewType.PUBLIC || _viewtype == ResourceViewType.OTHER || _viewtype == ResourceViewType.SHARE)
            {
                if (_netResManager.Resources.Count == 0)
                {
                    _infopanel.SetInfomation(_resHelper.GetStringValue("frmResource.NetworkResourceError", "当前没有对应的资源"), ErrorType.NORMAL, "");
                    _netResManager.Visible = false;
                    _infopanel.Visible = true;
                }
                else
                {
                    _infopanel.Visible = false;
                    _netResManager.Visible = true;
                }
                return;
            }
            #endregion

        }

        /// <summary>
        /// 调整位置，维持页码控件位于窗体水平中心
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void pageCtrl_SizeChanged(object sender, EventArgs e)
        {
            AdjustPageControl();
        }

        /// <summary>
        /// 显示窗体
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void FrmResource_Load(object sender, EventArgs e)
        {
            DebugHelper.PerformanceCounter("性能测试-显示资源中心窗体结束");
        }


        /// <summary>
        /// 我的资源事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void btnMyYun_MouseDown(object sender, MouseEventArgs e)
        {
            // Hides the select-all box immediately; ToCloudViewType hides the rest of the local
            // bar through ClearView.
            selectAllChk.Visible = false;
            // Start time for the performance log written after the view switch.
            DateTime dtBegin = DateTime.Now;
            TwoTypeButton button = sender as TwoTypeButton;
            ToRadio(button);
            ToCloudViewType();
            DebugHelper.PerformanceCounter("性能测试-我的资源打开耗时", dtBegin);
        }

        /// <summary>
        /// 共享资源事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void shareBtn_MouseDown(object sender, MouseEventArgs e)
        {
            DateTime dtBegin = DateTime.Now;
            TwoTypeButton button = sender as TwoTypeButton;
            ToRadio(button);
            ToShareViewType();
            DebugHelper.PerformanceCounter("性能测试-共建共享资源打开耗时", dtBegin);
        }


        /// <summary>
        /// 同步资源事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void publicBtn_MouseDown(object sender, MouseEventArgs e)
        {
            DateTime dtBegin = DateTime.Now;
            TwoTypeButton button = sender as TwoTypeButton;
            ToRadio(button);
            ToPublicViewType();
            DebugHelper.PerformanceCounter("性能测试-公共资源打开耗时", dtBegin);
        }

        /// <summary>
        /// 本地资源事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void localBtn_MouseDown(object sender, MouseEventArgs e)
        {
            DateTime dtBegin = DateTime.Now;
            TwoTypeButton button = sender as TwoTypeButton;
            ToRadio(button);
            ToLocalViewType();
            DebugHelper.PerformanceCounter("性能测试-我的资源打开耗时", dtBegin);
        }


        /// <summary>
        /// 隐藏显示资源内容
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void hideBtn_MouseDown(object sender, MouseEventArgs e)
        {
            //隐藏的资源信息
            if (hideBtn.Text == _resHelper.GetStringValue("frmResource.hideBtn.Text", "隐藏"))
            {
                // Toggles the caption between the hide and show texts. Any other caption is left
                // unchanged, and DisplayResources is called either way.
                hideBtn.Text = _resHelper.GetStringValue("frmResource.hideBtnDisplay.Text", "显示");
            }
            else if (hideBtn.Text == _resHelper.GetStringValue("frmResource.hideBtnDisplay.Text", "显示"))
            {
                hideBtn.Text = _resHelper.GetStringValue("frmResource.hideBtn.Text", "隐藏");
            }
            _service.DisplayResources(_readerbz);
        }
        /// <summary>
        /// 删除操作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void deleteBtn_MouseDown(object sender, MouseEventArgs e)
        {
            //获取选中的资源
            List<ResourceVo> res = _resManager.GetSelectedResource();

            // Nothing is deleted when no row is selected.
            if (res.Count == 0)
                return;

            //删除数据
            _service.DeleteResource(_readerbz, res);

            // The pager and the local view are refreshed after the delete.
            pageCtrl.SetPage(_resManager.PageCount, _resManager.CurrentPage);

            ToLocalViewType();
        }

        /// <summary>
        /// 上传按钮事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void uploadBtn_MouseDown(object sender, MouseEventArgs e)
        {
            //获取选中的资源
            List<ResourceVo> res = _resManager.GetSelectedResource();

            // Upload needs at least one selected local resource; the service uploads the selection
            // for this reader.
            if (res.Count == 0)
                return;

            //执行上传操作
            _service.UploadResource_Elvira2x(_readerbz, res);
        }

        /// <summary>
        /// 设置是否选择全部
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void selectAllChk_CheckChanged(object sender, EventArgs e)
        {
            // Selects or clears every row in the local manager. resManager_SelectedAll keeps the
            // checkbox in step in the other direction.
            _resManager.SelectedAllResource(selectAllChk.Checked);
        }

        /// <summary>
        /// 执行搜索
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void searchBtn_MouseDown(object sender, MouseEventArgs e)
        {
            // An empty keyword starts no search.
            if (searchBox.Keywrod.Length == 0)
                return;

            // The tab type is copied to _beforesearchtype while _viewtype stays as it is, so
            // paging and Back still know which tab was open.
            _beforesearchtype = _viewtype;
            _searching = true;
            // The popup's chosen source. _searchFrm is created by the MouseEnter handlers, which
            // run before the button can be pressed.
            _searchtype = _searchFrm.ViewType;
            _keyword = searchBox.Keywrod;
            ToSearchType(_searchFrm.ViewType);

            SearchByKeyword(1, searchBox.Keywrod, _searchFrm.ViewType);
        }

        /// <summary>
        /// 鼠标经过搜索按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void searchBtn_MouseEnter(object sender, EventArgs e)
        {
            // The pointer is over the search area, so any pending hide is cancelled.
            _dispschfrm = true;
            _timer.Enabled = false;
            _timer.Stop();
            // The popup is built once and reused; its enter and leave events share the same hide
            // logic.
            if (_searchFrm == null)
            {
                _searchFrm = new frmResSearch_aldadexzymy();
                _searchFrm.MouseEnter += new EventHandler(searchFrm_MouseEnter);
                _searchFrm.MouseLeave += new EventHandler(searchFrm_MouseLeave);
            }

            if (!_searchFrm.Visible)
            {
                // Shown under the search box in screen coordinates, with the position applied
                // after Show.
                Point pt = this.PointToScreen(searchBox.Location);
                _searchFrm.Show(this);
                _searchFrm.Location = new Point(pt.X, pt.Y + searchBox.Height);
            }
        }

        void searchBtn_MouseLeave(object sender, EventArgs e)
        {
            // Leaving the button starts the 100 ms hide timer.
            _dispschfrm = false;
            StartTimer();
        }

        /// <summary>
        /// 鼠标经过搜索框
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void searchBox_MouseEnter(object sender, EventArgs e)
        {
            // Same show logic as searchBtn_MouseEnter, so hovering either the box or the button
            // opens the popup.
            _dispschfrm = true;
            _timer.Enabled = false;
            _timer.Stop();
            if (_searchFrm == null)
            {
                _searchFrm = new frmResSearch_aldadexzymy();
                _searchFrm.MouseEnter += new EventHandler(searchFrm_MouseEnter);
                _searchFrm.MouseLeave += new EventHandler(searchFrm_MouseLeave);
            }

            if (!_searchFrm.Visible)
            {
                Point pt = this.PointToScreen(searchBox.Location);
                _searchFrm.Show(this);
                _searchFrm.Location = new Point(pt.X, pt.Y + searchBox.Height);
            }
        }

        /// <summary>
        /// 鼠标移出搜索窗体
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void searchFrm_MouseLeave(object sender, EventArgs e)
        {
            // Leaving the popup starts the same hide timer as leaving the box.
            _dispschfrm = false;
            StartTimer();
        }

        /// <summary>
        /// 鼠标进入搜索窗体
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void searchFrm_MouseEnter(object sender, EventArgs e)
        {
            // Entering the popup within the interval cancels the hide.
            _dispschfrm = true;
            _timer.Enabled = false;
            _timer.Stop();
        }

        /// <summary>
        /// 鼠标移出搜索框
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void searchBox_MouseLeave(object sender, EventArgs e)
        {
            // Leaving the box marks the pointer as away and starts the hide timer.
            _dispschfrm = false;
            StartTimer();
        }

        /// <summary>
        /// 计时器超时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void timer_Tick(object sender, EventArgs e)
        {
            (sender as System.Windows.Forms.Timer).Enabled = false;
            (sender as System.Windows.Forms.Timer).Stop();
            // Hides the popup only if no enter event arrived during the interval.
            if (!_dispschfrm)
            {
                _searchFrm.Visible = false;
            }
        }
        #endregion

        #region 拖拽资源事件
        /// <summary>
        /// 将资源文件拖拽到当前视图中，出发处理事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void service_ImportCompleted(object sender, EventArgs e)
        {
            //初始化资源
            List<ResourceVo> list = _service.ConvertToVo(_service.QureyLocalResources(_readerbz, _commidity).Where(i => i.res_format == "resource").ToList());
            // Reloads the local list from the service after an import, keeping only
            // resource-format rows, before the pager and view are refreshed.
            _resManager.Resources = list;
            _resManager.RefreshGrid();
            //设置页码控件
            SetPageControl(_resManager.PageCount, _resManager.CurrentPage);
            Reload();
        }

        /// <summary>
        /// 设置是否选择全部事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void resManager_SelectedAll(object sender, SelectedAllArgs e)
        {
            if (e.SelectedAll)
                selectAllChk.Checked = true;
            else
                selectAllChk.Checked = false;
        }

        void pageCtrl_VisibleChanged(object sender, EventArgs e)
        {
            // A new one-shot 100 ms timer is created for each visibility change; tmptimer_Tick
            // stops and disposes it.
            Timer tmptimer = new Timer() { Interval = 100 };
            tmptimer.Tick += tmptimer_Tick;

            tmptimer.Start();

        }

        void tmptimer_Tick(object sender, EventArgs e)
        {
            // Redraws the form, then sets the pager to a different state and back to its saved
            // count and index.
            this.Refresh();
            Timer timer1 = sender as Timer;
            int index = pageCtrl.Index;

            int count = pageCtrl.Count;
            pageCtrl.SetPage(9, 3);
            pageCtrl.SetPage(count, index);

            timer1.Stop();
            timer1.Enabled = false;
            timer1.Dispose();
        }
        #endregion

        /// <summary>
        /// 网络资源管理控件事件
        /// </summary>
        /// <param name="sender">发送者</param>
        /// <param name="e">参数</param>
        void netResManager_PreViewEvent(object sender, PreViewEventArgs e)
        {
            //创建对话框
            FrmPreView frmpreview = new FrmPreView(_readerbz);

            // The download source type defaults to RESOURCE_HTTP. While searching, the search
            // source decides it; otherwise the tab view type does.
            ResourceSearchType rt = ResourceSearchType.RESOURCE_HTTP;

            if (_searching)
            {
                switch (_searchtype)
                {
                    case ResourceViewType.PUBLIC:
                        rt = ResourceSearchType.RESOURCE_PUBLIC;
                        break;
                    case ResourceViewType.OTHER:
                        rt = ResourceSearchType.RESOURCE_TEACHER;
                        break;
                    case ResourceViewType.SHARE:
                        rt = ResourceSearchType.RESOURCE_HTTP;
                        break;
                    case ResourceViewType.MYCLOUD:
                        rt = ResourceSearchType.RESOURCE_MY;
                        break;
                    default:
                        break;
                }
            }
            else
            {
                switch (_viewtype)
                {
                    case ResourceViewType.OTHER:
                        rt = ResourceSearchType.RESOURCE_TEACHER;
                        break;
                    case ResourceViewType.SHARE:
                        rt = ResourceSearchType.RESOURCE_HTTP;
                        break;
                    case ResourceViewType.PUBLIC:
                        rt = ResourceSearchType.RESOURCE_PUBLIC;
                        break;
                    case ResourceViewType.MYCLOUD:
                        rt = ResourceSearchType.RESOURCE_MY;
                        break;
                    default:
                        break;
                }
            }

            ResourceDownloadInfo dinfo;
            dinfo = new ResourceDownloadInfo();
            dinfo.type = rt;
            dinfo.vo = e.Resource.vo;
            frmpreview.Resource = dinfo;

            frmpreview.FormClosed += new FormClosedEventHandler(preViewFrm_FormClosed);
            frmpreview.Text = dinfo.vo.title;
            frmpreview.StartPosition = FormStartPosition.CenterScreen;
            frmpreview.Show();

            // If any existing preview window is in normal state, the new one opens minimized. The
            // check runs before the new window is added to the list.
            bool standbystate = false;
            for (int i = 0; i < GlobalVariant.Instance.PreViewList.Count; i++)
            {
                if ((GlobalVariant.Instance.PreViewList[i] as FrmPreView).WindowState == FormWindowState.Normal)
                {
                    standbystate = true;
                    break;
                }
            }

            if (standbystate)
                frmpreview.WindowState = FormWindowState.Minimized;

            // Added to the global list; preViewFrm_FormClosed removes and disposes it.
            GlobalVariant.Instance.PreViewList.Add(frmpreview);

            // The download starts after the window is shown.
            frmpreview.DownloadResFileNew();
        }

        /// <summary>
        /// 资源管理事件
        /// </summary>
        /// <param name="sender">发送者</param>
        /// <param name="e">参数</param>
        void resManager_ManageResource(object sender, ManageResourceArgs e)
        {
            //创建资源管理对话框
            ResourceInfoDlg dlg = new ResourceInfoDlg(e.Resource, _commidity.MultimediaBookModel.commidity);

            // Any stored value other than private makes PUBLIC the dialog's initial upload choice.
            UploadType utype = UploadType.PRIVATE;
            //获取上传配置
            if (GlobalVariant.Instance.UserConfig.UploadType != "private")
                utype = UploadType.PUBLIC;

            //设置当前的上传配置
            dlg.SetUploadConfig(utype);

            // Save inside the dialog updates the resource right away through ManagerDialog_Save.
            dlg.Save += new EventHandler<ResourceVoArgs>(ManagerDialog_Save);

            dlg.ShowDialog();

            switch (dlg.Result)
            {
                case ResourceOprate.WHITEBOARD:
                    break;
                case ResourceOprate.INTERACTION:
                    break;
                case ResourceOprate.OPEN:
                    //打开资源
                    _readBookSvr.OpenResource(e.Resource);
                    break;
                case ResourceOprate.UPLOAD:
                    // The resource is updated first. The upload choice from the dialog is then
                    // saved to the user config only if it changed.
                    _readBookSvr.UpdateResource(e.Resource);

                    //设置当前的上传配置
                    string uploadtype = "private";
                    if (dlg.GetUploadConfig() == UploadType.PRIVATE)
                    {
                        uploadtype = "private";
                    }
                    else
                    {
                        uploadtype = "public";
                    }

                    //和当前的存储配置进行比较
                    if (GlobalVariant.Instance.UserConfig.UploadType != uploadtype)
                    {
                        GlobalVariant.Instance.UserConfig.UploadType = uploadtype;
                        DorlaTo.Platform.Core.Service.FacadeExtension.DaoLayer(DorlaTo.Platform.Core.App.MyApp.Facade).CreateUserConfigDao().SaveUserConfig(DorlaTo.Common.Global.GlobalVariant.Instance.UserConfig);
                    }
                    int _catid;

                    // Category 4 for private and 3 otherwise, read from the config that was just
                    // saved.
                    if (GlobalVariant.Instance.UserConfig.UploadType == "private")
                        _catid = 4;
                    else
                        _catid = 3;

                    #region 上传操作
                    IReaderData readdata = BookReaderManager.Instance.GetInterface<IReaderData>(_readerbz, FileDefineService.ReaderDataSvr);

                    // The resource's indexId selects the chapter. If no chapter is found, no
                    // upload is made.
                    int chapterindex = dlg.Resource.indexId;
                    Charpter[] chapters = readdata.GetCharpter(chapterindex, false, false);

                    if (chapters.Length == 0)
                        return;

                    // The first matching chapter supplies the chapter id and name stored on the
                    // resource before upload.
                    Charpter chapter = chapters[0];

                    dlg.Resource.chapterId = chapter.pid;
                    dlg.Resource.chapterName = chapter.NodeName;
                    _readBookSvr.UploadResource_Elvira2x(dlg.Resource, _catid, GlobalVariant.Instance.User.account, GlobalVariant.Instance.MbookAttribute.grade_level_id, true);
                    #endregion
                    break;
                case ResourceOprate.DELETE:
                    // Deletes this one resource, then refreshes the pager and the local view the
                    // same way the delete button does.
                    _service.DeleteResource(_readerbz, e.Resource);
                    pageCtrl.SetPage(_resManager.PageCount, _resManager.CurrentPage);
                    ToLocalViewType();
                    break;
                case ResourceOprate.SAVE:
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// 同步资源
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void synchronizationBtn_MouseDown(object sender, MouseEventArgs e)
        {
            // Opens a modal dialog over the chapters passed at construction and the current book
            // record.
            FrmSynchronizationDlg dlg = new FrmSynchronizationDlg(_chapters, _commidity.MultimediaBookModel.commidity_book, _readerbz);
            dlg.ShowDialog();
        }

        #region 选择发生时交给服务处理

        /// <summary>
        /// 选择发生变化
        /// </summary>
        /// <param name="sender">发送者</param>
        /// <param name="e">参数</param>
        void resManager_SelectedResource(object sender, SelectedResourceArgs e)
        {
            // Each selection change is forwarded to the service for this reader.
            _service.SelectResource(_readerbz, e.Resource);
        }
        #endregion

        /// <summary>
        /// 预览网络资源窗体关闭
        /// </summary>
        /// <param name="sender">发送者</param>
        /// <param name="e">参数</param>
        void preViewFrm_FormClosed(object sender, FormClosedEventArgs e)
        {
            //移除项目
            GlobalVariant.Instance.PreViewList.Remove(sender);
            (sender as FrmPreView).Dispose();
        }

        /// <summary>
        /// 管理对话框保存事件
        /// </summary>
        /// <param name="sender">发送者</param>
        /// <param name="e">参数</param>
        void ManagerDialog_Save(object sender, ResourceVoArgs e)
        {
            // Saves edits while the manage dialog stays open.
            _readBookSvr.UpdateResource(e.Resource);
        }

        /// <summary>
        /// 返回，重新执行搜索
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void _searchinfopanel_Back(object sender, EventArgs e)
        {
            // Start of the elapsed-time measurement that is logged at the end.
            TimeSpan tsBegin = new TimeSpan(DateTime.Now.Ticks);
            // Leaving search mode lets ToLocalViewType and Reload work again.
            _searching = false;
            _infopanel.Visible = false;
            _searchinfopanel.Visible = false;

            localBtn.Visible = true;
            publicBtn.Visible = true;
            shareBtn.Visible = true;
            btnMyYun.Visible = true;

            _searchNetResManager.Visible = false;

            //增加共享资源
            if (GlobalVariant.Instance.ProductProject.BranchType == DorlaTo.Common.XmlHelper.BranchType.DIANXUE)
                shareBtn.Visible = true;

            // Restores the tab that was open before the search. LOCAL uses the local restore, and
            // every network type uses the network restore.
            switch (_viewtype)
            {
                case ResourceViewType.LOCAL:
                    BackToLocalViewType();
                    break;

                case ResourceViewType.PUBLIC:
                    BackToNetworkViewType();
                    break;

                case ResourceViewType.OTHER:
                    BackToNetworkViewType();
                    break;

                case ResourceViewType.SHARE:
                    BackToNetworkViewType();
                    break;

                case ResourceViewType.MYCLOUD:
                    BackToNetworkViewType();
                    break;
            }
            _searchinfopanel.Visible = false;
            TimeSpan tsEnd = new TimeSpan(DateTime.Now.Ticks);
            TimeSpan tsSpan = tsEnd.Subtract(tsBegin);
            // Logs the minutes, seconds and milliseconds parts of the elapsed time.
            _logger.Info(string.Format("阅读关键字搜索返回花费时间：{0}分:{1}秒:{2}毫秒", tsSpan.Minutes, tsSpan.Seconds, tsSpan.Milliseconds));
        }

        /// <summary>
        /// 媒体类型变化
        /// </summary>
        /// <param name="sender">发送者</param>
        /// <param name="e">参数</param>
        void dlg_MediaTypeChanged(object sender, MediatypeChangedArgs e)
        {
            // Stores the chosen type for the next search and shows it in the combo. An open search
            // is rerun from page 1.
            _mediatype = e.Dic;
            listCmb.Mediatype = e.Dic;

            //搜索窗体可见的状态下刷新
            if (_searchinfopanel.Visible)
                SearchByKeyword(1, searchBox.Keywrod, _searchFrm.ViewType);
        }

        /// <summary>
        /// 对话框失去焦点
        /// </summary>
        /// <param name="sender">发送者</param>
        /// <param name="e">参数</param>
        void dlg_Deactivate(object sender, EventArgs e)
        {
            (sender as FrmMediaTypeList).Close();
        }
        #endregion
    }
}
