/*
 * Tablet main-window variant that reuses the Form715 layout and changes only its look: the button
 * images and sizes, the tool-bar background and the logo position. It does this through three
 * overrides. AddToolImage assigns four state images to each tool button and resizes the first
 * three. GenerateBackgroundImage builds one bitmap the size of the tool panel from a centred
 * middle image flanked by two tiled side strips. AdjustLogoLocation pins the logo to a fixed x.
 */
using System.Drawing;
using System.Windows.Forms;
using DorlaTo.Common.Controls.CustomButton;
using DorlaTo.Common.Extension;
using DorlaTo.Common.Res;
using DorlaTo.Platform.Core.App;
using DorlaTo.Platform.Util;
using DorlaTo.Common.CharHelper;
using DorlaTo.Core.VModel;
using DorlaTo.Common.Global;

namespace DorlaTo.Core.View
{
    /// <summary>
    /// 课堂状态平板
    /// </summary>
    public partial class Form715_common2x : Form715
    {
        public Form715_common2x()
        {
            // Sets the form's client size to 1024 by 756.
            InitializeComponent();
        }

        /// <summary>
        /// 增加工具按键的图片
        /// </summary>
        protected override void AddToolImage()
        {
            // Each button gets normal, pushed, hover and selected images; the first three buttons
            // reuse the "up" image for both pushed and selected.
            pctLogo.SetImage(t => t.Image, ImageResource.core_main_logo);
            btnBookSelf.SetImage(t => t.NormalImage, ImageResource.core_main_learn_down);
            btnBookSelf.SetImage(t => t.PushedImage, ImageResource.core_main_learn_up);
            btnBookSelf.SetImage(t => t.HoverImage, ImageResource.core_main_learn_over);
            btnBookSelf.SetImage(t => t.SelectedImage, ImageResource.core_main_learn_up);
            // Only the book, shop and courseware buttons are resized to 156 by 82; the homework
            // and class buttons keep their current size.
            btnBookSelf.Size = new Size(156, 82);

            btnShop.SetImage(t => t.NormalImage, ImageResource.core_main_shop_down);
            btnShop.SetImage(t => t.PushedImage, ImageResource.core_main_shop_up);
            btnShop.SetImage(t => t.HoverImage, ImageResource.core_main_shop_over);
            btnShop.SetImage(t => t.SelectedImage, ImageResource.core_main_shop_up);
            btnShop.Size = new Size(156, 82);

            btnCoursewareList.SetImage(t => t.NormalImage, ImageResource.core_main_lesson_down);
            btnCoursewareList.SetImage(t => t.PushedImage, ImageResource.core_main_lesson_up);
            btnCoursewareList.SetImage(t => t.HoverImage, ImageResource.core_main_lesson_over);
            btnCoursewareList.SetImage(t => t.SelectedImage, ImageResource.core_main_lesson_up);
            btnCoursewareList.Size = new Size(156, 82);

            btnHomework.SetImage(t => t.NormalImage, ImageResource.core_main_homework_up);
            btnHomework.SetImage(t => t.PushedImage, ImageResource.core_main_homework_up);
            btnHomework.SetImage(t => t.HoverImage, ImageResource.core_main_homework_over);
            btnHomework.SetImage(t => t.SelectedImage, ImageResource.core_main_homework_over);

            btnClass.SetImage(t => t.NormalImage, ImageResource.core_main_class_up);
            btnClass.SetImage(t => t.PushedImage, ImageResource.core_main_class_up);
            btnClass.SetImage(t => t.HoverImage, ImageResource.core_main_class_over);
            btnClass.SetImage(t => t.SelectedImage, ImageResource.core_main_class_over);

            // The recommend button shows the same image in every state, so it does not change on
            // hover or press.
            btnTuiJian.SetImage(t => t.NormalImage, ImageResource.core_main_recommend);
            btnTuiJian.SetImage(t => t.PushedImage, ImageResource.core_main_recommend);
            btnTuiJian.SetImage(t => t.HoverImage, ImageResource.core_main_recommend);
            btnTuiJian.SetImage(t => t.SelectedImage, ImageResource.core_main_recommend);
            pboxTuiJianIco.BackColor=System.Drawing.Color.FromArgb(47,47,47);
            pboxTuiJianIco.SetImage(t => t.Image, ImageResource.core_main_recommendIco);
        }
        /// <summary>
        /// 生成工具栏的背景图片
        /// </summary>
        /// <returns></returns>
        protected override Image GenerateBackgroundImage()
        {
            Image imgLeft = ImageResource.core_main_tool_left;
            Image imgMid = ImageResource.core_main_tool_mid;

            Panel pnlToolAgent = pnlTool;
            // Each side strip is half of the panel width left over after the middle image, e.g.
            // panel 1024 and middle 400 give (1024-400)/2 = 312.
            int pnlLeftToolWidth = (pnlToolAgent.Width - imgMid.Width) / 2;
            int pnlLeftToolHeight = pnlToolAgent.Height;
            // If the panel is narrower than the middle image, no background is built and null is
            // returned.
            if (pnlLeftToolWidth < 0) return null;
            Image pnlToolLeftImage = imgLeft.GenrateLayoutImage(pnlLeftToolWidth, pnlLeftToolHeight,
                                                                                pnlToolAgent.BackColor,
                                                                                ImageLayout.Tile);
            // The right strip is tiled from the same left image as the left strip.
            Image pnlToolRightImage = imgLeft.GenrateLayoutImage(pnlLeftToolWidth, pnlLeftToolHeight,
                                                                                 pnlToolAgent.BackColor,
                                                                                 ImageLayout.Tile);

            var size = new Size(pnlToolAgent.Width, pnlToolAgent.Height);
            var newBackgroundImage = new Bitmap(size.Width, size.Height);
            var gForm = Graphics.FromImage(newBackgroundImage);
            gForm.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
            gForm.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.HighQuality;
            // Drawing order left, middle, right: with the numbers above, the pieces cover x 0–312,
            // 312–712 and 712–1024. An odd leftover pixel stays unpainted.
            gForm.DrawImage(pnlToolLeftImage,
                         new Rectangle(new Point(0, 0), pnlToolLeftImage.Size)
               , new Rectangle(new Point(0, 0), pnlToolLeftImage.Size), GraphicsUnit.Pixel);
            gForm.DrawImage(imgMid
                            , new Rectangle(new Point(pnlLeftToolWidth, 0), imgMid.Size)
               , new Rectangle(new Point(0, 0), imgMid.Size), GraphicsUnit.Pixel);
            gForm.DrawImage(pnlToolRightImage
                            , new Rectangle(new Point(imgMid.Width + pnlLeftToolWidth, 0), pnlToolLeftImage.Size)
               , new Rectangle(new Point(0, 0), pnlToolLeftImage.Size), GraphicsUnit.Pixel);
            // The graphics object and all intermediate images are disposed; only the new bitmap is
            // returned, and the caller owns it.
            gForm.Dispose();
            imgLeft.Dispose();
            imgMid.Dispose();
            pnlToolLeftImage.Dispose();
            pnlToolRightImage.Dispose();
            return newBackgroundImage;
        }

        #region Resize
        /// <summary>
        /// 调整logo的位置
        /// </summary>
        protected override void AdjustLogoLocation()
        {
            // The logo's x is fixed at 68 whatever the window width; its current y is kept.
            var x = 68;
            var y = pctLogo.Location.Y;
            pctLogo.Location = new Point(x, y);
        }
        #endregion

    }
}
