namespace DorlaTo.Core.View
{
    using System.Drawing;
    using System.Windows.Forms;
    using DorlaTo.Common.Extension;
    using DorlaTo.Common.Global;
    using DorlaTo.Common.Controls;
    using DorlaTo.Common.Controls.CustomButton;
    using DorlaTo.Platform.Core;
    using System.Linq.Expressions;
    using DorlaTo.Common;
    using DorlaTo.Common.CharHelper;
    using DorlaTo.Common.Res;

    public class Form715_aldadex : Form715
    {
        public Form715_aldadex()
        {
        }

        protected override void OnCommandRegister()
        {
            App.MyApp.CommandService.RegisterCommandID(StandardCommands.AppSet.SheZhiCaiDan, "设置菜单", ViewModel.SheZhiCaiDan_Click, btnSz);
            App.MyApp.CommandService.RegisterCommandID(StandardCommands.AppSet.FanKui, "  反 馈  ", ViewModel.FanKui_Click);
            App.MyApp.CommandService.RegisterCommandID(StandardCommands.AppSet.SheZhi, "  设 置  ", ViewModel.SheZhi_Click);
            App.MyApp.CommandService.RegisterCommandID(StandardCommands.AppSet.BangZhu, "  帮 助  ", ViewModel.BangZhu_Click);
            App.MyApp.CommandService.RegisterCommandID(StandardCommands.AppSet.OnlineUpdate, "  在线升级  ", ViewModel.OnlineUpdate_Click);
            App.MyApp.CommandService.RegisterCommandID(StandardCommands.AppSet.GuanYu, "  关 于  ", ViewModel.GuanYu_Click);
            App.MyApp.CommandService.RegisterCommandID(StandardCommands.AppSet.ZhuXiao, "  注 销  ", ViewModel.ZhuXiao_Click);

            App.MyApp.CommandService.RegisterCommandID(StandardCommands.AppNavigate.WoDeZhangHu, "账户", ViewModel.Account_715_Click);
            App.MyApp.CommandService.RegisterCommandID(StandardCommands.AppNavigate.XiaZai, "下载", ViewModel.Download_715_Click);
            App.MyApp.CommandService.RegisterCommandID(StandardCommands.AppNavigate.XiaoXiZhongXin, "消息", ViewModel.Message_715_Click);
            App.MyApp.CommandService.RegisterCommandID(StandardCommands.AppNavigate.GongJuXiang, "工具", ViewModel.Tool_715_Click);
            App.MyApp.CommandService.RegisterCommandID(StandardCommands.AppNavigate.TuiJian, "推荐", ViewModel.TuiJian_715_Click);

            App.MyApp.CommandService.RegisterCommandID(StandardCommands.AppNavigate.JiaoXueZiYuan, "书架", ViewModel.aldadexBookSelf_715_Click,btnBookSelf);
            App.MyApp.CommandService.RegisterCommandID(StandardCommands.AppNavigate.YouKeShuCheng, "书城", ViewModel.Shop_715_Click, btnShop);

            App.MyApp.CommandService.RegisterCommandID(StandardCommands.AppNavigate.CoursewareList, "课件列表", ViewModel.CoursewareList_715_Click, btnCoursewareList);
            App.MyApp.CommandService.RegisterCommandID(StandardCommands.AppNavigate.ZuoYeGuanLi, "作业", ViewModel.Homework_715_Click, btnHomework);
            App.MyApp.CommandService.RegisterCommandID(StandardCommands.AppNavigate.BanJiKongJian, "班级", ViewModel.Class_715_Click, btnClass);
            App.MyApp.CommandService.RegisterCommandID(StandardCommands.AppNavigate.YueDuKongJian, "电子课本", ViewModel.YueDuKongJian_715_Click);

            App.MyApp.CommandService.RegisterCommandID(StandardCommands.AppNavigate.ReaderXtz, "习题集", ViewModel.XTJ_715_Click);

            App.MyApp.CommandService.RegisterCommandID(StandardCommands.AppNavigate.WeiKeTang, "视频课堂", ViewModel.WeiKeTang_715_Click);
            App.MyApp.CommandService.RegisterCommandID(StandardCommands.AppNavigate.SXMove, "尚学动漫", ViewModel.SXMove715_Click);

            App.MyApp.CommandService.RegisterCommandID(StandardCommands.AppNavigate.MbookOpen, "多媒体书", ViewModel.MbookOpen_Click);


            App.MyApp.CommandService.RegisterCommandID(StandardCommands.AppNavigate.Teach, "课件编辑器", ViewModel.Teach_715_Click);
            App.MyApp.CommandService.RegisterCommandID(StandardCommands.AppNavigate.Courseware, "授课", ViewModel.Courseware_715_Click);
        }

        protected override void AddToolImage()
        {
            base.AddToolImage();

            this.pctLogo.SetImage(t => t.Image, GlobalVariant.Instance.ProductProject.Resource.core_main_logo);

            this.btnBookSelf.SetImage(t => t.NormalImage, GlobalVariant.Instance.ProductProject.Resource.core_main_learn_down);
            this.btnBookSelf.SetImage(t => t.PushedImage, GlobalVariant.Instance.ProductProject.Resource.core_main_learn_up);
            this.btnBookSelf.SetImage(t => t.HoverImage, GlobalVariant.Instance.ProductProject.Resource.core_main_learn_over);
            this.btnBookSelf.SetImage(t => t.SelectedImage, GlobalVariant.Instance.ProductProject.Resource.core_main_learn_up);
            this.btnBookSelf.Size = new Size(156, 82);

            this.btnShop.SetImage(t => t.NormalImage, GlobalVariant.Instance.ProductProject.Resource.core_main_shop_down);
            this.btnShop.SetImage(t => t.PushedImage, GlobalVariant.Instance.ProductProject.Resource.core_main_shop_up);
            this.btnShop.SetImage(t => t.HoverImage, GlobalVariant.Instance.ProductProject.Resource.core_main_shop_over);
            this.btnShop.SetImage(t => t.SelectedImage, GlobalVariant.Instance.ProductProject.Resource.core_main_shop_up);
            this.btnShop.Size = new Size(156, 82);

            this.btnCoursewareList.SetImage(t => t.NormalImage, GlobalVariant.Instance.ProductProject.Resource.core_main_lesson_down);
            this.btnCoursewareList.SetImage(t => t.PushedImage, GlobalVariant.Instance.ProductProject.Resource.core_main_lesson_up);
            this.btnCoursewareList.SetImage(t => t.HoverImage, GlobalVariant.Instance.ProductProject.Resource.core_main_lesson_over);
            this.btnCoursewareList.SetImage(t => t.SelectedImage, GlobalVariant.Instance.ProductProject.Resource.core_main_lesson_up);
            this.btnCoursewareList.Size = new Size(156, 82);

            this.btnHomework.SetImage(t => t.NormalImage, ImageResource.core_main_homework_up);
            this.btnHomework.SetImage(t => t.PushedImage, ImageResource.core_main_homework_up);
            this.btnHomework.SetImage(t => t.HoverImage, ImageResource.core_main_homework_over);
            this.btnHomework.SetImage(t => t.SelectedImage, ImageResource.core_main_homework_over);

            this.btnClass.SetImage(t => t.NormalImage, GlobalVariant.Instance.ProductProject.Resource.core_main_class_up);
            this.btnClass.SetImage(t => t.PushedImage, GlobalVariant.Instance.ProductProject.Resource.core_main_class_up);
            this.btnClass.SetImage(t => t.HoverImage, GlobalVariant.Instance.ProductProject.Resource.core_main_class_over);
            this.btnClass.SetImage(t => t.SelectedImage, GlobalVariant.Instance.ProductProject.Resource.core_main_class_over);

            this.btnTuiJian.SetImage(t => t.NormalImage, GlobalVariant.Instance.ProductProject.Resource.core_main_recommend);
            this.btnTuiJian.SetImage(t => t.PushedImage, GlobalVariant.Instance.ProductProject.Resource.core_main_recommend);
            this.btnTuiJian.SetImage(t => t.HoverImage, GlobalVariant.Instance.ProductProject.Resource.core_main_recommend);
            this.btnTuiJian.SetImage(t => t.SelectedImage, GlobalVariant.Instance.ProductProject.Resource.core_main_recommend);

            this.pboxTuiJianIco.BackColor = Color.FromArgb(47, 47, 47);
            this.pboxTuiJianIco.SetImage(t => t.Image, ImageResource.core_main_recommendIco);

            SetTuiJianPointMethod();
        }

        /// <summary>
        /// 设置课程推荐的图标显示
        /// </summary>
        private void SetTuiJianPointMethod()
        {
            GlobalVariant.Instance.ProductProject.InvokeBranchMethodEx(this, "SetTuiJianPoint");
        }

        private void SetTuiJianPoint()
        {
        }

        private void SetTuiJianPoint_privano()
        {
            if (!this.btnAccount.Visible)
            {
                //隐藏个人账户按钮后，课程推荐的按钮自动向右移动
                this.btnTuiJian.Location = new Point(this.btnTuiJian.Location.X + 50, this.btnTuiJian.Location.Y);
                this.pboxTuiJianIco.Location = new Point(this.pboxTuiJianIco.Location.X + 50, this.pboxTuiJianIco.Location.Y);
            }
        }

        /// <summary>
        /// 重置ToolBar边框
        /// </summary>
        protected override Image GenerateBackgroundImage()
        {
            Image imageOriginalLeft = GlobalVariant.Instance.ProductProject.Resource.core_main_tool_left;
            Image imageConentMid = GlobalVariant.Instance.ProductProject.Resource.core_main_tool_mid;
            Panel panelTool = this.pnlTool;
            int repeatX = (panelTool.Width - imageConentMid.Width) / 2;
            int repeatY = panelTool.Height;
            if (repeatX < 0)
            {
                return null;
            }
            Image imageOverright = imageOriginalLeft.GenrateLayoutImage(repeatX, repeatY, panelTool.BackColor, ImageLayout.Tile);

            Image imageOverleft = imageOriginalLeft.GenrateLayoutImage(repeatX, repeatY, panelTool.BackColor, ImageLayout.Tile);

            Size size = new Size(panelTool.Width, panelTool.Height);
            Bitmap bmpBackLayout = new Bitmap(size.Width, size.Height);
            Graphics g = Graphics.FromImage(bmpBackLayout);
            g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
            g.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.HighQuality;

            //左
            g.DrawImage(imageOverright, new Rectangle(new Point(0, 0), imageOverright.Size),
                    new Rectangle(new Point(0, 0), imageOverright.Size), GraphicsUnit.Pixel);

            //中
            g.DrawImage(imageConentMid, new Rectangle(new Point(repeatX, 0), imageConentMid.Size),
                    new Rectangle(new Point(0, 0), imageConentMid.Size), GraphicsUnit.Pixel);

            //右
            g.DrawImage(imageOverleft, new Rectangle(new Point(imageConentMid.Width + repeatX, 0), imageOverleft.Size),
                    new Rectangle(new Point(0, 0), imageOverleft.Size), GraphicsUnit.Pixel);

            g.Dispose();
            imageOriginalLeft.Dispose();
            imageConentMid.Dispose();
            imageOverright.Dispose();
            imageOverleft.Dispose();
            return bmpBackLayout;
        }

        protected override void AdjustLogoLocation()
        {
            int locationX = 68;
            int locationY = this.pctLogo.Location.Y;
            this.pctLogo.Location = new Point(locationX, locationY);
        }

        protected override void AdjustTitieLocation()
        {
            var locationX = (this.pnlTitle.Width - this.pctTitle.Width) / 2;
            var locationY = 9;
            this.pctTitle.Location = new Point(locationX - 20, locationY);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            pnlTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)pctNetwork).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pctTitle).BeginInit();
            pnlTool.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)pctLogo).BeginInit();
            ((System.ComponentModel.ISupportInitialize)btnFeedBack).BeginInit();
            SuspendLayout();
            // 
            // Form715_aldadex
            // 
            AutoScaleDimensions = new SizeF(6F, 12F);
            
            ClientSize = new Size(1024, 756);
            
            Name = "Form715_aldadex";

            this.Controls.SetChildIndex(this.pnlTitle, 0);
            this.Controls.SetChildIndex(this.pnlContent, 0);
            this.Controls.SetChildIndex(this.pnlTool, 0);
            this.pnlTitle.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)pctNetwork).EndInit();
            ((System.ComponentModel.ISupportInitialize)pctTitle).EndInit();
            this.pnlTool.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)pctLogo).EndInit();
            ((System.ComponentModel.ISupportInitialize)btnFeedBack).EndInit();
            ResumeLayout(false);
        }

        #endregion
    }
}
