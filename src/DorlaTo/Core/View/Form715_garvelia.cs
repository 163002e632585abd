/*
 * Configures a variant of the main window. It registers settings and navigation commands with the
 * application command service, pairing each command ID with a label, a ViewModel handler and, for
 * some, a toolbar button. It also fills the toolbar buttons with product-specific artwork and
 * builds the tool panel's background from a tiled side strip and a centred middle image. The
 * remaining overrides place the logo and the title. After the artwork is set, the product project
 * is asked to run a named branch method on this form.
 */
using DorlaTo.Common.Extension;

namespace DorlaTo.Core.View
{
    /// <summary>
    /// 主界面
    /// </summary>
    public class Form715_garvelia : Form715
    {
        protected override void OnCommandRegister()
        {
            // The last argument is a toolbar button for the settings menu, bookshelf, shop,
            // courseware list, homework and class commands, and null for every other command. The
            // spaces inside labels such as "  设 置  " are part of the displayed text, so keep them
            // when editing.
            DorlaTo.Platform.Core.App.MyApp.CommandService.RegisterCommandID(
                DorlaTo.Common.StandardCommands.AppSet.SheZhiCaiDan,
                "设置菜单", new System.EventHandler<DorlaTo.Platform.Core.Command.CommandContextEventArgs>(ViewModel.SheZhiCaiDan_Click), btnSz);
            DorlaTo.Platform.Core.App.MyApp.CommandService.RegisterCommandID(
                DorlaTo.Common.StandardCommands.AppSet.FanKui,
                "  反 馈  ", new System.EventHandler<DorlaTo.Platform.Core.Command.CommandContextEventArgs>(ViewModel.FanKui_Click), null);
            DorlaTo.Platform.Core.App.MyApp.CommandService.RegisterCommandID(
                DorlaTo.Common.StandardCommands.AppSet.SheZhi,
                "  设 置  ", new System.EventHandler<DorlaTo.Platform.Core.Command.CommandContextEventArgs>(ViewModel.SheZhi_Click), null);
            DorlaTo.Platform.Core.App.MyApp.CommandService.RegisterCommandID(
                DorlaTo.Common.StandardCommands.AppSet.BangZhu,
                "  帮 助  ", new System.EventHandler<DorlaTo.Platform.Core.Command.CommandContextEventArgs>(ViewModel.BangZhu_Click), null);
            DorlaTo.Platform.Core.App.MyApp.CommandService.RegisterCommandID(
                DorlaTo.Common.StandardCommands.AppSet.OnlineUpdate,
                "  在线升级  ", new System.EventHandler<DorlaTo.Platform.Core.Command.CommandContextEventArgs>(ViewModel.OnlineUpdate_Click), null);
            DorlaTo.Platform.Core.App.MyApp.CommandService.RegisterCommandID(
                DorlaTo.Common.StandardCommands.AppSet.GuanYu,
                "  关 于  ", new System.EventHandler<DorlaTo.Platform.Core.Command.CommandContextEventArgs>(ViewModel.GuanYu_Click), null);
            DorlaTo.Platform.Core.App.MyApp.CommandService.RegisterCommandID(
                DorlaTo.Common.StandardCommands.AppSet.ZhuXiao,
                "  注 销  ", new System.EventHandler<DorlaTo.Platform.Core.Command.CommandContextEventArgs>(ViewModel.ZhuXiao_Click), null);
            DorlaTo.Platform.Core.App.MyApp.CommandService.RegisterCommandID(
                DorlaTo.Common.StandardCommands.AppNavigate.WoDeZhangHu,
                "账户", new System.EventHandler<DorlaTo.Platform.Core.Command.CommandContextEventArgs>(ViewModel.Account_715_Click), null);
            DorlaTo.Platform.Core.App.MyApp.CommandService.RegisterCommandID(
                DorlaTo.Common.StandardCommands.AppNavigate.XiaZai,
                "下载", new System.EventHandler<DorlaTo.Platform.Core.Command.CommandContextEventArgs>(ViewModel.Download_715_Click), null);
            DorlaTo.Platform.Core.App.MyApp.CommandService.RegisterCommandID(
                DorlaTo.Common.StandardCommands.AppNavigate.XiaoXiZhongXin,
                "消息", new System.EventHandler<DorlaTo.Platform.Core.Command.CommandContextEventArgs>(ViewModel.Message_715_Click), null);
            DorlaTo.Platform.Core.App.MyApp.CommandService.RegisterCommandID(
                DorlaTo.Common.StandardCommands.AppNavigate.GongJuXiang,
                "工具", new System.EventHandler<DorlaTo.Platform.Core.Command.CommandContextEventArgs>(ViewModel.Tool_715_Click), null);
            DorlaTo.Platform.Core.App.MyApp.CommandService.RegisterCommandID(
                DorlaTo.Common.StandardCommands.AppNavigate.TuiJian,
                "推荐", new System.EventHandler<DorlaTo.Platform.Core.Command.CommandContextEventArgs>(ViewModel.TuiJian_715_Click), null);
            DorlaTo.Platform.Core.App.MyApp.CommandService.RegisterCommandID(
                DorlaTo.Common.StandardCommands.AppNavigate.JiaoXueZiYuan,
                "书架", new System.EventHandler<DorlaTo.Platform.Core.Command.CommandContextEventArgs>(this.ViewModel.BookSelf_715_Click), btnBookSelf);
            DorlaTo.Platform.Core.App.MyApp.CommandService.RegisterCommandID(
                DorlaTo.Common.StandardCommands.AppNavigate.YouKeShuCheng,
                "书城", new System.EventHandler<DorlaTo.Platform.Core.Command.CommandContextEventArgs>(ViewModel.Shop_715_Click), btnShop);
            DorlaTo.Platform.Core.App.MyApp.CommandService.RegisterCommandID(
                DorlaTo.Common.StandardCommands.AppNavigate.CoursewareList, 
                "课件列表", new System.EventHandler<DorlaTo.Platform.Core.Command.CommandContextEventArgs>(ViewModel.CoursewareList_715_Click), btnCoursewareList);
            DorlaTo.Platform.Core.App.MyApp.CommandService.RegisterCommandID(
                DorlaTo.Common.StandardCommands.AppNavigate.ZuoYeGuanLi,
                "作业", new System.EventHandler<DorlaTo.Platform.Core.Command.CommandContextEventArgs>(ViewModel.Homework_715_Click), btnHomework);
            // The class entry is wired to ViewModel.Garvelia rather than to a handler ending in
            // _715_Click like its neighbours.
            DorlaTo.Platform.Core.App.MyApp.CommandService.RegisterCommandID(
                DorlaTo.Common.StandardCommands.AppNavigate.BanJiKongJian, 
                "班级", new System.EventHandler<DorlaTo.Platform.Core.Command.CommandContextEventArgs>(ViewModel.Garvelia), btnClass);
            DorlaTo.Platform.Core.App.MyApp.CommandService.RegisterCommandID(
                DorlaTo.Common.StandardCommands.AppNavigate.YueDuKongJian,
                "电子课本", new System.EventHandler<DorlaTo.Platform.Core.Command.CommandContextEventArgs>(ViewModel.YueDuKongJian_715_Click), null);
            DorlaTo.Platform.Core.App.MyApp.CommandService.RegisterCommandID(
                DorlaTo.Common.StandardCommands.AppNavigate.ReaderXtz,
                "习题集", new System.EventHandler<DorlaTo.Platform.Core.Command.CommandContextEventArgs>(ViewModel.XTJ_715_Click), null);
            DorlaTo.Platform.Core.App.MyApp.CommandService.RegisterCommandID(
                DorlaTo.Common.StandardCommands.AppNavigate.WeiKeTang,
                "视频课堂", new System.EventHandler<DorlaTo.Platform.Core.Command.CommandContextEventArgs>(ViewModel.WeiKeTang_715_Click), null);
            DorlaTo.Platform.Core.App.MyApp.CommandService.RegisterCommandID(
                DorlaTo.Common.StandardCommands.AppNavigate.SXMove,
                "尚学动漫", new System.EventHandler<DorlaTo.Platform.Core.Command.CommandContextEventArgs>(ViewModel.SXMove715_Click), null);
            DorlaTo.Platform.Core.App.MyApp.CommandService.RegisterCommandID(
                DorlaTo.Common.StandardCommands.AppNavigate.MbookOpen,
                "多媒体书", new System.EventHandler<DorlaTo.Platform.Core.Command.CommandContextEventArgs>(ViewModel.MbookOpen_Click), null);
            DorlaTo.Platform.Core.App.MyApp.CommandService.RegisterCommandID(
                DorlaTo.Common.StandardCommands.AppNavigate.Teach,
                "课件编辑器", new System.EventHandler<DorlaTo.Platform.Core.Command.CommandContextEventArgs>(ViewModel.Teach_715_Click), null);
            DorlaTo.Platform.Core.App.MyApp.CommandService.RegisterCommandID(
                DorlaTo.Common.StandardCommands.AppNavigate.Courseware,
                "授课", new System.EventHandler<DorlaTo.Platform.Core.Command.CommandContextEventArgs>(ViewModel.Courseware_715_Click), null);
        }

        protected override void AddToolImage()
        {
            // The base runs first, so any images it assigns are replaced by the ones set below.
            base.AddToolImage();
            pctLogo.SetImage(t => t.Image, DorlaTo.Common.Global.GlobalVariant.Instance.ProductProject.Resource.core_main_logo);

            // The bookshelf, shop and courseware-list buttons each get four state images from the
            // product project's resources and are then fixed at 156 by 82 pixels.
            btnBookSelf.SetImage(t => t.NormalImage, DorlaTo.Common.Global.GlobalVariant.Instance.ProductProject.Resource.core_main_learn_down);
            btnBookSelf.SetImage(t => t.PushedImage, DorlaTo.Common.Global.GlobalVariant.Instance.ProductProject.Resource.core_main_learn_up);
            btnBookSelf.SetImage(t => t.HoverImage, DorlaTo.Common.Global.GlobalVariant.Instance.ProductProject.Resource.core_main_learn_over);
            btnBookSelf.SetImage(t => t.SelectedImage, DorlaTo.Common.Global.GlobalVariant.Instance.ProductProject.Resource.core_main_learn_up);
            btnBookSelf.Size = new System.Drawing.Size(156, 82);

            btnShop.SetImage(t => t.NormalImage, DorlaTo.Common.Global.GlobalVariant.Instance.ProductProject.Resource.core_main_shop_down);
            btnShop.SetImage(t => t.PushedImage, DorlaTo.Common.Global.GlobalVariant.Instance.ProductProject.Resource.core_main_shop_up);
            btnShop.SetImage(t => t.HoverImage, DorlaTo.Common.Global.GlobalVariant.Instance.ProductProject.Resource.core_main_shop_over);
            btnShop.SetImage(t => t.SelectedImage, DorlaTo.Common.Global.GlobalVariant.Instance.ProductProject.Resource.core_main_shop_up);
            btnShop.Size = new System.Drawing.Size(156, 82);

            btnCoursewareList.SetImage(t => t.NormalImage, DorlaTo.Common.Global.GlobalVariant.Instance.ProductProject.Resource.core_main_lesson_down);
            btnCoursewareList.SetImage(t => t.PushedImage, DorlaTo.Common.Global.GlobalVariant.Instance.ProductProject.Resource.core_main_lesson_up);
            btnCoursewareList.SetImage(t => t.HoverImage, DorlaTo.Common.Global.GlobalVariant.Instance.ProductProject.Resource.core_main_lesson_over);
            btnCoursewareList.SetImage(t => t.SelectedImage, DorlaTo.Common.Global.GlobalVariant.Instance.ProductProject.Resource.core_main_lesson_up);
            btnCoursewareList.Size = new System.Drawing.Size(156, 82);

            // Homework takes its images from the shared ImageResource rather than the product
            // project and keeps its designer size.
            btnHomework.SetImage(t => t.NormalImage, DorlaTo.Common.Res.ImageResource.core_main_homework_up);
            btnHomework.SetImage(t => t.PushedImage, DorlaTo.Common.Res.ImageResource.core_main_homework_up);
            btnHomework.SetImage(t => t.HoverImage, DorlaTo.Common.Res.ImageResource.core_main_homework_over);
            btnHomework.SetImage(t => t.SelectedImage, DorlaTo.Common.Res.ImageResource.core_main_homework_over);

            btnClass.SetImage(t => t.NormalImage, DorlaTo.Common.Global.GlobalVariant.Instance.ProductProject.Resource.core_main_class_down);
            btnClass.SetImage(t => t.PushedImage, DorlaTo.Common.Global.GlobalVariant.Instance.ProductProject.Resource.core_main_class_up);
            btnClass.SetImage(t => t.HoverImage, DorlaTo.Common.Global.GlobalVariant.Instance.ProductProject.Resource.core_main_class_over);
            btnClass.SetImage(t => t.SelectedImage, DorlaTo.Common.Global.GlobalVariant.Instance.ProductProject.Resource.core_main_class_up);
            // The recommend button uses the same image for all four states, so it looks unchanged
            // on hover, press or selection.
            this.btnTuiJian.SetImage(t => t.NormalImage, DorlaTo.Common.Global.GlobalVariant.Instance.ProductProject.Resource.core_main_recommend);
            this.btnTuiJian.SetImage(t => t.PushedImage, DorlaTo.Common.Global.GlobalVariant.Instance.ProductProject.Resource.core_main_recommend);
            this.btnTuiJian.SetImage(t => t.HoverImage, DorlaTo.Common.Global.GlobalVariant.Instance.ProductProject.Resource.core_main_recommend);
            this.btnTuiJian.SetImage(t => t.SelectedImage, DorlaTo.Common.Global.GlobalVariant.Instance.ProductProject.Resource.core_main_recommend);
            this.pboxTuiJianIco.BackColor = System.Drawing.Color.FromArgb(47, 47, 47);
            this.pboxTuiJianIco.SetImage(t => t.Image, DorlaTo.Common.Res.ImageResource.core_main_recommendIco);
            // This runs last, after every toolbar image is in place.
            SetTuiJianPointMethod();
        }

        /// <summary>
        /// 调用分支方法在推荐上显示小红点
        /// </summary>
        private void SetTuiJianPointMethod()
        {
            // The target is named only by the string "SetTuiJianPoint", so the compiler cannot
            // check that it still matches a method after a rename.
            DorlaTo.Common.Global.GlobalVariant.Instance.ProductProject.InvokeBranchMethodEx(this, "SetTuiJianPoint");
        }

        private void SetTuiJianPoint()
        {

        }

        /// <summary>
        /// When the account button is hidden, the recommend button and its icon move right together
        /// by 50 pixels, which keeps the icon aligned with the button. For example, X 600 becomes
        /// 650. Each call shifts them again, so two calls move them 100 pixels.
        /// </summary>
        private void SetTuiJianPoint_privano()
        {
            if (!btnAccount.Visible)
            {
                btnTuiJian.Location = new System.Drawing.Point(btnTuiJian.Location.X + 50, btnTuiJian.Location.Y);
                pboxTuiJianIco.Location = new System.Drawing.Point(pboxTuiJianIco.Location.X + 50, pboxTuiJianIco.Location.Y);
            }
        }

        protected override System.Drawing.Image GenerateBackgroundImage()
        {
            System.Drawing.Image leftImg = DorlaTo.Common.Global.GlobalVariant.Instance.ProductProject.Resource.core_main_tool_left;
            System.Drawing.Image centerImg = DorlaTo.Common.Global.GlobalVariant.Instance.ProductProject.Resource.core_main_tool_mid;
            System.Windows.Forms.Panel p = this.pnlTool;
            // x2 is the width of each side strip, chosen so the middle image sits centred. For
            // example, a 1024-pixel panel with a 400-pixel middle image gives x2 = (1024 - 400) /
            // 2 = 312.
            int x2 = (p.Width - centerImg.Width) / 2;
            int height = p.Height;

            // A panel narrower than the middle image gives a negative x2, and the method returns
            // null instead of a background.
            if (x2 < 0)
            {
                return null;
            }
            // leftImg is tiled into an x2-wide strip at the panel's height, with the panel's
            // BackColor as the fill.
            System.Drawing.Image leftMid = DorlaTo.Common.CharHelper.ImageHelper.GenrateLayoutImage(leftImg,
                x2, height, p.BackColor, System.Windows.Forms.ImageLayout.Tile);
            System.Drawing.Image rightMid = DorlaTo.Common.CharHelper.ImageHelper.GenrateLayoutImage(leftImg,
                x2, height, p.BackColor, System.Windows.Forms.ImageLayout.Tile);

            System.Drawing.Size size = new System.Drawing.Size(p.Width, p.Height);
            // The canvas matches the panel size. Because x2 is rounded down, an odd leftover width
            // leaves the rightmost column unpainted. For example, width 1025 with a 400-pixel
            // middle paints columns 0 through 1023 only.
            System.Drawing.Bitmap bitmap = new System.Drawing.Bitmap(size.Width, size.Height);

            System.Drawing.Graphics graphics = System.Drawing.Graphics.FromImage(bitmap);
            graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
            graphics.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.HighQuality;

            graphics.DrawImage(leftMid,
                new System.Drawing.Rectangle(new System.Drawing.Point(0, 0), leftMid.Size),
                new System.Drawing.Rectangle(new System.Drawing.Point(0, 0), leftMid.Size),
                System.Drawing.GraphicsUnit.Pixel);

            // The middle image is drawn at full size starting at x2, so with the example above it
            // covers columns 312 to 711.
            graphics.DrawImage(centerImg,
                new System.Drawing.Rectangle(new System.Drawing.Point(x2, 0), centerImg.Size),
                new System.Drawing.Rectangle(new System.Drawing.Point(0, 0), centerImg.Size),
                System.Drawing.GraphicsUnit.Pixel);

            // The right side reuses the left strip, starting where the middle image ends (400 +
            // 312 = 712 in the example).
            graphics.DrawImage(leftMid,
                new System.Drawing.Rectangle(new System.Drawing.Point(centerImg.Width + x2, 0), leftMid.Size),
                new System.Drawing.Rectangle(new System.Drawing.Point(0, 0), leftMid.Size),
                System.Drawing.GraphicsUnit.Pixel);

            graphics.Dispose();
            leftImg.Dispose();
            centerImg.Dispose();
            leftMid.Dispose();
            rightMid.Dispose();
            // Only the helper images and the Graphics are disposed here; the returned bitmap stays
            // alive and belongs to the caller.
            return bitmap;
        }

        protected override void AdjustLogoLocation()
        {
            // The logo is pinned 68 pixels from the left and keeps its current vertical position.
            int x1 = 68;
            int y1 = pctLogo.Location.Y;
            pctLogo.Location = new System.Drawing.Point(x1, y1);
        }

        protected override void AdjustTitieLocation()
        {
            // The title is centred in the title panel, then moved 20 pixels left at a fixed Y of
            // 9. For example, a 1024-pixel panel and a 300-pixel title give (1024 - 300) / 2 =
            // 362, so the title lands at X 342.
            int x1 = (pnlTitle.Width - pctTitle.Width) / 2;
            int y1 = 9;
            pctTitle.Location = new System.Drawing.Point(x1 - 20, y1);
        }

        /// <summary>
        /// This designer layout sets the client size to 1024 by 756. Each SetChildIndex(…, 0) call
        /// brings its panel to the front of the z-order, so pnlTool, set last, ends up frontmost.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pctNetwork)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctTitle)).BeginInit();
            this.pnlTool.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pctLogo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnFeedBack)).BeginInit();
            this.SuspendLayout();
            // 
            // Form715_garvelia
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(1024, 756);
            this.Name = "Form715_garvelia";
            this.Controls.SetChildIndex(this.pnlTitle,
                0);
            this.Controls.SetChildIndex(this.pnlContent,
                0);
            this.Controls.SetChildIndex(this.pnlTool,
                0);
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
