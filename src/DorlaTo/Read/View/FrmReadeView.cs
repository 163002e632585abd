/*
 * Hosts the book reader and manages the panels that open over it. The constructor starts
 * `openbookworker`, builds the components and wires the `bookCtrl` and resource-tab events, then
 * takes the view mode from the global settings. `CreateTeachMap` lazily creates the 155-pixel-wide
 * teach map and the hidden resource viewer. `ShowResource`, `ShowTeachMap` and the navigation
 * handlers dereference both without null checks, so `CreateTeachMap` must run first. Three flags,
 * `IsShowTeachMap`, `IsShowResource` and `BottomToolBarVisible`, decide where the map sits and how
 * tall it is. For network resources the map is reparented onto the viewer and later returned to
 * this form. The question card is shown in a panel that is moved onto this form's parent.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using DorlaTo.Common;
using DorlaTo.Common.Catelog;
using DorlaTo.Common.CharHelper;
using DorlaTo.Common.Controls;
using DorlaTo.Common.Global;
using DorlaTo.Common.ResManager;
using DorlaTo.DataAccess.RawSql;
using DorlaTo.ICore.IReader;
using DorlaTo.ICore.ITransfer;
using DorlaTo.Model.CommidityModel;
using DorlaTo.Model.Database;
using DorlaTo.Model.ResModel;
using DorlaTo.Model.ResModel.Vo;
using DorlaTo.Model.UIModel;
using DorlaTo.ModelService;
using DorlaTo.ModelService.ResAction;
using DorlaTo.ModelService.Service;
using DorlaTo.Platform.Core;
using DorlaTo.Platform.Core.MVVM;
using DorlaTo.Platform.ICore;
using DorlaTo.Read.Book;
using DorlaTo.Read.Controls;
using DorlaTo.Read.Delegate;
using DorlaTo.Read.ResourceBranch.Service;
using DorlaTo.Read.Service;
using DorlaTo.Read.ToolBar.AppCode;
using DorlaTo.Read.ToolBar.Custom;
using DorlaTo.Read.ToolBar.Services;
using DorlaTo.Read.ToolBar.View;
using System.Threading;
using System.Xml.Linq;

#pragma warning disable
namespace DorlaTo.Read.View
{
	/// <summary>
	/// 阅读页面
	/// </summary>
	public partial class FrmReadeView : FrmViewBase, IReaderData
	{
		#region 字段

		private TimeSpan _ts1 = new TimeSpan(DateTime.Now.Ticks);

		private SELBEVEXService _selbevexSerivce = null;

		FrmTeachMap frmTeachMap;

		FrmResourceView1 frmResourceView1;

		FrmBasicFace _faceother;

		private BackgroundWorker bgworder;

		/// <summary>
		/// Starts as Preparation, but the constructor overwrites it with the globally configured
		/// mode.
		/// </summary>
		private BookViewMode bookViewMode = BookViewMode.Preparation;

		private string currentResourceId;
		private ResType resType = ResType.None;

		FrmBasicFace _face;

		bool ShowAsRecBook = false;

		private INetworkResourceManager netResmanager;
		private Form _initownerform;

		ResourceVo _resrightvo;

		IMainViewService imainview;

		private IResourceFileManager ires;
		private IResourceFileManager ires1;
		private System.Windows.Forms.Timer m_timer;
		private CurrentCommidity m_CurrentCommidity;
		private ICommityService icommitySvr;
		private ReadBookServiceHelper m_readerSvr;
		private string tab;
		private List<Charpter> _cps;
		private FrmNoMarkword _frmnoword;
		private FrmChineseWord frmChineseWord;
		private ExperimentService exService;
		private static StringDataHelper _resHelper;
		/// <summary>
		/// Numeric value of the Win32 WM_COPYDATA window message (0x4A).
		/// </summary>
		private const int WM_COPYDATA = 74;

		private FrmPenSetting frmPen = null;
		private FrmEraserSetting frmEraser = null;
		private bool firstvisual = false;
		private System.Windows.Forms.Timer openChapterTimer = new System.Windows.Forms.Timer();
		private FrmResourceCenter resource = null;
		private ReaderService _service = ReaderService.Instance;
		private UCQuestionCard frmQuestionCard = null;
		private FrmTeachingNavigation frmTeachingNavigation = null;
		private FrmChapter _frmChapter = null;
		private FrmThumb _bookthumbs = null;
		private BookOpreateState laststatus = BookOpreateState.BOOK_OPRATE_ZOOM;
		private DalResource dalRes = new DalResource();
		private Array filelist = null;
		private bool runing = false;
		private DorlaTo.Common.Controls.OpenBookDlg openBookDlg = new DorlaTo.Common.Controls.OpenBookDlg(ResHelper.GetStringValue("FrmReader.Msg", "正在加载书籍"));
		private log4net.ILog _logger = log4net.LogManager.GetLogger("moduleReader");
		private Dictionary<EnumButton, FrmBasicFace> _datas = new Dictionary<EnumButton, FrmBasicFace>();
		private Control _lastControl = new Control();
		private FrmResSearchView frsview = null;
		private BookEraserState _erasertype = BookEraserState.BOOK_ERASER_CLICK;
		private List<ResourceFileTaskInf> resdownlst = new List<ResourceFileTaskInf>();
		/// <summary>
		/// Page indexes currently shown. The preparation-bar handlers read the first and last
		/// entries, so at least one page must be recorded before those handlers run.
		/// </summary>
		private List<int> _pages = new List<int>();
		private BackgroundWorker openbookworker = new BackgroundWorker();
		private bool _isNeedShown = false;
		/// <summary>
		/// The default pen colour and its `ColorType` are kept as a pair; changing one without the
		/// other leaves them out of step.
		/// </summary>
		private Color _pencolor = Color.FromArgb(255, 68, 68);
		private ColorType _pencolortype = ColorType.RED;
		private int _penalpha = 100;
		private int _penlineweight = 2;
		private LineType _penlinetype = LineType.FREELINE;
		private ICommityService _icommityService = CommityService.Instance;
		private DalResource _daoResource = new DalResource();
		/// <summary>
		/// Read once at construction from the global user. `ShowResource` uses it to build the
		/// per-user resource folder path.
		/// </summary>
		private string _uid = GlobalVariant.Instance.User.id;
		private int chaptercount = 0;
		private IBookTaskManager _iBookTaskManager = null;

		private System.ComponentModel.IContainer components = null;
		private Button loadBook;
		private Button prePage;
		private Button nextPage;
		private Button oprateState;
		private Button drawState;
		private Button drawParam;
		private Button loadResBtn;
		private Button btnpagemod;
		private Panel pnltop;
		private BookCtrl bookCtrl;
		private ContextMenuStrip contextreader;
		private ToolStripMenuItem tlshot;
		private ToolStripSeparator toolStripSeparator1;
		private ToolStripMenuItem tlsdelres;
		private Button buttonNewMbook;
		private Button buttonPack;
		private Button button1;
		private System.Windows.Forms.Timer timer1;
		private BottomToolBar barTeaching;
		private BottomPreparationToolBar barPreparation;
		private ResourceTabBar resourceTabBar;
		private Button displaytoolbtn;
		private SystemBar barSystem;
		private PictureBox picBarOpener;
		private NavigationBar barNavigationLeft;
		private NavigationBar barNavigationRight;
		private TitleBar titleBar;
		private Panel pnlQuestion;
		private Button btnZoomwinMax;

		#endregion

		#region 属性

		[DllImport("user32", EntryPoint = "DestroyWindow")]
		public static extern int DestroyWindow(int hwnd);

		public CurrentCommidity CurrentCommidity
		{
			get { return m_CurrentCommidity; }
		}

		/// <summary>
		/// Returns a new array on each access, so callers cannot change `_pages` through it.
		/// </summary>
		public int[] Pages
		{
			get { return _pages.ToArray(); }
		}

		/// <summary>
		/// Delegates to `CatelogHelper`, passing this book's chapter list together with the given
		/// chapter.
		/// </summary>
		public Charpter[] GetCharpter(Charpter cp)
		{
			return CatelogHelper.GetInstance().GetCharpter(_cps, cp);
		}

		public List<Charpter> BookCharpters
		{
			get { return _cps; }
		}

		public BookViewMode BookViewMode
		{
			get { return bookViewMode; }
			set { bookViewMode = value; }
		}

		/// <summary>
		/// These three flags together decide the teach map's position and height in `ShowTeachMap`
		/// and `ChangeTeachMapHeight`.
		/// </summary>
		public bool BottomToolBarVisible { get; private set; }

		public bool IsShowTeachMap { get; private set; }

		public bool IsShowResource { get; private set; }

		#endregion

		#region 构造函数

		public FrmReadeView()
		{
			BackgroundImage = Common.Res.ImageResource.read_formBase_background;
			BackgroundImageLayout = ImageLayout.Tile;
			TimeSpan ts1 = new TimeSpan(DateTime.Now.Ticks);
			_selbevexSerivce = new SELBEVEXService();
			openBookDlg.StartPosition = FormStartPosition.CenterParent;
			openBookDlg.FormClosed += new FormClosedEventHandler(openBookDlg_FormClosed);
			openBookDlg.TopMost = true;
			// The worker is started before `InitializeComponent`, so `openbookworker_DoWork` runs
			// concurrently with the component set-up below.
			openbookworker.WorkerSupportsCancellation = true;
			openbookworker.DoWork += openbookworker_DoWork;
			openbookworker.RunWorkerAsync();
			TimeSpan ts2 = new TimeSpan(DateTime.Now.Ticks);
			// Logs the minute, second and millisecond parts of the elapsed time. For example, an
			// elapsed 1.25 s is logged as 0分:1秒:250毫秒.
			_logger.Info(string.Format("书籍打开窗口弹出花费时间：{0}分:{1}秒:{2}毫秒",
					ts2.Subtract(ts1).Minutes, ts2.Subtract(ts1).Seconds, ts2.Subtract(ts1).Milliseconds));
			ts1 = new TimeSpan(DateTime.Now.Ticks);
			InitializeComponent();
			SetBranchResource();
			InitUI();
			RecordRegister();
			ts2 = new TimeSpan(DateTime.Now.Ticks);
			_logger.Info(string.Format("书籍组件加载花费时间：{0}分:{1}秒:{2}毫秒",
					ts2.Subtract(ts1).Minutes, ts2.Subtract(ts1).Seconds, ts2.Subtract(ts1).Milliseconds));
			ts1 = new TimeSpan(DateTime.Now.Ticks);
			this.Text = _resHelper.GetStringValue("FrmReader.Read", "阅读");
			this.AutoScaleMode = AutoScaleMode.None;
			initReader();
			// The style must be set before `BackColor` becomes Transparent; otherwise WinForms
			// throws an `ArgumentException` on that assignment.
			SetStyle(ControlStyles.SupportsTransparentBackColor, true);
			this.BackColor = Color.Transparent;
			registerBookCtrlEvenHandler();
			titleBar.BringToFront();
			ts2 = new TimeSpan(DateTime.Now.Ticks);
			_logger.Info(string.Format("书籍阅读事件绑定花费时间：{0}分:{1}秒:{2}毫秒",
					ts2.Subtract(ts1).Minutes, ts2.Subtract(ts1).Seconds, ts2.Subtract(ts1).Milliseconds));
			pnlQuestion.Visible = false;
			// Every mode other than Reading, i.e. Preparation or Teaching, puts `bookCtrl` into
			// preparation mode.
			BookViewMode = GlobalVariant.Instance.BookViewMode;
			if (BookViewMode != BookViewMode.Reading)
			{
				// 进入备课模式
				bookCtrl.SetToPreparationMode();
			}
			// The service is built from `tab` as it stands after the set-up calls above.
			exService = new ExperimentService(tab);
            this.AllowDrop = true;
		}

		private void registerBookCtrlEvenHandler()
		{
			// Runs once from the constructor; calling it again would subscribe each handler a
			// second time.
			bookCtrl.ReturnToShelf += this.bookCtrl_ReturnToShelf;
			bookCtrl.MarkWord += this.bookCtrl_MarkWord;
			bookCtrl.ScreenCut += bookCtrl_ScreenCut;
			bookCtrl.OpenChapter += this.bookCtrl_OpenChapter;
			bookCtrl.OpenThumbnail += this.bookCtrl_OpenThumbnail;
			bookCtrl.PageModeChange += this.bookCtrl_PageModeChange;
			bookCtrl.AdjustModelChange += this.bookCtrl_AdjustModelChange;
			bookCtrl.MarkUp += bookCtrl_MarkUp;
			bookCtrl.LocalResource += this.bookCtrl_LocalResource;
			bookCtrl.NetworkResource += bookCtrl_NetworkResource;
			bookCtrl.VideoCenter += this.bookCtrl_VideoCenter;
			//备课条
			resourceTabBar.ResourceTabSelectionChanged += new ResourceTabSelectionChangedHandler(resourceTabBar_ResourceTabSelectionChanged);
			resourceTabBar.BackColor = Constant.BottomToolBar.ResourceTabBackColor;
			picBarOpener.Click += new EventHandler(picBarOpener_Click);
		}

		private void CreateTeachMap(BookViewMode mode)
		{
			try
			{
				// Every call resets these two flags, even when both child forms already exist.
				this.IsShowResource = false;
				this.BottomToolBarVisible = true;
				if (frmTeachMap == null)
				{
					// The map is keyed on the `pid` of the first chapter returned for the current
					// page.
					string pid = GetCharpter(bookCtrl.GetCurrentPageIndex(), false)[0].pid;
					frmTeachMap = new FrmTeachMap(this.CurrentCommidity.MultimediaBookModel.commidity, pid, tab, this);
					frmTeachMap.EventShowTeachMap += new ShowTeachMapEventHandler(ShowTeachMap);
					frmTeachMap.EventRightMove += new RightMoveEventHandler(RightMove);
					frmTeachMap.EventLeftMove += new LeftMoveEventHandler(LeftMove);

					// Height leaves room for the preparation bar at the bottom, e.g. 768 − 60 =
					// 708 for a 60-pixel bar.
					frmTeachMap.Size = new Size(155, this.Height - barPreparation.Height);
					frmTeachMap.HideLeftButton();
					frmTeachMap.Parent = this;
					frmTeachMap.Show();
					frmTeachMap.Visible = true;
					frmTeachMap.SetPanlVisible(false);
					frmTeachMap.Location = new Point(0, 0);
					this.IsShowTeachMap = false;

					// Outside Teaching mode the map shows no buttons.
					if (mode != BookViewMode.Teaching)
					{
						frmTeachMap.HideAllButton();
					}
				}

				if (frmResourceView1 == null)
				{
					// The viewer is sized to cover this whole form and is placed manually at its
					// origin.
					frmResourceView1 = new FrmResourceView1(this.Width, this.Height);
					frmResourceView1.StartPosition = FormStartPosition.Manual;
					frmResourceView1.EventPreResource += new PreResourceEventHandler(PreResource);
					frmResourceView1.EventNextResource += new NextResourceEventHandler(NextResource);
					frmResourceView1.EventGoBackBook += new GoBackBookEventHandler(GoBackBook);
					frmResourceView1.EventClose += new CloseEventHandler(CloseResourcePage);
					frmResourceView1.Location = new Point(0, 0);
					// Closing the viewer by hand (Alt+F4) only closes the resource page, as its close
					// buttons do, so the viewer stays for the next resource; it is disposed only
					// with this form.
					frmResourceView1.FormClosing += new FormClosingEventHandler((s, e) =>
					{
						if (e.CloseReason == CloseReason.UserClosing && !this.Disposing && !this.IsDisposed)
						{
							e.Cancel = true;
							CloseResourcePage(s, e);
						}
					});
					frmResourceView1.FormClosed += new FormClosedEventHandler((s, e) =>
					{
						// Removing with freshly made delegates works because delegates compare
						// equal by target and method.
						frmResourceView1.EventPreResource -= new PreResourceEventHandler(PreResource);
						frmResourceView1.EventNextResource -= new NextResourceEventHandler(NextResource);
						frmResourceView1.EventGoBackBook -= new GoBackBookEventHandler(GoBackBook);
						frmResourceView1.EventClose -= new CloseEventHandler(CloseResourcePage);
						frmResourceView1.Dispose();
					});
					frmResourceView1.Visible = false;
				}
				frmTeachMap.BringToFront();
			}
			catch (Exception ex)
			{
				// The exception is logged and rethrown, so the caller still sees the failure.
				_logger.Error(ex.ToString());
				throw;
			}
		}

		private void ShowTeachMap(object sender, EventArgs e)
		{
			try
			{
				// Toggles the map panel. The height rule is the same in both branches: the full
				// height minus the bar while the bar shows and no resource is open, otherwise the
				// full form height.
				this.IsShowTeachMap = !this.IsShowTeachMap;
				if (this.IsShowTeachMap)
				{
					frmTeachMap.SetPanlVisible(true);
					if (BottomToolBarVisible && !this.IsShowResource)
					{
						frmTeachMap.Size = new Size(155, this.Height - barPreparation.Height);
					}
					else
					{
						frmTeachMap.Size = new Size(155, this.Height);
					}
					// A dark background while the panel is open; transparent when it is collapsed,
					// so the book shows through.
					frmTeachMap.BackColor = Color.FromArgb(48, 48, 48);
				}
				else
				{
					frmTeachMap.SetPanlVisible(false);
					if (BottomToolBarVisible && !this.IsShowResource)
					{
						frmTeachMap.Size = new Size(155, this.Height - barPreparation.Height);
					}
					else
					{
						frmTeachMap.Size = new Size(155, this.Height);
					}
					frmTeachMap.BackColor = Color.Transparent;
				}
				frmTeachMap.Location = new Point(frmTeachMap.Location.X, 0);
				frmTeachMap.BringToFront();
			}
			catch (Exception ex)
			{
				_logger.Error(ex.ToString());
				throw;
			}
		}

		private void RightMove(object sender, EventArgs e)
		{
			// Docks the map to the right edge; on a 1024-pixel-wide form X becomes 869.
			frmTeachMap.Location = new Point(this.Width - 155, frmTeachMap.Location.Y);
		}

		private void LeftMove(object sender, EventArgs e)
		{
			frmTeachMap.Location = new Point(0, frmTeachMap.Location.Y);
		}

		private void PreResource(object sender, EventArgs e)
		{
			// Stepping between resources is driven by the teach map, which holds the resource
			// sequence.
			frmTeachMap.Prev();
		}

		private void NextResource(object sender, EventArgs e)
		{
			frmTeachMap.Next();
		}

		private void GoBackBook(object sender, EventArgs e)
		{
			this.IsShowResource = false;
			ChangeTeachMapHeight();
			// The map is moved back onto this form before the viewer is hidden, so it does not
			// disappear together with the viewer.
			frmTeachMap.Parent = this;
			frmResourceView1.DisposeResource();
			frmResourceView1.Visible = false;
			frmTeachMap.BringToFront();
		}

		private void CloseResourcePage(object sender, EventArgs e)
		{
			this.IsShowResource = false;
			// A network resource moved the map onto the viewer; it comes back as in GoBackBook.
			if (frmTeachMap.Parent == frmResourceView1)
			{
				ChangeTeachMapHeight();
				frmTeachMap.Parent = this;
			}
			frmResourceView1.DisposeResource();
			frmResourceView1.Visible = false;
			frmTeachMap.BringToFront();
		}

		public void ShowResource(ResourceVo resourceVo, bool isLocal = false)
		{
			try
			{
				// Network resources open only in Teaching mode; local resources open in any mode.
				if (!isLocal && BookViewMode != BookViewMode.Teaching)
				{
					return;
				}
				if (isLocal)
				{
					frmResourceView1.SetToolBarVisible(false);
				}
				else
				{
					frmResourceView1.SetToolBarVisible(true);
					if (this.IsShowTeachMap)
					{
						// With the map open it spans the full height. Collapsed, it becomes a
						// bar-high strip at the bottom, e.g. Y = 708 and height 60 on a 768-pixel
						// form.
						frmTeachMap.Size = new Size(155, this.Height);
						frmTeachMap.Location = new Point(frmTeachMap.Location.X, 0);
					}
					else
					{
						frmTeachMap.Size = new Size(155, barPreparation.Height);
						frmTeachMap.Location = new Point(frmTeachMap.Location.X, this.Height - barPreparation.Height);
					}
				}
				this.currentResourceId = resourceVo.id;
				string path = string.Empty;
				string localPath = string.Format(@"{0}\user\{1}\resource\", AppDomain.CurrentDomain.BaseDirectory, _uid);
				EnumResType type;
				if (BlackList.BlacklistType.ContainsKey(resourceVo.resType))
				{
					// The blacklist value picks a special handler. "local" opens the file with the
					// shell, but only for local resources. "cmt" opens the comment dialog modally.
					// "dbb" starts an external board program. Each of these returns without using
					// the viewer.
					if (BlackList.BlacklistType[resourceVo.resType].Equals("local") && isLocal)
					{
						Process.Start(localPath + resourceVo.path);
						return;
					}
					if (BlackList.BlacklistType[resourceVo.resType].Equals("cmt"))
					{
						// The comment dialog is editable in Preparation mode and read-only in
						// every other mode.
						if (BookViewMode == BookViewMode.Preparation)
						{
							new FrmCommet(tab, resourceVo, CommetEnum.Edit).ShowDialog();
						}
						else
						{
							new FrmCommet(tab, resourceVo, CommetEnum.View).ShowDialog();
						}
						return;
					}
					if (BlackList.BlacklistType[resourceVo.resType].Equals("dbb"))
					{
						try
						{
							string appPath = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "bin", GlobalVariant.Instance.ProductProject.Resource.BlackBordEXEName);
							// Arguments are the user id, `-p`, the quoted full path and the quoted
							// title. Embedded quotes are escaped, so a title He said "hi" becomes
							// "He said \"hi\""; a null title becomes "".
							string varible = string.Format("{0} {1} \"{2}\" \"{3}\"", GlobalVariant.Instance.User.id, "-p", string.Format("{0}{1}", localPath, resourceVo.path), (resourceVo.title ?? string.Empty).Replace("\"", "\\\""));
							Process.Start(appPath, varible);
						}
						catch (Exception ex)
						{
							// A launch failure is only logged as a warning; the method returns
							// either way.
							_logger.Warn(ex);
						}
						return;
					}
				}
				type = ResImageHelper.GetInstance().GetResTypeByFormat(resourceVo.resType);

				//判断是否是漫游戏
				if (!resourceVo.formatName.Equals("cartoon"))
				{
					path = "mbook_" + resourceVo.commidityPlatformId + @"\resource\" + resourceVo.filename;
					resourceVo.path = path;
				}
				// Local video and flash files open in the shell's associated program instead of
				// the viewer.
				if ((type == EnumResType.RESOURCE_TYPE_SEE_VIDEO || type == EnumResType.RESOURCE_TYPE_SEE_FLASH) && isLocal)
				{
					Process.Start(localPath + resourceVo.path);
					return;
				}
				// For these media types the viewer is shown and the map raised before the content
				// loads. For other types, and whenever the viewer is already open, the content
				// loads first.
				if ((type == EnumResType.RESOURCE_TYPE_SEE_VIDEO ||
					type == EnumResType.RESOURCE_TYPE_SEE_AUDIO ||
					type == EnumResType.RESOURCE_TYPE_SEE_IMAGE ||
					type == EnumResType.RESOURCE_TYPE_SEE_PDF) && !this.IsShowResource)
				{
					if (!this.IsShowResource)
					{
						frmResourceView1.Show(this);
						this.IsShowResource = true;
					}

					frmTeachMap.BringToFront();
					frmResourceView1.ShowResource(type, resourceVo, isLocal);
				}
				else
				{
					frmResourceView1.ShowResource(type, resourceVo, isLocal);
					if (!this.IsShowResource)
					{
						frmResourceView1.Show(this);
						this.IsShowResource = true;
					}
				}
				// For network resources the teach map is reparented onto the resource viewer so it
				// stays visible above it; GoBackBook and CloseResourcePage move it back onto this form.
				if (!isLocal)
				{
					if (frmTeachMap.Parent != frmResourceView1)
					{
						frmTeachMap.Parent = frmResourceView1;
						frmTeachMap.BringToFront();
					}
				}
			}
			catch (Exception ex)
			{
				_logger.Error(ex.ToString());
				throw;
			}
		}

		private void ChangeTeachMapHeight()
		{
			try
			{
				// Returns quietly when the map has not been created yet.
				if (frmTeachMap == null)
				{
					return;
				}
				// Four layouts, traced for a 768-pixel-high form and a 60-pixel bar. Bar shown and
				// map open: Y 0, height 708. Bar shown and map collapsed: a strip at Y 648 sitting
				// on top of the bar. Bar hidden and map open: full 768. Bar hidden and map
				// collapsed: a strip at Y 708.
				if (BottomToolBarVisible)
				{
					if (IsShowTeachMap)
					{
						// 备课条显示 缩略图显示
						frmTeachMap.Location = new Point(frmTeachMap.Location.X, 0);
						frmTeachMap.Size = new Size(155, this.Height - barPreparation.Height);
					}
					else
					{
						// 备课条显示 缩略图隐藏
						frmTeachMap.Location = new Point(frmTeachMap.Location.X, this.Height - barPreparation.Height * 2);
						frmTeachMap.Size = new Size(155, barPreparation.Height);
					}
				}
				else
				{
					if (IsShowTeachMap)
					{
						// 备课条隐藏 缩略图显示
						frmTeachMap.Location = new Point(frmTeachMap.Location.X, 0);
						frmTeachMap.Size = new Size(155, this.Height);
					}
					else
					{
						// 备课条隐藏 缩略图隐藏
						frmTeachMap.Location = new Point(frmTeachMap.Location.X, this.Height - barPreparation.Height);
						frmTeachMap.Size = new Size(155, barPreparation.Height);
					}
				}
			}
			catch (Exception ex)
			{
				_logger.Error(ex.ToString());
				throw;
			}

		}

		//翻页下一页
		private void barNavigationBar_OnNavigationChanged(object sender, NavigationChangedEventArgs e)
		{
			// Only Previous and Next turn pages; any other mode is ignored.
			switch (e.Mode)
			{
				case NavigationMode.Previous:
					bookCtrl.PrePage();
					break;
				case NavigationMode.Next:
					bookCtrl.NextPage();
					break;
			}
		}

		/// <summary>
		/// 点击集缩备课条按钮
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void picBarOpener_Click(object sender, EventArgs e)
		{
			// Toggles the teaching bar. The opener stays horizontally centred, e.g. X = (1024 −
			// 40) / 2 = 492, and sits at the bottom edge or just above the bar.
			if (BottomToolBarVisible)
			{
				barTeaching.Visible = false;
				picBarOpener.Image = Common.Res.ImageResource.read_bottomToolbar_barvisible;
				picBarOpener.Location = new Point((this.Width - picBarOpener.Width) / 2, this.Height - picBarOpener.Height);
				BottomToolBarVisible = false;
				// The flag must be updated before this call, because `ChangeTeachMapHeight` reads
				// it to place the map.
				ChangeTeachMapHeight();//改变缩略图位置
			}
			else
			{
				picBarOpener.Location = new Point((this.Width - picBarOpener.Width) / 2, this.Height - picBarOpener.Height - barTeaching.Height);
				picBarOpener.Image = Common.Res.ImageResource.read_bottomToolbar_barcollapsed;
				barTeaching.Visible = true;
				BottomToolBarVisible = true;
				ChangeTeachMapHeight();//改变缩略图位置
			}
		}

		/// <summary>
		/// 备课工具条资源栏选择改变
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void resourceTabBar_ResourceTabSelectionChanged(object sender, ResourceTabSelectionChangedEventArgs e)
		{
			ShowResource(e.SelectedResourceType);
		}

		private void barPreparation_ModeChange(object sender, PreparationBarModeChangedArg e)
		{
			string tbItemName = string.Empty;
			string clickType = string.Empty;
			// Resolved before the switch, so the first chapter of the last shown page is looked up
			// for every mode.
			Charpter ch = GetCharpter(Pages[Pages.Length - 1], false, false)[0];
			switch (e.Mode)
			{
				case PreparationBarMode.Blackboard:
					tbItemName = "随写板";
					clickType = "click_blackboard";
					// The button state is cancelled first. `ProcessBlackBoard` exceptions are
					// swallowed, so a failure leaves the reader open with the button reset.
					barPreparation.CancelMode(PreparationBarMode.Blackboard);
					try
					{
						ProcessBlackBoard();
					}
					catch (Exception)
					{
					}
					break;
				case PreparationBarMode.Annotation:
					tbItemName = "批注";
					clickType = "click_annotation";
					FrmCommet frm = new FrmCommet(tab, null, CommetEnum.Default);
					frm.ShowDialog();
					break;
				case PreparationBarMode.Scale:
					tbItemName = "放大";
					clickType = "click_scale";
					bookCtrl.ShowZoomwin();
					break;
				case PreparationBarMode.QuestionCard:
					tbItemName = "试题卡";
					clickType = "click_questioncard";
					// The card is opened through `Invoke` on this form's UI thread.
					this.Invoke(new MethodInvoker(() =>
					{
						OpenQuestionCard(new ResourceSearchVo() );
					}));
					break;
				case PreparationBarMode.SubjectFunction:
					// The commodity's subject and phase codes choose which tool opens. Any other
					// code, or a missing commodity, opens nothing, but the button is still
					// cancelled below.
					if (this.m_CurrentCommidity != null && this.m_CurrentCommidity.CurrentMatOrAssModel != null && this.m_CurrentCommidity.CurrentMatOrAssModel.commidity != null)
					{
						commidity commodityEntity = this.m_CurrentCommidity.CurrentMatOrAssModel.commidity;
						FrmReadBase frm2 = null;
						if (commodityEntity.subject_id == "106")
						{
							tbItemName = "物理实验";
							clickType = "click_subjectfunction";
							frm2 = new FrmTestRoom(DorlaTo.LearningTools.AppCode.LearningFace.PhysicalEmulate, s =>
							{
								// Each experiment produced in the test room is attached to the
								// first shown page.
								exService.AddExperiment(s, _pages[0], new DlgResourceFileTask(AddResourceFileTask));
							});
							frm2.StartPosition = FormStartPosition.CenterScreen;
							frm2.Show(this);
						}
						else if (commodityEntity.subject_id == "107")
						{
							tbItemName = "化学实验";
							clickType = "click_subjectfunction";
							frm2 = new FrmTestRoom(DorlaTo.LearningTools.AppCode.LearningFace.ChemicalEmulate, s =>
							{
								exService.AddExperiment(s, _pages[0], new DlgResourceFileTask(AddResourceFileTask));
							});
							frm2.StartPosition = FormStartPosition.CenterScreen;
							frm2.Show(this);
						}
						else if (commodityEntity.subject_id == "100" && commodityEntity.phase_id == "140")
						{
							tbItemName = "生字";
							clickType = "click_subjectfunction";
							this.ShowLearnWordForm();
						}
					}
					barPreparation.CancelMode(PreparationBarMode.SubjectFunction);
					break;
				case PreparationBarMode.TeachingNavigation:
					this.ShowTeachingNavigationForm();
					break;
				case PreparationBarMode.TeachingPreview:
					tbItemName = "授课预览";
					clickType = "click_teaching_preview";
					// The book control is switched first, then the form's own mode, and only then
					// is the preview button released.
					bookCtrl.SetToTeachingMode();
					SwitchBookViewMode(BookViewMode.Teaching, true);
					barPreparation.CancelMode(PreparationBarMode.TeachingPreview);
					break;
				case PreparationBarMode.CartoonExercise:
					tbItemName = "动漫练习";
					clickType = "click_cartoon_exercise";
					// Opened modally with the chapter and the last shown page resolved above.
					CartoonMainForm cartoonFrm = new CartoonMainForm(this, m_CurrentCommidity, ch, Pages[Pages.Length - 1]);
					cartoonFrm.StartPosition = FormStartPosition.CenterScreen;
					cartoonFrm.ShowDialog();
					break;
			}
		}

		/// <summary>
		/// 打开试题卡
		/// </summary>
		private void OpenQuestionCard(ResourceSearchVo vo)
		{
			// Each call builds a new card. Its `Disposed` handler hides the panel and clears the
			// field again.
			frmQuestionCard = new UCQuestionCard(tab, m_CurrentCommidity, vo);
			CreateQuestionPanel();
			pnlQuestion.Controls.Add(frmQuestionCard);
			frmQuestionCard.Dock = DockStyle.Fill;
			frmQuestionCard.OnSave += frmQuestionCard_OnSave;
			frmQuestionCard.Disposed += frmQuestionCard_Disposed;
			frmQuestionCard.Show();
		}

		/// <summary>
		/// 创建试题卡背景版
		/// </summary>
		private void CreateQuestionPanel()
		{
			// The resource centre is hidden while the card is open and shown again when the card
			// is disposed.
			if (resource != null)
			{
				resource.Hide();
			}
			// The panel is moved onto this form's parent and fills it, so `Parent` must be set
			// before a question card opens.
			pnlQuestion.Parent = this.Parent;
			pnlQuestion.Size = new Size(this.Parent.Width, this.Parent.Height);
			pnlQuestion.Dock = DockStyle.Fill;
			pnlQuestion.Location = new Point(0, titleBar.Height);
			pnlQuestion.BringToFront();
			pnlQuestion.Visible = true;
		}

		/// <summary>
		/// 试题卡保存事件
		/// </summary>
		private void frmQuestionCard_OnSave(ResourceDownloadInfo downInfo)
		{
			bool isExist = true;
			var vo = new ResourceVo();
			vo.id = downInfo.vo.resource_id;
			var r = dalRes.QueryResource(vo.id);
			// A blank id or an id not found in the database counts as a new resource.
			// `SetVoDefault` fills the vo, and its id is copied back into the card's data so later
			// saves find the same record.
			if (string.IsNullOrWhiteSpace(vo.id) || r == null)
			{
				SetVoDefault(vo);
				downInfo.vo.resource_id = vo.id;
				//添加资源
				isExist = false;
			}
			else
			{
				vo = ResourceVo.FromEntity(r);
			}
			// `isExist` tells `DownloadTopic` whether to update the existing resource or add a new
			// one.
			DownloadTopic(downInfo.vo.TopicJson, vo, isExist);
		}

		private void frmQuestionCard_Disposed(object sender, EventArgs e)
		{
			pnlQuestion.Visible = false;
			if (frmQuestionCard != null)
			{
				// Unsubscribes and drops the reference, so a disposed card is no longer reachable
				// from this form.
				frmQuestionCard.OnSave -= frmQuestionCard_OnSave;
				frmQuestionCard = null;
			}
			// The resource centre comes back only if it still exists and has not been disposed.
			if (resource != null && !resource.IsDisposed)
			{
				resource.Show();
			}
		}

		#endregion
	}
}
