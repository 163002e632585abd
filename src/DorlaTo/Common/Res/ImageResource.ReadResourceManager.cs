/*
 * Supplies the reading-screen artwork as static properties of the partial ImageResource class.
 * Each Bitmap getter passes one fixed relative path under the read folder to GetImagesPath and
 * hands the result to FromFile. Each ImageList getter reads a group of those Bitmap properties and
 * packs them into a new list. Nothing is cached in these members, so every read repeats the path
 * lookup and the load. Within a list, an image's index is its position in the array literal, so
 * inserting, removing or reordering an entry shifts the index of every image after it.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
namespace DorlaTo.Common.Res
{
	public partial class ImageResource
	{
		#region reference
		/// <summary>
		/// Every Bitmap property in this region and the ones below has the same shape. It is a
		/// read-only static getter with no backing field, and its value comes straight from
		/// FromFile for one hard-coded path.
		/// </summary>
		public static Bitmap read_reference_back_down
		{
			// The getter body runs on every access. Two reads of the same property make two
			// separate FromFile calls, and whatever FromFile returns is passed to the caller
			// unchanged.
			get
			{
				// The doubled backslashes are C# string escapes, so the text given to
				// GetImagesPath is read\reference\back_down.png with single Windows separators.
				// Its return value is what FromFile loads.
				return ImageResource.FromFile(ImageResource.GetImagesPath("read\\reference\\back_down.png"));
			}
		}
		/// <summary>
		/// Hover variant of the back image. In read_reference it sits at index 1, between back_down
		/// at 0 and back_up at 2.
		/// </summary>
		public static Bitmap read_reference_back_over
		{
			get
			{
				// The file name repeats the last part of the property name. The path and the
				// property must be renamed together, or the property will load a different file
				// than its name suggests.
				return ImageResource.FromFile(ImageResource.GetImagesPath("read\\reference\\back_over.png"));
			}
		}
		public static Bitmap read_reference_back_up
		{
			get
			{
				return ImageResource.FromFile(ImageResource.GetImagesPath("read\\reference\\back_up.png"));
			}
		}
		/// <summary>
		/// First of the crop triple, which is why it lands at index 3 in read_reference: the three
		/// back images take indexes 0 to 2.
		/// </summary>
		public static Bitmap read_reference_crop_down
		{
			get
			{
				return ImageResource.FromFile(ImageResource.GetImagesPath("read\\reference\\crop_down.png"));
			}
		}
		public static Bitmap read_reference_crop_over
		{
			get
			{
				return ImageResource.FromFile(ImageResource.GetImagesPath("read\\reference\\crop_over.png"));
			}
		}
		/// <summary>
		/// Closes the crop group at index 5 of read_reference. The order within every triple is
		/// down, over, up.
		/// </summary>
		public static Bitmap read_reference_crop_up
		{
			get
			{
				return ImageResource.FromFile(ImageResource.GetImagesPath("read\\reference\\crop_up.png"));
			}
		}
		/// <summary>
		/// The daochu images occupy indexes 6 to 8 of read_reference: daochu_down is 6, daochu_over
		/// is 7 and daochu_up is 8.
		/// </summary>
		public static Bitmap read_reference_daochu_down
		{
			get
			{
				return ImageResource.FromFile(ImageResource.GetImagesPath("read\\reference\\daochu_down.png"));
			}
		}
		public static Bitmap read_reference_daochu_over
		{
			get
			{
				return ImageResource.FromFile(ImageResource.GetImagesPath("read\\reference\\daochu_over.png"));
			}
		}
		public static Bitmap read_reference_daochu_up
		{
			get
			{
				return ImageResource.FromFile(ImageResource.GetImagesPath("read\\reference\\daochu_up.png"));
			}
		}
		/// <summary>
		/// The select triple is last in read_reference, at indexes 9 to 11. A new entry appended
		/// after select_up would get index 12.
		/// </summary>
		public static Bitmap read_reference_select_down
		{
			get
			{
				return ImageResource.FromFile(ImageResource.GetImagesPath("read\\reference\\select_down.png"));
			}
		}
		public static Bitmap read_reference_select_over
		{
			get
			{
				return ImageResource.FromFile(ImageResource.GetImagesPath("read\\reference\\select_over.png"));
			}
		}
		/// <summary>
		/// Highest index in read_reference (11). Any code reading that list by number cannot go
		/// past this value unless the array grows.
		/// </summary>
		public static Bitmap read_reference_select_up
		{
			get
			{
				return ImageResource.FromFile(ImageResource.GetImagesPath("read\\reference\\select_up.png"));
			}
		}


		/// <summary>
		/// Builds a new list of twelve images each time it is read. The images come in four
		/// down/over/up triples: back at 0–2, crop at 3–5, daochu at 6–8 and select at 9–11. Two
		/// reads produce two independent lists, each holding the results of its own twelve FromFile
		/// calls.
		/// </summary>
		public static ImageList read_reference
		{
			get
			{
				// No ImageSize or ColorDepth is set, so the WinForms defaults apply, including an
				// image size of 16 by 16 pixels. Bitmaps of another size are scaled to that size
				// when the list renders them. ImageList is a Component, and the caller holds the
				// only reference to this one.
				ImageList i = new ImageList();
				// The whole array is built before AddRange runs, reading each Bitmap property in
				// order. If any of those getters throws, nothing is added and the exception leaves
				// this getter. The images are added without keys, so they can be found only by
				// index.
				i.Images.AddRange(new Image[] { read_reference_back_down,
											read_reference_back_over,
											read_reference_back_up,
											read_reference_crop_down,
											read_reference_crop_over,
											read_reference_crop_up,
											read_reference_daochu_down,
											read_reference_daochu_over,
											read_reference_daochu_up,
											read_reference_select_down,
											read_reference_select_over,
											read_reference_select_up
											});
				// At this point the list holds exactly the twelve array elements, in array order.
				return i;
			}
		}

		#endregion


		#region readtoolbar
		/// <summary>
		/// Gathers the reading-toolbar bitmaps, each of which is another static Bitmap property of
		/// ImageResource. The same rule holds here: index equals position in the array. For
		/// example, adopt_over is index 0, adopt_up 1, answer 2 and arearubber_disable 3. Because
		/// the list is long, one insertion near the top renumbers almost every later image.
		/// </summary>
		public static ImageList read_readtoolbar
		{
			// Like the other list getters, this runs on every access. Each read evaluates every
			// Bitmap property named in the array, so each read costs one load per entry.
			get
			{
				// A fresh ImageList with default settings, including the 16 by 16 image size. Any
				// toolbar bitmap of a different size is scaled to that size when drawn from this
				// list.
				ImageList i = new ImageList();
				// Most toolbar images come as state variants kept next to each other, such as
				// disable, down, over, selected and up. Some groups have only some of these
				// states, and single images such as line, goshelf or question sit between them.
				// Counting positions in this literal is the only way to get an image's index.
				i.Images.AddRange(new Image[] { read_readtoolbar_adopt_over,
											read_readtoolbar_adopt_up,
											read_readtoolbar_answer,
											read_readtoolbar_arearubber_disable,
											read_readtoolbar_arearubber_down,
											read_readtoolbar_arearubber_over,
											read_readtoolbar_arearubber_selected,
											read_readtoolbar_arearubber_up,
											read_readtoolbar_backreader_down,
											read_readtoolbar_backreader_over,
											read_readtoolbar_backreader_up,
											read_readtoolbar_back_down,
											read_readtoolbar_back_over,
											read_readtoolbar_back_up,
											read_readtoolbar_black_1,
											read_readtoolbar_black_2,
											read_readtoolbar_blue_1,
											read_readtoolbar_blue_2,
											read_readtoolbar_bookmark_disable,
											read_readtoolbar_bookmark_down,
											read_readtoolbar_bookmark_over,
											read_readtoolbar_bookmark_up,
											read_readtoolbar_bookshelf_disable,
											read_readtoolbar_bookshelf_down,
											read_readtoolbar_bookshelf_over,
											read_readtoolbar_bookshelf_up,
											read_readtoolbar_Button_Submit_down,
											read_readtoolbar_Button_Submit_over,
											read_readtoolbar_Button_Submit_up,
											read_readtoolbar_catalog_disable,
											read_readtoolbar_catalog_down,
											read_readtoolbar_catalog_over,
											read_readtoolbar_catalog_up,
											read_readtoolbar_citepage_down,
											read_readtoolbar_citepage_over,
											read_readtoolbar_citepage_up,
											read_readtoolbar_close_over,
											read_readtoolbar_close_up,
											read_readtoolbar_crash_down,
											read_readtoolbar_crash_normal,
											read_readtoolbar_delete_over,
											read_readtoolbar_delete_up,
											read_readtoolbar_doublepages_disable,
											read_readtoolbar_doublepages_down,
											read_readtoolbar_doublepages_over,
											read_readtoolbar_doublepages_up,
											read_readtoolbar_edit_over,
											read_readtoolbar_edit_up,
											read_readtoolbar_fullScreenoff,
											read_readtoolbar_fullScreenoff_down,
											read_readtoolbar_fullScreenoff_over,
											read_readtoolbar_fullScreenoff_up,
											read_readtoolbar_fullscreen_disable,
											read_readtoolbar_fullscreen_down,
											read_readtoolbar_fullscreen_over,
											read_readtoolbar_fullscreen_up,
											read_readtoolbar_goshelf,
											read_readtoolbar_green_1,
											read_readtoolbar_green_2,
											read_readtoolbar_heightfit_disable,
											read_readtoolbar_heightfit_down,
											read_readtoolbar_heightfit_over,
											read_readtoolbar_heightfit_up,
											read_readtoolbar_left_turnpage_disable,
											read_readtoolbar_left_turnpage_down,
											read_readtoolbar_left_turnpage_over,
											read_readtoolbar_left_turnpage_up,
											read_readtoolbar_line,
											read_readtoolbar_markupback,
											read_readtoolbar_myanswer,
											read_readtoolbar_network_resource_disable,
											read_readtoolbar_network_resource_down,
											read_readtoolbar_network_resource_over,
											read_readtoolbar_network_resource_up,
											read_readtoolbar_note_disable,
											read_readtoolbar_note_down,
											read_readtoolbar_note_over,
											read_readtoolbar_note_up,
											read_readtoolbar_overbg,
											read_readtoolbar_pageback,
											read_readtoolbar_penborder1_over,
											read_readtoolbar_penborder1_selected,
											read_readtoolbar_penborder1_up,
											read_readtoolbar_penborder2_over,
											read_readtoolbar_penborder2_selected,
											read_readtoolbar_penborder2_up,
											read_readtoolbar_penborder3_over,
											read_readtoolbar_penborder3_selected,
											read_readtoolbar_penborder3_up,
											read_readtoolbar_penborder4_over,
											read_readtoolbar_penborder4_selected,
											read_readtoolbar_penborder4_up,
											read_readtoolbar_penborder5_over,
											read_readtoolbar_penborder5_selected,
											read_readtoolbar_penborder5_up,
											read_readtoolbar_pen_disable,
											read_readtoolbar_pen_down,
											read_readtoolbar_pen_over,
											read_readtoolbar_pen_selected,
											read_readtoolbar_pen_up,
											read_readtoolbar_pink_1,
											read_readtoolbar_pink_2,
											read_readtoolbar_purple_1,
											read_readtoolbar_purple_2,
											read_readtoolbar_QA_disable,
											read_readtoolbar_QA_down,
											read_readtoolbar_QA_over,
											read_readtoolbar_QA_up,
											read_readtoolbar_question,
											read_readtoolbar_record_disable,
											read_readtoolbar_record_down,
											read_readtoolbar_record_over,
											read_readtoolbar_record_up,
											read_readtoolbar_red_1,
											read_readtoolbar_red_2,
											read_readtoolbar_resource_disable,
											read_readtoolbar_resource_down,
											read_readtoolbar_resource_over,
											read_readtoolbar_resource_up,
											read_readtoolbar_right_turnpage_disable,
											read_readtoolbar_right_turnpage_down,
											read_readtoolbar_right_turnpage_over,
											read_readtoolbar_right_turnpage_up,
											read_readtoolbar_rubbertip,
											read_readtoolbar_rubber_disable,
											read_readtoolbar_rubber_down,
											read_readtoolbar_rubber_over,
											read_readtoolbar_rubber_selected,
											read_readtoolbar_rubber_up,
											read_readtoolbar_satisfaction,
											read_readtoolbar_screencut_background,
											read_readtoolbar_selectedbg,
											read_readtoolbar_selectedtextbg,
											read_readtoolbar_selecttext_disable,
											read_readtoolbar_selecttext_down,
											read_readtoolbar_selecttext_over,
											read_readtoolbar_selecttext_selected,
											read_readtoolbar_selecttext_up,
											read_readtoolbar_select_disable,
											read_readtoolbar_select_down,
											read_readtoolbar_select_over,
											read_readtoolbar_select_selected,
											read_readtoolbar_select_up,
											read_readtoolbar_show_hide_disable,
											read_readtoolbar_show_hide_down,
											read_readtoolbar_show_hide_over,
											read_readtoolbar_show_hide_up,
											read_readtoolbar_singlepage_disable,
											read_readtoolbar_singlepage_down,
											read_readtoolbar_singlepage_over,
											read_readtoolbar_singlepage_up,
											read_readtoolbar_snapshot_disable,
											read_readtoolbar_snapshot_down,
											read_readtoolbar_snapshot_over,
											read_readtoolbar_snapshot_selected,
											read_readtoolbar_snapshot_up,
											read_readtoolbar_tab_big_over,
											read_readtoolbar_tab_cate_overbg,
											read_readtoolbar_tab_cate_selectedbg,
											read_readtoolbar_tab_down,
											read_readtoolbar_tab_over,
											read_readtoolbar_tab_overbg,
											read_readtoolbar_tab_selected,
											read_readtoolbar_tab_selectedbg,
											read_readtoolbar_tab_up,
											read_readtoolbar_toolbarbg,
											read_readtoolbar_toolbar_left,
											read_readtoolbar_toolbar_line,
											read_readtoolbar_toolbar_middle,
											read_readtoolbar_toolbar_right,
											read_readtoolbar_white_1,
											read_readtoolbar_white_2,
											read_readtoolbar_widthfit_disable,
											read_readtoolbar_widthfit_down,
											read_readtoolbar_widthfit_over,
											read_readtoolbar_widthfit_up,
											read_readtoolbar_yellow_1,
											read_readtoolbar_yellow_2
			});
				// The list is returned as built. No keys or names are attached, so callers cannot
				// look up a toolbar image by its property name through this list.
				return i;
			}
		}

		#endregion
		#region resourcemanager-header
		/// <summary>
		/// Header images for the resource manager. Their paths go one folder deeper than the
		/// reference images: read\resourcemanager\header.
		/// </summary>
		public static Bitmap read_resourcemanager_header_close_over
		{
			get
			{
				// The close images have only over and up states. Unlike serch and setting, there
				// is no down image.
				return ImageResource.FromFile(ImageResource.GetImagesPath("read\\resourcemanager\\header\\close_over.png"));
			}
		}
		public static Bitmap read_resourcemanager_header_close_up
		{
			get
			{
				return ImageResource.FromFile(ImageResource.GetImagesPath("read\\resourcemanager\\header\\close_up.png"));
			}
		}
		/// <summary>
		/// The path spells serch, as the property name does. A file spelled search would not be
		/// found by this property.
		/// </summary>
		public static Bitmap read_resourcemanager_header_serch_down
		{
			get
			{
				return ImageResource.FromFile(ImageResource.GetImagesPath("read\\resourcemanager\\header\\serch_down.png"));
			}
		}
		public static Bitmap read_resourcemanager_header_serch_over
		{
			get
			{
				return ImageResource.FromFile(ImageResource.GetImagesPath("read\\resourcemanager\\header\\serch_over.png"));
			}
		}
		public static Bitmap read_resourcemanager_header_serch_up
		{
			get
			{
				return ImageResource.FromFile(ImageResource.GetImagesPath("read\\resourcemanager\\header\\serch_up.png"));
			}
		}
		/// <summary>
		/// The setting images form a down/over/up triple. In read_resourcemanager_header they sit
		/// at indexes 5, 6 and 7.
		/// </summary>
		public static Bitmap read_resourcemanager_header_setting_down
		{
			get
			{
				return ImageResource.FromFile(ImageResource.GetImagesPath("read\\resourcemanager\\header\\setting_down.png"));
			}
		}
		public static Bitmap read_resourcemanager_header_setting_over
		{
			get
			{
				return ImageResource.FromFile(ImageResource.GetImagesPath("read\\resourcemanager\\header\\setting_over.png"));
			}
		}
		public static Bitmap read_resourcemanager_header_setting_up
		{
			get
			{
				return ImageResource.FromFile(ImageResource.GetImagesPath("read\\resourcemanager\\header\\setting_up.png"));
			}
		}
		/// <summary>
		/// Each tab has only an over and a selected image, with no up or down. The three tabs
		/// follow one another at indexes 8–9, 10–11 and 12–13 of read_resourcemanager_header.
		/// </summary>
		public static Bitmap read_resourcemanager_header_tab1_over
		{
			get
			{
				return ImageResource.FromFile(ImageResource.GetImagesPath("read\\resourcemanager\\header\\tab1_over.png"));
			}
		}
		public static Bitmap read_resourcemanager_header_tab1_selected
		{
			get
			{
				return ImageResource.FromFile(ImageResource.GetImagesPath("read\\resourcemanager\\header\\tab1_selected.png"));
			}
		}
		public static Bitmap read_resourcemanager_header_tab2_over
		{
			get
			{
				return ImageResource.FromFile(ImageResource.GetImagesPath("read\\resourcemanager\\header\\tab2_over.png"));
			}
		}
		public static Bitmap read_resourcemanager_header_tab2_selected
		{
			get
			{
				return ImageResource.FromFile(ImageResource.GetImagesPath("read\\resourcemanager\\header\\tab2_selected.png"));
			}
		}
		public static Bitmap read_resourcemanager_header_tab3_over
		{
			get
			{
				return ImageResource.FromFile(ImageResource.GetImagesPath("read\\resourcemanager\\header\\tab3_over.png"));
			}
		}
		/// <summary>
		/// Last entry in the header list, at index 13.
		/// </summary>
		public static Bitmap read_resourcemanager_header_tab3_selected
		{
			get
			{
				return ImageResource.FromFile(ImageResource.GetImagesPath("read\\resourcemanager\\header\\tab3_selected.png"));
			}
		}


		/// <summary>
		/// Builds a new fourteen-image list: close_over 0, close_up 1, serch down/over/up 2–4,
		/// setting down/over/up 5–7, then the tab1, tab2 and tab3 over/selected pairs at 8–13. Each
		/// read repeats all fourteen loads.
		/// </summary>
		public static ImageList read_resourcemanager_header
		{
			get
			{
				// Default ImageList settings apply here too, so all header images are handled at
				// 16 by 16 pixels inside the list.
				ImageList i = new ImageList();
				// The trailing blank line inside the braces adds no element. The array has exactly
				// the fourteen named entries.
				i.Images.AddRange(new Image[] { read_resourcemanager_header_close_over,
											read_resourcemanager_header_close_up,
											read_resourcemanager_header_serch_down,
											read_resourcemanager_header_serch_over,
											read_resourcemanager_header_serch_up,
											read_resourcemanager_header_setting_down,
											read_resourcemanager_header_setting_over,
											read_resourcemanager_header_setting_up,
											read_resourcemanager_header_tab1_over,
											read_resourcemanager_header_tab1_selected,
											read_resourcemanager_header_tab2_over,
											read_resourcemanager_header_tab2_selected,
											read_resourcemanager_header_tab3_over,
											read_resourcemanager_header_tab3_selected
											
											});
				// The caller receives a list that nothing else references and is responsible for
				// it from here on.
				return i;
			}
		}

		#endregion


		#region synchoroniztion
		/// <summary>
		/// The synchronization region exposes its two bitmaps only as individual properties. No
		/// ImageList gathers them in this file, so callers read them one at a time.
		/// </summary>
		public static Bitmap read_synchoroniztion_syn_button_down
		{
			get
			{
				// The folder name in the path is spelled synchoroniztion, matching the region and
				// property names.
				return ImageResource.FromFile(ImageResource.GetImagesPath("read\\synchoroniztion\\syn_button_down.png"));
			}
		}
		/// <summary>
		/// Over state of the same button. Only down and over exist for it here, with no up image.
		/// </summary>
		public static Bitmap read_synchoroniztion_syn_button_over
		{
			get
			{
				return ImageResource.FromFile(ImageResource.GetImagesPath("read\\synchoroniztion\\syn_button_over.png"));
			}
		}
		#endregion

		#region resourcemanager-localManager
		/// <summary>
		/// The local-manager images live under read\resourcemanager\localManager. The folder name
		/// is mixed case, exactly as written in the string.
		/// </summary>
		public static Bitmap read_resourcemanager_localManager_edit_down
		{
			get
			{
				// First of the edit triple, at index 0 of read_resourcemanager_localManager.
				return ImageResource.FromFile(ImageResource.GetImagesPath("read\\resourcemanager\\localManager\\edit_down.png"));
			}
		}
		public static Bitmap read_resourcemanager_localManager_edit_over
		{
			get
			{
				return ImageResource.FromFile(ImageResource.GetImagesPath("read\\resourcemanager\\localManager\\edit_over.png"));
			}
		}
		public static Bitmap read_resourcemanager_localManager_edit_up
		{
			get
			{
				return ImageResource.FromFile(ImageResource.GetImagesPath("read\\resourcemanager\\localManager\\edit_up.png"));
			}
		}
		/// <summary>
		/// A single image with no state variants. It takes the last slot, index 3, in
		/// read_resourcemanager_localManager.
		/// </summary>
		public static Bitmap read_resourcemanager_localManager_localres_no
		{
			get
			{
				return ImageResource.FromFile(ImageResource.GetImagesPath("read\\resourcemanager\\localManager\\localres_no.png"));
			}
		}


		/// <summary>
		/// Builds a new four-image list: edit_down 0, edit_over 1, edit_up 2 and localres_no 3.
		/// </summary>
		public static ImageList read_resourcemanager_localManager
		{
			get
			{
				// Created fresh on every read with default ImageList settings.
				ImageList i = new ImageList();
				// As in the other lists, the trailing blank line adds nothing. Only the four named
				// bitmaps are loaded, in the order written.
				i.Images.AddRange(new Image[] { read_resourcemanager_localManager_edit_down,
											read_resourcemanager_localManager_edit_over,
											read_resourcemanager_localManager_edit_up,
											read_resourcemanager_localManager_localres_no
											
											});
				// Returns the list. Its count is always 4 unless an element getter threw first, in
				// which case nothing is returned.
				return i;
			}
		}

		#endregion


		#region SmallTool
		/// <summary>
		/// Small-tool images come from read\SmallTool. This one opens read_SmallTool at index 0 and
		/// has no state variants.
		/// </summary>
		public static Bitmap read_SmallTool_buble_bg
		{
			get
			{
				return ImageResource.FromFile(ImageResource.GetImagesPath("read\\SmallTool\\buble_bg.png"));
			}
		}
		/// <summary>
		/// The download images take indexes 1 to 4 in read_SmallTool, in the order down, over,
		/// seleted, up.
		/// </summary>
		public static Bitmap read_SmallTool_download_down
		{
			get
			{
				return ImageResource.FromFile(ImageResource.GetImagesPath("read\\SmallTool\\download_down.png"));
			}
		}
		public static Bitmap read_SmallTool_download_over
		{
			get
			{
				return ImageResource.FromFile(ImageResource.GetImagesPath("read\\SmallTool\\download_over.png"));
			}
		}
		/// <summary>
		/// This path spells seleted, matching the property name. The light, protractor, ruler,
		/// screen and triangle groups use selected instead. Each file on disk must match the
		/// spelling written in its own string.
		/// </summary>
		public static Bitmap read_SmallTool_download_seleted
		{
			get
			{
				return ImageResource.FromFile(ImageResource.GetImagesPath("read\\SmallTool\\download_seleted.png"));
			}
		}
		public static Bitmap read_SmallTool_download_up
		{
			get
			{
				return ImageResource.FromFile(ImageResource.GetImagesPath("read\\SmallTool\\download_up.png"));
			}
		}
		/// <summary>
		/// The light images take indexes 5 to 8 in read_SmallTool. Their order is down, over,
		/// selected, up, the same as the other four-state tool groups.
		/// </summary>
		public static Bitmap read_SmallTool_light_down
		{
			get
			{
				return ImageResource.FromFile(ImageResource.GetImagesPath("read\\SmallTool\\light_down.png"));
			}
		}
		public static Bitmap read_SmallTool_light_over
		{
			get
			{
				return ImageResource.FromFile(ImageResource.GetImagesPath("read\\SmallTool\\light_over.png"));
			}
		}
		public static Bitmap read_SmallTool_light_selected
		{
			get
			{
				return ImageResource.FromFile(ImageResource.GetImagesPath("read\\SmallTool\\light_selected.png"));
			}
		}
		public static Bitmap read_SmallTool_light_up
		{
			get
			{
				return ImageResource.FromFile(ImageResource.GetImagesPath("read\\SmallTool\\light_up.png"));
			}
		}
		/// <summary>
		/// The protractor images follow at indexes 9 to 12, and the ruler images at 13 to 16.
		/// </summary>
		public static Bitmap read_SmallTool_protractor_down
		{
			get
			{
				return ImageResource.FromFile(ImageResource.GetImagesPath("read\\SmallTool\\protractor_down.png"));
			}
		}
		public static Bitmap read_SmallTool_protractor_over
		{
			get
			{
				return ImageResource.FromFile(ImageResource.GetImagesPath("read\\SmallTool\\protractor_over.png"));
			}
		}
		public static Bitmap read_SmallTool_protractor_selected
		{
			get
			{
				return ImageResource.FromFile(ImageResource.GetImagesPath("read\\SmallTool\\protractor_selected.png"));
			}
		}
		public static Bitmap read_SmallTool_protractor_up
		{
			get
			{
				return ImageResource.FromFile(ImageResource.GetImagesPath("read\\SmallTool\\protractor_up.png"));
			}
		}
		public static Bitmap read_SmallTool_ruler_down
		{
			get
			{
				return ImageResource.FromFile(ImageResource.GetImagesPath("read\\SmallTool\\ruler_down.png"));
			}
		}
		public static Bitmap read_SmallTool_ruler_over
		{
			get
			{
				return ImageResource.FromFile(ImageResource.GetImagesPath("read\\SmallTool\\ruler_over.png"));
			}
		}
		public static Bitmap read_SmallTool_ruler_selected
		{
			get
			{
				return ImageResource.FromFile(ImageResource.GetImagesPath("read\\SmallTool\\ruler_selected.png"));
			}
		}
		public static Bitmap read_SmallTool_ruler_up
		{
			get
			{
				return ImageResource.FromFile(ImageResource.GetImagesPath("read\\SmallTool\\ruler_up.png"));
			}
		}
		/// <summary>
		/// The screen group fills indexes 17 to 20 of read_SmallTool.
		/// </summary>
		public static Bitmap read_SmallTool_screen_down
		{
			get
			{
				return ImageResource.FromFile(ImageResource.GetImagesPath("read\\SmallTool\\screen_down.png"));
			}
		}
		public static Bitmap read_SmallTool_screen_over
		{
			get
			{
				return ImageResource.FromFile(ImageResource.GetImagesPath("read\\SmallTool\\screen_over.png"));
			}
		}
		public static Bitmap read_SmallTool_screen_selected
		{
			get
			{
				return ImageResource.FromFile(ImageResource.GetImagesPath("read\\SmallTool\\screen_selected.png"));
			}
		}
		public static Bitmap read_SmallTool_screen_up
		{
			get
			{
				return ImageResource.FromFile(ImageResource.GetImagesPath("read\\SmallTool\\screen_up.png"));
			}
		}
		/// <summary>
		/// A single image between the screen and tool groups, at index 21 of read_SmallTool.
		/// </summary>
		public static Bitmap read_SmallTool_showtoolbar
		{
			get
			{
				return ImageResource.FromFile(ImageResource.GetImagesPath("read\\SmallTool\\showtoolbar.png"));
			}
		}
		/// <summary>
		/// The tool group takes indexes 22 to 25. Like download, its selected state is spelled
		/// seleted in both the property and the path.
		/// </summary>
		public static Bitmap read_SmallTool_tool_down
		{
			get
			{
				return ImageResource.FromFile(ImageResource.GetImagesPath("read\\SmallTool\\tool_down.png"));
			}
		}
		public static Bitmap read_SmallTool_tool_over
		{
			get
			{
				return ImageResource.FromFile(ImageResource.GetImagesPath("read\\SmallTool\\tool_over.png"));
			}
		}
		public static Bitmap read_SmallTool_tool_seleted
		{
			get
			{
				return ImageResource.FromFile(ImageResource.GetImagesPath("read\\SmallTool\\tool_seleted.png"));
			}
		}
		public static Bitmap read_SmallTool_tool_up
		{
			get
			{
				return ImageResource.FromFile(ImageResource.GetImagesPath("read\\SmallTool\\tool_up.png"));
			}
		}
		/// <summary>
		/// The triangle images follow at indexes 26 to 29.
		/// </summary>
		public static Bitmap read_SmallTool_triangle_down
		{
			get
			{
				return ImageResource.FromFile(ImageResource.GetImagesPath("read\\SmallTool\\triangle_down.png"));
			}
		}
		public static Bitmap read_SmallTool_triangle_over
		{
			get
			{
				return ImageResource.FromFile(ImageResource.GetImagesPath("read\\SmallTool\\triangle_over.png"));
			}
		}
		public static Bitmap read_SmallTool_triangle_selected
		{
			get
			{
				return ImageResource.FromFile(ImageResource.GetImagesPath("read\\SmallTool\\triangle_selected.png"));
			}
		}
		public static Bitmap read_SmallTool_triangle_up
		{
			get
			{
				return ImageResource.FromFile(ImageResource.GetImagesPath("read\\SmallTool\\triangle_up.png"));
			}
		}
		/// <summary>
		/// The zoomin images take indexes 30 to 33, and the zoomout images 34 to 37. Both use the
		/// seleted spelling.
		/// </summary>
		public static Bitmap read_SmallTool_zoomin_down
		{
			get
			{
				return ImageResource.FromFile(ImageResource.GetImagesPath("read\\SmallTool\\zoomin_down.png"));
			}
		}
		public static Bitmap read_SmallTool_zoomin_over
		{
			get
			{
				return ImageResource.FromFile(ImageResource.GetImagesPath("read\\SmallTool\\zoomin_over.png"));
			}
		}
		public static Bitmap read_SmallTool_zoomin_seleted
		{
			get
			{
				return ImageResource.FromFile(ImageResource.GetImagesPath("read\\SmallTool\\zoomin_seleted.png"));
			}
		}
		public static Bitmap read_SmallTool_zoomin_up
		{
			get
			{
				return ImageResource.FromFile(ImageResource.GetImagesPath("read\\SmallTool\\zoomin_up.png"));
			}
		}
		public static Bitmap read_SmallTool_zoomout_down
		{
			get
			{
				return ImageResource.FromFile(ImageResource.GetImagesPath("read\\SmallTool\\zoomout_down.png"));
			}
		}
		public static Bitmap read_SmallTool_zoomout_over
		{
			get
			{
				return ImageResource.FromFile(ImageResource.GetImagesPath("read\\SmallTool\\zoomout_over.png"));
			}
		}
		public static Bitmap read_SmallTool_zoomout_seleted
		{
			get
			{
				return ImageResource.FromFile(ImageResource.GetImagesPath("read\\SmallTool\\zoomout_seleted.png"));
			}
		}
		public static Bitmap read_SmallTool_zoomout_up
		{
			get
			{
				return ImageResource.FromFile(ImageResource.GetImagesPath("read\\SmallTool\\zoomout_up.png"));
			}
		}
		/// <summary>
		/// A single image closing read_SmallTool at index 38, the highest index in that list.
		/// </summary>
		public static Bitmap read_SmallTool_zoomwinmax
		{
			get
			{
				return ImageResource.FromFile(ImageResource.GetImagesPath("read\\SmallTool\\zoomwinmax.png"));
			}
		}


		/// <summary>
		/// Builds a new list of thirty-nine images: buble_bg, eleven four-state groups of which
		/// nine have four images (36 in all), plus showtoolbar and zoomwinmax. That gives 1 + 36 +
		/// 1 + 1 = 39, at indexes 0 to 38.
		/// </summary>
		public static ImageList read_SmallTool
		{
			get
			{
				// Each read creates another ImageList with default settings, so the small-tool
				// images are scaled to 16 by 16 pixels inside it.
				ImageList i = new ImageList();
				// Thirty-nine Bitmap getters run here before anything is added. A failure in any
				// one of them aborts the whole list.
				i.Images.AddRange(new Image[] { read_SmallTool_buble_bg,
											read_SmallTool_download_down,
											read_SmallTool_download_over,
											read_SmallTool_download_seleted,
											read_SmallTool_download_up,
											read_SmallTool_light_down,
											read_SmallTool_light_over,
											read_SmallTool_light_selected,
											read_SmallTool_light_up,
											read_SmallTool_protractor_down,
											read_SmallTool_protractor_over,
											read_SmallTool_protractor_selected,
											read_SmallTool_protractor_up,
											read_SmallTool_ruler_down,
											read_SmallTool_ruler_over,
											read_SmallTool_ruler_selected,
											read_SmallTool_ruler_up,
											read_SmallTool_screen_down,
											read_SmallTool_screen_over,
											read_SmallTool_screen_selected,
											read_SmallTool_screen_up,
											read_SmallTool_showtoolbar,
											read_SmallTool_tool_down,
											read_SmallTool_tool_over,
											read_SmallTool_tool_seleted,
											read_SmallTool_tool_up,
											read_SmallTool_triangle_down,
											read_SmallTool_triangle_over,
											read_SmallTool_triangle_selected,
											read_SmallTool_triangle_up,
											read_SmallTool_zoomin_down,
											read_SmallTool_zoomin_over,
											read_SmallTool_zoomin_seleted,
											read_SmallTool_zoomin_up,
											read_SmallTool_zoomout_down,
											read_SmallTool_zoomout_over,
											read_SmallTool_zoomout_seleted,
											read_SmallTool_zoomout_up,
											read_SmallTool_zoomwinmax
											});
				// The caller becomes the holder of this list and of the images it stores.
				return i;
			}
		}

		#endregion

		#region resourcemanager-bottombar
		/// <summary>
		/// Bottom-bar images under read\resourcemanager\bottombar. Every name in this region comes
		/// in a down/over/up triple.
		/// </summary>
		public static Bitmap read_resourcemanager_bottombar_daochu_down
		{
			get
			{
				// This daochu triple is separate from the reference one. It loads from the
				// bottombar folder and is indexed only within read_resourcemanager_bottombar, at
				// 0–2.
				return ImageResource.FromFile(ImageResource.GetImagesPath("read\\resourcemanager\\bottombar\\daochu_down.png"));
			}
		}
		public static Bitmap read_resourcemanager_bottombar_daochu_over
		{
			get
			{
				return ImageResource.FromFile(ImageResource.GetImagesPath("read\\resourcemanager\\bottombar\\daochu_over.png"));
			}
		}
		public static Bitmap read_resourcemanager_bottombar_daochu_up
		{
			get
			{
				return ImageResource.FromFile(ImageResource.GetImagesPath("read\\resourcemanager\\bottombar\\daochu_up.png"));
			}
		}
		/// <summary>
		/// The daoru triple takes indexes 3 to 5 in read_resourcemanager_bottombar.
		/// </summary>
		public static Bitmap read_resourcemanager_bottombar_daoru_down
		{
			get
			{
				return ImageResource.FromFile(ImageResource.GetImagesPath("read\\resourcemanager\\bottombar\\daoru_down.png"));
			}
		}
		public static Bitmap read_resourcemanager_bottombar_daoru_over
		{
			get
			{
				return ImageResource.FromFile(ImageResource.GetImagesPath("read\\resourcemanager\\bottombar\\daoru_over.png"));
			}
		}
		public static Bitmap read_resourcemanager_bottombar_daoru_up
		{
			get
			{
				return ImageResource.FromFile(ImageResource.GetImagesPath("read\\resourcemanager\\bottombar\\daoru_up.png"));
			}
		}
		/// <summary>
		/// The delete triple takes indexes 6 to 8.
		/// </summary>
		public static Bitmap read_resourcemanager_bottombar_delete_down
		{
			get
			{
				return ImageResource.FromFile(ImageResource.GetImagesPath("read\\resourcemanager\\bottombar\\delete_down.png"));
			}
		}
		public static Bitmap read_resourcemanager_bottombar_delete_over
		{
			get
			{
				return ImageResource.FromFile(ImageResource.GetImagesPath("read\\resourcemanager\\bottombar\\delete_over.png"));
			}
		}
		public static Bitmap read_resourcemanager_bottombar_delete_up
		{
			get
			{
				return ImageResource.FromFile(ImageResource.GetImagesPath("read\\resourcemanager\\bottombar\\delete_up.png"));
			}
		}
		/// <summary>
		/// The tongbu triple takes indexes 9 to 11.
		/// </summary>
		public static Bitmap read_resourcemanager_bottombar_tongbu_down
		{
			get
			{
				return ImageResource.FromFile(ImageResource.GetImagesPath("read\\resourcemanager\\bottombar\\tongbu_down.png"));
			}
		}
		public static Bitmap read_resourcemanager_bottombar_tongbu_over
		{
			get
			{
				return ImageResource.FromFile(ImageResource.GetImagesPath("read\\resourcemanager\\bottombar\\tongbu_over.png"));
			}
		}
		public static Bitmap read_resourcemanager_bottombar_tongbu_up
		{
			get
			{
				return ImageResource.FromFile(ImageResource.GetImagesPath("read\\resourcemanager\\bottombar\\tongbu_up.png"));
			}
		}
		/// <summary>
		/// The upload triple is last, at indexes 12 to 14.
		/// </summary>
		public static Bitmap read_resourcemanager_bottombar_upload_down
		{
			get
			{
				return ImageResource.FromFile(ImageResource.GetImagesPath("read\\resourcemanager\\bottombar\\upload_down.png"));
			}
		}
		public static Bitmap read_resourcemanager_bottombar_upload_over
		{
			get
			{
				return ImageResource.FromFile(ImageResource.GetImagesPath("read\\resourcemanager\\bottombar\\upload_over.png"));
			}
		}
		public static Bitmap read_resourcemanager_bottombar_upload_up
		{
			get
			{
				return ImageResource.FromFile(ImageResource.GetImagesPath("read\\resourcemanager\\bottombar\\upload_up.png"));
			}
		}


		/// <summary>
		/// Builds a new fifteen-image list of five down/over/up triples. For action number n,
		/// counting from 0 in the order daochu, daoru, delete, tongbu, upload, the down image is at
		/// 3n, over at 3n+1 and up at 3n+2. For example, tongbu (n = 3) gives indexes 9, 10 and 11.
		/// </summary>
		public static ImageList read_resourcemanager_bottombar
		{
			get
			{
				// A fresh ImageList per read with default settings.
				ImageList i = new ImageList();
				// The 3n rule holds only while every action keeps exactly three entries in
				// down/over/up order. Adding a fourth state to one action would break it for all
				// later actions.
				i.Images.AddRange(new Image[] { read_resourcemanager_bottombar_daochu_down,
											read_resourcemanager_bottombar_daochu_over,
											read_resourcemanager_bottombar_daochu_up,
											read_resourcemanager_bottombar_daoru_down,
											read_resourcemanager_bottombar_daoru_over,
											read_resourcemanager_bottombar_daoru_up,
											read_resourcemanager_bottombar_delete_down,
											read_resourcemanager_bottombar_delete_over,
											read_resourcemanager_bottombar_delete_up,
											read_resourcemanager_bottombar_tongbu_down,
											read_resourcemanager_bottombar_tongbu_over,
											read_resourcemanager_bottombar_tongbu_up,
											read_resourcemanager_bottombar_upload_down,
											read_resourcemanager_bottombar_upload_over,
											read_resourcemanager_bottombar_upload_up
											
											});
				// Returns the fifteen images in triple order.
				return i;
			}
		}

		#endregion


		#region resourcemanager-pageControl
		/// <summary>
		/// Paging images use the spellings disabel and enabel, both in the property names and in
		/// the file paths.
		/// </summary>
		public static Bitmap read_resourcemanager_pageControl_pagenext_disabel
		{
			get
			{
				// Index 0 of read_resourcemanager_pageControl.
				return ImageResource.FromFile(ImageResource.GetImagesPath("read\\resourcemanager\\pageControl\\pagenext_disabel.png"));
			}
		}
		public static Bitmap read_resourcemanager_pageControl_pagenext_enabel
		{
			get
			{
				return ImageResource.FromFile(ImageResource.GetImagesPath("read\\resourcemanager\\pageControl\\pagenext_enabel.png"));
			}
		}
		public static Bitmap read_resourcemanager_pageControl_pagepre_disabel
		{
			get
			{
				return ImageResource.FromFile(ImageResource.GetImagesPath("read\\resourcemanager\\pageControl\\pagepre_disabel.png"));
			}
		}
		/// <summary>
		/// The enabled previous-page image, at index 3 of read_resourcemanager_pageControl.
		/// </summary>
		public static Bitmap read_resourcemanager_pageControl_pagepre_enabel
		{
			get
			{
				return ImageResource.FromFile(ImageResource.GetImagesPath("read\\resourcemanager\\pageControl\\pagepre_enabel.png"));
			}
		}
		/// <summary>
		/// The only image in this group without an enable/disable pair. It sits last, at index 4.
		/// </summary>
		public static Bitmap read_resourcemanager_pageControl_page_selected
		{
			get
			{
				return ImageResource.FromFile(ImageResource.GetImagesPath("read\\resourcemanager\\pageControl\\page_selected.png"));
			}
		}


		/// <summary>
		/// Builds a new five-image list: pagenext_disabel 0, pagenext_enabel 1, pagepre_disabel 2,
		/// pagepre_enabel 3 and page_selected 4.
		/// </summary>
		public static ImageList read_resourcemanager_pageControl
		{
			get
			{
				// Default ImageList settings apply, as in the other list getters.
				ImageList i = new ImageList();
				// The trailing blank line inside the braces adds no element. The list count is 5.
				i.Images.AddRange(new Image[] { read_resourcemanager_pageControl_pagenext_disabel,
											read_resourcemanager_pageControl_pagenext_enabel,
											read_resourcemanager_pageControl_pagepre_disabel,
											read_resourcemanager_pageControl_pagepre_enabel,
											read_resourcemanager_pageControl_page_selected
											
											});
				// Returns the list to the caller, which now holds the only reference to it.
				return i;
			}
		}

		#endregion

		#region resourcemanager-netManager
		/// <summary>
		/// Network-manager images under read\resourcemanager\netManager. None of them have state
		/// variants, so each name appears once.
		/// </summary>
		public static Bitmap read_resourcemanager_netManager_closeBtn
		{
			get
			{
				return ImageResource.FromFile(ImageResource.GetImagesPath("read\\resourcemanager\\netManager\\closeBtn.png"));
			}
		}
		/// <summary>
		/// Index 1 of read_resourcemanager_netManager.
		/// </summary>
		public static Bitmap read_resourcemanager_netManager_error
		{
			get
			{
				return ImageResource.FromFile(ImageResource.GetImagesPath("read\\resourcemanager\\netManager\\error.png"));
			}
		}
		public static Bitmap read_resourcemanager_netManager_netres_no
		{
			get
			{
				return ImageResource.FromFile(ImageResource.GetImagesPath("read\\resourcemanager\\netManager\\netres_no.png"));
			}
		}
		public static Bitmap read_resourcemanager_netManager_preview
		{
			get
			{
				return ImageResource.FromFile(ImageResource.GetImagesPath("read\\resourcemanager\\netManager\\preview.png"));
			}
		}
		/// <summary>
		/// The only path in this file that names a .gif rather than a .png file. Whatever FromFile
		/// makes of it is returned as a Bitmap, and it becomes index 4 of
		/// read_resourcemanager_netManager.
		/// </summary>
		public static Bitmap read_resourcemanager_netManager_process
		{
			get
			{
				return ImageResource.FromFile(ImageResource.GetImagesPath("read\\resourcemanager\\netManager\\process.gif"));
			}
		}
		public static Bitmap read_resourcemanager_netManager_ressearch_no
		{
			get
			{
				return ImageResource.FromFile(ImageResource.GetImagesPath("read\\resourcemanager\\netManager\\ressearch_no.png"));
			}
		}
		/// <summary>
		/// Index 6 of read_resourcemanager_netManager, after ressearch_no at 5.
		/// </summary>
		public static Bitmap read_resourcemanager_netManager_unpreview
		{
			get
			{
				return ImageResource.FromFile(ImageResource.GetImagesPath("read\\resourcemanager\\netManager\\unpreview.png"));
			}
		}
		/// <summary>
		/// Last image of the network group, at index 7.
		/// </summary>
		public static Bitmap read_resourcemanager_netManager_useBtn
		{
			get
			{
				return ImageResource.FromFile(ImageResource.GetImagesPath("read\\resourcemanager\\netManager\\useBtn.png"));
			}
		}


		/// <summary>
		/// Builds a new eight-image list: closeBtn 0, error 1, netres_no 2, preview 3, process 4,
		/// ressearch_no 5, unpreview 6 and useBtn 7.
		/// </summary>
		public static ImageList read_resourcemanager_netManager
		{
			get
			{
				// Created anew on every read with default ImageList settings, including the 16 by
				// 16 image size.
				ImageList i = new ImageList();
				// The process image enters the list like any other element. The ImageList stores
				// it at the list's image size alongside the PNG images.
				i.Images.AddRange(new Image[] { read_resourcemanager_netManager_closeBtn,
											read_resourcemanager_netManager_error,
											read_resourcemanager_netManager_netres_no,
											read_resourcemanager_netManager_preview,
											read_resourcemanager_netManager_process,
											read_resourcemanager_netManager_ressearch_no,
											read_resourcemanager_netManager_unpreview,
											read_resourcemanager_netManager_useBtn
											
											});
				// Returns the eight images in the order listed.
				return i;
			}
		}

		#endregion


		#region simulate
		/// <summary>
		/// Simulation images under read\simulate. This one becomes index 0 of read_simulate.
		/// </summary>
		public static Bitmap read_simulate_ChemicalEmulate
		{
			get
			{
				return ImageResource.FromFile(ImageResource.GetImagesPath("read\\simulate\\ChemicalEmulate.png"));
			}
		}
		/// <summary>
		/// Index 1 of read_simulate, the last of its two entries.
		/// </summary>
		public static Bitmap read_simulate_PhysicalEmulate
		{
			get
			{
				return ImageResource.FromFile(ImageResource.GetImagesPath("read\\simulate\\PhysicalEmulate.png"));
			}
		}


		/// <summary>
		/// Builds a new two-image list: ChemicalEmulate at 0 and PhysicalEmulate at 1.
		/// </summary>
		public static ImageList read_simulate
		{
			get
			{
				// A fresh ImageList per read with default settings.
				ImageList i = new ImageList();
				i.Images.AddRange(new Image[] { read_simulate_ChemicalEmulate,
											read_simulate_PhysicalEmulate
											
											});
				// Returns the two-image list.
				return i;
			}
		}

		#endregion

		#region resourcemanager

		/// <summary>
		/// Returns a new ImageList on every read, but its array literal is empty, so the list holds
		/// no images. Its Images.Count is 0, and any index lookup into it falls outside the
		/// collection.
		/// </summary>
		public static ImageList read_resourcemanager
		{
			get
			{
				// Created with default settings like every other list here.
				ImageList i = new ImageList();
				// AddRange receives an array with no elements, so no Bitmap getter runs and no
				// file is loaded for this property.
				i.Images.AddRange(new Image[] { 
											
											});
				// The returned list is empty, but it is still a new Component that the caller
				// holds.
				return i;
			}
		}

		#endregion
	}
}
