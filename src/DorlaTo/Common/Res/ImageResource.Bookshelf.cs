/*
 * Exposes image files as static properties of the partial ImageResource class: one Bitmap property
 * per file, and one ImageList property per folder. Each Bitmap getter passes a fixed relative path
 * to GetImagesPath and hands the result to FromFile. It does this on every read, and no field
 * keeps the result between reads. Each ImageList getter reads its folder's Bitmap properties in a
 * fixed order and packs them into a new list. The position of a property in that array is the
 * index callers use. The file holds no shared state; the only order that matters is each list's
 * array order.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace DorlaTo.Common.Res
{
	public partial class ImageResource
	{
		/// <summary>
		/// Property names follow the relative path: the folders joined by underscores, then the
		/// file name without its extension. So bookshelf\navigation\bookshelf_disable.png becomes
		/// bookshelf_navigation_bookshelf_disable. File names can hold underscores themselves, so a
		/// name cannot be split back into a path; read the string literal instead. A property for a
		/// new file should keep this pattern so the list getters stay easy to check against the
		/// folders.
		/// </summary>
		public static Bitmap bookshelf_navigation_bookshelf_disable
		{
			get { return ImageResource.FromFile(ImageResource.GetImagesPath(@"bookshelf\navigation\bookshelf_disable.png")); }
		}

		/// <summary>
		/// Each read of a property like this one calls GetImagesPath and FromFile again, and
		/// nothing here keeps the returned Bitmap. A control that uses the image many times should
		/// hold one result rather than read the property repeatedly.
		/// </summary>
		public static Bitmap bookshelf_navigation_bookshelf_down
		{
			get { return ImageResource.FromFile(ImageResource.GetImagesPath(@"bookshelf\navigation\bookshelf_down.png")); }
		}

		public static Bitmap bookshelf_navigation_bookshelf_over
		{
			get { return ImageResource.FromFile(ImageResource.GetImagesPath(@"bookshelf\navigation\bookshelf_over.png")); }
		}

		/// <summary>
		/// The disable, down, over and up suffixes keep that order in the bookshelf_navigation
		/// array, so the four bookshelf states land at indexes 4, 5, 6 and 7.
		/// </summary>
		public static Bitmap bookshelf_navigation_bookshelf_up
		{
			get { return ImageResource.FromFile(ImageResource.GetImagesPath(@"bookshelf\navigation\bookshelf_up.png")); }
		}

		/// <summary>
		/// The coach set follows bookshelf with the same four states, so it takes indexes 8 to 11
		/// of bookshelf_navigation.
		/// </summary>
		public static Bitmap bookshelf_navigation_coach_disable
		{
			get { return ImageResource.FromFile(ImageResource.GetImagesPath(@"bookshelf\navigation\coach_disable.png")); }
		}

		public static Bitmap bookshelf_navigation_coach_down
		{
			get { return ImageResource.FromFile(ImageResource.GetImagesPath(@"bookshelf\navigation\coach_down.png")); }
		}

		public static Bitmap bookshelf_navigation_coach_over
		{
			get { return ImageResource.FromFile(ImageResource.GetImagesPath(@"bookshelf\navigation\coach_over.png")); }
		}

		public static Bitmap bookshelf_navigation_coach_up
		{
			get { return ImageResource.FromFile(ImageResource.GetImagesPath(@"bookshelf\navigation\coach_up.png")); }
		}

		/// <summary>
		/// LocalBook has only disable, over and up files, with no down file. It therefore takes
		/// three slots in bookshelf_navigation, indexes 12 to 14, instead of four. Every set after
		/// it starts one index earlier than a four-per-set layout would give.
		/// </summary>
		public static Bitmap bookshelf_navigation_LocalBook_disable
		{
			get { return ImageResource.FromFile(ImageResource.GetImagesPath(@"bookshelf\navigation\LocalBook_disable.png")); }
		}

		public static Bitmap bookshelf_navigation_LocalBook_over
		{
			get { return ImageResource.FromFile(ImageResource.GetImagesPath(@"bookshelf\navigation\LocalBook_over.png")); }
		}

		public static Bitmap bookshelf_navigation_LocalBook_up
		{
			get { return ImageResource.FromFile(ImageResource.GetImagesPath(@"bookshelf\navigation\LocalBook_up.png")); }
		}

		/// <summary>
		/// Because the LocalBook set has three images, the task images sit at indexes 15 to 18 of
		/// bookshelf_navigation, not 16 to 19.
		/// </summary>
		public static Bitmap bookshelf_navigation_task_disable
		{
			get { return ImageResource.FromFile(ImageResource.GetImagesPath(@"bookshelf\navigation\task_disable.png")); }
		}

		public static Bitmap bookshelf_navigation_task_down
		{
			get { return ImageResource.FromFile(ImageResource.GetImagesPath(@"bookshelf\navigation\task_down.png")); }
		}

		public static Bitmap bookshelf_navigation_task_over
		{
			get { return ImageResource.FromFile(ImageResource.GetImagesPath(@"bookshelf\navigation\task_over.png")); }
		}

		public static Bitmap bookshelf_navigation_task_up
		{
			get { return ImageResource.FromFile(ImageResource.GetImagesPath(@"bookshelf\navigation\task_up.png")); }
		}

		/// <summary>
		/// Builds an ImageList from the navigation images: four answer images first, then the
		/// bookshelf, coach, LocalBook and task sets, for 19 entries in all.
		/// </summary>
		public static ImageList bookshelf_navigation
		{
			get
			{
				// A new ImageList is made on every read, so two reads give two separate lists.
				// ImageList is IDisposable, and the caller that reads this property owns the
				// returned list. No ImageSize is set, so the list keeps the default of 16 by 16
				// pixels for its entries.
				ImageList list = new ImageList();
				// Array position becomes the image index: answer 0 to 3, bookshelf 4 to 7, coach 8
				// to 11, LocalBook 12 to 14, task 15 to 18. Inserting or removing an entry shifts
				// every later index, so code that picks images from this list by number must
				// change with it. Building the array reads every listed property, so each read of
				// bookshelf_navigation loads all 19 files.
				list.Images.AddRange(new Image[] { 
					ImageResource.bookshelf_navigation_answer_disable, ImageResource.bookshelf_navigation_answer_down, ImageResource.bookshelf_navigation_answer_over, ImageResource.bookshelf_navigation_answer_up,
					ImageResource.bookshelf_navigation_bookshelf_disable, ImageResource.bookshelf_navigation_bookshelf_down, ImageResource.bookshelf_navigation_bookshelf_over, ImageResource.bookshelf_navigation_bookshelf_up,
					ImageResource.bookshelf_navigation_coach_disable, ImageResource.bookshelf_navigation_coach_down, ImageResource.bookshelf_navigation_coach_over, ImageResource.bookshelf_navigation_coach_up,
					ImageResource.bookshelf_navigation_LocalBook_disable, ImageResource.bookshelf_navigation_LocalBook_over, ImageResource.bookshelf_navigation_LocalBook_up,
					ImageResource.bookshelf_navigation_task_disable, ImageResource.bookshelf_navigation_task_down, ImageResource.bookshelf_navigation_task_over, ImageResource.bookshelf_navigation_task_up
				});
				// The list handed back holds exactly the 19 entries from the array, in array
				// order.
				return list;
			}
		}

		/// <summary>
		/// The newsearch folder holds a background image, search_bg, next to the usual down, over
		/// and up states; bookshelf_newsearch places the background first.
		/// </summary>
		public static Bitmap bookshelf_newsearch_search_bg
		{
			get { return ImageResource.FromFile(ImageResource.GetImagesPath(@"bookshelf\newsearch\search_bg.png")); }
		}

		public static Bitmap bookshelf_newsearch_search_down
		{
			get { return ImageResource.FromFile(ImageResource.GetImagesPath(@"bookshelf\newsearch\search_down.png")); }
		}

		public static Bitmap bookshelf_newsearch_search_over
		{
			get { return ImageResource.FromFile(ImageResource.GetImagesPath(@"bookshelf\newsearch\search_over.png")); }
		}

		public static Bitmap bookshelf_newsearch_search_up
		{
			get { return ImageResource.FromFile(ImageResource.GetImagesPath(@"bookshelf\newsearch\search_up.png")); }
		}

		/// <summary>
		/// Packs the four newsearch images into a new list. As with bookshelf_navigation, the list
		/// is created on each read and owned by the caller.
		/// </summary>
		public static ImageList bookshelf_newsearch
		{
			get
			{
				ImageList list = new ImageList();
				// The indexes follow this order: search_bg is 0, down 1, over 2 and up 3.
				list.Images.AddRange(new Image[] { 
					ImageResource.bookshelf_newsearch_search_bg, ImageResource.bookshelf_newsearch_search_down, ImageResource.bookshelf_newsearch_search_over, ImageResource.bookshelf_newsearch_search_up
				});
				return list;
			}
		}

		/// <summary>
		/// The delete set has no disable file, so it fills three slots, indexes 0 to 2 of
		/// bookshelf_searchcon.
		/// </summary>
		public static Bitmap bookshelf_searchcon_delete_down
		{
			get { return ImageResource.FromFile(ImageResource.GetImagesPath(@"bookshelf\searchcon\delete_down.png")); }
		}

		public static Bitmap bookshelf_searchcon_delete_over
		{
			get { return ImageResource.FromFile(ImageResource.GetImagesPath(@"bookshelf\searchcon\delete_over.png")); }
		}

		public static Bitmap bookshelf_searchcon_delete_up
		{
			get { return ImageResource.FromFile(ImageResource.GetImagesPath(@"bookshelf\searchcon\delete_up.png")); }
		}

		public static Bitmap bookshelf_searchcon_displayed_disable
		{
			get { return ImageResource.FromFile(ImageResource.GetImagesPath(@"bookshelf\searchcon\displayed_disable.png")); }
		}

		public static Bitmap bookshelf_searchcon_displayed_down
		{
			get { return ImageResource.FromFile(ImageResource.GetImagesPath(@"bookshelf\searchcon\displayed_down.png")); }
		}

		public static Bitmap bookshelf_searchcon_displayed_over
		{
			get { return ImageResource.FromFile(ImageResource.GetImagesPath(@"bookshelf\searchcon\displayed_over.png")); }
		}

		/// <summary>
		/// displayed adds a selected state, and in the array it falls between over and up. The
		/// resulting indexes are displayed_disable 3, down 4, over 5, selected 6 and up 7.
		/// </summary>
		public static Bitmap bookshelf_searchcon_displayed_selected
		{
			get { return ImageResource.FromFile(ImageResource.GetImagesPath(@"bookshelf\searchcon\displayed_selected.png")); }
		}

		public static Bitmap bookshelf_searchcon_displayed_up
		{
			get { return ImageResource.FromFile(ImageResource.GetImagesPath(@"bookshelf\searchcon\displayed_up.png")); }
		}

		/// <summary>
		/// DownArrow keeps the four-state order disable, down, over, up, at indexes 8 to 11 of
		/// bookshelf_searchcon.
		/// </summary>
		public static Bitmap bookshelf_searchcon_DownArrow_disable
		{
			get { return ImageResource.FromFile(ImageResource.GetImagesPath(@"bookshelf\searchcon\DownArrow_disable.png")); }
		}

		public static Bitmap bookshelf_searchcon_DownArrow_down
		{
			get { return ImageResource.FromFile(ImageResource.GetImagesPath(@"bookshelf\searchcon\DownArrow_down.png")); }
		}

		public static Bitmap bookshelf_searchcon_DownArrow_over
		{
			get { return ImageResource.FromFile(ImageResource.GetImagesPath(@"bookshelf\searchcon\DownArrow_over.png")); }
		}

		public static Bitmap bookshelf_searchcon_DownArrow_up
		{
			get { return ImageResource.FromFile(ImageResource.GetImagesPath(@"bookshelf\searchcon\DownArrow_up.png")); }
		}

		public static Bitmap bookshelf_searchcon_list_disable
		{
			get { return ImageResource.FromFile(ImageResource.GetImagesPath(@"bookshelf\searchcon\list_disable.png")); }
		}

		public static Bitmap bookshelf_searchcon_list_down
		{
			get { return ImageResource.FromFile(ImageResource.GetImagesPath(@"bookshelf\searchcon\list_down.png")); }
		}

		public static Bitmap bookshelf_searchcon_list_over
		{
			get { return ImageResource.FromFile(ImageResource.GetImagesPath(@"bookshelf\searchcon\list_over.png")); }
		}

		/// <summary>
		/// list_selected likewise sits between over and up, so the list set spans indexes 12 to 16:
		/// disable 12, down 13, over 14, selected 15 and up 16.
		/// </summary>
		public static Bitmap bookshelf_searchcon_list_selected
		{
			get { return ImageResource.FromFile(ImageResource.GetImagesPath(@"bookshelf\searchcon\list_selected.png")); }
		}

		public static Bitmap bookshelf_searchcon_list_up
		{
			get { return ImageResource.FromFile(ImageResource.GetImagesPath(@"bookshelf\searchcon\list_up.png")); }
		}

		public static Bitmap bookshelf_searchcon_look_down
		{
			get { return ImageResource.FromFile(ImageResource.GetImagesPath(@"bookshelf\searchcon\look_down.png")); }
		}

		public static Bitmap bookshelf_searchcon_look_over
		{
			get { return ImageResource.FromFile(ImageResource.GetImagesPath(@"bookshelf\searchcon\look_over.png")); }
		}

		public static Bitmap bookshelf_searchcon_look_up
		{
			get { return ImageResource.FromFile(ImageResource.GetImagesPath(@"bookshelf\searchcon\look_up.png")); }
		}

		/// <summary>
		/// refresh, like look and delete, has no disable file. look takes indexes 17 to 19 and
		/// refresh 20 to 22.
		/// </summary>
		public static Bitmap bookshelf_searchcon_refresh_down
		{
			get { return ImageResource.FromFile(ImageResource.GetImagesPath(@"bookshelf\searchcon\refresh_down.png")); }
		}

		public static Bitmap bookshelf_searchcon_refresh_over
		{
			get { return ImageResource.FromFile(ImageResource.GetImagesPath(@"bookshelf\searchcon\refresh_over.png")); }
		}

		public static Bitmap bookshelf_searchcon_refresh_up
		{
			get { return ImageResource.FromFile(ImageResource.GetImagesPath(@"bookshelf\searchcon\refresh_up.png")); }
		}

		/// <summary>
		/// searchcbxBg and SearchKeywordbg are lone images, not state sets. In bookshelf_searchcon
		/// they take indexes 23 and 24, between refresh and search.
		/// </summary>
		public static Bitmap bookshelf_searchcon_searchcbxBg
		{
			get { return ImageResource.FromFile(ImageResource.GetImagesPath(@"bookshelf\searchcon\searchcbxBg.png")); }
		}

		public static Bitmap bookshelf_searchcon_SearchKeywordbg
		{
			get { return ImageResource.FromFile(ImageResource.GetImagesPath(@"bookshelf\searchcon\SearchKeywordbg.png")); }
		}

		public static Bitmap bookshelf_searchcon_search_disable
		{
			get { return ImageResource.FromFile(ImageResource.GetImagesPath(@"bookshelf\searchcon\search_disable.png")); }
		}

		public static Bitmap bookshelf_searchcon_search_down
		{
			get { return ImageResource.FromFile(ImageResource.GetImagesPath(@"bookshelf\searchcon\search_down.png")); }
		}

		public static Bitmap bookshelf_searchcon_search_over
		{
			get { return ImageResource.FromFile(ImageResource.GetImagesPath(@"bookshelf\searchcon\search_over.png")); }
		}

		public static Bitmap bookshelf_searchcon_search_up
		{
			get { return ImageResource.FromFile(ImageResource.GetImagesPath(@"bookshelf\searchcon\search_up.png")); }
		}

		public static Bitmap bookshelf_searchcon_setup_disable
		{
			get { return ImageResource.FromFile(ImageResource.GetImagesPath(@"bookshelf\searchcon\setup_disable.png")); }
		}

		public static Bitmap bookshelf_searchcon_setup_down
		{
			get { return ImageResource.FromFile(ImageResource.GetImagesPath(@"bookshelf\searchcon\setup_down.png")); }
		}

		public static Bitmap bookshelf_searchcon_setup_over
		{
			get { return ImageResource.FromFile(ImageResource.GetImagesPath(@"bookshelf\searchcon\setup_over.png")); }
		}

		public static Bitmap bookshelf_searchcon_setup_up
		{
			get { return ImageResource.FromFile(ImageResource.GetImagesPath(@"bookshelf\searchcon\setup_up.png")); }
		}

		/// <summary>
		/// Builds a 33-entry list from the searchcon images. The set sizes are delete 3, displayed
		/// 5, DownArrow 4, list 5, look 3, refresh 3, two lone images, search 4 and setup 4.
		/// </summary>
		public static ImageList bookshelf_searchcon
		{
			get
			{
				ImageList list = new ImageList();
				// The resulting index ranges are delete 0–2, displayed 3–7, DownArrow 8–11, list
				// 12–16, look 17–19, refresh 20–22, the two lone images 23–24, search 25–28 and
				// setup 29–32. Changing the size of any set moves every range after it. For
				// example, one more delete file would push setup_up from 32 to 33.
				list.Images.AddRange(new Image[] { 
					ImageResource.bookshelf_searchcon_delete_down, ImageResource.bookshelf_searchcon_delete_over, ImageResource.bookshelf_searchcon_delete_up,
					ImageResource.bookshelf_searchcon_displayed_disable, ImageResource.bookshelf_searchcon_displayed_down, ImageResource.bookshelf_searchcon_displayed_over, ImageResource.bookshelf_searchcon_displayed_selected, ImageResource.bookshelf_searchcon_displayed_up,
					ImageResource.bookshelf_searchcon_DownArrow_disable, ImageResource.bookshelf_searchcon_DownArrow_down, ImageResource.bookshelf_searchcon_DownArrow_over, ImageResource.bookshelf_searchcon_DownArrow_up,
					ImageResource.bookshelf_searchcon_list_disable, ImageResource.bookshelf_searchcon_list_down, ImageResource.bookshelf_searchcon_list_over, ImageResource.bookshelf_searchcon_list_selected, ImageResource.bookshelf_searchcon_list_up,
					ImageResource.bookshelf_searchcon_look_down, ImageResource.bookshelf_searchcon_look_over, ImageResource.bookshelf_searchcon_look_up,
					ImageResource.bookshelf_searchcon_refresh_down, ImageResource.bookshelf_searchcon_refresh_over, ImageResource.bookshelf_searchcon_refresh_up,
					ImageResource.bookshelf_searchcon_searchcbxBg, ImageResource.bookshelf_searchcon_SearchKeywordbg,
					ImageResource.bookshelf_searchcon_search_disable, ImageResource.bookshelf_searchcon_search_down, ImageResource.bookshelf_searchcon_search_over, ImageResource.bookshelf_searchcon_search_up,
					ImageResource.bookshelf_searchcon_setup_disable, ImageResource.bookshelf_searchcon_setup_down, ImageResource.bookshelf_searchcon_setup_over, ImageResource.bookshelf_searchcon_setup_up
				});
				return list;
			}
		}

		/// <summary>
		/// The tea folder mixes set sizes. book, work and ziliao have down, over, selected and up,
		/// while courseware, data, read and tab have only down and up.
		/// </summary>
		public static Bitmap bookshelf_tea_book_down
		{
			get { return ImageResource.FromFile(ImageResource.GetImagesPath(@"bookshelf\tea\book_down.png")); }
		}

		public static Bitmap bookshelf_tea_book_over
		{
			get { return ImageResource.FromFile(ImageResource.GetImagesPath(@"bookshelf\tea\book_over.png")); }
		}

		public static Bitmap bookshelf_tea_book_selected
		{
			get { return ImageResource.FromFile(ImageResource.GetImagesPath(@"bookshelf\tea\book_selected.png")); }
		}

		public static Bitmap bookshelf_tea_book_up
		{
			get { return ImageResource.FromFile(ImageResource.GetImagesPath(@"bookshelf\tea\book_up.png")); }
		}

		/// <summary>
		/// courseware has only two states, so in bookshelf_tea it takes indexes 4 and 5, and data
		/// follows at 6 and 7.
		/// </summary>
		public static Bitmap bookshelf_tea_courseware_down
		{
			get { return ImageResource.FromFile(ImageResource.GetImagesPath(@"bookshelf\tea\courseware_down.png")); }
		}

		public static Bitmap bookshelf_tea_courseware_up
		{
			get { return ImageResource.FromFile(ImageResource.GetImagesPath(@"bookshelf\tea\courseware_up.png")); }
		}

		public static Bitmap bookshelf_tea_data_down
		{
			get { return ImageResource.FromFile(ImageResource.GetImagesPath(@"bookshelf\tea\data_down.png")); }
		}

		public static Bitmap bookshelf_tea_data_up
		{
			get { return ImageResource.FromFile(ImageResource.GetImagesPath(@"bookshelf\tea\data_up.png")); }
		}

		public static Bitmap bookshelf_tea_read_down
		{
			get { return ImageResource.FromFile(ImageResource.GetImagesPath(@"bookshelf\tea\read_down.png")); }
		}

		public static Bitmap bookshelf_tea_read_up
		{
			get { return ImageResource.FromFile(ImageResource.GetImagesPath(@"bookshelf\tea\read_up.png")); }
		}

		public static Bitmap bookshelf_tea_tab_down
		{
			get { return ImageResource.FromFile(ImageResource.GetImagesPath(@"bookshelf\tea\tab_down.png")); }
		}

		public static Bitmap bookshelf_tea_tab_up
		{
			get { return ImageResource.FromFile(ImageResource.GetImagesPath(@"bookshelf\tea\tab_up.png")); }
		}

		public static Bitmap bookshelf_tea_work_down
		{
			get { return ImageResource.FromFile(ImageResource.GetImagesPath(@"bookshelf\tea\work_down.png")); }
		}

		public static Bitmap bookshelf_tea_work_over
		{
			get { return ImageResource.FromFile(ImageResource.GetImagesPath(@"bookshelf\tea\work_over.png")); }
		}

		public static Bitmap bookshelf_tea_work_selected
		{
			get { return ImageResource.FromFile(ImageResource.GetImagesPath(@"bookshelf\tea\work_selected.png")); }
		}

		public static Bitmap bookshelf_tea_work_up
		{
			get { return ImageResource.FromFile(ImageResource.GetImagesPath(@"bookshelf\tea\work_up.png")); }
		}

		public static Bitmap bookshelf_tea_ziliao_down
		{
			get { return ImageResource.FromFile(ImageResource.GetImagesPath(@"bookshelf\tea\ziliao_down.png")); }
		}

		public static Bitmap bookshelf_tea_ziliao_over
		{
			get { return ImageResource.FromFile(ImageResource.GetImagesPath(@"bookshelf\tea\ziliao_over.png")); }
		}

		public static Bitmap bookshelf_tea_ziliao_selected
		{
			get { return ImageResource.FromFile(ImageResource.GetImagesPath(@"bookshelf\tea\ziliao_selected.png")); }
		}

		public static Bitmap bookshelf_tea_ziliao_up
		{
			get { return ImageResource.FromFile(ImageResource.GetImagesPath(@"bookshelf\tea\ziliao_up.png")); }
		}

		/// <summary>
		/// Builds a 20-entry list of the tea images, new on each read.
		/// </summary>
		public static ImageList bookshelf_tea
		{
			get
			{
				ImageList list = new ImageList();
				// The index ranges are book 0–3, courseware 4–5, data 6–7, read 8–9, tab 10–11,
				// work 12–15 and ziliao 16–19. For example, ziliao_selected is 16 + 2 = 18, since
				// selected is the third entry of its set.
				list.Images.AddRange(new Image[] { 
					ImageResource.bookshelf_tea_book_down, ImageResource.bookshelf_tea_book_over, ImageResource.bookshelf_tea_book_selected, ImageResource.bookshelf_tea_book_up,
					ImageResource.bookshelf_tea_courseware_down, ImageResource.bookshelf_tea_courseware_up,
					ImageResource.bookshelf_tea_data_down, ImageResource.bookshelf_tea_data_up,
					ImageResource.bookshelf_tea_read_down, ImageResource.bookshelf_tea_read_up,
					ImageResource.bookshelf_tea_tab_down, ImageResource.bookshelf_tea_tab_up,
					ImageResource.bookshelf_tea_work_down, ImageResource.bookshelf_tea_work_over, ImageResource.bookshelf_tea_work_selected, ImageResource.bookshelf_tea_work_up,
					ImageResource.bookshelf_tea_ziliao_down, ImageResource.bookshelf_tea_ziliao_over, ImageResource.bookshelf_tea_ziliao_selected, ImageResource.bookshelf_tea_ziliao_up
				});
				return list;
			}
		}

		/// <summary>
		/// From here the paths have no subfolder: these files sit directly in bookshelf, and their
		/// property names are bookshelf_ plus the file name.
		/// </summary>
		public static Bitmap bookshelf_Bg
		{
			get { return ImageResource.FromFile(ImageResource.GetImagesPath(@"bookshelf\Bg.png")); }
		}

		public static Bitmap bookshelf_bookBg
		{
			get { return ImageResource.FromFile(ImageResource.GetImagesPath(@"bookshelf\bookBg.png")); }
		}

		public static Bitmap bookshelf_bookBghover
		{
			get { return ImageResource.FromFile(ImageResource.GetImagesPath(@"bookshelf\bookBghover.png")); }
		}

		public static Bitmap bookshelf_bookcase_iconview_c
		{
			get { return ImageResource.FromFile(ImageResource.GetImagesPath(@"bookshelf\bookcase_iconview_c.png")); }
		}

		public static Bitmap bookshelf_bookcase_iconview_l
		{
			get { return ImageResource.FromFile(ImageResource.GetImagesPath(@"bookshelf\bookcase_iconview_l.png")); }
		}

		public static Bitmap bookshelf_bookcase_iconview_r
		{
			get { return ImageResource.FromFile(ImageResource.GetImagesPath(@"bookshelf\bookcase_iconview_r.png")); }
		}

		public static Bitmap bookshelf_bookrefback
		{
			get { return ImageResource.FromFile(ImageResource.GetImagesPath(@"bookshelf\bookrefback.png")); }
		}

		public static Bitmap bookshelf_bookrefMutibook
		{
			get { return ImageResource.FromFile(ImageResource.GetImagesPath(@"bookshelf\bookrefMutibook.png")); }
		}

		public static Bitmap bookshelf_bookShowcms
		{
			get { return ImageResource.FromFile(ImageResource.GetImagesPath(@"bookshelf\bookShowcms.png")); }
		}

		public static Bitmap bookshelf_bookShowcmshover
		{
			get { return ImageResource.FromFile(ImageResource.GetImagesPath(@"bookshelf\bookShowcmshover.png")); }
		}

		public static Bitmap bookshelf_book_shadow
		{
			get { return ImageResource.FromFile(ImageResource.GetImagesPath(@"bookshelf\book_shadow.png")); }
		}

		public static Bitmap bookshelf_Delete
		{
			get { return ImageResource.FromFile(ImageResource.GetImagesPath(@"bookshelf\Delete.png")); }
		}

		/// <summary>
		/// DeletedBookImg sits between Delete and DeleteHover in the bookshelf array, at index 12,
		/// so Delete is 11 and DeleteHover 13 rather than side by side.
		/// </summary>
		public static Bitmap bookshelf_DeletedBookImg
		{
			get { return ImageResource.FromFile(ImageResource.GetImagesPath(@"bookshelf\DeletedBookImg.png")); }
		}

		public static Bitmap bookshelf_DeleteHover
		{
			get { return ImageResource.FromFile(ImageResource.GetImagesPath(@"bookshelf\DeleteHover.png")); }
		}

		public static Bitmap bookshelf_dlgbutton_down
		{
			get { return ImageResource.FromFile(ImageResource.GetImagesPath(@"bookshelf\dlgbutton_down.png")); }
		}

		public static Bitmap bookshelf_DownLoad
		{
			get { return ImageResource.FromFile(ImageResource.GetImagesPath(@"bookshelf\DownLoad.png")); }
		}

		public static Bitmap bookshelf_ExcResFlv
		{
			get { return ImageResource.FromFile(ImageResource.GetImagesPath(@"bookshelf\ExcResFlv.png")); }
		}

		public static Bitmap bookshelf_ExcResNoName
		{
			get { return ImageResource.FromFile(ImageResource.GetImagesPath(@"bookshelf\ExcResNoName.png")); }
		}

		public static Bitmap bookshelf_ExcResourceTitle
		{
			get { return ImageResource.FromFile(ImageResource.GetImagesPath(@"bookshelf\ExcResourceTitle.png")); }
		}

		public static Bitmap bookshelf_ExcResourceTitles
		{
			get { return ImageResource.FromFile(ImageResource.GetImagesPath(@"bookshelf\ExcResourceTitles.png")); }
		}

		public static Bitmap bookshelf_ExcResPpt
		{
			get { return ImageResource.FromFile(ImageResource.GetImagesPath(@"bookshelf\ExcResPpt.png")); }
		}

		/// <summary>
		/// The two kejian properties appear in this order in the bookshelf array too, so
		/// kejian_zenmevex is index 21 and kejian_shouke is 22.
		/// </summary>
		public static Bitmap bookshelf_kejian_zenmevex
		{
			get { return ImageResource.FromFile(ImageResource.GetImagesPath(@"bookshelf\kejian_zenmevex.png")); }
		}

		public static Bitmap bookshelf_kejian_shouke
		{
			get { return ImageResource.FromFile(ImageResource.GetImagesPath(@"bookshelf\kejian_shouke.png")); }
		}

		/// <summary>
		/// Left and LeftHover, like Right and RightHover, are plain and hover pairs rather than the
		/// down, over and up scheme of the subfolders. In bookshelf they sit at 23–24 and 34–35.
		/// </summary>
		public static Bitmap bookshelf_Left
		{
			get { return ImageResource.FromFile(ImageResource.GetImagesPath(@"bookshelf\Left.png")); }
		}

		public static Bitmap bookshelf_LeftHover
		{
			get { return ImageResource.FromFile(ImageResource.GetImagesPath(@"bookshelf\LeftHover.png")); }
		}

		public static Bitmap bookshelf_MultimediaBookTitle
		{
			get { return ImageResource.FromFile(ImageResource.GetImagesPath(@"bookshelf\MultimediaBookTitle.png")); }
		}

		/// <summary>
		/// Each plural Titles image directly follows its singular Title image in the bookshelf
		/// array. The pairs are ExcResourceTitle 18 and 19, MultimediaBookTitle 25 and 26,
		/// TeachAssTitle 38 and 39, and TeachMatlTitle 40 and 41.
		/// </summary>
		public static Bitmap bookshelf_MultimediaBookTitles
		{
			get { return ImageResource.FromFile(ImageResource.GetImagesPath(@"bookshelf\MultimediaBookTitles.png")); }
		}

		/// <summary>
		/// The four mutibook arrows take indexes 27 to 30, with next before pre and each plain
		/// image before its hover image.
		/// </summary>
		public static Bitmap bookshelf_mutibooknext
		{
			get { return ImageResource.FromFile(ImageResource.GetImagesPath(@"bookshelf\mutibooknext.png")); }
		}

		public static Bitmap bookshelf_mutibooknexthover
		{
			get { return ImageResource.FromFile(ImageResource.GetImagesPath(@"bookshelf\mutibooknexthover.png")); }
		}

		public static Bitmap bookshelf_mutibookpre
		{
			get { return ImageResource.FromFile(ImageResource.GetImagesPath(@"bookshelf\mutibookpre.png")); }
		}

		public static Bitmap bookshelf_mutibookprehover
		{
			get { return ImageResource.FromFile(ImageResource.GetImagesPath(@"bookshelf\mutibookprehover.png")); }
		}

		public static Bitmap bookshelf_nav_background
		{
			get { return ImageResource.FromFile(ImageResource.GetImagesPath(@"bookshelf\nav_background.png")); }
		}

		public static Bitmap bookshelf_nav_selected
		{
			get { return ImageResource.FromFile(ImageResource.GetImagesPath(@"bookshelf\nav_selected.png")); }
		}

		/// <summary>
		/// renew_up is the only renew image here, with no down or over partner, and takes index 33
		/// in bookshelf.
		/// </summary>
		public static Bitmap bookshelf_renew_up
		{
			get { return ImageResource.FromFile(ImageResource.GetImagesPath(@"bookshelf\renew_up.png")); }
		}

		public static Bitmap bookshelf_Right
		{
			get { return ImageResource.FromFile(ImageResource.GetImagesPath(@"bookshelf\Right.png")); }
		}

		public static Bitmap bookshelf_RightHover
		{
			get { return ImageResource.FromFile(ImageResource.GetImagesPath(@"bookshelf\RightHover.png")); }
		}

		public static Bitmap bookshelf_SpHorizontalGray
		{
			get { return ImageResource.FromFile(ImageResource.GetImagesPath(@"bookshelf\SpHorizontalGray.png")); }
		}

		public static Bitmap bookshelf_SpVerticalBlue
		{
			get { return ImageResource.FromFile(ImageResource.GetImagesPath(@"bookshelf\SpVerticalBlue.png")); }
		}

		public static Bitmap bookshelf_TeachAssTitle
		{
			get { return ImageResource.FromFile(ImageResource.GetImagesPath(@"bookshelf\TeachAssTitle.png")); }
		}

		public static Bitmap bookshelf_TeachAssTitles
		{
			get { return ImageResource.FromFile(ImageResource.GetImagesPath(@"bookshelf\TeachAssTitles.png")); }
		}

		public static Bitmap bookshelf_TeachMatlTitle
		{
			get { return ImageResource.FromFile(ImageResource.GetImagesPath(@"bookshelf\TeachMatlTitle.png")); }
		}

		public static Bitmap bookshelf_TeachMatlTitles
		{
			get { return ImageResource.FromFile(ImageResource.GetImagesPath(@"bookshelf\TeachMatlTitles.png")); }
		}

		/// <summary>
		/// Builds a 42-entry list of the root bookshelf images. Each read creates and fills a new
		/// list that the caller owns.
		/// </summary>
		public static ImageList bookshelf
		{
			get
			{
				ImageList list = new ImageList();
				// Some indexes traced through the array: Bg 0, book_shadow 10, DownLoad 15,
				// ExcResPpt 20, mutibooknext 27, nav_selected 32, Right 34 and TeachMatlTitles 41.
				// Every read loads all 42 files, so a caller that needs one image should read its
				// Bitmap property instead of building the list.
				list.Images.AddRange(new Image[] { 
					ImageResource.bookshelf_Bg, ImageResource.bookshelf_bookBg, ImageResource.bookshelf_bookBghover, ImageResource.bookshelf_bookcase_iconview_c, ImageResource.bookshelf_bookcase_iconview_l, ImageResource.bookshelf_bookcase_iconview_r,
					ImageResource.bookshelf_bookrefback, ImageResource.bookshelf_bookrefMutibook, ImageResource.bookshelf_bookShowcms, ImageResource.bookshelf_bookShowcmshover, ImageResource.bookshelf_book_shadow,
					ImageResource.bookshelf_Delete, ImageResource.bookshelf_DeletedBookImg, ImageResource.bookshelf_DeleteHover, ImageResource.bookshelf_dlgbutton_down, ImageResource.bookshelf_DownLoad,
					ImageResource.bookshelf_ExcResFlv, ImageResource.bookshelf_ExcResNoName, ImageResource.bookshelf_ExcResourceTitle, ImageResource.bookshelf_ExcResourceTitles, ImageResource.bookshelf_ExcResPpt,
					ImageResource.bookshelf_kejian_zenmevex, ImageResource.bookshelf_kejian_shouke, ImageResource.bookshelf_Left, ImageResource.bookshelf_LeftHover,
					ImageResource.bookshelf_MultimediaBookTitle, ImageResource.bookshelf_MultimediaBookTitles,
					ImageResource.bookshelf_mutibooknext, ImageResource.bookshelf_mutibooknexthover, ImageResource.bookshelf_mutibookpre, ImageResource.bookshelf_mutibookprehover,
					ImageResource.bookshelf_nav_background, ImageResource.bookshelf_nav_selected, ImageResource.bookshelf_renew_up,
					ImageResource.bookshelf_Right, ImageResource.bookshelf_RightHover, ImageResource.bookshelf_SpHorizontalGray, ImageResource.bookshelf_SpVerticalBlue,
					ImageResource.bookshelf_TeachAssTitle, ImageResource.bookshelf_TeachAssTitles, ImageResource.bookshelf_TeachMatlTitle, ImageResource.bookshelf_TeachMatlTitles
				});
				return list;
			}
		}

		/// <summary>
		/// The cartoon images come from a separate top-level folder, cartoon, rather than from
		/// under bookshelf, though they share this partial class.
		/// </summary>
		public static Bitmap cartoon_close_down
		{
			get { return ImageResource.FromFile(ImageResource.GetImagesPath(@"cartoon\close_down.png")); }
		}

		public static Bitmap cartoon_close_over
		{
			get { return ImageResource.FromFile(ImageResource.GetImagesPath(@"cartoon\close_over.png")); }
		}

		public static Bitmap cartoon_close_up
		{
			get { return ImageResource.FromFile(ImageResource.GetImagesPath(@"cartoon\close_up.png")); }
		}

		public static Bitmap cartoon_download
		{
			get { return ImageResource.FromFile(ImageResource.GetImagesPath(@"cartoon\download.png")); }
		}

		public static Bitmap cartoon_edit
		{
			get { return ImageResource.FromFile(ImageResource.GetImagesPath(@"cartoon\edit.png")); }
		}

		public static Bitmap cartoon_editCartoon
		{
			get { return ImageResource.FromFile(ImageResource.GetImagesPath(@"cartoon\editCartoon.png")); }
		}

		/// <summary>
		/// max, min and restore, like close, come as down, over and up, and keep that order in the
		/// cartoon array.
		/// </summary>
		public static Bitmap cartoon_max_down
		{
			get { return ImageResource.FromFile(ImageResource.GetImagesPath(@"cartoon\max_down.png")); }
		}

		public static Bitmap cartoon_max_over
		{
			get { return ImageResource.FromFile(ImageResource.GetImagesPath(@"cartoon\max_over.png")); }
		}

		public static Bitmap cartoon_max_up
		{
			get { return ImageResource.FromFile(ImageResource.GetImagesPath(@"cartoon\max_up.png")); }
		}

		public static Bitmap cartoon_min_down
		{
			get { return ImageResource.FromFile(ImageResource.GetImagesPath(@"cartoon\min_down.png")); }
		}

		public static Bitmap cartoon_min_over
		{
			get { return ImageResource.FromFile(ImageResource.GetImagesPath(@"cartoon\min_over.png")); }
		}

		public static Bitmap cartoon_min_up
		{
			get { return ImageResource.FromFile(ImageResource.GetImagesPath(@"cartoon\min_up.png")); }
		}

		public static Bitmap cartoon_restore_down
		{
			get { return ImageResource.FromFile(ImageResource.GetImagesPath(@"cartoon\restore_down.png")); }
		}

		public static Bitmap cartoon_restore_over
		{
			get { return ImageResource.FromFile(ImageResource.GetImagesPath(@"cartoon\restore_over.png")); }
		}

		public static Bitmap cartoon_restore_up
		{
			get { return ImageResource.FromFile(ImageResource.GetImagesPath(@"cartoon\restore_up.png")); }
		}

		/// <summary>
		/// view and download are single images without states, at cartoon indexes 15 and 3.
		/// </summary>
		public static Bitmap cartoon_view
		{
			get { return ImageResource.FromFile(ImageResource.GetImagesPath(@"cartoon\view.png")); }
		}

		/// <summary>
		/// Builds a 16-entry list of the cartoon images, new on each read.
		/// </summary>
		public static ImageList cartoon
		{
			get
			{
				ImageList list = new ImageList();
				// The index ranges are close 0–2, download 3, edit 4, editCartoon 5, max 6–8, min
				// 9–11, restore 12–14 and view 15. For example, min_over is 9 + 1 = 10.
				list.Images.AddRange(new Image[] { 
					ImageResource.cartoon_close_down, ImageResource.cartoon_close_over, ImageResource.cartoon_close_up,
					ImageResource.cartoon_download,
					ImageResource.cartoon_edit, ImageResource.cartoon_editCartoon,
					ImageResource.cartoon_max_down, ImageResource.cartoon_max_over, ImageResource.cartoon_max_up,
					ImageResource.cartoon_min_down, ImageResource.cartoon_min_over, ImageResource.cartoon_min_up,
					ImageResource.cartoon_restore_down, ImageResource.cartoon_restore_over, ImageResource.cartoon_restore_up,
					ImageResource.cartoon_view
				});
				return list;
			}
		}

		/// <summary>
		/// classspace\share holds close button states plus single status images. The close states
		/// use the suffixes over, select and up, with no down.
		/// </summary>
		public static Bitmap classspace_share_btncloseover
		{
			get { return ImageResource.FromFile(ImageResource.GetImagesPath(@"classspace\share\btncloseover.png")); }
		}

		public static Bitmap classspace_share_btncloseselect
		{
			get { return ImageResource.FromFile(ImageResource.GetImagesPath(@"classspace\share\btncloseselect.png")); }
		}

		public static Bitmap classspace_share_btncloseup
		{
			get { return ImageResource.FromFile(ImageResource.GetImagesPath(@"classspace\share\btncloseup.png")); }
		}

		/// <summary>
		/// completed, fault, finish, sharesuccessed, uploading and waitupload are single images.
		/// They take indexes 3, 4, 5, 8, 9 and 10 of classspace_share.
		/// </summary>
		public static Bitmap classspace_share_completed
		{
			get { return ImageResource.FromFile(ImageResource.GetImagesPath(@"classspace\share\completed.png")); }
		}

		public static Bitmap classspace_share_fault
		{
			get { return ImageResource.FromFile(ImageResource.GetImagesPath(@"classspace\share\fault.png")); }
		}

		public static Bitmap classspace_share_finish
		{
			get { return ImageResource.FromFile(ImageResource.GetImagesPath(@"classspace\share\finish.png")); }
		}

		/// <summary>
		/// This is the only .gif path in the file; every other path ends in .png. The property
		/// returns whatever FromFile gives for it, while its entry in classspace_share is drawn at
		/// the list's fixed image size.
		/// </summary>
		public static Bitmap classspace_share_loading
		{
			get { return ImageResource.FromFile(ImageResource.GetImagesPath(@"classspace\share\loading.gif")); }
		}

		public static Bitmap classspace_share_pnbg
		{
			get { return ImageResource.FromFile(ImageResource.GetImagesPath(@"classspace\share\pnbg.png")); }
		}

		public static Bitmap classspace_share_sharesuccessed
		{
			get { return ImageResource.FromFile(ImageResource.GetImagesPath(@"classspace\share\sharesuccessed.png")); }
		}

		public static Bitmap classspace_share_uploading
		{
			get { return ImageResource.FromFile(ImageResource.GetImagesPath(@"classspace\share\uploading.png")); }
		}

		public static Bitmap classspace_share_waitupload
		{
			get { return ImageResource.FromFile(ImageResource.GetImagesPath(@"classspace\share\waitupload.png")); }
		}

		/// <summary>
		/// Builds an 11-entry list of the classspace share images, new on each read.
		/// </summary>
		public static ImageList classspace_share
		{
			get
			{
				ImageList list = new ImageList();
				// The index order is btncloseover 0, btncloseselect 1 and btncloseup 2, then
				// completed 3, fault 4, finish 5, loading 6, pnbg 7, sharesuccessed 8, uploading 9
				// and waitupload 10.
				list.Images.AddRange(new Image[] { 
					ImageResource.classspace_share_btncloseover, ImageResource.classspace_share_btncloseselect, ImageResource.classspace_share_btncloseup,
					ImageResource.classspace_share_completed,
					ImageResource.classspace_share_fault,
					ImageResource.classspace_share_finish,
					ImageResource.classspace_share_loading,
					ImageResource.classspace_share_pnbg,
					ImageResource.classspace_share_sharesuccessed,
					ImageResource.classspace_share_uploading,
					ImageResource.classspace_share_waitupload
				});
				// As with the other list getters, the ImageList returned here is new on every
				// read, and ImageResource keeps no reference to it.
				return list;
			}
		}
	}
}
