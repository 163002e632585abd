/*
 * Captures the full image of a window by handle, including a window hidden under others, and
 * recolors its pure black pixels. GetWindow gets the window DC and rectangle and has PrintWindow
 * draw into a memory bitmap. It copies that into a 32-bit bitmap with KiCopy, runs
 * PTransparentAdjustEx over the copy, and then frees the GDI handles. The other static helpers
 * copy images or convert between images and byte arrays through memory streams, with KiCopyEx
 * chaining ImageToBytes and BytesToBitmap. A failure in the copy or recolor steps yields null
 * rather than an exception.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.InteropServices;

namespace DorlaTo.BlackBord.Services
{
    /// <summary>
    /// 截图软件类，可以截取指定句柄的应用程序窗口，包括被其他窗口覆盖的窗口，
    /// 被截取的窗口不能最小化
    /// </summary>
    public class CaptureWindows
    {
        #region 有用的GDI声明

        /// <summary>
        /// Win32 entry points used by GetWindow; each handle obtained there is paired with its
        /// matching release call before returning.
        /// </summary>
        [DllImport("gdi32.dll")]
        public static extern IntPtr CreateDC(string lpszDriver, string lpszDevice, string lpszOutput, IntPtr lpInitData);   //创建设备DC指针
        [DllImport("gdi32.dll")]
        public static extern int BitBlt(IntPtr hdcDest, int nXDest, int nYDest, int nWidth, int nHeight, IntPtr hdcSrc, int nXSrc, int nYSrc, uint dwRop);
        [DllImport("gdi32.dll")]
        public static extern IntPtr CreateCompatibleDC(IntPtr hdc);  //创建与指定的设备环境兼容的内存设备环境
        [DllImport("gdi32.dll")]
        public static extern IntPtr CreateCompatibleBitmap(IntPtr hdc, int nWidth, int nHeight);   //创建与指定的设备环境相关的设备兼容的位图
        [DllImport("gdi32.dll")]
        public static extern IntPtr SelectObject(IntPtr hdc, IntPtr hgdiobj);  //选择一对象到指定的设备上下文环境中，该新对象替换先前的相同类型的对象
        [DllImport("gdi32.dll")]
        public static extern int DeleteDC(IntPtr hdc);      //删除设备上下文环境
        /// <summary>
        /// Asks the window to render itself into the given DC, which is what lets a window covered
        /// by other windows still be captured; flags 0 includes the frame.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern bool PrintWindow(IntPtr hwnd, IntPtr hdcBlt, uint nFlags);
        [DllImport("user32.dll")]
         public static extern IntPtr GetWindowDC(IntPtr hwnd);
        [DllImport("user32.dll")]
        static extern int GetWindowRect(IntPtr hwnd, out Rectangle lpRect);
        [DllImport("user32.dll")]
        private static extern int ReleaseDC(IntPtr hwnd, IntPtr hdc);
        [DllImport("gdi32.dll")]
        private static extern bool DeleteObject(IntPtr hObject);

        #endregion

        /// <summary>
        /// 通过句柄截取指定窗口区域
        /// </summary>
        /// <param name="hWnd">要截取的窗口句柄</param>
        ///  被截取同口不最小化
        public static Bitmap GetWindow(IntPtr hWnd)
        {
            IntPtr hscrdc = GetWindowDC(hWnd);                          //截取指定窗口的窗口DC

            Rectangle r = new Rectangle();
            // The RECT written here is left, top, right, bottom, which lands in X, Y, Width and
            // Height in that order, so Width and Height actually hold the right and bottom edges.
            GetWindowRect(hWnd, out r);

            // Subtracting gives the real size: a window from left 100 to right 900 yields a bitmap
            // 800 pixels wide.
            IntPtr hbitmap = CreateCompatibleBitmap(hscrdc, r.Width-r.X, r.Height-r.Y);   //创建兼容位图
            IntPtr hmemdc = CreateCompatibleDC(hscrdc);                 //创建兼容设备DC
            SelectObject(hmemdc, hbitmap);                              //将位图选入设备DC
            // The window draws into whatever bitmap is selected into the memory DC, so the
            // selection above must come first.
            PrintWindow(hWnd, hmemdc, 0);                               //打印截图到hdcBitmap
            Bitmap bmp = Image.FromHbitmap(hbitmap);

            // KiCopy redraws into a new Bitmap(width, height), which is 32bpp ARGB and so matches
            // the 4-byte pixel walk in PTransparentAdjustEx; if either step fails, null is
            // returned.
            Bitmap bmp_temp = PTransparentAdjustEx(KiCopy(bmp) as Bitmap);
            // Each handle is freed by its matching call: ReleaseDC for GetWindowDC, DeleteDC for
            // CreateCompatibleDC and DeleteObject for CreateCompatibleBitmap.
            ReleaseDC(hWnd, hscrdc);                                    //删除用过的对象
            DeleteDC(hmemdc);                                           //删除用过的对象
            DeleteObject(hbitmap);                                      //删除用过的对象
            return bmp_temp;
        }

        /// <summary>
        /// Builds a new bitmap of the same size and format in which every pixel with R, G and B all
        /// zero gets fixed values (B 0x5d, G 0x72, R 0x3a) while keeping its alpha; other pixels
        /// are copied unchanged. A null source or any exception returns null.
        /// </summary>
        private static Bitmap PTransparentAdjustEx(Bitmap src)
        {
            unsafe
            {
                try
                {
                    int w = src.Width;
                    int h = src.Height;
                    Bitmap trans_bmp = new Bitmap(src.Width, src.Height, src.PixelFormat);
                    BitmapData srdData = src.LockBits(new Rectangle(0, 0, w, h), ImageLockMode.ReadOnly, src.PixelFormat);
                    BitmapData distData = trans_bmp.LockBits(new Rectangle(0, 0, w, h), ImageLockMode.WriteOnly, src.PixelFormat);
                    byte* sourcePtr = (byte*)srdData.Scan0.ToPointer();
                    byte* destPtr = (byte*)distData.Scan0.ToPointer();

                    // Pixels are four bytes in B, G, R, A order; offset skips row padding, which
                    // is zero for 32-bit rows, e.g. width 800 gives stride 3200 and offset 0.
                    int pixelsize = 4;
                    int offset = srdData.Stride - w * pixelsize;
                    byte A;
                    byte R;
                    byte G;
                    byte B;

                    for (int j = 0; j < h; j++)
                    {
                        for (int i = 0; i < w; i++)
                        {
                            B = *sourcePtr;         // 0-255
                            G = *(sourcePtr + 1);   // 0-255
                            R = *(sourcePtr + 2);     // 0-255
                            A = *(sourcePtr + 3);   // 0-255

                            if (R == 0 && B == 0 && G == 0)  //找到黑色像素
                            {
                                *(destPtr + 1) = 0x72; //G
                                *(destPtr + 2) = 0x3a; //R
                                *(destPtr + 3) = A;
                                *destPtr = 0x5d;    //B
                            }
                            else
                            {
                                *(destPtr + 1) = G;
                                *(destPtr + 2) = R;
                                *(destPtr + 3) = A;
                                *destPtr = B;
                            }
                            sourcePtr += pixelsize;
                            destPtr += pixelsize;
                        }
                        sourcePtr += offset;
                        destPtr += offset;
                    }

                    src.UnlockBits(srdData);
                    trans_bmp.UnlockBits(distData);
                    return trans_bmp;

                }
                catch (Exception)
                {
                    return null;
                }
            }
        }

        /// <summary> 
        /// 拷贝一份图片并返回副本 
        /// </summary>
        public static Image KiCopy(Image img)
        {
            try
            {
                int iw = img.Width;
                int ih = img.Height;
                // Drawing into a fresh 32bpp ARGB bitmap produces an independent copy; a null img
                // throws inside the try, so the method returns null.
                Bitmap bit = new Bitmap(iw, ih);
                Graphics gs = Graphics.FromImage(bit);
                gs.DrawImage(img, new Rectangle(0, 0, iw, ih), new Rectangle(0, 0, iw, ih), GraphicsUnit.Pixel);
                gs.Dispose();
                return bit;
            }
            catch
            {
                return null;
            }
        }
        /// <summary> 
        /// 拷贝一份图片并返回副本 
        /// </summary>
        public static Bitmap KiCopyEx(Image img)
        {
            try
            {
                int iw = img.Width;
                int ih = img.Height;
                Bitmap bit = new Bitmap(iw, ih);
                // The copy round trips through JPEG, so its pixel values can differ slightly and
                // any transparency is lost.
                return BytesToBitmap(ImageToBytes(img));
            }
            catch
            {
                return null;
            }
        }


        /// <summary>
        /// byte数组类型的数据转换成Bitmap
        /// </summary>
        /// <param name="Bytes"></param>
        /// <returns></returns>
        public static Bitmap BytesToBitmap(byte[] Bytes)
        {
            MemoryStream stream = null;
            try
            {
                stream = new MemoryStream(Bytes);
                // A Bitmap loaded from a stream needs that stream to stay open, so copying it into
                // a second Bitmap lets the finally block close the stream.
                return new Bitmap(new Bitmap(stream));
            }
            catch (ArgumentNullException ex)
            {
               
                // Null input makes the MemoryStream constructor throw ArgumentNullException, and
                // bytes that are not a readable image throw ArgumentException; both give null.
                return null;
            }
            catch (ArgumentException ex)
            {
                return null;
            }
            finally
            {
                if (stream != null)
                {
                    stream.Close();
                }
            }
        }

        /// <summary>
        /// 系统上Bitmap类型的数据转换成byte数组
        /// </summary>
        /// <param name="Bitmap"></param>
        /// <returns></returns>
        public static byte[] BitmapToBytes(Bitmap Bitmap)
        {
            MemoryStream stream = null;
            try
            {
                stream = new MemoryStream();
                // Saves in the format the bitmap was loaded from rather than converting it to a
                // fixed encoding.
                Bitmap.Save(stream, Bitmap.RawFormat);
                byte[] b = new byte[stream.Length];
                return stream.ToArray();
            }
            catch (ArgumentNullException ex)
            {
                throw ex;
            }
            finally
            {
                stream.Close();
            }
        }

        /// <summary>
        /// image类型的图像转换成byte数组 
        /// </summary>
        /// <param name="Image"></param>
        /// <returns></returns>
        public static byte[] ImageToBytes(Image Image)
        {
            if (Image == null)
            {
                return null;
            }
            byte[] data = null;
            using (MemoryStream memoryStream = new MemoryStream())
            {
                // Always encodes as JPEG whatever the source format; Position is reset to 0
                // because Save leaves it at the end of the written data.
                Image.Save(memoryStream, ImageFormat.Jpeg);
                memoryStream.Position = 0;

                data = new byte[memoryStream.Length];
                memoryStream.Read(data, 0, Convert.ToInt32(memoryStream.Length));
                memoryStream.Flush();
            }
            return data;
        }
        /// <summary>    
        /// 从字节数组获取图片数据    
        /// </summary>    
        /// <param name="byteArrayIn">图片数据</param>    
        /// <returns>Image</returns>    
        public static Image byteArrayToImage(byte[] byteArrayIn)
        {
            if (byteArrayIn == null)
            {
                return null;
            }
            using (MemoryStream memory = new MemoryStream(byteArrayIn))
            using (Image source = Image.FromStream(memory))
            {
                // Copying into a new Bitmap keeps the result usable after source and memory are
                // disposed at the end of the using blocks.
                Image returnImage = new Bitmap(source);
                memory.Flush();
                return returnImage;
            }
        }
    }
}
