/*
 * Skins the zaldara edition of Form715. It uses the core logo and button images, fixes three
 * button sizes, draws a toolbar background sized to pnlTool, and pins the logo's x position. The
 * background is a middle image centred between two strips tiled from the left tile. Because it is
 * computed from the panel's size at call time, a later resize is not reflected in it.
 */
using System.Windows.Forms;
using System.Drawing;
using DorlaTo.Common;
using DorlaTo.Common.Extension;
using DorlaTo.Common.CharHelper;
using DorlaTo.Common.Res;

namespace DorlaTo.Core.View
{
    public class Form715_zaldara : Form715
    {
        protected override void AddToolImage()
        {
            pctLogo.SetImage(t => t.Image, ImageResource.core_main_logo);
            // The learn, shop and lesson buttons show _down at rest, _up when pushed or selected,
            // and _over on hover.
            btnBookSelf.SetImage(t => t.NormalImage, ImageResource.core_main_learn_down); ;
            btnBookSelf.SetImage(t => t.PushedImage, ImageResource.core_main_learn_up); ;
            btnBookSelf.SetImage(t => t.HoverImage, ImageResource.core_main_learn_over); ;
            btnBookSelf.SetImage(t => t.SelectedImage, ImageResource.core_main_learn_up); ;
            // A fixed 156 by 82 size is set for these three buttons only. Homework and class are
            // left at their existing size.
            btnBookSelf.Size = new Size(156, 82);
            btnShop.SetImage(t => t.NormalImage, ImageResource.core_main_shop_down); ;
            btnShop.SetImage(t => t.PushedImage,ImageResource.core_main_shop_up); ;
            btnShop.SetImage(t => t.HoverImage, ImageResource.core_main_shop_over); ;
            btnShop.SetImage(t => t.SelectedImage, ImageResource.core_main_shop_up); ;
            btnShop.Size = new Size(156, 82);
            
            btnCoursewareList.SetImage(t => t.NormalImage, ImageResource.core_main_lesson_down); ;
            btnCoursewareList.SetImage(t => t.PushedImage, ImageResource.core_main_lesson_up); ;
            btnCoursewareList.SetImage(t => t.HoverImage, ImageResource.core_main_lesson_over); ;
            btnCoursewareList.SetImage(t => t.SelectedImage, ImageResource.core_main_lesson_up); ;
            btnCoursewareList.Size = new Size(156, 82);  
          
            // Homework and class invert that scheme: _up is their resting and pushed look, and
            // _over serves for both hover and selected.
            btnHomework.SetImage(t => t.NormalImage, ImageResource.core_main_homework_up); ;
            btnHomework.SetImage(t => t.PushedImage, ImageResource.core_main_homework_up); ;
            btnHomework.SetImage(t => t.HoverImage, ImageResource.core_main_homework_over); ;
            btnHomework.SetImage(t => t.SelectedImage, ImageResource.core_main_homework_over); ;

            btnClass.SetImage(t => t.NormalImage, ImageResource.core_main_class_up); ;
            btnClass.SetImage(t => t.PushedImage, ImageResource.core_main_class_up); ;
            btnClass.SetImage(t => t.HoverImage, ImageResource.core_main_class_over);
            btnClass.SetImage(t => t.SelectedImage, ImageResource.core_main_class_over); ;
        }

        protected override Image GenerateBackgroundImage()
        {
            Image leftImage = ImageResource.core_main_tool_left;
            Image midImage = ImageResource.core_main_tool_mid;
            Panel p = pnlTool;
            // Worked example: a 900 px panel with a 300 px middle gives 300 per side. The middle
            // piece then starts at x = 300 and the right strip at x = 600. Because the division is
            // an integer division, an odd remainder leaves the rightmost pixel column undrawn.
            int width = (p.Width - midImage.Width) / 2;
            int height = p.Height;
            // A negative side width means the middle image is wider than the panel. In that case
            // null is returned before any bitmap is allocated.
            if (width < 0) return null;
            // The left and right strips are built identically from core_main_tool_left, each sized
            // width by the full panel height.
            Image left = ImageHelper.GenrateLayoutImage(leftImage, width, height, p.BackColor, ImageLayout.Tile);
            Image right = ImageHelper.GenrateLayoutImage(leftImage, width, height, p.BackColor, ImageLayout.Tile);

            Size size = new Size(p.Width, p.Height);
            Image result = new Bitmap(size.Width, size.Height);
            Graphics g = Graphics.FromImage(result);
            g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
            g.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.HighQuality;
            // Each DrawImage call uses equal source and destination rectangles, so nothing is
            // scaled. The right strip is placed at midImage.Width + width.
            g.DrawImage(left, new Rectangle(new Point(0, 0), left.Size),
                new Rectangle(new Point(0, 0), left.Size), GraphicsUnit.Pixel);
            g.DrawImage(midImage, new Rectangle(new Point(width, 0), midImage.Size),
                new Rectangle(new Point(0, 0), midImage.Size), GraphicsUnit.Pixel);
            g.DrawImage(right, new Rectangle(new Point(midImage.Width + width, 0), left.Size),
                new Rectangle(new Point(0, 0), left.Size), GraphicsUnit.Pixel);
            // After drawing, the Graphics object, the two resource images and the two temporary
            // strips are disposed. Only result is handed back.
            g.Dispose();
            leftImage.Dispose();
            midImage.Dispose();
            left.Dispose();
            right.Dispose();
            return result;
        }

        protected override void AdjustLogoLocation()
        {
            // The fixed x of 68 px aligns the logo. The y from the current layout is kept
            // unchanged.
            int x = 68;
            int y = pctLogo.Location.Y;
            pctLogo.Location = new Point(x, y);
        }
    }
}
