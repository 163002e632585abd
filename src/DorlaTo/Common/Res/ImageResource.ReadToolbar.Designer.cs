#pragma warning disable 1591

namespace DorlaTo.Common.Res {
    public partial class ImageResource {
        
        public static System.Drawing.Bitmap read_readtoolbar_bookshelf_down {
            get {
                return FromFile(GetImagesPath(@"read\readtoolbar\bookshelf_down.png"));
            }
        }
        
        public static System.Drawing.Bitmap read_readtoolbar_bookshelf_over {
            get {
                return FromFile(GetImagesPath(@"read\readtoolbar\bookshelf_over.png"));
            }
        }
        
        public static System.Drawing.Bitmap read_readtoolbar_bookshelf_up {
            get {
                return FromFile(GetImagesPath(@"read\readtoolbar\bookshelf_up.png"));
            }
        }
        
        public static System.Drawing.Bitmap read_readtoolbar_Button_Submit_down {
            get {
                return FromFile(GetImagesPath(@"read\readtoolbar\Button_Submit_down.png"));
            }
        }
        
        public static System.Drawing.Bitmap read_readtoolbar_Button_Submit_over {
            get {
                return FromFile(GetImagesPath(@"read\readtoolbar\Button_Submit_over.png"));
            }
        }
        
        public static System.Drawing.Bitmap read_readtoolbar_Button_Submit_up {
            get {
                return FromFile(GetImagesPath(@"read\readtoolbar\Button_Submit_up.png"));
            }
        }
        
        public static System.Drawing.Bitmap read_readtoolbar_catalog_disable {
            get {
                return FromFile(GetImagesPath(@"read\readtoolbar\catalog_disable.png"));
            }
        }
        
        public static System.Drawing.Bitmap read_readtoolbar_catalog_down {
            get {
                return FromFile(GetImagesPath(@"read\readtoolbar\catalog_down.png"));
            }
        }
        
        public static System.Drawing.Bitmap read_readtoolbar_catalog_over {
            get {
                return FromFile(GetImagesPath(@"read\readtoolbar\catalog_over.png"));
            }
        }
        
        public static System.Drawing.Bitmap read_readtoolbar_catalog_up {
            get {
                return FromFile(GetImagesPath(@"read\readtoolbar\catalog_up.png"));
            }
        }
        
        public static System.Drawing.Bitmap read_readtoolbar_citepage_down {
            get {
                return FromFile(GetImagesPath(@"read\readtoolbar\citepage_down.png"));
            }
        }
        
        public static System.Drawing.Bitmap read_readtoolbar_citepage_over {
            get {
                return FromFile(GetImagesPath(@"read\readtoolbar\citepage_over.png"));
            }
        }
        
        public static System.Drawing.Bitmap read_readtoolbar_citepage_up {
            get {
                return FromFile(GetImagesPath(@"read\readtoolbar\citepage_up.png"));
            }
        }
        
        public static System.Drawing.Bitmap read_readtoolbar_close_over {
            get {
                return FromFile(GetImagesPath(@"read\readtoolbar\close_over.png"));
            }
        }
        
        public static System.Drawing.Bitmap read_readtoolbar_close_up {
            get {
                return FromFile(GetImagesPath(@"read\readtoolbar\close_up.png"));
            }
        }
        
        public static System.Drawing.Bitmap read_readtoolbar_crash_down {
            get {
                return FromFile(GetImagesPath(@"read\readtoolbar\crash_down.png"));
            }
        }
        
        public static System.Drawing.Bitmap read_readtoolbar_crash_normal {
            get {
                return FromFile(GetImagesPath(@"read\readtoolbar\crash_normal.png"));
            }
        }
        
        public static System.Drawing.Bitmap read_readtoolbar_delete_over {
            get {
                return FromFile(GetImagesPath(@"read\readtoolbar\delete_over.png"));
            }
        }
        
        public static System.Drawing.Bitmap read_readtoolbar_delete_up {
            get {
                return FromFile(GetImagesPath(@"read\readtoolbar\delete_up.png"));
            }
        }
        
        public static System.Drawing.Bitmap read_readtoolbar_doublepages_disable {
            get {
                return FromFile(GetImagesPath(@"read\readtoolbar\doublepages_disable.png"));
            }
        }
        
        public static System.Drawing.Bitmap read_readtoolbar_doublepages_down {
            get {
                return FromFile(GetImagesPath(@"read\readtoolbar\doublepages_down.png"));
            }
        }
        
        public static System.Drawing.Bitmap read_readtoolbar_doublepages_over {
            get {
                return FromFile(GetImagesPath(@"read\readtoolbar\doublepages_over.png"));
            }
        }
        
        public static System.Drawing.Bitmap read_readtoolbar_doublepages_up {
            get {
                return FromFile(GetImagesPath(@"read\readtoolbar\doublepages_up.png"));
            }
        }
        
        public static System.Drawing.Bitmap read_readtoolbar_edit_over {
            get {
                return FromFile(GetImagesPath(@"read\readtoolbar\edit_over.png"));
            }
        }
        
        public static System.Drawing.Bitmap read_readtoolbar_edit_up {
            get {
                return FromFile(GetImagesPath(@"read\readtoolbar\edit_up.png"));
            }
        }
        
        public static System.Drawing.Bitmap read_readtoolbar_fullScreenoff {
            get {
                return FromFile(GetImagesPath(@"read\readtoolbar\fullScreenoff.png"));
            }
        }
        
        public static System.Drawing.Bitmap read_readtoolbar_fullScreenoff_down {
            get {
                return FromFile(GetImagesPath(@"read\readtoolbar\fullScreenoff_down.png"));
            }
        }
        
        public static System.Drawing.Bitmap read_readtoolbar_fullScreenoff_over {
            get {
                return FromFile(GetImagesPath(@"read\readtoolbar\fullScreenoff_over.png"));
            }
        }
        
        public static System.Drawing.Bitmap read_readtoolbar_fullScreenoff_up {
            get {
                return FromFile(GetImagesPath(@"read\readtoolbar\fullScreenoff_up.png"));
            }
        }
        
        public static System.Drawing.Bitmap read_readtoolbar_fullscreen_disable {
            get {
                return FromFile(GetImagesPath(@"read\readtoolbar\fullscreen_disable.png"));
            }
        }
        
        public static System.Drawing.Bitmap read_readtoolbar_fullscreen_down {
            get {
                return FromFile(GetImagesPath(@"read\readtoolbar\fullscreen_down.png"));
            }
        }
        
        public static System.Drawing.Bitmap read_readtoolbar_fullscreen_over {
            get {
                return FromFile(GetImagesPath(@"read\readtoolbar\fullscreen_over.png"));
            }
        }
        
        public static System.Drawing.Bitmap read_readtoolbar_fullscreen_up {
            get {
                return FromFile(GetImagesPath(@"read\readtoolbar\fullscreen_up.png"));
            }
        }
        
        public static System.Drawing.Bitmap read_readtoolbar_goshelf {
            get {
                return FromFile(GetImagesPath(@"read\readtoolbar\goshelf.png"));
            }
        }
        
        public static System.Drawing.Bitmap read_readtoolbar_green_1 {
            get {
                return FromFile(GetImagesPath(@"read\readtoolbar\green_1.png"));
            }
        }
        
        public static System.Drawing.Bitmap read_readtoolbar_green_2 {
            get {
                return FromFile(GetImagesPath(@"read\readtoolbar\green_2.png"));
            }
        }
        
        public static System.Drawing.Bitmap read_readtoolbar_heightfit_disable {
            get {
                return FromFile(GetImagesPath(@"read\readtoolbar\heightfit_disable.png"));
            }
        }
        
        public static System.Drawing.Bitmap read_readtoolbar_heightfit_down {
            get {
                return FromFile(GetImagesPath(@"read\readtoolbar\heightfit_down.png"));
            }
        }
        
        public static System.Drawing.Bitmap read_readtoolbar_heightfit_over {
            get {
                return FromFile(GetImagesPath(@"read\readtoolbar\heightfit_over.png"));
            }
        }
        
        public static System.Drawing.Bitmap read_readtoolbar_heightfit_up {
            get {
                return FromFile(GetImagesPath(@"read\readtoolbar\heightfit_up.png"));
            }
        }
        
        public static System.Drawing.Bitmap read_readtoolbar_left_turnpage_disable {
            get {
                return FromFile(GetImagesPath(@"read\readtoolbar\left_turnpage_disable.png"));
            }
        }
        
        public static System.Drawing.Bitmap read_readtoolbar_left_turnpage_down {
            get {
                return FromFile(GetImagesPath(@"read\readtoolbar\left_turnpage_down.png"));
            }
        }
        
        public static System.Drawing.Bitmap read_readtoolbar_left_turnpage_over {
            get {
                return FromFile(GetImagesPath(@"read\readtoolbar\left_turnpage_over.png"));
            }
        }
        
        public static System.Drawing.Bitmap read_readtoolbar_left_turnpage_up {
            get {
                return FromFile(GetImagesPath(@"read\readtoolbar\left_turnpage_up.png"));
            }
        }
        
        public static System.Drawing.Bitmap read_readtoolbar_line {
            get {
                return FromFile(GetImagesPath(@"read\readtoolbar\line.png"));
            }
        }
        
        public static System.Drawing.Bitmap read_readtoolbar_markupback {
            get {
                return FromFile(GetImagesPath(@"read\readtoolbar\markupback.png"));
            }
        }
        
        public static System.Drawing.Bitmap read_readtoolbar_myanswer {
            get {
                return FromFile(GetImagesPath(@"read\readtoolbar\myanswer.png"));
            }
        }
        
        public static System.Drawing.Bitmap read_readtoolbar_network_resource_disable {
            get {
                return FromFile(GetImagesPath(@"read\readtoolbar\network_resource_disable.png"));
            }
        }
        
        public static System.Drawing.Bitmap read_readtoolbar_network_resource_down {
            get {
                return FromFile(GetImagesPath(@"read\readtoolbar\network_resource_down.png"));
            }
        }
        
        public static System.Drawing.Bitmap read_readtoolbar_network_resource_over {
            get {
                return FromFile(GetImagesPath(@"read\readtoolbar\network_resource_over.png"));
            }
        }
        
        public static System.Drawing.Bitmap read_readtoolbar_network_resource_up {
            get {
                return FromFile(GetImagesPath(@"read\readtoolbar\network_resource_up.png"));
            }
        }
        
        public static System.Drawing.Bitmap read_readtoolbar_note_disable {
            get {
                return FromFile(GetImagesPath(@"read\readtoolbar\note_disable.png"));
            }
        }
        
        public static System.Drawing.Bitmap read_readtoolbar_note_down {
            get {
                return FromFile(GetImagesPath(@"read\readtoolbar\note_down.png"));
            }
        }
        
        public static System.Drawing.Bitmap read_readtoolbar_note_over {
            get {
                return FromFile(GetImagesPath(@"read\readtoolbar\note_over.png"));
            }
        }
        
        public static System.Drawing.Bitmap read_readtoolbar_note_up {
            get {
                return FromFile(GetImagesPath(@"read\readtoolbar\note_up.png"));
            }
        }
        
        public static System.Drawing.Bitmap read_readtoolbar_overbg {
            get {
                return FromFile(GetImagesPath(@"read\readtoolbar\overbg.png"));
            }
        }
        
        public static System.Drawing.Bitmap read_readtoolbar_pageback {
            get {
                return FromFile(GetImagesPath(@"read\readtoolbar\pageback.png"));
            }
        }
        
        public static System.Drawing.Bitmap read_readtoolbar_penborder1_over {
            get {
                return FromFile(GetImagesPath(@"read\readtoolbar\penborder1_over.png"));
            }
        }
        
        public static System.Drawing.Bitmap read_readtoolbar_penborder1_selected {
            get {
                return FromFile(GetImagesPath(@"read\readtoolbar\penborder1_selected.png"));
            }
        }
        
        public static System.Drawing.Bitmap read_readtoolbar_penborder1_up {
            get {
                return FromFile(GetImagesPath(@"read\readtoolbar\penborder1_up.png"));
            }
        }
        
        public static System.Drawing.Bitmap read_readtoolbar_penborder2_over {
            get {
                return FromFile(GetImagesPath(@"read\readtoolbar\penborder2_over.png"));
            }
        }
        
        public static System.Drawing.Bitmap read_readtoolbar_penborder2_selected {
            get {
                return FromFile(GetImagesPath(@"read\readtoolbar\penborder2_selected.png"));
            }
        }
        
        public static System.Drawing.Bitmap read_readtoolbar_penborder2_up {
            get {
                return FromFile(GetImagesPath(@"read\readtoolbar\penborder2_up.png"));
            }
        }
        
        public static System.Drawing.Bitmap read_readtoolbar_penborder3_over {
            get {
                return FromFile(GetImagesPath(@"read\readtoolbar\penborder3_over.png"));
            }
        }
        
        public static System.Drawing.Bitmap read_readtoolbar_penborder3_selected {
            get {
                return FromFile(GetImagesPath(@"read\readtoolbar\penborder3_selected.png"));
            }
        }
        
        public static System.Drawing.Bitmap read_readtoolbar_penborder3_up {
            get {
                return FromFile(GetImagesPath(@"read\readtoolbar\penborder3_up.png"));
            }
        }
        
        public static System.Drawing.Bitmap read_readtoolbar_penborder4_over {
            get {
                return FromFile(GetImagesPath(@"read\readtoolbar\penborder4_over.png"));
            }
        }
        
        public static System.Drawing.Bitmap read_readtoolbar_penborder4_selected {
            get {
                return FromFile(GetImagesPath(@"read\readtoolbar\penborder4_selected.png"));
            }
        }
        
        public static System.Drawing.Bitmap read_readtoolbar_penborder4_up {
            get {
                return FromFile(GetImagesPath(@"read\readtoolbar\penborder4_up.png"));
            }
        }
        
        public static System.Drawing.Bitmap read_readtoolbar_penborder5_over {
            get {
                return FromFile(GetImagesPath(@"read\readtoolbar\penborder5_over.png"));
            }
        }
        
        public static System.Drawing.Bitmap read_readtoolbar_penborder5_selected {
            get {
                return FromFile(GetImagesPath(@"read\readtoolbar\penborder5_selected.png"));
            }
        }
        
        public static System.Drawing.Bitmap read_readtoolbar_penborder5_up {
            get {
                return FromFile(GetImagesPath(@"read\readtoolbar\penborder5_up.png"));
            }
        }
        
        public static System.Drawing.Bitmap read_readtoolbar_pen_disable {
            get {
                return FromFile(GetImagesPath(@"read\readtoolbar\pen_disable.png"));
            }
        }
        
        public static System.Drawing.Bitmap read_readtoolbar_pen_down {
            get {
                return FromFile(GetImagesPath(@"read\readtoolbar\pen_down.png"));
            }
        }
        
        public static System.Drawing.Bitmap read_readtoolbar_pen_over {
            get {
                return FromFile(GetImagesPath(@"read\readtoolbar\pen_over.png"));
            }
        }
        
        public static System.Drawing.Bitmap read_readtoolbar_pen_selected {
            get {
                return FromFile(GetImagesPath(@"read\readtoolbar\pen_selected.png"));
            }
        }
        
        public static System.Drawing.Bitmap read_readtoolbar_pen_up {
            get {
                return FromFile(GetImagesPath(@"read\readtoolbar\pen_up.png"));
            }
        }
        
        public static System.Drawing.Bitmap read_readtoolbar_pink_1 {
            get {
                return FromFile(GetImagesPath(@"read\readtoolbar\pink_1.png"));
            }
        }
        
        public static System.Drawing.Bitmap read_readtoolbar_pink_2 {
            get {
                return FromFile(GetImagesPath(@"read\readtoolbar\pink_2.png"));
            }
        }
        
        public static System.Drawing.Bitmap read_readtoolbar_purple_1 {
            get {
                return FromFile(GetImagesPath(@"read\readtoolbar\purple_1.png"));
            }
        }
        
        public static System.Drawing.Bitmap read_readtoolbar_purple_2 {
            get {
                return FromFile(GetImagesPath(@"read\readtoolbar\purple_2.png"));
            }
        }
        
        public static System.Drawing.Bitmap read_readtoolbar_QA_disable {
            get {
                return FromFile(GetImagesPath(@"read\readtoolbar\QA_disable.png"));
            }
        }
        
        public static System.Drawing.Bitmap read_readtoolbar_QA_down {
            get {
                return FromFile(GetImagesPath(@"read\readtoolbar\QA_down.png"));
            }
        }
        
        public static System.Drawing.Bitmap read_readtoolbar_QA_over {
            get {
                return FromFile(GetImagesPath(@"read\readtoolbar\QA_over.png"));
            }
        }
        
        public static System.Drawing.Bitmap read_readtoolbar_QA_up {
            get {
                return FromFile(GetImagesPath(@"read\readtoolbar\QA_up.png"));
            }
        }
        
        public static System.Drawing.Bitmap read_readtoolbar_question {
            get {
                return FromFile(GetImagesPath(@"read\readtoolbar\question.png"));
            }
        }
        
        public static System.Drawing.Bitmap read_readtoolbar_record_disable {
            get {
                return FromFile(GetImagesPath(@"read\readtoolbar\record_disable.png"));
            }
        }
        
        public static System.Drawing.Bitmap read_readtoolbar_record_down {
            get {
                return FromFile(GetImagesPath(@"read\readtoolbar\record_down.png"));
            }
        }
        
        public static System.Drawing.Bitmap read_readtoolbar_record_over {
            get {
                return FromFile(GetImagesPath(@"read\readtoolbar\record_over.png"));
            }
        }
        
        public static System.Drawing.Bitmap read_readtoolbar_record_up {
            get {
                return FromFile(GetImagesPath(@"read\readtoolbar\record_up.png"));
            }
        }
        
        public static System.Drawing.Bitmap read_readtoolbar_red_1 {
            get {
                return FromFile(GetImagesPath(@"read\readtoolbar\red_1.png"));
            }
        }
        
        public static System.Drawing.Bitmap read_readtoolbar_red_2 {
            get {
                return FromFile(GetImagesPath(@"read\readtoolbar\red_2.png"));
            }
        }
        
        public static System.Drawing.Bitmap read_readtoolbar_resource_disable {
            get {
                return FromFile(GetImagesPath(@"read\readtoolbar\resource_disable.png"));
            }
        }
        
        public static System.Drawing.Bitmap read_readtoolbar_resource_down {
            get {
                return FromFile(GetImagesPath(@"read\readtoolbar\resource_down.png"));
            }
        }
        
        public static System.Drawing.Bitmap read_readtoolbar_resource_over {
            get {
                return FromFile(GetImagesPath(@"read\readtoolbar\resource_over.png"));
            }
        }
        
        public static System.Drawing.Bitmap read_readtoolbar_resource_up {
            get {
                return FromFile(GetImagesPath(@"read\readtoolbar\resource_up.png"));
            }
        }
        
        public static System.Drawing.Bitmap read_readtoolbar_right_turnpage_disable {
            get {
                return FromFile(GetImagesPath(@"read\readtoolbar\right_turnpage_disable.png"));
            }
        }
        
        public static System.Drawing.Bitmap read_readtoolbar_right_turnpage_down {
            get {
                return FromFile(GetImagesPath(@"read\readtoolbar\right_turnpage_down.png"));
            }
        }
        
        public static System.Drawing.Bitmap read_readtoolbar_right_turnpage_over {
            get {
                return FromFile(GetImagesPath(@"read\readtoolbar\right_turnpage_over.png"));
            }
        }
        
        public static System.Drawing.Bitmap read_readtoolbar_right_turnpage_up {
            get {
                return FromFile(GetImagesPath(@"read\readtoolbar\right_turnpage_up.png"));
            }
        }
        
        public static System.Drawing.Bitmap read_readtoolbar_rubbertip {
            get {
                return FromFile(GetImagesPath(@"read\readtoolbar\rubbertip.png"));
            }
        }
        
        public static System.Drawing.Bitmap read_readtoolbar_rubber_disable {
            get {
                return FromFile(GetImagesPath(@"read\readtoolbar\rubber_disable.png"));
            }
        }
        
        public static System.Drawing.Bitmap read_readtoolbar_rubber_down {
            get {
                return FromFile(GetImagesPath(@"read\readtoolbar\rubber_down.png"));
            }
        }
        
        public static System.Drawing.Bitmap read_readtoolbar_rubber_over {
            get {
                return FromFile(GetImagesPath(@"read\readtoolbar\rubber_over.png"));
            }
        }
        
        public static System.Drawing.Bitmap read_readtoolbar_rubber_selected {
            get {
                return FromFile(GetImagesPath(@"read\readtoolbar\rubber_selected.png"));
            }
        }
        
        public static System.Drawing.Bitmap read_readtoolbar_rubber_up {
            get {
                return FromFile(GetImagesPath(@"read\readtoolbar\rubber_up.png"));
            }
        }
        
        public static System.Drawing.Bitmap read_readtoolbar_satisfaction {
            get {
                return FromFile(GetImagesPath(@"read\readtoolbar\satisfaction.png"));
            }
        }
        
        public static System.Drawing.Bitmap read_readtoolbar_screencut_background {
            get {
                return FromFile(GetImagesPath(@"read\readtoolbar\screencut_background.png"));
            }
        }
        
        public static System.Drawing.Bitmap read_readtoolbar_selectedbg {
            get {
                return FromFile(GetImagesPath(@"read\readtoolbar\selectedbg.png"));
            }
        }
        
        public static System.Drawing.Bitmap read_readtoolbar_selectedtextbg {
            get {
                return FromFile(GetImagesPath(@"read\readtoolbar\selectedtextbg.png"));
            }
        }
        
        public static System.Drawing.Bitmap read_readtoolbar_selecttext_disable {
            get {
                return FromFile(GetImagesPath(@"read\readtoolbar\selecttext_disable.png"));
            }
        }
        
        public static System.Drawing.Bitmap read_readtoolbar_selecttext_down {
            get {
                return FromFile(GetImagesPath(@"read\readtoolbar\selecttext_down.png"));
            }
        }
        
        public static System.Drawing.Bitmap read_readtoolbar_selecttext_over {
            get {
                return FromFile(GetImagesPath(@"read\readtoolbar\selecttext_over.png"));
            }
        }
        
        public static System.Drawing.Bitmap read_readtoolbar_selecttext_selected {
            get {
                return FromFile(GetImagesPath(@"read\readtoolbar\selecttext_selected.png"));
            }
        }
        
        public static System.Drawing.Bitmap read_readtoolbar_selecttext_up {
            get {
                return FromFile(GetImagesPath(@"read\readtoolbar\selecttext_up.png"));
            }
        }
        
        public static System.Drawing.Bitmap read_readtoolbar_select_disable {
            get {
                return FromFile(GetImagesPath(@"read\readtoolbar\select_disable.png"));
            }
        }
        
        public static System.Drawing.Bitmap read_readtoolbar_select_down {
            get {
                return FromFile(GetImagesPath(@"read\readtoolbar\select_down.png"));
            }
        }
        
        public static System.Drawing.Bitmap read_readtoolbar_select_over {
            get {
                return FromFile(GetImagesPath(@"read\readtoolbar\select_over.png"));
            }
        }
        
        public static System.Drawing.Bitmap read_readtoolbar_select_selected {
            get {
                return FromFile(GetImagesPath(@"read\readtoolbar\select_selected.png"));
            }
        }
        
        public static System.Drawing.Bitmap read_readtoolbar_select_up {
            get {
                return FromFile(GetImagesPath(@"read\readtoolbar\select_up.png"));
            }
        }
        
        public static System.Drawing.Bitmap read_readtoolbar_show_hide_disable {
            get {
                return FromFile(GetImagesPath(@"read\readtoolbar\show_hide_disable.png"));
            }
        }
        
        public static System.Drawing.Bitmap read_readtoolbar_show_hide_down {
            get {
                return FromFile(GetImagesPath(@"read\readtoolbar\show_hide_down.png"));
            }
        }
        
        public static System.Drawing.Bitmap read_readtoolbar_show_hide_over {
            get {
                return FromFile(GetImagesPath(@"read\readtoolbar\show_hide_over.png"));
            }
        }
        
        public static System.Drawing.Bitmap read_readtoolbar_show_hide_up {
            get {
                return FromFile(GetImagesPath(@"read\readtoolbar\show_hide_up.png"));
            }
        }
        
        public static System.Drawing.Bitmap read_readtoolbar_singlepage_disable {
            get {
                return FromFile(GetImagesPath(@"read\readtoolbar\singlepage_disable.png"));
            }
        }
        
        public static System.Drawing.Bitmap read_readtoolbar_singlepage_down {
            get {
                return FromFile(GetImagesPath(@"read\readtoolbar\singlepage_down.png"));
            }
        }
        
        public static System.Drawing.Bitmap read_readtoolbar_singlepage_over {
            get {
                return FromFile(GetImagesPath(@"read\readtoolbar\singlepage_over.png"));
            }
        }
        
        public static System.Drawing.Bitmap read_readtoolbar_singlepage_up {
            get {
                return FromFile(GetImagesPath(@"read\readtoolbar\singlepage_up.png"));
            }
        }
        
        public static System.Drawing.Bitmap read_readtoolbar_snapshot_disable {
            get {
                return FromFile(GetImagesPath(@"read\readtoolbar\snapshot_disable.png"));
            }
        }
        
        public static System.Drawing.Bitmap read_readtoolbar_snapshot_down {
            get {
                return FromFile(GetImagesPath(@"read\readtoolbar\snapshot_down.png"));
            }
        }
        
        public static System.Drawing.Bitmap read_readtoolbar_snapshot_over {
            get {
                return FromFile(GetImagesPath(@"read\readtoolbar\snapshot_over.png"));
            }
        }
        
        public static System.Drawing.Bitmap read_readtoolbar_snapshot_selected {
            get {
                return FromFile(GetImagesPath(@"read\readtoolbar\snapshot_selected.png"));
            }
        }
        
        public static System.Drawing.Bitmap read_readtoolbar_snapshot_up {
            get {
                return FromFile(GetImagesPath(@"read\readtoolbar\snapshot_up.png"));
            }
        }
        
        public static System.Drawing.Bitmap read_readtoolbar_tab_big_over {
            get {
                return FromFile(GetImagesPath(@"read\readtoolbar\tab_big_over.png"));
            }
        }
        
        public static System.Drawing.Bitmap read_readtoolbar_tab_cate_overbg {
            get {
                return FromFile(GetImagesPath(@"read\readtoolbar\tab_cate_overbg.png"));
            }
        }
        
        public static System.Drawing.Bitmap read_readtoolbar_tab_cate_selectedbg {
            get {
                return FromFile(GetImagesPath(@"read\readtoolbar\tab_cate_selectedbg.png"));
            }
        }
        
        public static System.Drawing.Bitmap read_readtoolbar_tab_down {
            get {
                return FromFile(GetImagesPath(@"read\readtoolbar\tab_down.png"));
            }
        }
        
        public static System.Drawing.Bitmap read_readtoolbar_tab_over {
            get {
                return FromFile(GetImagesPath(@"read\readtoolbar\tab_over.png"));
            }
        }
        
        public static System.Drawing.Bitmap read_readtoolbar_tab_overbg {
            get {
                return FromFile(GetImagesPath(@"read\readtoolbar\tab_overbg.png"));
            }
        }
        
        public static System.Drawing.Bitmap read_readtoolbar_tab_selected {
            get {
                return FromFile(GetImagesPath(@"read\readtoolbar\tab_selected.png"));
            }
        }
        
        public static System.Drawing.Bitmap read_readtoolbar_tab_selectedbg {
            get {
                return FromFile(GetImagesPath(@"read\readtoolbar\tab_selectedbg.png"));
            }
        }
        
        public static System.Drawing.Bitmap read_readtoolbar_tab_up {
            get {
                return FromFile(GetImagesPath(@"read\readtoolbar\tab_up.png"));
            }
        }
        
        public static System.Drawing.Bitmap read_readtoolbar_toolbarbg {
            get {
                return FromFile(GetImagesPath(@"read\readtoolbar\toolbarbg.png"));
            }
        }
        
        public static System.Drawing.Bitmap read_readtoolbar_toolbar_left {
            get {
                return FromFile(GetImagesPath(@"read\readtoolbar\toolbar_left.png"));
            }
        }
        
        public static System.Drawing.Bitmap read_readtoolbar_toolbar_line {
            get {
                return FromFile(GetImagesPath(@"read\readtoolbar\toolbar_line.png"));
            }
        }
        
        public static System.Drawing.Bitmap read_readtoolbar_toolbar_middle {
            get {
                return FromFile(GetImagesPath(@"read\readtoolbar\toolbar_middle.png"));
            }
        }
        
        public static System.Drawing.Bitmap read_readtoolbar_toolbar_right {
            get {
                return FromFile(GetImagesPath(@"read\readtoolbar\toolbar_right.png"));
            }
        }
        
        public static System.Drawing.Bitmap read_readtoolbar_white_1 {
            get {
                return FromFile(GetImagesPath(@"read\readtoolbar\white_1.png"));
            }
        }
        
        public static System.Drawing.Bitmap read_readtoolbar_white_2 {
            get {
                return FromFile(GetImagesPath(@"read\readtoolbar\white_2.png"));
            }
        }
        
        public static System.Drawing.Bitmap read_readtoolbar_widthfit_disable {
            get {
                return FromFile(GetImagesPath(@"read\readtoolbar\widthfit_disable.png"));
            }
        }
        
        public static System.Drawing.Bitmap read_readtoolbar_widthfit_down {
            get {
                return FromFile(GetImagesPath(@"read\readtoolbar\widthfit_down.png"));
            }
        }
        
        public static System.Drawing.Bitmap read_readtoolbar_widthfit_over {
            get {
                return FromFile(GetImagesPath(@"read\readtoolbar\widthfit_over.png"));
            }
        }
        
        public static System.Drawing.Bitmap read_readtoolbar_widthfit_up {
            get {
                return FromFile(GetImagesPath(@"read\readtoolbar\widthfit_up.png"));
            }
        }
        
        public static System.Drawing.Bitmap read_readtoolbar_yellow_1 {
            get {
                return FromFile(GetImagesPath(@"read\readtoolbar\yellow_1.png"));
            }
        }
        
        public static System.Drawing.Bitmap read_readtoolbar_yellow_2 {
            get {
                return FromFile(GetImagesPath(@"read\readtoolbar\yellow_2.png"));
            }
        }
    }
}

#pragma warning restore 1591
