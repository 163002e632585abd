/*
 * Turns fixed relative image paths into Bitmap objects loaded from disk, and groups them per
 * edition and folder into ImageList objects. A Bitmap property passes its relative path to
 * GetImagesPath, which picks the base folder, and then to FromFile. FromFile copies the pixels
 * into a new bitmap, releases the file and falls back to a placeholder when loading fails. An
 * ImageList property calls its member Bitmap properties in array order, so every read of a list
 * repeats every file read. The static DesignMode flag is the only shared state, and it decides the
 * base folder for every later read.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DorlaTo.Common.CharHelper;

namespace DorlaTo.Common.Res
{
    /// <summary>
    /// A flat set of static accessors, one per branded image file under the "branch" folder.
    /// Property names mirror the relative path, with separators and the extension replaced, for
    /// example melbelia\img\core\login\bj1.png becomes melbelia_img_core_login_bj1. Nothing is
    /// cached: every read of a property loads from disk again.
    /// </summary>
    public class ImageBranchResource
    {
        /// <summary>
        /// 获取
        /// </summary>
        private static string GetImagesPath(string img)
        {
            // At run time images live in a "branch" folder next to the application base directory.
            // For example, with a base of C:\App\ and img "a\b.png", the path is
            // C:\App\branch\a\b.png.
            string iPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "branch", img);
            // DesignMode replaces the run-time location with a fixed folder in the source tree, so
            // a designer host that runs from another base directory can still find the files.
            if (ImageBranchResource.DesignMode)
            {
                // Path.Combine joins the strings without resolving the two .. segments. Windows
                // resolves them when the file is opened, so the lookup lands in a
                // DorlaTo.Data\branch folder beside DorlaTo.Common, under the same Src folder.
                // This path contains no bin\ segment, so the bin\ retry in FromFile changes
                // nothing in design mode. If img were a rooted path, Path.Combine would return img
                // alone and ignore both base folders. Every property in this class passes a
                // relative path.
                iPath = System.IO.Path.Combine(@"F:\work\uclass3.0\dorlato\Src\DorlaTo.Common\ResManager\..\..\DorlaTo.Data\branch", img);
            }

            // The path is returned without checking that the file exists; FromFile handles a
            // missing file.
            return iPath;
        }

        /// <summary>
        /// A static flag shared by the whole process. Setting it in one place changes where every
        /// later lookup reads from, and it is not thread-confined. It must be set before the first
        /// image is read to take effect for that image.
        /// </summary>
        public static bool DesignMode { get; set; }

        /// <summary>
        /// 读图片的一种方式，不会把图片加上读写限制
        /// 
        /// 方便释放的方法
        /// </summary>
        public static Bitmap FromFile(string fileName)
        {
            // Starts as null so the final return can tell whether a copy was made. Failures from
            // File.Exists, the Replace calls or Image.FromFile leave it null, so the placeholder
            // is returned. If the exception is thrown after the new Bitmap has been assigned, bmp
            // is no longer null. In that case that bitmap is returned instead of the placeholder;
            // it has the right size but may not hold the copied pixels.
            Bitmap bmp = null;
            // Both catch blocks below cover everything in this block, so FromFile does not throw
            // for a missing file, an unreadable file or a file that is not an image. The shortened
            // path from the bin\ retry is not checked again. If that file is also absent,
            // Image.FromFile throws FileNotFoundException, the general catch swallows it, and the
            // placeholder comes back. A failed load shows only as the returned bitmap.
            try
            {
                // If the file is missing, the first "bin\" in the path is removed and the load is
                // tried once more. For example, "...\bin\branch\x.png" becomes "...\branch\x.png".
                // This lets a run from a build output folder find files kept one level up. Replace
                // removes every occurrence, not only the last one.
                if (!File.Exists(fileName))
                    fileName = fileName.Replace(@"bin\", "");
                // On a platform whose separator is not a backslash, every backslash in the path is
                // replaced, because every relative path in this class is written with backslashes.
                // For example, /app/branch\a\b.png becomes /app/branch/a/b.png. On Windows the
                // condition is false and the path is passed on unchanged. The bin\ step above runs
                // first and matches only the backslash form.
                if (Path.DirectorySeparatorChar != '\\')
                    fileName = fileName.Replace('\\', Path.DirectorySeparatorChar);
                // Image.FromFile keeps the file open for as long as the returned Image lives, so
                // this source image is used only to copy pixels and is then disposed. This lets
                // the file on disk be replaced or deleted while the copy is still on screen.
                Image img = Image.FromFile(fileName);
                // The copy matches the source's width and height, so a 120 x 40 source becomes a
                // 120 x 40 bitmap. It uses the Bitmap default pixel format, not the file's own
                // format, so indexed or palette images come back as full-colour bitmaps.
                bmp = new Bitmap(img.Width, img.Height);
                // A Graphics is opened over the new, still empty target bitmap so the source can
                // be drawn into it. It has to be disposed before the bitmap is handed to the
                // caller, and the Dispose call comes right after the single DrawImage.
                Graphics g = Graphics.FromImage(bmp);
                // One rectangle serves as both source and destination area. It starts at 0,0 and
                // covers the whole source: for a 120 x 40 image it is X 0, Y 0, Width 120, Height
                // 40. Every source pixel therefore lands at the same position in the copy, and
                // nothing is cropped or offset.
                Rectangle imgRect = new Rectangle(0, 0, img.Width, img.Height);
                // Source and destination rectangles are the same size and the unit is Pixel, so
                // the draw is a one-to-one copy with no scaling. A DrawImage overload without
                // explicit rectangles can scale by the file's DPI and give a copy of a different
                // size.
                g.DrawImage(img, imgRect, imgRect, GraphicsUnit.Pixel);
                // Disposing the Graphics releases the drawing context on bmp. bmp itself stays
                // valid and keeps the copied pixels. The Graphics is released before the source
                // image, which is the reverse of the order in which the two were created.
                g.Dispose();
                // The source is disposed only after DrawImage has finished with it. Moving this
                // above the draw would copy from a disposed image. After this line nothing holds
                // the file open.
                img.Dispose();
            }
            catch (OutOfMemoryException)
            {
                // GDI+ reports a file it cannot decode as OutOfMemoryException, not only a real
                // shortage of memory. This branch therefore also runs for files in a format GDI+
                // does not read, such as the loading.swf entries in the lists below. After the
                // ClearMemorySafe call, control falls through to the return. When Image.FromFile
                // is the call that failed, bmp is still null and the placeholder is returned.
                Win32Helper.ClearMemorySafe();
            }
            catch (Exception)
            {
            }
            // When loading fails a blank placeholder is returned. Either way it is a new bitmap
            // that the caller owns and must dispose; no other reference to it is kept here.
            return bmp ?? ImageResource.Placeholder();
        }

    
    
/// <summary>
/// melbelia/img/core/login/bj1.png
/// </summary>
public static Bitmap melbelia_img_core_login_bj1{get{  return FromFile(GetImagesPath(@"melbelia\img\core\login\bj1.png"));}}

 /// <summary>
 /// Each ImageList accessor builds a new list and loads every member bitmap again on each read.
 /// Reading it twice gives two lists and twice the bitmaps. The order in the array is the index
 /// order inside the list: here bj1 is index 0.
 /// </summary>
 public static ImageList melbelia_img_core_login{get{ImageList il = new ImageList();il.Images.AddRange(new Image[]{melbelia_img_core_login_bj1});return il;}}

/// <summary>
/// melbelia/img/core/main/logo.png
/// </summary>
public static Bitmap melbelia_img_core_main_logo{get{  return FromFile(GetImagesPath(@"melbelia\img\core\main\logo.png"));}}

/// <summary>
/// melbelia/img/core/main/tool_left.png
/// </summary>
public static Bitmap melbelia_img_core_main_tool_left{get{  return FromFile(GetImagesPath(@"melbelia\img\core\main\tool_left.png"));}}

/// <summary>
/// melbelia/img/core/main/version.png
/// </summary>
public static Bitmap melbelia_img_core_main_version{get{  return FromFile(GetImagesPath(@"melbelia\img\core\main\version.png"));}}

 /// <summary>
 /// Indexes follow the array: logo 0, tool_left 1, version 2. Inserting a new image in the middle
 /// shifts every later index, and any caller using a numeric index would then get a different
 /// picture.
 /// </summary>
 public static ImageList melbelia_img_core_main{get{ImageList il = new ImageList();il.Images.AddRange(new Image[]{melbelia_img_core_main_logo, melbelia_img_core_main_tool_left, melbelia_img_core_main_version});return il;}}

/// <summary>
/// melbelia/img/core/setup/logo_about.png
/// </summary>
public static Bitmap melbelia_img_core_setup_logo_about{get{  return FromFile(GetImagesPath(@"melbelia\img\core\setup\logo_about.png"));}}

 /// <summary>
 /// A single entry, logo_about, at index 0. AddRange stores images with no key, so this list cannot
 /// be searched by file name: Images.ContainsKey with logo_about is false, and callers must use
 /// index 0. The same holds for every list in this class.
 /// </summary>
 public static ImageList melbelia_img_core_setup{get{ImageList il = new ImageList();il.Images.AddRange(new Image[]{melbelia_img_core_setup_logo_about});return il;}}

 /// <summary>
 /// Folder-level accessors with an empty array always return an empty list. They mirror a directory
 /// level that has no image files of its own. Its subfolders are not gathered into it.
 /// </summary>
 public static ImageList melbelia_img_core{get{ImageList il = new ImageList();il.Images.AddRange(new Image[]{});return il;}}

 /// <summary>
 /// Empty for the same reason: the img level holds only subfolders.
 /// </summary>
 public static ImageList melbelia_img{get{ImageList il = new ImageList();il.Images.AddRange(new Image[]{});return il;}}

 /// <summary>
 /// The edition's root list. Empty, because no images sit directly in the edition folder.
 /// </summary>
 public static ImageList melbelia{get{ImageList il = new ImageList();il.Images.AddRange(new Image[]{});return il;}}

/// <summary>
/// meltato/img/bookshelf/bookcase_iconview_c.png
/// </summary>
public static Bitmap meltato_img_bookshelf_bookcase_iconview_c{get{  return FromFile(GetImagesPath(@"meltato\img\bookshelf\bookcase_iconview_c.png"));}}

/// <summary>
/// meltato/img/bookshelf/bookcase_iconview_l.png
/// </summary>
public static Bitmap meltato_img_bookshelf_bookcase_iconview_l{get{  return FromFile(GetImagesPath(@"meltato\img\bookshelf\bookcase_iconview_l.png"));}}

/// <summary>
/// meltato/img/bookshelf/bookcase_iconview_r.png
/// </summary>
public static Bitmap meltato_img_bookshelf_bookcase_iconview_r{get{  return FromFile(GetImagesPath(@"meltato\img\bookshelf\bookcase_iconview_r.png"));}}

/// <summary>
/// meltato/img/bookshelf/book_shadow.png
/// </summary>
public static Bitmap meltato_img_bookshelf_book_shadow{get{  return FromFile(GetImagesPath(@"meltato\img\bookshelf\book_shadow.png"));}}

/// <summary>
/// meltato/img/bookshelf/nav_background.png
/// </summary>
public static Bitmap meltato_img_bookshelf_nav_background{get{  return FromFile(GetImagesPath(@"meltato\img\bookshelf\nav_background.png"));}}

/// <summary>
/// meltato/img/bookshelf/nav_selected.png
/// </summary>
public static Bitmap meltato_img_bookshelf_nav_selected{get{  return FromFile(GetImagesPath(@"meltato\img\bookshelf\nav_selected.png"));}}

 /// <summary>
 /// Six bookshelf images, indexed 0 to 5 in the order listed: centre, left and right bookcase
 /// pieces, shadow, nav background, nav selected.
 /// </summary>
 public static ImageList meltato_img_bookshelf{get{ImageList il = new ImageList();il.Images.AddRange(new Image[]{meltato_img_bookshelf_bookcase_iconview_c, meltato_img_bookshelf_bookcase_iconview_l, meltato_img_bookshelf_bookcase_iconview_r, meltato_img_bookshelf_book_shadow, meltato_img_bookshelf_nav_background, meltato_img_bookshelf_nav_selected});return il;}}

/// <summary>
/// meltato/img/core/login/bg.jpg
/// </summary>
public static Bitmap meltato_img_core_login_bg{get{  return FromFile(GetImagesPath(@"meltato\img\core\login\bg.jpg"));}}

/// <summary>
/// meltato/img/core/login/bj.png
/// </summary>
public static Bitmap meltato_img_core_login_bj{get{  return FromFile(GetImagesPath(@"meltato\img\core\login\bj.png"));}}

/// <summary>
/// meltato/img/core/login/bj1.png
/// </summary>
public static Bitmap meltato_img_core_login_bj1{get{  return FromFile(GetImagesPath(@"meltato\img\core\login\bj1.png"));}}

/// <summary>
/// meltato/img/core/login/close_down.png
/// </summary>
public static Bitmap meltato_img_core_login_close_down{get{  return FromFile(GetImagesPath(@"meltato\img\core\login\close_down.png"));}}

/// <summary>
/// meltato/img/core/login/close_over.png
/// </summary>
public static Bitmap meltato_img_core_login_close_over{get{  return FromFile(GetImagesPath(@"meltato\img\core\login\close_over.png"));}}

/// <summary>
/// meltato/img/core/login/close_up.png
/// </summary>
public static Bitmap meltato_img_core_login_close_up{get{  return FromFile(GetImagesPath(@"meltato\img\core\login\close_up.png"));}}

/// <summary>
/// meltato/img/core/login/dropdown.png
/// </summary>
public static Bitmap meltato_img_core_login_dropdown{get{  return FromFile(GetImagesPath(@"meltato\img\core\login\dropdown.png"));}}

/// <summary>
/// meltato/img/core/login/loading.swf
/// </summary>
public static Bitmap meltato_img_core_login_loading{get{  return FromFile(GetImagesPath(@"meltato\img\core\login\loading.swf"));}}

/// <summary>
/// meltato/img/core/login/login_down.png
/// </summary>
public static Bitmap meltato_img_core_login_login_down{get{  return FromFile(GetImagesPath(@"meltato\img\core\login\login_down.png"));}}

/// <summary>
/// meltato/img/core/login/login_over.png
/// </summary>
public static Bitmap meltato_img_core_login_login_over{get{  return FromFile(GetImagesPath(@"meltato\img\core\login\login_over.png"));}}

/// <summary>
/// meltato/img/core/login/login_up.png
/// </summary>
public static Bitmap meltato_img_core_login_login_up{get{  return FromFile(GetImagesPath(@"meltato\img\core\login\login_up.png"));}}

/// <summary>
/// meltato/img/core/login/min_down.png
/// </summary>
public static Bitmap meltato_img_core_login_min_down{get{  return FromFile(GetImagesPath(@"meltato\img\core\login\min_down.png"));}}

/// <summary>
/// meltato/img/core/login/min_over.png
/// </summary>
public static Bitmap meltato_img_core_login_min_over{get{  return FromFile(GetImagesPath(@"meltato\img\core\login\min_over.png"));}}

/// <summary>
/// meltato/img/core/login/min_up.png
/// </summary>
public static Bitmap meltato_img_core_login_min_up{get{  return FromFile(GetImagesPath(@"meltato\img\core\login\min_up.png"));}}

/// <summary>
/// meltato/img/core/login/password.png
/// </summary>
public static Bitmap meltato_img_core_login_password{get{  return FromFile(GetImagesPath(@"meltato\img\core\login\password.png"));}}

/// <summary>
/// meltato/img/core/login/password_text.png
/// </summary>
public static Bitmap meltato_img_core_login_password_text{get{  return FromFile(GetImagesPath(@"meltato\img\core\login\password_text.png"));}}

/// <summary>
/// meltato/img/core/login/username.png
/// </summary>
public static Bitmap meltato_img_core_login_username{get{  return FromFile(GetImagesPath(@"meltato\img\core\login\username.png"));}}

 /// <summary>
 /// Seventeen login images, indexes 0 to 16. A member that fails to load comes back from
 /// FromFile as a blank placeholder, so the list keeps its indexes.
 /// </summary>
 public static ImageList meltato_img_core_login{get{ImageList il = new ImageList();il.Images.AddRange(new Image[]{meltato_img_core_login_bg, meltato_img_core_login_bj, meltato_img_core_login_bj1, meltato_img_core_login_close_down, meltato_img_core_login_close_over, meltato_img_core_login_close_up, meltato_img_core_login_dropdown, meltato_img_core_login_loading, meltato_img_core_login_login_down, meltato_img_core_login_login_over, meltato_img_core_login_login_up, meltato_img_core_login_min_down, meltato_img_core_login_min_over, meltato_img_core_login_min_up, meltato_img_core_login_password, meltato_img_core_login_password_text, meltato_img_core_login_username});return il;}}

/// <summary>
/// meltato/img/core/main/account_over.png
/// </summary>
public static Bitmap meltato_img_core_main_account_over{get{  return FromFile(GetImagesPath(@"meltato\img\core\main\account_over.png"));}}

/// <summary>
/// meltato/img/core/main/account_selected.png
/// </summary>
public static Bitmap meltato_img_core_main_account_selected{get{  return FromFile(GetImagesPath(@"meltato\img\core\main\account_selected.png"));}}

/// <summary>
/// meltato/img/core/main/account_up.png
/// </summary>
public static Bitmap meltato_img_core_main_account_up{get{  return FromFile(GetImagesPath(@"meltato\img\core\main\account_up.png"));}}

/// <summary>
/// meltato/img/core/main/close_down.png
/// </summary>
public static Bitmap meltato_img_core_main_close_down{get{  return FromFile(GetImagesPath(@"meltato\img\core\main\close_down.png"));}}

/// <summary>
/// meltato/img/core/main/close_over.png
/// </summary>
public static Bitmap meltato_img_core_main_close_over{get{  return FromFile(GetImagesPath(@"meltato\img\core\main\close_over.png"));}}

/// <summary>
/// meltato/img/core/main/close_up.png
/// </summary>
public static Bitmap meltato_img_core_main_close_up{get{  return FromFile(GetImagesPath(@"meltato\img\core\main\close_up.png"));}}

/// <summary>
/// meltato/img/core/main/ditu.png
/// </summary>
public static Bitmap meltato_img_core_main_ditu{get{  return FromFile(GetImagesPath(@"meltato\img\core\main\ditu.png"));}}

/// <summary>
/// meltato/img/core/main/download_over.png
/// </summary>
public static Bitmap meltato_img_core_main_download_over{get{  return FromFile(GetImagesPath(@"meltato\img\core\main\download_over.png"));}}

/// <summary>
/// meltato/img/core/main/download_selected.png
/// </summary>
public static Bitmap meltato_img_core_main_download_selected{get{  return FromFile(GetImagesPath(@"meltato\img\core\main\download_selected.png"));}}

/// <summary>
/// meltato/img/core/main/download_up.png
/// </summary>
public static Bitmap meltato_img_core_main_download_up{get{  return FromFile(GetImagesPath(@"meltato\img\core\main\download_up.png"));}}

/// <summary>
/// meltato/img/core/main/feedback_over.png
/// </summary>
public static Bitmap meltato_img_core_main_feedback_over{get{  return FromFile(GetImagesPath(@"meltato\img\core\main\feedback_over.png"));}}

/// <summary>
/// meltato/img/core/main/feedback_selected.png
/// </summary>
public static Bitmap meltato_img_core_main_feedback_selected{get{  return FromFile(GetImagesPath(@"meltato\img\core\main\feedback_selected.png"));}}

/// <summary>
/// meltato/img/core/main/feedback_up.png
/// </summary>
public static Bitmap meltato_img_core_main_feedback_up{get{  return FromFile(GetImagesPath(@"meltato\img\core\main\feedback_up.png"));}}

/// <summary>
/// meltato/img/core/main/learn_down.png
/// </summary>
public static Bitmap meltato_img_core_main_learn_down{get{  return FromFile(GetImagesPath(@"meltato\img\core\main\learn_down.png"));}}

/// <summary>
/// meltato/img/core/main/learn_over.png
/// </summary>
public static Bitmap meltato_img_core_main_learn_over{get{  return FromFile(GetImagesPath(@"meltato\img\core\main\learn_over.png"));}}

/// <summary>
/// meltato/img/core/main/learn_up.png
/// </summary>
public static Bitmap meltato_img_core_main_learn_up{get{  return FromFile(GetImagesPath(@"meltato\img\core\main\learn_up.png"));}}

/// <summary>
/// meltato/img/core/main/lesson_down.png
/// </summary>
public static Bitmap meltato_img_core_main_lesson_down{get{  return FromFile(GetImagesPath(@"meltato\img\core\main\lesson_down.png"));}}

/// <summary>
/// meltato/img/core/main/lesson_over.png
/// </summary>
public static Bitmap meltato_img_core_main_lesson_over{get{  return FromFile(GetImagesPath(@"meltato\img\core\main\lesson_over.png"));}}

/// <summary>
/// meltato/img/core/main/lesson_up.png
/// </summary>
public static Bitmap meltato_img_core_main_lesson_up{get{  return FromFile(GetImagesPath(@"meltato\img\core\main\lesson_up.png"));}}

/// <summary>
/// meltato/img/core/main/logo.png
/// </summary>
public static Bitmap meltato_img_core_main_logo{get{  return FromFile(GetImagesPath(@"meltato\img\core\main\logo.png"));}}

/// <summary>
/// meltato/img/core/main/max_down.png
/// </summary>
public static Bitmap meltato_img_core_main_max_down{get{  return FromFile(GetImagesPath(@"meltato\img\core\main\max_down.png"));}}

/// <summary>
/// meltato/img/core/main/max_over.png
/// </summary>
public static Bitmap meltato_img_core_main_max_over{get{  return FromFile(GetImagesPath(@"meltato\img\core\main\max_over.png"));}}

/// <summary>
/// meltato/img/core/main/max_up.png
/// </summary>
public static Bitmap meltato_img_core_main_max_up{get{  return FromFile(GetImagesPath(@"meltato\img\core\main\max_up.png"));}}

/// <summary>
/// meltato/img/core/main/message_over.png
/// </summary>
public static Bitmap meltato_img_core_main_message_over{get{  return FromFile(GetImagesPath(@"meltato\img\core\main\message_over.png"));}}

/// <summary>
/// meltato/img/core/main/message_selected.png
/// </summary>
public static Bitmap meltato_img_core_main_message_selected{get{  return FromFile(GetImagesPath(@"meltato\img\core\main\message_selected.png"));}}

/// <summary>
/// meltato/img/core/main/message_up.png
/// </summary>
public static Bitmap meltato_img_core_main_message_up{get{  return FromFile(GetImagesPath(@"meltato\img\core\main\message_up.png"));}}

/// <summary>
/// meltato/img/core/main/min_down.png
/// </summary>
public static Bitmap meltato_img_core_main_min_down{get{  return FromFile(GetImagesPath(@"meltato\img\core\main\min_down.png"));}}

/// <summary>
/// meltato/img/core/main/min_over.png
/// </summary>
public static Bitmap meltato_img_core_main_min_over{get{  return FromFile(GetImagesPath(@"meltato\img\core\main\min_over.png"));}}

/// <summary>
/// meltato/img/core/main/min_up.png
/// </summary>
public static Bitmap meltato_img_core_main_min_up{get{  return FromFile(GetImagesPath(@"meltato\img\core\main\min_up.png"));}}

/// <summary>
/// meltato/img/core/main/networking.png
/// </summary>
public static Bitmap meltato_img_core_main_networking{get{  return FromFile(GetImagesPath(@"meltato\img\core\main\networking.png"));}}

/// <summary>
/// meltato/img/core/main/networking_wrong.png
/// </summary>
public static Bitmap meltato_img_core_main_networking_wrong{get{  return FromFile(GetImagesPath(@"meltato\img\core\main\networking_wrong.png"));}}

/// <summary>
/// meltato/img/core/main/normal_down.png
/// </summary>
public static Bitmap meltato_img_core_main_normal_down{get{  return FromFile(GetImagesPath(@"meltato\img\core\main\normal_down.png"));}}

/// <summary>
/// meltato/img/core/main/normal_over.png
/// </summary>
public static Bitmap meltato_img_core_main_normal_over{get{  return FromFile(GetImagesPath(@"meltato\img\core\main\normal_over.png"));}}

/// <summary>
/// meltato/img/core/main/normal_up.png
/// </summary>
public static Bitmap meltato_img_core_main_normal_up{get{  return FromFile(GetImagesPath(@"meltato\img\core\main\normal_up.png"));}}

/// <summary>
/// meltato/img/core/main/onlinecustom.gif
/// </summary>
public static Bitmap meltato_img_core_main_onlinecustom{get{  return FromFile(GetImagesPath(@"meltato\img\core\main\onlinecustom.gif"));}}

/// <summary>
/// meltato/img/core/main/recommend.png
/// </summary>
public static Bitmap meltato_img_core_main_recommend{get{  return FromFile(GetImagesPath(@"meltato\img\core\main\recommend.png"));}}

/// <summary>
/// meltato/img/core/main/shop_down.png
/// </summary>
public static Bitmap meltato_img_core_main_shop_down{get{  return FromFile(GetImagesPath(@"meltato\img\core\main\shop_down.png"));}}

/// <summary>
/// meltato/img/core/main/shop_over.png
/// </summary>
public static Bitmap meltato_img_core_main_shop_over{get{  return FromFile(GetImagesPath(@"meltato\img\core\main\shop_over.png"));}}

/// <summary>
/// meltato/img/core/main/shop_up.png
/// </summary>
public static Bitmap meltato_img_core_main_shop_up{get{  return FromFile(GetImagesPath(@"meltato\img\core\main\shop_up.png"));}}

/// <summary>
/// meltato/img/core/main/sz_down.png
/// </summary>
public static Bitmap meltato_img_core_main_sz_down{get{  return FromFile(GetImagesPath(@"meltato\img\core\main\sz_down.png"));}}

/// <summary>
/// meltato/img/core/main/sz_over.png
/// </summary>
public static Bitmap meltato_img_core_main_sz_over{get{  return FromFile(GetImagesPath(@"meltato\img\core\main\sz_over.png"));}}

/// <summary>
/// meltato/img/core/main/sz_up.png
/// </summary>
public static Bitmap meltato_img_core_main_sz_up{get{  return FromFile(GetImagesPath(@"meltato\img\core\main\sz_up.png"));}}

/// <summary>
/// meltato/img/core/main/tool_left.png
/// </summary>
public static Bitmap meltato_img_core_main_tool_left{get{  return FromFile(GetImagesPath(@"meltato\img\core\main\tool_left.png"));}}

/// <summary>
/// meltato/img/core/main/tool_mid.png
/// </summary>
public static Bitmap meltato_img_core_main_tool_mid{get{  return FromFile(GetImagesPath(@"meltato\img\core\main\tool_mid.png"));}}

/// <summary>
/// meltato/img/core/main/tool_over.png
/// </summary>
public static Bitmap meltato_img_core_main_tool_over{get{  return FromFile(GetImagesPath(@"meltato\img\core\main\tool_over.png"));}}

/// <summary>
/// meltato/img/core/main/tool_selected.png
/// </summary>
public static Bitmap meltato_img_core_main_tool_selected{get{  return FromFile(GetImagesPath(@"meltato\img\core\main\tool_selected.png"));}}

/// <summary>
/// meltato/img/core/main/tool_up.png
/// </summary>
public static Bitmap meltato_img_core_main_tool_up{get{  return FromFile(GetImagesPath(@"meltato\img\core\main\tool_up.png"));}}

/// <summary>
/// meltato/img/core/main/version.png
/// </summary>
public static Bitmap meltato_img_core_main_version{get{  return FromFile(GetImagesPath(@"meltato\img\core\main\version.png"));}}

 /// <summary>
 /// Forty-eight main-window images. Every read of this property opens and copies all forty-eight
 /// files, so callers should keep the list rather than read it repeatedly.
 /// </summary>
 public static ImageList meltato_img_core_main{get{ImageList il = new ImageList();il.Images.AddRange(new Image[]{meltato_img_core_main_account_over, meltato_img_core_main_account_selected, meltato_img_core_main_account_up, meltato_img_core_main_close_down, meltato_img_core_main_close_over, meltato_img_core_main_close_up, meltato_img_core_main_ditu, meltato_img_core_main_download_over, meltato_img_core_main_download_selected, meltato_img_core_main_download_up, meltato_img_core_main_feedback_over, meltato_img_core_main_feedback_selected, meltato_img_core_main_feedback_up, meltato_img_core_main_learn_down, meltato_img_core_main_learn_over, meltato_img_core_main_learn_up, meltato_img_core_main_lesson_down, meltato_img_core_main_lesson_over, meltato_img_core_main_lesson_up, meltato_img_core_main_logo, meltato_img_core_main_max_down, meltato_img_core_main_max_over, meltato_img_core_main_max_up, meltato_img_core_main_message_over, meltato_img_core_main_message_selected, meltato_img_core_main_message_up, meltato_img_core_main_min_down, meltato_img_core_main_min_over, meltato_img_core_main_min_up, meltato_img_core_main_networking, meltato_img_core_main_networking_wrong, meltato_img_core_main_normal_down, meltato_img_core_main_normal_over, meltato_img_core_main_normal_up, meltato_img_core_main_onlinecustom, meltato_img_core_main_recommend, meltato_img_core_main_shop_down, meltato_img_core_main_shop_over, meltato_img_core_main_shop_up, meltato_img_core_main_sz_down, meltato_img_core_main_sz_over, meltato_img_core_main_sz_up, meltato_img_core_main_tool_left, meltato_img_core_main_tool_mid, meltato_img_core_main_tool_over, meltato_img_core_main_tool_selected, meltato_img_core_main_tool_up, meltato_img_core_main_version});return il;}}

 /// <summary>
 /// Empty: core only groups the login and main lists, which are read through their own properties.
 /// </summary>
 public static ImageList meltato_img_core{get{ImageList il = new ImageList();il.Images.AddRange(new Image[]{});return il;}}

/// <summary>
/// meltato/img/teach/indexList/import_up.png
/// </summary>
public static Bitmap meltato_img_teach_indexList_import_up{get{  return FromFile(GetImagesPath(@"meltato\img\teach\indexList\import_up.png"));}}

/// <summary>
/// meltato/img/teach/indexList/new_up.png
/// </summary>
public static Bitmap meltato_img_teach_indexList_new_up{get{  return FromFile(GetImagesPath(@"meltato\img\teach\indexList\new_up.png"));}}

/// <summary>
/// meltato/img/teach/indexList/searchright_down.png
/// </summary>
public static Bitmap meltato_img_teach_indexList_searchright_down{get{  return FromFile(GetImagesPath(@"meltato\img\teach\indexList\searchright_down.png"));}}

/// <summary>
/// meltato/img/teach/indexList/searchright_over.png
/// </summary>
public static Bitmap meltato_img_teach_indexList_searchright_over{get{  return FromFile(GetImagesPath(@"meltato\img\teach\indexList\searchright_over.png"));}}

/// <summary>
/// meltato/img/teach/indexList/searchright_up.png
/// </summary>
public static Bitmap meltato_img_teach_indexList_searchright_up{get{  return FromFile(GetImagesPath(@"meltato\img\teach\indexList\searchright_up.png"));}}

 /// <summary>
 /// Five index-list images, indexes 0 to 4. The three searchright files are the down, over and up
 /// states of one button.
 /// </summary>
 public static ImageList meltato_img_teach_indexList{get{ImageList il = new ImageList();il.Images.AddRange(new Image[]{meltato_img_teach_indexList_import_up, meltato_img_teach_indexList_new_up, meltato_img_teach_indexList_searchright_down, meltato_img_teach_indexList_searchright_over, meltato_img_teach_indexList_searchright_up});return il;}}

 /// <summary>
 /// Always empty. The teach level holds only the indexList folder, and its five images are read
 /// through meltato_img_teach_indexList, not gathered here. Reading this property opens no file and
 /// never calls FromFile, so the DesignMode setting has no effect on it.
 /// </summary>
 public static ImageList meltato_img_teach{get{ImageList il = new ImageList();il.Images.AddRange(new Image[]{});return il;}}

 /// <summary>
 /// Always empty, with Count 0, even though lists below it such as meltato_img_core_main hold
 /// forty-eight images; a folder-level list does not collect its descendants. Reading Images[0] on
 /// this list throws ArgumentOutOfRangeException, so check Count or Images.Empty before indexing.
 /// </summary>
 public static ImageList meltato_img{get{ImageList il = new ImageList();il.Images.AddRange(new Image[]{});return il;}}

 /// <summary>
 /// The meltato root list, always empty. Each read still creates a new ImageList component. As with
 /// every list from this class, the caller owns it and should dispose it when done; no reference to
 /// it is kept here.
 /// </summary>
 public static ImageList meltato{get{ImageList il = new ImageList();il.Images.AddRange(new Image[]{});return il;}}

/// <summary>
/// common2x/img/bookshelf/bookcase_iconview_c.png
/// </summary>
public static Bitmap common2x_img_bookshelf_bookcase_iconview_c{get{  return FromFile(GetImagesPath(@"common2x\img\bookshelf\bookcase_iconview_c.png"));}}

/// <summary>
/// common2x/img/bookshelf/bookcase_iconview_l.png
/// </summary>
public static Bitmap common2x_img_bookshelf_bookcase_iconview_l{get{  return FromFile(GetImagesPath(@"common2x\img\bookshelf\bookcase_iconview_l.png"));}}

/// <summary>
/// common2x/img/bookshelf/bookcase_iconview_r.png
/// </summary>
public static Bitmap common2x_img_bookshelf_bookcase_iconview_r{get{  return FromFile(GetImagesPath(@"common2x\img\bookshelf\bookcase_iconview_r.png"));}}

/// <summary>
/// common2x/img/bookshelf/book_shadow.png
/// </summary>
public static Bitmap common2x_img_bookshelf_book_shadow{get{  return FromFile(GetImagesPath(@"common2x\img\bookshelf\book_shadow.png"));}}

/// <summary>
/// common2x/img/bookshelf/nav_background.png
/// </summary>
public static Bitmap common2x_img_bookshelf_nav_background{get{  return FromFile(GetImagesPath(@"common2x\img\bookshelf\nav_background.png"));}}

/// <summary>
/// common2x/img/bookshelf/nav_selected.png
/// </summary>
public static Bitmap common2x_img_bookshelf_nav_selected{get{  return FromFile(GetImagesPath(@"common2x\img\bookshelf\nav_selected.png"));}}

 /// <summary>
 /// Same six bookshelf names and the same order as the other editions. This keeps index positions
 /// the same across editions that supply a bookshelf set.
 /// </summary>
 public static ImageList common2x_img_bookshelf{get{ImageList il = new ImageList();il.Images.AddRange(new Image[]{common2x_img_bookshelf_bookcase_iconview_c, common2x_img_bookshelf_bookcase_iconview_l, common2x_img_bookshelf_bookcase_iconview_r, common2x_img_bookshelf_book_shadow, common2x_img_bookshelf_nav_background, common2x_img_bookshelf_nav_selected});return il;}}

/// <summary>
/// common2x/img/core/login/bj.png
/// </summary>
public static Bitmap common2x_img_core_login_bj{get{  return FromFile(GetImagesPath(@"common2x\img\core\login\bj.png"));}}

/// <summary>
/// common2x/img/core/login/bj1.png
/// </summary>
public static Bitmap common2x_img_core_login_bj1{get{  return FromFile(GetImagesPath(@"common2x\img\core\login\bj1.png"));}}

/// <summary>
/// common2x/img/core/login/close_down.png
/// </summary>
public static Bitmap common2x_img_core_login_close_down{get{  return FromFile(GetImagesPath(@"common2x\img\core\login\close_down.png"));}}

/// <summary>
/// common2x/img/core/login/close_over.png
/// </summary>
public static Bitmap common2x_img_core_login_close_over{get{  return FromFile(GetImagesPath(@"common2x\img\core\login\close_over.png"));}}

/// <summary>
/// common2x/img/core/login/close_up.png
/// </summary>
public static Bitmap common2x_img_core_login_close_up{get{  return FromFile(GetImagesPath(@"common2x\img\core\login\close_up.png"));}}

/// <summary>
/// common2x/img/core/login/dropdown.png
/// </summary>
public static Bitmap common2x_img_core_login_dropdown{get{  return FromFile(GetImagesPath(@"common2x\img\core\login\dropdown.png"));}}

/// <summary>
/// common2x/img/core/login/loading.swf
/// </summary>
public static Bitmap common2x_img_core_login_loading{get{  return FromFile(GetImagesPath(@"common2x\img\core\login\loading.swf"));}}

/// <summary>
/// common2x/img/core/login/login_down.png
/// </summary>
public static Bitmap common2x_img_core_login_login_down{get{  return FromFile(GetImagesPath(@"common2x\img\core\login\login_down.png"));}}

/// <summary>
/// common2x/img/core/login/login_over.png
/// </summary>
public static Bitmap common2x_img_core_login_login_over{get{  return FromFile(GetImagesPath(@"common2x\img\core\login\login_over.png"));}}

/// <summary>
/// common2x/img/core/login/login_up.png
/// </summary>
public static Bitmap common2x_img_core_login_login_up{get{  return FromFile(GetImagesPath(@"common2x\img\core\login\login_up.png"));}}

/// <summary>
/// common2x/img/core/login/min_down.png
/// </summary>
public static Bitmap common2x_img_core_login_min_down{get{  return FromFile(GetImagesPath(@"common2x\img\core\login\min_down.png"));}}

/// <summary>
/// common2x/img/core/login/min_over.png
/// </summary>
public static Bitmap common2x_img_core_login_min_over{get{  return FromFile(GetImagesPath(@"common2x\img\core\login\min_over.png"));}}

/// <summary>
/// common2x/img/core/login/min_up.png
/// </summary>
public static Bitmap common2x_img_core_login_min_up{get{  return FromFile(GetImagesPath(@"common2x\img\core\login\min_up.png"));}}

/// <summary>
/// common2x/img/core/login/password.png
/// </summary>
public static Bitmap common2x_img_core_login_password{get{  return FromFile(GetImagesPath(@"common2x\img\core\login\password.png"));}}

/// <summary>
/// common2x/img/core/login/password_text.png
/// </summary>
public static Bitmap common2x_img_core_login_password_text{get{  return FromFile(GetImagesPath(@"common2x\img\core\login\password_text.png"));}}

/// <summary>
/// common2x/img/core/login/username.png
/// </summary>
public static Bitmap common2x_img_core_login_username{get{  return FromFile(GetImagesPath(@"common2x\img\core\login\username.png"));}}

 /// <summary>
 /// Sixteen login images. This edition has no bg entry, so its indexes are one lower than the
 /// matching meltato list: bj is 0 here but 1 there.
 /// </summary>
 public static ImageList common2x_img_core_login{get{ImageList il = new ImageList();il.Images.AddRange(new Image[]{common2x_img_core_login_bj, common2x_img_core_login_bj1, common2x_img_core_login_close_down, common2x_img_core_login_close_over, common2x_img_core_login_close_up, common2x_img_core_login_dropdown, common2x_img_core_login_loading, common2x_img_core_login_login_down, common2x_img_core_login_login_over, common2x_img_core_login_login_up, common2x_img_core_login_min_down, common2x_img_core_login_min_over, common2x_img_core_login_min_up, common2x_img_core_login_password, common2x_img_core_login_password_text, common2x_img_core_login_username});return il;}}

/// <summary>
/// common2x/img/core/main/account_over.png
/// </summary>
public static Bitmap common2x_img_core_main_account_over{get{  return FromFile(GetImagesPath(@"common2x\img\core\main\account_over.png"));}}

/// <summary>
/// common2x/img/core/main/account_selected.png
/// </summary>
public static Bitmap common2x_img_core_main_account_selected{get{  return FromFile(GetImagesPath(@"common2x\img\core\main\account_selected.png"));}}

/// <summary>
/// common2x/img/core/main/account_up.png
/// </summary>
public static Bitmap common2x_img_core_main_account_up{get{  return FromFile(GetImagesPath(@"common2x\img\core\main\account_up.png"));}}

/// <summary>
/// common2x/img/core/main/close_down.png
/// </summary>
public static Bitmap common2x_img_core_main_close_down{get{  return FromFile(GetImagesPath(@"common2x\img\core\main\close_down.png"));}}

/// <summary>
/// common2x/img/core/main/close_over.png
/// </summary>
public static Bitmap common2x_img_core_main_close_over{get{  return FromFile(GetImagesPath(@"common2x\img\core\main\close_over.png"));}}

/// <summary>
/// common2x/img/core/main/close_up.png
/// </summary>
public static Bitmap common2x_img_core_main_close_up{get{  return FromFile(GetImagesPath(@"common2x\img\core\main\close_up.png"));}}

/// <summary>
/// common2x/img/core/main/ditu.png
/// </summary>
public static Bitmap common2x_img_core_main_ditu{get{  return FromFile(GetImagesPath(@"common2x\img\core\main\ditu.png"));}}

/// <summary>
/// common2x/img/core/main/download_over.png
/// </summary>
public static Bitmap common2x_img_core_main_download_over{get{  return FromFile(GetImagesPath(@"common2x\img\core\main\download_over.png"));}}

/// <summary>
/// common2x/img/core/main/download_selected.png
/// </summary>
public static Bitmap common2x_img_core_main_download_selected{get{  return FromFile(GetImagesPath(@"common2x\img\core\main\download_selected.png"));}}

/// <summary>
/// common2x/img/core/main/download_up.png
/// </summary>
public static Bitmap common2x_img_core_main_download_up{get{  return FromFile(GetImagesPath(@"common2x\img\core\main\download_up.png"));}}

/// <summary>
/// common2x/img/core/main/feedback_over.png
/// </summary>
public static Bitmap common2x_img_core_main_feedback_over{get{  return FromFile(GetImagesPath(@"common2x\img\core\main\feedback_over.png"));}}

/// <summary>
/// common2x/img/core/main/feedback_selected.png
/// </summary>
public static Bitmap common2x_img_core_main_feedback_selected{get{  return FromFile(GetImagesPath(@"common2x\img\core\main\feedback_selected.png"));}}

/// <summary>
/// common2x/img/core/main/feedback_up.png
/// </summary>
public static Bitmap common2x_img_core_main_feedback_up{get{  return FromFile(GetImagesPath(@"common2x\img\core\main\feedback_up.png"));}}

/// <summary>
/// common2x/img/core/main/learn_down.png
/// </summary>
public static Bitmap common2x_img_core_main_learn_down{get{  return FromFile(GetImagesPath(@"common2x\img\core\main\learn_down.png"));}}

/// <summary>
/// common2x/img/core/main/learn_over.png
/// </summary>
public static Bitmap common2x_img_core_main_learn_over{get{  return FromFile(GetImagesPath(@"common2x\img\core\main\learn_over.png"));}}

/// <summary>
/// common2x/img/core/main/learn_up.png
/// </summary>
public static Bitmap common2x_img_core_main_learn_up{get{  return FromFile(GetImagesPath(@"common2x\img\core\main\learn_up.png"));}}

/// <summary>
/// common2x/img/core/main/lesson_down.png
/// </summary>
public static Bitmap common2x_img_core_main_lesson_down{get{  return FromFile(GetImagesPath(@"common2x\img\core\main\lesson_down.png"));}}

/// <summary>
/// common2x/img/core/main/lesson_over.png
/// </summary>
public static Bitmap common2x_img_core_main_lesson_over{get{  return FromFile(GetImagesPath(@"common2x\img\core\main\lesson_over.png"));}}

/// <summary>
/// common2x/img/core/main/lesson_up.png
/// </summary>
public static Bitmap common2x_img_core_main_lesson_up{get{  return FromFile(GetImagesPath(@"common2x\img\core\main\lesson_up.png"));}}

/// <summary>
/// common2x/img/core/main/logo.png
/// </summary>
public static Bitmap common2x_img_core_main_logo{get{  return FromFile(GetImagesPath(@"common2x\img\core\main\logo.png"));}}

/// <summary>
/// common2x/img/core/main/max_down.png
/// </summary>
public static Bitmap common2x_img_core_main_max_down{get{  return FromFile(GetImagesPath(@"common2x\img\core\main\max_down.png"));}}

/// <summary>
/// common2x/img/core/main/max_over.png
/// </summary>
public static Bitmap common2x_img_core_main_max_over{get{  return FromFile(GetImagesPath(@"common2x\img\core\main\max_over.png"));}}

/// <summary>
/// common2x/img/core/main/max_up.png
/// </summary>
public static Bitmap common2x_img_core_main_max_up{get{  return FromFile(GetImagesPath(@"common2x\img\core\main\max_up.png"));}}

/// <summary>
/// common2x/img/core/main/message_over.png
/// </summary>
public static Bitmap common2x_img_core_main_message_over{get{  return FromFile(GetImagesPath(@"common2x\img\core\main\message_over.png"));}}

/// <summary>
/// common2x/img/core/main/message_selected.png
/// </summary>
public static Bitmap common2x_img_core_main_message_selected{get{  return FromFile(GetImagesPath(@"common2x\img\core\main\message_selected.png"));}}

/// <summary>
/// common2x/img/core/main/message_up.png
/// </summary>
public static Bitmap common2x_img_core_main_message_up{get{  return FromFile(GetImagesPath(@"common2x\img\core\main\message_up.png"));}}

/// <summary>
/// common2x/img/core/main/min_down.png
/// </summary>
public static Bitmap common2x_img_core_main_min_down{get{  return FromFile(GetImagesPath(@"common2x\img\core\main\min_down.png"));}}

/// <summary>
/// common2x/img/core/main/min_over.png
/// </summary>
public static Bitmap common2x_img_core_main_min_over{get{  return FromFile(GetImagesPath(@"common2x\img\core\main\min_over.png"));}}

/// <summary>
/// common2x/img/core/main/min_up.png
/// </summary>
public static Bitmap common2x_img_core_main_min_up{get{  return FromFile(GetImagesPath(@"common2x\img\core\main\min_up.png"));}}

/// <summary>
/// common2x/img/core/main/networking.png
/// </summary>
public static Bitmap common2x_img_core_main_networking{get{  return FromFile(GetImagesPath(@"common2x\img\core\main\networking.png"));}}

/// <summary>
/// common2x/img/core/main/networking_wrong.png
/// </summary>
public static Bitmap common2x_img_core_main_networking_wrong{get{  return FromFile(GetImagesPath(@"common2x\img\core\main\networking_wrong.png"));}}

/// <summary>
/// common2x/img/core/main/normal_down.png
/// </summary>
public static Bitmap common2x_img_core_main_normal_down{get{  return FromFile(GetImagesPath(@"common2x\img\core\main\normal_down.png"));}}

/// <summary>
/// common2x/img/core/main/normal_over.png
/// </summary>
public static Bitmap common2x_img_core_main_normal_over{get{  return FromFile(GetImagesPath(@"common2x\img\core\main\normal_over.png"));}}

/// <summary>
/// common2x/img/core/main/normal_up.png
/// </summary>
public static Bitmap common2x_img_core_main_normal_up{get{  return FromFile(GetImagesPath(@"common2x\img\core\main\normal_up.png"));}}

/// <summary>
/// common2x/img/core/main/onlinecustom.gif
/// </summary>
public static Bitmap common2x_img_core_main_onlinecustom{get{  return FromFile(GetImagesPath(@"common2x\img\core\main\onlinecustom.gif"));}}

/// <summary>
/// common2x/img/core/main/recommend.png
/// </summary>
public static Bitmap common2x_img_core_main_recommend{get{  return FromFile(GetImagesPath(@"common2x\img\core\main\recommend.png"));}}

/// <summary>
/// common2x/img/core/main/shop_down.png
/// </summary>
public static Bitmap common2x_img_core_main_shop_down{get{  return FromFile(GetImagesPath(@"common2x\img\core\main\shop_down.png"));}}

/// <summary>
/// common2x/img/core/main/shop_over.png
/// </summary>
public static Bitmap common2x_img_core_main_shop_over{get{  return FromFile(GetImagesPath(@"common2x\img\core\main\shop_over.png"));}}

/// <summary>
/// common2x/img/core/main/shop_up.png
/// </summary>
public static Bitmap common2x_img_core_main_shop_up{get{  return FromFile(GetImagesPath(@"common2x\img\core\main\shop_up.png"));}}

/// <summary>
/// common2x/img/core/main/sz_down.png
/// </summary>
public static Bitmap common2x_img_core_main_sz_down{get{  return FromFile(GetImagesPath(@"common2x\img\core\main\sz_down.png"));}}

/// <summary>
/// common2x/img/core/main/sz_over.png
/// </summary>
public static Bitmap common2x_img_core_main_sz_over{get{  return FromFile(GetImagesPath(@"common2x\img\core\main\sz_over.png"));}}

/// <summary>
/// common2x/img/core/main/sz_up.png
/// </summary>
public static Bitmap common2x_img_core_main_sz_up{get{  return FromFile(GetImagesPath(@"common2x\img\core\main\sz_up.png"));}}

/// <summary>
/// common2x/img/core/main/tool_left.png
/// </summary>
public static Bitmap common2x_img_core_main_tool_left{get{  return FromFile(GetImagesPath(@"common2x\img\core\main\tool_left.png"));}}

/// <summary>
/// common2x/img/core/main/tool_mid.png
/// </summary>
public static Bitmap common2x_img_core_main_tool_mid{get{  return FromFile(GetImagesPath(@"common2x\img\core\main\tool_mid.png"));}}

/// <summary>
/// common2x/img/core/main/tool_over.png
/// </summary>
public static Bitmap common2x_img_core_main_tool_over{get{  return FromFile(GetImagesPath(@"common2x\img\core\main\tool_over.png"));}}

/// <summary>
/// common2x/img/core/main/tool_selected.png
/// </summary>
public static Bitmap common2x_img_core_main_tool_selected{get{  return FromFile(GetImagesPath(@"common2x\img\core\main\tool_selected.png"));}}

/// <summary>
/// common2x/img/core/main/tool_up.png
/// </summary>
public static Bitmap common2x_img_core_main_tool_up{get{  return FromFile(GetImagesPath(@"common2x\img\core\main\tool_up.png"));}}

/// <summary>
/// common2x/img/core/main/version.png
/// </summary>
public static Bitmap common2x_img_core_main_version{get{  return FromFile(GetImagesPath(@"common2x\img\core\main\version.png"));}}

 /// <summary>
 /// Forty-eight entries in the same order as meltato_img_core_main, so index n names the same
 /// image in both editions.
 /// </summary>
 public static ImageList common2x_img_core_main{get{ImageList il = new ImageList();il.Images.AddRange(new Image[]{common2x_img_core_main_account_over, common2x_img_core_main_account_selected, common2x_img_core_main_account_up, common2x_img_core_main_close_down, common2x_img_core_main_close_over, common2x_img_core_main_close_up, common2x_img_core_main_ditu, common2x_img_core_main_download_over, common2x_img_core_main_download_selected, common2x_img_core_main_download_up, common2x_img_core_main_feedback_over, common2x_img_core_main_feedback_selected, common2x_img_core_main_feedback_up, common2x_img_core_main_learn_down, common2x_img_core_main_learn_over, common2x_img_core_main_learn_up, common2x_img_core_main_lesson_down, common2x_img_core_main_lesson_over, common2x_img_core_main_lesson_up, common2x_img_core_main_logo, common2x_img_core_main_max_down, common2x_img_core_main_max_over, common2x_img_core_main_max_up, common2x_img_core_main_message_over, common2x_img_core_main_message_selected, common2x_img_core_main_message_up, common2x_img_core_main_min_down, common2x_img_core_main_min_over, common2x_img_core_main_min_up, common2x_img_core_main_networking, common2x_img_core_main_networking_wrong, common2x_img_core_main_normal_down, common2x_img_core_main_normal_over, common2x_img_core_main_normal_up, common2x_img_core_main_onlinecustom, common2x_img_core_main_recommend, common2x_img_core_main_shop_down, common2x_img_core_main_shop_over, common2x_img_core_main_shop_up, common2x_img_core_main_sz_down, common2x_img_core_main_sz_over, common2x_img_core_main_sz_up, common2x_img_core_main_tool_left, common2x_img_core_main_tool_mid, common2x_img_core_main_tool_over, common2x_img_core_main_tool_selected, common2x_img_core_main_tool_up, common2x_img_core_main_version});return il;}}

 /// <summary>
 /// Always empty. common2x core holds only the login and main levels, whose sixteen and forty-eight
 /// images are read through common2x_img_core_login and common2x_img_core_main. Those two lists are
 /// not merged into this one.
 /// </summary>
 public static ImageList common2x_img_core{get{ImageList il = new ImageList();il.Images.AddRange(new Image[]{});return il;}}

/// <summary>
/// common2x/img/teach/indexList/import_up.png
/// </summary>
public static Bitmap common2x_img_teach_indexList_import_up{get{  return FromFile(GetImagesPath(@"common2x\img\teach\indexList\import_up.png"));}}

/// <summary>
/// common2x/img/teach/indexList/new_up.png
/// </summary>
public static Bitmap common2x_img_teach_indexList_new_up{get{  return FromFile(GetImagesPath(@"common2x\img\teach\indexList\new_up.png"));}}

/// <summary>
/// common2x/img/teach/indexList/searchright_down.png
/// </summary>
public static Bitmap common2x_img_teach_indexList_searchright_down{get{  return FromFile(GetImagesPath(@"common2x\img\teach\indexList\searchright_down.png"));}}

/// <summary>
/// common2x/img/teach/indexList/searchright_over.png
/// </summary>
public static Bitmap common2x_img_teach_indexList_searchright_over{get{  return FromFile(GetImagesPath(@"common2x\img\teach\indexList\searchright_over.png"));}}

/// <summary>
/// common2x/img/teach/indexList/searchright_up.png
/// </summary>
public static Bitmap common2x_img_teach_indexList_searchright_up{get{  return FromFile(GetImagesPath(@"common2x\img\teach\indexList\searchright_up.png"));}}

 /// <summary>
 /// Five entries in the same order as meltato_img_teach_indexList: import_up 0, new_up 1, then the
 /// searchright down, over and up states at 2, 3 and 4. An index that works for one edition's index
 /// list therefore works for the other. Each read opens all five files again and returns five new
 /// bitmaps inside a new list.
 /// </summary>
 public static ImageList common2x_img_teach_indexList{get{ImageList il = new ImageList();il.Images.AddRange(new Image[]{common2x_img_teach_indexList_import_up, common2x_img_teach_indexList_new_up, common2x_img_teach_indexList_searchright_down, common2x_img_teach_indexList_searchright_over, common2x_img_teach_indexList_searchright_up});return il;}}

 /// <summary>
 /// Always empty; the common2x teach level holds only the indexList folder, which has its own
 /// property with five entries.
 /// </summary>
 public static ImageList common2x_img_teach{get{ImageList il = new ImageList();il.Images.AddRange(new Image[]{});return il;}}

 /// <summary>
 /// Always empty. The common2x img level holds bookshelf, core and teach, but those lists are not
 /// gathered here. Its Count is 0, not the sum of the lists below it.
 /// </summary>
 public static ImageList common2x_img{get{ImageList il = new ImageList();il.Images.AddRange(new Image[]{});return il;}}

 /// <summary>
 /// The common2x root list, always empty. A control given this list as its ImageList has no images
 /// to show, whatever index its items use.
 /// </summary>
 public static ImageList common2x{get{ImageList il = new ImageList();il.Images.AddRange(new Image[]{});return il;}}

/// <summary>
/// renterio/img/core/login/bj1.png
/// </summary>
public static Bitmap renterio_img_core_login_bj1{get{  return FromFile(GetImagesPath(@"renterio\img\core\login\bj1.png"));}}

 /// <summary>
 /// A single login entry, bj1, at index 0. It is the only renterio login image. Reading index 1
 /// here throws ArgumentOutOfRangeException, whereas common2x_img_core_login returns bj1 at index
 /// 1, so code that switches editions must not reuse login indexes unchanged.
 /// </summary>
 public static ImageList renterio_img_core_login{get{ImageList il = new ImageList();il.Images.AddRange(new Image[]{renterio_img_core_login_bj1});return il;}}

/// <summary>
/// renterio/img/core/main/logo.png
/// </summary>
public static Bitmap renterio_img_core_main_logo{get{  return FromFile(GetImagesPath(@"renterio\img\core\main\logo.png"));}}

/// <summary>
/// renterio/img/core/main/version.png
/// </summary>
public static Bitmap renterio_img_core_main_version{get{  return FromFile(GetImagesPath(@"renterio\img\core\main\version.png"));}}

 /// <summary>
 /// Only two entries: logo is 0 and version is 1. This index for version differs from the larger
 /// editions, where version is last.
 /// </summary>
 public static ImageList renterio_img_core_main{get{ImageList il = new ImageList();il.Images.AddRange(new Image[]{renterio_img_core_main_logo, renterio_img_core_main_version});return il;}}

 /// <summary>
 /// Always empty; renterio core holds only the login and main levels, with one and two images.
 /// </summary>
 public static ImageList renterio_img_core{get{ImageList il = new ImageList();il.Images.AddRange(new Image[]{});return il;}}

 /// <summary>
 /// Always empty. Images.Empty is true for this list, which gives a cheap check before any index is
 /// used.
 /// </summary>
 public static ImageList renterio_img{get{ImageList il = new ImageList();il.Images.AddRange(new Image[]{});return il;}}

 /// <summary>
 /// The renterio root list, always empty. Like every folder-level list, it builds a new ImageList
 /// with an empty AddRange and adds nothing.
 /// </summary>
 public static ImageList renterio{get{ImageList il = new ImageList();il.Images.AddRange(new Image[]{});return il;}}

/// <summary>
/// ixridex/img/core/login/bj1.png
/// </summary>
public static Bitmap ixridex_img_core_login_bj1{get{  return FromFile(GetImagesPath(@"ixridex\img\core\login\bj1.png"));}}

 /// <summary>
 /// A single entry, bj1, at index 0. If the ixridex bj1 file is absent, FromFile still returns a
 /// placeholder bitmap, so Count stays 1 and index 0 stays valid. A blank image at index 0 is then
 /// the only sign that the file was not found.
 /// </summary>
 public static ImageList ixridex_img_core_login{get{ImageList il = new ImageList();il.Images.AddRange(new Image[]{ixridex_img_core_login_bj1});return il;}}

/// <summary>
/// ixridex/img/core/main/logo.png
/// </summary>
public static Bitmap ixridex_img_core_main_logo{get{  return FromFile(GetImagesPath(@"ixridex\img\core\main\logo.png"));}}

/// <summary>
/// ixridex/img/core/main/version.png
/// </summary>
public static Bitmap ixridex_img_core_main_version{get{  return FromFile(GetImagesPath(@"ixridex\img\core\main\version.png"));}}

 /// <summary>
 /// Two entries: logo 0 and version 1. Inside an ImageList both are held at the list's ImageSize,
 /// which is 16 by 16 unless the caller changes it, so a larger logo comes back scaled. A caller
 /// that needs the file's own size should read ixridex_img_core_main_logo directly, which returns
 /// the full-size copy.
 /// </summary>
 public static ImageList ixridex_img_core_main{get{ImageList il = new ImageList();il.Images.AddRange(new Image[]{ixridex_img_core_main_logo, ixridex_img_core_main_version});return il;}}

/// <summary>
/// ixridex/img/core/setup/logo_about.png
/// </summary>
public static Bitmap ixridex_img_core_setup_logo_about{get{  return FromFile(GetImagesPath(@"ixridex\img\core\setup\logo_about.png"));}}

 /// <summary>
 /// A single entry, logo_about, at index 0. It is loaded from ixridex\img\core\setup\logo_about.png
 /// under the branch folder, or under the design-time folder when DesignMode is true at the moment
 /// of the read.
 /// </summary>
 public static ImageList ixridex_img_core_setup{get{ImageList il = new ImageList();il.Images.AddRange(new Image[]{ixridex_img_core_setup_logo_about});return il;}}

 /// <summary>
 /// Always empty. ixridex core groups login, main and setup, which are three separate properties
 /// with 1, 2 and 1 entries. A caller that wants all ixridex core images must read the three lists
 /// and combine them itself.
 /// </summary>
 public static ImageList ixridex_img_core{get{ImageList il = new ImageList();il.Images.AddRange(new Image[]{});return il;}}

 /// <summary>
 /// Always empty. Each read creates a new ImageList, so two reads return two distinct objects, not
 /// a shared one.
 /// </summary>
 public static ImageList ixridex_img{get{ImageList il = new ImageList();il.Images.AddRange(new Image[]{});return il;}}

 /// <summary>
 /// The ixridex root list, always empty, with no images and no keys to look up.
 /// </summary>
 public static ImageList ixridex{get{ImageList il = new ImageList();il.Images.AddRange(new Image[]{});return il;}}

/// <summary>
/// evnotec/img/core/main/logo.png
/// </summary>
public static Bitmap evnotec_img_core_main_logo{get{  return FromFile(GetImagesPath(@"evnotec\img\core\main\logo.png"));}}

 /// <summary>
 /// A single entry, logo, at index 0. logo is the only evnotec image in this class, so each read of
 /// this list opens exactly one file.
 /// </summary>
 public static ImageList evnotec_img_core_main{get{ImageList il = new ImageList();il.Images.AddRange(new Image[]{evnotec_img_core_main_logo});return il;}}

 /// <summary>
 /// Always empty; evnotec core holds only the main level, read through evnotec_img_core_main.
 /// </summary>
 public static ImageList evnotec_img_core{get{ImageList il = new ImageList();il.Images.AddRange(new Image[]{});return il;}}

 /// <summary>
 /// Always empty; the img level of evnotec has only core below it, and core holds nothing directly.
 /// </summary>
 public static ImageList evnotec_img{get{ImageList il = new ImageList();il.Images.AddRange(new Image[]{});return il;}}

 /// <summary>
 /// The evnotec root list, always empty. Reading it touches no file.
 /// </summary>
 public static ImageList evnotec{get{ImageList il = new ImageList();il.Images.AddRange(new Image[]{});return il;}}

/// <summary>
/// gardetro2x/img/core/login/bj1.png
/// </summary>
public static Bitmap gardetro2x_img_core_login_bj1{get{  return FromFile(GetImagesPath(@"gardetro2x\img\core\login\bj1.png"));}}

/// <summary>
/// gardetro2x/img/core/login/loading.swf
/// </summary>
public static Bitmap gardetro2x_img_core_login_loading{get{  return FromFile(GetImagesPath(@"gardetro2x\img\core\login\loading.swf"));}}

 /// <summary>
 /// Two entries, bj1 at 0 and loading at 1.
 /// </summary>
 public static ImageList gardetro2x_img_core_login{get{ImageList il = new ImageList();il.Images.AddRange(new Image[]{gardetro2x_img_core_login_bj1, gardetro2x_img_core_login_loading});return il;}}

/// <summary>
/// gardetro2x/img/core/main/logo.png
/// </summary>
public static Bitmap gardetro2x_img_core_main_logo{get{  return FromFile(GetImagesPath(@"gardetro2x\img\core\main\logo.png"));}}

/// <summary>
/// gardetro2x/img/core/main/recommend.png
/// </summary>
public static Bitmap gardetro2x_img_core_main_recommend{get{  return FromFile(GetImagesPath(@"gardetro2x\img\core\main\recommend.png"));}}

/// <summary>
/// gardetro2x/img/core/main/version.png
/// </summary>
public static Bitmap gardetro2x_img_core_main_version{get{  return FromFile(GetImagesPath(@"gardetro2x\img\core\main\version.png"));}}

 /// <summary>
 /// Three entries: logo 0, recommend 1, version 2.
 /// </summary>
 public static ImageList gardetro2x_img_core_main{get{ImageList il = new ImageList();il.Images.AddRange(new Image[]{gardetro2x_img_core_main_logo, gardetro2x_img_core_main_recommend, gardetro2x_img_core_main_version});return il;}}

/// <summary>
/// gardetro2x/img/core/setup/logo_about.png
/// </summary>
public static Bitmap gardetro2x_img_core_setup_logo_about{get{  return FromFile(GetImagesPath(@"gardetro2x\img\core\setup\logo_about.png"));}}

 /// <summary>
 /// A single entry, logo_about, at index 0. Every setup list in this class that has an entry holds
 /// only logo_about, so index 0 means the same image in all of them.
 /// </summary>
 public static ImageList gardetro2x_img_core_setup{get{ImageList il = new ImageList();il.Images.AddRange(new Image[]{gardetro2x_img_core_setup_logo_about});return il;}}

 /// <summary>
 /// Always empty. gardetro2x core holds login, main and setup, with 2, 3 and 1 entries, none of
 /// which are added here.
 /// </summary>
 public static ImageList gardetro2x_img_core{get{ImageList il = new ImageList();il.Images.AddRange(new Image[]{});return il;}}

 /// <summary>
 /// Always empty; the gardetro2x img level holds only the core folder.
 /// </summary>
 public static ImageList gardetro2x_img{get{ImageList il = new ImageList();il.Images.AddRange(new Image[]{});return il;}}

 /// <summary>
 /// The gardetro2x root list, always empty. It still creates a new ImageList for the caller to
 /// dispose.
 /// </summary>
 public static ImageList gardetro2x{get{ImageList il = new ImageList();il.Images.AddRange(new Image[]{});return il;}}

/// <summary>
/// garvelia/img/core/login/bj1.png
/// </summary>
public static Bitmap garvelia_img_core_login_bj1{get{  return FromFile(GetImagesPath(@"garvelia\img\core\login\bj1.png"));}}

 /// <summary>
 /// A single entry, bj1, at index 0. A failed load gives a placeholder at that index, not an empty
 /// list.
 /// </summary>
 public static ImageList garvelia_img_core_login{get{ImageList il = new ImageList();il.Images.AddRange(new Image[]{garvelia_img_core_login_bj1});return il;}}

/// <summary>
/// garvelia/img/core/main/class_down.png
/// </summary>
public static Bitmap garvelia_img_core_main_class_down{get{  return FromFile(GetImagesPath(@"garvelia\img\core\main\class_down.png"));}}

/// <summary>
/// garvelia/img/core/main/class_over.png
/// </summary>
public static Bitmap garvelia_img_core_main_class_over{get{  return FromFile(GetImagesPath(@"garvelia\img\core\main\class_over.png"));}}

/// <summary>
/// garvelia/img/core/main/class_up.png
/// </summary>
public static Bitmap garvelia_img_core_main_class_up{get{  return FromFile(GetImagesPath(@"garvelia\img\core\main\class_up.png"));}}

/// <summary>
/// garvelia/img/core/main/logo.png
/// </summary>
public static Bitmap garvelia_img_core_main_logo{get{  return FromFile(GetImagesPath(@"garvelia\img\core\main\logo.png"));}}

/// <summary>
/// garvelia/img/core/main/version.png
/// </summary>
public static Bitmap garvelia_img_core_main_version{get{  return FromFile(GetImagesPath(@"garvelia\img\core\main\version.png"));}}

 /// <summary>
 /// Five entries: the class button states at 0 to 2, then logo 3 and version 4.
 /// </summary>
 public static ImageList garvelia_img_core_main{get{ImageList il = new ImageList();il.Images.AddRange(new Image[]{garvelia_img_core_main_class_down, garvelia_img_core_main_class_over, garvelia_img_core_main_class_up, garvelia_img_core_main_logo, garvelia_img_core_main_version});return il;}}

 /// <summary>
 /// Always empty. garvelia core holds login and main, whose lists have one and five entries. Those
 /// entries are read only through garvelia_img_core_login and garvelia_img_core_main.
 /// </summary>
 public static ImageList garvelia_img_core{get{ImageList il = new ImageList();il.Images.AddRange(new Image[]{});return il;}}

 /// <summary>
 /// Always empty; reading it never calls GetImagesPath or FromFile.
 /// </summary>
 public static ImageList garvelia_img{get{ImageList il = new ImageList();il.Images.AddRange(new Image[]{});return il;}}

 /// <summary>
 /// The garvelia root list, always empty; Images[0] on it throws ArgumentOutOfRangeException.
 /// </summary>
 public static ImageList garvelia{get{ImageList il = new ImageList();il.Images.AddRange(new Image[]{});return il;}}

/// <summary>
/// alvotro/img/core/login/bj1.png
/// </summary>
public static Bitmap alvotro_img_core_login_bj1{get{  return FromFile(GetImagesPath(@"alvotro\img\core\login\bj1.png"));}}

 /// <summary>
 /// A single entry, bj1, at index 0, the same layout as the other one-image login lists, so index 0
 /// is bj1 in each of them.
 /// </summary>
 public static ImageList alvotro_img_core_login{get{ImageList il = new ImageList();il.Images.AddRange(new Image[]{alvotro_img_core_login_bj1});return il;}}

/// <summary>
/// alvotro/img/core/main/logo.png
/// </summary>
public static Bitmap alvotro_img_core_main_logo{get{  return FromFile(GetImagesPath(@"alvotro\img\core\main\logo.png"));}}

/// <summary>
/// alvotro/img/core/main/version.png
/// </summary>
public static Bitmap alvotro_img_core_main_version{get{  return FromFile(GetImagesPath(@"alvotro\img\core\main\version.png"));}}

 /// <summary>
 /// Two entries: logo 0 and version 1. The renterio, ixridex, caldario, aldadexgj, aldadexjj and
 /// cysavel main lists use the same two names in the same order, so these indexes carry over
 /// between those editions. They do not carry over to the lists that start with the class states,
 /// where logo is 3.
 /// </summary>
 public static ImageList alvotro_img_core_main{get{ImageList il = new ImageList();il.Images.AddRange(new Image[]{alvotro_img_core_main_logo, alvotro_img_core_main_version});return il;}}

 /// <summary>
 /// Always empty; alvotro core holds login and main only, with one and two images.
 /// </summary>
 public static ImageList alvotro_img_core{get{ImageList il = new ImageList();il.Images.AddRange(new Image[]{});return il;}}

 /// <summary>
 /// Always empty. The alvotro img level holds only core.
 /// </summary>
 public static ImageList alvotro_img{get{ImageList il = new ImageList();il.Images.AddRange(new Image[]{});return il;}}

 /// <summary>
 /// The alvotro root list, always empty.
 /// </summary>
 public static ImageList alvotro{get{ImageList il = new ImageList();il.Images.AddRange(new Image[]{});return il;}}

/// <summary>
/// caldario/img/core/login/bj1.png
/// </summary>
public static Bitmap caldario_img_core_login_bj1{get{  return FromFile(GetImagesPath(@"caldario\img\core\login\bj1.png"));}}

 /// <summary>
 /// A single entry, bj1, at index 0. Each read opens caldario\img\core\login\bj1.png again and
 /// wraps the new copy in a new list.
 /// </summary>
 public static ImageList caldario_img_core_login{get{ImageList il = new ImageList();il.Images.AddRange(new Image[]{caldario_img_core_login_bj1});return il;}}

/// <summary>
/// caldario/img/core/main/logo.png
/// </summary>
public static Bitmap caldario_img_core_main_logo{get{  return FromFile(GetImagesPath(@"caldario\img\core\main\logo.png"));}}

/// <summary>
/// caldario/img/core/main/version.png
/// </summary>
public static Bitmap caldario_img_core_main_version{get{  return FromFile(GetImagesPath(@"caldario\img\core\main\version.png"));}}

 /// <summary>
 /// Two entries: logo 0 and version 1, in the same order as the other two-entry main lists. Each
 /// read loads both files; reading the list three times loads six bitmaps.
 /// </summary>
 public static ImageList caldario_img_core_main{get{ImageList il = new ImageList();il.Images.AddRange(new Image[]{caldario_img_core_main_logo, caldario_img_core_main_version});return il;}}

 /// <summary>
 /// Always empty; caldario core holds the login and main levels, which are read through their own
 /// properties.
 /// </summary>
 public static ImageList caldario_img_core{get{ImageList il = new ImageList();il.Images.AddRange(new Image[]{});return il;}}

 /// <summary>
 /// Always empty. Count is 0 and Images.Empty is true.
 /// </summary>
 public static ImageList caldario_img{get{ImageList il = new ImageList();il.Images.AddRange(new Image[]{});return il;}}

 /// <summary>
 /// The caldario root list, always empty.
 /// </summary>
 public static ImageList caldario{get{ImageList il = new ImageList();il.Images.AddRange(new Image[]{});return il;}}

/// <summary>
/// obbevex/img/core/main/class_down.png
/// </summary>
public static Bitmap obbevex_img_core_main_class_down{get{  return FromFile(GetImagesPath(@"obbevex\img\core\main\class_down.png"));}}

/// <summary>
/// obbevex/img/core/main/class_over.png
/// </summary>
public static Bitmap obbevex_img_core_main_class_over{get{  return FromFile(GetImagesPath(@"obbevex\img\core\main\class_over.png"));}}

/// <summary>
/// obbevex/img/core/main/class_up.png
/// </summary>
public static Bitmap obbevex_img_core_main_class_up{get{  return FromFile(GetImagesPath(@"obbevex\img\core\main\class_up.png"));}}

 /// <summary>
 /// Three class button states only: down 0, over 1, up 2.
 /// </summary>
 public static ImageList obbevex_img_core_main{get{ImageList il = new ImageList();il.Images.AddRange(new Image[]{obbevex_img_core_main_class_down, obbevex_img_core_main_class_over, obbevex_img_core_main_class_up});return il;}}

 /// <summary>
 /// Always empty. obbevex core holds only the main level, and its three class button states are the
 /// only obbevex images in this class.
 /// </summary>
 public static ImageList obbevex_img_core{get{ImageList il = new ImageList();il.Images.AddRange(new Image[]{});return il;}}

 /// <summary>
 /// Always empty; the obbevex img level holds only core.
 /// </summary>
 public static ImageList obbevex_img{get{ImageList il = new ImageList();il.Images.AddRange(new Image[]{});return il;}}

 /// <summary>
 /// The obbevex root list, always empty. A new ImageList is still created on every read.
 /// </summary>
 public static ImageList obbevex{get{ImageList il = new ImageList();il.Images.AddRange(new Image[]{});return il;}}

/// <summary>
/// aldadexgj/img/core/login/bj1.png
/// </summary>
public static Bitmap aldadexgj_img_core_login_bj1{get{  return FromFile(GetImagesPath(@"aldadexgj\img\core\login\bj1.png"));}}

 /// <summary>
 /// A single entry, bj1, at index 0. If the file is missing, the bin\ retry and then the
 /// placeholder apply, as for every image read through FromFile.
 /// </summary>
 public static ImageList aldadexgj_img_core_login{get{ImageList il = new ImageList();il.Images.AddRange(new Image[]{aldadexgj_img_core_login_bj1});return il;}}

/// <summary>
/// aldadexgj/img/core/main/logo.png
/// </summary>
public static Bitmap aldadexgj_img_core_main_logo{get{  return FromFile(GetImagesPath(@"aldadexgj\img\core\main\logo.png"));}}

/// <summary>
/// aldadexgj/img/core/main/version.png
/// </summary>
public static Bitmap aldadexgj_img_core_main_version{get{  return FromFile(GetImagesPath(@"aldadexgj\img\core\main\version.png"));}}

 /// <summary>
 /// Two entries: logo 0 and version 1. Both come from aldadexgj\img\core\main under the base folder
 /// chosen by GetImagesPath.
 /// </summary>
 public static ImageList aldadexgj_img_core_main{get{ImageList il = new ImageList();il.Images.AddRange(new Image[]{aldadexgj_img_core_main_logo, aldadexgj_img_core_main_version});return il;}}

 /// <summary>
 /// The setup level exists for this edition, but no files are listed, so the list is always empty.
 /// </summary>
 public static ImageList aldadexgj_img_core_setup{get{ImageList il = new ImageList();il.Images.AddRange(new Image[]{});return il;}}

 /// <summary>
 /// Always empty. aldadexgj core holds login, main and setup, with 1, 2 and 0 entries; setup has a
 /// list of its own even though it holds nothing.
 /// </summary>
 public static ImageList aldadexgj_img_core{get{ImageList il = new ImageList();il.Images.AddRange(new Image[]{});return il;}}

 /// <summary>
 /// Always empty; the aldadexgj img level holds only core.
 /// </summary>
 public static ImageList aldadexgj_img{get{ImageList il = new ImageList();il.Images.AddRange(new Image[]{});return il;}}

 /// <summary>
 /// The aldadexgj root list, always empty.
 /// </summary>
 public static ImageList aldadexgj{get{ImageList il = new ImageList();il.Images.AddRange(new Image[]{});return il;}}

/// <summary>
/// aldadexjj/img/core/login/bj1.png
/// </summary>
public static Bitmap aldadexjj_img_core_login_bj1{get{  return FromFile(GetImagesPath(@"aldadexjj\img\core\login\bj1.png"));}}

 /// <summary>
 /// A single entry, bj1, at index 0, loaded from aldadexjj\img\core\login\bj1.png.
 /// </summary>
 public static ImageList aldadexjj_img_core_login{get{ImageList il = new ImageList();il.Images.AddRange(new Image[]{aldadexjj_img_core_login_bj1});return il;}}

/// <summary>
/// aldadexjj/img/core/main/logo.png
/// </summary>
public static Bitmap aldadexjj_img_core_main_logo{get{  return FromFile(GetImagesPath(@"aldadexjj\img\core\main\logo.png"));}}

/// <summary>
/// aldadexjj/img/core/main/version.png
/// </summary>
public static Bitmap aldadexjj_img_core_main_version{get{  return FromFile(GetImagesPath(@"aldadexjj\img\core\main\version.png"));}}

 /// <summary>
 /// Two entries: logo 0 and version 1, the same layout as aldadexgj_img_core_main. The two editions
 /// differ only in the folder their files are read from.
 /// </summary>
 public static ImageList aldadexjj_img_core_main{get{ImageList il = new ImageList();il.Images.AddRange(new Image[]{aldadexjj_img_core_main_logo, aldadexjj_img_core_main_version});return il;}}

 /// <summary>
 /// Empty for the same reason as the matching setup list above.
 /// </summary>
 public static ImageList aldadexjj_img_core_setup{get{ImageList il = new ImageList();il.Images.AddRange(new Image[]{});return il;}}

 /// <summary>
 /// Always empty. aldadexjj core holds login, main and setup, with 1, 2 and 0 entries.
 /// </summary>
 public static ImageList aldadexjj_img_core{get{ImageList il = new ImageList();il.Images.AddRange(new Image[]{});return il;}}

 /// <summary>
 /// Always empty; the aldadexjj img level holds only core.
 /// </summary>
 public static ImageList aldadexjj_img{get{ImageList il = new ImageList();il.Images.AddRange(new Image[]{});return il;}}

 /// <summary>
 /// The aldadexjj root list, always empty.
 /// </summary>
 public static ImageList aldadexjj{get{ImageList il = new ImageList();il.Images.AddRange(new Image[]{});return il;}}

/// <summary>
/// aldadexzymy/img/read/frmResource/left_select.png
/// </summary>
public static Bitmap aldadexzymy_img_read_frmResource_left_select{get{  return FromFile(GetImagesPath(@"aldadexzymy\img\read\frmResource\left_select.png"));}}

/// <summary>
/// aldadexzymy/img/read/frmResource/left_up.png
/// </summary>
public static Bitmap aldadexzymy_img_read_frmResource_left_up{get{  return FromFile(GetImagesPath(@"aldadexzymy\img\read\frmResource\left_up.png"));}}

/// <summary>
/// aldadexzymy/img/read/frmResource/right_select.png
/// </summary>
public static Bitmap aldadexzymy_img_read_frmResource_right_select{get{  return FromFile(GetImagesPath(@"aldadexzymy\img\read\frmResource\right_select.png"));}}

/// <summary>
/// aldadexzymy/img/read/frmResource/right_up.png
/// </summary>
public static Bitmap aldadexzymy_img_read_frmResource_right_up{get{  return FromFile(GetImagesPath(@"aldadexzymy\img\read\frmResource\right_up.png"));}}

 /// <summary>
 /// Four entries: left_select 0, left_up 1, right_select 2, right_up 3.
 /// </summary>
 public static ImageList aldadexzymy_img_read_frmResource{get{ImageList il = new ImageList();il.Images.AddRange(new Image[]{aldadexzymy_img_read_frmResource_left_select, aldadexzymy_img_read_frmResource_left_up, aldadexzymy_img_read_frmResource_right_select, aldadexzymy_img_read_frmResource_right_up});return il;}}

 /// <summary>
 /// Always empty. The read level holds only frmResource, and its four images are the only
 /// aldadexzymy images in this class. They are read through aldadexzymy_img_read_frmResource.
 /// </summary>
 public static ImageList aldadexzymy_img_read{get{ImageList il = new ImageList();il.Images.AddRange(new Image[]{});return il;}}

 /// <summary>
 /// Always empty; the aldadexzymy img level holds only read.
 /// </summary>
 public static ImageList aldadexzymy_img{get{ImageList il = new ImageList();il.Images.AddRange(new Image[]{});return il;}}

 /// <summary>
 /// The aldadexzymy root list, always empty. Reading it opens no file.
 /// </summary>
 public static ImageList aldadexzymy{get{ImageList il = new ImageList();il.Images.AddRange(new Image[]{});return il;}}

/// <summary>
/// callerex/img/core/login/bj1.png
/// </summary>
public static Bitmap callerex_img_core_login_bj1{get{  return FromFile(GetImagesPath(@"callerex\img\core\login\bj1.png"));}}

 /// <summary>
 /// A single entry, bj1, at index 0. Each read returns a list the caller must dispose; the bitmap
 /// inside is a new copy, not shared with other reads.
 /// </summary>
 public static ImageList callerex_img_core_login{get{ImageList il = new ImageList();il.Images.AddRange(new Image[]{callerex_img_core_login_bj1});return il;}}

/// <summary>
/// callerex/img/core/main/class_down.png
/// </summary>
public static Bitmap callerex_img_core_main_class_down{get{  return FromFile(GetImagesPath(@"callerex\img\core\main\class_down.png"));}}

/// <summary>
/// callerex/img/core/main/class_over.png
/// </summary>
public static Bitmap callerex_img_core_main_class_over{get{  return FromFile(GetImagesPath(@"callerex\img\core\main\class_over.png"));}}

/// <summary>
/// callerex/img/core/main/class_up.png
/// </summary>
public static Bitmap callerex_img_core_main_class_up{get{  return FromFile(GetImagesPath(@"callerex\img\core\main\class_up.png"));}}

/// <summary>
/// callerex/img/core/main/logo.png
/// </summary>
public static Bitmap callerex_img_core_main_logo{get{  return FromFile(GetImagesPath(@"callerex\img\core\main\logo.png"));}}

/// <summary>
/// callerex/img/core/main/version.png
/// </summary>
public static Bitmap callerex_img_core_main_version{get{  return FromFile(GetImagesPath(@"callerex\img\core\main\version.png"));}}

 /// <summary>
 /// Five entries in the same order as garvelia_img_core_main: class_down 0, class_over 1, class_up
 /// 2, logo 3, version 4. logo is 3 here but 0 in the two-entry main lists, so indexes must not be
 /// shared between those layouts. Each read opens five files.
 /// </summary>
 public static ImageList callerex_img_core_main{get{ImageList il = new ImageList();il.Images.AddRange(new Image[]{callerex_img_core_main_class_down, callerex_img_core_main_class_over, callerex_img_core_main_class_up, callerex_img_core_main_logo, callerex_img_core_main_version});return il;}}

 /// <summary>
 /// Always empty; callerex core holds login and main, with one and five images.
 /// </summary>
 public static ImageList callerex_img_core{get{ImageList il = new ImageList();il.Images.AddRange(new Image[]{});return il;}}

 /// <summary>
 /// Always empty; the callerex img level holds only core.
 /// </summary>
 public static ImageList callerex_img{get{ImageList il = new ImageList();il.Images.AddRange(new Image[]{});return il;}}

 /// <summary>
 /// The callerex root list, always empty.
 /// </summary>
 public static ImageList callerex{get{ImageList il = new ImageList();il.Images.AddRange(new Image[]{});return il;}}

/// <summary>
/// alvorioteachtest/img/core/login/bj.png
/// </summary>
public static Bitmap alvorioteachtest_img_core_login_bj{get{  return FromFile(GetImagesPath(@"alvorioteachtest\img\core\login\bj.png"));}}

/// <summary>
/// alvorioteachtest/img/core/login/bj1.png
/// </summary>
public static Bitmap alvorioteachtest_img_core_login_bj1{get{  return FromFile(GetImagesPath(@"alvorioteachtest\img\core\login\bj1.png"));}}

/// <summary>
/// alvorioteachtest/img/core/login/loading.swf
/// </summary>
public static Bitmap alvorioteachtest_img_core_login_loading{get{  return FromFile(GetImagesPath(@"alvorioteachtest\img\core\login\loading.swf"));}}

/// <summary>
/// alvorioteachtest/img/core/login/login_down.png
/// </summary>
public static Bitmap alvorioteachtest_img_core_login_login_down{get{  return FromFile(GetImagesPath(@"alvorioteachtest\img\core\login\login_down.png"));}}

/// <summary>
/// alvorioteachtest/img/core/login/login_over.png
/// </summary>
public static Bitmap alvorioteachtest_img_core_login_login_over{get{  return FromFile(GetImagesPath(@"alvorioteachtest\img\core\login\login_over.png"));}}

/// <summary>
/// alvorioteachtest/img/core/login/login_up.png
/// </summary>
public static Bitmap alvorioteachtest_img_core_login_login_up{get{  return FromFile(GetImagesPath(@"alvorioteachtest\img\core\login\login_up.png"));}}

 /// <summary>
 /// Six login entries; bj is 0 and bj1 is 1.
 /// </summary>
 public static ImageList alvorioteachtest_img_core_login{get{ImageList il = new ImageList();il.Images.AddRange(new Image[]{alvorioteachtest_img_core_login_bj, alvorioteachtest_img_core_login_bj1, alvorioteachtest_img_core_login_loading, alvorioteachtest_img_core_login_login_down, alvorioteachtest_img_core_login_login_over, alvorioteachtest_img_core_login_login_up});return il;}}

/// <summary>
/// alvorioteachtest/img/core/main/version.png
/// </summary>
public static Bitmap alvorioteachtest_img_core_main_version{get{  return FromFile(GetImagesPath(@"alvorioteachtest\img\core\main\version.png"));}}

 /// <summary>
 /// A single entry, version, at index 0.
 /// </summary>
 public static ImageList alvorioteachtest_img_core_main{get{ImageList il = new ImageList();il.Images.AddRange(new Image[]{alvorioteachtest_img_core_main_version});return il;}}

 /// <summary>
 /// Always empty. alvorioteachtest core holds login with six entries and main with one, read
 /// through their own properties.
 /// </summary>
 public static ImageList alvorioteachtest_img_core{get{ImageList il = new ImageList();il.Images.AddRange(new Image[]{});return il;}}

 /// <summary>
 /// Always empty; the alvorioteachtest img level holds only core.
 /// </summary>
 public static ImageList alvorioteachtest_img{get{ImageList il = new ImageList();il.Images.AddRange(new Image[]{});return il;}}

 /// <summary>
 /// The alvorioteachtest root list, always empty.
 /// </summary>
 public static ImageList alvorioteachtest{get{ImageList il = new ImageList();il.Images.AddRange(new Image[]{});return il;}}

/// <summary>
/// syrerel/img/bookshelf/bookcase_iconview_c.png
/// </summary>
public static Bitmap syrerel_img_bookshelf_bookcase_iconview_c{get{  return FromFile(GetImagesPath(@"syrerel\img\bookshelf\bookcase_iconview_c.png"));}}

/// <summary>
/// syrerel/img/bookshelf/bookcase_iconview_l.png
/// </summary>
public static Bitmap syrerel_img_bookshelf_bookcase_iconview_l{get{  return FromFile(GetImagesPath(@"syrerel\img\bookshelf\bookcase_iconview_l.png"));}}

/// <summary>
/// syrerel/img/bookshelf/bookcase_iconview_r.png
/// </summary>
public static Bitmap syrerel_img_bookshelf_bookcase_iconview_r{get{  return FromFile(GetImagesPath(@"syrerel\img\bookshelf\bookcase_iconview_r.png"));}}

/// <summary>
/// syrerel/img/bookshelf/book_shadow.png
/// </summary>
public static Bitmap syrerel_img_bookshelf_book_shadow{get{  return FromFile(GetImagesPath(@"syrerel\img\bookshelf\book_shadow.png"));}}

/// <summary>
/// syrerel/img/bookshelf/nav_background.png
/// </summary>
public static Bitmap syrerel_img_bookshelf_nav_background{get{  return FromFile(GetImagesPath(@"syrerel\img\bookshelf\nav_background.png"));}}

/// <summary>
/// syrerel/img/bookshelf/nav_selected.png
/// </summary>
public static Bitmap syrerel_img_bookshelf_nav_selected{get{  return FromFile(GetImagesPath(@"syrerel\img\bookshelf\nav_selected.png"));}}

 /// <summary>
 /// Six entries in the same order as the meltato, common2x and selbevex bookshelf lists:
 /// bookcase_iconview_c 0, l 1, r 2, book_shadow 3, nav_background 4, nav_selected 5. zaldenex is
 /// the exception, with add at 0. Each read opens all six files.
 /// </summary>
 public static ImageList syrerel_img_bookshelf{get{ImageList il = new ImageList();il.Images.AddRange(new Image[]{syrerel_img_bookshelf_bookcase_iconview_c, syrerel_img_bookshelf_bookcase_iconview_l, syrerel_img_bookshelf_bookcase_iconview_r, syrerel_img_bookshelf_book_shadow, syrerel_img_bookshelf_nav_background, syrerel_img_bookshelf_nav_selected});return il;}}

/// <summary>
/// syrerel/img/core/login/bj.png
/// </summary>
public static Bitmap syrerel_img_core_login_bj{get{  return FromFile(GetImagesPath(@"syrerel\img\core\login\bj.png"));}}

/// <summary>
/// syrerel/img/core/login/bj1.png
/// </summary>
public static Bitmap syrerel_img_core_login_bj1{get{  return FromFile(GetImagesPath(@"syrerel\img\core\login\bj1.png"));}}

/// <summary>
/// syrerel/img/core/login/close_down.png
/// </summary>
public static Bitmap syrerel_img_core_login_close_down{get{  return FromFile(GetImagesPath(@"syrerel\img\core\login\close_down.png"));}}

/// <summary>
/// syrerel/img/core/login/close_over.png
/// </summary>
public static Bitmap syrerel_img_core_login_close_over{get{  return FromFile(GetImagesPath(@"syrerel\img\core\login\close_over.png"));}}

/// <summary>
/// syrerel/img/core/login/close_up.png
/// </summary>
public static Bitmap syrerel_img_core_login_close_up{get{  return FromFile(GetImagesPath(@"syrerel\img\core\login\close_up.png"));}}

/// <summary>
/// syrerel/img/core/login/dropdown.png
/// </summary>
public static Bitmap syrerel_img_core_login_dropdown{get{  return FromFile(GetImagesPath(@"syrerel\img\core\login\dropdown.png"));}}

/// <summary>
/// syrerel/img/core/login/loading.swf
/// </summary>
public static Bitmap syrerel_img_core_login_loading{get{  return FromFile(GetImagesPath(@"syrerel\img\core\login\loading.swf"));}}

/// <summary>
/// syrerel/img/core/login/login_down.png
/// </summary>
public static Bitmap syrerel_img_core_login_login_down{get{  return FromFile(GetImagesPath(@"syrerel\img\core\login\login_down.png"));}}

/// <summary>
/// syrerel/img/core/login/login_over.png
/// </summary>
public static Bitmap syrerel_img_core_login_login_over{get{  return FromFile(GetImagesPath(@"syrerel\img\core\login\login_over.png"));}}

/// <summary>
/// syrerel/img/core/login/login_up.png
/// </summary>
public static Bitmap syrerel_img_core_login_login_up{get{  return FromFile(GetImagesPath(@"syrerel\img\core\login\login_up.png"));}}

/// <summary>
/// syrerel/img/core/login/min_down.png
/// </summary>
public static Bitmap syrerel_img_core_login_min_down{get{  return FromFile(GetImagesPath(@"syrerel\img\core\login\min_down.png"));}}

/// <summary>
/// syrerel/img/core/login/min_over.png
/// </summary>
public static Bitmap syrerel_img_core_login_min_over{get{  return FromFile(GetImagesPath(@"syrerel\img\core\login\min_over.png"));}}

/// <summary>
/// syrerel/img/core/login/min_up.png
/// </summary>
public static Bitmap syrerel_img_core_login_min_up{get{  return FromFile(GetImagesPath(@"syrerel\img\core\login\min_up.png"));}}

/// <summary>
/// syrerel/img/core/login/password.png
/// </summary>
public static Bitmap syrerel_img_core_login_password{get{  return FromFile(GetImagesPath(@"syrerel\img\core\login\password.png"));}}

/// <summary>
/// syrerel/img/core/login/password_text.png
/// </summary>
public static Bitmap syrerel_img_core_login_password_text{get{  return FromFile(GetImagesPath(@"syrerel\img\core\login\password_text.png"));}}

/// <summary>
/// syrerel/img/core/login/username.png
/// </summary>
public static Bitmap syrerel_img_core_login_username{get{  return FromFile(GetImagesPath(@"syrerel\img\core\login\username.png"));}}

 /// <summary>
 /// Sixteen entries in the same order as common2x_img_core_login: bj 0, bj1 1, and so on up to
 /// username at 15. In meltato_img_core_login the extra bg entry at 0 moves username to 16. Any
 /// login file that fails to load keeps its slot as a placeholder, so later indexes do not shift.
 /// </summary>
 public static ImageList syrerel_img_core_login{get{ImageList il = new ImageList();il.Images.AddRange(new Image[]{syrerel_img_core_login_bj, syrerel_img_core_login_bj1, syrerel_img_core_login_close_down, syrerel_img_core_login_close_over, syrerel_img_core_login_close_up, syrerel_img_core_login_dropdown, syrerel_img_core_login_loading, syrerel_img_core_login_login_down, syrerel_img_core_login_login_over, syrerel_img_core_login_login_up, syrerel_img_core_login_min_down, syrerel_img_core_login_min_over, syrerel_img_core_login_min_up, syrerel_img_core_login_password, syrerel_img_core_login_password_text, syrerel_img_core_login_username});return il;}}

/// <summary>
/// syrerel/img/core/main/account_over.png
/// </summary>
public static Bitmap syrerel_img_core_main_account_over{get{  return FromFile(GetImagesPath(@"syrerel\img\core\main\account_over.png"));}}

/// <summary>
/// syrerel/img/core/main/account_selected.png
/// </summary>
public static Bitmap syrerel_img_core_main_account_selected{get{  return FromFile(GetImagesPath(@"syrerel\img\core\main\account_selected.png"));}}

/// <summary>
/// syrerel/img/core/main/account_up.png
/// </summary>
public static Bitmap syrerel_img_core_main_account_up{get{  return FromFile(GetImagesPath(@"syrerel\img\core\main\account_up.png"));}}

/// <summary>
/// syrerel/img/core/main/close_down.png
/// </summary>
public static Bitmap syrerel_img_core_main_close_down{get{  return FromFile(GetImagesPath(@"syrerel\img\core\main\close_down.png"));}}

/// <summary>
/// syrerel/img/core/main/close_over.png
/// </summary>
public static Bitmap syrerel_img_core_main_close_over{get{  return FromFile(GetImagesPath(@"syrerel\img\core\main\close_over.png"));}}

/// <summary>
/// syrerel/img/core/main/close_up.png
/// </summary>
public static Bitmap syrerel_img_core_main_close_up{get{  return FromFile(GetImagesPath(@"syrerel\img\core\main\close_up.png"));}}

/// <summary>
/// syrerel/img/core/main/ditu.png
/// </summary>
public static Bitmap syrerel_img_core_main_ditu{get{  return FromFile(GetImagesPath(@"syrerel\img\core\main\ditu.png"));}}

/// <summary>
/// syrerel/img/core/main/download_over.png
/// </summary>
public static Bitmap syrerel_img_core_main_download_over{get{  return FromFile(GetImagesPath(@"syrerel\img\core\main\download_over.png"));}}

/// <summary>
/// syrerel/img/core/main/download_selected.png
/// </summary>
public static Bitmap syrerel_img_core_main_download_selected{get{  return FromFile(GetImagesPath(@"syrerel\img\core\main\download_selected.png"));}}

/// <summary>
/// syrerel/img/core/main/download_up.png
/// </summary>
public static Bitmap syrerel_img_core_main_download_up{get{  return FromFile(GetImagesPath(@"syrerel\img\core\main\download_up.png"));}}

/// <summary>
/// syrerel/img/core/main/feedback_over.png
/// </summary>
public static Bitmap syrerel_img_core_main_feedback_over{get{  return FromFile(GetImagesPath(@"syrerel\img\core\main\feedback_over.png"));}}

/// <summary>
/// syrerel/img/core/main/feedback_selected.png
/// </summary>
public static Bitmap syrerel_img_core_main_feedback_selected{get{  return FromFile(GetImagesPath(@"syrerel\img\core\main\feedback_selected.png"));}}

/// <summary>
/// syrerel/img/core/main/feedback_up.png
/// </summary>
public static Bitmap syrerel_img_core_main_feedback_up{get{  return FromFile(GetImagesPath(@"syrerel\img\core\main\feedback_up.png"));}}

/// <summary>
/// syrerel/img/core/main/learn_down.png
/// </summary>
public static Bitmap syrerel_img_core_main_learn_down{get{  return FromFile(GetImagesPath(@"syrerel\img\core\main\learn_down.png"));}}

/// <summary>
/// syrerel/img/core/main/learn_over.png
/// </summary>
public static Bitmap syrerel_img_core_main_learn_over{get{  return FromFile(GetImagesPath(@"syrerel\img\core\main\learn_over.png"));}}

/// <summary>
/// syrerel/img/core/main/learn_up.png
/// </summary>
public static Bitmap syrerel_img_core_main_learn_up{get{  return FromFile(GetImagesPath(@"syrerel\img\core\main\learn_up.png"));}}

/// <summary>
/// syrerel/img/core/main/lesson_down.png
/// </summary>
public static Bitmap syrerel_img_core_main_lesson_down{get{  return FromFile(GetImagesPath(@"syrerel\img\core\main\lesson_down.png"));}}

/// <summary>
/// syrerel/img/core/main/lesson_over.png
/// </summary>
public static Bitmap syrerel_img_core_main_lesson_over{get{  return FromFile(GetImagesPath(@"syrerel\img\core\main\lesson_over.png"));}}

/// <summary>
/// syrerel/img/core/main/lesson_up.png
/// </summary>
public static Bitmap syrerel_img_core_main_lesson_up{get{  return FromFile(GetImagesPath(@"syrerel\img\core\main\lesson_up.png"));}}

/// <summary>
/// syrerel/img/core/main/logo.png
/// </summary>
public static Bitmap syrerel_img_core_main_logo{get{  return FromFile(GetImagesPath(@"syrerel\img\core\main\logo.png"));}}

/// <summary>
/// syrerel/img/core/main/max_down.png
/// </summary>
public static Bitmap syrerel_img_core_main_max_down{get{  return FromFile(GetImagesPath(@"syrerel\img\core\main\max_down.png"));}}

/// <summary>
/// syrerel/img/core/main/max_over.png
/// </summary>
public static Bitmap syrerel_img_core_main_max_over{get{  return FromFile(GetImagesPath(@"syrerel\img\core\main\max_over.png"));}}

/// <summary>
/// syrerel/img/core/main/max_up.png
/// </summary>
public static Bitmap syrerel_img_core_main_max_up{get{  return FromFile(GetImagesPath(@"syrerel\img\core\main\max_up.png"));}}

/// <summary>
/// syrerel/img/core/main/message_over.png
/// </summary>
public static Bitmap syrerel_img_core_main_message_over{get{  return FromFile(GetImagesPath(@"syrerel\img\core\main\message_over.png"));}}

/// <summary>
/// syrerel/img/core/main/message_selected.png
/// </summary>
public static Bitmap syrerel_img_core_main_message_selected{get{  return FromFile(GetImagesPath(@"syrerel\img\core\main\message_selected.png"));}}

/// <summary>
/// syrerel/img/core/main/message_up.png
/// </summary>
public static Bitmap syrerel_img_core_main_message_up{get{  return FromFile(GetImagesPath(@"syrerel\img\core\main\message_up.png"));}}

/// <summary>
/// syrerel/img/core/main/min_down.png
/// </summary>
public static Bitmap syrerel_img_core_main_min_down{get{  return FromFile(GetImagesPath(@"syrerel\img\core\main\min_down.png"));}}

/// <summary>
/// syrerel/img/core/main/min_over.png
/// </summary>
public static Bitmap syrerel_img_core_main_min_over{get{  return FromFile(GetImagesPath(@"syrerel\img\core\main\min_over.png"));}}

/// <summary>
/// syrerel/img/core/main/min_up.png
/// </summary>
public static Bitmap syrerel_img_core_main_min_up{get{  return FromFile(GetImagesPath(@"syrerel\img\core\main\min_up.png"));}}

/// <summary>
/// syrerel/img/core/main/networking.png
/// </summary>
public static Bitmap syrerel_img_core_main_networking{get{  return FromFile(GetImagesPath(@"syrerel\img\core\main\networking.png"));}}

/// <summary>
/// syrerel/img/core/main/networking_wrong.png
/// </summary>
public static Bitmap syrerel_img_core_main_networking_wrong{get{  return FromFile(GetImagesPath(@"syrerel\img\core\main\networking_wrong.png"));}}

/// <summary>
/// syrerel/img/core/main/normal_down.png
/// </summary>
public static Bitmap syrerel_img_core_main_normal_down{get{  return FromFile(GetImagesPath(@"syrerel\img\core\main\normal_down.png"));}}

/// <summary>
/// syrerel/img/core/main/normal_over.png
/// </summary>
public static Bitmap syrerel_img_core_main_normal_over{get{  return FromFile(GetImagesPath(@"syrerel\img\core\main\normal_over.png"));}}

/// <summary>
/// syrerel/img/core/main/normal_up.png
/// </summary>
public static Bitmap syrerel_img_core_main_normal_up{get{  return FromFile(GetImagesPath(@"syrerel\img\core\main\normal_up.png"));}}

/// <summary>
/// syrerel/img/core/main/onlinecustom.gif
/// </summary>
public static Bitmap syrerel_img_core_main_onlinecustom{get{  return FromFile(GetImagesPath(@"syrerel\img\core\main\onlinecustom.gif"));}}

/// <summary>
/// syrerel/img/core/main/recommend.png
/// </summary>
public static Bitmap syrerel_img_core_main_recommend{get{  return FromFile(GetImagesPath(@"syrerel\img\core\main\recommend.png"));}}

/// <summary>
/// syrerel/img/core/main/shop_down.png
/// </summary>
public static Bitmap syrerel_img_core_main_shop_down{get{  return FromFile(GetImagesPath(@"syrerel\img\core\main\shop_down.png"));}}

/// <summary>
/// syrerel/img/core/main/shop_over.png
/// </summary>
public static Bitmap syrerel_img_core_main_shop_over{get{  return FromFile(GetImagesPath(@"syrerel\img\core\main\shop_over.png"));}}

/// <summary>
/// syrerel/img/core/main/shop_up.png
/// </summary>
public static Bitmap syrerel_img_core_main_shop_up{get{  return FromFile(GetImagesPath(@"syrerel\img\core\main\shop_up.png"));}}

/// <summary>
/// syrerel/img/core/main/sz_down.png
/// </summary>
public static Bitmap syrerel_img_core_main_sz_down{get{  return FromFile(GetImagesPath(@"syrerel\img\core\main\sz_down.png"));}}

/// <summary>
/// syrerel/img/core/main/sz_over.png
/// </summary>
public static Bitmap syrerel_img_core_main_sz_over{get{  return FromFile(GetImagesPath(@"syrerel\img\core\main\sz_over.png"));}}

/// <summary>
/// syrerel/img/core/main/sz_up.png
/// </summary>
public static Bitmap syrerel_img_core_main_sz_up{get{  return FromFile(GetImagesPath(@"syrerel\img\core\main\sz_up.png"));}}

/// <summary>
/// syrerel/img/core/main/tool_left.png
/// </summary>
public static Bitmap syrerel_img_core_main_tool_left{get{  return FromFile(GetImagesPath(@"syrerel\img\core\main\tool_left.png"));}}

/// <summary>
/// syrerel/img/core/main/tool_mid.png
/// </summary>
public static Bitmap syrerel_img_core_main_tool_mid{get{  return FromFile(GetImagesPath(@"syrerel\img\core\main\tool_mid.png"));}}

/// <summary>
/// syrerel/img/core/main/tool_over.png
/// </summary>
public static Bitmap syrerel_img_core_main_tool_over{get{  return FromFile(GetImagesPath(@"syrerel\img\core\main\tool_over.png"));}}

/// <summary>
/// syrerel/img/core/main/tool_selected.png
/// </summary>
public static Bitmap syrerel_img_core_main_tool_selected{get{  return FromFile(GetImagesPath(@"syrerel\img\core\main\tool_selected.png"));}}

/// <summary>
/// syrerel/img/core/main/tool_up.png
/// </summary>
public static Bitmap syrerel_img_core_main_tool_up{get{  return FromFile(GetImagesPath(@"syrerel\img\core\main\tool_up.png"));}}

/// <summary>
/// syrerel/img/core/main/version.png
/// </summary>
public static Bitmap syrerel_img_core_main_version{get{  return FromFile(GetImagesPath(@"syrerel\img\core\main\version.png"));}}

 /// <summary>
 /// The same forty-eight names and order as the other full main sets.
 /// </summary>
 public static ImageList syrerel_img_core_main{get{ImageList il = new ImageList();il.Images.AddRange(new Image[]{syrerel_img_core_main_account_over, syrerel_img_core_main_account_selected, syrerel_img_core_main_account_up, syrerel_img_core_main_close_down, syrerel_img_core_main_close_over, syrerel_img_core_main_close_up, syrerel_img_core_main_ditu, syrerel_img_core_main_download_over, syrerel_img_core_main_download_selected, syrerel_img_core_main_download_up, syrerel_img_core_main_feedback_over, syrerel_img_core_main_feedback_selected, syrerel_img_core_main_feedback_up, syrerel_img_core_main_learn_down, syrerel_img_core_main_learn_over, syrerel_img_core_main_learn_up, syrerel_img_core_main_lesson_down, syrerel_img_core_main_lesson_over, syrerel_img_core_main_lesson_up, syrerel_img_core_main_logo, syrerel_img_core_main_max_down, syrerel_img_core_main_max_over, syrerel_img_core_main_max_up, syrerel_img_core_main_message_over, syrerel_img_core_main_message_selected, syrerel_img_core_main_message_up, syrerel_img_core_main_min_down, syrerel_img_core_main_min_over, syrerel_img_core_main_min_up, syrerel_img_core_main_networking, syrerel_img_core_main_networking_wrong, syrerel_img_core_main_normal_down, syrerel_img_core_main_normal_over, syrerel_img_core_main_normal_up, syrerel_img_core_main_onlinecustom, syrerel_img_core_main_recommend, syrerel_img_core_main_shop_down, syrerel_img_core_main_shop_over, syrerel_img_core_main_shop_up, syrerel_img_core_main_sz_down, syrerel_img_core_main_sz_over, syrerel_img_core_main_sz_up, syrerel_img_core_main_tool_left, syrerel_img_core_main_tool_mid, syrerel_img_core_main_tool_over, syrerel_img_core_main_tool_selected, syrerel_img_core_main_tool_up, syrerel_img_core_main_version});return il;}}

 /// <summary>
 /// Always empty. syrerel core holds login and main, with sixteen and forty-eight images; those
 /// sixty-four files are read only through the two child lists.
 /// </summary>
 public static ImageList syrerel_img_core{get{ImageList il = new ImageList();il.Images.AddRange(new Image[]{});return il;}}

/// <summary>
/// syrerel/img/teach/indexList/import_up.png
/// </summary>
public static Bitmap syrerel_img_teach_indexList_import_up{get{  return FromFile(GetImagesPath(@"syrerel\img\teach\indexList\import_up.png"));}}

/// <summary>
/// syrerel/img/teach/indexList/new_up.png
/// </summary>
public static Bitmap syrerel_img_teach_indexList_new_up{get{  return FromFile(GetImagesPath(@"syrerel\img\teach\indexList\new_up.png"));}}

/// <summary>
/// syrerel/img/teach/indexList/searchright_down.png
/// </summary>
public static Bitmap syrerel_img_teach_indexList_searchright_down{get{  return FromFile(GetImagesPath(@"syrerel\img\teach\indexList\searchright_down.png"));}}

/// <summary>
/// syrerel/img/teach/indexList/searchright_over.png
/// </summary>
public static Bitmap syrerel_img_teach_indexList_searchright_over{get{  return FromFile(GetImagesPath(@"syrerel\img\teach\indexList\searchright_over.png"));}}

/// <summary>
/// syrerel/img/teach/indexList/searchright_up.png
/// </summary>
public static Bitmap syrerel_img_teach_indexList_searchright_up{get{  return FromFile(GetImagesPath(@"syrerel\img\teach\indexList\searchright_up.png"));}}

 /// <summary>
 /// Five entries in the same order as the other index lists: import_up 0, new_up 1, and the
 /// searchright states at 2 to 4.
 /// </summary>
 public static ImageList syrerel_img_teach_indexList{get{ImageList il = new ImageList();il.Images.AddRange(new Image[]{syrerel_img_teach_indexList_import_up, syrerel_img_teach_indexList_new_up, syrerel_img_teach_indexList_searchright_down, syrerel_img_teach_indexList_searchright_over, syrerel_img_teach_indexList_searchright_up});return il;}}

 /// <summary>
 /// Always empty; the syrerel teach level holds only indexList.
 /// </summary>
 public static ImageList syrerel_img_teach{get{ImageList il = new ImageList();il.Images.AddRange(new Image[]{});return il;}}

 /// <summary>
 /// Always empty. The syrerel img level holds bookshelf, core and teach, none of which are gathered
 /// here.
 /// </summary>
 public static ImageList syrerel_img{get{ImageList il = new ImageList();il.Images.AddRange(new Image[]{});return il;}}

 /// <summary>
 /// The syrerel root list, always empty.
 /// </summary>
 public static ImageList syrerel{get{ImageList il = new ImageList();il.Images.AddRange(new Image[]{});return il;}}

/// <summary>
/// selbevex/img/bookshelf/bookcase_iconview_c.png
/// </summary>
public static Bitmap selbevex_img_bookshelf_bookcase_iconview_c{get{  return FromFile(GetImagesPath(@"selbevex\img\bookshelf\bookcase_iconview_c.png"));}}

/// <summary>
/// selbevex/img/bookshelf/bookcase_iconview_l.png
/// </summary>
public static Bitmap selbevex_img_bookshelf_bookcase_iconview_l{get{  return FromFile(GetImagesPath(@"selbevex\img\bookshelf\bookcase_iconview_l.png"));}}

/// <summary>
/// selbevex/img/bookshelf/bookcase_iconview_r.png
/// </summary>
public static Bitmap selbevex_img_bookshelf_bookcase_iconview_r{get{  return FromFile(GetImagesPath(@"selbevex\img\bookshelf\bookcase_iconview_r.png"));}}

/// <summary>
/// selbevex/img/bookshelf/book_shadow.png
/// </summary>
public static Bitmap selbevex_img_bookshelf_book_shadow{get{  return FromFile(GetImagesPath(@"selbevex\img\bookshelf\book_shadow.png"));}}

/// <summary>
/// selbevex/img/bookshelf/nav_background.png
/// </summary>
public static Bitmap selbevex_img_bookshelf_nav_background{get{  return FromFile(GetImagesPath(@"selbevex\img\bookshelf\nav_background.png"));}}

/// <summary>
/// selbevex/img/bookshelf/nav_selected.png
/// </summary>
public static Bitmap selbevex_img_bookshelf_nav_selected{get{  return FromFile(GetImagesPath(@"selbevex\img\bookshelf\nav_selected.png"));}}

 /// <summary>
 /// Six entries in the same order as the other standard bookshelf lists, so book_shadow is at 3 and
 /// nav_selected at 5.
 /// </summary>
 public static ImageList selbevex_img_bookshelf{get{ImageList il = new ImageList();il.Images.AddRange(new Image[]{selbevex_img_bookshelf_bookcase_iconview_c, selbevex_img_bookshelf_bookcase_iconview_l, selbevex_img_bookshelf_bookcase_iconview_r, selbevex_img_bookshelf_book_shadow, selbevex_img_bookshelf_nav_background, selbevex_img_bookshelf_nav_selected});return il;}}

/// <summary>
/// selbevex/img/core/login/bj.png
/// </summary>
public static Bitmap selbevex_img_core_login_bj{get{  return FromFile(GetImagesPath(@"selbevex\img\core\login\bj.png"));}}

/// <summary>
/// selbevex/img/core/login/bj1.png
/// </summary>
public static Bitmap selbevex_img_core_login_bj1{get{  return FromFile(GetImagesPath(@"selbevex\img\core\login\bj1.png"));}}

/// <summary>
/// selbevex/img/core/login/close_down.png
/// </summary>
public static Bitmap selbevex_img_core_login_close_down{get{  return FromFile(GetImagesPath(@"selbevex\img\core\login\close_down.png"));}}

/// <summary>
/// selbevex/img/core/login/close_over.png
/// </summary>
public static Bitmap selbevex_img_core_login_close_over{get{  return FromFile(GetImagesPath(@"selbevex\img\core\login\close_over.png"));}}

/// <summary>
/// selbevex/img/core/login/close_up.png
/// </summary>
public static Bitmap selbevex_img_core_login_close_up{get{  return FromFile(GetImagesPath(@"selbevex\img\core\login\close_up.png"));}}

/// <summary>
/// selbevex/img/core/login/dropdown.png
/// </summary>
public static Bitmap selbevex_img_core_login_dropdown{get{  return FromFile(GetImagesPath(@"selbevex\img\core\login\dropdown.png"));}}

/// <summary>
/// selbevex/img/core/login/loading.swf
/// </summary>
public static Bitmap selbevex_img_core_login_loading{get{  return FromFile(GetImagesPath(@"selbevex\img\core\login\loading.swf"));}}

/// <summary>
/// selbevex/img/core/login/login_down.png
/// </summary>
public static Bitmap selbevex_img_core_login_login_down{get{  return FromFile(GetImagesPath(@"selbevex\img\core\login\login_down.png"));}}

/// <summary>
/// selbevex/img/core/login/login_over.png
/// </summary>
public static Bitmap selbevex_img_core_login_login_over{get{  return FromFile(GetImagesPath(@"selbevex\img\core\login\login_over.png"));}}

/// <summary>
/// selbevex/img/core/login/login_up.png
/// </summary>
public static Bitmap selbevex_img_core_login_login_up{get{  return FromFile(GetImagesPath(@"selbevex\img\core\login\login_up.png"));}}

/// <summary>
/// selbevex/img/core/login/min_down.png
/// </summary>
public static Bitmap selbevex_img_core_login_min_down{get{  return FromFile(GetImagesPath(@"selbevex\img\core\login\min_down.png"));}}

/// <summary>
/// selbevex/img/core/login/min_over.png
/// </summary>
public static Bitmap selbevex_img_core_login_min_over{get{  return FromFile(GetImagesPath(@"selbevex\img\core\login\min_over.png"));}}

/// <summary>
/// selbevex/img/core/login/min_up.png
/// </summary>
public static Bitmap selbevex_img_core_login_min_up{get{  return FromFile(GetImagesPath(@"selbevex\img\core\login\min_up.png"));}}

/// <summary>
/// selbevex/img/core/login/password.png
/// </summary>
public static Bitmap selbevex_img_core_login_password{get{  return FromFile(GetImagesPath(@"selbevex\img\core\login\password.png"));}}

/// <summary>
/// selbevex/img/core/login/password_text.png
/// </summary>
public static Bitmap selbevex_img_core_login_password_text{get{  return FromFile(GetImagesPath(@"selbevex\img\core\login\password_text.png"));}}

/// <summary>
/// selbevex/img/core/login/username.png
/// </summary>
public static Bitmap selbevex_img_core_login_username{get{  return FromFile(GetImagesPath(@"selbevex\img\core\login\username.png"));}}

 /// <summary>
 /// Sixteen entries in the same order as the common2x and syrerel login lists, bj at 0 and username
 /// at 15. Each read opens sixteen files, including loading.swf. GDI+ cannot decode a .swf file, so
 /// that slot, index 6, holds a placeholder.
 /// </summary>
 public static ImageList selbevex_img_core_login{get{ImageList il = new ImageList();il.Images.AddRange(new Image[]{selbevex_img_core_login_bj, selbevex_img_core_login_bj1, selbevex_img_core_login_close_down, selbevex_img_core_login_close_over, selbevex_img_core_login_close_up, selbevex_img_core_login_dropdown, selbevex_img_core_login_loading, selbevex_img_core_login_login_down, selbevex_img_core_login_login_over, selbevex_img_core_login_login_up, selbevex_img_core_login_min_down, selbevex_img_core_login_min_over, selbevex_img_core_login_min_up, selbevex_img_core_login_password, selbevex_img_core_login_password_text, selbevex_img_core_login_username});return il;}}

/// <summary>
/// selbevex/img/core/main/account_over.png
/// </summary>
public static Bitmap selbevex_img_core_main_account_over{get{  return FromFile(GetImagesPath(@"selbevex\img\core\main\account_over.png"));}}

/// <summary>
/// selbevex/img/core/main/account_selected.png
/// </summary>
public static Bitmap selbevex_img_core_main_account_selected{get{  return FromFile(GetImagesPath(@"selbevex\img\core\main\account_selected.png"));}}

/// <summary>
/// selbevex/img/core/main/account_up.png
/// </summary>
public static Bitmap selbevex_img_core_main_account_up{get{  return FromFile(GetImagesPath(@"selbevex\img\core\main\account_up.png"));}}

/// <summary>
/// selbevex/img/core/main/close_down.png
/// </summary>
public static Bitmap selbevex_img_core_main_close_down{get{  return FromFile(GetImagesPath(@"selbevex\img\core\main\close_down.png"));}}

/// <summary>
/// selbevex/img/core/main/close_over.png
/// </summary>
public static Bitmap selbevex_img_core_main_close_over{get{  return FromFile(GetImagesPath(@"selbevex\img\core\main\close_over.png"));}}

/// <summary>
/// selbevex/img/core/main/close_up.png
/// </summary>
public static Bitmap selbevex_img_core_main_close_up{get{  return FromFile(GetImagesPath(@"selbevex\img\core\main\close_up.png"));}}

/// <summary>
/// selbevex/img/core/main/ditu.png
/// </summary>
public static Bitmap selbevex_img_core_main_ditu{get{  return FromFile(GetImagesPath(@"selbevex\img\core\main\ditu.png"));}}

/// <summary>
/// selbevex/img/core/main/download_over.png
/// </summary>
public static Bitmap selbevex_img_core_main_download_over{get{  return FromFile(GetImagesPath(@"selbevex\img\core\main\download_over.png"));}}

/// <summary>
/// selbevex/img/core/main/download_selected.png
/// </summary>
public static Bitmap selbevex_img_core_main_download_selected{get{  return FromFile(GetImagesPath(@"selbevex\img\core\main\download_selected.png"));}}

/// <summary>
/// selbevex/img/core/main/download_up.png
/// </summary>
public static Bitmap selbevex_img_core_main_download_up{get{  return FromFile(GetImagesPath(@"selbevex\img\core\main\download_up.png"));}}

/// <summary>
/// selbevex/img/core/main/feedback_over.png
/// </summary>
public static Bitmap selbevex_img_core_main_feedback_over{get{  return FromFile(GetImagesPath(@"selbevex\img\core\main\feedback_over.png"));}}

/// <summary>
/// selbevex/img/core/main/feedback_selected.png
/// </summary>
public static Bitmap selbevex_img_core_main_feedback_selected{get{  return FromFile(GetImagesPath(@"selbevex\img\core\main\feedback_selected.png"));}}

/// <summary>
/// selbevex/img/core/main/feedback_up.png
/// </summary>
public static Bitmap selbevex_img_core_main_feedback_up{get{  return FromFile(GetImagesPath(@"selbevex\img\core\main\feedback_up.png"));}}

/// <summary>
/// selbevex/img/core/main/learn_down.png
/// </summary>
public static Bitmap selbevex_img_core_main_learn_down{get{  return FromFile(GetImagesPath(@"selbevex\img\core\main\learn_down.png"));}}

/// <summary>
/// selbevex/img/core/main/learn_over.png
/// </summary>
public static Bitmap selbevex_img_core_main_learn_over{get{  return FromFile(GetImagesPath(@"selbevex\img\core\main\learn_over.png"));}}

/// <summary>
/// selbevex/img/core/main/learn_selected.png
/// </summary>
public static Bitmap selbevex_img_core_main_learn_selected{get{  return FromFile(GetImagesPath(@"selbevex\img\core\main\learn_selected.png"));}}

/// <summary>
/// selbevex/img/core/main/learn_up.png
/// </summary>
public static Bitmap selbevex_img_core_main_learn_up{get{  return FromFile(GetImagesPath(@"selbevex\img\core\main\learn_up.png"));}}

/// <summary>
/// selbevex/img/core/main/lesson_down.png
/// </summary>
public static Bitmap selbevex_img_core_main_lesson_down{get{  return FromFile(GetImagesPath(@"selbevex\img\core\main\lesson_down.png"));}}

/// <summary>
/// selbevex/img/core/main/lesson_over.png
/// </summary>
public static Bitmap selbevex_img_core_main_lesson_over{get{  return FromFile(GetImagesPath(@"selbevex\img\core\main\lesson_over.png"));}}

/// <summary>
/// selbevex/img/core/main/lesson_selected.png
/// </summary>
public static Bitmap selbevex_img_core_main_lesson_selected{get{  return FromFile(GetImagesPath(@"selbevex\img\core\main\lesson_selected.png"));}}

/// <summary>
/// selbevex/img/core/main/lesson_up.png
/// </summary>
public static Bitmap selbevex_img_core_main_lesson_up{get{  return FromFile(GetImagesPath(@"selbevex\img\core\main\lesson_up.png"));}}

/// <summary>
/// selbevex/img/core/main/logo.png
/// </summary>
public static Bitmap selbevex_img_core_main_logo{get{  return FromFile(GetImagesPath(@"selbevex\img\core\main\logo.png"));}}

/// <summary>
/// selbevex/img/core/main/max_down.png
/// </summary>
public static Bitmap selbevex_img_core_main_max_down{get{  return FromFile(GetImagesPath(@"selbevex\img\core\main\max_down.png"));}}

/// <summary>
/// selbevex/img/core/main/max_over.png
/// </summary>
public static Bitmap selbevex_img_core_main_max_over{get{  return FromFile(GetImagesPath(@"selbevex\img\core\main\max_over.png"));}}

/// <summary>
/// selbevex/img/core/main/max_up.png
/// </summary>
public static Bitmap selbevex_img_core_main_max_up{get{  return FromFile(GetImagesPath(@"selbevex\img\core\main\max_up.png"));}}

/// <summary>
/// selbevex/img/core/main/message_over.png
/// </summary>
public static Bitmap selbevex_img_core_main_message_over{get{  return FromFile(GetImagesPath(@"selbevex\img\core\main\message_over.png"));}}

/// <summary>
/// selbevex/img/core/main/message_selected.png
/// </summary>
public static Bitmap selbevex_img_core_main_message_selected{get{  return FromFile(GetImagesPath(@"selbevex\img\core\main\message_selected.png"));}}

/// <summary>
/// selbevex/img/core/main/message_up.png
/// </summary>
public static Bitmap selbevex_img_core_main_message_up{get{  return FromFile(GetImagesPath(@"selbevex\img\core\main\message_up.png"));}}

/// <summary>
/// selbevex/img/core/main/min_down.png
/// </summary>
public static Bitmap selbevex_img_core_main_min_down{get{  return FromFile(GetImagesPath(@"selbevex\img\core\main\min_down.png"));}}

/// <summary>
/// selbevex/img/core/main/min_over.png
/// </summary>
public static Bitmap selbevex_img_core_main_min_over{get{  return FromFile(GetImagesPath(@"selbevex\img\core\main\min_over.png"));}}

/// <summary>
/// selbevex/img/core/main/min_up.png
/// </summary>
public static Bitmap selbevex_img_core_main_min_up{get{  return FromFile(GetImagesPath(@"selbevex\img\core\main\min_up.png"));}}

/// <summary>
/// selbevex/img/core/main/networking.png
/// </summary>
public static Bitmap selbevex_img_core_main_networking{get{  return FromFile(GetImagesPath(@"selbevex\img\core\main\networking.png"));}}

/// <summary>
/// selbevex/img/core/main/networking_wrong.png
/// </summary>
public static Bitmap selbevex_img_core_main_networking_wrong{get{  return FromFile(GetImagesPath(@"selbevex\img\core\main\networking_wrong.png"));}}

/// <summary>
/// selbevex/img/core/main/normal_down.png
/// </summary>
public static Bitmap selbevex_img_core_main_normal_down{get{  return FromFile(GetImagesPath(@"selbevex\img\core\main\normal_down.png"));}}

/// <summary>
/// selbevex/img/core/main/normal_over.png
/// </summary>
public static Bitmap selbevex_img_core_main_normal_over{get{  return FromFile(GetImagesPath(@"selbevex\img\core\main\normal_over.png"));}}

/// <summary>
/// selbevex/img/core/main/normal_up.png
/// </summary>
public static Bitmap selbevex_img_core_main_normal_up{get{  return FromFile(GetImagesPath(@"selbevex\img\core\main\normal_up.png"));}}

/// <summary>
/// selbevex/img/core/main/onlinecustom.gif
/// </summary>
public static Bitmap selbevex_img_core_main_onlinecustom{get{  return FromFile(GetImagesPath(@"selbevex\img\core\main\onlinecustom.gif"));}}

/// <summary>
/// selbevex/img/core/main/recommend.png
/// </summary>
public static Bitmap selbevex_img_core_main_recommend{get{  return FromFile(GetImagesPath(@"selbevex\img\core\main\recommend.png"));}}

/// <summary>
/// selbevex/img/core/main/shop_down.png
/// </summary>
public static Bitmap selbevex_img_core_main_shop_down{get{  return FromFile(GetImagesPath(@"selbevex\img\core\main\shop_down.png"));}}

/// <summary>
/// selbevex/img/core/main/shop_over.png
/// </summary>
public static Bitmap selbevex_img_core_main_shop_over{get{  return FromFile(GetImagesPath(@"selbevex\img\core\main\shop_over.png"));}}

/// <summary>
/// selbevex/img/core/main/shop_selected.png
/// </summary>
public static Bitmap selbevex_img_core_main_shop_selected{get{  return FromFile(GetImagesPath(@"selbevex\img\core\main\shop_selected.png"));}}

/// <summary>
/// selbevex/img/core/main/shop_up.png
/// </summary>
public static Bitmap selbevex_img_core_main_shop_up{get{  return FromFile(GetImagesPath(@"selbevex\img\core\main\shop_up.png"));}}

/// <summary>
/// selbevex/img/core/main/sz_down.png
/// </summary>
public static Bitmap selbevex_img_core_main_sz_down{get{  return FromFile(GetImagesPath(@"selbevex\img\core\main\sz_down.png"));}}

/// <summary>
/// selbevex/img/core/main/sz_over.png
/// </summary>
public static Bitmap selbevex_img_core_main_sz_over{get{  return FromFile(GetImagesPath(@"selbevex\img\core\main\sz_over.png"));}}

/// <summary>
/// selbevex/img/core/main/sz_up.png
/// </summary>
public static Bitmap selbevex_img_core_main_sz_up{get{  return FromFile(GetImagesPath(@"selbevex\img\core\main\sz_up.png"));}}

/// <summary>
/// selbevex/img/core/main/tool_bg.png
/// </summary>
public static Bitmap selbevex_img_core_main_tool_bg{get{  return FromFile(GetImagesPath(@"selbevex\img\core\main\tool_bg.png"));}}

/// <summary>
/// selbevex/img/core/main/tool_left.png
/// </summary>
public static Bitmap selbevex_img_core_main_tool_left{get{  return FromFile(GetImagesPath(@"selbevex\img\core\main\tool_left.png"));}}

/// <summary>
/// selbevex/img/core/main/tool_mid.png
/// </summary>
public static Bitmap selbevex_img_core_main_tool_mid{get{  return FromFile(GetImagesPath(@"selbevex\img\core\main\tool_mid.png"));}}

/// <summary>
/// selbevex/img/core/main/tool_over.png
/// </summary>
public static Bitmap selbevex_img_core_main_tool_over{get{  return FromFile(GetImagesPath(@"selbevex\img\core\main\tool_over.png"));}}

/// <summary>
/// selbevex/img/core/main/tool_right.png
/// </summary>
public static Bitmap selbevex_img_core_main_tool_right{get{  return FromFile(GetImagesPath(@"selbevex\img\core\main\tool_right.png"));}}

/// <summary>
/// selbevex/img/core/main/tool_selected.png
/// </summary>
public static Bitmap selbevex_img_core_main_tool_selected{get{  return FromFile(GetImagesPath(@"selbevex\img\core\main\tool_selected.png"));}}

/// <summary>
/// selbevex/img/core/main/tool_up.png
/// </summary>
public static Bitmap selbevex_img_core_main_tool_up{get{  return FromFile(GetImagesPath(@"selbevex\img\core\main\tool_up.png"));}}

/// <summary>
/// selbevex/img/core/main/version.png
/// </summary>
public static Bitmap selbevex_img_core_main_version{get{  return FromFile(GetImagesPath(@"selbevex\img\core\main\version.png"));}}

 /// <summary>
 /// Fifty-three entries. The extra selected, tool_bg and tool_right images shift later indexes:
 /// logo is 21 here but 19 in the forty-eight-entry sets.
 /// </summary>
 public static ImageList selbevex_img_core_main{get{ImageList il = new ImageList();il.Images.AddRange(new Image[]{selbevex_img_core_main_account_over, selbevex_img_core_main_account_selected, selbevex_img_core_main_account_up, selbevex_img_core_main_close_down, selbevex_img_core_main_close_over, selbevex_img_core_main_close_up, selbevex_img_core_main_ditu, selbevex_img_core_main_download_over, selbevex_img_core_main_download_selected, selbevex_img_core_main_download_up, selbevex_img_core_main_feedback_over, selbevex_img_core_main_feedback_selected, selbevex_img_core_main_feedback_up, selbevex_img_core_main_learn_down, selbevex_img_core_main_learn_over, selbevex_img_core_main_learn_selected, selbevex_img_core_main_learn_up, selbevex_img_core_main_lesson_down, selbevex_img_core_main_lesson_over, selbevex_img_core_main_lesson_selected, selbevex_img_core_main_lesson_up, selbevex_img_core_main_logo, selbevex_img_core_main_max_down, selbevex_img_core_main_max_over, selbevex_img_core_main_max_up, selbevex_img_core_main_message_over, selbevex_img_core_main_message_selected, selbevex_img_core_main_message_up, selbevex_img_core_main_min_down, selbevex_img_core_main_min_over, selbevex_img_core_main_min_up, selbevex_img_core_main_networking, selbevex_img_core_main_networking_wrong, selbevex_img_core_main_normal_down, selbevex_img_core_main_normal_over, selbevex_img_core_main_normal_up, selbevex_img_core_main_onlinecustom, selbevex_img_core_main_recommend, selbevex_img_core_main_shop_down, selbevex_img_core_main_shop_over, selbevex_img_core_main_shop_selected, selbevex_img_core_main_shop_up, selbevex_img_core_main_sz_down, selbevex_img_core_main_sz_over, selbevex_img_core_main_sz_up, selbevex_img_core_main_tool_bg, selbevex_img_core_main_tool_left, selbevex_img_core_main_tool_mid, selbevex_img_core_main_tool_over, selbevex_img_core_main_tool_right, selbevex_img_core_main_tool_selected, selbevex_img_core_main_tool_up, selbevex_img_core_main_version});return il;}}

/// <summary>
/// selbevex/img/core/setup/logo_about.png
/// </summary>
public static Bitmap selbevex_img_core_setup_logo_about{get{  return FromFile(GetImagesPath(@"selbevex\img\core\setup\logo_about.png"));}}

 /// <summary>
 /// A single entry, logo_about, at index 0.
 /// </summary>
 public static ImageList selbevex_img_core_setup{get{ImageList il = new ImageList();il.Images.AddRange(new Image[]{selbevex_img_core_setup_logo_about});return il;}}

 /// <summary>
 /// Always empty. selbevex core holds login, main and setup, with 16, 53 and 1 entries, and each
 /// has its own property.
 /// </summary>
 public static ImageList selbevex_img_core{get{ImageList il = new ImageList();il.Images.AddRange(new Image[]{});return il;}}

/// <summary>
/// selbevex/img/teach/indexList/import_up.png
/// </summary>
public static Bitmap selbevex_img_teach_indexList_import_up{get{  return FromFile(GetImagesPath(@"selbevex\img\teach\indexList\import_up.png"));}}

/// <summary>
/// selbevex/img/teach/indexList/new_up.png
/// </summary>
public static Bitmap selbevex_img_teach_indexList_new_up{get{  return FromFile(GetImagesPath(@"selbevex\img\teach\indexList\new_up.png"));}}

/// <summary>
/// selbevex/img/teach/indexList/searchright_down.png
/// </summary>
public static Bitmap selbevex_img_teach_indexList_searchright_down{get{  return FromFile(GetImagesPath(@"selbevex\img\teach\indexList\searchright_down.png"));}}

/// <summary>
/// selbevex/img/teach/indexList/searchright_over.png
/// </summary>
public static Bitmap selbevex_img_teach_indexList_searchright_over{get{  return FromFile(GetImagesPath(@"selbevex\img\teach\indexList\searchright_over.png"));}}

/// <summary>
/// selbevex/img/teach/indexList/searchright_up.png
/// </summary>
public static Bitmap selbevex_img_teach_indexList_searchright_up{get{  return FromFile(GetImagesPath(@"selbevex\img\teach\indexList\searchright_up.png"));}}

 /// <summary>
 /// Five entries: import_up 0, new_up 1, searchright down 2, over 3 and up 4, the same as the other
 /// editions' index lists.
 /// </summary>
 public static ImageList selbevex_img_teach_indexList{get{ImageList il = new ImageList();il.Images.AddRange(new Image[]{selbevex_img_teach_indexList_import_up, selbevex_img_teach_indexList_new_up, selbevex_img_teach_indexList_searchright_down, selbevex_img_teach_indexList_searchright_over, selbevex_img_teach_indexList_searchright_up});return il;}}

 /// <summary>
 /// Always empty; the selbevex teach level holds only indexList.
 /// </summary>
 public static ImageList selbevex_img_teach{get{ImageList il = new ImageList();il.Images.AddRange(new Image[]{});return il;}}

/// <summary>
/// selbevex/img/updater/alarm.png
/// </summary>
public static Bitmap selbevex_img_updater_alarm{get{  return FromFile(GetImagesPath(@"selbevex\img\updater\alarm.png"));}}

/// <summary>
/// selbevex/img/updater/banner.png
/// </summary>
public static Bitmap selbevex_img_updater_banner{get{  return FromFile(GetImagesPath(@"selbevex\img\updater\banner.png"));}}

 /// <summary>
 /// Two updater images: alarm 0, banner 1.
 /// </summary>
 public static ImageList selbevex_img_updater{get{ImageList il = new ImageList();il.Images.AddRange(new Image[]{selbevex_img_updater_alarm, selbevex_img_updater_banner});return il;}}

 /// <summary>
 /// Always empty. The selbevex img level holds bookshelf, core, teach and updater, which are four
 /// separate lists.
 /// </summary>
 public static ImageList selbevex_img{get{ImageList il = new ImageList();il.Images.AddRange(new Image[]{});return il;}}

 /// <summary>
 /// The selbevex root list, always empty.
 /// </summary>
 public static ImageList selbevex{get{ImageList il = new ImageList();il.Images.AddRange(new Image[]{});return il;}}

/// <summary>
/// cysavel/img/core/login/bj1.png
/// </summary>
public static Bitmap cysavel_img_core_login_bj1{get{  return FromFile(GetImagesPath(@"cysavel\img\core\login\bj1.png"));}}

 /// <summary>
 /// A single entry, bj1, at index 0, the same as the other one-image login lists.
 /// </summary>
 public static ImageList cysavel_img_core_login{get{ImageList il = new ImageList();il.Images.AddRange(new Image[]{cysavel_img_core_login_bj1});return il;}}

/// <summary>
/// cysavel/img/core/main/logo.png
/// </summary>
public static Bitmap cysavel_img_core_main_logo{get{  return FromFile(GetImagesPath(@"cysavel\img\core\main\logo.png"));}}

/// <summary>
/// cysavel/img/core/main/version.png
/// </summary>
public static Bitmap cysavel_img_core_main_version{get{  return FromFile(GetImagesPath(@"cysavel\img\core\main\version.png"));}}

 /// <summary>
 /// Two entries: logo 0 and version 1, in the same order as the other two-entry main lists.
 /// </summary>
 public static ImageList cysavel_img_core_main{get{ImageList il = new ImageList();il.Images.AddRange(new Image[]{cysavel_img_core_main_logo, cysavel_img_core_main_version});return il;}}

/// <summary>
/// cysavel/img/core/setup/logo_about.png
/// </summary>
public static Bitmap cysavel_img_core_setup_logo_about{get{  return FromFile(GetImagesPath(@"cysavel\img\core\setup\logo_about.png"));}}

 /// <summary>
 /// A single entry, logo_about, at index 0, the same as the other non-empty setup lists.
 /// </summary>
 public static ImageList cysavel_img_core_setup{get{ImageList il = new ImageList();il.Images.AddRange(new Image[]{cysavel_img_core_setup_logo_about});return il;}}

/// <summary>
/// cysavel/img/core/update/tbiao.png
/// </summary>
public static Bitmap cysavel_img_core_update_tbiao{get{  return FromFile(GetImagesPath(@"cysavel\img\core\update\tbiao.png"));}}

 /// <summary>
 /// A single update image at index 0.
 /// </summary>
 public static ImageList cysavel_img_core_update{get{ImageList il = new ImageList();il.Images.AddRange(new Image[]{cysavel_img_core_update_tbiao});return il;}}

 /// <summary>
 /// Always empty. cysavel core holds four levels, login, main, setup and update, with 1, 2, 1 and 1
 /// entries. A caller wanting all five cysavel core images must read all four lists.
 /// </summary>
 public static ImageList cysavel_img_core{get{ImageList il = new ImageList();il.Images.AddRange(new Image[]{});return il;}}

 /// <summary>
 /// Always empty; the cysavel img level holds only core.
 /// </summary>
 public static ImageList cysavel_img{get{ImageList il = new ImageList();il.Images.AddRange(new Image[]{});return il;}}

 /// <summary>
 /// The cysavel root list, always empty.
 /// </summary>
 public static ImageList cysavel{get{ImageList il = new ImageList();il.Images.AddRange(new Image[]{});return il;}}

/// <summary>
/// zaldenex/img/bookshelf/add.png
/// </summary>
public static Bitmap zaldenex_img_bookshelf_add{get{  return FromFile(GetImagesPath(@"zaldenex\img\bookshelf\add.png"));}}

/// <summary>
/// zaldenex/img/bookshelf/bookcase_iconview_c.png
/// </summary>
public static Bitmap zaldenex_img_bookshelf_bookcase_iconview_c{get{  return FromFile(GetImagesPath(@"zaldenex\img\bookshelf\bookcase_iconview_c.png"));}}

/// <summary>
/// zaldenex/img/bookshelf/bookcase_iconview_l.png
/// </summary>
public static Bitmap zaldenex_img_bookshelf_bookcase_iconview_l{get{  return FromFile(GetImagesPath(@"zaldenex\img\bookshelf\bookcase_iconview_l.png"));}}

/// <summary>
/// zaldenex/img/bookshelf/bookcase_iconview_r.png
/// </summary>
public static Bitmap zaldenex_img_bookshelf_bookcase_iconview_r{get{  return FromFile(GetImagesPath(@"zaldenex\img\bookshelf\bookcase_iconview_r.png"));}}

/// <summary>
/// zaldenex/img/bookshelf/nav_background.png
/// </summary>
public static Bitmap zaldenex_img_bookshelf_nav_background{get{  return FromFile(GetImagesPath(@"zaldenex\img\bookshelf\nav_background.png"));}}

/// <summary>
/// zaldenex/img/bookshelf/nav_selected.png
/// </summary>
public static Bitmap zaldenex_img_bookshelf_nav_selected{get{  return FromFile(GetImagesPath(@"zaldenex\img\bookshelf\nav_selected.png"));}}

 /// <summary>
 /// Six entries, with add first, so bookcase_iconview_c is at 1 here but 0 in the other bookshelf
 /// sets. There is no book_shadow in this set.
 /// </summary>
 public static ImageList zaldenex_img_bookshelf{get{ImageList il = new ImageList();il.Images.AddRange(new Image[]{zaldenex_img_bookshelf_add, zaldenex_img_bookshelf_bookcase_iconview_c, zaldenex_img_bookshelf_bookcase_iconview_l, zaldenex_img_bookshelf_bookcase_iconview_r, zaldenex_img_bookshelf_nav_background, zaldenex_img_bookshelf_nav_selected});return il;}}

/// <summary>
/// zaldenex/img/core/login/bj.png
/// </summary>
public static Bitmap zaldenex_img_core_login_bj{get{  return FromFile(GetImagesPath(@"zaldenex\img\core\login\bj.png"));}}

/// <summary>
/// zaldenex/img/core/login/bj1.png
/// </summary>
public static Bitmap zaldenex_img_core_login_bj1{get{  return FromFile(GetImagesPath(@"zaldenex\img\core\login\bj1.png"));}}

 /// <summary>
 /// Two entries: bj 0, bj1 1.
 /// </summary>
 public static ImageList zaldenex_img_core_login{get{ImageList il = new ImageList();il.Images.AddRange(new Image[]{zaldenex_img_core_login_bj, zaldenex_img_core_login_bj1});return il;}}

/// <summary>
/// zaldenex/img/core/main/class_down.png
/// </summary>
public static Bitmap zaldenex_img_core_main_class_down{get{  return FromFile(GetImagesPath(@"zaldenex\img\core\main\class_down.png"));}}

/// <summary>
/// zaldenex/img/core/main/class_over.png
/// </summary>
public static Bitmap zaldenex_img_core_main_class_over{get{  return FromFile(GetImagesPath(@"zaldenex\img\core\main\class_over.png"));}}

/// <summary>
/// zaldenex/img/core/main/class_up.png
/// </summary>
public static Bitmap zaldenex_img_core_main_class_up{get{  return FromFile(GetImagesPath(@"zaldenex\img\core\main\class_up.png"));}}

/// <summary>
/// zaldenex/img/core/main/ditu.png
/// </summary>
public static Bitmap zaldenex_img_core_main_ditu{get{  return FromFile(GetImagesPath(@"zaldenex\img\core\main\ditu.png"));}}

/// <summary>
/// zaldenex/img/core/main/homework_down.png
/// </summary>
public static Bitmap zaldenex_img_core_main_homework_down{get{  return FromFile(GetImagesPath(@"zaldenex\img\core\main\homework_down.png"));}}

/// <summary>
/// zaldenex/img/core/main/homework_over.png
/// </summary>
public static Bitmap zaldenex_img_core_main_homework_over{get{  return FromFile(GetImagesPath(@"zaldenex\img\core\main\homework_over.png"));}}

/// <summary>
/// zaldenex/img/core/main/homework_up.png
/// </summary>
public static Bitmap zaldenex_img_core_main_homework_up{get{  return FromFile(GetImagesPath(@"zaldenex\img\core\main\homework_up.png"));}}

/// <summary>
/// zaldenex/img/core/main/learn_down.png
/// </summary>
public static Bitmap zaldenex_img_core_main_learn_down{get{  return FromFile(GetImagesPath(@"zaldenex\img\core\main\learn_down.png"));}}

/// <summary>
/// zaldenex/img/core/main/learn_over.png
/// </summary>
public static Bitmap zaldenex_img_core_main_learn_over{get{  return FromFile(GetImagesPath(@"zaldenex\img\core\main\learn_over.png"));}}

/// <summary>
/// zaldenex/img/core/main/learn_up.png
/// </summary>
public static Bitmap zaldenex_img_core_main_learn_up{get{  return FromFile(GetImagesPath(@"zaldenex\img\core\main\learn_up.png"));}}

/// <summary>
/// zaldenex/img/core/main/lesson_down.png
/// </summary>
public static Bitmap zaldenex_img_core_main_lesson_down{get{  return FromFile(GetImagesPath(@"zaldenex\img\core\main\lesson_down.png"));}}

/// <summary>
/// zaldenex/img/core/main/lesson_over.png
/// </summary>
public static Bitmap zaldenex_img_core_main_lesson_over{get{  return FromFile(GetImagesPath(@"zaldenex\img\core\main\lesson_over.png"));}}

/// <summary>
/// zaldenex/img/core/main/lesson_up.png
/// </summary>
public static Bitmap zaldenex_img_core_main_lesson_up{get{  return FromFile(GetImagesPath(@"zaldenex\img\core\main\lesson_up.png"));}}

/// <summary>
/// zaldenex/img/core/main/logo.png
/// </summary>
public static Bitmap zaldenex_img_core_main_logo{get{  return FromFile(GetImagesPath(@"zaldenex\img\core\main\logo.png"));}}

/// <summary>
/// zaldenex/img/core/main/shop_down.png
/// </summary>
public static Bitmap zaldenex_img_core_main_shop_down{get{  return FromFile(GetImagesPath(@"zaldenex\img\core\main\shop_down.png"));}}

/// <summary>
/// zaldenex/img/core/main/shop_over.png
/// </summary>
public static Bitmap zaldenex_img_core_main_shop_over{get{  return FromFile(GetImagesPath(@"zaldenex\img\core\main\shop_over.png"));}}

/// <summary>
/// zaldenex/img/core/main/shop_up.png
/// </summary>
public static Bitmap zaldenex_img_core_main_shop_up{get{  return FromFile(GetImagesPath(@"zaldenex\img\core\main\shop_up.png"));}}

/// <summary>
/// zaldenex/img/core/main/tool_left.png
/// </summary>
public static Bitmap zaldenex_img_core_main_tool_left{get{  return FromFile(GetImagesPath(@"zaldenex\img\core\main\tool_left.png"));}}

/// <summary>
/// zaldenex/img/core/main/version.png
/// </summary>
public static Bitmap zaldenex_img_core_main_version{get{  return FromFile(GetImagesPath(@"zaldenex\img\core\main\version.png"));}}

 /// <summary>
 /// Nineteen entries in alphabetical file order, which includes the homework states at 4 to 6.
 /// </summary>
 public static ImageList zaldenex_img_core_main{get{ImageList il = new ImageList();il.Images.AddRange(new Image[]{zaldenex_img_core_main_class_down, zaldenex_img_core_main_class_over, zaldenex_img_core_main_class_up, zaldenex_img_core_main_ditu, zaldenex_img_core_main_homework_down, zaldenex_img_core_main_homework_over, zaldenex_img_core_main_homework_up, zaldenex_img_core_main_learn_down, zaldenex_img_core_main_learn_over, zaldenex_img_core_main_learn_up, zaldenex_img_core_main_lesson_down, zaldenex_img_core_main_lesson_over, zaldenex_img_core_main_lesson_up, zaldenex_img_core_main_logo, zaldenex_img_core_main_shop_down, zaldenex_img_core_main_shop_over, zaldenex_img_core_main_shop_up, zaldenex_img_core_main_tool_left, zaldenex_img_core_main_version});return il;}}

 /// <summary>
 /// Always empty. zaldenex core holds login with two entries and main with nineteen, each with its
 /// own property.
 /// </summary>
 public static ImageList zaldenex_img_core{get{ImageList il = new ImageList();il.Images.AddRange(new Image[]{});return il;}}

/// <summary>
/// zaldenex/img/read/preview/praise.png
/// </summary>
public static Bitmap zaldenex_img_read_preview_praise{get{  return FromFile(GetImagesPath(@"zaldenex\img\read\preview\praise.png"));}}

/// <summary>
/// zaldenex/img/read/preview/unpraise.png
/// </summary>
public static Bitmap zaldenex_img_read_preview_unpraise{get{  return FromFile(GetImagesPath(@"zaldenex\img\read\preview\unpraise.png"));}}

/// <summary>
/// zaldenex/img/read/preview/used.png
/// </summary>
public static Bitmap zaldenex_img_read_preview_used{get{  return FromFile(GetImagesPath(@"zaldenex\img\read\preview\used.png"));}}

 /// <summary>
 /// Three entries: praise 0, unpraise 1, used 2.
 /// </summary>
 public static ImageList zaldenex_img_read_preview{get{ImageList il = new ImageList();il.Images.AddRange(new Image[]{zaldenex_img_read_preview_praise, zaldenex_img_read_preview_unpraise, zaldenex_img_read_preview_used});return il;}}

 /// <summary>
 /// Always empty; the zaldenex read level holds only preview, whose three images are read through
 /// zaldenex_img_read_preview.
 /// </summary>
 public static ImageList zaldenex_img_read{get{ImageList il = new ImageList();il.Images.AddRange(new Image[]{});return il;}}

/// <summary>
/// zaldenex/img/resourcesimg/blackboard/dbb.png
/// </summary>
public static Bitmap zaldenex_img_resourcesimg_blackboard_dbb{get{  return FromFile(GetImagesPath(@"zaldenex\img\resourcesimg\blackboard\dbb.png"));}}

 /// <summary>
 /// A single entry at index 0.
 /// </summary>
 public static ImageList zaldenex_img_resourcesimg_blackboard{get{ImageList il = new ImageList();il.Images.AddRange(new Image[]{zaldenex_img_resourcesimg_blackboard_dbb});return il;}}

/// <summary>
/// zaldenex/img/resourcesimg/kejian/epub.png
/// </summary>
public static Bitmap zaldenex_img_resourcesimg_kejian_epub{get{  return FromFile(GetImagesPath(@"zaldenex\img\resourcesimg\kejian\epub.png"));}}

 /// <summary>
 /// A single entry at index 0.
 /// </summary>
 public static ImageList zaldenex_img_resourcesimg_kejian{get{ImageList il = new ImageList();il.Images.AddRange(new Image[]{zaldenex_img_resourcesimg_kejian_epub});return il;}}

 /// <summary>
 /// Always empty. resourcesimg holds the blackboard and kejian folders, each with one image and its
 /// own list.
 /// </summary>
 public static ImageList zaldenex_img_resourcesimg{get{ImageList il = new ImageList();il.Images.AddRange(new Image[]{});return il;}}

 /// <summary>
 /// Always empty. The zaldenex img level holds bookshelf, core, read and resourcesimg, none of
 /// which are gathered here.
 /// </summary>
 public static ImageList zaldenex_img{get{ImageList il = new ImageList();il.Images.AddRange(new Image[]{});return il;}}

 /// <summary>
 /// The zaldenex root list, always empty. Reading it opens no file and ignores DesignMode.
 /// </summary>
 public static ImageList zaldenex{get{ImageList il = new ImageList();il.Images.AddRange(new Image[]{});return il;}}

 /// <summary>
 /// A root-level list that is always empty.
 /// </summary>
 public static ImageList img{get{ImageList il = new ImageList();il.Images.AddRange(new Image[]{});return il;}}
    }
}
