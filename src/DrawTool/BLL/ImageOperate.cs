/*
 * Converts images between GDI+ bitmaps, WPF bitmap sources and encoded byte arrays. It also has
 * three private ways to capture the primary screen to a file: a GDI BitBlt from the display device
 * context, Graphics.CopyFromScreen, and a simulated Print Screen read back from the clipboard. The
 * byte-based helpers copy the decoded image out of its MemoryStream, so callers get a bitmap that
 * does not depend on a closed stream. The native gdi32 and user32 functions are declared at the
 * bottom, and DeleteObject is what frees the handle that ToBitmapSource gets from GetHbitmap.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;


namespace DrawTool.BLL
{
    public class ImageOperate
    {
        /// <summary>
        /// GDI ternary raster operation codes, passed as the last argument of BitBlt; of these, the
        /// code here uses only SRCCOPY.
        /// </summary>
        public enum TernaryRasterOperations : int
        {
            SRCCOPY = 0x00CC0020,
            SRCPAINT = 0x00EE0086,
            SRCAND = 0x008800C6,
            SRCINVERT = 0x00660046,
            SRCERASE = 0x00440328,
            NOTSRCCOPY = 0x00330008,
            NOTSRCERASE = 0x001100A6,
            MERGECOPY = 0x00C000CA,
            MERGEPAINT = 0x00BB0226,
            PATCOPY = 0x00F00021,
            PATPAINT = 0x00FB0A09,
            PATINVERT = 0x005A0049,
            DSTINVERT = 0x00550009,
            BLACKNESS = 0x00000042,
            WHITENESS = 0x00FF0062,
        };
        /// <summary>
        /// Wraps the GDI+ bitmap in a WPF BitmapSource through a temporary GDI handle, which lets
        /// InkCanvasOperate use a screen snapshot as an ImageBrush background.
        /// </summary>
        public System.Windows.Media.Imaging.BitmapSource ToBitmapSource(System.Drawing.Bitmap bmp)
        {
            System.Windows.Media.Imaging.BitmapSource ret;
            IntPtr hBitmap = IntPtr.Zero;

            try
            {
                // GetHbitmap creates a GDI bitmap handle that is released in the finally block.
                hBitmap = bmp.GetHbitmap();
                ret = System.Windows.Interop.Imaging.CreateBitmapSourceFromHBitmap(hBitmap,
                               IntPtr.Zero,
                               System.Windows.Int32Rect.Empty,
                               System.Windows.Media.Imaging.BitmapSizeOptions.FromEmptyOptions());
            }
            catch
            {
                // Any failure in creating the handle or the source is swallowed, so callers must
                // expect null rather than an exception.
                ret = null;
            }
            finally
            {
                // If GetHbitmap itself threw, the handle is still zero and there is nothing to
                // delete; otherwise the handle is freed whether or not the conversion succeeded.
                if (hBitmap != IntPtr.Zero)
                {
                    DeleteObject(hBitmap);
                }
            }
            return ret;
        }

        /// <summary>
        /// Decodes encoded image bytes, such as the BMP bytes from SignatureToBitmapBytes, into a
        /// GDI+ bitmap.
        /// </summary>
        public Bitmap BytesToBitmap(byte[] Bytes)
        {
            MemoryStream stream = null;
            try
            {
                stream = new MemoryStream(Bytes);
                // The outer Bitmap copies the pixels of the stream-backed one, so the result stays
                // usable after the stream is closed in the finally block.
                return new Bitmap(new Bitmap(stream));
            }
            catch (ArgumentNullException ex)
            {
                // A null array makes the MemoryStream constructor throw ArgumentNullException,
                // which is passed back to the caller here.
                throw ex;
            }
            catch (ArgumentException ex)
            {
                // Bytes that are not a readable image make the Bitmap constructor throw
                // ArgumentException, which also propagates after the stream is closed.
                throw ex;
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
        /// 将手写签名的图片转换为文件流 
        /// </summary>
        /// <returns></returns>
        public byte[] SignatureToBitmapBytes(System.Windows.Media.Imaging.RenderTargetBitmap rtb)
        {
            // Encodes the single rendered frame as BMP into a memory stream and returns the
            // stream's bytes.
            System.Windows.Media.Imaging.BmpBitmapEncoder encoder = new System.Windows.Media.Imaging.BmpBitmapEncoder();
            encoder.Frames.Add(System.Windows.Media.Imaging.BitmapFrame.Create(rtb));
            byte[] bit = null;
            using (MemoryStream ms = new MemoryStream())
            {
                encoder.Save(ms);
                // ToArray copies the whole stream no matter where Position points.
                ms.Position = 0;
                bit = ms.ToArray();
            }
            return bit;
        }

        /// <summary> 
        /// 二进制文件转图片文件 
        /// </summary> 
        /// <param name="byteArrayIn"></param> 
        /// <returns></returns> 
        public System.Drawing.Image BitmapBytes2Image(byte[] byteArrayIn)
        {
            // A null input gives a null image instead of an exception.
            if (byteArrayIn == null) return null;
            // GDI+ expects the stream to stay open for the image's lifetime, so the returned image
            // is a copy that does not depend on the disposed stream.
            using (MemoryStream ms = new MemoryStream(byteArrayIn))
            {
                System.Drawing.Image returnImage;
                using (System.Drawing.Image streamImage = System.Drawing.Image.FromStream(ms))
                {
                    returnImage = new System.Drawing.Bitmap(streamImage);
                }
                ms.Flush();
                return returnImage;
            }
        }


        #region  图片操作
        // 保存图片
        private void SaveImageByWin32(string filename)
        {
            // A new Rect has Left and Top of zero, so the copy below starts at the screen's
            // top-left corner and takes the primary screen's full width and height.
            System.Windows.Rect rc = new System.Windows.Rect();

            rc.Width = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width;
            rc.Height = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height;

            // Opens a device context for the whole display to serve as the BitBlt source.
            IntPtr handle = CreateDC("DISPLAY", "DISPLAY", new IntPtr(0), new IntPtr(0));
            Graphics gs = Graphics.FromHdc(handle);

            Bitmap bmp = new Bitmap((int)rc.Width, (int)rc.Height, PixelFormat.Format24bppRgb);
            Graphics graphicsObj = Graphics.FromImage(bmp);
            IntPtr dc1 = graphicsObj.GetHdc();//窗体
            IntPtr dc2 = gs.GetHdc();//All
            // Copies the screen pixels straight into the memory bitmap's device context; both HDCs
            // must be released before the bitmap is saved.
            BitBlt(dc1, 0, 0, (int)rc.Width, (int)rc.Height, dc2, (int)rc.Left, (int)rc.Top, TernaryRasterOperations.SRCCOPY);
            gs.ReleaseHdc(dc2);
            graphicsObj.ReleaseHdc(dc1);
            bmp.Save(filename);

        }
        // 保存图片
        private void SaveImageByGDI(string filename)
        {
            int width = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width;
            int height = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height;

            // Waits one second before capturing, so the capture shows the screen as it is a second
            // after the call.
            System.Threading.Thread.Sleep(1000);
            Bitmap bmp = new Bitmap(width, height);
            Graphics g = Graphics.FromImage(bmp);
            // Copies a block of primary-screen size from the screen origin to the bitmap origin,
            // then writes it as PNG.
            g.CopyFromScreen(new System.Drawing.Point(0, 0), new System.Drawing.Point(0, 0), new System.Drawing.Size(width, height));
            bmp.Save(filename, System.Drawing.Imaging.ImageFormat.Png);
            g.Dispose();
            bmp.Dispose();

        }

        // 保存图片
        private void SaveImageClipboard(string filename)
        {

            // Sends a Print Screen key press and release so that Windows places a screenshot on
            // the clipboard.
            keybd_event(VK_SNAPSHOT, 0x45, KEYEVENTF_EXTENDEDKEY, 0);
            keybd_event(VK_SNAPSHOT, 0x45, KEYEVENTF_EXTENDEDKEY | KEYEVENTF_KEYUP, 0);
            IDataObject data = Clipboard.GetDataObject();
            // If the clipboard holds no bitmap, no file is written and the clipboard is left as it
            // is.
            if (data.GetDataPresent(DataFormats.Bitmap, true))
            {
                Bitmap bmp = data.GetData(DataFormats.Bitmap, true) as Bitmap;
                Bitmap newImage = new Bitmap(Screen.PrimaryScreen.Bounds.Width, Screen.PrimaryScreen.Bounds.Height);
                Graphics g = Graphics.FromImage(newImage);
                g.DrawImage(bmp, 0, 0);
                //解决截图为透明图片问题
                newImage.Save(filename, System.Drawing.Imaging.ImageFormat.Png);
                g.Dispose();
                newImage.Dispose();

                // Clears the clipboard after the save so the captured screenshot is not left
                // there.
                Clipboard.Clear();
            }

        }


        /// <summary>
        /// Native declarations: CreateDC and BitBlt serve the Win32 capture path, and DeleteObject
        /// frees GDI handles.
        /// </summary>
        [DllImport("gdi32.dll")]
        static public extern IntPtr CreateDC(string driver, string device, IntPtr output, IntPtr initData);
        [DllImport("gdi32.dll")]
        private static extern bool DeleteObject(IntPtr hObject);
        [DllImport("gdi32.dll")]
        static public extern bool BitBlt(IntPtr hObject, int nXDest, int nYDest, int nWidth, int nHeight, IntPtr hObjSource, int nXSrc, int nYSrc, TernaryRasterOperations dwRop);


        [System.Runtime.InteropServices.DllImport("user32.dll")]
        private static extern void keybd_event(byte bVk, byte bScan, int dwFlags, int dwExtraInfo);
        private const int KEYEVENTF_EXTENDEDKEY = 0x0001;
        private const int KEYEVENTF_KEYUP = 0x0002; //Key up flag
        private const byte VK_SNAPSHOT = 0x2C; //Print Screen key
        #endregion
    }
}
