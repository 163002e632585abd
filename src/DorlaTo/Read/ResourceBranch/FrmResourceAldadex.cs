/*
 * Shows the reading resources for one open book in a single window with six tabs: local bookmark
 * resources, four lists fetched through AldadexService.J4003 with a different source value per
 * tab, and a public list from ResourceSearchService. Each tab handler updates _selectedbtn and
 * _viewtype, clears the view and queues a Task method through MultisTask. That method fetches page
 * 1, converts it with AldadexDataToShowData and fills _netResManager through FillData and an
 * UpdateSurface method, both of which re-invoke themselves on the UI thread. A keyword search sets
 * _searching, hides the tabs and fills the separate _searchNetResManager until the search info
 * panel's Back event restores the earlier view. The static _resHelper supplies localized strings
 * to every open instance and is disposed when the last one closes.
 */
namespace DorlaTo.Read.ResourceBranch {
	using System;
	using System.Collections.Generic;
	using System.Drawing;
	using System.IO;
	using System.Linq;
	using System.Windows.Forms;

	using log4net;
	using DorlaTo.Common;
	using DorlaTo.Common.SysDicHelper;
	using DorlaTo.ICore.IReader;
	using DorlaTo.Common.Catelog;
	using DorlaTo.Common.CharHelper;
	using DorlaTo.Common.Extension;
	using DorlaTo.Common.Global;
	using DorlaTo.Common.Res;
	using DorlaTo.Common.XmlHelper;
	using DorlaTo.Model.CommidityModel;
	using DorlaTo.Model.Database;
	using DorlaTo.Model.ResModel;
	using DorlaTo.Model.ResModel.Vo;
	using DorlaTo.ModelService.ResAction;
	using DorlaTo.ModelService.ServerDataService;
	using DorlaTo.ModelService.aldadex;
	using DorlaTo.Platform.Core.App;
	using DorlaTo.Platform.Core.Service;
	using DorlaTo.Read.Controls;
	using DorlaTo.Read.Controls.CustomButton;
	using DorlaTo.Read.Controls.CustomCheckBox;
	using DorlaTo.Read.Controls.CustomPageControls;
	using DorlaTo.Read.Dao;
	using DorlaTo.Read.Delegate;
	using DorlaTo.Read.Module;
	using DorlaTo.Read.ResourceManager;
	using DorlaTo.Read.Service;
	using DorlaTo.Read.ToolBar.Services;
	using DorlaTo.Read.ToolBar.View;
	using DorlaTo.Read.View;
	using CharHelper = DorlaTo.Common.CharHelper;
	using CustomButton = DorlaTo.Read.Controls.CustomButton;

	/// <summary>
	/// 阅读资源中心小窗口
	/// </summary>
	public class FrmResourceAldadex : FrmReadBase {
		/// <summary>
		/// Used only by _searchinfopanel_Back, to log how long leaving search mode took.
		/// </summary>
		private ILog _logger = LogManager.GetLogger("moduleReader");
		/// <summary>
		/// The last empty-list message shown in _infopanel. BackToLocalViewType and
		/// BackToNetworkViewType show it again when a search ends and the restored list is still
		/// empty.
		/// </summary>
		private string _beforesearchinfo = string.Empty;

		/// <summary>
		/// Starts as the synthetic "all" entry with id -1 built in Inital. It is passed to
		/// FrmMediaTypeList as the current value and replaced by dlg_MediaTypeChanged.
		/// </summary>
		private sys_dic _mediatype; // 用于在控件移除后再添加时，不会重新获取数据
		/// <summary>
		/// The tab being browsed. It decides which fetch pageCtrl_PageChange repeats, which Back
		/// method _searchinfopanel_Back calls, and which preview type is used outside search mode.
		/// </summary>
		private ResourceViewType _viewtype;
		/// <summary>
		/// The source of the active keyword search, copied from _searchFrm.ViewType when the search
		/// button is pressed. It picks the result title in FillSearchData and the preview type and
		/// download call while _searching is true.
		/// </summary>
		private ResourceViewType _searchtype = ResourceViewType.PUBLIC;
		/// <summary>
		/// _resManager and _ires point to the same object, and so do _netResManager and _inres.
		/// AddResourceControl gets them from BookReaderManager under _readerbz, so other reader
		/// code can share them.
		/// </summary>
		private LocalResourceManager _resManager;
		private NetworkResourceManager _netResManager;
		private ILocalResourceManager _ires;
		/// <summary>
		/// Created new by AddResourceControl for each window and never registered with
		/// BookReaderManager. It holds only keyword search results.
		/// </summary>
		private NetworkResourceManager _searchNetResManager;
		private INetworkResourceManager _inres;
		/// <summary>
		/// Key for this reader in every BookReaderManager, ReaderService and ReadBookServiceHelper
		/// call made here.
		/// </summary>
		private string _readerbz = string.Empty;
		/// <summary>
		/// The search source popup. It is created on the first hover over the search box or button,
		/// and its ViewType decides which source a search queries.
		/// </summary>
		private frmResSearch_aldadexzymy _searchFrm;
		/// <summary>
		/// Delay timer for hiding the search popup. StartTimer sets it to 100 ms, and the enter
		/// handlers stop it.
		/// </summary>
		private System.Windows.Forms.Timer _timer = new System.Windows.Forms.Timer();
		private ReaderService _service = ReaderService.Instance;
		/// <summary>
		/// True while the pointer is over the search box, the search button or the popup.
		/// timer_Tick hides the popup only when this is false.
		/// </summary>
		private bool _dispschfrm = false;
		/// <summary>
		/// The tab button currently marked selected. It starts as teachingGroupBtn in Inital, and
		/// each To...ViewType method clears its Selected flag before pointing it at its own button.
		/// </summary>
		private CustomButton.TwoTypeButton _selectedbtn;
		private CurrentCommidity _commidity;
		/// <summary>
		/// Saved at search time so that page changes in search mode repeat the same keyword, even
		/// if the box text changes.
		/// </summary>
		private string _keyword = string.Empty;
		private SearchInfoPanel _searchinfopanel = new SearchInfoPanel("", "");
		private ErrorPanel _infopanel;
		private ReadBookServiceHelper _readBookSvr;
		/// <summary>
		/// While true, ToLocalViewType and Reload return early and pageCtrl_PageChange reruns
		/// SearchByKeyword instead of paging the browsing list.
		/// </summary>
		private bool _searching = false; // 指示是否进入搜索模式
		/// <summary>
		/// Page position of the network list. FillData and ClearView write these two fields, and
		/// BackToNetworkViewType puts them back on the page control after a search has used it.
		/// </summary>
		private int _curindex = 1;
		private int _pagecount = 1;
		/// <summary>
		/// One busy flag per network tab. A Task method sets its flag while it fetches, so a second
		/// request for the same tab returns at once instead of fetching twice.
		/// </summary>
		private bool _isTaskMyCloud;
		private bool _isTaskMyFavorite;
		private bool _isTaskTeachingGroup;
		private bool _isTaskShare;
		private bool _isTaskOther;
		private List<Charpter> _chapters = new List<Charpter>();

		/// <summary>
		/// Shared by all instances. The ResHelper getter creates it, and ResHelper_Dispose releases
		/// it.
		/// </summary>
		private static CharHelper.StringDataHelper _resHelper;
		/// <summary>
		/// Static lock shared across instances. It makes the my-cloud, favorites, teaching-group
		/// and public fetches run one at a time, even across windows.
		/// </summary>
		private static object obj = new object();

		/// <summary>
		/// 章节列表
		/// </summary>
		public List<Charpter> Chapters {
			get {
				return this._chapters;
			}
			set {
				this._chapters = value;
			}
		}

		/// <summary>
		/// 初始化FrmResource
		/// </summary>
		public FrmResourceAldadex(string readerbz, CurrentCommidity commidity,
			List<Charpter> chapters)
			: base(ImageResource.read_formBase_icon_resource, FrmResourceAldadex.ResHelper.GetStringValue("FrmResource.text", "资源中心")) {
			// Controls must exist before fonts, handlers and images are applied. Inital then
			// builds the panels and managers that every view method uses. The tab labels below can
			// read _resHelper directly because the base constructor call has already created it
			// through the ResHelper getter.
			this.InitializeComponent();
			this.SetFontForControl();
			this._readerbz = readerbz;
			this._commidity = commidity;
			this._chapters = chapters;
			this.Registor();
			this.LoadImage();
			this.Inital();
			this.localBtn.Label = _resHelper.GetStringValue("localRes", "书签资源");
			this.myYunBtn.Label = _resHelper.GetStringValue("YunRse", "我的云盘");
			this.myFavoriteBtn.Label = _resHelper.GetStringValue("myFavoriteRse", "我的收藏");
			this.teachingGroupBtn.Label = _resHelper.GetStringValue("teachingGroupRse", "教研组共享");
			this.shareBtn.Label = _resHelper.GetStringValue("privateRes", "共建共享资源");
			this.otherBtn.Label = _resHelper.GetStringValue("otherRes", "云资源");
			// The first fetch waits for Shown. FrmResource_Shown then loads the teaching group
			// tab, which Inital has already marked as selected.
			this.Shown += this.FrmResource_Shown;
		}

		/// <summary>
		/// Collects the id and name of every SysDicHelper entry into Metadata objects, serializes
		/// the list to JSON and passes it to J4001. Returns the Address_Url of the reply, or an
		/// empty string when J4001 returns null.
		/// </summary>
		private string MetadataPush() {
			List<Metadata> jsondatas = new List<Metadata>();
			MetadatePushInfo pushInfo = new MetadatePushInfo();
			foreach (var item in SysDicHelper.GetData()) {
				Metadata metadata = new Metadata();
				metadata.Dic_id = item.id.ToString();
				metadata.Dic_Name = item.dic_name;
				jsondatas.Add(metadata);
			}
			pushInfo.Dic_Json = jsondatas;
			// Only the Dic_Json list is serialized, not the whole pushInfo object, so the JSON is
			// an array of entries.
			var jsonInfo = Newtonsoft.Json.JsonConvert.SerializeObject(pushInfo.Dic_Json);
			var pushUrl = AldadexService.Instance.J4001(jsonInfo);
			if (pushUrl != null) {
				return pushUrl.Address_Url;
			}
			return "";
		}

		/// <summary>
		/// 为界面文字设置样式
		/// </summary>
		private void SetFontForControl() {
			// Action labels and the select-all box use 14-point SongTi, and the media-type combo
			// uses 12-point.
			this.selectAllChk.Font = FontHelper.Instance.SongTiFont(14f, FontStyle.Regular);
			this.hideBtn.Font = FontHelper.Instance.SongTiFont(14f, FontStyle.Regular);
			this.deleteBtn.Font = FontHelper.Instance.SongTiFont(14f, FontStyle.Regular);
			this.uploadBtn.Font = FontHelper.Instance.SongTiFont(14f, FontStyle.Regular);
			this.synchronizationBtn.Font = FontHelper.Instance.SongTiFont(14f, FontStyle.Regular);
			this.listCmb.Font = FontHelper.Instance.SongTiFont(12f, FontStyle.Regular);
		}

		/// <summary>
		/// 必须要Shown时机，将创建移动这里，否则会出现加载不出来的问题
		/// </summary>
		private void FrmResource_Shown(object sender, EventArgs e) {
			// The teaching group button is passed as sender with null event args.
			// teachingGroup_MouseDown never reads the args.
			this.teachingGroup_MouseDown(this.teachingGroupBtn, null);
		}

		/// <summary>
		/// 注册事件(already)
		/// </summary>
		private void Registor() {
			// UnRegistor mirrors this list and runs on FormClosed and in Dispose. The
			// ImportCompleted subscription is on the ReaderService singleton, so that singleton
			// keeps a reference to this window until the subscription is removed.
			this.FormClosed += this.FrmResource_FormClosed;
			this.pageCtrl.SizeChanged += this.pageCtrl_SizeChanged;
			this.pageCtrl.PageChange += this.pageCtrl_PageChange;
			this.Load += this.FrmResource_Load;
			this.localBtn.MouseDown += this.localBtn_MouseDown;
			this.myYunBtn.MouseDown += this.myYunBtn_MouseDown;
			this.myFavoriteBtn.MouseDown += this.myFavoriteBtn_MouseDown;
			this.teachingGroupBtn.MouseDown += this.teachingGroup_MouseDown;
			this.shareBtn.MouseDown += this.shareBtn_MouseDown;
			this.otherBtn.MouseDown += this.otherBtn_MouseDown;
			this.selectAllChk.CheckChanged += this.selectAllChk_CheckChanged;
			this.uploadBtn.MouseDown += this.uploadBtn_MouseDown;
			this.synchronizationBtn.MouseDown += this.synchronizationBtn_MouseDown;
			this.deleteBtn.MouseDown += this.deleteBtn_MouseDown;
			this.hideBtn.MouseDown += this.hideBtn_MouseDown;
			this.searchBox.MouseEnter += this.searchBox_MouseEnter;
			this.searchBox.MouseLeave += this.searchBox_MouseLeave;
			this._service.ImportCompleted += this.service_ImportCompleted;
			this.pageCtrl.VisibleChanged += this.pageCtrl_VisibleChanged;
			this.searchBtn.MouseEnter += this.searchBtn_MouseEnter;
			this.searchBtn.MouseLeave += this.searchBtn_MouseLeave;
			this.searchBtn.MouseDown += this.searchBtn_MouseDown;
			this.listBtn.MouseDown += this.listBtn_MouseDown;
		}

		/// <summary>
		/// 列表按钮点击事件
		/// </summary>
		private void listBtn_MouseDown(object sender, MouseEventArgs e) {
			// Builds the popup's choices from the children of dictionary key "267" and puts a
			// synthetic "all" entry with id -1 first, the same entry Inital uses as the default.
			List<sys_dic> cmblist = DalSysdic.GetChild("267");
			sys_dic all = new sys_dic() { id = -1, dic_name = _resHelper.GetStringValue("frmResource.All", "全部") };
			cmblist.Insert(0, all);
			FrmMediaTypeList dlg = new FrmMediaTypeList(cmblist, this._mediatype);
			// Position is in screen coordinates, 3 pixels below listCmb, and the width spans
			// listCmb plus listBtn. Both are applied again after Show.
			dlg.Width = this.listCmb.Width + this.listBtn.Width;
			dlg.Location = this.PointToScreen(new System.Drawing.Point(this.listCmb.Location.X, this.listCmb.Location.Y + this.listCmb.Height + 3));
			dlg.Show(this);
			dlg.Location = this.PointToScreen(new System.Drawing.Point(this.listCmb.Location.X, this.listCmb.Location.Y + this.listCmb.Height + 3));
			dlg.Width = this.listCmb.Width + this.listBtn.Width;
			// Each click creates a new popup. dlg_Deactivate closes it when it loses activation,
			// and dlg_MediaTypeChanged applies the chosen type.
			dlg.MediaTypeChanged += this.dlg_MediaTypeChanged;
			dlg.Deactivate += this.dlg_Deactivate;
		}

		/// <summary>
		/// 注销事件(already)
		/// </summary>
		private void UnRegistor() {
			// Runs from both FormClosed and Dispose, so it can run twice. Removing a delegate that
			// is no longer attached does nothing for standard events.
			this.FormClosed -= this.FrmResource_FormClosed;
			this.pageCtrl.SizeChanged -= this.pageCtrl_SizeChanged;
			this.pageCtrl.PageChange -= this.pageCtrl_PageChange;
			this.Load -= this.FrmResource_Load;
			this.localBtn.MouseDown -= this.localBtn_MouseDown;
			this.myYunBtn.MouseDown -= this.myYunBtn_MouseDown;
			this.myFavoriteBtn.MouseDown -= this.myFavoriteBtn_MouseDown;
			this.teachingGroupBtn.MouseDown -= this.teachingGroup_MouseDown;
			this.otherBtn.MouseDown -= this.otherBtn_MouseDown;
			this.shareBtn.MouseDown -= this.shareBtn_MouseDown;
			this.selectAllChk.CheckChanged -= this.selectAllChk_CheckChanged;
			this.uploadBtn.MouseDown -= this.uploadBtn_MouseDown;
			this.deleteBtn.MouseDown -= this.deleteBtn_MouseDown;
			this.hideBtn.MouseDown -= this.hideBtn_MouseDown;
			this.searchBox.MouseEnter -= this.searchBox_MouseEnter;
			this.searchBox.MouseLeave -= this.searchBox_MouseLeave;
			this._service.ImportCompleted -= this.service_ImportCompleted;
			this.pageCtrl.VisibleChanged -= this.pageCtrl_VisibleChanged;
			this.searchBtn.MouseEnter -= this.searchBtn_MouseEnter;
			this.searchBtn.MouseLeave -= this.searchBtn_MouseLeave;
			this.searchBtn.MouseDown -= this.searchBtn_MouseDown;
		}

		/// <summary>
		/// 窗口关闭时注销事件并释放资源文件(already)
		/// </summary>
		private void FrmResource_FormClosed(object sender, FormClosedEventArgs e) {
			this.UnRegistor();
			// The shared string helper is disposed only when no other FrmResourceAldadex besides
			// this one is still open, because those windows still read it.
			if (!Application.OpenForms.OfType<FrmResourceAldadex>().Any(f => f != this)) {
				ResHelper_Dispose();
			}
		}

		/// <summary>
		/// 调整分页控件位置
		/// </summary>
		private void AdjustPageControl() {
			// Centers the page control horizontally. For example, a 482-pixel width and a
			// 189-pixel control give an x of (482 − 189) / 2 = 146.
			this.pageCtrl.Location = new System.Drawing.Point((this.Width - this.pageCtrl.Width) / 2, this.pageCtrl.Location.Y);
		}

		/// <summary>
		/// 调整按钮位置
		/// </summary>
		private void AdjustTabButtons() {
			this.localBtn.Adjust();
			this.myYunBtn.Adjust();
			this.myFavoriteBtn.Adjust();
			this.teachingGroupBtn.Adjust();
			this.otherBtn.Adjust();
			this.shareBtn.Adjust();
		}

		/// <summary>
		/// 添加出错提示窗口
		/// </summary>
		private void AddErrorPanel() {
			// One message panel, placed full width at y = 130 and hidden at first. Empty lists and
			// searches with no results write their text into it.
			this._infopanel = new ErrorPanel(string.Empty, ErrorType.NORMAL, "");
			this._infopanel.Size = new System.Drawing.Size(this.Width, this._infopanel.Height);
			this._infopanel.Location = new System.Drawing.Point(0, 130);
			this._infopanel.Visible = false;
			this.Controls.Add(this._infopanel);
		}

		/// <summary>
		/// 添加搜索信息窗口
		/// </summary>
		private void AddSearchInfoPanel() {
			// Placed at y = 45, across the tab row that starts at y = 41. ToSearchType hides the
			// tabs while this panel is shown, and its Back event ends search mode.
			this._searchinfopanel.Size = new System.Drawing.Size(this.Width, 30);
			this._searchinfopanel.Location = new System.Drawing.Point(0, 45);
			this.Controls.Add(this._searchinfopanel);
			this._searchinfopanel.Visible = false;
			this._searchinfopanel.BackColor = System.Drawing.Color.Transparent;
			this._searchinfopanel.Back += this._searchinfopanel_Back;
		}

		/// <summary>
		/// Every view method relies on _infopanel, _searchinfopanel and the three managers, so
		/// these must be built before the Shown event loads a tab. Teaching group is preselected to
		/// match what FrmResource_Shown loads.
		/// </summary>
		private void Inital() {
			this._mediatype = new sys_dic() { id = -1, dic_name = _resHelper.GetStringValue("frmResource.All", "全部") };
			this.listCmb.Mediatype = this._mediatype;
			this.AddSearchInfoPanel();
			this.AddErrorPanel();
			this.AddResourceControl();
			this.AdjustPageControl();
			this.AdjustTabButtons();
			this._selectedbtn = this.teachingGroupBtn;
			this.teachingGroupBtn.Selected = true;
			this._readBookSvr = new ReadBookServiceHelper(this._readerbz);
		}

		/// <summary>
		/// 添加资源控件
		/// </summary>
		private void AddResourceControl() {
			// Looks up the managers registered for this reader. If either lookup returns null, the
			// method returns before any manager field is assigned.
			this._ires = BookReaderManager.Instance.GetInterface<ILocalResourceManager>(_readerbz, FileDefineService.ReaderResSvr);
			this._inres = BookReaderManager.Instance.GetInterface<INetworkResourceManager>(_readerbz, FileDefineService.ReaderNetResSvr);
			if (this._ires == null || this._inres == null) {
				return;
			}

			this._resManager = this._ires as LocalResourceManager;
			this._netResManager = this._inres as NetworkResourceManager;

			// A disposed local manager is replaced by a new NORMAL one opened at the book's
			// current content page index. It is re-registered under _readerbz so that later
			// lookups get the new instance.
			if (this._resManager.IsDisposed) {
				this._resManager = null;
				this._ires = null;
				int curpage = (int)BookReaderManager.Instance.GetInterface<IReaderData>(_readerbz, FileDefineService.ReaderDataSvr).CurrentCommidity.MultimediaBookModel.commidity_book.content_page_index;
				this._ires = new LocalResourceManager(ResourceManager.LocalManagerType.NORMAL, _readerbz, curpage);
				this._resManager = (LocalResourceManager)this._ires;
				BookReaderManager.Instance.RegisterInterface<ILocalResourceManager>(_readerbz, this._resManager);
			}

			// A disposed download manager is replaced by a new TEACHSTAFFWORKSPACE download
			// manager and re-registered the same way.
			if (this._netResManager.IsDisposed) {
				this._inres = new NetworkResourceManager(ManagerType.TEACHSTAFFWORKSPACE, NetworkType.DOWNLOAD);
				this._netResManager = (NetworkResourceManager)this._inres;
				BookReaderManager.Instance.RegisterInterface<INetworkResourceManager>(_readerbz, this._netResManager);
			}

			// The search manager is always created fresh, in SEARCH mode, for this window only.
			this._searchNetResManager = new NetworkResourceManager(ManagerType.TEACHSTAFFWORKSPACE, NetworkType.SEARCH);

			// All three managers share one area: 15 pixels in from the left, 87 from the top,
			// Width − 30 by Height − 196, anchored on all sides so they resize with the form. Only
			// the local manager starts visible.
			this._resManager. Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
			this._resManager. Name = "resManager";
			this._resManager. Size = new System.Drawing.Size(this.Width - 30, this.Height - 196);
			this._resManager. Location = new System.Drawing.Point(15, 87);
			this._resManager.Visible = true;
			this.Controls.Add(this._resManager);
			this._netResManager. Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
			this._netResManager. Name = "netResManager";
			this._netResManager. Size = new System.Drawing.Size(this.Width - 30, this.Height - 196);
			this._netResManager. Location = new System.Drawing.Point(15, 87);
			this._netResManager.Visible = false;
			this.Controls.Add(this._netResManager);
			this._searchNetResManager.VisualType = ManagerType.TEACHSTAFFWORKSPACE;
			this._searchNetResManager. Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
			this._searchNetResManager. Name = "searchLocalManager";
			this._searchNetResManager. Size = new System.Drawing.Size(this.Width - 30, this.Height - 196);
			this._searchNetResManager. Location = new System.Drawing.Point(15, 87);
			this._searchNetResManager.Visible = false;
			this.Controls.Add(this._searchNetResManager);
			// The local manager reports selection and manage requests. Both network managers send
			// their preview requests to the same handler.
			this._resManager. SelectedAll += this.resManager_SelectedAll;
			this._resManager. SelectedResource += this.resManager_SelectedResource;
			this._resManager. ManageResource += this.resManager_ManageResource;
			this._netResManager. PreViewEvent += this.netResManager_PreViewEvent;
			this._searchNetResManager. PreViewEvent += this.netResManager_PreViewEvent;
		}

		/// <summary>
		/// 将按钮之间互斥
		/// </summary>
		private void ToRadio(CustomButton.TwoTypeButton button) {
			// Deselects every other TwoTypeButton directly on this form that shares the button's
			// GroupId and is selected. It returns early if the button isn't on the form or no such
			// button exists. It never selects the button itself; the To...ViewType methods do
			// that. All six tabs use GroupId "1".
			if (!this.Controls.Contains(button)) {
				return;
			}

			var sbuttons = from item in this.Controls.Cast<Control>()
						   where item is CustomButton.TwoTypeButton && !item.Equals(button)
						   select item;
			if (sbuttons.Count() < 1) {
				return;
			}

			var containerBtns = sbuttons.Cast<CustomButton.TwoTypeButton>();
			var ebuttons = containerBtns.Where(item => { return item.GroupId == button.GroupId && item.Selected; });
			if (ebuttons.Count() == 0) {
				return;
			}
			foreach (var item in ebuttons) {
				item.Selected = false;
			}
		}

		/// <summary>
		/// 加载图片
		/// </summary>
		private void LoadImage() {
			// Normal, pressed and hover images for the two image buttons in the search row.
			this.searchBtn.NormalImage = ImageResource.read_frmResource_srch_btn;
			this.searchBtn.DownImage = ImageResource.read_frmResource_srch_btn_down;
			this.searchBtn.OverImage = ImageResource.read_frmResource_srch_btn_over;
			this.listBtn.NormalImage = ImageResource.read_frmResource_list_up;
			this.listBtn.DownImage = ImageResource.read_frmResource_list_down;
			this.listBtn.OverImage = ImageResource.read_frmResource_list_over;
		}

		/// <summary>
		/// 启动搜索框定时器
		/// </summary>
		private void StartTimer() {
			// Each call restarts the 100 ms countdown. timer_Tick hides the popup only if no enter
			// handler has set _dispschfrm back to true by then.
			if (this._timer == null) {
				this._timer = new System.Windows.Forms.Timer();
			}
			this._timer.Interval = 100;
			this._timer.Tick += this.timer_Tick;
			this._timer.Start();
		}

		/// <summary>
		/// 转到指定的视图
		/// </summary>
		public void ToViewtype() {
			// Reloads the tab that _selectedbtn points to by setting _viewtype and calling the
			// matching view method.
			if (this._selectedbtn == this.localBtn) {
				this._viewtype = ResourceViewType.LOCAL;
				this.ToLocalViewType();
			}
			else if (this._selectedbtn == this.myYunBtn) {
				this._viewtype = ResourceViewType.MYCLOUD;
				this.ToMyCloudViewType();
			}
			else if (this._selectedbtn == this.myFavoriteBtn) {
				this._viewtype = ResourceViewType.MYFAVORITE;
				this.ToMyFavoriteViewType();
			}

			if (this._selectedbtn == this.teachingGroupBtn) {
				this._viewtype = ResourceViewType.PUBLIC;
				this.ToTeachingGroupViewType();
			}
			else if (this._selectedbtn == this.shareBtn) {
				this._viewtype = ResourceViewType.SHARE;
				this.ToShareViewType();
			}
			else if (this._selectedbtn == this.otherBtn) {
				this._viewtype = ResourceViewType.OTHER;
				this.ToPublicViewType();
			}
		}

		/// <summary>
		/// 到本地资源
		/// </summary>
		public void ToLocalViewType() {
			// _viewtype is set before the search check, so Back returns to the local tab even if
			// this is called during a search. Calls from another thread are re-invoked through
			// selectAllChk once its handle is valid.
			this._viewtype = ResourceViewType.LOCAL;
			if (this._searching) {
				return;
			}
			if (this.selectAllChk.GetValidlHandle() && this.selectAllChk.InvokeRequired) {
				this.selectAllChk.Invoke(new MethodInvoker(this.ToLocalViewType));
				return;
			}

			if (this._selectedbtn != this.localBtn) {
				this._selectedbtn.Selected = false;
				this._selectedbtn = this.localBtn;
				this.localBtn.Selected = true;
			}

			// Only records whose res_format is "resource" are kept. They are converted to view
			// objects and given to the manager registered under _readerbz, which is the instance
			// AddResourceControl stored in _resManager.
			var rev = this._service.QureyLocalResources(this._readerbz, this._commidity);
			rev = rev.Where(i => i.res_format == "resource").ToList();
			LocalResourceManager resManager = BookReaderManager.Instance.GetInterface<ILocalResourceManager>(_readerbz, FileDefineService.ReaderResSvr) as LocalResourceManager;
			resManager.Resources = this._service.ConvertToVo(rev);
			resManager.RefreshGrid();
			// The page control follows the local manager's own paging, not the network fields
			// _curindex and _pagecount.
			this.pageCtrl.SetPage(this._resManager.PageCount, this._resManager.CurrentPage);
			// An empty local list shows the drag-to-add hint instead of the grid, and saves it as
			// the message to show again after a search.
			if (this._resManager.Resources.Count > 0) {
				this._infopanel.Visible = false;
				this._resManager.Visible = true;
			}
			else {
				// 20130406 增加了本地资源为0时的提示
				this._beforesearchinfo = _resHelper.GetStringValue("frmResource.LocalResourceErrors", "当前没有资源，通过拖拽添加本地资源和在线资源。");
				this._infopanel.SetInfomation(
					_resHelper.GetStringValue("frmResource.LocalResourceErrors", "当前没有资源，通过拖拽添加本地资源和在线资源。"),
					ErrorType.NORMAL, "");
				this._infopanel.Visible = true;
				this._resManager.Visible = false;
			}

			// Hides the network and search views and shows the actions that only apply to local
			// resources.
			this._searchinfopanel.Visible = false;
			this._searchNetResManager.Visible = false;
			this._netResManager.Visible = false;
			this.selectAllChk.Visible = true;
			this.uploadBtn.Visible = true;
			this.synchronizationBtn.Visible = true;
			this.deleteBtn.Visible = true;
			this.hideBtn.Visible = true;
		}

		/// <summary>
		/// 到我的云盘资源
		/// </summary>
		public void ToMyCloudViewType() {
			// Pattern shared by the four Aldadex tabs: move the selection, set the manager's
			// VisualType and _viewtype, reset the list and paging through ClearView, then queue
			// the fetch. The fetched data is applied only if this tab is still selected when it
			// arrives.
			if (this._selectedbtn != this.myYunBtn) {
				this._selectedbtn.Selected = false;
				this._selectedbtn = this.myYunBtn;
				this.myYunBtn.Selected = true;
			}
			this._infopanel.Visible = false;
			this._netResManager.VisualType = ManagerType.TEACHPRIVATE;
			this._viewtype = ResourceViewType.MYCLOUD;
			this.ClearView();
			MultisTask.TaskHandler(2, this.TaskMyCloud);
		}

		/// <summary>
		/// 到我的收藏资源
		/// </summary>
		public void ToMyFavoriteViewType() {
			// Same as the my-cloud tab, with TEACHINGCOMMON and the favorites fetch.
			if (this._selectedbtn != this.myFavoriteBtn) {
				this._selectedbtn.Selected = false;
				this._selectedbtn = this.myFavoriteBtn;
				this.myFavoriteBtn.Selected = true;
			}
			this._infopanel.Visible = false;
			this._netResManager.VisualType = ManagerType.TEACHINGCOMMON;
			this._viewtype = ResourceViewType.MYFAVORITE;
			this.ClearView();
			MultisTask.TaskHandler(2, this.TaskMyFavorite);
		}

		/// <summary>
		/// 到教研组资源
		/// </summary>
		private void ToTeachingGroupViewType() {
			// Same pattern with TEACHSTAFFWORKSPACE. Shown also lands here through
			// teachingGroup_MouseDown.
			if (this._selectedbtn != this.teachingGroupBtn) {
				this._selectedbtn.Selected = false;
				this._selectedbtn = this.teachingGroupBtn;
				this.teachingGroupBtn.Selected = true;
			}
			this._infopanel.Visible = false;
			this._netResManager.VisualType = ManagerType.TEACHSTAFFWORKSPACE;
			this._viewtype = ResourceViewType.PUBLIC;
			this.ClearView();
			MultisTask.TaskHandler(2, this.TaskTeachingGroup);
		}

		/// <summary>
		/// 到共建共享资源
		/// </summary>
		private void ToShareViewType() {
			// Same pattern with WHOLEPUBLICWORKSPACE and the share fetch.
			if (this._selectedbtn != this.shareBtn) {
				this._selectedbtn.Selected = false;
				this._selectedbtn = this.shareBtn;
				this.shareBtn.Selected = true;
			}
			this._infopanel.Visible = false;
			this._netResManager.VisualType = ManagerType.WHOLEPUBLICWORKSPACE;
			this._viewtype = ResourceViewType.SHARE;
			this.ClearView();
			MultisTask.TaskHandler(2, this.TaskShare);
		}

		/// <summary>
		/// 到公共资源
		/// </summary>
		private void ToPublicViewType() {
			// The public tab sets the PUBLIC VisualType and queues TaskPublic, which uses
			// ResourceSearchService instead of J4003.
			if (this._selectedbtn != this.otherBtn) {
				_selectedbtn.Selected = false;
				_selectedbtn = this.otherBtn;
				this.otherBtn.Selected = true;
			}

			this._infopanel.Visible = false;
			this._viewtype = ResourceViewType.OTHER;
			this._netResManager.VisualType = ManagerType.PUBLIC;
			this.ClearView();
			MultisTask.TaskHandler(2, this.TaskPublic);
		}

		/// <summary>
		/// 切换到空视图
		/// </summary>
		public void ToEmptyView(string msg) {
			// Marks the local tab as selected, hides both lists and shows msg. msg is also saved
			// as the message to show again after a search.
			if (this._selectedbtn != this.localBtn) {
				this._selectedbtn.Selected = false;
				this._selectedbtn = this.localBtn;
				this.localBtn.Selected = true;
			}
			this._resManager.Visible = false;
			this._netResManager.Visible = false;
			this._beforesearchinfo = msg;
			this._infopanel.SetInfomation(msg, ErrorType.NORMAL, "");
			this._infopanel.Visible = true;
		}

		/// <summary>
		/// The busy check runs before the lock, so a repeat request returns at once instead of
		/// queuing behind the running fetch. Inside the lock it fetches page 1 with 20 rows, no
		/// keyword or tags, filtered by the open book's phase, subject, fascicule, publisher and
		/// grade ids.
		/// </summary>
		private void TaskMyCloud() {
			if (this._isTaskMyCloud) {
				return;
			}

			lock (obj) {
				this._isTaskMyCloud = true;
				var rev = AldadexService.Instance.J4003(
					source: 1, index: 1,
					row: 20, content: "",
					tags: "",
					tree_ids: "",
					isShadow: "0",
					res_ids: "",
					jc_id: GlobalVariant.Instance.MbookAttribute.phase_id,
					jjlx_id: GlobalVariant.Instance.MbookAttribute.subject_id,
					jymf_id: GlobalVariant.Instance.MbookAttribute.fascicule_id,
					cbs_id: GlobalVariant.Instance.MbookAttribute.publisher_id,
					nj_id: GlobalVariant.Instance.MbookAttribute.grade_level_id);
				var rev1 = AldadexDataToShowData(1, rev);
				// If the user has switched tabs meanwhile, the result is discarded. FillData and
				// UpdateSurfaceMyYun re-invoke themselves on the UI thread, so this method can run
				// on another thread.
				if (this._selectedbtn == this.myYunBtn) {
					this.FillData(rev1);
					this.UpdateSurfaceMyYun();
				}
				this._isTaskMyCloud = false;
			}
		}

		/// <summary>
		/// Same as TaskMyCloud with source 4, applied only while the favorites tab is selected.
		/// </summary>
		private void TaskMyFavorite() {
			if (this._isTaskMyFavorite) {
				return;
			}

			lock (obj) {
				this._isTaskMyFavorite = true;
				var rev = AldadexService.Instance.J4003(
				source: 4, index: 1,
					row: 20, content: "",
						tags: "",
						tree_ids: "",
						isShadow: "0",
						res_ids: "",
						jc_id: GlobalVariant.Instance.MbookAttribute.phase_id,
						jjlx_id: GlobalVariant.Instance.MbookAttribute.subject_id,
						jymf_id: GlobalVariant.Instance.MbookAttribute.fascicule_id,
						cbs_id: GlobalVariant.Instance.MbookAttribute.publisher_id,
						nj_id: GlobalVariant.Instance.MbookAttribute.grade_level_id);
				var rev1 = AldadexDataToShowData(1, rev);
				if (this._selectedbtn == this.myFavoriteBtn) {
					this.FillData(rev1);
					this.UpdateSurfaceMyFavorite();
				}
				this._isTaskMyFavorite = false;
			}
		}

		/// <summary>
		/// Same as TaskMyCloud with source 2, applied only while the teaching group tab is
		/// selected.
		/// </summary>
		private void TaskTeachingGroup() {
			if (this._isTaskTeachingGroup) {
				return;
			}

			lock (obj) {
				this._isTaskTeachingGroup = true;
				var rev = AldadexService.Instance.J4003(
					source: 2, index: 1,
						row: 20, content: "",
						tags: "",
						tree_ids: "",
						isShadow: "0",
						res_ids: "",
						jc_id: GlobalVariant.Instance.MbookAttribute.phase_id,
						jjlx_id: GlobalVariant.Instance.MbookAttribute.subject_id,
						jymf_id: GlobalVariant.Instance.MbookAttribute.fascicule_id,
						cbs_id: GlobalVariant.Instance.MbookAttribute.publisher_id,
						nj_id: GlobalVariant.Instance.MbookAttribute.grade_level_id);
				var rev1 = AldadexDataToShowData(1, rev);
				if (this._selectedbtn == this.teachingGroupBtn) {
					this.FillData(rev1);
					this.UpdateSurfaceTeachingGroup();
				}
				this._isTaskTeachingGroup = false;
			}
		}

		/// <summary>
		/// GetPublicResource already returns a ResourceSearchResult, so no conversion step is
		/// needed. The request is page 1, 20 rows, limited to the book's chapter ids, publisher,
		/// grade and subject.
		/// </summary>
		private void TaskPublic() {
			if (this._isTaskOther) {
				return;
			}

			lock (obj) {
				this._isTaskOther = true;
				var rev = ResourceSearchService.GetPublicResource(1, 20, "", "", this.GetChapterIds(), GlobalVariant.Instance.MbookAttribute.publisher_id,
					GlobalVariant.Instance.MbookAttribute.grade_level_id, GlobalVariant.Instance.MbookAttribute.subject_id, "", "", "");
				if (this._selectedbtn == this.otherBtn) {
					this.FillData(rev);
					this.UpdateSurfacePublic();
				}
				this._isTaskOther = false;
			}
		}

		private void TaskShare() {
			if (this._isTaskShare) {
				return;
			}

			this._isTaskShare = true;
			var rev = AldadexService.Instance.J4003(
				source: 3, index: 1,
					row: 20, content: "",
					tags: "",
					tree_ids: this.GetChapterIds(),
					isShadow: "0",
					res_ids: "",
					jc_id: GlobalVariant.Instance.MbookAttribute.phase_id,
					jjlx_id: GlobalVariant.Instance.MbookAttribute.subject_id,
					jymf_id: GlobalVariant.Instance.MbookAttribute.fascicule_id,
					cbs_id: GlobalVariant.Instance.MbookAttribute.publisher_id,
					nj_id: GlobalVariant.Instance.MbookAttribute.grade_level_id,
					@class: Path.GetFileNameWithoutExtension(DorlaTo.Common.Global.GlobalVariant.Instance.MbookAttribute.filename));
			var rev1 = AldadexDataToShowData(1, rev);
			if (this._selectedbtn == this.shareBtn) {
				this.FillData(rev1);
				this.UpdateSurfaceShare();
			}
			this._isTaskShare = false;
		}

		/// <summary>
		/// 更新我的云盘界面上的数据
		/// </summary>
		private void UpdateSurfaceMyYun() {
			// Re-invokes itself on the UI thread when its handle is valid and it is called from
			// elsewhere. An empty result shows the no-resource message and saves it for after a
			// search; otherwise the list is shown.
			if (this.GetValidlHandle() && this.InvokeRequired) {
				this.Invoke(new MethodInvoker(this.UpdateSurfaceMyYun));
				return;
			}
			this._netResManager.VisualType = ManagerType.TEACHPRIVATE;
			if (this._netResManager.Resources.Count == 0) {
				this._beforesearchinfo = _resHelper.GetStringValue("frmResource.NetworkResourceError", "当前没有对应的资源");
				this._infopanel.SetInfomation(_resHelper.GetStringValue("frmResource.NetworkResourceError", "当前没有对应的资源"), ErrorType.NORMAL, "");
				this._netResManager.Visible = false;
				this._infopanel.Visible = true;
			}
			else {
				this._infopanel.Visible = false;
				this._netResManager.Visible = true;
			}

			// 清除本地资源资源管理器上的数据
			this.ClearLocalView();
		}

		/// <summary>
		/// 更新我的收藏界面上的数据
		/// </summary>
		private void UpdateSurfaceMyFavorite() {
			// Same as UpdateSurfaceMyYun with the TEACHINGCOMMON VisualType.
			if (this.GetValidlHandle() && this.InvokeRequired) {
				this.Invoke(new MethodInvoker(this.UpdateSurfaceMyFavorite));
				return;
			}
			this._netResManager.VisualType = ManagerType.TEACHINGCOMMON;
			if (this._netResManager.Resources.Count == 0) {
				this._beforesearchinfo = _resHelper.GetStringValue("frmResource.NetworkResourceError", "当前没有对应的资源");
				this._infopanel.SetInfomation(_resHelper.GetStringValue("frmResource.NetworkResourceError", "当前没有对应的资源"), ErrorType.NORMAL, "");
				this._netResManager.Visible = false;
				this._infopanel.Visible = true;
			}
			else {
				this._infopanel.Visible = false;
				this._netResManager.Visible = true;
			}

			// 清除本地资源资源管理器上的数据
			this.ClearLocalView();
		}

		/// <summary>
		/// 更新教研组空界面上的数据
		/// </summary>
		private void UpdateSurfaceTeachingGroup() {
			// Same as UpdateSurfaceMyYun with the TEACHSTAFFWORKSPACE VisualType.
			if (this.GetValidlHandle() && this.InvokeRequired) {
				this.Invoke(new MethodInvoker(this.UpdateSurfaceTeachingGroup));
				return;
			}
			this._netResManager.VisualType = ManagerType.TEACHSTAFFWORKSPACE;
			if (this._netResManager.Resources.Count == 0) {
				this._beforesearchinfo = _resHelper.GetStringValue("frmResource.NetworkResourceError", "当前没有对应的资源");
				this._infopanel.SetInfomation(_resHelper.GetStringValue("frmResource.NetworkResourceError", "当前没有对应的资源"), ErrorType.NORMAL, "");
				this._netResManager.Visible = false;
				this._infopanel.Visible = true;
			}
			else {
				this._infopanel.Visible = false;
				this._netResManager.Visible = true;
			}

			// 清除本地资源资源管理器上的数据
			this.ClearLocalView();
		}

		/// <summary>
		/// 更新其它空界面上的数据
		/// </summary>
		private void UpdateSurfacePublic() {
			// Same as UpdateSurfaceMyYun with the PUBLIC VisualType.
			if (this.GetValidlHandle() && this.InvokeRequired) {
				this.Invoke(new MethodInvoker(this.UpdateSurfacePublic));
				return;
			}
			this._netResManager.VisualType = ManagerType.PUBLIC;
			if (this._netResManager.Resources.Count == 0) {
				this._beforesearchinfo = _resHelper.GetStringValue("frmResource.NetworkResourceError", "当前没有对应的资源");
				this._infopanel.SetInfomation(_resHelper.GetStringValue("frmResource.NetworkResourceError", "当前没有对应的资源"), ErrorType.NORMAL, "");
				this._netResManager.Visible = false;
				this._infopanel.Visible = true;
			}
			else {
				this._infopanel.Visible = false;
				this._netResManager.Visible = true;
			}

			// 清除本地资源资源管理器上的数据
			this.ClearLocalView();
		}

		/// <summary>
		/// 更新共建共享空界面上的数据
		/// </summary>
		private void UpdateSurfaceShare() {
			// Same as UpdateSurfaceMyYun with the WHOLEPUBLICWORKSPACE VisualType.
			if (this.GetValidlHandle() && this.InvokeRequired) {
				this.Invoke(new MethodInvoker(this.UpdateSurfaceShare));
				return;
			}
			this._netResManager.VisualType = ManagerType.WHOLEPUBLICWORKSPACE;
			if (this._netResManager.Resources.Count == 0) {
				this._beforesearchinfo = _resHelper.GetStringValue("frmResource.NetworkResourceError", "当前没有对应的资源");
				this._infopanel.SetInfomation(_resHelper.GetStringValue("frmResource.NetworkResourceError", "当前没有对应的资源"), ErrorType.NORMAL, "");
				this._netResManager.Visible = false;
				this._infopanel.Visible = true;
			}
			else {
				this._infopanel.Visible = false;
				this._netResManager.Visible = true;
			}

			// 清除本地资源资源管理器上的数据
			this.ClearLocalView();
		}

		/// <summary>
		/// 清除界面
		/// </summary>
		private void ClearView() {
			// Resets the page control and the saved network paging to page 1 of 1 and empties the
			// network list before a new fetch. Here Clear gets false; FillData passes true.
			this.ClearLocalView();
			this.pageCtrl.SetPage(1, 1);
			this._curindex = 1;
			this._pagecount = 1;
			this._netResManager.Clear(false);
		}

		/// <summary>
		/// 清除本地资源视图
		/// </summary>
		private void ClearLocalView() {
			// Hides the search views, the local manager and the local action labels. selectAllChk
			// is changed here only on the Invoke path, so on the UI thread the tab handlers set it
			// themselves.
			this._searchinfopanel.Visible = false;
			this._searchNetResManager.Visible = false;
			this._resManager.Visible = false;
			if (this.GetValidlHandle() && this.InvokeRequired) {
				this.Invoke(new MethodInvoker(() => {
					this.selectAllChk.Visible = false;
				}));
			}
			this.uploadBtn.Visible = false;
			this.synchronizationBtn.Visible = false;
			this.deleteBtn.Visible = false;
			this.hideBtn.Visible = false;
		}

		/// <summary>
		/// 设置分页控件
		/// </summary>
		public void SetPageControl(int count, int index) {
			// Ignored unless the local tab is being browsed, so local paging updates don't
			// overwrite the network tabs' page control.
			if (this._viewtype != ResourceViewType.LOCAL) {
				return;
			}

			this.pageCtrl.SetPage(count, index);
		}

		/// <summary>
		/// 获取章节ID集合
		/// </summary>
		private string GetChapterIds() {
			// Gathers the lowest-level chapter nodes of every page and joins their pid values with
			// commas. For example, pids 11, 12 and 12 give "11,12,12", because duplicates are
			// kept. No pages or nodes give "".
			var readerData = BookReaderManager.Instance.GetInterface<IReaderData>(this._readerbz, FileDefineService.ReaderDataSvr);
			List<Charpter> chapters = new List<Charpter>();
			foreach (int page in readerData.Pages) {
				Charpter[] cs = readerData.GetMinLevelNodes(page);
				if (cs.Count() > 0) {
					chapters.AddRange(cs);
				}
			}

			string chapterId = "";
			foreach (Charpter chapter in chapters) {
				if (chapterId.Length > 0) {
					chapterId = string.Format("{0},{1}", chapterId, chapter.pid);
				}
				else {
					chapterId = string.Format("{0}", chapter.pid);
				}
			}
			return chapterId;
		}

		/// <summary>
		/// 加载数据
		/// </summary>
		private void FillData(ResourceSearchResult rev) {
			// Re-invokes on the UI thread when needed, since the Task methods call it from their
			// own thread.
			if (this.GetValidlHandle() && this.InvokeRequired) {
				this.Invoke(new MethodInvoker(() => this.FillData(rev)));
				return;
			}
			// A null result or a zero count resets the paging to 1 of 1 and clears the list.
			if (rev == null) {
				this._netResManager.Resources = new List<ResourceSearchVo>();
				this.pageCtrl.SetPage(1, 1);
				this._curindex = 1;
				this._pagecount = 1;
				this._netResManager.Clear(true);
				return;
			}
			if (rev._APP_RESULT_COUNT == 0) {
				this.pageCtrl.SetPage(1, 1);
				this._curindex = 1;
				this._pagecount = 1;
				this._netResManager.Clear(true);
				return;
			}
			// Rounds up to whole pages. With a PageSize of 20, 45 results give 45 / 20 = 2 with
			// remainder 5, so 3 pages.
			int pCount = rev._APP_RESULT_COUNT / this._netResManager.PageSize;
			if (rev._APP_RESULT_COUNT % this._netResManager.PageSize > 0) {
				++pCount;
			}
			// The page control shows the page number the server returned. _curindex and _pagecount
			// keep it for restoring after a search.
			this.pageCtrl.SetPage(pCount, rev._APP_P_NO);
			List<ResourceSearchVo> resList = new List<ResourceSearchVo>();
			resList.AddRange(rev._APP_RESULT_LIST);
			this._netResManager.Resources = resList;
			this._curindex = rev._APP_P_NO;
			this._pagecount = pCount;
		}

		/// <summary>
		/// 重新加载视图数据
		/// </summary>
		public void Reload() {
			// Does nothing while searching or when a network tab is shown. For the local tab it
			// shows the drag-to-add hint if the current list is empty, and otherwise rebuilds the
			// list through ToLocalViewType.
			if (this._searching) {
				return;
			}
			if (this._viewtype == ResourceViewType.LOCAL) {
				if (this._resManager.Resources.Count == 0) {
					this.ToEmptyView(_resHelper.GetStringValue("frmResource.LocalResourceErrors", "当前没有资源，通过拖拽添加本地资源和在线资源。"));
					return;
				}

				this.ToLocalViewType();
				return;
			}
		}

		/// <summary>
		/// 填充搜索数据
		/// </summary>
		private void FillSearchData(ResourceSearchResult rev) {
			// Title prefix by search source. Cloud, favorites and local leave it empty, so their
			// title starts with the result text.
			string searchTitle = string.Empty;
			switch (this._searchtype) {
				case ResourceViewType.MYCLOUD:
					break;
				case ResourceViewType.MYFAVORITE:
					break;
				case ResourceViewType.PUBLIC:
					searchTitle = _resHelper.GetStringValue("Presourse", "教研组共享");
					break;
				case ResourceViewType.OTHER:
					searchTitle = _resHelper.GetStringValue("otherRes", "第三方资源");
					break;
				case ResourceViewType.SHARE:
					searchTitle = _resHelper.GetStringValue("privateRes", "共建共享资源");
					break;
				case ResourceViewType.LOCAL:
					break;
				default:
					break;
			}

			// A null result empties the search list and shows a zero-result title on page 1.
			if (rev == null) {
				List<ResourceSearchVo> searchList = new List<ResourceSearchVo>();
				this._searchNetResManager.Resources = searchList;
				this.pageCtrl.SetPage(1, 1);
				searchTitle = string.Format("{0}" + _resHelper.GetStringValue("frmResource.KeywordWordSearchTipsThree", "搜索结果共0条"), searchTitle);
				this._searchinfopanel.SetInfomation(searchTitle, "0");
				return;
			}
			// Same round-up as FillData. For example, 41 results with a PageSize of 20 give 3
			// pages.
			int pCount = rev._APP_RESULT_COUNT / this._searchNetResManager.PageSize;
			if (rev._APP_RESULT_COUNT % this._searchNetResManager.PageSize > 0) {
				++pCount;
			}
			List<ResourceSearchVo> resList = new List<ResourceSearchVo>();
			// A missing result list is treated as empty, so FillSearchData never adds null.
			if (rev._APP_RESULT_LIST != null) {
				resList.AddRange(rev._APP_RESULT_LIST);
			}
			this._searchNetResManager.Resources = resList;
			this.pageCtrl.SetPage(pCount, rev._APP_P_NO);
			// With the default strings, 45 share results produce the title "共建共享资源搜索结果共45条". The
			// count is also passed to the panel separately.
			searchTitle = string.Format("{0}" + _resHelper.GetStringValue("frmResource.KeywordWordSearchTipsFour", "搜索结果共") + "{1}" + _resHelper.GetStringValue("frmResource.KeywordWordSearchTipsFive", "条"), searchTitle, rev._APP_RESULT_COUNT);
			this._searchinfopanel.SetInfomation(searchTitle, rev._APP_RESULT_COUNT.ToString());
		}

		/// <summary>
		/// 设定到搜索状态的视图类型
		/// </summary>
		/// <param name="viewtype"></param>
		private void ToSearchType(ResourceViewType viewtype) {
			// Hides the local actions and all six tabs, since the search info panel takes the tab
			// row. It then gives the search manager the VisualType matching the source, the same
			// mapping the UpdateSurface methods use; LOCAL maps to TEACHNORMAL.
			this.selectAllChk.Visible = false;
			this.uploadBtn.Visible = false;
			this.synchronizationBtn.Visible = false;
			this.deleteBtn.Visible = false;
			this.hideBtn.Visible = false;
			this.localBtn.Visible = false;
			this.myYunBtn.Visible = false;
			this.myFavoriteBtn.Visible = false;
			this.teachingGroupBtn.Visible = false;
			this.otherBtn.Visible = false;
			this.shareBtn.Visible = false;
			this._searchinfopanel.Visible = true;
			switch (viewtype) {
				case ResourceViewType.MYCLOUD:
					this._searchNetResManager.VisualType = ManagerType.TEACHPRIVATE;
					break;
				case ResourceViewType.MYFAVORITE:
					this._searchNetResManager.VisualType = ManagerType.TEACHINGCOMMON;
					break;
				case ResourceViewType.PUBLIC:
					this._searchNetResManager.VisualType = ManagerType.TEACHSTAFFWORKSPACE;
					break;
				case ResourceViewType.OTHER:
					this._searchNetResManager.VisualType = ManagerType.PUBLIC;
					break;
				case ResourceViewType.SHARE:
					this._searchNetResManager.VisualType = ManagerType.WHOLEPUBLICWORKSPACE;
					break;
				case ResourceViewType.LOCAL:
					this._searchNetResManager.VisualType = ManagerType.TEACHNORMAL;
					break;
			}
		}

		/// <summary>
		/// 返回到本地资源
		/// <remarks>从搜索模式退出的方法</remarks>
		/// </summary>
		private void BackToLocalViewType() {
			// Selects the local tab again and restores either the saved empty message with 1 of 1
			// paging, or the grid with the local manager's own paging, then shows the local
			// actions.
			this.localBtn.Selected = true;
			if (this._selectedbtn != this.localBtn) {
				this._selectedbtn.Selected = false;
				this._selectedbtn = this.localBtn;
			}

			if (this._resManager.Resources.Count == 0) {
				this._infopanel.SetInfomation(this._beforesearchinfo, ErrorType.NORMAL, "");
				this.pageCtrl.SetPage(1, 1);
				this._infopanel.Visible = true;
				this._resManager.Visible = false;
			}
			else {
				this._infopanel.Visible = false;
				this._resManager.Visible = true;
				this.pageCtrl.SetPage(this._resManager.PageCount, this._resManager.CurrentPage);
			}
			this.selectAllChk.Visible = true;
			this.uploadBtn.Visible = true;
			this.synchronizationBtn.Visible = true;
			this.deleteBtn.Visible = true;
			this.hideBtn.Visible = true;
		}

		/// <summary>
		/// 返回到网络资源
		/// <remarks>从搜索模式退出的方法</remarks>
		/// </summary>
		private void BackToNetworkViewType() {
			// The search overwrote the page control, so the saved network page and count are put
			// back. In the empty case the saved message is shown again.
			if (this._netResManager.Resources.Count == 0) {
				this._infopanel.Visible = true;
				this._searchNetResManager.Visible = false;
				this._searchinfopanel.Visible = false;
				this._infopanel.SetInfomation(this._beforesearchinfo, ErrorType.NORMAL, "");
			}
			else {
				this._netResManager.Visible = true;
				this._searchNetResManager.Visible = false;
				this._searchinfopanel.Visible = false;
			}
			this.pageCtrl.SetPage(this._pagecount, this._curindex);
		}

		/// <summary>
		/// 导入视图数据
		/// </summary>
		public void ImportCompleted() {
			// Public entry for finished imports: syncs the page control with the local manager,
			// then reloads the local view unless searching.
			this.pageCtrl.SetPage(this._resManager.PageCount, this._resManager.CurrentPage);
			this.Reload();
		}

		/// <summary>
		/// In search mode, a page change hides the tab row again and reruns the saved keyword and
		/// source for the requested page. The VisualType comes from the popup's current ViewType,
		/// while the query uses the saved _searchtype.
		/// </summary>
		private void pageCtrl_PageChange(object sender, PageChangeArgs e) {
			if (this._searching) {
				this.ToSearchType(this._searchFrm.ViewType);
				this.SearchByKeyword(e.Index, this._keyword, this._searchtype);
				return;
			}

			// Local paging is done by the manager itself. Every network tab refetches the
			// requested page here on the UI thread, with the same filters as its Task method.
			if (this._viewtype == ResourceViewType.LOCAL) {
				this._resManager.CurrentPage = e.Index;
			}
			else {
				switch (this._viewtype) {
					case ResourceViewType.MYCLOUD:
						var rev = AldadexService.Instance.J4003(
							source: 1, index: e.Index,
							row: 20, content: "",
							tags: "",
							tree_ids: "",
							isShadow: "0",
							res_ids: "",
							jc_id: GlobalVariant.Instance.MbookAttribute.phase_id,
							jjlx_id: GlobalVariant.Instance.MbookAttribute.subject_id,
							jymf_id: GlobalVariant.Instance.MbookAttribute.fascicule_id,
							cbs_id: GlobalVariant.Instance.MbookAttribute.publisher_id,
							nj_id: GlobalVariant.Instance.MbookAttribute.grade_level_id);
						var dataToShow = this.AldadexDataToShowData(e.Index, rev);

						this.FillData(dataToShow);
						break;
					case ResourceViewType.MYFAVORITE:
						var rev1 = AldadexService.Instance.J4003(
						source: 4, index: e.Index,
							row: 20, content: "",
							tags: "",
							tree_ids: "",
							isShadow: "0",
							res_ids: "",
							jc_id: GlobalVariant.Instance.MbookAttribute.phase_id,
							jjlx_id: GlobalVariant.Instance.MbookAttribute.subject_id,
							jymf_id: GlobalVariant.Instance.MbookAttribute.fascicule_id,
							cbs_id: GlobalVariant.Instance.MbookAttribute.publisher_id,
							nj_id: GlobalVariant.Instance.MbookAttribute.grade_level_id);
						var dataToShow1 = this.AldadexDataToShowData(e.Index, rev1);
						this.FillData(dataToShow1);
						break;
					case ResourceViewType.PUBLIC:
						var rev2 = AldadexService.Instance.J4003(
							source: 2, index: e.Index,
							row: 20, content: "",
							tags: "",
							tree_ids: "",
							isShadow: "0",
							res_ids: "",
							jc_id: GlobalVariant.Instance.MbookAttribute.phase_id,
							jjlx_id: GlobalVariant.Instance.MbookAttribute.subject_id,
							jymf_id: GlobalVariant.Instance.MbookAttribute.fascicule_id,
							cbs_id: GlobalVariant.Instance.MbookAttribute.publisher_id,
							nj_id: GlobalVariant.Instance.MbookAttribute.grade_level_id);
						var dataToShow2 = this.AldadexDataToShowData(e.Index, rev2);
						this.FillData(dataToShow2);
						break;
					case ResourceViewType.SHARE:
						string isCheck_share = "0";
						// The share tab reads the school-resource checkbox here, so paging keeps
						// the filter the user chose.
						if (isXiaobenRes.Checked) {
							isCheck_share = "1";
						}
						else {
							isCheck_share = "0";
						}

						var rev3 = AldadexService.Instance.J4003(
							source: 3, index: e.Index,
							row: 20, content: "",
							tags: "",
							tree_ids: this.GetChapterIds(),
							isShadow: isCheck_share, // 0为查思享，1为查校本
							res_ids: "",
							jc_id: GlobalVariant.Instance.MbookAttribute.phase_id,
							jjlx_id: GlobalVariant.Instance.MbookAttribute.subject_id,
							jymf_id: GlobalVariant.Instance.MbookAttribute.fascicule_id,
							cbs_id: GlobalVariant.Instance.MbookAttribute.publisher_id,
							nj_id: GlobalVariant.Instance.MbookAttribute.grade_level_id,
							@class: Path.GetFileNameWithoutExtension(GlobalVariant.Instance.MbookAttribute.filename));
						var dataToShow3 = this.AldadexDataToShowData(e.Index, rev3);
						this.FillData(dataToShow3);
						break;
					case ResourceViewType.OTHER:
						var rev4 = ResourceSearchService.GetPublicResource(e.Index, 20, "", "", this.GetChapterIds(), GlobalVariant.Instance.MbookAttribute.publisher_id,
							GlobalVariant.Instance.MbookAttribute.grade_level_id, GlobalVariant.Instance.MbookAttribute.subject_id, "", "", "");
						this.FillData(rev4);
						break;
				}
				// After the refetch, the list or the no-resource message is shown depending on
				// whether the page came back empty.
				if (this._viewtype == ResourceViewType.MYCLOUD || this._viewtype == ResourceViewType.MYFAVORITE
					|| this._viewtype == ResourceViewType.PUBLIC || this._viewtype == ResourceViewType.OTHER || this._viewtype == ResourceViewType.SHARE) {
					if (this._netResManager.Resources.Count == 0) {
						this._infopanel.SetInfomation(_resHelper.GetStringValue("frmResource.NetworkResourceError", "当前没有对应的资源"), ErrorType.NORMAL, "");
						this._netResManager.Visible = false;
						this._infopanel.Visible = true;
						return;
					}
					this._infopanel.Visible = false;
					this._netResManager.Visible = true;
				}
			}
		}

		/// <summary>
		/// Keeps the page control centered when its width changes.
		/// </summary>
		private void pageCtrl_SizeChanged(object sender, EventArgs e) {
			this.AdjustPageControl();
		}

		/// <summary>
		/// Only records a timing marker when the form loads.
		/// </summary>
		private void FrmResource_Load(object sender, EventArgs e) {
			DorlaTo.Common.CharHelper.DebugHelper.PerformanceCounter("性能测试-显示资源中心窗体结束");
		}

		/// <summary>
		/// Unlike the other tabs, the local handler loads the view before ToRadio and resets
		/// select-all to unchecked. Each tab handler logs the time from watcher to the end of the
		/// switch.
		/// </summary>
		private void localBtn_MouseDown(object sender, MouseEventArgs e) {
			this.selectAllChk.Visible = true;
			this.selectAllChk.Checked = false;
			this.isXiaobenRes.Visible = false;
			var watcher = DateTime.Now;
			var localBtn = sender as CustomButton.TwoTypeButton;
			this.ToLocalViewType();
			this.ToRadio(localBtn);
			DorlaTo.Common.CharHelper.DebugHelper.PerformanceCounter("性能测试-我的资源打开耗时", watcher);
		}

		/// <summary>
		/// Shared order for network tabs: hide select-all and the school-resource box, clear the
		/// other tabs with ToRadio, then switch views and log the time taken.
		/// </summary>
		private void myYunBtn_MouseDown(object sender, MouseEventArgs e) {
			this.selectAllChk.Visible = false;
			this.isXiaobenRes.Visible = false;
			var watcher = DateTime.Now;
			var localBtn = sender as CustomButton.TwoTypeButton;
			this.ToRadio(localBtn);
			this.ToMyCloudViewType();
			DorlaTo.Common.CharHelper.DebugHelper.PerformanceCounter("性能测试-我的资源打开耗时", watcher);
		}

		/// <summary>
		/// Same as the my-cloud handler for the favorites tab.
		/// </summary>
		private void myFavoriteBtn_MouseDown(object sender, MouseEventArgs e) {
			this.selectAllChk.Visible = false;
			this.isXiaobenRes.Visible = false;
			var watcher = DateTime.Now;
			var localBtn = sender as CustomButton.TwoTypeButton;
			this.ToRadio(localBtn);
			this.ToMyFavoriteViewType();
			DorlaTo.Common.CharHelper.DebugHelper.PerformanceCounter("性能测试-我的资源打开耗时", watcher);
		}

		/// <summary>
		/// Same as the my-cloud handler for the teaching group tab. FrmResource_Shown also calls it
		/// with null args.
		/// </summary>
		private void teachingGroup_MouseDown(object sender, MouseEventArgs e) {
			this.selectAllChk.Visible = false;
			this.isXiaobenRes.Visible = false;
			var watcher = DateTime.Now;
			var localBtn = sender as CustomButton.TwoTypeButton;
			this.ToRadio(localBtn);
			this.ToTeachingGroupViewType();
			DorlaTo.Common.CharHelper.DebugHelper.PerformanceCounter("性能测试-公共资源打开耗时", watcher);
		}

		/// <summary>
		/// Same as the my-cloud handler for the share tab.
		/// </summary>
		private void shareBtn_MouseDown(object sender, MouseEventArgs e) {
			this.selectAllChk.Visible = false;
			this.isXiaobenRes.Visible = false;
			var watcher = DateTime.Now;
			var localBtn = sender as CustomButton.TwoTypeButton;
			this.ToRadio(localBtn);
			this.ToShareViewType();
			DorlaTo.Common.CharHelper.DebugHelper.PerformanceCounter("性能测试-共建共享资源打开耗时", watcher);
		}

		/// <summary>
		/// Same as the my-cloud handler for the third-party tab.
		/// </summary>
		private void otherBtn_MouseDown(object sender, MouseEventArgs e) {
			this.selectAllChk.Visible = false;
			this.isXiaobenRes.Visible = false;
			var watcher = DateTime.Now;
			var localBtn = sender as CustomButton.TwoTypeButton;
			this.ToRadio(localBtn);
			this.ToPublicViewType();
			DorlaTo.Common.CharHelper.DebugHelper.PerformanceCounter("性能测试-第三方资源打开耗时", watcher);
		}

		/// <summary>
		/// The label flips between the localized hide and show strings, and DisplayResources is
		/// called on every click whichever text it showed.
		/// </summary>
		private void hideBtn_MouseDown(object sender, MouseEventArgs e) {
			if (this.hideBtn.Text == _resHelper.GetStringValue("frmResource.hideBtn.Text", "隐藏")) {
				this.hideBtn.Text = _resHelper.GetStringValue("frmResource.hideBtnDisplay.Text", "显示");
			}
			else if (this.hideBtn.Text == _resHelper.GetStringValue("frmResource.hideBtnDisplay.Text", "显示")) {
				this.hideBtn.Text = _resHelper.GetStringValue("frmResource.hideBtn.Text", "隐藏");
			}

			this._service.DisplayResources(this._readerbz);
		}

		/// <summary>
		/// Nothing happens when no resource is selected. After deleting, the paging and the local
		/// list are refreshed.
		/// </summary>
		private void deleteBtn_MouseDown(object sender, MouseEventArgs e) {
			var selectedResource = this._resManager.GetSelectedResource();
			if (selectedResource.Count == 0) {
				return;
			}
			this._service.DeleteResource(this._readerbz, selectedResource);
			this.pageCtrl.SetPage(this._resManager.PageCount, this._resManager.CurrentPage);
			this.ToLocalViewType();
		}

		/// <summary>
		/// Uploads the selected local resources through ReaderService; nothing happens when none
		/// are selected.
		/// </summary>
		private void uploadBtn_MouseDown(object sender, MouseEventArgs e) {
			var selectedResource = this._resManager.GetSelectedResource();
			if (selectedResource.Count == 0) {
				return;
			}
			this._service.UploadResource_Aldadex(this._readerbz, selectedResource);
		}

		/// <summary>
		/// Applies the box state to every local resource. resManager_SelectedAll updates the box
		/// the other way.
		/// </summary>
		private void selectAllChk_CheckChanged(object sender, EventArgs e) {
			this._resManager.SelectedAllResource(this.selectAllChk.Checked);
		}

		/// <summary>
		/// Enters search mode on page 1 with the source chosen in the popup, and saves the keyword
		/// and source for later page changes.
		/// </summary>
		private void searchBtn_MouseDown(object sender, MouseEventArgs e) {
			// 关键字检索为空将不搜索
			if (this.searchBox.Keywrod.Length == 0) {
				return;
			}

			this._searching = true;
			this._searchtype = this._searchFrm.ViewType;
			this._keyword = this.searchBox.Keywrod;
			this.ToSearchType(this._searchFrm.ViewType);
			this.SearchByKeyword(1, this.searchBox.Keywrod, this._searchFrm.ViewType);
		}

		/// <summary>
		/// Hovering the button or box cancels any pending hide, creates the popup on first use, and
		/// shows it just below the search box in screen coordinates.
		/// </summary>
		private void searchBtn_MouseEnter(object sender, EventArgs e) {
			this._dispschfrm = true;
			this._timer.Enabled = false;
			this._timer.Stop();
			if (this._searchFrm == null) {
				this._searchFrm = new frmResSearch_aldadexzymy();
				this._searchFrm.MouseEnter += this.searchFrm_MouseEnter;
				this._searchFrm.MouseLeave += this.searchFrm_MouseLeave;
			}
			if (!this._searchFrm.Visible) {
				System.Drawing.Point p = this.PointToScreen(this.searchBox.Location);
				this._searchFrm.Show(this);
				this._searchFrm.Location = new System.Drawing.Point(p.X, p.Y + this.searchBox.Height);
			}
		}

		/// <summary>
		/// Leaving starts the hide countdown instead of hiding at once, so the pointer can move
		/// onto the popup.
		/// </summary>
		private void searchBtn_MouseLeave(object sender, EventArgs e) {
			this._dispschfrm = false;
			this.StartTimer();
		}

		/// <summary>
		/// Same hover handling as searchBtn_MouseEnter.
		/// </summary>
		private void searchBox_MouseEnter(object sender, EventArgs e) {
			this._dispschfrm = true;
			this._timer.Enabled = false;
			this._timer.Stop();
			if (this._searchFrm == null) {
				this._searchFrm = new frmResSearch_aldadexzymy();
				this._searchFrm.MouseEnter += this.searchFrm_MouseEnter;
				this._searchFrm.MouseLeave += this.searchFrm_MouseLeave;
			}
			if (!this._searchFrm.Visible) {
				System.Drawing.Point p = this.PointToScreen(this.searchBox.Location);
				this._searchFrm.Show(this);
				this._searchFrm.Location = new System.Drawing.Point(p.X, p.Y + this.searchBox.Height);
			}
		}

		/// <summary>
		/// Leaving the popup starts the same countdown as leaving the box or button.
		/// </summary>
		private void searchFrm_MouseLeave(object sender, EventArgs e) {
			this._dispschfrm = false;
			this.StartTimer();
		}

		/// <summary>
		/// Entering the popup cancels the pending hide.
		/// </summary>
		private void searchFrm_MouseEnter(object sender, EventArgs e) {
			this._dispschfrm = true;
			this._timer.Enabled = false;
			this._timer.Stop();
		}

		/// <summary>
		/// Leaving the search box starts the hide countdown.
		/// </summary>
		private void searchBox_MouseLeave(object sender, EventArgs e) {
			this._dispschfrm = false;
			this.StartTimer();
		}

		/// <summary>
		/// Stops the timer that fired, so each countdown hides at most once. The popup hides only
		/// if the pointer has not come back.
		/// </summary>
		private void timer_Tick(object sender, EventArgs e) {
			(sender as System.Windows.Forms.Timer).Enabled = false;
			(sender as System.Windows.Forms.Timer).Stop();
			if (!this._dispschfrm) {
				this._searchFrm.Visible = false;
			}
		}

		/// <summary>
		/// Rebuilds the local list after an import with the same "resource" filter as
		/// ToLocalViewType. The page control is updated only when the local tab is shown.
		/// </summary>
		private void service_ImportCompleted(object sender, EventArgs e) {
			var rev = this._service.QureyLocalResources(this._readerbz, this._commidity);
			rev = rev.Where(i => i.res_format == "resource").ToList();
			List<ResourceVo> resList = this._service.ConvertToVo(rev);
			this._resManager.Resources = resList;
			this._resManager.RefreshGrid();
			this.SetPageControl(this._resManager.PageCount, this._resManager.CurrentPage);
			this.Reload();
		}

		/// <summary>
		/// Mirrors the manager's select-all state into the checkbox.
		/// </summary>
		private void resManager_SelectedAll(object sender, Argment.SelectedAllArgs e) {
			if (e.SelectedAll) {
				this.selectAllChk.Checked = true;
			}
			else {
				this.selectAllChk.Checked = false;
			}
		}

		/// <summary>
		/// 显示事件发生后，重新计算分页控件显示位置
		/// </summary>
		private void pageCtrl_VisibleChanged(object sender, EventArgs e) {
			// Each visibility change starts its own 100 ms one-shot timer, which tmptimer_Tick
			// stops and disposes.
			Timer tmptimer = new Timer();
			tmptimer.Interval = 100;
			tmptimer.Tick += this.tmptimer_Tick;
			tmptimer.Start();
		}

		/// <summary>
		/// Repaints the form, then reads the current count and index, applies a temporary page
		/// state and reapplies the saved values to the page control before disposing the timer.
		/// </summary>
		private void tmptimer_Tick(object sender, EventArgs e) {
			this.Refresh();
			System.Windows.Forms.Timer c = sender as Timer;
			int index = this.pageCtrl.Index;
			int count = this.pageCtrl.Count;
			this.pageCtrl.SetPage(9, 3);
			this.pageCtrl.SetPage(count, index);
			c.Stop();
			c.Enabled = false;
			c.Dispose();
		}

		/// <summary>
		/// The preview type follows _searchtype while searching and _viewtype otherwise. PUBLIC and
		/// OTHER map to TEACHING, and SHARE and every other value keep TEACHWORKSPACE.
		/// </summary>
		private void netResManager_PreViewEvent(object sender, DorlaTo.ModelService.ServiceEventArgs.PreViewEventArgs e) {
			FrmPreView preViewFrm = new FrmPreView(this._readerbz);
			ResourceSearchType type = ResourceSearchType.TEACHWORKSPACE;
			if (this._searching) {
				switch (this._searchtype) {
					case ResourceViewType.PUBLIC:
						type = ResourceSearchType.TEACHING;
						break;
					case ResourceViewType.OTHER:
						type = ResourceSearchType.TEACHING;
						break;
					case ResourceViewType.SHARE:
						type = ResourceSearchType.TEACHWORKSPACE;
						break;
					default:
						break;
				}
			}
			else {
				switch (this._viewtype) {
					case ResourceViewType.OTHER:
						type = ResourceSearchType.TEACHING;
						break;
					case ResourceViewType.SHARE:
						type = ResourceSearchType.TEACHWORKSPACE;
						break;
					case ResourceViewType.PUBLIC:
						type = ResourceSearchType.TEACHING;
						break;
					default:
						break;
				}
			}
			ResourceDownloadInfo info = new ResourceDownloadInfo();
			info.type = type;
			info.vo = e.Resource.vo;
			preViewFrm.Resource = info;
			preViewFrm.FormClosed += this.preViewFrm_FormClosed;
			preViewFrm.Text = info.vo.title;
			preViewFrm.StartPosition = FormStartPosition.CenterScreen;
			preViewFrm.Show();
			// If any earlier preview in the global list is in the Normal state, the new one opens
			// minimized.
			bool isHasMin = false;
			for (int i = 0; i < GlobalVariant.Instance.PreViewList.Count; i++) {
				if (((FrmPreView)(GlobalVariant.Instance.PreViewList[i])).WindowState == FormWindowState.Normal) {
					isHasMin = true;
					break;
				}
			}
			if (isHasMin) {
				preViewFrm.WindowState = FormWindowState.Minimized;
			}
			// The preview stays in the global list until preViewFrm_FormClosed removes and
			// disposes it.
			GlobalVariant.Instance.PreViewList.Add(preViewFrm);
			// Third-party resources and the other sources use different download calls. The choice
			// follows the search source in search mode and the browsing view type otherwise.
			if ((this._searching ? this._searchtype : this._viewtype) == ResourceViewType.OTHER) {
				preViewFrm.DownloadResFile();
			}
			else {
				preViewFrm.DownloadResFile_Wx();
			}
		}

		private void resManager_ManageResource(object sender, Argment.ManageResourceArgs e) {
			// Opens the modal info dialog. The upload mode comes from the user config: any value
			// other than "private" means PUBLIC.
			ResourceInfoDlg dlg = new ResourceInfoDlg(e.Resource, this._commidity.MultimediaBookModel.commidity);
			UploadType type = UploadType.PRIVATE;
			if (GlobalVariant.Instance.UserConfig.UploadType != "private") {
				type = UploadType.PUBLIC;
			}

			dlg.SetUploadConfig(type);
			dlg.Save += this.ManagerDialog_Save;
			dlg.ShowDialog();

			// The dialog's Result picks the action once it closes. SAVE does nothing here because
			// ManagerDialog_Save already handled it while the dialog was open.
			ResourceOprate oprateType = dlg.Result;
			switch (oprateType) {
				case ResourceOprate.OPEN:
					this._readBookSvr.OpenResource(e.Resource);
					break;

				case ResourceOprate.UPLOAD:
					// A changed upload mode is saved back to the user config before the share type
					// is chosen from it.
					this._readBookSvr.UpdateResource(e.Resource);
					string setUploadType = "private";
					if (dlg.GetUploadConfig() != UploadType.PRIVATE) {
						setUploadType = "public";
					}
					if (GlobalVariant.Instance.UserConfig.UploadType != setUploadType) {
						GlobalVariant.Instance.UserConfig.UploadType = setUploadType;
						MyApp.Facade.DaoLayer().CreateUserConfigDao().SaveUserConfig(GlobalVariant.Instance.UserConfig);
					}
					int shareType = 3; // 全体
					if (GlobalVariant.Instance.UserConfig.UploadType == "private") {
						shareType = 4; // 私人
					}
					IReaderData readerData = BookReaderManager.Instance.GetInterface<IReaderData>(this._readerbz, FileDefineService.ReaderDataSvr);
					// The resource's first chapter by indexId supplies the chapter id and name.
					// With no chapter, the method returns and nothing is uploaded.
					int indexId = dlg.Resource.indexId;
					Charpter[] cs = readerData.GetCharpter(indexId, false, false);
					if (cs.Length == 0) {
						return;
					}
					Charpter c = cs[0];
					dlg.Resource.chapterId = c.pid;
					dlg.Resource.chapterName = c.NodeName;
					this._readBookSvr.UploadResourceNew(dlg.Resource, shareType, dlg.Resource.userPlatformId,
						GlobalVariant.Instance.User.org_id, GlobalVariant.Instance.MbookAttribute.grade_level_id,
						GlobalVariant.Instance.MbookAttribute.subject_id, GlobalVariant.Instance.MbookAttribute.phase_id,
						true);
					break;

				case ResourceOprate.DELETE:
					// Same follow-up as the delete label: refresh the paging, then reload the
					// local list.
					this._service.DeleteResource(this._readerbz, e.Resource);
					this.pageCtrl.SetPage(this._resManager.PageCount, this._resManager.CurrentPage);
					this.ToLocalViewType();
					break;
				case ResourceOprate.SAVE:
					break;
				default:
					break;
			}
		}

		/// <summary>
		/// 打开云端资源同步对话框
		/// </summary>
		private void synchronizationBtn_MouseDown(object sender, MouseEventArgs e) {
			// Modal sync dialog built from the chapter list, the book model and the reader key.
			FrmSynchronizationDlg dlg = new FrmSynchronizationDlg(this._chapters,this._commidity.MultimediaBookModel.commidity_book,this._readerbz);
			dlg.ShowDialog();
		}

		private void resManager_SelectedResource(object sender, Argment.SelectedResourceArgs e) {
			// Forwards a grid selection to ReaderService for this reader.
			this._service.SelectResource(this._readerbz, e.Resource);
		}

		private void preViewFrm_FormClosed(object sender, FormClosedEventArgs e) {
			// Removes the closed preview from the global list and disposes it.
			GlobalVariant.Instance.PreViewList.Remove(sender);
			(sender as FrmPreView).Dispose();
		}

		private void ManagerDialog_Save(object sender, Argment.ResourceVoArgs e) {
			// Saves edits made in the info dialog while it is still open.
			this._readBookSvr.UpdateResource(e.Resource);
		}

		private void _searchinfopanel_Back(object sender, EventArgs e) {
			// Leaves search mode, shows all six tabs again and returns to the view _viewtype
			// names. All network tabs share BackToNetworkViewType. The elapsed time is then logged
			// as minutes, seconds and milliseconds.
			TimeSpan start = new TimeSpan(DateTime.Now.Ticks);
			this._searching = false;
			this._infopanel.Visible = false;
			this._searchinfopanel.Visible = false;
			this.myYunBtn.Visible = true;
			this.myFavoriteBtn.Visible = true;
			this.localBtn.Visible = true;
			this.teachingGroupBtn.Visible = true;
			this.shareBtn.Visible = true;
			this._searchNetResManager.Visible = false;
			this.otherBtn.Visible = true;
			if (DorlaTo.Common.Global.GlobalVariant.Instance.ProductProject.BranchType == BranchType.JIAYUAN) {
				this.shareBtn.Visible = true;
			}
			switch (this._viewtype) {
				case ResourceViewType.LOCAL:
					this.BackToLocalViewType();
					break;

				case ResourceViewType.MYCLOUD:
					this.BackToNetworkViewType();
					break;

				case ResourceViewType.MYFAVORITE:
					this.BackToNetworkViewType();
					break;

				case ResourceViewType.PUBLIC:
					this.BackToNetworkViewType();
					break;

				case ResourceViewType.OTHER:
					this.BackToNetworkViewType();
					break;

				case ResourceViewType.SHARE:
					this.BackToNetworkViewType();
					break;

				default:
					break;
			}
			this._searchinfopanel.Visible = false;

			TimeSpan end = new TimeSpan(DateTime.Now.Ticks);
			this._logger.Info("阅读关键字搜索返回花费时间：" + end.Subtract(start).Minutes + "分:" + end.Subtract(start).Seconds + "秒:" + end.Subtract(start).Milliseconds + "毫秒");
		}

		private void dlg_MediaTypeChanged(object sender, DorlaTo.Read.View.MediatypeChangedArgs e) {
			// A new media type is saved for later searches. If search results are shown, the
			// search reruns on page 1 with the box text and the popup's source.
			this._mediatype = e.Dic;
			this.listCmb.Mediatype = e.Dic;
			if (this._searchinfopanel.Visible) {
				this.SearchByKeyword(1, this.searchBox.Keywrod, this._searchFrm.ViewType);
			}
		}

		/// <summary>
		/// 搜索视图
		/// </summary>
		private void SearchByKeyword(int index, string keyword, ResourceViewType searchType) {
			// Builds a comma list of media type names. For "其他", other is "1" and the list holds
			// the child names of every "267" entry not named "其他". For any other choice it holds
			// the selected entry's child names. For example, children mp4 and avi give "mp4,avi"
			// once the trailing comma is removed.
			ResourceSearchResult rev = null;
			var cmbid = this.listCmb.Mediatype.id;
			string checkCmbid = cmbid.ToString();

			string mediatype = "";
			string other = "";
			if (this.listCmb.Mediatype.dic_name == "其他") {
				other = "1";
				var fiterchilds = DalSysdic.GetChild("267");
				foreach (var child in fiterchilds) {
					if (child.dic_name != "其他") {
						var sysdicEntrys = DorlaTo.Common.SysDicHelper.SysDicHelper.GetChild(child.id);
						foreach (var item in sysdicEntrys) {
							mediatype = mediatype + item.dic_name + ",";
						}
					}
				}
			}
			else {
				var fiterchilds = DorlaTo.Common.SysDicHelper.SysDicHelper.GetChild(this.listCmb.Mediatype.id);
				foreach (var child in fiterchilds) {
					mediatype = mediatype + child.dic_name + ",";
				}
			}
			if (!string.IsNullOrEmpty(mediatype)) {
				mediatype = mediatype.Remove(mediatype.Length - 1);
			}
			var isShadow = "0";
			string searchtext = "";

			// The Aldadex sources send the type list as content and the keyword as tags. The
			// third-party source sends the keyword and the selected entry's id as a string to
			// GetPublicResource instead. searchtext is used only in the no-result message.
			switch (searchType) {
				case ResourceViewType.MYCLOUD:
					searchtext = "我的云盘";
					var rev2 = AldadexService.Instance.J4003(
						source: 1, index: index,
						row: 20, content: mediatype,
						tags: keyword,
						tree_ids: "",
						isShadow: isShadow,
						res_ids: "",
						jc_id: GlobalVariant.Instance.MbookAttribute.phase_id,
						jjlx_id: GlobalVariant.Instance.MbookAttribute.subject_id,
						jymf_id: GlobalVariant.Instance.MbookAttribute.fascicule_id,
						cbs_id: GlobalVariant.Instance.MbookAttribute.publisher_id,
						nj_id: GlobalVariant.Instance.MbookAttribute.grade_level_id, @class: "", other: other);
					var dataToShow = this.AldadexDataToShowData(index, rev2);
					this.FillSearchData(dataToShow);
					break;
				case ResourceViewType.MYFAVORITE:
					searchtext = "我的收藏";
					var rev3 = AldadexService.Instance.J4003(
						source: 4, index: index,
							row: 20, content: mediatype,
							tags: keyword,
							tree_ids: "",
							isShadow: isShadow,
							res_ids: "",
							jc_id: GlobalVariant.Instance.MbookAttribute.phase_id,
							jjlx_id: GlobalVariant.Instance.MbookAttribute.subject_id,
							jymf_id: GlobalVariant.Instance.MbookAttribute.fascicule_id,
							cbs_id: GlobalVariant.Instance.MbookAttribute.publisher_id,
							nj_id: GlobalVariant.Instance.MbookAttribute.grade_level_id, @class: "", other: other);
					var dataToShow1 = this.AldadexDataToShowData(index, rev3);
					this.FillSearchData(dataToShow1);
					break;
				case ResourceViewType.PUBLIC:
					searchtext = "教研组资源";
					var rev4 = AldadexService.Instance.J4003(
						source: 2, index: index,
							row: 20, content: mediatype,
							tags: keyword,
							tree_ids: "",
							isShadow: isShadow,
							res_ids: "",
							jc_id: GlobalVariant.Instance.MbookAttribute.phase_id,
							jjlx_id: GlobalVariant.Instance.MbookAttribute.subject_id,
							jymf_id: GlobalVariant.Instance.MbookAttribute.fascicule_id,
							cbs_id: GlobalVariant.Instance.MbookAttribute.publisher_id,
							nj_id: GlobalVariant.Instance.MbookAttribute.grade_level_id, @class: "", other: other);
					var dataToShow2 = this.AldadexDataToShowData(index, rev4);
					this.FillSearchData(dataToShow2);
					break;
				case ResourceViewType.OTHER:
					searchtext = "第三方资源";
					rev = ResourceSearchService.GetPublicResource(index, 20, "", keyword, "", "", "", "", "", checkCmbid, "");
					this.FillSearchData(rev);
					break;
				case ResourceViewType.SHARE:
					searchtext = "共建共享资源";
					var rev5 = AldadexService.Instance.J4003(
						source: 3, index: index,
							row: 20, content: mediatype,
							tags: keyword,
							tree_ids: "",
							isShadow: isShadow,
							res_ids: "",
							jc_id: GlobalVariant.Instance.MbookAttribute.phase_id,
							jjlx_id: GlobalVariant.Instance.MbookAttribute.subject_id,
							jymf_id: GlobalVariant.Instance.MbookAttribute.fascicule_id,
							cbs_id: GlobalVariant.Instance.MbookAttribute.publisher_id,
							nj_id: GlobalVariant.Instance.MbookAttribute.grade_level_id,
							@class: Path.GetFileNameWithoutExtension(DorlaTo.Common.Global.GlobalVariant.Instance.MbookAttribute.filename), other: other);
					var dataToShow3 = this.AldadexDataToShowData(index, rev5);
					this.FillSearchData(dataToShow3);
					break;
				default:
					break;
			}

			// No results hides every list and shows the keyword message, with the keyword placed
			// in {0}.
			if (this._searchNetResManager.Resources.Count == 0) {

				this._resManager.Visible = false;
				this._netResManager.Visible = false;
				this._searchNetResManager.Visible = false;
				this._infopanel.Visible = true;
				this._infopanel.SetInfomation(string.Format(_resHelper.GetStringValue("frmResource.KeywordWordSearchTipsOne", "Hi,您目前在" + searchtext + "搜索关键字") + "\"{0}\"," + _resHelper.GetStringValue("frmResource.KeywordWordSearchTipsTwo", "共找到0个内容"), keyword), ErrorType.KEYWORD, keyword);
				return;
			}

			// Shows the search list and sets its bounds again to the shared resource area.
			this._resManager.Visible = false;
			this._netResManager.Visible = false;
			this._searchNetResManager.Visible = true;
			this._infopanel.Visible = false;
			this._searchNetResManager.Size = new System.Drawing.Size(this.Width - 30, this.Height - 196);
			this._searchNetResManager.Location = new System.Drawing.Point(15, 87);
		}

		/// <summary>
		/// Closing on deactivation means each listBtn click builds a fresh popup.
		/// </summary>
		private void dlg_Deactivate(object sender, EventArgs e) {
			(sender as Form).Close();
		}

		/// <summary>
		/// 资源文件刷新
		/// </summary>
		private static CharHelper.StringDataHelper ResHelper {
			// Creates the helper on first use after startup or after ResHelper_Dispose has set it
			// to null.
			get {
				if (_resHelper == null) {
					_resHelper = new CharHelper.StringDataHelper("frmResource");
				}

				return _resHelper;
			}
		}

		/// <summary>
		/// 资源文件释放
		/// </summary>
		private static void ResHelper_Dispose() {
			// _resHelper is static and shared by every instance of this window. Closing the last
			// open window disposes it and sets it to null, and the ResHelper getter creates a new
			// one lazily on its next use.
			if (_resHelper != null) {
				_resHelper.Dispose();
			}
			_resHelper = null;
		}

		/// <summary>
		/// Converts a J4003 reply into the shape FillData and FillSearchData expect. A null reply
		/// gives an empty result whose count is the int default of 0, so FillData resets the
		/// paging.
		/// </summary>
		private ResourceSearchResult AldadexDataToShowData(int index, AldadexResModel aldadexResModel) {
			ResourceSearchResult rev = new ResourceSearchResult();
			List<ResourceSearchVo> lv = new List<ResourceSearchVo>();
			if (aldadexResModel != null) {
				foreach (var item in aldadexResModel.Resource) {
					ResourceSearchVo vo = new ResourceSearchVo();
					vo.resource_id = item.Resource_id;
					vo.title = item.Name;
					vo.DownLoadUrl = item.Download_Url;
					vo.type_content = item.Res_Type_First_Name;
					vo.shiper = item.Uploader_Org_Name;
					// The format is the text after the last dot of the name. For example,
					// "lesson.plan.pptx" gives "pptx", a name with no dot gives the whole name,
					// and a null name gives "".
					if (item.Name == null) {
						vo.format_name = "";
					}
					else {
						string[] strArr = item.Name.Split('.');
						vo.format_name = strArr[strArr.Length - 1];
					}
					lv.Add(vo);
				}
				// The opt code holds the requested page index. Count, page number and row size are
				// converted with Convert.ToInt32 from the reply's page block.
				rev._APP_RESULT_OPT_CODE = index;
				rev._APP_RESULT_COUNT = Convert.ToInt32(aldadexResModel.Page._APP_RESULT_COUNT);
				rev._APP_P_NO = Convert.ToInt32(aldadexResModel.Page._APP_P_NO);
				rev._APP_P_ROW_SIZE = Convert.ToInt32(aldadexResModel.Page._APP_P_ROW_SIZE);
				rev._APP_RESULT_LIST = lv.ToArray();
			}
			return rev;
		}

		private void isXiaobenRes_CheckChanged(object sender, EventArgs e) {
			// Checking or unchecking the box switches to the share tab and clears it, like
			// ToShareViewType.
			if (this._selectedbtn != this.shareBtn) {
				this._selectedbtn.Selected = false;
				this._selectedbtn = this.shareBtn;
				this.shareBtn.Selected = true;
			}
			this._infopanel.Visible = false;
			this._netResManager.VisualType = ManagerType.WHOLEPUBLICWORKSPACE;
			this._viewtype = ResourceViewType.SHARE;
			this.ClearView();
			// The share fetch runs here, inline, with the checkbox's isShadow value, unless a share
			// fetch has already set the flag.
			if (this._isTaskShare) {
				return;
			}

			this._isTaskShare = true;
			string isCheck_share = "0";
			if (isXiaobenRes.Checked) {
				isCheck_share = "1";
			}
			else {
				isCheck_share = "0";
			}
			var rev = AldadexService.Instance.J4003(
				source: 3, index: 1,
				row: 20, content: "",
				tags: "",
				tree_ids: this.GetChapterIds(),
				isShadow: isCheck_share,
				res_ids: "",
				jc_id: GlobalVariant.Instance.MbookAttribute.phase_id,
				jjlx_id: GlobalVariant.Instance.MbookAttribute.subject_id,
				jymf_id: GlobalVariant.Instance.MbookAttribute.fascicule_id,
				cbs_id: GlobalVariant.Instance.MbookAttribute.publisher_id,
				nj_id: GlobalVariant.Instance.MbookAttribute.grade_level_id);
			var rev1 = AldadexDataToShowData(1, rev);
			if (this._selectedbtn == this.shareBtn) {
				this.FillData(rev1);
				this.UpdateSurfaceShare();
			}
			this._isTaskShare = false;
		}

		/// <summary>
		/// 清理所有正在使用的资源
		/// </summary>
		protected override void Dispose(bool disposing) {
			// Removes the handlers again, since Dispose can run without FormClosed, then releases
			// designer components and the base form.
			this.UnRegistor();
			if (disposing && (this.components != null)) {
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Container for the designer-created image buttons, released in Dispose.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private DorlaTo.Read.Controls.CustomPageControls.ReaderPageCtrl pageCtrl;
		private DorlaTo.Read.Controls.CustomButton.TwoTypeButton localBtn;
		private DorlaTo.Read.Controls.CustomButton.TwoTypeButton teachingGroupBtn;
		private DorlaTo.Read.Controls.CustomButton.TwoTypeButton otherBtn;
		private DorlaTo.Read.Controls.CustomButton.TwoTypeButton shareBtn;
		private DorlaTo.Read.Controls.CustomCheckBox.CheckBox selectAllChk;
		/// <summary>
		/// The hide, delete, upload and sync actions are plain Labels that act as buttons through
		/// MouseDown handlers wired in Registor.
		/// </summary>
		private System.Windows.Forms.Label hideBtn;
		private System.Windows.Forms.Label deleteBtn;
		private System.Windows.Forms.Label uploadBtn;
		private DorlaTo.Read.Controls.CustomTextBox searchBox;
		private DorlaTo.Read.Controls.CustomButton.ThreeTypeButton searchBtn;
		private System.Windows.Forms.Label synchronizationBtn;
		private DorlaTo.Read.Controls.ComboxEx listCmb;
		private DorlaTo.Read.Controls.CustomButton.ThreeTypeButton listBtn;
		private DorlaTo.Read.Controls.CustomButton.TwoTypeButton myYunBtn;
		private DorlaTo.Read.Controls.CustomButton.TwoTypeButton myFavoriteBtn;
		/// <summary>
		/// Hidden by default in the designer, and every tab handler hides it again. Its
		/// CheckChanged handler is wired in InitializeComponent, not in Registor.
		/// </summary>
		private DorlaTo.Read.Controls.CustomCheckBox.CheckBox isXiaobenRes;

		/// <summary>
		/// 设计器支持所需的方法
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			this.pageCtrl = new DorlaTo.Read.Controls.CustomPageControls.ReaderPageCtrl();
			this.localBtn = new DorlaTo.Read.Controls.CustomButton.TwoTypeButton(this.components);
			this.teachingGroupBtn = new DorlaTo.Read.Controls.CustomButton.TwoTypeButton(this.components);
			this.otherBtn = new DorlaTo.Read.Controls.CustomButton.TwoTypeButton(this.components);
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
			this.myYunBtn = new DorlaTo.Read.Controls.CustomButton.TwoTypeButton(this.components);
			this.myFavoriteBtn = new DorlaTo.Read.Controls.CustomButton.TwoTypeButton(this.components);
			this.isXiaobenRes = new DorlaTo.Read.Controls.CustomCheckBox.CheckBox();
			((System.ComponentModel.ISupportInitialize)(this.closeBtn)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.localBtn)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.teachingGroupBtn)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.otherBtn)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.shareBtn)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.searchBtn)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.listBtn)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.myYunBtn)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.myFavoriteBtn)).BeginInit();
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
			this.localBtn.Label = "本地资源";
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
			// teachingGroupBtn
			// 
			this.teachingGroupBtn.BackColor = System.Drawing.Color.Transparent;
			this.teachingGroupBtn.DisplayUnderline = true;
			this.teachingGroupBtn.GroupId = "1";
			this.teachingGroupBtn.Label = "教研组共享";
			this.teachingGroupBtn.Location = new System.Drawing.Point(221, 41);
			this.teachingGroupBtn.Margin = new System.Windows.Forms.Padding(2);
			this.teachingGroupBtn.Name = "teachingGroupBtn";
			this.teachingGroupBtn.NormalImage = null;
			this.teachingGroupBtn.Selected = false;
			this.teachingGroupBtn.SelectedImage = null;
			this.teachingGroupBtn.Size = new System.Drawing.Size(80, 30);
			this.teachingGroupBtn.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.teachingGroupBtn.TabIndex = 11;
			this.teachingGroupBtn.TabStop = false;
			// 
			// otherBtn
			// 
			this.otherBtn.BackColor = System.Drawing.Color.Transparent;
			this.otherBtn.DisplayUnderline = true;
			this.otherBtn.GroupId = "1";
			this.otherBtn.Label = "第三方资源";
			this.otherBtn.Location = new System.Drawing.Point(396, 41);
			this.otherBtn.Margin = new System.Windows.Forms.Padding(2);
			this.otherBtn.Name = "otherBtn";
			this.otherBtn.NormalImage = null;
			this.otherBtn.Selected = false;
			this.otherBtn.SelectedImage = null;
			this.otherBtn.Size = new System.Drawing.Size(80, 30);
			this.otherBtn.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.otherBtn.TabIndex = 12;
			this.otherBtn.TabStop = false;
			// 
			// shareBtn
			// 
			this.shareBtn.BackColor = System.Drawing.Color.Transparent;
			this.shareBtn.DisplayUnderline = true;
			this.shareBtn.GroupId = "1";
			this.shareBtn.Label = "共建共享资源";
			this.shareBtn.Location = new System.Drawing.Point(301, 41);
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
			this.selectAllChk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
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
			this.hideBtn.ForeColor = System.Drawing.Color.FromArgb(90, 140, 183);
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
			this.deleteBtn.ForeColor = System.Drawing.Color.FromArgb(90, 140, 183);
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
			this.uploadBtn.ForeColor = System.Drawing.Color.FromArgb(90, 140, 183);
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
			this.synchronizationBtn.ForeColor = System.Drawing.Color.FromArgb(90, 140, 183);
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
			// myYunBtn
			// 
			this.myYunBtn.BackColor = System.Drawing.Color.Transparent;
			this.myYunBtn.DisplayUnderline = true;
			this.myYunBtn.GroupId = "1";
			this.myYunBtn.Label = "我的云盘";
			this.myYunBtn.Location = new System.Drawing.Point(81, 41);
			this.myYunBtn.Margin = new System.Windows.Forms.Padding(2);
			this.myYunBtn.Name = "myYunBtn";
			this.myYunBtn.NormalImage = null;
			this.myYunBtn.Selected = false;
			this.myYunBtn.SelectedImage = null;
			this.myYunBtn.Size = new System.Drawing.Size(70, 30);
			this.myYunBtn.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.myYunBtn.TabIndex = 25;
			this.myYunBtn.TabStop = false;
			// 
			// myFavoriteBtn
			// 
			this.myFavoriteBtn.BackColor = System.Drawing.Color.Transparent;
			this.myFavoriteBtn.DisplayUnderline = true;
			this.myFavoriteBtn.GroupId = "1";
			this.myFavoriteBtn.Label = "我的收藏";
			this.myFavoriteBtn.Location = new System.Drawing.Point(151, 41);
			this.myFavoriteBtn.Margin = new System.Windows.Forms.Padding(2);
			this.myFavoriteBtn.Name = "myFavoriteBtn";
			this.myFavoriteBtn.NormalImage = null;
			this.myFavoriteBtn.Selected = false;
			this.myFavoriteBtn.SelectedImage = null;
			this.myFavoriteBtn.Size = new System.Drawing.Size(70, 30);
			this.myFavoriteBtn.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.myFavoriteBtn.TabIndex = 26;
			this.myFavoriteBtn.TabStop = false;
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
			// FrmResourceAldadex
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.White;
			this.ClientSize = new System.Drawing.Size(482, 565);
			this.Controls.Add(this.isXiaobenRes);
			this.Controls.Add(this.myFavoriteBtn);
			this.Controls.Add(this.myYunBtn);
			this.Controls.Add(this.listBtn);
			this.Controls.Add(this.listCmb);
			this.Controls.Add(this.synchronizationBtn);
			this.Controls.Add(this.searchBtn);
			this.Controls.Add(this.searchBox);
			this.Controls.Add(this.uploadBtn);
			this.Controls.Add(this.selectAllChk);
			this.Controls.Add(this.deleteBtn);
			this.Controls.Add(this.otherBtn);
			this.Controls.Add(this.hideBtn);
			this.Controls.Add(this.teachingGroupBtn);
			this.Controls.Add(this.localBtn);
			this.Controls.Add(this.shareBtn);
			this.Controls.Add(this.pageCtrl);
			this.Name = "FrmResourceAldadex";
			this.ShowInTaskbar = false;
			this.Text = "FrmResource";
			this.Controls.SetChildIndex(this.pageCtrl, 0);
			this.Controls.SetChildIndex(this.shareBtn, 0);
			this.Controls.SetChildIndex(this.localBtn, 0);
			this.Controls.SetChildIndex(this.teachingGroupBtn, 0);
			this.Controls.SetChildIndex(this.hideBtn, 0);
			this.Controls.SetChildIndex(this.otherBtn, 0);
			this.Controls.SetChildIndex(this.deleteBtn, 0);
			this.Controls.SetChildIndex(this.selectAllChk, 0);
			this.Controls.SetChildIndex(this.uploadBtn, 0);
			this.Controls.SetChildIndex(this.searchBox, 0);
			this.Controls.SetChildIndex(this.searchBtn, 0);
			this.Controls.SetChildIndex(this.synchronizationBtn, 0);
			this.Controls.SetChildIndex(this.listCmb, 0);
			this.Controls.SetChildIndex(this.listBtn, 0);
			this.Controls.SetChildIndex(this.myYunBtn, 0);
			this.Controls.SetChildIndex(this.myFavoriteBtn, 0);
			this.Controls.SetChildIndex(this.isXiaobenRes, 0);
			this.Controls.SetChildIndex(this.closeBtn, 0);
			((System.ComponentModel.ISupportInitialize)(this.closeBtn)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.localBtn)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.teachingGroupBtn)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.otherBtn)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.shareBtn)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.searchBtn)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.listBtn)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.myYunBtn)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.myFavoriteBtn)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
