/*
 * Draws a ButtonEx's text left-aligned beside an optional icon. PaintText, which overrides the
 * base painting step, draws LefteImage scaled into LefteImageLocation and then draws the text in
 * the strip to its right. Both property setters repaint.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DorlaTo.Common.Controls.CustomButton
{
    /// <summary>
    /// 左侧带小图标的 ButtonEx：LefteImage 画在 LefteImageLocation 处，文字在图标右边。
    /// </summary>
    public class ButtonExLefteImage : ButtonEx
    {
        private Image _lefteImage;
        private Rectangle _lefteImageLocation = new Rectangle(6, 7, 16, 16);

        public Image LefteImage { get { return _lefteImage; } set { _lefteImage = value; Invalidate(); } }

        public Rectangle LefteImageLocation { get { return _lefteImageLocation; } set { _lefteImageLocation = value; Invalidate(); } }

        protected override void PaintText(Graphics g)
        {
            if (_lefteImage != null)
                g.DrawImage(_lefteImage, _lefteImageLocation);
            if (string.IsNullOrEmpty(Text)) return;
            // The text starts right of the icon instead of being centred.
            Rectangle r = new Rectangle(_lefteImageLocation.Right + 4, 0, Math.Max(0, Width - _lefteImageLocation.Right - 4), Height);
            TextRenderer.DrawText(g, Text, Font, r, Enabled ? CurrentFontColor : SystemColors.GrayText,
                TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine);
        }
    }
}
