/*
 * Shows a resource window with four tabs: local resources held in a grid, plus cloud, sync and
 * shared lists fetched from network services one page at a time. Each tab handler records the
 * chosen tab, selects its button in the tab group and calls a To*ViewType method. The network tabs
 * clear the shared list and hand a Task* method to MultisTask.TaskHandler. That method's results
 * pass through AldadexDataToShowData or the search service into FillData and an UpdateSurface*
 * method, both of which re-invoke themselves on the form's thread. Keyword search hides the tabs
 * and fills a separate search list through SearchByKeyword and FillSearchData, and the search
 * panel's Back event restores the earlier tab. Every view shares one pager, so _viewtype,
 * _searching, _curindex and _pagecount decide what a page change fetches and what Back restores.
 */
using log4net;

using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DorlaTo.Common;
using DorlaTo.Common.CharHelper;
using DorlaTo.Common.Extension;
using DorlaTo.Common.SysDicHelper;
using DorlaTo.ICore.IReader;
using DorlaTo.Model.CommidityModel;
using DorlaTo.Model.Database;
using DorlaTo.Model.ResModel;
using DorlaTo.ModelService.ResAction;
using DorlaTo.Platform.Core.App;
using DorlaTo.Platform.Core.Service;
using DorlaTo.Read.Controls;
using DorlaTo.Read.Controls.CustomButton;
using DorlaTo.Read.Controls.CustomCheckBox;
using DorlaTo.Read.Controls.CustomPageControls;
using DorlaTo.Read.Delegate;
using DorlaTo.Read.Module;
using DorlaTo.Read.ResourceManager;
using DorlaTo.Read.Service;
using DorlaTo.Read.ToolBar.Services;
using DorlaTo.Read.View;
using DorlaTo.ModelService.ServerDataService;
using DorlaTo.Read.Dao;
using Newtonsoft.Json;
using DorlaTo.Read.ResourceBranch;
using DorlaTo.Common.Global;
using DorlaTo.ModelService.aldadex;
using DorlaTo.Common.Res;
using System;
using System.IO;
using System.ComponentModel;
using DorlaTo.Read.ToolBar.View;
using DorlaTo.Read.Argment;
using DorlaTo.Common.Catelog;

namespace DorlaTo.Read.ResourceBranch
{
    /// <summary>
    /// Extends FrmReadBase, whose constructor receives the window icon and the localized title;
    /// closeBtn, used in InitializeComponent but not declared here, belongs to that base.
    /// </summary>
    public class FrmResourceEldaro : FrmReadBase
    {
        /// <summary>
        /// Media type filter chosen in the popup list. Id -1 is the synthetic "all" entry built in
        /// Inital and listBtn_MouseDown, and SearchByKeyword reads the choice back through
        /// listCmb.Mediatype.
        /// </summary>
        private sys_dic _mediatype;
        private readonly ILog _logger = LogManager.GetLogger("moduleReader");
        /// <summary>
        /// Tab currently shown, set by the To*ViewType methods. pageCtrl_PageChange, Reload,
        /// SetPageControl and the Back handler branch on it.
        /// </summary>
        private ResourceViewType _viewtype;
        /// <summary>
        /// Empty-state message of the last non-search view. BackToLocalViewType and
        /// BackToNetworkViewType put it back into the info panel when the list they return to is
        /// empty.
        /// </summary>
        private string _beforesearchinfo = String.Empty;
        /// <summary>
        /// Keyword of the running search, kept so that page changes re-query with the text that was
        /// searched, not whatever the box holds now.
        /// </summary>
        private string _keyword = String.Empty;
        /// <summary>
        /// Scope of the running search, copied from the search popup when the search starts;
        /// FillSearchData and the preview handler read it while _searching is true.
        /// </summary>
        private ResourceViewType _searchtype = ResourceViewType.PUBLIC;
        /// <summary>
        /// _resManager/_ires and _netResManager/_inres are the same objects seen as the concrete
        /// control and as the registry interface; AddResourceControl keeps each pair in step when
        /// it replaces a disposed instance.
        /// </summary>
        private LocalResourceManager _resManager;
        private NetworkResourceManager _netResManager;
        private ILocalResourceManager _ires;
        /// <summary>
        /// List used only for keyword results. AddResourceControl creates it per window and never
        /// registers it, so search rows never overwrite the tab rows held in _netResManager.
        /// </summary>
        private NetworkResourceManager _searchNetResManager;
        private INetworkResourceManager _inres;
        private SearchInfoPanel _searchinfopanel = new SearchInfoPanel("", "");
        private string _readerbz = string.Empty;
        /// <summary>
        /// _curindex and _pagecount hold the page position of the last network tab fill. FillData
        /// and ClearView write them, and BackToNetworkViewType restores the pager from them after a
        /// search has used it.
        /// </summary>
        private int _curindex = 1;
        private int _pagecount = 1;

        /// <summary>
        /// Search scope popup, created on the first hover over the search box or button.
        /// searchBtn_MouseDown and dlg_MediaTypeChanged read its ViewType, which relies on that
        /// hover having happened first.
        /// </summary>
        private frmResSearch_aldadexzymy _searchFrm;
        /// <summary>
        /// Hide delay for the search popup: StartTimer arms it and the enter handlers stop it.
        /// </summary>
        private Timer _timer = new Timer();
        /// <summary>
        /// True while the pointer is over the search box, the search button or the popup;
        /// timer_Tick hides the popup only when this is false at tick time.
        /// </summary>
        private bool _dispschfrm;

        /// <summary>
        /// Currently selected tab. Inital sets it to btnSyncRes before the first view switch,
        /// because every To*ViewType method dereferences it to deselect the old tab.
        /// </summary>
        private TwoTypeButton _selectedbtn;
        private CurrentCommidity _commidity;
        /// <summary>
        /// Process-wide service singleton; its ImportCompleted event keeps a reference to this form
        /// until UnRegistor removes the handler.
        /// </summary>
        private ReaderService _service = ReaderService.Instance;

        /// <summary>
        /// Shared message panel for empty lists and zero-hit searches, created in AddErrorPanel;
        /// the view methods toggle it against the resource lists.
        /// </summary>
        private ErrorPanel _infopanel = null;

        /// <summary>
        /// Chapter list supplied by the caller; in this form only the sync dialog consumes it.
        /// </summary>
        private List<Common.Catelog.Charpter> _chapters = new List<Common.Catelog.Charpter>();

        //离线资源服务
        private ReadBookServiceHelper _readBookSvr;

        /// <summary>
        /// True from the search button until the Back handler. While it is set, page changes re-run
        /// the search, and ToLocalViewType and Reload return early.
        /// </summary>
        private bool _searching;//用于标识搜索状态

        /// <summary>
        /// These three flags drop a second fetch for the same tab while one is running; each is set
        /// at the start of its fetch and cleared at the end.
        /// </summary>
        private bool _isTaskMyCloud;//我的云盘任务正在执行
        private bool _isTaskPublic;//公共资源任务正在执行
        private bool _isTaskShare;//共建共享任务正在执行
        /// <summary>
        /// Static, so all instances share one string helper. The base constructor call creates it
        /// through ResHelper before any instance code reads it.
        /// </summary>
        private static StringDataHelper _resHelper;

        private IContainer components;
        private DorlaTo.Read.Controls.CustomPageControls.ReaderPageCtrl pageCtrl;
        private DorlaTo.Read.Controls.CustomButton.TwoTypeButton localBtn;
        private DorlaTo.Read.Controls.CustomButton.TwoTypeButton btnSyncRes;
        private DorlaTo.Read.Controls.CustomButton.TwoTypeButton shareBtn;
        private DorlaTo.Read.Controls.CustomCheckBox.CheckBox selectAllChk;
        private System.Windows.Forms.Label hideBtn;
        private System.Windows.Forms.Label deleteBtn;
        private System.Windows.Forms.Label uploadBtn;
        private DorlaTo.Read.Controls.CustomTextBox searchBox;
        private DorlaTo.Read.Controls.CustomButton.ThreeTypeButton searchBtn;
        private System.Windows.Forms.Label synchronizationBtn;
        private DorlaTo.Read.Controls.ComboxEx listCmb;
        private DorlaTo.Read.Controls.CustomButton.ThreeTypeButton listBtn;
        private DorlaTo.Read.Controls.CustomCheckBox.CheckBox isXiaobenRes;
        private DorlaTo.Read.Controls.CustomButton.TwoTypeButton myYunBtn;

        /// <summary>
        /// 资源
        /// </summary>
        public List<Common.Catelog.Charpter> Chapters
        {
            // Returns the live list reference; the setter swaps the reference without refreshing
            // anything already on screen.
            get { return _chapters; }
            set { _chapters = value; }
        }

        /// <summary>
        /// Order matters here. InitializeComponent builds the controls that SetFontForControl,
        /// Registor and LoadImage touch, and Inital needs both those controls and the string helper
        /// created by the base call. No data is loaded until Shown fires.
        /// </summary>
        public FrmResourceEldaro(String readerbz, CurrentCommidity commidity, List<Common.Catelog.Charpter> chapters)
            : base(ImageResource.read_formBase_icon_resource, ResHelper.GetStringValue("FrmResource.text", "资源中心"))
        {
            InitializeComponent();
            SetFontForControl();
            _readerbz = readerbz;
            _commidity = commidity;
            _chapters = chapters;

            Registor();
            LoadImage();
            Inital();
            localBtn.Label = _resHelper.GetStringValue("localRes", "我的资源"); 
            btnSyncRes.Label = _resHelper.GetStringValue("teachingGroupRse", "同步资源"); 
            shareBtn.Label = _resHelper.GetStringValue("privateRes", "共建共享资源");
            myYunBtn.Label = _resHelper.GetStringValue("YunRse", "我的云盘");

            // The first fetch waits for Shown, so the window is on screen before the sync tab's
            // request is handed off.
            Shown += FrmResource_Shown;
        }


        /// <summary>
        /// 发送元数据解析请求
        /// </summary>
        private string MetadataPush()
        {
            // Turns every dictionary entry into an id/name pair. Only the list itself is
            // serialized, so the JSON sent is a plain array of those pairs. The method returns the
            // reply's address, or an empty string when the service returns null.
            List<Metadata> metadataList = new List<Metadata>();
            MetadatePushInfo bulidQuestionRequestInfo = new MetadatePushInfo();
            foreach (sys_dic dic in SysDicHelper.GetData())
            {
                Metadata md = new Metadata();
                md.Dic_id = dic.id.ToString();
                md.Dic_Name = dic.dic_name;
                metadataList.Add(md);
            }
            bulidQuestionRequestInfo.Dic_Json = metadataList;
            string content = JsonConvert.SerializeObject(bulidQuestionRequestInfo.Dic_Json);
            MetadataPageAddress bqr = AldadexService.Instance.J4001(content);
            if (bqr != null)
            {
                return bqr.Address_Url;
            }
            return "";
        }


        /// <summary>
        /// 设置控件字体
        /// </summary>
        private void SetFontForControl()
        {
            // Labels and the check box get a size 14 regular font, and the media type box gets
            // size 12.
            selectAllChk.Font = FontHelper.Instance.SongTiFont(14, FontStyle.Regular);
            hideBtn.Font = FontHelper.Instance.SongTiFont(14, FontStyle.Regular);
            deleteBtn.Font = FontHelper.Instance.SongTiFont(14, FontStyle.Regular);
            uploadBtn.Font = FontHelper.Instance.SongTiFont(14, FontStyle.Regular);
            synchronizationBtn.Font = FontHelper.Instance.SongTiFont(14, FontStyle.Regular);
            listCmb.Font = FontHelper.Instance.SongTiFont(12, FontStyle.Regular);
        }

        #region private member

        /// <summary>
        /// Simulates a press on the sync tab so the window opens on that tab with fresh data; the
        /// null event args are never read by the handler.
        /// </summary>
        private void FrmResource_Shown(object sender, EventArgs e)
        {
            //进入资源中心时刷新同步资源
            btnSyncRes_MouseDown(btnSyncRes, null);
        }

        /// <summary>
        /// Attaches the form's event handlers; UnRegistor removes them again on close and on
        /// dispose.
        /// </summary>
        private void Registor()
        {
            FormClosed += FrmResource_FormClosed;
            pageCtrl.SizeChanged += pageCtrl_SizeChanged;
            pageCtrl.PageChange += pageCtrl_PageChange;
            Load += FrmResource_Load;
            localBtn.MouseDown += localBtn_MouseDown;
            myYunBtn.MouseDown += myYunBtn_MouseDown;
            btnSyncRes.MouseDown += btnSyncRes_MouseDown;
            shareBtn.MouseDown += shareBtn_MouseDown;
            selectAllChk.CheckChanged += selectAllChk_CheckChanged;
            uploadBtn.MouseDown += uploadBtn_MouseDown;
            synchronizationBtn.MouseDown += synchronizationBtn_MouseDown;
            deleteBtn.MouseDown += deleteBtn_MouseDown;
            hideBtn.MouseDown += hideBtn_MouseDown;
            searchBox.MouseEnter += searchBox_MouseEnter;
            searchBox.MouseLeave += searchBox_MouseLeave;
            // ReaderService is a singleton, so this subscription keeps the form reachable and
            // called on every import until it is removed.
            _service.ImportCompleted += service_ImportCompleted;
            pageCtrl.VisibleChanged += pageCtrl_VisibleChanged;
            searchBtn.MouseEnter += searchBtn_MouseEnter;
            searchBtn.MouseLeave += searchBtn_MouseLeave;
            searchBtn.MouseDown += searchBtn_MouseDown;
            listBtn.MouseDown += listBtn_MouseDown;
        }

        /// <summary>
        /// Builds the media type choices on every click: the child entries of dictionary node
        /// "267", with a synthetic "all" entry (id -1) in front. It shows them in an owned popup
        /// just below listCmb, as wide as the combo and its button together. The popup reports a
        /// choice through MediaTypeChanged and closes once it loses activation.
        /// </summary>
        private void listBtn_MouseDown(object sender, MouseEventArgs e)
        {
            List<sys_dic> list = DalSysdic.GetChild("267");
            sys_dic quanbu = new sys_dic(){ id = -1, dic_name = _resHelper.GetStringValue("frmResource.All", "全部") };
            list.Insert(0, quanbu);
            FrmMediaTypeList frmlist = new FrmMediaTypeList(list, _mediatype);
            frmlist.Width = listCmb.Width + listBtn.Width;
            frmlist.Location = PointToScreen(new Point(listCmb.Location.X, listCmb.Location.Y + listCmb.Height + 3));
            frmlist.Show(this);
            // Position and width are applied again after Show, so the popup ends up at these
            // values even if showing it changed them.
            frmlist.Location = PointToScreen(new Point(listCmb.Location.X, listCmb.Location.Y + listCmb.Height + 3));
            frmlist.Width = listCmb.Width + listBtn.Width;
            frmlist.MediaTypeChanged += dlg_MediaTypeChanged;
            frmlist.Deactivate += dlg_Deactivate;
        }

        /// <summary>
        /// Can run more than once, since both FormClosed and Dispose call it: removing a handler
        /// that is not attached does nothing.
        /// </summary>
        private void UnRegistor()
        {
            FormClosed -= FrmResource_FormClosed;
            pageCtrl.SizeChanged -= pageCtrl_SizeChanged;
            pageCtrl.PageChange -= pageCtrl_PageChange;
            Load -= FrmResource_Load;
            localBtn.MouseDown -= localBtn_MouseDown;
            myYunBtn.MouseDown -= myYunBtn_MouseDown;
            btnSyncRes.MouseDown -= btnSyncRes_MouseDown;
            shareBtn.MouseDown -= shareBtn_MouseDown;
            selectAllChk.CheckChanged -= selectAllChk_CheckChanged;
            uploadBtn.MouseDown -= uploadBtn_MouseDown;
            deleteBtn.MouseDown -= deleteBtn_MouseDown;
            hideBtn.MouseDown -= hideBtn_MouseDown;
            searchBox.MouseEnter -= searchBox_MouseEnter;
            searchBox.MouseLeave -= searchBox_MouseLeave;
            _service.ImportCompleted -= service_ImportCompleted;
            pageCtrl.VisibleChanged -= pageCtrl_VisibleChanged;
            searchBtn.MouseEnter -= searchBtn_MouseEnter;
            searchBtn.MouseLeave -= searchBtn_MouseLeave;
            searchBtn.MouseDown -= searchBtn_MouseDown;
        }

        /// <summary>
        /// Runs UnRegistor first, so the singleton service stops calling into a closed form.
        /// </summary>
        private void FrmResource_FormClosed(object sender, FormClosedEventArgs e)
        {
            UnRegistor();
            // The f != this test keeps the closing form from counting itself among the open
            // instances.
            if (!Application.OpenForms.OfType<FrmResourceEldaro>().Any(f => f != this))
            {
                ResHelper_Dispose();
            }
        }

        /// <summary>
        /// 调整分页控件位置
        /// </summary>
        private void AdjustPageControl()
        {
            // Centres the pager horizontally and keeps its Y. With a form width of 482 and a pager
            // width of 189, X = (482 - 189) / 2 = 146. This runs again whenever the pager's size
            // changes.
            pageCtrl.Location = new Point((Width - pageCtrl.Width) / 2, pageCtrl.Location.Y);
        }

        /// <summary>
        /// 调整标签按钮位置
        /// </summary>
        private void AdjustTabButtons()
        {
            localBtn.Adjust();
            myYunBtn.Adjust();
            btnSyncRes.Adjust();
            shareBtn.Adjust();
        }


        /// <summary>
        /// 添加错误面板
        /// </summary>
        private void AddErrorPanel()
        {
            // One panel serves every empty-state and zero-hit message. It starts hidden, at full
            // width and at Y 130, and the view methods change its text and visibility.
            _infopanel = new ErrorPanel(string.Empty, ErrorType.NORMAL,"");
            _infopanel.Size = new Size(Width, _infopanel.Height);
            _infopanel.Location = new Point(0, 130);
            _infopanel.Visible = false;
            Controls.Add(_infopanel);
        }

        /// <summary>
        /// 添加搜索栏
        /// </summary>
        private void AddSearchInfoPanel()
        {
            // Placed at Y 45, over the tab row at Y 41 that ToSearchType hides, so the search
            // summary takes the tabs' place during a search. Its Back event ends the search.
            _searchinfopanel.Size = new Size(Width, 30);
            _searchinfopanel.Location = new Point(0, 45);
            Controls.Add(_searchinfopanel);
            _searchinfopanel.Visible = false;
            _searchinfopanel.BackColor = Color.Transparent;
            _searchinfopanel.Back += _searchinfopanel_Back;
        }

        /// <summary>
        /// 初始化资源内容部分
        /// </summary>
        private void Inital()
        {
            // The starting filter is the synthetic "all" entry with id -1, matching the one
            // listBtn_MouseDown puts first in the popup.
            _mediatype = new sys_dic { id = -1, dic_name = _resHelper.GetStringValue("frmResource.All", "全部") };
            this.listCmb.Mediatype = this._mediatype;
            // The panels are added before the resource lists and before the first view switch,
            // because every view method shows or hides _infopanel and _searchinfopanel.
            AddSearchInfoPanel();
            AddErrorPanel();
            AddResourceControl();
            AdjustPageControl();
            AdjustTabButtons();
            // Must be set before Shown triggers ToPublicViewType, which would otherwise read
            // Selected on a null field.
            _selectedbtn = btnSyncRes;
            btnSyncRes.Selected = true;
            _readBookSvr = new ReadBookServiceHelper(_readerbz);
        }


        /// <summary>
        /// 添加资源控制
        /// win7下与窗体左边距离改为15
        /// </summary>
        private void AddResourceControl()
        {
            // Both managers come from a registry keyed by the reader id, so they can outlive this
            // window. When either lookup gives null, the method returns without adding any list.
            _ires = BookReaderManager.Instance.GetInterface<ILocalResourceManager>(_readerbz, FileDefineService.ReaderResSvr);
            _inres = BookReaderManager.Instance.GetInterface<INetworkResourceManager>(_readerbz, FileDefineService.ReaderNetResSvr);
            if (_ires == null || _inres == null)
            {
                return;
            }
            _resManager = _ires as LocalResourceManager;
            _netResManager = _inres as NetworkResourceManager;

            // A disposed local manager is replaced by a new one that starts at the book's current
            // content page index. The new one is registered, so later lookups, including
            // ToLocalViewType's, return it.
            if (_resManager.IsDisposed)
            {
                _resManager = null;
                _ires = null;
                //对象为空或者已经释放，则从新创建
                int defaultindex =
                    (int)BookReaderManager.Instance.GetInterface<IReaderData>(_readerbz, FileDefineService.ReaderDataSvr)
                        .CurrentCommidity.MultimediaBookModel.commidity_book.content_page_index;
                _ires = new LocalResourceManager(LocalManagerType.NORMAL, _readerbz, defaultindex);
                _resManager = _ires as LocalResourceManager;
                BookReaderManager.Instance.RegisterInterface<ILocalResourceManager>(_readerbz, _resManager);
            }

            // The network manager is handled the same way and rebuilt with the auth-checking
            // network type.
            if (_netResManager.IsDisposed)
            {
                _inres = new NetworkResourceManager(ManagerType.NewRes, NetworkType.ZenteroAuthCheck);
                _netResManager = _inres as NetworkResourceManager;
                BookReaderManager.Instance.RegisterInterface<INetworkResourceManager>(_readerbz, _netResManager);
            }

            // A fresh search list for each window, using the network type without an auth check.
            this._searchNetResManager = new NetworkResourceManager(ManagerType.NewRes, NetworkType.NoNeedAuthCheck);

            _resManager.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            _resManager.Name = "resManager";
            // All three lists share one rectangle inset 15 px at the sides and placed below the
            // header. On a 482 by 565 form that is 452 by 369 at (15, 87); the view methods keep
            // only one of them visible at a time.
            _resManager.Size = new Size(Width - 30, Height - 196);
            _resManager.Location = new Point(15, 87);
            _resManager.Visible = true;
            Controls.Add(_resManager);

            _netResManager.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            _netResManager.Name = "netResManager";
            _netResManager.Size = new Size(Width - 30, Height - 196);
            _netResManager.Location = new Point(15, 87);
            _netResManager.Visible = false;
            Controls.Add(_netResManager);

            _searchNetResManager.VisualType = ManagerType.NewRes;
            _searchNetResManager.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            _searchNetResManager.Name = "searchLocalManager";
            _searchNetResManager.Size = new Size(Width - 30, Height - 196);
            _searchNetResManager.Location = new Point(15, 87);
            _searchNetResManager.Visible = false;
            Controls.Add(_searchNetResManager);

            // Only the local list raises selection and manage events. Both network lists send
            // previews to the same handler, which picks the search type according to _searching.
            _resManager.SelectedAll += resManager_SelectedAll;
            _resManager.SelectedResource += resManager_SelectedResource;
            _resManager.ManageResource += resManager_ManageResource;
            _netResManager.PreViewEvent += netResManager_PreViewEvent;
            _searchNetResManager.PreViewEvent += netResManager_PreViewEvent;
        }

        /// <summary>
        /// 限制选择
        /// </summary>
        private void ToRadio(TwoTypeButton button)
        {
            // Acts only on buttons that are direct children of the form, deselecting every other
            // TwoTypeButton with the same GroupId. All four tabs use GroupId "1", so one tab is
            // left selected.
            if (!Controls.Contains(button))
            {
                return;
            }
            var controls = Controls.Cast<Control>().Where(item => item is TwoTypeButton && !item.Equals(button));
            if (controls.Count() >= 1)
            {
                var linqRes = controls.Cast<TwoTypeButton>();
                linqRes = linqRes.Where(item => item.GroupId == button.GroupId && item.Selected);
                if (linqRes.Count() > 0)
                {
                    foreach (TwoTypeButton tmpbtn in linqRes)
                    {
                        tmpbtn.Selected = false;
                    }
                }
            }
        }

        private void LoadImage()
        {
            searchBtn.NormalImage = ImageResource.read_frmResource_srch_btn;
            searchBtn.DownImage = ImageResource.read_frmResource_srch_btn_down;
            searchBtn.OverImage = ImageResource.read_frmResource_srch_btn_over;

            listBtn.NormalImage = ImageResource.read_frmResource_list_up;
            listBtn.DownImage = ImageResource.read_frmResource_list_down;
            listBtn.OverImage = ImageResource.read_frmResource_list_over;
        }

        /// <summary>
        /// Arms a 100 ms delay before timer_Tick hides the search popup. An enter handler that runs
        /// within that time stops the timer, so moving between box, button and popup keeps the
        /// popup open.
        /// </summary>
        private void StartTimer()
        {
            if (_timer == null)
            {
                _timer = new Timer();
            }
            _timer.Interval = 100;
            _timer.Tick += timer_Tick;
            _timer.Start();
        }
        #endregion

        #region public member
        /// <summary>
        /// 切换资源类型
        /// </summary>
        public void ToViewtype()
        {
            // Maps _selectedbtn to its view. The two if chains are independent, but a button can
            // match only one of the four, so at most one view switch runs and any other button
            // leaves the view unchanged.
            if (_selectedbtn == this.localBtn)
            {
                this._viewtype = ResourceViewType.LOCAL;
                this.ToLocalViewType();
            }
            else if (_selectedbtn == this.myYunBtn)
            {
                this._viewtype = ResourceViewType.MYCLOUD;
                this.ToMyCloudViewType();
            }
            

            if (_selectedbtn == this.btnSyncRes)
            {
                this._viewtype = ResourceViewType.PUBLIC;
                this.ToPublicViewType();
            }
            else if (_selectedbtn == this.shareBtn)
            {
                this._viewtype = ResourceViewType.SHARE;
                this.ToShareViewType();
            }
        }

        /// <summary>
        /// 切换到本地资源类型
        /// </summary>
        public void ToLocalViewType()
        {
            // _viewtype is recorded before the search check, so the Back handler returns to the
            // local tab even when the switch happened during a search.
            _viewtype = ResourceViewType.LOCAL;
            if (_searching)
            {
                return;
            }
            // Re-runs itself on the UI thread when called from another thread, since it touches
            // controls.
            if (this.selectAllChk.GetValidlHandle() && selectAllChk.InvokeRequired)
            {
                selectAllChk.Invoke(new MethodInvoker(ToLocalViewType));
                return;
            }
            if (_selectedbtn != localBtn)
            {
                _selectedbtn.Selected = false;
                _selectedbtn = localBtn;
                localBtn.Selected = true;
            }
            // Keeps only rows whose res_format is "resource"; any other rows the query returns are
            // dropped.
            List<resource> resList = _service.QureyLocalResources(_readerbz, _commidity);
            resList = resList.Where(i => i.res_format == "resource").ToList();
            // Reads the manager through the registry. AddResourceControl stored the same
            // registered instance in _resManager, which the lines below use.
            var resManager = BookReaderManager.Instance.GetInterface<ILocalResourceManager>(_readerbz, FileDefineService.ReaderResSvr) as LocalResourceManager;
           resManager.Resources = _service.ConvertToVo(resList); 
            resManager.RefreshGrid();
            // Local paging is held by the list itself; the pager just mirrors its PageCount and
            // CurrentPage.
            pageCtrl.SetPage(_resManager.PageCount, _resManager.CurrentPage);
            if (_resManager.Resources.Count > 0)
            {
                _infopanel.Visible = false;
                _resManager.Visible = true;
            }
            else
            {
                // The message is also saved, so the Back handler can show it again after a search.
                _beforesearchinfo = _resHelper.GetStringValue("frmResource.LocalResourceErrors", "当前没有资源，通过拖拽添加本地资源和在线资源。");
                _infopanel.SetInfomation(_resHelper.GetStringValue("frmResource.LocalResourceErrors", "当前没有资源，通过拖拽添加本地资源和在线资源。"), ErrorType.NORMAL,"");
                _infopanel.Visible = true;
                _resManager.Visible = false;
            }

            _searchinfopanel.Visible = false;
            _searchNetResManager.Visible = false;
            _netResManager.Visible = false;

            // The local action links appear only on this tab; ClearLocalView and ToSearchType hide
            // them.
            selectAllChk.Visible = true;
            uploadBtn.Visible = true;
            synchronizationBtn.Visible = true;
            deleteBtn.Visible = true;
            hideBtn.Visible = true;
        }

        /// <summary>
        /// Selects the cloud tab, empties the shared list and pager through ClearView, and hands
        /// TaskMyCloud to MultisTask. FillData and UpdateSurfaceMyYun fill the list later.
        /// </summary>
        public void ToMyCloudViewType()
        {
            if (this._selectedbtn != this.myYunBtn)
            {
                this._selectedbtn.Selected = false;
                this._selectedbtn = this.myYunBtn;
                this.myYunBtn.Selected = true;
            }
            this._infopanel.Visible = false;
            this._netResManager.VisualType = ManagerType.ZenteroTeachingGroup;
            this._viewtype = ResourceViewType.MYCLOUD;
            this.ClearView();
            MultisTask.TaskHandler(2, this.TaskMyCloud);
        }

        /// <summary>
        /// 为某群组共享资源
        /// </summary>
        private void ToShareViewType()
        {
            // Same sequence as the cloud tab, with the GroupShare list style and TaskShare.
            if(_selectedbtn != shareBtn)
            {
                _selectedbtn.Selected = false;
                _selectedbtn = shareBtn;
                shareBtn.Selected = true;
            }

            _infopanel.Visible = false;

            this._netResManager.VisualType = ManagerType.GroupShare;
            _viewtype = ResourceViewType.SHARE;
            ClearView();
            MultisTask.TaskHandler(2, this.TaskShare);
        }

        /// <summary>
        /// 同步资源
        /// </summary>
        private void ToPublicViewType()
        {
            // Same sequence for the sync tab, with the NewRes list style; FrmResource_Shown also
            // takes this path when the window opens.
            if (_selectedbtn != btnSyncRes)
            {
                _selectedbtn.Selected = false;
                _selectedbtn = btnSyncRes;
                btnSyncRes.Selected = true;
            }

            _infopanel.Visible = false;
            _viewtype = ResourceViewType.PUBLIC;
            _netResManager.VisualType = ManagerType.NewRes;
            ClearView();

            MultisTask.TaskHandler(2, this.TaskPublic);
        }

        /// <summary>
        /// Forces the local tab with a caller-supplied message and hides both lists; the message is
        /// saved for the Back handler.
        /// </summary>
        public void ToEmptyView(string msg)
        {
            if (_selectedbtn != localBtn)
            {
                _selectedbtn.Selected = false;
                _selectedbtn = localBtn;
                localBtn.Selected = true;
            }
            _resManager.Visible = false;
            _netResManager.Visible = false;
            _beforesearchinfo = msg;
            _infopanel.SetInfomation(msg, ErrorType.NORMAL,"");
            _infopanel.Visible = true;
        }
        #endregion

        #region private member
        /// <summary>
        /// Static, so TaskMyCloud and TaskPublic run one at a time across every open window of this
        /// type.
        /// </summary>
        private static object obj = new object();
        private void TaskMyCloud()
        {
            // A second request for the cloud tab while one is running is dropped, not queued.
            if (_isTaskMyCloud)
            {
                return;
            }
            lock (obj)
            {
                _isTaskMyCloud = true;
               // Fetches page 1 with 20 rows, using type code 1 and the current book's phase,
               // subject, fascicule, publisher and grade ids.
               AldadexResModel wxResmodel = AldadexService.Instance.J4003(1, 1, 20, "", "", "", "0", "", GlobalVariant.Instance.MbookAttribute.phase_id, GlobalVariant.Instance.MbookAttribute.subject_id, GlobalVariant.Instance.MbookAttribute.fascicule_id, GlobalVariant.Instance.MbookAttribute.publisher_id, GlobalVariant.Instance.MbookAttribute.grade_level_id, null, null);
                ResourceSearchResult rs = AldadexDataToShowData(1, wxResmodel);
                // Results are shown only if the cloud tab is still selected; if the user switched
                // tabs in the meantime, this result is discarded.
                if (_selectedbtn == myYunBtn)
                {
                    FillData(rs);
                    UpdateSurfaceMyYun();
                }
                _isTaskMyCloud = false;
             }
        }

        /// <summary>
        /// 公共资源任务处理
        /// </summary>
        private void TaskPublic()
        {
            if (_isTaskPublic)
            {
                return;
            }
            lock (obj)
            {
                _isTaskPublic = true;
                // Without chapter ids no request is made and rs stays null, which FillData shows
                // as an empty list.
                string chapterIds = GetChapterIds();
                ResourceSearchResult rs = null;
                if (!string.IsNullOrEmpty(chapterIds))
                {
                    // Requests page 1 with 20 rows, filtered by the chapter ids of the reader's
                    // pages and by the book's publisher, grade and subject.
                    rs = ResourceSearchService.GetPublicResource(1, 20, "", "", chapterIds, GlobalVariant.Instance.MbookAttribute.publisher_id, GlobalVariant.Instance.MbookAttribute.grade_level_id, GlobalVariant.Instance.MbookAttribute.subject_id, "", "", "",null,null);
                }
                if (_selectedbtn == btnSyncRes)
                {
                    FillData(rs);
                    UpdateSurfacePublic();
                }
                _isTaskPublic = false;
            }
        }

        /// <summary>
        /// 共享资源
        /// </summary>
        private void TaskShare()
        {
            // Same guard as the other two tasks, but this fetch runs outside the static lock.
            if (_isTaskShare)
            {
                return;
            }
            _isTaskShare = true;
            string chapterIds = GetChapterIds();
            ResourceSearchResult rs = null;
            if (!string.IsNullOrEmpty(chapterIds))
            {
                // Shared resources are searched by chapter ids, book attributes and the user's
                // organization id, with 30 passed as the last argument.
                rs = ResourceSearchService.SearchShareResource(1, 20, "", "", chapterIds, GlobalVariant.Instance.MbookAttribute.publisher_id, GlobalVariant.Instance.MbookAttribute.grade_level_id, GlobalVariant.Instance.MbookAttribute.subject_id, "", "", GlobalVariant.Instance.User.org_id, 30);
            }
            if (_selectedbtn == shareBtn)
            {
                FillData(rs);
                UpdateSurfaceShare();
            }
            _isTaskShare = false;
        }

        /// <summary>
        /// 拉取我的云盘资源之后更新界面
        /// </summary>
        private void UpdateSurfaceMyYun()
        {
            // Marshals to the form's thread first. An empty list shows the no-resource message and
            // saves it for Back; otherwise the list is shown. ClearLocalView then hides the local
            // list, the search views and the local actions.
            if (this.GetValidlHandle() && this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(UpdateSurfaceMyYun));
                return;
            }
            this._netResManager.VisualType = ManagerType.ZenteroTeachingGroup;
            if (_netResManager.Resources.Count == 0)
            {
                this._beforesearchinfo = _resHelper.GetStringValue("frmResource.NetworkResourceError", "当前没有对应的资源");
                this._infopanel.SetInfomation(_resHelper.GetStringValue("frmResource.NetworkResourceError", "当前没有对应的资源"), ErrorType.NORMAL,"");
                this._netResManager.Visible = false;
                this._infopanel.Visible = true;
            }
            else
            {
                this._infopanel.Visible = false;
                this._netResManager.Visible = true;
            }
            this.ClearLocalView();
        }

        /// <summary>
        /// 拉取同步资源后更新界面
        /// </summary>
        private void UpdateSurfacePublic()
        {
            // Same steps as UpdateSurfaceMyYun, for the sync tab and the NewRes list style.
            if (this.GetValidlHandle() && this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(UpdateSurfacePublic));
                return;
            }
            _netResManager.VisualType = ManagerType.NewRes;
            if (_netResManager.Resources.Count == 0)
            {
                _beforesearchinfo = _resHelper.GetStringValue("frmResource.NetworkResourceError", "当前没有对应的资源");
                _infopanel.SetInfomation(_resHelper.GetStringValue("frmResource.NetworkResourceError", "当前没有对应的资源"), ErrorType.NORMAL,"");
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
        /// 拉取共享资源后更新界面
        /// </summary>
        private void UpdateSurfaceShare()
        {
            // Same steps as UpdateSurfaceMyYun, for the share tab and the GroupShare list style.
            if (this.GetValidlHandle() && this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(UpdateSurfaceShare));
                return;
            }

            _netResManager.VisualType = ManagerType.GroupShare;
            if (_netResManager.Resources.Count == 0)
            {
                _beforesearchinfo = _resHelper.GetStringValue("frmResource.NetworkResourceError", "当前没有对应的资源");
                _infopanel.SetInfomation(_resHelper.GetStringValue("frmResource.NetworkResourceError", "当前没有对应的资源"), ErrorType.NORMAL,"");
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
        /// 清除页面显示
        /// </summary>
        private void ClearView()
        {
            // Resets the view before a network fetch. It hides the local parts, sets the pager and
            // the saved position to page 1 of 1, and empties the shared network list, so the
            // previous tab's rows are not shown while the new fetch runs.
            ClearLocalView();
            this.pageCtrl.SetPage(1, 1);
            _curindex = 1;
            _pagecount = 1;
            _netResManager.Clear(false);
        }

        /// <summary>
        /// 清除当前显示页面，除去共享这样的公共页面
        /// </summary>
        private void ClearLocalView()
        {
            // Hides everything that belongs to the local tab or to search, leaving the network
            // list and the info panel to the caller.
            _searchinfopanel.Visible = false;
            _searchNetResManager.Visible = false;
            _resManager.Visible = false;
            if (this.GetValidlHandle() && this.InvokeRequired)
            {
                this.Invoke
                    (new MethodInvoker
                        (() =>
                        {
                            selectAllChk.Visible = false;
                        }
                        ));
            }
            uploadBtn.Visible = false;
            synchronizationBtn.Visible = false;
            deleteBtn.Visible = false;
            hideBtn.Visible = false;
        }

        public void SetPageControl(int count, int index)
        {
            // Handles local list paging only; network tabs set the pager through FillData, so
            // calls made for them are ignored.
            if (this._viewtype != ResourceViewType.LOCAL)
            {
                return;
            }
            this.pageCtrl.SetPage(count, index);
        }

        /// <summary>
        /// 获取当前书页对应的章节编号
        /// </summary>
        private string GetChapterIds()
        {
            // Collects the lowest-level chapter nodes of every page the reader holds and joins
            // their pid values with commas in page order, keeping duplicates. For example, pids
            // 12, 15 and 15 give "12,15,15". With no pages or no nodes the result is an empty
            // string, and the callers then skip the request.
            var readerData = BookReaderManager.Instance.GetInterface<IReaderData>(_readerbz, FileDefineService.ReaderDataSvr);

            List<Charpter> listCharpter = new List<Charpter>();
            foreach (int pg in readerData.Pages)
            {
                Charpter[] charpters = readerData.GetMinLevelNodes(pg);
                if (charpters.Count() > 0)
                {
                    listCharpter.AddRange(charpters);
                }
            }
            string ids = "";
            foreach (Charpter ch in listCharpter)
            {
                if (ids.Length > 0)
                {
                    ids = string.Format("{0},{1}", ids, ch.pid);
                }
                else
                {
                    ids = string.Format("{0}", ch.pid);
                }
            }
            return ids;
        }
        

        /// <summary>
        /// 填充数据
        /// 2013-12-17 增加了对空数据的判断
        /// </summary>
        private void FillData(ResourceSearchResult rev)
        {
            // Marshals to the form's thread, then updates the shared list, the pager and the saved
            // page position together.
            if (this.GetValidlHandle() && this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(() => FillData(rev)));
                return;
            }
            // Null means no request was made because there were no chapter ids: the list is
            // replaced by an empty one and paging is reset to 1 of 1.
            if (rev == null)
            {
                _netResManager.Resources = new List<ResourceSearchVo>();
                pageCtrl.SetPage(1, 1);
                _curindex = 1;
                _pagecount = 1;
                _netResManager.Clear(true);
                return;
            }
            // Zero hits, including the empty result AldadexDataToShowData builds from a null
            // model, resets paging and clears the list without reading _APP_RESULT_LIST.
            if (rev._APP_RESULT_COUNT == 0)//资源0条的时候
            {
                pageCtrl.SetPage(1, 1);
                _curindex = 1;
                _pagecount = 1;
                _netResManager.Clear(true);
                return;
            }
            // The page count rounds up: with a PageSize of 20 and 45 hits, 45 / 20 = 2 with
            // remainder 5, so 3 pages.
            int mtpg = rev._APP_RESULT_COUNT / _netResManager.PageSize;
            if (rev._APP_RESULT_COUNT % _netResManager.PageSize > 0)
            {
                mtpg += 1;
            }

            // The current page number comes from the response, not from the requested index.
            pageCtrl.SetPage(mtpg, rev._APP_P_NO);
            List<ResourceSearchVo> listVo = new List<ResourceSearchVo>();            
            // The rows are copied into a new list before being handed to the manager.
            listVo.AddRange(rev._APP_RESULT_LIST);
            _netResManager.Resources = listVo;
            _curindex = rev._APP_P_NO;
            _pagecount = mtpg;
        }

        /// <summary>
        /// 重新加载资源
        /// </summary>
        public void Reload()
        {
            //检查是否有资源
            if (this._searching)
            {
                return;
            }
            // Only the local tab reloads; network tabs and an active search are left alone. An
            // empty local list goes to ToEmptyView, and otherwise ToLocalViewType runs the query
            // again.
            if (this._viewtype == ResourceViewType.LOCAL)
            {
                if (this._resManager.Resources.Count == 0)
                {
                    this.ToEmptyView(_resHelper.GetStringValue("frmResource.LocalResourceErrors", "当前没有资源，通过拖拽添加本地资源和在线资源。"));
                }
                else
                {
                    this.ToLocalViewType();
                }
            }
        }

        private void FillSearchData(ResourceSearchResult rev)
        {
            string strTitle = string.Empty;

            // The title prefix depends on the search scope; a cloud search has no case here and
            // keeps an empty prefix.
            switch (_searchtype)
            {
                case ResourceViewType.PUBLIC://同步资源

                    strTitle = _resHelper.GetStringValue("Presourse", "同步资源");
                    break;
                case ResourceViewType.SHARE://共建共享

                    strTitle = _resHelper.GetStringValue("privateRes", "共建共享资源");
                    break;
            }

            // Without a result object the search list is emptied and the summary reports zero
            // hits.
            if (rev == null)
            {

                List<ResourceSearchVo> resList = new List<ResourceSearchVo>();             
                _searchNetResManager.Resources = resList;
                pageCtrl.SetPage(1, 1);
                strTitle = string.Format("{0}"+_resHelper.GetStringValue("frmResource.KeywordWordSearchTipsThree", "搜索结果共0条"), strTitle);
                this._searchinfopanel.SetInfomation(strTitle, "0");
                return;
            }

            // Same round-up page count as FillData, using the search list's page size. Unlike
            // FillData it leaves _curindex and _pagecount untouched, so the pre-search position
            // survives for BackToNetworkViewType.
            int mtpg = rev._APP_RESULT_COUNT / _searchNetResManager.PageSize;
            if (rev._APP_RESULT_COUNT % _searchNetResManager.PageSize > 0)
            {
                mtpg += 1;
            }
            List<ResourceSearchVo> listVo = new List<ResourceSearchVo>();            
            // A null result list is tolerated here and shows as an empty list.
            if (rev._APP_RESULT_LIST != null)
                listVo.AddRange(rev._APP_RESULT_LIST);
            _searchNetResManager.Resources = listVo;
            pageCtrl.SetPage(mtpg, rev._APP_P_NO);
            // The summary is the scope title followed by the localized phrases around the hit
            // count, for example the sync title and then 45.
            strTitle = string.Format("{0}" + _resHelper.GetStringValue("frmResource.KeywordWordSearchTipsFour", "搜索结果共") + "{1}" + _resHelper.GetStringValue("frmResource.KeywordWordSearchTipsFive", "条"), strTitle, rev._APP_RESULT_COUNT);
            this._searchinfopanel.SetInfomation(strTitle, rev._APP_RESULT_COUNT.ToString());
        }

        private void ToSearchType(ResourceViewType viewtype)
        {
            // Hides the local actions and all four tabs so the search panel can take over the tab
            // row. It then styles the search list for the chosen scope, and LOCAL falls back to
            // the default ManagerType.
            selectAllChk.Visible = false;
            uploadBtn.Visible = false;
            synchronizationBtn.Visible = false;
            deleteBtn.Visible = false;
            hideBtn.Visible = false;
            localBtn.Visible = false;
            myYunBtn.Visible = false;
            btnSyncRes.Visible = false;
            shareBtn.Visible = false;

            this._searchinfopanel.Visible = true;
            switch (viewtype)
            {
                case ResourceViewType.MYCLOUD:
                    this._searchNetResManager.VisualType = ManagerType.ZenteroTeachingGroup;
                    break;
                case ResourceViewType.PUBLIC:
                    this._searchNetResManager.VisualType = ManagerType.NewRes;
                    break;
                case ResourceViewType.SHARE:
                    this._searchNetResManager.VisualType = ManagerType.GroupShare;
                    break;
                case ResourceViewType.LOCAL:
                    this._searchNetResManager.VisualType = default(ManagerType);
                    break;
                default:
                    break;
            }
        }

        private void BackToLocalViewType()
        {
            // Re-selects the local tab and redraws from the rows already in _resManager, without
            // running a new query; an empty list shows the message saved before the search.
            localBtn.Selected = true;
            if (this._selectedbtn != this.localBtn)
            {
                this._selectedbtn.Selected = false;
                this._selectedbtn = this.localBtn;
            }

            if (_resManager.Resources.Count == 0)
            {
                _infopanel.SetInfomation(_beforesearchinfo, ErrorType.NORMAL,"");
                pageCtrl.SetPage(1, 1);
                _infopanel.Visible = true;
                _resManager.Visible = false;
            }
            else
            {
                _infopanel.Visible = false;
                _resManager.Visible = true;
                pageCtrl.SetPage(_resManager.PageCount, _resManager.CurrentPage);
            }
            selectAllChk.Visible = true;
            uploadBtn.Visible = true;
            synchronizationBtn.Visible = true;
            deleteBtn.Visible = true;
            hideBtn.Visible = true;
        }
        
        private void BackToNetworkViewType()
        {
            // Shows the tab list kept in _netResManager as it was before the search, or the saved
            // message when that list is empty.
            if (_netResManager.Resources.Count == 0)
            {
                _infopanel.Visible = true;
                _searchNetResManager.Visible = false;
                _searchinfopanel.Visible = false;
                _infopanel.SetInfomation(_beforesearchinfo, ErrorType.NORMAL,"");
            }
            else
            {
                _netResManager.Visible = true;
                _searchNetResManager.Visible = false;
                _searchinfopanel.Visible = false;
            }
            // The search reused the pager, so the pre-search position saved by FillData is put
            // back. For example, page 2 of 3 before a search that showed 1 of 5 returns to 2 of 3.
            pageCtrl.SetPage(_pagecount, _curindex);
        }

        /// <summary>
        /// 当书包导入完成时被调用 
        /// </summary>
        public void ImportCompleted()
        {
            // Public entry point for a finished import: it re-syncs the pager with the local list,
            // then Reload refreshes the local view if that view is showing.
            pageCtrl.SetPage(_resManager.PageCount, _resManager.CurrentPage);
            Reload();
        }

        #endregion

        #region EventProcesser

        /// <summary>
        /// 当页面改变时调用
        /// </summary>        
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pageCtrl_PageChange(object sender, PageChangeArgs e)
        {
            // During a search the pager drives the search: the new page for the same keyword and
            // scope is fetched into the search list.
            if (this._searching)
            {
                ToSearchType(_searchFrm.ViewType);
                SearchByKeyword(e.Index, _keyword, _searchtype);
                return;
            }

            if (this._viewtype == ResourceViewType.LOCAL)
            {
                // Local paging is handled by the list itself, with no query.
                _resManager.CurrentPage = e.Index;
            }
            else
            {
                switch (_viewtype)
                {
                    case ResourceViewType.MYCLOUD:
                        // Network tabs re-query the requested page with 20 rows and the same
                        // filters as the first fetch of that tab.
                        AldadexResModel aldadexResModelMyYun = AldadexService.Instance.J4003(1, e.Index, 20, "", "", "", "0", "", GlobalVariant.Instance.MbookAttribute.phase_id, GlobalVariant.Instance.MbookAttribute.subject_id, GlobalVariant.Instance.MbookAttribute.fascicule_id, GlobalVariant.Instance.MbookAttribute.publisher_id, GlobalVariant.Instance.MbookAttribute.grade_level_id, null, null);
                        ResourceSearchResult rs = AldadexDataToShowData(e.Index, aldadexResModelMyYun);
                        FillData(rs); 
                        break;
                    case ResourceViewType.PUBLIC:
                        string chapterIds = GetChapterIds();
                        ResourceSearchResult rsp = null;
                        if (!string.IsNullOrEmpty(chapterIds))
                        {
                            rsp = ResourceSearchService.GetPublicResource(e.Index, 20, "", "", chapterIds, GlobalVariant.Instance.MbookAttribute.publisher_id, GlobalVariant.Instance.MbookAttribute.grade_level_id, GlobalVariant.Instance.MbookAttribute.subject_id, "", "", "",null,null);
                        }
                        FillData(rsp); 
                        break;
                    case ResourceViewType.SHARE:
                        // The share tab pages through the aldadex query with type code 3, the
                        // chapter ids, the isXiaobenRes box state ("1" when checked, "0" when not)
                        // and the book file name without extension.
                        string chkstate = isXiaobenRes.Checked ? "1" : "0";
                        AldadexResModel aldadexResModel = AldadexService.Instance.J4003(3, e.Index, 20, "", "", GetChapterIds(), chkstate, "", GlobalVariant.Instance.MbookAttribute.phase_id, GlobalVariant.Instance.MbookAttribute.subject_id, GlobalVariant.Instance.MbookAttribute.fascicule_id, GlobalVariant.Instance.MbookAttribute.publisher_id, GlobalVariant.Instance.MbookAttribute.grade_level_id, Path.GetFileNameWithoutExtension(GlobalVariant.Instance.MbookAttribute.filename), null);
                        ResourceSearchResult rss = AldadexDataToShowData(e.Index, aldadexResModel);
                        FillData(rss); 
                        break; 
                    default: 
                        break;
                }

                if (_viewtype == ResourceViewType.MYCLOUD || _viewtype == ResourceViewType.PUBLIC || _viewtype == ResourceViewType.SHARE)
                {
                    // This path sets the visibility directly here and does not save a message for
                    // Back.
                    if (this._netResManager.Resources.Count == 0)
                    {
                        this._infopanel.SetInfomation(_resHelper.GetStringValue("frmResource.NetworkResourceError", "当前没有对应的资源"), ErrorType.NORMAL,"");
                        this._netResManager.Visible = false;
                        this._infopanel.Visible = true;
                    }
                    else
                    {
                        this._infopanel.Visible = false;
                        this._netResManager.Visible = true;
                    }
                }
            }
        }

        private void pageCtrl_SizeChanged(object sender, EventArgs e)
        {
            // Keeps the pager centred whenever its width changes.
            AdjustPageControl();
        }

        private void FrmResource_Load(object sender, EventArgs e)
        {
            DebugHelper.PerformanceCounter("性能测试-显示资源中心窗体结束");//性能测试
        }

        /// <summary>
        /// 点击我的资源加载数据
        /// </summary>
        private void localBtn_MouseDown(object sender, MouseEventArgs e)
        {
            // The chosen tab's name is stored in application-domain data.
            // netResManager_PreViewEvent compares it with the cloud tab name to choose download
            // over preview.
            AppDomain.CurrentDomain.SetData("FrmResourceEldaro._selectedbtn", "我的资源");
            this.selectAllChk.Visible = true;
            this.selectAllChk.Checked = false;
            isXiaobenRes.Visible = false;
            DateTime t1 = DateTime.Now;
            TwoTypeButton tmpbtn = sender as TwoTypeButton;
            this.ToLocalViewType();
            this.ToRadio(tmpbtn);
            DebugHelper.PerformanceCounter("性能测试-我的资源打开耗时", t1);//性能测试
        }

        /// <summary>
        /// 点击我的云盘加载数据
        /// </summary>
        private void myYunBtn_MouseDown(object sender, MouseEventArgs e)
        {

            // Same pattern as localBtn_MouseDown, except that ToRadio runs before the view switch.
            AppDomain.CurrentDomain.SetData("FrmResourceEldaro._selectedbtn", "我的云盘");
            this.selectAllChk.Visible = false;
            isXiaobenRes.Visible = false;
            DateTime t1 = DateTime.Now;
            TwoTypeButton tmpbtn = sender as TwoTypeButton;
            this.ToRadio(tmpbtn);
            this.ToMyCloudViewType();
            DebugHelper.PerformanceCounter("性能测试-我的资源打开耗时", t1);//性能测试
        }

        /// <summary>
        /// 点击同步资源加载数据
        /// </summary>
        private void btnSyncRes_MouseDown(object sender, MouseEventArgs e)
        {

            // Also run from FrmResource_Shown, with btnSyncRes as sender and null args.
            AppDomain.CurrentDomain.SetData("FrmResourceEldaro._selectedbtn", "同步资源");
            this.selectAllChk.Visible = false;
            isXiaobenRes.Visible = false;
            DateTime t1 = DateTime.Now;
            TwoTypeButton tmpbtn = sender as TwoTypeButton;
            this.ToRadio(tmpbtn);
            this.ToPublicViewType();
            DebugHelper.PerformanceCounter("性能测试-公共资源打开耗时", t1);//性能测试
        }

        /// <summary>
        /// 加载共享教研资源，以及群组中共享给我的资源
        /// </summary>
        private void shareBtn_MouseDown(object sender, MouseEventArgs e)
        {
            // Every tab handler hides the isXiaobenRes box, including this one for the share tab.
            AppDomain.CurrentDomain.SetData("FrmResourceEldaro._selectedbtn", "共建共享资源");
            this.selectAllChk.Visible = false;
            isXiaobenRes.Visible = false;
            DateTime t1 = DateTime.Now;
            TwoTypeButton tmpbtn = sender as TwoTypeButton;
            this.ToRadio(tmpbtn);
            this.ToShareViewType();
            DebugHelper.PerformanceCounter("性能测试-共建共享资源打开耗时", t1);//性能测试
        }

        /// <summary>
        /// 隐藏书包
        /// </summary>
        private void hideBtn_MouseDown(object sender, MouseEventArgs e)
        {
            // Flips the link text between the localized hide and show strings, and leaves text
            // that matches neither unchanged. The service call then runs in every case.
            if (hideBtn.Text == _resHelper.GetStringValue("frmResource.hideBtn.Text", "隐藏"))
            {
                hideBtn.Text = _resHelper.GetStringValue("frmResource.hideBtnDisplay.Text", "显示");
            }
            else if (hideBtn.Text == _resHelper.GetStringValue("frmResource.hideBtnDisplay.Text", "显示"))
            {
                hideBtn.Text = _resHelper.GetStringValue("frmResource.hideBtn.Text", "隐藏");
            }
            _service.DisplayResources(_readerbz);
        }

        /// <summary>
        /// 删除本地资源
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void deleteBtn_MouseDown(object sender, MouseEventArgs e)
        {
            // Nothing happens without a selection. After the delete, the pager is synced and
            // ToLocalViewType queries the resources again, so the list reflects the deletion.
            var list = _resManager.GetSelectedResource();
            if (list.Count == 0)
            {
                return;
            }
            _service.DeleteResource(_readerbz, list);
            pageCtrl.SetPage(_resManager.PageCount, _resManager.CurrentPage);
            ToLocalViewType();
        }

        /// <summary>
        /// 上传本地资源
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void uploadBtn_MouseDown(object sender, MouseEventArgs e)
        {
            // Same empty-selection guard; the upload for the selected rows goes through the
            // service.
            var list = _resManager.GetSelectedResource();
            if (list.Count == 0)
            {
                return;
            }
            _service.UploadResource_Eldaro(_readerbz, list);
        }

        private void selectAllChk_CheckChanged(object sender, EventArgs e)
        {
            // Passes the check box state on to the local list's select-all; resManager_SelectedAll
            // keeps the box in step in the other direction.
            _resManager.SelectedAllResource(selectAllChk.Checked);
        }

        /// <summary>
        ///搜索……
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void searchBtn_MouseDown(object sender, MouseEventArgs e)
        {
            // An empty keyword does nothing. Otherwise the scope and keyword are saved for paging
            // and preview, the tabs are swapped for the search panel, and page 1 is fetched.
            // _searchFrm is created by the hover handlers, which run before the button can be
            // pressed.
            if (searchBox.Keywrod.Length == 0)
            {
                return;
            }
            _searching = true;
            _searchtype = _searchFrm.ViewType;
            _keyword = searchBox.Keywrod;
            ToSearchType(_searchFrm.ViewType);
            SearchByKeyword(1, searchBox.Keywrod, _searchFrm.ViewType);
        }

        private void searchBtn_MouseEnter(object sender, EventArgs e)
        {
            // Cancels a pending hide, creates the scope popup on first use, and shows it just
            // below the search box in screen coordinates.
            _dispschfrm = true;
            _timer.Enabled = false;
            _timer.Stop();
            if (_searchFrm == null)
            {
                _searchFrm = new frmResSearch_aldadexzymy();
                _searchFrm.MouseEnter += searchFrm_MouseEnter;
                _searchFrm.MouseLeave += searchFrm_MouseLeave;
            }
            if (!_searchFrm.Visible)
            {
                Point loc = PointToScreen(searchBox.Location);
                // Shown with this form as owner, then moved below the search box.
                _searchFrm.Show(this);

                _searchFrm.Location = new Point(loc.X, loc.Y + searchBox.Height);
            }
        }

        private void searchBtn_MouseLeave(object sender, EventArgs e)
        {
            _dispschfrm = false;
            StartTimer();
        }

        private void searchBox_MouseEnter(object sender, EventArgs e)
        {
            // Same steps as searchBtn_MouseEnter, for the box itself.
            _dispschfrm = true;
            _timer.Enabled = false;
            _timer.Stop();
            if (_searchFrm == null)
            {
                _searchFrm = new frmResSearch_aldadexzymy();
                _searchFrm.MouseEnter += searchFrm_MouseEnter;
                _searchFrm.MouseLeave += searchFrm_MouseLeave;
            }
            if (!(_searchFrm.Visible))
            {
                Point loc = PointToScreen(searchBox.Location);
                _searchFrm.Show(this);
                _searchFrm.Location = new Point(loc.X, loc.Y + searchBox.Height);
            }
        }

        private void searchFrm_MouseLeave(object sender, EventArgs e)
        {
            // Leaving the popup also starts the hide delay, so box, button and popup act as one
            // hover area.
            _dispschfrm = false;
            StartTimer();
        }

        private void searchFrm_MouseEnter(object sender, EventArgs e)
        {
            // Entering the popup cancels a pending hide.
            _dispschfrm = true;
            _timer.Enabled = false;
            _timer.Stop();
        }

        private void searchBox_MouseLeave(object sender, EventArgs e)
        {
            _dispschfrm = false;
            StartTimer();
        }

        private void timer_Tick(object sender, EventArgs e)
        {
            (sender as Timer).Enabled = false;
            (sender as Timer).Stop();
            // The timer is stopped first, so it fires once per start. The popup is hidden only if
            // the pointer has not re-entered any of the three areas in the meantime.
            if (!_dispschfrm)
            {
                _searchFrm.Visible = false;
            }
        }

        //导入完成之后使用，修改历史记录
        private void service_ImportCompleted(object sender, EventArgs e)
        {
            // Reloads the local rows after an import, keeping only res_format "resource" as
            // ToLocalViewType does, then lets Reload decide what to show. SetPageControl ignores
            // the call unless the local tab is active.
            var list = _service.QureyLocalResources(_readerbz, _commidity);
            list = list.Where(i => i.res_format == "resource").ToList();
            var resList = _service.ConvertToVo(list);
            _resManager.Resources = resList;
            _resManager.RefreshGrid();
            this.SetPageControl(_resManager.PageCount, _resManager.CurrentPage);
            Reload();
        }

        //全部选中事件处理
        private void resManager_SelectedAll(object sender, Argment.SelectedAllArgs e)
        {
            // Mirrors the list's all-selected state into the check box.
            if (e.SelectedAll)
            {
                selectAllChk.Checked = true;
            }
            else
            {
                selectAllChk.Checked = false;
            }
        }

        private void pageCtrl_VisibleChanged(object sender, EventArgs e)
        {
            //修改bug 由于前面控件语言为‘resource_manger’在数据加载之后呗更新，故此控件显示布局显乱
            //添加timer控件延时更新保证不乱
            Timer timer = new Timer() { Interval = 100 };
            // Each visibility change starts its own one-shot timer, which tmptimer_Tick stops and
            // disposes.
            timer.Tick += tmptimer_Tick;
            timer.Start();
        }

        void tmptimer_Tick(object sender, EventArgs e)
        {
            // Redraws the form, then sets the pager to a different count and index and back to the
            // saved ones, which makes it lay itself out again with its real values.
            this.Refresh();
            Timer timer = sender as Timer;
            int cindex = pageCtrl.Index;
            int count = pageCtrl.Count;
            this.pageCtrl.SetPage(9, 3);
            this.pageCtrl.SetPage(count, cindex); timer.Stop(); timer.Enabled = false; timer.Dispose();
        }

        private void netResManager_PreViewEvent(object sender, ModelService.ServiceEventArgs.PreViewEventArgs e)
        {            
            // Builds a preview window for the clicked row. The search type defaults to SHARE;
            // during a search it follows the search scope, otherwise the tab, with OTHER counted
            // as PUBLIC and a cloud tab keeping SHARE.
            var preViewFrm = new FrmPreView(_readerbz);

            ResourceSearchType type = ResourceSearchType.SHARE;
            if (_searching)
            {
                switch (_searchtype)
                {
                    case ResourceViewType.PUBLIC:
                        type = ResourceSearchType.PUBLIC;
                        break;
                    case ResourceViewType.OTHER:
                        type = ResourceSearchType.PUBLIC;
                        break;
                    case ResourceViewType.SHARE:
                        type = ResourceSearchType.SHARE;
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
                        type = ResourceSearchType.PUBLIC;
                        break;
                    case ResourceViewType.SHARE:
                        type = ResourceSearchType.SHARE;
                        break;
                    case ResourceViewType.PUBLIC:
                        type = ResourceSearchType.PUBLIC;
                        break;
                }
            }
            ResourceDownloadInfo info = new ResourceDownloadInfo() { type = type, vo = e.Resource.vo };
            preViewFrm.Resource = info;
            preViewFrm.FormClosed += preViewFrm_FormClosed;
            preViewFrm.Text = info.vo.title;
            preViewFrm.StartPosition = FormStartPosition.CenterScreen;
            preViewFrm.Show();
            // If any window in the global preview list is in normal state, the new one starts
            // minimised. For example, one open normal preview makes the second start minimised.
            // The new window is then tracked in that list until it closes.
            bool isMinise = false;
            for (int i = 0; i < GlobalVariant.Instance.PreViewList.Count; i++)
            {
                if ((GlobalVariant.Instance.PreViewList[i] as FrmPreView).WindowState == FormWindowState.Normal)
                {
                    isMinise = true;
                    break;
                }
            }
            if (isMinise)
            {
                preViewFrm.WindowState = FormWindowState.Minimized;
            }

            GlobalVariant.Instance.PreViewList.Add(preViewFrm);

            // The tab name stored by the tab handlers decides the action. The cloud tab downloads,
            // using DownloadResFile_Wx unless the view type is OTHER, and every other tab
            // previews.
            string Selectedbtn = AppDomain.CurrentDomain.GetData("FrmResourceEldaro._selectedbtn") == null ? null : AppDomain.CurrentDomain.GetData("FrmResourceEldaro._selectedbtn").ToString();
            if(Selectedbtn=="我的云盘")
            {
                if (_viewtype == ResourceViewType.OTHER)
                {
                    preViewFrm.DownloadResFile();
                }
                else
                {
                    preViewFrm.DownloadResFile_Wx();
                }
            }
            else
            {
                preViewFrm.Preview(); 
            }
        }

        /// <summary>
        /// 管理资源处理
        /// </summary>
        private void resManager_ManageResource(object sender, ManageResourceArgs e)
        {
            // Opens the resource dialog modally and acts on its Result after it closes. Any
            // exception, including an unknown upload type in the user config, is logged with its
            // message and swallowed.
            try
            {
                ResourceInfoDlg managerDialog = new ResourceInfoDlg(e.Resource,
                    _commidity.MultimediaBookModel.commidity);
                UploadType uploadConfig = UploadType.MYCLOUD;

                // The saved upload type is stored lower-case and parsed upper-case, so "mycloud"
                // becomes UploadType.MYCLOUD; a blank setting keeps MYCLOUD.
                if (!String.IsNullOrWhiteSpace(GlobalVariant.Instance.UserConfig.UploadType))
                {
                    uploadConfig = (UploadType)Enum.Parse(typeof(UploadType), GlobalVariant.Instance.UserConfig.UploadType.ToUpper());
                }
                //从用户配置按如何上传
                managerDialog.SetUploadConfig(uploadConfig);
                // Save can fire while the dialog is open; ManagerDialog_Save writes the edited
                // resource through the offline service.
                managerDialog.Save += ManagerDialog_Save;
                managerDialog.ShowDialog();
                ResourceOprate tmp = managerDialog.Result;
                switch (tmp)
                {
                    case ResourceOprate.OPEN:
                        //打开文件
                        this._readBookSvr.OpenResource(e.Resource);
                        break;
                    case ResourceOprate.UPLOAD:
                        //更新资源
                        this._readBookSvr.UpdateResource(e.Resource);
                        // The dialog's final choice becomes the stored default whenever it
                        // differs, and is saved lower-case.
                        var ttmp = managerDialog.GetUploadConfig().ToString()?.ToLower();
                        //保存上传设置为配置设置为默认
                        if (GlobalVariant.Instance.UserConfig.UploadType != ttmp)
                        {
                            GlobalVariant.Instance.UserConfig.UploadType = ttmp;
                            MyApp.Facade.DaoLayer().CreateUserConfigDao().SaveUserConfig(GlobalVariant.Instance.UserConfig);
                        }
                        //按上传设置选择上传类型
                        int type = 3;
                        if (ttmp == "private")
                        {
                            type = 4;
                        }
                        else if (ttmp == "mycloud")
                        {
                            type = 101;
                        }
                        //找到资源对应的章节

                        var readerService =
                            BookReaderManager.Instance.GetInterface<IReaderData>(_readerbz, FileDefineService.ReaderDataSvr);
                        // The first chapter found for the resource's index is attached. If none is
                        // found, the method returns after the update above and nothing is
                        // uploaded.
                        int indexId = managerDialog.Resource.indexId;
                        var chapters = readerService.GetCharpter(indexId, false, false);
                        if (chapters.Length == 0)
                        {
                            return;
                        }
                        var charpter = chapters[0];
                        managerDialog.Resource.chapterId = charpter.pid;
                        managerDialog.Resource.chapterName = charpter.NodeName;
                        this._readBookSvr.UploadResourceNew(managerDialog.Resource, type, managerDialog.Resource.userPlatformId, GlobalVariant.Instance.User.org_id, GlobalVariant.Instance.MbookAttribute.grade_level_id, GlobalVariant.Instance.MbookAttribute.subject_id, GlobalVariant.Instance.MbookAttribute.phase_id, true);
                        break;
                    case ResourceOprate.DELETE:
                        // Deleting a single resource triggers the same refresh as the delete link.
                        _service.DeleteResource(_readerbz, e.Resource);
                        pageCtrl.SetPage(_resManager.PageCount, _resManager.CurrentPage);
                        ToLocalViewType();
                        break;
                }
            }
            catch (Exception ex)
            {
                _logger.Error(string.Format("resManager_ManageResource--{0}", ex.Message));
            }
        }

        /// <summary>
        /// 同步本地资源
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void synchronizationBtn_MouseDown(object sender, MouseEventArgs e)
        {
            // Opens the modal sync dialog for the caller's chapter list and the current book.
            FrmSynchronizationDlg dg = new FrmSynchronizationDlg(_chapters, _commidity.MultimediaBookModel.commidity_book, _readerbz);
            dg.ShowDialog();
        }

        private void resManager_SelectedResource(object sender, SelectedResourceArgs e)
        {
            // Forwards the row selection to the reader service together with the reader id.
            _service.SelectResource(_readerbz, e.Resource);
        }

        private void preViewFrm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Pairs with the Add in the preview handler: the closed window leaves the global list
            // and is disposed.
            GlobalVariant.Instance.PreViewList.Remove(sender);
            (sender as FrmPreView).Dispose();
        }

        /// <summary>
        /// 保存资源对话框保存事件处理
        /// </summary>
        private void ManagerDialog_Save(object sender, ResourceVoArgs e)
        {
            // Writes the dialog's edited resource through the offline service while the dialog
            // stays open.
            _readBookSvr.UpdateResource(e.Resource);
        }

        #endregion

        private void _searchinfopanel_Back(object sender, EventArgs e)
        {
            // Ends search mode, restores the four tabs and returns to the tab in _viewtype. The
            // local tab redraws from its list, and network tabs redraw from _netResManager and the
            // saved page position. The elapsed time is logged at the end.
            TimeSpan before = new TimeSpan(DateTime.Now.Ticks);
            this._searching = false;
            this._infopanel.Visible = false;
            this._searchinfopanel.Visible = false;
            this.myYunBtn.Visible = true;
            this.localBtn.Visible = true;
            this.btnSyncRes.Visible = true;
            this.shareBtn.Visible = true;
            _searchNetResManager.Visible = false;
           if (GlobalVariant.Instance.ProductProject.BranchType == Common.XmlHelper.BranchType.StudentParent)
           {
               this.shareBtn.Visible = true;
           }
            switch (_viewtype)
            {
                case ResourceViewType.LOCAL:
                    this.BackToLocalViewType();
                    break;
                case ResourceViewType.MYCLOUD:
                    this.BackToNetworkViewType();
                    break;
                case ResourceViewType.PUBLIC:
                    this.BackToNetworkViewType();
                    break;
                case ResourceViewType.SHARE:
                    this.BackToNetworkViewType();
                    break;
            }
            this._searchinfopanel.Visible = false;

            TimeSpan after = new TimeSpan(DateTime.Now.Ticks);
            // The TimeSpan parts are logged separately, so 1.25 s logs as 0 min, 1 s and 250 ms.
            _logger.Info(string.Format("关键字搜索返回花费时间：{0}分:{1}秒:{2}毫秒", after.Subtract(before).Minutes, after.Subtract(before).Seconds, after.Subtract(before).Milliseconds));
        }

        private void dlg_MediaTypeChanged(object sender, MediatypeChangedArgs e)
        {
            // A new filter re-runs the current search from page 1 with the search box text;
            // outside a search the choice is only stored for the next one.
            this._mediatype = e.Dic;
            this.listCmb.Mediatype = e.Dic;
            if (_searchinfopanel.Visible)
            {
                SearchByKeyword(1, searchBox.Keywrod, _searchFrm.ViewType);
            }
        }

        private void SearchByKeyword(int index, string keyword, ResourceViewType searchType)
        {
            ResourceSearchResult result = null;
            AldadexResModel wrm;

            string resterm_id_string = "";//多个资源类别查询字符串

            string Resterm_id_string_aldadex = "";//多个资源类别查询字符串 aldadex接口专用

            // "Other" is matched by its display name. The query then lists the leaf type names
            // under every sibling category except "Other", and sets the aldadex flag to "1". This
            // presumably asks the service for items outside those types.
            if (listCmb.Mediatype.dic_name == "其他")
            {
                Resterm_id_string_aldadex = "1";
                List<sys_dic> rsp = DalSysdic.GetChild("267");
                foreach (sys_dic d in rsp)
                {
                    if (d.dic_name != "其他")
                    {
                        List<sys_dic> rspp = SysDicHelper.GetChild(d.id);
                        foreach (var s in rspp)
                        {
                            resterm_id_string += s.dic_name + ",";
                        }
                    }
                }
            }
            else
            {
                // Any other filter sends the names of the chosen entry's child entries.
                List<sys_dic> rsp = SysDicHelper.GetChild(listCmb.Mediatype.id);
                foreach (sys_dic d in rsp)
                {
                    resterm_id_string += d.dic_name + ",";
                }
            }
            if (!string.IsNullOrEmpty(resterm_id_string))
            {
                // Drops the trailing comma, so "A,B," becomes "A,B"; an empty string is left as it
                // is.
                resterm_id_string = resterm_id_string.Remove(resterm_id_string.Length - 1);
            }

            // Only the three network scopes issue a query. Each uses its own type code (1 cloud, 2
            // sync, 3 share), the page index and 20 rows, and the share scope also passes the book
            // file name without extension. strTitle feeds only the default text of the zero-hit
            // message.
            string state0 = "0";
            string strTitle = string.Empty;
            switch (searchType)
            {
                case ResourceViewType.MYCLOUD://我的云盘
                    strTitle = "我的云盘";
                    wrm = AldadexService.Instance.J4003(1, index, 20, resterm_id_string, keyword, "", state0, "", GlobalVariant.Instance.MbookAttribute.phase_id, GlobalVariant.Instance.MbookAttribute.subject_id, GlobalVariant.Instance.MbookAttribute.fascicule_id, GlobalVariant.Instance.MbookAttribute.publisher_id, GlobalVariant.Instance.MbookAttribute.grade_level_id, "", Resterm_id_string_aldadex);//wxResmodel Resterm_id_string aldadex接口专用
                    result = AldadexDataToShowData(index, wrm);
                    FillSearchData(result);
                    break;
                case ResourceViewType.PUBLIC://同步资源
                    strTitle = "同步资源";
                    wrm = AldadexService.Instance.J4003(2, index, 20, resterm_id_string, keyword, "", state0, "", GlobalVariant.Instance.MbookAttribute.phase_id, GlobalVariant.Instance.MbookAttribute.subject_id, GlobalVariant.Instance.MbookAttribute.fascicule_id, GlobalVariant.Instance.MbookAttribute.publisher_id, GlobalVariant.Instance.MbookAttribute.grade_level_id, "", Resterm_id_string_aldadex);//wxResmodel Resterm_id_string aldadex接口专用
                    result = AldadexDataToShowData(index, wrm);
                    FillSearchData(result);
                    break;
                case ResourceViewType.SHARE://共建共享
                    strTitle = "共建共享资源";
                    wrm = AldadexService.Instance.J4003(3, index, 20, resterm_id_string, keyword, "", state0, "", GlobalVariant.Instance.MbookAttribute.phase_id, GlobalVariant.Instance.MbookAttribute.subject_id, GlobalVariant.Instance.MbookAttribute.fascicule_id, GlobalVariant.Instance.MbookAttribute.publisher_id, GlobalVariant.Instance.MbookAttribute.grade_level_id, Path.GetFileNameWithoutExtension(GlobalVariant.Instance.MbookAttribute.filename), Resterm_id_string_aldadex);//wxResmodel Resterm_id_string aldadex接口专用
                    result = AldadexDataToShowData(index, wrm);
                    FillSearchData(result);
                    break;
            }

            // Visibility follows the search list after the fill. With no rows, the info panel
            // shows a keyword message of type ErrorType.KEYWORD; otherwise the search list is
            // shown and resized to the shared list rectangle.
            if (_searchNetResManager.Resources.Count == 0)
            {
                _resManager.Visible = false;
                _netResManager.Visible = false;
                _searchNetResManager.Visible = false;
                _infopanel.Visible = true;
                // The message is made of the localized lead-in, the keyword in quotes and the
                // localized zero-count text.
                this._infopanel.SetInfomation(string.Format(_resHelper.GetStringValue("frmResource.KeywordWordSearchTipsOne", "Hi,您目前在"+strTitle+"搜索关键字") + "\"{0}\"," + _resHelper.GetStringValue("frmResource.KeywordWordSearchTipsTwo", "共找到0个内容"), keyword), ErrorType.KEYWORD, keyword);
            }
            else
            {
                _resManager.Visible = false;
                _netResManager.Visible = false;
                _searchNetResManager.Visible = true;
                _infopanel.Visible = false;
                _searchNetResManager.Size = new Size(Width - 30, Height - 196);
                _searchNetResManager.Location = new Point(15, 87);
            }
        }

        /// <summary>
        /// Closes the media type popup as soon as it loses activation, so each list button press
        /// opens a fresh one.
        /// </summary>
        private void dlg_Deactivate(object sender, EventArgs e)
        {
            (sender as Form).Close();
        }

        private static StringDataHelper ResHelper
        {
            get
            {
                // Creates the helper on first use; the base constructor call is that first use, so
                // every instance has a helper before its own code runs.
                if (_resHelper == null)
                {
                    _resHelper = new StringDataHelper("frmResource");
                }
                return _resHelper;
            }
        }

        /// <summary>
        /// This disposes the shared static helper and clears it. FrmResource_FormClosed calls it
        /// only when no other instance is open.
        /// </summary>
        private static void ResHelper_Dispose()
        {
            if (_resHelper != null)
            {
                _resHelper.Dispose();
            }
            _resHelper = null;
        }

        /// <summary>
        /// 文轩的是元数据转成要显示的数据
        /// </summary>
        /// <param name="index"></param>
        /// <param name="aldadexResModel"></param>
        /// <returns></returns>
        private ResourceSearchResult AldadexDataToShowData(int index, AldadexResModel aldadexResModel)
        {
            // A null model yields an empty result whose count keeps its default, which FillData
            // treats as zero hits.
            ResourceSearchResult rev = new ResourceSearchResult();
            List<ResourceSearchVo> list = new List<ResourceSearchVo>();
            if (aldadexResModel != null)
            {
                foreach (ResDataInfo resoure in aldadexResModel.Resource)
                {
                    ResourceSearchVo vo = new ResourceSearchVo();
                    // Each row is mapped field by field into the display type.
                    vo.resource_id = resoure.Resource_id;
                    vo.title = resoure.Name;
                    vo.DownLoadUrl = resoure.Download_Url;
                    vo.type_content = resoure.Res_Type_First_Name;
                    vo.shiper = resoure.Uploader_Org_Name;
                    if (resoure.Name == null)
                    {
                        vo.format_name = "";
                    }
                    else
                    {
                        // format_name is the text after the last dot, so "unit1.slides.pptx" gives
                        // "pptx" and a name without a dot gives the whole name.
                        string[] format = resoure.Name.Split(new char[] { '.' });
                        vo.format_name = format[format.Length - 1];
                    }
                    list.Add(vo);
                }

                // The requested index is stored as the option code. The count and paging come from
                // the response, and a null field converts to 0.
                rev._APP_RESULT_OPT_CODE = index;
                rev._APP_RESULT_COUNT = Convert.ToInt32(aldadexResModel.Page._APP_RESULT_COUNT);
                rev._APP_P_NO = Convert.ToInt32(aldadexResModel.Page._APP_P_NO);
                rev._APP_P_ROW_SIZE = Convert.ToInt32(aldadexResModel.Page._APP_P_ROW_SIZE);
                rev._APP_RESULT_LIST = list.ToArray();
            }
            return rev;
        }

        //小本资源的点击事件
        private void isXiaobenRes_CheckChanged(object sender, EventArgs e)
        {
            // Toggling the box jumps to the share tab and fetches page 1 directly on the calling
            // thread, not through MultisTask.
            if (_selectedbtn != shareBtn)
            {
                _selectedbtn.Selected = false;
                _selectedbtn = shareBtn;
                shareBtn.Selected = true;
            }

            _infopanel.Visible = false;

            this._netResManager.VisualType = ManagerType.GroupShare;
            _viewtype = ResourceViewType.SHARE;
            // ClearView resets paging and empties the list before the share fetch runs again, inline,
            // with the new checkbox state.
            ClearView();
            // Same guard as TaskShare, using the same flag.
            if (_isTaskShare)
            {
                return;
            }
            _isTaskShare = true;
            string chkstate = isXiaobenRes.Checked ? "1" : "0";
            // Requests page 1 with 20 rows, type code 3, the chapter ids and the box state ("1"
            // when checked, "0" when not).
            AldadexResModel aldadexResModel = AldadexService.Instance.J4003(3, 1, 20, "", "", GetChapterIds(), chkstate, "", GlobalVariant.Instance.MbookAttribute.phase_id, GlobalVariant.Instance.MbookAttribute.subject_id, GlobalVariant.Instance.MbookAttribute.fascicule_id, GlobalVariant.Instance.MbookAttribute.publisher_id, GlobalVariant.Instance.MbookAttribute.grade_level_id, null, null);
            ResourceSearchResult rev = AldadexDataToShowData(1, aldadexResModel);
            if (_selectedbtn == shareBtn)
            {
                FillData(rev);
                UpdateSurfaceShare();
            }
            _isTaskShare = false;
        }

        protected override void Dispose(bool disposing)
        {
            // UnRegistor runs again here, which does nothing further if FormClosed has already run
            // it.
            UnRegistor();
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout for a 482 by 565 client area. All four tabs use GroupId "1", which
        /// ToRadio relies on, and closeBtn comes from the base form. isXiaobenRes is the only
        /// control whose handler is attached here instead of in Registor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.pageCtrl = new DorlaTo.Read.Controls.CustomPageControls.ReaderPageCtrl();
            this.localBtn = new DorlaTo.Read.Controls.CustomButton.TwoTypeButton(this.components);
            this.btnSyncRes = new DorlaTo.Read.Controls.CustomButton.TwoTypeButton(this.components);
            this.shareBtn = new DorlaTo.Read.Controls.CustomButton.TwoTypeButton(this.components);
            this.selectAllChk = new DorlaTo.Read.Controls.CustomCheckBox.CheckBox();
            this.hideBtn = new System.Windows.Forms.Label();
            this.deleteBtn = new System.Windows.Forms.Label();
            this.uploadBtn = new System.Windows.Forms.Label();
            this.searchBox = new DorlaTo.Read.Controls.CustomTextBox();
            this.searchBtn = new DorlaTo.Read.Controls.CustomButton.ThreeTypeButton(this.components);
            this.synchronizationBtn = new System.Windows.Forms.Label();
            this.listCmb = new DorlaTo.Read.Controls.ComboxEx();
            this.listBtn = new DorlaTo.Read.Controls.CustomButton.ThreeTypeButton(this.components);
            this.isXiaobenRes = new DorlaTo.Read.Controls.CustomCheckBox.CheckBox();
            this.myYunBtn = new DorlaTo.Read.Controls.CustomButton.TwoTypeButton(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.closeBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.localBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnSyncRes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.shareBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.listBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.myYunBtn)).BeginInit();
            this.SuspendLayout();
            // 
            // closeBtn
            // 
            this.closeBtn.Location = new System.Drawing.Point(438, 9);
            // 
            // pageCtrl
            // 
            this.pageCtrl.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.pageCtrl.BackColor = System.Drawing.Color.Transparent;
            this.pageCtrl.Count = 1;
            this.pageCtrl.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.pageCtrl.Index = 1;
            this.pageCtrl.Location = new System.Drawing.Point(124, 529);
            this.pageCtrl.Margin = new System.Windows.Forms.Padding(2);
            this.pageCtrl.MaxDisplayPage = 3;
            this.pageCtrl.Name = "pageCtrl";
            this.pageCtrl.Size = new System.Drawing.Size(189, 25);
            this.pageCtrl.TabIndex = 9;
            // 
            // localBtn
            // 
            this.localBtn.BackColor = System.Drawing.Color.Transparent;
            this.localBtn.DisplayUnderline = true;
            this.localBtn.GroupId = "1";
            this.localBtn.Label = "我的资源";
            this.localBtn.Location = new System.Drawing.Point(11, 41);
            this.localBtn.Margin = new System.Windows.Forms.Padding(2);
            this.localBtn.Name = "localBtn";
            this.localBtn.NormalImage = null;
            this.localBtn.Selected = false;
            this.localBtn.SelectedImage = null;
            this.localBtn.Size = new System.Drawing.Size(70, 30);
            this.localBtn.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.localBtn.TabIndex = 10;
            this.localBtn.TabStop = false;
            // 
            // btnSyncRes
            // 
            this.btnSyncRes.BackColor = System.Drawing.Color.Transparent;
            this.btnSyncRes.DisplayUnderline = true;
            this.btnSyncRes.GroupId = "1";
            this.btnSyncRes.Label = "同步资源";
            this.btnSyncRes.Location = new System.Drawing.Point(81, 41);
            this.btnSyncRes.Margin = new System.Windows.Forms.Padding(2);
            this.btnSyncRes.Name = "btnSyncRes";
            this.btnSyncRes.NormalImage = null;
            this.btnSyncRes.Selected = false;
            this.btnSyncRes.SelectedImage = null;
            this.btnSyncRes.Size = new System.Drawing.Size(80, 30);
            this.btnSyncRes.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.btnSyncRes.TabIndex = 11;
            this.btnSyncRes.TabStop = false;
            // 
            // shareBtn
            // 
            this.shareBtn.BackColor = System.Drawing.Color.Transparent;
            this.shareBtn.DisplayUnderline = true;
            this.shareBtn.GroupId = "1";
            this.shareBtn.Label = "共建共享资源";
            this.shareBtn.Location = new System.Drawing.Point(161, 41);
            this.shareBtn.Margin = new System.Windows.Forms.Padding(2);
            this.shareBtn.Name = "shareBtn";
            this.shareBtn.NormalImage = null;
            this.shareBtn.Selected = false;
            this.shareBtn.SelectedImage = null;
            this.shareBtn.Size = new System.Drawing.Size(95, 30);
            this.shareBtn.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.shareBtn.TabIndex = 13;
            this.shareBtn.TabStop = false;
            // 
            // selectAllChk
            // 
            this.selectAllChk.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.selectAllChk.Checked = false;
            this.selectAllChk.Label = "全选";
            this.selectAllChk.Location = new System.Drawing.Point(20, 500);
            this.selectAllChk.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.selectAllChk.Name = "selectAllChk";
            this.selectAllChk.Size = new System.Drawing.Size(62, 20);
            this.selectAllChk.TabIndex = 14;
            // 
            // hideBtn
            // 
            this.hideBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.hideBtn.AutoSize = true;
            this.hideBtn.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(140)))), ((int)(((byte)(183)))));
            this.hideBtn.Location = new System.Drawing.Point(412, 500);
            this.hideBtn.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.hideBtn.Name = "hideBtn";
            this.hideBtn.Size = new System.Drawing.Size(29, 12);
            this.hideBtn.TabIndex = 15;
            this.hideBtn.Text = "隐藏";
            // 
            // deleteBtn
            // 
            this.deleteBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.deleteBtn.AutoSize = true;
            this.deleteBtn.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(140)))), ((int)(((byte)(183)))));
            this.deleteBtn.Location = new System.Drawing.Point(361, 500);
            this.deleteBtn.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.deleteBtn.Name = "deleteBtn";
            this.deleteBtn.Size = new System.Drawing.Size(29, 12);
            this.deleteBtn.TabIndex = 16;
            this.deleteBtn.Text = "删除";
            // 
            // uploadBtn
            // 
            this.uploadBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.uploadBtn.AutoSize = true;
            this.uploadBtn.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(140)))), ((int)(((byte)(183)))));
            this.uploadBtn.Location = new System.Drawing.Point(259, 500);
            this.uploadBtn.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.uploadBtn.Name = "uploadBtn";
            this.uploadBtn.Size = new System.Drawing.Size(29, 12);
            this.uploadBtn.TabIndex = 19;
            this.uploadBtn.Text = "上传";
            // 
            // searchBox
            // 
            this.searchBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.searchBox.BackColor = System.Drawing.Color.Transparent;
            this.searchBox.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.searchBox.Location = new System.Drawing.Point(228, 9);
            this.searchBox.Margin = new System.Windows.Forms.Padding(2);
            this.searchBox.Name = "searchBox";
            this.searchBox.Size = new System.Drawing.Size(172, 27);
            this.searchBox.TabIndex = 20;
            // 
            // searchBtn
            // 
            this.searchBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.searchBtn.BackColor = System.Drawing.Color.Transparent;
            this.searchBtn.DownImage = null;
            this.searchBtn.Label = "";
            this.searchBtn.Location = new System.Drawing.Point(400, 9);
            this.searchBtn.Margin = new System.Windows.Forms.Padding(2);
            this.searchBtn.Name = "searchBtn";
            this.searchBtn.NormalImage = null;
            this.searchBtn.OverImage = null;
            this.searchBtn.Size = new System.Drawing.Size(32, 27);
            this.searchBtn.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.searchBtn.TabIndex = 21;
            this.searchBtn.TabStop = false;
            // 
            // synchronizationBtn
            // 
            this.synchronizationBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.synchronizationBtn.AutoSize = true;
            this.synchronizationBtn.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(140)))), ((int)(((byte)(183)))));
            this.synchronizationBtn.Location = new System.Drawing.Point(310, 500);
            this.synchronizationBtn.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.synchronizationBtn.Name = "synchronizationBtn";
            this.synchronizationBtn.Size = new System.Drawing.Size(29, 12);
            this.synchronizationBtn.TabIndex = 22;
            this.synchronizationBtn.Text = "同步";
            // 
            // listCmb
            // 
            this.listCmb.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.listCmb.BackColor = System.Drawing.Color.Transparent;
            this.listCmb.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.listCmb.Location = new System.Drawing.Point(156, 9);
            this.listCmb.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.listCmb.Mediatype = null;
            this.listCmb.Name = "listCmb";
            this.listCmb.Size = new System.Drawing.Size(43, 27);
            this.listCmb.TabIndex = 23;
            // 
            // listBtn
            // 
            this.listBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.listBtn.BackColor = System.Drawing.Color.Transparent;
            this.listBtn.DownImage = null;
            this.listBtn.Label = "";
            this.listBtn.Location = new System.Drawing.Point(196, 9);
            this.listBtn.Margin = new System.Windows.Forms.Padding(2);
            this.listBtn.Name = "listBtn";
            this.listBtn.NormalImage = null;
            this.listBtn.OverImage = null;
            this.listBtn.Size = new System.Drawing.Size(32, 27);
            this.listBtn.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.listBtn.TabIndex = 24;
            this.listBtn.TabStop = false;
            // 
            // isXiaobenRes
            // 
            this.isXiaobenRes.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.isXiaobenRes.Checked = false;
            this.isXiaobenRes.Label = "校本资源";
            this.isXiaobenRes.Location = new System.Drawing.Point(56, 500);
            this.isXiaobenRes.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.isXiaobenRes.Name = "isXiaobenRes";
            this.isXiaobenRes.Size = new System.Drawing.Size(82, 16);
            this.isXiaobenRes.TabIndex = 27;
            this.isXiaobenRes.Visible = false;
            this.isXiaobenRes.CheckChanged += new System.EventHandler(this.isXiaobenRes_CheckChanged);
            // 
            // myYunBtn
            // 
            this.myYunBtn.BackColor = System.Drawing.Color.Transparent;
            this.myYunBtn.DisplayUnderline = true;
            this.myYunBtn.GroupId = "1";
            this.myYunBtn.Label = "我的云盘";
            this.myYunBtn.Location = new System.Drawing.Point(256, 41);
            this.myYunBtn.Margin = new System.Windows.Forms.Padding(2);
            this.myYunBtn.Name = "myYunBtn";
            this.myYunBtn.NormalImage = null;
            this.myYunBtn.Selected = false;
            this.myYunBtn.SelectedImage = null;
            this.myYunBtn.Size = new System.Drawing.Size(70, 30);
            this.myYunBtn.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.myYunBtn.TabIndex = 28;
            this.myYunBtn.TabStop = false;
            // 
            // FrmResourceEldaro
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(482, 565);
            this.Controls.Add(this.myYunBtn);
            this.Controls.Add(this.isXiaobenRes);
            this.Controls.Add(this.listBtn);
            this.Controls.Add(this.listCmb);
            this.Controls.Add(this.synchronizationBtn);
            this.Controls.Add(this.searchBtn);
            this.Controls.Add(this.searchBox);
            this.Controls.Add(this.uploadBtn);
            this.Controls.Add(this.selectAllChk);
            this.Controls.Add(this.deleteBtn);
            this.Controls.Add(this.hideBtn);
            this.Controls.Add(this.btnSyncRes);
            this.Controls.Add(this.localBtn);
            this.Controls.Add(this.shareBtn);
            this.Controls.Add(this.pageCtrl);
            this.Name = "FrmResourceEldaro";
            this.ShowInTaskbar = false;
            this.Text = "FrmResource";
            this.Controls.SetChildIndex(this.pageCtrl, 0);
            this.Controls.SetChildIndex(this.shareBtn, 0);
            this.Controls.SetChildIndex(this.localBtn, 0);
            this.Controls.SetChildIndex(this.btnSyncRes, 0);
            this.Controls.SetChildIndex(this.hideBtn, 0);
            this.Controls.SetChildIndex(this.deleteBtn, 0);
            this.Controls.SetChildIndex(this.selectAllChk, 0);
            this.Controls.SetChildIndex(this.uploadBtn, 0);
            this.Controls.SetChildIndex(this.searchBox, 0);
            this.Controls.SetChildIndex(this.searchBtn, 0);
            this.Controls.SetChildIndex(this.synchronizationBtn, 0);
            this.Controls.SetChildIndex(this.listCmb, 0);
            this.Controls.SetChildIndex(this.listBtn, 0);
            this.Controls.SetChildIndex(this.isXiaobenRes, 0);
            this.Controls.SetChildIndex(this.closeBtn, 0);
            this.Controls.SetChildIndex(this.myYunBtn, 0);
            ((System.ComponentModel.ISupportInitialize)(this.closeBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.localBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnSyncRes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.shareBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.listBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.myYunBtn)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
