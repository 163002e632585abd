/*
 * Takes bitmaps of the primary screen in three ways. The first uses the physical bounds from
 * Windows Forms, the second uses WPF's screen size, and the third scales a DPI-corrected size back
 * up by LogPixels/96. Each copies from the screen's top-left corner into a new 32-bit ARGB bitmap
 * that the caller owns.
 */
using DrawTool.BaseClass;
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Windows;

namespace DrawTool.BLL
{
    public class ScreenOperate
    {
        /// <summary>
        /// 获取屏幕快照
        /// </summary>
        /// <returns></returns>
        public Bitmap GetScreenSnapshot()
        {
            var screem = System.Windows.Forms.Screen.PrimaryScreen;
            Rectangle rect = screem.Bounds;
            Bitmap bitmap = new Bitmap(rect.Width, rect.Height, PixelFormat.Format32bppArgb);
            using (Graphics graphics = Graphics.FromImage(bitmap))
            {
                graphics.CopyFromScreen(rect.X, rect.Y,
                    0, 0, rect.Size, CopyPixelOperation.SourceCopy);
            }
            return bitmap;
        }

        public Bitmap GetScreenSnapshotWPF()
        {
            // WPF reports these sizes in device-independent units, and they are rounded to whole
            // pixels, for example 1365.33 gives 1365.
            double w = System.Windows.SystemParameters.PrimaryScreenWidth;
            double h = System.Windows.SystemParameters.PrimaryScreenHeight;

            int intWidth = (int)Math.Round(w);
            int intHeight = (int)Math.Round(h);
            System.Drawing.Size size = new System.Drawing.Size(intWidth, intHeight);
            Bitmap bitmap = new Bitmap(intWidth, intHeight, PixelFormat.Format32bppArgb);

            using (Graphics graphics = Graphics.FromImage(bitmap))
            {
                graphics.CopyFromScreen(0, 0, 0, 0,
                    size, CopyPixelOperation.SourceCopy);
            }
            return bitmap;
        }

       
        /// <summary>
        /// 获取修正后的当前屏幕截图
        /// </summary>
        /// <returns></returns>
        public Bitmap GetReviseScreenSnapshot()
        {
            float Pixels = GlobalInfos.getLogPiex();
            // Rate is LogPixels over 96, for example 120 gives 1.25.
            float Rate = Pixels / ((float)96.0);

            //在win7及win10环境 基于Rate 转化
            System.Drawing.Size screenSize = new GlobalInfos().getReviseScreenSize();
            // The bitmap is enlarged by Rate and the same enlarged region is copied from the screen.
            int width = (int)(screenSize.Width * Rate);
            // With LogPixels 120 and physical bounds of 1536x864, getReviseScreenSize gives
            // 1228x691 and the capture size here is 1535x863, because truncation happens at both
            // steps.
            int height = (int)(screenSize.Height * Rate);
            Bitmap bitmap = new Bitmap(width, height, PixelFormat.Format32bppArgb);
            // The bitmap's DPI metadata is set to the same LogPixels value used for the scaling.
            bitmap.SetResolution(Pixels, Pixels);
            using (Graphics graphics = Graphics.FromImage(bitmap))
            {
                graphics.CopyFromScreen(0, 0, 0, 0, new System.Drawing.Size(width, height), CopyPixelOperation.SourceCopy);
            }
            return bitmap;
        }
    }
}
