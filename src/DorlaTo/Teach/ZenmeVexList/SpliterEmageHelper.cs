/*
 * Exposes one shared splitter bitmap, read once from ImageResource.
 */
using System.Drawing;
using DorlaTo.Common.Res;

namespace DorlaTo.Teach.ZenmeVexList
{
    public static class SpliterEmageHelper
    {
        public static readonly Bitmap SpHorizontalGrayImg = ImageResource.bookshelf_SpHorizontalGray;
    }
}
