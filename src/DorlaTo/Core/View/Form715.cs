/*
 * Runs a borderless main window that the view model drives. The form hands the view model
 * delegates that close the current page, host a new page in the content panel, put full-screen
 * pages on the form itself, and show or hide the window. The base class calls paired hooks for
 * images, events, commands, bindings and form setup, and each Add or Register step here has a
 * matching Remove or UnRegister step for teardown. Window messages are handled by hand for edge
 * resizing, drag-to-top maximizing and requests from other processes, which can show, hide or
 * close the window or open a page. PerformClick turns module names from outside into command IDs.
 */
using System.Collections.Generic;
using log4net;
using System.Linq;
using System;
using System.Windows.Forms;
using DorlaTo.Common;
using DorlaTo.Common.CharHelper;
using DorlaTo.Common.Controls;
using DorlaTo.Common.Extension;
using DorlaTo.Common.Global;
using DorlaTo.Common.Res;
using DorlaTo.CustomControl.Controls.CustomPanle;
using DorlaTo.ICore.UI;
using DorlaTo.Platform.Core.Command;
using DorlaTo.Platform.Core.MVVM;
using DorlaTo.Platform.Core.Service;
using System.Reflection;
using System.Diagnostics;
using System.Drawing;
using DorlaTo.Platform.Core.App;
using DorlaTo.Common.Controls.CustomButton;
using Unity;
using DorlaTo.ICore;
using DorlaTo.Platform.ICore;
using System.IO;
using DorlaTo.Platform.Util;
using System.ComponentModel;
using System.Drawing.Drawing2D;
using DorlaTo.Book.CustomControl;
using DorlaTo.Core.VModel;

namespace DorlaTo.Core.View
{
    /// <summary>
    /// This is the main window. It hosts one page at a time in pnlContent (the page is always
    /// Controls[0]), places full-screen pages directly on the form, and draws its own title bar,
    /// resize edges and tray behaviour.
    /// </summary>
    public class Form715 : MainViewDesgin1, IMainUI, IMainViewService, IUIBase
    {
        #region 字段

        /// <summary>
        /// One logger for the declaring type. It records the WM_USER show, hide and close requests,
        /// errors while painting the title text, and hosted pages that are not FrmViewBase.
        /// </summary>
        protected ILog _logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// The hood window is the maximize preview shown while the window is dragged. It is created
        /// in OnFormInitial and closed and cleared in OnFormDisposed, and the move handlers assume
        /// it exists between those two calls.
        /// </summary>
        private FrmHood _frmHood = null;

        /// <summary>
        /// String resource helper for the "frmMain" set. The view model holds the same instance,
        /// and SetBranchResource reads the window title from it.
        /// </summary>
        private StringDataHelper _resHelper = null;

         /// <summary>
         /// Holds the address from the last "TuiJianURL&amp;..." state sent by the view model. It
         /// stays null until such a state arrives, and OpenTuiJian reads it.
         /// </summary>
         private String _TuiJianUrl = null;

        #endregion

        #region 控件

        protected ImageButton btnMin;
        protected ImageButton btnMax;
        protected ImageButton btnClose;
        protected Panel pnlTitle;
        protected ImageButton btnSz;
        /// <summary>
        /// The network icon's current image is compared with the resource image to choose the
        /// tooltip text, so ChangNetworkState is the method that sets it.
        /// </summary>
        protected TransparentPictureBox pctNetwork;
        /// <summary>
        /// The content host's top moves between just below the title strip and just below the tool
        /// strip. Its height is recomputed each time so the bottom stays 2 pixels inside the
        /// window.
        /// </summary>
        protected Panel pnlContent;
        protected ImageButton btnTool;
        protected ImageButton btnDownload;
        protected ContextMenuStrip ctnSetup;
        protected ToolStripMenuItem tlsShowSetup;
        protected ToolStripMenuItem tlsClose;
        protected NotifyIcon notifyIcon1;
        protected Panel pnlTool;
        protected PictureBox pctLogo;
        protected ImageButton btnClass;
        protected ImageButton btnHomework;
        protected ImageButton btnCoursewareList;
        protected ImageButton btnShop;
        protected ImageButton btnBookSelf;
        protected PictureBox btnFeedBack;
        protected ImageButton btnTuiJian;
        protected PictureBox pboxTuiJianIco;
        protected ImageButton btnHome;
        protected ImageButton btnMsg;
        /// <summary>
        /// The only tooltip here belongs to the network icon. It is switched on when the cursor
        /// enters the icon and off when the cursor leaves.
        /// </summary>
        private ToolTip toolTip1;

        #endregion

        #region 窗口样式

        /// <summary>
        /// The base class styles are kept and one bit is ORed in. 0x20000 is the Win32
        /// WS_MINIMIZEBOX style, which a borderless window needs so that the taskbar button can
        /// minimize and restore it.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                //允许任务栏最小化
                cp.Style = cp.Style | 0x20000;
                return cp;
            }
        }

        #endregion

        #region 释放资源
        /// <summary>
        /// This container owns the components created with it: the context menu, the tray icon and
        /// the tooltip. Dispose releases it before the base class disposes the rest.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        protected override void Dispose(bool disposing)
        {
            // The container is released only on an explicit Dispose call. On the finalizer path
            // control goes straight to the base class.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region 构造函数

        public Form715()
        {
            // InitializeComponent has to run first, because SetDoubleBuffer, Build and
            // SetpnlContent all use controls that it creates.
            InitializeComponent();
            SetDoubleBuffer();
            Build();

            // This runs after Build so the title panel height is final before pnlContent is placed
            // below it.
            SetpnlContent();

            // The form stores itself under "Form715Handle" only once construction is complete, so
            // anything reading that value gets a fully built window.
            DomainHelper.SetDomainValue("Form715Handle", this);
        }

        #endregion

        #region 皮肤操作

        #region 皮肤上主菜单带图标的菜单，设置菜单背景图片

        /// <summary>
        /// Each navigation button gets four image states. For home, bookshelf, shop and courseware
        /// list the selected image is the same as the pushed one; for homework and class it is the
        /// hover image. The 156 × 82 sizes set here are set again from product resources in
        /// SetBranchResource for bookshelf, shop and courseware list, so whichever of the two runs
        /// later decides. Homework and class get no size here.
        /// </summary>
        protected virtual void AddToolImage()
        {
            this.pnlTool.SetImage(t => t.BackgroundImage, DorlaTo.Common.Res.ImageResource.core_main_tool_bg);
            this.pctLogo.SetImage(t => t.Image, DorlaTo.Common.Res.ImageResource.core_main_feedback_up);

            this.btnHome.SetImage(t => t.NormalImage, DorlaTo.Common.Res.ImageResource.core_main_home_up);
            this.btnHome.SetImage(t => t.PushedImage, DorlaTo.Common.Res.ImageResource.core_main_home_down);
            this.btnHome.SetImage(t => t.HoverImage, DorlaTo.Common.Res.ImageResource.core_main_home_over);
            this.btnHome.SetImage(t => t.SelectedImage, DorlaTo.Common.Res.ImageResource.core_main_home_down);
            this.btnHome.Size = new Size(156, 82);

            this.btnBookSelf.SetImage(t => t.NormalImage, DorlaTo.Common.Res.ImageResource.core_main_learn_up);
            this.btnBookSelf.SetImage(t => t.PushedImage, DorlaTo.Common.Res.ImageResource.core_main_learn_down);
            this.btnBookSelf.SetImage(t => t.HoverImage, DorlaTo.Common.Res.ImageResource.core_main_learn_over);
            this.btnBookSelf.SetImage(t => t.SelectedImage, DorlaTo.Common.Res.ImageResource.core_main_learn_down);
            this.btnBookSelf.Size = new Size(156, 82);

            this.btnShop.SetImage(t => t.NormalImage, DorlaTo.Common.Res.ImageResource.core_main_shop_up);
            this.btnShop.SetImage(t => t.PushedImage, DorlaTo.Common.Res.ImageResource.core_main_shop_down);
            this.btnShop.SetImage(t => t.HoverImage, DorlaTo.Common.Res.ImageResource.core_main_shop_over);
            this.btnShop.SetImage(t => t.SelectedImage, DorlaTo.Common.Res.ImageResource.core_main_shop_down);
            this.btnShop.Size = new Size(156, 82);

            this.btnCoursewareList.SetImage(t => t.NormalImage, DorlaTo.Common.Res.ImageResource.core_main_lesson_down);
            this.btnCoursewareList.SetImage(t => t.PushedImage, DorlaTo.Common.Res.ImageResource.core_main_lesson_up);
            this.btnCoursewareList.SetImage(t => t.HoverImage, DorlaTo.Common.Res.ImageResource.core_main_lesson_over);
            this.btnCoursewareList.SetImage(t => t.SelectedImage, DorlaTo.Common.Res.ImageResource.core_main_lesson_up);
            this.btnCoursewareList.Size = new Size(156, 82);

            this.btnHomework.SetImage(t => t.NormalImage, DorlaTo.Common.Res.ImageResource.core_main_homework_up);
            this.btnHomework.SetImage(t => t.PushedImage, DorlaTo.Common.Res.ImageResource.core_main_homework_up);
            this.btnHomework.SetImage(t => t.HoverImage, DorlaTo.Common.Res.ImageResource.core_main_homework_over);
            this.btnHomework.SetImage(t => t.SelectedImage, DorlaTo.Common.Res.ImageResource.core_main_homework_over);

            this.btnClass.SetImage(t => t.NormalImage, DorlaTo.Common.Res.ImageResource.core_main_class_up);
            this.btnClass.SetImage(t => t.PushedImage, DorlaTo.Common.Res.ImageResource.core_main_class_up);
            this.btnClass.SetImage(t => t.HoverImage, DorlaTo.Common.Res.ImageResource.core_main_class_over);
            this.btnClass.SetImage(t => t.SelectedImage, DorlaTo.Common.Res.ImageResource.core_main_class_over);

            pboxTuiJianIco.BackColor = Color.FromArgb(47, 47, 47);
            this.pboxTuiJianIco.SetImage(t => t.Image, DorlaTo.Common.Res.ImageResource.core_main_recommendIco);

            SetBtnModuleLocation();
        }

        private void SetBtnModuleLocation()
        {

        }

        /// <summary>
        /// Builds a bitmap the size of the tool strip from three parts: a tiled left strip, the
        /// middle image at its natural size, and the same tiled strip again on the right. The
        /// caller owns the bitmap that is returned.
        /// </summary>
        protected virtual Image GenerateBackgroundImage()
        {
            Image leftImage = DorlaTo.Common.Res.ImageResource.core_main_tool_left;
            Image midImage = DorlaTo.Common.Res.ImageResource.core_main_tool_mid;
            Panel panel = pnlTool;

            // The middle image is centred, and each side gets half of the remaining width. For
            // example, a 1022-pixel panel with a 400-pixel middle gives sides of 311. When the
            // middle is wider than the panel the width is negative, and null is returned so the
            // caller keeps the current background.
            int sideWidth = (panel.Width - midImage.Width) / 2;
            // The side strips use the full panel height, but the middle image is drawn at its own
            // height. A middle image shorter than the panel therefore leaves the rest of its
            // column transparent in the new bitmap.
            int sideHeight = panel.Height;
            if (sideWidth < 0) return null;
            Image sideAdjustImage = leftImage.GenrateLayoutImage(sideWidth, sideHeight, panel.BackColor, ImageLayout.Tile);
            Image sideAdjustImage2 = leftImage.GenrateLayoutImage(sideWidth, sideHeight, panel.BackColor, ImageLayout.Tile);
            Size bufferSize = new Size(panel.Width, panel.Height);

            //创建图像
            Image bufferImage = new Bitmap(bufferSize.Width, bufferSize.Height);
            //创建graphics
            Graphics bitGraphics = Graphics.FromImage(bufferImage);
            bitGraphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
            bitGraphics.PixelOffsetMode = PixelOffsetMode.HighQuality;
            //绘制
            bitGraphics.DrawImage(sideAdjustImage, new Rectangle(new Point(0, 0), sideAdjustImage.Size), new Rectangle(new Point(0, 0), sideAdjustImage.Size), GraphicsUnit.Pixel);
            bitGraphics.DrawImage(midImage, new Rectangle(new Point(sideWidth, 0), midImage.Size), new Rectangle(new Point(0, 0), midImage.Size), GraphicsUnit.Pixel);
            // The right side starts at sideWidth + middle width. When the width left over is odd,
            // the last pixel column is not covered by the tiled side image.
            bitGraphics.DrawImage(sideAdjustImage, new Rectangle(new Point(midImage.Width + sideWidth, 0), sideAdjustImage.Size), new Rectangle(new Point(0, 0), sideAdjustImage.Size), GraphicsUnit.Pixel);
            //释放Graphics
            bitGraphics.Dispose();
            // Once drawn, the source images and both tiled strips are disposed. Only the combined
            // bitmap outlives the method.
            leftImage.Dispose();
            midImage.Dispose();
            sideAdjustImage.Dispose();
            sideAdjustImage2.Dispose();
            return bufferImage;
        }

        protected virtual void AdjustLogoLocation()
        {
            // The home button is pinned at x = 68 whatever the form size, and only its vertical
            // position is kept.
            int x = 68;
            int y = btnHome.Location.Y;

            this.btnHome.Location = new Point(x, y);
        }


        /// <summary>
        /// Turns on user painting, painting only in WM_PAINT and double buffering so the borderless
        /// window redraws with less flicker. It also allows a transparent BackColor on the form.
        /// </summary>
        private void SetDoubleBuffer()
        {
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.DoubleBuffer, true);
        }

        #endregion

        #region 皮肤图片初始化

        /// <summary>
        /// The base class calls this to load skin images, and OnImageDisposed clears the same four
        /// groups. The window icon and the tray icon are each built from their own new HICON taken
        /// from the logo bitmap.
        /// </summary>
        protected override void OnImageInitial()
        {
            // logo 
            this.Icon = Icon.FromHandle(ImageResource.core_setup_logo.GetHicon());
            notifyIcon1.Icon = Icon.FromHandle(ImageResource.core_setup_logo.GetHicon());

            AddTitleImage();
            AddRightCornerButtonsImage();
            AddMenuImage();
            AddToolImage();
        }

        #endregion

        #region 皮肤图片释放

        /// <summary>
        /// Reverses OnImageInitial by clearing both icons and the four image groups. It also clears
        /// the network image, which OnImageInitial never sets but ChangNetworkState does.
        /// </summary>
        protected override void OnImageDisposed()
        {
            this.Icon = null;
            notifyIcon1.Icon = null;

            RemoveTitleImage();
            RemoveRightCornerButtonImage();
            RemoveMenuImage();
            RemoveToolImage();

            this.pctNetwork.SetImage(t => t.Image, null);
        }

        #endregion

        #endregion

        #region 注册和释放事件

        #region 注册事件监督模块之间的操作和事件

        /// <summary>
        /// Hooks the control events first and then the three view model events. OnEventUnRegister
        /// removes the control handlers in the same order.
        /// </summary>
        protected override void OnEventRegister()
        {
            AddRightCornerButtonsEvent();
            AddTitleDragEvent();
            AddNotifyEvent();

            this.ViewModel.ExitStateChanging += ViewModel_ExitStateChanging;
            this.ViewModel.HostRemove += ViewModel_HostRemove;
            this.ViewModel.OnPageChange += ViewModel_OnPageChange;
        }

        void ViewModel_OnPageChange(string pageName)
        {
            // The window icon follows the page. Any page name without a specific icon falls back
            // to the logo.
            this.Icon = GetIcon(pageName);
        }

        /// <summary>
        /// Maps a page name to an icon, and both courseware page names share one icon. A new Icon
        /// is built from the resource bitmap on every call.
        /// </summary>
        private Icon GetIcon(string pageName)
        {
            switch (pageName)
            {
                case "CoursewarePageWebPage":
                case "PreTeachWebPage":
                    return Icon.FromHandle(DorlaTo.Common.Res.ImageResource.core_setup_zenmevex.GetHicon());
                case "bookshelfWebPage":
                    return Icon.FromHandle(DorlaTo.Common.Res.ImageResource.core_setup_bookshelf.GetHicon());
                case "shopWebPage":
                    return Icon.FromHandle(DorlaTo.Common.Res.ImageResource.core_setup_shop.GetHicon());
                default:
                    return Icon.FromHandle(DorlaTo.Common.Res.ImageResource.core_setup_logo.GetHicon());
            }
        }

        /// <summary>
        /// The view model passes the page that was removed. The page itself is not used here.
        /// </summary>
        void ViewModel_HostRemove(FrmViewBase obj)
        {
            // After a hosted page is removed, the main window is shown and activated again, in
            // case a pop-up page had hidden it.
            Show();
            Activate();
        }

        #endregion

        #region 释放事件监督模块之间的操作和事件

        protected override void OnEventUnRegister()
        {
            RemoveRightButtonsEvent();
            RemoveTitleDragEvent();
            RemoveNotifyEvent();

            // OnPageChange is subscribed in OnEventRegister but is not among the handlers removed
            // here.
            this.ViewModel.ExitStateChanging -= ViewModel_ExitStateChanging;
            this.ViewModel.HostRemove -= ViewModel_HostRemove;
        }

        #endregion

        #region 注册控件命令
        #region 注册控件命令
        /// <summary>
        /// Registers each command ID with a caption, a view model handler and, for the settings and
        /// navigation buttons, the control it belongs to; the others pass null. HomePage and ShouYe
        /// show the same caption but run different handlers. Every ID registered here is
        /// unregistered in OnCommandUnRegister.
        /// </summary>
        protected override void OnCommandRegister()
        {
            MyApp.CommandService.RegisterCommandID(StandardCommands.AppSet.SheZhiCaiDan, "设置菜单", ViewModel.SheZhiCaiDan_Click, btnSz);
            MyApp.CommandService.RegisterCommandID(StandardCommands.AppSet.FanKui, "  反 馈  ", ViewModel.FanKui_Click, null);
            MyApp.CommandService.RegisterCommandID(StandardCommands.AppSet.SheZhi, "  设 置  ", ViewModel.SheZhi_Click, null);
            MyApp.CommandService.RegisterCommandID(StandardCommands.AppSet.BangZhu, "  帮 助  ", ViewModel.BangZhu_Click, null);
            MyApp.CommandService.RegisterCommandID(StandardCommands.AppSet.OnlineUpdate, "  在线升级  ", ViewModel.OnlineUpdate_Click, null);
            MyApp.CommandService.RegisterCommandID(StandardCommands.AppSet.GuanYu, "  关 于  ", ViewModel.GuanYu_Click, null);
            MyApp.CommandService.RegisterCommandID(StandardCommands.AppSet.ZhuXiao, "  注 销  ", ViewModel.ZhuXiao_Click, null);

            MyApp.CommandService.RegisterCommandID(StandardCommands.AppNavigate.WoDeZhangHu, "账户", this.ViewModel.Account_715_Click, null);
            MyApp.CommandService.RegisterCommandID(StandardCommands.AppNavigate.XiaZai, "下载", this.ViewModel.Download_715_Click, null);
            MyApp.CommandService.RegisterCommandID(StandardCommands.AppNavigate.XiaoXiZhongXin, "消息", this.ViewModel.Message_715_Click, null);
            MyApp.CommandService.RegisterCommandID(StandardCommands.AppNavigate.GongJuXiang, "工具", this.ViewModel.Tool_715_Click, null);
            MyApp.CommandService.RegisterCommandID(StandardCommands.AppNavigate.TuiJian, "推荐", this.ViewModel.TuiJian_715_Click, null);
            MyApp.CommandService.RegisterCommandID(StandardCommands.AppNavigate.HomePage, "首页", this.ViewModel.HomePage_715_Click, btnHome);
            MyApp.CommandService.RegisterCommandID(StandardCommands.AppNavigate.ShouYe, "首页", this.ViewModel.Schedule_715_Click, null);

            MyApp.CommandService.RegisterCommandID(StandardCommands.AppNavigate.JiaoXueZiYuan, "书架", this.ViewModel.BookSelf_715_Click, btnBookSelf);
            MyApp.CommandService.RegisterCommandID(StandardCommands.AppNavigate.YouKeShuCheng, "书城", this.ViewModel.Shop_715_Click, btnShop);
            MyApp.CommandService.RegisterCommandID(StandardCommands.AppNavigate.YouKeShuChengBookDetail, "书城详情", this.ViewModel.ShopBookDetail_715_Click, null);
            MyApp.CommandService.RegisterCommandID(StandardCommands.AppNavigate.CoursewareList, "课件列表", this.ViewModel.CoursewareList_715_Click, btnCoursewareList);

            MyApp.CommandService.RegisterCommandID(StandardCommands.AppNavigate.ZuoYeGuanLi, "作业", this.ViewModel.Homework_715_Click, btnHomework);
            MyApp.CommandService.RegisterCommandID(StandardCommands.AppNavigate.BanJiKongJian, "班级", this.ViewModel.Class_715_Click, btnClass);

            MyApp.CommandService.RegisterCommandID(StandardCommands.AppNavigate.YueDuKongJian, "电子课本", this.ViewModel.YueDuKongJian_715_Click, null);
            MyApp.CommandService.RegisterCommandID(StandardCommands.AppNavigate.ReaderXtz, "习题集", this.ViewModel.XTJ_715_Click, null);
            MyApp.CommandService.RegisterCommandID(StandardCommands.AppNavigate.WeiKeTang, "视频课堂", this.ViewModel.WeiKeTang_715_Click, null);
            MyApp.CommandService.RegisterCommandID(StandardCommands.AppNavigate.SXMove, "尚学动漫", this.ViewModel.SXMove715_Click, null);
            MyApp.CommandService.RegisterCommandID(StandardCommands.AppNavigate.MbookOpen, "多媒体书", this.ViewModel.MbookOpen_Click, null);
            MyApp.CommandService.RegisterCommandID(StandardCommands.AppNavigate.Teach, "课件编辑器", this.ViewModel.Teach_715_Click, null);
            MyApp.CommandService.RegisterCommandID(StandardCommands.AppNavigate.Courseware, "电子教材备课", this.ViewModel.Courseware_715_Click, null);
            MyApp.CommandService.RegisterCommandID(StandardCommands.AppNavigate.DownloadFloat, "下载悬浮窗", this.ViewModel.DownloadFloat_715_Click, null);

        }
        #endregion
        #endregion

        #region 释放控件命令
        protected override void OnCommandUnRegister()
        {
            // During shutdown the command service may already be gone. Without it there is nothing
            // to unregister.
            if (MyApp.CommandService == null) return;
            // This unregisters the same 28 IDs that OnCommandRegister registers, in a slightly
            // different order.
            MyApp.CommandService.UnRegisterCommandID(StandardCommands.AppSet.SheZhiCaiDan);
            MyApp.CommandService.UnRegisterCommandID(StandardCommands.AppSet.FanKui);
            MyApp.CommandService.UnRegisterCommandID(StandardCommands.AppSet.SheZhi);
            MyApp.CommandService.UnRegisterCommandID(StandardCommands.AppSet.BangZhu);
            MyApp.CommandService.UnRegisterCommandID(StandardCommands.AppSet.OnlineUpdate);
            MyApp.CommandService.UnRegisterCommandID(StandardCommands.AppSet.GuanYu);
            MyApp.CommandService.UnRegisterCommandID(StandardCommands.AppSet.ZhuXiao);
            MyApp.CommandService.UnRegisterCommandID(StandardCommands.AppNavigate.WoDeZhangHu);
            MyApp.CommandService.UnRegisterCommandID(StandardCommands.AppNavigate.XiaZai);
            MyApp.CommandService.UnRegisterCommandID(StandardCommands.AppNavigate.DownloadFloat);
            MyApp.CommandService.UnRegisterCommandID(StandardCommands.AppNavigate.XiaoXiZhongXin);
            MyApp.CommandService.UnRegisterCommandID(StandardCommands.AppNavigate.GongJuXiang);
            MyApp.CommandService.UnRegisterCommandID(StandardCommands.AppNavigate.TuiJian);
            MyApp.CommandService.UnRegisterCommandID(StandardCommands.AppNavigate.HomePage);
            MyApp.CommandService.UnRegisterCommandID(StandardCommands.AppNavigate.ShouYe);
            
            MyApp.CommandService.UnRegisterCommandID(StandardCommands.AppNavigate.JiaoXueZiYuan);
            MyApp.CommandService.UnRegisterCommandID(StandardCommands.AppNavigate.YouKeShuCheng);
            MyApp.CommandService.UnRegisterCommandID(StandardCommands.AppNavigate.YouKeShuChengBookDetail);
            MyApp.CommandService.UnRegisterCommandID(StandardCommands.AppNavigate.CoursewareList);

            MyApp.CommandService.UnRegisterCommandID(StandardCommands.AppNavigate.ZuoYeGuanLi);
            MyApp.CommandService.UnRegisterCommandID(StandardCommands.AppNavigate.BanJiKongJian);

            MyApp.CommandService.UnRegisterCommandID(StandardCommands.AppNavigate.YueDuKongJian);
            MyApp.CommandService.UnRegisterCommandID(StandardCommands.AppNavigate.ReaderXtz);
            MyApp.CommandService.UnRegisterCommandID(StandardCommands.AppNavigate.WeiKeTang);
            MyApp.CommandService.UnRegisterCommandID(StandardCommands.AppNavigate.SXMove);
            MyApp.CommandService.UnRegisterCommandID(StandardCommands.AppNavigate.MbookOpen);
            MyApp.CommandService.UnRegisterCommandID(StandardCommands.AppNavigate.Teach);
            MyApp.CommandService.UnRegisterCommandID(StandardCommands.AppNavigate.Courseware);
        }
        #endregion

        #region 注册控件与命令的绑定
        /// <summary>
        /// Ties each button's Click event, named by the string "Click", to a command ID registered
        /// in OnCommandRegister. The feedback control is a PictureBox, and its Click is bound the
        /// same way. Commands with no button here, such as the settings entry in the tray menu, run
        /// through GlobalInvoke instead.
        /// </summary>
        protected override void OnCommanBinding()
        {
            MyApp.CommandService.BindingCommand(StandardCommands.AppSet.SheZhiCaiDan, btnSz, "Click");
            MyApp.CommandService.BindingCommand(StandardCommands.AppSet.FanKui, btnFeedBack, "Click");

            MyApp.CommandService.BindingCommand(StandardCommands.AppNavigate.XiaZai, btnDownload, "Click");
            MyApp.CommandService.BindingCommand(StandardCommands.AppNavigate.GongJuXiang, btnTool, "Click");
            MyApp.CommandService.BindingCommand(StandardCommands.AppNavigate.TuiJian, btnTuiJian, "Click");
            MyApp.CommandService.BindingCommand(StandardCommands.AppNavigate.XiaoXiZhongXin, btnMsg, "Click");
            MyApp.CommandService.BindingCommand(StandardCommands.AppNavigate.HomePage, btnHome, "Click");

            MyApp.CommandService.BindingCommand(StandardCommands.AppNavigate.JiaoXueZiYuan, btnBookSelf, "Click");
            MyApp.CommandService.BindingCommand(StandardCommands.AppNavigate.YouKeShuCheng, btnShop, "Click");
            MyApp.CommandService.BindingCommand(StandardCommands.AppNavigate.CoursewareList, btnCoursewareList, "Click");

            MyApp.CommandService.BindingCommand(StandardCommands.AppNavigate.ZuoYeGuanLi, btnHomework, "Click");
            MyApp.CommandService.BindingCommand(StandardCommands.AppNavigate.BanJiKongJian, btnClass, "Click");
        }
        #endregion

        #region 主界面宿主初始化
        private void HostInitialize()
        {
            // Every IHost registered in the Unity container is initialised. The same ResolveAll
            // call is used again at disposal, so a host added to the container takes part in both
            // steps.
            IEnumerable<IHost> hostList = MyApp.ServiceLocator.GetInstance<IUnityContainer>().ResolveAll<IHost>();
            foreach (var item in hostList)
            {
                item.Initialize();
            }
        }
        #endregion

        #region 主界面宿主释放
        /// <summary>
        /// Each resolved host is disposed in turn. If one throws, the loop stops and the hosts
        /// after it are not disposed.
        /// </summary>
        private void HostDisposed()
        {
            IEnumerable<IHost> hostList = MyApp.ServiceLocator.GetInstance<IUnityContainer>().ResolveAll<IHost>();
            foreach (var item in hostList)
            {
                item.Dispose();
            }
        }
        #endregion

        #endregion

        #region Move

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            // In the designer, and while the form is still being built, size changes must not hide
            // the window to the tray or move controls.
            if (LicenseManager.UsageMode == LicenseUsageMode.Designtime) return;
            if (IsBuild) return;

            // This check runs after every size change, so minimizing is what sends the window to
            // the tray.
            NotifyHideWindow();
            AdjustLogoLocation();
        }

        #endregion

        #region 窗口初始化

        /// <summary>
        /// The base class calls this to wire the view model to the form. The four delegates let the
        /// view model close the current page, host a page in the content panel, place a full-screen
        /// page on the form, and show or hide the window. They are set only here, so the view model
        /// cannot use them before this method runs.
        /// </summary>
        protected override void OnFormInitial()
        {
            ResHelper_Init();
            pnlTool.BackgroundImageLayout = ImageLayout.Tile;

            //主窗体注册
            ViewModel.RegisterUI(this);

            ViewModel.ClosePrevForm = ClosePrevFormMethod;
            ViewModel.ShowCurForm = ShowCurFormMethod;
            ViewModel.ShowCurFullForm = ShowCurFullFormMethod;
            ViewModel.ShowMainForm = ShowMainFormMethod;
            // The bound is read lazily each time, so maximizing uses the working area of whichever
            // screen the window is on at that moment.
            ViewModel.ScreenBound = () => Screen.FromControl(this).WorkingArea;
            
            Hood_Create();

            HostInitialize();
            // Branch resources run last, after _resHelper exists, because the window title is read
            // from it.
            SetBranchResource();
        }

        #endregion

        #region 窗口卸载

        protected override void OnFormDisposed()
        {
            // Hosts are disposed before the hood and resource helper, which reverses the order of
            // initialisation.
            HostDisposed();

            Hood_Dispose();
            // UnRegisterUI runs last, which mirrors RegisterUI running near the start of
            // OnFormInitial.
            ResHelper_Dispose();
            //主窗体反注册
            ViewModel.UnRegisterUI(this);
        }

        #endregion

        #region Load和Closing事件

        protected override void OnLoad(EventArgs e)
        {
            // The form stays hidden until the first page has started. ShowIndexMethod makes it
            // visible again.
            Visible = false;
            if (LicenseManager.UsageMode == LicenseUsageMode.Designtime) return;

            // SetFormsMaxState runs here while the form is still hidden and again in
            // ShowIndexMethod. The second call does nothing when the window is already maximized.
            SetFormsMaxState();
            ShowIndexMethod();
            //关闭Splash
            ViewModel.CloseSplash();
        }

        /// <summary>
        /// Runs on every close request. The helper first stops the processes it tracks, and then
        /// the user configuration held in GlobalVariant is written through the data layer.
        /// </summary>
        protected override void OnClosing(CancelEventArgs e)
        {
            //关闭所有和主界面相关的进程
            KillProcessHelper.Instance.shutallProcessBlackBord();
            MyApp.Facade.DaoLayer().CreateUserConfigDao().SaveUserConfig(GlobalVariant.Instance.UserConfig);
        }

        #endregion

        #region 记录关联按钮

        /// <summary>
        /// Each tracked control is given a key for the time records, and the form itself is
        /// recorded under "FrmMain". btnMsg, btnTuiJian and the feedback control get no record key.
        /// </summary>
        protected override void OnRecordRegister()
        {
            this.FormLifeRecord("FrmMain");

            this.ctnSetup.RegisterTimeRecord("btnForm2Setup");
            this.btnSz.RegisterTimeRecord("btnForm2SheZhi");
            this.btnHome.RegisterTimeRecord("btnForm2Logo");
            this.tlsShowSetup.RegisterTimeRecord("btnForm2SetupSystemConfig");
            this.tlsClose.RegisterTimeRecord("btnForm2SetupClose");

            this.btnDownload.RegisterTimeRecord("btnDownload715");
            this.btnTool.RegisterTimeRecord("btnTool715");
            this.btnBookSelf.RegisterTimeRecord("btnBookSelf715");
            this.btnShop.RegisterTimeRecord("btnShop715");
            this.btnCoursewareList.RegisterTimeRecord("btnCourseware715");
            this.btnHomework.RegisterTimeRecord("btnHomework715");
            this.btnClass.RegisterTimeRecord("btnClass715");
        }

        #endregion

        #region 显示界面最大化最小化状态

        protected void SetFormsMaxState()
        {
            // This restores the maximized state that was saved, through the same path as the
            // button, so MaximumSize and the button images stay consistent.
            if (ViewModel.IsMaxViewState && this.WindowState != FormWindowState.Maximized)
                this.btnMax.PerformClicked();
        }

        #endregion

        #region ViewModel命令处理

        /// <summary>
        /// Turns view model state strings into actions. "hide" hides the window, "close" closes it,
        /// "TuiJian" opens the stored address, "TuiJianURL&amp;x" stores x, "TuiJianICO&amp;..."
        /// hides the hint dot, and any other string shows the window. Split keeps only the text
        /// between the first and second '&amp;', so "TuiJianURL&amp;a&amp;b" stores "a". A null
        /// state throws at Contains.
        /// </summary>
        void ViewModel_ExitStateChanging(string state)
        {
            // View model events may come from worker threads. The handler re-enters itself on the
            // UI thread, but only while a valid handle exists.
            if (this.GetValidlHandle() && InvokeRequired)
            {
                this.Invoke(new Action<string>(ViewModel_ExitStateChanging), new object[] { state });
            }
            else if(state == "hide")
            {
                this.Hide();
            }
            else if (state == "close")
            {
                this.Close();
            }
            else if (state == "TuiJian")
            {
                OpenTuiJian();
            }
            else if (state.Contains("&")&&state.Split('&')[0] == "TuiJianURL")
            {
                _TuiJianUrl = state.Split('&')[1];
                VisibleTuiJian();
            }
            else if (state.Contains("&") && state.Split('&')[0] == "TuiJianICO")
            {
                this.pboxTuiJianIco.Visible = false;
            }
            else
            {
                Show();
            }
        }

        private void OpenTuiJian()
        {
            // The hint dot is hidden before the address is checked, so it disappears even when the
            // address is rejected.
            pboxTuiJianIco.Visible = false;
            Uri uri;
            // Only absolute http or https URLs are passed to the shell. Anything else, including a
            // null URL, is ignored without an error.
            if (Uri.TryCreate(_TuiJianUrl, UriKind.Absolute, out uri)
                && (uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps))
            {
                Process.Start(uri.AbsoluteUri);
            }
        }

        private void VisibleTuiJian()
        {
        }

        private void SetVisibleTuiJianIco()
        {
            // The "Tuijian" setting defaults to "false", so the hint icon is shown unless the
            // setting says true. A value that is not a boolean makes Convert throw.
            pboxTuiJianIco.Visible = !Convert.ToBoolean(ConfigAppSettingsHelper.GetInstance().GetStringValue("Tuijian", "false"));
        }
        #endregion

        #region 右上角的关闭，最大化，最小化按钮，以及皮肤图片替换和绑定相关事件

        #region 替换图片
        /// <summary>
        /// The close, minimize, maximize and settings buttons get three image states each, with no
        /// selected image. The max button gets the maximize images here whatever the window state
        /// is. Form715_SizeChanged switches them to the restore images once the window is
        /// maximized.
        /// </summary>
        private void AddRightCornerButtonsImage()
        {
            this.btnClose.SetImage(t => t.NormalImage, DorlaTo.Common.Res.ImageResource.core_main_close_up);
            this.btnClose.SetImage(t => t.PushedImage, DorlaTo.Common.Res.ImageResource.core_main_close_down);
            this.btnClose.SetImage(t => t.HoverImage, DorlaTo.Common.Res.ImageResource.core_main_close_over);

            this.btnMin.SetImage(t => t.NormalImage, DorlaTo.Common.Res.ImageResource.core_main_min_up);
            this.btnMin.SetImage(t => t.PushedImage, DorlaTo.Common.Res.ImageResource.core_main_min_down);
            this.btnMin.SetImage(t => t.HoverImage, DorlaTo.Common.Res.ImageResource.core_main_min_over);

            this.btnMax.SetImage(t => t.NormalImage, DorlaTo.Common.Res.ImageResource.core_main_max_up);
            this.btnMax.SetImage(t => t.PushedImage, DorlaTo.Common.Res.ImageResource.core_main_max_down);
            this.btnMax.SetImage(t => t.HoverImage, DorlaTo.Common.Res.ImageResource.core_main_max_over);

            this.btnSz.SetImage(t => t.NormalImage, DorlaTo.Common.Res.ImageResource.core_main_sz_up);
            this.btnSz.SetImage(t => t.PushedImage, DorlaTo.Common.Res.ImageResource.core_main_sz_down);
            this.btnSz.SetImage(t => t.HoverImage, DorlaTo.Common.Res.ImageResource.core_main_sz_over);
        }
        #endregion

        #region 去除关闭，最大化，最小化按钮图片
        /// <summary>
        /// Clears exactly the image states that AddRightCornerButtonsImage sets, button by button.
        /// </summary>
        private void RemoveRightCornerButtonImage()
        {
            this.btnClose.SetImage(t => t.NormalImage, null);
            this.btnClose.SetImage(t => t.PushedImage, null);
            this.btnClose.SetImage(t => t.HoverImage, null);

            this.btnMin.SetImage(t => t.NormalImage, null);
            this.btnMin.SetImage(t => t.PushedImage, null);
            this.btnMin.SetImage(t => t.HoverImage, null);

            this.btnMax.SetImage(t => t.NormalImage, null);
            this.btnMax.SetImage(t => t.PushedImage, null);
            this.btnMax.SetImage(t => t.HoverImage, null);

            this.btnSz.SetImage(t => t.NormalImage, null);
            this.btnSz.SetImage(t => t.PushedImage, null);
            this.btnSz.SetImage(t => t.HoverImage, null);
        }
        #endregion

        #region 绑定事件

        /// <summary>
        /// The SizeChanged handler runs alongside the OnSizeChanged override. The override deals
        /// with the tray, and this handler keeps the max button images in step with WindowState.
        /// </summary>
        private void AddRightCornerButtonsEvent()
        {
            this.btnMin.Click += btnMin_Click;
            this.btnMax.Click += btnMax_Click;
            this.btnClose.Click += btnClose_Click;
            this.SizeChanged += Form715_SizeChanged;
        }

        void Form715_SizeChanged(object sender, EventArgs e)
        {
            if (this.WindowState == FormWindowState.Maximized)
            {
                // When the window state changes by other means, such as a double-click or a
                // message, this keeps the max button showing the restore images while maximized.
                btnMax.NormalImage = DorlaTo.Common.Res.ImageResource.core_main_normal_up;
                btnMax.PushedImage = DorlaTo.Common.Res.ImageResource.core_main_normal_down;
                btnMax.HoverImage = DorlaTo.Common.Res.ImageResource.core_main_normal_over;
            }
            else
            {
                btnMax.NormalImage = DorlaTo.Common.Res.ImageResource.core_main_max_up;
                btnMax.PushedImage = DorlaTo.Common.Res.ImageResource.core_main_max_down;
                btnMax.HoverImage = DorlaTo.Common.Res.ImageResource.core_main_max_over;
            }
        }
        #endregion

        #region 解除关闭，最大化，最小化按钮等事件关联
        private void RemoveRightButtonsEvent()
        {
            this.btnMin.Click -= btnMin_Click;
            this.btnMax.Click -= btnMax_Click;
            this.btnClose.Click -= btnClose_Click;
            this.SizeChanged -= Form715_SizeChanged;
        }

        #endregion

        #region 右上角事件处理

        /// <summary>
        /// Setting Minimized raises a size change, and OnSizeChanged then decides whether the
        /// window goes to the tray.
        /// </summary>
        private void btnMin_Click(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Minimized;
        }

        /// <summary>
        /// Toggles between Normal and Maximized. The else branch also covers Minimized, which it
        /// restores to Normal. The state change raises SizeChanged, whose handler assigns the same
        /// images that are set here.
        /// </summary>
        private void btnMax_Click(object sender, EventArgs e)
        {
            if (this.WindowState == FormWindowState.Normal)
            {
                // The maximum size is capped at the working area first, so the borderless window
                // does not cover the taskbar when maximized.
                this.MaximumSize = ViewModel.ScreenBound.Invoke().Size;
                this.WindowState = FormWindowState.Maximized;

                this.btnMax.SetImage(t => t.NormalImage, DorlaTo.Common.Res.ImageResource.core_main_normal_up);
                this.btnMax.SetImage(t => t.PushedImage, DorlaTo.Common.Res.ImageResource.core_main_normal_down);
                this.btnMax.SetImage(t => t.HoverImage, DorlaTo.Common.Res.ImageResource.core_main_normal_over);
            }
            else
            {
                this.WindowState = FormWindowState.Normal;

                this.btnMax.SetImage(t => t.NormalImage, DorlaTo.Common.Res.ImageResource.core_main_max_up);
                this.btnMax.SetImage(t => t.PushedImage, DorlaTo.Common.Res.ImageResource.core_main_max_down);
                this.btnMax.SetImage(t => t.HoverImage, DorlaTo.Common.Res.ImageResource.core_main_max_over);
            }
        }

        /// <summary>
        /// CloseClick is virtual, so a derived form can replace what the close button does.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            CloseClick();
        }
        #endregion

        #endregion

        #region 标题栏的背景和绑定拖动窗体等相关的事件

        #region 替换背景图片

        protected virtual void AddTitleImage()
        {
            pnlTitle.BackColor = ColorTranslator.FromHtml("#474246");
        }
        #endregion

        #region 移除背景图片

        private void RemoveTitleImage()
        {
            this.pnlTitle.SetImage(t => t.BackgroundImage, null);
        }
        #endregion

        #region 绑定事件

        /// <summary>
        /// The network icon shares the title strip's drag and double-click handlers. Pressing on it
        /// moves the window, and double-clicking it toggles maximize just as on the title. The
        /// title's Paint is hooked here so the window text gets drawn.
        /// </summary>
        private void AddTitleDragEvent()
        {
            this.pnlTitle.MouseDown += lblTitle_MouseDown;
            this.pnlTitle.MouseEnter += lblTitle_MouseEnter;
            this.pnlTitle.MouseLeave += lblTitle_MouseLeave;
            this.pnlTitle.DoubleClick += lblTitle_DoubleClick;
            this.pnlTitle.Paint += pnlTitle_Paint;

            this.pctNetwork.MouseDown += lblTitle_MouseDown;
            this.pctNetwork.MouseEnter += pctNetwork_MouseEnter;
            this.pctNetwork.MouseLeave += pctNetwork_MouseLeave;
            this.pctNetwork.DoubleClick += lblTitle_DoubleClick;
        }

        /// <summary>
        /// Leaving the icon resets the cursor and switches the tooltip off, so the tooltip does not
        /// show over the rest of the title.
        /// </summary>
        void pctNetwork_MouseLeave(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Arrow;
            this.toolTip1.Active = false;
        }

        void pctNetwork_MouseEnter(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Hand;
            string msg = "网络已连接";
            // This is a reference comparison with the resource image. It works only if the
            // resource property returns the same instance that ChangNetworkState assigned.
            if (pctNetwork.Image == DorlaTo.Common.Res.ImageResource.core_main_networking_wrong)
            {
                msg = "网络断开";
            }
            this.toolTip1.SetToolTip(this.pctNetwork, msg);
            this.toolTip1.Active = true;
        }
        #endregion

        #region 解除事件

        private void RemoveTitleDragEvent()
        {
            this.pnlTitle.MouseDown -= lblTitle_MouseDown;
            this.pnlTitle.MouseEnter -= lblTitle_MouseEnter;
            this.pnlTitle.MouseLeave -= lblTitle_MouseLeave;
            this.pnlTitle.DoubleClick -= lblTitle_DoubleClick;


            this.pctNetwork.MouseDown -= lblTitle_MouseDown;
            this.pctNetwork.MouseEnter -= pctNetwork_MouseEnter;
            this.pctNetwork.MouseLeave -= pctNetwork_MouseLeave;
            this.pctNetwork.DoubleClick -= lblTitle_DoubleClick;
        }
        #endregion

        #region 事件处理

        /// <summary>
        /// The title strip shows a hand cursor while the pointer is over it and goes back to the
        /// arrow cursor when the pointer leaves.
        /// </summary>
        protected void lblTitle_MouseLeave(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Arrow;
        }

        protected void lblTitle_MouseEnter(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Hand;
        }

        /// <summary>
        /// Only a single left press starts a move. The second press of a double-click has Clicks ==
        /// 2 and is left for the DoubleClick handler. On Windows versions with major number 5 the
        /// drag starts only in Normal state, so a maximized window does not move. Later versions
        /// start the drag in any state.
        /// </summary>
        private void lblTitle_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left && e.Clicks == 1)
            {
                //win7支持最大化拖动
                if (Environment.OSVersion.Version.Major != 5)
                {
                    // Releasing the mouse capture and then sending WM_NCLBUTTONDOWN with HTCAPTION
                    // hands the drag to the system move loop.
                    Win32Helper.ReleaseCapture();
                    Win32Helper.SendMessageSafe(this.Handle, Win32Helper.WM_NCLBUTTONDOWN, Win32Helper.HT_CAPTION, 0); 
                }
                else
                {
                    if (WindowState == FormWindowState.Normal)
                    {
                        Win32Helper.ReleaseCapture();
                        Win32Helper.SendMessageSafe(this.Handle, Win32Helper.WM_NCLBUTTONDOWN, Win32Helper.HT_CAPTION, 0);
                    }
                }
            }
        }

        /// <summary>
        /// If drawing the text throws, the exception is logged at debug level and does not
        /// propagate out of the Paint handler.
        /// </summary>
        private void pnlTitle_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                // The title is painted by hand at (15, 8), because the form has no native caption.
                e.Graphics.DrawString(Text, pnlTitle.Font, new SolidBrush(pnlTitle.ForeColor),
                                      15, 8);
            }
            catch (Exception ex)
            {
                _logger.Debug(ex);
            }
        }

        /// <summary>
        /// A double-click goes through the max button's handler, so it toggles the window the same
        /// way and updates the button images.
        /// </summary>
        private void lblTitle_DoubleClick(object sender, EventArgs e)
        {
            btnMax.PerformClicked();
        }
        #endregion


        #endregion

        #region 托盘消息初始化，释放和消息处理
        /// <summary>
        /// This runs on every WM_MOVING. Cursor.Position is in screen coordinates, so a cursor at Y
        /// = 1 shows the hood and one at Y = 2 or more hides it. Only a Normal window gets the
        /// preview.
        /// </summary>
        private void WmMouseMoving()
        {

            if (this.WindowState == FormWindowState.Normal)
            {
                // While dragging a Normal window, pulling the cursor to within 2 pixels of the top
                // of the screen shows the hood as a preview of maximizing.
                int tempY = Cursor.Position.Y;
                if (tempY < 2)
                {
                    Hood_Show();
                }
                else
                    Hood_Hide();
            }
        }
        /// <summary>
        /// This runs on WM_EXITSIZEMOVE. During a resize no WM_MOVING arrives, so the hood stays
        /// hidden and no maximize happens. The state is set directly here, and the max button
        /// images follow through Form715_SizeChanged.
        /// </summary>
        private void WmMouseExistMoving()
        {
            // The window is maximized only if the drag ended while the hood was visible, meaning
            // the cursor was released at the top edge.
            if (this._frmHood.Visible && this.WindowState == FormWindowState.Normal)
            {
                this.WindowState = FormWindowState.Maximized;
                Hood_Hide();
            }
        }
        #endregion

        #region 悬浮窗显示控制
        /// <summary>
        /// One hood is built per form initialisation. Hood_Show and Hood_Hide reuse it.
        /// </summary>
        private void Hood_Create()
        {
            this._frmHood = new FrmHood();
        }
        /// <summary>
        /// When no hood exists, this only clears the field.
        /// </summary>
        private void Hood_Dispose()
        {
            if (this._frmHood != null)
                _frmHood.Close();
            _frmHood = null;
        }
        private void Hood_Show()
        {
            _frmHood.Show();
            // The hood is placed at (2, 2) after Show, so each time it appears it is pinned near
            // the top-left corner.
            _frmHood.Location = new Point(2, 2);
        }
        private void Hood_Hide()
        {
            _frmHood.Hide();
        }
        #endregion

        #region 窗口大小变化时响应
        /// <summary>
        /// This computes the hit-test result for a borderless form. lParam carries screen
        /// coordinates: x in the low 16 bits and y in the high 16 bits. Corners are tested first
        /// with a 6-pixel band, then edges with a 2-pixel band. For example, with Right = 1024 and
        /// Bottom = 756, a point at (1020, 752) returns 17 (HTBOTTOMRIGHT), while (1023, 400)
        /// returns 11 (HTRIGHT).
        /// </summary>
        private void WmResizing(ref Message m)
        {
            // For a top-level window, Left, Top, Right and Bottom are in screen coordinates. They
            // can therefore be compared directly with the point taken from lParam.
            int xPos = m.LParam.ToInt32() & 0xffff;
            int yPos = m.LParam.ToInt32() >> 16;
            // The corner tests must come before the edge tests. Otherwise a point inside a corner
            // band would match an edge first and resize in only one direction.
            if (xPos >= this.Right - 6 && (yPos >= this.Bottom - 6))
            {
                m.Result = new IntPtr(17);
                return;
            }

            // Returns HTTOPLEFT (13) when the point is within 6 pixels of both the left and the
            // top edge. For example, with Left = 100 and Top = 50, the point (104, 53) gets 13.
            if (xPos <= this.Left + 6 && (yPos <= this.Top + 6))
            {
                m.Result = new IntPtr(13);
                return;
            }

            // Returns HTBOTTOMLEFT (16) when the point is within 6 pixels of both the left and the
            // bottom edge.
            if (xPos <= this.Left + 6 && (yPos >= this.Bottom - 6))
            {
                m.Result = new IntPtr(16);
                return;
            }

            // Returns HTTOPRIGHT (14) when the point is within 6 pixels of both the right and the
            // top edge.
            if (xPos >= this.Right - 6 && (yPos <= this.Top + 6))
            {
                m.Result = new IntPtr(14);
                return;
            }

            if (xPos >= this.Right - 2)
            {
                m.Result = (IntPtr)11;
                return;
            }

            // After the corners come the edges with a 2-pixel band. HTBOTTOM (15) is returned when
            // the point is within 2 pixels of the bottom.
            if (yPos >= this.Bottom - 2)
            {
                m.Result = (IntPtr)15;
                return;
            }

            // Returns HTLEFT (10) when the point is within 2 pixels of the left edge.
            if (xPos <= this.Left + 2)
            {
                m.Result = (IntPtr)10;
                return;
            }

            // Returns HTTOP (12) when the point is within 2 pixels of the top edge. With Top = 50,
            // the point (400, 51) gets 12, and (400, 53) falls through to the default hit test.
            if (yPos <= this.Top + 2)
            {
                m.Result = (IntPtr)12;
                return;
            }


            // Anywhere else, the default hit test runs. An HTCLIENT (1) result is turned into
            // HTCAPTION (2), so any client area not covered by a child control drags the window.
            this.DefWndProc(ref m);
            // this.DefWndProc calls the override below. Because 0x0084 is lower than 0x0170, that
            // override passes the message straight to the base class.
            if (m.Result.ToInt32() == 1)
            {
                m.Result = new IntPtr(Win32Helper.HT_CAPTION);
            }

        }
        #endregion

        #region showTopMost
        /// <summary> 主程序窗口置前
        /// </summary>
        protected virtual void ShowTopMost()
        {
            // The window is made visible and the tray icon hidden in the same step, which reverses
            // what NotifyHideWindow does.
            this.Visible = true;
            this.notifyIcon1.Visible = false;
            this.Focus();
            // 0x112 is WM_SYSCOMMAND and 0xF120 is SC_RESTORE. This brings a minimized window back
            // to its previous size.
            Win32Helper.SendMessageSafe(Handle, 0x112, 0xF120, 0);
        }
        #endregion
        #region 处理windows消息
        protected override void DefWndProc(ref Message m)
        {
            // These four numbers are the messages other processes send to open a page. Whenever a
            // case writes 1127 into m.Result, that value goes back to a sender that used
            // SendMessage.
            const int WM_LAUNCHPRECOLLETIONMODLE = 0x0170;
            const int WM_LAUNCHBOOKSELFMODLE = 0x0171;
            const int WM_LAUNCHBOOKSTOREMODLE = 0x0172;
            const int WM_LAUNCHELECTRONTEXT = 0x0173;
            // Message numbers below 0x0170 go straight to the base class. Only the four launch
            // messages from 0x0170 to 0x0173 are handled here; any higher number falls through to
            // the base class in the default branch.
            if (m.Msg < WM_LAUNCHPRECOLLETIONMODLE)
            {
                base.DefWndProc(ref m);
            }
            else
            {
                // The value stored under "MainWindow" names the page shown now. Each case compares
                // it with its target so that a second request for the page already open does
                // nothing.
                string host = DomainHelper.GetDomainValue<string>("MainWindow");
                switch (m.Msg)
                {
                    case WM_LAUNCHBOOKSELFMODLE:
                        // While the courseware page is open, switching to the bookshelf asks the
                        // user first. Cancel returns before GoToPage, so the page stays as it is
                        // and the message result keeps whatever it held before.
                        if (host == "CoursewarePageWebPage")
                        {
                            DialogResult dr;
                            using (MessageBoxDlg dlg = new MessageBoxDlg())
                            {
                                dlg.InitialData("当前正在备课是否打开书架？", "提示", MessageBoxButtons.OKCancel, MessageBoxDlgIcon.Warning);
                                dlg.SetMessageFont(new Font("宋体", 12, FontStyle.Regular));
                                dr = dlg.ShowDialog();
                            }
                            if (dr == DialogResult.Cancel) return;
                            // The result is set only when the user confirms. When the bookshelf is
                            // opened from any other page, the result is not set here.
                            m.Result = (IntPtr)1127;
                        }
                        else if (host == "bookshelfWebPage") return;
                        ViewModel.GoToPage("bookshelfWebPage");
                        break;
                    case WM_LAUNCHPRECOLLETIONMODLE:
                        // This message is ignored while the courseware page is already shown, so
                        // the page is not reloaded.
                        if (host == "CoursewarePageWebPage") return;
                        ViewModel.GoToPage("CoursewarePageWebPage");
                        // The result is set after GoToPage has returned, so the sender gets it
                        // only once the navigation has been requested.
                        m.Result = (IntPtr)1127;
                        break;
                    case WM_LAUNCHBOOKSTOREMODLE:
                        // This follows the bookshelf case: a confirmation while preparing a
                        // lesson, and a silent return when the store is already shown.
                        if (host == "CoursewarePageWebPage")
                        {
                            DialogResult dr;
                            using (MessageBoxDlg dlg = new MessageBoxDlg())
                            {
                                dlg.InitialData("当前正在备课是否打开书城？", "提示", MessageBoxButtons.OKCancel, MessageBoxDlgIcon.Warning);
                                dlg.SetMessageFont(new Font("宋体", 12, FontStyle.Regular));
                                dr = dlg.ShowDialog();
                            }
                            if (dr == DialogResult.Cancel) return;
                            m.Result = (IntPtr)1127;
                        }
                        else if (host == "shopWebPage") return;
                        ViewModel.GoToPage("shopWebPage");
                        break;
                    case WM_LAUNCHELECTRONTEXT:
                        // PreTeachWebPage is compared on its own. A request that arrives while
                        // CoursewarePageWebPage is shown still navigates, and no confirmation is
                        // asked.
                        if (host == "PreTeachWebPage") return;
                        ViewModel.GoToPage("PreTeachWebPage");
                        m.Result = (IntPtr)1127;
                        break;
                    default:
                        base.DefWndProc(ref m);
                        break;
                }
            }
        }
        #endregion
        #region 重载wndproc
        /// <summary>
        /// Handles show, hide and close requests from other processes, WM_COPYDATA commands, and
        /// the hit-test and move messages that let the borderless window be resized and dragged.
        /// Every other message goes to the base class.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            const int WM_USER_SHOWWINDOW = 0x0400;
            const int WM_USER_HIDEWINDOW = 0x0401;
            const int WM_USER_CLOSEWINDOW = 0x0402;
            // Mono's Windows Forms keeps the messages just above WM_USER for itself (0x0401 is its
            // mouse-enter message), and there no other process can post to this window.
            if (Type.GetType("Mono.Runtime") != null && m.Msg >= WM_USER_SHOWWINDOW && m.Msg <= WM_USER_CLOSEWINDOW)
            {
                base.WndProc(ref m);
                return;
            }
            // NativeMethods.WM_SHOWME is checked before the switch, so it takes precedence even if
            // its value matches one of the cases below.
            if (m.Msg == NativeMethods.WM_SHOWME)
            {
                // A WM_SHOWME request restores and focuses the window without the one-second
                // TopMost hold used for WM_USER_SHOWWINDOW.
                ShowTopMost();
            }
            else
            {
                switch (m.Msg)
                {
                    case Win32Helper.WM_COPYDATA:
                        // WM_COPYDATA marshals the COPYDATASTRUCT that lParam points to. Only data
                        // of the form "-m&..." is acted on; anything after the first '&' is
                        // ignored. Data without '&' does nothing.
                        COPYDATASTRUCT copyData = new COPYDATASTRUCT();
                        Type copyDataType = copyData.GetType();
                        copyData = (COPYDATASTRUCT)m.GetLParam(copyDataType);
                        if (copyData.lpData.Contains("&"))
                        {
                            // For example, data "-m&book" resets the queue and opens the
                            // bookshelf. "-x&y" is ignored, and so is "-m" on its own because it
                            // has no '&'.
                            if (copyData.lpData.Split('&')[0] == "-m")
                            {
                                // The commodity queue is disposed and then initialised again
                                // before navigating, so the bookshelf opens against a fresh queue.
                                // Keep this order.
                                DorlaTo.ModelService.CommidityQueueImp.CommidityQueue.Instance.Dispose();
                                DorlaTo.ModelService.CommidityQueueImp.CommidityQueue.Instance.Init1();
                                MyApp.CommandService.GlobalInvoke(StandardCommands.AppNavigate.JiaoXueZiYuan, "book");
                            }
                        }
                        
                        break;
                    // 0x0084 is WM_NCHITTEST. The form has no border, so the hit-test codes needed
                    // for resizing are supplied by hand, and only while the window is in Normal
                    // state.
                    case 0x0084://屏蔽窗口阻挡
                        if (this.WindowState == FormWindowState.Normal) WmResizing(ref m);
                        break;
                    // 0x0216 is WM_MOVING, sent repeatedly while the user drags the window.
                    case 0x0216: //窗口移动中
                        WmMouseMoving();
                        break;
                    // 0x0232 is WM_EXITSIZEMOVE, sent once the drag or resize ends.
                    case 0x0232: //结束移动
                        WmMouseExistMoving();
                        break;
                    // 0x0400 to 0x0402 sit at WM_USER and above. Other processes use them to ask
                    // this window to show, hide or close itself.
                    case WM_USER_SHOWWINDOW:
                        _logger.Debug("显示窗口");
                        // ShowNomalSize holds the UI thread for one second, so a sender using
                        // SendMessage waits at least that long before it gets a reply.
                        ShowNomalSize();
                        _logger.Debug("显示窗口成功");
                        break;
                    case WM_USER_HIDEWINDOW:
                        _logger.Debug("隐藏窗口");
                        // Hiding is skipped when the window is already hidden, so the success log
                        // line appears only when the state actually changed.
                        if (this.Visible)
                        {
                            this.Visible = false;
                            _logger.Debug("隐藏窗口成功");
                        }
                        break;
                    case WM_USER_CLOSEWINDOW:
                        _logger.Debug("关闭窗口");
                        // Close goes through OnClosing, so the processes are stopped and the
                        // configuration is saved just as for any other close.
                        this.Close();
                        break;
                    default:
                        base.WndProc(ref m);
                        break;
                }
            }
        }
        #endregion

        #region Dao

        /// <summary>
        /// Passes the code to a new AccountDeadHelper, which shows the dialog. When no code is
        /// given, 0 is passed.
        /// </summary>
        public void ShowAlertDialog(int res = 0)
        {
            new AccountDeadHelper().ShowDeadDialog(res);
        }

        #endregion

        #region IMainUI 成员


        public string ActiveHostName
        {
            get
            {
                // The active host is the first child of pnlContent. An empty string means no page
                // is hosted.
                if (pnlContent.Controls.Count > 0) return pnlContent.Controls[0].Name;
                else return "";
            }
        }

        /// <summary>
        /// ShowCurFormMethod raises this with the previous page and the new one. It happens after
        /// the old page has left the panel and before the new page is added. The previous page is
        /// null when nothing was hosted or when the hosted control is not a FrmViewBase, and the
        /// bool result is not read.
        /// </summary>
        public event Func<Form, Form, bool> HostChanging;

        public void SetNetWorkState(int isCon)
        {
            // The network state changes only when called from a thread other than the UI thread. A
            // call made on the UI thread, or made before a valid handle exists, is dropped.
            if (this.GetValidlHandle() && InvokeRequired)
            {
                // BeginInvoke queues ChangNetworkState on the UI thread and returns at once, so
                // the caller does not wait for the icon to change.
                BeginInvoke(new Action<int>(ChangNetworkState), new object[] { isCon });
            }
        }

        /// <summary>
        /// Cuts an optional argument off at the first '?', then an optional suffix at '&amp;', and
        /// maps the remaining name to a command that runs with that argument. For example,
        /// "moduleShop?id=5" runs YouKeShuCheng with "id=5", and "moduleShelf&amp;x" runs
        /// JiaoXueZiYuan with a null argument. A null name throws at IndexOf.
        /// </summary>
        public void PerformClick(String moduleName)
        {
            //主界面单元test时需要传参数，points参数设定规则为多个按键表示为按键模块参数之间用"?"隔开

            int nIndex = moduleName.IndexOf('?');
            string args = null;
            if (nIndex >= 0)
            {
                args = moduleName.Substring(nIndex + 1);
                moduleName = moduleName.Substring(0, nIndex);
            }
            string moduleName1 = null;

            // The '&' test runs after the argument has been cut off. An '&' inside the argument,
            // as in "moduleShop?a&b", therefore leaves the module name unchanged.
            if (moduleName.Contains("&"))
            {
                moduleName1 = moduleName.Split('&')[1];
                moduleName = moduleName.Split('&')[0];
            }

            switch (moduleName)
            {
                //首页对应moduleSchedule 的值
                case "moduleSchedule":
                    // moduleSchedule and moduleScdjgDesktop both run ShouYe, while modulehomepage
                    // runs the separate HomePage command.
                    MyApp.CommandService.GlobalInvoke(StandardCommands.AppNavigate.ShouYe, args);
                    break;
                //首页对应moduleScdjgDesktop 的值
                case "moduleScdjgDesktop":
                    MyApp.CommandService.GlobalInvoke(StandardCommands.AppNavigate.ShouYe, args);
                    break;
                //首页对应modulehomepage 的值
                case "modulehomepage":
                    MyApp.CommandService.GlobalInvoke(StandardCommands.AppNavigate.HomePage, args);
                    break;
                case "moduleShelf"://书架
                    MyApp.CommandService.GlobalInvoke(StandardCommands.AppNavigate.JiaoXueZiYuan, args);
                    break;
                case "moduleShop":
                    MyApp.CommandService.GlobalInvoke(StandardCommands.AppNavigate.YouKeShuCheng, args);
                    break;
                case "moduleShopBookDetail":
                    MyApp.CommandService.GlobalInvoke(StandardCommands.AppNavigate.YouKeShuChengBookDetail, args);
                    break;
                case "moduleMbPack":
                    MyApp.CommandService.GlobalInvoke(StandardCommands.AppNavigate.MbookOpen, args);
                    break;
                case "modulePersonal":
                    MyApp.CommandService.GlobalInvoke(StandardCommands.AppNavigate.WoDeZhangHu, args);
                    break;
                case "modulenotice":
                    MyApp.CommandService.GlobalInvoke(StandardCommands.AppNavigate.XiaoXiZhongXin, args);
                    break;
                case "moduleTools":
                    MyApp.CommandService.GlobalInvoke(StandardCommands.AppNavigate.GongJuXiang, args);
                    break;
                case "moduleTransferTask":
                    MyApp.CommandService.GlobalInvoke(StandardCommands.AppNavigate.XiaZai, args);
                    break;
                case "moduleTransferFloat":
                    MyApp.CommandService.GlobalInvoke(StandardCommands.AppNavigate.DownloadFloat, args);
                    break;
                case "moduleReader":
                    MyApp.CommandService.GlobalInvoke(StandardCommands.AppNavigate.YueDuKongJian, args);
                    break;
                case "modulearchive":
                    MyApp.CommandService.GlobalInvoke(StandardCommands.AppNavigate.XueXiDangAn, args);
                    break;
                case "moduleClassSpace":
                    MyApp.CommandService.GlobalInvoke(StandardCommands.AppNavigate.BanJiKongJian, args);
                    break;
                case "moduleTeach":
                    // moduleTeach opens the courseware list, while moduleCourseware runs the
                    // separate Courseware command.
                    MyApp.CommandService.GlobalInvoke(StandardCommands.AppNavigate.CoursewareList, args);
                    break;
                case "moduleCourseware":
                    MyApp.CommandService.GlobalInvoke(StandardCommands.AppNavigate.Courseware, args);
                    break;
                case "moduleHomework":
                    MyApp.CommandService.GlobalInvoke(StandardCommands.AppNavigate.ZuoYeGuanLi, args);
                    break;
                case "moduleTestPage":
                    MyApp.CommandService.GlobalInvoke(StandardCommands.AppNavigate.ShiJuanGuanLi, args);
                    break;
                case "exitApp":
                    // exitApp runs ZhuXiao, the command from the settings group that
                    // OnCommandRegister ties to the ZhuXiao_Click handler.
                    MyApp.CommandService.GlobalInvoke(StandardCommands.AppSet.ZhuXiao, args);
                    break;
                case "moduleWeiKeTang":
                    MyApp.CommandService.GlobalInvoke(StandardCommands.AppNavigate.WeiKeTang, args);
                    break;
                case "moduleOpenXtz":
                    MyApp.CommandService.GlobalInvoke(StandardCommands.AppNavigate.ReaderXtz, args);
                    break;
                case "moduleSXMove":
                    MyApp.CommandService.GlobalInvoke(StandardCommands.AppNavigate.SXMove, args);
                    break;

                // Unknown module names are ignored without an error.
                default:
                    break;
            }
        }

        private void SetpnlContent()
        {
            //若含有pnlTool，当工具面板隐藏时，pnlContent不能依附pnlTool
            this.SuspendLayout();
            // The content area fills the height below the title with a 2-pixel margin. For
            // example, a 756-pixel form with a 28-pixel title gives 726.
            pnlContent.Height = Height - pnlTitle.Height - 2;
            pnlContent.Location = new Point(1, pnlTitle.Height);
            this.ResumeLayout();
        }

        /// <summary>
        /// Public entry point to the tool strip layout switch below.
        /// </summary>
        public void ShowModuleButton(string moduleName)
        {
            setModuleNameToolButton(moduleName);
        }

        /// <summary>
        /// Lays out the tool strip for a module. Home, personal and courseware list hide the strip
        /// and move the content up to its place, (1, 29) in the designer. Bookshelf and shop show
        /// the strip and hide their own button, leaving the button for the other one. Other names
        /// keep visibility and position. With a 28-pixel title, a 115-pixel strip and a 756-pixel
        /// form, the shelf case puts the content at y = 143 with height 611, and the hidden case
        /// gives height 725.
        /// </summary>
        private void setModuleNameToolButton(string moduleName)
        {
            switch (moduleName)
            {
                case "modulePersonal":
                case "modulehomepage":
                    pnlTool.Visible = false;
                    pnlContent.Location = pnlTool.Location;
                    break;
                case "moduleCoursewareList":
                    pnlTool.Visible = false;
                    pnlContent.Location = pnlTool.Location;
                    break;
                case "moduleShelf":
                    pnlTool.Visible = true;
                    btnShop.Visible = true;
                    btnBookSelf.Visible = false;
                    pnlContent.Location = new Point(1, pnlTitle.Height + pnlTool.Height);
                    break;
                case "moduleShop":
                    pnlTool.Visible = true;
                    btnShop.Visible = false;
                    btnBookSelf.Visible = true;
                    pnlContent.Location = new Point(1, pnlTitle.Height + pnlTool.Height);
                    break;
            }
            // The content area ends inside the window wherever the tool strip puts its top.
            pnlContent.Height = Height - pnlContent.Top - 2;
        }

        /// <summary>
        /// Only shows the window; nothing is reloaded here.
        /// </summary>
        public void RefreshHome()
        {
            Show();
        }

        public void FuLLForm(FrmViewBase frm, bool isMdi)
        {

        }

        public void StartProgress(DoWorkEventHandler hander)
        {

        }

        public void SetProgressValue(int interval)
        {
        }

        public StatusStrip StatusBar
        {
            get { return null; }
        }

        public void CloseModuleView(FrmViewBase frm)
        {
        }

        public void SetCouldLocation(bool flag)
        {
        }

        /// <summary>
        /// Lists the internal host first, then the pop-up forms and the full-screen forms by key,
        /// each in its collection's enumeration order. A name found in more than one collection
        /// appears more than once.
        /// </summary>
        public List<string> GetOpenHostList()
        {
            List<string> openList = new List<string>();
            openList.Add(ViewModel.InternalHost);
            foreach (var p in ViewModel.PopFormList)
            {
                openList.Add(p.Key);
            }
            foreach (var p in ViewModel.FullFormList)
            {
                openList.Add(p.Key);
            }
            return openList;
        }
        #endregion

        /// <summary>
        /// Only 1 and 0 change the icon. Any other value leaves the current image in place.
        /// </summary>
        private void ChangNetworkState(int isCon)
        {
            if (isCon == 1)
            {//网络通畅图标
                pctNetwork.SetImage(t => t.Image, DorlaTo.Common.Res.ImageResource.core_main_networking);
            }
            else if (isCon == 0)
            {
                //网络连接不可用图标
                pctNetwork.SetImage(t => t.Image, DorlaTo.Common.Res.ImageResource.core_main_networking_wrong);
            }
        }

        #region 系统托盘

        #region 绑定和解除关联事件

        /// <summary>
        /// Hooks the two tray menu items and the tray icon click. RemoveNotifyEvent detaches the
        /// same three handlers.
        /// </summary>
        private void AddNotifyEvent()
        {
            this.tlsShowSetup.Click += tlsShowSetup_Click;
            this.tlsClose.Click += tlsClose_Click;
            this.notifyIcon1.MouseClick += notifyIcon1_MouseClick;
        }

        //解绑事件
        private void RemoveNotifyEvent()
        {
            this.tlsShowSetup.Click -= tlsShowSetup_Click;
            this.tlsClose.Click -= tlsClose_Click;
            this.notifyIcon1.MouseClick -= notifyIcon1_MouseClick;
        }
        #endregion

        #region 隐藏或者最小化处理

        private void NotifyHideWindow()
        {
            // The window goes to the tray on minimize only when the close-tip setting is off.
            // Otherwise it minimizes normally to the taskbar.
            if (WindowState == FormWindowState.Minimized && !ViewModel.CloseTipMessageSetup)
            {
                this.Hide();
                notifyIcon1.Visible = true;
            }
        }
        #endregion

        #region 处理鼠标点击托盘双击显示，右键显示系统配置和退出

        /// <summary>
        /// Opens the settings through the global command path with no argument. It is the same
        /// SheZhi command that OnCommandRegister registers.
        /// </summary>
        private void tlsShowSetup_Click(object sender, EventArgs e)
        {
            MyApp.CommandService.GlobalInvoke(StandardCommands.AppSet.SheZhi, null);
        }

        private void tlsClose_Click(object sender, EventArgs e)
        {
            // The view model is told about the forced exit before Close, so the close that follows
            // is treated as an exit.
            ViewModel.NoticForceExit();
            this.Close();
        }

        private void notifyIcon1_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // The tray icon is hidden before the window is shown, so only one of the two is
                // visible at a time.
                this.notifyIcon1.Visible = false;
                this.Show();
                ShowTopMost();
            }
            else if (e.Button == MouseButtons.Right)
            {
                this.ctnSetup.Show();
            }
        }
        #endregion

        #endregion

        #region 菜单图片处理 包括在线客服小人和菜单项右边图片

        /// <summary>
        /// The tool, download and message buttons on the title strip get normal, pushed and hover
        /// images, and the pushed state uses the "selected" resource.
        /// </summary>
        private void AddMenuImage()
        {
            // The feedback image is loaded from disk relative to the application folder; a missing
            // file gives a blank placeholder.
            this.btnFeedBack.SetImage(t => t.Image, ImageResource.FromFile(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "img", "core\\main\\onlinecustom.gif")));

            this.btnTool.SetImage(t => t.NormalImage, DorlaTo.Common.Res.ImageResource.core_main_tool_up);
            this.btnTool.SetImage(t => t.PushedImage, DorlaTo.Common.Res.ImageResource.core_main_tool_selected);
            this.btnTool.SetImage(t => t.HoverImage, DorlaTo.Common.Res.ImageResource.core_main_tool_over);

            this.btnDownload.SetImage(t => t.NormalImage, DorlaTo.Common.Res.ImageResource.core_main_download_up);
            this.btnDownload.SetImage(t => t.PushedImage, DorlaTo.Common.Res.ImageResource.core_main_download_selected);
            this.btnDownload.SetImage(t => t.HoverImage, DorlaTo.Common.Res.ImageResource.core_main_download_over);

            this.btnMsg.SetImage(t => t.NormalImage, DorlaTo.Common.Res.ImageResource.core_main_message_up);
            this.btnMsg.SetImage(t => t.PushedImage, DorlaTo.Common.Res.ImageResource.core_main_message_selected);
            this.btnMsg.SetImage(t => t.HoverImage, DorlaTo.Common.Res.ImageResource.core_main_message_over);
        }
        #endregion

        #region 从菜单图片处理 包括在线客服小人和菜单项右边图片

        // 移除菜单图片
        private void RemoveMenuImage()
        {
            this.btnFeedBack.SetImage(t => t.Image, null);
            this.btnTool.SetImage(t => t.NormalImage, null);
            this.btnTool.SetImage(t => t.PushedImage, null);
            this.btnTool.SetImage(t => t.HoverImage, null);

            this.btnDownload.SetImage(t => t.NormalImage, null);
            this.btnDownload.SetImage(t => t.PushedImage, null);
            this.btnDownload.SetImage(t => t.HoverImage, null);

            this.btnMsg.SetImage(t => t.NormalImage, null);
            this.btnMsg.SetImage(t => t.PushedImage, null);
            this.btnMsg.SetImage(t => t.HoverImage, null);
        }
        #endregion

        /// <summary>
        /// Clears the logo and the strip background, together with all four image states of the
        /// bookshelf, shop, courseware list, homework and class buttons.
        /// </summary>
        private void RemoveToolImage()
        {
            this.pctLogo.SetImage(t => t.Image, null);

            this.pnlTool.SetImage(t => t.BackgroundImage, null);

            this.btnBookSelf.SetImage(t => t.NormalImage, null);
            this.btnBookSelf.SetImage(t => t.PushedImage, null);
            this.btnBookSelf.SetImage(t => t.HoverImage, null);
            this.btnBookSelf.SetImage(t => t.SelectedImage, null);

            this.btnShop.SetImage(t => t.NormalImage, null);
            this.btnShop.SetImage(t => t.PushedImage, null);
            this.btnShop.SetImage(t => t.HoverImage, null);
            this.btnShop.SetImage(t => t.SelectedImage, null);

            this.btnCoursewareList.SetImage(t => t.NormalImage, null);
            this.btnCoursewareList.SetImage(t => t.PushedImage, null);
            this.btnCoursewareList.SetImage(t => t.HoverImage, null);
            this.btnCoursewareList.SetImage(t => t.SelectedImage, null);

            this.btnHomework.SetImage(t => t.NormalImage, null);
            this.btnHomework.SetImage(t => t.PushedImage, null);
            this.btnHomework.SetImage(t => t.HoverImage, null);
            this.btnHomework.SetImage(t => t.SelectedImage, null);

            this.btnClass.SetImage(t => t.NormalImage, null);
            this.btnClass.SetImage(t => t.PushedImage, null);
            this.btnClass.SetImage(t => t.HoverImage, null);
            this.btnClass.SetImage(t => t.SelectedImage, null);
        }

        private void AdjustToolBackgroundImage()
        {
            Image bgImage = GenerateBackgroundImage();
            if (bgImage == null) return;

            this.pnlTool.SetImage(t => t.BackgroundImage, bgImage);
        }

        /// <summary>
        /// Swaps the hosted page. The current first child is taken out of pnlContent without being
        /// closed, which is left to ClosePrevFormMethod. HostChanging is then raised, and the new
        /// page is added while layout is suspended.
        /// </summary>
        private void ShowCurFormMethod(FrmViewBase curForm)
        {
            FrmViewBase prevForm = null;
            if (pnlContent.Controls.Count != 0)
            {
                prevForm = pnlContent.Controls[0] as FrmViewBase;
            }

            //在内部移除form，这样，不用在每次界面卸载之前都手动去移除form
            pnlContent.Controls.Remove(prevForm);

            // Subscribers see both pages at the one moment when neither is in the panel.
            if (HostChanging != null) HostChanging(prevForm, curForm);

            pnlContent.SuspendLayout();
            pnlContent.Controls.Add(curForm);
            // ResumeLayout(true) runs the panel's pending layout at once, with the new page
            // already added.
            pnlContent.ResumeLayout(true);
        }
        /// <summary>
        /// Nothing is removed here. The page is added to the form's own controls, next to the title
        /// strip, the tool strip and the content panel.
        /// </summary>
        private void ShowCurFullFormMethod(FrmViewBase curForm)
        {
            SuspendLayout();
            Controls.Add(curForm);
            ResumeLayout(true);
        }
        /// <summary>
        /// Returns true when nothing is hosted, when the hosted page is a browser page, or when the
        /// hosted control is not a FrmViewBase, which is logged. It returns false only when the
        /// closing page vetoes.
        /// </summary>
        private bool ClosePrevFormMethod()
        {
            if (pnlContent.Controls.Count != 0)
            {
                FrmViewBase frmViewBase = pnlContent.Controls[0] as FrmViewBase;
                // Browser pages are left open so they can be reused. Only other pages are closed
                // before navigating.
                if (frmViewBase is IBrowserUI)
                {

                }
                else
                {
                    if (frmViewBase == null)
                    {
                        _logger.ErrorFormat("内容区域主模块不是FrmViewBase类型-{0}", pnlContent.Controls[0].GetType().Name);
                    }
                    else
                    {
                        frmViewBase.Close();
                        // Calling Close lets the page veto the navigation. The cancel delegate is
                        // cleared after it is read, so an earlier veto does not block the next
                        // attempt.
                        if (frmViewBase.ClosingCancel())
                        {
                            frmViewBase.ClosingCancel = null;
                            return false;
                        }
                    }
                }
            }
            return true;
        }
        private FrmViewBase ShowMainFormMethod(bool visilbe)
        {
            if (visilbe) Show();
            else Hide();
            // The page returned is the hosted one, or null when nothing is hosted, whether the
            // window was shown or hidden.
            if (pnlContent.Controls.Count == 0) return null;
            return pnlContent.Controls[0] as FrmViewBase;
        }


        #region 资源管理
        /// <summary>
        /// The "frmMain" resource set is opened once per form initialisation and shared with the
        /// view model.
        /// </summary>
        private void ResHelper_Init()
        {
            _resHelper = new StringDataHelper("frmMain");
            ViewModel.ResHelper = _resHelper;
        }
        private void ResHelper_Dispose()
        {
            // Dispose is safe to call twice, because the field is cleared after the first call.
            if (_resHelper != null) _resHelper.Dispose();
            _resHelper = null;
        }
        #endregion


        /// <summary>
        /// Shows or hides the courseware list, class and homework buttons and places all five
        /// navigation buttons from the product project resource. All five share one top and one
        /// size and differ only in x. The settings button takes a new x and keeps its y.
        /// </summary>
        protected virtual void SetBranchResource()
        {
            this.btnCoursewareList.Visible = GlobalVariant.Instance.ProductProject.Resource.btnNavKeJian_IndexVisible;
            this.btnClass.Visible = GlobalVariant.Instance.ProductProject.Resource.btnClass_IndexVisible;
            this.btnHomework.Visible = GlobalVariant.Instance.ProductProject.Resource.btnHomework_IndexVisible;

            btnCoursewareList.Location = new Point(GlobalVariant.Instance.ProductProject.Resource.btnNavKejian_IndexPointX, GlobalVariant.Instance.ProductProject.Resource.btn_IndexTop);
            btnHomework.Location = new Point(GlobalVariant.Instance.ProductProject.Resource.btnNavZuoYe_IndexPointX, GlobalVariant.Instance.ProductProject.Resource.btn_IndexTop);
            btnBookSelf.Location = new Point(GlobalVariant.Instance.ProductProject.Resource.btnShuJia_IndexPointX, GlobalVariant.Instance.ProductProject.Resource.btn_IndexTop);
            btnShop.Location = new Point(GlobalVariant.Instance.ProductProject.Resource.btnNavShuCheng_IndexPointX, GlobalVariant.Instance.ProductProject.Resource.btn_IndexTop);
            btnClass.Location = new Point(GlobalVariant.Instance.ProductProject.Resource.btnNavBanJi_IndexPointX, GlobalVariant.Instance.ProductProject.Resource.btn_IndexTop);

            btnCoursewareList.Size = GlobalVariant.Instance.ProductProject.Resource.btn_IndexSize;
            btnHomework.Size = GlobalVariant.Instance.ProductProject.Resource.btn_IndexSize;
            btnBookSelf.Size = GlobalVariant.Instance.ProductProject.Resource.btn_IndexSize;
            btnShop.Size = GlobalVariant.Instance.ProductProject.Resource.btn_IndexSize;
            btnClass.Size = GlobalVariant.Instance.ProductProject.Resource.btn_IndexSize;

            btnSz.Location = new System.Drawing.Point(GlobalVariant.Instance.ProductProject.Resource.btnSz_IndexPointX, btnSz.Location.Y);

            // The title falls back to the built-in text when "mainTitle" is missing from the
            // resources.
            this.Text = _resHelper.GetValue<string>("mainTitle", "优课智慧教学系统");
        }

        // 把窗口最小化的时候打开显示大小
        private void ShowNomalSize()
        {
            // A width below 10 means the window was left collapsed. It is reset to the full
            // working area at (0, 0) before it is shown.
            if (this.Size.Width < 10)
            {

                Screen myScreen = Screen.FromControl(this);
                Size mySize = myScreen.WorkingArea.Size - this.Size;
                this.Size = new Size(myScreen.WorkingArea.Size.Width, myScreen.WorkingArea.Size.Height);
                this.Location = new Point(0, 0);
            }
            // The window is put back in the taskbar before it is restored and focused.
            this.ShowInTaskbar = true;
            ShowTopMost();
            // TopMost is held for one second so the window comes in front of the process that
            // asked for it. The Sleep blocks the UI thread for that time.
            this.TopMost = true;
            // Refresh repaints the window immediately, before the Sleep below stops the message
            // loop from painting.
            this.Refresh();

            System.Threading.Thread.Sleep(1000);

            this.TopMost = false;
        }

        protected virtual void CloseClick()
        {
            Close();
        }

        protected virtual void ShowIndexMethod()
        {
            // The first page starts before the form becomes visible, so the empty frame is never
            // shown.
            ViewModel.StartFirstHost();
            Visible = true;
            SetFormsMaxState();
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// Builds the controls. The title strip is 28 pixels high at (1, 1), the tool strip starts
        /// at y = 29 with height 115 and is hidden, and the content panel starts at y = 144. The
        /// form has no border, a 1024 × 756 client area and a minimum size of 1024 × 726. Several
        /// title buttons start hidden, and the tray icon uses ctnSetup as its context menu.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.btnMin = new ImageButton();
            this.btnMax = new ImageButton();
            this.btnClose = new ImageButton();
            this.pnlTitle = new Panel();
            this.btnMsg = new ImageButton();
            this.pboxTuiJianIco = new PictureBox();
            this.btnTuiJian = new ImageButton();
            this.btnFeedBack = new PictureBox();
            this.btnSz = new ImageButton();
            this.pctNetwork = new TransparentPictureBox();
            this.btnTool = new ImageButton();
            this.btnDownload = new ImageButton();
            this.pnlTool = new Panel();
            this.btnHome = new ImageButton();
            this.pctLogo = new PictureBox();
            this.btnClass = new ImageButton();
            this.btnHomework = new ImageButton();
            this.btnCoursewareList = new ImageButton();
            this.btnShop = new ImageButton();
            this.btnBookSelf = new ImageButton();
            this.pnlContent = new Panel();
            this.ctnSetup = new ContextMenuStrip(this.components);
            this.tlsShowSetup = new ToolStripMenuItem();
            this.tlsClose = new ToolStripMenuItem();
            this.notifyIcon1 = new NotifyIcon(this.components);
            this.toolTip1 = new ToolTip(this.components);
            this.pnlTitle.SuspendLayout();
            ((ISupportInitialize)(this.pboxTuiJianIco)).BeginInit();
            ((ISupportInitialize)(this.btnFeedBack)).BeginInit();
            ((ISupportInitialize)(this.pctNetwork)).BeginInit();
            this.pnlTool.SuspendLayout();
            ((ISupportInitialize)(this.pctLogo)).BeginInit();
            this.ctnSetup.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnMin
            // 
            this.btnMin.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnMin.BackColor = Color.Transparent;
            this.btnMin.IsSelected = false;
            this.btnMin.Location = new Point(930, 1);
            this.btnMin.Margin = new Padding(0);
            this.btnMin.Name = "btnMin";
            this.btnMin.Size = new Size(28, 28);
            this.btnMin.TabIndex = 41;
            this.btnMin.Text = "bounceButton1";
            // 
            // btnMax
            // 
            this.btnMax.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnMax.BackColor = Color.Transparent;
            this.btnMax.IsSelected = false;
            this.btnMax.Location = new Point(958, 1);
            this.btnMax.Margin = new Padding(0);
            this.btnMax.Name = "btnMax";
            this.btnMax.Size = new Size(28, 28);
            this.btnMax.TabIndex = 43;
            this.btnMax.Text = "bounceButton3";
            // 
            // btnClose
            // 
            this.btnClose.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnClose.BackColor = Color.Transparent;
            this.btnClose.IsSelected = false;
            this.btnClose.Location = new Point(986, 1);
            this.btnClose.Margin = new Padding(0);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(28, 28);
            this.btnClose.TabIndex = 42;
            this.btnClose.Text = "bounceButton2";
            // 
            // pnlTitle
            // 
            this.pnlTitle.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.pnlTitle.Controls.Add(this.btnMsg);
            this.pnlTitle.Controls.Add(this.pboxTuiJianIco);
            this.pnlTitle.Controls.Add(this.btnTuiJian);
            this.pnlTitle.Controls.Add(this.btnFeedBack);
            this.pnlTitle.Controls.Add(this.btnClose);
            this.pnlTitle.Controls.Add(this.btnMin);
            this.pnlTitle.Controls.Add(this.btnMax);
            this.pnlTitle.Controls.Add(this.btnSz);
            this.pnlTitle.Controls.Add(this.pctNetwork);
            this.pnlTitle.Controls.Add(this.btnTool);
            this.pnlTitle.Controls.Add(this.btnDownload);
            this.pnlTitle.ForeColor = Color.FromArgb(204, 204, 204);
            this.pnlTitle.Location = new Point(1, 1);
            this.pnlTitle.Name = "pnlTitle";
            this.pnlTitle.Size = new Size(1022, 28);
            this.pnlTitle.TabIndex = 48;
            // 
            // btnMsg
            // 
            this.btnMsg.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnMsg.BackColor = Color.Transparent;
            this.btnMsg.IsSelected = false;
            this.btnMsg.Location = new Point(778, 1);
            this.btnMsg.Margin = new Padding(0);
            this.btnMsg.Name = "btnMsg";
            this.btnMsg.Size = new Size(43, 28);
            this.btnMsg.TabIndex = 56;
            this.btnMsg.Text = "bounceButton1";
            this.btnMsg.Visible = false;
            // 
            // pboxTuiJianIco
            // 
            this.pboxTuiJianIco.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.pboxTuiJianIco.Location = new Point(724, 3);
            this.pboxTuiJianIco.Name = "pboxTuiJianIco";
            this.pboxTuiJianIco.Size = new Size(8, 8);
            this.pboxTuiJianIco.TabIndex = 55;
            this.pboxTuiJianIco.TabStop = false;
            this.pboxTuiJianIco.Visible = false;
            // 
            // btnTuiJian
            // 
            this.btnTuiJian.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnTuiJian.BackColor = Color.Transparent;
            this.btnTuiJian.Cursor = Cursors.Hand;
            this.btnTuiJian.IsSelected = false;
            this.btnTuiJian.Location = new Point(690, 1);
            this.btnTuiJian.Margin = new Padding(0);
            this.btnTuiJian.Name = "btnTuiJian";
            this.btnTuiJian.Size = new Size(43, 28);
            this.btnTuiJian.TabIndex = 54;
            this.btnTuiJian.Text = "bounceButton1";
            this.btnTuiJian.Visible = false;
            // 
            // btnFeedBack
            // 
            this.btnFeedBack.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnFeedBack.BackColor = Color.Transparent;
            this.btnFeedBack.BackgroundImageLayout = ImageLayout.Center;
            this.btnFeedBack.Location = new Point(829, 10);
            this.btnFeedBack.Name = "btnFeedBack";
            this.btnFeedBack.Size = new Size(65, 16);
            this.btnFeedBack.TabIndex = 0;
            this.btnFeedBack.TabStop = false;
            this.btnFeedBack.Visible = false;
            // 
            // btnSz
            // 
            this.btnSz.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnSz.BackColor = Color.Transparent;
            this.btnSz.IsSelected = false;
            this.btnSz.Location = new Point(902, 1);
            this.btnSz.Margin = new Padding(0);
            this.btnSz.Name = "btnSz";
            this.btnSz.Size = new Size(28, 28);
            this.btnSz.TabIndex = 44;
            this.btnSz.Visible = false;
            // 
            // pctNetwork
            // 
            this.pctNetwork.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.pctNetwork.BackColor = Color.Transparent;
            this.pctNetwork.Location = new Point(660, 0);
            this.pctNetwork.Name = "pctNetwork";
            this.pctNetwork.Size = new Size(28, 28);
            this.pctNetwork.TabIndex = 49;
            this.pctNetwork.TabStop = false;
            this.pctNetwork.Visible = false;
            // 
            // btnTool
            // 
            this.btnTool.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnTool.BackColor = Color.Transparent;
            this.btnTool.IsSelected = false;
            this.btnTool.Location = new Point(564, 0);
            this.btnTool.Margin = new Padding(0);
            this.btnTool.Name = "btnTool";
            this.btnTool.Size = new Size(43, 28);
            this.btnTool.TabIndex = 52;
            this.btnTool.Text = "bounceButton1";
            this.btnTool.Visible = false;
            // 
            // btnDownload
            // 
            this.btnDownload.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnDownload.BackColor = Color.Transparent;
            this.btnDownload.IsSelected = false;
            this.btnDownload.Location = new Point(890, 1);
            this.btnDownload.Margin = new Padding(0);
            this.btnDownload.Name = "btnDownload";
            this.btnDownload.Size = new Size(43, 28);
            this.btnDownload.TabIndex = 51;
            this.btnDownload.Text = "bounceButton1";
            // 
            // pnlTool
            // 
            this.pnlTool.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.pnlTool.BackColor = Color.Transparent;
            this.pnlTool.Controls.Add(this.btnHome);
            this.pnlTool.Controls.Add(this.pctLogo);
            this.pnlTool.Controls.Add(this.btnClass);
            this.pnlTool.Controls.Add(this.btnHomework);
            this.pnlTool.Controls.Add(this.btnCoursewareList);
            this.pnlTool.Controls.Add(this.btnShop);
            this.pnlTool.Controls.Add(this.btnBookSelf);
            this.pnlTool.Location = new Point(1, 29);
            this.pnlTool.Name = "pnlTool";
            this.pnlTool.Size = new Size(1022, 115);
            this.pnlTool.TabIndex = 0;
            this.pnlTool.Visible = false;
            // 
            // btnHome
            // 
            this.btnHome.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnHome.BackColor = Color.Transparent;
            this.btnHome.IsSelected = false;
            this.btnHome.Location = new Point(55, 13);
            this.btnHome.Name = "btnHome";
            this.btnHome.Size = new Size(152, 86);
            this.btnHome.TabIndex = 6;
            this.btnHome.Text = "imageButton1";
            // 
            // pctLogo
            // 
            this.pctLogo.Location = new Point(53, 25);
            this.pctLogo.Name = "pctLogo";
            this.pctLogo.Size = new Size(200, 70);
            this.pctLogo.TabIndex = 0;
            this.pctLogo.TabStop = false;
            this.pctLogo.Visible = false;
            // 
            // btnClass
            // 
            this.btnClass.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnClass.BackColor = Color.Transparent;
            this.btnClass.IsSelected = false;
            this.btnClass.Location = new Point(931, 18);
            this.btnClass.Name = "btnClass";
            this.btnClass.Size = new Size(61, 77);
            this.btnClass.TabIndex = 5;
            this.btnClass.Text = "imageButton5";
            // 
            // btnHomework
            // 
            this.btnHomework.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnHomework.BackColor = Color.Transparent;
            this.btnHomework.IsSelected = false;
            this.btnHomework.Location = new Point(830, 18);
            this.btnHomework.Name = "btnHomework";
            this.btnHomework.Size = new Size(61, 77);
            this.btnHomework.TabIndex = 4;
            this.btnHomework.Text = "imageButton4";
            // 
            // btnCoursewareList
            // 
            this.btnCoursewareList.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnCoursewareList.BackColor = Color.Transparent;
            this.btnCoursewareList.IsSelected = false;
            this.btnCoursewareList.Location = new Point(729, 18);
            this.btnCoursewareList.Name = "btnCoursewareList";
            this.btnCoursewareList.Size = new Size(61, 77);
            this.btnCoursewareList.TabIndex = 3;
            this.btnCoursewareList.Text = "imageButton3";
            // 
            // btnShop
            // 
            this.btnShop.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnShop.BackColor = Color.Transparent;
            this.btnShop.IsSelected = false;
            this.btnShop.Location = new Point(628, 18);
            this.btnShop.Name = "btnShop";
            this.btnShop.Size = new Size(61, 77);
            this.btnShop.TabIndex = 2;
            this.btnShop.Text = "imageButton2";
            // 
            // btnBookSelf
            // 
            this.btnBookSelf.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnBookSelf.BackColor = Color.Transparent;
            this.btnBookSelf.IsSelected = false;
            this.btnBookSelf.Location = new Point(527, 18);
            this.btnBookSelf.Name = "btnBookSelf";
            this.btnBookSelf.Size = new Size(61, 77);
            this.btnBookSelf.TabIndex = 1;
            this.btnBookSelf.Text = "imageButton1";
            // 
            // pnlContent
            // 
            this.pnlContent.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.pnlContent.Location = new Point(1, 144);
            this.pnlContent.Name = "pnlContent";
            this.pnlContent.Size = new Size(1022, 600);
            this.pnlContent.TabIndex = 50;
            // 
            // ctnSetup
            // 
            this.ctnSetup.AutoSize = false;
            this.ctnSetup.BackColor = Color.FromArgb(188, 233, 254);
            this.ctnSetup.Font = new Font("宋体", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.ctnSetup.Items.AddRange(new ToolStripItem[] { this.tlsShowSetup, this.tlsClose });
            this.ctnSetup.Name = "ctnSetup";
            this.ctnSetup.RenderMode = ToolStripRenderMode.System;
            this.ctnSetup.ShowImageMargin = false;
            this.ctnSetup.Size = new Size(70, 50);
            // 
            // tlsShowSetup
            // 
            this.tlsShowSetup.Name = "tlsShowSetup";
            this.tlsShowSetup.Size = new Size(93, 22);
            this.tlsShowSetup.Text = "系统配置";
            // 
            // tlsClose
            // 
            this.tlsClose.Name = "tlsClose";
            this.tlsClose.Size = new Size(93, 22);
            this.tlsClose.Text = "  退出";
            // 
            // notifyIcon1
            // 
            this.notifyIcon1.BalloonTipText = "优课智慧教学系统V4";
            this.notifyIcon1.ContextMenuStrip = this.ctnSetup;
            this.notifyIcon1.Text = "优课智慧教学系统V4";
            // 
            // Form715
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.FromArgb(58, 58, 58);
            this.ClientSize = new Size(1024, 756);
            this.ControlBox = false;
            this.Controls.Add(this.pnlTool);
            this.Controls.Add(this.pnlContent);
            this.Controls.Add(this.pnlTitle);
            this.Font = new Font("宋体", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.FormBorderStyle = FormBorderStyle.None;
            this.MinimumSize = new Size(1024, 726);
            this.Name = "Form715";
            this.Text = "LanvoTia3.0教师端";
            this.pnlTitle.ResumeLayout(false);
            ((ISupportInitialize)(this.pboxTuiJianIco)).EndInit();
            ((ISupportInitialize)(this.btnFeedBack)).EndInit();
            ((ISupportInitialize)(this.pctNetwork)).EndInit();
            this.pnlTool.ResumeLayout(false);
            ((ISupportInitialize)(this.pctLogo)).EndInit();
            this.ctnSetup.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
