/*
 * Exposes image files from the teach and teachmap folders as static properties of the partial
 * ImageResource class. Each Bitmap property builds a backslash-separated relative path, passes it
 * to GetImagesPath, and returns what FromFile gives back for that result. The getters store
 * nothing themselves, so every read makes the calls again. Each ImageList property reads a fixed,
 * ordered set of those Bitmap properties on every access and packs them into a newly created
 * ImageList, so each list's indices follow its array order. No fields are declared here, and no
 * call order between members is required.
 */
using System.Drawing;
using System.Windows.Forms;

namespace DorlaTo.Common.Res
{
    public partial class ImageResource
    {
        /// <summary>
        /// The doubled backslashes are C# escapes, so the string handed to GetImagesPath is
        /// teach\tablecmd\deleteform_2.png. This literal is the only place in this property where
        /// the file location is set. Moving or renaming the image on disk means editing it here,
        /// and editing the matching name in the teach_tablecmd array if the member itself is
        /// renamed.
        /// </summary>
        public static Bitmap teach_tablecmd_deleteform_2 { get { return FromFile(GetImagesPath("teach\\tablecmd\\deleteform_2.png")); } }
        public static Bitmap teach_tablecmd_fillcolor { get { return FromFile(GetImagesPath("teach\\tablecmd\\fillcolor.png")); } }
        public static Bitmap teach_tablecmd_form_1 { get { return FromFile(GetImagesPath("teach\\tablecmd\\form_1.png")); } }
        /// <summary>
        /// form_1 and form_2 resolve to two separate files; nothing in the getter relates them
        /// beyond the shared teach\tablecmd folder.
        /// </summary>
        public static Bitmap teach_tablecmd_form_2 { get { return FromFile(GetImagesPath("teach\\tablecmd\\form_2.png")); } }
        public static Bitmap teach_tablecmd_insertform_1 { get { return FromFile(GetImagesPath("teach\\tablecmd\\insertform_1.png")); } }
        /// <summary>
        /// insertform_1 through insertform_6 and insertform_a through insertform_d each map
        /// one-to-one to a file with the same suffix in teach\tablecmd. Adding a new variant means
        /// adding a property here and an entry in the array below if it should appear in the list.
        /// </summary>
        public static Bitmap teach_tablecmd_insertform_2 { get { return FromFile(GetImagesPath("teach\\tablecmd\\insertform_2.png")); } }
        public static Bitmap teach_tablecmd_insertform_3 { get { return FromFile(GetImagesPath("teach\\tablecmd\\insertform_3.png")); } }
        public static Bitmap teach_tablecmd_insertform_4 { get { return FromFile(GetImagesPath("teach\\tablecmd\\insertform_4.png")); } }
        public static Bitmap teach_tablecmd_insertform_5 { get { return FromFile(GetImagesPath("teach\\tablecmd\\insertform_5.png")); } }
        public static Bitmap teach_tablecmd_insertform_6 { get { return FromFile(GetImagesPath("teach\\tablecmd\\insertform_6.png")); } }
        public static Bitmap teach_tablecmd_insertform_a { get { return FromFile(GetImagesPath("teach\\tablecmd\\insertform_a.png")); } }
        public static Bitmap teach_tablecmd_insertform_b { get { return FromFile(GetImagesPath("teach\\tablecmd\\insertform_b.png")); } }
        public static Bitmap teach_tablecmd_insertform_c { get { return FromFile(GetImagesPath("teach\\tablecmd\\insertform_c.png")); } }
        public static Bitmap teach_tablecmd_insertform_d { get { return FromFile(GetImagesPath("teach\\tablecmd\\insertform_d.png")); } }
        /// <summary>
        /// Builds a list in which an image's index is its position in the array below. Traced:
        /// teach_tablecmd_1_down is index 0, teach_tablecmd_deleteform_2 is 10,
        /// teach_tablecmd_fillcolor is 11 and teach_tablecmd_insertform_d is 23, giving 24 images.
        /// Inserting or removing an entry shifts every later index, so any code that picks images
        /// from this list by number must be checked after such a change.
        /// </summary>
        public static ImageList teach_tablecmd
        {
            get
            {
                // A new ImageList is created on every read and is not kept anywhere in this class.
                // The caller receiving it owns it, and ImageList implements IDisposable in Windows
                // Forms.
                ImageList list = new ImageList();
                // AddRange appends the images in array order. Each name in the array is a property
                // read, so one read of teach_tablecmd runs 24 Bitmap getters and therefore 24
                // FromFile calls.
                list.Images.AddRange(new Image[] {
teach_tablecmd_1_down,
teach_tablecmd_1_over,
teach_tablecmd_1_select,
teach_tablecmd_2_down,
teach_tablecmd_2_over,
teach_tablecmd_2_select,
teach_tablecmd_3_down,
teach_tablecmd_3_over,
teach_tablecmd_3_select,
teach_tablecmd_deleteform_1,
teach_tablecmd_deleteform_2,
teach_tablecmd_fillcolor,
teach_tablecmd_form_1,
teach_tablecmd_form_2,
teach_tablecmd_insertform_1,
teach_tablecmd_insertform_2,
teach_tablecmd_insertform_3,
teach_tablecmd_insertform_4,
teach_tablecmd_insertform_5,
teach_tablecmd_insertform_6,
teach_tablecmd_insertform_a,
teach_tablecmd_insertform_b,
teach_tablecmd_insertform_c,
teach_tablecmd_insertform_d,
});
                // Two reads of teach_tablecmd return two distinct ImageList objects, each filled
                // by its own round of FromFile calls.
                return list;
            }
        }
        /// <summary>
        /// The template images come mostly as named trios: button1, button2, buttonzdy, hhdown and
        /// hhup each have _down, _over and _up files. bottom, buttonbg, close, custom and myclass
        /// stand alone.
        /// </summary>
        public static Bitmap teach_template_bottom { get { return FromFile(GetImagesPath("teach\\template\\bottom.png")); } }
        public static Bitmap teach_template_button1_down { get { return FromFile(GetImagesPath("teach\\template\\button1_down.png")); } }
        public static Bitmap teach_template_button1_over { get { return FromFile(GetImagesPath("teach\\template\\button1_over.png")); } }
        public static Bitmap teach_template_button1_up { get { return FromFile(GetImagesPath("teach\\template\\button1_up.png")); } }
        public static Bitmap teach_template_button2_down { get { return FromFile(GetImagesPath("teach\\template\\button2_down.png")); } }
        public static Bitmap teach_template_button2_over { get { return FromFile(GetImagesPath("teach\\template\\button2_over.png")); } }
        public static Bitmap teach_template_button2_up { get { return FromFile(GetImagesPath("teach\\template\\button2_up.png")); } }
        public static Bitmap teach_template_buttonbg { get { return FromFile(GetImagesPath("teach\\template\\buttonbg.png")); } }
        public static Bitmap teach_template_buttonzdy_down { get { return FromFile(GetImagesPath("teach\\template\\buttonzdy_down.png")); } }
        public static Bitmap teach_template_buttonzdy_over { get { return FromFile(GetImagesPath("teach\\template\\buttonzdy_over.png")); } }
        public static Bitmap teach_template_buttonzdy_up { get { return FromFile(GetImagesPath("teach\\template\\buttonzdy_up.png")); } }
        public static Bitmap teach_template_close { get { return FromFile(GetImagesPath("teach\\template\\close.png")); } }
        public static Bitmap teach_template_custom { get { return FromFile(GetImagesPath("teach\\template\\custom.png")); } }
        public static Bitmap teach_template_hhdown_down { get { return FromFile(GetImagesPath("teach\\template\\hhdown_down.png")); } }
        public static Bitmap teach_template_hhdown_over { get { return FromFile(GetImagesPath("teach\\template\\hhdown_over.png")); } }
        public static Bitmap teach_template_hhdown_up { get { return FromFile(GetImagesPath("teach\\template\\hhdown_up.png")); } }
        public static Bitmap teach_template_hhup_down { get { return FromFile(GetImagesPath("teach\\template\\hhup_down.png")); } }
        public static Bitmap teach_template_hhup_over { get { return FromFile(GetImagesPath("teach\\template\\hhup_over.png")); } }
        public static Bitmap teach_template_hhup_up { get { return FromFile(GetImagesPath("teach\\template\\hhup_up.png")); } }
        public static Bitmap teach_template_myclass { get { return FromFile(GetImagesPath("teach\\template\\myclass.png")); } }
        /// <summary>
        /// Holds 20 images, with indices following the array. For example, teach_template_bottom is
        /// 0, teach_template_button1_up is 3, teach_template_buttonzdy_down is 8 and
        /// teach_template_myclass is 19.
        /// </summary>
        public static ImageList teach_template
        {
            get
            {
                // ImageSize and ColorDepth are not set here, so the Windows Forms defaults apply
                // to every image added to this list, whatever pixel size the files have.
                ImageList list = new ImageList();
                // The array lists each trio in down, over, up order, for example button1_down at
                // 1, button1_over at 2 and button1_up at 3. Code that computes an image's index
                // from a button's state and its trio's starting index relies on that order staying
                // as written.
                list.Images.AddRange(new Image[] {
teach_template_bottom,
teach_template_button1_down,
teach_template_button1_over,
teach_template_button1_up,
teach_template_button2_down,
teach_template_button2_over,
teach_template_button2_up,
teach_template_buttonbg,
teach_template_buttonzdy_down,
teach_template_buttonzdy_over,
teach_template_buttonzdy_up,
teach_template_close,
teach_template_custom,
teach_template_hhdown_down,
teach_template_hhdown_over,
teach_template_hhdown_up,
teach_template_hhup_down,
teach_template_hhup_over,
teach_template_hhup_up,
teach_template_myclass,
});
                // One read of this property costs 20 FromFile calls and yields a list not shared
                // with any other read.
                return list;
            }
        }
        /// <summary>
        /// The textcmd images all sit directly in teach\textcmd; each property's name after the
        /// teach_textcmd_ prefix matches its file name without the .png extension.
        /// </summary>
        public static Bitmap teach_textcmd_center_text { get { return FromFile(GetImagesPath("teach\\textcmd\\center_text.png")); } }
        public static Bitmap teach_textcmd_em { get { return FromFile(GetImagesPath("teach\\textcmd\\em.png")); } }
        public static Bitmap teach_textcmd_left_text { get { return FromFile(GetImagesPath("teach\\textcmd\\left_text.png")); } }
        public static Bitmap teach_textcmd_lin_height { get { return FromFile(GetImagesPath("teach\\textcmd\\lin_height.png")); } }
        /// <summary>
        /// list_1 to list_6 and list_none are seven separate files. The ImageList below keeps them
        /// together in that order.
        /// </summary>
        public static Bitmap teach_textcmd_list_1 { get { return FromFile(GetImagesPath("teach\\textcmd\\list_1.png")); } }
        public static Bitmap teach_textcmd_list_2 { get { return FromFile(GetImagesPath("teach\\textcmd\\list_2.png")); } }
        public static Bitmap teach_textcmd_list_3 { get { return FromFile(GetImagesPath("teach\\textcmd\\list_3.png")); } }
        public static Bitmap teach_textcmd_list_4 { get { return FromFile(GetImagesPath("teach\\textcmd\\list_4.png")); } }
        public static Bitmap teach_textcmd_list_5 { get { return FromFile(GetImagesPath("teach\\textcmd\\list_5.png")); } }
        public static Bitmap teach_textcmd_list_6 { get { return FromFile(GetImagesPath("teach\\textcmd\\list_6.png")); } }
        public static Bitmap teach_textcmd_list_none { get { return FromFile(GetImagesPath("teach\\textcmd\\list_none.png")); } }
        public static Bitmap teach_textcmd_li_style { get { return FromFile(GetImagesPath("teach\\textcmd\\li_style.png")); } }
        public static Bitmap teach_textcmd_right_text { get { return FromFile(GetImagesPath("teach\\textcmd\\right_text.png")); } }
        public static Bitmap teach_textcmd_text_color { get { return FromFile(GetImagesPath("teach\\textcmd\\text_color.png")); } }
        public static Bitmap teach_textcmd_text_weight { get { return FromFile(GetImagesPath("teach\\textcmd\\text_weight.png")); } }
        /// <summary>
        /// Holds 15 images. Traced through the array: teach_textcmd_center_text is 0,
        /// teach_textcmd_list_1 is 4, teach_textcmd_list_6 is 9, teach_textcmd_list_none is 10 and
        /// teach_textcmd_text_weight is 14.
        /// </summary>
        public static ImageList teach_textcmd
        {
            get
            {
                ImageList list = new ImageList();
                // Entries are listed in the same order as the Bitmap properties above. Keeping the
                // two sequences aligned makes it easier to see which property a given index refers
                // to.
                list.Images.AddRange(new Image[] {
teach_textcmd_center_text,
teach_textcmd_em,
teach_textcmd_left_text,
teach_textcmd_lin_height,
teach_textcmd_list_1,
teach_textcmd_list_2,
teach_textcmd_list_3,
teach_textcmd_list_4,
teach_textcmd_list_5,
teach_textcmd_list_6,
teach_textcmd_list_none,
teach_textcmd_li_style,
teach_textcmd_right_text,
teach_textcmd_text_color,
teach_textcmd_text_weight,
});
                // Each read returns a new list filled by 15 FromFile calls.
                return list;
            }
        }
        /// <summary>
        /// The toolbar group is the largest in this file. It mixes colour swatches (black, blue,
        /// green, pink, red, yellow and their _2 files), pen and pen2 state files, rubber state and
        /// size files, star files and tip_bj files, all under teach\toolbar.
        /// </summary>
        public static Bitmap teach_toolbar_1_selected { get { return FromFile(GetImagesPath("teach\\toolbar\\1_selected.png")); } }
        public static Bitmap teach_toolbar_1_up { get { return FromFile(GetImagesPath("teach\\toolbar\\1_up.png")); } }
        public static Bitmap teach_toolbar_2_selected { get { return FromFile(GetImagesPath("teach\\toolbar\\2_selected.png")); } }
        public static Bitmap teach_toolbar_2_up { get { return FromFile(GetImagesPath("teach\\toolbar\\2_up.png")); } }
        public static Bitmap teach_toolbar_black { get { return FromFile(GetImagesPath("teach\\toolbar\\black.png")); } }
        public static Bitmap teach_toolbar_blue { get { return FromFile(GetImagesPath("teach\\toolbar\\blue.png")); } }
        public static Bitmap teach_toolbar_blue_2 { get { return FromFile(GetImagesPath("teach\\toolbar\\blue_2.png")); } }
        public static Bitmap teach_toolbar_colours { get { return FromFile(GetImagesPath("teach\\toolbar\\colours.png")); } }
        public static Bitmap teach_toolbar_deepblue { get { return FromFile(GetImagesPath("teach\\toolbar\\deepblue.png")); } }
        public static Bitmap teach_toolbar_dottedline { get { return FromFile(GetImagesPath("teach\\toolbar\\dottedline.png")); } }
        public static Bitmap teach_toolbar_eraser_bg { get { return FromFile(GetImagesPath("teach\\toolbar\\eraser_bg.png")); } }
        public static Bitmap teach_toolbar_green { get { return FromFile(GetImagesPath("teach\\toolbar\\green.png")); } }
        public static Bitmap teach_toolbar_green_2 { get { return FromFile(GetImagesPath("teach\\toolbar\\green_2.png")); } }
        public static Bitmap teach_toolbar_max { get { return FromFile(GetImagesPath("teach\\toolbar\\max.png")); } }
        /// <summary>
        /// pen2 has four state files (down, over, selected, up), as does pen below. rubber has the
        /// same four plus big, mid and small.
        /// </summary>
        public static Bitmap teach_toolbar_pen2_down { get { return FromFile(GetImagesPath("teach\\toolbar\\pen2_down.png")); } }
        public static Bitmap teach_toolbar_pen2_over { get { return FromFile(GetImagesPath("teach\\toolbar\\pen2_over.png")); } }
        public static Bitmap teach_toolbar_pen2_selected { get { return FromFile(GetImagesPath("teach\\toolbar\\pen2_selected.png")); } }
        public static Bitmap teach_toolbar_pen2_up { get { return FromFile(GetImagesPath("teach\\toolbar\\pen2_up.png")); } }
        public static Bitmap teach_toolbar_pen_down { get { return FromFile(GetImagesPath("teach\\toolbar\\pen_down.png")); } }
        public static Bitmap teach_toolbar_pen_over { get { return FromFile(GetImagesPath("teach\\toolbar\\pen_over.png")); } }
        public static Bitmap teach_toolbar_pen_selected { get { return FromFile(GetImagesPath("teach\\toolbar\\pen_selected.png")); } }
        public static Bitmap teach_toolbar_pen_up { get { return FromFile(GetImagesPath("teach\\toolbar\\pen_up.png")); } }
        public static Bitmap teach_toolbar_pink { get { return FromFile(GetImagesPath("teach\\toolbar\\pink.png")); } }
        public static Bitmap teach_toolbar_point { get { return FromFile(GetImagesPath("teach\\toolbar\\point.png")); } }
        public static Bitmap teach_toolbar_red { get { return FromFile(GetImagesPath("teach\\toolbar\\red.png")); } }
        public static Bitmap teach_toolbar_rubber_big { get { return FromFile(GetImagesPath("teach\\toolbar\\rubber_big.png")); } }
        public static Bitmap teach_toolbar_rubber_down { get { return FromFile(GetImagesPath("teach\\toolbar\\rubber_down.png")); } }
        public static Bitmap teach_toolbar_rubber_mid { get { return FromFile(GetImagesPath("teach\\toolbar\\rubber_mid.png")); } }
        public static Bitmap teach_toolbar_rubber_over { get { return FromFile(GetImagesPath("teach\\toolbar\\rubber_over.png")); } }
        public static Bitmap teach_toolbar_rubber_selected { get { return FromFile(GetImagesPath("teach\\toolbar\\rubber_selected.png")); } }
        public static Bitmap teach_toolbar_rubber_small { get { return FromFile(GetImagesPath("teach\\toolbar\\rubber_small.png")); } }
        public static Bitmap teach_toolbar_rubber_up { get { return FromFile(GetImagesPath("teach\\toolbar\\rubber_up.png")); } }
        public static Bitmap teach_toolbar_star { get { return FromFile(GetImagesPath("teach\\toolbar\\star.png")); } }
        /// <summary>
        /// star_16, star_24 and star_8 are distinct files alongside plain star; the numeric part
        /// belongs to the file name and is not passed anywhere as a size.
        /// </summary>
        public static Bitmap teach_toolbar_star_16 { get { return FromFile(GetImagesPath("teach\\toolbar\\star_16.png")); } }
        public static Bitmap teach_toolbar_star_24 { get { return FromFile(GetImagesPath("teach\\toolbar\\star_24.png")); } }
        public static Bitmap teach_toolbar_star_8 { get { return FromFile(GetImagesPath("teach\\toolbar\\star_8.png")); } }
        /// <summary>
        /// The tip_bj suffixes run 01, 02, 04, 06; each property reads only the file whose suffix
        /// it names.
        /// </summary>
        public static Bitmap teach_toolbar_tip_bj_01 { get { return FromFile(GetImagesPath("teach\\toolbar\\tip_bj_01.png")); } }
        public static Bitmap teach_toolbar_tip_bj_02 { get { return FromFile(GetImagesPath("teach\\toolbar\\tip_bj_02.png")); } }
        public static Bitmap teach_toolbar_tip_bj_04 { get { return FromFile(GetImagesPath("teach\\toolbar\\tip_bj_04.png")); } }
        public static Bitmap teach_toolbar_tip_bj_06 { get { return FromFile(GetImagesPath("teach\\toolbar\\tip_bj_06.png")); } }
        public static Bitmap teach_toolbar_yellow { get { return FromFile(GetImagesPath("teach\\toolbar\\yellow.png")); } }
        public static Bitmap teach_toolbar_yellow_2 { get { return FromFile(GetImagesPath("teach\\toolbar\\yellow_2.png")); } }
        /// <summary>
        /// Holds 42 images, the most of any list here. Indices follow the array, not the numbers
        /// inside names. Traced: teach_toolbar_star is 32, star_16 is 33, star_24 is 34 and star_8
        /// is 35, because star_8 is listed last. teach_toolbar_yellow_2 is 41.
        /// </summary>
        public static ImageList teach_toolbar
        {
            get
            {
                // A new ImageList per read, as with the other groups. Building it triggers 42
                // FromFile calls, so a caller that needs the list repeatedly can keep the instance
                // it receives rather than reading the property again.
                ImageList list = new ImageList();
                // Order matters for index lookups. For instance, pen_down, pen_over, pen_selected
                // and pen_up occupy 18 to 21, and rubber_big through rubber_up occupy 25 to 31.
                list.Images.AddRange(new Image[] {
teach_toolbar_1_selected,
teach_toolbar_1_up,
teach_toolbar_2_selected,
teach_toolbar_2_up,
teach_toolbar_black,
teach_toolbar_blue,
teach_toolbar_blue_2,
teach_toolbar_colours,
teach_toolbar_deepblue,
teach_toolbar_dottedline,
teach_toolbar_eraser_bg,
teach_toolbar_green,
teach_toolbar_green_2,
teach_toolbar_max,
teach_toolbar_pen2_down,
teach_toolbar_pen2_over,
teach_toolbar_pen2_selected,
teach_toolbar_pen2_up,
teach_toolbar_pen_down,
teach_toolbar_pen_over,
teach_toolbar_pen_selected,
teach_toolbar_pen_up,
teach_toolbar_pink,
teach_toolbar_point,
teach_toolbar_red,
teach_toolbar_rubber_big,
teach_toolbar_rubber_down,
teach_toolbar_rubber_mid,
teach_toolbar_rubber_over,
teach_toolbar_rubber_selected,
teach_toolbar_rubber_small,
teach_toolbar_rubber_up,
teach_toolbar_star,
teach_toolbar_star_16,
teach_toolbar_star_24,
teach_toolbar_star_8,
teach_toolbar_tip_bj_01,
teach_toolbar_tip_bj_02,
teach_toolbar_tip_bj_04,
teach_toolbar_tip_bj_06,
teach_toolbar_yellow,
teach_toolbar_yellow_2,
});
                return list;
            }
        }
        /// <summary>
        /// The array passed to AddRange is empty, so the returned ImageList has an Images.Count of
        /// 0. Reading this property reads no Bitmap properties and makes no FromFile calls.
        /// </summary>
        public static ImageList teach
        {
            get
            {
                ImageList list = new ImageList();
                // AddRange accepts an empty array and adds nothing; the list still gets a fresh
                // instance on each read.
                list.Images.AddRange(new Image[] {
});
                return list;
            }
        }
        /// <summary>
        /// The teachmap images use a separate top folder, so their paths begin with teachmap rather
        /// than teach. The player group sits in teachmap\player.
        /// </summary>
        public static Bitmap teachmap_player_audio_background { get { return FromFile(GetImagesPath("teachmap\\player\\audio_background.png")); } }
        public static Bitmap teachmap_player_audio_background_words { get { return FromFile(GetImagesPath("teachmap\\player\\audio_background_words.png")); } }
        public static Bitmap teachmap_player_audio_mute { get { return FromFile(GetImagesPath("teachmap\\player\\audio_mute.png")); } }
        public static Bitmap teachmap_player_audio_play { get { return FromFile(GetImagesPath("teachmap\\player\\audio_play.png")); } }
        /// <summary>
        /// The property name and its file name share the same spelling, audio_puase. The string
        /// literal, not the member name, decides which file is read.
        /// </summary>
        public static Bitmap teachmap_player_audio_puase { get { return FromFile(GetImagesPath("teachmap\\player\\audio_puase.png")); } }
        public static Bitmap teachmap_player_audio_schedule_background { get { return FromFile(GetImagesPath("teachmap\\player\\audio_schedule_background.png")); } }
        public static Bitmap teachmap_player_audio_volume { get { return FromFile(GetImagesPath("teachmap\\player\\audio_volume.png")); } }
        public static Bitmap teachmap_player_pause_down { get { return FromFile(GetImagesPath("teachmap\\player\\pause_down.png")); } }
        public static Bitmap teachmap_player_pause_over { get { return FromFile(GetImagesPath("teachmap\\player\\pause_over.png")); } }
        public static Bitmap teachmap_player_pause_up { get { return FromFile(GetImagesPath("teachmap\\player\\pause_up.png")); } }
        public static Bitmap teachmap_player_play_down { get { return FromFile(GetImagesPath("teachmap\\player\\play_down.png")); } }
        public static Bitmap teachmap_player_play_over { get { return FromFile(GetImagesPath("teachmap\\player\\play_over.png")); } }
        public static Bitmap teachmap_player_play_up { get { return FromFile(GetImagesPath("teachmap\\player\\play_up.png")); } }
        /// <summary>
        /// sound_colse has only _down and _up files, unlike pause and play, which also have _over.
        /// </summary>
        public static Bitmap teachmap_player_sound_colse_down { get { return FromFile(GetImagesPath("teachmap\\player\\sound_colse_down.png")); } }
        public static Bitmap teachmap_player_sound_colse_up { get { return FromFile(GetImagesPath("teachmap\\player\\sound_colse_up.png")); } }
        public static Bitmap teachmap_player_sound_down { get { return FromFile(GetImagesPath("teachmap\\player\\sound_down.png")); } }
        public static Bitmap teachmap_player_sound_up { get { return FromFile(GetImagesPath("teachmap\\player\\sound_up.png")); } }
        /// <summary>
        /// Holds 17 images. Traced: teachmap_player_audio_background is 0,
        /// teachmap_player_pause_down is 7, teachmap_player_play_down is 10 and
        /// teachmap_player_sound_up is 16.
        /// </summary>
        public static ImageList teachmap_player
        {
            get
            {
                ImageList list = new ImageList();
                // The audio_ entries fill indices 0 to 6 before the pause, play and sound state
                // images. One read of this property causes 17 FromFile calls.
                list.Images.AddRange(new Image[] {
teachmap_player_audio_background,
teachmap_player_audio_background_words,
teachmap_player_audio_mute,
teachmap_player_audio_play,
teachmap_player_audio_puase,
teachmap_player_audio_schedule_background,
teachmap_player_audio_volume,
teachmap_player_pause_down,
teachmap_player_pause_over,
teachmap_player_pause_up,
teachmap_player_play_down,
teachmap_player_play_over,
teachmap_player_play_up,
teachmap_player_sound_colse_down,
teachmap_player_sound_colse_up,
teachmap_player_sound_down,
teachmap_player_sound_up,
});
                return list;
            }
        }
        /// <summary>
        /// Numbered suffixes differ by family. brush, goback, moreset, nextResource, preResource
        /// and rubber have _0, _1 and _2. left and right have only _1 and _2. toobarShow and
        /// toolbarHide have _0 and _1. Code that builds an index from a suffix number must allow
        /// for these gaps.
        /// </summary>
        public static Bitmap teachmap_toolbar_brush_0 { get { return FromFile(GetImagesPath("teachmap\\toolbar\\brush_0.png")); } }
        public static Bitmap teachmap_toolbar_brush_1 { get { return FromFile(GetImagesPath("teachmap\\toolbar\\brush_1.png")); } }
        public static Bitmap teachmap_toolbar_brush_2 { get { return FromFile(GetImagesPath("teachmap\\toolbar\\brush_2.png")); } }
        public static Bitmap teachmap_toolbar_cutoffline { get { return FromFile(GetImagesPath("teachmap\\toolbar\\cutoffline.png")); } }
        public static Bitmap teachmap_toolbar_goback_0 { get { return FromFile(GetImagesPath("teachmap\\toolbar\\goback_0.png")); } }
        public static Bitmap teachmap_toolbar_goback_1 { get { return FromFile(GetImagesPath("teachmap\\toolbar\\goback_1.png")); } }
        public static Bitmap teachmap_toolbar_goback_2 { get { return FromFile(GetImagesPath("teachmap\\toolbar\\goback_2.png")); } }
        public static Bitmap teachmap_toolbar_left_1 { get { return FromFile(GetImagesPath("teachmap\\toolbar\\left_1.png")); } }
        public static Bitmap teachmap_toolbar_left_2 { get { return FromFile(GetImagesPath("teachmap\\toolbar\\left_2.png")); } }
        public static Bitmap teachmap_toolbar_moreset_0 { get { return FromFile(GetImagesPath("teachmap\\toolbar\\moreset_0.png")); } }
        public static Bitmap teachmap_toolbar_moreset_1 { get { return FromFile(GetImagesPath("teachmap\\toolbar\\moreset_1.png")); } }
        public static Bitmap teachmap_toolbar_moreset_2 { get { return FromFile(GetImagesPath("teachmap\\toolbar\\moreset_2.png")); } }
        public static Bitmap teachmap_toolbar_nextResource_0 { get { return FromFile(GetImagesPath("teachmap\\toolbar\\nextResource_0.png")); } }
        public static Bitmap teachmap_toolbar_nextResource_1 { get { return FromFile(GetImagesPath("teachmap\\toolbar\\nextResource_1.png")); } }
        public static Bitmap teachmap_toolbar_nextResource_2 { get { return FromFile(GetImagesPath("teachmap\\toolbar\\nextResource_2.png")); } }
        public static Bitmap teachmap_toolbar_preResource_0 { get { return FromFile(GetImagesPath("teachmap\\toolbar\\preResource_0.png")); } }
        public static Bitmap teachmap_toolbar_preResource_1 { get { return FromFile(GetImagesPath("teachmap\\toolbar\\preResource_1.png")); } }
        public static Bitmap teachmap_toolbar_preResource_2 { get { return FromFile(GetImagesPath("teachmap\\toolbar\\preResource_2.png")); } }
        public static Bitmap teachmap_toolbar_right_1 { get { return FromFile(GetImagesPath("teachmap\\toolbar\\right_1.png")); } }
        public static Bitmap teachmap_toolbar_right_2 { get { return FromFile(GetImagesPath("teachmap\\toolbar\\right_2.png")); } }
        public static Bitmap teachmap_toolbar_rubber_0 { get { return FromFile(GetImagesPath("teachmap\\toolbar\\rubber_0.png")); } }
        public static Bitmap teachmap_toolbar_rubber_1 { get { return FromFile(GetImagesPath("teachmap\\toolbar\\rubber_1.png")); } }
        public static Bitmap teachmap_toolbar_rubber_2 { get { return FromFile(GetImagesPath("teachmap\\toolbar\\rubber_2.png")); } }
        /// <summary>
        /// toobarBottom, toobarShow_0 and toobarShow_1 use that spelling in both member and file
        /// name, while toolbarHide uses the other one. Each literal must match the file on disk
        /// exactly.
        /// </summary>
        public static Bitmap teachmap_toolbar_toobarBottom { get { return FromFile(GetImagesPath("teachmap\\toolbar\\toobarBottom.png")); } }
        public static Bitmap teachmap_toolbar_toobarShow_0 { get { return FromFile(GetImagesPath("teachmap\\toolbar\\toobarShow_0.png")); } }
        public static Bitmap teachmap_toolbar_toobarShow_1 { get { return FromFile(GetImagesPath("teachmap\\toolbar\\toobarShow_1.png")); } }
        public static Bitmap teachmap_toolbar_toolbarHide_0 { get { return FromFile(GetImagesPath("teachmap\\toolbar\\toolbarHide_0.png")); } }
        public static Bitmap teachmap_toolbar_toolbarHide_1 { get { return FromFile(GetImagesPath("teachmap\\toolbar\\toolbarHide_1.png")); } }
        /// <summary>
        /// Holds 28 images. Traced through the array: teachmap_toolbar_brush_0 is 0, cutoffline is
        /// 3, goback_0 is 4, left_1 is 7, nextResource_0 is 12, rubber_2 is 22 and toolbarHide_1 is
        /// 27.
        /// </summary>
        public static ImageList teachmap_toolbar
        {
            get
            {
                ImageList list = new ImageList();
                // The three-state families each take three consecutive slots: for example,
                // moreset_0 to moreset_2 take 9 to 11 and preResource_0 to preResource_2 take 15
                // to 17. Inserting a new file in the middle shifts every later slot.
                list.Images.AddRange(new Image[] {
teachmap_toolbar_brush_0,
teachmap_toolbar_brush_1,
teachmap_toolbar_brush_2,
teachmap_toolbar_cutoffline,
teachmap_toolbar_goback_0,
teachmap_toolbar_goback_1,
teachmap_toolbar_goback_2,
teachmap_toolbar_left_1,
teachmap_toolbar_left_2,
teachmap_toolbar_moreset_0,
teachmap_toolbar_moreset_1,
teachmap_toolbar_moreset_2,
teachmap_toolbar_nextResource_0,
teachmap_toolbar_nextResource_1,
teachmap_toolbar_nextResource_2,
teachmap_toolbar_preResource_0,
teachmap_toolbar_preResource_1,
teachmap_toolbar_preResource_2,
teachmap_toolbar_right_1,
teachmap_toolbar_right_2,
teachmap_toolbar_rubber_0,
teachmap_toolbar_rubber_1,
teachmap_toolbar_rubber_2,
teachmap_toolbar_toobarBottom,
teachmap_toolbar_toobarShow_0,
teachmap_toolbar_toobarShow_1,
teachmap_toolbar_toolbarHide_0,
teachmap_toolbar_toolbarHide_1,
});
                // Each read returns a fresh list built from 28 FromFile calls.
                return list;
            }
        }
        /// <summary>
        /// These images sit directly in the teachmap folder, one level shallower than the player
        /// and toolbar groups. No ImageList in this class gathers them, so they are reached only
        /// through their own properties.
        /// </summary>
        public static Bitmap teachmap_background { get { return FromFile(GetImagesPath("teachmap\\background.png")); } }
        public static Bitmap teachmap_default { get { return FromFile(GetImagesPath("teachmap\\default.png")); } }
        public static Bitmap teachmap_logo { get { return FromFile(GetImagesPath("teachmap\\logo.png")); } }
        public static Bitmap teachmap_moveLeft { get { return FromFile(GetImagesPath("teachmap\\moveLeft.png")); } }
        public static Bitmap teachmap_moveRight { get { return FromFile(GetImagesPath("teachmap\\moveRight.png")); } }
        /// <summary>
        /// node_0 and node_1 are two separate files; each read of either property calls FromFile
        /// again for its file.
        /// </summary>
        public static Bitmap teachmap_node_0 { get { return FromFile(GetImagesPath("teachmap\\node_0.png")); } }
        public static Bitmap teachmap_node_1 { get { return FromFile(GetImagesPath("teachmap\\node_1.png")); } }
        /// <summary>
        /// Like every Bitmap property here, office_bg stores nothing between reads, so each access
        /// goes back through GetImagesPath and FromFile.
        /// </summary>
        public static Bitmap teachmap_office_bg { get { return FromFile(GetImagesPath("teachmap\\office_bg.png")); } }
    }
}
