using System;
using System.Drawing;
using System.Windows.Forms;
using DorlaTo.Common;
using DorlaTo.Common.CharHelper;
using DorlaTo.Common.Controls.CustomPictureBox;
using DorlaTo.Common.Extension;
using DorlaTo.Common.Global;
using DorlaTo.Common.Model;
using DorlaTo.Common.Param;
using DorlaTo.Common.Res;
using DorlaTo.Core.ViewModel;
using DorlaTo.Platform.Core.App;
using DorlaTo.Platform.Core.Command;
using DorlaTo.Platform.Core.MVVM;
using DorlaTo.Platform.Core.Mediator;
using DorlaTo.Control;
using DorlaTo.Tool.Util;
using DorlaTo.Control.Res;
using DorlaTo.Common.Controls.CustomPanel;
using DorlaTo.Common.Controls.Message.Model;
using System.ComponentModel;
using DorlaTo.Common.Controls.CustomButton;

namespace DorlaTo.Core.View
{
    /// <summary>
    /// 715-云学云课
    /// </summary>
    public class Form715_syrerel : Form715
    {
        /// <summary>
        /// 命令引擎注册
        /// </summary>
        protected override void OnCommandRegister()
        {
            MyApp.CommandService.RegisterCommandID(StandardCommands.AppSet.SheZhiCaiDan, "设置菜单", new EventHandler<CommandContextEventArgs>(ViewModel.SheZhiCaiDan_Click), btnSz);
            MyApp.CommandService.RegisterCommandID(StandardCommands.AppSet.FanKui, "  反 馈  ", new EventHandler<CommandContextEventArgs>(ViewModel.FanKui_Click));
            MyApp.CommandService.RegisterCommandID(StandardCommands.AppSet.SheZhi, "  设 置  ", new EventHandler<CommandContextEventArgs>(ViewModel.SheZhi_Click));
            MyApp.CommandService.RegisterCommandID(StandardCommands.AppSet.BangZhu, "  帮 助  ", new EventHandler<CommandContextEventArgs>(ViewModel.BangZhu_Click));
            MyApp.CommandService.RegisterCommandID(StandardCommands.AppSet.OnlineUpdate, "  在线升级  ", new EventHandler<CommandContextEventArgs>(ViewModel.OnlineUpdate_Click));
            MyApp.CommandService.RegisterCommandID(StandardCommands.AppSet.GuanYu, "  关 于  ", new EventHandler<CommandContextEventArgs>(ViewModel.GuanYu_Click));
            MyApp.CommandService.RegisterCommandID(StandardCommands.AppSet.ZhuXiao, "  注 销  ", new EventHandler<CommandContextEventArgs>(ViewModel.ZhuXiao_Click));

            MyApp.CommandService.RegisterCommandID(StandardCommands.AppNavigate.WoDeZhangHu, "账户", new EventHandler<CommandContextEventArgs>(ViewModel.Account_715_Click));
            MyApp.CommandService.RegisterCommandID(StandardCommands.AppNavigate.XiaZai, "下载", new EventHandler<CommandContextEventArgs>(ViewModel.Download_715_Click));
            MyApp.CommandService.RegisterCommandID(StandardCommands.AppNavigate.XiaoXiZhongXin, "消息", new EventHandler<CommandContextEventArgs>(ViewModel.Message_715_Click));
            MyApp.CommandService.RegisterCommandID(StandardCommands.AppNavigate.GongJuXiang, "工具", new EventHandler<CommandContextEventArgs>(ViewModel.Tool_715_Click));
            MyApp.CommandService.RegisterCommandID(StandardCommands.AppNavigate.TuiJian, "推荐", new EventHandler<CommandContextEventArgs>(ViewModel.TuiJian_715_Click));

            MyApp.CommandService.RegisterCommandID(StandardCommands.AppNavigate.YouKeShuCheng, "书城", new EventHandler<CommandContextEventArgs>(ViewModel.Shop_715_Click),btnShop);
            MyApp.CommandService.RegisterCommandID(StandardCommands.AppNavigate.CoursewareList, "课件列表", new EventHandler<CommandContextEventArgs>(ViewModel.CoursewareList_715_Click), btnCoursewareList);
            MyApp.CommandService.RegisterCommandID(StandardCommands.AppNavigate.ZuoYeGuanLi, "作业", new EventHandler<CommandContextEventArgs>(ViewModel.Homework_715_Click), btnHomework);
            MyApp.CommandService.RegisterCommandID(StandardCommands.AppNavigate.BanJiKongJian, "班级", new EventHandler<CommandContextEventArgs>(ViewModel.Class_715_Click), btnClass);

            MyApp.CommandService.RegisterCommandID(StandardCommands.AppNavigate.YueDuKongJian, "电子课本", new EventHandler<CommandContextEventArgs>(ViewModel.YueDuKongJian_715_Click));
            MyApp.CommandService.RegisterCommandID(StandardCommands.AppNavigate.ReaderXtz, "习题集", new EventHandler<CommandContextEventArgs>(ViewModel.XTJ_715_Click));
            MyApp.CommandService.RegisterCommandID(StandardCommands.AppNavigate.WeiKeTang, "视频课堂", new EventHandler<CommandContextEventArgs>(ViewModel.WeiKeTang_715_Click));
            MyApp.CommandService.RegisterCommandID(StandardCommands.AppNavigate.SXMove, "尚学动漫", new EventHandler<CommandContextEventArgs>(ViewModel.SXMove715_Click));
            MyApp.CommandService.RegisterCommandID(StandardCommands.AppNavigate.MbookOpen, "多媒体书", new EventHandler<CommandContextEventArgs>(ViewModel.MbookOpen_Click));


            MyApp.CommandService.RegisterCommandID(StandardCommands.AppNavigate.Teach, "课件编辑器", new EventHandler<CommandContextEventArgs>(ViewModel.Teach_715_Click));
            MyApp.CommandService.RegisterCommandID(StandardCommands.AppNavigate.Courseware, "授课", new EventHandler<CommandContextEventArgs>(ViewModel.Courseware_715_Click));
            MyApp.CommandService.RegisterCommandID(StandardCommands.AppNavigate.JiaoXueZiYuan, "书架", new EventHandler<CommandContextEventArgs>(ViewModel.BookSelf_715_Click), btnBookSelf);



        }

        protected override void SetBranchResource()
        {
            base.SetBranchResource();
            //品牌信息
            btnTuiJian.Visible = false;
            btnMessage.Visible = false;
            btnFeedBack.Visible = false;
            pboxTuiJianIco.Visible = false;
            btnAccount.Visible = false;
        }

        protected override void AddToolImage()
        {
            pctLogo.SetImage(c => c.Image, GlobalVariant.Instance.ProductProject.Resource.core_main_logo);
            btnBookSelf.SetImage(c => c.NormalImage, GlobalVariant.Instance.ProductProject.Resource.core_main_learn_down);
            btnBookSelf.SetImage(c => c.PushedImage, GlobalVariant.Instance.ProductProject.Resource.core_main_learn_up);
            btnBookSelf.SetImage(c => c.HoverImage, GlobalVariant.Instance.ProductProject.Resource.core_main_learn_over);
            btnBookSelf.SetImage(c => c.SelectedImage, GlobalVariant.Instance.ProductProject.Resource.core_main_learn_up);
            btnBookSelf.Size = new Size(156, 82);
            btnShop.SetImage(c => c.NormalImage, GlobalVariant.Instance.ProductProject.Resource.core_main_shop_down);
            btnShop.SetImage(c => c.PushedImage, GlobalVariant.Instance.ProductProject.Resource.core_main_shop_up);
            btnShop.SetImage(c => c.HoverImage, GlobalVariant.Instance.ProductProject.Resource.core_main_shop_over);
            btnShop.SetImage(c => c.SelectedImage, GlobalVariant.Instance.ProductProject.Resource.core_main_shop_up);
            btnShop.Size = new Size(156, 82);

            btnCoursewareList.SetImage(c => c.NormalImage, GlobalVariant.Instance.ProductProject.Resource.core_main_lesson_down);
            btnCoursewareList.SetImage(c => c.PushedImage, GlobalVariant.Instance.ProductProject.Resource.core_main_lesson_up);
            btnCoursewareList.SetImage(c => c.HoverImage, GlobalVariant.Instance.ProductProject.Resource.core_main_lesson_over);
            btnCoursewareList.SetImage(c => c.SelectedImage, GlobalVariant.Instance.ProductProject.Resource.core_main_lesson_up);
            btnCoursewareList.Size = new Size(156, 82);

            btnHomework.SetImage(c => c.NormalImage, ImageResource.core_main_homework_up);
            btnHomework.SetImage(c => c.PushedImage, ImageResource.core_main_homework_up);
            btnHomework.SetImage(c => c.HoverImage, ImageResource.core_main_homework_over);
            btnHomework.SetImage(c => c.SelectedImage, ImageResource.core_main_homework_over);

            btnClass.SetImage(c => c.NormalImage, GlobalVariant.Instance.ProductProject.Resource.core_main_class_up);
            btnClass.SetImage(c => c.PushedImage, GlobalVariant.Instance.ProductProject.Resource.core_main_class_up);
            btnClass.SetImage(c => c.HoverImage, GlobalVariant.Instance.ProductProject.Resource.core_main_class_over);
            btnClass.SetImage(c => c.SelectedImage, GlobalVariant.Instance.ProductProject.Resource.core_main_class_over);

            btnTuiJian.SetImage(c => c.NormalImage, GlobalVariant.Instance.ProductProject.Resource.core_main_recommend);
            btnTuiJian.SetImage(c => c.PushedImage, GlobalVariant.Instance.ProductProject.Resource.core_main_recommend);
            btnTuiJian.SetImage(c => c.HoverImage, GlobalVariant.Instance.ProductProject.Resource.core_main_recommend);
            btnTuiJian.SetImage(c => c.SelectedImage, GlobalVariant.Instance.ProductProject.Resource.core_main_recommend);
            pboxTuiJianIco.BackColor = Color.FromArgb(47, 47, 47);
            pboxTuiJianIco.SetImage(c => c.Image, ImageResource.core_main_recommendIco);
            SetTuiJianPointMethod();
        }
        private void SetTuiJianPointMethod()
        {
            GlobalVariant.Instance.ProductProject.InvokeBranchMethodEx(this, "SetTuiJianPoint");
        }
        private void SetTuiJianPoint()
        {

        }
        private void SetTuiJianPoint_privano()
        {
            if (!btnAccount.Visible)
            {
                btnTuiJian.Location = new Point(btnTuiJian.Location.X + 50, btnTuiJian.Location.Y);
                pboxTuiJianIco.Location = new Point(pboxTuiJianIco.Location.X + 50, pboxTuiJianIco.Location.Y);
            }
        }

        protected override Image GenerateBackgroundImage()
        {
            Image firstImage = GlobalVariant.Instance.ProductProject.Resource.core_main_tool_left;
            Image midImage = GlobalVariant.Instance.ProductProject.Resource.core_main_tool_mid;
            Panel p = this.pnlTool;
            int x = (p.Width - midImage.Width) / 2;
            int y = p.Height;
            if (x < 0)
            {
                return null;
            }
            Image tileImage = firstImage.GenrateLayoutImage(x, y, p.BackColor, ImageLayout.Tile);
            Image tileImage2 = firstImage.GenrateLayoutImage(x, y, p.BackColor, ImageLayout.Tile);
            Size size = new Size(p.Width, p.Height);
            Bitmap bitmap = new Bitmap(size.Width, size.Height);
            Graphics g = Graphics.FromImage(bitmap);
            g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
            g.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.HighQuality;
            g.DrawImage(tileImage, new Rectangle(new Point(0, 0), tileImage.Size), new Rectangle(new Point(0, 0), tileImage.Size), GraphicsUnit.Pixel);
            g.DrawImage(midImage, new Rectangle(new Point(x, 0), midImage.Size), new Rectangle(new Point(0, 0), midImage.Size), GraphicsUnit.Pixel);
            g.DrawImage(tileImage, new Rectangle(new Point(midImage.Width + x, 0), tileImage.Size), new Rectangle(new Point(0, 0), tileImage.Size), GraphicsUnit.Pixel);

            g.Dispose();
            firstImage.Dispose();
            midImage.Dispose();
            tileImage.Dispose();
            tileImage2.Dispose();
            return bitmap;
        }
        protected override void AdjustLogoLocation()
        {
            int x = 68;
            int y = pctLogo.Location.Y;
            pctLogo.Location = new Point(x, y);
        }
        protected override void AdjustTitieLocation()
        {
            int x = (pnlTitle.Width - pctTitle.Width) / 2;
            int y = 9;
            pctTitle.Location = new Point(x - 20, y);
        }

        private void InitializeComponent()
        {
            this.pnlTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pctNetwork)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctTitle)).BeginInit();
            this.pnlTool.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pctLogo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnFeedBack)).BeginInit();
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(1024, 756);
            this.Name = "Form715_syrerel";
            this.Controls.SetChildIndex(this.pnlTitle, 0);
            this.Controls.SetChildIndex(this.pnlContent, 0);
            this.Controls.SetChildIndex(this.pnlTool, 0);
            this.pnlTitle.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pctNetwork)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctTitle)).EndInit();
            this.pnlTool.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pctLogo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnFeedBack)).EndInit();
            this.ResumeLayout(false);

        }
       
    }
}
