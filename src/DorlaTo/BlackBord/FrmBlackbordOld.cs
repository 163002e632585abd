/*
 * Runs a borderless, hand-resizable drawing form whose pages are TransPanel controls stacked
 * inside _mainpnl. The constructor loads stored records from BlackDataService into _dicbordList,
 * skins the controls and wires events. Load then builds page 0 through NewPanlControl, which also
 * makes a fresh BlackBordModel the current record (_currenModel). _dicbordPageList maps page index
 * to panel, and _currentpnl is the page on screen. Page turns place a 15-pixel bar (_bord) and a
 * target panel (_temppanle), then _MyTimerBlackbord slides them until the target reaches the top.
 * Change detection compares page and shape counts with the snapshots _currentCountPgae and
 * _currentCountShape, and the user is asked to save before the record is switched, a new one is
 * created or the form is closed.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using DorlaTo.BlackBord.Services;
using DorlaTo.BlackBord.views;
using DorlaTo.Common.Controls;
using DorlaTo.Common.Controls.CustomButton;
using DorlaTo.Common.Extension;
using DorlaTo.Common.Res;

namespace DorlaTo.BlackBord
{
    public partial class FrmBlackbordOld : Form
    {
        /// <summary>
        /// Standard Win32 message, hit-test and system-command codes. WM_SYSCOMMAND is the one the
        /// drag code sends to the form's own handle.
        /// </summary>
        public const int WM_ERASEBKGND = 0x0014;
        public const int WM_LBUTTONDOWN = 0x0201;
        public const int WM_LBUTTONUP = 0x0202;
        public const int WM_LBUTTONDBLCLK = 0x0203;
        public const int WM_WINDOWPOSCHANGING = 0x0046;
        public const int WM_PAINT = 0x0F;
        public const int WM_CREATE = 0x0001;
        public const int WM_ACTIVATE = 6;
        public const int WM_NCCREATE = 0x0081;
        public const int WM_NCCALCSIZE = 0x0083;
        public const int WM_NCPAINT = 0x0085;
        public const int WM_NCACTIVATE = 0x86;
        public const int WM_NCLBUTTONDOWN = 0x00A1;
        public const int WM_NCLBUTTONUP = 0x00A2;
        public const int WM_NCLBUTTONDBLCLK = 0x00A3;
        public const int WM_NCMOUSEMOVE = 0x00A0;
        public const int WM_NCHITTEST = 0x0084;
        public const int HTLEFT = 10;
        public const int HTRIGHT = 11;
        public const int HTTOP = 12;
        public const int HTTOPLEFT = 13;
        public const int HTTOPRIGHT = 14;
        public const int HTBOTTOM = 15;
        public const int HTBOTTOMLEFT = 16;
        public const int HTBOTTOMRIGHT = 17;
        public const int HTCLIENT = 1;
        public const int WM_FALSE = 0x0000;
        public const int WM_TRUE = 0x0001;
        public const int WM_SYSCOMMAND = 0x112;
        public const int SC_MOVE = 0xF010;
        public const int HTCAPTION = 0x0002;
        #region 属性
        ///// <summary>
        ///// 当前可见的容器
        ///// </summary>
        private TransPanel _currentpnl = null;
        /// <summary>
        /// 用户记录是否改变，只记录画线，对黑板本身的数据操作不记录
        /// 如添加、删除页面
        /// </summary>
        private int _currentCountShape;
        /// <summary>
        /// Page count of _currenModel when it was last loaded, created or saved. ShapeStatue flags
        /// a change when the live page count differs from it.
        /// </summary>
        private int _currentCountPgae;
        /// <summary>
        /// Record being edited. Its Dicpagelist holds, per page index, the shape lists taken from
        /// each page panel's DrawObj.ListShape, and SaveBb hands the whole model to
        /// BlackDataService.
        /// </summary>
        private BlackBordModel _currenModel = null;
        /// <summary>
        /// Designer-created host for all page panels. Each page is sized to it, and its Height sets
        /// how far a page turn slides.
        /// </summary>
        private TransPanelEx _mainpnl;
        /// <summary>
        /// Disposed and set to null in FrmBlackbord_FormClosed whenever it is non-null.
        /// </summary>
        private Image simag;
        private Image bimag;
        /// <summary>
        /// Drives the page-slide animation at a 5 ms interval. The page-turn code enables it, and
        /// its Tick handler disables it again once the target page sits at the top.
        /// </summary>
        private Timer _MyTimerBlackbord;
        /// <summary>
        /// 左侧工具菜单
        /// </summary>
        private FrmTool _frmTool;
        /// <summary>
        /// Created by the eraser handler with a one-second interval and a Tick that refreshes
        /// _mainpnl. The pen handler detaches it and sets it back to null.
        /// </summary>
        Timer _myBanRefresh;
        /// <summary>
        /// Set by OnMouseDown only while the form is not maximized. The next OnMouseMove consumes
        /// it, so each press triggers at most one drag hand-off.
        /// </summary>
        bool isMouseDown = false;//窗体拖动状态
        /// <summary>
        /// True between a MouseDown and a MouseUp on a wired border piece. ResizeWindow and
        /// ResizeWindowleft return at once while it is false.
        /// </summary>
        bool isMouseDownL = false;//边框拉伸状态
        /// <summary>
        /// Chosen by the border MouseMove handlers from where the pointer sits on the piece and
        /// reset to None on MouseUp. When the pointer is in the interior of a piece, it keeps its
        /// previous value.
        /// </summary>
        private MouseDirection direction = MouseDirection.None;
        /// <summary>
        /// Equal to the form's MinimumSize. The resize code compares against it to tell whether the
        /// form could actually change size.
        /// </summary>
        private Size ssize = new Size(850, 600);
        private Size bsize = new Size(1024, 768);
        /// <summary>
        /// Null whenever the list popup is closed. Every path that closes the popup also clears
        /// this field, so the null checks show whether the popup is open.
        /// </summary>
        private FrmBordList _frmBordList = null;
        #endregion
        /// <summary>
        /// Order matters here. InitializeComponent must create the controls first. The timer must
        /// exist before RegisterEvent attaches its Tick. GetBlackData fills _dicbordList before
        /// Load's CreateCurrentPanl reads it.
        /// </summary>
        public FrmBlackbordOld()
        {
            InitializeComponent();
            _MyTimerBlackbord = new Timer();
            _MyTimerBlackbord.Interval = 5;
            GetBlackData();
            InitImage();
            RegisterEvent();
        }
        /// <summary>
        /// Cuts the base directory at the last "bin\" folder, so C:\app\bin\Debug\ becomes C:\app\.
        /// If the path has no "bin\", LastIndexOf returns -1 and Substring throws
        /// ArgumentOutOfRangeException while the form is being constructed.
        /// </summary>
        string appRoot = AppDomain.CurrentDomain.BaseDirectory.Substring(0, AppDomain.CurrentDomain.BaseDirectory.LastIndexOf("bin\\"));        //程序
        /// <summary>
        /// Assigns the ImageResource bitmaps to the form, frame pieces and buttons through the
        /// SetImage extension, and attaches most click handlers. It finishes by marking the pen as
        /// the selected tool.
        /// </summary>
        private void InitImage()
        {
            // Builds the window icon from an HICON created from the bitmap resource.
            this.Icon = Icon.FromHandle(ImageResource.blackbord_bliconEx.GetHicon());
            this.DoubleBuffered = true;

            this.ShowInTaskbar = true;

            //黑板主界面
            this.SetImage(t => t.BackgroundImage, ImageResource.blackbord_bjDraw);

            #region 右侧悬浮按钮界面

            //右侧悬浮按钮界面
            this.pnlFanYe.SetImage(t => t.BackgroundImage, ImageResource.blackbord_pageturnbg);
            #endregion
            #region 边界四角及中间
            ///
            ///边界四角及中间
            ///

            //topleft
            this.pboxTopleft.SetImage(t => t.Image, ImageResource.blackbord_borderTopLeft);
            //topright
            this.pboxTopright.SetImage(t => t.Image, ImageResource.blackbord_borderTopRight);
            //borderTopMiddle
            this.pboxTopmiddle.SetImage(t => t.BackgroundImage, ImageResource.blackbord_borderTopMiddle);

            //左边中间
            this.pboxleftmiddle.SetImage(t => t.BackgroundImage, ImageResource.blackbord_borderLeftMiddle);

            //右边中间
            this.pboxrightmiddle.SetImage(t => t.BackgroundImage, ImageResource.blackbord_borderRightMiddle);

            //bottomLeft
            this.pboxbottomleft.SetImage(t => t.Image, ImageResource.blackbord_borderBottomLeft);

            //bottomRight
            this.pboxbottomright.SetImage(t => t.Image, ImageResource.blackbord_borderBottomRhgt);

            //中间底部
            this.pnlbottommiddle.SetImage(t => t.BackgroundImage, ImageResource.blackbord_toolbg);
            // panel1 starts at x=640, where pnlbottommiddle (60 + 580) ends. Giving both the same
            // toolbar background makes the bottom strip look continuous.
            this.panel1.SetImage(t => t.BackgroundImage, ImageResource.blackbord_toolbg);




            #endregion
            #region 黑板主功能区域
            /// <summary>
            /// 
            /// 黑板主功能区域
            /// </summary>

            this.btnClose.Text = "";
            // Most picture buttons get the same image for every state. Only the pen and eraser use
            // a different image for hover and selected.
            this.btnClose.BackColor = System.Drawing.Color.Transparent;
            //btnclose
            this.btnClose.SetImage(t => t.Image, ImageResource.blackbord_close);
            this.btnClose.SetImage(t => t.HoverImage, ImageResource.blackbord_close);
            this.btnClose.SetImage(t => t.DownImage, ImageResource.blackbord_close);
            this.btnClose.SetImage(t => t.NormalImage, ImageResource.blackbord_close);
            this.btnClose.SetImage(t => t.SelectedImage, ImageResource.blackbord_close);
            // btnsize_Click and btnClose_Click are attached here, while the minimize button's
            // click is attached in RegisterEvent.
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);


            // No Click handler is attached here. RegisterEvent connects pbtnmin to pbtnmin_Click.
            this.pbtnmin.SetImage(t => t.Image, ImageResource.blackbord_sizemin);
            this.pbtnmin.SetImage(t => t.HoverImage, ImageResource.blackbord_sizemin);
            this.pbtnmin.SetImage(t => t.DownImage, ImageResource.blackbord_sizemin);
            this.pbtnmin.SetImage(t => t.NormalImage, ImageResource.blackbord_sizemin);
            this.pbtnmin.SetImage(t => t.SelectedImage, ImageResource.blackbord_sizemin);

            //最小化背景
            this.pnlclose.SetImage(t => t.BackgroundImage, ImageResource.blackbord_border);
            this.btnSize.Text = "";
            this.btnSize.BackColor = System.Drawing.Color.Transparent;
            //sizebig
            this.btnSize.SetImage(t => t.Image, ImageResource.blackbord_size);
            this.btnSize.SetImage(t => t.HoverImage, ImageResource.blackbord_size);
            this.btnSize.SetImage(t => t.DownImage, ImageResource.blackbord_size);
            this.btnSize.SetImage(t => t.NormalImage, ImageResource.blackbord_size);
            this.btnSize.SetImage(t => t.SelectedImage, ImageResource.blackbord_size);
            // btnSize and btnNormal both call btnsize_Click, which decides by the current
            // WindowState. Whichever of the two is visible therefore toggles the window.
            this.btnSize.Click += new System.EventHandler(this.btnsize_Click);




            this.btnNormal.SetImage(t => t.Image, ImageResource.blackbord_sizeMax);
            this.btnNormal.SetImage(t => t.HoverImage, ImageResource.blackbord_sizeMax);
            this.btnNormal.SetImage(t => t.DownImage, ImageResource.blackbord_sizeMax);
            this.btnNormal.SetImage(t => t.NormalImage, ImageResource.blackbord_sizeMax);
            this.btnNormal.SetImage(t => t.SelectedImage, ImageResource.blackbord_sizeMax);
            this.btnNormal.Click += new System.EventHandler(this.btnsize_Click);

            this.btnbanca.Text = "";
            this.btnbanca.BackColor = System.Drawing.Color.Transparent;
            //橡皮
            this.btnbanca.SetImage(t => t.Image, ImageResource.blackbord_clear);
            this.btnbanca.SetImage(t => t.HoverImage, ImageResource.blackbord_clearh);
            this.btnbanca.SetImage(t => t.DownImage, ImageResource.blackbord_clear);
            this.btnbanca.SetImage(t => t.NormalImage, ImageResource.blackbord_clear);
            this.btnbanca.SetImage(t => t.SelectedImage, ImageResource.blackbord_clearh);
            // The eraser switches the current page's drawing shape to a wide stroke in the board
            // colour.
            this.btnbanca.Click += new System.EventHandler(this._frmTool_BancaEvent);
            // Raises the button above its toolbar siblings so it is drawn on top where the button
            // areas overlap.
            this.btnbanca.BringToFront();

            this.btnpen.Text = "";
            this.btnpen.BackColor = System.Drawing.Color.Transparent;
            //铅笔
            this.btnpen.SetImage(t => t.Image, ImageResource.blackbord_pen);
            this.btnpen.SetImage(t => t.HoverImage, ImageResource.blackbord_penh);
            this.btnpen.SetImage(t => t.DownImage, ImageResource.blackbord_pen);
            this.btnpen.SetImage(t => t.NormalImage, ImageResource.blackbord_pen);
            this.btnpen.SetImage(t => t.SelectedImage, ImageResource.blackbord_penh);
            this.btnpen.Click += new EventHandler(this._frmTool_PenEvent);
            this.btnpen.BringToFront();


            this.btnliangjiaoqi.Text = "";
            this.btnliangjiaoqi.BackColor = System.Drawing.Color.Transparent;
            //量角器
            this.btnliangjiaoqi.SetImage(t => t.HoverImage, ImageResource.blackbord_liangjiaoqi_over);
            // ImageButton uses PushedImage where PictureButtonEx uses DownImage, and no plain
            // Image is set for these buttons.
            this.btnliangjiaoqi.SetImage(t => t.PushedImage, ImageResource.blackbord_liangjiaoqi_over);
            this.btnliangjiaoqi.SetImage(t => t.NormalImage, ImageResource.blackbord_liangjiaoqi_up);
            this.btnliangjiaoqi.SetImage(t => t.SelectedImage, ImageResource.blackbord_liangjiaoqi_up);
            // The ruler, triangle and protractor buttons each launch a separate executable from
            // the tool folder. They do not draw on the board.
            this.btnliangjiaoqi.Click += new EventHandler(this._frmTool_LiangJiaoQiEvent);
            this.btnliangjiaoqi.BringToFront();


            this.btnrule.Text = "";
            this.btnrule.BackColor = System.Drawing.Color.Transparent;
            this.btnrule.SetImage(t => t.HoverImage, ImageResource.blackbord_rule_over);
            this.btnrule.SetImage(t => t.PushedImage, ImageResource.blackbord_rule_over);
            this.btnrule.SetImage(t => t.NormalImage, ImageResource.blackbord_rule_up);
            this.btnrule.SetImage(t => t.SelectedImage, ImageResource.blackbord_rule_up);
            this.btnrule.Click += new EventHandler(this._frmTool_RuleEvent);
            this.btnrule.BringToFront();

            this.btnsanjiao.Text = "";
            this.btnsanjiao.BackColor = System.Drawing.Color.Transparent;
            //三角板
            this.btnsanjiao.SetImage(t => t.HoverImage, ImageResource.blackbord_sanjiao_over);
            this.btnsanjiao.SetImage(t => t.PushedImage, ImageResource.blackbord_sanjiao_over);
            this.btnsanjiao.SetImage(t => t.NormalImage, ImageResource.blackbord_sanjiao_up);
            this.btnsanjiao.SetImage(t => t.SelectedImage, ImageResource.blackbord_sanjiao_up);
            this.btnsanjiao.Click += new EventHandler(this._frmTool_SanJiaoBanEvent);

            this.btnClear.Text = "";
            this.btnClear.BackColor = System.Drawing.Color.Transparent;
            //清除
            this.btnClear.SetImage(t => t.HoverImage, ImageResource.blackbord_delete_over);
            this.btnClear.SetImage(t => t.PushedImage, ImageResource.blackbord_delete_over);
            this.btnClear.SetImage(t => t.NormalImage, ImageResource.blackbord_delete_up);
            this.btnClear.SetImage(t => t.SelectedImage, ImageResource.blackbord_delete_up);
            // Clears the drawing on the visible page only. The stored shape lists of the other
            // pages are left alone.
            this.btnClear.Click += new EventHandler(this._frmTool_ClearEvent);

            this.btnSave.Text = "";
            this.btnSave.BackColor = System.Drawing.Color.Transparent;
            //保存
            this.btnSave.SetImage(t => t.HoverImage, ImageResource.blackbord_save_selected);
            this.btnSave.SetImage(t => t.PushedImage, ImageResource.blackbord_save_selected);
            this.btnSave.SetImage(t => t.NormalImage, ImageResource.blackbord_save_up);
            this.btnSave.SetImage(t => t.SelectedImage, ImageResource.blackbord_save_up);
            // Save syncs the page lists into the model and asks for a name only when the record
            // has never been stored.
            this.btnSave.Click += new EventHandler(this._frmTool_SaveEvent);

            this.btnList.Text = "";
            this.btnList.BackColor = System.Drawing.Color.Transparent;
            //板书列表
            this.btnList.SetImage(t => t.HoverImage, ImageResource.blackbord_list_selected);
            this.btnList.SetImage(t => t.PushedImage, ImageResource.blackbord_list_selected);
            this.btnList.SetImage(t => t.NormalImage, ImageResource.blackbord_list_up);
            this.btnList.SetImage(t => t.SelectedImage, ImageResource.blackbord_list_up);
            // Each click builds a new FrmBordList popup listing the stored records.
            this.btnList.Click += new EventHandler(this._frmTool_ListEvent);




            //上一页
            this.btnPro.Text = "";
            this.btnPro.BackColor = System.Drawing.Color.Transparent;
            this.btnPro.SetImage(t => t.HoverImage, ImageResource.blackbord_pageturnPro_over);
            this.btnPro.SetImage(t => t.DownImage, ImageResource.blackbord_pageturnPro_down);
            this.btnPro.SetImage(t => t.NormalImage, ImageResource.blackbord_pageturnPro_up);
            this.btnPro.SetImage(t => t.SelectedImage, ImageResource.blackbord_pageturnPro_up);
            // btnPro (previous page) calls pictureButtonEx5_Click and btnnext calls
            // pictureButtonEx6_Click. These handler names do not refer to the designer field
            // pictureButtonEx6, which is a separate PictureButton on the form.
            this.btnPro.Click += new EventHandler(this.pictureButtonEx5_Click);

            //下一页
            this.btnnext.Text = "";
            this.btnnext.BackColor = System.Drawing.Color.Transparent;
            this.btnnext.SetImage(t => t.HoverImage, ImageResource.blackbord_pageturnNext_over);
            this.btnnext.SetImage(t => t.DownImage, ImageResource.blackbord_pageturnNext_down);
            this.btnnext.SetImage(t => t.NormalImage, ImageResource.blackbord_pageturnNext_up);
            this.btnnext.SetImage(t => t.SelectedImage, ImageResource.blackbord_pageturnNext_up);
            this.btnnext.Click += new EventHandler(this.pictureButtonEx6_Click);



            #endregion
            // Pen is the initial tool, matching the LightGray, width-6, Brush shape that every new
            // page panel starts with.
            this.btnpen.Selected = true;

        }
        /// <summary>
        /// 回收资源
        /// </summary>
        private void clearImage()
        {
            //设置按钮图片
            this.btnpen.SetImage(t => t.Image, null);
            this.btnpen.SetImage(t => t.HoverImage, null);
            this.btnpen.SetImage(t => t.DownImage, null);
            this.btnpen.SetImage(t => t.NormalImage, null);
            this.btnpen.SetImage(t => t.SelectedImage, null);

            // Called from FrmBlackbord_FormClosed. It sets every state image to null on five
            // picture buttons, and the ImageButtons and frame pieces are not touched here.
            this.btnbanca.SetImage(t => t.Image, null);
            this.btnbanca.SetImage(t => t.HoverImage, null);
            this.btnbanca.SetImage(t => t.DownImage, null);
            this.btnbanca.SetImage(t => t.NormalImage, null);
            this.btnbanca.SetImage(t => t.SelectedImage, null);

            this.btnClose.SetImage(t => t.Image, null);
            this.btnClose.SetImage(t => t.HoverImage, null);
            this.btnClose.SetImage(t => t.DownImage, null);
            this.btnClose.SetImage(t => t.NormalImage, null);
            this.btnClose.SetImage(t => t.SelectedImage, null);

            this.btnClearchar.SetImage(t => t.Image, null);
            this.btnClearchar.SetImage(t => t.HoverImage, null);
            this.btnClearchar.SetImage(t => t.DownImage, null);
            this.btnClearchar.SetImage(t => t.NormalImage, null);
            this.btnClearchar.SetImage(t => t.SelectedImage, null);

            this.btnNormal.SetImage(t => t.Image, null);
            this.btnNormal.SetImage(t => t.HoverImage, null);
            this.btnNormal.SetImage(t => t.DownImage, null);
            this.btnNormal.SetImage(t => t.NormalImage, null);
            this.btnNormal.SetImage(t => t.SelectedImage, null);
        }
        /// <summary>
        /// Records keyed by record ID. It holds everything loaded at start-up plus records saved
        /// since. A freshly created model is not in it until SaveBb inserts it, and the code takes
        /// the key enumerated last as the newest record.
        /// </summary>
        private Dictionary<string, BlackBordModel> _dicbordList = new Dictionary<string, BlackBordModel>();
        /// <summary>
        /// 获取板书数据列表
        /// </summary>
		private void GetBlackData()
        {
            // Dictionary.Add throws ArgumentException if the service returns two records with the
            // same ID.
            foreach (var item in BlackDataService.Instance.GetBlackList())
            {
                _dicbordList.Add(item.ID, item);
            }
        }
        /// <summary>
        /// Runs on Load and builds page 0 directly at y=0, so no slide happens. index is the last
        /// record's Index plus one: if the last Index is 3, index becomes 4, and with no records it
        /// is 1.
        /// </summary>
        private void CreateCurrentPanl()
        {
            string name = "";
            int index = 0;
            if (_dicbordList.Count == 0)
            {
                name = "新建板书一";
                index = 1;
            }
            else
            {
                // Reached only when Count is above zero, so max-1 is a valid position for
                // ElementAt.
                var max = (_dicbordList.Keys).Count;
                var key = (_dicbordList.Keys).ElementAt(max - 1);
                index = _dicbordList[key].Index + 1;
                name = "新建板书一";
            }
            // NewPanlControl also replaces _currenModel with a new model, which the next line
            // relies on.
            _currentpnl = NewPanlControl(name, index, 0);
            _currenModel.IsSelect = true;
            //更新板书名称页数信息
            lblbordTile.Text = "新建板书一" + " (1/1)";


        }
        /// <summary>
        ///根据当前选中的板书生成面板
        /// </summary>
        private void CreateChangepPanl()
        {
            // Rebuilds the page panels from the stored lists of the newly selected record. Each
            // panel is parked just below the visible area at y = _mainpnl.Height + 15 (for example
            // 509 + 15 = 524). Page 0 becomes _temppanle, the target the caller slides up.
            _dicbordPageList.Clear();
            ClearPnlContentConrol();
            foreach (var item in _currenModel.Dicpagelist.Keys)
            {
                TransPanel pnl = new TransPanel();
                // The 15 extra pixels leave room for the separator bar that SetPageBord places at
                // y = _mainpnl.Height.
                pnl.Location = new Point(0, 0 + _mainpnl.Height + 15);
                pnl.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
                pnl.Size = new Size(_mainpnl.Width, _mainpnl.Height);
                _mainpnl.Controls.Add(pnl);
                // The panel draws into the record's stored list for this page, so new strokes go
                // into that list.
                pnl.DrawObj.ListShape = _currenModel.Dicpagelist[item];
                pnl.DrawObj.CurrentShape = new Shape0();
                // Removing the hyphens leaves 32 lowercase hex characters, the same form used for
                // record and page IDs.
                pnl.DrawObj.CurrentShape.ID = Guid.NewGuid().ToString().ToLower().Replace("-", "");
                pnl.DrawObj.CurrentShape.Color = Color.LightGray;
                pnl.DrawObj.CurrentShape.Width = 6;
                // All pages use _mainpnl as their drawing container.
                pnl.DrawObj.DrawCon = _mainpnl;
                pnl.DrawObj.dmode = dModes.Brush;
                pnl.IsPaint = true;
                pnl.Visible = true;
                pnl.Tag = item;
                pnl.BringToFront();
                // Page 0 is the one shown first after the record switch.
                if (item == 0)
                {
                    _temppanle = pnl;
                }
                _dicbordPageList.Add(item, pnl);
                // Paints the stored shapes onto the new panel.
                pnl.DrawLocalData(pnl.DrawObj.ListShape);
            }
        }
        /// <summary>
        /// Removes every child of _mainpnl except the visible page. The outgoing page therefore
        /// stays in place to slide away. The children are copied to a list first so the removals do
        /// not disturb the enumeration, and removed panels are not disposed here.
        /// </summary>
        private void ClearPnlContentConrol()
        {
            foreach (Control item in _mainpnl.Controls.Cast<Control>().ToList())
            {
                if (item != _currentpnl)
                {
                    _mainpnl.Controls.Remove(item);
                }
            }

        }
        /// <summary>
        /// 创建新的一页
        /// </summary>
        /// <param name="istemppage">是否创建临时页</param>
        private bool NewPage(bool istemppage)
        {
            // With istemppage true, a page with the default name is built without asking and true
            // is returned. Otherwise a naming dialog (mode 2) is shown: OK builds the panel and
            // saves the new record right away, and Cancel returns false and builds nothing.
            bool isnewpage = false;
            string banshuname = "";
            int index = 0;

            if (_dicbordList.Count == 0)
            {
                banshuname = "板书1";
                index = 1;
            }
            else
            {
                // Suggested name is the prefix plus the next index, for example the prefix
                // followed by "5" when the last record's Index is 4.
                var max = (_dicbordList.Keys).Count;
                var key = (_dicbordList.Keys).ElementAt(max - 1);
                index = _dicbordList[key].Index + 1;
                banshuname = "板书" + index;
            }
            if (istemppage)
            {
                banshuname = "新建板书一";
                // Passing _mainpnl.Height puts the new page just below the visible area. The
                // caller must add the bar with SetPageBord and start the timer to slide it up.
                _temppanle = NewPanlControl(banshuname, index, _mainpnl.Height);
                isnewpage = true;
            }
            else
            {
                MessageBoxForBb frm = new MessageBoxForBb(2, banshuname);
                var res = frm.ShowDialog();
                if (res == DialogResult.OK)
                {
                    // The dialog returns the entered name through its Tag.
                    banshuname = frm.Tag.ToString();
                    _temppanle = NewPanlControl(banshuname, index, _mainpnl.Height);                 
                    //save the current pa
                    SaveBb();
                    isnewpage = true;
                }
                else
                {
                    isnewpage = false;
                }
            }
            return isnewpage;
        }
        /// <summary>
        /// 创建新板书面板
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        private TransPanel NewPanlControl(string name, int index, int y)
        {
            // Resets the page map, removes every other page panel, and creates page 0 at height y.
            // It then builds a fresh unsaved model with a new ID around that single page and
            // snapshots its counts. The caller decides whether the returned panel becomes
            // _currentpnl directly or the slide target.
            _dicbordPageList.Clear();
            ClearPnlContentConrol();
            TransPanel pnl = new TransPanel();
            pnl.Location = new Point(0, y);
            pnl.Size = new Size(_mainpnl.Width, _mainpnl.Height);
            _mainpnl.Controls.Add(pnl);
            pnl.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            pnl.DrawObj.CurrentShape = new Shape0();
            pnl.DrawObj.CurrentShape.Color = Color.LightGray;
            pnl.DrawObj.CurrentShape.ID = Guid.NewGuid().ToString().ToLower().Replace("-", "");
            pnl.DrawObj.CurrentShape.Width = 6;
            pnl.DrawObj.DrawCon = _mainpnl;
            pnl.DrawObj.dmode = dModes.Brush;
            pnl.IsPaint = true;
            pnl.Visible = true;
            // Tag holds the page index, 0 for the first page.
            pnl.Tag = 0;
            pnl.BringToFront();
            _dicbordPageList.Add(0, pnl);
            //builder model
            BlackBordModel model = new BlackBordModel();
            model.ID = Guid.NewGuid().ToString().ToLower().Replace("-", "");
            model.IsChange = false;
            model.IsSave = false;
            // The map was just cleared and holds one entry, so this runs once, storing page 0's
            // list and a new page ID.
            for (int i = 0; i < _dicbordPageList.Count; i++)
            {
                model.Dicpagelist.Add(i, _dicbordPageList[i].DrawObj.ListShape);
                model.DicpageIDlist.Add(i, Guid.NewGuid().ToString().ToLower().Replace("-", ""));
            }
            model.name = name;
            model.Index = index;
            model.IsSelect = true;
            _currenModel = model;
            // Taking the counts now means ShapeStatue reports no change until something is drawn
            // or a page is added.
            _currentCountShape = 0;
            _currentCountPgae = _currenModel.Dicpagelist.Count;
            foreach (var item in _currenModel.Dicpagelist.Keys)
            {
                _currentCountShape += _currenModel.Dicpagelist[item].Count;
            }
            return pnl;
        }

        /// <summary>
        /// 窗体在屏幕的居中显示
        /// </summary>
        private void SetPozition()
        {
            // Centres the form in the primary screen's working area. For example, a 1920x1040 area
            // with an 850x600 form gives (535, 220).
            Rectangle r = System.Windows.Forms.Screen.PrimaryScreen.WorkingArea;
            int x = 0;
            int y = 0;
            x = (r.Width - this.Width) / 2;
            y = (r.Height - this.Height) / 2;
            this.Location = new Point(x, y);
        }
        /// <summary>
        /// 保存黑板数据的所有方法
        /// </summary>
        private void IsChangeForSave(bool isExit)
        {
            // ShapeStatue must run first so IsChange reflects the current drawings before
            // UpdateChecked decides whether to prompt.
            ShapeStatue();
            UpdateChecked(isExit);
        }
        /// <summary>
        /// 只保存板书数据
        /// </summary>
        private void SaveBb()
        {
            // Updates the record if its ID is already in _dicbordList, otherwise inserts it and
            // registers it there. Success clears IsChange, and failure shows a warning dialog. In
            // both cases the count snapshots are then reset to the model's current contents.
            bool issave = false;
            //save the current pa
            if (_dicbordList.ContainsKey(_currenModel.ID))//==当前板书已经存在，执行更新
            {
                // The update path leaves the title unchanged.
                issave = BlackDataService.Instance.UpdateBlackData(_currenModel);
            }
            else if (issave = BlackDataService.Instance.SaveBlackData(_currenModel))
            {
                _currenModel.IsSave = true;
                //更新当前文件列表
                _dicbordList.Add(_currenModel.ID, _currenModel);
                // Title is the name followed by "(page/total)". For example, page index 1 of 3
                // pages shows "(2/3)".
                lblbordTile.Text = _currenModel.name + " (" + (_currentPageIndex + 1) + "/" + _currenModel.Dicpagelist.Count + ")";
            }
            if (issave)
            {
                _currenModel.IsChange = false;
            }
            else
            {
                using (MessageBoxDlg boxDlg = new MessageBoxDlg())
                {
                    boxDlg.InitialData("保存失败!", "提示", MessageBoxButtons.OK, MessageBoxDlgIcon.Warning);
                    boxDlg.ShowDialog();
                }
            }
            // New baseline for ShapeStatue, taken after the save attempt.
            int countshape = 0;
            foreach (var cp in _currenModel.Dicpagelist.Keys)
            {
                countshape += _currenModel.Dicpagelist[cp].Count;
            }
            _currentCountPgae = _currenModel.Dicpagelist.Count;
            _currentCountShape = countshape;
        }
        /// <summary>
        /// 保存数据
        /// 1.panl对象和list<shape>都判断
        /// 2.判断状态
        /// </summary>
        private void ShapeStatue()
        {
            // Copies each panel's shape list into the model under keys 0 to Count-1. Pages without
            // an entry are added with a fresh page ID. It sets IsChange when the page count
            // differs from the snapshot, and otherwise when the total shape count differs, but
            // never sets it back to false.
            int countshape = 0;
            // Assumes the page panels are keyed 0 to Count-1. A gap in the keys makes the indexer
            // throw KeyNotFoundException.
            for (int i = 0; i < _dicbordPageList.Count; i++)
            {
                if (_currenModel.Dicpagelist.ContainsKey(i))
                {
                    _currenModel.Dicpagelist[i] = _dicbordPageList[i].DrawObj.ListShape;
                }
                else
                {
                    _currenModel.Dicpagelist.Add(i, _dicbordPageList[i].DrawObj.ListShape);
                    _currenModel.DicpageIDlist.Add(i, Guid.NewGuid().ToString().ToLower().Replace("-", ""));
                }
            }
            // For example, a snapshot of 2 pages with a third page added gives 3 ≠ 2, so the
            // record is marked changed without counting shapes.
            if (_currenModel.Dicpagelist.Count != _currentCountPgae)
            {
                _currenModel.IsChange = true;
                return;
            }
            foreach (var item in _currenModel.Dicpagelist.Keys)
            {
                countshape += _currenModel.Dicpagelist[item].Count;
            }
            // For example, 10 shapes at the snapshot and 11 now marks a change. The check compares
            // counts only, not shape content.
            if (countshape != _currentCountShape)
            {
                _currenModel.IsChange = true;
            }
        }
        /// <summary>
        /// Acts only when IsChange is set. On Yes it saves, asking for a name first if the record
        /// was never stored. On No it clears the visible page and restores the pages from the
        /// DicpagelistOld backup. Both paths end by resetting the count snapshots.
        /// </summary>
        private void UpdateChecked(bool isExit)
        {
            if (_currenModel.IsChange || _currenModel.IsSave)
            {
                if (_currenModel.IsChange)
                {
                    // Mode 1 is the yes/no confirmation form of MessageBoxForBb.
                    var frm = new MessageBoxForBb(1, "当前板书内容已经改变,是否保存?");
                    frm.TopMost = true;
                    if (frm.ShowDialog() == DialogResult.OK)
                    {
                        if (!_currenModel.IsSave)//new 新建板书 
                        {
                            // Mode 2 asks for a name, prefilled with the default name.
                            MessageBoxForBb nameDialog = new MessageBoxForBb(2, "新建板书一");
                            if (nameDialog.ShowDialog() == DialogResult.OK)
                            {
                                if (_dicbordList.Count != 0)
                                {
                                    var max = (_dicbordList.Keys).Count;
                                    var key = (_dicbordList.Keys).ElementAt(max - 1);
                                    var index = _dicbordList[key].Index;
                                }
                                _currenModel.name = nameDialog.Tag.ToString();
                                SaveBb();
                                //add new page to booklist
                                if (!isExit)
                                    AddTempPageToList();
                            }
                        }
                        else
                        {
                            SaveBb();
                        }
                        //备份数据
                        _currenModel.DicpagelistOld.Clear();
                        foreach (var item in _currenModel.Dicpagelist.Keys)
                        {
                            _currenModel.DicpagelistOld.Add(item, _currenModel.Dicpagelist[item].ToList());
                        }
                    }
                    else
                    {
                        // Declining clears the change flag and wipes the visible page's drawing.
                        _currenModel.IsChange = false;
                        _frmTool_ClearEvent(null, null);
                        //如果数据存储为空，则标识是新添加的板书
                        if (_currenModel.DicpagelistOld.Count > 0)
                        {
                            foreach (var item in _dicbordPageList.Keys)
                            {
                                if (_currenModel.DicpagelistOld.ContainsKey(item))
                                {
                                    ClearNoSaveContent(_dicbordPageList[item]);
                                    _dicbordPageList[item].DrawLocalData(_currenModel.DicpagelistOld[item]);
                                }
                            }
                            _currenModel.Dicpagelist.Clear();
                            foreach (var item in _currenModel.DicpagelistOld.Keys)
                            {
                                _currenModel.Dicpagelist.Add(item, _currenModel.DicpagelistOld[item]);
                            }
                        }
                    }
                    // New baseline taken after whichever branch ran.
                    int countshape = 0;
                    foreach (var cp in _currenModel.Dicpagelist.Keys)
                    {
                        countshape += _currenModel.Dicpagelist[cp].Count;
                    }
                    _currentCountPgae = _currenModel.Dicpagelist.Count;
                    _currentCountShape = countshape;
                }
            }
        }

        /// <summary>
        /// Wipes one page panel. It clears the current shape, removes its child controls and
        /// refreshes the drawing object. It then paints the slice of the form's BackgroundImage at
        /// the panel's location over the panel so it looks blank, and repaints.
        /// </summary>
        private void ClearNoSaveContent(TransPanel pnl)
        {
            //清除当前所有的数据数据源信息
            pnl.DrawObj.CurrentShape.Clear();
            //clear the panel's control
            pnl.Controls.Clear();
            //refresh transpanel
            pnl.DrawObj.Refresh(null);
            // DrawImage arguments are, in order, the destination rectangle on the panel, the
            // source rectangle in the background image, and the unit.
            pnl.CreateGraphics().DrawImage(this.BackgroundImage
, new RectangleF(0, 0, pnl.Width, pnl.Height)
, new RectangleF(pnl.Location.X, pnl.Location.Y, pnl.Width, pnl.Height)
, GraphicsUnit.Pixel);
            pnl.Refresh();
            this.Refresh();
        }
        /// <summary>
        /// 重绘当前页面
        /// </summary>
        private void ReDrawPage()
        {
            // Repaints the visible page after a size change. It copies every shape (Clone plus a
            // copy of its points), wipes the page, draws the copies, and then refills ListShape
            // with a second set of copies so the stored list and the drawn image match.
            List<Shape> llist = new List<Shape>();
            foreach (var item in _currentpnl.DrawObj.ListShape)
            {
                Shape s = item.Clone();
                foreach (var point in item._points)
                {
                    s._points.Add(point);
                }
                llist.Add(s);
            }
            _frmTool_ClearEvent(null, null);
            _currentpnl.DrawLocalData(llist);
            _currentpnl.DrawObj.ListShape.Clear();
            foreach (var item in llist)
            {
                Shape s = item.Clone();
                foreach (var point in item._points)
                {
                    s._points.Add(point);
                }
                _currentpnl.DrawObj.ListShape.Add(s);
            }
            llist.Clear();
            llist = null;
        }
        /// <summary>
        /// 添加临时数据到列表
        /// </summary>
        private void AddTempPageToList()
        {
            // Works only while the list popup is open. It makes a row for the record enumerated
            // last, which is the one just saved, moves existing rows down 40 pixels and adds the
            // new row at y=0. The result matches the newest-first order of CreateBanShuList.
            if (_frmBordList != null)
            {

                int width = 244;
                // Rows are 244 wide, or 224 once there are more than 4 records.
                if (_dicbordList.Count > 4)
                {
                    width = 224;
                }
                controls.UcbordListItem item = new controls.UcbordListItem((_dicbordList.Keys).ElementAt(_dicbordList.Keys.Count - 1), _dicbordList[(_dicbordList.Keys).ElementAt(_dicbordList.Keys.Count - 1)].name);
                item.Size = new Size(width, 40);
                item.Location = new System.Drawing.Point(0, 0);
                item.selectedevent += new EventHandler<EventArgs>(item_selectedevent);
                item.Editevent += new EventHandler<EventArgs>(item_Editevent);
                item.Deleteevent += new EventHandler<EventArgs>(item_Deleteevent);
                foreach (Control row in _frmBordList.pnlcontet.Controls)
                {
                    row.Location = new System.Drawing.Point(row.Location.X, row.Location.Y + 40);
                }
                _frmBordList.pnlcontet.Controls.Add(item);
            }
        }

        /// <summary>
        /// Rebuilds the popup rows from scratch, walking _dicbordList from last to first. For
        /// example, with 3 records, i=2 lands at y=0, i=1 at 40 and i=0 at 80. The first line uses
        /// _frmBordList, so it must only be called while the popup exists.
        /// </summary>
        private void CreateBanShuList()
        {
            _frmBordList.pnlcontet.Controls.Clear();
            int width = 244;
            if (_dicbordList.Count > 4)
            {
                width = 224;
            }
            int x = 0;
            int y = 0;
            for (int i = _dicbordList.Count - 1; i >= 0; i--)
            {
                controls.UcbordListItem item = new controls.UcbordListItem(_dicbordList[(_dicbordList.Keys).ElementAt(i)].ID, _dicbordList[(_dicbordList.Keys).ElementAt(i)].name);
                item.Size = new Size(width, 40);
                item.Location = new System.Drawing.Point(x, y);
                // The row shows which record is currently selected.
                item.IsSelect = _dicbordList[(_dicbordList.Keys).ElementAt(i)].IsSelect;
                item.selectedevent += new EventHandler<EventArgs>(item_selectedevent);
                item.Editevent += new EventHandler<EventArgs>(item_Editevent);
                item.Deleteevent += new EventHandler<EventArgs>(item_Deleteevent);
                if (_frmBordList != null)
                {
                    _frmBordList.pnlcontet.Controls.Add(item);
                }
                y += 40;
            }
        }

        /// <summary>
        /// Deactivate is detached while the modal dialog has focus, otherwise the popup would close
        /// itself, and it is reattached at the end. The row's Tag holds the record ID. After a
        /// successful delete, if the deleted record was the one open, a blank unsaved page slides
        /// in. The record is then dropped and the rows are rebuilt.
        /// </summary>
        private void item_Deleteevent(object sender, EventArgs e)
        {
            _frmBordList.Deactivate -= this._frmBordList_Deactivate;
            controls.UcbordListItem item = (controls.UcbordListItem)sender;
            Form frm = new MessageBoxForBb(1, "确定删除该板书文件?");
            frm.TopMost = true;
            if (frm.ShowDialog() == DialogResult.OK)
            {
                //执行数据库删除方法
                if (BlackDataService.Instance.DelteBlackpage(_dicbordList[item.Tag.ToString()]))
                {
                    if (_dicbordList[item.Tag.ToString()].IsSelect)//如果当前删除的是选中文件
                    {
                        if (_frmBordList != null)
                        {
                            _frmBordList.SetItemstatu();
                        }
                        _currenModel.IsSelect = false;
                        // NewPage(true) asks nothing and returns true.
                        if (NewPage(true))
                        {
                            // The bar goes at the bottom edge, and isNext = true makes the slide
                            // move upward.
                            SetPageBord(_mainpnl.Height);
                            isNext = true;
                            _MyTimerBlackbord.Enabled = true;
                        }
                    }
                    _dicbordList.Remove(item.Tag.ToString());
                    CreateBanShuList();
                    _currentPageIndex = 0;
                }
            }
            _frmBordList.Deactivate += this._frmBordList_Deactivate;
        }

        /// <summary>
        /// Renames through the service using a mode-0 dialog prefilled with the old name. On
        /// success it updates the record in _dicbordList and rebuilds the rows. When the renamed
        /// record is the open one, _currenModel is the same object, so the title shows the new
        /// name.
        /// </summary>
        private void item_Editevent(object sender, EventArgs e)
        {
            _frmBordList.Deactivate -= this._frmBordList_Deactivate;
            controls.UcbordListItem item = (controls.UcbordListItem)sender;
            MessageBoxForBb frm = new MessageBoxForBb(0, _dicbordList[item.Tag.ToString()].name);
            frm.TopMost = true;
            if (frm.ShowDialog() == DialogResult.OK)
            {
                //执行改名操作
                if (BlackDataService.Instance.ChangeBlackPageName(_dicbordList[item.Tag.ToString()], frm.Tag.ToString()))
                {
                    _dicbordList[item.Tag.ToString()].name = frm.Tag.ToString();
                    CreateBanShuList();
                    //更新板书名称页数信息
                    lblbordTile.Text = _currenModel.name + " (" + (_currentPageIndex + 1) + "/" + _dicbordPageList.Count + ")";
                }

            }
            _frmBordList.Deactivate += this._frmBordList_Deactivate;
        }

        /// <summary>
        /// Does nothing if the clicked record is already open. Otherwise it offers to save the
        /// current record and moves the selection flags. It then makes the clicked record current,
        /// rebuilds its pages below the visible area, resets the count snapshots and slides page 0
        /// up.
        /// </summary>
        private void item_selectedevent(object sender, EventArgs e)
        {
            controls.UcbordListItem item = (controls.UcbordListItem)sender;
            if (_currenModel.ID != item.Tag.ToString())
            {
                _frmBordList.Deactivate -= this._frmBordList_Deactivate;
                //给改变的板书数据保存
                IsChangeForSave(false);
                if (_frmBordList != null)
                {
                    _frmBordList.SetItemstatu();
                }
                _currenModel.IsSelect = false;
                item.IsSelect = true;
                _currenModel = _dicbordList[item.Tag.ToString()];
                _currenModel.IsSelect = true;
                //转换当前页面
                CreateChangepPanl();
                // Bar below the visible area, matching the upward slide started below.
                SetPageBord(_mainpnl.Height);

                _currentCountShape = 0;
                _currentCountPgae = _currenModel.Dicpagelist.Count;
                foreach (var key in _currenModel.Dicpagelist.Keys)
                {
                    _currentCountShape += _currenModel.Dicpagelist[key].Count;
                }
                isNext = true;
                _MyTimerBlackbord.Enabled = true;
                _frmBordList.Deactivate += this._frmBordList_Deactivate;
                // Setting this after enabling the timer is safe because the UI timer's Tick runs
                // only after this handler returns, so the finished title shows page 1.
                _currentPageIndex = 0;
            }
        }

        /// <summary>
        /// 启动进程
        /// </summary>
        /// <param name="filename"></param>
        private void SartApp(string filename)
        {
            // Launches the file through the shell. Any exception, such as a missing executable, is
            // swallowed, so nothing is shown to the user.
            try
            {
                System.Diagnostics.Process.Start(filename);
            }
            catch (Exception)
            {
            }

        }
        #region 工具菜单点击事件
        /// <summary>
        /// Tool folder under appRoot, for example C:\app\tool.
        /// </summary>
        private string GetToolDir
        {
            get
            {
                return System.IO.Path.Combine(appRoot, "tool");
            }
        }
        readonly string LiangJiaoQi = "量角器.exe";
        /// <summary>
        /// 量角器
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// 量角器.exe
        private void _frmTool_LiangJiaoQiEvent(object sender, EventArgs e)
        {
            // For example, appRoot C:\app\ gives C:\app\tool\mathtool\ followed by the protractor
            // executable name.
            string liangjiaoqi = System.IO.Path.Combine(GetToolDir, string.Format(@"mathtool\{0}", LiangJiaoQi));
            SartApp(liangjiaoqi);
        }
        readonly string SanJiaoBan = "三角板.exe";
        /// <summary>
        /// 三角板
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// 三角板.exe
        private void _frmTool_SanJiaoBanEvent(object sender, EventArgs e)
        {

            string sanjiaoban = System.IO.Path.Combine(GetToolDir, string.Format(@"mathtool\{0}", SanJiaoBan));
            SartApp(sanjiaoban);
        }
        readonly string ZhiChi = "直尺.exe";
        /// <summary>
        /// 直尺
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// 直尺.exe
        private void _frmTool_RuleEvent(object sender, EventArgs e)
        {
            string zhijie = System.IO.Path.Combine(GetToolDir, string.Format(@"mathtool\{0}", ZhiChi));
            SartApp(zhijie);
        }

        #endregion
        #region 窗体事件

        /// <summary>
        /// Runs after the constructor, so _dicbordList is already filled when the first page's
        /// index is computed.
        /// </summary>
        private void FrmBlackbord_Load(object sender, EventArgs e)
        {
            //创建第一页
            CreateCurrentPanl();
        }

        /// <summary>
        /// Shows the side tool window again if one exists.
        /// </summary>
        private void _frmTool_Activated(object sender, EventArgs e)
        {
            if (_frmTool != null)
            {
                _frmTool.Visible = true;
            }
        }

        /// <summary>
        /// 擦拭方法
        /// 设置底色相同的，width大一些
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// 
        private void _frmTool_BancaEvent(object sender, EventArgs e)
        {
            // The eraser is a drawing shape with IsEraser set, width 55 and the board colour
            // (58,114,93), the same BackColor as the form and _mainpnl. Strokes therefore paint
            // over lines with the background, in Eraser mode.
            _myBanRefresh = new Timer();
            _myBanRefresh.Interval = 1000;
            _myBanRefresh.Tick += _myBanRefresh_Tick;
            // Deselects the pen so only one tool button looks active.
            this.btnpen.Selected = false;
            _currentpnl.DrawObj.CurrentShape = new Shape0();
            _currentpnl.DrawObj.CurrentShape.ID = Guid.NewGuid().ToString().ToLower().Replace("-", "");
            _currentpnl.DrawObj.CurrentShape.IsEraser = true;
            _currentpnl.DrawObj.CurrentShape.Width = 55;
            _currentpnl.DrawObj.CurrentShape.Color = Color.FromArgb(58, 114, 93);
            _currentpnl.DrawObj.dmode = dModes.Eraser;
        }
        /// <summary>
        /// 擦除做个轴
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void _myBanRefresh_Tick(object sender, EventArgs e)
        {
            // Repaints the whole page host.
            this._mainpnl.Refresh();
        }

        private void _frmTool_ListEvent(object sender, EventArgs e)
        {
            // A new popup is built on each click. The owner references are passed for its adjust()
            // positioning, Deactivate closes it when it loses focus, and the rows are filled
            // before Show.
            _frmBordList = new views.FrmBordList();
            _frmBordList.OwnerControl = this;
            _frmBordList.OwnerBtnclick = this.pnlbottommiddle;
            _frmBordList.Deactivate += this._frmBordList_Deactivate;
            _frmBordList.NewPageEvent += new EventHandler<EventArgs>(_frmBordList_NewPageEvent);
            _frmBordList.TopMost = true;
            CreateBanShuList();
            _frmBordList.Show();
        }

        /// <summary>
        /// Stops and detaches the eraser timer if it exists. It then restores the standard pen:
        /// LightGray, width 6, Brush mode.
        /// </summary>
        private void _frmTool_PenEvent(object sender, EventArgs e)
        {
            if (_myBanRefresh != null)
            {
                _myBanRefresh.Tick -= _myBanRefresh_Tick;
                _myBanRefresh.Enabled = false;
                _myBanRefresh = null;
            }
            this.btnbanca.Selected = false;
            _currentpnl.DrawObj.CurrentShape = new Shape0();
            _currentpnl.DrawObj.CurrentShape.ID = Guid.NewGuid().ToString().ToLower().Replace("-", "");
            _currentpnl.DrawObj.CurrentShape.IsEraser = false;
            _currentpnl.DrawObj.CurrentShape.Width = 6;
            _currentpnl.DrawObj.CurrentShape.Color = Color.LightGray;
            _currentpnl.DrawObj.dmode = dModes.Brush;
        }
        /// <summary>
        /// Syncs the page lists first so the saved data matches the screen. A record that is
        /// already stored is updated without asking, even if IsChange is false. A new one is saved
        /// only after the naming dialog (mode 3) returns OK, and Cancel leaves it unsaved.
        /// </summary>
        private void _frmTool_SaveEvent(object sender, EventArgs e)
        {
            ShapeStatue();
            if (_currenModel.IsSave)
            {
                SaveBb();
            }
            else
            {
                MessageBoxForBb nameDialog = new MessageBoxForBb(3, "新建板书一");
                if (nameDialog.ShowDialog() == DialogResult.OK)
                {
                    if (_dicbordList.Count != 0)
                    {
                        var max = (_dicbordList.Keys).Count;
                        var key = (_dicbordList.Keys).ElementAt(max - 1);
                        var index = _dicbordList[key].Index;
                    }
                    _currenModel.name = nameDialog.Tag.ToString();
                    SaveBb();
                }
            }
        }


        /// <summary>
        /// Wipes the visible page. It clears the current shape and child controls, refreshes the
        /// drawing object, then paints the form background slice at the page's location over it and
        /// repaints.
        /// </summary>
        private void _frmTool_ClearEvent(object sender, EventArgs e)
        {
            //清除当前所有的数据数据源信息
            _currentpnl.DrawObj.CurrentShape.Clear();
            //clear the panel's control
            _currentpnl.Controls.Clear();
            //refresh transpanel
            _currentpnl.DrawObj.Refresh(null);
            _currentpnl.CreateGraphics().DrawImage(this.BackgroundImage
    , new RectangleF(0, 0, _currentpnl.Width, _currentpnl.Height)
    , new RectangleF(_currentpnl.Location.X, _currentpnl.Location.Y, _currentpnl.Width, _currentpnl.Height)
    , GraphicsUnit.Pixel);
            _currentpnl.Refresh();
            this.Refresh();
        }
        /// <summary>
        /// Drops the button images and owned bitmaps, then detaches the form-level handlers.
        /// </summary>
        private void FrmBlackbord_FormClosed(object sender, FormClosedEventArgs e)
        {
            clearImage();
            if (bimag != null)
            {
                bimag.Dispose();
                bimag = null;
            }
            if (simag != null)
            {
                simag.Dispose();
                simag = null;
            }
            UnRegisterEvent();
        }
        /// <summary>
        /// 窗体最小化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pbtnmin_Click(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Minimized;
        }
        /// <summary>
        /// 窗体全屏
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnsize_Click(object sender, EventArgs e)
        {

            // Toggles between Maximized and Normal. The paired Visible assignments leave btnNormal
            // hidden after maximizing and visible after restoring. The rounded region is rebuilt
            // for the new size, pictureButtonEx6 is moved to a fixed spot, and the visible page is
            // repainted.
            if (this.WindowState == FormWindowState.Normal)
            {
                this.WindowState = FormWindowState.Maximized;
                this.btnNormal.Visible = true;
                this.btnNormal.Visible = false;

                // The old region is cleared before a new one matching the new size is set.
                this.Region = null;
                SetWindowRegion();
                this.pictureButtonEx6.Location = new Point(200, 190);
            }
            else
            {
                this.btnNormal.Visible = false;
                this.btnNormal.Visible = true;
                this.WindowState = FormWindowState.Normal;
                this.Region = null;
                SetWindowRegion();
                this.pictureButtonEx6.Location = new Point(200, 210);
            }
            ReDrawPage();

        }
        /// <summary>
        /// Keeps the visible page panel the same size as _mainpnl, and lets the tool window
        /// reposition.
        /// </summary>
        private void FrmBlackbord_SizeChanged(object sender, EventArgs e)
        {
            this._currentpnl.Size = new Size(this._mainpnl.Width, this._mainpnl.Height);
            if (this._frmTool != null)
            {
                this._frmTool.adjust();
            }

        }
        /// <summary>
        /// isExit true skips adding the record to the popup list, because the form is closing.
        /// Close then triggers FrmBlackbord_FormClosed cleanup.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {

            IsChangeForSave(true);
            Close();
        }
        /// <summary>
        /// On the first move after a left press on the form's own surface, mouse capture is
        /// released. A WM_SYSCOMMAND message is then sent to the form's handle, the same message
        /// the title-bar handler sends. The flag is then cleared.
        /// </summary>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (isMouseDown)
            {
                FrmBaseBigMsgDlg.ReleaseCapture();
                FrmBaseBigMsgDlg.SendMessage(this.Handle, WM_SYSCOMMAND, 0xF012, 0);
                isMouseDown = false;//释放鼠标后os会发送消息
            }
        }
        /// <summary>
        /// Ignored while maximized so the full-screen window cannot be dragged. base.OnMouseDown is
        /// not called, so the form's MouseDown event is not raised.
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            if (this.WindowState == FormWindowState.Maximized)
            {
                return;
            }
            if (e.Button == MouseButtons.Left)
            {
                isMouseDown = true;
            }
        }
        /// <summary>
        /// Clears the drag flag if the move never happened.
        /// </summary>
        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            {
                if (e.Button == MouseButtons.Left)
                {
                    isMouseDown = false;//释放鼠标后os会发送消息
                }
            }
        }
        /// <summary>
        /// Closes the popup first, detaching its handlers. It then offers to save the current
        /// record and asks for a new record's name. On OK the fresh page slides in as page 1.
        /// </summary>
        void _frmBordList_NewPageEvent(object sender, EventArgs e)
        {
            this._frmBordList.Deactivate -= this._frmBordList_Deactivate;
            this._frmBordList.NewPageEvent -= new EventHandler<EventArgs>(_frmBordList_NewPageEvent);
            _frmBordList.Close();
            _frmBordList = null;
            //保存已经存在的页面
            //给改变的板书数据保存
            IsChangeForSave(false);
            if (_frmBordList != null)
            {
                _frmBordList.SetItemstatu();
            }
            _currenModel.IsSelect = false;
            if (NewPage(false))
            {
                _currentPageIndex = 0;
                SetPageBord(_mainpnl.Height);
                isNext = true;
                _MyTimerBlackbord.Enabled = true;
            }
        }

        /// <summary>
        /// Closes the popup as soon as it loses focus. Handlers are detached before Close and the
        /// field is nulled, so other code sees the popup as gone.
        /// </summary>
        void _frmBordList_Deactivate(object sender, EventArgs e)
        {
            this._frmBordList.Deactivate -= this._frmBordList_Deactivate;
            this._frmBordList.NewPageEvent -= new EventHandler<EventArgs>(_frmBordList_NewPageEvent);
            _frmBordList.Close();
            _frmBordList = null;
        }
        /// <summary>
        /// Keeps the popup and tool window positioned relative to the moved form.
        /// </summary>
        private void FrmBlackbord_LocationChanged(object sender, EventArgs e)
        {
            if (_frmBordList != null)
            {
                _frmBordList.adjust();
            }
            if (_frmTool != null)
            {
                _frmTool.adjust();
            }
        }
        /// <summary>
        /// Title-strip drag, allowed only in Normal state. The title label is wired to this too
        /// because it covers most of the strip (679 of 730 pixels).
        /// </summary>
        private void pboxTopmiddle_MouseDown(object sender, MouseEventArgs e)
        {
            if (this.WindowState == FormWindowState.Normal)
            {
                ReleaseCapture();
                SendMessage(this.Handle, WM_SYSCOMMAND, 0xF012, 0);
            }
        }
        /// <summary>
        /// The tool window hides and shows together with the main form's activation.
        /// </summary>
        private void FrmBlackbord_Deactivate(object sender, EventArgs e)
        {
            if (_frmTool != null)
            {
                _frmTool.Visible = false;
            }
        }
        private void FrmBlackbord_Activated(object sender, EventArgs e)
        {
            if (_frmTool != null)
            {
                _frmTool.Visible = true;
            }
        }

        /// <summary>
        /// Ends any resize, repaints the page at its new size and moves pictureButtonEx6 to 200 and
        /// 100 pixels in from the right and bottom. For example, an 850x600 form puts it at (650,
        /// 500).
        /// </summary>
        private void pboxrightmiddle_MouseUp(object sender, MouseEventArgs e)
        {
            isMouseDownL = false;
            direction = MouseDirection.None;
            this.ReDrawPage();
            this.pictureButtonEx6.Location = new Point(this.Width - 200, this.Height - 100);
        }
        /// <summary>
        /// 窗体边框拉大缩小控件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// 
        private void pboxrightmiddle_MouseMove(object sender, MouseEventArgs e)
        {
            // Shared by the right and bottom frame pieces. The PictureBox cast fails for the Panel
            // senders (pnlbottommiddle, panel1), so the catch casts to Panel instead.
            Control fromcontrol;
            try
            {
                fromcontrol = (PictureBox)sender;
            }
            catch (Exception ex)
            {
                fromcontrol = (Panel)sender;
            }
            // The corner zone is within 15 px of the right edge and 20 px of the bottom. The
            // right-edge zone is the last 5 px and the bottom zone the last 9 px. For example, on
            // the 60x484 pboxrightmiddle, (50, 470) is the corner and (57, 100) is the right edge.
            if (e.Location.X >= fromcontrol.Width - 15 && e.Location.Y > fromcontrol.Height - 20)
            {
                this.Cursor = Cursors.SizeNWSE;
                direction = MouseDirection.Declining;
            }
            else if (e.Location.X >= fromcontrol.Width - 5)
            {
                this.Cursor = Cursors.SizeWE;
                direction = MouseDirection.Herizontal;
            }
            else if (e.Location.Y >= fromcontrol.Height - 9)
            {
                this.Cursor = Cursors.SizeNS;
                direction = MouseDirection.Vertical;
            }
            else
            {
                this.Cursor = Cursors.Arrow;
            }
            // Resizing happens only while the button is held, because ResizeWindow returns
            // otherwise.
            ResizeWindow();
        }
        /// <summary>
        /// Used by the left-side pieces pboxleftmiddle and pboxTopleft. The corner zone is the
        /// top-left 30x30 square, and the edges are the first 5 px on the left or top.
        /// </summary>
        private void pboxTopmiddle_MouseMove(object sender, MouseEventArgs e)
        {
            Control fromcontrol;
            try
            {
                fromcontrol = (PictureBox)sender;
            }
            catch (Exception ex)
            {
                fromcontrol = (Panel)sender;
            }
            // For example, on the 60x60 pboxTopleft, (10, 10) counts as the corner and (3, 45) as
            // the left edge.
            if (e.Location.X <= 30 && e.Location.Y <= 30)
            {
                this.Cursor = Cursors.SizeNWSE;
                direction = MouseDirection.Declining;
            }
            else if (e.Location.X <= 5)
            {
                this.Cursor = Cursors.SizeWE;
                direction = MouseDirection.Herizontal;
            }
            else if (e.Location.Y <= 5)
            {
                this.Cursor = Cursors.SizeNS;
                direction = MouseDirection.Vertical;
            }
            else
            {
                this.Cursor = Cursors.Arrow;
            }
            ResizeWindowleft();
        }
        /// <summary>
        /// Grows the form by the distance from its left or top edge to the pointer, then moves it
        /// to the pointer so the opposite edge stays put. For example, Left 100, Width 900 and
        /// pointer X 80 give Width 920 and X 80, keeping the right edge at 1000.
        /// </summary>
        private void ResizeWindowleft()
        {
            if (!isMouseDownL)
                return;
            if (direction == MouseDirection.Declining)
            {
                this.Cursor = Cursors.SizeNWSE;
                this.Width = this.Width + (this.Left - MousePosition.X);
                this.Height = this.Height + (this.Top - MousePosition.Y);
                // If the width or height was clamped to MinimumSize (850x600), the form is not
                // moved, so it does not drift once it can shrink no further.
                if (this.Width != ssize.Width || this.Height != ssize.Height)
                {
                    this.Location = new Point(MousePosition.X, MousePosition.Y);
                }
            }
            if (direction == MouseDirection.Herizontal)
            {
                this.Cursor = Cursors.SizeWE;
                int mwidth = this.Width + (this.Left - MousePosition.X);
                this.Width = mwidth;
                if (this.Width != ssize.Width)
                {
                    this.Location = new Point(MousePosition.X, this.Location.Y);
                }
            }
            else if (direction == MouseDirection.Vertical)
            {
                this.Cursor = Cursors.SizeNS;
                this.Height = this.Height + (this.Top - MousePosition.Y);
                if (this.Height != ssize.Height)
                {
                    this.Location = new Point(this.Location.X, MousePosition.Y);
                }
            }
            else
            {
                this.Cursor = Cursors.Arrow;
            }
            // pictureButtonEx6 follows the bottom-right corner once the size differs from the
            // minimum.
            if (this.Width != ssize.Width || this.Height != ssize.Height)
            {
                this.pictureButtonEx6.Location = new Point(this.Width - 200, this.Height - 100);
            }
        }
        /// <summary>
        /// Starts resize mode. The direction used is whatever the last MouseMove chose.
        /// </summary>
        private void pboxrightmiddle_MouseDown(object sender, MouseEventArgs e)
        {
            isMouseDownL = true;
        }
        /// <summary>
        /// Puts the right or bottom edge at the pointer: Width = pointer X - Left. For example,
        /// Left 100 and pointer X 1050 give Width 950. Values below MinimumSize are clamped by the
        /// form.
        /// </summary>
        void ResizeWindow()
        {
            if (!isMouseDownL)
                return;
            if (direction == MouseDirection.Declining)
            {
                this.Cursor = Cursors.SizeNWSE;
                // Both dimensions follow the pointer for a corner drag.
                this.Width = MousePosition.X - this.Left;
                this.Height = MousePosition.Y - this.Top;
            }
            if (direction == MouseDirection.Herizontal)
            {
                this.Cursor = Cursors.SizeWE;
                this.Width = MousePosition.X - this.Left;
            }
            else if (direction == MouseDirection.Vertical)
            {
                this.Cursor = Cursors.SizeNS;
                this.Height = MousePosition.Y - this.Top;
            }
            else
            {
                this.Cursor = Cursors.Arrow;
            }
            if (this.Width != ssize.Width || this.Height != ssize.Height)
            {
                this.pictureButtonEx6.Location = new Point(this.Width - 200, this.Height - 100);
            }
        }
        /// <summary>
        /// 注册时间
        /// </summary>
        private void RegisterEvent()
        {
            // The four right and bottom pieces (pboxrightmiddle, pnlbottommiddle, panel1,
            // pboxbottomright) use the right-edge move handler, and pboxleftmiddle and pboxTopleft
            // use the left-edge one. All six share the same MouseDown and MouseUp handlers.
            // pboxTopright and pboxbottomleft get no resize handlers.
            this.FormClosed += new FormClosedEventHandler(this.FrmBlackbord_FormClosed);
            this.Load += new EventHandler(this.FrmBlackbord_Load);
            this._MyTimerBlackbord.Tick += new EventHandler(this._MyTimerBlackbord_Tick);
            this.LocationChanged += new EventHandler(FrmBlackbord_LocationChanged);
            pboxTopmiddle.MouseDown += new MouseEventHandler(pboxTopmiddle_MouseDown);
            this.lblbordTile.MouseDown += new MouseEventHandler(pboxTopmiddle_MouseDown);
            this.pbtnmin.Click += new EventHandler(this.pbtnmin_Click);
            this.SizeChanged += new EventHandler(this.FrmBlackbord_SizeChanged);
            this.Deactivate += new EventHandler(this.FrmBlackbord_Deactivate);
            this.Activated += new EventHandler(this.FrmBlackbord_Activated);
            this.pboxrightmiddle.MouseDown += new MouseEventHandler(this.pboxrightmiddle_MouseDown);
            this.pboxrightmiddle.MouseMove += new MouseEventHandler(this.pboxrightmiddle_MouseMove);
            this.pboxrightmiddle.MouseUp += new MouseEventHandler(this.pboxrightmiddle_MouseUp);
            this.pnlbottommiddle.MouseDown += new MouseEventHandler(this.pboxrightmiddle_MouseDown);
            this.pnlbottommiddle.MouseMove += new MouseEventHandler(this.pboxrightmiddle_MouseMove);
            this.pnlbottommiddle.MouseUp += new MouseEventHandler(this.pboxrightmiddle_MouseUp);
            this.panel1.MouseDown += new MouseEventHandler(this.pboxrightmiddle_MouseDown);
            this.panel1.MouseMove += new MouseEventHandler(this.pboxrightmiddle_MouseMove);
            this.panel1.MouseUp += new MouseEventHandler(this.pboxrightmiddle_MouseUp);
            this.pboxbottomright.MouseDown += new MouseEventHandler(this.pboxrightmiddle_MouseDown);
            this.pboxbottomright.MouseMove += new MouseEventHandler(this.pboxrightmiddle_MouseMove);
            this.pboxbottomright.MouseUp += new MouseEventHandler(this.pboxrightmiddle_MouseUp);
            this.pboxleftmiddle.MouseDown += new MouseEventHandler(this.pboxrightmiddle_MouseDown);
            this.pboxleftmiddle.MouseMove += new MouseEventHandler(this.pboxTopmiddle_MouseMove);
            this.pboxleftmiddle.MouseUp += new MouseEventHandler(this.pboxrightmiddle_MouseUp);
            this.pboxTopleft.MouseDown += new MouseEventHandler(this.pboxrightmiddle_MouseDown);
            this.pboxTopleft.MouseMove += new MouseEventHandler(this.pboxTopmiddle_MouseMove);
            this.pboxTopleft.MouseUp += new MouseEventHandler(this.pboxrightmiddle_MouseUp);
        }
        /// <summary>
        /// 反注册时间
        /// </summary>
        private void UnRegisterEvent()
        {
            // Runs inside FormClosed. It detaches the form, timer, title and minimize handlers,
            // while the frame-piece resize handlers stay attached.
            this.FormClosed -= new FormClosedEventHandler(this.FrmBlackbord_FormClosed);
            this.Load -= new EventHandler(this.FrmBlackbord_Load);
            this._MyTimerBlackbord.Tick -= new EventHandler(this._MyTimerBlackbord_Tick);
            this.LocationChanged -= new EventHandler(FrmBlackbord_LocationChanged);
            pboxTopmiddle.MouseDown -= new MouseEventHandler(pboxTopmiddle_MouseDown);
            this.pbtnmin.Click -= new EventHandler(this.pbtnmin_Click);
            this.SizeChanged -= new EventHandler(this.FrmBlackbord_SizeChanged);
            this.Deactivate -= new EventHandler(this.FrmBlackbord_Deactivate);
            this.Activated -= new EventHandler(this.FrmBlackbord_Activated);
            this.lblbordTile.MouseDown -= new MouseEventHandler(pboxTopmiddle_MouseDown);
        }

        #endregion
        /// <summary>
        /// 设置边框切角
        /// </summary>
        public void SetWindowRegion()
        {
            // Clips the window to a rectangle with rounded corners. The 46 is used as the arc's
            // bounding square, so each corner has a 23-pixel radius. For an 850x600 form, the arcs
            // sit at (0,0), (804,0), (804,554) and (0,554).
            GraphicsPath FormPath;
            Rectangle rect = new Rectangle(0, 0, this.Width, this.Height);
            FormPath = GetRoundedRectPath(rect, 46);
            this.Region = new Region(FormPath);
        }
        private GraphicsPath GetRoundedRectPath(Rectangle rect, int radius)
        {
            // The parameter is the arc's full width, not its radius.
            int diameter = radius;
            Rectangle arcRect = new Rectangle(rect.Location, new Size(diameter, diameter));
            GraphicsPath path = new GraphicsPath();
            //左上角
            path.AddArc(arcRect, 180, 90);
            //右上角
            arcRect.X = rect.Right - diameter;
            // Each arc sweeps 90 degrees, clockwise from the left side: top-left from 180,
            // top-right from 270, bottom-right from 0 and bottom-left from 90. CloseFigure then
            // joins the straight edges.
            path.AddArc(arcRect, 270, 90);
            //右下角
            arcRect.Y = rect.Bottom - diameter;
            path.AddArc(arcRect, 0, 90);
            //左下角
            arcRect.X = rect.Left;
            path.AddArc(arcRect, 90, 90);
            path.CloseFigure();
            return path;
        }
        protected override void OnResize(EventArgs e)
        {
            // The region is rebuilt on every size change, including when the form first opens
            // maximized.
            base.OnResize(e);
            //in case the form load is maximized
            this.Region = null;
            SetWindowRegion();
        }

        #region 翻页动画
        /// <summary>
        /// Direction of the running slide: true moves pages up (next), false moves them down
        /// (previous).
        /// </summary>
        bool isNext;//下一页
        /// <summary>
        /// x and y are the outgoing page's offset in _mainpnl, with y returned to 0 after each
        /// slide.
        /// </summary>
        int x;
        int y;
        int bordx;
        int bordy;
        int tempx;
        /// <summary>
        /// Vertical offset of the incoming page, moved by buchang each tick. The page-turn handlers
        /// set it before a button slide.
        /// </summary>
        int tempy = -720;
        /// <summary>
        /// Pixels moved per tick. It starts at 40, and SetTimer recomputes it from the form height
        /// on button page turns.
        /// </summary>
        int buchang = 40;
        /// <summary>
        /// Separator bar created for each slide and disposed when the slide ends.
        /// </summary>
        private Panel _bord;
        /// <summary>
        /// Index of the visible page in _dicbordPageList.
        /// </summary>
        private int _currentPageIndex;
        /// <summary>
        /// Page being slid in. It becomes _currentpnl when the slide finishes.
        /// </summary>
        private TransPanel _temppanle;
        /// <summary>
        /// Page panels of the open record, keyed by page index starting at 0. The count is the
        /// "total" shown in the title.
        /// </summary>
        private Dictionary<int, TransPanel> _dicbordPageList = new Dictionary<int, TransPanel>();
        /// <summary>
        /// Each tick moves the outgoing page, the bar and the incoming page by buchang. When the
        /// outgoing page has moved a full _mainpnl height, the target is snapped to (0,0) and
        /// becomes current. The timer then stops, the bar is removed and disposed, both page
        /// buttons are re-enabled and the title is updated.
        /// </summary>
        private void _MyTimerBlackbord_Tick(object sender, EventArgs e)
        {
            if (isNext)
            {
                y -= buchang;
                bordy -= buchang;
                tempy -= buchang;
                _currentpnl.Location = new Point(x, y);
                _bord.Location = new Point(bordx, bordy);
                _temppanle.Location = new Point(tempx, tempy);
                // For example, with height 509 and buchang 35, y reaches -525 after 15 ticks, so
                // the slide stops there.
                if (Math.Abs(y) >= _mainpnl.Height)
                {
                    y = 0;
                    _temppanle.Location = new Point(0, 0);
                    _currentpnl = _temppanle;
                    _MyTimerBlackbord.Enabled = false;
                    _bord.Visible = false;
                    _mainpnl.Controls.Remove(_bord);
                    _bord.Dispose();
                    _bord = null;
                    this.btnnext.Enabled = true;
                    this.btnPro.Enabled = true;
                    this.lblbordTile.Text = _currenModel.name + " (" + (_currentPageIndex + 1) + "/" + this._dicbordPageList.Count + ")";
                    this.btnPro.Selected = false;
                    this.btnnext.Selected = false;
                }
            }
            else
            {
                y += buchang;
                bordy += buchang;
                tempy += buchang;
                // Moving down, y is clamped to the page height, so for example 525 becomes 509 and
                // the finish test below passes on that tick.
                if (y >= _currentpnl.Height)
                {
                    y = _currentpnl.Height;
                }
                _currentpnl.Location = new Point(x, y);
                _bord.Location = new Point(bordx, bordy);
                _temppanle.Location = new Point(tempx, tempy);
                if (y >= _currentpnl.Height)
                {
                    y = 0;
                    _temppanle.Location = new Point(0, 0);
                    _currentpnl = _temppanle;
                    _MyTimerBlackbord.Enabled = false;
                    _bord.Visible = false;
                    _mainpnl.Controls.Remove(_bord);
                    _bord.Dispose();
                    _bord = null;
                    this.btnnext.Enabled = true;
                    this.btnPro.Enabled = true;
                    this.lblbordTile.Text = _currenModel.name + " (" + (_currentPageIndex + 1) + "/" + this._dicbordPageList.Count + ")";

                    this.btnPro.Selected = false;
                    this.btnnext.Selected = false;
                }
            }
        }
        /// <summary>
        /// 划分隔线
        /// </summary>
        /// <param name="pby"></param>
        private void SetPageBord(int pby)
        {
            // Makes a full-width, 15-pixel bar at pby. Next-page turns pass _mainpnl.Height (just
            // below the view) and previous-page turns pass -15 (just above). bordx stays 0.
            _bord = new Panel();
            _bord.Size = new Size(_mainpnl.Width, 15);

            _bord.SetImage(t => t.BackgroundImage, ImageResource.blackbord_barbord);
            _bord.Location = new Point(0, pby);
            bordy = pby;
            _mainpnl.Controls.Add(_bord);
        }
        /// <summary>
        /// 新建页面
        /// </summary>
        private void CreateBordPage()
        {
            // Adds an empty page below the view at y = Height + 15, keyed by _currentPageIndex,
            // which the caller has already incremented. ShapeStatue later copies its list into the
            // model as a new page.
            TransPanel pnl = new TransPanel();
            pnl.Location = new Point(0, _mainpnl.Height + 15);
            pnl.Size = new Size(_mainpnl.Width, _mainpnl.Height);
            _mainpnl.Controls.Add(pnl);
            pnl.DrawObj.CurrentShape = new Shape0();
            pnl.DrawObj.CurrentShape.Color = Color.LightGray;
            pnl.DrawObj.CurrentShape.Width = 6;
            pnl.DrawObj.DrawCon = _mainpnl;
            pnl.DrawObj.dmode = dModes.Brush;
            pnl.IsPaint = true;
            pnl.Visible = true;
            pnl.Tag = _currentPageIndex;
            pnl.BringToFront();
            _dicbordPageList.Add(_currentPageIndex, pnl);
            _temppanle = pnl;
            tempy = _mainpnl.Height;
        }
        private void SetTimer()
        {
            // Step = form height / 15 + 1. For example, Height 600 gives 41 and 1080 gives 73.
            // _mainpnl is shorter than the form, so a slide finishes in at most about 15 ticks.
            float count = 15;
            this.buchang = (int)(this.Height / count) + 1;
        }
        /// <summary>
        /// 下一页
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pictureButtonEx6_Click(object sender, EventArgs e)
        {
            // Both page buttons are disabled until the Tick handler finishes the slide, so a
            // second click cannot start an overlapping turn.
            SetTimer();
            this.btnnext.Enabled = false;
            this.btnPro.Enabled = false;
            SetPageBord(_mainpnl.Height);
            isNext = true;
            _MyTimerBlackbord.Enabled = true;
            // The pre-increment moves to the next index before the lookup. An existing page is
            // reused and placed just below the view, and otherwise a new empty page is created.
            if (_dicbordPageList.ContainsKey(++_currentPageIndex))
            {
                _temppanle = _dicbordPageList[_currentPageIndex];
                _temppanle.Location = new Point(0, this._mainpnl.Height);
                tempy = _mainpnl.Height;
            }
            else
            {
                CreateBordPage();
            }
        }
        private void pictureButtonEx5_Click(object sender, EventArgs e)
        {
            SetTimer();
            this.btnnext.Enabled = false;
            this.btnPro.Enabled = false;
            // On the first page, only an information dialog is shown, and the buttons are
            // re-enabled at once because no slide starts.
            if (_currentPageIndex == 0)
            {
                using (MessageBoxDlg boxDlg = new MessageBoxDlg())
                {
                    boxDlg.InitialData("已经是第一页!", "提示", MessageBoxButtons.OK, MessageBoxDlgIcon.Information);
                    boxDlg.ShowDialog();
                }
                this.btnnext.Enabled = true;
                this.btnPro.Enabled = true;
                this.btnPro.Selected = false;
                this.btnnext.Selected = false;
            }
            else
            {
                // The bar goes just above the view, and the earlier page is placed above it to
                // slide down.
                SetPageBord(-15);
                isNext = false;
                _MyTimerBlackbord.Enabled = true;
                _currentPageIndex--;
                if (_dicbordPageList.ContainsKey(_currentPageIndex))
                {
                    _temppanle = _dicbordPageList[_currentPageIndex];
                    _temppanle.Location = new Point(0, -_temppanle.Height - 15);
                    tempy = -_temppanle.Height;
                }
            }
        }
        #endregion


        /// <summary>
        /// Outside design mode, adds the maximize and minimize styles when those boxes are enabled,
        /// so the window keeps them even though FormBorderStyle is None. It also adds the
        /// drop-shadow class style.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                if (!this.DesignMode)
                {
                    if (this.MaximizeBox)
                    {
                        cp.Style |= (int)WindowStyle.WS_MAXIMIZEBOX;
                    }
                    if (this.MinimizeBox)
                    {
                        cp.Style |= (int)WindowStyle.WS_MINIMIZEBOX;
                    }
                    cp.ClassStyle |= (int)ClassStyle.CS_DropSHADOW;
                }
                return cp;
            }
        }
        /// <summary>
        /// Disposes designer components, then the form itself.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 实现窗体无边框拉动
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "ReleaseCapture")]
        public static extern bool ReleaseCapture();
        /// <summary>
        /// Win32 SendMessage, used with ReleaseCapture to hand a title-strip or surface drag to the
        /// system.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "SendMessage")]
        public static extern bool SendMessage(IntPtr hwnd, int wMsg, int wParam, int lParam);
    }
}
