/*
 * Customises a Form715 subclass with its own tool panel. It assigns button images and sizes,
 * builds the tool panel background from a tiled side image and a centre image, and pins the logo
 * to a fixed x position. Unlike the sibling subclasses, it does not override the title image.
 * GenerateBackgroundImage reads pnlTool's current Width and Height, so its result depends on the
 * panel's size at the moment it is called.
 */
using DorlaTo.Common.Controls.CustomButton;
using DorlaTo.Common.Global;
using System.Drawing;
using System.Windows.Forms;
using DorlaTo.Common.Res;
using DorlaTo.Common.Controls;
using System.Drawing.Imaging;
using DorlaTo.Common.Extension;
using DorlaTo.Common.CharHelper;

namespace DorlaTo.Core.View
{
    public class Form715_peldara : Form715
    {
        /// <summary>
        /// 添加工具面板图片
        /// </summary>
        protected override void AddToolImage()
        {
            pctLogo.SetImage(t => t.Image, ImageResource.core_main_logo);
            btnBookSelf.SetImage(t => t.NormalImage, ImageResource.core_main_learn_down);
            btnBookSelf.SetImage(t => t.PushedImage, ImageResource.core_main_learn_up);
            btnBookSelf.SetImage(t => t.HoverImage, ImageResource.core_main_learn_over);
            btnBookSelf.SetImage(t => t.SelectedImage, ImageResource.core_main_learn_up);
            // Three buttons get a fixed 156x82 size; btnHomework and btnClass keep whatever size
            // they already have.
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

            // For these two buttons, Normal and Pushed use the _up image and Hover and Selected
            // use the _over image, which reverses the mapping used for the first three buttons.
            btnHomework.SetImage(t => t.NormalImage, ImageResource.core_main_homework_up);
            btnHomework.SetImage(t => t.PushedImage, ImageResource.core_main_homework_up);
            btnHomework.SetImage(t => t.HoverImage, ImageResource.core_main_homework_over);
            btnHomework.SetImage(t => t.SelectedImage, ImageResource.core_main_homework_over);

            btnClass.SetImage(t => t.NormalImage, ImageResource.core_main_class_up);
            btnClass.SetImage(t => t.PushedImage, ImageResource.core_main_class_up);
            btnClass.SetImage(t => t.HoverImage, ImageResource.core_main_class_over);
            btnClass.SetImage(t => t.SelectedImage, ImageResource.core_main_class_over);

        }
        /// <summary>
        /// 重新生成实例背景图
        /// </summary>
        /// <returns></returns>
        protected override Image GenerateBackgroundImage()
        {

            Image left = ImageResource.core_main_tool_left;
            Image mid = ImageResource.core_main_tool_mid;
            Panel panel = this.pnlTool;

            // Each side is half of the width the centre image leaves over. For example, a
            // 1020-wide panel with a 400-wide centre gives 310 on each side; if the remainder is
            // odd, the last pixel column is left unpainted.
            int width = (panel.Width - mid.Width) / 2;
            int height = panel.Height;

            // A panel narrower than the centre image yields null instead of a background, so
            // callers must handle a null image.
            if (width < 0)
                return null;

            Image leftSrc = ImageHelper.GenrateLayoutImage(left, width, height, panel.BackColor, ImageLayout.Tile);
            // Both side strips are tiled from the same left image at width by height.
            Image rightSrc = ImageHelper.GenrateLayoutImage(left, width, height, panel.BackColor, ImageLayout.Tile);

            Size bmpSize = new Size(panel.Width, panel.Height);

            Image bmp = new Bitmap(bmpSize.Width, bmpSize.Height);
            Graphics graphic = Graphics.FromImage(bmp);
            graphic.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
            graphic.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.HighQuality;
            graphic.DrawImage(leftSrc, new Rectangle(new Point(0, 0), leftSrc.Size), new Rectangle(new Point(0, 0), leftSrc.Size), GraphicsUnit.Pixel);
            graphic.DrawImage(mid, new Rectangle(new Point(width, 0), mid.Size), new Rectangle(new Point(0, 0), mid.Size), GraphicsUnit.Pixel);
            // The right strip starts at width + mid.Width, directly after the centre; for example,
            // 310 + 400 = 710.
            graphic.DrawImage(rightSrc, new Rectangle(new Point(mid.Width + width, 0), rightSrc.Size), new Rectangle(new Point(0, 0), rightSrc.Size), GraphicsUnit.Pixel);
            graphic.Dispose();
            // Source images are disposed once drawn; only bmp survives, and ownership passes to
            // the caller.
            left.Dispose();
            mid.Dispose();
            leftSrc.Dispose();
            rightSrc.Dispose();
            return bmp;
        }
        protected override void AdjustLogoLocation()
        {
            // The x position is fixed at 68 regardless of panel width, while the existing y is
            // kept.
            int x = 68;
            int y = pctLogo.Location.Y;
            pctLogo.Location = new Point(x, y);
        }
    }
}
