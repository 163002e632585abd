/*
 * Provides two static helpers that each draw into a new Bitmap owned by the caller. KiResizeImage
 * scales a whole bitmap to a given size with bicubic interpolation, and KiCut copies a rectangle
 * trimmed to the source bounds. Both return null rather than throw when the work fails.
 */
using System.Drawing;
using System.Drawing.Imaging;
using DorlaTo.Common.Miscellaneous;

namespace DorlaTo.Bookshelf
{
    public class ImageHelper
    {
        public static Bitmap KiResizeImage(Bitmap bmp, int newW, int newH, int Mode)
        {
            try
            {
                // Any exception, such as a non-positive size or a null source, ends in a null
                // result.
                Bitmap b = new Bitmap(newW, newH);
                Graphics g = Graphics.FromImage(b);
                g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                g.DrawImage(bmp, new Rectangle(0, 0, newW, newH), new Rectangle(0, 0, bmp.Width, bmp.Height), GraphicsUnit.Pixel);
                g.Dispose();
                return b;
            }
            catch
            {
                return null;
            }
        }

        public static Bitmap KiCut(Bitmap b, int StartX, int StartY, int iWidth, int iHeight)
        {
            if (b == null)
            {
                return null;
            }
            int w = b.Width;
            int h = b.Height;

            // A start point at or past the right or bottom edge has nothing to copy, so null is
            // returned.
            if (StartX >= w || StartY >= h)
            {
                return null;
            }

            // Width and height are trimmed to fit inside the source: with width 100, StartX 80 and
            // iWidth 50, only 20 columns are copied.
            if (StartX + iWidth > w)
            {
                iWidth = w - StartX;
            }

            if (StartY + iHeight > h)
            {
                iHeight = h - StartY;
            }

            try
            {
                Bitmap bmpOut = new Bitmap(iWidth, iHeight);

                Graphics g = Graphics.FromImage(bmpOut);
                g.DrawImage(b, new Rectangle(0, 0, iWidth, iHeight), new Rectangle(StartX, StartY, iWidth, iHeight), GraphicsUnit.Pixel);
                g.Dispose();

                return bmpOut;
            }
            catch
            {
                return null;
            }
        }
    }
}
