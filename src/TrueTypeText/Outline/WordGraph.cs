using System.Drawing;
using System.Drawing.Drawing2D;
using System.Text;
using TrueTypeText.Outline.Data;

namespace TrueTypeText.Outline
{
    /// <summary>
    /// Outline metrics of one glyph of a font, the glyph given by its GB2312 code.
    /// </summary>
    public static class WordGraph
    {
        /// <summary>
        /// X and Y are the top left of the glyph's ink at the drawing origin, Width its advance.
        /// The graphics argument is not needed and may be null.
        /// </summary>
        public static DOutline GetOutline(Graphics g, uint coding, Font font)
        {
            string text = FromGB2312(coding);
            DOutline outline = new DOutline();
            using (GraphicsPath path = new GraphicsPath())
            {
                path.AddString(text, font.FontFamily, (int)font.Style, font.Size, new Point(0, 0), StringFormat.GenericDefault);
                RectangleF bounds = path.GetBounds();
                outline.X = (int)bounds.X;
                outline.Y = (int)bounds.Y;
                outline.Height = bounds.Height;
            }
            using (Bitmap bmp = new Bitmap(1, 1))
            using (Graphics mg = Graphics.FromImage(bmp))
            {
                mg.PageUnit = GraphicsUnit.Pixel;
                outline.Width = mg.MeasureString(text, font, PointF.Empty, StringFormat.GenericTypographic).Width;
            }
            return outline;
        }

        private static string FromGB2312(uint coding)
        {
            byte[] bytes = coding > 0xFF ? new[] { (byte)(coding >> 8), (byte)(coding & 0xFF) } : new[] { (byte)coding };
            return Encoding.GetEncoding("GB2312").GetString(bytes);
        }
    }
}
