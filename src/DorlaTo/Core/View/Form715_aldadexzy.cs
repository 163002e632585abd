/*
 * Turns the shared Form715 main window into a variant with an extra cloud button on the tool
 * panel. The constructor wires that button to the Cloud command. The overrides of Form715's hooks
 * register the other command IDs against ViewModel handlers, replace the toolbar images, paint the
 * tool panel background from left and middle tiles, and pin the logo and title. Buttons reach
 * their handlers through MyApp.CommandService, so the link between a button and its handler lives
 * in the registration call, not in a Click handler on this form.
 */
using System.Drawing;
using System.Windows.Forms;
using DorlaTo.Book.CustomControl;
using DorlaTo.Common;
using DorlaTo.Common.CharHelper;
using DorlaTo.Common.Controls.CustomButton;
using DorlaTo.Common.Extension;
using DorlaTo.Common.Global;
using DorlaTo.Common.Res;
using DorlaTo.Platform.Core.App;

namespace DorlaTo.Core.View
{
    /// <summary>
    /// 文宣专用
    /// </summary>
    public partial class Form715_aldadexzy : Form715
    {
        /// <summary>
        /// base() runs before InitializeComponent, so the designer code can add btnCloud to pnlTool
        /// and reorder controls it does not create itself.
        /// </summary>
        public Form715_aldadexzy()
            : base()
        {
            this.InitializeComponent();

            // btnCloud reuses the bookshelf's learn images in the same state mapping that
            // AddToolImage gives btnBookSelf. The 156x82 size replaces the designer's 61x77 so it
            // matches btnBookSelf, btnShop and btnCoursewareList.
            this.btnCloud.SetImage(t => t.NormalImage, GlobalVariant.Instance.ProductProject.Resource.core_main_learn_down);
            this.btnCloud.SetImage(t => t.PushedImage, GlobalVariant.Instance.ProductProject.Resource.core_main_learn_up);
            this.btnCloud.SetImage(t => t.HoverImage, GlobalVariant.Instance.ProductProject.Resource.core_main_learn_over);
            this.btnCloud.SetImage(t => t.SelectedImage, GlobalVariant.Instance.ProductProject.Resource.core_main_learn_up);
            this.btnCloud.Size = new Size(156, 82);

            // Click is bound to the Cloud command here, and the call below links that ID to
            // Cloud_715_Click and btnCloud; this sits in the constructor, so the cloud command is
            // not among the IDs OnCommandRegister lists.
            MyApp.CommandService.BindingCommand(StandardCommands.AppNavigate.Cloud, this.btnCloud, "Click");

            ButtonExtension.RegisterTimeRecord(this.btnBookSelf, "btnCloud715");

            MyApp.CommandService.RegisterCommandID(
            StandardCommands.AppNavigate.Cloud,
            "云盘",
            this.ViewModel.Cloud_715_Click,
            this.btnCloud);

        }

        #region C.A.L 重写命令的注册

        /// <summary>
        /// Registers each command ID with a display label and a ViewModel handler. Where a toolbar
        /// button is passed as the last argument, the command is also tied to that control; entries
        /// such as feedback, settings and about get none. Several labels carry leading and trailing
        /// spaces, which become part of the text passed to the service.
        /// </summary>
        protected override void OnCommandRegister()
        {
            MyApp.CommandService.RegisterCommandID(
                StandardCommands.AppSet.SheZhiCaiDan,
                "设置菜单",
                this.ViewModel.SheZhiCaiDan_Click,
                this.btnSz);

            MyApp.CommandService.RegisterCommandID(
                StandardCommands.AppSet.FanKui,
                "  反 馈  ",
                this.ViewModel.FanKui_Click);

            MyApp.CommandService.RegisterCommandID(
                StandardCommands.AppSet.SheZhi,
                "  设 置  ",
                this.ViewModel.SheZhi_Click);

            MyApp.CommandService.RegisterCommandID(
                StandardCommands.AppSet.BangZhu,
                "  帮 助  ",
                this.ViewModel.BangZhu_Click);

            MyApp.CommandService.RegisterCommandID(
                StandardCommands.AppSet.OnlineUpdate,
                "  在线升级  ",
                this.ViewModel.OnlineUpdate_Click);

            MyApp.CommandService.RegisterCommandID(
                StandardCommands.AppSet.GuanYu,
                "  关 于  ",
                this.ViewModel.GuanYu_Click);
            MyApp.CommandService.RegisterCommandID(
                StandardCommands.AppSet.ZhuXiao,
                "  注 销  ",
                this.ViewModel.ZhuXiao_Click);
            MyApp.CommandService.RegisterCommandID(
                StandardCommands.AppNavigate.WoDeZhangHu,
                "账户",
                this.ViewModel.Account_715_Click);
            MyApp.CommandService.RegisterCommandID(
    StandardCommands.AppNavigate.XiaZai,
    "下载",
    this.ViewModel.Download_715_Click);
            MyApp.CommandService.RegisterCommandID(
                    StandardCommands.AppNavigate.XiaoXiZhongXin,
                    "消息",
                    this.ViewModel.Message_715_Click);
            MyApp.CommandService.RegisterCommandID(
                    StandardCommands.AppNavigate.GongJuXiang,
                    "工具",
                    this.ViewModel.Tool_715_Click);
            MyApp.CommandService.RegisterCommandID(
                    StandardCommands.AppNavigate.TuiJian,
                    "推荐",
                    this.ViewModel.TuiJian_715_Click);
            // The bookshelf command uses the aldadex-specific handler.
            MyApp.CommandService.RegisterCommandID(
                    StandardCommands.AppNavigate.JiaoXueZiYuan,
                    "书架",
                    this.ViewModel.aldadexBookSelf_715_Click, btnBookSelf);
            // Shop, courseware list, homework and class, like the bookshelf above, pass their
            // toolbar button, so each command is linked to the control whose images AddToolImage
            // sets.
            MyApp.CommandService.RegisterCommandID(StandardCommands.AppNavigate.YouKeShuCheng,
                    "书城",
                    this.ViewModel.Shop_715_Click, btnShop);
            MyApp.CommandService.RegisterCommandID(
                    StandardCommands.AppNavigate.CoursewareList, "课件列表",
                    this.ViewModel.CoursewareList_715_Click, btnCoursewareList);
            MyApp.CommandService.RegisterCommandID(
                    StandardCommands.AppNavigate.ZuoYeGuanLi,
                    "作业",
                    this.ViewModel.Homework_715_Click, btnHomework);
            MyApp.CommandService.RegisterCommandID(
                    StandardCommands.AppNavigate.BanJiKongJian,
                    "班级",
                    this.ViewModel.Class_715_Click, btnClass);
            // From here on commands are registered without a control, so they are reached only by
            // ID through the command service.
            MyApp.CommandService.RegisterCommandID(
                    StandardCommands.AppNavigate.YueDuKongJian,
                    "电子课本",
                    this.ViewModel.YueDuKongJian_715_Click);
            MyApp.CommandService.RegisterCommandID(
                    StandardCommands.AppNavigate.ReaderXtz,
                    "习题集",
                    this.ViewModel.XTJ_715_Click);
            MyApp.CommandService.RegisterCommandID(
                    StandardCommands.AppNavigate.WeiKeTang,
                    "视频课堂",
                    this.ViewModel.WeiKeTang_715_Click);
            MyApp.CommandService.RegisterCommandID(
                    StandardCommands.AppNavigate.SXMove,
                    "尚学动漫",
                    this.ViewModel.SXMove715_Click);
            MyApp.CommandService.RegisterCommandID(
                    StandardCommands.AppNavigate.MbookOpen,
                    "多媒体书",
                    this.ViewModel.MbookOpen_Click);
            MyApp.CommandService.RegisterCommandID(
                    StandardCommands.AppNavigate.Teach,
                    "课件编辑器",
                    this.ViewModel.Teach_715_Click);
            MyApp.CommandService.RegisterCommandID(
                    StandardCommands.AppNavigate.Courseware,
                    "授课",
                    this.ViewModel.Courseware_715_Click);
        }
        #endregion
        #region C.A.L 添加图片资源

        protected override void AddToolImage()
        {
            // The base runs first, so every image set below overrides whatever the base assigned
            // to the same logo and buttons.
            base.AddToolImage();

            this.pctLogo.SetImage(t => t.Image, GlobalVariant.Instance.ProductProject.Resource.core_main_logo);

            // For the bookshelf, shop and courseware-list buttons, the normal state uses the down
            // image and both pushed and selected use the up image; each is then resized to 156x82.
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

            // Homework takes its images from the shared ImageResource rather than the product
            // resource. Like class, it shows the up image when normal or pushed and the over image
            // when hovered or selected; neither is resized here.
            this.btnHomework.SetImage(t => t.NormalImage, ImageResource.core_main_homework_up);
            this.btnHomework.SetImage(t => t.PushedImage, ImageResource.core_main_homework_up);
            this.btnHomework.SetImage(t => t.HoverImage, ImageResource.core_main_homework_over);
            this.btnHomework.SetImage(t => t.SelectedImage, ImageResource.core_main_homework_over);

            this.btnClass.SetImage(t => t.NormalImage, GlobalVariant.Instance.ProductProject.Resource.core_main_class_up);
            this.btnClass.SetImage(t => t.PushedImage, GlobalVariant.Instance.ProductProject.Resource.core_main_class_up);
            this.btnClass.SetImage(t => t.HoverImage, GlobalVariant.Instance.ProductProject.Resource.core_main_class_over);
            this.btnClass.SetImage(t => t.SelectedImage, GlobalVariant.Instance.ProductProject.Resource.core_main_class_over);

            // All four states of the recommend button use one image, so it shows no change on
            // hover, press or selection.
            this.btnTuiJian.SetImage(t => t.NormalImage, GlobalVariant.Instance.ProductProject.Resource.core_main_recommend);
            this.btnTuiJian.SetImage(t => t.PushedImage, GlobalVariant.Instance.ProductProject.Resource.core_main_recommend);
            this.btnTuiJian.SetImage(t => t.HoverImage, GlobalVariant.Instance.ProductProject.Resource.core_main_recommend);
            this.btnTuiJian.SetImage(t => t.SelectedImage, GlobalVariant.Instance.ProductProject.Resource.core_main_recommend);


            //推荐资源替换
            this.pboxTuiJianIco.BackColor = Color.FromArgb(47, 47, 47);
            this.pboxTuiJianIco.SetImage(t => t.Image, ImageResource.core_main_recommendIco);
            // Positioning runs last, so it starts from the locations in place once images and
            // sizes are set.
            SetTuiJianPointMethod();
        }

        /// <summary>
        /// The target is found by the name string passed to InvokeBranchMethodEx, so
        /// SetTuiJianPoint and SetTuiJianPoint_privano have no direct callers in this form, and
        /// renaming them changes what the lookup can find.
        /// </summary>
        private void SetTuiJianPointMethod()
        {
            GlobalVariant.Instance.ProductProject.InvokeBranchMethodEx(this, "SetTuiJianPoint");
        }

        /// <summary>
        /// Leaves the recommend button and its icon where they are.
        /// </summary>
        private void SetTuiJianPoint()
        {
        }

        /// <summary>
        /// When the account button is hidden, shifts the recommend button and its icon right by 50
        /// pixels together so they stay aligned; from X 800 both move to 850. Each further call
        /// adds another 50.
        /// </summary>
        private void SetTuiJianPoint_privano()
        {
            if (!this.btnAccount.Visible)
            {
                this.btnTuiJian.Location = new Point(this.btnTuiJian.Location.X + 50, this.btnTuiJian.Location.Y);
                this.pboxTuiJianIco.Location = new Point(this.pboxTuiJianIco.Location.X + 50, this.pboxTuiJianIco.Location.Y);
            }
        }
        #endregion


        #region C.A.L 自绘背景

        /// <summary>
        /// Builds the tool panel background as a bitmap the size of pnlTool: a tiled left strip on
        /// each side with the middle image between them at its own size.
        /// </summary>
        protected override Image GenerateBackgroundImage()
        {
            Image image = GlobalVariant.Instance.ProductProject.Resource.core_main_tool_left;
            Image imageMid = GlobalVariant.Instance.ProductProject.Resource.core_main_tool_mid;
            Panel panelTool = this.pnlTool;

            // Each side strip gets half the width left after the middle image. With a 1024-pixel
            // panel and a 300-pixel middle, singleWidth is 362 and the middle starts at X 362.
            // Integer division drops a pixel on odd remainders, so a 1025-pixel panel leaves its
            // last column unpainted.
            int singleWidth = (panelTool.Width - imageMid.Width) / 2;
            int singleHeight = (panelTool.Height);

            // A panel narrower than the middle image gives a negative width, and null is returned
            // instead of a background.
            if (singleWidth < 0)
            {
                return null;
            }

            // The left tile is laid out as a tile fill of singleWidth by the panel height over the
            // panel's back color.
            Image imaleft = ImageHelper.GenrateLayoutImage(image, singleWidth, singleHeight, panelTool.BackColor, ImageLayout.Tile);
            Image imageRight = ImageHelper.GenrateLayoutImage(image, singleWidth, singleHeight, panelTool.BackColor, ImageLayout.Tile);

            Size size = new Size(panelTool.Width, panelTool.Height);

            Bitmap bitmap = new Bitmap(size.Width, size.Height);
            Graphics g = Graphics.FromImage(bitmap);
            g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
            g.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.HighQuality;

            // The same left strip is drawn at X 0 and again at singleWidth plus the middle width,
            // so both sides share one tiled image. The middle is drawn unscaled, so any part
            // taller than the panel is clipped by the bitmap.
            g.DrawImage(imaleft, new Rectangle(new Point(0, 0), imaleft.Size), new Rectangle(new Point(0, 0), imaleft.Size), GraphicsUnit.Pixel);
            g.DrawImage(imageMid, new Rectangle(new Point(singleWidth, 0), imageMid.Size), new Rectangle(new Point(0, 0), imageMid.Size), GraphicsUnit.Pixel);
            g.DrawImage(imaleft, new Rectangle(new Point(imageMid.Width + singleWidth, 0), imaleft.Size), new Rectangle(new Point(0, 0), imaleft.Size), GraphicsUnit.Pixel);
            // The Graphics and the source and strip images are disposed before returning; only the
            // new bitmap leaves the method, and the caller owns it.
            g.Dispose();
            image.Dispose();
            imageMid.Dispose();
            imaleft.Dispose();
            imageRight.Dispose();

            return bitmap;
        }
        #endregion

        #region C.A.L 调整LOGO的位置

        /// <summary>
        /// Pins the logo at X 68 and keeps its current Y; unlike Form715_caldario, it leaves the
        /// logo size unchanged.
        /// </summary>
        protected override void AdjustLogoLocation()
        {
            int x = 68;
            int y = this.pctLogo.Location.Y;
            this.pctLogo.Location = new Point(x, y);
        }
        #endregion

        #region C.A.L 调整工具栏的位置

        /// <summary>
        /// Centres the title picture across pnlTitle, then moves it 20 pixels left at a fixed Y of
        /// 9. With a 1024-pixel panel and a 400-pixel title, x is 312 and the title lands at 292.
        /// </summary>
        protected override void AdjustTitieLocation()
        {
            int x = (this.pnlTitle.Width - this.pctTitle.Width) / 2;
            int y = 9;
            this.pctTitle.Location = new Point(x - 20, y);
        }
        #endregion

    }
}
