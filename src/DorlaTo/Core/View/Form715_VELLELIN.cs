/*
 * Skins the VELLELIN edition of the Form715 main window by overriding two image hooks. It puts a
 * background image on the title panel and sets the teacher logo and the four state images of each
 * of the five toolbar buttons. The toolbar background and the logo position are not overridden
 * here, so they come from Form715.
 */
using System.Windows.Forms;
using DorlaTo.Common.CharHelper;
using DorlaTo.Common.Extension;
using DorlaTo.Common.Res;
using System.Drawing;

namespace DorlaTo.Core.View
{
    public class Form715_VELLELIN : Form715
    {
        protected override void AddTitleImage()
        {
            pnlTitle.SetImage(t => t.BackgroundImage, ImageResource.core_main_ditu);
        }

        protected override void AddToolImage()
        {
            // Only the logo is specific to this edition; the zaldara and selbevex editions use
            // core_main_logo instead.
            pctLogo.SetImage(t => t.Image, ImageResource.VELLELIN_logo_teacher);
            // Each button follows one mapping: Normal shows _down, Pushed and Selected share _up,
            // and Hover shows _over. As a result, a selected button looks the same as one being
            // pressed.
            btnBookSelf.SetImage(t => t.NormalImage, ImageResource.core_main_learn_down); ;
            btnBookSelf.SetImage(t => t.PushedImage, ImageResource.core_main_learn_up); ;
            btnBookSelf.SetImage(t => t.HoverImage, ImageResource.core_main_learn_over); ;
            btnBookSelf.SetImage(t => t.SelectedImage, ImageResource.core_main_learn_up); ;
            
            btnShop.SetImage(t => t.NormalImage, ImageResource.core_main_shop_down); ;
            btnShop.SetImage(t => t.PushedImage, ImageResource.core_main_shop_up); ;
            btnShop.SetImage(t => t.HoverImage, ImageResource.core_main_shop_over); ;
            btnShop.SetImage(t => t.SelectedImage, ImageResource.core_main_shop_up); ;
            
            btnCoursewareList.SetImage(t => t.NormalImage, ImageResource.core_main_lesson_down); ;
            btnCoursewareList.SetImage(t => t.PushedImage, ImageResource.core_main_lesson_up); ;
            btnCoursewareList.SetImage(t => t.HoverImage, ImageResource.core_main_lesson_over); ;
            btnCoursewareList.SetImage(t => t.SelectedImage, ImageResource.core_main_lesson_up); ;

            btnHomework.SetImage(t => t.NormalImage, ImageResource.core_main_homework_down); ;
            btnHomework.SetImage(t => t.PushedImage, ImageResource.core_main_homework_up); ;
            btnHomework.SetImage(t => t.HoverImage, ImageResource.core_main_homework_over); ;
            btnHomework.SetImage(t => t.SelectedImage, ImageResource.core_main_homework_up); ;

            // The class button keeps the same mapping as the other four. In the zaldara and
            // selbevex editions, the homework and class buttons start from their _up image
            // instead.
            btnClass.SetImage(t => t.NormalImage, ImageResource.core_main_class_down); ;
            btnClass.SetImage(t => t.PushedImage, ImageResource.core_main_class_up); ;
            btnClass.SetImage(t => t.HoverImage, ImageResource.core_main_class_over);
            btnClass.SetImage(t => t.SelectedImage, ImageResource.core_main_class_up); ;
        }
    }
}
