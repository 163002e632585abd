/*
 * Supplies images from folders under teach as static members of the partial ImageResource class.
 * Each Bitmap property here builds a relative path with GetImagesPath and passes it to FromFile.
 * Each ImageList property reads a group's Bitmap properties in a fixed order and adds them to a
 * new ImageList. No value is cached: each Bitmap property calls FromFile on every read, and each
 * list read builds a new ImageList and reads every listed property again. The folder in each path
 * matches the region and the property prefix, so teach\preview715\1_dowm.png becomes
 * teach_preview715_1_dowm. In a list, the array order alone decides which index a control uses for
 * a picture.
 */
using System.Drawing;
using System.Windows.Forms;

namespace DorlaTo.Common.Res
{
    /// <summary>
    /// Teacher对应的均是UCBook,前面省略
    /// 按照目标分
    /// 包括：
    ///     pager(main窗口的控件)
    ///     paint(写字板的控件)
    ///     picturecmd(插入菜单项的控件)
    ///     playercmd(录制显示窗口的控件)
    ///     preview715(preview放映窗口大概是有关播放条控件)
    ///     projectcmd(maincmd主菜单控件)
    ///     rightcmd(rightcmd菜单控件)
    ///     sharpcmd(图形工具条菜单控件)
    ///     strockcmd(标注菜单控件)
    ///     tablecmd(插入表格菜单控件)
    /// </summary>
    /// <para>用法：ImageResource.teach_pager</para>
    /// <para>作用：获得ImageList控件</para>
    public partial class ImageResource
    {
        #region pager

        /// <summary>
        /// 获得橡皮擦控件资源:
        /// <para>橡皮擦完全擦除鼠标悬浮时：rubber_over.png</para>
        /// <para>橡皮擦部分擦除按键选中:rubber_selected.png</para>
        /// <para>橡皮擦完全擦除按键弹起时:rubber_up.png</para>
        /// </summary>
        public static Bitmap teach_pager_rubber_over
        {
            // The doubled backslashes are C# escapes, so GetImagesPath receives the relative path
            // teach\pager\rubber_over.png. FromFile runs on every read, and this property keeps
            // nothing, so a caller that needs the same image again should hold on to the returned
            // reference.
            get { return FromFile(GetImagesPath("teach\\pager\\rubber_over.png")); }
        }

        /// <summary>
        /// 获得teach_pager_rubber_selected.png
        /// <para>橡皮擦部分擦除按键选中:rubber_selected.png</para>
        /// </summary>
        public static Bitmap teach_pager_rubber_selected
        {
            // Sits at index 41 in teach_pager, between rubber_over and rubber_up. The rubber group
            // has four states, in the order down, over, selected, up.
            get { return FromFile(GetImagesPath("teach\\pager\\rubber_selected.png")); }
        }

        /// <summary>
        /// 获得橡皮擦完全擦除按键弹起时:rubber_up.png
        /// </summary>
        public static Bitmap teach_pager_rubber_up
        {
            // Index 42, the last of the four rubber states; the select group begins right after it
            // at 43.
            get { return FromFile(GetImagesPath("teach\\pager\\rubber_up.png")); }
        }

        /// <summary>
        /// 选择不可按时:select_disable.png
        /// </summary>
        public static Bitmap teach_pager_select_disable
        {
            // Index 43. The select group has five states, with disable placed ahead of down, over,
            // selected and up, so it takes indexes 43 to 47.
            get { return FromFile(GetImagesPath("teach\\pager\\select_disable.png")); }
        }

        /// <summary>
        /// 选择键按键时:select_down.png
        /// </summary>
        public static Bitmap teach_pager_select_down
        {
            // Index 44 in teach_pager, second of the five select states.
            get { return FromFile(GetImagesPath("teach\\pager\\select_down.png")); }
        }

        /// <summary>
        /// 选择键鼠标悬浮时:select_over.png
        /// </summary>
        public static Bitmap teach_pager_select_over
        {
            // Index 45 in teach_pager, between select_down and select_selected.
            get { return FromFile(GetImagesPath("teach\\pager\\select_over.png")); }
        }

        /// <summary>
        /// 选择键按下状态:select_selected.png
        /// </summary>
        public static Bitmap teach_pager_select_selected
        {
            // Read as the fourth of the five select images when teach_pager builds its array.
            get { return FromFile(GetImagesPath("teach\\pager\\select_selected.png")); }
        }

        /// <summary>
        /// 选择键弹起状态:select_up.png
        /// </summary>
        public static Bitmap teach_pager_select_up
        {
            // Index 47 closes the select group; teaching_down follows at 48.
            get { return FromFile(GetImagesPath("teach\\pager\\select_up.png")); }
        }

        /// <summary>
        /// 按键按下的状态:teaching_down
        /// </summary>
        public static Bitmap teach_pager_teaching_down
        {
            // Index 48 in teach_pager, first of the three teaching states. This group has no
            // selected state, so it spans only 48 to 50.
            get { return FromFile(GetImagesPath("teach\\pager\\teaching_down.png")); }
        }

        /// <summary>
        /// 教师悬浮状态:teaching_over.png
        /// </summary>
        public static Bitmap teach_pager_teaching_over
        {
            // Index 49 in teach_pager, between teaching_down and teaching_up.
            get { return FromFile(GetImagesPath("teach\\pager\\teaching_over.png")); }
        }

        /// <summary>
        /// 教师空闲状态:teaching_up.png
        /// </summary>
        public static Bitmap teach_pager_teaching_up
        {
            // Index 50, the last button state before the two toolbar background pictures.
            get { return FromFile(GetImagesPath("teach\\pager\\teaching_up.png")); }
        }

        /// <summary>
        /// 背景图片:toolbarbg.png
        /// </summary>
        public static Bitmap teach_pager_toolbarbg
        {
            // The only pager image here with no state suffix such as _down or _up. It is read
            // right after teaching_up when the list is built.
            get { return FromFile(GetImagesPath("teach\\pager\\toolbarbg.png")); }
        }

        /// <summary>
        /// 背景图片:toolbarbg1.png
        /// </summary>
        public static Bitmap teach_pager_toolbarbg1
        {
            // The property name is the prefix teach_pager_ plus the file name without its
            // extension, so toolbarbg1.png becomes teach_pager_toolbarbg1. Keep that rule when
            // adding a file so the names stay predictable.
            get { return FromFile(GetImagesPath("teach\\pager\\toolbarbg1.png")); }
        }

        /// <summary>
        /// 预览按钮按下:yulan_down.png
        /// </summary>
        public static Bitmap teach_pager_yulan_down
        {
            // Index 53 in teach_pager, first of the three yulan states, which run in the order
            // down, over, up.
            get { return FromFile(GetImagesPath("teach\\pager\\yulan_down.png")); }
        }

        /// <summary>
        /// 预览图标，鼠标悬浮状态:yulan_over.png
        /// </summary>
        public static Bitmap teach_pager_yulan_over
        {
            // Index 54 in teach_pager, between yulan_down and yulan_up.
            get { return FromFile(GetImagesPath("teach\\pager\\yulan_over.png")); }
        }

        /// <summary>
        /// 预览图标，按键弹起时:yulan_up.png
        /// </summary>
        public static Bitmap teach_pager_yulan_up
        {
            // Last entry of teach_pager. An entry added after it takes the next free index, 56,
            // without moving any earlier picture.
            get { return FromFile(GetImagesPath("teach\\pager\\yulan_up.png")); }
        }

        #endregion
        /// <summary>
        /// 获得teach_pager资源
        /// </summary>
        public static ImageList teach_pager
        {
            // Builds a new ImageList on every read. The caller gets the only reference to it and
            // should dispose it, because ImageList is IDisposable. Reading this property twice
            // gives two separate lists and loads every picture twice.
            get
            {
                // Only images are added; ImageSize keeps the ImageList default of 16 by 16 pixels,
                // which the list applies to every image it holds. Wider pictures such as the
                // toolbar backgrounds are drawn from this list at that size.
                var imgList = new ImageList();

                // The position in this array is the ImageIndex a control uses. For example,
                // addpage_down is 0, fangda_selected is 14, pageback is 26, rubber_over is 40,
                // select_selected is 46, toolbarbg is 51, toolbarbg1 is 52 and yulan_up is 55,
                // which makes 56 images in all. Inserting or removing an entry shifts every later
                // index, so a control that stores a number would then show a different picture.
                // Every getter is read in listed order to build the whole array before AddRange
                // runs. If any read throws, the getter throws and no list is returned.
                // A missing file comes back as a blank placeholder, so the list keeps its indexes.
                imgList.Images.AddRange(new Image[]{
                    teach_pager_addpage_down,
                    teach_pager_addpage_over,
                    teach_pager_addpage_up,
                    teach_pager_add_down,
                    teach_pager_add_over,
                    teach_pager_add_up,
                    teach_pager_back_down,
                    teach_pager_back_over,
                    teach_pager_back_up,
                    teach_pager_blackboard_down,
                    teach_pager_blackboard_over,
                    teach_pager_blackboard_up,
                    teach_pager_fangda_down,
                    teach_pager_fangda_over,
                    teach_pager_fangda_selected,
                    teach_pager_fangda_up,
                    teach_pager_home_down,
                    teach_pager_home_over,
                    teach_pager_home_up,
                    teach_pager_hulianketang_down,
                    teach_pager_hulianketang_over,
                    teach_pager_hulianketang_up,
                    teach_pager_left_turnpage_disable,
                    teach_pager_left_turnpage_down,
                    teach_pager_left_turnpage_over,
                    teach_pager_left_turnpage_up,
                    teach_pager_pageback,
                    teach_pager_pagesetting_down,
                    teach_pager_pagesetting_over,
                    teach_pager_pagesetting_selected,
                    teach_pager_pagesetting_up,
                    teach_pager_pen_down,
                    teach_pager_pen_over,
                    teach_pager_pen_selected,
                    teach_pager_pen_up,
                    teach_pager_right_turnpage_disable,
                    teach_pager_right_turnpage_down,
                    teach_pager_right_turnpage_over,
                    teach_pager_right_turnpage_up,
                    teach_pager_rubber_down,
                    teach_pager_rubber_over,
                    teach_pager_rubber_selected,
                    teach_pager_rubber_up,
                    teach_pager_select_disable,
                    teach_pager_select_down,
                    teach_pager_select_over,
                    teach_pager_select_selected,
                    teach_pager_select_up,
                    teach_pager_teaching_down,
                    teach_pager_teaching_over,
                    teach_pager_teaching_up,
                    teach_pager_toolbarbg,
                    teach_pager_toolbarbg1,
                    teach_pager_yulan_down,
                    teach_pager_yulan_over,
                    teach_pager_yulan_up
                });

                // Handed back with all images added and every other ImageList setting left at its
                // default.
                return imgList;
            }
        }
        #region paint

        /// <summary>
        /// Loads a .cur file through the same FromFile call the PNG getters use, and the result is
        /// typed as Bitmap like the others. It is index 0 in teach_paint.
        /// </summary>
        public static Bitmap teach_paint_1111111
        {
            // GetImagesPath receives teach\paint\1111111.cur; the name is used exactly as the file
            // is called.
            get { return FromFile(GetImagesPath("teach\\paint\\1111111.cur")); }
        }

        /// <summary>
        /// Index 1 in teach_paint; an .ico file loaded through FromFile like the rest.
        /// </summary>
        public static Bitmap teach_paint_aaEraserEx
        {
            get { return FromFile(GetImagesPath("teach\\paint\\aaEraserEx.ico")); }
        }

        /// <summary>
        /// Index 2 in teach_paint, read from teach\paint\ColorPicker.ico.
        /// </summary>
        public static Bitmap teach_paint_ColorPicker
        {
            get { return FromFile(GetImagesPath("teach\\paint\\ColorPicker.ico")); }
        }

        /// <summary>
        /// Index 3 in teach_paint. It is a separate file from aaEraserEx at index 1, so a control
        /// that shows one eraser picture must pick the right index.
        /// </summary>
        public static Bitmap teach_paint_Eraser
        {
            get { return FromFile(GetImagesPath("teach\\paint\\Eraser.ico")); }
        }

        /// <summary>
        /// Index 4, the last of the five paint entries.
        /// </summary>
        public static Bitmap teach_paint_Untitled3
        {
            get { return FromFile(GetImagesPath("teach\\paint\\Untitled3.ico")); }
        }

        #endregion
        /// <summary>
         /// 获得teach_paint资源
         /// </summary>
         public static ImageList teach_paint
        {
            // Holds the five paint images in region order, at indexes 0 to 4. It mixes one cursor
            // file and four icon files in a single list.
            get
            {
                // A separate list from teach_pager, so index 0 here means 1111111 and not the
                // first pager image.
                var imgList = new ImageList();
                // The array is built in full before AddRange runs. An exception from any of the
                // five reads leaves the getter without returning a list.
                imgList.Images.AddRange(new Image[]
                {
                    teach_paint_1111111,
                    teach_paint_aaEraserEx,
                    teach_paint_ColorPicker,
                    teach_paint_Eraser,
                    teach_paint_Untitled3
                });
                // The caller owns this list; nothing else in this class keeps a reference to it.
                return imgList;
            }

        }
        #region picturecmd

        /// <summary>
        /// Index 0 in teach_picturecmd. The picturecmd entries are listed in alphabetical order by
        /// file name.
        /// </summary>
        public static Bitmap teach_picturecmd_adjust
        {
            // Relative path teach\picturecmd\adjust.png.
            get { return FromFile(GetImagesPath("teach\\picturecmd\\adjust.png")); }
        }

        /// <summary>
        /// Index 1 in teach_picturecmd; the two art variants that follow take 2 and 3.
        /// </summary>
        public static Bitmap teach_picturecmd_art
        {
            get { return FromFile(GetImagesPath("teach\\picturecmd\\art.png")); }
        }

        /// <summary>
        /// Index 2 in teach_picturecmd.
        /// </summary>
        public static Bitmap teach_picturecmd_art_gray
        {
            get { return FromFile(GetImagesPath("teach\\picturecmd\\art_gray.png")); }
        }

        /// <summary>
        /// Index 3 in teach_picturecmd, the last of the art group.
        /// </summary>
        public static Bitmap teach_picturecmd_art_negative
        {
            get { return FromFile(GetImagesPath("teach\\picturecmd\\art_negative.png")); }
        }

        /// <summary>
        /// Index 4 in teach_picturecmd.
        /// </summary>
        public static Bitmap teach_picturecmd_changepic
        {
            get { return FromFile(GetImagesPath("teach\\picturecmd\\changepic.png")); }
        }

        /// <summary>
        /// Index 5 in teach_picturecmd. It reads teach\picturecmd\cut.png, a different file from
        /// teach\rightcmd\cut.png behind teach_rightcmd_cut.
        /// </summary>
        public static Bitmap teach_picturecmd_cut
        {
            get { return FromFile(GetImagesPath("teach\\picturecmd\\cut.png")); }
        }

        /// <summary>
        /// Index 6 in teach_picturecmd.
        /// </summary>
        public static Bitmap teach_picturecmd_insertform
        {
            get { return FromFile(GetImagesPath("teach\\picturecmd\\insertform.png")); }
        }

        /// <summary>
        /// Index 7 in teach_picturecmd.
        /// </summary>
        public static Bitmap teach_picturecmd_inserttext
        {
            get { return FromFile(GetImagesPath("teach\\picturecmd\\inserttext.png")); }
        }

        /// <summary>
        /// Index 8 in teach_picturecmd. Its counterpart, transparence, is far away at 13 because
        /// the order is alphabetical.
        /// </summary>
        public static Bitmap teach_picturecmd_notransparence
        {
            get { return FromFile(GetImagesPath("teach\\picturecmd\\notransparence.png")); }
        }

        /// <summary>
        /// Index 9 in teach_picturecmd, followed by the three rotate variants at 10, 11 and 12.
        /// </summary>
        public static Bitmap teach_picturecmd_rotate
        {
            get { return FromFile(GetImagesPath("teach\\picturecmd\\rotate.png")); }
        }

        /// <summary>
        /// Index 10 in teach_picturecmd.
        /// </summary>
        public static Bitmap teach_picturecmd_rotate_left
        {
            get { return FromFile(GetImagesPath("teach\\picturecmd\\rotate_left.png")); }
        }

        /// <summary>
        /// Index 11 in teach_picturecmd.
        /// </summary>
        public static Bitmap teach_picturecmd_rotate_level
        {
            get { return FromFile(GetImagesPath("teach\\picturecmd\\rotate_level.png")); }
        }

        /// <summary>
        /// Index 12 in teach_picturecmd.
        /// </summary>
        public static Bitmap teach_picturecmd_rotate_plumb
        {
            get { return FromFile(GetImagesPath("teach\\picturecmd\\rotate_plumb.png")); }
        }

        /// <summary>
        /// Index 13, the last of the fourteen picturecmd entries.
        /// </summary>
        public static Bitmap teach_picturecmd_transparence
        {
            get { return FromFile(GetImagesPath("teach\\picturecmd\\transparence.png")); }
        }

        #endregion
        /// <summary>
        /// 获得teach_picturecmd资源
        /// </summary>
        public static ImageList teach_picturecmd
        {
            // Fourteen entries at indexes 0 to 13. For example, placing a new entry between rotate
            // and rotate_left would move rotate_left from 10 to 11, along with every entry after
            // it.
            get
            {
                // Each read gives a new list. A caller that assigns it to several controls should
                // read the property once and share that list.
                var imgList = new ImageList();
                // The order of this array must match the indexes the controls expect, one for one.
                imgList.Images.AddRange(new Image[]
                {
                    teach_picturecmd_adjust,
                    teach_picturecmd_art,
                    teach_picturecmd_art_gray,
                    teach_picturecmd_art_negative,
                    teach_picturecmd_changepic,
                    teach_picturecmd_cut,
                    teach_picturecmd_insertform,
                    teach_picturecmd_inserttext,
                    teach_picturecmd_notransparence,
                    teach_picturecmd_rotate,
                    teach_picturecmd_rotate_left,
                    teach_picturecmd_rotate_level,
                    teach_picturecmd_rotate_plumb,
                    teach_picturecmd_transparence
                });
                // Returned with default settings and fourteen images.
                return imgList;
            }
        }

        #region playercmd

        /// <summary>
        /// 用于显示导出暂停时的图片资源
        /// </summary>
        public static Bitmap teach_playercmd_pause_down
        {
            get
            {
                // Index 0 in teach_playercmd. Each playercmd button has four states, ordered down,
                // over, selected, up.
                return FromFile(GetImagesPath("teach\\playercmd\\pause_down.png"));
            }
        }

        /// <summary>
        /// 用于显示导出暂停时的图片资源(鼠标悬浮时)
        /// </summary>
        public static Bitmap teach_playercmd_pause_over
        {
            get
            {
                // Index 1 in teach_playercmd, pause group.
                return FromFile(GetImagesPath("teach\\playercmd\\pause_over.png"));
            }
        }

        /// <summary>
        /// 用于显示导出暂停时的图片资源(鼠标选中时)
        /// </summary>
        public static Bitmap teach_playercmd_pause_selected
        {
            get
            {
                // Index 2 in teach_playercmd, pause group.
                return FromFile(GetImagesPath("teach\\playercmd\\pause_selected.png"));
            }
        }

        /// <summary>
        /// 用于显示导出暂停时的图片资源(没操作时)
        /// </summary>
        public static Bitmap teach_playercmd_pause_up
        {
            get
            {
                // Index 3, the last of the pause states.
                return FromFile(GetImagesPath("teach\\playercmd\\pause_up.png"));
            }
        }

        /// <summary>
        /// 用于显示最小导出暂停时的图片资源
        /// </summary>
        public static Bitmap teach_playercmd_pause_xiao_down
        {
            get
            {
                // Index 4 in teach_playercmd, first state of the pause_xiao group.
                return FromFile(GetImagesPath("teach\\playercmd\\pause_xiao_down.png"));
            }
        }

        /// <summary>
        /// 用于显示最小导出暂停时的图片资源(鼠标悬浮时)
        /// </summary>
        public static Bitmap teach_playercmd_pause_xiao_over
        {
            get
            {
                // Index 5 in teach_playercmd.
                return FromFile(GetImagesPath("teach\\playercmd\\pause_xiao_over.png"));
            }
        }

        /// <summary>
        /// 用于显示最小导出暂停时的图片资源(鼠标选中时)
        /// </summary>
        public static Bitmap teach_playercmd_pause_xiao_selected
        {
            get
            {
                // Index 6 in teach_playercmd.
                return FromFile(GetImagesPath("teach\\playercmd\\pause_xiao_selected.png"));
            }
        }

        /// <summary>
        /// 用于显示最小导出暂停时的图片资源(没操作时)
        /// </summary>
        public static Bitmap teach_playercmd_pause_xiao_up
        {
            get
            {
                // Index 7, closing the pause_xiao group.
                return FromFile(GetImagesPath("teach\\playercmd\\pause_xiao_up.png"));
            }
        }

        /// <summary>
        /// 用于显示导出播放时的图片资源
        /// </summary>
        public static Bitmap teach_playercmd_play_down
        {
            get
            {
                // Index 8 in teach_playercmd, first of the play group.
                return FromFile(GetImagesPath("teach\\playercmd\\play_down.png"));
            }
        }

        /// <summary>
        /// 用于显示导出播放时的图片资源(鼠标悬浮时)
        /// </summary>
        public static Bitmap teach_playercmd_play_over
        {
            get
            {
                // Index 9 in teach_playercmd.
                return FromFile(GetImagesPath("teach\\playercmd\\play_over.png"));
            }
        }

        /// <summary>
        /// 用于显示导出播放时的图片资源(鼠标选中时)
        /// </summary>
        public static Bitmap teach_playercmd_play_selected
        {
            get
            {
                // Index 10 in teach_playercmd: the play group is the third block of four, so its
                // selected state is 4 times 2 plus 2.
                return FromFile(GetImagesPath("teach\\playercmd\\play_selected.png"));
            }
        }

        /// <summary>
        /// 用于显示导出播放时的图片资源(没操作时)
        /// </summary>
        public static Bitmap teach_playercmd_play_up
        {
            get
            {
                // Index 11, the last of the play states.
                return FromFile(GetImagesPath("teach\\playercmd\\play_up.png"));
            }
        }

        /// <summary>
        /// 用于显示最小导出播放时的图片资源
        /// </summary>
        public static Bitmap teach_playercmd_play_xiao_down
        {
            get
            {
                // Index 12 in teach_playercmd, first of the play_xiao group.
                return FromFile(GetImagesPath("teach\\playercmd\\play_xiao_down.png"));
            }
        }

        /// <summary>
        /// 用于显示最小导出播放时的图片资源(鼠标悬浮时)
        /// </summary>
        public static Bitmap teach_playercmd_play_xiao_over
        {
            get
            {
                // Index 13 in teach_playercmd.
                return FromFile(GetImagesPath("teach\\playercmd\\play_xiao_over.png"));
            }
        }

        /// <summary>
        /// 用于显示最小导出播放时的图片资源(鼠标选中时)
        /// </summary>
        public static Bitmap teach_playercmd_play_xiao_selected
        {
            get
            {
                // Index 14 in teach_playercmd.
                return FromFile(GetImagesPath("teach\\playercmd\\play_xiao_selected.png"));
            }
        }

        /// <summary>
        /// 用于显示最小导出播放时的图片资源(没操作时)
        /// </summary>
        public static Bitmap teach_playercmd_play_xiao_up
        {
            get
            {
                // Index 15, closing the play_xiao group.
                return FromFile(GetImagesPath("teach\\playercmd\\play_xiao_up.png"));
            }
        }

        /// <summary>
        /// 用于显示导出停止时的图片资源
        /// </summary>
        public static Bitmap teach_playercmd_stop_down
        {
            get
            {
                // Index 16 in teach_playercmd, first of the stop group.
                return FromFile(GetImagesPath("teach\\playercmd\\stop_down.png"));
            }
        }

        /// <summary>
        /// 用于显示导出停止时的图片资源(鼠标悬浮时)
        /// </summary>
        public static Bitmap teach_playercmd_stop_over
        {
            get
            {
                // Index 17 in teach_playercmd.
                return FromFile(GetImagesPath("teach\\playercmd\\stop_over.png"));
            }
        }

        /// <summary>
        /// 用于显示导出停止时的图片资源(鼠标选中时)
        /// </summary>
        public static Bitmap teach_playercmd_stop_selected
        {
            get
            {
                // Index 18 in teach_playercmd.
                return FromFile(GetImagesPath("teach\\playercmd\\stop_selected.png"));
            }
        }

        /// <summary>
        /// 用于显示导出停止时的图片资源(没操作时)
        /// </summary>
        public static Bitmap teach_playercmd_stop_up
        {
            get
            {
                // Index 19, the last of the stop states.
                return FromFile(GetImagesPath("teach\\playercmd\\stop_up.png"));
            }
        }

        /// <summary>
        /// 用于显示最小导出停止时的图片资源
        /// </summary>
        public static Bitmap teach_playercmd_stop_xiao_down
        {
            get
            {
                // Index 20 in teach_playercmd, first of the stop_xiao group.
                return FromFile(GetImagesPath("teach\\playercmd\\stop_xiao_down.png"));
            }
        }

        /// <summary>
        /// 用于显示最小导出时的图片资源(鼠标悬浮时)
        /// </summary>
        public static Bitmap teach_playercmd_stop_xiao_over
        {
            get
            {
                // Index 21 in teach_playercmd.
                return FromFile(GetImagesPath("teach\\playercmd\\stop_xiao_over.png"));
            }
        }

        /// <summary>
        /// 用于显示最小导出时的图片资源(鼠标选择时)
        /// </summary>
        public static Bitmap teach_playercmd_stop_xiao_selected
        {
            get
            {
                // Index 22 in teach_playercmd.
                return FromFile(GetImagesPath("teach\\playercmd\\stop_xiao_selected.png"));
            }
        }

        /// <summary>
        /// 用于显示最小导出时的图片资源(没操作时)
        /// </summary>
        public static Bitmap teach_playercmd_stop_xiao_up
        {
            get
            {
                // Index 23, closing the sixth and last block of four.
                return FromFile(GetImagesPath("teach\\playercmd\\stop_xiao_up.png"));
            }
        }

        /// <summary>
        /// 用于显示VClose的时图片资源
        /// </summary>
        public static Bitmap teach_playercmd_Vclose_up
        {
            get
            {
                // Index 24 in teach_playercmd. There is only an up state here, so the
                // block-of-four pattern ends at 23.
                return FromFile(GetImagesPath("teach\\playercmd\\Vclose_up.png"));
            }
        }

        /// <summary>
        /// 用于显示V的时图片资源
        /// </summary>
        public static Bitmap teach_playercmd_V_up
        {
            get
            {
                // Index 25, the last playercmd entry, read from teach\playercmd\V_up.png.
                return FromFile(GetImagesPath("teach\\playercmd\\V_up.png"));
            }
        }

        #endregion
        /// <summary>
        /// 获得teach_playercmd资源
        /// </summary>
        public static ImageList teach_playercmd
        {
            // Twenty-six entries. The first 24 form six blocks of four, pause, pause_xiao, play,
            // play_xiao, stop and stop_xiao, each ordered down, over, selected, up, so a state's
            // index is 4 times its block number plus its state number. For example, stop_xiao_over
            // is 4 times 5 plus 1, which is 21. Vclose_up and V_up follow at 24 and 25.
            get
            {
                // A new ImageList on each read, left at its default image size.
                var imgList = new ImageList();
                // Moving one block or changing the state order inside a block breaks the
                // 4-times-block-plus-state rule that the indexes above follow.
                imgList.Images.AddRange(new Image[]
                {
                    teach_playercmd_pause_down,
                    teach_playercmd_pause_over,
                    teach_playercmd_pause_selected,
                    teach_playercmd_pause_up,
                    teach_playercmd_pause_xiao_down,
                    teach_playercmd_pause_xiao_over,
                    teach_playercmd_pause_xiao_selected,
                    teach_playercmd_pause_xiao_up,
                    teach_playercmd_play_down,
                    teach_playercmd_play_over,
                    teach_playercmd_play_selected,
                    teach_playercmd_play_up,
                    teach_playercmd_play_xiao_down,
                    teach_playercmd_play_xiao_over,
                    teach_playercmd_play_xiao_selected,
                    teach_playercmd_play_xiao_up,
                    teach_playercmd_stop_down,
                    teach_playercmd_stop_over,
                    teach_playercmd_stop_selected,
                    teach_playercmd_stop_up,
                    teach_playercmd_stop_xiao_down,
                    teach_playercmd_stop_xiao_over,
                    teach_playercmd_stop_xiao_selected,
                    teach_playercmd_stop_xiao_up,
                    teach_playercmd_Vclose_up,
                    teach_playercmd_V_up
                });
                // The caller owns the returned list.
                return imgList;
            }
        }
        #region preview715

        /// <summary>
        /// Index 0 in teach_preview715. Buttons 1 to 4 each take three slots, ordered disable,
        /// down, up.
        /// </summary>
        public static Bitmap teach_preview715_1_disable
        {
            get { return FromFile(GetImagesPath("teach\\preview715\\1_disable.png")); }
        }

        /// <summary>
        /// Index 1 in teach_preview715. The property and the file are both named 1_dowm, while the
        /// other numbered buttons use _down.
        /// </summary>
        public static Bitmap teach_preview715_1_dowm
        {
            // GetImagesPath receives teach\preview715\1_dowm.png, so the file on disk must carry
            // that exact name.
            get { return FromFile(GetImagesPath("teach\\preview715\\1_dowm.png")); }
        }

        /// <summary>
        /// Index 2, the last slot for button 1.
        /// </summary>
        public static Bitmap teach_preview715_1_up
        {
            get { return FromFile(GetImagesPath("teach\\preview715\\1_up.png")); }
        }

        /// <summary>
        /// Index 3 in teach_preview715, first slot of button 2.
        /// </summary>
        public static Bitmap teach_preview715_2_disable
        {
            get { return FromFile(GetImagesPath("teach\\preview715\\2_disable.png")); }
        }

        /// <summary>
        /// Index 4 in teach_preview715.
        /// </summary>
        public static Bitmap teach_preview715_2_down
        {
            get { return FromFile(GetImagesPath("teach\\preview715\\2_down.png")); }
        }

        /// <summary>
        /// Index 5, the last slot for button 2.
        /// </summary>
        public static Bitmap teach_preview715_2_up
        {
            get { return FromFile(GetImagesPath("teach\\preview715\\2_up.png")); }
        }

        /// <summary>
        /// Index 6 in teach_preview715, first slot of button 3.
        /// </summary>
        public static Bitmap teach_preview715_3_disable
        {
            get { return FromFile(GetImagesPath("teach\\preview715\\3_disable.png")); }
        }

        /// <summary>
        /// Index 7 in teach_preview715: button 3 starts at 3 times 2, which is 6, and down is its
        /// second slot.
        /// </summary>
        public static Bitmap teach_preview715_3_down
        {
            get { return FromFile(GetImagesPath("teach\\preview715\\3_down.png")); }
        }

        /// <summary>
        /// Index 8, the last slot for button 3.
        /// </summary>
        public static Bitmap teach_preview715_3_up
        {
            get { return FromFile(GetImagesPath("teach\\preview715\\3_up.png")); }
        }

        /// <summary>
        /// Index 9 in teach_preview715, first slot of button 4.
        /// </summary>
        public static Bitmap teach_preview715_4_disable
        {
            get { return FromFile(GetImagesPath("teach\\preview715\\4_disable.png")); }
        }

        /// <summary>
        /// Index 10 in teach_preview715.
        /// </summary>
        public static Bitmap teach_preview715_4_down
        {
            get { return FromFile(GetImagesPath("teach\\preview715\\4_down.png")); }
        }

        /// <summary>
        /// Index 11, ending the numbered buttons at 3 times 4 slots.
        /// </summary>
        public static Bitmap teach_preview715_4_up
        {
            get { return FromFile(GetImagesPath("teach\\preview715\\4_up.png")); }
        }

        /// <summary>
        /// Index 12 in teach_preview715, directly after the numbered buttons.
        /// </summary>
        public static Bitmap teach_preview715_background
        {
            get { return FromFile(GetImagesPath("teach\\preview715\\background.png")); }
        }

        /// <summary>
        /// Index 13 in teach_preview715. The file name is blackbord, spelled as it stands.
        /// </summary>
        public static Bitmap teach_preview715_blackbord_down
        {
            get { return FromFile(GetImagesPath("teach\\preview715\\blackbord_down.png")); }
        }

        /// <summary>
        /// Index 14 in teach_preview715.
        /// </summary>
        public static Bitmap teach_preview715_blackbord_up
        {
            get { return FromFile(GetImagesPath("teach\\preview715\\blackbord_up.png")); }
        }

        /// <summary>
        /// Index 15 in teach_preview715, first of the three cancel slots, ordered disable, down,
        /// up.
        /// </summary>
        public static Bitmap teach_preview715_cancel_disable
        {
            get { return FromFile(GetImagesPath("teach\\preview715\\cancel_disable.png")); }
        }

        /// <summary>
        /// Index 16 in teach_preview715.
        /// </summary>
        public static Bitmap teach_preview715_cancel_down
        {
            get { return FromFile(GetImagesPath("teach\\preview715\\cancel_down.png")); }
        }

        /// <summary>
        /// Index 17, the last cancel slot.
        /// </summary>
        public static Bitmap teach_preview715_cancel_up
        {
            get { return FromFile(GetImagesPath("teach\\preview715\\cancel_up.png")); }
        }

        /// <summary>
        /// Index 18 in teach_preview715. The line images follow text order, not numeric order.
        /// </summary>
        public static Bitmap teach_preview715_line_1
        {
            get { return FromFile(GetImagesPath("teach\\preview715\\line_1.png")); }
        }

        /// <summary>
        /// Index 19 in teach_preview715: line_10 comes right after line_1 because the names sort as
        /// text.
        /// </summary>
        public static Bitmap teach_preview715_line_10
        {
            get { return FromFile(GetImagesPath("teach\\preview715\\line_10.png")); }
        }

        /// <summary>
        /// Index 20 in teach_preview715.
        /// </summary>
        public static Bitmap teach_preview715_line_11
        {
            get { return FromFile(GetImagesPath("teach\\preview715\\line_11.png")); }
        }

        /// <summary>
        /// Index 21 in teach_preview715, so line_2 does not sit at 18 plus 1.
        /// </summary>
        public static Bitmap teach_preview715_line_2
        {
            get { return FromFile(GetImagesPath("teach\\preview715\\line_2.png")); }
        }

        /// <summary>
        /// Index 22 in teach_preview715.
        /// </summary>
        public static Bitmap teach_preview715_line_3
        {
            get { return FromFile(GetImagesPath("teach\\preview715\\line_3.png")); }
        }

        /// <summary>
        /// Index 23 in teach_preview715.
        /// </summary>
        public static Bitmap teach_preview715_line_4
        {
            get { return FromFile(GetImagesPath("teach\\preview715\\line_4.png")); }
        }

        /// <summary>
        /// Index 24 in teach_preview715.
        /// </summary>
        public static Bitmap teach_preview715_line_5
        {
            get { return FromFile(GetImagesPath("teach\\preview715\\line_5.png")); }
        }

        /// <summary>
        /// Index 25 in teach_preview715.
        /// </summary>
        public static Bitmap teach_preview715_line_6
        {
            get { return FromFile(GetImagesPath("teach\\preview715\\line_6.png")); }
        }

        /// <summary>
        /// Index 26 in teach_preview715; line_8 follows line_6 directly.
        /// </summary>
        public static Bitmap teach_preview715_line_8
        {
            get { return FromFile(GetImagesPath("teach\\preview715\\line_8.png")); }
        }

        /// <summary>
        /// Index 27 in teach_preview715.
        /// </summary>
        public static Bitmap teach_preview715_line_9
        {
            get { return FromFile(GetImagesPath("teach\\preview715\\line_9.png")); }
        }

        /// <summary>
        /// Index 28 in teach_preview715.
        /// </summary>
        public static Bitmap teach_preview715_line_background
        {
            get { return FromFile(GetImagesPath("teach\\preview715\\line_background.png")); }
        }

        /// <summary>
        /// Index 29 in teach_preview715.
        /// </summary>
        public static Bitmap teach_preview715_line_selected
        {
            get { return FromFile(GetImagesPath("teach\\preview715\\line_selected.png")); }
        }

        /// <summary>
        /// Index 30 in teach_preview715. Its name starts with lin_, so it sorts after every line_
        /// entry.
        /// </summary>
        public static Bitmap teach_preview715_lin_7
        {
            get { return FromFile(GetImagesPath("teach\\preview715\\lin_7.png")); }
        }

        /// <summary>
        /// Index 31 in teach_preview715, first of the three next slots, ordered disable, down, up.
        /// </summary>
        public static Bitmap teach_preview715_next_disable
        {
            get { return FromFile(GetImagesPath("teach\\preview715\\next_disable.png")); }
        }

        /// <summary>
        /// Index 32 in teach_preview715.
        /// </summary>
        public static Bitmap teach_preview715_next_down
        {
            get { return FromFile(GetImagesPath("teach\\preview715\\next_down.png")); }
        }

        /// <summary>
        /// Index 33 in teach_preview715.
        /// </summary>
        public static Bitmap teach_preview715_next_up
        {
            get { return FromFile(GetImagesPath("teach\\preview715\\next_up.png")); }
        }

        /// <summary>
        /// Index 34 in teach_preview715, first of the three prev slots.
        /// </summary>
        public static Bitmap teach_preview715_prev_disable
        {
            get { return FromFile(GetImagesPath("teach\\preview715\\prev_disable.png")); }
        }

        /// <summary>
        /// Index 35 in teach_preview715.
        /// </summary>
        public static Bitmap teach_preview715_prev_down
        {
            get { return FromFile(GetImagesPath("teach\\preview715\\prev_down.png")); }
        }

        /// <summary>
        /// Index 36, the last preview715 entry.
        /// </summary>
        public static Bitmap teach_preview715_prev_up
        {
            get { return FromFile(GetImagesPath("teach\\preview715\\prev_up.png")); }
        }

        #endregion
        /// <summary>
        /// 获得teach_preview715资源
        /// </summary>
        public static ImageList teach_preview715
        {
            // Thirty-seven entries at indexes 0 to 36. Button n in state s is at 3 times (n minus
            // 1) plus s, with disable 0, down 1, up 2; for example, 4_up is 3 times 3 plus 2,
            // which is 11. The line images from 18 to 30 follow text order, so their numbers give
            // no direct index.
            get
            {
                // A new list on each read; the 37 images are loaded again every time.
                var imgList = new ImageList();
                // The whole array is filled before AddRange runs, so one failing read stops the
                // getter before any list is returned.
                imgList.Images.AddRange(new Image[]{
                    teach_preview715_1_disable,
                    teach_preview715_1_dowm,
                    teach_preview715_1_up,
                    teach_preview715_2_disable,
                    teach_preview715_2_down,
                    teach_preview715_2_up,
                    teach_preview715_3_disable,
                    teach_preview715_3_down,
                    teach_preview715_3_up,
                    teach_preview715_4_disable,
                    teach_preview715_4_down,
                    teach_preview715_4_up,
                    teach_preview715_background,
                    teach_preview715_blackbord_down,
                    teach_preview715_blackbord_up,
                    teach_preview715_cancel_disable,
                    teach_preview715_cancel_down,
                    teach_preview715_cancel_up,
                    teach_preview715_line_1,
                    teach_preview715_line_10,
                    teach_preview715_line_11,
                    teach_preview715_line_2,
                    teach_preview715_line_3,
                    teach_preview715_line_4,
                    teach_preview715_line_5,
                    teach_preview715_line_6,
                    teach_preview715_line_8,
                    teach_preview715_line_9,
                    teach_preview715_line_background,
                    teach_preview715_line_selected,
                    teach_preview715_lin_7,
                    teach_preview715_next_disable,
                    teach_preview715_next_down,
                    teach_preview715_next_up,
                    teach_preview715_prev_disable,
                    teach_preview715_prev_down,
                    teach_preview715_prev_up
                });

                // The caller owns the returned list.
                return imgList;
            }
        }
        #region projectcmd

        /// <summary>
        /// openlesson的通用图片资源
        /// </summary>
        public static Bitmap teach_projectcmd_open
        {
            // Index 0 in teach_projectcmd.
            get { return FromFile(GetImagesPath("teach\\projectcmd\\open.png")); }
        }

        /// <summary>
        /// 用于显示通用preparelesson的图片资源
        /// </summary>
        public static Bitmap teach_projectcmd_prepare16
        {
            // Index 1 in teach_projectcmd, the second and last entry of that list.
            get { return FromFile(GetImagesPath("teach\\projectcmd\\prepare16.png")); }
        }

        #endregion
        /// <summary>
        /// 获得teach_projectcmd资源
        /// </summary>
        public static ImageList teach_projectcmd
        {
            // Two entries, open at 0 and prepare16 at 1; the list has no other images.
            get
            {
                // A new list on each read, like the other groups.
                var imgList = new ImageList();
                imgList.Images.AddRange(new Image[]
                {
                   teach_projectcmd_open,
                   teach_projectcmd_prepare16
                });

                // Returned with default settings.
                return imgList;
            }
        }
        #region rightcmd

        /// <summary>
        /// Index 0 in teach_rightcmd. The rightcmd entries follow alphabetical file order.
        /// </summary>
        public static Bitmap teach_rightcmd_copy
        {
            get { return FromFile(GetImagesPath("teach\\rightcmd\\copy.png")); }
        }

        /// <summary>
        /// Index 1 in teach_rightcmd, read from teach\rightcmd\cut.png rather than the picturecmd
        /// file of the same name.
        /// </summary>
        public static Bitmap teach_rightcmd_cut
        {
            get { return FromFile(GetImagesPath("teach\\rightcmd\\cut.png")); }
        }

        /// <summary>
        /// Index 2 in teach_rightcmd.
        /// </summary>
        public static Bitmap teach_rightcmd_delete
        {
            get { return FromFile(GetImagesPath("teach\\rightcmd\\delete.png")); }
        }

        /// <summary>
        /// Index 3 in teach_rightcmd.
        /// </summary>
        public static Bitmap teach_rightcmd_downlayer
        {
            get { return FromFile(GetImagesPath("teach\\rightcmd\\downlayer.png")); }
        }

        /// <summary>
        /// Index 4 in teach_rightcmd.
        /// </summary>
        public static Bitmap teach_rightcmd_firstlayer
        {
            get { return FromFile(GetImagesPath("teach\\rightcmd\\firstlayer.png")); }
        }

        /// <summary>
        /// Index 5 in teach_rightcmd.
        /// </summary>
        public static Bitmap teach_rightcmd_lastlayer
        {
            get { return FromFile(GetImagesPath("teach\\rightcmd\\lastlayer.png")); }
        }

        /// <summary>
        /// Index 6 in teach_rightcmd.
        /// </summary>
        public static Bitmap teach_rightcmd_paste
        {
            get { return FromFile(GetImagesPath("teach\\rightcmd\\paste.png")); }
        }

        /// <summary>
        /// Index 7 in teach_rightcmd.
        /// </summary>
        public static Bitmap teach_rightcmd_property
        {
            get { return FromFile(GetImagesPath("teach\\rightcmd\\property.png")); }
        }

        /// <summary>
        /// Index 8 in teach_rightcmd.
        /// </summary>
        public static Bitmap teach_rightcmd_select
        {
            get { return FromFile(GetImagesPath("teach\\rightcmd\\select.png")); }
        }

        /// <summary>
        /// Index 9, the last rightcmd entry, set apart from the other layer images by the
        /// alphabetical order.
        /// </summary>
        public static Bitmap teach_rightcmd_uplayer
        {
            get { return FromFile(GetImagesPath("teach\\rightcmd\\uplayer.png")); }
        }

        #endregion
        /// <summary>
         /// 获得teach_rightcmd图标资源
         /// </summary>
         public static ImageList teach_rightcmd
        {
            // Ten entries at indexes 0 to 9. Because the order is alphabetical, the four layer
            // images are not contiguous: downlayer 3, firstlayer 4, lastlayer 5, uplayer 9.
            get
            {
                // A new list on each read.
                var imgList = new ImageList();
                // Array order equals image index, so this array and the controls that use it must
                // change together.
                imgList.Images.AddRange(new Image[]{
                    teach_rightcmd_copy,
                    teach_rightcmd_cut,
                    teach_rightcmd_delete,
                    teach_rightcmd_downlayer,
                    teach_rightcmd_firstlayer,
                    teach_rightcmd_lastlayer,
                    teach_rightcmd_paste,
                    teach_rightcmd_property,
                    teach_rightcmd_select,
                    teach_rightcmd_uplayer
                });
                // The caller owns the returned list.
                return imgList;
            }
        }
        #region sharpcmd

        /// <summary>
        /// 图形工具条的箭头资源
        /// </summary>
        public static Bitmap teach_sharpcmd_arrow
        {
            // Index 0 in teach_sharpcmd; a .bmp file, unlike most entries in this folder.
            get { return FromFile(GetImagesPath("teach\\sharpcmd\\arrow.bmp")); }
        }

        /// <summary>
        /// 图形工具条菜单箭头
        /// </summary>
        public static Bitmap teach_sharpcmd_arrowsline
        {
            // Index 1 in teach_sharpcmd, read from a .png file.
            get { return FromFile(GetImagesPath("teach\\sharpcmd\\arrowsline.png")); }
        }

        /// <summary>
        /// 图形工具条的颜色选择资源
        /// </summary>
        public static Bitmap teach_sharpcmd_color
        {
            // Index 2 in teach_sharpcmd.
            get { return FromFile(GetImagesPath("teach\\sharpcmd\\color.png")); }
        }

        /// <summary>
        /// Index 3 in teach_sharpcmd.
        /// </summary>
        public static Bitmap teach_sharpcmd_dottedline
        {
            get { return FromFile(GetImagesPath("teach\\sharpcmd\\dottedline.png")); }
        }

        /// <summary>
        /// Index 4 in teach_sharpcmd.
        /// </summary>
        public static Bitmap teach_sharpcmd_down
        {
            get { return FromFile(GetImagesPath("teach\\sharpcmd\\down.png")); }
        }

        /// <summary>
        /// Index 5 in teach_sharpcmd.
        /// </summary>
        public static Bitmap teach_sharpcmd_fill
        {
            get { return FromFile(GetImagesPath("teach\\sharpcmd\\fill.png")); }
        }

        /// <summary>
        /// Index 6 in teach_sharpcmd; ungroup is at 10, not next to it.
        /// </summary>
        public static Bitmap teach_sharpcmd_group
        {
            get { return FromFile(GetImagesPath("teach\\sharpcmd\\group.png")); }
        }

        /// <summary>
        /// Index 7 in teach_sharpcmd.
        /// </summary>
        public static Bitmap teach_sharpcmd_thicknessline
        {
            get { return FromFile(GetImagesPath("teach\\sharpcmd\\thicknessline.png")); }
        }

        /// <summary>
        /// Index 8 in teach_sharpcmd. The property and the .bmp file are both named thinkness, so
        /// the path must keep that spelling.
        /// </summary>
        public static Bitmap teach_sharpcmd_thinkness
        {
            get { return FromFile(GetImagesPath("teach\\sharpcmd\\thinkness.bmp")); }
        }

        /// <summary>
        /// Index 9 in teach_sharpcmd.
        /// </summary>
        public static Bitmap teach_sharpcmd_top
        {
            get { return FromFile(GetImagesPath("teach\\sharpcmd\\top.png")); }
        }

        /// <summary>
        /// Index 10 in teach_sharpcmd.
        /// </summary>
        public static Bitmap teach_sharpcmd_ungroup
        {
            get { return FromFile(GetImagesPath("teach\\sharpcmd\\ungroup.png")); }
        }

        /// <summary>
        /// 图形工具条的竖线
        /// </summary>
        public static Bitmap teach_sharpcmd_vline
        {
            // Index 11 in teach_sharpcmd; the third .bmp entry in the list, after arrow and
            // thinkness.
            get { return FromFile(GetImagesPath("teach\\sharpcmd\\vline.bmp")); }
        }

        /// <summary>
        /// Index 12, the last sharpcmd entry.
        /// </summary>
        public static Bitmap teach_sharpcmd_white
        {
            get { return FromFile(GetImagesPath("teach\\sharpcmd\\white.png")); }
        }

        #endregion
        /// <summary>
        /// 获得teach_sharpcmd图标资源
        /// </summary>
        public static ImageList teach_sharpcmd
        {
            // Thirteen entries at indexes 0 to 12, with .bmp and .png files added to the same
            // list. Three of them, arrow at 0, thinkness at 8 and vline at 11, are .bmp files.
            get
            {
                // A new list on each read, left at the default image size.
                var imgList = new ImageList();
                imgList.Images.AddRange(new Image[]{
                    teach_sharpcmd_arrow,
                    teach_sharpcmd_arrowsline,
                    teach_sharpcmd_color,
                    teach_sharpcmd_dottedline,
                    teach_sharpcmd_down,
                    teach_sharpcmd_fill,
                    teach_sharpcmd_group,
                    teach_sharpcmd_thicknessline,
                    teach_sharpcmd_thinkness,
                    teach_sharpcmd_top,
                    teach_sharpcmd_ungroup,
                    teach_sharpcmd_vline,
                    teach_sharpcmd_white
                });
                // The caller owns the returned list.
                return imgList;
            }
        }
        #region strockcmd

        /// <summary>
        /// Index 0 in teach_strockcmd, the only entry in that list with no state suffix.
        /// </summary>
        public static Bitmap teach_strockcmd_bg
        {
            get { return FromFile(GetImagesPath("teach\\strockcmd\\bg.png")); }
        }

        /// <summary>
        /// 用于显示控件的图片资源
        /// </summary>
        public static Bitmap teach_strockcmd_button_selected
        {
            get
            {
                // Index 1 in teach_strockcmd. This button has only selected and up states.
                return FromFile(GetImagesPath("teach\\strockcmd\\button_selected.png"));
            }
        }

        /// <summary>
        /// 用于显示控件的图片资源
        /// </summary>
        public static Bitmap teach_strockcmd_button_up
        {
            get
            {
                // Index 2 in teach_strockcmd.
                return FromFile(GetImagesPath("teach\\strockcmd\\button_up.png"));
            }
        }

        /// <summary>
        /// 用于显示Exit控件的图片资源(按键按下时)
        /// </summary>
        public static Bitmap teach_strockcmd_exit_down
        {
            get
            {
                // Index 3 in teach_strockcmd, first of the three exit states, ordered down, over,
                // up.
                return FromFile(GetImagesPath("teach\\strockcmd\\exit_down.png"));
            }
        }

        /// <summary>
        /// 用于显示Exit控件的图片资源(鼠标悬浮时)
        /// </summary>
        public static Bitmap teach_strockcmd_exit_over
        {
            get
            {
                // Index 4 in teach_strockcmd.
                return FromFile(GetImagesPath("teach\\strockcmd\\exit_over.png"));
            }
        }

        /// <summary>
        /// 用于显示Exit控件的图片资源(按键弹起时)
        /// </summary>
        public static Bitmap teach_strockcmd_exit_up
        {
            get
            {
                // Index 5, the last strockcmd entry.
                return FromFile(GetImagesPath("teach\\strockcmd\\exit_up.png"));
            }
        }

        #endregion
        /// <summary>
        /// 获得teach_strockcmd图标资源
        /// </summary>
        public static ImageList teach_strockcmd
        {
            // Six entries: bg at 0, the two button states at 1 and 2, and the exit states at 3 to
            // 5.
            get
            {
                // A new list on each read.
                var imgList = new ImageList();
                imgList.Images.AddRange(new Image[]
                {
                    teach_strockcmd_bg,
                    teach_strockcmd_button_selected,
                    teach_strockcmd_button_up,
                    teach_strockcmd_exit_down,
                    teach_strockcmd_exit_over,
                    teach_strockcmd_exit_up
                });
                // The caller owns the returned list.
                return imgList;
            }
        }
        #region tablecmd

        /// <summary>
        /// 用于显示插入表格图标的图片资源
        /// </summary>
        public static Bitmap teach_tablecmd_1_down
        {
            get
            {
                // Each numbered tablecmd button has three files, down, over and select, so this
                // one reads teach\tablecmd\1_down.png.
                return FromFile(GetImagesPath("teach\\tablecmd\\1_down.png"));
            }
        }

        /// <summary>
        /// 用于显示插入表格图标的图片资源(鼠标悬浮时)
        /// </summary>
        public static Bitmap teach_tablecmd_1_over
        {
            get
            {
                // Reads teach\tablecmd\1_over.png.
                return FromFile(GetImagesPath("teach\\tablecmd\\1_over.png"));
            }
        }

        /// <summary>
        /// 用于显示插入表格图标的图片资源(按键选择时)
        /// </summary>
        public static Bitmap teach_tablecmd_1_select
        {
            get
            {
                // The suffix here is _select, not the _selected used in the pager and playercmd
                // folders, so the file must be named 1_select.png.
                return FromFile(GetImagesPath("teach\\tablecmd\\1_select.png"));
            }
        }

        /// <summary>
        /// 用于显示删除表格图标的图片资源
        /// </summary>
        public static Bitmap teach_tablecmd_2_down
        {
            get
            {
                // First of button 2's three files, following the same down, over, select naming as
                // button 1.
                return FromFile(GetImagesPath("teach\\tablecmd\\2_down.png"));
            }
        }

        /// <summary>
        /// 用于显示删除表格图标的图片资源(鼠标悬浮)
        /// </summary>
        public static Bitmap teach_tablecmd_2_over
        {
            get
            {
                // Reads teach\tablecmd\2_over.png.
                return FromFile(GetImagesPath("teach\\tablecmd\\2_over.png"));
            }
        }

        /// <summary>
        /// 用于显示删除表格图标的图片资源(按键选择时)
        /// </summary>
        public static Bitmap teach_tablecmd_2_select
        {
            get
            {
                // Reads teach\tablecmd\2_select.png, with the same _select suffix as button 1.
                return FromFile(GetImagesPath("teach\\tablecmd\\2_select.png"));
            }
        }

        /// <summary>
        /// 用于显示删除表格图标的图片资源
        /// </summary>
        public static Bitmap teach_tablecmd_3_down
        {
            get
            {
                // First of button 3's three files.
                return FromFile(GetImagesPath("teach\\tablecmd\\3_down.png"));
            }
        }

        /// <summary>
        /// 用于显示删除表格图标的图片资源(鼠标悬浮)
        /// </summary>
        public static Bitmap teach_tablecmd_3_over
        {
            get
            {
                // Reads teach\tablecmd\3_over.png.
                return FromFile(GetImagesPath("teach\\tablecmd\\3_over.png"));
            }
        }

        /// <summary>
        /// 用于显示删除表格图标的图片资源(按键选择时)
        /// </summary>
        public static Bitmap teach_tablecmd_3_select
        {
            get
            {
                // Reads teach\tablecmd\3_select.png.
                return FromFile(GetImagesPath("teach\\tablecmd\\3_select.png"));
            }
        }

        /// <summary>
        /// 用于显示表格菜单界面细线
        /// </summary>
        public static Bitmap teach_tablecmd_deleteform_1
        {
            get
            {
                // Reads teach\tablecmd\deleteform_1.png, the only tablecmd file here that does not
                // start with a button number.
                return FromFile(GetImagesPath("teach\\tablecmd\\deleteform_1.png"));
            }
        }

        #endregion
    }
}
