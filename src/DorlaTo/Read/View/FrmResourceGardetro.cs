/*
 * Shows the current book's resources in four tabs: a local list and three network lists fetched
 * page by page from ResourceSearchService, plus a keyword search mode that takes over the tab row.
 * A tab click goes through ToRadio and a To…ViewType method. The local tab reads ReaderService
 * synchronously, while a network tab clears the view and hands a Task method to MultisTask; that
 * method's result reaches FillData and an UpdateSurface method, both of which marshal back to the
 * UI thread. Three list controls share the same bounds and are switched by Visible, and an
 * ErrorPanel replaces the list when it is empty. The fields _viewtype, _selectedbtn, _searching
 * and the saved pager values let the search panel's Back event restore the browsing view, and the
 * string helper is static and shared by every open window.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using log4net;
using DorlaTo.Common;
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
using DorlaTo.ModelService.ServiceEventArgs;
using DorlaTo.Platform.Core.App;
using DorlaTo.Platform.Core.Service;
using DorlaTo.ICore.IReader;
using DorlaTo.Read.Argment;
using DorlaTo.Read.Controls;
using DorlaTo.Read.Controls.CustomButton;
using DorlaTo.Read.Controls.CustomCheckBox;
using DorlaTo.Read.Controls.CustomPageControls;
using DorlaTo.Read.Dao;
using DorlaTo.Read.Module;
using DorlaTo.Read.ResourceManager;
using DorlaTo.Read.Service;
using DorlaTo.Read.ToolBar.Services;
using DorlaTo.Read.ToolBar.View;

namespace DorlaTo.Read.View
{
	public class FrmResourceGardetro : FrmReadBase
	{
		/// <summary>
		/// Current tab. ChangeViewType dispatches on it, and page changes and the search Back
		/// handler read it. While searching, ToLocalViewType only updates this field, so Back lands
		/// on the local view.
		/// </summary>
		private ResourceViewType _viewtype;

		/// <summary>
		/// Local list control, shared through BookReaderManager under _readerbz. AddResourceControl
		/// replaces it when the registered instance has been disposed.
		/// </summary>
		private LocalResourceManager _resManager;

		private NetworkResourceManager _netResManager;

		private ILocalResourceManager _ires;

		/// <summary>
		/// Key for every BookReaderManager lookup and service call in this window, so it must be
		/// assigned before Inital runs.
		/// </summary>
		private string _readerbz = string.Empty;

		/// <summary>
		/// List used only in search mode. It is created for each window and is not registered with
		/// BookReaderManager.
		/// </summary>
		private NetworkResourceManager _searchNetResManager;

		private INetworkResourceManager _inres;

		private frmResSearch_aldadexzymy _searchFrm;

		/// <summary>
		/// True while the pointer is over the search box, the search button or the search popup.
		/// timer_Tick hides the popup only when this is false.
		/// </summary>
		private bool _dispschfrm;

		/// <summary>
		/// Tab currently marked selected. The To…ViewType methods swap its Selected flag, and the
		/// Task methods compare against it so that results for a tab the user has already left are
		/// dropped.
		/// </summary>
		private TwoTypeButton _selectedbtn;

		private CurrentCommidity _commidity;

		public List<Charpter> Chapters
		{
			get
			{
				return _chapters;
			}
			set
			{
				_chapters = value;
			}
		}

		private ILog _logger = LogManager.GetLogger("moduleReader");

		private sys_dic _mediatype;

		/// <summary>
		/// Empty-list message of the tab last browsed. It is kept so BackToLocalViewType and
		/// BackToNetworkViewType can show it again after a search.
		/// </summary>
		private string _beforesearchinfo = string.Empty;

		private ResourceViewType _beforesearchtype;

		/// <summary>
		/// Search scope captured when a search starts. It picks the result label, the requests for
		/// later pages and the preview resource type.
		/// </summary>
		private ResourceViewType _searchtype = ResourceViewType.PUBLIC;

		/// <summary>
		/// Hides the search popup 100 ms after the pointer leaves; see StartTimer.
		/// </summary>
		private Timer _timer = new Timer();

		private ErrorPanel _infopanel;

		private ReaderService _service = ReaderService.Instance;

		private ReadBookServiceHelper _readBookSvr;

		/// <summary>
		/// True from a search click until the search panel's Back event. It makes Reload and
		/// ToLocalViewType return early and routes page changes to the keyword search.
		/// </summary>
		private bool _searching;

		private string _keyword = string.Empty;

		private SearchInfoPanel _searchinfopanel = new SearchInfoPanel("", "");

		/// <summary>
		/// Page index and page count of the last network fetch. FillData saves them so
		/// BackToNetworkViewType can restore the pager after search paging has overwritten it.
		/// </summary>
		private int _curindex = 1;

		private int _pagecount = 1;

		/// <summary>
		/// Each flag makes a second call of its Task method return at once while a call is still
		/// running.
		/// </summary>
		private bool _isTaskPublic;

		private bool _isTaskOther;

		private bool _isTaskShare;

		/// <summary>
		/// Shared by all windows of this type. The ResHelper property creates it, and the base
		/// constructor argument reads that property, so the field is already set when the
		/// constructor body uses it directly.
		/// </summary>
		private static StringDataHelper _resHelper;

		private List<Charpter> _chapters = new List<Charpter>();

		/// <summary>
		/// Static lock taken by TaskPublic, so public fetches from all open windows run one at a
		/// time.
		/// </summary>
		private static object obj = new object();

		private IContainer components;

		private ReaderPageCtrl pageCtrl;

		private TwoTypeButton localBtn;

		private TwoTypeButton publicBtn;

		private TwoTypeButton otherBtn;

		private TwoTypeButton shareBtn;

		private DorlaTo.Read.Controls.CustomCheckBox.CheckBox selectAllChk;

		private Label hideBtn;

		private Label deleteBtn;

		private Label uploadBtn;

		private CustomTextBox searchBox;

		private ThreeTypeButton searchBtn;

		private Label synchronizationBtn;

		private ComboxEx listCmb;

		private ThreeTypeButton listBtn;

		/// <summary>
		/// Sets only the icon and title of the base window. Reading ResHelper for the title also
		/// creates the shared string helper.
		/// </summary>
		public FrmResourceGardetro()
			: base(ImageResource.read_formBase_icon_resource, ResHelper.GetStringValue("FrmResource.text", "资源中心"))
		{
		}

		/// <summary>
		/// The order of steps matters here. The controls exist only after InitializeComponent, and
		/// the localized texts need _resHelper, which the base argument has already created.
		/// _readerbz must be set before Inital, because Inital looks up this reader's managers with
		/// it.
		/// </summary>
		public FrmResourceGardetro(string readerbz, CurrentCommidity commidity, List<Charpter> chapters)
			: base(ImageResource.read_formBase_icon_resource, ResHelper.GetStringValue("FrmResource.text", "资源中心"))
		{
			InitializeComponent();
			SetFontForControl();
			SetBranchResource();
			_readerbz = readerbz;
			_commidity = commidity;
			_chapters = chapters;
			Registor();
			LoadImage();
			Inital();
			// The branch picks the label for the public tab, and for "gardetro2x" also for the other
			// tab. The otherBtn label set a few lines below overwrites the one set here.
			BranchType branchType = XMlHelperForVType.Instance.BranchType;
			switch (branchType.ToString())
			{
			case "belrotro":
				publicBtn.Label = _resHelper.GetStringValue("Presourse", "公共资源");
				break;
			case "gardetro2x":
				publicBtn.Label = _resHelper.GetStringValue("Presourse", "公共资源");
				otherBtn.Label = _resHelper.GetStringValue("otherRes", "青松资源");
				break;
			case "gardetro":
				publicBtn.Label = _resHelper.GetStringValue("Presourse", "青松资源");
				break;
			default:
				publicBtn.Label = _resHelper.GetStringValue("Presourse", "公共资源");
				break;
			}
			localBtn.Label = _resHelper.GetStringValue("localRes", "我的资源");
			otherBtn.Label = _resHelper.GetStringValue("otherRes", "第三方资源");
			shareBtn.Label = _resHelper.GetStringValue("privateRes", "共建共享资源");
			// The first data load waits for Shown, which opens the public tab that Inital
			// preselects.
			base.Shown += FrmResource_Shown;
			// The share tab is hidden for this branch type.
			if (GlobalVariant.Instance.ProductProject.BranchType == BranchType.CY_BELROTRO)
			{
				shareBtn.Visible = false;
			}
		}

		private void SetFontForControl()
		{
			selectAllChk.Font = FontHelper.Instance.SongTiFont(14f);
			hideBtn.Font = FontHelper.Instance.SongTiFont(14f);
			deleteBtn.Font = FontHelper.Instance.SongTiFont(14f);
			uploadBtn.Font = FontHelper.Instance.SongTiFont(14f);
			synchronizationBtn.Font = FontHelper.Instance.SongTiFont(14f);
			listCmb.Font = FontHelper.Instance.SongTiFont(12f);
		}

		/// <summary>
		/// Replaces the designer texts with localized values. The second argument of each lookup is
		/// the fallback text.
		/// </summary>
		private void SetBranchResource()
		{
			selectAllChk.Label = _resHelper.GetStringValue("frmResource.selectAllChk.Label", "全选");
			hideBtn.Text = _resHelper.GetStringValue("frmResource.hideBtn.Text", "隐藏");
			deleteBtn.Text = _resHelper.GetStringValue("frmResource.deleteBtn.Text", "删除");
			uploadBtn.Text = _resHelper.GetStringValue("frmResource.uploadBtn.Text", "上传");
			synchronizationBtn.Text = _resHelper.GetStringValue("frmResource.synchronizationBtn.Text", "同步");
		}

		/// <summary>
		/// Loads the public tab by calling its click handler directly. That handler does not read
		/// the mouse arguments, so passing null is harmless.
		/// </summary>
		private void FrmResource_Shown(object sender, EventArgs e)
		{
			publicBtn_MouseDown(publicBtn, null);
		}

		/// <summary>
		/// Wires control and service events; UnRegistor removes them on close and again in Dispose.
		/// _service is a shared instance whose delegate keeps a reference to this form, so its
		/// handler has to be detached when the window goes.
		/// </summary>
		private void Registor()
		{
			base.FormClosed += FrmResource_FormClosed;
			pageCtrl.SizeChanged += pageCtrl_SizeChanged;
			pageCtrl.PageChange += pageCtrl_PageChange;
			base.Load += FrmResource_Load;
			localBtn.MouseDown += localBtn_MouseDown;
			publicBtn.MouseDown += publicBtn_MouseDown;
			otherBtn.MouseDown += otherBtn_MouseDown;
			shareBtn.MouseDown += shareBtn_MouseDown;
			selectAllChk.CheckChanged += selectAllChk_CheckChanged;
			uploadBtn.MouseDown += uploadBtn_MouseDown;
			synchronizationBtn.MouseDown += synchronizationBtn_MouseDown;
			deleteBtn.MouseDown += deleteBtn_MouseDown;
			hideBtn.MouseDown += hideBtn_MouseDown;
			searchBox.MouseEnter += searchBox_MouseEnter;
			searchBox.MouseLeave += searchBox_MouseLeave;
			_service.ImportCompleted += service_ImportCompleted;
			pageCtrl.VisibleChanged += pageCtrl_VisibleChanged;
			searchBtn.MouseEnter += searchBtn_MouseEnter;
			searchBtn.MouseLeave += searchBtn_MouseLeave;
			searchBtn.MouseDown += searchBtn_MouseDown;
			listBtn.MouseDown += listBtn_MouseDown;
		}

		/// <summary>
		/// Opens a media-type filter popup. Its entries are the children of dictionary id "267",
		/// with an "all" entry in front.
		/// </summary>
		private void listBtn_MouseDown(object sender, MouseEventArgs e)
		{
			List<sys_dic> child = DalSysdic.GetChild("267");
			sys_dic sys_dic = new sys_dic();
			// The id -1 matches the sentinel that Inital puts in _mediatype, so the popup can mark
			// "all" as the current choice. SearchByKeyword later sends it as "-1".
			sys_dic.id = -1L;
			sys_dic.dic_name = _resHelper.GetStringValue("frmResource.All", "全部");
			sys_dic item = sys_dic;
			child.Insert(0, item);
			FrmMediaTypeList frmMediaTypeList = new FrmMediaTypeList(child, _mediatype);
			frmMediaTypeList.Width = listCmb.Width + listBtn.Width;
			// The popup is a separate top-level window, so the point just below listCmb (3 px gap)
			// is converted to screen coordinates. It also gets the combined width of the combo and
			// its button.
			frmMediaTypeList.Location = PointToScreen(new Point(listCmb.Location.X, listCmb.Location.Y + listCmb.Height + 3));
			frmMediaTypeList.Show(this);
			// The bounds are set again after Show so they hold even if showing the window changed
			// them.
			frmMediaTypeList.Location = PointToScreen(new Point(listCmb.Location.X, listCmb.Location.Y + listCmb.Height + 3));
			frmMediaTypeList.Width = listCmb.Width + listBtn.Width;
			frmMediaTypeList.MediaTypeChanged += dlg_MediaTypeChanged;
			// Deactivate closes the popup as soon as it loses activation, so each click on listBtn
			// builds a new one.
			frmMediaTypeList.Deactivate += dlg_Deactivate;
		}

		private void UnRegistor()
		{
			base.FormClosed -= FrmResource_FormClosed;
			pageCtrl.SizeChanged -= pageCtrl_SizeChanged;
			pageCtrl.PageChange -= pageCtrl_PageChange;
			base.Load -= FrmResource_Load;
			localBtn.MouseDown -= localBtn_MouseDown;
			publicBtn.MouseDown -= publicBtn_MouseDown;
			otherBtn.MouseDown -= otherBtn_MouseDown;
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
		/// On close, detaches all handlers and releases the shared string helper once no other
		/// resource window is open. Dispose detaches
		/// the handlers again, which is harmless because removing a handler that is not attached
		/// does nothing.
		/// </summary>
		private void FrmResource_FormClosed(object sender, FormClosedEventArgs e)
		{
			UnRegistor();
			if (!Application.OpenForms.OfType<FrmResourceGardetro>().Any((FrmResourceGardetro f) => f != this))
			{
				ResHelper_Dispose();
			}
		}

		/// <summary>
		/// Centers the pager horizontally. For example, a Width of 444 and a pager 189 wide give x
		/// = (444 − 189) / 2 = 127; the vertical position is kept.
		/// </summary>
		private void AdjustPageControl()
		{
			pageCtrl.Location = new Point((base.Width - pageCtrl.Width) / 2, pageCtrl.Location.Y);
		}

		private void AdjustTabButtons()
		{
			localBtn.Adjust();
			publicBtn.Adjust();
			otherBtn.Adjust();
			shareBtn.Adjust();
		}

		/// <summary>
		/// Message panel spanning the full width at y 130. It stays hidden until a list is empty or
		/// a search finds nothing, and then it is shown in place of the list.
		/// </summary>
		private void AddErrorPanel()
		{
			_infopanel = new ErrorPanel(string.Empty, ErrorType.NORMAL, "");
			_infopanel.Size = new Size(base.Width, _infopanel.Height);
			_infopanel.Location = new Point(0, 130);
			_infopanel.Visible = false;
			base.Controls.Add(_infopanel);
		}

		/// <summary>
		/// Placed at y 45, the same row as the tab buttons in the designer layout. ToSearchType
		/// hides the tabs while this panel is shown, and its Back event leaves search mode.
		/// </summary>
		private void AddSearchInfoPanel()
		{
			_searchinfopanel.Size = new Size(base.Width, 30);
			_searchinfopanel.Location = new Point(0, 45);
			base.Controls.Add(_searchinfopanel);
			_searchinfopanel.Visible = false;
			_searchinfopanel.BackColor = Color.Transparent;
			_searchinfopanel.Back += _searchinfopanel_Back;
		}

		/// <summary>
		/// Builds everything that depends on _readerbz and on the designer controls. The "all"
		/// media type is set first, then the overlay panels are added, then the list controls. The
		/// public tab is marked selected so that the state matches the load started by Shown.
		/// </summary>
		private void Inital()
		{
			_mediatype = new sys_dic();
			_mediatype.id = -1L;
			_mediatype.dic_name = _resHelper.GetStringValue("frmResource.All", "全部");
			listCmb.Mediatype = _mediatype;
			AddSearchInfoPanel();
			AddErrorPanel();
			AddResourceControl();
			AdjustPageControl();
			AdjustTabButtons();
			_selectedbtn = publicBtn;
			publicBtn.Selected = true;
			// Used by the manage dialog to open, update and upload local resources.
			_readBookSvr = new ReadBookServiceHelper(_readerbz);
		}

		/// <summary>
		/// Fetches this reader's local and network list controls from BookReaderManager and adds
		/// them to the form together with a private search list. All three get the same bounds and
		/// anchors and are switched only through Visible.
		/// </summary>
		private void AddResourceControl()
		{
			_ires = BookReaderManager.Instance.GetInterface<ILocalResourceManager>(_readerbz, FileDefineService.ReaderResSvr);
			_inres = BookReaderManager.Instance.GetInterface<INetworkResourceManager>(_readerbz, FileDefineService.ReaderNetResSvr);
			// If either interface is missing, no list is added and the manager fields stay unset.
			if (_ires == null || _inres == null)
			{
				return;
			}
			_resManager = _ires as LocalResourceManager;
			_netResManager = _inres as NetworkResourceManager;
			// Controls added to a form are disposed with it. A manager left over from an earlier
			// closed window is therefore rebuilt and re-registered, so later lookups under
			// _readerbz return the live instance.
			if (_resManager.IsDisposed)
			{
				_resManager = null;
				_ires = null;
				// The rebuilt local manager starts at the book's content page index, which is read
				// from the reader data and cast to int.
				int index = (int)BookReaderManager.Instance.GetInterface<IReaderData>(_readerbz, FileDefineService.ReaderDataSvr).CurrentCommidity.MultimediaBookModel.commidity_book.content_page_index;
				_ires = new LocalResourceManager(LocalManagerType.NORMAL, _readerbz, index);
				_resManager = _ires as LocalResourceManager;
				BookReaderManager.Instance.RegisterInterface<ILocalResourceManager>(_readerbz, _resManager);
			}
			if (_netResManager.IsDisposed)
			{
				_inres = new NetworkResourceManager(ManagerType.BOOK, NetworkType.BELROTRO);
				_netResManager = _inres as NetworkResourceManager;
				BookReaderManager.Instance.RegisterInterface<INetworkResourceManager>(_readerbz, _netResManager);
			}
			_searchNetResManager = new NetworkResourceManager(ManagerType.BOOK, NetworkType.V_ONE);
			_resManager.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			_resManager.Name = "resManager";
			// The lists fill the form minus 15 px on each side, from y 87 down to 109 px above the
			// bottom edge. For a height of 565 the list is 369 high.
			_resManager.Size = new Size(base.Width - 30, base.Height - 196);
			_resManager.Location = new Point(15, 87);
			_resManager.Visible = true;
			base.Controls.Add(_resManager);
			_netResManager.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			_netResManager.Name = "netResManager";
			_netResManager.Size = new Size(base.Width - 30, base.Height - 196);
			_netResManager.Location = new Point(15, 87);
			_netResManager.Visible = false;
			base.Controls.Add(_netResManager);
			_searchNetResManager.VisualType = ManagerType.BOOK;
			_searchNetResManager.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			_searchNetResManager.Name = "searchLocalManager";
			_searchNetResManager.Size = new Size(base.Width - 30, base.Height - 196);
			_searchNetResManager.Location = new Point(15, 87);
			_searchNetResManager.Visible = false;
			base.Controls.Add(_searchNetResManager);
			// Local list events feed the select-all checkbox, the selection service and the manage
			// dialog. Both network lists send previews to the same handler.
			_resManager.SelectedAll += resManager_SelectedAll;
			_resManager.SelectedResource += resManager_SelectedResource;
			_resManager.ManageResource += resManager_ManageResource;
			_netResManager.PreViewEvent += netResManager_PreViewEvent;
			_searchNetResManager.PreViewEvent += netResManager_PreViewEvent;
		}

		/// <summary>
		/// Makes the tab buttons behave like radio buttons. It clears Selected on every other
		/// TwoTypeButton directly on this form that has the same GroupId. All four tabs use GroupId
		/// "1" in the designer. A button that is not a direct child is ignored.
		/// </summary>
		private void ToRadio(TwoTypeButton button)
		{
			if (!this.Controls.Contains(button))
			{
				return;
			}
			IEnumerable<Control> source = from item in this.Controls.Cast<Control>()
				where item is TwoTypeButton && item != button
				select item;
			if (source.Count() >= 1)
			{
				IEnumerable<TwoTypeButton> enumerable = source.Cast<TwoTypeButton>();
				enumerable = from item in enumerable
					where item.GroupId == button.GroupId && item.Selected
					select item;
				if (enumerable.Count() > 0)
				{
					foreach (TwoTypeButton selectedButton in enumerable)
					{
						selectedButton.Selected = false;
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
		/// Arms the 100 ms popup-hide delay. Any enter handler stops it, so moving the pointer
		/// between the search box, the search button and the popup within that time keeps the popup
		/// open.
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

		/// <summary>
		/// Shows the given tab. LOCAL loads synchronously; the three network types start a
		/// background fetch.
		/// </summary>
		public void ChangeViewType(ResourceViewType viewtype)
		{
			_viewtype = viewtype;
			switch (_viewtype)
			{
			case ResourceViewType.LOCAL:
				ToLocalViewType();
				break;
			case ResourceViewType.PUBLIC:
				ToPublicViewType();
				break;
			case ResourceViewType.OTHER:
				ToGardetro2xViewType();
				break;
			case ResourceViewType.SHARE:
				ToShareViewType();
				break;
			}
		}

		/// <summary>
		/// Derives the view type from the selected tab button and reloads it. Any button other than
		/// public, other or share maps to LOCAL.
		/// </summary>
		public void ToViewtype()
		{
			if (_selectedbtn == publicBtn)
			{
				_viewtype = ResourceViewType.PUBLIC;
			}
			else if (_selectedbtn == otherBtn)
			{
				_viewtype = ResourceViewType.OTHER;
			}
			else if (_selectedbtn == shareBtn)
			{
				_viewtype = ResourceViewType.SHARE;
			}
			else
			{
				_viewtype = ResourceViewType.LOCAL;
			}
			ChangeViewType(_viewtype);
		}

		/// <summary>
		/// Re-queries the local resources and shows them. If there are none, it shows the empty
		/// message and the local action buttons.
		/// </summary>
		public void ToLocalViewType()
		{
			// During a search only the target view is recorded. The Back handler switches on
			// _viewtype and shows the local view then.
			if (_searching)
			{
				_viewtype = ResourceViewType.LOCAL;
				return;
			}
			// Re-enters on the UI thread when called from another thread, provided the checkbox's
			// handle is valid as the extension reports.
			if (selectAllChk.GetValidlHandle() && selectAllChk.InvokeRequired)
			{
				selectAllChk.Invoke(new MethodInvoker(ToLocalViewType));
				return;
			}
			_viewtype = ResourceViewType.LOCAL;
			if (_selectedbtn != localBtn)
			{
				_selectedbtn.Selected = false;
				_selectedbtn = localBtn;
				localBtn.Selected = true;
			}
			List<resource> localResources = _service.QureyLocalResources(_readerbz, _commidity);
			// Only rows whose res_format is "resource" are listed; other formats stored for the
			// book are left out.
			localResources = localResources.Where((resource i) => i.res_format == "resource").ToList();
			// The list is written to the registered manager. After AddResourceControl this is the
			// same object as _resManager, whose page values feed the pager next.
			LocalResourceManager localResourceManager = BookReaderManager.Instance.GetInterface<ILocalResourceManager>(_readerbz, FileDefineService.ReaderResSvr) as LocalResourceManager;
			localResourceManager.Resources = _service.ConvertToVo(localResources);
			localResourceManager.RefreshGrid();
			pageCtrl.SetPage(_resManager.PageCount, _resManager.CurrentPage);
			if (_resManager.Resources.Count > 0)
			{
				_infopanel.Visible = false;
				_resManager.Visible = true;
			}
			else
			{
				// The message is also saved so BackToLocalViewType can restore it after a search.
				_beforesearchinfo = _resHelper.GetStringValue("frmResource.LocalResourceErrors", "当前没有资源，通过拖拽添加本地资源和在线资源。");
				_infopanel.SetInfomation(_resHelper.GetStringValue("frmResource.LocalResourceErrors", "当前没有资源，通过拖拽添加本地资源和在线资源。"), ErrorType.NORMAL);
				_infopanel.Visible = true;
				_resManager.Visible = false;
			}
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
		/// Marks the public tab and empties the view right away. The data then comes from
		/// TaskPublic, which MultisTask runs; this is why FillData and UpdateSurfacePublic marshal
		/// through Invoke.
		/// </summary>
		private void ToPublicViewType()
		{
			_viewtype = ResourceViewType.PUBLIC;
			if (_selectedbtn != publicBtn)
			{
				_selectedbtn.Selected = false;
				_selectedbtn = publicBtn;
				publicBtn.Selected = true;
			}
			_infopanel.Visible = false;
			_netResManager.VisualType = ManagerType.BOOK;
			ClearView();
			MultisTask.TaskHandler(2, TaskPublic);
		}

		/// <summary>
		/// Same flow as the public tab, but the fetch is done by TaskGardetro2x.
		/// </summary>
		private void ToGardetro2xViewType()
		{
			_viewtype = ResourceViewType.OTHER;
			if (_selectedbtn != otherBtn)
			{
				_selectedbtn.Selected = false;
				_selectedbtn = otherBtn;
				otherBtn.Selected = true;
			}
			_infopanel.Visible = false;
			_netResManager.VisualType = ManagerType.BOOK;
			ClearView();
			MultisTask.TaskHandler(2, TaskGardetro2x);
		}

		/// <summary>
		/// Same flow as the public tab, but the list switches to the PRIVATE visual type and
		/// TaskShare does the fetch.
		/// </summary>
		private void ToShareViewType()
		{
			_viewtype = ResourceViewType.SHARE;
			if (_selectedbtn != shareBtn)
			{
				_selectedbtn.Selected = false;
				_selectedbtn = shareBtn;
				shareBtn.Selected = true;
			}
			_infopanel.Visible = false;
			_netResManager.VisualType = ManagerType.PRIVATE;
			ClearView();
			MultisTask.TaskHandler(2, TaskShare);
		}

		/// <summary>
		/// Switches to the local tab and shows only the given message, hiding both lists. The
		/// message is saved for the search Back path.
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
			_infopanel.SetInfomation(msg, ErrorType.NORMAL);
			_infopanel.Visible = true;
		}

		/// <summary>
		/// Fetches page 1, 20 rows, filtered by the book's chapter ids and its publisher, grade and
		/// subject. The result is applied only if the public tab is still selected; otherwise a
		/// slower fetch would overwrite another tab.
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
				ResourceSearchResult publicResource = ResourceSearchService.GetPublicResource(1, 20, "", "", GetChapterIds(), GlobalVariant.Instance.MbookAttribute.publisher_id, GlobalVariant.Instance.MbookAttribute.grade_level_id, GlobalVariant.Instance.MbookAttribute.subject_id, "", "", "", "", "101");
				if (_selectedbtn == publicBtn)
				{
					FillData(publicResource);
					UpdateSurfacePublic();
				}
				_isTaskPublic = false;
			}
		}

		/// <summary>
		/// The same request as TaskPublic except that "101" is passed in the second-to-last
		/// argument instead of the last. This method takes no lock.
		/// </summary>
		private void TaskGardetro2x()
		{
			if (!_isTaskOther)
			{
				_isTaskOther = true;
				ResourceSearchResult publicResource = ResourceSearchService.GetPublicResource(1, 20, "", "", GetChapterIds(), GlobalVariant.Instance.MbookAttribute.publisher_id, GlobalVariant.Instance.MbookAttribute.grade_level_id, GlobalVariant.Instance.MbookAttribute.subject_id, "", "", "", "101", "");
				if (_selectedbtn == otherBtn)
				{
					FillData(publicResource);
					UpdateSurfaceOther();
				}
				_isTaskOther = false;
			}
		}

		/// <summary>
		/// Fetches the first page of share resources for the user's organisation; the result is
		/// applied only if the share tab is still selected.
		/// </summary>
		private void TaskShare()
		{
			if (!_isTaskShare)
			{
				_isTaskShare = true;
				ResourceSearchResult privateResource = ResourceSearchService.SearchShareResource(1, 20, "", "", GetChapterIds(), GlobalVariant.Instance.MbookAttribute.publisher_id, GlobalVariant.Instance.MbookAttribute.grade_level_id, GlobalVariant.Instance.MbookAttribute.subject_id, "", "", GlobalVariant.Instance.User.org_id, 30);
				if (_selectedbtn == shareBtn)
				{
					FillData(privateResource);
					UpdateSurfaceShare();
				}
				_isTaskShare = false;
			}
		}

		/// <summary>
		/// Runs on the UI thread after TaskPublic has filled the list. It shows the list or the
		/// empty message, which is saved for the search Back path, and then hides the local
		/// controls.
		/// </summary>
		private void UpdateSurfacePublic()
		{
			if (this.GetValidlHandle() && base.InvokeRequired)
			{
				Invoke(new MethodInvoker(UpdateSurfacePublic));
				return;
			}
			_netResManager.VisualType = ManagerType.BOOK;
			if (_netResManager.Resources.Count == 0)
			{
				_beforesearchinfo = _resHelper.GetStringValue("frmResource.NetworkResourceError", "当前没有对应的资源");
				_infopanel.SetInfomation(_resHelper.GetStringValue("frmResource.NetworkResourceError", "当前没有对应的资源"));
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
		/// UI-thread counterpart of TaskGardetro2x. Unlike the public and share versions, it also
		/// brings the info panel to the front when the list is empty.
		/// </summary>
		private void UpdateSurfaceOther()
		{
			if (this.GetValidlHandle() && base.InvokeRequired)
			{
				Invoke(new MethodInvoker(UpdateSurfaceOther));
				return;
			}
			_netResManager.VisualType = ManagerType.BOOK;
			if (_netResManager.Resources.Count == 0)
			{
				_beforesearchinfo = _resHelper.GetStringValue("frmResource.NetworkResourceError", "当前没有对应的资源");
				_infopanel.SetInfomation(_resHelper.GetStringValue("frmResource.NetworkResourceError", "当前没有对应的资源"));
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
		/// UI-thread counterpart of TaskShare; it keeps the PRIVATE visual type that
		/// ToShareViewType set.
		/// </summary>
		private void UpdateSurfaceShare()
		{
			if (this.GetValidlHandle() && base.InvokeRequired)
			{
				Invoke(new MethodInvoker(UpdateSurfaceShare));
				return;
			}
			_netResManager.VisualType = ManagerType.PRIVATE;
			if (_netResManager.Resources.Count == 0)
			{
				_beforesearchinfo = _resHelper.GetStringValue("frmResource.NetworkResourceError", "当前没有对应的资源");
				_infopanel.SetInfomation(_resHelper.GetStringValue("frmResource.NetworkResourceError", "当前没有对应的资源"));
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
		/// Empties the view before a network fetch. The pager and the saved page values go back to
		/// 1 of 1, and the network list is cleared so the previous tab's rows are not visible while
		/// the new ones load.
		/// </summary>
		private void ClearView()
		{
			ClearLocalView();
			pageCtrl.SetPage(1, 1);
			_curindex = 1;
			_pagecount = 1;
			_netResManager.Clear();
		}

		/// <summary>
		/// Hides the search views, the local list and the local action buttons. Only the checkbox
		/// change is marshaled when this is called off the UI thread.
		/// </summary>
		private void ClearLocalView()
		{
			_searchinfopanel.Visible = false;
			_searchNetResManager.Visible = false;
			_resManager.Visible = false;
			if (this.GetValidlHandle() && base.InvokeRequired)
			{
				Invoke(new MethodInvoker(delegate
				{
					selectAllChk.Visible = false;
				}));
			}
			else
			{
				selectAllChk.Visible = false;
			}
			uploadBtn.Visible = false;
			synchronizationBtn.Visible = false;
			deleteBtn.Visible = false;
			hideBtn.Visible = false;
		}

		/// <summary>
		/// Reapplies the bounds that AddResourceControl gave the network list.
		/// </summary>
		private void AdjustNetmanager()
		{
			_netResManager.Size = new Size(base.Width - 30, base.Height - 196);
			_netResManager.Location = new Point(15, 87);
		}

		/// <summary>
		/// The pager follows the local list only while the local tab is shown, so a local import
		/// does not overwrite the paging of a network tab.
		/// </summary>
		public void SetPageControl(int count, int index)
		{
			if (_viewtype == ResourceViewType.LOCAL)
			{
				pageCtrl.SetPage(count, index);
			}
		}

		/// <summary>
		/// Builds a comma-separated list of the pid of the lowest-level nodes on every page of the
		/// book. For example, nodes 11 and 12 on one page and 15 on another give "11,12,15". A node
		/// returned for two pages appears twice, and a book with no nodes gives "".
		/// </summary>
		private string GetChapterIds()
		{
			IReaderData readerData = BookReaderManager.Instance.GetInterface<IReaderData>(_readerbz, FileDefineService.ReaderDataSvr);
			List<Charpter> list = new List<Charpter>();
			foreach (int page in readerData.Pages)
			{
				Charpter[] minLevelNodes = readerData.GetMinLevelNodes(page);
				if (minLevelNodes.Count() > 0)
				{
					list.AddRange(minLevelNodes);
				}
			}
			string chapterIds = "";
			foreach (Charpter chapter in list)
			{
				if (chapterIds.Length > 0)
				{
					chapterIds = $"{chapterIds},{chapter.pid}";
				}
				else
				{
					chapterIds = $"{chapter.pid}";
				}
			}
			return chapterIds;
		}

		/// <summary>
		/// Applies one page of network results. A null result gives an empty list; a zero count
		/// resets the pager to 1 of 1 and clears the list.
		/// </summary>
		private void FillData(ResourceSearchResult rev)
		{
			if (this.GetValidlHandle() && base.InvokeRequired)
			{
				Invoke(new MethodInvoker(delegate
				{
					FillData(rev);
				}));
				return;
			}
			if (rev == null)
			{
				_netResManager.Resources = new List<ResourceSearchVo>();
				pageCtrl.SetPage(1, 1);
				_curindex = 1;
				_pagecount = 1;
				_netResManager.Clear(true);
			}
			else if (rev._APP_RESULT_COUNT == 0)
			{
				pageCtrl.SetPage(1, 1);
				_curindex = 1;
				_pagecount = 1;
				_netResManager.Clear(true);
			}
			else
			{
				// The page count is rounded up. For example, 45 results with a PageSize of 20 give
				// 45 / 20 = 2, and the remainder of 5 adds one page, so there are 3 pages.
				int pageCount = rev._APP_RESULT_COUNT / _netResManager.PageSize;
				if (rev._APP_RESULT_COUNT % _netResManager.PageSize > 0)
				{
					pageCount++;
				}
				pageCtrl.SetPage(pageCount, rev._APP_P_NO);
				List<ResourceSearchVo> list = new List<ResourceSearchVo>();
				list.AddRange(rev._APP_RESULT_LIST);
				_netResManager.Resources = list;
				// Saved so the pager can be restored after a search replaces it.
				_curindex = rev._APP_P_NO;
				_pagecount = pageCount;
			}
		}

		/// <summary>
		/// Refreshes the local tab after outside changes. It does nothing while searching or while
		/// a network tab is shown.
		/// </summary>
		public void Reload()
		{
			if (_searching)
			{
				return;
			}
			if (_viewtype == ResourceViewType.LOCAL)
			{
				if (_resManager.Resources.Count == 0)
				{
					ToEmptyView(_resHelper.GetStringValue("frmResource.LocalResourceErrors", "当前没有资源，通过拖拽添加本地资源和在线资源。"));
				}
				else
				{
					ToLocalViewType();
				}
			}
		}

		/// <summary>
		/// Runs one page of the keyword search in the captured scope and shows either the search
		/// list or a "nothing found" message. Unlike the tab fetches, no chapter filter is sent,
		/// only the keyword and the media type. For any other scope no request is made, and the
		/// check below sees the list the search view already holds.
		/// </summary>
		private void SearchByKeyword(int index, string keyword, ResourceViewType searchType)
		{
			ResourceSearchResult resourceSearchResult = null;
			// With the "all" entry selected this is "-1".
			string mediaTypeId = listCmb.Mediatype.id.ToString();
			switch (searchType)
			{
			case ResourceViewType.PUBLIC:
				resourceSearchResult = ResourceSearchService.GetPublicResource(index, 20, "", keyword, "", "", "", "", "", mediaTypeId, "", "", "101");
				FillSearchData(resourceSearchResult);
				break;
			case ResourceViewType.OTHER:
				_searchNetResManager.VisualType = ManagerType.BOOK;
				resourceSearchResult = ResourceSearchService.GetPublicResource(index, 20, "", keyword, "", "", "", "", "", mediaTypeId, "", "101", "");
				FillSearchData(resourceSearchResult);
				break;
			case ResourceViewType.SHARE:
				resourceSearchResult = ResourceSearchService.GetPrivateResource(index, 20, "", keyword, "", "", "", "", "", mediaTypeId, GlobalVariant.Instance.User.org_id);
				FillSearchData(resourceSearchResult);
				break;
			}
			// FillSearchData has just replaced the search list, so its count reflects the current
			// request.
			if (_searchNetResManager.Resources.Count == 0)
			{
				_resManager.Visible = false;
				_netResManager.Visible = false;
				_searchNetResManager.Visible = false;
				_infopanel.Visible = true;
				// The info panel's KEYWORD type also receives the keyword itself, next to the
				// formatted text that quotes it.
				_infopanel.SetInfomation(string.Format(_resHelper.GetStringValue("frmResource.KeywordWordSearchTipsOne", "Hi,您目前在全站搜索关键字") + "\"{0}\"," + _resHelper.GetStringValue("frmResource.KeywordWordSearchTipsTwo", "共找到0个内容"), keyword), ErrorType.KEYWORD, keyword);
				return;
			}
			_resManager.Visible = false;
			_netResManager.Visible = false;
			_searchNetResManager.Visible = true;
			_infopanel.Visible = false;
			_searchNetResManager.Size = new Size(base.Width - 30, base.Height - 196);
			_searchNetResManager.Location = new Point(15, 87);
		}

		/// <summary>
		/// Writes a page of search results to the search list and pager and sets the search panel
		/// text. The text is the scope label plus the total count, and the count is also passed
		/// separately as text. The label comes from _searchtype, not from the scope of the request.
		/// </summary>
		private void FillSearchData(ResourceSearchResult rev)
		{
			string infoText = string.Empty;
			ResourceViewType searchtype = _searchtype;
			switch (searchtype)
			{
			case ResourceViewType.PUBLIC:
				infoText = _resHelper.GetStringValue("Presourse", "公共资源");
				break;
			case ResourceViewType.OTHER:
				infoText = _resHelper.GetStringValue("otherRes", "青松资源");
				break;
			case ResourceViewType.SHARE:
				infoText = _resHelper.GetStringValue("privateRes", "共建共享资源");
				break;
			}
			// A null result shows an empty list, a 1-of-1 pager and a zero-count label.
			if (rev == null)
			{
				List<ResourceSearchVo> resources = new List<ResourceSearchVo>();
				_searchNetResManager.Resources = resources;
				pageCtrl.SetPage(1, 1);
				infoText = string.Format("{0}" + _resHelper.GetStringValue("frmResource.KeywordWordSearchTipsThree", "搜索结果共0条"), infoText);
				_searchinfopanel.SetInfomation(infoText, "0");
				return;
			}
			// Rounded up the same way as in FillData, using the search list's page size.
			int pageCount = rev._APP_RESULT_COUNT / _searchNetResManager.PageSize;
			if (rev._APP_RESULT_COUNT % _searchNetResManager.PageSize > 0)
			{
				pageCount++;
			}
			List<ResourceSearchVo> list = new List<ResourceSearchVo>();
			// A null row list is treated as empty, while the reported total still drives the page
			// count and the label.
			if (rev._APP_RESULT_LIST != null)
			{
				list.AddRange(rev._APP_RESULT_LIST);
			}
			_searchNetResManager.Resources = list;
			pageCtrl.SetPage(pageCount, rev._APP_P_NO);
			infoText = string.Format("{0}" + _resHelper.GetStringValue("frmResource.KeywordWordSearchTipsFour", "搜索结果共") + "{1}" + _resHelper.GetStringValue("frmResource.KeywordWordSearchTipsFive", "条"), infoText, rev._APP_RESULT_COUNT);
			_searchinfopanel.SetInfomation(infoText, rev._APP_RESULT_COUNT.ToString());
		}

		/// <summary>
		/// Enters search mode: it hides the local actions and all four tabs and shows the search
		/// panel in the tab row. It then sets the search list's visual type for the scope.
		/// </summary>
		private void ToSearchType(ResourceViewType viewtype)
		{
			selectAllChk.Visible = false;
			uploadBtn.Visible = false;
			synchronizationBtn.Visible = false;
			deleteBtn.Visible = false;
			hideBtn.Visible = false;
			localBtn.Visible = false;
			publicBtn.Visible = false;
			otherBtn.Visible = false;
			shareBtn.Visible = false;
			_searchinfopanel.Visible = true;
			switch (viewtype)
			{
			case ResourceViewType.PUBLIC:
				_searchNetResManager.VisualType = ManagerType.BOOK;
				break;
			case ResourceViewType.OTHER:
				_searchNetResManager.VisualType = ManagerType.BELROTRO_BOOK;
				break;
			case ResourceViewType.SHARE:
				_searchNetResManager.VisualType = ManagerType.PRIVATE;
				break;
			}
		}

		/// <summary>
		/// Restores the local tab after a search, showing either the list with its own paging or
		/// the saved empty message with a 1-of-1 pager.
		/// </summary>
		private void BackToLocalViewType()
		{
			localBtn.Selected = true;
			if (_selectedbtn != localBtn)
			{
				_selectedbtn.Selected = false;
				_selectedbtn = localBtn;
			}
			if (_resManager.Resources.Count == 0)
			{
				_infopanel.SetInfomation(_beforesearchinfo, ErrorType.NORMAL);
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

		/// <summary>
		/// Restores a network tab after a search. It shows either its list or the saved empty
		/// message.
		/// </summary>
		private void BackToNetworkViewType()
		{
			if (_netResManager.Resources.Count == 0)
			{
				_infopanel.Visible = true;
				_searchNetResManager.Visible = false;
				_searchinfopanel.Visible = false;
				_infopanel.SetInfomation(_beforesearchinfo, ErrorType.NORMAL);
			}
			else
			{
				_netResManager.Visible = true;
				_searchNetResManager.Visible = false;
				_searchinfopanel.Visible = false;
			}
			// Search paging overwrote the pager, so the values saved by the last tab fetch are put
			// back.
			pageCtrl.SetPage(_pagecount, _curindex);
		}

		/// <summary>
		/// Updates the pager from the local list and then refreshes the local view if it is the one
		/// shown.
		/// </summary>
		public void ImportCompleted()
		{
			pageCtrl.SetPage(_resManager.PageCount, _resManager.CurrentPage);
			Reload();
		}

		/// <summary>
		/// Pager clicks either request the same page of the current search again or page the
		/// current tab. Local paging only moves the list's CurrentPage; network paging fetches the
		/// page again.
		/// </summary>
		private void pageCtrl_PageChange(object sender, PageChangeArgs e)
		{
			if (_searching)
			{
				// ToSearchType uses the popup's current scope, but the request uses _searchtype
				// from when the search started.
				ToSearchType(_searchFrm.ViewType);
				SearchByKeyword(e.Index, _keyword, _searchtype);
				return;
			}
			if (_viewtype == ResourceViewType.LOCAL)
			{
				_resManager.CurrentPage = e.Index;
			}
			else
			{
				// These requests run directly on the calling thread and use the same arguments as
				// the matching Task method, apart from the page index.
				switch (_viewtype)
				{
				case ResourceViewType.PUBLIC:
				{
					ResourceSearchResult publicResource = ResourceSearchService.GetPublicResource(e.Index, 20, "", "", GetChapterIds(), GlobalVariant.Instance.MbookAttribute.publisher_id, GlobalVariant.Instance.MbookAttribute.grade_level_id, GlobalVariant.Instance.MbookAttribute.subject_id, "", "", "", "", "101");
					FillData(publicResource);
					break;
				}
				case ResourceViewType.OTHER:
				{
					ResourceSearchResult otherResource = ResourceSearchService.GetPublicResource(e.Index, 20, "", "", GetChapterIds(), GlobalVariant.Instance.MbookAttribute.publisher_id, GlobalVariant.Instance.MbookAttribute.grade_level_id, GlobalVariant.Instance.MbookAttribute.subject_id, "", "", "", "101", "");
					FillData(otherResource);
					break;
				}
				case ResourceViewType.SHARE:
				{
					ResourceSearchResult rev = ResourceSearchService.SearchShareResource(e.Index, 20, "", "", GetChapterIds(), GlobalVariant.Instance.MbookAttribute.publisher_id, GlobalVariant.Instance.MbookAttribute.grade_level_id, GlobalVariant.Instance.MbookAttribute.subject_id, "", "", GlobalVariant.Instance.User.org_id, 30);
					FillData(rev);
					break;
				}
				}
			}
			// This empty message is not saved to _beforesearchinfo.
			if (_viewtype == ResourceViewType.PUBLIC || _viewtype == ResourceViewType.OTHER || _viewtype == ResourceViewType.SHARE)
			{
				if (_netResManager.Resources.Count == 0)
				{
					_infopanel.SetInfomation(_resHelper.GetStringValue("frmResource.NetworkResourceError", "当前没有对应的资源"), ErrorType.NORMAL);
					_netResManager.Visible = false;
					_infopanel.Visible = true;
				}
				else
				{
					_infopanel.Visible = false;
					_netResManager.Visible = true;
				}
			}
		}

		private void pageCtrl_SizeChanged(object sender, EventArgs e)
		{
			AdjustPageControl();
		}

		private void FrmResource_Load(object sender, EventArgs e)
		{
			DebugHelper.PerformanceCounter("性能测试-显示资源中心窗体结束");
		}

		/// <summary>
		/// Each tab click deselects the other tabs, shows its own view and logs the elapsed time
		/// measured from the click.
		/// </summary>
		private void shareBtn_MouseDown(object sender, MouseEventArgs e)
		{
			DateTime now = DateTime.Now;
			TwoTypeButton button = sender as TwoTypeButton;
			ToRadio(button);
			ToShareViewType();
			DebugHelper.PerformanceCounter("性能测试-共建共享资源打开耗时", now);
		}

		private void otherBtn_MouseDown(object sender, MouseEventArgs e)
		{
			DateTime now = DateTime.Now;
			TwoTypeButton button = sender as TwoTypeButton;
			ToRadio(button);
			ToGardetro2xViewType();
			DebugHelper.PerformanceCounter("性能测试-第三方资源打开耗时", now);
		}

		private void publicBtn_MouseDown(object sender, MouseEventArgs e)
		{
			DateTime now = DateTime.Now;
			TwoTypeButton button = sender as TwoTypeButton;
			ToRadio(button);
			ToPublicViewType();
			DebugHelper.PerformanceCounter("性能测试-公共资源打开耗时", now);
		}

		private void localBtn_MouseDown(object sender, MouseEventArgs e)
		{
			DateTime now = DateTime.Now;
			TwoTypeButton button = sender as TwoTypeButton;
			ToRadio(button);
			ToLocalViewType();
			DebugHelper.PerformanceCounter("性能测试-我的资源打开耗时", now);
		}

		/// <summary>
		/// Switches the label between the two localized texts by comparing it with the same
		/// lookups; a label that matches neither is left unchanged. The display toggle in the
		/// service runs in every case.
		/// </summary>
		private void hideBtn_MouseDown(object sender, MouseEventArgs e)
		{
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
		/// Nothing happens with an empty selection. After deleting, the pager is updated and the
		/// local view is queried again.
		/// </summary>
		private void deleteBtn_MouseDown(object sender, MouseEventArgs e)
		{
			List<ResourceVo> selectedResource = _resManager.GetSelectedResource();
			if (selectedResource.Count != 0)
			{
				_service.DeleteResource(_readerbz, selectedResource);
				pageCtrl.SetPage(_resManager.PageCount, _resManager.CurrentPage);
				ToLocalViewType();
			}
		}

		/// <summary>
		/// Uploads the selected local resources through the service; nothing happens with an empty
		/// selection.
		/// </summary>
		private void uploadBtn_MouseDown(object sender, MouseEventArgs e)
		{
			List<ResourceVo> selectedResource = _resManager.GetSelectedResource();
			if (selectedResource.Count != 0)
			{
				_service.UploadResource(_readerbz, selectedResource);
			}
		}

		/// <summary>
		/// Applies the checkbox state to every row in the local list. resManager_SelectedAll does
		/// the reverse.
		/// </summary>
		private void selectAllChk_CheckChanged(object sender, EventArgs e)
		{
			_resManager.SelectedAllResource(selectAllChk.Checked);
		}

		/// <summary>
		/// Starts a search only when the keyword is not empty. The current view type, the popup's
		/// scope and the keyword are captured so that paging and Back can use them.
		/// </summary>
		private void searchBtn_MouseDown(object sender, MouseEventArgs e)
		{
			if (searchBox.Keywrod.Length != 0)
			{
				_beforesearchtype = _viewtype;
				_searching = true;
				// _searchFrm is created by searchBtn_MouseEnter, which fires before a click can
				// reach the button.
				_searchtype = _searchFrm.ViewType;
				_keyword = searchBox.Keywrod;
				ToSearchType(_searchFrm.ViewType);
				SearchByKeyword(1, searchBox.Keywrod, _searchFrm.ViewType);
			}
		}

		/// <summary>
		/// Cancels any pending hide and creates the scope popup on first use. It shows the popup
		/// below the search box if it is hidden.
		/// </summary>
		private void searchBtn_MouseEnter(object sender, EventArgs e)
		{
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
				// The box's location is in this form's client coordinates; the popup is a
				// top-level window and needs screen coordinates.
				Point location = PointToScreen(searchBox.Location);
				_searchFrm.Show(this);
				_searchFrm.Location = new Point(location.X, location.Y + searchBox.Height);
			}
		}

		/// <summary>
		/// Leaving the button starts the hide delay instead of hiding at once, so the pointer can
		/// reach the popup.
		/// </summary>
		private void searchBtn_MouseLeave(object sender, EventArgs e)
		{
			_dispschfrm = false;
			StartTimer();
		}

		/// <summary>
		/// Same as searchBtn_MouseEnter, so hovering the box or the button opens the popup.
		/// </summary>
		private void searchBox_MouseEnter(object sender, EventArgs e)
		{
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
				Point location = PointToScreen(searchBox.Location);
				_searchFrm.Show(this);
				_searchFrm.Location = new Point(location.X, location.Y + searchBox.Height);
			}
		}

		private void searchFrm_MouseLeave(object sender, EventArgs e)
		{
			_dispschfrm = false;
			StartTimer();
		}

		private void searchFrm_MouseEnter(object sender, EventArgs e)
		{
			_dispschfrm = true;
			_timer.Enabled = false;
			_timer.Stop();
		}

		private void searchBox_MouseLeave(object sender, EventArgs e)
		{
			_dispschfrm = false;
			StartTimer();
		}

		/// <summary>
		/// Fires once per arming. The popup is hidden only if no enter handler has set the flag
		/// again in the meantime.
		/// </summary>
		private void timer_Tick(object sender, EventArgs e)
		{
			(sender as Timer).Enabled = false;
			(sender as Timer).Stop();
			if (!_dispschfrm)
			{
				_searchFrm.Visible = false;
			}
		}

		/// <summary>
		/// Raised by the shared service after an import. It reloads the local rows and updates the
		/// pager only when the local tab is shown, then refreshes the view.
		/// </summary>
		private void service_ImportCompleted(object sender, EventArgs e)
		{
			List<ResourceVo> list = _service.ConvertToVo(_service.QureyLocalResources(_readerbz, _commidity).Where((resource i) => i.res_format == "resource").ToList());
			_resManager.Resources = list;
			_resManager.RefreshGrid();
			SetPageControl(_resManager.PageCount, _resManager.CurrentPage);
			Reload();
		}

		/// <summary>
		/// Keeps the checkbox in step with the local list's all-selected state.
		/// </summary>
		private void resManager_SelectedAll(object sender, SelectedAllArgs e)
		{
			if (e.SelectedAll)
			{
				selectAllChk.Checked = true;
			}
			else
			{
				selectAllChk.Checked = false;
			}
		}

		/// <summary>
		/// Each visibility change of the pager starts a one-shot 100 ms timer; the timer is
		/// disposed in its handler.
		/// </summary>
		private void pageCtrl_VisibleChanged(object sender, EventArgs e)
		{
			Timer timer = new Timer();
			timer.Interval = 100;
			timer.Tick += tmptimer_Tick;
			timer.Start();
		}

		/// <summary>
		/// Redraws the form and then reapplies the pager's own count and index.
		/// </summary>
		private void tmptimer_Tick(object sender, EventArgs e)
		{
			Refresh();
			Timer timer = sender as Timer;
			int index = pageCtrl.Index;
			int count = pageCtrl.Count;
			// The pager is first set to other values, so the restoring call does not just repeat
			// the current ones.
			pageCtrl.SetPage(9, 3);
			pageCtrl.SetPage(count, index);
			timer.Stop();
			timer.Enabled = false;
			timer.Dispose();
		}

		/// <summary>
		/// Opens a preview window for a network row and tracks it in the global preview list.
		/// </summary>
		private void netResManager_PreViewEvent(object sender, PreViewEventArgs e)
		{
			FrmPreView frmPreView = new FrmPreView(_readerbz);
			ResourceSearchType type = ResourceSearchType.SHARE_RESOURCE;
			// In search mode the type follows the search scope, and OTHER maps to
			// GARDETRO_RESOURCE. When browsing tabs, OTHER maps to PUBLIC_RESOURCE. Any unmatched
			// case keeps SHARE_RESOURCE.
			if (_searching)
			{
				switch (_searchtype)
				{
				case ResourceViewType.PUBLIC:
					type = ResourceSearchType.PUBLIC_RESOURCE;
					break;
				case ResourceViewType.OTHER:
					type = ResourceSearchType.GARDETRO_RESOURCE;
					break;
				case ResourceViewType.SHARE:
					type = ResourceSearchType.SHARE_RESOURCE;
					break;
				}
			}
			else
			{
				switch (_viewtype)
				{
				case ResourceViewType.OTHER:
					type = ResourceSearchType.PUBLIC_RESOURCE;
					break;
				case ResourceViewType.SHARE:
					type = ResourceSearchType.SHARE_RESOURCE;
					break;
				case ResourceViewType.PUBLIC:
					type = ResourceSearchType.PUBLIC_RESOURCE;
					break;
				}
			}
			ResourceDownloadInfo resource = new ResourceDownloadInfo
			{
				type = type,
				vo = e.Resource.vo
			};
			frmPreView.Resource = resource;
			frmPreView.FormClosed += preViewFrm_FormClosed;
			frmPreView.Text = resource.vo.title;
			frmPreView.StartPosition = FormStartPosition.CenterScreen;
			frmPreView.Show();
			// The list is checked before the new window is added, so the new window is opened
			// minimized when another tracked preview is already in the normal state.
			bool normalPreviewOpen = false;
			for (int i = 0; i < GlobalVariant.Instance.PreViewList.Count; i++)
			{
				if ((GlobalVariant.Instance.PreViewList[i] as FrmPreView).WindowState == FormWindowState.Normal)
				{
					normalPreviewOpen = true;
					break;
				}
			}
			if (normalPreviewOpen)
			{
				frmPreView.WindowState = FormWindowState.Minimized;
			}
			// preViewFrm_FormClosed removes it from the list again and disposes it.
			GlobalVariant.Instance.PreViewList.Add(frmPreView);
			frmPreView.Preview();
		}

		/// <summary>
		/// Opens the resource dialog modally and then acts on its Result. The default upload type
		/// is PRIVATE only when the user config says "private"; any other value gives PUBLIC.
		/// </summary>
		private void resManager_ManageResource(object sender, ManageResourceArgs e)
		{
			ResourceInfoDlg resourceInfoDlg = new ResourceInfoDlg(e.Resource, _commidity.MultimediaBookModel.commidity);
			UploadType privateOrPublish = UploadType.PRIVATE;
			if (GlobalVariant.Instance.UserConfig.UploadType != "private")
			{
				privateOrPublish = UploadType.PUBLIC;
			}
			resourceInfoDlg.SetUploadConfig(privateOrPublish);
			resourceInfoDlg.Save += ManagerDialog_Save;
			resourceInfoDlg.ShowDialog();
			switch (resourceInfoDlg.Result)
			{
			case ResourceOprate.OPEN:
				_readBookSvr.OpenResource(e.Resource);
				break;
			case ResourceOprate.UPLOAD:
			{
				_readBookSvr.UpdateResource(e.Resource);
				string uploadType = "private";
				// The dialog's choice is written back to the user config and saved only when it
				// differs from the stored value.
				uploadType = ((resourceInfoDlg.GetUploadConfig() == UploadType.PRIVATE) ? "private" : "public");
				if (GlobalVariant.Instance.UserConfig.UploadType != uploadType)
				{
					GlobalVariant.Instance.UserConfig.UploadType = uploadType;
					MyApp.Facade.DaoLayer().CreateUserConfigDao().SaveUserConfig(GlobalVariant.Instance.UserConfig);
				}
				// 4 is sent for a private upload and 3 otherwise.
				int resPrivateOrPublish = 3;
				if (GlobalVariant.Instance.UserConfig.UploadType == "private")
				{
					resPrivateOrPublish = 4;
				}
				IReaderData readerData = BookReaderManager.Instance.GetInterface<IReaderData>(_readerbz, FileDefineService.ReaderDataSvr);
				int indeId = resourceInfoDlg.Resource.indexId;
				Charpter[] charpter = readerData.GetCharpter(indeId, false, false);
				// The upload needs the chapter at the resource's index. If no chapter is found,
				// only the update above takes effect.
				if (charpter.Length != 0)
				{
					Charpter chapter = charpter[0];
					resourceInfoDlg.Resource.chapterId = chapter.pid;
					resourceInfoDlg.Resource.chapterName = chapter.NodeName;
					_readBookSvr.UploadResourceNew(resourceInfoDlg.Resource, resPrivateOrPublish, resourceInfoDlg.Resource.userPlatformId, GlobalVariant.Instance.User.org_id, GlobalVariant.Instance.MbookAttribute.grade_level_id, GlobalVariant.Instance.MbookAttribute.subject_id, GlobalVariant.Instance.MbookAttribute.phase_id, true);
				}
				break;
			}
			// Same follow-up as the delete button: the pager is updated and the local view queried
			// again.
			case ResourceOprate.DELETE:
				_service.DeleteResource(_readerbz, e.Resource);
				pageCtrl.SetPage(_resManager.PageCount, _resManager.CurrentPage);
				ToLocalViewType();
				break;
			case ResourceOprate.SAVE:
				break;
			}
		}

		/// <summary>
		/// Opens the synchronization dialog modally with the chapters passed to the constructor.
		/// </summary>
		private void synchronizationBtn_MouseDown(object sender, MouseEventArgs e)
		{
			new FrmSynchronizationDlg(_chapters, _commidity.MultimediaBookModel.commidity_book, _readerbz).ShowDialog();
		}

		private void resManager_SelectedResource(object sender, SelectedResourceArgs e)
		{
			_service.SelectResource(_readerbz, e.Resource);
		}

		/// <summary>
		/// Undoes the tracking done when the preview was opened, then disposes the window.
		/// </summary>
		private void preViewFrm_FormClosed(object sender, FormClosedEventArgs e)
		{
			GlobalVariant.Instance.PreViewList.Remove(sender);
			(sender as FrmPreView).Dispose();
		}

		/// <summary>
		/// The dialog's Save event writes the changes through the book service without waiting for
		/// the dialog to close.
		/// </summary>
		private void ManagerDialog_Save(object sender, ResourceVoArgs e)
		{
			_readBookSvr.UpdateResource(e.Resource);
		}

		/// <summary>
		/// Leaves search mode: it clears the flag, shows the tabs again and restores the view
		/// recorded in _viewtype. That view type can have been changed to LOCAL during the search.
		/// </summary>
		private void _searchinfopanel_Back(object sender, EventArgs e)
		{
			TimeSpan timeSpan = new TimeSpan(DateTime.Now.Ticks);
			_searching = false;
			_infopanel.Visible = false;
			_searchinfopanel.Visible = false;
			localBtn.Visible = true;
			publicBtn.Visible = true;
			shareBtn.Visible = true;
			_searchNetResManager.Visible = false;
			otherBtn.Visible = true;
			if (GlobalVariant.Instance.ProductProject.BranchType == BranchType.CY_BELROTRO)
			{
				shareBtn.Visible = true;
			}
			switch (_viewtype)
			{
			case ResourceViewType.LOCAL:
				BackToLocalViewType();
				break;
			case ResourceViewType.PUBLIC:
			case ResourceViewType.OTHER:
			case ResourceViewType.SHARE:
				BackToNetworkViewType();
				break;
			}
			_searchinfopanel.Visible = false;
			TimeSpan timeSpan2 = new TimeSpan(DateTime.Now.Ticks);
			// Minutes, Seconds and Milliseconds are the components of the TimeSpan, not totals.
			// For example, 1.25 s is logged as 0 min, 1 s, 250 ms.
			_logger.Info($"阅读关键字搜索返回花费时间：{timeSpan2.Subtract(timeSpan).Minutes}分:{timeSpan2.Subtract(timeSpan).Seconds}秒:{timeSpan2.Subtract(timeSpan).Milliseconds}毫秒");
		}

		/// <summary>
		/// Stores the chosen media type. While the search panel is visible, it runs the search
		/// again from page 1 with the new filter.
		/// </summary>
		private void dlg_MediaTypeChanged(object sender, MediatypeChangedArgs e)
		{
			_mediatype = e.Dic;
			listCmb.Mediatype = e.Dic;
			if (_searchinfopanel.Visible)
			{
				SearchByKeyword(1, searchBox.Keywrod, _searchFrm.ViewType);
			}
		}

		/// <summary>
		/// Closes the media-type popup as soon as it loses activation.
		/// </summary>
		private void dlg_Deactivate(object sender, EventArgs e)
		{
			(sender as Form).Close();
		}

		/// <summary>
		/// Creates the shared helper on first access, and again after ResHelper_Dispose has reset
		/// it.
		/// </summary>
		private static StringDataHelper ResHelper
		{
			get
			{
				if (_resHelper == null)
				{
					_resHelper = new StringDataHelper("frmResource");
				}
				return _resHelper;
			}
		}

		/// <summary>
		/// Disposes the shared helper and clears the field so the next ResHelper access creates a
		/// new one.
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
		/// Disposes the designer container, which owns the components that were created with it.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			UnRegistor();
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer layout of the child controls. The four tabs sit side by side at y 45: 0 + 93 =
		/// 93, 93 + 93 = 186, 186 + 110 = 296, ending at 296 + 118 = 414. Each SetChildIndex(…, 0)
		/// moves a control to the front, so the last one called ends up frontmost.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.pageCtrl = new DorlaTo.Read.Controls.CustomPageControls.ReaderPageCtrl();
			this.localBtn = new DorlaTo.Read.Controls.CustomButton.TwoTypeButton(this.components);
			this.publicBtn = new DorlaTo.Read.Controls.CustomButton.TwoTypeButton(this.components);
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
			((System.ComponentModel.ISupportInitialize)(this.closeBtn)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.localBtn)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.publicBtn)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.otherBtn)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.shareBtn)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.searchBtn)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.listBtn)).BeginInit();
			this.SuspendLayout();
			this.closeBtn.Location = new System.Drawing.Point(400, 9);
			this.pageCtrl.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
			this.pageCtrl.BackColor = System.Drawing.Color.Transparent;
			this.pageCtrl.Count = 1;
			this.pageCtrl.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.pageCtrl.Index = 1;
			this.pageCtrl.Location = new System.Drawing.Point(105, 529);
			this.pageCtrl.Margin = new System.Windows.Forms.Padding(2);
			this.pageCtrl.MaxDisplayPage = 3;
			this.pageCtrl.Name = "pageCtrl";
			this.pageCtrl.Size = new System.Drawing.Size(189, 25);
			this.pageCtrl.TabIndex = 9;
			this.localBtn.BackColor = System.Drawing.Color.Transparent;
			this.localBtn.DisplayUnderline = true;
			this.localBtn.GroupId = "1";
			this.localBtn.Label = "我的资源";
			this.localBtn.Location = new System.Drawing.Point(0, 45);
			this.localBtn.Margin = new System.Windows.Forms.Padding(2);
			this.localBtn.Name = "localBtn";
			this.localBtn.NormalImage = null;
			this.localBtn.Selected = false;
			this.localBtn.SelectedImage = null;
			this.localBtn.Size = new System.Drawing.Size(93, 30);
			this.localBtn.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.localBtn.TabIndex = 10;
			this.localBtn.TabStop = false;
			this.publicBtn.BackColor = System.Drawing.Color.Transparent;
			this.publicBtn.DisplayUnderline = true;
			this.publicBtn.GroupId = "1";
			this.publicBtn.Label = "公共资源";
			this.publicBtn.Location = new System.Drawing.Point(93, 45);
			this.publicBtn.Margin = new System.Windows.Forms.Padding(2);
			this.publicBtn.Name = "publicBtn";
			this.publicBtn.NormalImage = null;
			this.publicBtn.Selected = false;
			this.publicBtn.SelectedImage = null;
			this.publicBtn.Size = new System.Drawing.Size(93, 30);
			this.publicBtn.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.publicBtn.TabIndex = 11;
			this.publicBtn.TabStop = false;
			this.otherBtn.BackColor = System.Drawing.Color.Transparent;
			this.otherBtn.DisplayUnderline = true;
			this.otherBtn.GroupId = "1";
			this.otherBtn.Label = "第三方资源";
			this.otherBtn.Location = new System.Drawing.Point(186, 45);
			this.otherBtn.Margin = new System.Windows.Forms.Padding(2);
			this.otherBtn.Name = "otherBtn";
			this.otherBtn.NormalImage = null;
			this.otherBtn.Selected = false;
			this.otherBtn.SelectedImage = null;
			this.otherBtn.Size = new System.Drawing.Size(110, 30);
			this.otherBtn.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.otherBtn.TabIndex = 12;
			this.otherBtn.TabStop = false;
			this.shareBtn.BackColor = System.Drawing.Color.Transparent;
			this.shareBtn.DisplayUnderline = true;
			this.shareBtn.GroupId = "1";
			this.shareBtn.Label = "共建共享资源";
			this.shareBtn.Location = new System.Drawing.Point(296, 45);
			this.shareBtn.Margin = new System.Windows.Forms.Padding(2);
			this.shareBtn.Name = "shareBtn";
			this.shareBtn.NormalImage = null;
			this.shareBtn.Selected = false;
			this.shareBtn.SelectedImage = null;
			this.shareBtn.Size = new System.Drawing.Size(118, 30);
			this.shareBtn.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.shareBtn.TabIndex = 13;
			this.shareBtn.TabStop = false;
			this.selectAllChk.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
			this.selectAllChk.Checked = false;
			this.selectAllChk.Label = "全选";
			this.selectAllChk.Location = new System.Drawing.Point(20, 500);
			this.selectAllChk.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
			this.selectAllChk.Name = "selectAllChk";
			this.selectAllChk.Size = new System.Drawing.Size(62, 20);
			this.selectAllChk.TabIndex = 14;
			this.hideBtn.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			this.hideBtn.AutoSize = true;
			this.hideBtn.ForeColor = System.Drawing.Color.FromArgb(90, 140, 183);
			this.hideBtn.Location = new System.Drawing.Point(374, 500);
			this.hideBtn.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.hideBtn.Name = "hideBtn";
			this.hideBtn.Size = new System.Drawing.Size(39, 20);
			this.hideBtn.TabIndex = 15;
			this.hideBtn.Text = "隐藏";
			this.deleteBtn.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			this.deleteBtn.AutoSize = true;
			this.deleteBtn.ForeColor = System.Drawing.Color.FromArgb(90, 140, 183);
			this.deleteBtn.Location = new System.Drawing.Point(323, 500);
			this.deleteBtn.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.deleteBtn.Name = "deleteBtn";
			this.deleteBtn.Size = new System.Drawing.Size(39, 20);
			this.deleteBtn.TabIndex = 16;
			this.deleteBtn.Text = "删除";
			this.uploadBtn.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			this.uploadBtn.AutoSize = true;
			this.uploadBtn.ForeColor = System.Drawing.Color.FromArgb(90, 140, 183);
			this.uploadBtn.Location = new System.Drawing.Point(221, 500);
			this.uploadBtn.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.uploadBtn.Name = "uploadBtn";
			this.uploadBtn.Size = new System.Drawing.Size(39, 20);
			this.uploadBtn.TabIndex = 19;
			this.uploadBtn.Text = "上传";
			this.searchBox.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.searchBox.BackColor = System.Drawing.Color.Transparent;
			this.searchBox.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.searchBox.Location = new System.Drawing.Point(190, 9);
			this.searchBox.Margin = new System.Windows.Forms.Padding(2);
			this.searchBox.Name = "searchBox";
			this.searchBox.Size = new System.Drawing.Size(172, 27);
			this.searchBox.TabIndex = 20;
			this.searchBtn.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.searchBtn.BackColor = System.Drawing.Color.Transparent;
			this.searchBtn.DownImage = null;
			this.searchBtn.Label = "";
			this.searchBtn.Location = new System.Drawing.Point(362, 9);
			this.searchBtn.Margin = new System.Windows.Forms.Padding(2);
			this.searchBtn.Name = "searchBtn";
			this.searchBtn.NormalImage = null;
			this.searchBtn.OverImage = null;
			this.searchBtn.Size = new System.Drawing.Size(32, 27);
			this.searchBtn.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.searchBtn.TabIndex = 21;
			this.searchBtn.TabStop = false;
			this.synchronizationBtn.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			this.synchronizationBtn.AutoSize = true;
			this.synchronizationBtn.ForeColor = System.Drawing.Color.FromArgb(90, 140, 183);
			this.synchronizationBtn.Location = new System.Drawing.Point(272, 500);
			this.synchronizationBtn.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.synchronizationBtn.Name = "synchronizationBtn";
			this.synchronizationBtn.Size = new System.Drawing.Size(39, 20);
			this.synchronizationBtn.TabIndex = 22;
			this.synchronizationBtn.Text = "同步";
			this.listCmb.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.listCmb.BackColor = System.Drawing.Color.Transparent;
			this.listCmb.Location = new System.Drawing.Point(118, 9);
			this.listCmb.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
			this.listCmb.Mediatype = null;
			this.listCmb.Name = "listCmb";
			this.listCmb.Size = new System.Drawing.Size(43, 27);
			this.listCmb.TabIndex = 23;
			this.listBtn.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.listBtn.BackColor = System.Drawing.Color.Transparent;
			this.listBtn.DownImage = null;
			this.listBtn.Label = "";
			this.listBtn.Location = new System.Drawing.Point(158, 9);
			this.listBtn.Margin = new System.Windows.Forms.Padding(2);
			this.listBtn.Name = "listBtn";
			this.listBtn.NormalImage = null;
			this.listBtn.OverImage = null;
			this.listBtn.Size = new System.Drawing.Size(32, 27);
			this.listBtn.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.listBtn.TabIndex = 24;
			this.listBtn.TabStop = false;
			base.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.White;
			base.ClientSize = new System.Drawing.Size(444, 565);
			base.Controls.Add(this.listBtn);
			base.Controls.Add(this.listCmb);
			base.Controls.Add(this.synchronizationBtn);
			base.Controls.Add(this.searchBtn);
			base.Controls.Add(this.searchBox);
			base.Controls.Add(this.uploadBtn);
			base.Controls.Add(this.selectAllChk);
			base.Controls.Add(this.deleteBtn);
			base.Controls.Add(this.otherBtn);
			base.Controls.Add(this.hideBtn);
			base.Controls.Add(this.publicBtn);
			base.Controls.Add(this.localBtn);
			base.Controls.Add(this.shareBtn);
			base.Controls.Add(this.pageCtrl);
			this.Name = "FrmResource";
			base.ShowInTaskbar = false;
			this.Text = "FrmResource";
			base.Controls.SetChildIndex(this.pageCtrl, 0);
			base.Controls.SetChildIndex(this.shareBtn, 0);
			base.Controls.SetChildIndex(this.localBtn, 0);
			base.Controls.SetChildIndex(this.publicBtn, 0);
			base.Controls.SetChildIndex(this.hideBtn, 0);
			base.Controls.SetChildIndex(this.otherBtn, 0);
			base.Controls.SetChildIndex(this.deleteBtn, 0);
			base.Controls.SetChildIndex(this.selectAllChk, 0);
			base.Controls.SetChildIndex(this.uploadBtn, 0);
			base.Controls.SetChildIndex(this.searchBox, 0);
			base.Controls.SetChildIndex(this.searchBtn, 0);
			base.Controls.SetChildIndex(this.closeBtn, 0);
			base.Controls.SetChildIndex(this.synchronizationBtn, 0);
			base.Controls.SetChildIndex(this.listCmb, 0);
			base.Controls.SetChildIndex(this.listBtn, 0);
			((System.ComponentModel.ISupportInitialize)(this.closeBtn)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.localBtn)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.publicBtn)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.otherBtn)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.shareBtn)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.searchBtn)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.listBtn)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
