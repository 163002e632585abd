/*
 * Makes a picture box look see-through. During the background step the parent paints itself, and
 * then every visible sibling that lies behind this box and overlaps it is copied in. The image is
 * drawn on top afterwards, stretched to fill the box.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DorlaTo.CustomControl.Controls.CustomPanle
{
    /// <summary>
    /// 透明背景的图片框：先画父控件在其下方的内容(包括兄弟控件)，再画图片。
    /// </summary>
    public class TransparentPictureBox : PictureBox
    {
        public TransparentPictureBox()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.OptimizedDoubleBuffer, true);
            BackColor = Color.Transparent;
            SizeMode = PictureBoxSizeMode.StretchImage;
        }

        /// <summary>
        /// 重绘自己和父控件被遮住的区域(父控件内容改变后调用)
        /// </summary>
        public void RePaint()
        {
            if (Parent != null)
                Parent.Invalidate(Bounds, true);
            Invalidate();
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            base.OnPaintBackground(e);
            if (Parent == null || BackColor != Color.Transparent) return;
            // Sibling controls that lie beneath this one are drawn as part of the background.
            int index = Parent.Controls.GetChildIndex(this);
            // A higher child index lies further back, so siblings are drawn from the back forward
            // and nearer ones cover farther ones.
            for (int i = Parent.Controls.Count - 1; i > index; i--)
            {
                Control c = Parent.Controls[i];
                // Zero-sized siblings are skipped because a Bitmap cannot be zero pixels wide or
                // high.
                if (!c.Visible || !c.Bounds.IntersectsWith(Bounds) || c.Width <= 0 || c.Height <= 0) continue;
                using (Bitmap bmp = new Bitmap(c.Width, c.Height))
                {
                    c.DrawToBitmap(bmp, new Rectangle(0, 0, c.Width, c.Height));
                    // The sibling is drawn at its offset in this box's coordinates. A sibling at
                    // (10, 20) under a box at (30, 30) is drawn at (-20, -10), so only the
                    // overlapping part shows.
                    e.Graphics.DrawImage(bmp, c.Left - Left, c.Top - Top);
                }
            }
        }
    }
}
