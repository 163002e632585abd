namespace DorlaTo.Common.Res {
    public partial class ImageResource {
        public static System.Windows.Forms.ImageList teach_bookshelf {
            get {
                System.Windows.Forms.ImageList imagelist = new System.Windows.Forms.ImageList();
                imagelist.Images.AddRange(new System.Drawing.Image[] {teach_bookshelf_kejian_over, teach_bookshelf_kejian_up, teach_bookshelf_Netdrive_over, teach_bookshelf_Netdrive_up, teach_bookshelf_NewCour_over, teach_bookshelf_NewCour_up, teach_bookshelf_Select_forever, teach_bookshelf_Select_short});
                return imagelist;
            }
        }
        public static System.Drawing.Bitmap schedule_alert {
            get {
                return FromFile(GetImagesPath("schedule\\alert.png"));
            }
        }
        public static System.Drawing.Bitmap schedule_BookRef {
            get {
                return FromFile(GetImagesPath("schedule\\BookRef.png"));
            }
        }
        public static System.Drawing.Bitmap schedule_button_1 {
            get {
                return FromFile(GetImagesPath("schedule\\button_1.png"));
            }
        }
        public static System.Drawing.Bitmap schedule_button_1_down {
            get {
                return FromFile(GetImagesPath("schedule\\button_1_down.png"));
            }
        }
        public static System.Drawing.Bitmap schedule_button_1_over {
            get {
                return FromFile(GetImagesPath("schedule\\button_1_over.png"));
            }
        }
        public static System.Drawing.Bitmap schedule_button_2 {
            get {
                return FromFile(GetImagesPath("schedule\\button_2.png"));
            }
        }
        public static System.Drawing.Bitmap schedule_button_2_down {
            get {
                return FromFile(GetImagesPath("schedule\\button_2_down.png"));
            }
        }
        public static System.Drawing.Bitmap schedule_button_2_over {
            get {
                return FromFile(GetImagesPath("schedule\\button_2_over.png"));
            }
        }
        public static System.Drawing.Bitmap schedule_button__3_up {
            get {
                return FromFile(GetImagesPath("schedule\\button__3_up.png"));
            }
        }
        public static System.Drawing.Bitmap schedule_button__window_no_down {
            get {
                return FromFile(GetImagesPath("schedule\\button__window_no_down.png"));
            }
        }
        public static System.Drawing.Bitmap schedule_button__window_no_over {
            get {
                return FromFile(GetImagesPath("schedule\\button__window_no_over.png"));
            }
        }
        public static System.Drawing.Bitmap schedule_button__window_no_up {
            get {
                return FromFile(GetImagesPath("schedule\\button__window_no_up.png"));
            }
        }
        public static System.Drawing.Bitmap schedule_button__window_yes_down {
            get {
                return FromFile(GetImagesPath("schedule\\button__window_yes_down.png"));
            }
        }
        public static System.Drawing.Bitmap schedule_button__window_yes_over {
            get {
                return FromFile(GetImagesPath("schedule\\button__window_yes_over.png"));
            }
        }
        public static System.Drawing.Bitmap schedule_button__window_yes_up {
            get {
                return FromFile(GetImagesPath("schedule\\button__window_yes_up.png"));
            }
        }
        public static System.Drawing.Bitmap schedule_center_bj {
            get {
                return FromFile(GetImagesPath("schedule\\center_bj.jpg"));
            }
        }
        public static System.Drawing.Bitmap schedule_chinese {
            get {
                return FromFile(GetImagesPath("schedule\\chinese.png"));
            }
        }
        public static System.Drawing.Bitmap schedule_classmessage {
            get {
                return FromFile(GetImagesPath("schedule\\classmessage.png"));
            }
        }
        public static System.Drawing.Bitmap schedule_CourseOprate {
            get {
                return FromFile(GetImagesPath("schedule\\CourseOprate.png"));
            }
        }
        public static System.Drawing.Bitmap schedule_CourseWare {
            get {
                return FromFile(GetImagesPath("schedule\\CourseWare.png"));
            }
        }
        public static System.Drawing.Bitmap schedule_DayCourseLog {
            get {
                return FromFile(GetImagesPath("schedule\\DayCourseLog.png"));
            }
        }
        public static System.Drawing.Bitmap schedule_del {
            get {
                return FromFile(GetImagesPath("schedule\\del.png"));
            }
        }
        public static System.Drawing.Bitmap schedule_del_down {
            get {
                return FromFile(GetImagesPath("schedule\\del_down.png"));
            }
        }
        public static System.Drawing.Bitmap schedule_del_over {
            get {
                return FromFile(GetImagesPath("schedule\\del_over.png"));
            }
        }
        public static System.Drawing.Bitmap schedule_del_up {
            get {
                return FromFile(GetImagesPath("schedule\\del_up.png"));
            }
        }
        public static System.Drawing.Bitmap schedule_empty {
            get {
                return FromFile(GetImagesPath("schedule\\empty.png"));
            }
        }
        public static System.Drawing.Bitmap schedule_goshop_down {
            get {
                return FromFile(GetImagesPath("schedule\\goshop_down.png"));
            }
        }
        public static System.Drawing.Bitmap schedule_goshop_over {
            get {
                return FromFile(GetImagesPath("schedule\\goshop_over.png"));
            }
        }
        public static System.Drawing.Bitmap schedule_goshop_up {
            get {
                return FromFile(GetImagesPath("schedule\\goshop_up.png"));
            }
        }
        public static System.Drawing.Bitmap schedule_heard_bj {
            get {
                return FromFile(GetImagesPath("schedule\\heard_bj.png"));
            }
        }
        public static System.Drawing.Bitmap schedule_HomeWorkRef {
            get {
                return FromFile(GetImagesPath("schedule\\HomeWorkRef.png"));
            }
        }
        public static System.Drawing.Bitmap schedule_LaterMsg {
            get {
                return FromFile(GetImagesPath("schedule\\LaterMsg.png"));
            }
        }
        public static System.Drawing.Bitmap schedule_laterread {
            get {
                return FromFile(GetImagesPath("schedule\\laterread.png"));
            }
        }
        public static System.Drawing.Bitmap schedule_lc_kechengbiao {
            get {
                return FromFile(GetImagesPath("schedule\\lc_kechengbiao.png"));
            }
        }
        public static System.Drawing.Bitmap schedule_left_1 {
            get {
                return FromFile(GetImagesPath("schedule\\left_1.png"));
            }
        }
        public static System.Drawing.Bitmap schedule_Line_kechengbiao {
            get {
                return FromFile(GetImagesPath("schedule\\Line_kechengbiao.png"));
            }
        }
        public static System.Drawing.Bitmap schedule_math {
            get {
                return FromFile(GetImagesPath("schedule\\math.png"));
            }
        }
        public static System.Drawing.Bitmap schedule_menudelete {
            get {
                return FromFile(GetImagesPath("schedule\\menudelete.png"));
            }
        }
        public static System.Drawing.Bitmap schedule_MsgImg {
            get {
                return FromFile(GetImagesPath("schedule\\MsgImg.png"));
            }
        }
        public static System.Drawing.Bitmap schedule_MyHomework {
            get {
                return FromFile(GetImagesPath("schedule\\MyHomework.png"));
            }
        }
        public static System.Drawing.Bitmap schedule_noreadrecord {
            get {
                return FromFile(GetImagesPath("schedule\\noreadrecord.png"));
            }
        }
        public static System.Drawing.Bitmap schedule_noschedule {
            get {
                return FromFile(GetImagesPath("schedule\\noschedule.png"));
            }
        }
        public static System.Drawing.Bitmap schedule_pic_1 {
            get {
                return FromFile(GetImagesPath("schedule\\pic_1.png"));
            }
        }
        public static System.Drawing.Bitmap schedule_pic_2 {
            get {
                return FromFile(GetImagesPath("schedule\\pic_2.png"));
            }
        }
        public static System.Drawing.Bitmap schedule_right_1 {
            get {
                return FromFile(GetImagesPath("schedule\\right_1.png"));
            }
        }
        public static System.Drawing.Bitmap schedule_set_down {
            get {
                return FromFile(GetImagesPath("schedule\\set_down.png"));
            }
        }
        public static System.Drawing.Bitmap schedule_set_normal {
            get {
                return FromFile(GetImagesPath("schedule\\set_normal.png"));
            }
        }
        public static System.Drawing.Bitmap schedule_set_over {
            get {
                return FromFile(GetImagesPath("schedule\\set_over.png"));
            }
        }
        public static System.Drawing.Bitmap schedule_Smile_lc {
            get {
                return FromFile(GetImagesPath("schedule\\Smile_lc.png"));
            }
        }
        public static System.Drawing.Bitmap schedule_teaching {
            get {
                return FromFile(GetImagesPath("schedule\\teaching.png"));
            }
        }
        public static System.Drawing.Bitmap schedule_teaching_down {
            get {
                return FromFile(GetImagesPath("schedule\\teaching_down.png"));
            }
        }
        public static System.Drawing.Bitmap schedule_teaching_over {
            get {
                return FromFile(GetImagesPath("schedule\\teaching_over.png"));
            }
        }
        public static System.Drawing.Bitmap schedule_teaching_up {
            get {
                return FromFile(GetImagesPath("schedule\\teaching_up.png"));
            }
        }
        public static System.Windows.Forms.ImageList schedule {
            get {
                System.Windows.Forms.ImageList imagelist = new System.Windows.Forms.ImageList();
                imagelist.Images.AddRange(new System.Drawing.Image[] {schedule_add, schedule_addschedule_down, schedule_addschedule_over, schedule_addschedule_up, schedule_add_down, schedule_add_over, schedule_add_up, schedule_alert, schedule_BookRef, schedule_button_1, schedule_button_1_down, schedule_button_1_over, schedule_button_2, schedule_button_2_down, schedule_button_2_over, schedule_button__3_up, schedule_button__window_no_down, schedule_button__window_no_over, schedule_button__window_no_up, schedule_button__window_yes_down, schedule_button__window_yes_over, schedule_button__window_yes_up, schedule_center_bj, schedule_chinese, schedule_classmessage, schedule_CourseOprate, schedule_CourseWare, schedule_DayCourseLog, schedule_del, schedule_del_down, schedule_del_over, schedule_del_up, schedule_empty, schedule_goshop_down, schedule_goshop_over, schedule_goshop_up, schedule_heard_bj, schedule_HomeWorkRef, schedule_LaterMsg, schedule_laterread, schedule_lc_kechengbiao, schedule_left_1, schedule_Line_kechengbiao, schedule_math, schedule_menudelete, schedule_MsgImg, schedule_MyHomework, schedule_noreadrecord, schedule_noschedule, schedule_pic_1, schedule_pic_2, schedule_right_1, schedule_set_down, schedule_set_normal, schedule_set_over, schedule_Smile_lc, schedule_teaching, schedule_teaching_down, schedule_teaching_over, schedule_teaching_up});
                return imagelist;
            }
        }
        public static System.Drawing.Bitmap shadow_tshadowdown {
            get {
                return FromFile(GetImagesPath("shadow\\tshadowdown.png"));
            }
        }
        public static System.Drawing.Bitmap shadow_tshadowdownleft {
            get {
                return FromFile(GetImagesPath("shadow\\tshadowdownleft.png"));
            }
        }
        public static System.Drawing.Bitmap shadow_tshadowdownright {
            get {
                return FromFile(GetImagesPath("shadow\\tshadowdownright.png"));
            }
        }
        public static System.Drawing.Bitmap shadow_tshadowright {
            get {
                return FromFile(GetImagesPath("shadow\\tshadowright.png"));
            }
        }
        public static System.Drawing.Bitmap shadow_tshadowtopright {
            get {
                return FromFile(GetImagesPath("shadow\\tshadowtopright.png"));
            }
        }
        public static System.Windows.Forms.ImageList shadow {
            get {
                System.Windows.Forms.ImageList imagelist = new System.Windows.Forms.ImageList();
                imagelist.Images.AddRange(new System.Drawing.Image[] {shadow_tshadowdown, shadow_tshadowdownleft, shadow_tshadowdownright, shadow_tshadowright, shadow_tshadowtopright});
                return imagelist;
            }
        }
        public static System.Drawing.Bitmap shop_arrow_select {
            get {
                return FromFile(GetImagesPath("shop\\arrow_select.png"));
            }
        }
        public static System.Drawing.Bitmap shop_arrow_up {
            get {
                return FromFile(GetImagesPath("shop\\arrow_up.png"));
            }
        }
        public static System.Drawing.Bitmap shop_background {
            get {
                return FromFile(GetImagesPath("shop\\background.png"));
            }
        }
        public static System.Drawing.Bitmap shop_basemap_center {
            get {
                return FromFile(GetImagesPath("shop\\basemap_center.png"));
            }
        }
        public static System.Drawing.Bitmap shop_basemap_left {
            get {
                return FromFile(GetImagesPath("shop\\basemap_left.png"));
            }
        }
        public static System.Drawing.Bitmap shop_basemap_right {
            get {
                return FromFile(GetImagesPath("shop\\basemap_right.png"));
            }
        }
        public static System.Drawing.Bitmap shop_clear_button {
            get {
                return FromFile(GetImagesPath("shop\\clear_button.png"));
            }
        }
        public static System.Drawing.Bitmap shop_cover_shadow_book {
            get {
                return FromFile(GetImagesPath("shop\\cover_shadow_book.png"));
            }
        }
        public static System.Drawing.Bitmap shop_cover_shadow_tass {
            get {
                return FromFile(GetImagesPath("shop\\cover_shadow_tass.png"));
            }
        }
        public static System.Drawing.Bitmap shop_cover_shadow_video {
            get {
                return FromFile(GetImagesPath("shop\\cover_shadow_video.png"));
            }
        }
        public static System.Drawing.Bitmap shop_download_down {
            get {
                return FromFile(GetImagesPath("shop\\download_down.png"));
            }
        }
        public static System.Drawing.Bitmap shop_download_up {
            get {
                return FromFile(GetImagesPath("shop\\download_up.png"));
            }
        }
        public static System.Drawing.Bitmap shop_Ebook {
            get {
                return FromFile(GetImagesPath("shop\\Ebook.png"));
            }
        }
        public static System.Drawing.Bitmap shop_empty_item {
            get {
                return FromFile(GetImagesPath("shop\\empty_item.png"));
            }
        }
        public static System.Drawing.Bitmap shop_error_icon {
            get {
                return FromFile(GetImagesPath("shop\\error_icon.png"));
            }
        }
        public static System.Drawing.Bitmap shop_error_refresh {
            get {
                return FromFile(GetImagesPath("shop\\error_refresh.png"));
            }
        }
        public static System.Drawing.Bitmap shop_free_up {
            get {
                return FromFile(GetImagesPath("shop\\free_up.png"));
            }
        }
        public static System.Drawing.Bitmap shop_homepage_disable {
            get {
                return FromFile(GetImagesPath("shop\\homepage_disable.png"));
            }
        }
        public static System.Drawing.Bitmap shop_homepage_down {
            get {
                return FromFile(GetImagesPath("shop\\homepage_down.png"));
            }
        }
        public static System.Drawing.Bitmap shop_homepage_up {
            get {
                return FromFile(GetImagesPath("shop\\homepage_up.png"));
            }
        }
        public static System.Drawing.Bitmap shop_keyword_background {
            get {
                return FromFile(GetImagesPath("shop\\keyword_background.png"));
            }
        }
        public static System.Drawing.Bitmap shop_keyword_button {
            get {
                return FromFile(GetImagesPath("shop\\keyword_button.png"));
            }
        }
        public static System.Drawing.Bitmap shop_last_disable {
            get {
                return FromFile(GetImagesPath("shop\\last_disable.png"));
            }
        }
        public static System.Drawing.Bitmap shop_last_down {
            get {
                return FromFile(GetImagesPath("shop\\last_down.png"));
            }
        }
        public static System.Drawing.Bitmap shop_last_over {
            get {
                return FromFile(GetImagesPath("shop\\last_over.png"));
            }
        }
        public static System.Drawing.Bitmap shop_Mbook {
            get {
                return FromFile(GetImagesPath("shop\\Mbook.png"));
            }
        }
        public static System.Drawing.Bitmap shop_next_disable {
            get {
                return FromFile(GetImagesPath("shop\\next_disable.png"));
            }
        }
        public static System.Drawing.Bitmap shop_next_down {
            get {
                return FromFile(GetImagesPath("shop\\next_down.png"));
            }
        }
        public static System.Drawing.Bitmap shop_next_over {
            get {
                return FromFile(GetImagesPath("shop\\next_over.png"));
            }
        }
        public static System.Drawing.Bitmap shop_next_up {
            get {
                return FromFile(GetImagesPath("shop\\next_up.png"));
            }
        }
        public static System.Drawing.Bitmap shop_onepage_disable {
            get {
                return FromFile(GetImagesPath("shop\\onepage_disable.png"));
            }
        }
        public static System.Drawing.Bitmap shop_onepage_down {
            get {
                return FromFile(GetImagesPath("shop\\onepage_down.png"));
            }
        }
        public static System.Drawing.Bitmap shop_onepage_over {
            get {
                return FromFile(GetImagesPath("shop\\onepage_over.png"));
            }
        }
        public static System.Drawing.Bitmap shop_onepage_up {
            get {
                return FromFile(GetImagesPath("shop\\onepage_up.png"));
            }
        }
        public static System.Drawing.Bitmap shop_page_down {
            get {
                return FromFile(GetImagesPath("shop\\page_down.png"));
            }
        }
        public static System.Drawing.Bitmap shop_page_over {
            get {
                return FromFile(GetImagesPath("shop\\page_over.png"));
            }
        }
        public static System.Drawing.Bitmap shop_page_select {
            get {
                return FromFile(GetImagesPath("shop\\page_select.png"));
            }
        }
        public static System.Drawing.Bitmap shop_page_up {
            get {
                return FromFile(GetImagesPath("shop\\page_up.png"));
            }
        }
        public static System.Drawing.Bitmap shop_shopbotton_select {
            get {
                return FromFile(GetImagesPath("shop\\shopbotton_select.png"));
            }
        }
        public static System.Drawing.Bitmap shop_shopbotton_up {
            get {
                return FromFile(GetImagesPath("shop\\shopbotton_up.png"));
            }
        }
        public static System.Drawing.Bitmap shop_shortcutbar_bottom {
            get {
                return FromFile(GetImagesPath("shop\\shortcutbar_bottom.png"));
            }
        }
        public static System.Drawing.Bitmap shop_shortcutbar_top {
            get {
                return FromFile(GetImagesPath("shop\\shortcutbar_top.png"));
            }
        }
        public static System.Drawing.Bitmap shop_Tass {
            get {
                return FromFile(GetImagesPath("shop\\Tass.png"));
            }
        }
        public static System.Drawing.Bitmap shop_Video {
            get {
                return FromFile(GetImagesPath("shop\\Video.png"));
            }
        }
        public static System.Windows.Forms.ImageList shop {
            get {
                System.Windows.Forms.ImageList imagelist = new System.Windows.Forms.ImageList();
                imagelist.Images.AddRange(new System.Drawing.Image[] {shop_arrow_select, shop_arrow_up, shop_background, shop_basemap_center, shop_basemap_left, shop_basemap_right, shop_clear_button, shop_cover_shadow_book, shop_cover_shadow_tass, shop_cover_shadow_video, shop_download_down, shop_download_up, shop_Ebook, shop_empty_item, shop_error_icon, shop_error_refresh, shop_free_up, shop_homepage_disable, shop_homepage_down, shop_homepage_up, shop_keyword_background, shop_keyword_button, shop_last_disable, shop_last_down, shop_last_over, shop_Mbook, shop_next_disable, shop_next_down, shop_next_over, shop_next_up, shop_onepage_disable, shop_onepage_down, shop_onepage_over, shop_onepage_up, shop_page_down, shop_page_over, shop_page_select, shop_page_up, shop_shopbotton_select, shop_shopbotton_up, shop_shortcutbar_bottom, shop_shortcutbar_top, shop_Tass, shop_Video});
                return imagelist;
            }
        }
        public static System.Drawing.Bitmap sys_ucl {
            get {
                return FromFile(GetImagesPath("sys\\ucl.ico"));
            }
        }
        public static System.Windows.Forms.ImageList sys {
            get {
                System.Windows.Forms.ImageList imagelist = new System.Windows.Forms.ImageList();
                imagelist.Images.AddRange(new System.Drawing.Image[] {sys_ucl});
                return imagelist;
            }
        }
        public static System.Drawing.Bitmap teach_715_1_down {
            get {
                return FromFile(GetImagesPath("teach\\715\\1_down.png"));
            }
        }
        public static System.Drawing.Bitmap teach_715_1_over {
            get {
                return FromFile(GetImagesPath("teach\\715\\1_over.png"));
            }
        }
        public static System.Drawing.Bitmap teach_715_1_up {
            get {
                return FromFile(GetImagesPath("teach\\715\\1_up.png"));
            }
        }
        public static System.Drawing.Bitmap teach_715_2_down {
            get {
                return FromFile(GetImagesPath("teach\\715\\2_down.png"));
            }
        }
        public static System.Drawing.Bitmap teach_715_2_over {
            get {
                return FromFile(GetImagesPath("teach\\715\\2_over.png"));
            }
        }
        public static System.Drawing.Bitmap teach_715_2_up {
            get {
                return FromFile(GetImagesPath("teach\\715\\2_up.png"));
            }
        }
        public static System.Drawing.Bitmap teach_715_3_disable {
            get {
                return FromFile(GetImagesPath("teach\\715\\3_disable.png"));
            }
        }
        public static System.Drawing.Bitmap teach_715_3_down {
            get {
                return FromFile(GetImagesPath("teach\\715\\3_down.png"));
            }
        }
        public static System.Drawing.Bitmap teach_715_3_over {
            get {
                return FromFile(GetImagesPath("teach\\715\\3_over.png"));
            }
        }
        public static System.Drawing.Bitmap teach_715_3_up {
            get {
                return FromFile(GetImagesPath("teach\\715\\3_up.png"));
            }
        }
        public static System.Drawing.Bitmap teach_715_6_disable {
            get {
                return FromFile(GetImagesPath("teach\\715\\6_disable.png"));
            }
        }
        public static System.Drawing.Bitmap teach_715_6_down {
            get {
                return FromFile(GetImagesPath("teach\\715\\6_down.png"));
            }
        }
        public static System.Drawing.Bitmap teach_715_6_over {
            get {
                return FromFile(GetImagesPath("teach\\715\\6_over.png"));
            }
        }
        public static System.Drawing.Bitmap teach_715_6_up {
            get {
                return FromFile(GetImagesPath("teach\\715\\6_up.png"));
            }
        }
        public static System.Drawing.Bitmap teach_715_background {
            get {
                return FromFile(GetImagesPath("teach\\715\\background.png"));
            }
        }
        public static System.Drawing.Bitmap teach_715_cancel_down {
            get {
                return FromFile(GetImagesPath("teach\\715\\cancel_down.png"));
            }
        }
        public static System.Drawing.Bitmap teach_715_cancel_over {
            get {
                return FromFile(GetImagesPath("teach\\715\\cancel_over.png"));
            }
        }
        public static System.Drawing.Bitmap teach_715_cancel_up {
            get {
                return FromFile(GetImagesPath("teach\\715\\cancel_up.png"));
            }
        }
        public static System.Drawing.Bitmap teach_715_close_down {
            get {
                return FromFile(GetImagesPath("teach\\715\\close_down.png"));
            }
        }
        public static System.Drawing.Bitmap teach_715_close_over {
            get {
                return FromFile(GetImagesPath("teach\\715\\close_over.png"));
            }
        }
        public static System.Drawing.Bitmap teach_715_close_up {
            get {
                return FromFile(GetImagesPath("teach\\715\\close_up.png"));
            }
        }
        public static System.Drawing.Bitmap teach_715_export_down {
            get {
                return FromFile(GetImagesPath("teach\\715\\export_down.png"));
            }
        }
        public static System.Drawing.Bitmap teach_715_export_over {
            get {
                return FromFile(GetImagesPath("teach\\715\\export_over.png"));
            }
        }
        public static System.Drawing.Bitmap teach_715_export_up {
            get {
                return FromFile(GetImagesPath("teach\\715\\export_up.png"));
            }
        }
        public static System.Drawing.Bitmap teach_715_min_down {
            get {
                return FromFile(GetImagesPath("teach\\715\\min_down.png"));
            }
        }
        public static System.Drawing.Bitmap teach_715_min_over {
            get {
                return FromFile(GetImagesPath("teach\\715\\min_over.png"));
            }
        }
        public static System.Drawing.Bitmap teach_715_min_up {
            get {
                return FromFile(GetImagesPath("teach\\715\\min_up.png"));
            }
        }
        public static System.Drawing.Bitmap teach_715_next_disable {
            get {
                return FromFile(GetImagesPath("teach\\715\\next_disable.png"));
            }
        }
        public static System.Drawing.Bitmap teach_715_next_down {
            get {
                return FromFile(GetImagesPath("teach\\715\\next_down.png"));
            }
        }
        public static System.Drawing.Bitmap teach_715_next_over {
            get {
                return FromFile(GetImagesPath("teach\\715\\next_over.png"));
            }
        }
        public static System.Drawing.Bitmap teach_715_next_up {
            get {
                return FromFile(GetImagesPath("teach\\715\\next_up.png"));
            }
        }
        public static System.Drawing.Bitmap teach_715_page_background {
            get {
                return FromFile(GetImagesPath("teach\\715\\page_background.png"));
            }
        }
        public static System.Drawing.Bitmap teach_715_play_down {
            get {
                return FromFile(GetImagesPath("teach\\715\\play_down.png"));
            }
        }
        public static System.Drawing.Bitmap teach_715_play_over {
            get {
                return FromFile(GetImagesPath("teach\\715\\play_over.png"));
            }
        }
        public static System.Drawing.Bitmap teach_715_play_up {
            get {
                return FromFile(GetImagesPath("teach\\715\\play_up.png"));
            }
        }
        public static System.Drawing.Bitmap teach_715_prev_disable {
            get {
                return FromFile(GetImagesPath("teach\\715\\prev_disable.png"));
            }
        }
        public static System.Drawing.Bitmap teach_715_prev_down {
            get {
                return FromFile(GetImagesPath("teach\\715\\prev_down.png"));
            }
        }
        public static System.Drawing.Bitmap teach_715_prev_over {
            get {
                return FromFile(GetImagesPath("teach\\715\\prev_over.png"));
            }
        }
        public static System.Drawing.Bitmap teach_715_prev_up {
            get {
                return FromFile(GetImagesPath("teach\\715\\prev_up.png"));
            }
        }
        public static System.Drawing.Bitmap teach_715_save_down {
            get {
                return FromFile(GetImagesPath("teach\\715\\save_down.png"));
            }
        }
        public static System.Drawing.Bitmap teach_715_save_over {
            get {
                return FromFile(GetImagesPath("teach\\715\\save_over.png"));
            }
        }
        public static System.Drawing.Bitmap teach_715_save_up {
            get {
                return FromFile(GetImagesPath("teach\\715\\save_up.png"));
            }
        }
        public static System.Drawing.Bitmap teach_715_shadow {
            get {
                return FromFile(GetImagesPath("teach\\715\\shadow.png"));
            }
        }
        public static System.Drawing.Bitmap teach_715_shadow_1 {
            get {
                return FromFile(GetImagesPath("teach\\715\\shadow_1.png"));
            }
        }
        public static System.Drawing.Bitmap teach_715_shadow_2 {
            get {
                return FromFile(GetImagesPath("teach\\715\\shadow_2.png"));
            }
        }
        public static System.Drawing.Bitmap teach_715_shadow_3 {
            get {
                return FromFile(GetImagesPath("teach\\715\\shadow_3.png"));
            }
        }
        public static System.Drawing.Bitmap teach_715_shadow_4 {
            get {
                return FromFile(GetImagesPath("teach\\715\\shadow_4.png"));
            }
        }
        public static System.Drawing.Bitmap teach_715_shadow_5 {
            get {
                return FromFile(GetImagesPath("teach\\715\\shadow_5.png"));
            }
        }
        public static System.Drawing.Bitmap teach_715_shadow_6 {
            get {
                return FromFile(GetImagesPath("teach\\715\\shadow_6.png"));
            }
        }
        public static System.Drawing.Bitmap teach_715_shadow_7 {
            get {
                return FromFile(GetImagesPath("teach\\715\\shadow_7.png"));
            }
        }
        public static System.Drawing.Bitmap teach_715_shadow_8 {
            get {
                return FromFile(GetImagesPath("teach\\715\\shadow_8.png"));
            }
        }
        public static System.Drawing.Bitmap teach_715_split {
            get {
                return FromFile(GetImagesPath("teach\\715\\split.png"));
            }
        }
        public static System.Drawing.Bitmap teach_715_tool_background {
            get {
                return FromFile(GetImagesPath("teach\\715\\tool_background.png"));
            }
        }
        public static System.Windows.Forms.ImageList teach_715 {
            get {
                System.Windows.Forms.ImageList imagelist = new System.Windows.Forms.ImageList();
                imagelist.Images.AddRange(new System.Drawing.Image[] {teach_715_1_down, teach_715_1_over, teach_715_1_up, teach_715_2_down, teach_715_2_over, teach_715_2_up, teach_715_3_disable, teach_715_3_down, teach_715_3_over, teach_715_3_up, teach_715_6_disable, teach_715_6_down, teach_715_6_over, teach_715_6_up, teach_715_background, teach_715_cancel_down, teach_715_cancel_over, teach_715_cancel_up, teach_715_close_down, teach_715_close_over, teach_715_close_up, teach_715_export_down, teach_715_export_over, teach_715_export_up, teach_715_min_down, teach_715_min_over, teach_715_min_up, teach_715_next_disable, teach_715_next_down, teach_715_next_over, teach_715_next_up, teach_715_page_background, teach_715_play_down, teach_715_play_over, teach_715_play_up, teach_715_prev_disable, teach_715_prev_down, teach_715_prev_over, teach_715_prev_up, teach_715_save_down, teach_715_save_over, teach_715_save_up, teach_715_shadow, teach_715_shadow_1, teach_715_shadow_2, teach_715_shadow_3, teach_715_shadow_4, teach_715_shadow_5, teach_715_shadow_6, teach_715_shadow_7, teach_715_shadow_8, teach_715_split, teach_715_tool_background});
                return imagelist;
            }
        }
        public static System.Drawing.Bitmap teach_bookshelf_kejian_over {
            get {
                return FromFile(GetImagesPath("teach\\bookshelf\\kejian_over.png"));
            }
        }
        public static System.Drawing.Bitmap teach_bookshelf_kejian_up {
            get {
                return FromFile(GetImagesPath("teach\\bookshelf\\kejian_up.png"));
            }
        }
        public static System.Drawing.Bitmap teach_bookshelf_Netdrive_over {
            get {
                return FromFile(GetImagesPath("teach\\bookshelf\\Netdrive_over.png"));
            }
        }
        public static System.Drawing.Bitmap teach_bookshelf_Netdrive_up {
            get {
                return FromFile(GetImagesPath("teach\\bookshelf\\Netdrive_up.png"));
            }
        }
        public static System.Drawing.Bitmap teach_bookshelf_NewCour_over {
            get {
                return FromFile(GetImagesPath("teach\\bookshelf\\NewCour_over.png"));
            }
        }
        public static System.Drawing.Bitmap teach_bookshelf_NewCour_up {
            get {
                return FromFile(GetImagesPath("teach\\bookshelf\\NewCour_up.png"));
            }
        }
        public static System.Drawing.Bitmap teach_bookshelf_Select_forever {
            get {
                return FromFile(GetImagesPath("teach\\bookshelf\\Select_forever.png"));
            }
        }
        public static System.Drawing.Bitmap teach_bookshelf_Select_short {
            get {
                return FromFile(GetImagesPath("teach\\bookshelf\\Select_short.png"));
            }
        }
        public static System.Drawing.Bitmap teach_courseware_backimg {
            get {
                return FromFile(GetImagesPath("teach\\courseware\\backimg.png"));
            }
        }
        public static System.Drawing.Bitmap teach_courseware_ClassTypeBg {
            get {
                return FromFile(GetImagesPath("teach\\courseware\\ClassTypeBg.png"));
            }
        }
        public static System.Drawing.Bitmap teach_courseware_courseware {
            get {
                return FromFile(GetImagesPath("teach\\courseware\\courseware.png"));
            }
        }
    }
}
