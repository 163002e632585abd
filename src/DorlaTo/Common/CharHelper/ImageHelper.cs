using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace DorlaTo.Common.CharHelper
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

        /// <summary>
        /// A width x height picture filled with backColor, with img laid out on it as a control's
        /// BackgroundImageLayout would: None at the top left, Tile repeated, Center in the middle,
        /// Stretch over the whole, Zoom as large as fits keeping its proportions.
        /// </summary>
        public static Image GenrateLayoutImage(this Image img, int width, int height, Color backColor, ImageLayout layout)
        {
            var bitmap = new Bitmap(Math.Max(1, width), Math.Max(1, height));
            using (Graphics g = Graphics.FromImage(bitmap))
            {
                g.Clear(backColor);
                if (img == null) return bitmap;
                var bounds = new Rectangle(0, 0, bitmap.Width, bitmap.Height);
                switch (layout)
                {
                    case ImageLayout.Tile:
                        using (var brush = new TextureBrush(img, WrapMode.Tile))
                            g.FillRectangle(brush, bounds);
                        break;
                    case ImageLayout.Center:
                        g.DrawImage(img, (bounds.Width - img.Width) / 2, (bounds.Height - img.Height) / 2, img.Width, img.Height);
                        break;
                    case ImageLayout.Stretch:
                        g.DrawImage(img, bounds);
                        break;
                    case ImageLayout.Zoom:
                        float scale = Math.Min((float)bounds.Width / img.Width, (float)bounds.Height / img.Height);
                        int w = (int)(img.Width * scale), h = (int)(img.Height * scale);
                        g.DrawImage(img, (bounds.Width - w) / 2, (bounds.Height - h) / 2, w, h);
                        break;
                    default:
                        g.DrawImage(img, 0, 0, img.Width, img.Height);
                        break;
                }
            }
            return bitmap;
        }
    }
}
