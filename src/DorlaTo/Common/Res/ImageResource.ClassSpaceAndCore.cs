/*
 * Exposes image files from the application's image folders as static Bitmap properties, grouped by
 * folder, plus ImageList properties that bundle each group's bitmaps. Each Bitmap getter turns a
 * relative path into a location with GetImagesPath and hands it to FromFile, so every read goes
 * back to FromFile and nothing is cached by these properties. Each ImageList getter builds a fresh
 * list on every read by calling its group's Bitmap getters in a fixed order, so list indices
 * follow the order written in the array. The properties share no state, and no call order is
 * required.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace DorlaTo.Common.Res {
    /*图片资源管理*/
    public partial class ImageResource {

        #region classspace

        /// <summary>
        /// Property names follow the folder path with separators turned into underscores, then the
        /// file name without its extension, so "classspace\\Addclass_down.png" becomes
        /// classspace_Addclass_down; keep that pattern when adding an entry so the name shows where
        /// the file lives. The doubled backslash is a C# escape and puts one backslash into the
        /// path passed to GetImagesPath.
        /// </summary>
        public static Bitmap classspace_Addclass_down {
            get { return FromFile(GetImagesPath("classspace\\Addclass_down.png")); }
        }

        /// <summary>
        /// Addclass is a set of four files that share one stem and differ only by suffix (down,
        /// over, selected, up); the classspace list below adds them in that order, at indices 0 to
        /// 3.
        /// </summary>
        public static Bitmap classspace_Addclass_over {
            get { return FromFile(GetImagesPath("classspace\\Addclass_over.png")); }
        }

        public static Bitmap classspace_Addclass_selected {
            get { return FromFile(GetImagesPath("classspace\\Addclass_selected.png")); }
        }

        public static Bitmap classspace_Addclass_up {
            get { return FromFile(GetImagesPath("classspace\\Addclass_up.png")); }
        }

        /// <summary>
        /// all_lc and ams_lc sit at indices 4 and 5 of the classspace list; an index comes from the
        /// entry's position in the AddRange array, not from anything in the name.
        /// </summary>
        public static Bitmap classspace_all_lc {
            get { return FromFile(GetImagesPath("classspace\\all_lc.png")); }
        }

        public static Bitmap classspace_ams_lc {
            get { return FromFile(GetImagesPath("classspace\\ams_lc.png")); }
        }

        public static Bitmap classspace_classarrow {
            get { return FromFile(GetImagesPath("classspace\\classarrow.png")); }
        }

        public static Bitmap classspace_classbg {
            get { return FromFile(GetImagesPath("classspace\\classbg.png")); }
        }

        /// <summary>
        /// classmanage, classnote and classquestion each have only two files, selected and up, so
        /// in the list each pair takes two slots: classmanage 8 and 9, classnote 10 and 11,
        /// classquestion 12 and 13.
        /// </summary>
        public static Bitmap classspace_classmanage_selected {
            get { return FromFile(GetImagesPath("classspace\\classmanage_selected.png")); }
        }

        public static Bitmap classspace_classmanage_up {
            get { return FromFile(GetImagesPath("classspace\\classmanage_up.png")); }
        }

        public static Bitmap classspace_classnote_selected {
            get { return FromFile(GetImagesPath("classspace\\classnote_selected.png")); }
        }

        public static Bitmap classspace_classnote_up {
            get { return FromFile(GetImagesPath("classspace\\classnote_up.png")); }
        }

        public static Bitmap classspace_classquestion_selected {
            get { return FromFile(GetImagesPath("classspace\\classquestion_selected.png")); }
        }

        public static Bitmap classspace_classquestion_up {
            get { return FromFile(GetImagesPath("classspace\\classquestion_up.png")); }
        }

        /// <summary>
        /// The string passed to GetImagesPath is used exactly as written, with the property name
        /// matching it, so renaming the file on disk means changing this literal as well as the
        /// property.
        /// </summary>
        public static Bitmap classspace_classshare_selecte {
            get { return FromFile(GetImagesPath("classspace\\classshare_selecte.png")); }
        }

        public static Bitmap classspace_classshare_up {
            get { return FromFile(GetImagesPath("classspace\\classshare_up.png")); }
        }

        public static Bitmap classspace_createclassbg {
            get { return FromFile(GetImagesPath("classspace\\createclassbg.png")); }
        }

        public static Bitmap classspace_headerbg {
            get { return FromFile(GetImagesPath("classspace\\headerbg.png")); }
        }

        public static Bitmap classspace_left_bj_tit {
            get { return FromFile(GetImagesPath("classspace\\left_bj_tit.png")); }
        }

        public static Bitmap classspace_my_class {
            get { return FromFile(GetImagesPath("classspace\\my_class.png")); }
        }

        public static Bitmap classspace_Newclass_down {
            get { return FromFile(GetImagesPath("classspace\\Newclass_down.png")); }
        }

        public static Bitmap classspace_Newclass_over {
            get { return FromFile(GetImagesPath("classspace\\Newclass_over.png")); }
        }

        /// <summary>
        /// The Newclass set repeats the four-suffix pattern of Addclass and fills indices 20 to 23
        /// of the classspace list.
        /// </summary>
        public static Bitmap classspace_Newclass_selected {
            get { return FromFile(GetImagesPath("classspace\\Newclass_selected.png")); }
        }

        public static Bitmap classspace_Newclass_up {
            get { return FromFile(GetImagesPath("classspace\\Newclass_up.png")); }
        }

        /// <summary>
        /// new_lc_up has only the up file, with no matching down, over or selected getter; it sits
        /// at index 24.
        /// </summary>
        public static Bitmap classspace_new_lc_up {
            get { return FromFile(GetImagesPath("classspace\\new_lc_up.png")); }
        }

        public static Bitmap classspace_noclass {
            get { return FromFile(GetImagesPath("classspace\\noclass.png")); }
        }

        public static Bitmap classspace_pnlspilts {
            get { return FromFile(GetImagesPath("classspace\\pnlspilts.png")); }
        }

        public static Bitmap classspace_selectclassover {
            get { return FromFile(GetImagesPath("classspace\\selectclassover.png")); }
        }

        public static Bitmap classspace_selectclassup {
            get { return FromFile(GetImagesPath("classspace\\selectclassup.png")); }
        }

        public static Bitmap classspace_self_add {
            get { return FromFile(GetImagesPath("classspace\\self_add.png")); }
        }

        public static Bitmap classspace_self_great {
            get { return FromFile(GetImagesPath("classspace\\self_great.png")); }
        }

        /// <summary>
        /// Each read builds a new ImageList by reading all 31 classspace Bitmap properties, so
        /// every read calls FromFile 31 times. The class keeps no reference to the list, so the
        /// caller owns it and should dispose it, since ImageList is IDisposable. Two reads give two
        /// separate lists.
        /// </summary>
        public static ImageList classspace {
            get {
                // ImageSize is never set, so the list keeps the WinForms default of 16 by 16
                // pixels, and images drawn from it come back at that size whatever the size of the
                // source files.
                ImageList images = new ImageList();
                // AddRange appends in array order, so an entry's index equals its position:
                // classspace_Addclass_down is 0, classspace_all_lc is 4 and classspace_self_great
                // is 30. Inserting a bitmap in the middle shifts every later index by one, so any
                // code that picks images from this list by number would then get a different
                // image; adding new entries at the end keeps existing indices.
                images.Images.AddRange(new Image[]{
                    classspace_Addclass_down,
                    classspace_Addclass_over,
                    classspace_Addclass_selected,
                    classspace_Addclass_up,
                    classspace_all_lc,
                    classspace_ams_lc,
                    classspace_classarrow,
                    classspace_classbg,
                    classspace_classmanage_selected,
                    classspace_classmanage_up,
                    classspace_classnote_selected,
                    classspace_classnote_up,
                    classspace_classquestion_selected,
                    classspace_classquestion_up,
                    classspace_classshare_selecte,
                    classspace_classshare_up,
                    classspace_createclassbg,
                    classspace_headerbg,
                    classspace_left_bj_tit,
                    classspace_my_class,
                    classspace_Newclass_down,
                    classspace_Newclass_over,
                    classspace_Newclass_selected,
                    classspace_Newclass_up,
                    classspace_new_lc_up,
                    classspace_noclass,
                    classspace_pnlspilts,
                    classspace_selectclassover,
                    classspace_selectclassup,
                    classspace_self_add,
                    classspace_self_great,
                });
                // The list is returned without being stored, so the next read repeats all 31 file
                // loads.
                return images;
            }
        }

        #endregion

        #region core_dialog

        /// <summary>
        /// The core_dialog region reads from the two-level folder core\dialog, and its names join
        /// both levels with underscores, as in core_dialog_account.
        /// </summary>
        public static Bitmap core_dialog_account {
            get { return FromFile(GetImagesPath("core\\dialog\\account.png")); }
        }

        /// <summary>
        /// The dialog close set has three files (down, over, up) and no selected file; in the
        /// core_dialog list they take indices 1 to 3.
        /// </summary>
        public static Bitmap core_dialog_close_down {
            get { return FromFile(GetImagesPath("core\\dialog\\close_down.png")); }
        }

        public static Bitmap core_dialog_close_over {
            get { return FromFile(GetImagesPath("core\\dialog\\close_over.png")); }
        }

        public static Bitmap core_dialog_close_up {
            get { return FromFile(GetImagesPath("core\\dialog\\close_up.png")); }
        }

        public static Bitmap core_dialog_download {
            get { return FromFile(GetImagesPath("core\\dialog\\download.png")); }
        }

        public static Bitmap core_dialog_message {
            get { return FromFile(GetImagesPath("core\\dialog\\message.png")); }
        }

        public static Bitmap core_dialog_tool {
            get { return FromFile(GetImagesPath("core\\dialog\\tool.png")); }
        }

        /// <summary>
        /// Builds a new list of the seven dialog images on each read, with the same default 16 by
        /// 16 ImageSize as the classspace list. Index 0 is account, 1 to 3 the close set in down,
        /// over, up order, 4 download, 5 message and 6 tool.
        /// </summary>
        public static ImageList core_dialog {
            get {
                ImageList images = new ImageList();
                images.Images.AddRange(new Image[]{
                    core_dialog_account,
                    core_dialog_close_down,
                    core_dialog_close_over,
                    core_dialog_close_up,
                    core_dialog_download,
                    core_dialog_message,
                    core_dialog_tool,
                });
                return images;
            }
        }

        #endregion

        #region core_login

        /// <summary>
        /// bj and bj1 are separate files whose names differ only by a trailing digit; they take
        /// indices 0 and 1 of the core_login list.
        /// </summary>
        public static Bitmap core_login_bj {
            get { return FromFile(GetImagesPath("core\\login\\bj.png")); }
        }

        public static Bitmap core_login_bj1 {
            get { return FromFile(GetImagesPath("core\\login\\bj1.png")); }
        }

        /// <summary>
        /// These close files share their names with the ones under core\dialog but live in another
        /// folder, so core_login_close_up and core_dialog_close_up read different paths that differ
        /// only in the folder part.
        /// </summary>
        public static Bitmap core_login_close_down {
            get { return FromFile(GetImagesPath("core\\login\\close_down.png")); }
        }

        public static Bitmap core_login_close_over {
            get { return FromFile(GetImagesPath("core\\login\\close_over.png")); }
        }

        public static Bitmap core_login_close_up {
            get { return FromFile(GetImagesPath("core\\login\\close_up.png")); }
        }

        /// <summary>
        /// cmb_close has two files (down, up), while cmb_drop below has three (down, over, up); in
        /// the login list cmb_close takes indices 5 and 6 and cmb_drop takes 7 to 9.
        /// </summary>
        public static Bitmap core_login_cmb_close_down {
            get { return FromFile(GetImagesPath("core\\login\\cmb_close_down.png")); }
        }

        public static Bitmap core_login_cmb_close_up {
            get { return FromFile(GetImagesPath("core\\login\\cmb_close_up.png")); }
        }

        public static Bitmap core_login_cmb_drop_down {
            get { return FromFile(GetImagesPath("core\\login\\cmb_drop_down.png")); }
        }

        public static Bitmap core_login_cmb_drop_over {
            get { return FromFile(GetImagesPath("core\\login\\cmb_drop_over.png")); }
        }

        public static Bitmap core_login_cmb_drop_up {
            get { return FromFile(GetImagesPath("core\\login\\cmb_drop_up.png")); }
        }

        public static Bitmap core_login_dropdown {
            get { return FromFile(GetImagesPath("core\\login\\dropdown.png")); }
        }

        public static Bitmap core_login_input {
            get { return FromFile(GetImagesPath("core\\login\\input.png")); }
        }

        public static Bitmap core_login_loading {
            get { return FromFile(GetImagesPath("core\\login\\loading.swf")); }
        }

        public static Bitmap core_login_loading1 {
            get { return FromFile(GetImagesPath("core\\login\\loading1.swf")); }
        }

        /// <summary>
        /// The login set has down, over and up files and takes indices 14 to 16 of the login list;
        /// min follows at 17 to 19.
        /// </summary>
        public static Bitmap core_login_login_down {
            get { return FromFile(GetImagesPath("core\\login\\login_down.png")); }
        }

        public static Bitmap core_login_login_over {
            get { return FromFile(GetImagesPath("core\\login\\login_over.png")); }
        }

        public static Bitmap core_login_login_up {
            get { return FromFile(GetImagesPath("core\\login\\login_up.png")); }
        }

        public static Bitmap core_login_min_down {
            get { return FromFile(GetImagesPath("core\\login\\min_down.png")); }
        }

        public static Bitmap core_login_min_over {
            get { return FromFile(GetImagesPath("core\\login\\min_over.png")); }
        }

        public static Bitmap core_login_min_up {
            get { return FromFile(GetImagesPath("core\\login\\min_up.png")); }
        }

        public static Bitmap core_login_password {
            get { return FromFile(GetImagesPath("core\\login\\password.png")); }
        }

        public static Bitmap core_login_password_text {
            get { return FromFile(GetImagesPath("core\\login\\password_text.png")); }
        }

        /// <summary>
        /// people_0 and people_1 are two separate files, each with a fixed path, taking indices 22
        /// and 23 of the login list.
        /// </summary>
        public static Bitmap core_login_people_0 {
            get { return FromFile(GetImagesPath("core\\login\\people_0.png")); }
        }

        public static Bitmap core_login_people_1 {
            get { return FromFile(GetImagesPath("core\\login\\people_1.png")); }
        }

        /// <summary>
        /// progressBar.gif goes through the same FromFile call as the PNG files; this getter does
        /// nothing different for a GIF.
        /// </summary>
        public static Bitmap core_login_progressBar {
            get { return FromFile(GetImagesPath("core\\login\\progressBar.gif")); }
        }

        public static Bitmap core_login_right {
            get { return FromFile(GetImagesPath("core\\login\\right.png")); }
        }

        /// <summary>
        /// The submit set has four suffixes, including disable, which no other set in this file
        /// uses; in the login list they sit at indices 26 to 29 in disable, down, over, up order.
        /// </summary>
        public static Bitmap core_login_submit_disable {
            get { return FromFile(GetImagesPath("core\\login\\submit_disable.png")); }
        }

        public static Bitmap core_login_submit_down {
            get { return FromFile(GetImagesPath("core\\login\\submit_down.png")); }
        }

        public static Bitmap core_login_submit_over {
            get { return FromFile(GetImagesPath("core\\login\\submit_over.png")); }
        }

        public static Bitmap core_login_submit_up {
            get { return FromFile(GetImagesPath("core\\login\\submit_up.png")); }
        }

        public static Bitmap core_login_username {
            get { return FromFile(GetImagesPath("core\\login\\username.png")); }
        }

        public static Bitmap core_login_warn {
            get { return FromFile(GetImagesPath("core\\login\\warn.png")); }
        }

        public static Bitmap core_login_wrong {
            get { return FromFile(GetImagesPath("core\\login\\wrong.png")); }
        }

        /// <summary>
        /// Builds a new list of all 33 login images on each read, so each read makes 33 FromFile
        /// calls; username, warn and wrong close the list at indices 30, 31 and 32. The caller owns
        /// the returned list, as with the other ImageList properties.
        /// </summary>
        public static ImageList core_login {
            get {
                ImageList images = new ImageList();
                images.Images.AddRange(new Image[]{
                    core_login_bj,
                    core_login_bj1,
                    core_login_close_down,
                    core_login_close_over,
                    core_login_close_up,
                    core_login_cmb_close_down,
                    core_login_cmb_close_up,
                    core_login_cmb_drop_down,
                    core_login_cmb_drop_over,
                    core_login_cmb_drop_up,
                    core_login_dropdown,
                    core_login_input,
                    core_login_loading,
                    core_login_loading1,
                    core_login_login_down,
                    core_login_login_over,
                    core_login_login_up,
                    core_login_min_down,
                    core_login_min_over,
                    core_login_min_up,
                    core_login_password,
                    core_login_password_text,
                    core_login_people_0,
                    core_login_people_1,
                    core_login_progressBar,
                    core_login_right,
                    core_login_submit_disable,
                    core_login_submit_down,
                    core_login_submit_over,
                    core_login_submit_up,
                    core_login_username,
                    core_login_warn,
                    core_login_wrong,
                });
                return images;
            }
        }

        #endregion

        #region core_main_context

        /// <summary>
        /// core_main_context reads from the three-level folder core\main\context. Some stems here
        /// (account, download, message) also appear directly under core\main, and the context
        /// segment in both path and name is all that tells them apart.
        /// </summary>
        public static Bitmap core_main_context_account {
            get { return FromFile(GetImagesPath("core\\main\\context\\account.png")); }
        }

        public static Bitmap core_main_context_classspace {
            get { return FromFile(GetImagesPath("core\\main\\context\\classspace.png")); }
        }

        public static Bitmap core_main_context_download {
            get { return FromFile(GetImagesPath("core\\main\\context\\download.png")); }
        }

        public static Bitmap core_main_context_exit {
            get { return FromFile(GetImagesPath("core\\main\\context\\exit.png")); }
        }

        public static Bitmap core_main_context_home {
            get { return FromFile(GetImagesPath("core\\main\\context\\home.png")); }
        }

        public static Bitmap core_main_context_homework {
            get { return FromFile(GetImagesPath("core\\main\\context\\homework.png")); }
        }

        /// <summary>
        /// line is a single file with no state suffix; it sits at index 6 of the context list.
        /// </summary>
        public static Bitmap core_main_context_line {
            get { return FromFile(GetImagesPath("core\\main\\context\\line.png")); }
        }

        public static Bitmap core_main_context_message {
            get { return FromFile(GetImagesPath("core\\main\\context\\message.png")); }
        }

        public static Bitmap core_main_context_prepare_lessons {
            get { return FromFile(GetImagesPath("core\\main\\context\\prepare_lessons.png")); }
        }

        public static Bitmap core_main_context_schoolteaching {
            get { return FromFile(GetImagesPath("core\\main\\context\\schoolteaching.png")); }
        }

        public static Bitmap core_main_context_teachingresource {
            get { return FromFile(GetImagesPath("core\\main\\context\\teachingresource.png")); }
        }

        public static Bitmap core_main_context_testpaper {
            get { return FromFile(GetImagesPath("core\\main\\context\\testpaper.png")); }
        }

        public static Bitmap core_main_context_tools {
            get { return FromFile(GetImagesPath("core\\main\\context\\tools.png")); }
        }

        public static Bitmap core_main_context_ucbookmall {
            get { return FromFile(GetImagesPath("core\\main\\context\\ucbookmall.png")); }
        }

        /// <summary>
        /// Builds a new list of 14 context images on each read, ordered by file stem: index 0
        /// account, 4 home, 5 homework, 7 message and 13 ucbookmall.
        /// </summary>
        public static ImageList core_main_context {
            get {
                ImageList images = new ImageList();
                images.Images.AddRange(new Image[]{
                    core_main_context_account,
                    core_main_context_classspace,
                    core_main_context_download,
                    core_main_context_exit,
                    core_main_context_home,
                    core_main_context_homework,
                    core_main_context_line,
                    core_main_context_message,
                    core_main_context_prepare_lessons,
                    core_main_context_schoolteaching,
                    core_main_context_teachingresource,
                    core_main_context_testpaper,
                    core_main_context_tools,
                    core_main_context_ucbookmall,
                });
                return images;
            }
        }

        #endregion

        #region core_main_tool

        /// <summary>
        /// fgx is a single file with no state suffix and takes index 0 of core_main_tool; the seven
        /// stems that follow, flkt, gjx, sy, wdzf, xxkj, xxzc and yksc, each come as four files in
        /// down, over, selected, up order.
        /// </summary>
        public static Bitmap core_main_tool_fgx {
            get { return FromFile(GetImagesPath("core\\main\\tool\\fgx.png")); }
        }

        public static Bitmap core_main_tool_flkt_down {
            get { return FromFile(GetImagesPath("core\\main\\tool\\flkt_down.png")); }
        }

        public static Bitmap core_main_tool_flkt_over {
            get { return FromFile(GetImagesPath("core\\main\\tool\\flkt_over.png")); }
        }

        public static Bitmap core_main_tool_flkt_selected {
            get { return FromFile(GetImagesPath("core\\main\\tool\\flkt_selected.png")); }
        }

        public static Bitmap core_main_tool_flkt_up {
            get { return FromFile(GetImagesPath("core\\main\\tool\\flkt_up.png")); }
        }

        public static Bitmap core_main_tool_gjx_down {
            get { return FromFile(GetImagesPath("core\\main\\tool\\gjx_down.png")); }
        }

        public static Bitmap core_main_tool_gjx_over {
            get { return FromFile(GetImagesPath("core\\main\\tool\\gjx_over.png")); }
        }

        public static Bitmap core_main_tool_gjx_selected {
            get { return FromFile(GetImagesPath("core\\main\\tool\\gjx_selected.png")); }
        }

        public static Bitmap core_main_tool_gjx_up {
            get { return FromFile(GetImagesPath("core\\main\\tool\\gjx_up.png")); }
        }

        /// <summary>
        /// onlinecustom.gif sits between the gjx and sy sets, at index 9 of the tool list, because
        /// the array follows the alphabetical order of file names; a file with the same name under
        /// core\main is read separately by core_main_onlinecustom.
        /// </summary>
        public static Bitmap core_main_tool_onlinecustom {
            get { return FromFile(GetImagesPath("core\\main\\tool\\onlinecustom.gif")); }
        }

        /// <summary>
        /// The sy set starts right after the one-file onlinecustom entry, so its indices run 10 to
        /// 13 and not on from the gjx set's stride of four.
        /// </summary>
        public static Bitmap core_main_tool_sy_down {
            get { return FromFile(GetImagesPath("core\\main\\tool\\sy_down.png")); }
        }

        public static Bitmap core_main_tool_sy_over {
            get { return FromFile(GetImagesPath("core\\main\\tool\\sy_over.png")); }
        }

        public static Bitmap core_main_tool_sy_selected {
            get { return FromFile(GetImagesPath("core\\main\\tool\\sy_selected.png")); }
        }

        public static Bitmap core_main_tool_sy_up {
            get { return FromFile(GetImagesPath("core\\main\\tool\\sy_up.png")); }
        }

        public static Bitmap core_main_tool_wdzf_down {
            get { return FromFile(GetImagesPath("core\\main\\tool\\wdzf_down.png")); }
        }

        public static Bitmap core_main_tool_wdzf_over {
            get { return FromFile(GetImagesPath("core\\main\\tool\\wdzf_over.png")); }
        }

        public static Bitmap core_main_tool_wdzf_selected {
            get { return FromFile(GetImagesPath("core\\main\\tool\\wdzf_selected.png")); }
        }

        public static Bitmap core_main_tool_wdzf_up {
            get { return FromFile(GetImagesPath("core\\main\\tool\\wdzf_up.png")); }
        }

        public static Bitmap core_main_tool_xxkj_down {
            get { return FromFile(GetImagesPath("core\\main\\tool\\xxkj_down.png")); }
        }

        public static Bitmap core_main_tool_xxkj_over {
            get { return FromFile(GetImagesPath("core\\main\\tool\\xxkj_over.png")); }
        }

        public static Bitmap core_main_tool_xxkj_selected {
            get { return FromFile(GetImagesPath("core\\main\\tool\\xxkj_selected.png")); }
        }

        public static Bitmap core_main_tool_xxkj_up {
            get { return FromFile(GetImagesPath("core\\main\\tool\\xxkj_up.png")); }
        }

        public static Bitmap core_main_tool_xxzc_down {
            get { return FromFile(GetImagesPath("core\\main\\tool\\xxzc_down.png")); }
        }

        public static Bitmap core_main_tool_xxzc_over {
            get { return FromFile(GetImagesPath("core\\main\\tool\\xxzc_over.png")); }
        }

        public static Bitmap core_main_tool_xxzc_selected {
            get { return FromFile(GetImagesPath("core\\main\\tool\\xxzc_selected.png")); }
        }

        public static Bitmap core_main_tool_xxzc_up {
            get { return FromFile(GetImagesPath("core\\main\\tool\\xxzc_up.png")); }
        }

        public static Bitmap core_main_tool_yksc_down {
            get { return FromFile(GetImagesPath("core\\main\\tool\\yksc_down.png")); }
        }

        public static Bitmap core_main_tool_yksc_over {
            get { return FromFile(GetImagesPath("core\\main\\tool\\yksc_over.png")); }
        }

        public static Bitmap core_main_tool_yksc_selected {
            get { return FromFile(GetImagesPath("core\\main\\tool\\yksc_selected.png")); }
        }

        public static Bitmap core_main_tool_yksc_up {
            get { return FromFile(GetImagesPath("core\\main\\tool\\yksc_up.png")); }
        }

        /// <summary>
        /// Builds a new list of 30 tool images on each read. Because of the two single-file
        /// entries, the sets do not start on multiples of four: flkt takes 1 to 4, gjx 5 to 8,
        /// onlinecustom 9, sy 10 to 13, wdzf 14 to 17, xxkj 18 to 21, xxzc 22 to 25 and yksc 26 to
        /// 29. Within a set starting at n, the up image is at n plus 3; for sy that is 13.
        /// </summary>
        public static ImageList core_main_tool {
            get {
                ImageList images = new ImageList();
                images.Images.AddRange(new Image[]{
                    core_main_tool_fgx,
                    core_main_tool_flkt_down,
                    core_main_tool_flkt_over,
                    core_main_tool_flkt_selected,
                    core_main_tool_flkt_up,
                    core_main_tool_gjx_down,
                    core_main_tool_gjx_over,
                    core_main_tool_gjx_selected,
                    core_main_tool_gjx_up,
                    core_main_tool_onlinecustom,
                    core_main_tool_sy_down,
                    core_main_tool_sy_over,
                    core_main_tool_sy_selected,
                    core_main_tool_sy_up,
                    core_main_tool_wdzf_down,
                    core_main_tool_wdzf_over,
                    core_main_tool_wdzf_selected,
                    core_main_tool_wdzf_up,
                    core_main_tool_xxkj_down,
                    core_main_tool_xxkj_over,
                    core_main_tool_xxkj_selected,
                    core_main_tool_xxkj_up,
                    core_main_tool_xxzc_down,
                    core_main_tool_xxzc_over,
                    core_main_tool_xxzc_selected,
                    core_main_tool_xxzc_up,
                    core_main_tool_yksc_down,
                    core_main_tool_yksc_over,
                    core_main_tool_yksc_selected,
                    core_main_tool_yksc_up,
                });
                return images;
            }
        }

        #endregion

        #region core_main

        /// <summary>
        /// The core_main region reads files directly under core\main, beside the context and tool
        /// subfolders. Its sets are not uniform: account has over, selected and up, class has down,
        /// over and up, and shop has down and over.
        /// </summary>
        public static Bitmap core_main_account_over {
            get { return FromFile(GetImagesPath("core\\main\\account_over.png")); }
        }

        public static Bitmap core_main_account_selected {
            get { return FromFile(GetImagesPath("core\\main\\account_selected.png")); }
        }

        public static Bitmap core_main_account_up {
            get { return FromFile(GetImagesPath("core\\main\\account_up.png")); }
        }

        public static Bitmap core_main_ad {
            get { return FromFile(GetImagesPath("core\\main\\ad.png")); }
        }

        public static Bitmap core_main_btnbg {
            get { return FromFile(GetImagesPath("core\\main\\btnbg.png")); }
        }

        /// <summary>
        /// The class set under core\main is a different file group from the
        /// core_main_context_classspace image and from the classspace folder; each getter reads
        /// only its own path.
        /// </summary>
        public static Bitmap core_main_class_down {
            get { return FromFile(GetImagesPath("core\\main\\class_down.png")); }
        }

        public static Bitmap core_main_class_over {
            get { return FromFile(GetImagesPath("core\\main\\class_over.png")); }
        }

        public static Bitmap core_main_class_up {
            get { return FromFile(GetImagesPath("core\\main\\class_up.png")); }
        }

        public static Bitmap core_main_close_down {
            get { return FromFile(GetImagesPath("core\\main\\close_down.png")); }
        }

        public static Bitmap core_main_close_over {
            get { return FromFile(GetImagesPath("core\\main\\close_over.png")); }
        }

        public static Bitmap core_main_close_up {
            get { return FromFile(GetImagesPath("core\\main\\close_up.png")); }
        }

        /// <summary>
        /// ditu and ditu02 are separate files read by separate getters; neither is picked at run
        /// time by the other.
        /// </summary>
        public static Bitmap core_main_ditu {
            get { return FromFile(GetImagesPath("core\\main\\ditu.png")); }
        }

        public static Bitmap core_main_ditu02 {
            get { return FromFile(GetImagesPath("core\\main\\ditu02.png")); }
        }

        public static Bitmap core_main_download_over {
            get { return FromFile(GetImagesPath("core\\main\\download_over.png")); }
        }

        public static Bitmap core_main_download_selected {
            get { return FromFile(GetImagesPath("core\\main\\download_selected.png")); }
        }

        public static Bitmap core_main_download_up {
            get { return FromFile(GetImagesPath("core\\main\\download_up.png")); }
        }

        /// <summary>
        /// feedback follows the same over, selected, up pattern as account and download, with no
        /// down file.
        /// </summary>
        public static Bitmap core_main_feedback_over {
            get { return FromFile(GetImagesPath("core\\main\\feedback_over.png")); }
        }

        public static Bitmap core_main_feedback_selected {
            get { return FromFile(GetImagesPath("core\\main\\feedback_selected.png")); }
        }

        public static Bitmap core_main_feedback_up {
            get { return FromFile(GetImagesPath("core\\main\\feedback_up.png")); }
        }

        public static Bitmap core_main_homework_down {
            get { return FromFile(GetImagesPath("core\\main\\homework_down.png")); }
        }

        public static Bitmap core_main_homework_over {
            get { return FromFile(GetImagesPath("core\\main\\homework_over.png")); }
        }

        public static Bitmap core_main_homework_up {
            get { return FromFile(GetImagesPath("core\\main\\homework_up.png")); }
        }

        public static Bitmap core_main_home_down {
            get { return FromFile(GetImagesPath("core\\main\\home_down.png")); }
        }

        public static Bitmap core_main_home_over {
            get { return FromFile(GetImagesPath("core\\main\\home_over.png")); }
        }

        public static Bitmap core_main_home_up {
            get { return FromFile(GetImagesPath("core\\main\\home_up.png")); }
        }

        public static Bitmap core_main_learn_down {
            get { return FromFile(GetImagesPath("core\\main\\learn_down.png")); }
        }

        public static Bitmap core_main_learn_over {
            get { return FromFile(GetImagesPath("core\\main\\learn_over.png")); }
        }

        public static Bitmap core_main_learn_up {
            get { return FromFile(GetImagesPath("core\\main\\learn_up.png")); }
        }

        public static Bitmap core_main_lesson_down {
            get { return FromFile(GetImagesPath("core\\main\\lesson_down.png")); }
        }

        public static Bitmap core_main_lesson_over {
            get { return FromFile(GetImagesPath("core\\main\\lesson_over.png")); }
        }

        public static Bitmap core_main_lesson_up {
            get { return FromFile(GetImagesPath("core\\main\\lesson_up.png")); }
        }

        /// <summary>
        /// loading.gif here is read from core\main and shares no path with the loading files in the
        /// login region, which sit in core\login under other names.
        /// </summary>
        public static Bitmap core_main_loading {
            get { return FromFile(GetImagesPath("core\\main\\loading.gif")); }
        }

        public static Bitmap core_main_lod_down {
            get { return FromFile(GetImagesPath("core\\main\\lod_down.png")); }
        }

        public static Bitmap core_main_lod_over {
            get { return FromFile(GetImagesPath("core\\main\\lod_over.png")); }
        }

        public static Bitmap core_main_lod_up {
            get { return FromFile(GetImagesPath("core\\main\\lod_up.png")); }
        }

        /// <summary>
        /// logo and logo_neiye are separate files in core\main, each read from its own fixed path.
        /// </summary>
        public static Bitmap core_main_logo {
            get { return FromFile(GetImagesPath("core\\main\\logo.png")); }
        }

        public static Bitmap core_main_logo_neiye {
            get { return FromFile(GetImagesPath("core\\main\\logo_neiye.png")); }
        }

        public static Bitmap core_main_max_down {
            get { return FromFile(GetImagesPath("core\\main\\max_down.png")); }
        }

        public static Bitmap core_main_max_over {
            get { return FromFile(GetImagesPath("core\\main\\max_over.png")); }
        }

        public static Bitmap core_main_max_up {
            get { return FromFile(GetImagesPath("core\\main\\max_up.png")); }
        }

        public static Bitmap core_main_message_over {
            get { return FromFile(GetImagesPath("core\\main\\message_over.png")); }
        }

        public static Bitmap core_main_message_selected {
            get { return FromFile(GetImagesPath("core\\main\\message_selected.png")); }
        }

        public static Bitmap core_main_message_up {
            get { return FromFile(GetImagesPath("core\\main\\message_up.png")); }
        }

        public static Bitmap core_main_min_down {
            get { return FromFile(GetImagesPath("core\\main\\min_down.png")); }
        }

        public static Bitmap core_main_min_over {
            get { return FromFile(GetImagesPath("core\\main\\min_over.png")); }
        }

        public static Bitmap core_main_min_up {
            get { return FromFile(GetImagesPath("core\\main\\min_up.png")); }
        }

        /// <summary>
        /// networking and networking_wrong are a pair of separate files; nothing in these getters
        /// chooses between them, as each simply returns the file it names.
        /// </summary>
        public static Bitmap core_main_networking {
            get { return FromFile(GetImagesPath("core\\main\\networking.png")); }
        }

        public static Bitmap core_main_networking_wrong {
            get { return FromFile(GetImagesPath("core\\main\\networking_wrong.png")); }
        }

        public static Bitmap core_main_normal_down {
            get { return FromFile(GetImagesPath("core\\main\\normal_down.png")); }
        }

        public static Bitmap core_main_normal_over {
            get { return FromFile(GetImagesPath("core\\main\\normal_over.png")); }
        }

        public static Bitmap core_main_normal_up {
            get { return FromFile(GetImagesPath("core\\main\\normal_up.png")); }
        }

        /// <summary>
        /// This onlinecustom.gif has the same file name as core\main\tool\onlinecustom.gif, but the
        /// paths differ, so the two properties return whatever each file holds, which need not be
        /// the same image.
        /// </summary>
        public static Bitmap core_main_onlinecustom {
            get { return FromFile(GetImagesPath("core\\main\\onlinecustom.gif")); }
        }

        public static Bitmap core_main_recommend {
            get { return FromFile(GetImagesPath("core\\main\\recommend.png")); }
        }

        public static Bitmap core_main_recommendIco {
            get { return FromFile(GetImagesPath("core\\main\\recommendIco.png")); }
        }

        public static Bitmap core_main_recommend_over {
            get { return FromFile(GetImagesPath("core\\main\\recommend_over.png")); }
        }

        /// <summary>
        /// The shop set ends the region with down and over only. This region builds no ImageList,
        /// so its properties are read one by one, and each read calls FromFile again.
        /// </summary>
        public static Bitmap core_main_shop_down {
            get { return FromFile(GetImagesPath("core\\main\\shop_down.png")); }
        }

        public static Bitmap core_main_shop_over {
            get { return FromFile(GetImagesPath("core\\main\\shop_over.png")); }
        }

        #endregion

    }
}
