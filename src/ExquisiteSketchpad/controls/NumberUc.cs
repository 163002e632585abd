/*
 * A small transparent page-number tile that paints three layers in order: an optional background
 * image stretched over its area, a silver one-pixel border, and the page text centered in dim
 * gray. Setting either property repaints it.
 */
using System.Drawing;
using System.Windows.Forms;

namespace ExquisiteSketchpad.controls
{
    /// <summary>
    /// 分页页码
    /// </summary>
    public class NumberUc : Control
    {
        private Image _thumbnail;
        private string _thumbnailText = string.Empty;

        public NumberUc()
        {
            // User painting with optimized double buffering keeps the repaint on every property
            // change from flickering. SupportsTransparentBackColor must be on, or setting
            // BackColor to Transparent in the next line would throw.
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.SupportsTransparentBackColor, true);
            BackColor = Color.Transparent;
            Size = new Size(28, 28);
            Cursor = Cursors.Hand;
        }

        /// <summary>页码背景图</summary>
        public Image thumbnail
        {
            get { return _thumbnail; }
            set { _thumbnail = value; Invalidate(); }
        }

        /// <summary>页码</summary>
        public string ThumbnailText
        {
            get { return _thumbnailText; }
            set { _thumbnailText = value; Invalidate(); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (_thumbnail != null)
                e.Graphics.DrawImage(_thumbnail, ClientRectangle);
            // Width - 1 and Height - 1 keep the right and bottom edges inside the client area: a
            // 28 by 28 tile gets its border drawn from 0 to 27.
            e.Graphics.DrawRectangle(Pens.Silver, 0, 0, Width - 1, Height - 1);
            TextRenderer.DrawText(e.Graphics, _thumbnailText, Font, ClientRectangle, Color.DimGray,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
        }
    }
}
