#pragma warning disable 1591

namespace DorlaTo.Common.Res
{
    using System.Drawing;
    using System.Windows.Forms;

    public partial class ImageResource
    {

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static Bitmap core_main_shop_up => FromFile(GetImagesPath("core\\main\\shop_up.png"));

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static Bitmap core_main_sz_down => FromFile(GetImagesPath("core\\main\\sz_down.png"));

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static Bitmap core_main_sz_over => FromFile(GetImagesPath("core\\main\\sz_over.png"));

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static Bitmap core_main_sz_up => FromFile(GetImagesPath("core\\main\\sz_up.png"));

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static Bitmap core_main_tool_bg => FromFile(GetImagesPath("core\\main\\tool_bg.png"));

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static Bitmap core_main_tool_grain => FromFile(GetImagesPath("core\\main\\tool_grain.png"));

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static Bitmap core_main_tool_left => FromFile(GetImagesPath("core\\main\\tool_left.png"));

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static Bitmap core_main_tool_mid => FromFile(GetImagesPath("core\\main\\tool_mid.png"));

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static Bitmap core_main_tool_over => FromFile(GetImagesPath("core\\main\\tool_over.png"));

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static Bitmap core_main_tool_right => FromFile(GetImagesPath("core\\main\\tool_right.png"));

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static Bitmap core_main_tool_selected => FromFile(GetImagesPath("core\\main\\tool_selected.png"));

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static Bitmap core_main_tool_up => FromFile(GetImagesPath("core\\main\\tool_up.png"));

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static Bitmap core_main_t_logo => FromFile(GetImagesPath("core\\main\\t_logo.png"));

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static Bitmap core_main_version => FromFile(GetImagesPath("core\\main\\version.png"));


        /// <summary>
        ///   core
        /// </summary>
        public static ImageList core_main
        {
            // Every read of this property builds a new ImageList and reads every image property
            // again, so callers should read it once and keep the result rather than reading it
            // inside loops or paint handlers.
            get
            {
                // The list is created with WinForms defaults: 16x16 image size and the default
                // colour depth. Images of any other size are scaled to 16x16 when the list draws
                // them. Set ImageSize and ColorDepth before adding images if full-size skins are
                // needed.
                ImageList il = new ImageList();
                // The position in this array is the index in the list. For example,
                // core_main_account_over is index 0 and core_main_version is index 70 of 71.
                // Inserting, removing or reordering an entry shifts every later index, so any
                // control that picks an image by ImageIndex must be updated together with this
                // list.
                il.Images.AddRange(new Image[] { core_main_account_over, 
                                                 core_main_account_selected, 
                                                 core_main_account_up, 
                                                 core_main_ad,
                                                 core_main_btnbg,
                                                 core_main_class_down, 
                                                 core_main_class_over, 
                                                 core_main_class_up, 
                                                 core_main_close_down, 
                                                 core_main_close_over, 
                                                 core_main_close_up, 
                                                 core_main_ditu,
                                                 core_main_ditu02, 
                                                 core_main_download_over, 
                                                 core_main_download_selected, 
                                                 core_main_download_up, 
                                                 core_main_feedback_over,
                                                 core_main_feedback_selected,
                                                 core_main_feedback_up, 
                                                 core_main_homework_down, 
                                                 core_main_homework_over, 
                                                 core_main_homework_up, 
                                                 core_main_home_down, 
                                                 core_main_home_over, 
                                                 core_main_home_up,
                                                 core_main_learn_down, 
                                                 core_main_learn_over, 
                                                 core_main_learn_up, 
                                                 core_main_lesson_down, 
                                                 core_main_lesson_over, 
                                                 core_main_lesson_up, 
                                                 core_main_loading, 
                                                 core_main_lod_down,
                                                 core_main_lod_over, 
                                                 core_main_lod_up, 
                                                 core_main_logo, 
                                                 core_main_logo_neiye, 
                                                 core_main_max_down,
                                                 core_main_max_over, 
                                                 core_main_max_up, 
                                                 core_main_message_over, 
                                                 core_main_message_selected, 
                                                 core_main_message_up, 
                                                 core_main_min_down,
                                                 core_main_min_over, 
                                                 core_main_min_up,
                                                 core_main_networking, 
                                                 core_main_networking_wrong,
                                                 core_main_normal_down, 
                                                 core_main_normal_over, 
                                                 core_main_normal_up, 
                                                 core_main_onlinecustom, 
                                                 core_main_recommend,
                                                 core_main_recommendIco, 
                                                 core_main_recommend_over, 
                                                 core_main_shop_down, 
                                                 core_main_shop_over, 
                                                 core_main_shop_up,
                                                 core_main_sz_down, 
                                                 core_main_sz_over, 
                                                 core_main_sz_up, 
                                                 core_main_tool_bg, 
                                                 core_main_tool_grain,
                                                 core_main_tool_left, 
                                                 core_main_tool_mid, 
                                                 core_main_tool_over, 
                                                 core_main_tool_right, 
                                                 core_main_tool_selected,
                                                 core_main_tool_up, 
                                                 core_main_t_logo, 
                                                 core_main_version
                    });
                // The caller owns the returned ImageList and must dispose it. Nothing here keeps a
                // reference to it, and each read returns a separate instance.
                return il;
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static Bitmap core_setup_zenmevex => FromFile(GetImagesPath("core\\setup\\zenmevex.ico"));

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static Bitmap core_setup_bookshelf => FromFile(GetImagesPath("core\\setup\\bookshelf.ico"));

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static Bitmap core_setup_Button_disable2 => FromFile(GetImagesPath("core\\setup\\Button_disable2.png"));

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static Bitmap core_setup_Button_down2 => FromFile(GetImagesPath("core\\setup\\Button_down2.png"));

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static Bitmap core_setup_Button_over2 => FromFile(GetImagesPath("core\\setup\\Button_over2.png"));

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static Bitmap core_setup_Button_up2 => FromFile(GetImagesPath("core\\setup\\Button_up2.png"));

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static Bitmap core_setup_logo => FromFile(GetImagesPath("core\\setup\\logo.ico"));

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static Bitmap core_setup_logo_about => FromFile(GetImagesPath("core\\setup\\logo_about.png"));

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static Bitmap core_setup_shop => FromFile(GetImagesPath("core\\setup\\shop.ico"));


        /// <summary>
        ///   setup
        /// </summary>
        public static ImageList core_setup
        {
            // Like the other group properties, this builds a fresh list on each read, and each
            // image property it touches evaluates FromFile again.
            get
            {
                // Several entries come from .ico files but are typed as Bitmap. They are still
                // scaled to the list's 16x16 default like the png entries.
                ImageList il = new ImageList();
                // Array order is the index order: core_setup_zenmevex is index 0 and core_setup_shop
                // is index 8 of 9. Keep ImageIndex users in step with any change here.
                il.Images.AddRange(new Image[] { core_setup_zenmevex, 
                                                 core_setup_bookshelf, 
                                                 core_setup_Button_disable2, 
                                                 core_setup_Button_down2, 
                                                 core_setup_Button_over2, 
                                                 core_setup_Button_up2, 
                                                 core_setup_logo, 
                                                 core_setup_logo_about, 
                                                 core_setup_shop
                    });
                // The returned list is a new instance owned and disposed by the caller.
                return il;
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static Bitmap core_tool_add_disable => FromFile(GetImagesPath("core\\tool\\add_disable.png"));

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static Bitmap core_tool_add_down => FromFile(GetImagesPath("core\\tool\\add_down.png"));

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static Bitmap core_tool_add_over => FromFile(GetImagesPath("core\\tool\\add_over.png"));

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static Bitmap core_tool_add_up => FromFile(GetImagesPath("core\\tool\\add_up.png"));

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static Bitmap core_tool_close_up => FromFile(GetImagesPath("core\\tool\\close_up.png"));

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static Bitmap core_tool_down => FromFile(GetImagesPath("core\\tool\\down.png"));

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static Bitmap core_tool_edit_down => FromFile(GetImagesPath("core\\tool\\edit_down.png"));

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static Bitmap core_tool_edit_over => FromFile(GetImagesPath("core\\tool\\edit_over.png"));

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static Bitmap core_tool_file => FromFile(GetImagesPath("core\\tool\\file.png"));

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static Bitmap core_tool_file_down => FromFile(GetImagesPath("core\\tool\\file_down.png"));

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static Bitmap core_tool_file_over => FromFile(GetImagesPath("core\\tool\\file_over.png"));

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static Bitmap core_tool_over => FromFile(GetImagesPath("core\\tool\\over.png"));

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static Bitmap core_tool_over_bg => FromFile(GetImagesPath("core\\tool\\over_bg.png"));


        /// <summary>
        ///   tool
        /// </summary>
        public static ImageList core_tool
        {
            // Each read creates a new list and loads the 13 tool images again.
            get
            {
                // The default 16x16 ImageSize applies unless it is changed before the images are
                // added.
                ImageList il = new ImageList();
                // The indices run from 0 for core_tool_add_disable to 12 for core_tool_over_bg.
                // Adding an image anywhere but the end renumbers the entries after it.
                il.Images.AddRange(new Image[] { core_tool_add_disable, 
                                                 core_tool_add_down, 
                                                 core_tool_add_over, 
                                                 core_tool_add_up, 
                                                 core_tool_close_up, 
                                                 core_tool_down, 
                                                 core_tool_edit_down, 
                                                 core_tool_edit_over, 
                                                 core_tool_file, 
                                                 core_tool_file_down, 
                                                 core_tool_file_over, 
                                                 core_tool_over, 
                                                 core_tool_over_bg
                    });
                // The caller owns the result and must dispose it.
                return il;
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static Bitmap core_update_tbiao => FromFile(GetImagesPath("core\\update\\tbiao.png"));

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static Bitmap core_update__down => FromFile(GetImagesPath("core\\update\\_down.png"));

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static Bitmap core_update__over => FromFile(GetImagesPath("core\\update\\_over.png"));

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static Bitmap core_update__up => FromFile(GetImagesPath("core\\update\\_up.png"));


        /// <summary>
        ///   update
        /// </summary>
        public static ImageList core_update
        {
            // Each read builds a new four-image list.
            get
            {
                // The defaults of ImageList apply, including the 16x16 image size.
                ImageList il = new ImageList();
                // core_update_tbiao is index 0, and the three state images follow as 1 (_down), 2
                // (_over) and 3 (_up). Code that selects a state by index depends on this order.
                il.Images.AddRange(new Image[] { core_update_tbiao, 
                                                 core_update__down, 
                                                 core_update__over, 
                                                 core_update__up
                    });
                // The list is not cached, so the caller must dispose the returned instance.
                return il;
            }
        }


        /// <summary>
        ///   core
        /// </summary>
        public static ImageList core
        {
            // This list is always empty: Images.Count is 0, and any ImageIndex of 0 or more finds
            // no image. It creates a new empty instance on every read.
            get
            {
                // A new ImageList is created even though no images are added, so callers still own
                // and dispose it.
                ImageList il = new ImageList();
                // AddRange with an empty array adds nothing.
                il.Images.AddRange(new Image[] {    });
                // The returned list has zero images.
                return il;
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static Bitmap download_download => FromFile(GetImagesPath("download\\download.png"));

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static Bitmap download_downloaded_disable2 => FromFile(GetImagesPath("download\\downloaded_disable2.png"));

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static Bitmap download_downloaded_down2 => FromFile(GetImagesPath("download\\downloaded_down2.png"));

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static Bitmap download_downloaded_over2 => FromFile(GetImagesPath("download\\downloaded_over2.png"));

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static Bitmap download_downloaded_up2 => FromFile(GetImagesPath("download\\downloaded_up2.png"));

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static Bitmap download_downloadgreen => FromFile(GetImagesPath("download\\downloadgreen.png"));

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static Bitmap download_downloading => FromFile(GetImagesPath("download\\downloading.png"));

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static Bitmap download_downloading_disable2 => FromFile(GetImagesPath("download\\downloading_disable2.png"));

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static Bitmap download_downloading_down2 => FromFile(GetImagesPath("download\\downloading_down2.png"));

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static Bitmap download_downloading_over2 => FromFile(GetImagesPath("download\\downloading_over2.png"));

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static Bitmap download_downloading_up2 => FromFile(GetImagesPath("download\\downloading_up2.png"));

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static Bitmap download_dustbin_disable2 => FromFile(GetImagesPath("download\\dustbin_disable2.png"));

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static Bitmap download_dustbin_down2 => FromFile(GetImagesPath("download\\dustbin_down2.png"));

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static Bitmap download_dustbin_over2 => FromFile(GetImagesPath("download\\dustbin_over2.png"));

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static Bitmap download_dustbin_up2 => FromFile(GetImagesPath("download\\dustbin_up2.png"));

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static Bitmap download_managedownload_disable2 => FromFile(GetImagesPath("download\\managedownload_disable2.png"));

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static Bitmap download_managedownload_over2 => FromFile(GetImagesPath("download\\managedownload_over2.png"));

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static Bitmap download_managedownload_up2 => FromFile(GetImagesPath("download\\managedownload_up2.png"));

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static Bitmap download_pause_disable => FromFile(GetImagesPath("download\\pause_disable.png"));

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static Bitmap download_pause_down => FromFile(GetImagesPath("download\\pause_down.png"));

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static Bitmap download_pause_over => FromFile(GetImagesPath("download\\pause_over.png"));

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static Bitmap download_pause_up => FromFile(GetImagesPath("download\\pause_up.png"));

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static Bitmap download_pitchon => FromFile(GetImagesPath("download\\pitchon.png"));

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static Bitmap download_play_disable => FromFile(GetImagesPath("download\\play_disable.png"));

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static Bitmap download_play_down => FromFile(GetImagesPath("download\\play_down.png"));

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static Bitmap download_play_over => FromFile(GetImagesPath("download\\play_over.png"));

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static Bitmap download_play_up => FromFile(GetImagesPath("download\\play_up.png"));

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static Bitmap download_undo_disable => FromFile(GetImagesPath("download\\undo_disable.png"));

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static Bitmap download_undo_down => FromFile(GetImagesPath("download\\undo_down.png"));

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static Bitmap download_undo_over => FromFile(GetImagesPath("download\\undo_over.png"));

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static Bitmap download_undo_up => FromFile(GetImagesPath("download\\undo_up.png"));

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static Bitmap download_upload => FromFile(GetImagesPath("download\\upload.png"));

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static Bitmap download_uploadgreen => FromFile(GetImagesPath("download\\uploadgreen.png"));

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static Bitmap download_upload_disable => FromFile(GetImagesPath("download\\upload_disable.png"));

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static Bitmap download_upload_down => FromFile(GetImagesPath("download\\upload_down.png"));

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static Bitmap download_upload_up => FromFile(GetImagesPath("download\\upload_up.png"));

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static Bitmap download__disable => FromFile(GetImagesPath("download\\_disable.png"));

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static Bitmap download__down => FromFile(GetImagesPath("download\\_down.png"));

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static Bitmap download__over => FromFile(GetImagesPath("download\\_over.png"));


        /// <summary>
        ///   download
        /// </summary>
        public static ImageList download
        {
            // Each read rebuilds the list and reloads all 39 download images, so cache the result
            // where it is used repeatedly.
            get
            {
                // The default 16x16 ImageSize applies to every entry, including larger button
                // backgrounds, unless it is changed before AddRange.
                ImageList il = new ImageList();
                // The index order follows this array: download_download is index 0 and
                // download__over is index 38. Inserting a new state image in the middle shifts
                // every later ImageIndex.
                il.Images.AddRange(new Image[] { download_download, 
                                                 download_downloaded_disable2,
                                                 download_downloaded_down2, 
                                                 download_downloaded_over2, 
                                                 download_downloaded_up2, 
                                                 download_downloadgreen, 
                                                 download_downloading,
                                                 download_downloading_disable2,
                                                 download_downloading_down2, 
                                                 download_downloading_over2, 
                                                 download_downloading_up2, 
                                                 download_dustbin_disable2, 
                                                 download_dustbin_down2, 
                                                 download_dustbin_over2,
                                                 download_dustbin_up2, 
                                                 download_managedownload_disable2, 
                                                 download_managedownload_over2, 
                                                 download_managedownload_up2,
                                                 download_pause_disable, 
                                                 download_pause_down, 
                                                 download_pause_over, 
                                                 download_pause_up, 
                                                 download_pitchon,
                                                 download_play_disable, 
                                                 download_play_down, 
                                                 download_play_over, 
                                                 download_play_up, 
                                                 download_undo_disable,
                                                 download_undo_down, 
                                                 download_undo_over, 
                                                 download_undo_up, 
                                                 download_upload, 
                                                 download_uploadgreen,
                                                 download_upload_disable, 
                                                 download_upload_down, 
                                                 download_upload_up,
                                                 download__disable,
                                                 download__down, 
                                                 download__over
                    });
                // The caller owns the new list and must dispose it.
                return il;
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static Bitmap homework_syncdate_bt2_down => FromFile(GetImagesPath("homework\\syncdate\\bt2_down.png"));

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static Bitmap homework_syncdate_bt2_over => FromFile(GetImagesPath("homework\\syncdate\\bt2_over.png"));

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static Bitmap homework_syncdate_bt2_up => FromFile(GetImagesPath("homework\\syncdate\\bt2_up.png"));

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static Bitmap homework_syncdate_bt_down => FromFile(GetImagesPath("homework\\syncdate\\bt_down.png"));

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static Bitmap homework_syncdate_bt_over => FromFile(GetImagesPath("homework\\syncdate\\bt_over.png"));

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static Bitmap homework_syncdate_bt_up => FromFile(GetImagesPath("homework\\syncdate\\bt_up.png"));

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static Bitmap homework_syncdate_button_down => FromFile(GetImagesPath("homework\\syncdate\\button_down.png"));

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static Bitmap homework_syncdate_button_over => FromFile(GetImagesPath("homework\\syncdate\\button_over.png"));

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static Bitmap homework_syncdate_button_up => FromFile(GetImagesPath("homework\\syncdate\\button_up.png"));

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static Bitmap homework_syncdate_tanhao => FromFile(GetImagesPath("homework\\syncdate\\tanhao.png"));


        /// <summary>
        ///   syncdate
        /// </summary>
        public static ImageList homework_syncdate
        {
            // A fresh list is built on every read from ten newly evaluated image properties.
            get
            {
                // The defaults of ImageList apply here as in the other groups.
                ImageList il = new ImageList();
                // The indices are 0 to 9 in array order, from homework_syncdate_bt2_down to
                // homework_syncdate_tanhao. Down, over and up triples sit at consecutive indices,
                // so index arithmetic on them breaks if one is inserted or removed.
                il.Images.AddRange(new Image[] { homework_syncdate_bt2_down, 
                                                 homework_syncdate_bt2_over, 
                                                 homework_syncdate_bt2_up, 
                                                 homework_syncdate_bt_down, 
                                                 homework_syncdate_bt_over, 
                                                 homework_syncdate_bt_up, 
                                                 homework_syncdate_button_down, 
                                                 homework_syncdate_button_over, 
                                                 homework_syncdate_button_up, 
                                                 homework_syncdate_tanhao
                    });
                // The caller owns the returned list and must dispose it.
                return il;
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static Bitmap homework_annex => FromFile(GetImagesPath("homework\\annex.png"));

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static Bitmap homework_Assignhomewor_lc => FromFile(GetImagesPath("homework\\Assignhomewor_lc.png"));

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static Bitmap homework_blue_but_down => FromFile(GetImagesPath("homework\\blue_but_down.png"));

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static Bitmap homework_blue_but_over => FromFile(GetImagesPath("homework\\blue_but_over.png"));

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static Bitmap homework_blue_but_up => FromFile(GetImagesPath("homework\\blue_but_up.png"));

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static Bitmap homework_Chart => FromFile(GetImagesPath("homework\\Chart.png"));

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static Bitmap homework_Chart_1 => FromFile(GetImagesPath("homework\\Chart_1.png"));

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static Bitmap homework_Chart_stu_lc => FromFile(GetImagesPath("homework\\Chart_stu_lc.png"));

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static Bitmap homework_Correctinghomewor_lc => FromFile(GetImagesPath("homework\\Correctinghomewor_lc.png"));

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static Bitmap homework_gohome_work_down => FromFile(GetImagesPath("homework\\gohome_work_down.png"));

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static Bitmap homework_gohome_work_over => FromFile(GetImagesPath("homework\\gohome_work_over.png"));

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static Bitmap homework_gohome_work_up => FromFile(GetImagesPath("homework\\gohome_work_up.png"));

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static Bitmap homework_Hasreleased_lc => FromFile(GetImagesPath("homework\\Hasreleased_lc.png"));

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static Bitmap homework_homework_down => FromFile(GetImagesPath("homework\\homework_down.png"));

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static Bitmap homework_homework_over => FromFile(GetImagesPath("homework\\homework_over.png"));

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static Bitmap homework_homework_up => FromFile(GetImagesPath("homework\\homework_up.png"));

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static Bitmap homework_homewor_lc => FromFile(GetImagesPath("homework\\homewor_lc.png"));

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static Bitmap homework_lc_click => FromFile(GetImagesPath("homework\\lc_click.png"));

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static Bitmap homework_lc_leftjt_down => FromFile(GetImagesPath("homework\\lc_leftjt_down.png"));

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static Bitmap homework_lc_leftjt_over => FromFile(GetImagesPath("homework\\lc_leftjt_over.png"));

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static Bitmap homework_lc_leftjt_up => FromFile(GetImagesPath("homework\\lc_leftjt_up.png"));

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static Bitmap homework_lc_no => FromFile(GetImagesPath("homework\\lc_no.png"));

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static Bitmap homework_left_bj_top => FromFile(GetImagesPath("homework\\left_bj_top.jpg"));

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static Bitmap homework_left_line => FromFile(GetImagesPath("homework\\left_line.png"));

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static Bitmap homework_NOAssignhomewo_lc => FromFile(GetImagesPath("homework\\NOAssignhomewo_lc.png"));

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static Bitmap homework_pg_lc => FromFile(GetImagesPath("homework\\pg_lc.png"));

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static Bitmap homework_pigai_down => FromFile(GetImagesPath("homework\\pigai_down.png"));

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static Bitmap homework_pigai_over => FromFile(GetImagesPath("homework\\pigai_over.png"));

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static Bitmap homework_pigai_up => FromFile(GetImagesPath("homework\\pigai_up.png"));

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static Bitmap homework_Position_lc => FromFile(GetImagesPath("homework\\Position_lc.png"));

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static Bitmap homework_save_but_down => FromFile(GetImagesPath("homework\\save_but_down.png"));

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static Bitmap homework_save_but_over => FromFile(GetImagesPath("homework\\save_but_over.png"));

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static Bitmap homework_save_but_up => FromFile(GetImagesPath("homework\\save_but_up.png"));

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static Bitmap homework_use_book => FromFile(GetImagesPath("homework\\use_book.png"));

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static Bitmap homework_windows_button_down => FromFile(GetImagesPath("homework\\windows_button_down.png"));

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static Bitmap homework_windows_button_over => FromFile(GetImagesPath("homework\\windows_button_over.png"));

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static Bitmap homework_windows_button_up => FromFile(GetImagesPath("homework\\windows_button_up.png"));


        /// <summary>
        ///   homework
        /// </summary>
        public static ImageList homework
        {
            // Each read loads all 37 homework images again and returns a new list.
            get
            {
                // One jpg entry (homework_left_bj_top) is mixed with pngs. All entries are scaled
                // to the list's single ImageSize.
                ImageList il = new ImageList();
                // The array order defines the indices, from 0 (homework_annex) to 36
                // (homework_windows_button_up). Any insertion renumbers the entries after it.
                il.Images.AddRange(new Image[] { homework_annex, 
                                                 homework_Assignhomewor_lc, 
                                                 homework_blue_but_down, 
                                                 homework_blue_but_over, 
                                                 homework_blue_but_up, 
                                                 homework_Chart, 
                                                 homework_Chart_1, 
                                                 homework_Chart_stu_lc, 
                                                 homework_Correctinghomewor_lc, 
                                                 homework_gohome_work_down, 
                                                 homework_gohome_work_over, 
                                                 homework_gohome_work_up, 
                                                 homework_Hasreleased_lc, 
                                                 homework_homework_down, 
                                                 homework_homework_over, 
                                                 homework_homework_up, 
                                                 homework_homewor_lc, 
                                                 homework_lc_click, 
                                                 homework_lc_leftjt_down, 
                                                 homework_lc_leftjt_over, 
                                                 homework_lc_leftjt_up, 
                                                 homework_lc_no, 
                                                 homework_left_bj_top, 
                                                 homework_left_line, 
                                                 homework_NOAssignhomewo_lc, 
                                                 homework_pg_lc, 
                                                 homework_pigai_down, 
                                                 homework_pigai_over, 
                                                 homework_pigai_up, 
                                                 homework_Position_lc, 
                                                 homework_save_but_down, 
                                                 homework_save_but_over, 
                                                 homework_save_but_up, 
                                                 homework_use_book, 
                                                 homework_windows_button_down, 
                                                 homework_windows_button_over, 
                                                 homework_windows_button_up
                    });
                // A new instance is returned each time, and the caller disposes it.
                return il;
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static Bitmap Gardetro_logo_about => FromFile(GetImagesPath("Gardetro\\logo_about.png"));

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static Bitmap Gardetro_logo_management => FromFile(GetImagesPath("Gardetro\\logo_management.png"));

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static Bitmap Gardetro_logo_student => FromFile(GetImagesPath("Gardetro\\logo_student.png"));

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static Bitmap Gardetro_logo_teacher => FromFile(GetImagesPath("Gardetro\\logo_teacher.png"));

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static Bitmap Gardetro_Mbg => FromFile(GetImagesPath("Gardetro\\Mbg.png"));

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static Bitmap Gardetro_Sbg => FromFile(GetImagesPath("Gardetro\\Sbg.png"));

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static Bitmap Gardetro_swelcome => FromFile(GetImagesPath("Gardetro\\swelcome.swf"));

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static Bitmap Gardetro_Tbg => FromFile(GetImagesPath("Gardetro\\Tbg.png"));

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static Bitmap Gardetro_tbiao => FromFile(GetImagesPath("Gardetro\\tbiao.png"));

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static Bitmap Gardetro_twelcome => FromFile(GetImagesPath("Gardetro\\twelcome.swf"));

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static Bitmap Gardetro_vb => FromFile(GetImagesPath("Gardetro\\vb.png"));


        /// <summary>
        ///   Gardetro
        /// </summary>
        public static ImageList Gardetro
        {
            // Each read evaluates all 11 Gardetro image properties and builds a new list.
            get
            {
                // This uses the same defaults as the other lists: 16x16 size and the default
                // colour depth.
                ImageList il = new ImageList();
                // The indices run from 0 (Gardetro_logo_about) to 10 (Gardetro_vb) in array order.
                // Keep ImageIndex users in step with any change.
                il.Images.AddRange(new Image[] { Gardetro_logo_about, 
                                                 Gardetro_logo_management, 
                                                 Gardetro_logo_student, 
                                                 Gardetro_logo_teacher, 
                                                 Gardetro_Mbg, 
                                                 Gardetro_Sbg, 
                                                 Gardetro_swelcome, 
                                                 Gardetro_Tbg, 
                                                 Gardetro_tbiao, 
                                                 Gardetro_twelcome, 
                                                 Gardetro_vb
                    });
                // The caller owns and disposes the returned list.
                return il;
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static Bitmap belrotro_logo_about => FromFile(GetImagesPath("belrotro\\logo_about.png"));

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static Bitmap belrotro_logo_student => FromFile(GetImagesPath("belrotro\\logo_student.png"));

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static Bitmap belrotro_logo_teacher => FromFile(GetImagesPath("belrotro\\logo_teacher.png"));

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static Bitmap belrotro_sbj => FromFile(GetImagesPath("belrotro\\sbj.png"));

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static Bitmap belrotro_Tbg => FromFile(GetImagesPath("belrotro\\Tbg.png"));

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static Bitmap belrotro_tbiao => FromFile(GetImagesPath("belrotro\\tbiao.png"));

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static Bitmap belrotro_tbj => FromFile(GetImagesPath("belrotro\\tbj.png"));

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static Bitmap belrotro_twelcome => FromFile(GetImagesPath("belrotro\\twelcome.swf"));

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static Bitmap belrotro_welcome => FromFile(GetImagesPath("belrotro\\welcome.swf"));


        /// <summary>
        ///   belrotro
        /// </summary>
        public static ImageList belrotro
        {
            // Each read evaluates all 9 belrotro image properties and returns a new list.
            get
            {
                // The ImageList defaults apply unless they are set before the images are added.
                ImageList il = new ImageList();
                // The indices are 0 (belrotro_logo_about) to 8 (belrotro_welcome) in array order.
                il.Images.AddRange(new Image[] { belrotro_logo_about, 
                                                 belrotro_logo_student, 
                                                 belrotro_logo_teacher, 
                                                 belrotro_sbj, 
                                                 belrotro_Tbg, 
                                                 belrotro_tbiao, 
                                                 belrotro_tbj, 
                                                 belrotro_twelcome, 
                                                 belrotro_welcome
                    });
                // The caller must dispose the returned instance.
                return il;
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static Bitmap learningTools_chineseModel_a => FromFile(GetImagesPath("learningTools\\chineseModel\\a.png"));

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static Bitmap learningTools_chineseModel_aup => FromFile(GetImagesPath("learningTools\\chineseModel\\aup.png"));

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static Bitmap learningTools_chineseModel_bg_down => FromFile(GetImagesPath("learningTools\\chineseModel\\bg_down.png"));

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static Bitmap learningTools_chineseModel_bg_over => FromFile(GetImagesPath("learningTools\\chineseModel\\bg_over.png"));

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static Bitmap learningTools_chineseModel_zi => FromFile(GetImagesPath("learningTools\\chineseModel\\zi.png"));


        /// <summary>
        ///   chineseModel
        /// </summary>
        public static ImageList learningTools_chineseModel
        {
            // Each read builds a new five-image list.
            get
            {
                // The images are scaled to the default 16x16 ImageSize unless it is changed first.
                ImageList il = new ImageList();
                // The indices are 0 (a) to 4 (zi) in array order. Reordering changes which image
                // each ImageIndex shows.
                il.Images.AddRange(new Image[] { learningTools_chineseModel_a, 
                                                 learningTools_chineseModel_aup, 
                                                 learningTools_chineseModel_bg_down, 
                                                 learningTools_chineseModel_bg_over, 
                                                 learningTools_chineseModel_zi
                    });
                // The caller owns and disposes the result.
                return il;
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static Bitmap learningTools_Drawtool_idb_ydf_line_arrow => FromFile(GetImagesPath("learningTools\\Drawtool\\idb_ydf_line_arrow.bmp"));

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static Bitmap learningTools_Drawtool_idb_ydf_line_style => FromFile(GetImagesPath("learningTools\\Drawtool\\idb_ydf_line_style.bmp"));

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static Bitmap learningTools_Drawtool_绘图工具_01 => FromFile(GetImagesPath("learningTools\\Drawtool\\绘图工具_01.bmp"));


    }
}
#pragma warning restore 1591
