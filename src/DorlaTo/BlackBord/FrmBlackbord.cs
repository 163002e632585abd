/*
 * Runs the blackboard drawing window, a custom-skinned form. Its constructor builds the designer
 * controls, sets the title font, then configures timers, window bounds, the start state and the
 * cursor image before wiring events. Drawn shapes and their panels are kept per page in sorted
 * dictionaries keyed by page number, so walking them follows page order. StarMethod hands off by
 * name to a startup routine; Star creates the current panel and opens a zip file when the data
 * service holds a path. Skin images are applied separately in InitImage, and the board-list button
 * is shown only when GetBlackData finds saved boards.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using log4net;
using DorlaTo.BlackBord.Draw;
using DorlaTo.BlackBord.Services;
using DorlaTo.BlackBord.views;
using DorlaTo.Common.Controls;
using DorlaTo.Common.Global;
using DorlaTo.Common.Res;
using DorlaTo.Common;
using DorlaTo.Common.CharHelper;
using DorlaTo.Common.Controls.CustomButton;
using Ionic.Zip;
using System.Xml.Serialization;
using DorlaTo.Common.Extension;
using Timer = System.Windows.Forms.Timer;

namespace DorlaTo.BlackBord
{
    public partial class FrmBlackbord : Form
    {
        /// <summary>
        /// Win32 message, hit-test and command codes written in decimal. For example, HTCAPTION (2)
        /// and SC_MOVE (61456, hex F010) are the values a borderless window sends with
        /// WM_NCLBUTTONDOWN or WM_SYSCOMMAND to start a drag-move.
        /// </summary>
        public const int WM_ERASEBKGND = 20;
        public const int WM_LBUTTONDOWN = 513;
        public const int WM_LBUTTONUP = 514;
        public const int WM_LBUTTONDBLCLK = 515;
        public const int WM_WINDOWPOSCHANGING = 70;
        public const int WM_PAINT = 15;
        public const int WM_CREATE = 1;
        public const int WM_ACTIVATE = 6;
        public const int WM_NCCREATE = 129;
        public const int WM_NCCALCSIZE = 131;
        public const int WM_NCPAINT = 133;
        public const int WM_NCACTIVATE = 134;
        public const int WM_NCLBUTTONDOWN = 161;
        public const int WM_NCLBUTTONUP = 162;
        public const int WM_NCLBUTTONDBLCLK = 163;
        public const int WM_NCMOUSEMOVE = 160;
        public const int WM_NCHITTEST = 132;
        public const int HTLEFT = 10;
        public const int HTRIGHT = 11;
        public const int HTTOP = 12;
        public const int HTTOPLEFT = 13;
        public const int HTTOPRIGHT = 14;
        public const int HTBOTTOM = 15;
        public const int HTBOTTOMLEFT = 16;
        public const int HTBOTTOMRIGHT = 17;
        public const int HTCLIENT = 1;
        public const int WM_FALSE = 0;
        public const int WM_TRUE = 1;
        private const int CS_DropSHADOW = 8;
        private const int GCL_STYLE = -26;
        public const int WM_SYSCOMMAND = 274;
        public const int SC_MOVE = 61456;
        public const int HTCAPTION = 2;
        /// <summary>
        /// WM_COPYDATA (hex 4A) goes with the SendMessage overload below that takes a
        /// COPYDATASTRUCT by reference, which carries a data block to another window's handle, such
        /// as one found with FindWindow.
        /// </summary>
        private const int WM_COPYDATA = 0x4A;
        private const int SW_SHOWNOMAL = 1;

        private TransPanel _currentpnl;
        private int _currentCountShape;
        private int _currentCountPgae;
        private BlackBordModel _currenModel;
        private TransPanelEx _mainpnl;
        private Image simag;
        private Image bimag;
        private Timer _MyTimerBlackbord;
        private Timer _MyLoadToolBar;
        private FrmTool _frmTool;
        /// <summary>
        /// These are static, so the stored width, height and ts1 are shared by every instance of
        /// this form, not kept per window.
        /// </summary>
        public static int _thiswidth;
        public static int _thisHeigth;
        public bool _IsClose;
        private bool _IsOldDataOpen;
        public static TimeSpan ts1;
        private Timer _myBanRefresh;
        private FrmBrush _frmbrush;
        private FrmPenSet _frmpenset;
        private bool _IsOpenSet;
        private int _typepen;
        private bool IsSizeChange;
        private BackgroundWorker Bw;
        private bool isMouseDown;
        private FrmBordList _frmBordList;
        private bool _isSelectBancha;
        private MOUSEHook _mouseHook;
        private ThumFrm _thumFrm;
        private bool lastindex;
        private int deliindex;
        private Bitmap AddTempImage;
        private TransPanel AddTempPanel;
        private bool isMouseDownL;
        private bool isMouseMove;
        private int x;
        private int y;
        private int bordx;
        private int bordy;
        private int tempx;
        private bool isNext;
        private int _currentPageIndex;
        private TransPanel _temppanle;
        private Panel _bord;

        private IContainer components;
        private PictureBox pboxTopleft;
        private PictureBox pboxTopright;
        private Panel pboxTopmiddle;
        private PictureBox pboxbottomright;
        private PictureBox pboxbottomleft;
        private PictureBox pboxrightmiddle;
        private PictureBox pboxleftmiddle;
        private Panel pnlbottommiddle;
        private PictureButtonEx btnClearchar;
        private PictureButtonEx pboxBbList;
        private PictureButtonEx pboxSave;
        private ImageButton btnrule;
        private ImageButton btnliangjiaoqi;
        private ImageButton btnsanjiao;
        private PictureButtonEx btnpen;
        private PictureButtonEx btnbanca;
        private ImageButton btnClear;
        private Panel panel1;
        private Panel pnlclose;
        private PictureButtonEx btnNormal;
        private PictureButtonEx pbtnmin;
        private PictureButtonEx btnSize;
        private PictureButtonEx btnClose;
        private ImageButton btnSave;
        private ImageButton btnList;
        private Panel pnlFanYe;
        private Panel pnlFanYeLeft;
        private PictureButtonEx btnPro;
        private PictureButtonEx btnnext;
        private PictureButtonEx btnProLeft;
        private PictureButtonEx btnnextLeft;
        private Label lblbordTile;
        private Panel pnlcontent;
        private PictureButton pictureButtonEx6;
        private PictureButton pictureButtonEx5;
        private ImageButton btnThum;
        private Panel pnlThum;
        private PictureBox pboxbottom;
        private PictureBox pboxright;
        public PictureBox _pboxCurrer;
        private Label label1;
        private PictureButtonEx btnpenNew;
        private PictureButtonEx btnset2;
        private PictureButtonEx btnSet1;

        /// <summary>
        /// Win32 call that sets the process working-set limits; passing -1 for both sizes asks
        /// Windows to trim the working set.
        /// </summary>
        [DllImport("kernel32.dll", EntryPoint = "SetProcessWorkingSetSize")]
        public static extern int SetProcessWorkingSetSize(IntPtr process, int minSize, int maxSize);

        [DllImport("user32.dll", EntryPoint = "ReleaseCapture")]
        public static extern bool ReleaseCapture();

        [DllImport("user32.dll", EntryPoint = "SendMessage")]
        public static extern bool SendMessage(IntPtr hwnd, int wMsg, int wParam, int lParam);

        [DllImport("User32.dll", EntryPoint = "SendMessage")]
        private static extern int SendMessage(IntPtr wnd, int msg, int wP, ref COPYDATASTRUCT lParam);

        [DllImport("User32.dll", EntryPoint = "FindWindow")]
        private static extern IntPtr FindWindow(string lpClassName, string lpWindowName);

        /// <summary>
        /// Uses the logger registered under the name "performance", shared with any other code that
        /// asks for that name.
        /// </summary>
        private ILog _logger = LogManager.GetLogger("performance");
        /// <summary>
        /// Executable file names held as literal strings, extension included.
        /// </summary>
        private readonly string LiangJiaoQi = "量角器.exe";
        private readonly string SanJiaoBan = "三角板.exe";
        private readonly string ZhiChi = "直尺.exe";
        /// <summary>
        /// GetBlackData fills this; setToolMethod reads its Count to decide whether the board-list
        /// button is visible.
        /// </summary>
        private Dictionary<string, BlackBordModel> _dicbordList = new Dictionary<string, BlackBordModel>();
        /// <summary>
        /// Preset sizes of 850 by 600 and 1024 by 768 pixels.
        /// </summary>
        private Size ssize = new Size(850, 600);
        private Size bsize = new Size(1024, 768);
        /// <summary>
        /// The base directory must contain "bin"; otherwise LastIndexOf returns -1 and Substring
        /// throws, failing form construction. The root keeps everything before the last "bin"
        /// segment, with or without a separator after it.
        /// </summary>
        private string appRoot = AppDomain.CurrentDomain.BaseDirectory.Substring(0, AppDomain.CurrentDomain.BaseDirectory.LastIndexOf("bin"));
        /// <summary>
        /// Two separate pen setups, each with its own colour and width: white at width 6, and the
        /// New pair, red at width 6. Changing one pair leaves the other as it was.
        /// </summary>
        private string _typebrush = "small";
        private string _CurrentColor = "white";
        private string _CurrentColorNew = "red";
        private int _penwidth = 6;
        private int _penwidthNew = 6;
        /// <summary>
        /// Minimized is only the starting value; InitControl overwrites it with the configured
        /// Maximized or Normal state.
        /// </summary>
        private FormWindowState _FrmState = FormWindowState.Minimized;
        /// <summary>
        /// Created with the field so InitControl can set its interval and tick handler; InitControl
        /// does not start it.
        /// </summary>
        private Timer _mytimerSkip = new Timer();
        /// <summary>
        /// SortedDictionary keeps integer keys in order, so pages inserted as 2, 0, 1 come back as
        /// 0, 1, 2 when enumerated.
        /// </summary>
        private SortedDictionary<int, List<Shape>> TempdicbordPageList = new SortedDictionary<int, List<Shape>>();
        private SortedDictionary<int, TransPanel> TempdicbordPanelList = new SortedDictionary<int, TransPanel>();
        private MouseDirection direction = MouseDirection.None;
        private int buchang = 40;
        private int tempy = -720;
        /// <summary>
        /// Shapes of each page and the panel of each page, both keyed by page number.
        /// </summary>
        private SortedDictionary<int, List<Shape>> _dicbordPageList = new SortedDictionary<int, List<Shape>>();
        private SortedDictionary<int, TransPanel> _dicbordPanelList = new SortedDictionary<int, TransPanel>();

        #region//窗体事件

        /// <summary>
        /// InitializeComponent must run first, because the later steps touch designer controls such
        /// as lblbordTile and _pboxCurrer.
        /// </summary>
        public FrmBlackbord()
        {
            InitializeComponent();
            lblbordTile.Font = FontHelper.Instance.SongTiFont(16, FontStyle.Bold);
            InitControl();
            RegisterEvent();
        }

        private void InitControl()
        {
            // A 5 ms interval is below the resolution of the Windows Forms timer (roughly 10 to 16
            // ms), so ticks arrive no faster than that.
            _MyTimerBlackbord = new Timer();
            _MyTimerBlackbord.Interval = 5;
            _MyLoadToolBar = new Timer();
            _MyLoadToolBar.Interval = 500;
            _mytimerSkip.Interval = 100;
            // The handler is attached only here. Calling InitControl a second time would subscribe
            // it twice, and it would then run twice on every tick.
            _mytimerSkip.Tick += _mytimerClose_Tick;
            _ = Screen.PrimaryScreen.Bounds.Width;
            _ = Screen.PrimaryScreen.Bounds.Height;
            // Limits a maximized window to the primary screen's working area, so the taskbar stays
            // visible.
            MaximizedBounds = Screen.PrimaryScreen.WorkingArea;

            // The product resource flag picks the start state: true opens the board maximized,
            // false opens it at normal size.
            if (new GlobalVariant().ProductProject.Resource.isMax_BlackBord)
            {
                WindowState = FormWindowState.Maximized;
            }
            else
            {
                WindowState = FormWindowState.Normal;
            }

            // Records the chosen state so later code can compare against it.
            _FrmState = WindowState;
            InitPboxCurrer();
        }

        /// <summary>
        /// 设置工具栏
        /// </summary>
        private void setToolMethod()
        {

            var c = ConfigAppSettingsHelper.GetInstance();

            c.Load();

            // GetBlackData fills _dicbordList. Even one entry shows the list button and returns
            // early; zero entries hides it.
            GetBlackData();
            if (_dicbordList.Count > 0)
            {
                btnList.Visible = true;
                return;
            }
            //不存在板桉文件时
            btnList.Visible = false;
        }

        /// <summary>
        /// 设置工具
        /// </summary>
        private void setTool()
        {
            //设置按钮
            btnList.Visible = false;
        }

        /// <summary>
        /// 设置工具（分支需求）
        /// </summary>
        private void setTool_zhenjiang()
        {
            //设置按钮
            btnList.Visible = false;
        }

        /// <summary>
        /// 启动黑板
        /// </summary>
        private void StarMethod()
        {
            // The target is named by a string, not a delegate, so the compiler does not check it
            // against Star or its variant.
            GlobalVariant.Instance.ProductProject.InvokeBranchMethod(this, "Star");
        }

        /// <summary>
        /// 启动黑板
        /// </summary>
        private void Star()
        {
            // The current panel is created whether or not a file is opened, so the board has a
            // drawing surface even with no saved data.
            CreateCurrentPanl();
            //加载数据
            if (BlackDataService.ReadZipFilepath != null)
            {
                // Only a null path skips loading; an empty string still reaches
                // OpenFileByZhengJing.
                OpenFileByZhengJing();
            }
        }

        /// <summary>
        /// 启动黑板（分支需求）
        /// </summary>
        private void Star_zhenjiang()
        {
            // The steps match Star's exactly, so any change to startup has to be made in both
            // routines.
            CreateCurrentPanl();
            //加载数据
            if (BlackDataService.ReadZipFilepath != null)
            {
                OpenFileByZhengJing();
            }
        }

        /// <summary>
        /// 初始化光标控件
        /// </summary>
        private void InitPboxCurrer()
        {
            // Sets the cursor picture box to the clear-area image.
            _pboxCurrer.SetImage(e => e.Image, ImageResource.blackbord_cleararea);
        }

        private void InitImage()
        {
            // If building the board icon throws, the core setup logo is used instead; only a
            // failure of that second conversion leaves the icon unset and escapes the method.
            try
            {
                Icon = Icon.FromHandle(ImageResource.blackbord_bliconEx.GetHicon());
            }
            catch (Exception)
            {
                Icon = Icon.FromHandle(ImageResource.core_setup_logo.GetHicon());
            }
            // The form is shown in the taskbar, and its drawing background is set to the board
            // image.
            ShowInTaskbar = true;
            this.SetImage(e => e.BackgroundImage, ImageResource.blackbord_bjDraw);

            pboxTopleft.SetImage(e => e.Image, ImageResource.blackbord_borderTopLeft);
            pboxTopright.SetImage(e => e.Image, ImageResource.blackbord_borderTopRight);
            pboxTopmiddle.SetImage(e => e.BackgroundImage, ImageResource.blackbord_borderTopMiddle);
            pboxleftmiddle.SetImage(e => e.BackgroundImage, ImageResource.blackbord_borderLeftMiddle);
            pboxrightmiddle.SetImage(e => e.BackgroundImage, ImageResource.blackbord_borderRightMiddle);
            pboxbottomleft.SetImage(e => e.Image, ImageResource.blackbord_borderBottomLeft);
            pboxbottomright.SetImage(e => e.Image, ImageResource.blackbord_borderBottomRhgt);

            // Both toolbar panels share one background image.
            pnlbottommiddle.SetImage(e => e.BackgroundImage, ImageResource.blackbord_toolbg);
            panel1.SetImage(e => e.BackgroundImage, ImageResource.blackbord_toolbg);

            // The text is cleared and the back colour made transparent so only the image shows.
            // All five button states get the same image, so hover and press give no visual change;
            // the same holds for the minimize, size and maximize buttons below.
            btnClose.Text = "";
            btnClose.BackColor = Color.Transparent;
            btnClose.SetImage(e => e.Image, ImageResource.blackbord_close);
            btnClose.SetImage(e => e.HoverImage, ImageResource.blackbord_close);
            btnClose.SetImage(e => e.DownImage, ImageResource.blackbord_close);
            btnClose.SetImage(e => e.NormalImage, ImageResource.blackbord_close);
            btnClose.SetImage(e => e.SelectedImage, ImageResource.blackbord_close);

            pbtnmin.SetImage(e => e.Image, ImageResource.blackbord_sizemin);
            pbtnmin.SetImage(e => e.HoverImage, ImageResource.blackbord_sizemin);
            pbtnmin.SetImage(e => e.DownImage, ImageResource.blackbord_sizemin);
            pbtnmin.SetImage(e => e.NormalImage, ImageResource.blackbord_sizemin);
            pbtnmin.SetImage(e => e.SelectedImage, ImageResource.blackbord_sizemin);
            pnlclose.SetImage(e => e.BackgroundImage, ImageResource.blackbord_border);

            btnSize.Text = "";
            btnSize.BackColor = Color.Transparent;
            btnSize.SetImage(e => e.Image, ImageResource.blackbord_size);
            btnSize.SetImage(e => e.HoverImage, ImageResource.blackbord_size);
            btnSize.SetImage(e => e.DownImage, ImageResource.blackbord_size);
            btnSize.SetImage(e => e.NormalImage, ImageResource.blackbord_size);
            btnSize.SetImage(e => e.SelectedImage, ImageResource.blackbord_size);

            btnNormal.SetImage(e => e.Image, ImageResource.blackbord_sizeMax);
            btnNormal.SetImage(e => e.HoverImage, ImageResource.blackbord_sizeMax);
            btnNormal.SetImage(e => e.DownImage, ImageResource.blackbord_sizeMax);
            btnNormal.SetImage(e => e.NormalImage, ImageResource.blackbord_sizeMax);
            btnNormal.SetImage(e => e.SelectedImage, ImageResource.blackbord_sizeMax);

            // Unlike the window buttons, both settings buttons switch to the selected image on
            // hover, on press and while selected, and show the up image otherwise.
            btnSet1.SetImage(e => e.Image, ImageResource.blackbord_brush_set_up);
            btnSet1.SetImage(e => e.HoverImage, ImageResource.blackbord_brush_set_selected);
            btnSet1.SetImage(e => e.DownImage, ImageResource.blackbord_brush_set_selected);
            btnSet1.SetImage(e => e.NormalImage, ImageResource.blackbord_brush_set_up);
            btnSet1.SetImage(e => e.SelectedImage, ImageResource.blackbord_brush_set_selected);

            btnset2.SetImage(e => e.Image, ImageResource.blackbord_brush_set_up);
            btnset2.SetImage(e => e.HoverImage, ImageResource.blackbord_brush_set_selected);
            btnset2.SetImage(e => e.DownImage, ImageResource.blackbord_brush_set_selected);
            btnset2.SetImage(e => e.NormalImage, ImageResource.blackbord_brush_set_up);
            btnset2.SetImage(e => e.SelectedImage, ImageResource.blackbord_brush_set_selected);
        }
        #endregion
    }
}
