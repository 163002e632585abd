/*
 * Skins the selbevex edition of Form715. It sets the core logo and toolbar button images, gives
 * three buttons a fixed size, builds the toolbar background as a centred middle piece between two
 * tiled side strips, and moves the logo to a fixed x offset. GenerateBackgroundImage reads
 * pnlTool's width, height and back colour when it runs. The bitmap therefore matches the panel
 * only at the size it had then.
 */
using System.Windows.Forms;
using DorlaTo.Common.CharHelper;
using DorlaTo.Common.Extension;
using DorlaTo.Common.Res;
using System.Drawing;
using DorlaTo.Common;

namespace DorlaTo.Core.View {
    /// <summary>
    /// Uses the same toolbar images, button sizes, tiled toolbar background and logo offset as the
    /// zaldara edition.
    /// </summary>
    public class Form715_selbevex : Form715 {
        protected override void AddToolImage() {
            pctLogo.SetImage(t => t.Image, ImageResource.core_main_logo);
            btnBookSelf.SetImage(t => t.NormalImage, ImageResource.core_main_learn_down); ;
            btnBookSelf.SetImage(t => t.PushedImage, ImageResource.core_main_learn_up); ;
            btnBookSelf.SetImage(t => t.HoverImage, ImageResource.core_main_learn_over); ;
            btnBookSelf.SetImage(t => t.SelectedImage, ImageResource.core_main_learn_up);
            // Only the learn, shop and lesson buttons get an explicit 156 by 82 size. The homework
            // and class buttons keep their current size.
            btnBookSelf.Size = new Size(156, 82);

            btnShop.SetImage(t => t.NormalImage, ImageResource.core_main_shop_down); ;
            btnShop.SetImage(t => t.PushedImage, ImageResource.core_main_shop_up); ;
            btnShop.SetImage(t => t.HoverImage, ImageResource.core_main_shop_over); ;
            btnShop.SetImage(t => t.SelectedImage, ImageResource.core_main_shop_up);
            btnShop.Size = new Size(156, 82);

            btnCoursewareList.SetImage(t => t.NormalImage, ImageResource.core_main_lesson_down); ;
            btnCoursewareList.SetImage(t => t.PushedImage, ImageResource.core_main_lesson_up); ;
            btnCoursewareList.SetImage(t => t.HoverImage, ImageResource.core_main_lesson_over); ;
            btnCoursewareList.SetImage(t => t.SelectedImage, ImageResource.core_main_lesson_up);
            btnCoursewareList.Size = new Size(156, 82);

            // Homework and class use _up for both Normal and Pushed, and _over for both Hover and
            // Selected. A selected one therefore looks hovered, not pressed.
            btnHomework.SetImage(t => t.NormalImage, ImageResource.core_main_homework_up); ;
            btnHomework.SetImage(t => t.PushedImage, ImageResource.core_main_homework_up); ;
            btnHomework.SetImage(t => t.HoverImage, ImageResource.core_main_homework_over); ;
            btnHomework.SetImage(t => t.SelectedImage, ImageResource.core_main_homework_over); ;

            btnClass.SetImage(t => t.NormalImage, ImageResource.core_main_class_up); ;
            btnClass.SetImage(t => t.PushedImage, ImageResource.core_main_class_up); ;
            btnClass.SetImage(t => t.HoverImage, ImageResource.core_main_class_over);
            btnClass.SetImage(t => t.SelectedImage, ImageResource.core_main_class_over); ;

        }

        protected override Image GenerateBackgroundImage() {
            Image leftImage = ImageResource.core_main_tool_left;
            Image midImage = ImageResource.core_main_tool_mid;
            Panel p = pnlTool;
            // Each side strip gets half the leftover width, rounded down. With a 1000 px panel and
            // a 400 px middle piece this gives 300, so the strips cover 0 to 300 and 700 to 1000.
            // At 1001 px the width is still 300, and the last column stays transparent.
            int width = (p.Width - midImage.Width) / 2;
            int height = p.Height;
            // When the panel is narrower than the middle image, no bitmap is built and null is
            // returned.
            if (width < 0) return null;
            // Both strips are tiled from the same left tile at full panel height, with the panel's
            // back colour passed along.
            Image left = ImageHelper.GenrateLayoutImage(leftImage, width, height, p.BackColor, ImageLayout.Tile);
            Image right = ImageHelper.GenrateLayoutImage(leftImage, width, height, p.BackColor, ImageLayout.Tile);

            Size size = new Size(p.Width, p.Height);
            Image result = new Bitmap(size.Width, size.Height);
            Graphics g = Graphics.FromImage(result);
            g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
            g.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.HighQuality;
            // Source and destination rectangles have equal sizes, so each piece is copied one to
            // one. The middle image keeps its own height.
            g.DrawImage(left, new Rectangle(new Point(0, 0), left.Size),
                new Rectangle(new Point(0, 0), left.Size), GraphicsUnit.Pixel);
            g.DrawImage(midImage, new Rectangle(new Point(width, 0), midImage.Size),
                new Rectangle(new Point(0, 0), midImage.Size), GraphicsUnit.Pixel);
            g.DrawImage(right, new Rectangle(new Point(midImage.Width + width, 0), left.Size),
                new Rectangle(new Point(0, 0), left.Size), GraphicsUnit.Pixel);
            // Everything but the returned bitmap is disposed here. Disposing that bitmap is left
            // to the caller.
            g.Dispose();
            leftImage.Dispose();
            midImage.Dispose();
            left.Dispose();
            right.Dispose();
            return result;
        }

        protected override void AdjustLogoLocation() {
            // The logo moves only sideways, to x = 68, and keeps its current y.
            int x = 68;
            int y = pctLogo.Location.Y;
            pctLogo.Location = new Point(x, y);
        }
    }
}
