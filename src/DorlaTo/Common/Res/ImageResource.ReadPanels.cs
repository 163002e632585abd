/*
 * Exposes the image assets of the reading screens as static properties of ImageResource, grouped
 * into regions by a folder under read. Each Bitmap property builds a relative path from the folder
 * and file name, passes it to GetImagesPath, and hands the result to FromFile on every read,
 * keeping no field of its own. Each region except readtoolbar also has an ImageList property that
 * reads every Bitmap property of its group in a fixed order and packs the images into a new list,
 * so a caller can pick an image by its index. The properties share no state with one another, and
 * none of them needs to be called before another.
 */
using System.Windows.Forms;
using System.Drawing;

namespace DorlaTo.Common.Res
{
    public partial class ImageResource
    {
        #region read.eraserSetting
        /// <summary>
        /// The getter keeps no field, so each read calls GetImagesPath and FromFile again with the
        /// same relative path; whether that gives a shared or a new Bitmap rests on FromFile. The
        /// doubled backslash in the literal is a single backslash, so the path handed on is
        /// read\eraserSetting\eraserstyle_clear_selected.png, the separator form every property in
        /// this file uses.
        /// </summary>
        public static Bitmap read_eraserSetting_eraserstyle_clear_selected
        {
            get { return FromFile(GetImagesPath("read\\eraserSetting\\eraserstyle_clear_selected.png")); }
        }

        public static Bitmap read_eraserSetting_eraserstyle_clear_up
        {
            get { return FromFile(GetImagesPath("read\\eraserSetting\\eraserstyle_clear_up.png")); }
        }

        public static Bitmap read_eraserSetting_eraserstyle_selected
        {
            get { return FromFile(GetImagesPath("read\\eraserSetting\\eraserstyle_selected.png")); }
        }

        public static Bitmap read_eraserSetting_eraserstyle_up
        {
            get { return FromFile(GetImagesPath("read\\eraserSetting\\eraserstyle_up.png")); }
        }

        /// <summary>
        /// Builds a fresh ImageList on every read and fills it with seven images in the listed
        /// order, so callers pick them by position: clear_selected is at index 3, clear_up at 4,
        /// the plain selected at 5 and up at 6. Two reads give two separate lists, each owned by
        /// the caller that keeps or disposes it.
        /// </summary>
        public static ImageList read_eraserSetting
        {
            get
            {

                // ImageSize is not set before images are added, so the list holds them at the
                // ImageList default size rather than at the size of the files.
                ImageList _img = new ImageList();
                // Building the array reads each Bitmap property once, so one read of this list
                // makes seven FromFile calls; if evaluating any entry throws, the exception leaves
                // the getter and no list is returned.
                _img.Images.AddRange(new Image[]{
    read_eraserSetting_background,
    read_eraserSetting_eraserstyle_area_selected,
    read_eraserSetting_eraserstyle_area_up,
    read_eraserSetting_eraserstyle_clear_selected,
    read_eraserSetting_eraserstyle_clear_up,
    read_eraserSetting_eraserstyle_selected,
    read_eraserSetting_eraserstyle_up
    });
                return _img;
            }
        }
        #endregion

        #region read.formBase
        /// <summary>
        /// Like every property in this file, the name is read_, the folder, an underscore and the
        /// file stem, so read_formBase_background maps to read\formBase\background.png. Keeping
        /// that pattern lets a new image be found from its property name.
        /// </summary>
        public static Bitmap read_formBase_background
        {
            get { return FromFile(GetImagesPath("read\\formBase\\background.png")); }
        }

        /// <summary>
        /// close comes in three files, down, normal and over; its resting image is named normal
        /// where most buttons in this file use up.
        /// </summary>
        public static Bitmap read_formBase_close_down
        {
            get { return FromFile(GetImagesPath("read\\formBase\\close_down.png")); }
        }

        public static Bitmap read_formBase_close_normal
        {
            get { return FromFile(GetImagesPath("read\\formBase\\close_normal.png")); }
        }

        public static Bitmap read_formBase_close_over
        {
            get { return FromFile(GetImagesPath("read\\formBase\\close_over.png")); }
        }

        public static Bitmap read_formBase_icon_chapter
        {
            get { return FromFile(GetImagesPath("read\\formBase\\icon_chapter.png")); }
        }

        public static Bitmap read_formBase_icon_netresource
        {
            get { return FromFile(GetImagesPath("read\\formBase\\icon_netresource.png")); }
        }

        public static Bitmap read_formBase_icon_resource
        {
            get { return FromFile(GetImagesPath("read\\formBase\\icon_resource.png")); }
        }

        /// <summary>
        /// The four corner pieces, left_bottom, left_top, right_bottom and right_top, are separate
        /// files; nothing in this file combines them into one image.
        /// </summary>
        public static Bitmap read_formBase_left_bottom
        {
            get { return FromFile(GetImagesPath("read\\formBase\\left_bottom.png")); }
        }

        public static Bitmap read_formBase_left_top
        {
            get { return FromFile(GetImagesPath("read\\formBase\\left_top.png")); }
        }

        public static Bitmap read_formBase_right_bottom
        {
            get { return FromFile(GetImagesPath("read\\formBase\\right_bottom.png")); }
        }

        public static Bitmap read_formBase_right_top
        {
            get { return FromFile(GetImagesPath("read\\formBase\\right_top.png")); }
        }

        public static Bitmap read_formBase_titlebottom
        {
            get { return FromFile(GetImagesPath("read\\formBase\\titlebottom.png")); }
        }

        public static Bitmap read_formBase_title_top
        {
            get { return FromFile(GetImagesPath("read\\formBase\\title_top.png")); }
        }

        public static Bitmap read_formBase_t_background
        {
            get { return FromFile(GetImagesPath("read\\formBase\\t_background.png")); }
        }

        public static Bitmap read_formBase_t_logo
        {
            get { return FromFile(GetImagesPath("read\\formBase\\t_logo.png")); }
        }

        /// <summary>
        /// Returns a new list of fifteen images in the listed order: background at 0, the close
        /// images at 1 to 3 (down, normal, over), the three icons at 4 to 6, the corners at 7 to
        /// 10, titlebottom at 11, title_top at 12, t_background at 13 and t_logo at 14. Moving a
        /// line in the array shifts every later index, so code that picks an image by number must
        /// change with it.
        /// </summary>
        public static ImageList read_formBase
        {
            get
            {

                ImageList _img = new ImageList();
                // Entries are evaluated in order while the array is built, so one read of
                // read_formBase calls FromFile fifteen times.
                _img.Images.AddRange(new Image[]{
    read_formBase_background,
    read_formBase_close_down,
    read_formBase_close_normal,
    read_formBase_close_over,
    read_formBase_icon_chapter,
    read_formBase_icon_netresource,
    read_formBase_icon_resource,
    read_formBase_left_bottom,
    read_formBase_left_top,
    read_formBase_right_bottom,
    read_formBase_right_top,
    read_formBase_titlebottom,
    read_formBase_title_top,
    read_formBase_t_background,
    read_formBase_t_logo
    });
                return _img;
            }
        }
        #endregion

        #region read.frmChapter
        public static Bitmap read_frmChapter_VScrollSlider
        {
            get { return FromFile(GetImagesPath("read\\frmChapter\\VScrollSlider.png")); }
        }

        /// <summary>
        /// Holds a single image, VScrollSlider at index 0, yet still builds a new ImageList on each
        /// read like the larger groups.
        /// </summary>
        public static ImageList read_frmChapter
        {
            get
            {

                ImageList _img = new ImageList();
                _img.Images.AddRange(new Image[]{
    read_frmChapter_VScrollSlider
    });
                return _img;
            }
        }
        #endregion

        #region read.frmResource
        /// <summary>
        /// empty is listed first, at index 0 of read_frmResource, ahead of the list button images.
        /// </summary>
        public static Bitmap read_frmResource_empty
        {
            get { return FromFile(GetImagesPath("read\\frmResource\\empty.png")); }
        }

        public static Bitmap read_frmResource_list_down
        {
            get { return FromFile(GetImagesPath("read\\frmResource\\list_down.png")); }
        }

        public static Bitmap read_frmResource_list_over
        {
            get { return FromFile(GetImagesPath("read\\frmResource\\list_over.png")); }
        }

        public static Bitmap read_frmResource_list_up
        {
            get { return FromFile(GetImagesPath("read\\frmResource\\list_up.png")); }
        }

        /// <summary>
        /// The search button has a resting image with no state suffix plus down and over variants;
        /// there is no up file for it.
        /// </summary>
        public static Bitmap read_frmResource_srch_btn
        {
            get { return FromFile(GetImagesPath("read\\frmResource\\srch_btn.png")); }
        }

        public static Bitmap read_frmResource_srch_btn_down
        {
            get { return FromFile(GetImagesPath("read\\frmResource\\srch_btn_down.png")); }
        }

        public static Bitmap read_frmResource_srch_btn_over
        {
            get { return FromFile(GetImagesPath("read\\frmResource\\srch_btn_over.png")); }
        }

        /// <summary>
        /// Seven images in listed order: empty 0, list_down 1, list_over 2, list_up 3, srch_btn 4,
        /// srch_btn_down 5, srch_btn_over 6. For the list button the order is down, over, up, so
        /// its resting image is the last of its three.
        /// </summary>
        public static ImageList read_frmResource
        {
            get
            {

                ImageList _img = new ImageList();
                _img.Images.AddRange(new Image[]{
    read_frmResource_empty,
    read_frmResource_list_down,
    read_frmResource_list_over,
    read_frmResource_list_up,
    read_frmResource_srch_btn,
    read_frmResource_srch_btn_down,
    read_frmResource_srch_btn_over
    });
                return _img;
            }
        }
        #endregion

        #region read.imageview
        /// <summary>
        /// Actualsize, full and Plugopen each come as four files, a plain image plus disable, down
        /// and over variants, giving twelve properties in this group.
        /// </summary>
        public static Bitmap read_imageview_Actualsize
        {
            get { return FromFile(GetImagesPath("read\\imageview\\Actualsize.png")); }
        }

        public static Bitmap read_imageview_Actualsize_disable
        {
            get { return FromFile(GetImagesPath("read\\imageview\\Actualsize_disable.png")); }
        }

        public static Bitmap read_imageview_Actualsize_down
        {
            get { return FromFile(GetImagesPath("read\\imageview\\Actualsize_down.png")); }
        }

        public static Bitmap read_imageview_Actualsize_over
        {
            get { return FromFile(GetImagesPath("read\\imageview\\Actualsize_over.png")); }
        }

        public static Bitmap read_imageview_full
        {
            get { return FromFile(GetImagesPath("read\\imageview\\full.png")); }
        }

        public static Bitmap read_imageview_full_disable
        {
            get { return FromFile(GetImagesPath("read\\imageview\\full_disable.png")); }
        }

        public static Bitmap read_imageview_full_down
        {
            get { return FromFile(GetImagesPath("read\\imageview\\full_down.png")); }
        }

        public static Bitmap read_imageview_full_over
        {
            get { return FromFile(GetImagesPath("read\\imageview\\full_over.png")); }
        }

        public static Bitmap read_imageview_Plugopen
        {
            get { return FromFile(GetImagesPath("read\\imageview\\Plugopen.png")); }
        }

        public static Bitmap read_imageview_Plugopen_disable
        {
            get { return FromFile(GetImagesPath("read\\imageview\\Plugopen_disable.png")); }
        }

        public static Bitmap read_imageview_Plugopen_down
        {
            get { return FromFile(GetImagesPath("read\\imageview\\Plugopen_down.png")); }
        }

        public static Bitmap read_imageview_Plugopen_over
        {
            get { return FromFile(GetImagesPath("read\\imageview\\Plugopen_over.png")); }
        }

        /// <summary>
        /// Twelve images in blocks of four, one block per button in the order Actualsize, full,
        /// Plugopen; within a block the order is plain, disable, down, over. The index is 4 × block
        /// + offset, so full_down is 4 × 1 + 2 = 6 and Plugopen_over is 4 × 2 + 3 = 11.
        /// </summary>
        public static ImageList read_imageview
        {
            get
            {

                ImageList _img = new ImageList();
                _img.Images.AddRange(new Image[]{
    read_imageview_Actualsize,
    read_imageview_Actualsize_disable,
    read_imageview_Actualsize_down,
    read_imageview_Actualsize_over,
    read_imageview_full,
    read_imageview_full_disable,
    read_imageview_full_down,
    read_imageview_full_over,
    read_imageview_Plugopen,
    read_imageview_Plugopen_disable,
    read_imageview_Plugopen_down,
    read_imageview_Plugopen_over
    });
                return _img;
            }
        }
        #endregion

        #region read.navigation
        /// <summary>
        /// The four category images document, image, important and multimedia come first in
        /// read_navigation at indices 0 to 3; other, questioncard and turningcard come after the
        /// arrow buttons at 16 to 18.
        /// </summary>
        public static Bitmap read_navigation_document
        {
            get { return FromFile(GetImagesPath("read\\navigation\\document.png")); }
        }

        public static Bitmap read_navigation_image
        {
            get { return FromFile(GetImagesPath("read\\navigation\\image.png")); }
        }

        public static Bitmap read_navigation_important
        {
            get { return FromFile(GetImagesPath("read\\navigation\\important.png")); }
        }

        public static Bitmap read_navigation_multimedia
        {
            get { return FromFile(GetImagesPath("read\\navigation\\multimedia.png")); }
        }

        /// <summary>
        /// The arrow buttons come in a dark and a plain set, each with next and previous, and each
        /// of those in down, over and up files, giving twelve properties.
        /// </summary>
        public static Bitmap read_navigation_nav_dark_next_down
        {
            get { return FromFile(GetImagesPath("read\\navigation\\nav_dark_next_down.png")); }
        }

        public static Bitmap read_navigation_nav_dark_next_over
        {
            get { return FromFile(GetImagesPath("read\\navigation\\nav_dark_next_over.png")); }
        }

        public static Bitmap read_navigation_nav_dark_next_up
        {
            get { return FromFile(GetImagesPath("read\\navigation\\nav_dark_next_up.png")); }
        }

        public static Bitmap read_navigation_nav_dark_previous_down
        {
            get { return FromFile(GetImagesPath("read\\navigation\\nav_dark_previous_down.png")); }
        }

        public static Bitmap read_navigation_nav_dark_previous_over
        {
            get { return FromFile(GetImagesPath("read\\navigation\\nav_dark_previous_over.png")); }
        }

        public static Bitmap read_navigation_nav_dark_previous_up
        {
            get { return FromFile(GetImagesPath("read\\navigation\\nav_dark_previous_up.png")); }
        }

        public static Bitmap read_navigation_nav_next_down
        {
            get { return FromFile(GetImagesPath("read\\navigation\\nav_next_down.png")); }
        }

        public static Bitmap read_navigation_nav_next_over
        {
            get { return FromFile(GetImagesPath("read\\navigation\\nav_next_over.png")); }
        }

        public static Bitmap read_navigation_nav_next_up
        {
            get { return FromFile(GetImagesPath("read\\navigation\\nav_next_up.png")); }
        }

        public static Bitmap read_navigation_nav_previous_down
        {
            get { return FromFile(GetImagesPath("read\\navigation\\nav_previous_down.png")); }
        }

        public static Bitmap read_navigation_nav_previous_over
        {
            get { return FromFile(GetImagesPath("read\\navigation\\nav_previous_over.png")); }
        }

        public static Bitmap read_navigation_nav_previous_up
        {
            get { return FromFile(GetImagesPath("read\\navigation\\nav_previous_up.png")); }
        }

        public static Bitmap read_navigation_other
        {
            get { return FromFile(GetImagesPath("read\\navigation\\other.png")); }
        }

        public static Bitmap read_navigation_questioncard
        {
            get { return FromFile(GetImagesPath("read\\navigation\\questioncard.png")); }
        }

        public static Bitmap read_navigation_turningcard
        {
            get { return FromFile(GetImagesPath("read\\navigation\\turningcard.png")); }
        }

        /// <summary>
        /// turnleft and turnright have down, over and up files but no dark variant.
        /// </summary>
        public static Bitmap read_navigation_turnleft_down
        {
            get { return FromFile(GetImagesPath("read\\navigation\\turnleft_down.png")); }
        }

        public static Bitmap read_navigation_turnleft_over
        {
            get { return FromFile(GetImagesPath("read\\navigation\\turnleft_over.png")); }
        }

        public static Bitmap read_navigation_turnleft_up
        {
            get { return FromFile(GetImagesPath("read\\navigation\\turnleft_up.png")); }
        }

        public static Bitmap read_navigation_turnright_down
        {
            get { return FromFile(GetImagesPath("read\\navigation\\turnright_down.png")); }
        }

        public static Bitmap read_navigation_turnright_over
        {
            get { return FromFile(GetImagesPath("read\\navigation\\turnright_over.png")); }
        }

        public static Bitmap read_navigation_turnright_up
        {
            get { return FromFile(GetImagesPath("read\\navigation\\turnright_up.png")); }
        }

        /// <summary>
        /// Returns a new list of twenty-five images. After the four category images, the arrow
        /// buttons fill indices 4 to 15 in triples ordered down, over, up: dark next 4 to 6, dark
        /// previous 7 to 9, next 10 to 12 and previous 13 to 15, so nav_previous_up is 13 + 2 = 15.
        /// other, questioncard and turningcard are 16 to 18, turnleft is 19 to 21 and turnright 22
        /// to 24.
        /// </summary>
        public static ImageList read_navigation
        {
            get
            {

                ImageList _img = new ImageList();
                // One read evaluates all twenty-five Bitmap properties, the most of any list in
                // this file, so it makes twenty-five FromFile calls.
                _img.Images.AddRange(new Image[]{
    read_navigation_document,
    read_navigation_image,
    read_navigation_important,
    read_navigation_multimedia,
    read_navigation_nav_dark_next_down,
    read_navigation_nav_dark_next_over,
    read_navigation_nav_dark_next_up,
    read_navigation_nav_dark_previous_down,
    read_navigation_nav_dark_previous_over,
    read_navigation_nav_dark_previous_up,
    read_navigation_nav_next_down,
    read_navigation_nav_next_over,
    read_navigation_nav_next_up,
    read_navigation_nav_previous_down,
    read_navigation_nav_previous_over,
    read_navigation_nav_previous_up,
    read_navigation_other,
    read_navigation_questioncard,
    read_navigation_turningcard,
    read_navigation_turnleft_down,
    read_navigation_turnleft_over,
    read_navigation_turnleft_up,
    read_navigation_turnright_down,
    read_navigation_turnright_over,
    read_navigation_turnright_up
    });
                return _img;
            }
        }
        #endregion

        #region read.netresource
        /// <summary>
        /// This set and the one at indices 6 and 7 of read_netresource have only two files each,
        /// over_selected and up, with no separate down image.
        /// </summary>
        public static Bitmap read_netresource_baidu_over_selected
        {
            get { return FromFile(GetImagesPath("read\\netresource\\baidu_over_selected.png")); }
        }

        public static Bitmap read_netresource_baidu_up
        {
            get { return FromFile(GetImagesPath("read\\netresource\\baidu_up.png")); }
        }

        public static Bitmap read_netresource_dot
        {
            get { return FromFile(GetImagesPath("read\\netresource\\dot.png")); }
        }

        /// <summary>
        /// fresh has the full down, over and up set, unlike the two-file sets around it.
        /// </summary>
        public static Bitmap read_netresource_fresh_down
        {
            get { return FromFile(GetImagesPath("read\\netresource\\fresh_down.png")); }
        }

        public static Bitmap read_netresource_fresh_over
        {
            get { return FromFile(GetImagesPath("read\\netresource\\fresh_over.png")); }
        }

        public static Bitmap read_netresource_fresh_up
        {
            get { return FromFile(GetImagesPath("read\\netresource\\fresh_up.png")); }
        }

        public static Bitmap read_netresource_google_over_selected
        {
            get { return FromFile(GetImagesPath("read\\netresource\\google_over_selected.png")); }
        }

        public static Bitmap read_netresource_google_up
        {
            get { return FromFile(GetImagesPath("read\\netresource\\google_up.png")); }
        }

        public static Bitmap read_netresource_leftdot
        {
            get { return FromFile(GetImagesPath("read\\netresource\\leftdot.png")); }
        }

        public static Bitmap read_netresource_netres_error_icon
        {
            get { return FromFile(GetImagesPath("read\\netresource\\netres_error_icon.png")); }
        }

        public static Bitmap read_netresource_tab
        {
            get { return FromFile(GetImagesPath("read\\netresource\\tab.png")); }
        }

        /// <summary>
        /// Eleven images in listed order: the two two-file sets at 0 to 1 and 6 to 7, dot at 2, the
        /// fresh images at 3 to 5 in down, over, up order, leftdot at 8, netres_error_icon at 9 and
        /// tab at 10.
        /// </summary>
        public static ImageList read_netresource
        {
            get
            {

                ImageList _img = new ImageList();
                _img.Images.AddRange(new Image[]{
    read_netresource_baidu_over_selected,
    read_netresource_baidu_up,
    read_netresource_dot,
    read_netresource_fresh_down,
    read_netresource_fresh_over,
    read_netresource_fresh_up,
    read_netresource_google_over_selected,
    read_netresource_google_up,
    read_netresource_leftdot,
    read_netresource_netres_error_icon,
    read_netresource_tab
    });
                return _img;
            }
        }
        #endregion

        #region read.nodata
        /// <summary>
        /// nomarkword is the only image in this file read from a .jpg; the extension is part of the
        /// literal, so changing the file type means changing this string.
        /// </summary>
        public static Bitmap read_nodata_nomarkword
        {
            get { return FromFile(GetImagesPath("read\\nodata\\nomarkword.jpg")); }
        }

        /// <summary>
        /// ps, wenda and ziyuan come as lettered series, a to b, a to d and a to c; the letters are
        /// only file stems, and nothing in this file chooses between them.
        /// </summary>
        public static Bitmap read_nodata_ps_a
        {
            get { return FromFile(GetImagesPath("read\\nodata\\ps_a.png")); }
        }

        public static Bitmap read_nodata_ps_b
        {
            get { return FromFile(GetImagesPath("read\\nodata\\ps_b.png")); }
        }

        public static Bitmap read_nodata_shuqian
        {
            get { return FromFile(GetImagesPath("read\\nodata\\shuqian.png")); }
        }

        public static Bitmap read_nodata_sosuokong
        {
            get { return FromFile(GetImagesPath("read\\nodata\\sosuokong.png")); }
        }

        public static Bitmap read_nodata_wenda_a
        {
            get { return FromFile(GetImagesPath("read\\nodata\\wenda_a.png")); }
        }

        public static Bitmap read_nodata_wenda_b
        {
            get { return FromFile(GetImagesPath("read\\nodata\\wenda_b.png")); }
        }

        public static Bitmap read_nodata_wenda_c
        {
            get { return FromFile(GetImagesPath("read\\nodata\\wenda_c.png")); }
        }

        public static Bitmap read_nodata_wenda_d
        {
            get { return FromFile(GetImagesPath("read\\nodata\\wenda_d.png")); }
        }

        public static Bitmap read_nodata_ziyuan_a
        {
            get { return FromFile(GetImagesPath("read\\nodata\\ziyuan_a.png")); }
        }

        public static Bitmap read_nodata_ziyuan_b
        {
            get { return FromFile(GetImagesPath("read\\nodata\\ziyuan_b.png")); }
        }

        public static Bitmap read_nodata_ziyuan_c
        {
            get { return FromFile(GetImagesPath("read\\nodata\\ziyuan_c.png")); }
        }

        /// <summary>
        /// Twelve images: nomarkword 0, ps_a 1, ps_b 2, shuqian 3, sosuokong 4, wenda_a to wenda_d
        /// at 5 to 8 and ziyuan_a to ziyuan_c at 9 to 11. A lettered image sits at its series start
        /// plus the letter's place, so wenda_c is 5 + 2 = 7.
        /// </summary>
        public static ImageList read_nodata
        {
            get
            {

                ImageList _img = new ImageList();
                _img.Images.AddRange(new Image[]{
    read_nodata_nomarkword,
    read_nodata_ps_a,
    read_nodata_ps_b,
    read_nodata_shuqian,
    read_nodata_sosuokong,
    read_nodata_wenda_a,
    read_nodata_wenda_b,
    read_nodata_wenda_c,
    read_nodata_wenda_d,
    read_nodata_ziyuan_a,
    read_nodata_ziyuan_b,
    read_nodata_ziyuan_c
    });
                return _img;
            }
        }
        #endregion

        #region read.penSetting
        /// <summary>
        /// alpha has down and up files only, with no over image.
        /// </summary>
        public static Bitmap read_penSetting_alpha_down
        {
            get { return FromFile(GetImagesPath("read\\penSetting\\alpha_down.png")); }
        }

        public static Bitmap read_penSetting_alpha_up
        {
            get { return FromFile(GetImagesPath("read\\penSetting\\alpha_up.png")); }
        }

        public static Bitmap read_penSetting_background
        {
            get { return FromFile(GetImagesPath("read\\penSetting\\background.png")); }
        }

        /// <summary>
        /// The six colour swatches are split in the list: black, blue and green sit at 3 to 5 of
        /// read_penSetting, while red, white and yellow come last at 16 to 18.
        /// </summary>
        public static Bitmap read_penSetting_black
        {
            get { return FromFile(GetImagesPath("read\\penSetting\\black.png")); }
        }

        public static Bitmap read_penSetting_blue
        {
            get { return FromFile(GetImagesPath("read\\penSetting\\blue.png")); }
        }

        public static Bitmap read_penSetting_green
        {
            get { return FromFile(GetImagesPath("read\\penSetting\\green.png")); }
        }

        public static Bitmap read_penSetting_linestyle_selected
        {
            get { return FromFile(GetImagesPath("read\\penSetting\\linestyle_selected.png")); }
        }

        public static Bitmap read_penSetting_linestyle_up
        {
            get { return FromFile(GetImagesPath("read\\penSetting\\linestyle_up.png")); }
        }

        /// <summary>
        /// Line weights 1 to 4 each have a selected and an up file; there is no over or down image
        /// for them.
        /// </summary>
        public static Bitmap read_penSetting_lineweight1_selected
        {
            get { return FromFile(GetImagesPath("read\\penSetting\\lineweight1_selected.png")); }
        }

        public static Bitmap read_penSetting_lineweight1_up
        {
            get { return FromFile(GetImagesPath("read\\penSetting\\lineweight1_up.png")); }
        }

        public static Bitmap read_penSetting_lineweight2_selected
        {
            get { return FromFile(GetImagesPath("read\\penSetting\\lineweight2_selected.png")); }
        }

        public static Bitmap read_penSetting_lineweight2_up
        {
            get { return FromFile(GetImagesPath("read\\penSetting\\lineweight2_up.png")); }
        }

        public static Bitmap read_penSetting_lineweight3_selected
        {
            get { return FromFile(GetImagesPath("read\\penSetting\\lineweight3_selected.png")); }
        }

        public static Bitmap read_penSetting_lineweight3_up
        {
            get { return FromFile(GetImagesPath("read\\penSetting\\lineweight3_up.png")); }
        }

        public static Bitmap read_penSetting_lineweight4_selected
        {
            get { return FromFile(GetImagesPath("read\\penSetting\\lineweight4_selected.png")); }
        }

        public static Bitmap read_penSetting_lineweight4_up
        {
            get { return FromFile(GetImagesPath("read\\penSetting\\lineweight4_up.png")); }
        }

        public static Bitmap read_penSetting_red
        {
            get { return FromFile(GetImagesPath("read\\penSetting\\red.png")); }
        }

        public static Bitmap read_penSetting_white
        {
            get { return FromFile(GetImagesPath("read\\penSetting\\white.png")); }
        }

        public static Bitmap read_penSetting_yellow
        {
            get { return FromFile(GetImagesPath("read\\penSetting\\yellow.png")); }
        }

        /// <summary>
        /// Nineteen images in listed order: alpha_down 0, alpha_up 1, background 2, three colours
        /// at 3 to 5, linestyle_selected 6 and linestyle_up 7, the line weights at 8 to 15, then
        /// three colours at 16 to 18. Weight n's selected image is at 6 + 2n and its up image at 7
        /// + 2n, so weight 3 gives 12 and 13.
        /// </summary>
        public static ImageList read_penSetting
        {
            get
            {

                ImageList _img = new ImageList();
                _img.Images.AddRange(new Image[]{
    read_penSetting_alpha_down,
    read_penSetting_alpha_up,
    read_penSetting_background,
    read_penSetting_black,
    read_penSetting_blue,
    read_penSetting_green,
    read_penSetting_linestyle_selected,
    read_penSetting_linestyle_up,
    read_penSetting_lineweight1_selected,
    read_penSetting_lineweight1_up,
    read_penSetting_lineweight2_selected,
    read_penSetting_lineweight2_up,
    read_penSetting_lineweight3_selected,
    read_penSetting_lineweight3_up,
    read_penSetting_lineweight4_selected,
    read_penSetting_lineweight4_up,
    read_penSetting_red,
    read_penSetting_white,
    read_penSetting_yellow
    });
                return _img;
            }
        }
        #endregion

        #region read.questions
        /// <summary>
        /// Five plain images with no state variants, one file per action name.
        /// </summary>
        public static Bitmap read_questions_add
        {
            get { return FromFile(GetImagesPath("read\\questions\\add.png")); }
        }

        public static Bitmap read_questions_delete
        {
            get { return FromFile(GetImagesPath("read\\questions\\delete.png")); }
        }

        public static Bitmap read_questions_import
        {
            get { return FromFile(GetImagesPath("read\\questions\\import.png")); }
        }

        public static Bitmap read_questions_preview
        {
            get { return FromFile(GetImagesPath("read\\questions\\preview.png")); }
        }

        public static Bitmap read_questions_save
        {
            get { return FromFile(GetImagesPath("read\\questions\\save.png")); }
        }

        /// <summary>
        /// Five images in listed order: add 0, delete 1, import 2, preview 3, save 4.
        /// </summary>
        public static ImageList read_questions
        {
            get
            {

                ImageList _img = new ImageList();
                _img.Images.AddRange(new Image[]{
    read_questions_add,
    read_questions_delete,
    read_questions_import,
    read_questions_preview,
    read_questions_save
    });
                return _img;
            }
        }
        #endregion

        #region read.quuestion
        /// <summary>
        /// quuestion is its own folder, apart from questions; the spelling appears in both the path
        /// literal and the property names, so the two must stay matched for the file to be found.
        /// </summary>
        public static Bitmap read_quuestion_Button_ask_down
        {
            get { return FromFile(GetImagesPath("read\\quuestion\\Button_ask_down.png")); }
        }

        public static Bitmap read_quuestion_Button_ask_over
        {
            get { return FromFile(GetImagesPath("read\\quuestion\\Button_ask_over.png")); }
        }

        public static Bitmap read_quuestion_Button_ask_up
        {
            get { return FromFile(GetImagesPath("read\\quuestion\\Button_ask_up.png")); }
        }

        public static Bitmap read_quuestion_Button_Submit_down
        {
            get { return FromFile(GetImagesPath("read\\quuestion\\Button_Submit_down.png")); }
        }

        public static Bitmap read_quuestion_Button_Submit_over
        {
            get { return FromFile(GetImagesPath("read\\quuestion\\Button_Submit_over.png")); }
        }

        public static Bitmap read_quuestion_Button_Submit_up
        {
            get { return FromFile(GetImagesPath("read\\quuestion\\Button_Submit_up.png")); }
        }

        public static Bitmap read_quuestion_keybackground
        {
            get { return FromFile(GetImagesPath("read\\quuestion\\keybackground.png")); }
        }

        public static Bitmap read_quuestion_magnifier_up
        {
            get { return FromFile(GetImagesPath("read\\quuestion\\magnifier_up.png")); }
        }

        /// <summary>
        /// search has disable, down and over files but no up image in this group.
        /// </summary>
        public static Bitmap read_quuestion_search_disable
        {
            get { return FromFile(GetImagesPath("read\\quuestion\\search_disable.png")); }
        }

        public static Bitmap read_quuestion_search_down
        {
            get { return FromFile(GetImagesPath("read\\quuestion\\search_down.png")); }
        }

        public static Bitmap read_quuestion_search_over
        {
            get { return FromFile(GetImagesPath("read\\quuestion\\search_over.png")); }
        }

        /// <summary>
        /// Eleven images: ask down, over and up at 0 to 2, Submit down, over and up at 3 to 5,
        /// keybackground 6, magnifier_up 7, then search disable, down and over at 8 to 10.
        /// </summary>
        public static ImageList read_quuestion
        {
            get
            {

                ImageList _img = new ImageList();
                _img.Images.AddRange(new Image[]{
    read_quuestion_Button_ask_down,
    read_quuestion_Button_ask_over,
    read_quuestion_Button_ask_up,
    read_quuestion_Button_Submit_down,
    read_quuestion_Button_Submit_over,
    read_quuestion_Button_Submit_up,
    read_quuestion_keybackground,
    read_quuestion_magnifier_up,
    read_quuestion_search_disable,
    read_quuestion_search_down,
    read_quuestion_search_over
    });
                return _img;
            }
        }
        #endregion

        #region read.readtoolbar
        /// <summary>
        /// adopt has over and up files only.
        /// </summary>
        public static Bitmap read_readtoolbar_adopt_over
        {
            get { return FromFile(GetImagesPath("read\\readtoolbar\\adopt_over.png")); }
        }

        public static Bitmap read_readtoolbar_adopt_up
        {
            get { return FromFile(GetImagesPath("read\\readtoolbar\\adopt_up.png")); }
        }

        public static Bitmap read_readtoolbar_answer
        {
            get { return FromFile(GetImagesPath("read\\readtoolbar\\answer.png")); }
        }

        /// <summary>
        /// arearubber has five files, disable, down, over, selected and up, the most states of any
        /// button in this region.
        /// </summary>
        public static Bitmap read_readtoolbar_arearubber_disable
        {
            get { return FromFile(GetImagesPath("read\\readtoolbar\\arearubber_disable.png")); }
        }

        public static Bitmap read_readtoolbar_arearubber_down
        {
            get { return FromFile(GetImagesPath("read\\readtoolbar\\arearubber_down.png")); }
        }

        public static Bitmap read_readtoolbar_arearubber_over
        {
            get { return FromFile(GetImagesPath("read\\readtoolbar\\arearubber_over.png")); }
        }

        public static Bitmap read_readtoolbar_arearubber_selected
        {
            get { return FromFile(GetImagesPath("read\\readtoolbar\\arearubber_selected.png")); }
        }

        public static Bitmap read_readtoolbar_arearubber_up
        {
            get { return FromFile(GetImagesPath("read\\readtoolbar\\arearubber_up.png")); }
        }

        /// <summary>
        /// backreader and back are separate buttons, each with down, over and up files.
        /// </summary>
        public static Bitmap read_readtoolbar_backreader_down
        {
            get { return FromFile(GetImagesPath("read\\readtoolbar\\backreader_down.png")); }
        }

        public static Bitmap read_readtoolbar_backreader_over
        {
            get { return FromFile(GetImagesPath("read\\readtoolbar\\backreader_over.png")); }
        }

        public static Bitmap read_readtoolbar_backreader_up
        {
            get { return FromFile(GetImagesPath("read\\readtoolbar\\backreader_up.png")); }
        }

        public static Bitmap read_readtoolbar_back_down
        {
            get { return FromFile(GetImagesPath("read\\readtoolbar\\back_down.png")); }
        }

        public static Bitmap read_readtoolbar_back_over
        {
            get { return FromFile(GetImagesPath("read\\readtoolbar\\back_over.png")); }
        }

        public static Bitmap read_readtoolbar_back_up
        {
            get { return FromFile(GetImagesPath("read\\readtoolbar\\back_up.png")); }
        }

        /// <summary>
        /// The colour images come in numbered pairs, black_1 and black_2, blue_1 and blue_2; the
        /// numbers are file stems and nothing in this file chooses between them.
        /// </summary>
        public static Bitmap read_readtoolbar_black_1
        {
            get { return FromFile(GetImagesPath("read\\readtoolbar\\black_1.png")); }
        }

        public static Bitmap read_readtoolbar_black_2
        {
            get { return FromFile(GetImagesPath("read\\readtoolbar\\black_2.png")); }
        }

        public static Bitmap read_readtoolbar_blue_1
        {
            get { return FromFile(GetImagesPath("read\\readtoolbar\\blue_1.png")); }
        }

        public static Bitmap read_readtoolbar_blue_2
        {
            get { return FromFile(GetImagesPath("read\\readtoolbar\\blue_2.png")); }
        }

        /// <summary>
        /// bookmark has disable, down, over and up files.
        /// </summary>
        public static Bitmap read_readtoolbar_bookmark_disable
        {
            get { return FromFile(GetImagesPath("read\\readtoolbar\\bookmark_disable.png")); }
        }

        public static Bitmap read_readtoolbar_bookmark_down
        {
            get { return FromFile(GetImagesPath("read\\readtoolbar\\bookmark_down.png")); }
        }

        public static Bitmap read_readtoolbar_bookmark_over
        {
            get { return FromFile(GetImagesPath("read\\readtoolbar\\bookmark_over.png")); }
        }

        public static Bitmap read_readtoolbar_bookmark_up
        {
            get { return FromFile(GetImagesPath("read\\readtoolbar\\bookmark_up.png")); }
        }

        /// <summary>
        /// Unlike the other regions, this one ends without an ImageList, so callers read its images
        /// one property at a time, and each read runs FromFile again.
        /// </summary>
        public static Bitmap read_readtoolbar_bookshelf_disable
        {
            get { return FromFile(GetImagesPath("read\\readtoolbar\\bookshelf_disable.png")); }
        }
        #endregion
    }
}
