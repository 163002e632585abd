/*
 * Loads the application's interface images from an "img" folder beside the running program, or
 * from a fixed design-time folder, and hands each one out as a new Bitmap. Every image property
 * sends a relative path through GetImagesPath to make it absolute, then through FromFile, which
 * decodes the file, copies it into a fresh Bitmap and releases the file. The static DesignMode
 * flag is the only shared state, and GetImagesPath reads it on every call. Nothing is cached, so
 * each property read goes back to disk. The ImageList properties read their group's image
 * properties in a fixed order, and that order sets each image's index in the list.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.CodeDom.Compiler;
using DorlaTo.Common.CharHelper;


namespace DorlaTo.Common.Res
{
    #region
    /// <summary>
    /// 截图资源的统一管理和访问
    /// </summary>
    public partial class ImageResource
    {
        #region 基本资源对象 设计时兼容

        /// <summary>
        /// 设置是否处于设计时
        /// </summary>
        public static bool DesignMode { get; set; }

        /// <summary>
        /// 取图片绝对路径
        /// </summary>
        /// <param name="img"></param>
        /// <returns></returns>
        private static string GetImagesPath(string img)
        {
            // Combines the program's base directory, the "img" folder and the relative name in one
            // call; for example a base of C:\App\ and "blackbord\brush\brushbig.png" give
            // C:\App\img\blackbord\brush\brushbig.png. Every name passed in here is a relative
            // literal, so Path.Combine appends it and does not let it replace the base.
            string str_path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "img", img);
            // The flag is read on each call rather than once, so setting DesignMode changes where
            // the next property read looks, even after earlier images have loaded from the other
            // folder.
            if (DesignMode)
            {
                // In design mode the whole runtime path is replaced by a fixed absolute folder
                // with the same relative name appended. The ".." segments stay in the string as
                // written and are resolved only when the file is opened.
                str_path = Path.Combine("F:\\V4开发\\程序代码\\Src\\DorlaTo.Common\\ResManager\\..\\..\\DorlaTo.Data\\DorlaTo.Data.Teacher\\img", img);
            }
            // The path is returned without any existence check; a missing file is handled later in
            // FromFile, which turns the failure into a placeholder.
            return str_path;
        }

        /// <summary>
        /// Public entry point that every image property passes through; it also accepts any other
        /// path, rooted or relative. Its result is never null, because a failed load falls through
        /// to the placeholder at the end.
        /// </summary>
        public static Bitmap FromFile(string fileName)
        {
            #region 对象需要释放
            // Stays null until the copy Bitmap is created. If a later step fails after that point,
            // result is already set, so the method returns that blank image at the file's full
            // size rather than the 16 by 16 placeholder.
            Bitmap result = null;
            // Everything that touches the file or GDI+ sits inside this block, so a missing,
            // locked or undecodable file never reaches the caller as an exception.
            try
            {
                // When the path does not exist, every "bin\" segment is removed and the load goes
                // ahead with the shorter path; for example C:\App\bin\img\a.png becomes
                // C:\App\img\a.png. The match is case-sensitive and removes all occurrences, not
                // just the last, and the shorter path is not checked again.
                if (!File.Exists(fileName))//为自动化测试打的补丁。
                    fileName = fileName.Replace("bin\\", "");
                // The relative names are written with backslashes, so on a platform whose
                // separator is '/', blackbord\thum\0.png becomes blackbord/thum/0.png before the
                // file is opened. On Windows this step is skipped.
                if (Path.DirectorySeparatorChar != '\\')
                    fileName = fileName.Replace('\\', Path.DirectorySeparatorChar);
                // Image.FromFile keeps the file open for as long as the returned image lives,
                // which is why the pixels are copied out below and this object is disposed
                // straight after.
                System.Drawing.Image image = System.Drawing.Image.FromFile(fileName);
                // The copy is a new Bitmap of the same pixel size in the default 32-bit ARGB
                // format, so an indexed or paletted source comes back as a full-colour image with
                // transparency kept.
                result = new Bitmap(image.Width, image.Height);
                System.Drawing.Graphics graph = System.Drawing.Graphics.FromImage(result);
                // Using the same rectangle for source and destination, measured in pixels, draws
                // the image one to one. Drawing at a point alone would scale by the file's stored
                // resolution, so for example a 72 dpi file would come out larger than its pixel
                // size.
                Rectangle r = new Rectangle(0, 0, image.Width, image.Height);
                graph.DrawImage(image, r, r, GraphicsUnit.Pixel);
                // The Graphics object is released before the source image, because it was drawing
                // from that image into result.
                graph.Dispose();

                // Disposing the decoded source closes the file, so only the in-memory copy in
                // result remains and the image file on disk can be replaced or deleted while the
                // program runs.
                image.Dispose();
                
            }
            catch (OutOfMemoryException)
            {
                // GDI+ also raises OutOfMemoryException for a file it cannot decode, not only when
                // memory runs out. Either way the method gives back a placeholder instead of throwing.
                Win32Helper.ClearMemorySafe();
            }

            catch (Exception) { }
            #endregion
            // Whenever loading fails for any reason (all exceptions are swallowed above) a blank
            // placeholder is returned, so that screens and image lists still open. Each call
            // returns a new Bitmap that the caller owns and should dispose.
            return result ?? Placeholder();
        }

        /// <summary>
        /// A blank (transparent) image that stands for an image file that is missing.
        /// </summary>
        public static Bitmap Placeholder()
        {
            // The size is fixed at 16 by 16 whatever image was expected, so a layout sized from a
            // missing image shrinks to 16 by 16. Callers cannot test for null to spot a missing
            // file, but they can compare Size.
            return new Bitmap(16, 16);
        }

        #endregion

        #region 我们需要引用的 图片

        #region blackbord_brush

        /// <summary>
        /// 取 brush/brushbig
        /// </summary>
        public static System.Drawing.Bitmap blackbord_brush_brushbig
        {
            get
            {
                // Traced at runtime: "blackbord\brush\brushbig.png" becomes
                // <base>\img\blackbord\brush\brushbig.png, FromFile decodes and copies it, and the
                // caller gets a new Bitmap it must dispose.
                return FromFile(GetImagesPath("blackbord\\brush\\brushbig.png"));
            }
        }

        /// <summary>
        /// 取 brush/brushMiddle
        /// </summary>
        public static System.Drawing.Bitmap blackbord_brush_brushMiddle
        {
            get
            {
                // No field holds the result, so each read opens and decodes the file again. Code
                // that draws this image in a paint handler should keep one instance rather than
                // read the property each time.
                return FromFile(GetImagesPath("blackbord\\brush\\brushMiddle.png"));
            }
        }

        /// <summary>
        /// 取 brush/brushsmall
        /// </summary>
        public static System.Drawing.Bitmap blackbord_brush_brushsmall
        {
            get
            {
                // Naming rule for the whole group: the property name is the folder path with
                // underscores plus the file name without its extension, so
                // blackbord_brush_brushsmall maps to blackbord\brush\brushsmall.png.
                return FromFile(GetImagesPath("blackbord\\brush\\brushsmall.png"));
            }
        }

        /// <summary>
        /// 取 brush/btnsave
        /// </summary>
        public static System.Drawing.Bitmap blackbord_brush_btnsave
        {
            get
            {
                // Each read yields a distinct Bitmap, so two reads of this property are never the
                // same object, and comparing images by reference to find out which button state is
                // showing will not match.
                return FromFile(GetImagesPath("blackbord\\brush\\btnsave.png"));
            }
        }

        /// <summary>
        /// 取 brush/clearareaMiddle
        /// </summary>
        public static System.Drawing.Bitmap blackbord_brush_clearareaMiddle
        {
            get
            {
                // If this file is absent, the caller still gets a non-null image: the blank 16 by
                // 16 placeholder, with no exception and no log entry.
                return FromFile(GetImagesPath("blackbord\\brush\\clearareaMiddle.png"));
            }
        }

        /// <summary>
        /// 取 brush/clearareaSmall
        /// </summary>
        public static System.Drawing.Bitmap blackbord_brush_clearareaSmall
        {
            get
            {
                return FromFile(GetImagesPath("blackbord\\brush\\clearareaSmall.png"));
            }
        }

        /// <summary>
        /// 取 brush/clearareatoolbg
        /// </summary>
        public static System.Drawing.Bitmap blackbord_brush_clearareatoolbg
        {
            get
            {
                // Paths are built by plain string joining, so a typo in the file name here shows
                // up at runtime only as a blank placeholder, not as an error.
                return FromFile(GetImagesPath("blackbord\\brush\\clearareatoolbg.png"));
            }
        }

        /// <summary>
        /// 取 brush/penbg
        /// </summary>
        public static System.Drawing.Bitmap blackbord_brush_penbg
        {
            get
            {
                return FromFile(GetImagesPath("blackbord\\brush\\penbg.png"));
            }
        }

        /// <summary>
        /// 取 brush/penblue
        /// </summary>
        public static System.Drawing.Bitmap blackbord_brush_penblue
        {
            get
            {
                // The colour variants in this group come in threes (plain, "selected" and "up"),
                // and each is a separate file read; switching between states by reading the
                // properties again re-decodes the file each time.
                return FromFile(GetImagesPath("blackbord\\brush\\penblue.png"));
            }
        }

        /// <summary>
        /// 取 brush/penblueselected
        /// </summary>
        public static System.Drawing.Bitmap blackbord_brush_penblueselected
        {
            get
            {
                return FromFile(GetImagesPath("blackbord\\brush\\penblueselected.png"));
            }
        }

        /// <summary>
        /// 取 brush/penblueup
        /// </summary>
        public static System.Drawing.Bitmap blackbord_brush_penblueup
        {
            get
            {
                return FromFile(GetImagesPath("blackbord\\brush\\penblueup.png"));
            }
        }

        /// <summary>
        /// 取 brush/penpanelbgselect
        /// </summary>
        public static System.Drawing.Bitmap blackbord_brush_penpanelbgselect
        {
            get
            {
                // Runs the same path as the other brush images; a file whose contents GDI+ cannot
                // decode also ends in the OutOfMemoryException handler in FromFile and returns the
                // placeholder.
                return FromFile(GetImagesPath("blackbord\\brush\\penpanelbgselect.png"));
            }
        }

        /// <summary>
        /// 取 brush/penred
        /// </summary>
        public static System.Drawing.Bitmap blackbord_brush_penred
        {
            get
            {
                return FromFile(GetImagesPath("blackbord\\brush\\penred.png"));
            }
        }

        /// <summary>
        /// 取 brush/penredselected
        /// </summary>
        public static System.Drawing.Bitmap blackbord_brush_penredselected
        {
            get
            {
                return FromFile(GetImagesPath("blackbord\\brush\\penredselected.png"));
            }
        }

        /// <summary>
        /// 取 brush/penredup
        /// </summary>
        public static System.Drawing.Bitmap blackbord_brush_penredup
        {
            get
            {
                return FromFile(GetImagesPath("blackbord\\brush\\penredup.png"));
            }
        }

        /// <summary>
        /// 取 brush/penselected
        /// </summary>
        public static System.Drawing.Bitmap blackbord_brush_penselected
        {
            get
            {
                // Same lookup rule: the relative name is fixed here, and only the base folder
                // changes with DesignMode.
                return FromFile(GetImagesPath("blackbord\\brush\\penselected.png"));
            }
        }

        /// <summary>
        /// 取 brush/pensetselected
        /// </summary>
        public static System.Drawing.Bitmap blackbord_brush_pensetselected
        {
            get
            {
                return FromFile(GetImagesPath("blackbord\\brush\\pensetselected.png"));
            }
        }

        /// <summary>
        /// 取 brush/pensetup
        /// </summary>
        public static System.Drawing.Bitmap blackbord_brush_pensetup
        {
            get
            {
                return FromFile(GetImagesPath("blackbord\\brush\\pensetup.png"));
            }
        }

        /// <summary>
        /// 取 brush/penTab
        /// </summary>
        public static System.Drawing.Bitmap blackbord_brush_penTab
        {
            get
            {
                // The mixed-case name penTab is passed as written; on a case-sensitive file system
                // it must match the file's case exactly, or the placeholder is returned.
                return FromFile(GetImagesPath("blackbord\\brush\\penTab.png"));
            }
        }

        /// <summary>
        /// 取 brush/penwhite
        /// </summary>
        public static System.Drawing.Bitmap blackbord_brush_penwhite
        {
            get
            {
                return FromFile(GetImagesPath("blackbord\\brush\\penwhite.png"));
            }
        }

        /// <summary>
        /// 取 brush/penwidthbg
        /// </summary>
        public static System.Drawing.Bitmap blackbord_brush_penwidthbg
        {
            get
            {
                return FromFile(GetImagesPath("blackbord\\brush\\penwidthbg.png"));
            }
        }

        /// <summary>
        /// 取 brush/penyellow
        /// </summary>
        public static System.Drawing.Bitmap blackbord_brush_penyellow
        {
            get
            {
                // Each decoded copy lives in memory until its caller disposes it, because the file
                // itself is closed inside FromFile.
                return FromFile(GetImagesPath("blackbord\\brush\\penyellow.png"));
            }
        }

        /// <summary>
        /// 取 brush/penyellowselected
        /// </summary>
        public static System.Drawing.Bitmap blackbord_brush_penyellowselected
        {
            get
            {
                return FromFile(GetImagesPath("blackbord\\brush\\penyellowselected.png"));
            }
        }

        /// <summary>
        /// 取 brush/penyellowup
        /// </summary>
        public static System.Drawing.Bitmap blackbord_brush_penyellowup
        {
            get
            {
                return FromFile(GetImagesPath("blackbord\\brush\\penyellowup.png"));
            }
        }

        /// <summary>
        /// 取 brush/zoompoint
        /// </summary>
        public static System.Drawing.Bitmap blackbord_brush_zoompoint
        {
            get
            {
                // Same lookup: the Bitmap comes from blackbord\brush\zoompoint.png under the
                // active base folder.
                return FromFile(GetImagesPath("blackbord\\brush\\zoompoint.png"));
            }
        }

        /// <summary>
        /// 取 brush/zoomtiao
        /// </summary>
        public static System.Drawing.Bitmap blackbord_brush_zoomtiao
        {
            get
            {
                // Last entry in the brush group, and therefore the last image added to the brush
                // ImageList below, at index 25.
                return FromFile(GetImagesPath("blackbord\\brush\\zoomtiao.png"));
            }
        }

        /// <summary>
        /// 取 brush
        /// </summary>
        public static  ImageList blackbord_brush
        {
            get
            {
                // A new ImageList is built on every read, and creating it reads all 26 brush
                // images from disk again. The caller owns the list and should dispose it when
                // finished.
                ImageList imgs = new ImageList();
                // The array order fixes the indexes: brushbig is 0, brushMiddle 1, penblue 8,
                // penyellowup 23 and zoomtiao 25. Adding, removing or reordering an entry shifts
                // every later index, so code that picks images by index must change with it. The
                // list resizes the images it holds to its ImageSize, which is left at the
                // ImageList default here.
                imgs.Images.AddRange(new System.Drawing.Image[] {
                blackbord_brush_brushbig,
                blackbord_brush_brushMiddle,
                blackbord_brush_brushsmall,
                blackbord_brush_btnsave,
                blackbord_brush_clearareaMiddle,
                blackbord_brush_clearareaSmall,
                blackbord_brush_clearareatoolbg,
                blackbord_brush_penbg,
                blackbord_brush_penblue,
                blackbord_brush_penblueselected,
                blackbord_brush_penblueup,
                blackbord_brush_penpanelbgselect,
                blackbord_brush_penred,
                blackbord_brush_penredselected,
                blackbord_brush_penredup,
                blackbord_brush_penselected,
                blackbord_brush_pensetselected,
                blackbord_brush_pensetup,
                blackbord_brush_penTab,
                blackbord_brush_penwhite,
                blackbord_brush_penwidthbg,
                blackbord_brush_penyellow,
                blackbord_brush_penyellowselected,
                blackbord_brush_penyellowup,
                blackbord_brush_zoompoint,
                blackbord_brush_zoomtiao});

                // A file that failed to load still takes its slot as a blank placeholder, so the
                // count stays at 26 and the indexes of the images after it do not move.
                return imgs;
            }
        }
        #endregion

        #region blackbord_thum

        /// <summary>
        /// 取 thum/0
        /// </summary>
        public static System.Drawing.Bitmap blackbord_thum_0
        {
            get
            {
                // The thum digit images are files 0.png to 9.png; in the thum ImageList they sit
                // at indexes 0 to 9, so a digit's index equals its value.
                return FromFile(GetImagesPath("blackbord\\thum\\0.png"));
            }
        }

        /// <summary>
        /// 取 thum/1
        /// </summary>
        public static System.Drawing.Bitmap blackbord_thum_1
        {
            get
            {
                return FromFile(GetImagesPath("blackbord\\thum\\1.png"));
            }
        }

        /// <summary>
        /// 取 thum/2
        /// </summary>
        public static System.Drawing.Bitmap blackbord_thum_2
        {
            get
            {
                // Same digit lookup: blackbord\thum\2.png, returned as a new Bitmap on each read.
                return FromFile(GetImagesPath("blackbord\\thum\\2.png"));
            }
        }

        /// <summary>
        /// 取 thum/3
        /// </summary>
        public static System.Drawing.Bitmap blackbord_thum_3
        {
            get
            {
                return FromFile(GetImagesPath("blackbord\\thum\\3.png"));
            }
        }

        /// <summary>
        /// 取 thum/4
        /// </summary>
        public static System.Drawing.Bitmap blackbord_thum_4
        {
            get
            {
                return FromFile(GetImagesPath("blackbord\\thum\\4.png"));
            }
        }

        /// <summary>
        /// 取 thum/5
        /// </summary>
        public static System.Drawing.Bitmap blackbord_thum_5
        {
            get
            {
                // A missing digit file yields the 16 by 16 blank placeholder, so that digit shows
                // as an empty cell rather than raising an error.
                return FromFile(GetImagesPath("blackbord\\thum\\5.png"));
            }
        }

        /// <summary>
        /// 取 thum/6
        /// </summary>
        public static System.Drawing.Bitmap blackbord_thum_6
        {
            get
            {
                return FromFile(GetImagesPath("blackbord\\thum\\6.png"));
            }
        }

        /// <summary>
        /// 取 thum/7
        /// </summary>
        public static System.Drawing.Bitmap blackbord_thum_7
        {
            get
            {
                return FromFile(GetImagesPath("blackbord\\thum\\7.png"));
            }
        }

        /// <summary>
        /// 取 thum/8
        /// </summary>
        public static System.Drawing.Bitmap blackbord_thum_8
        {
            get
            {
                return FromFile(GetImagesPath("blackbord\\thum\\8.png"));
            }
        }

        /// <summary>
        /// 取 thum/9
        /// </summary>
        public static System.Drawing.Bitmap blackbord_thum_9
        {
            get
            {
                // Highest digit file; it takes index 9 in the thum ImageList, right before itembg
                // at 10.
                return FromFile(GetImagesPath("blackbord\\thum\\9.png"));
            }
        }

        /// <summary>
        /// 取 thum/itembg
        /// </summary>
        public static System.Drawing.Bitmap blackbord_thum_itembg
        {
            get
            {
                return FromFile(GetImagesPath("blackbord\\thum\\itembg.png"));
            }
        }

        /// <summary>
        /// 取 thum/numbg
        /// </summary>
        public static System.Drawing.Bitmap blackbord_thum_numbg
        {
            get
            {
                return FromFile(GetImagesPath("blackbord\\thum\\numbg.png"));
            }
        }

        /// <summary>
        /// 取 thum/tadd_down
        /// </summary>
        public static System.Drawing.Bitmap blackbord_thum_tadd_down
        {
            get
            {
                // The add, close and delete buttons each have three files, one per mouse state
                // (down, over and up), each loaded on its own read.
                return FromFile(GetImagesPath("blackbord\\thum\\tadd_down.png"));
            }
        }

        /// <summary>
        /// 取 thum/tadd_over
        /// </summary>
        public static System.Drawing.Bitmap blackbord_thum_tadd_over
        {
            get
            {
                return FromFile(GetImagesPath("blackbord\\thum\\tadd_over.png"));
            }
        }

        /// <summary>
        /// 取 thum/tadd_up
        /// </summary>
        public static System.Drawing.Bitmap blackbord_thum_tadd_up
        {
            get
            {
                return FromFile(GetImagesPath("blackbord\\thum\\tadd_up.png"));
            }
        }

        /// <summary>
        /// 取 thum/tbottom
        /// </summary>
        public static System.Drawing.Bitmap blackbord_thum_tbottom
        {
            get
            {
                return FromFile(GetImagesPath("blackbord\\thum\\tbottom.png"));
            }
        }

        /// <summary>
        /// 取 thum/tclose_down
        /// </summary>
        public static System.Drawing.Bitmap blackbord_thum_tclose_down
        {
            get
            {
                // Same three-state pattern as the add button; the close images sit at indexes 16
                // to 18 of the thum ImageList.
                return FromFile(GetImagesPath("blackbord\\thum\\tclose_down.png"));
            }
        }

        /// <summary>
        /// 取 thum/tclose_over
        /// </summary>
        public static System.Drawing.Bitmap blackbord_thum_tclose_over
        {
            get
            {
                return FromFile(GetImagesPath("blackbord\\thum\\tclose_over.png"));
            }
        }

        /// <summary>
        /// 取 thum/tclose_up
        /// </summary>
        public static System.Drawing.Bitmap blackbord_thum_tclose_up
        {
            get
            {
                return FromFile(GetImagesPath("blackbord\\thum\\tclose_up.png"));
            }
        }

        /// <summary>
        /// 取 thum/tdelete_down
        /// </summary>
        public static System.Drawing.Bitmap blackbord_thum_tdelete_down
        {
            get
            {
                return FromFile(GetImagesPath("blackbord\\thum\\tdelete_down.png"));
            }
        }

        /// <summary>
        /// 取 thum/tdelete_over
        /// </summary>
        public static System.Drawing.Bitmap blackbord_thum_tdelete_over
        {
            get
            {
                return FromFile(GetImagesPath("blackbord\\thum\\tdelete_over.png"));
            }
        }

        /// <summary>
        /// 取 thum/tdelete_up
        /// </summary>
        public static System.Drawing.Bitmap blackbord_thum_tdelete_up
        {
            get
            {
                // Ends the delete trio; the delete images sit at indexes 19 to 21 in the thum
                // ImageList.
                return FromFile(GetImagesPath("blackbord\\thum\\tdelete_up.png"));
            }
        }

        /// <summary>
        /// 取 thum/thum_selected
        /// </summary>
        public static System.Drawing.Bitmap blackbord_thum_thum_selected
        {
            get
            {
                return FromFile(GetImagesPath("blackbord\\thum\\thum_selected.png"));
            }
        }

        /// <summary>
        /// 取 thum/thum_up
        /// </summary>
        public static System.Drawing.Bitmap blackbord_thum_thum_up
        {
            get
            {
                return FromFile(GetImagesPath("blackbord\\thum\\thum_up.png"));
            }
        }

        /// <summary>
        /// 取 thum/tleft
        /// </summary>
        public static System.Drawing.Bitmap blackbord_thum_tleft
        {
            get
            {
                return FromFile(GetImagesPath("blackbord\\thum\\tleft.png"));
            }
        }

        /// <summary>
        /// 取 thum/tright
        /// </summary>
        public static System.Drawing.Bitmap blackbord_thum_tright
        {
            get
            {
                return FromFile(GetImagesPath("blackbord\\thum\\tright.png"));
            }
        }

        /// <summary>
        /// 取 thum/trigthbottom
        /// </summary>
        public static System.Drawing.Bitmap blackbord_thum_trigthbottom
        {
            get
            {
                // The file name trigthbottom is used exactly as spelled, so the file on disk must
                // carry the same spelling.
                return FromFile(GetImagesPath("blackbord\\thum\\trigthbottom.png"));
            }
        }

        /// <summary>
        /// 取 thum/ttop
        /// </summary>
        public static System.Drawing.Bitmap blackbord_thum_ttop
        {
            get
            {
                return FromFile(GetImagesPath("blackbord\\thum\\ttop.png"));
            }
        }

        /// <summary>
        /// 取 thum/ttright
        /// </summary>
        public static System.Drawing.Bitmap blackbord_thum_ttright
        {
            get
            {
                // Last thum entry, at index 28 in the thum ImageList.
                return FromFile(GetImagesPath("blackbord\\thum\\ttright.png"));
            }
        }

        /// <summary>
        /// 取 thum
        /// </summary>
        public static  ImageList blackbord_thum
        {
            get
            {
                // Each read builds a new list and decodes all 29 thum images again, so a form that
                // uses it should read it once and keep the result.
                ImageList imgs = new ImageList();
                // The order here sets the indexes: digits 0 to 9, then itembg at 10, numbg 11,
                // tadd_down 12, tbottom 15, thum_selected 22 and ttright 28. A new image should go
                // at the end so that existing index lookups stay valid.
                imgs.Images.AddRange(new System.Drawing.Image[] {
                blackbord_thum_0,
                blackbord_thum_1,
                blackbord_thum_2,
                blackbord_thum_3,
                blackbord_thum_4,
                blackbord_thum_5,
                blackbord_thum_6,
                blackbord_thum_7,
                blackbord_thum_8,
                blackbord_thum_9,
                blackbord_thum_itembg,
                blackbord_thum_numbg,
                blackbord_thum_tadd_down,
                blackbord_thum_tadd_over,
                blackbord_thum_tadd_up,
                blackbord_thum_tbottom,
                blackbord_thum_tclose_down,
                blackbord_thum_tclose_over,
                blackbord_thum_tclose_up,
                blackbord_thum_tdelete_down,
                blackbord_thum_tdelete_over,
                blackbord_thum_tdelete_up,
                blackbord_thum_thum_selected,
                blackbord_thum_thum_up,
                blackbord_thum_tleft,
                blackbord_thum_tright,
                blackbord_thum_trigthbottom,
                blackbord_thum_ttop,
                blackbord_thum_ttright});

                // The returned list holds 29 entries even when files are missing, because every
                // failed load is replaced by the placeholder.
                return imgs;
            }
        }
        #endregion

        #region blackbord

        /// <summary>
        /// 取 Barbord
        /// </summary>
        public static System.Drawing.Bitmap blackbord_barbord
        {
            get
            {
                // Top-level blackbord images take only the folder prefix, so blackbord_barbord
                // maps to blackbord\barbord.png.
                return FromFile(GetImagesPath("blackbord\\barbord.png"));
            }
        }

        /// <summary>
        /// 取 Bg1
        /// </summary>
        public static System.Drawing.Bitmap blackbord_bg1
        {
            get
            {
                return FromFile(GetImagesPath("blackbord\\bg1.png"));
            }
        }

        /// <summary>
        /// 取 Bg2
        /// </summary>
        public static System.Drawing.Bitmap blackbord_bg2
        {
            get
            {
                return FromFile(GetImagesPath("blackbord\\bg2.png"));
            }
        }

        /// <summary>
        /// 取 bjDraw
        /// </summary>
        public static System.Drawing.Bitmap blackbord_bjDraw
        {
            get
            {
                // Same rule as the other top-level images: the file is opened, copied into a new
                // Bitmap and closed on each read.
                return FromFile(GetImagesPath("blackbord\\bjDraw.png"));
            }
        }

        /// <summary>
        /// 取 blicon
        /// </summary>
        public static System.Drawing.Bitmap blackbord_blicon
        {
            get
            {
                return FromFile(GetImagesPath("blackbord\\blicon.png"));
            }
        }

        /// <summary>
        /// 取 bliconEx
        /// </summary>
        public static System.Drawing.Bitmap blackbord_bliconEx
        {
            get
            {
                // The only entry here that names an .ico file; it goes through the same
                // decode-and-copy path, so the caller still gets a plain Bitmap, or the
                // placeholder if GDI+ cannot decode the file.
                return FromFile(GetImagesPath("blackbord\\bliconEx.ico"));
            }
        }

        /// <summary>
        /// 取 border
        /// </summary>
        public static System.Drawing.Bitmap blackbord_border
        {
            get
            {
                return FromFile(GetImagesPath("blackbord\\border.png"));
            }
        }

        /// <summary>
        /// 取 BorderBottomLeft
        /// </summary>
        public static System.Drawing.Bitmap blackbord_borderBottomLeft
        {
            get
            {
                // The border pieces are separate corner, edge and middle files; a frame drawn from
                // them needs each piece read once, and each read is a separate file load.
                return FromFile(GetImagesPath("blackbord\\borderBottomLeft.png"));
            }
        }

        /// <summary>
        /// 取 BorderBottomMiddle
        /// </summary>
        public static System.Drawing.Bitmap blackbord_borderBottomMiddle
        {
            get
            {
                return FromFile(GetImagesPath("blackbord\\borderBottomMiddle.png"));
            }
        }

        /// <summary>
        /// 取 BorderBottomRhgt
        /// </summary>
        public static System.Drawing.Bitmap blackbord_borderBottomRhgt
        {
            get
            {
                // The file name borderBottomRhgt is used exactly as spelled, so the file on disk
                // must match it.
                return FromFile(GetImagesPath("blackbord\\borderBottomRhgt.png"));
            }
        }

        /// <summary>
        /// 取 BorderLeftMiddle
        /// </summary>
        public static System.Drawing.Bitmap blackbord_borderLeftMiddle
        {
            get
            {
                return FromFile(GetImagesPath("blackbord\\borderLeftMiddle.png"));
            }
        }

        /// <summary>
        /// 取 BorderRightMiddle
        /// </summary>
        public static System.Drawing.Bitmap blackbord_borderRightMiddle
        {
            get
            {
                return FromFile(GetImagesPath("blackbord\\borderRightMiddle.png"));
            }
        }

        /// <summary>
        /// 取 borderTopLeft
        /// </summary>
        public static System.Drawing.Bitmap blackbord_borderTopLeft
        {
            get
            {
                return FromFile(GetImagesPath("blackbord\\borderTopLeft.png"));
            }
        }

        /// <summary>
        /// 取 BorderTopMiddle
        /// </summary>
        public static System.Drawing.Bitmap blackbord_borderTopMiddle
        {
            get
            {
                return FromFile(GetImagesPath("blackbord\\borderTopMiddle.png"));
            }
        }

        /// <summary>
        /// 取 borderTopRight
        /// </summary>
        public static System.Drawing.Bitmap blackbord_borderTopRight
        {
            get
            {
                // Last of the border pieces; together they fill indexes 6 to 14 of the blackbord
                // ImageList.
                return FromFile(GetImagesPath("blackbord\\borderTopRight.png"));
            }
        }

        /// <summary>
        /// 取 clear
        /// </summary>
        public static System.Drawing.Bitmap blackbord_clear
        {
            get
            {
                return FromFile(GetImagesPath("blackbord\\clear.png"));
            }
        }

        /// <summary>
        /// 取 cleararea
        /// </summary>
        public static System.Drawing.Bitmap blackbord_cleararea
        {
            get
            {
                return FromFile(GetImagesPath("blackbord\\cleararea.png"));
            }
        }

        /// <summary>
        /// 取 clearchar
        /// </summary>
        public static System.Drawing.Bitmap blackbord_clearchar
        {
            get
            {
                return FromFile(GetImagesPath("blackbord\\clearchar.png"));
            }
        }

        /// <summary>
        /// 取 clearh
        /// </summary>
        public static System.Drawing.Bitmap blackbord_clearh
        {
            get
            {
                return FromFile(GetImagesPath("blackbord\\clearh.png"));
            }
        }

        /// <summary>
        /// 取 close
        /// </summary>
        public static System.Drawing.Bitmap blackbord_close
        {
            get
            {
                return FromFile(GetImagesPath("blackbord\\close.png"));
            }
        }

        /// <summary>
        /// 取 delete_over
        /// </summary>
        public static System.Drawing.Bitmap blackbord_delete_over
        {
            get
            {
                // Hover and idle states of one button are two properties and two files; an absent
                // hover file only blanks that state.
                return FromFile(GetImagesPath("blackbord\\delete_over.png"));
            }
        }

        /// <summary>
        /// 取 delete_up
        /// </summary>
        public static System.Drawing.Bitmap blackbord_delete_up
        {
            get
            {
                return FromFile(GetImagesPath("blackbord\\delete_up.png"));
            }
        }

        /// <summary>
        /// 取 edit_selected
        /// </summary>
        public static System.Drawing.Bitmap blackbord_edit_selected
        {
            get
            {
                return FromFile(GetImagesPath("blackbord\\edit_selected.png"));
            }
        }

        /// <summary>
        /// 取 edit_up
        /// </summary>
        public static System.Drawing.Bitmap blackbord_edit_up
        {
            get
            {
                return FromFile(GetImagesPath("blackbord\\edit_up.png"));
            }
        }

        /// <summary>
        /// 取 itemdelete_selected
        /// </summary>
        public static System.Drawing.Bitmap blackbord_itemdelete_selected
        {
            get
            {
                return FromFile(GetImagesPath("blackbord\\itemdelete_selected.png"));
            }
        }

        /// <summary>
        /// 取 itemdelete_up
        /// </summary>
        public static System.Drawing.Bitmap blackbord_itemdelete_up
        {
            get
            {
                return FromFile(GetImagesPath("blackbord\\itemdelete_up.png"));
            }
        }

        /// <summary>
        /// 取 liangjiaoqi_over
        /// </summary>
        public static System.Drawing.Bitmap blackbord_liangjiaoqi_over
        {
            get
            {
                // Same two-state pattern; the over and up images sit at indexes 26 and 27 of the
                // blackbord ImageList.
                return FromFile(GetImagesPath("blackbord\\liangjiaoqi_over.png"));
            }
        }

        /// <summary>
        /// 取 liangjiaoqi_up
        /// </summary>
        public static System.Drawing.Bitmap blackbord_liangjiaoqi_up
        {
            get
            {
                return FromFile(GetImagesPath("blackbord\\liangjiaoqi_up.png"));
            }
        }

        /// <summary>
        /// 取 list_selected
        /// </summary>
        public static System.Drawing.Bitmap blackbord_list_selected
        {
            get
            {
                return FromFile(GetImagesPath("blackbord\\list_selected.png"));
            }
        }

        /// <summary>
        /// 取 list_up
        /// </summary>
        public static System.Drawing.Bitmap blackbord_list_up
        {
            get
            {
                return FromFile(GetImagesPath("blackbord\\list_up.png"));
            }
        }

        /// <summary>
        /// 取 pageturnbg
        /// </summary>
        public static System.Drawing.Bitmap blackbord_pageturnbg
        {
            get
            {
                return FromFile(GetImagesPath("blackbord\\pageturnbg.png"));
            }
        }

        /// <summary>
        /// 取 pageturnNext_down
        /// </summary>
        public static System.Drawing.Bitmap blackbord_pageturnNext_down
        {
            get
            {
                // The page-turn buttons have three states each, down, over and up, at indexes 31
                // to 33 for next and 34 to 36 for the other direction.
                return FromFile(GetImagesPath("blackbord\\pageturnNext_down.png"));
            }
        }

        /// <summary>
        /// 取 pageturnNext_over
        /// </summary>
        public static System.Drawing.Bitmap blackbord_pageturnNext_over
        {
            get
            {
                return FromFile(GetImagesPath("blackbord\\pageturnNext_over.png"));
            }
        }

        /// <summary>
        /// 取 pageturnNext_up
        /// </summary>
        public static System.Drawing.Bitmap blackbord_pageturnNext_up
        {
            get
            {
                return FromFile(GetImagesPath("blackbord\\pageturnNext_up.png"));
            }
        }

        /// <summary>
        /// 取 pageturnPro_down
        /// </summary>
        public static System.Drawing.Bitmap blackbord_pageturnPro_down
        {
            get
            {
                return FromFile(GetImagesPath("blackbord\\pageturnPro_down.png"));
            }
        }

        /// <summary>
        /// 取 pageturnPro_over
        /// </summary>
        public static System.Drawing.Bitmap blackbord_pageturnPro_over
        {
            get
            {
                return FromFile(GetImagesPath("blackbord\\pageturnPro_over.png"));
            }
        }

        /// <summary>
        /// 取 pageturnPro_up
        /// </summary>
        public static System.Drawing.Bitmap blackbord_pageturnPro_up
        {
            get
            {
                return FromFile(GetImagesPath("blackbord\\pageturnPro_up.png"));
            }
        }

        /// <summary>
        /// 取 pen
        /// </summary>
        public static System.Drawing.Bitmap blackbord_pen
        {
            get
            {
                // A plain single-file lookup with no state variants, at index 37 in the blackbord
                // ImageList.
                return FromFile(GetImagesPath("blackbord\\pen.png"));
            }
        }

        /// <summary>
        /// 取 penh
        /// </summary>
        public static System.Drawing.Bitmap blackbord_penh
        {
            get
            {
                return FromFile(GetImagesPath("blackbord\\penh.png"));
            }
        }

        /// <summary>
        /// 取 radio_selected
        /// </summary>
        public static System.Drawing.Bitmap blackbord_radio_selected
        {
            get
            {
                return FromFile(GetImagesPath("blackbord\\radio_selected.png"));
            }
        }

        /// <summary>
        /// 取 radio_up
        /// </summary>
        public static System.Drawing.Bitmap blackbord_radio_up
        {
            get
            {
                return FromFile(GetImagesPath("blackbord\\radio_up.png"));
            }
        }

        /// <summary>
        /// 取 rule_over
        /// </summary>
        public static System.Drawing.Bitmap blackbord_rule_over
        {
            get
            {
                // Same over/up pairing as the other tool buttons, at indexes 41 and 42.
                return FromFile(GetImagesPath("blackbord\\rule_over.png"));
            }
        }

        /// <summary>
        /// 取 rule_up
        /// </summary>
        public static System.Drawing.Bitmap blackbord_rule_up
        {
            get
            {
                return FromFile(GetImagesPath("blackbord\\rule_up.png"));
            }
        }

        /// <summary>
        /// 取 sanjiao_over
        /// </summary>
        public static System.Drawing.Bitmap blackbord_sanjiao_over
        {
            get
            {
                return FromFile(GetImagesPath("blackbord\\sanjiao_over.png"));
            }
        }

        /// <summary>
        /// 取 sanjiao_up
        /// </summary>
        public static System.Drawing.Bitmap blackbord_sanjiao_up
        {
            get
            {
                return FromFile(GetImagesPath("blackbord\\sanjiao_up.png"));
            }
        }

        /// <summary>
        /// 取 save_selected
        /// </summary>
        public static System.Drawing.Bitmap blackbord_save_selected
        {
            get
            {
                return FromFile(GetImagesPath("blackbord\\save_selected.png"));
            }
        }

        /// <summary>
        /// 取 save_up
        /// </summary>
        public static System.Drawing.Bitmap blackbord_save_up
        {
            get
            {
                return FromFile(GetImagesPath("blackbord\\save_up.png"));
            }
        }

        /// <summary>
        /// 取 size
        /// </summary>
        public static System.Drawing.Bitmap blackbord_size
        {
            get
            {
                // The three size images take indexes 47 to 49; sizeMax and sizemin differ only in
                // name case, so on a case-sensitive file system each must match its file exactly.
                return FromFile(GetImagesPath("blackbord\\size.png"));
            }
        }

        /// <summary>
        /// 取 sizeMax
        /// </summary>
        public static System.Drawing.Bitmap blackbord_sizeMax
        {
            get
            {
                return FromFile(GetImagesPath("blackbord\\sizeMax.png"));
            }
        }

        /// <summary>
        /// 取 sizemin
        /// </summary>
        public static System.Drawing.Bitmap blackbord_sizemin
        {
            get
            {
                return FromFile(GetImagesPath("blackbord\\sizemin.png"));
            }
        }

        /// <summary>
        /// 取 toolbg
        /// </summary>
        public static System.Drawing.Bitmap blackbord_toolbg
        {
            get
            {
                // Last blackbord entry, at index 50.
                return FromFile(GetImagesPath("blackbord\\toolbg.png"));
            }
        }

        /// <summary>
        /// 取 blackbord
        /// </summary>
        public static  ImageList blackbord
        {
            get
            {
                // Building this list reads 51 files on every access, the most of any list here, so
                // repeated reads in a paint handler or timer repeat all 51 loads each time.
                ImageList imgs = new ImageList();
                // Index map for lookups: barbord 0, bliconEx 5, borderTopRight 14, close 19,
                // pageturnbg 30, pen 37, save_up 46 and toolbg 50. Inserting an entry in the
                // middle renumbers everything after it.
                imgs.Images.AddRange(new System.Drawing.Image[] {
                blackbord_barbord,
                blackbord_bg1,
                blackbord_bg2,
                blackbord_bjDraw,
                blackbord_blicon,
                blackbord_bliconEx,
                blackbord_border,
                blackbord_borderBottomLeft,
                blackbord_borderBottomMiddle,
                blackbord_borderBottomRhgt,
                blackbord_borderLeftMiddle,
                blackbord_borderRightMiddle,
                blackbord_borderTopLeft,
                blackbord_borderTopMiddle,
                blackbord_borderTopRight,
                blackbord_clear,
                blackbord_cleararea,
                blackbord_clearchar,
                blackbord_clearh,
                blackbord_close,
                blackbord_delete_over,
                blackbord_delete_up,
                blackbord_edit_selected,
                blackbord_edit_up,
                blackbord_itemdelete_selected,
                blackbord_itemdelete_up,
                blackbord_liangjiaoqi_over,
                blackbord_liangjiaoqi_up,
                blackbord_list_selected,
                blackbord_list_up,
                blackbord_pageturnbg,
                blackbord_pageturnNext_down,
                blackbord_pageturnNext_over,
                blackbord_pageturnNext_up,
                blackbord_pageturnPro_down,
                blackbord_pageturnPro_over,
                blackbord_pageturnPro_up,
                blackbord_pen,
                blackbord_penh,
                blackbord_radio_selected,
                blackbord_radio_up,
                blackbord_rule_over,
                blackbord_rule_up,
                blackbord_sanjiao_over,
                blackbord_sanjiao_up,
                blackbord_save_selected,
                blackbord_save_up,
                blackbord_size,
                blackbord_sizeMax,
                blackbord_sizemin,
                blackbord_toolbg});

                // The caller receives a list of exactly 51 entries, including placeholders for any
                // files that failed.
                return imgs;
            }
        }
        #endregion

        #region bookshelf_gotoShop

        /// <summary>
        /// 取 gotoShop/button_goshop_down
        /// </summary>
        public static System.Drawing.Bitmap bookshelf_gotoShop_button_goshop_down
        {
            get
            {
                // bookshelf images follow the same rule one folder deeper:
                // bookshelf\gotoShop\button_goshop_down.png under the active base.
                return FromFile(GetImagesPath("bookshelf\\gotoShop\\button_goshop_down.png"));
            }
        }

        /// <summary>
        /// 取 gotoShop/button_goshop_over
        /// </summary>
        public static System.Drawing.Bitmap bookshelf_gotoShop_button_goshop_over
        {
            get
            {
                return FromFile(GetImagesPath("bookshelf\\gotoShop\\button_goshop_over.png"));
            }
        }

        /// <summary>
        /// 取 gotoShop/button_goshop_up
        /// </summary>
        public static System.Drawing.Bitmap bookshelf_gotoShop_button_goshop_up
        {
            get
            {
                return FromFile(GetImagesPath("bookshelf\\gotoShop\\button_goshop_up.png"));
            }
        }

        /// <summary>
        /// 取 gotoShop/people
        /// </summary>
        public static System.Drawing.Bitmap bookshelf_gotoShop_people
        {
            get
            {
                // Single-state image, last of the four in the gotoShop group and at index 3 of its
                // list.
                return FromFile(GetImagesPath("bookshelf\\gotoShop\\people.png"));
            }
        }

        /// <summary>
        /// 取 gotoShop
        /// </summary>
        public static  ImageList bookshelf_gotoShop
        {
            get
            {
                // A small list of four entries, rebuilt and reloaded from disk on every read like
                // the larger ones.
                ImageList imgs = new ImageList();
                // Indexes: button_goshop_down 0, button_goshop_over 1, button_goshop_up 2, people
                // 3.
                imgs.Images.AddRange(new System.Drawing.Image[] {
                bookshelf_gotoShop_button_goshop_down,
                bookshelf_gotoShop_button_goshop_over,
                bookshelf_gotoShop_button_goshop_up,
                bookshelf_gotoShop_people});

                // Its count stays at four whether or not the files are present, since each failure
                // yields a placeholder.
                return imgs;
            }
        }
        #endregion

        #region bookshelf_Mbook

        /// <summary>
        /// 取 Mbook/bottombg
        /// </summary>
        public static System.Drawing.Bitmap bookshelf_Mbook_bottombg
        {
            get
            {
                return FromFile(GetImagesPath("bookshelf\\Mbook\\bottombg.png"));
            }
        }

        /// <summary>
        /// 取 Mbook/close_button_background
        /// </summary>
        public static System.Drawing.Bitmap bookshelf_Mbook_close_button_background
        {
            get
            {
                // The close button has a background plus down and up states, three separate files
                // at indexes 1 to 3 of the Mbook list.
                return FromFile(GetImagesPath("bookshelf\\Mbook\\close_button_background.png"));
            }
        }

        /// <summary>
        /// 取 Mbook/close_button_down
        /// </summary>
        public static System.Drawing.Bitmap bookshelf_Mbook_close_button_down
        {
            get
            {
                return FromFile(GetImagesPath("bookshelf\\Mbook\\close_button_down.png"));
            }
        }

        /// <summary>
        /// 取 Mbook/close_button_up
        /// </summary>
        public static System.Drawing.Bitmap bookshelf_Mbook_close_button_up
        {
            get
            {
                return FromFile(GetImagesPath("bookshelf\\Mbook\\close_button_up.png"));
            }
        }

        /// <summary>
        /// 取 Mbook/leftbg
        /// </summary>
        public static System.Drawing.Bitmap bookshelf_Mbook_leftbg
        {
            get
            {
                return FromFile(GetImagesPath("bookshelf\\Mbook\\leftbg.png"));
            }
        }

        /// <summary>
        /// 取 Mbook/leftbottom
        /// </summary>
        public static System.Drawing.Bitmap bookshelf_Mbook_leftbottom
        {
            get
            {
                return FromFile(GetImagesPath("bookshelf\\Mbook\\leftbottom.png"));
            }
        }

        /// <summary>
        /// 取 Mbook/lefttop
        /// </summary>
        public static System.Drawing.Bitmap bookshelf_Mbook_lefttop
        {
            get
            {
                // Corner pieces (lefttop, leftbottom, rigthtop, rightbottom) and edge pieces make
                // up a frame; each is loaded on its own.
                return FromFile(GetImagesPath("bookshelf\\Mbook\\lefttop.png"));
            }
        }

        /// <summary>
        /// 取 Mbook/minbutton_down
        /// </summary>
        public static System.Drawing.Bitmap bookshelf_Mbook_minbutton_down
        {
            get
            {
                return FromFile(GetImagesPath("bookshelf\\Mbook\\minbutton_down.png"));
            }
        }

        /// <summary>
        /// 取 Mbook/minbutton_up
        /// </summary>
        public static System.Drawing.Bitmap bookshelf_Mbook_minbutton_up
        {
            get
            {
                return FromFile(GetImagesPath("bookshelf\\Mbook\\minbutton_up.png"));
            }
        }

        /// <summary>
        /// 取 Mbook/pic_bg
        /// </summary>
        public static System.Drawing.Bitmap bookshelf_Mbook_pic_bg
        {
            get
            {
                return FromFile(GetImagesPath("bookshelf\\Mbook\\pic_bg.png"));
            }
        }

        /// <summary>
        /// 取 Mbook/rightbg
        /// </summary>
        public static System.Drawing.Bitmap bookshelf_Mbook_rightbg
        {
            get
            {
                return FromFile(GetImagesPath("bookshelf\\Mbook\\rightbg.png"));
            }
        }

        /// <summary>
        /// 取 Mbook/rightbottom
        /// </summary>
        public static System.Drawing.Bitmap bookshelf_Mbook_rightbottom
        {
            get
            {
                return FromFile(GetImagesPath("bookshelf\\Mbook\\rightbottom.png"));
            }
        }

        /// <summary>
        /// 取 Mbook/rigthtop
        /// </summary>
        public static System.Drawing.Bitmap bookshelf_Mbook_rigthtop
        {
            get
            {
                // The file name rigthtop is used as spelled, so the file on disk must carry the
                // same spelling for this lookup to find it.
                return FromFile(GetImagesPath("bookshelf\\Mbook\\rigthtop.png"));
            }
        }

        /// <summary>
        /// 取 Mbook/topbg
        /// </summary>
        public static System.Drawing.Bitmap bookshelf_Mbook_topbg
        {
            get
            {
                return FromFile(GetImagesPath("bookshelf\\Mbook\\topbg.png"));
            }
        }

        /// <summary>
        /// 取 Mbook
        /// </summary>
        public static  ImageList bookshelf_Mbook
        {
            get
            {
                // Reading this property loads all 14 Mbook images into a new list that the caller
                // owns.
                ImageList imgs = new ImageList();
                // Indexes: bottombg 0, close_button_background 1, leftbg 4, lefttop 6,
                // minbutton_up 8, pic_bg 9, rigthtop 12 and topbg 13.
                imgs.Images.AddRange(new System.Drawing.Image[] {
                bookshelf_Mbook_bottombg,
                bookshelf_Mbook_close_button_background,
                bookshelf_Mbook_close_button_down,
                bookshelf_Mbook_close_button_up,
                bookshelf_Mbook_leftbg,
                bookshelf_Mbook_leftbottom,
                bookshelf_Mbook_lefttop,
                bookshelf_Mbook_minbutton_down,
                bookshelf_Mbook_minbutton_up,
                bookshelf_Mbook_pic_bg,
                bookshelf_Mbook_rightbg,
                bookshelf_Mbook_rightbottom,
                bookshelf_Mbook_rigthtop,
                bookshelf_Mbook_topbg});

                // The 14 slots are always filled, with placeholders standing in for any files that
                // could not be loaded.
                return imgs;
            }
        }
        #endregion

        #region bookshelf_MicroCTeacher

        /// <summary>
        /// 取 MicroCTeacher/back_selected
        /// </summary>
        public static System.Drawing.Bitmap bookshelf_MicroCTeacher_back_selected
        {
            get
            {
                // back_selected and back_up are the two states of one control, loaded as two
                // separate files.
                return FromFile(GetImagesPath("bookshelf\\MicroCTeacher\\back_selected.png"));
            }
        }

        /// <summary>
        /// 取 MicroCTeacher/back_up
        /// </summary>
        public static System.Drawing.Bitmap bookshelf_MicroCTeacher_back_up
        {
            get
            {
                return FromFile(GetImagesPath("bookshelf\\MicroCTeacher\\back_up.png"));
            }
        }

        /// <summary>
        /// 取 MicroCTeacher/listtitlebg
        /// </summary>
        public static System.Drawing.Bitmap bookshelf_MicroCTeacher_listtitlebg
        {
            get
            {
                return FromFile(GetImagesPath("bookshelf\\MicroCTeacher\\listtitlebg.png"));
            }
        }

        /// <summary>
        /// 取 MicroCTeacher/mark
        /// </summary>
        public static System.Drawing.Bitmap bookshelf_MicroCTeacher_mark
        {
            get
            {
                return FromFile(GetImagesPath("bookshelf\\MicroCTeacher\\mark.png"));
            }
        }

        /// <summary>
        /// 取 MicroCTeacher/title
        /// </summary>
        public static System.Drawing.Bitmap bookshelf_MicroCTeacher_title
        {
            get
            {
                return FromFile(GetImagesPath("bookshelf\\MicroCTeacher\\title.png"));
            }
        }

        /// <summary>
        /// 取 MicroCTeacher/ttitle
        /// </summary>
        public static System.Drawing.Bitmap bookshelf_MicroCTeacher_ttitle
        {
            get
            {
                return FromFile(GetImagesPath("bookshelf\\MicroCTeacher\\ttitle.png"));
            }
        }

        /// <summary>
        /// 取 MicroCTeacher/vidobg
        /// </summary>
        public static System.Drawing.Bitmap bookshelf_MicroCTeacher_vidobg
        {
            get
            {
                // vidobg and vidobgclick pair a normal and a clicked background at indexes 6 and 7
                // of the MicroCTeacher list.
                return FromFile(GetImagesPath("bookshelf\\MicroCTeacher\\vidobg.png"));
            }
        }

        /// <summary>
        /// 取 MicroCTeacher/vidobgclick
        /// </summary>
        public static System.Drawing.Bitmap bookshelf_MicroCTeacher_vidobgclick
        {
            get
            {
                return FromFile(GetImagesPath("bookshelf\\MicroCTeacher\\vidobgclick.png"));
            }
        }

        /// <summary>
        /// 取 MicroCTeacher/vidomainbg
        /// </summary>
        public static System.Drawing.Bitmap bookshelf_MicroCTeacher_vidomainbg
        {
            get
            {
                return FromFile(GetImagesPath("bookshelf\\MicroCTeacher\\vidomainbg.png"));
            }
        }

        /// <summary>
        /// 取 MicroCTeacher/vidomainbg_down
        /// </summary>
        public static System.Drawing.Bitmap bookshelf_MicroCTeacher_vidomainbg_down
        {
            get
            {
                return FromFile(GetImagesPath("bookshelf\\MicroCTeacher\\vidomainbg_down.png"));
            }
        }

        /// <summary>
        /// 取 MicroCTeacher/vidomainbg_up
        /// </summary>
        public static System.Drawing.Bitmap bookshelf_MicroCTeacher_vidomainbg_up
        {
            get
            {
                // Last MicroCTeacher image, at index 10 in its list.
                return FromFile(GetImagesPath("bookshelf\\MicroCTeacher\\vidomainbg_up.png"));
            }
        }

        /// <summary>
        /// 取 MicroCTeacher
        /// </summary>
        public static  ImageList bookshelf_MicroCTeacher
        {
            get
            {
                // Each read decodes all 11 MicroCTeacher files again into a new list.
                ImageList imgs = new ImageList();
                // Indexes: back_selected 0, back_up 1, listtitlebg 2, mark 3, title 4, ttitle 5,
                // vidobg 6, vidobgclick 7, vidomainbg 8, vidomainbg_down 9, vidomainbg_up 10.
                imgs.Images.AddRange(new System.Drawing.Image[] {
                bookshelf_MicroCTeacher_back_selected,
                bookshelf_MicroCTeacher_back_up,
                bookshelf_MicroCTeacher_listtitlebg,
                bookshelf_MicroCTeacher_mark,
                bookshelf_MicroCTeacher_title,
                bookshelf_MicroCTeacher_ttitle,
                bookshelf_MicroCTeacher_vidobg,
                bookshelf_MicroCTeacher_vidobgclick,
                bookshelf_MicroCTeacher_vidomainbg,
                bookshelf_MicroCTeacher_vidomainbg_down,
                bookshelf_MicroCTeacher_vidomainbg_up});

                // The list holds all 11 slots even when some files are missing.
                return imgs;
            }
        }
        #endregion

        #region bookshelf_navigation

        /// <summary>
        /// 取 navigation/answer_disable
        /// </summary>
        public static System.Drawing.Bitmap bookshelf_navigation_answer_disable
        {
            get
            {
                // The navigation images have four states (disable, down, over and up), each a
                // separate file under bookshelf\navigation.
                return FromFile(GetImagesPath("bookshelf\\navigation\\answer_disable.png"));
            }
        }

        /// <summary>
        /// 取 navigation/answer_down
        /// </summary>
        public static System.Drawing.Bitmap bookshelf_navigation_answer_down
        {
            get
            {
                // Same lookup rule as the others: a new Bitmap from
                // bookshelf\navigation\answer_down.png, or the placeholder if that fails.
                return FromFile(GetImagesPath("bookshelf\\navigation\\answer_down.png"));
            }
        }

        /// <summary>
        /// 取 navigation/answer_over
        /// </summary>
        public static System.Drawing.Bitmap bookshelf_navigation_answer_over
        {
            get
            {
                // The hover state loads on its own; a missing file blanks only this state and
                // leaves the other three unaffected.
                return FromFile(GetImagesPath("bookshelf\\navigation\\answer_over.png"));
            }
        }

        /// <summary>
        /// 取 navigation/answer_up
        /// </summary>
        public static System.Drawing.Bitmap bookshelf_navigation_answer_up
        {
            get
            {
                // A new Bitmap that the caller must dispose, loaded from
                // bookshelf\navigation\answer_up.png under the base folder chosen by DesignMode.
                return FromFile(GetImagesPath("bookshelf\\navigation\\answer_up.png"));
            }
        }
        #endregion

        #endregion
    }
    #endregion
}
