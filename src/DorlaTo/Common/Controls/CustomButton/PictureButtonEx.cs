/*
 * Adds centred text on top of a PictureButton. The PictureBox paints the background image and the
 * current state image first, then OnPaint draws Text over them, grey when disabled.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DorlaTo.Common.Controls.CustomButton
{
    /// <summary>
    /// PictureButton 的扩展：状态图片画在背景图(BackgroundImage)之上，并居中绘制文字。
    /// </summary>
    public class PictureButtonEx : PictureButton
    {
        public PictureButtonEx()
        {
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            // Repaints so that the new Text is drawn right away.
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs pe)
        {
            base.OnPaint(pe);
            if (!string.IsNullOrEmpty(Text))
                TextRenderer.DrawText(pe.Graphics, Text, Font, ClientRectangle, Enabled ? ForeColor : SystemColors.GrayText,
                    TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
        }
    }
}
