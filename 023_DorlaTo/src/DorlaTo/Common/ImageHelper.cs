using System;
using System.Drawing;

namespace DorlaTo.Common
{
    /// <summary>
    /// 图片工具
    /// </summary>
    public static class ImageHelper
    {
        /// <summary>
        /// 从文件读图片，返回内存中的副本，文件不被锁定(可随后改写或删除)。
        /// </summary>
        public static Image FromFile(string fileName)
        {
            using (Image img = Image.FromFile(fileName))
            {
                return new Bitmap(img);
            }
        }
    }
}
