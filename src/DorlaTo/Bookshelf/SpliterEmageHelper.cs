/*
 * Exposes one shared gray horizontal splitter bitmap, loaded once from resources.
 */
using DorlaTo.Common.Res;

namespace DorlaTo.Bookshelf
{
    public static class SpliterEmageHelper
    {
        public static readonly System.Drawing.Bitmap SpHorizontalGrayImg = ImageResource.bookshelf_SpHorizontalGray;
    }
}
