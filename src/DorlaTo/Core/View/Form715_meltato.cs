/*
 * Reskins the Form715 main window for one product. It sets the logo and the four state images and
 * sizes of the menu buttons from the product's resources. It shifts and hides some toolbar
 * buttons, and places the logo and the title. It also builds the tool panel background from a
 * tiled side image on both sides of a centered middle image. Within AddToolImage, the recommend
 * button is repositioned before AdjustButtonLocation hides the account button.
 */
using System.Drawing;
using System.Windows.Forms;
using DorlaTo.Common.Controls;
using System.ComponentModel;
using System.Drawing.Drawing2D;
using System.Security.Permissions;

using DorlaTo.Common.Global;
using DorlaTo.Common.Res;
using DorlaTo.Common.CharHelper;
using DorlaTo.Common.Controls.CustomButton;

using DorlaTo.Core.View;
using DorlaTo.Common.Extension;
using System.Linq.Expressions;

namespace DorlaTo.Core.View
{
    public class Form715_meltato : Form715
    {
        protected override void AddToolImage()
        {
            // This is the same extension method called in static form.
            ExpressionExtensions.SetImage(pctLogo, (t) => t.Image, GlobalVariant.Instance.ProductProject.Resource.core_main_logo);
            //全部转换为lambada表达式的扩展方法
            btnBookSelf.SetImage(t => t.NormalImage, GlobalVariant.Instance.ProductProject.Resource.core_main_learn_down);
            // The pushed and selected states share the "_up" image. The same pattern is used for
            // the shop and lesson buttons.
            btnBookSelf.SetImage(t => t.PushedImage, GlobalVariant.Instance.ProductProject.Resource.core_main_learn_up);
            btnBookSelf.SetImage(t => t.HoverImage, GlobalVariant.Instance.ProductProject.Resource.core_main_learn_over);
            btnBookSelf.SetImage(t => t.SelectedImage, GlobalVariant.Instance.ProductProject.Resource.core_main_learn_up);
            btnBookSelf.Size = new Size(156, 82);


            btnShop.SetImage(t => t.NormalImage, GlobalVariant.Instance.ProductProject.Resource.core_main_shop_down);
            btnShop.SetImage(t => t.PushedImage, GlobalVariant.Instance.ProductProject.Resource.core_main_shop_up);
            btnShop.SetImage(t => t.HoverImage, GlobalVariant.Instance.ProductProject.Resource.core_main_shop_over);
            btnShop.SetImage(t => t.SelectedImage, GlobalVariant.Instance.ProductProject.Resource.core_main_shop_up);
            btnShop.Size = new Size(156, 82);


            btnCoursewareList.SetImage(t => t.NormalImage, GlobalVariant.Instance.ProductProject.Resource.core_main_lesson_down);
            btnCoursewareList.SetImage(t => t.PushedImage, GlobalVariant.Instance.ProductProject.Resource.core_main_lesson_up);
            btnCoursewareList.SetImage(t => t.HoverImage, GlobalVariant.Instance.ProductProject.Resource.core_main_lesson_over);
            btnCoursewareList.SetImage(t => t.SelectedImage, GlobalVariant.Instance.ProductProject.Resource.core_main_lesson_up);
            btnCoursewareList.Size = new Size(156, 82);

            // Homework images come from ImageResource rather than from the product's resources,
            // and the normal and pushed states share one image.
            btnHomework.SetImage(t => t.NormalImage, ImageResource.core_main_homework_up);
            btnHomework.SetImage(t => t.PushedImage, ImageResource.core_main_homework_up);
            btnHomework.SetImage(t => t.HoverImage, ImageResource.core_main_homework_over);
            btnHomework.SetImage(t => t.SelectedImage, ImageResource.core_main_homework_over);


            btnClass.SetImage(t => t.NormalImage, GlobalVariant.Instance.ProductProject.Resource.core_main_class_up);
            btnClass.SetImage(t => t.PushedImage, GlobalVariant.Instance.ProductProject.Resource.core_main_class_up);
            btnClass.SetImage(t => t.HoverImage, GlobalVariant.Instance.ProductProject.Resource.core_main_class_over);
            btnClass.SetImage(t => t.SelectedImage, GlobalVariant.Instance.ProductProject.Resource.core_main_class_over);

            // All four states use one image, so the recommend button does not change its look on
            // hover or press.
            btnTuiJian.SetImage(t => t.NormalImage, GlobalVariant.Instance.ProductProject.Resource.core_main_recommend);
            btnTuiJian.SetImage(t => t.PushedImage, GlobalVariant.Instance.ProductProject.Resource.core_main_recommend);
            btnTuiJian.SetImage(t => t.HoverImage, GlobalVariant.Instance.ProductProject.Resource.core_main_recommend);
            btnTuiJian.SetImage(t => t.SelectedImage, GlobalVariant.Instance.ProductProject.Resource.core_main_recommend);
            this.pboxTuiJianIco.BackColor = Color.FromArgb(47, 47, 47);
            this.pboxTuiJianIco.SetImage(e => e.Image, ImageResource.core_main_recommendIco);

            // This runs before AdjustButtonLocation, so SetTuiJianPoint_privano still sees the
            // account button's visibility as it was before this method hides it.
            SetTuiJianPointMethod();

            AdjustButtonLocation();
        }

        private void AdjustButtonLocation()
        {
            // The shifts are relative to the current positions (+130 and +80 px), so each extra
            // call moves the buttons further.
            this.btnDownload.Location = new Point(this.btnDownload.Location.X + 130, this.btnDownload.Location.Y);
            this.btnTool.Location = new Point(this.btnTool.Location.X + 80, this.btnTool.Location.Y);
            // BringToFront keeps the shifted buttons drawn above any controls they now overlap.
            this.btnDownload.BringToFront();
            this.btnTool.BringToFront();

            btnAccount.Visible = false;
            btnFeedBack.Visible = false;
            btnMessage.Visible = false;
            btnTuiJian.Visible = false;
            pboxTuiJianIco.Visible = false;
        }

        protected override void AdjustLogoLocation()
        {
            // The logo gets a fixed left offset of 68 px and keeps its current y. The 320x70 size
            // matches the one in InitializeComponent.
            int x = 68;
            int y = this.pctLogo.Location.Y;
            this.pctLogo.Location = new Point(x, y);
            this.pctLogo.Size = new Size(320, 70);

        }

        protected override void AdjustTitieLocation()
        {
            // The title is centered in pnlTitle, then moved 20 px left; e.g. a 1024 px panel and a
            // 300 px title give x = 362, then 342.
            int x = (this.pnlTitle.Width - this.pctTitle.Width) / 2;
            int y = 9;
            this.pctTitle.Location = new Point(x - 20, y);
        }

        protected override Image GenerateBackgroundImage()
        {
            Image image_side = DorlaTo.Common.Global.GlobalVariant.Instance.ProductProject.Resource.core_main_tool_left;
            Image image_center = DorlaTo.Common.Global.GlobalVariant.Instance.ProductProject.Resource.core_main_tool_mid;

            Panel pan = this.pnlTool;
            // Each side strip fills half of the leftover width, e.g. a 1024 px panel and a 400 px
            // center give 312 px. Integer division leaves the last pixel column uncovered when the
            // leftover width is odd.
            int image_width = (pan.Width - image_center.Width) / 2;
            int image_height = pan.Height;

            if (image_width < 0)
            {
                // When the middle image is wider than the panel, no background is produced and
                // null is returned.
                return null;
            }

            Image image_side_fixed = ImageHelper.GenrateLayoutImage(image_side, image_width, image_height, pan.BackColor, System.Windows.Forms.ImageLayout.Tile);
            Image image_side_fixed2 = ImageHelper.GenrateLayoutImage(image_side, image_width, image_height, pan.BackColor, System.Windows.Forms.ImageLayout.Tile);


            Size size = new Size(pan.Width, pan.Height);
            Bitmap target = new Bitmap(size.Width, size.Height);
            Graphics g = Graphics.FromImage(target);
            g.InterpolationMode = InterpolationMode.HighQualityBicubic;
            g.PixelOffsetMode = PixelOffsetMode.HighQuality;
            g.DrawImage(
                         image_side_fixed,
                         new Rectangle(new Point(0, 0), image_side_fixed.Size),
                         new Rectangle(new Point(0, 0), image_side_fixed.Size),
                         GraphicsUnit.Pixel);

            // The center image is drawn at its own size right after the left strip, at x =
            // image_width.
            g.DrawImage(
                        image_center,
                        new Rectangle(new Point(image_width, 0), image_center.Size),
                        new Rectangle(new Point(0, 0), image_center.Size),
                        GraphicsUnit.Pixel);
            // The same tiled strip is reused for the right side, starting at center width +
            // image_width (712 in the example above).
            g.DrawImage(
                        image_side_fixed,
                       new Rectangle(new Point(image_center.Width + image_width, 0), image_side_fixed.Size),
                       new Rectangle(new Point(0, 0), image_side_fixed.Size),
                       GraphicsUnit.Pixel);
            // The Graphics is released before the bitmap is returned, so target is complete when
            // it leaves this method.
            g.Dispose();

            image_side.Dispose();
            image_center.Dispose();
            image_side_fixed.Dispose();
            image_side_fixed2.Dispose();

            return target;
        }

        private void InitializeComponent()
        {
            this.pnlTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pctNetwork)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctTitle)).BeginInit();
            this.pnlTool.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pctLogo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnFeedBack)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pboxTuiJianIco)).BeginInit();
            this.SuspendLayout();
            // 
            // pctLogo
            // 
            this.pctLogo.Size = new System.Drawing.Size(320, 70);
            // 
            // Form715_meltato
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(1024, 756);
            this.Name = "Form715_meltato";
            this.Controls.SetChildIndex(this.pnlTitle, 0);
            this.Controls.SetChildIndex(this.pnlContent, 0);
            this.Controls.SetChildIndex(this.pnlTool, 0);
            this.pnlTitle.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pctNetwork)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctTitle)).EndInit();
            this.pnlTool.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pctLogo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnFeedBack)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pboxTuiJianIco)).EndInit();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Nothing in this class calls this method directly; SetTuiJianPointMethod refers to it
        /// only by the string "SetTuiJianPoint".
        /// </summary>
        private void SetTuiJianPoint()
        {
            SetTuiJianPoint_privano();
        }

        private void SetTuiJianPoint_privano()
        {
            //推荐按钮显示的位置调整一下，与马上上课按钮一样靠右
            if (!btnAccount.Visible)
            {
                // Icon and button move together by 50 px so the icon stays aligned with its
                // button. The move is relative, so it adds up on repeated calls.
                btnTuiJian.Location = new Point(btnTuiJian.Location.X + 50, btnTuiJian.Location.Y);
                pboxTuiJianIco.Location = new Point(pboxTuiJianIco.Location.X + 50, pboxTuiJianIco.Location.Y);
            }
        }

        private void SetTuiJianPointMethod()
        {
            // The form instance and the method name are handed to the product project, which
            // decides how the named method is invoked.
            GlobalVariant.Instance.ProductProject.InvokeBranchMethodEx(this, "SetTuiJianPoint");
        }

    }
}
