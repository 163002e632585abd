/*
 * Captures a window, or the whole desktop, into a GDI+ Image. CaptureWindow reads the window's
 * device context and screen rectangle, copies its pixels into a memory bitmap with BitBlt,
 * converts that bitmap into an Image, and then frees every GDI object it created. The Gdi32 class
 * holds the P/Invoke declarations used for these steps.
 */
using System;
using System.Runtime.InteropServices;
using System.Drawing;

namespace DorlaTo.CommonCon.NLerningTool
{
    public static class Utilities
    {
        /// <summary>
        /// The raster operation that copies source pixels unchanged.
        /// </summary>
        public const Int32 SRCCOPY = 0x00CC0020;

        public static Image CaptureScreen()
        {
            return CaptureWindow(User32.GetDesktopWindow());
        }

        /// <summary>
        /// Width and height come from the window's screen rectangle: left 100 and right 500 give a
        /// width of 400. The old bitmap is selected back into the memory DC before that DC is
        /// deleted. Image.FromHbitmap makes a GDI+ copy, so the GDI bitmap can be deleted
        /// afterwards. The caller owns and should dispose the returned Image.
        /// </summary>
        public static Image CaptureWindow(IntPtr handle)
        {
            IntPtr hdcSrc = User32.GetWindowDC(handle);
            RECT windowRect =new RECT();
            User32.GetWindowRect(handle,ref windowRect);

            int width = windowRect.right - windowRect.left;
            int height = windowRect.bottom - windowRect.top;

            IntPtr hdcDest = Gdi32.CreateCompatibleDC(hdcSrc);
            IntPtr hBitmap = Gdi32.CreateCompatibleBitmap(hdcSrc, width, height);

            IntPtr hOld = Gdi32.SelectObject(hdcDest, hBitmap);
            Gdi32.BitBlt(hdcDest, 0, 0, width, height, hdcSrc, 0, 0, SRCCOPY);
            Gdi32.SelectObject(hdcDest, hOld);
            Gdi32.DeleteDC(hdcDest);
            User32.ReleaseDC(handle, hdcSrc);
            Image image = Image.FromHbitmap(hBitmap);
            Gdi32.DeleteObject(hBitmap);

            return image;
        }
    }

    /// <summary>
    /// P/Invoke declarations for the gdi32.dll functions that CaptureWindow uses.
    /// </summary>
    public class Gdi32
    {
        [DllImport("gdi32.dll", EntryPoint = "BitBlt")]
        public static extern bool BitBlt(IntPtr hObject, int nXDest, int nYDest,
            int nWidth, int nHeight, IntPtr hObjectSource,
            int nXSrc, int nYSrc, int dwRop);

        [DllImport("gdi32.dll", EntryPoint = "CreateCompatibleBitmap")]
        public static extern IntPtr CreateCompatibleBitmap(IntPtr hDC, int nWidth,
            int nHeight);

        [DllImport("gdi32.dll", EntryPoint = "CreateCompatibleDC")]
        public static extern IntPtr CreateCompatibleDC(IntPtr hDC);

        [DllImport("gdi32.dll", EntryPoint = "DeleteDC")]
        public static extern bool DeleteDC(IntPtr hDC);

        [DllImport("gdi32.dll", EntryPoint = "DeleteObject")]
        public static extern bool DeleteObject(IntPtr hObject);

        [DllImport("gdi32.dll", EntryPoint = "SelectObject")]
        public static extern IntPtr SelectObject(IntPtr hDC, IntPtr hObject);

    }
}
