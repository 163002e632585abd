/*
 * Assigns artwork from the shared image resources to the blackboard form's toolbar buttons, its
 * two page-turn panels and its two thumbnail picture boxes. Each assignment goes through the
 * SetImage extension, which takes a selector for the target image property and the resource to put
 * there. The single method runs top to bottom with no branching: each button block clears the
 * text, makes the background transparent and fills the state images, and the pen button is marked
 * selected at the end. It touches only controls that already exist on the form, so it must be
 * called after they are created.
 */
using System.Drawing;
using System.Windows.Forms;
using DorlaTo.Common.Extension;

namespace DorlaTo.BlackBord
{
    public partial class FrmBlackbord : Form
    {
        /// <summary>
        /// Buttons fall into three groups by which states they fill. btnbanca, btnpen and btnpenNew
        /// fill Image, HoverImage, DownImage, NormalImage and SelectedImage. The measuring and file
        /// buttons fill HoverImage, PushedImage, NormalImage and SelectedImage. The page-turn
        /// buttons use DownImage in place of PushedImage. A new button should copy the set of the
        /// group it joins.
        /// </summary>
        private void InitImageToolBar()
        {
            #region Image

            // The right and left page-turn panels get the same background, so the two button pairs
            // on them look alike.
            pnlFanYe.SetImage(t => t.BackgroundImage, Common.Res.ImageResource.blackbord_pageturnbg);
            pnlFanYeLeft.SetImage(t => t.BackgroundImage, Common.Res.ImageResource.blackbord_pageturnbg);
            #region 橡皮擦
            // Emptying the text leaves only the image to draw, and the transparent background lets
            // the parent show around the image's edges.
            btnbanca.Text = "";
            btnbanca.BackColor = Color.Transparent;
            btnbanca.SetImage(t => t.Image, Common.Res.ImageResource.blackbord_clear);
            // For these three buttons, hover and selected share the highlighted image, while
            // Image, DownImage and NormalImage share the plain one. A selected tool therefore
            // keeps the hover look after the mouse leaves.
            btnbanca.SetImage(t => t.HoverImage, Common.Res.ImageResource.blackbord_clearh);
            btnbanca.SetImage(t => t.DownImage, Common.Res.ImageResource.blackbord_clear);
            btnbanca.SetImage(t => t.NormalImage, Common.Res.ImageResource.blackbord_clear);
            btnbanca.SetImage(t => t.SelectedImage, Common.Res.ImageResource.blackbord_clearh);
            // Raising it in z-order keeps it drawn above any sibling that overlaps it.
            btnbanca.BringToFront();
            #endregion

            #region 画笔
            btnpen.Text = "";
            btnpen.BackColor = Color.Transparent;
            btnpen.SetImage(t => t.Image, Common.Res.ImageResource.blackbord_pen);
            btnpen.SetImage(t => t.HoverImage, Common.Res.ImageResource.blackbord_penh);
            btnpen.SetImage(t => t.DownImage, Common.Res.ImageResource.blackbord_pen);
            btnpen.SetImage(t => t.NormalImage, Common.Res.ImageResource.blackbord_pen);
            btnpen.SetImage(t => t.SelectedImage, Common.Res.ImageResource.blackbord_penh);
            btnpen.BringToFront();
            #endregion

            #region 高亮笔
            btnpenNew.Text = "";
            btnpenNew.BackColor = Color.Transparent;
            btnpenNew.SetImage(t => t.Image, Common.Res.ImageResource.blackbord_brush_penredup);
            btnpenNew.SetImage(t => t.HoverImage, Common.Res.ImageResource.blackbord_brush_penredselected);
            btnpenNew.SetImage(t => t.DownImage, Common.Res.ImageResource.blackbord_brush_penredup);
            btnpenNew.SetImage(t => t.NormalImage, Common.Res.ImageResource.blackbord_brush_penredup);
            btnpenNew.SetImage(t => t.SelectedImage, Common.Res.ImageResource.blackbord_brush_penredselected);
            btnpenNew.BringToFront();
            #endregion

            #region 量角器
            btnliangjiaoqi.Text = "";
            btnliangjiaoqi.BackColor = Color.Transparent;
            // Hover and pushed share the over image, while selected reuses the up image. For this
            // button, being selected looks the same as its normal state.
            btnliangjiaoqi.SetImage(t => t.HoverImage, Common.Res.ImageResource.blackbord_liangjiaoqi_over);
            btnliangjiaoqi.SetImage(t => t.PushedImage, Common.Res.ImageResource.blackbord_liangjiaoqi_over);
            btnliangjiaoqi.SetImage(t => t.NormalImage, Common.Res.ImageResource.blackbord_liangjiaoqi_up);
            btnliangjiaoqi.SetImage(t => t.SelectedImage, Common.Res.ImageResource.blackbord_liangjiaoqi_up);
            btnliangjiaoqi.BringToFront();
            #endregion

            #region 直尺
            btnrule.Text = "";
            btnrule.BackColor = Color.Transparent;
            btnrule.SetImage(t => t.HoverImage, Common.Res.ImageResource.blackbord_rule_over);
            btnrule.SetImage(t => t.PushedImage, Common.Res.ImageResource.blackbord_rule_over);
            btnrule.SetImage(t => t.NormalImage, Common.Res.ImageResource.blackbord_rule_up);
            btnrule.SetImage(t => t.SelectedImage, Common.Res.ImageResource.blackbord_rule_up);
            btnrule.BringToFront();
            #endregion

            #region 三角板
            // Unlike the five buttons above, this one and the buttons after it are not brought to
            // front, so their z-order stays as the form laid it out.
            btnsanjiao.Text = "";
            btnsanjiao.BackColor = Color.Transparent;
            btnsanjiao.SetImage(t => t.HoverImage, Common.Res.ImageResource.blackbord_sanjiao_over);
            btnsanjiao.SetImage(t => t.PushedImage, Common.Res.ImageResource.blackbord_sanjiao_over);
            btnsanjiao.SetImage(t => t.NormalImage, Common.Res.ImageResource.blackbord_sanjiao_up);
            btnsanjiao.SetImage(t => t.SelectedImage, Common.Res.ImageResource.blackbord_sanjiao_up);
            #endregion

            #region 清除
            btnClear.Text = "";
            btnClear.BackColor = Color.Transparent;
            btnClear.SetImage(t => t.HoverImage, Common.Res.ImageResource.blackbord_delete_over);
            btnClear.SetImage(t => t.PushedImage, Common.Res.ImageResource.blackbord_delete_over);
            btnClear.SetImage(t => t.NormalImage, Common.Res.ImageResource.blackbord_delete_up);
            btnClear.SetImage(t => t.SelectedImage, Common.Res.ImageResource.blackbord_delete_up);
            #endregion

            #region 保存
            // The save, list and thumbnail buttons follow the same over/up pattern as the
            // measuring buttons: hover and pushed share one image, normal and selected share the
            // other.
            btnSave.Text = "";
            btnSave.BackColor = Color.Transparent;
            btnSave.SetImage(t => t.HoverImage, Common.Res.ImageResource.blackbord_save_selected);
            btnSave.SetImage(t => t.PushedImage, Common.Res.ImageResource.blackbord_save_selected);
            btnSave.SetImage(t => t.NormalImage, Common.Res.ImageResource.blackbord_save_up);
            btnSave.SetImage(t => t.SelectedImage, Common.Res.ImageResource.blackbord_save_up);

            #endregion

            #region 列表预览
            btnList.Text = "";
            btnList.BackColor = Color.Transparent;
            btnList.SetImage(t => t.HoverImage, Common.Res.ImageResource.blackbord_list_selected);
            btnList.SetImage(t => t.PushedImage, Common.Res.ImageResource.blackbord_list_selected);
            btnList.SetImage(t => t.NormalImage, Common.Res.ImageResource.blackbord_list_up);
            btnList.SetImage(t => t.SelectedImage, Common.Res.ImageResource.blackbord_list_up);

            #endregion

            #region 缩略图
            btnThum.Text = "";
            btnThum.BackColor = Color.Transparent;
            btnThum.SetImage(t => t.HoverImage, Common.Res.ImageResource.blackbord_thum_thum_selected);
            btnThum.SetImage(t => t.PushedImage, Common.Res.ImageResource.blackbord_thum_thum_selected);
            btnThum.SetImage(t => t.NormalImage, Common.Res.ImageResource.blackbord_thum_thum_up);
            btnThum.SetImage(t => t.SelectedImage, Common.Res.ImageResource.blackbord_thum_thum_up);

            #endregion

            #region 上一张
            btnPro.Text = "";
            btnPro.BackColor = Color.Transparent;
            btnPro.SetImage(t => t.HoverImage, Common.Res.ImageResource.blackbord_pageturnPro_over);
            // Page-turn buttons have their own down image, giving three distinct looks: up, over
            // and down.
            btnPro.SetImage(t => t.DownImage, Common.Res.ImageResource.blackbord_pageturnPro_down);
            btnPro.SetImage(t => t.NormalImage, Common.Res.ImageResource.blackbord_pageturnPro_up);
            btnPro.SetImage(t => t.SelectedImage, Common.Res.ImageResource.blackbord_pageturnPro_up);

            #endregion

            #region 下一张
            btnnext.Text = "";
            btnnext.BackColor = Color.Transparent;
            btnnext.SetImage(t => t.HoverImage, Common.Res.ImageResource.blackbord_pageturnNext_over);
            btnnext.SetImage(t => t.DownImage, Common.Res.ImageResource.blackbord_pageturnNext_down);
            btnnext.SetImage(t => t.NormalImage, Common.Res.ImageResource.blackbord_pageturnNext_up);
            btnnext.SetImage(t => t.SelectedImage, Common.Res.ImageResource.blackbord_pageturnNext_up);

            #endregion

            #region 上一张左
            // The left pair reuses exactly the resources of btnPro and btnnext. Changing the
            // page-turn artwork means changing the shared resource, or editing both pairs of
            // blocks.
            btnProLeft.Text = "";
            btnProLeft.BackColor = Color.Transparent;
            btnProLeft.SetImage(t => t.HoverImage, Common.Res.ImageResource.blackbord_pageturnPro_over);
            btnProLeft.SetImage(t => t.DownImage, Common.Res.ImageResource.blackbord_pageturnPro_down);
            btnProLeft.SetImage(t => t.NormalImage, Common.Res.ImageResource.blackbord_pageturnPro_up);
            btnProLeft.SetImage(t => t.SelectedImage, Common.Res.ImageResource.blackbord_pageturnPro_up);

            #endregion

            #region 下一张左
            btnnextLeft.Text = "";
            btnnextLeft.BackColor = Color.Transparent;
            btnnextLeft.SetImage(t => t.HoverImage, Common.Res.ImageResource.blackbord_pageturnNext_over);
            btnnextLeft.SetImage(t => t.DownImage, Common.Res.ImageResource.blackbord_pageturnNext_down);
            btnnextLeft.SetImage(t => t.NormalImage, Common.Res.ImageResource.blackbord_pageturnNext_up);
            btnnextLeft.SetImage(t => t.SelectedImage, Common.Res.ImageResource.blackbord_pageturnNext_up);

            #endregion

            // This is set only after every image is in place, so the pen appears as the chosen
            // tool when the form opens, using its highlighted SelectedImage.
            btnpen.Selected = true;

            // The two picture boxes take a single icon through Image, with no hover or selected
            // states.
            pboxright.SetImage(t => t.Image, Common.Res.ImageResource.blackbord_thum_ttright);
            pboxbottom.SetImage(t => t.Image, Common.Res.ImageResource.blackbord_thum_trigthbottom);

            #endregion
        }

    }
}
