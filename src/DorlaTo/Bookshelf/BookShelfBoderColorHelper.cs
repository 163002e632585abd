using System.Drawing;

namespace DorlaTo.Bookshelf
{
    /// <summary>
    /// 书架封面边框颜色,书架不同封面的边框颜色是不同的
    /// </summary>
    public static class BookShelfBoderColorHelper
    {
        /// <summary>
        /// 教材图书边框颜色
        /// </summary>
        public static readonly Color TeachMatlBorderColor = Color.FromArgb(255, 145, 145);

        /// <summary>
        /// 多媒体图书边框颜色
        /// </summary>
        public static readonly Color MultimediaBookBorderColor =Color.FromArgb(233, 175, 0);

        /// <summary>
        /// 下载的强化资源的边框颜色
        /// </summary>
        public static readonly Color ExcResourceBorderColor = Color.FromArgb(65, 177, 255);

        /// <summary>
        /// 教辅工具的边框颜色
        /// </summary>
        public static readonly  Color TeachAssBorderColor = Color.FromArgb(3, 173, 55);



    }
}
