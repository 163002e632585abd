/*
 * Exposes the teaching module's images as static read-only properties, each of which joins a
 * relative path under a teach subfolder with GetImagesPath and loads it through FromFile on every
 * read. Each subfolder that has a group getter also gets an ImageList property, which calls those
 * Bitmap getters in a fixed order and packs the results into a new list. Data flows one way, from
 * path string to bitmap to list, and nothing is stored between calls here: no field, cache or
 * shared state is declared in this part of the class. The one ordering rule is inside each array,
 * where an image's position becomes its index in the returned ImageList.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
namespace DorlaTo.Common.Res
{
    /// <summary>
    /// 图像资源集合
    /// </summary>
    public partial class ImageResource
    {
        /// <summary>
        /// 删除按钮
        /// </summary>
        public static Bitmap teach_courseware_delete { get { return ImageResource.FromFile(ImageResource.GetImagesPath(@"teach\courseware\delete.png")); } }
        /// <summary>
        /// 编辑按钮
        /// </summary>
        public static Bitmap teach_courseware_edit { get { return ImageResource.FromFile(ImageResource.GetImagesPath(@"teach\courseware\edit.png")); } }
        /// <summary>
        /// 导出课件按钮
        /// </summary>
        public static Bitmap teach_courseware_export { get { return ImageResource.FromFile(ImageResource.GetImagesPath(@"teach\courseware\export.png")); } }
        /// <summary>
        /// 导入课件按钮
        /// </summary>
        public static Bitmap teach_courseware_import { get { return ImageResource.FromFile(ImageResource.GetImagesPath(@"teach\courseware\import.png")); } }
        /// <summary>
        /// 课件列表背景
        /// </summary>
        public static Bitmap teach_courseware_listbg { get { return ImageResource.FromFile(ImageResource.GetImagesPath(@"teach\courseware\listbg.png")); } }
        /// <summary>
        /// 播放按钮
        /// </summary>
        public static Bitmap teach_courseware_play { get { return ImageResource.FromFile(ImageResource.GetImagesPath(@"teach\courseware\play.png")); } }
        /// <summary>
        /// 课件工程图
        /// </summary>
        public static Bitmap teach_courseware_project { get { return ImageResource.FromFile(ImageResource.GetImagesPath(@"teach\courseware\project.png")); } }
        /// <summary>
        /// 课件类型图标
        /// </summary>
        public static Bitmap teach_courseware_proType { get { return ImageResource.FromFile(ImageResource.GetImagesPath(@"teach\courseware\proType.png")); } }
        /// <summary>
        /// 分享按钮
        /// </summary>
        public static Bitmap teach_courseware_share { get { return ImageResource.FromFile(ImageResource.GetImagesPath(@"teach\courseware\share.png")); } }
        /// <summary>
        /// 分隔条
        /// </summary>
        public static Bitmap teach_courseware_split { get { return ImageResource.FromFile(ImageResource.GetImagesPath(@"teach\courseware\split.png")); } }
        /// <summary>
        /// 新增模板按钮
        /// </summary>
        public static Bitmap teach_courseware_tempAdd { get { return ImageResource.FromFile(ImageResource.GetImagesPath(@"teach\courseware\tempAdd.png")); } }
        /// <summary>
        /// 模板的图标
        /// </summary>
        public static Bitmap teach_courseware_tempDefault { get { return ImageResource.FromFile(ImageResource.GetImagesPath(@"teach\courseware\tempDefault.png")); } }
        /// <summary>
        /// 删除模板
        /// </summary>
        public static Bitmap teach_courseware_tempDel { get { return ImageResource.FromFile(ImageResource.GetImagesPath(@"teach\courseware\tempDel.png")); } }
        /// <summary>
        /// 上传到云端
        /// </summary>
        public static Bitmap teach_courseware_uploadYun { get { return ImageResource.FromFile(ImageResource.GetImagesPath(@"teach\courseware\uploadYun.png")); } }
        /// <summary>
        /// word图标
        /// </summary>
        public static Bitmap teach_courseware_wordIco { get { return ImageResource.FromFile(ImageResource.GetImagesPath(@"teach\courseware\wordIco.png")); } }


        
        /// <summary>
        /// courseware:imageList
        /// </summary>
        public static ImageList teach_courseware
        {
            // Builds the courseware list from scratch on every read. It calls eighteen Bitmap
            // getters in turn, so each access to this property runs FromFile eighteen times.
            // Callers that bind a control to it repeatedly get a distinct ImageList object each
            // time, not a shared one, so comparing two reads by reference never finds them equal.
            get
            {
                // A fresh ImageList with default settings. ImageSize is not set, so it stays at
                // the WinForms default of 16 by 16 and every image added below is stored at that
                // size regardless of its file dimensions. The list is a disposable component, and
                // the caller owns it once it is returned.
                ImageList ret = new ImageList();
                // Array position is the index callers use with ImageIndex or Images[i]. The first
                // three entries take 0, 1 and 2, so teach_courseware_delete lands at index 3 and
                // teach_courseware_wordIco, the eighteenth entry, at 17. Inserting or removing an
                // entry anywhere but the end shifts every later index by one. AddRange gives the
                // images no keys, so they cannot be looked up by name.
                ret.Images.AddRange(new Image[]{
					
                    teach_courseware_backimg,
                    teach_courseware_ClassTypeBg,
                    teach_courseware_courseware,
                    teach_courseware_delete,
                    teach_courseware_edit,
                    teach_courseware_export,
                    teach_courseware_import,
                    teach_courseware_listbg,
                    teach_courseware_play,
                    teach_courseware_project,
                    teach_courseware_proType,
                    teach_courseware_share,
                    teach_courseware_split,
                    teach_courseware_tempAdd,
                    teach_courseware_tempDefault,
                    teach_courseware_tempDel,
                    teach_courseware_uploadYun,
                    teach_courseware_wordIco,
                });
                // Returns the newly filled list without keeping a reference, so the next read
                // repeats all eighteen loads and allocations.
                return ret;
            }
        }
        /// <summary>
        /// 已发布_鼠标放在上面
        /// </summary>
        public static Bitmap teach_exam_published_over { get { return ImageResource.FromFile(ImageResource.GetImagesPath(@"teach\exam\published_over.png")); } }
        /// <summary>
        /// 已发布_正常
        /// </summary>
        public static Bitmap teach_exam_published_up { get { return ImageResource.FromFile(ImageResource.GetImagesPath(@"teach\exam\published_up.png")); } }
        /// <summary>
        /// 未发布_鼠标放在上面
        /// </summary>
        public static Bitmap teach_exam_unPublished_over { get { return ImageResource.FromFile(ImageResource.GetImagesPath(@"teach\exam\unPublished_over.png")); } }
        /// <summary>
        /// 未发布_正常
        /// </summary>
        public static Bitmap teach_exam_unPublished_up { get { return ImageResource.FromFile(ImageResource.GetImagesPath(@"teach\exam\unPublished_up.png")); } }
        
        /// <summary>
        /// exam:imageList
        /// </summary>
        public static ImageList teach_exam
        {
            // Packs the four exam publish-state images into a new list on each read. The array
            // interleaves the two publish states with two mouse states: "over" is the hover image
            // and "up" the normal one, as their summaries say. A caller can pick the state by
            // adding an offset to a base index, because the pattern holds for both pairs.
            get
            {
                // A new ImageList sized at the 16 by 16 default, because ImageSize is never
                // assigned. Exam images larger than that are scaled down when they are stored.
                ImageList ret = new ImageList();
                // Resulting indices: 0 published_over, 1 published_up, 2 unPublished_over, 3
                // unPublished_up. Worked example: the normal image for an unpublished item is base
                // 2 for the unpublished pair plus offset 1 for "up", which gives index 3. This
                // arithmetic only works while each pair keeps the over-then-up order.
                ret.Images.AddRange(new Image[]{
					
                    teach_exam_published_over,
                    teach_exam_published_up,
                    teach_exam_unPublished_over,
                    teach_exam_unPublished_up,
                });
                // The caller receives a list nothing else references and is responsible for
                // disposing it. Four FromFile calls run on every read.
                return ret;
            }
        }
        /// <summary>
        /// 音频
        /// </summary>
        public static Bitmap teach_filecmd_audio { get { return ImageResource.FromFile(ImageResource.GetImagesPath(@"teach\filecmd\audio.png")); } }
        /// <summary>
        /// 3d的小圆球
        /// </summary>
        public static Bitmap teach_filecmd_linglonghuaban { get { return ImageResource.FromFile(ImageResource.GetImagesPath(@"teach\filecmd\linglonghuaban.png")); } }
        /// <summary>
        /// 音乐
        /// </summary>
        public static Bitmap teach_filecmd_music { get { return ImageResource.FromFile(ImageResource.GetImagesPath(@"teach\filecmd\music.png")); } }
        /// <summary>
        /// pdf文档的小图标
        /// </summary>
        public static Bitmap teach_filecmd_pdf { get { return ImageResource.FromFile(ImageResource.GetImagesPath(@"teach\filecmd\pdf.png")); } }
        /// <summary>
        /// 图片
        /// </summary>
        public static Bitmap teach_filecmd_pic { get { return ImageResource.FromFile(ImageResource.GetImagesPath(@"teach\filecmd\pic.png")); } }
        /// <summary>
        /// ppt的小图标
        /// </summary>
        public static Bitmap teach_filecmd_ppt { get { return ImageResource.FromFile(ImageResource.GetImagesPath(@"teach\filecmd\ppt.png")); } }
        /// <summary>
        /// flash
        /// </summary>
        public static Bitmap teach_filecmd_swf { get { return ImageResource.FromFile(ImageResource.GetImagesPath(@"teach\filecmd\swf.png")); } }
        /// <summary>
        /// 视频
        /// </summary>
        public static Bitmap teach_filecmd_video { get { return ImageResource.FromFile(ImageResource.GetImagesPath(@"teach\filecmd\video.png")); } }
        /// <summary>
        /// word的小图标
        /// </summary>
        public static Bitmap teach_filecmd_word { get { return ImageResource.FromFile(ImageResource.GetImagesPath(@"teach\filecmd\word.png")); } }
        /// <summary>
        /// excel的小图标
        /// </summary>
        public static Bitmap teach_filecmd_xls { get { return ImageResource.FromFile(ImageResource.GetImagesPath(@"teach\filecmd\xls.png")); } }
        
        /// <summary>
        /// filecmd:imageList
        /// </summary>
        public static ImageList teach_filecmd
        {
            // Collects the ten file-type icons under teach\filecmd into a new list on every read.
            // Because each Bitmap getter runs FromFile again, the cost of a read grows with the
            // number of entries, here ten loads per access.
            get
            {
                // Default ImageList settings apply: 16 by 16 images at the default colour depth.
                // Icons drawn at other sizes are resampled to that size when they are added.
                ImageList ret = new ImageList();
                // Indices follow declaration order: audio 0, linglonghuaban 1, music 2, pdf 3, pic
                // 4, ppt 5, swf 6, video 7, word 8, xls 9. A file-type lookup that maps an
                // extension to a number has to match these positions exactly. For example, a
                // caller that shows a slide-show icon must use 5, and adding a new icon before ppt
                // would silently move it to 6.
                ret.Images.AddRange(new Image[]{
					
                    teach_filecmd_audio,
                    teach_filecmd_linglonghuaban,
                    teach_filecmd_music,
                    teach_filecmd_pdf,
                    teach_filecmd_pic,
                    teach_filecmd_ppt,
                    teach_filecmd_swf,
                    teach_filecmd_video,
                    teach_filecmd_word,
                    teach_filecmd_xls,
                });
                // Hands back the populated list. A second read produces a second, separate list
                // with separately loaded bitmaps.
                return ret;
            }
        }
        /// <summary>
        /// excel的小图标
        /// </summary>
        public static Bitmap teach_filelink_excel { get { return ImageResource.FromFile(ImageResource.GetImagesPath(@"teach\filelink\excel.png")); } }
        /// <summary>
        /// ppt的小图标
        /// </summary>
        public static Bitmap teach_filelink_ppt { get { return ImageResource.FromFile(ImageResource.GetImagesPath(@"teach\filelink\ppt.png")); } }
        /// <summary>
        /// word的小图标
        /// </summary>
        public static Bitmap teach_filelink_word { get { return ImageResource.FromFile(ImageResource.GetImagesPath(@"teach\filelink\word.png")); } }
        
        /// <summary>
        /// filelink:imageList
        /// </summary>
        public static ImageList teach_filelink
        {
            // Smallest group in this part: the three document icons under teach\filelink. They are
            // packed in the same way as the other groups, with a new list and a fresh load per
            // image on each access.
            get
            {
                // New list at the default 16 by 16 size. Assigning it to a control's ImageList
                // property ties the control's image indices to the order below.
                ImageList ret = new ImageList();
                // Indices: excel 0, ppt 1, word 2. The same three formats appear in teach_filecmd
                // at different positions (xls 9, ppt 5, word 8), so an index that is valid in one
                // list points at a different icon in the other.
                ret.Images.AddRange(new Image[]{
					
                    teach_filelink_excel,
                    teach_filelink_ppt,
                    teach_filelink_word,
                });
                // Returns the three-image list. No reference is kept here, so disposing it is left
                // to whoever reads the property.
                return ret;
            }
        }
        /// <summary>
        /// button_open_down
        /// </summary>
        public static Bitmap teach_IndexList_button_open_down { get { return ImageResource.FromFile(ImageResource.GetImagesPath(@"teach\IndexList\button_open_down.png")); } }
        /// <summary>
        /// button_open_over
        /// </summary>
        public static Bitmap teach_IndexList_button_open_over { get { return ImageResource.FromFile(ImageResource.GetImagesPath(@"teach\IndexList\button_open_over.png")); } }
        /// <summary>
        /// button_open_up
        /// </summary>
        public static Bitmap teach_IndexList_button_open_up { get { return ImageResource.FromFile(ImageResource.GetImagesPath(@"teach\IndexList\button_open_up.png")); } }
        /// <summary>
        /// 课件的预览图片
        /// </summary>
        public static Bitmap teach_IndexList_DefaultKeJian { get { return ImageResource.FromFile(ImageResource.GetImagesPath(@"teach\IndexList\DefaultKeJian.png")); } }
        /// <summary>
        /// 删除按钮
        /// </summary>
        public static Bitmap teach_IndexList_delete { get { return ImageResource.FromFile(ImageResource.GetImagesPath(@"teach\IndexList\delete.png")); } }
        /// <summary>
        /// DownArrow_disable
        /// </summary>
        public static Bitmap teach_IndexList_DownArrow_disable { get { return ImageResource.FromFile(ImageResource.GetImagesPath(@"teach\IndexList\DownArrow_disable.png")); } }
        /// <summary>
        /// DownArrow_down
        /// </summary>
        public static Bitmap teach_IndexList_DownArrow_down { get { return ImageResource.FromFile(ImageResource.GetImagesPath(@"teach\IndexList\DownArrow_down.png")); } }
        /// <summary>
        /// DownArrow_over
        /// </summary>
        public static Bitmap teach_IndexList_DownArrow_over { get { return ImageResource.FromFile(ImageResource.GetImagesPath(@"teach\IndexList\DownArrow_over.png")); } }
        /// <summary>
        /// DownArrow_up
        /// </summary>
        public static Bitmap teach_IndexList_DownArrow_up { get { return ImageResource.FromFile(ImageResource.GetImagesPath(@"teach\IndexList\DownArrow_up.png")); } }
        /// <summary>
        /// 导入到浏览器之_中午黑板
        /// </summary>
        public static Bitmap teach_IndexList_import_over { get { return ImageResource.FromFile(ImageResource.GetImagesPath(@"teach\IndexList\import_over.png")); } }
        /// <summary>
        /// 导入到浏览器之_正常
        /// </summary>
        public static Bitmap teach_IndexList_import_up { get { return ImageResource.FromFile(ImageResource.GetImagesPath(@"teach\IndexList\import_up.png")); } }
        /// <summary>
        /// 新建之_中午黑板
        /// </summary>
        public static Bitmap teach_IndexList_new_over { get { return ImageResource.FromFile(ImageResource.GetImagesPath(@"teach\IndexList\new_over.png")); } }
        /// <summary>
        /// 新建之_正常
        /// </summary>
        public static Bitmap teach_IndexList_new_up { get { return ImageResource.FromFile(ImageResource.GetImagesPath(@"teach\IndexList\new_up.png")); } }
        /// <summary>
        /// next
        /// </summary>
        public static Bitmap teach_IndexList_next { get { return ImageResource.FromFile(ImageResource.GetImagesPath(@"teach\IndexList\next.png")); } }
        /// <summary>
        /// pagenum_selected
        /// </summary>
        public static Bitmap teach_IndexList_pagenum_selected { get { return ImageResource.FromFile(ImageResource.GetImagesPath(@"teach\IndexList\pagenum_selected.png")); } }
        /// <summary>
        /// pagenum_up
        /// </summary>
        public static Bitmap teach_IndexList_pagenum_up { get { return ImageResource.FromFile(ImageResource.GetImagesPath(@"teach\IndexList\pagenum_up.png")); } }
        /// <summary>
        /// previous
        /// </summary>
        public static Bitmap teach_IndexList_previous { get { return ImageResource.FromFile(ImageResource.GetImagesPath(@"teach\IndexList\previous.png")); } }
        /// <summary>
        /// 重命名
        /// </summary>
        public static Bitmap teach_IndexList_rename { get { return ImageResource.FromFile(ImageResource.GetImagesPath(@"teach\IndexList\rename.png")); } }
        /// <summary>
        /// searchleft
        /// </summary>
        public static Bitmap teach_IndexList_searchleft { get { return ImageResource.FromFile(ImageResource.GetImagesPath(@"teach\IndexList\searchleft.png")); } }
        /// <summary>
        /// 搜索之_被选中
        /// </summary>
        public static Bitmap teach_IndexList_searchright_down { get { return ImageResource.FromFile(ImageResource.GetImagesPath(@"teach\IndexList\searchright_down.png")); } }
        /// <summary>
        /// 搜索之_中午黑板
        /// </summary>
        public static Bitmap teach_IndexList_searchright_over { get { return ImageResource.FromFile(ImageResource.GetImagesPath(@"teach\IndexList\searchright_over.png")); } }
        /// <summary>
        /// 搜索之_正常
        /// </summary>
        public static Bitmap teach_IndexList_searchright_up { get { return ImageResource.FromFile(ImageResource.GetImagesPath(@"teach\IndexList\searchright_up.png")); } }
        /// <summary>
        /// 课件列表的标题背景图片
        /// </summary>
        public static Bitmap teach_IndexList_teach_title { get { return ImageResource.FromFile(ImageResource.GetImagesPath(@"teach\IndexList\teach_title.png")); } }
        /// <summary>
        /// 右边由小灯泡绘制
        /// </summary>
        public static Bitmap teach_IndexList_youqingtishi { get { return ImageResource.FromFile(ImageResource.GetImagesPath(@"teach\IndexList\youqingtishi.png")); } }
        
        /// <summary>
        /// IndexList:imageList
        /// </summary>
        public static ImageList teach_IndexList
        {
            // Groups the twenty-four course-list images into one new ImageList per read. Most
            // entries are mouse-state variants of one control (down, over, up, and for the arrow
            // also disable). They appear next to each other, so a control can switch state by
            // moving within a contiguous run of indices.
            get
            {
                // A fresh ImageList with the default 16 by 16 ImageSize. Background images such as
                // the title bar are also stored at that size in this list. A caller that needs
                // full-size art should read the single Bitmap property instead of this list.
                ImageList ret = new ImageList();
                // Index map from declaration order: button_open down, over and up are 0 to 2.
                // DefaultKeJian is 3 and delete 4. DownArrow disable, down, over and up are 5 to
                // 8. import over and up are 9 and 10, new over and up are 11 and 12. next is 13,
                // pagenum selected and up are 14 and 15, previous is 16, rename 17 and searchleft
                // 18. searchright down, over and up are 19 to 21, teach_title is 22 and
                // youqingtishi 23. Worked example: the hover image of the down arrow is 5 plus its
                // second state offset, 2, which gives 7.
                ret.Images.AddRange(new Image[]{
					
                    teach_IndexList_button_open_down,
                    teach_IndexList_button_open_over,
                    teach_IndexList_button_open_up,
                    teach_IndexList_DefaultKeJian,
                    teach_IndexList_delete,
                    teach_IndexList_DownArrow_disable,
                    teach_IndexList_DownArrow_down,
                    teach_IndexList_DownArrow_over,
                    teach_IndexList_DownArrow_up,
                    teach_IndexList_import_over,
                    teach_IndexList_import_up,
                    teach_IndexList_new_over,
                    teach_IndexList_new_up,
                    teach_IndexList_next,
                    teach_IndexList_pagenum_selected,
                    teach_IndexList_pagenum_up,
                    teach_IndexList_previous,
                    teach_IndexList_rename,
                    teach_IndexList_searchleft,
                    teach_IndexList_searchright_down,
                    teach_IndexList_searchright_over,
                    teach_IndexList_searchright_up,
                    teach_IndexList_teach_title,
                    teach_IndexList_youqingtishi,
                });
                // Returns a list holding twenty-four images, which costs twenty-four FromFile
                // calls on each read.
                return ret;
            }
        }
        /// <summary>
        /// 关闭之_被选中
        /// </summary>
        public static Bitmap teach_jhzt_maxMinClose_close_down { get { return ImageResource.FromFile(ImageResource.GetImagesPath(@"teach\jhzt\maxMinClose\close_down.png")); } }
        /// <summary>
        /// 关闭之_中午黑板
        /// </summary>
        public static Bitmap teach_jhzt_maxMinClose_close_over { get { return ImageResource.FromFile(ImageResource.GetImagesPath(@"teach\jhzt\maxMinClose\close_over.png")); } }
        /// <summary>
        /// 关闭之_正常
        /// </summary>
        public static Bitmap teach_jhzt_maxMinClose_close_up { get { return ImageResource.FromFile(ImageResource.GetImagesPath(@"teach\jhzt\maxMinClose\close_up.png")); } }
        /// <summary>
        /// 最大化之_被选中
        /// </summary>
        public static Bitmap teach_jhzt_maxMinClose_max_down { get { return ImageResource.FromFile(ImageResource.GetImagesPath(@"teach\jhzt\maxMinClose\max_down.png")); } }
        /// <summary>
        /// 最大化之_中午黑板
        /// </summary>
        public static Bitmap teach_jhzt_maxMinClose_max_over { get { return ImageResource.FromFile(ImageResource.GetImagesPath(@"teach\jhzt\maxMinClose\max_over.png")); } }
        /// <summary>
        /// 最大化之_正常
        /// </summary>
        public static Bitmap teach_jhzt_maxMinClose_max_up { get { return ImageResource.FromFile(ImageResource.GetImagesPath(@"teach\jhzt\maxMinClose\max_up.png")); } }
        /// <summary>
        /// 最小化之_被选中
        /// </summary>
        public static Bitmap teach_jhzt_maxMinClose_min_down { get { return ImageResource.FromFile(ImageResource.GetImagesPath(@"teach\jhzt\maxMinClose\min_down.png")); } }
        /// <summary>
        /// 最小化之_中午黑板
        /// </summary>
        public static Bitmap teach_jhzt_maxMinClose_min_over { get { return ImageResource.FromFile(ImageResource.GetImagesPath(@"teach\jhzt\maxMinClose\min_over.png")); } }
        /// <summary>
        /// 最小化之_正常
        /// </summary>
        public static Bitmap teach_jhzt_maxMinClose_min_up { get { return ImageResource.FromFile(ImageResource.GetImagesPath(@"teach\jhzt\maxMinClose\min_up.png")); } }
        /// <summary>
        /// 还原之_被选中
        /// </summary>
        public static Bitmap teach_jhzt_maxMinClose_restore_down { get { return ImageResource.FromFile(ImageResource.GetImagesPath(@"teach\jhzt\maxMinClose\restore_down.png")); } }
        /// <summary>
        /// 还原之_中午黑板
        /// </summary>
        public static Bitmap teach_jhzt_maxMinClose_restore_over { get { return ImageResource.FromFile(ImageResource.GetImagesPath(@"teach\jhzt\maxMinClose\restore_over.png")); } }
        /// <summary>
        /// 还原之_正常
        /// </summary>
        public static Bitmap teach_jhzt_maxMinClose_restore_up { get { return ImageResource.FromFile(ImageResource.GetImagesPath(@"teach\jhzt\maxMinClose\restore_up.png")); } }
        
        /// <summary>
        /// maxMinClose:imageList
        /// </summary>
        public static ImageList teach_jhzt_maxMinClose
        {
            // Builds the window-caption button list from the nested teach\jhzt\maxMinClose folder.
            // It is a separate property from teach_jhzt, and its twelve images do not appear in
            // that list.
            get
            {
                // New ImageList at default size. Caption buttons drawn larger than 16 by 16 are
                // scaled when stored.
                ImageList ret = new ImageList();
                // Four buttons by three states in a fixed pattern: button b (close 0, max 1, min
                // 2, restore 3) and state s (down 0, over 1, up 2) sit at index 3b + s. Worked
                // example: the hover image for restore is 3 times 3 plus 1, which gives 10. The
                // normal close image is 0 plus 2, which gives 2. Adding a button or a fourth state
                // anywhere but the end breaks this formula for every later entry.
                ret.Images.AddRange(new Image[]{
					
                    teach_jhzt_maxMinClose_close_down,
                    teach_jhzt_maxMinClose_close_over,
                    teach_jhzt_maxMinClose_close_up,
                    teach_jhzt_maxMinClose_max_down,
                    teach_jhzt_maxMinClose_max_over,
                    teach_jhzt_maxMinClose_max_up,
                    teach_jhzt_maxMinClose_min_down,
                    teach_jhzt_maxMinClose_min_over,
                    teach_jhzt_maxMinClose_min_up,
                    teach_jhzt_maxMinClose_restore_down,
                    teach_jhzt_maxMinClose_restore_over,
                    teach_jhzt_maxMinClose_restore_up,
                });
                // Returns the twelve-image list. Each read builds a new list and loads each image
                // again.
                return ret;
            }
        }
        /// <summary>
        /// 制作课件，关闭按钮的背景图片
        /// </summary>
        public static Bitmap teach_jhzt_close_button_background { get { return ImageResource.FromFile(ImageResource.GetImagesPath(@"teach\jhzt\close_button_background.png")); } }
        /// <summary>
        /// 按下去的关闭按钮
        /// </summary>
        public static Bitmap teach_jhzt_close_button_down { get { return ImageResource.FromFile(ImageResource.GetImagesPath(@"teach\jhzt\close_button_down.png")); } }
        /// <summary>
        /// 正常的关闭按钮
        /// </summary>
        public static Bitmap teach_jhzt_close_button_up { get { return ImageResource.FromFile(ImageResource.GetImagesPath(@"teach\jhzt\close_button_up.png")); } }
        /// <summary>
        /// 删除当前课件
        /// </summary>
        public static Bitmap teach_jhzt_delete_button_down { get { return ImageResource.FromFile(ImageResource.GetImagesPath(@"teach\jhzt\delete_button_down.png")); } }
        /// <summary>
        /// 删除课件
        /// </summary>
        public static Bitmap teach_jhzt_delete_button_up { get { return ImageResource.FromFile(ImageResource.GetImagesPath(@"teach\jhzt\delete_button_up.png")); } }
        /// <summary>
        /// 改课件属性的按钮的背景图片
        /// </summary>
        public static Bitmap teach_jhzt_edit_background { get { return ImageResource.FromFile(ImageResource.GetImagesPath(@"teach\jhzt\edit_background.png")); } }
        /// <summary>
        /// 编辑课件属性按钮按下去的状态
        /// </summary>
        public static Bitmap teach_jhzt_edit_down { get { return ImageResource.FromFile(ImageResource.GetImagesPath(@"teach\jhzt\edit_down.png")); } }
        /// <summary>
        /// 编辑课件属性按钮还原的状态
        /// </summary>
        public static Bitmap teach_jhzt_edit_up { get { return ImageResource.FromFile(ImageResource.GetImagesPath(@"teach\jhzt\edit_up.png")); } }
        /// <summary>
        /// 按下去的最小化按钮
        /// </summary>
        public static Bitmap teach_jhzt_minbutton_down { get { return ImageResource.FromFile(ImageResource.GetImagesPath(@"teach\jhzt\minbutton_down.png")); } }
        /// <summary>
        /// 正常的最小化按钮
        /// </summary>
        public static Bitmap teach_jhzt_minbutton_up { get { return ImageResource.FromFile(ImageResource.GetImagesPath(@"teach\jhzt\minbutton_up.png")); } }
        /// <summary>
        /// 制作课件，后面一页按钮的背景图片
        /// </summary>
        public static Bitmap teach_jhzt_nextpage_button_down { get { return ImageResource.FromFile(ImageResource.GetImagesPath(@"teach\jhzt\nextpage_button_down.png")); } }
        /// <summary>
        /// 制作课件，下一页按钮的背景图片
        /// </summary>
        public static Bitmap teach_jhzt_nextpage_button_up { get { return ImageResource.FromFile(ImageResource.GetImagesPath(@"teach\jhzt\nextpage_button_up.png")); } }
        /// <summary>
        /// 正交投影背景
        /// </summary>
        public static Bitmap teach_jhzt_orthographic_selected { get { return ImageResource.FromFile(ImageResource.GetImagesPath(@"teach\jhzt\orthographic_selected.png")); } }
        /// <summary>
        /// 正交投影背景
        /// </summary>
        public static Bitmap teach_jhzt_orthographic_up { get { return ImageResource.FromFile(ImageResource.GetImagesPath(@"teach\jhzt\orthographic_up.png")); } }
        /// <summary>
        /// 透视投影按钮
        /// </summary>
        public static Bitmap teach_jhzt_perspective_selected { get { return ImageResource.FromFile(ImageResource.GetImagesPath(@"teach\jhzt\perspective_selected.png")); } }
        /// <summary>
        /// 透视投影按钮
        /// </summary>
        public static Bitmap teach_jhzt_perspective_up { get { return ImageResource.FromFile(ImageResource.GetImagesPath(@"teach\jhzt\perspective_up.png")); } }
        /// <summary>
        /// 制作课件，前一页按钮的背景图片
        /// </summary>
        public static Bitmap teach_jhzt_prepage_button_down { get { return ImageResource.FromFile(ImageResource.GetImagesPath(@"teach\jhzt\prepage_button_down.png")); } }
        /// <summary>
        /// 制作课件，前一页按钮的背景图片
        /// </summary>
        public static Bitmap teach_jhzt_prepage_button_up { get { return ImageResource.FromFile(ImageResource.GetImagesPath(@"teach\jhzt\prepage_button_up.png")); } }
        /// <summary>
        /// 按钮背景
        /// </summary>
        public static Bitmap teach_jhzt_preview_background { get { return ImageResource.FromFile(ImageResource.GetImagesPath(@"teach\jhzt\preview_background.png")); } }
        /// <summary>
        /// 预览
        /// </summary>
        public static Bitmap teach_jhzt_preview_button_down { get { return ImageResource.FromFile(ImageResource.GetImagesPath(@"teach\jhzt\preview_button_down.png")); } }
        /// <summary>
        /// 预览
        /// </summary>
        public static Bitmap teach_jhzt_preview_button_up { get { return ImageResource.FromFile(ImageResource.GetImagesPath(@"teach\jhzt\preview_button_up.png")); } }
        
        /// <summary>
        /// jhzt:imageList
        /// </summary>
        public static ImageList teach_jhzt
        {
            // Packs the twenty-one courseware-editor toolbar images from teach\jhzt into a new
            // list on each read. Unlike the caption-button list, the state sets here are uneven.
            // Some buttons have a background plus down and up, some only down and up, and the
            // projection buttons have selected and up. So there is no single stride formula, and
            // indices must be read off the array.
            get
            {
                // A default ImageList, with ImageSize left at 16 by 16 and no keys.
                ImageList ret = new ImageList();
                // Index map: close background, down and up are 0 to 2, and delete down and up are
                // 3 and 4. edit background, down and up are 5 to 7, and minbutton down and up are
                // 8 and 9. nextpage down and up are 10 and 11, orthographic selected and up are 12
                // and 13, and perspective selected and up are 14 and 15. prepage down and up are
                // 16 and 17, and preview background, down and up are 18 to 20. Example: toggling
                // the perspective button between selected and normal means switching between 14
                // and 15.
                ret.Images.AddRange(new Image[]{
					
                    teach_jhzt_close_button_background,
                    teach_jhzt_close_button_down,
                    teach_jhzt_close_button_up,
                    teach_jhzt_delete_button_down,
                    teach_jhzt_delete_button_up,
                    teach_jhzt_edit_background,
                    teach_jhzt_edit_down,
                    teach_jhzt_edit_up,
                    teach_jhzt_minbutton_down,
                    teach_jhzt_minbutton_up,
                    teach_jhzt_nextpage_button_down,
                    teach_jhzt_nextpage_button_up,
                    teach_jhzt_orthographic_selected,
                    teach_jhzt_orthographic_up,
                    teach_jhzt_perspective_selected,
                    teach_jhzt_perspective_up,
                    teach_jhzt_prepage_button_down,
                    teach_jhzt_prepage_button_up,
                    teach_jhzt_preview_background,
                    teach_jhzt_preview_button_down,
                    teach_jhzt_preview_button_up,
                });
                // The caller gets a fresh twenty-one-image list and owns its lifetime.
                return ret;
            }
        }
        /// <summary>
        /// 工具条上，删除课件之_鼠标放在上面
        /// </summary>
        public static Bitmap teach_Loadingcmd_close_down { get { return ImageResource.FromFile(ImageResource.GetImagesPath(@"teach\Loadingcmd\close_down.png")); } }
        /// <summary>
        /// 工具条上，删除课件之_中午黑板
        /// </summary>
        public static Bitmap teach_Loadingcmd_close_over { get { return ImageResource.FromFile(ImageResource.GetImagesPath(@"teach\Loadingcmd\close_over.png")); } }
        /// <summary>
        /// 工具条上，删除课件之_正常
        /// </summary>
        public static Bitmap teach_Loadingcmd_close_up { get { return ImageResource.FromFile(ImageResource.GetImagesPath(@"teach\Loadingcmd\close_up.png")); } }
        
        /// <summary>
        /// Loadingcmd:imageList
        /// </summary>
        public static ImageList teach_Loadingcmd
        {
            // Three-image list for the close control under teach\Loadingcmd, built from new on
            // each read like the other groups.
            get
            {
                // New ImageList with default 16 by 16 sizing and no keys assigned.
                ImageList ret = new ImageList();
                // Indices: close_down 0, close_over 1, close_up 2. This is the same down-over-up
                // order used by the caption buttons, so a state offset of 0, 1 or 2 picks the same
                // state in either list.
                ret.Images.AddRange(new Image[]{
					
                    teach_Loadingcmd_close_down,
                    teach_Loadingcmd_close_over,
                    teach_Loadingcmd_close_up,
                });
                // Returns the list, after three FromFile calls for this read.
                return ret;
            }
        }
        /// <summary>
        /// 对象库，选中之
        /// </summary>
        public static Bitmap teach_pagecmd_duixiang { get { return ImageResource.FromFile(ImageResource.GetImagesPath(@"teach\pagecmd\duixiang.png")); } }
        /// <summary>
        /// 课本，选中之
        /// </summary>
        public static Bitmap teach_pagecmd_keben { get { return ImageResource.FromFile(ImageResource.GetImagesPath(@"teach\pagecmd\keben.png")); } }
        /// <summary>
        /// 左分栏界面_左
        /// </summary>
        public static Bitmap teach_pagecmd_left { get { return ImageResource.FromFile(ImageResource.GetImagesPath(@"teach\pagecmd\left.png")); } }
        /// <summary>
        /// 前景色
        /// </summary>
        public static Bitmap teach_pagecmd_line_fg { get { return ImageResource.FromFile(ImageResource.GetImagesPath(@"teach\pagecmd\line_fg.png")); } }
        /// <summary>
        /// 右分栏界面_右
        /// </summary>
        public static Bitmap teach_pagecmd_right { get { return ImageResource.FromFile(ImageResource.GetImagesPath(@"teach\pagecmd\right.png")); } }
        /// <summary>
        /// 右分栏界面_有添加按钮
        /// </summary>
        public static Bitmap teach_pagecmd_right_add { get { return ImageResource.FromFile(ImageResource.GetImagesPath(@"teach\pagecmd\right_add.png")); } }
        /// <summary>
        /// 试题，选中之
        /// </summary>
        public static Bitmap teach_pagecmd_shiti { get { return ImageResource.FromFile(ImageResource.GetImagesPath(@"teach\pagecmd\shiti.png")); } }
        /// <summary>
        /// 文本
        /// </summary>
        public static Bitmap teach_pagecmd_wenben { get { return ImageResource.FromFile(ImageResource.GetImagesPath(@"teach\pagecmd\wenben.png")); } }
        /// <summary>
        /// 文件
        /// </summary>
        public static Bitmap teach_pagecmd_wenjian { get { return ImageResource.FromFile(ImageResource.GetImagesPath(@"teach\pagecmd\wenjian.png")); } }
        /// <summary>
        /// 网络资源，选中之
        /// </summary>
        public static Bitmap teach_pagecmd_wongluoziyuan { get { return ImageResource.FromFile(ImageResource.GetImagesPath(@"teach\pagecmd\wongluoziyuan.png")); } }
        /// <summary>
        /// 小工具，选中之
        /// </summary>
        public static Bitmap teach_pagecmd_xiaogongju { get { return ImageResource.FromFile(ImageResource.GetImagesPath(@"teach\pagecmd\xiaogongju.png")); } }
        /// <summary>
        /// 学科，选中之
        /// </summary>
        public static Bitmap teach_pagecmd_xueke { get { return ImageResource.FromFile(ImageResource.GetImagesPath(@"teach\pagecmd\xueke.png")); } }
        /// <summary>
        /// 演示课件，选中之
        /// </summary>
        public static Bitmap teach_pagecmd_yanshikejian { get { return ImageResource.FromFile(ImageResource.GetImagesPath(@"teach\pagecmd\yanshikejian.png")); } }
        /// <summary>
        /// 资源中心.分栏选项卡之_选中之
        /// </summary>
        public static Bitmap teach_pagecmd_ziyuanzhongxin { get { return ImageResource.FromFile(ImageResource.GetImagesPath(@"teach\pagecmd\ziyuanzhongxin.png")); } }
        
        /// <summary>
        /// pagecmd:imageList
        /// </summary>
        public static ImageList teach_pagecmd
        {
            // Gathers the fourteen page-command images from teach\pagecmd into a new list on every
            // read. Most are tab images marked as the selected state, mixed with panel-edge and
            // line images. So the list is a flat catalogue rather than a set of state runs.
            get
            {
                // Default ImageList construction. Any panel-edge or foreground-line image is
                // stored at 16 by 16 here, whatever its file size.
                ImageList ret = new ImageList();
                // Index map: duixiang 0, keben 1, left 2, line_fg 3, right 4, right_add 5, shiti
                // 6, wenben 7, wenjian 8, wongluoziyuan 9, xiaogongju 10, xueke 11, yanshikejian
                // 12, ziyuanzhongxin 13. Example: the right panel edge with an add button is 5,
                // one after the plain right edge at 4. Inserting a new tab image before it would
                // move both edges up by one.
                ret.Images.AddRange(new Image[]{
					
                    teach_pagecmd_duixiang,
                    teach_pagecmd_keben,
                    teach_pagecmd_left,
                    teach_pagecmd_line_fg,
                    teach_pagecmd_right,
                    teach_pagecmd_right_add,
                    teach_pagecmd_shiti,
                    teach_pagecmd_wenben,
                    teach_pagecmd_wenjian,
                    teach_pagecmd_wongluoziyuan,
                    teach_pagecmd_xiaogongju,
                    teach_pagecmd_xueke,
                    teach_pagecmd_yanshikejian,
                    teach_pagecmd_ziyuanzhongxin,
                });
                // Returns the fourteen-image list. It is a new object on every read, which the
                // caller is expected to dispose.
                return ret;
            }
        }
        /// <summary>
        /// 添加课件页_按下
        /// </summary>
        public static Bitmap teach_pager_addpage_down { get { return ImageResource.FromFile(ImageResource.GetImagesPath(@"teach\pager\addpage_down.png")); } }
        /// <summary>
        /// 添加课件页_中午黑板
        /// </summary>
        public static Bitmap teach_pager_addpage_over { get { return ImageResource.FromFile(ImageResource.GetImagesPath(@"teach\pager\addpage_over.png")); } }
        /// <summary>
        /// 添加课件页_弹起
        /// </summary>
        public static Bitmap teach_pager_addpage_up { get { return ImageResource.FromFile(ImageResource.GetImagesPath(@"teach\pager\addpage_up.png")); } }
        /// <summary>
        /// 添加_鼠标点击时效果
        /// </summary>
        public static Bitmap teach_pager_add_down { get { return ImageResource.FromFile(ImageResource.GetImagesPath(@"teach\pager\add_down.png")); } }
        /// <summary>
        /// 添加_鼠标停留时效果
        /// </summary>
        public static Bitmap teach_pager_add_over { get { return ImageResource.FromFile(ImageResource.GetImagesPath(@"teach\pager\add_over.png")); } }
        /// <summary>
        /// 添加_常规效果
        /// </summary>
        public static Bitmap teach_pager_add_up { get { return ImageResource.FromFile(ImageResource.GetImagesPath(@"teach\pager\add_up.png")); } }
        /// <summary>
        /// .返回_鼠标点击时
        /// </summary>
        public static Bitmap teach_pager_back_down { get { return ImageResource.FromFile(ImageResource.GetImagesPath(@"teach\pager\back_down.png")); } }
        /// <summary>
        /// .返回_鼠标停留时
        /// </summary>
        public static Bitmap teach_pager_back_over { get { return ImageResource.FromFile(ImageResource.GetImagesPath(@"teach\pager\back_over.png")); } }
        /// <summary>
        /// .返回_常规
        /// </summary>
        public static Bitmap teach_pager_back_up { get { return ImageResource.FromFile(ImageResource.GetImagesPath(@"teach\pager\back_up.png")); } }
        /// <summary>
        /// 黑板_按下
        /// </summary>
        public static Bitmap teach_pager_blackboard_down { get { return ImageResource.FromFile(ImageResource.GetImagesPath(@"teach\pager\blackboard_down.png")); } }
        /// <summary>
        /// 黑板_中午黑板
        /// </summary>
        public static Bitmap teach_pager_blackboard_over { get { return ImageResource.FromFile(ImageResource.GetImagesPath(@"teach\pager\blackboard_over.png")); } }
        /// <summary>
        /// 黑板_弹起
        /// </summary>
        public static Bitmap teach_pager_blackboard_up { get { return ImageResource.FromFile(ImageResource.GetImagesPath(@"teach\pager\blackboard_up.png")); } }
        /// <summary>
        /// 放大工具_鼠标点击时
        /// </summary>
        public static Bitmap teach_pager_fangda_down { get { return ImageResource.FromFile(ImageResource.GetImagesPath(@"teach\pager\fangda_down.png")); } }
        /// <summary>
        /// 放大工具_鼠标悬停时
        /// </summary>
        public static Bitmap teach_pager_fangda_over { get { return ImageResource.FromFile(ImageResource.GetImagesPath(@"teach\pager\fangda_over.png")); } }
        /// <summary>
        /// 放大工具_被选中状态
        /// </summary>
        public static Bitmap teach_pager_fangda_selected { get { return ImageResource.FromFile(ImageResource.GetImagesPath(@"teach\pager\fangda_selected.png")); } }
        /// <summary>
        /// 放大工具_常规效果
        /// </summary>
        public static Bitmap teach_pager_fangda_up { get { return ImageResource.FromFile(ImageResource.GetImagesPath(@"teach\pager\fangda_up.png")); } }
        /// <summary>
        /// 退出制作课件工具_鼠标点击时
        /// </summary>
        public static Bitmap teach_pager_home_down { get { return ImageResource.FromFile(ImageResource.GetImagesPath(@"teach\pager\home_down.png")); } }
        /// <summary>
        /// 退出制作课件工具_鼠标放在上面
        /// </summary>
        public static Bitmap teach_pager_home_over { get { return ImageResource.FromFile(ImageResource.GetImagesPath(@"teach\pager\home_over.png")); } }
        /// <summary>
        /// 退出制作课件工具_默认
        /// </summary>
        public static Bitmap teach_pager_home_up { get { return ImageResource.FromFile(ImageResource.GetImagesPath(@"teach\pager\home_up.png")); } }
        /// <summary>
        /// 互联课堂_鼠标点击时
        /// </summary>
        public static Bitmap teach_pager_hulianketang_down { get { return ImageResource.FromFile(ImageResource.GetImagesPath(@"teach\pager\hulianketang_down.png")); } }
        /// <summary>
        /// 互联课堂_鼠标悬停时
        /// </summary>
        public static Bitmap teach_pager_hulianketang_over { get { return ImageResource.FromFile(ImageResource.GetImagesPath(@"teach\pager\hulianketang_over.png")); } }
        /// <summary>
        /// 互联课堂_常规效果
        /// </summary>
        public static Bitmap teach_pager_hulianketang_up { get { return ImageResource.FromFile(ImageResource.GetImagesPath(@"teach\pager\hulianketang_up.png")); } }
        /// <summary>
        /// 上一页_无效果
        /// </summary>
        public static Bitmap teach_pager_left_turnpage_disable { get { return ImageResource.FromFile(ImageResource.GetImagesPath(@"teach\pager\left_turnpage_disable.png")); } }
        /// <summary>
        /// 上一页_鼠标点击时
        /// </summary>
        public static Bitmap teach_pager_left_turnpage_down { get { return ImageResource.FromFile(ImageResource.GetImagesPath(@"teach\pager\left_turnpage_down.png")); } }
        /// <summary>
        /// 上一页_鼠标悬停时
        /// </summary>
        public static Bitmap teach_pager_left_turnpage_over { get { return ImageResource.FromFile(ImageResource.GetImagesPath(@"teach\pager\left_turnpage_over.png")); } }
        /// <summary>
        /// 上一页_常规效果
        /// </summary>
        public static Bitmap teach_pager_left_turnpage_up { get { return ImageResource.FromFile(ImageResource.GetImagesPath(@"teach\pager\left_turnpage_up.png")); } }
        /// <summary>
        /// 页码背景框
        /// </summary>
        public static Bitmap teach_pager_pageback { get { return ImageResource.FromFile(ImageResource.GetImagesPath(@"teach\pager\pageback.png")); } }
        /// <summary>
        /// 翻页设置_鼠标点击时
        /// </summary>
        public static Bitmap teach_pager_pagesetting_down { get { return ImageResource.FromFile(ImageResource.GetImagesPath(@"teach\pager\pagesetting_down.png")); } }
        /// <summary>
        /// 翻页设置_鼠标放在上面
        /// </summary>
        public static Bitmap teach_pager_pagesetting_over { get { return ImageResource.FromFile(ImageResource.GetImagesPath(@"teach\pager\pagesetting_over.png")); } }
        /// <summary>
        /// 翻页设置_被选中状态
        /// </summary>
        public static Bitmap teach_pager_pagesetting_selected { get { return ImageResource.FromFile(ImageResource.GetImagesPath(@"teach\pager\pagesetting_selected.png")); } }
        /// <summary>
        /// 翻页设置_常规效果
        /// </summary>
        public static Bitmap teach_pager_pagesetting_up { get { return ImageResource.FromFile(ImageResource.GetImagesPath(@"teach\pager\pagesetting_up.png")); } }
        /// <summary>
        /// 画笔工具_鼠标点击时效果
        /// </summary>
        public static Bitmap teach_pager_pen_down { get { return ImageResource.FromFile(ImageResource.GetImagesPath(@"teach\pager\pen_down.png")); } }
        /// <summary>
        /// 画笔工具_光标停留时效果
        /// </summary>
        public static Bitmap teach_pager_pen_over { get { return ImageResource.FromFile(ImageResource.GetImagesPath(@"teach\pager\pen_over.png")); } }
        /// <summary>
        /// 画笔工具_选中时效果
        /// </summary>
        public static Bitmap teach_pager_pen_selected { get { return ImageResource.FromFile(ImageResource.GetImagesPath(@"teach\pager\pen_selected.png")); } }
        /// <summary>
        /// 画笔工具_常规效果
        /// </summary>
        public static Bitmap teach_pager_pen_up { get { return ImageResource.FromFile(ImageResource.GetImagesPath(@"teach\pager\pen_up.png")); } }
        /// <summary>
        /// 下一页_无效果
        /// </summary>
        public static Bitmap teach_pager_right_turnpage_disable { get { return ImageResource.FromFile(ImageResource.GetImagesPath(@"teach\pager\right_turnpage_disable.png")); } }
        /// <summary>
        /// 下一页_鼠标点击时
        /// </summary>
        public static Bitmap teach_pager_right_turnpage_down { get { return ImageResource.FromFile(ImageResource.GetImagesPath(@"teach\pager\right_turnpage_down.png")); } }
        /// <summary>
        /// 下一页_鼠标悬停时
        /// </summary>
        public static Bitmap teach_pager_right_turnpage_over { get { return ImageResource.FromFile(ImageResource.GetImagesPath(@"teach\pager\right_turnpage_over.png")); } }
        /// <summary>
        /// 下一页_常规效果
        /// </summary>
        public static Bitmap teach_pager_right_turnpage_up { get { return ImageResource.FromFile(ImageResource.GetImagesPath(@"teach\pager\right_turnpage_up.png")); } }
        /// <summary>
        /// 橡皮_鼠标点击时效果
        /// </summary>
        public static Bitmap teach_pager_rubber_down { get { return ImageResource.FromFile(ImageResource.GetImagesPath(@"teach\pager\rubber_down.png")); } }
        
    }



}
