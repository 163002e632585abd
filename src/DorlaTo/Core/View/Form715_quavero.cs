/*
 * Customizes the main window for one product branch. OnCommandRegister links command IDs to
 * display texts, ViewModel handlers and, for some, toolbar buttons. SetBranchResource hides
 * several toolbar controls. AddToolImage gives each button its state images from the product
 * resources, then calls the branch-specific positioning of the TuiJian button by name.
 * GenerateBackgroundImage builds the toolbar background from a tiled left image and a centred
 * middle image. AdjustLogoLocation and AdjustTitieLocation place the logo and the title picture.
 */
using System.Drawing;
using System.Windows.Forms;
using DorlaTo.Platform.Core.Command;
using DorlaTo.Platform.Core.App;
using DorlaTo.Common.Extension;
using System.Linq.Expressions;
using DorlaTo.Common;
using DorlaTo.Common.Res;
using DorlaTo.Common.CharHelper;
using DorlaTo.Common.Global;

namespace DorlaTo.Core.View
{
    public partial class Form715_quavero : Form715
    {
        public Form715_quavero()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Each registration pairs a command ID with a display text and a ViewModel handler. The
        /// six calls that also pass a control (btnSz, btnShop, btnCoursewareList, btnHomework,
        /// btnClass, btnBookSelf) tie that control to the command as well.
        /// </summary>
        protected override void OnCommandRegister()
        {
            MyApp.CommandService.RegisterCommandID(StandardCommands.AppSet.SheZhiCaiDan, "设置菜单", ViewModel.SheZhiCaiDan_Click, btnSz);
            MyApp.CommandService.RegisterCommandID(StandardCommands.AppSet.FanKui, "  反 馈  ", ViewModel.FanKui_Click);
            MyApp.CommandService.RegisterCommandID(StandardCommands.AppSet.SheZhi, "  设 置  ", ViewModel.SheZhi_Click);
            MyApp.CommandService.RegisterCommandID(StandardCommands.AppSet.BangZhu, "  帮 助  ", ViewModel.BangZhu_Click);
            MyApp.CommandService.RegisterCommandID(StandardCommands.AppSet.OnlineUpdate, "  在线升级  ", ViewModel.OnlineUpdate_Click);
            MyApp.CommandService.RegisterCommandID(StandardCommands.AppSet.GuanYu, "  关 于  ", ViewModel.GuanYu_Click);
            MyApp.CommandService.RegisterCommandID(StandardCommands.AppSet.ZhuXiao, "  注 销  ", ViewModel.ZhuXiao_Click);
            MyApp.CommandService.RegisterCommandID(StandardCommands.AppNavigate.WoDeZhangHu, "账户", ViewModel.Account_715_Click);
            MyApp.CommandService.RegisterCommandID(StandardCommands.AppNavigate.XiaZai, "下载", ViewModel.Download_715_Click);
            MyApp.CommandService.RegisterCommandID(StandardCommands.AppNavigate.XiaoXiZhongXin, "消息", ViewModel.Message_715_Click);
            MyApp.CommandService.RegisterCommandID(StandardCommands.AppNavigate.GongJuXiang, "工具", ViewModel.Tool_715_Click);
            MyApp.CommandService.RegisterCommandID(StandardCommands.AppNavigate.TuiJian, "推荐", ViewModel.TuiJian_715_Click);
            MyApp.CommandService.RegisterCommandID(StandardCommands.AppNavigate.YouKeShuCheng, "书城", ViewModel.Shop_715_Click, btnShop);
            MyApp.CommandService.RegisterCommandID(StandardCommands.AppNavigate.CoursewareList, "课件列表", ViewModel.CoursewareList_715_Click, btnCoursewareList);
            MyApp.CommandService.RegisterCommandID(StandardCommands.AppNavigate.ZuoYeGuanLi, "作业", ViewModel.Homework_715_Click, btnHomework);
            MyApp.CommandService.RegisterCommandID(StandardCommands.AppNavigate.BanJiKongJian, "班级", ViewModel.Class_715_Click, btnClass);
            MyApp.CommandService.RegisterCommandID(StandardCommands.AppNavigate.YueDuKongJian, "电子课本", ViewModel.YueDuKongJian_715_Click);
            MyApp.CommandService.RegisterCommandID(StandardCommands.AppNavigate.ReaderXtz, "习题集", ViewModel.XTJ_715_Click);
            MyApp.CommandService.RegisterCommandID(StandardCommands.AppNavigate.WeiKeTang, "视频课堂", ViewModel.WeiKeTang_715_Click);
            MyApp.CommandService.RegisterCommandID(StandardCommands.AppNavigate.SXMove, "尚学动漫", ViewModel.SXMove715_Click);
            MyApp.CommandService.RegisterCommandID(StandardCommands.AppNavigate.MbookOpen, "多媒体书", ViewModel.MbookOpen_Click);
            MyApp.CommandService.RegisterCommandID(StandardCommands.AppNavigate.Teach, "课件编辑器", ViewModel.Teach_715_Click);
            MyApp.CommandService.RegisterCommandID(StandardCommands.AppNavigate.Courseware, "授课", ViewModel.Courseware_715_Click);
            MyApp.CommandService.RegisterCommandID(StandardCommands.AppNavigate.JiaoXueZiYuan, "书架", ViewModel.BookSelf_715_Click, btnBookSelf);
        }

        /// <summary>
        /// The base setup runs first, so the hiding below overrides whatever visibility the base
        /// gave these controls.
        /// </summary>
        protected override void SetBranchResource()
        {
            base.SetBranchResource();
            btnTuiJian.Visible = false;
            btnMessage.Visible = false;
            btnFeedBack.Visible = false;
            pboxTuiJianIco.Visible = false;
            btnAccount.Visible = false;
         }

        /// <summary>
        /// For btnBookSelf, btnShop and btnCoursewareList, the normal image is the _down resource,
        /// while the pushed and selected images are both the _up resource.
        /// </summary>
        protected override void AddToolImage()
        {
            pctLogo.SetImage(t => t.Image, GlobalVariant.Instance.ProductProject.Resource.core_main_logo);
            btnBookSelf.SetImage(t => t.NormalImage, GlobalVariant.Instance.ProductProject.Resource.core_main_learn_down);
            btnBookSelf.SetImage(t => t.PushedImage, GlobalVariant.Instance.ProductProject.Resource.core_main_learn_up);
            btnBookSelf.SetImage(t => t.HoverImage, GlobalVariant.Instance.ProductProject.Resource.core_main_learn_over);
            btnBookSelf.SetImage(t => t.SelectedImage, GlobalVariant.Instance.ProductProject.Resource.core_main_learn_up);
            // Only these three buttons are resized to 156×82; btnHomework and btnClass keep their
            // designer size.
            btnBookSelf.Size = new System.Drawing.Size(156, 82);

            btnShop.SetImage(t => t.NormalImage, GlobalVariant.Instance.ProductProject.Resource.core_main_shop_down);
            btnShop.SetImage(t => t.PushedImage, GlobalVariant.Instance.ProductProject.Resource.core_main_shop_up);
            btnShop.SetImage(t => t.HoverImage, GlobalVariant.Instance.ProductProject.Resource.core_main_shop_over);
            btnShop.SetImage(t => t.SelectedImage, GlobalVariant.Instance.ProductProject.Resource.core_main_shop_up);
            btnShop.Size = new System.Drawing.Size(156, 82);

            btnCoursewareList.SetImage(t => t.NormalImage, GlobalVariant.Instance.ProductProject.Resource.core_main_lesson_down);
            btnCoursewareList.SetImage(t => t.PushedImage, GlobalVariant.Instance.ProductProject.Resource.core_main_lesson_up);
            btnCoursewareList.SetImage(t => t.HoverImage, GlobalVariant.Instance.ProductProject.Resource.core_main_lesson_over);
            btnCoursewareList.SetImage(t => t.SelectedImage, GlobalVariant.Instance.ProductProject.Resource.core_main_lesson_up);
            btnCoursewareList.Size = new System.Drawing.Size(156, 82);


            // The homework images come from ImageResource, not from the product project's
            // resources, so they are the same in every branch.
            btnHomework.SetImage(t => t.NormalImage, ImageResource.core_main_homework_up);
            btnHomework.SetImage(t => t.PushedImage, ImageResource.core_main_homework_up);
            btnHomework.SetImage(t => t.HoverImage, ImageResource.core_main_homework_over);
            btnHomework.SetImage(t => t.SelectedImage, ImageResource.core_main_homework_over);

            // For btnClass and btnHomework, the pushed image is the same as the normal one, and
            // the hover and selected images share the _over resource.
            btnClass.SetImage(t => t.NormalImage, GlobalVariant.Instance.ProductProject.Resource.core_main_class_up);
            btnClass.SetImage(t => t.PushedImage, GlobalVariant.Instance.ProductProject.Resource.core_main_class_up);
            btnClass.SetImage(t => t.HoverImage, GlobalVariant.Instance.ProductProject.Resource.core_main_class_over);
            btnClass.SetImage(t => t.SelectedImage, GlobalVariant.Instance.ProductProject.Resource.core_main_class_over);

            // btnTuiJian shows the same image in all four states.
            btnTuiJian.SetImage(t => t.NormalImage, GlobalVariant.Instance.ProductProject.Resource.core_main_recommend);
            btnTuiJian.SetImage(t => t.PushedImage, GlobalVariant.Instance.ProductProject.Resource.core_main_recommend);
            btnTuiJian.SetImage(t => t.HoverImage, GlobalVariant.Instance.ProductProject.Resource.core_main_recommend);
            btnTuiJian.SetImage(t => t.SelectedImage, GlobalVariant.Instance.ProductProject.Resource.core_main_recommend);
            pboxTuiJianIco.BackColor = System.Drawing.Color.FromArgb(47, 47, 47); ;
            pboxTuiJianIco.SetImage(t => t.Image, ImageResource.core_main_recommendIco);
            // This runs after all images are assigned, so any branch positioning starts from the
            // final button setup.
            SetTuiJianPointMethod();
        }

        private void SetTuiJianPointMethod()
        {
            // The branch method is passed by its name as a string. Renaming SetTuiJianPoint, or a
            // suffixed variant such as SetTuiJianPoint_privano, means this string must change with
            // it.
            GlobalVariant.Instance.ProductProject.InvokeBranchMethodEx(this, "SetTuiJianPoint");
        }

        /// <summary>
        /// This version does nothing, so a branch that resolves to it leaves btnTuiJian where the
        /// designer put it.
        /// </summary>
        private void SetTuiJianPoint()
        {
            //分支特殊定制；预留一个集合分支的方法；
        }

        //分支特殊定制
        private void SetTuiJianPoint_privano()
        {
            //当没有登录时，少了账户按钮，所以获取登录时，不适用一样的位置A
            if (!btnAccount.Visible)
            {
                // It shifts the button and its icon by the same 50 px so they stay aligned; for
                // example, X = 600 becomes 650. Each call shifts them again, so calling it twice
                // moves them 100 px.
                btnTuiJian.Location = new System.Drawing.Point(btnTuiJian.Location.X + 50, btnTuiJian.Location.Y);
                pboxTuiJianIco.Location = new System.Drawing.Point(pboxTuiJianIco.Location.X + 50, pboxTuiJianIco.Location.Y);
            }
        }

        /// <summary>
        /// It lays out three strips across pnlTool: a left strip, the middle image, and a right
        /// strip, with the middle image centred. The result is a new bitmap the size of the panel.
        /// </summary>
        protected override Image GenerateBackgroundImage()
        {
            Image imageLeft = GlobalVariant.Instance.ProductProject.Resource.core_main_tool_left;
            Image imageCenter = GlobalVariant.Instance.ProductProject.Resource.core_main_tool_mid;
            Panel panel = pnlTool;
            // Each side strip's width is half of the space the middle image leaves. For example, a
            // 1024-wide panel with a 400-wide middle gives 312. With an odd leftover, such as 1025
            // − 400, integer division gives 312, and the last pixel column is left undrawn.
            int width = (panel.Width - imageCenter.Width) / 2;
            int height = panel.Height;
            // When the panel is narrower than the middle image, no background is built and null is
            // returned.
            if (width < 0)
            {
                return null;
            }
            // The left strip tiles imageLeft over width × height and passes the panel's BackColor.
            Image l = ImageHelper.GenrateLayoutImage(imageLeft,
                                                     width,
                                                     height,
                                                     panel.BackColor,
                                                     ImageLayout.Tile);
            // The right strip is built the same way from imageLeft, so both side strips have
            // identical content.
            Image r = ImageHelper.GenrateLayoutImage(imageLeft,
                                                     width,
                                                     height,
                                                     panel.BackColor,
                                                     ImageLayout.Tile);
            Size zonesize = new Size(panel.Width, panel.Height);
            Bitmap bmp = new Bitmap(zonesize.Width, zonesize.Height);
            // The Graphics object is disposed before bmp is returned, so every draw is finished on
            // the bitmap.
            using (Graphics g = Graphics.FromImage(bmp))
            {
                //设置高质量插值法
                g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                //设置高质量,低速度呈现平滑程度
                g.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.HighQuality;
                g.DrawImage(l, new Rectangle(new Point(0, 0), l.Size),
                                new Rectangle(new Point(0, 0), l.Size),
                                GraphicsUnit.Pixel);
                // The middle image is drawn at its own size, starting right after the left strip.
                g.DrawImage(imageCenter, new Rectangle(new Point(width, 0), imageCenter.Size),
                                new Rectangle(new Point(0, 0), imageCenter.Size),
                                GraphicsUnit.Pixel);
                // The right strip starts at imageCenter.Width + width; in the 1024/400 example
                // that is 712, so it ends at 1024.
                g.DrawImage(r, new Rectangle(new Point(imageCenter.Width + width, 0), r.Size),
                                new Rectangle(new Point(0, 0), r.Size),
                                GraphicsUnit.Pixel);
            }
            imageLeft.Dispose();
            imageCenter.Dispose();
            // The intermediate strips are no longer needed once their pixels have been drawn into
            // bmp.
            l.Dispose();
            r.Dispose();
            return bmp;
        }

        protected override void AdjustLogoLocation()
        {
            // The logo gets a fixed left offset of 68 px and keeps its current vertical position.
            int x = 68;
            int y = pctLogo.Location.Y;
            pctLogo.Location = new System.Drawing.Point(x, y);
        }

        protected override void AdjustTitieLocation()
        {
            // This centres the title horizontally in pnlTitle and then moves it 20 px left. For
            // example, a 1024-wide panel and a 200-wide title give 412, and the title is placed at
            // X = 392, Y = 9.
            int x = (pnlTitle.Width - pctTitle.Width) / 2;
            int y = 9;
            pctTitle.Location = new Point(x - 20, y);
        }
    }
}
