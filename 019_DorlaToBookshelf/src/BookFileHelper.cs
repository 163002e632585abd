using System;
using System.IO;
using System.Drawing;
using System.Security.Cryptography;
using DorlaTo.Model.Common;
using DorlaTo.Common.Res;
using DorlaTo.Bookshelf.Class;


namespace DorlaTo.Bookshelf
{
    /// <summary>
    /// Static fields initialize in textual order, so BasicimgPath must stay above every path and
    /// bitmap built from it.
    /// </summary>
    public static class BookFileHelper
    {
        public static readonly string BasicimgPath = Path.Combine(AppPath, "img\\bookshelf");
        private static readonly string TeachMatlTitleImgFullFileName = Path.Combine(BasicimgPath, "TeachMatlTitle.png");
        private static readonly string MultimediaBookTitleImgFullFileName = Path.Combine(BasicimgPath, "MultimediaBookTitle.png");
        private static readonly string ExcResourceTitleImgFullFileName = Path.Combine(BasicimgPath, "ExcResourceTitle.png");
        private static readonly string TeachAssTitleImgFullFileName = Path.Combine(BasicimgPath, "TeachAssTitle.png");

        /// <summary>
        /// These files are loaded when the class is first used. If any is missing or unreadable,
        /// the type initializer throws and the class stays unusable for the rest of the AppDomain.
        /// </summary>
        public static readonly Bitmap DeletedBookImg = GetImageByShortFileName("DeletedBookImg.png");
        public static readonly Bitmap TeachMatlTitleImg = new Bitmap(TeachMatlTitleImgFullFileName);
        public static readonly Bitmap MultimediaBookTitleImg = new Bitmap(MultimediaBookTitleImgFullFileName);
        public static readonly Bitmap ExcResourceTitleImg = new Bitmap(ExcResourceTitleImgFullFileName);
        public static readonly Bitmap TeachAssTitleImg = new Bitmap(TeachAssTitleImgFullFileName);
        public static readonly Bitmap TeachMatlTitlesImg = GetImageByShortFileName("TeachMatlTitles.png");
        public static readonly Bitmap MultimediaBookTitlesImg = GetImageByShortFileName("MultimediaBookTitles.png");
        public static readonly Bitmap ExcResourceTitlesImg = GetImageByShortFileName("ExcResourceTitles.png");
        public static readonly Bitmap TeachAssTitlesImg = GetImageByShortFileName("TeachAssTitles.png");

        public static string AppPath { get { return AppDomain.CurrentDomain.BaseDirectory; } }
        public static string BookPath { get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "bin\\users\\EXAMPLEUSR\\books"); } }

        /// <summary>
        /// Throws if the file is missing or is not a valid image.
        /// </summary>
        public static Bitmap GetImageByShortFileName(string fileName)
        {
            return new Bitmap(Path.Combine(BasicimgPath, fileName));
        }

        /// <summary>
        /// Returns null on any failure instead of throwing, so callers must check the result.
        /// </summary>
        public static Bitmap GetBitmapFromFile(string filefullname)
        {
            Bitmap bmp = null;

            try
            {
                using (FileStream fsread = new FileStream(filefullname, FileMode.Open, FileAccess.Read))
                {
                    bmp = new Bitmap(fsread);
                }
            }
            catch
            {
            }
            return bmp;
        }
    }
}
