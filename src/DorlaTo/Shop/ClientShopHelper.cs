/*
 * Stores shop cover images as PNG files named by item id in a cache folder under the application
 * directory.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;

namespace DorlaTo.Shop
{
    /// <summary>
    /// 书城封面的本地缓存：封面按商品ID存成 PNG，已缓存的封面不再向服务器取
    /// </summary>
    public class ClientShopHelper
    {
        /// <summary>
        /// 缓存目录，以分隔符结尾，调用方直接拼接文件名
        /// </summary>
        public string CachePath
        {
            get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "cache", "shop") + Path.DirectorySeparatorChar; }
        }

        public void SavelocalCache(Bitmap image, string comId)
        {
            // Creates the folder on first use and leaves an existing folder as it is, so callers
            // need no check before saving.
            Directory.CreateDirectory(CachePath);
            image.Save(CachePath + comId + ".png", ImageFormat.Png);
        }
    }
}
