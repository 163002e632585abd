/*
 * Sets the title panel background and the tool panel's logo and button images for a Form715
 * subclass by overriding two protected members. Apart from the logo resource, it assigns exactly
 * the same images as Form715_belrotro, so changes to the shared button mapping must be made in
 * both classes to keep them alike.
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
    public class Form715_gardetro : Form715
    {
        /// <summary>
        /// 添加标题面板图片
        /// </summary>
        protected override void AddTitleImage()
        {
            // This is the same shared background used by the other subclasses; SetImage's lambda
            // picks BackgroundImage as the target property.
            pnlTitle.SetImage(t => t.BackgroundImage, ImageResource.core_main_ditu);
        }
        /// <summary>
        /// 添加工具面板图片
        /// </summary>
        protected override void AddToolImage()
        {
            // This teacher logo resource is the only line that sets this class's tool panel apart.
            pctLogo.SetImage(t => t.Image, ImageResource.Gardetro_logo_teacher);
            // All five buttons get four states in the same order: Normal from _down, Pushed and
            // Selected from _up, and Hover from _over, so selected and pressed states look
            // identical.
            btnBookSelf.SetImage(t => t.NormalImage, ImageResource.core_main_learn_down);
            btnBookSelf.SetImage(t => t.PushedImage, ImageResource.core_main_learn_up);
            btnBookSelf.SetImage(t => t.HoverImage, ImageResource.core_main_learn_over);
            btnBookSelf.SetImage(t => t.SelectedImage, ImageResource.core_main_learn_up);

            btnShop.SetImage(t => t.NormalImage, ImageResource.core_main_shop_down);
            btnShop.SetImage(t => t.PushedImage, ImageResource.core_main_shop_up);
            btnShop.SetImage(t => t.HoverImage, ImageResource.core_main_shop_over);
            btnShop.SetImage(t => t.SelectedImage, ImageResource.core_main_shop_up);

            btnCoursewareList.SetImage(t => t.NormalImage, ImageResource.core_main_lesson_down);
            btnCoursewareList.SetImage(t => t.PushedImage, ImageResource.core_main_lesson_up);
            btnCoursewareList.SetImage(t => t.HoverImage, ImageResource.core_main_lesson_over);
            btnCoursewareList.SetImage(t => t.SelectedImage, ImageResource.core_main_lesson_up);

            btnHomework.SetImage(t => t.NormalImage, ImageResource.core_main_homework_down);
            btnHomework.SetImage(t => t.PushedImage, ImageResource.core_main_homework_up);
            btnHomework.SetImage(t => t.HoverImage, ImageResource.core_main_homework_over);
            btnHomework.SetImage(t => t.SelectedImage, ImageResource.core_main_homework_up);

            btnClass.SetImage(t => t.NormalImage, ImageResource.core_main_class_down);
            btnClass.SetImage(t => t.PushedImage, ImageResource.core_main_class_up);
            btnClass.SetImage(t => t.HoverImage, ImageResource.core_main_class_over);
            btnClass.SetImage(t => t.SelectedImage, ImageResource.core_main_class_up);
        }
    }
}
