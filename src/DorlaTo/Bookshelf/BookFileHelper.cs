/*
 * Resolves the bookshelf image folder under the application base directory and loads its title and
 * placeholder images once, when the class is first used. Static fields are initialized top to
 * bottom, so BasicimgPath and the full file names must stay above the Bitmap fields that read
 * them. Every image is loaded through GetBitmapFromFile, and any failure there becomes a 1x1 blank
 * bitmap instead of null.
 */
using System;
using System.IO;
using System.Drawing;
using System.Security.Cryptography;
using DorlaTo.Common.Res;


namespace DorlaTo.Bookshelf
{
    public static class BookFileHelper
    {
        /// <summary>
        /// This works during static initialization because AppPath is a property, not a field, so
        /// it already has a value when this line runs.
        /// </summary>
        public static readonly string BasicimgPath = Path.Combine(AppPath, "img\\bookshelf");
        private static readonly string TeachMatlTitleImgFullFileName = Path.Combine(BasicimgPath, "TeachMatlTitle.png");
        private static readonly string MultimediaBookTitleImgFullFileName = Path.Combine(BasicimgPath, "MultimediaBookTitle.png");
        private static readonly string ExcResourceTitleImgFullFileName = Path.Combine(BasicimgPath, "ExcResourceTitle.png");
        private static readonly string TeachAssTitleImgFullFileName = Path.Combine(BasicimgPath, "TeachAssTitle.png");

        /// <summary>
        /// These files are loaded when the class is first used. A missing or unreadable file gives
        /// a blank placeholder.
        /// </summary>
        public static readonly Bitmap DeletedBookImg = GetImageByShortFileName("DeletedBookImg.png");
        public static readonly Bitmap TeachMatlTitleImg = GetBitmapFromFile(TeachMatlTitleImgFullFileName) ?? new Bitmap(1, 1);
        public static readonly Bitmap MultimediaBookTitleImg = GetBitmapFromFile(MultimediaBookTitleImgFullFileName) ?? new Bitmap(1, 1);
        public static readonly Bitmap ExcResourceTitleImg = GetBitmapFromFile(ExcResourceTitleImgFullFileName) ?? new Bitmap(1, 1);
        public static readonly Bitmap TeachAssTitleImg = GetBitmapFromFile(TeachAssTitleImgFullFileName) ?? new Bitmap(1, 1);
        public static readonly Bitmap TeachMatlTitlesImg = GetImageByShortFileName("TeachMatlTitles.png");
        public static readonly Bitmap MultimediaBookTitlesImg = GetImageByShortFileName("MultimediaBookTitles.png");
        public static readonly Bitmap ExcResourceTitlesImg = GetImageByShortFileName("ExcResourceTitles.png");
        public static readonly Bitmap TeachAssTitlesImg = GetImageByShortFileName("TeachAssTitles.png");

        public static string AppPath { get { return AppDomain.CurrentDomain.BaseDirectory; } }
        /// <summary>
        /// A fixed subfolder of the application base directory, built again on each read.
        /// </summary>
        public static string BookPath { get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "bin\\users\\EXAMPLEUSR\\books"); } }

        /// <summary>
        /// A missing file or one that is not a valid image gives a blank placeholder.
        /// </summary>
        public static Bitmap GetImageByShortFileName(string fileName)
        {
            return GetBitmapFromFile(Path.Combine(BasicimgPath, fileName)) ?? new Bitmap(1, 1);
        }

        /// <summary>
        /// Returns null instead of throwing when the file is missing, locked or not an image,
        /// because the empty catch swallows every exception.
        /// </summary>
        public static Bitmap GetBitmapFromFile(string filefullname)
        {
            Bitmap bmp = null;

            try
            {
                using (FileStream fsread = new FileStream(filefullname, FileMode.Open, FileAccess.Read))
                {
                    using (Bitmap tmp = new Bitmap(fsread))
                    {
                        // Copies the decoded image into a new Bitmap so the result no longer
                        // depends on the stream, which is closed when the using blocks end.
                        bmp = new Bitmap(tmp);
                    }
                }
            }
            catch
            {
            }
            return bmp;
        }
    }
}
