/*
 * Builds the main window's fixed-width vertical menu from icon-and-label panels and turns a chosen
 * panel into a navigation command. The constructor sets it up in order: it creates the designer
 * controls, registers click-time recording for each panel, assigns the icons, hides the test-paper
 * entry, and hooks the Load and Disposed handlers. On Load, the visible panels are stacked from
 * top to bottom and the parent form's height is set to fit them. SelectedControl records the click
 * through PerformClick, then invokes the command for the panel that matches by reference.
 */
using DorlaTo.Common;
using DorlaTo.Common.Res;
using DorlaTo.Core.VModel;
using DorlaTo.Platform.Core.App;
using System;
using System.Drawing;
using System.Windows.Forms;
using DorlaTo.Book.CustomControl;

namespace DorlaTo.Core.View
{
    /// <summary>
    /// 主窗体右键菜单栏
    /// </summary>
    public partial class UcModuleContextMenu : UcViewDesgin
    {

        #region 构造函数

        /// <summary>
        /// 构造函数
        /// </summary>
        public UcModuleContextMenu(MainViewModel viewModel)
            : base(viewModel)
        {
            // This must run first, because every later step reads the panel, picture and label
            // fields it creates, and those fields are null until it runs.
            InitializeComponent();
            ButtonClickRecordRegister();
            InitializeControl();
            // Hides fllTest. SetItemLocation leaves this panel out of the stack, so if it stayed
            // visible at its designer position of y 187 it would sit over the restacked items.
            AdjustMenuItem();
            // Layout waits for Load because the control has no parent in the constructor, so
            // ParentForm would still be null when SetItemLocation subscribes to its Load event.
            Load += UcModuleContextMenu_Load;
            Disposed += UcModuleContextMenu_Disposed;
        }

        /// <summary>
        /// After disposal, clears every designer field and detaches both handlers. This instance
        /// then holds no references to its child controls, and the handlers cannot run for it
        /// again.
        /// </summary>
        void UcModuleContextMenu_Disposed(object sender, EventArgs e)
        {
            pctWoDeZhangHu = null;
            lblWoDeZhangHu = null;
            fllWoDeZhangHu = null;
            lblYouKeShuCheng = null;
            fllXiaoXiZhongXin = null;
            pctXiaoXiZhongXin = null;
            lblXiaoXiZhongXin = null;
            pctYouKeShuCheng = null;
            fllTuiChu = null;
            pctTuiChu = null;
            lblTuiChu = null;
            pctZuoYeGuanLi = null;
            fllGongJuXiang = null;
            pctGongJuXiang = null;
            lblGongJuXiang = null;
            fllSeparator = null;
            pctXiaZai = null;
            fllXiaZai = null;
            lblXiaZai = null;
            fllYouKeShuCheng = null;
            lblZenmeVex = null;
            lblZuoYeGuanLi = null;
            pctZenmeVex = null;
            fllShouYe = null;
            pctShouYe = null;
            lblShouYe = null;
            fllZenmeVex = null;
            fllShouKe = null;
            pctShouKe = null;
            lblShouKe = null;
            lblBanJiKongJian = null;
            pctBanJiKongJian = null;
            fllJiaoXueZiYuan = null;
            pctJiaoXueZiYuan = null;
            lblJiaoXueZiYuan = null;
            fllBanJiKongJian = null;
            fllZuoYeGuanLi = null;
            fllTest = null;
            pctTest = null;
            lblTest = null;
            Load -= UcModuleContextMenu_Load;
            Disposed -= UcModuleContextMenu_Disposed;
        }

        #endregion

        #region AdjustMenuItem
        /// <summary>
        /// 调整左侧列表菜单项
        /// </summary>
        private void AdjustMenuItem()
        {
            fllTest.Visible = false;
        }
        #endregion

        #region 初始化控件显示
        /// <summary>
        /// 初始化控件显示
        /// </summary>
        private void InitializeControl()
        {
            // Icons are loaded from ImageResource at run time rather than set in the designer.
            pctShouYe.Image = ImageResource.core_main_context_home;
            pctZenmeVex.Image = ImageResource.core_main_context_prepare_lessons;
            pctShouKe.Image = ImageResource.core_main_context_schoolteaching;
            pctJiaoXueZiYuan.Image = ImageResource.core_main_context_teachingresource;
            pctTest.Image = ImageResource.core_main_context_testpaper;
            pctBanJiKongJian.Image = ImageResource.core_main_context_classspace;
            pctZuoYeGuanLi.Image = ImageResource.core_main_context_homework;
            pctYouKeShuCheng.Image = ImageResource.core_main_context_ucbookmall;
            pctWoDeZhangHu.Image = ImageResource.core_main_context_account;
            pctXiaoXiZhongXin.Image = ImageResource.core_main_context_message;
            pctGongJuXiang.Image = ImageResource.core_main_context_tools;
            pctXiaZai.Image = ImageResource.core_main_context_download;
            // The separator is a panel, not a picture box, so it gets a background image, which
            // the designer sets to stretch across its 140 by 7 pixels.
            fllSeparator.BackgroundImage = ImageResource.core_main_context_line;
            pctTuiChu.Image = ImageResource.core_main_context_exit;
        }
        #endregion

        #region UcModuleContextMenu_Load
        /// <summary>
        /// 加载左侧列表项
        /// </summary>
        void UcModuleContextMenu_Load(object sender, EventArgs e)
        {
            SetItemLocation();
        }

        private void SetItemLocation()
        {
            // Hides fllShouKe on every load, overriding its designer visibility. SetButtonY then
            // skips it, and every item below moves up by 30.
            fllShouKe.Visible = false;
            // y is the running top edge and starts at a 7-pixel top margin. h adds up the same
            // heights and ends equal to y.
            int h = 7;
            int y = h;
            // The order of these calls is the on-screen order. With the defaults, ten visible
            // 30-pixel items, the 7-pixel separator and the 30-pixel exit item give y = 7 + 300 +
            // 7 + 30 = 344.
            h += SetButtonY(fllShouYe, ref y);
            h += SetButtonY(fllZenmeVex, ref y);
            h += SetButtonY(fllShouKe, ref y);
            h += SetButtonY(fllJiaoXueZiYuan, ref y);
            h += SetButtonY(fllBanJiKongJian, ref y);
            h += SetButtonY(fllZuoYeGuanLi, ref y);
            h += SetButtonY(fllYouKeShuCheng, ref y);
            h += SetButtonY(fllWoDeZhangHu, ref y);
            h += SetButtonY(fllXiaoXiZhongXin, ref y);
            h += SetButtonY(fllGongJuXiang, ref y);
            h += SetButtonY(fllXiaZai, ref y);
            h += SetButtonY(fllSeparator, ref y);
            h += SetButtonY(fllTuiChu, ref y);
            // 末尾等于 y + 项目间间距
            ParentForm.Load += delegate
            {
                // Runs only when the parent form raises Load, so the form must not have loaded
                // yet. With the example above, the form becomes 351 pixels high, leaving the same
                // 7-pixel margin at the bottom as at the top.
                ParentForm.Height = y + 7;
            };
        }

        private int SetButtonY(Panel pnl,ref int y)
        {
            // A hidden panel keeps its old location, does not advance y and returns 0.
            if (pnl.Visible)
            {
                // x is always 0, and the panels take their width from their left and right
                // anchors.
                pnl.Location = new Point(0, y);
                y = y + pnl.Height;
                return pnl.Height;
            }
            return 0;
        }
        #endregion

        #region OnInitializeBinding
        /// <summary>
        /// Empty, so this menu sets up no view-model bindings.
        /// </summary>
        protected override void OnInitializeBinding()
        {
        }
        #endregion

        #region SelectedControl
        /// <summary>
        /// 通过控件判断是否选中了某个菜单项目
        /// </summary>
        /// <param name="c"></param>
        public void SelectedControl(Control c)
        {
            // Records the click before navigating, so the click is recorded even when c matches no
            // item. c must not be null, because PerformClick reads its Name.
            PerformClick(c);
            if (fllShouYe == c)
                MyApp.CommandService.GlobalInvoke(StandardCommands.AppNavigate.ShouYe,null);
            else if (fllZenmeVex == c)
                MyApp.CommandService.GlobalInvoke(StandardCommands.AppNavigate.CoursewareList,null);
            else if (fllShouKe == c)
                MyApp.CommandService.GlobalInvoke(StandardCommands.AppNavigate.ShouKe, null);
            else if (fllJiaoXueZiYuan == c)
                MyApp.CommandService.GlobalInvoke(StandardCommands.AppNavigate.JiaoXueZiYuan, null);
            else if (fllBanJiKongJian == c)
                MyApp.CommandService.GlobalInvoke(StandardCommands.AppNavigate.BanJiKongJian, null);
            // The chain restarts here and again at the next if. Because each comparison is by
            // reference and one control can equal only one field, at most one command is invoked.
            if (fllZuoYeGuanLi == c)
                MyApp.CommandService.GlobalInvoke(StandardCommands.AppNavigate.ZuoYeGuanLi, null);
            if (fllTest == c)
                MyApp.CommandService.GlobalInvoke(StandardCommands.AppNavigate.ShiJuanGuanLi, null);
            else if (fllYouKeShuCheng == c)
                MyApp.CommandService.GlobalInvoke(StandardCommands.AppNavigate.YouKeShuCheng,null);
            else if (fllWoDeZhangHu == c)
                MyApp.CommandService.GlobalInvoke(StandardCommands.AppNavigate.WoDeZhangHu, null);
            else if (fllXiaoXiZhongXin == c)
                MyApp.CommandService.GlobalInvoke(StandardCommands.AppNavigate.XiaoXiZhongXin, null);
            else if (fllGongJuXiang == c)
                MyApp.CommandService.GlobalInvoke(StandardCommands.AppNavigate.GongJuXiang, null);
            else if (fllXiaZai == c)
                MyApp.CommandService.GlobalInvoke(StandardCommands.AppNavigate.XiaZai, null);
            else if (fllTuiChu == c)
                MyApp.CommandService.GlobalInvoke(StandardCommands.AppNavigate.TuiChu, null);
        }

        #endregion

        #region ButtonClickRecordRegister
        /// <summary>
        /// 菜单项目按钮统计注册
        /// </summary>
        private void ButtonClickRecordRegister()
        {
            // Registers each menu panel under its own key. fllTest and fllSeparator are not
            // registered.
            fllShouYe.RegisterTimeRecord("btnModuleContextShouYe");
            fllZenmeVex.RegisterTimeRecord("btnModuleContextZenmeVex");
            fllShouKe.RegisterTimeRecord("btnModuleContextShouKe");
            fllJiaoXueZiYuan.RegisterTimeRecord("btnModuleContextJiaoXueZiYuan");
            fllBanJiKongJian.RegisterTimeRecord("btnModuleContextBanJiKongJian");
            fllZuoYeGuanLi.RegisterTimeRecord("btnModuleContextZuoYeGuanLi");
            fllYouKeShuCheng.RegisterTimeRecord("btnModuleContextYouKeShuCheng");
            fllWoDeZhangHu.RegisterTimeRecord("btnModuleContextWoDeZhangHu");
            fllXiaoXiZhongXin.RegisterTimeRecord("btnModuleContextXiaoXiZhongXin");
            fllGongJuXiang.RegisterTimeRecord("btnModuleContextGongJuXiang");
            fllXiaZai.RegisterTimeRecord("btnModuleContextXiaZai");
            fllTuiChu.RegisterTimeRecord("btnModuleContextTuiChu");
        }
        #endregion

        #region PerformClick
        /// <summary>
        /// 模拟点击某菜单项
        /// </summary>
        /// <param name="c"></param>
        public void PerformClick(Control c)
        {
            // Passes the control's designer Name, such as fllShouYe. For fllTest this is pnlTest,
            // which differs from its field name.
            ButtonExtension.TimeRecordOnClick(c.Name);
        }
        #endregion

    }
}
