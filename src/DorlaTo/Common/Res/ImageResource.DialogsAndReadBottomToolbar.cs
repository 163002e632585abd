/*
 * Loads dialog, homework, notice, icon and reading-view bitmaps from PNG files, one static
 * property per file, for the partial ImageResource class. Each property passes a relative
 * folder\name path through GetImagesPath and hands the result to FromFile. Each folder also gets a
 * second static property that builds a fresh ImageList from those same bitmap properties. A list's
 * index order is the order written in its AddRange array. No state is kept between calls, so
 * properties can be read in any order, and every read repeats the loading.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace DorlaTo.Common.Res
{
    public partial class ImageResource
    {
		/// <summary>
		/// Each read runs GetImagesPath and FromFile again, because nothing in this class caches
		/// the Bitmap. Two reads of massageBigDlg_Msg_Warning make two separate calls, so a caller
		/// that wants one shared instance must keep it itself.
		/// </summary>
		public static Bitmap massageBigDlg_Msg_Warning
		{
			get
			{
				// The doubled backslash is a C# escape, so the relative path handed to
				// GetImagesPath is massageBigDlg\Msg_Warning.png, with a single Windows separator
				// between folder and file name.
				return FromFile(GetImagesPath("massageBigDlg\\Msg_Warning.png"));
			}
		}

		/// <summary>
		/// Differs from massageBigDlg_Msg_Warning only in the file it names, warning.png in the
		/// same folder. Both go into the massageBigDlg list, at indexes 18 and 19, so callers must
		/// not treat the two names as the same image.
		/// </summary>
		public static Bitmap massageBigDlg_warning
		{
			get
			{
				return FromFile(GetImagesPath("massageBigDlg\\warning.png"));
			}
		}

		/// <summary>
		/// Builds a new ImageList on every read and hands it to the caller, who holds it from then
		/// on. The class keeps no reference, so a change made to one returned list is not seen by
		/// the next read.
		/// </summary>
		public static ImageList massageBigDlg
		{
			get
			{
				// The list is created with default settings. ImageList stores each added image at
				// its ImageSize, which is 16 by 16 unless a caller changes it, so larger dialog
				// art comes out reduced when drawn from this list.
				ImageList ils = new ImageList();
				// Every array element is a property read, so all twenty bitmaps are loaded before
				// AddRange runs, and if any one load throws, no list is returned. Index follows
				// array position: massageBigDlg_button_down is 0, massageBigDlg_Msg_Warning is 18
				// and massageBigDlg_warning is 19. Inserting an entry shifts every later index
				// that callers rely on.
				ils.Images.AddRange(new Image[] { massageBigDlg_button_down, 
					massageBigDlg_button_over, 
					massageBigDlg_button_up, 
					massageBigDlg_close_down, 
					massageBigDlg_close_down_big, 
					massageBigDlg_close_over, 
					massageBigDlg_close_over_big, 
					massageBigDlg_close_up, 
					massageBigDlg_close_up_big, 
					massageBigDlg_down_down, 
					massageBigDlg_down_over, 
					massageBigDlg_down_up, 
					massageBigDlg_line, 
					massageBigDlg_Msg_Asterisk, 
					massageBigDlg_Msg_BG, 
					massageBigDlg_Msg_Error, 
					massageBigDlg_Msg_OK, 
					massageBigDlg_Msg_Question, 
					massageBigDlg_Msg_Warning, 
					massageBigDlg_warning });
				// The returned list holds twenty images, one per array element, so valid indexes
				// run from 0 to 19.
				return ils;
			}
		}

		/// <summary>
		/// Each massageDlg property maps to one PNG in the massageDlg folder. The bottom, middle
		/// and top rows each have left, middle and right pieces, nine in all, alongside the button,
		/// close and min state images.
		/// </summary>
		public static Bitmap massageDlg_bottom_left
		{
			get
			{
				return FromFile(GetImagesPath("massageDlg\\bottom_left.png"));
			}
		}

		public static Bitmap massageDlg_bottom_middle
		{
			get
			{
				return FromFile(GetImagesPath("massageDlg\\bottom_middle.png"));
			}
		}

		public static Bitmap massageDlg_bottom_right
		{
			get
			{
				return FromFile(GetImagesPath("massageDlg\\bottom_right.png"));
			}
		}

		public static Bitmap massageDlg_button_down
		{
			get
			{
				return FromFile(GetImagesPath("massageDlg\\button_down.png"));
			}
		}

		public static Bitmap massageDlg_button_over
		{
			get
			{
				return FromFile(GetImagesPath("massageDlg\\button_over.png"));
			}
		}

		public static Bitmap massageDlg_button_up
		{
			get
			{
				return FromFile(GetImagesPath("massageDlg\\button_up.png"));
			}
		}

		/// <summary>
		/// close_button_down/over/up and close_down/over/up are separate files in the same folder.
		/// Both sets go into massageDlg, at indexes 6 to 8 and 9 to 11, so swapping one name for
		/// the other changes which file is drawn.
		/// </summary>
		public static Bitmap massageDlg_close_button_down
		{
			get
			{
				return FromFile(GetImagesPath("massageDlg\\close_button_down.png"));
			}
		}

		public static Bitmap massageDlg_close_button_over
		{
			get
			{
				return FromFile(GetImagesPath("massageDlg\\close_button_over.png"));
			}
		}

		public static Bitmap massageDlg_close_button_up
		{
			get
			{
				return FromFile(GetImagesPath("massageDlg\\close_button_up.png"));
			}
		}

		public static Bitmap massageDlg_close_down
		{
			get
			{
				return FromFile(GetImagesPath("massageDlg\\close_down.png"));
			}
		}

		public static Bitmap massageDlg_close_over
		{
			get
			{
				return FromFile(GetImagesPath("massageDlg\\close_over.png"));
			}
		}

		public static Bitmap massageDlg_close_up
		{
			get
			{
				return FromFile(GetImagesPath("massageDlg\\close_up.png"));
			}
		}

		public static Bitmap massageDlg_middle_left
		{
			get
			{
				return FromFile(GetImagesPath("massageDlg\\middle_left.png"));
			}
		}

		public static Bitmap massageDlg_middle_middle
		{
			get
			{
				return FromFile(GetImagesPath("massageDlg\\middle_middle.png"));
			}
		}

		public static Bitmap massageDlg_middle_right
		{
			get
			{
				return FromFile(GetImagesPath("massageDlg\\middle_right.png"));
			}
		}

		public static Bitmap massageDlg_min_down
		{
			get
			{
				return FromFile(GetImagesPath("massageDlg\\min_down.png"));
			}
		}

		public static Bitmap massageDlg_min_over
		{
			get
			{
				return FromFile(GetImagesPath("massageDlg\\min_over.png"));
			}
		}

		public static Bitmap massageDlg_min_up
		{
			get
			{
				return FromFile(GetImagesPath("massageDlg\\min_up.png"));
			}
		}

		public static Bitmap massageDlg_top_left
		{
			get
			{
				return FromFile(GetImagesPath("massageDlg\\top_left.png"));
			}
		}

		public static Bitmap massageDlg_top_middle
		{
			get
			{
				return FromFile(GetImagesPath("massageDlg\\top_middle.png"));
			}
		}

		public static Bitmap massageDlg_top_right
		{
			get
			{
				return FromFile(GetImagesPath("massageDlg\\top_right.png"));
			}
		}

		/// <summary>
		/// Same pattern as massageBigDlg: each read builds a fresh list and loads its twenty-one
		/// images right then, with no reuse between reads.
		/// </summary>
		public static ImageList massageDlg
		{
			get
			{
				ImageList ils = new ImageList();
				// Index layout follows the written order. The bottom row is 0 to 2, button states
				// 3 to 5, close-button sets 6 to 11, the middle row 12 to 14, min states 15 to 17
				// and the top row 18 to 20. For example, massageDlg_middle_middle is at index 13
				// and massageDlg_top_right at 20.
				ils.Images.AddRange(new Image[] { massageDlg_bottom_left, 
					massageDlg_bottom_middle, 
					massageDlg_bottom_right, 
					massageDlg_button_down, 
					massageDlg_button_over, 
					massageDlg_button_up, 
					massageDlg_close_button_down, 
					massageDlg_close_button_over, 
					massageDlg_close_button_up, 
					massageDlg_close_down, 
					massageDlg_close_over, 
					massageDlg_close_up, 
					massageDlg_middle_left, 
					massageDlg_middle_middle, 
					massageDlg_middle_right, 
					massageDlg_min_down, 
					massageDlg_min_over, 
					massageDlg_min_up, 
					massageDlg_top_left, 
					massageDlg_top_middle, 
					massageDlg_top_right });
				return ils;
			}
		}

		/// <summary>
		/// Each Nhomework property reads from the Nhomework folder. btnblue, btngrey and return
		/// each come as a down, over and up trio of files, while the remaining images are single
		/// files.
		/// </summary>
		public static Bitmap Nhomework_btnblue_down
		{
			get
			{
				return FromFile(GetImagesPath("Nhomework\\btnblue_down.png"));
			}
		}

		public static Bitmap Nhomework_btnblue_over
		{
			get
			{
				return FromFile(GetImagesPath("Nhomework\\btnblue_over.png"));
			}
		}

		public static Bitmap Nhomework_btnblue_up
		{
			get
			{
				return FromFile(GetImagesPath("Nhomework\\btnblue_up.png"));
			}
		}

		public static Bitmap Nhomework_btngrey_down
		{
			get
			{
				return FromFile(GetImagesPath("Nhomework\\btngrey_down.png"));
			}
		}

		public static Bitmap Nhomework_btngrey_over
		{
			get
			{
				return FromFile(GetImagesPath("Nhomework\\btngrey_over.png"));
			}
		}

		public static Bitmap Nhomework_btngrey_up
		{
			get
			{
				return FromFile(GetImagesPath("Nhomework\\btngrey_up.png"));
			}
		}

		public static Bitmap Nhomework_down
		{
			get
			{
				return FromFile(GetImagesPath("Nhomework\\down.png"));
			}
		}

		public static Bitmap Nhomework_down_blue
		{
			get
			{
				return FromFile(GetImagesPath("Nhomework\\down_blue.png"));
			}
		}

		public static Bitmap Nhomework_edit_hmw
		{
			get
			{
				return FromFile(GetImagesPath("Nhomework\\edit_hmw.png"));
			}
		}

		public static Bitmap Nhomework_left
		{
			get
			{
				return FromFile(GetImagesPath("Nhomework\\left.png"));
			}
		}

		public static Bitmap Nhomework_return_down
		{
			get
			{
				return FromFile(GetImagesPath("Nhomework\\return_down.png"));
			}
		}

		public static Bitmap Nhomework_return_over
		{
			get
			{
				return FromFile(GetImagesPath("Nhomework\\return_over.png"));
			}
		}

		public static Bitmap Nhomework_return_up
		{
			get
			{
				return FromFile(GetImagesPath("Nhomework\\return_up.png"));
			}
		}

		public static Bitmap Nhomework_review_hmw
		{
			get
			{
				return FromFile(GetImagesPath("Nhomework\\review_hmw.png"));
			}
		}

		public static Bitmap Nhomework_srch_hmw
		{
			get
			{
				return FromFile(GetImagesPath("Nhomework\\srch_hmw.png"));
			}
		}

		public static Bitmap Nhomework_title_bg
		{
			get
			{
				return FromFile(GetImagesPath("Nhomework\\title_bg.png"));
			}
		}

		/// <summary>
		/// Each read reloads all sixteen Nhomework images into a new list that the caller holds.
		/// </summary>
		public static ImageList Nhomework
		{
			get
			{
				ImageList ils = new ImageList();
				// Index order is btnblue states 0 to 2, btngrey states 3 to 5, then down 6,
				// down_blue 7, edit_hmw 8, left 9, return states 10 to 12, review_hmw 13, srch_hmw
				// 14 and title_bg 15.
				ils.Images.AddRange(new Image[] { Nhomework_btnblue_down, 
					Nhomework_btnblue_over, 
					Nhomework_btnblue_up, 
					Nhomework_btngrey_down, 
					Nhomework_btngrey_over, 
					Nhomework_btngrey_up, 
					Nhomework_down, 
					Nhomework_down_blue, 
					Nhomework_edit_hmw, 
					Nhomework_left, 
					Nhomework_return_down, 
					Nhomework_return_over, 
					Nhomework_return_up, 
					Nhomework_review_hmw, 
					Nhomework_srch_hmw, 
					Nhomework_title_bg });
				return ils;
			}
		}

		/// <summary>
		/// Every noticeCenter file name except Bg ends in 2. bulletin, kcmnotify and pm each come
		/// in disable, down, over and up variants, and the paths must match those file names
		/// exactly.
		/// </summary>
		public static Bitmap noticeCenter_Bg
		{
			get
			{
				return FromFile(GetImagesPath("noticeCenter\\Bg.png"));
			}
		}

		public static Bitmap noticeCenter_bulletin_disable2
		{
			get
			{
				return FromFile(GetImagesPath("noticeCenter\\bulletin_disable2.png"));
			}
		}

		public static Bitmap noticeCenter_bulletin_down2
		{
			get
			{
				return FromFile(GetImagesPath("noticeCenter\\bulletin_down2.png"));
			}
		}

		public static Bitmap noticeCenter_bulletin_over2
		{
			get
			{
				return FromFile(GetImagesPath("noticeCenter\\bulletin_over2.png"));
			}
		}

		public static Bitmap noticeCenter_bulletin_up2
		{
			get
			{
				return FromFile(GetImagesPath("noticeCenter\\bulletin_up2.png"));
			}
		}

		public static Bitmap noticeCenter_kcmnotify_disable2
		{
			get
			{
				return FromFile(GetImagesPath("noticeCenter\\kcmnotify_disable2.png"));
			}
		}

		public static Bitmap noticeCenter_kcmnotify_down2
		{
			get
			{
				return FromFile(GetImagesPath("noticeCenter\\kcmnotify_down2.png"));
			}
		}

		public static Bitmap noticeCenter_kcmnotify_over2
		{
			get
			{
				return FromFile(GetImagesPath("noticeCenter\\kcmnotify_over2.png"));
			}
		}

		public static Bitmap noticeCenter_kcmnotify_up2
		{
			get
			{
				return FromFile(GetImagesPath("noticeCenter\\kcmnotify_up2.png"));
			}
		}

		public static Bitmap noticeCenter_pm_disable2
		{
			get
			{
				return FromFile(GetImagesPath("noticeCenter\\pm_disable2.png"));
			}
		}

		public static Bitmap noticeCenter_pm_down2
		{
			get
			{
				return FromFile(GetImagesPath("noticeCenter\\pm_down2.png"));
			}
		}

		public static Bitmap noticeCenter_pm_over2
		{
			get
			{
				return FromFile(GetImagesPath("noticeCenter\\pm_over2.png"));
			}
		}

		public static Bitmap noticeCenter_pm_up2
		{
			get
			{
				return FromFile(GetImagesPath("noticeCenter\\pm_up2.png"));
			}
		}

		/// <summary>
		/// Each read reloads all thirteen noticeCenter images into a new list held by the caller.
		/// </summary>
		public static ImageList noticeCenter
		{
			get
			{
				ImageList ils = new ImageList();
				// Bg is index 0, then bulletin 1 to 4, kcmnotify 5 to 8 and pm 9 to 12, each group
				// ordered disable, down, over, up. For example, noticeCenter_pm_over2 sits at
				// index 11.
				ils.Images.AddRange(new Image[] { noticeCenter_Bg, 
					noticeCenter_bulletin_disable2, 
					noticeCenter_bulletin_down2, 
					noticeCenter_bulletin_over2, 
					noticeCenter_bulletin_up2, 
					noticeCenter_kcmnotify_disable2, 
					noticeCenter_kcmnotify_down2, 
					noticeCenter_kcmnotify_over2, 
					noticeCenter_kcmnotify_up2, 
					noticeCenter_pm_disable2, 
					noticeCenter_pm_down2, 
					noticeCenter_pm_over2, 
					noticeCenter_pm_up2 });
				return ils;
			}
		}

		/// <summary>
		/// perionIco holds two sets of ten numbered files from the perionIco folder, b1 to b10 and
		/// g1 to g10, each exposed as its own property.
		/// </summary>
		public static Bitmap perionIco_b1
		{
			get
			{
				return FromFile(GetImagesPath("perionIco\\b1.png"));
			}
		}

		public static Bitmap perionIco_b10
		{
			get
			{
				return FromFile(GetImagesPath("perionIco\\b10.png"));
			}
		}

		public static Bitmap perionIco_b2
		{
			get
			{
				return FromFile(GetImagesPath("perionIco\\b2.png"));
			}
		}

		public static Bitmap perionIco_b3
		{
			get
			{
				return FromFile(GetImagesPath("perionIco\\b3.png"));
			}
		}

		public static Bitmap perionIco_b4
		{
			get
			{
				return FromFile(GetImagesPath("perionIco\\b4.png"));
			}
		}

		public static Bitmap perionIco_b5
		{
			get
			{
				return FromFile(GetImagesPath("perionIco\\b5.png"));
			}
		}

		public static Bitmap perionIco_b6
		{
			get
			{
				return FromFile(GetImagesPath("perionIco\\b6.png"));
			}
		}

		public static Bitmap perionIco_b7
		{
			get
			{
				return FromFile(GetImagesPath("perionIco\\b7.png"));
			}
		}

		public static Bitmap perionIco_b8
		{
			get
			{
				return FromFile(GetImagesPath("perionIco\\b8.png"));
			}
		}

		public static Bitmap perionIco_b9
		{
			get
			{
				return FromFile(GetImagesPath("perionIco\\b9.png"));
			}
		}

		public static Bitmap perionIco_g1
		{
			get
			{
				return FromFile(GetImagesPath("perionIco\\g1.png"));
			}
		}

		public static Bitmap perionIco_g10
		{
			get
			{
				return FromFile(GetImagesPath("perionIco\\g10.png"));
			}
		}

		public static Bitmap perionIco_g2
		{
			get
			{
				return FromFile(GetImagesPath("perionIco\\g2.png"));
			}
		}

		public static Bitmap perionIco_g3
		{
			get
			{
				return FromFile(GetImagesPath("perionIco\\g3.png"));
			}
		}

		public static Bitmap perionIco_g4
		{
			get
			{
				return FromFile(GetImagesPath("perionIco\\g4.png"));
			}
		}

		public static Bitmap perionIco_g5
		{
			get
			{
				return FromFile(GetImagesPath("perionIco\\g5.png"));
			}
		}

		public static Bitmap perionIco_g6
		{
			get
			{
				return FromFile(GetImagesPath("perionIco\\g6.png"));
			}
		}

		public static Bitmap perionIco_g7
		{
			get
			{
				return FromFile(GetImagesPath("perionIco\\g7.png"));
			}
		}

		public static Bitmap perionIco_g8
		{
			get
			{
				return FromFile(GetImagesPath("perionIco\\g8.png"));
			}
		}

		public static Bitmap perionIco_g9
		{
			get
			{
				return FromFile(GetImagesPath("perionIco\\g9.png"));
			}
		}

		/// <summary>
		/// Each read loads all twenty perionIco images into a fresh list that the caller holds.
		/// </summary>
		public static ImageList perionIco
		{
			get
			{
				ImageList ils = new ImageList();
				// The order is not numeric, because b10 comes right after b1. Indexes are b1 0,
				// b10 1, b2 2 through b9 9, then g1 10, g10 11, g2 12 through g9 19. To map a
				// number n to an index for b: n from 2 to 9 gives index n, n of 1 gives 0, and n
				// of 10 gives 1. For g, add 10 to the b index.
				ils.Images.AddRange(new Image[] { perionIco_b1, 
					perionIco_b10, 
					perionIco_b2, 
					perionIco_b3, 
					perionIco_b4, 
					perionIco_b5, 
					perionIco_b6, 
					perionIco_b7, 
					perionIco_b8, 
					perionIco_b9, 
					perionIco_g1, 
					perionIco_g10, 
					perionIco_g2, 
					perionIco_g3, 
					perionIco_g4, 
					perionIco_g5, 
					perionIco_g6, 
					perionIco_g7, 
					perionIco_g8, 
					perionIco_g9 });
				return ils;
			}
		}

		/// <summary>
		/// The popup folder supplies a single file, so this property and the popup list both depend
		/// on popup_close.png alone.
		/// </summary>
		public static Bitmap popup_popup_close
		{
			get
			{
				return FromFile(GetImagesPath("popup\\popup_close.png"));
			}
		}

		/// <summary>
		/// A fresh one-image list per read; index 0 is the only valid index, and reading any other
		/// index from its Images collection throws ArgumentOutOfRangeException.
		/// </summary>
		public static ImageList popup
		{
			get
			{
				ImageList ils = new ImageList();
				ils.Images.AddRange(new Image[] { popup_popup_close });
				return ils;
			}
		}

		/// <summary>
		/// The read folder has subfolders, so the relative path carries two separators,
		/// read\archive\backreader_down.png. The property name joins the folder levels with
		/// underscores.
		/// </summary>
		public static Bitmap read_archive_backreader_down
		{
			get
			{
				return FromFile(GetImagesPath("read\\archive\\backreader_down.png"));
			}
		}

		public static Bitmap read_archive_backreader_over
		{
			get
			{
				return FromFile(GetImagesPath("read\\archive\\backreader_over.png"));
			}
		}

		public static Bitmap read_archive_backreader_up
		{
			get
			{
				return FromFile(GetImagesPath("read\\archive\\backreader_up.png"));
			}
		}

		/// <summary>
		/// Each read builds a new three-image list from the archive bitmaps.
		/// </summary>
		public static ImageList read_archive
		{
			get
			{
				ImageList ils = new ImageList();
				// backreader_down is index 0, backreader_over 1 and backreader_up 2.
				ils.Images.AddRange(new Image[] { read_archive_backreader_down, 
					read_archive_backreader_over, 
					read_archive_backreader_up });
				return ils;
			}
		}

		/// <summary>
		/// eraser, light, pen and select each have a plain, a _selected and an _up file. board,
		/// print, screen, setting, testhuaxue and testwuli have only _selected and _up. scale and
		/// turningcard have a plain file and an _up file. Each property loads exactly the file its
		/// name states.
		/// </summary>
		public static Bitmap read_bottomToolbar_back
		{
			get
			{
				return FromFile(GetImagesPath("read\\bottomToolbar\\back.png"));
			}
		}

		public static Bitmap read_bottomToolbar_barcollapsed
		{
			get
			{
				return FromFile(GetImagesPath("read\\bottomToolbar\\barcollapsed.png"));
			}
		}

		public static Bitmap read_bottomToolbar_barvisible
		{
			get
			{
				return FromFile(GetImagesPath("read\\bottomToolbar\\barvisible.png"));
			}
		}

		public static Bitmap read_bottomToolbar_board_selected
		{
			get
			{
				return FromFile(GetImagesPath("read\\bottomToolbar\\board_selected.png"));
			}
		}

		public static Bitmap read_bottomToolbar_board_up
		{
			get
			{
				return FromFile(GetImagesPath("read\\bottomToolbar\\board_up.png"));
			}
		}

		public static Bitmap read_bottomToolbar_bottom_toolbar_bg
		{
			get
			{
				return FromFile(GetImagesPath("read\\bottomToolbar\\bottom_toolbar_bg.png"));
			}
		}

		public static Bitmap read_bottomToolbar_cartoon
		{
			get
			{
				return FromFile(GetImagesPath("read\\bottomToolbar\\cartoon.png"));
			}
		}

		public static Bitmap read_bottomToolbar_chemistrytest
		{
			get
			{
				return FromFile(GetImagesPath("read\\bottomToolbar\\chemistrytest.png"));
			}
		}

		public static Bitmap read_bottomToolbar_close_down
		{
			get
			{
				return FromFile(GetImagesPath("read\\bottomToolbar\\close_down.png"));
			}
		}

		public static Bitmap read_bottomToolbar_close_over
		{
			get
			{
				return FromFile(GetImagesPath("read\\bottomToolbar\\close_over.png"));
			}
		}

		public static Bitmap read_bottomToolbar_close_up
		{
			get
			{
				return FromFile(GetImagesPath("read\\bottomToolbar\\close_up.png"));
			}
		}

		public static Bitmap read_bottomToolbar_curtain
		{
			get
			{
				return FromFile(GetImagesPath("read\\bottomToolbar\\curtain.png"));
			}
		}

		public static Bitmap read_bottomToolbar_eraser
		{
			get
			{
				return FromFile(GetImagesPath("read\\bottomToolbar\\eraser.png"));
			}
		}

		public static Bitmap read_bottomToolbar_eraser_selected
		{
			get
			{
				return FromFile(GetImagesPath("read\\bottomToolbar\\eraser_selected.png"));
			}
		}

		public static Bitmap read_bottomToolbar_eraser_up
		{
			get
			{
				return FromFile(GetImagesPath("read\\bottomToolbar\\eraser_up.png"));
			}
		}

		public static Bitmap read_bottomToolbar_learningword
		{
			get
			{
				return FromFile(GetImagesPath("read\\bottomToolbar\\learningword.png"));
			}
		}

		public static Bitmap read_bottomToolbar_light
		{
			get
			{
				return FromFile(GetImagesPath("read\\bottomToolbar\\light.png"));
			}
		}

		public static Bitmap read_bottomToolbar_light_selected
		{
			get
			{
				return FromFile(GetImagesPath("read\\bottomToolbar\\light_selected.png"));
			}
		}

		public static Bitmap read_bottomToolbar_light_up
		{
			get
			{
				return FromFile(GetImagesPath("read\\bottomToolbar\\light_up.png"));
			}
		}

		public static Bitmap read_bottomToolbar_minimize_down
		{
			get
			{
				return FromFile(GetImagesPath("read\\bottomToolbar\\minimize_down.png"));
			}
		}

		public static Bitmap read_bottomToolbar_minimize_over
		{
			get
			{
				return FromFile(GetImagesPath("read\\bottomToolbar\\minimize_over.png"));
			}
		}

		public static Bitmap read_bottomToolbar_minimize_up
		{
			get
			{
				return FromFile(GetImagesPath("read\\bottomToolbar\\minimize_up.png"));
			}
		}

		public static Bitmap read_bottomToolbar_notation
		{
			get
			{
				return FromFile(GetImagesPath("read\\bottomToolbar\\notation.png"));
			}
		}

		public static Bitmap read_bottomToolbar_pen
		{
			get
			{
				return FromFile(GetImagesPath("read\\bottomToolbar\\pen.png"));
			}
		}

		public static Bitmap read_bottomToolbar_pen_selected
		{
			get
			{
				return FromFile(GetImagesPath("read\\bottomToolbar\\pen_selected.png"));
			}
		}

		public static Bitmap read_bottomToolbar_pen_up
		{
			get
			{
				return FromFile(GetImagesPath("read\\bottomToolbar\\pen_up.png"));
			}
		}

		public static Bitmap read_bottomToolbar_physicstest
		{
			get
			{
				return FromFile(GetImagesPath("read\\bottomToolbar\\physicstest.png"));
			}
		}

		public static Bitmap read_bottomToolbar_print_selected
		{
			get
			{
				return FromFile(GetImagesPath("read\\bottomToolbar\\print_selected.png"));
			}
		}

		public static Bitmap read_bottomToolbar_print_up
		{
			get
			{
				return FromFile(GetImagesPath("read\\bottomToolbar\\print_up.png"));
			}
		}

		public static Bitmap read_bottomToolbar_questioncard
		{
			get
			{
				return FromFile(GetImagesPath("read\\bottomToolbar\\questioncard.png"));
			}
		}

		public static Bitmap read_bottomToolbar_scale
		{
			get
			{
				return FromFile(GetImagesPath("read\\bottomToolbar\\scale.png"));
			}
		}

		public static Bitmap read_bottomToolbar_scale_up
		{
			get
			{
				return FromFile(GetImagesPath("read\\bottomToolbar\\scale_up.png"));
			}
		}

		public static Bitmap read_bottomToolbar_screen_selected
		{
			get
			{
				return FromFile(GetImagesPath("read\\bottomToolbar\\screen_selected.png"));
			}
		}

		public static Bitmap read_bottomToolbar_screen_up
		{
			get
			{
				return FromFile(GetImagesPath("read\\bottomToolbar\\screen_up.png"));
			}
		}

		public static Bitmap read_bottomToolbar_select
		{
			get
			{
				return FromFile(GetImagesPath("read\\bottomToolbar\\select.png"));
			}
		}

		public static Bitmap read_bottomToolbar_select_selected
		{
			get
			{
				return FromFile(GetImagesPath("read\\bottomToolbar\\select_selected.png"));
			}
		}

		public static Bitmap read_bottomToolbar_select_up
		{
			get
			{
				return FromFile(GetImagesPath("read\\bottomToolbar\\select_up.png"));
			}
		}

		/// <summary>
		/// settingopenner and settingopennerselected have no underscore before selected, unlike
		/// setting_selected, so names and paths must be typed exactly as written.
		/// </summary>
		public static Bitmap read_bottomToolbar_settingopenner
		{
			get
			{
				return FromFile(GetImagesPath("read\\bottomToolbar\\settingopenner.png"));
			}
		}

		public static Bitmap read_bottomToolbar_settingopennerselected
		{
			get
			{
				return FromFile(GetImagesPath("read\\bottomToolbar\\settingopennerselected.png"));
			}
		}

		public static Bitmap read_bottomToolbar_setting_selected
		{
			get
			{
				return FromFile(GetImagesPath("read\\bottomToolbar\\setting_selected.png"));
			}
		}

		public static Bitmap read_bottomToolbar_setting_up
		{
			get
			{
				return FromFile(GetImagesPath("read\\bottomToolbar\\setting_up.png"));
			}
		}

		public static Bitmap read_bottomToolbar_teachingnavigation
		{
			get
			{
				return FromFile(GetImagesPath("read\\bottomToolbar\\teachingnavigation.png"));
			}
		}

		public static Bitmap read_bottomToolbar_teachingpreview
		{
			get
			{
				return FromFile(GetImagesPath("read\\bottomToolbar\\teachingpreview.png"));
			}
		}

		public static Bitmap read_bottomToolbar_testhuaxue_selected
		{
			get
			{
				return FromFile(GetImagesPath("read\\bottomToolbar\\testhuaxue_selected.png"));
			}
		}

		public static Bitmap read_bottomToolbar_testhuaxue_up
		{
			get
			{
				return FromFile(GetImagesPath("read\\bottomToolbar\\testhuaxue_up.png"));
			}
		}

		public static Bitmap read_bottomToolbar_testwuli_selected
		{
			get
			{
				return FromFile(GetImagesPath("read\\bottomToolbar\\testwuli_selected.png"));
			}
		}

		public static Bitmap read_bottomToolbar_testwuli_up
		{
			get
			{
				return FromFile(GetImagesPath("read\\bottomToolbar\\testwuli_up.png"));
			}
		}

		public static Bitmap read_bottomToolbar_thumb_form_background
		{
			get
			{
				return FromFile(GetImagesPath("read\\bottomToolbar\\thumb_form_background.png"));
			}
		}

		public static Bitmap read_bottomToolbar_thumb_scrollbutton
		{
			get
			{
				return FromFile(GetImagesPath("read\\bottomToolbar\\thumb_scrollbutton.png"));
			}
		}

		public static Bitmap read_bottomToolbar_turningcard
		{
			get
			{
				return FromFile(GetImagesPath("read\\bottomToolbar\\turningcard.png"));
			}
		}

		public static Bitmap read_bottomToolbar_turningcard_up
		{
			get
			{
				return FromFile(GetImagesPath("read\\bottomToolbar\\turningcard_up.png"));
			}
		}

		public static Bitmap read_bottomToolbar_writingboard
		{
			get
			{
				return FromFile(GetImagesPath("read\\bottomToolbar\\writingboard.png"));
			}
		}

		/// <summary>
		/// A fresh list of fifty-two images, every one loaded on each read, making this the largest
		/// list property here.
		/// </summary>
		public static ImageList read_bottomToolbar
		{
			get
			{
				ImageList ils = new ImageList();
				// Index order is as written, not sorted: settingopenner is 37 and
				// settingopennerselected 38, ahead of setting_selected at 39, although an ordinal
				// sort would put the underscore name first. Other anchors are back 0, eraser 12,
				// pen 23, scale 30 and writingboard 51, and inserting a name shifts every later
				// index.
				ils.Images.AddRange(new Image[] { read_bottomToolbar_back, 
					read_bottomToolbar_barcollapsed,
                    read_bottomToolbar_barvisible, 
					read_bottomToolbar_board_selected, 
					read_bottomToolbar_board_up, 
					read_bottomToolbar_bottom_toolbar_bg, 
					read_bottomToolbar_cartoon, 
					read_bottomToolbar_chemistrytest, 
					read_bottomToolbar_close_down, 
					read_bottomToolbar_close_over, 
					read_bottomToolbar_close_up, 
					read_bottomToolbar_curtain, 
					read_bottomToolbar_eraser, 
					read_bottomToolbar_eraser_selected, 
					read_bottomToolbar_eraser_up, 
					read_bottomToolbar_learningword, 
					read_bottomToolbar_light,
                    read_bottomToolbar_light_selected, 
					read_bottomToolbar_light_up, 
					read_bottomToolbar_minimize_down, 
					read_bottomToolbar_minimize_over, 
					read_bottomToolbar_minimize_up, 
					read_bottomToolbar_notation, 
					read_bottomToolbar_pen, 
					read_bottomToolbar_pen_selected, 
					read_bottomToolbar_pen_up, 
					read_bottomToolbar_physicstest, 
					read_bottomToolbar_print_selected, 
					read_bottomToolbar_print_up, 
					read_bottomToolbar_questioncard, 
					read_bottomToolbar_scale, 
					read_bottomToolbar_scale_up, 
					read_bottomToolbar_screen_selected, 
					read_bottomToolbar_screen_up, 
					read_bottomToolbar_select,
                    read_bottomToolbar_select_selected, 
					read_bottomToolbar_select_up, 
					read_bottomToolbar_settingopenner, 
					read_bottomToolbar_settingopennerselected, 
					read_bottomToolbar_setting_selected, 
					read_bottomToolbar_setting_up, 
					read_bottomToolbar_teachingnavigation, 
					read_bottomToolbar_teachingpreview, 
					read_bottomToolbar_testhuaxue_selected, 
					read_bottomToolbar_testhuaxue_up, 
					read_bottomToolbar_testwuli_selected, 
					read_bottomToolbar_testwuli_up, 
					read_bottomToolbar_thumb_form_background, 
					read_bottomToolbar_thumb_scrollbutton,
                    read_bottomToolbar_turningcard, 
					read_bottomToolbar_turningcard_up, 
					read_bottomToolbar_writingboard });
				// The list holds fifty-two images, so valid indexes run from 0 to 51.
				return ils;
			}
		}

		/// <summary>
		/// The read\controls images cover checkbox and radio states, restab states, and combo and
		/// input backgrounds. checkbox uses selected_disable and up_disable, while radio pairs
		/// radio_disable with radio_selected_disable.
		/// </summary>
		public static Bitmap read_controls_checkbox_selected
		{
			get
			{
				return FromFile(GetImagesPath("read\\controls\\checkbox_selected.png"));
			}
		}

		public static Bitmap read_controls_checkbox_selected_disable
		{
			get
			{
				return FromFile(GetImagesPath("read\\controls\\checkbox_selected_disable.png"));
			}
		}

		public static Bitmap read_controls_checkbox_up
		{
			get
			{
				return FromFile(GetImagesPath("read\\controls\\checkbox_up.png"));
			}
		}

		public static Bitmap read_controls_checkbox_up_disable
		{
			get
			{
				return FromFile(GetImagesPath("read\\controls\\checkbox_up_disable.png"));
			}
		}

		public static Bitmap read_controls_comboEx_background
		{
			get
			{
				return FromFile(GetImagesPath("read\\controls\\comboEx_background.png"));
			}
		}

		public static Bitmap read_controls_input_background
		{
			get
			{
				return FromFile(GetImagesPath("read\\controls\\input_background.png"));
			}
		}

		public static Bitmap read_controls_radio_disable
		{
			get
			{
				return FromFile(GetImagesPath("read\\controls\\radio_disable.png"));
			}
		}

		public static Bitmap read_controls_radio_selected
		{
			get
			{
				return FromFile(GetImagesPath("read\\controls\\radio_selected.png"));
			}
		}

		public static Bitmap read_controls_radio_selected_disable
		{
			get
			{
				return FromFile(GetImagesPath("read\\controls\\radio_selected_disable.png"));
			}
		}

		public static Bitmap read_controls_radio_up
		{
			get
			{
				return FromFile(GetImagesPath("read\\controls\\radio_up.png"));
			}
		}

		public static Bitmap read_controls_restab_selected
		{
			get
			{
				return FromFile(GetImagesPath("read\\controls\\restab_selected.png"));
			}
		}

		public static Bitmap read_controls_restab_up
		{
			get
			{
				return FromFile(GetImagesPath("read\\controls\\restab_up.png"));
			}
		}

		/// <summary>
		/// Each read reloads the twelve control images into a new list held by the caller.
		/// </summary>
		public static ImageList read_controls
		{
			get
			{
				ImageList ils = new ImageList();
				// Checkbox images take indexes 0 to 3, comboEx_background is 4 and
				// input_background 5, radio images 6 to 9 (disable, selected, selected_disable,
				// up), and restab_selected and restab_up 10 and 11.
				ils.Images.AddRange(new Image[] { read_controls_checkbox_selected, 
					read_controls_checkbox_selected_disable, 
					read_controls_checkbox_up, 
					read_controls_checkbox_up_disable, 
					read_controls_comboEx_background, 
					read_controls_input_background, 
					read_controls_radio_disable, 
					read_controls_radio_selected, 
					read_controls_radio_selected_disable, 
					read_controls_radio_up, 
					read_controls_restab_selected, 
					read_controls_restab_up });
				return ils;
			}
		}

		/// <summary>
		/// Each eraserSetting property loads from read\eraserSetting, a path with two separators
		/// like the other read subfolders.
		/// </summary>
		public static Bitmap read_eraserSetting_background
		{
			get
			{
				return FromFile(GetImagesPath("read\\eraserSetting\\background.png"));
			}
		}

		/// <summary>
		/// area_selected and area_up are a two-file pair in the same folder. Each is reloaded on
		/// every read, like all the bitmap properties in this class.
		/// </summary>
		public static Bitmap read_eraserSetting_eraserstyle_area_selected
		{
			get
			{
				return FromFile(GetImagesPath("read\\eraserSetting\\eraserstyle_area_selected.png"));
			}
		}

		public static Bitmap read_eraserSetting_eraserstyle_area_up
		{
			get
			{
				return FromFile(GetImagesPath("read\\eraserSetting\\eraserstyle_area_up.png"));
			}
		}
    }
}
