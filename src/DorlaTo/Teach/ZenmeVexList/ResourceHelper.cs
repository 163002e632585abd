/*
 * Static helpers for the teaching views. KeJianHelper builds paths from the application base
 * directory and loads bitmaps from the img\bookshelf folder under it. Every image property creates
 * a new Bitmap on each access, so each caller gets its own copy to dispose. FontColorHelper holds
 * shared text colours.
 */
using System.Drawing;
using System.IO;
using DorlaTo.Common.Global;
using IOPath = System.IO.Path;

namespace DorlaTo.Teach.ZenmeVexList
{
    public static class KeJianHelper
    {
        #region Path

        public static string AppPath
        {
            get { return System.AppDomain.CurrentDomain.BaseDirectory; }
        }

        public static string BookPath
        {
            // A fixed users\books subfolder under bin in the base directory; it is rebuilt on
            // every read.
            get { return IOPath.Combine(System.AppDomain.CurrentDomain.BaseDirectory, @"bin\users\U0000DEMO1\books"); }
        }

        #endregion

        #region Image

        /// <summary>
        /// Computed once at type initialization; every image lookup below resolves against this
        /// folder.
        /// </summary>
        public static readonly string BasicimgPath = IOPath.Combine(AppPath, @"img\bookshelf");


        /// <summary>
        /// Loads a file from the image folder by bare name; a missing or unreadable file makes the
        /// Bitmap constructor throw.
        /// </summary>
        public static Bitmap GetImageByShortFileName(string fileName)
        {
            return new Bitmap(IOPath.Combine(KeJianHelper.BasicimgPath, fileName));
        }

        public static Bitmap DeletedBookImg
        {
            get { return KeJianHelper.GetImageByShortFileName("DeletedBookImg.png"); }
        }

        /// <summary>
        /// Full paths precomputed for the four singular Title images; the plural Titles images
        /// below go through GetImageByShortFileName instead.
        /// </summary>
        private static readonly string TeachMatlTitleImgFullFileName = IOPath.Combine(KeJianHelper.BasicimgPath, "TeachMatlTitle.png");
        private static readonly string MultimediaBookTitleImgFullFileName = IOPath.Combine(KeJianHelper.BasicimgPath, "MultimediaBookTitle.png");
        private static readonly string ExcResourceTitleImgFullFileName = IOPath.Combine(KeJianHelper.BasicimgPath, "ExcResourceTitle.png");
        private static readonly string TeachAssTitleImgFullFileName = IOPath.Combine(KeJianHelper.BasicimgPath, "TeachAssTitle.png");

        public static Bitmap TeachMatlTitleImg
        {
            get { return new Bitmap(TeachMatlTitleImgFullFileName); }
        }

        public static Bitmap MultimediaBookTitleImg
        {
            get { return new Bitmap(MultimediaBookTitleImgFullFileName); }
        }

        public static Bitmap ExcResourceTitleImg
        {
            get { return new Bitmap(ExcResourceTitleImgFullFileName); }
        }

        public static Bitmap TeachAssTitleImg
        {
            get { return new Bitmap(TeachAssTitleImgFullFileName); }
        }

        public static Bitmap TeachMatlTitlesImg
        {
            get
            {
                return KeJianHelper.GetImageByShortFileName("TeachMatlTitles.png");
            }
        }

        public static Bitmap MultimediaBookTitlesImg
        {
            get
            {
                return KeJianHelper.GetImageByShortFileName("MultimediaBookTitles.png");
            }
        }
        public static Bitmap ExcResourceTitlesImg
        {
            get
            {
                return KeJianHelper.GetImageByShortFileName("ExcResourceTitles.png");
            }
        }

        public static Bitmap TeachAssTitlesImg
        {
            get
            {
                return KeJianHelper.GetImageByShortFileName("TeachAssTitles.png");
            }
        }
        #endregion

    }

    public static class FontColorHelper
    {
        /// <summary>
        /// FromArgb with three arguments yields fully opaque colours.
        /// </summary>
        public static readonly System.Drawing.Color RedColor = System.Drawing.Color.FromArgb(234, 8, 8);
        public static readonly System.Drawing.Color BlueColor = System.Drawing.Color.FromArgb(0, 112, 163);
        public static readonly System.Drawing.Color GrayLittleColor = System.Drawing.Color.FromArgb(180, 180, 180);
        public static readonly System.Drawing.Color BlackColor = System.Drawing.Color.FromArgb(0, 0, 0);
    }
}
