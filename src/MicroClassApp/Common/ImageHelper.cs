/*
 * Loads an image file from under the app folder into a BitmapImage. All bytes are read into memory
 * first, so the file is closed when the method returns while the image decodes from the in-memory
 * copy.
 */
using System;
using System.IO;
using System.Windows.Media.Imaging;

namespace MicroClassApp.Common
{
    /// <summary>
    /// 图片的相关操作
    /// </summary>
    public class ImageHelper
    {
        /// <summary>
        /// 通过相对路径获得bitmap
        /// </summary>
        /// <param name="relativePath"></param>
        /// <returns></returns>
        public static BitmapImage GetImage(string relativePath)
       {
           
           // Path.Combine returns relativePath unchanged when it is already an absolute path. A
           // missing file makes the FileStream constructor throw to the caller.
           string strPath = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory,relativePath);
           using (FileStream fileStream = new FileStream(strPath, FileMode.Open, FileAccess.Read))
           {
                BitmapImage image = new BitmapImage();
                byte[] bytes = new byte[fileStream.Length];
                fileStream.Read(bytes, 0, bytes.Length);
                // This stream stays referenced by the image as its source.
                MemoryStream stream = new MemoryStream(bytes);
                image.BeginInit();
                image.StreamSource = stream;
                image.EndInit();
               return image;
           }
       }
    }
}
