/*
 * Displays an image centred in a scrollable control, either scaled to fit the client area with its
 * aspect ratio kept, or at a fixed percentage zoom. ZoomFactor picks the scale, and ImageBounds
 * turns it into the on-screen rectangle. UpdateScroll gives the same scaled size to
 * AutoScrollMinSize, so scroll bars appear only when a zoomed image is larger than the client. The
 * Image, SizeToFit and Zoom setters and every resize recompute scrolling. Painting clears the
 * control, optionally fills a checkerboard behind the image or the whole client, draws the image
 * and then the border.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace DorlaTo.Common.Controls.ImageViewer
{
    /// <summary>
    /// 透明格子背景的显示方式
    /// </summary>
    public enum ImageBoxGridDisplayMode
    {
        /// <summary>
        /// No checkerboard is drawn.
        /// </summary>
        None,
        /// <summary>
        /// The checkerboard fills the whole client area.
        /// </summary>
        Client,
        /// <summary>
        /// The checkerboard fills only the image rectangle.
        /// </summary>
        Image
    }

    /// <summary>
    /// 图片查看控件：SizeToFit=true 时按比例缩放到控件大小，否则按 Zoom(百分比)显示，超出时出现滚动条。
    /// 图片总是居中。
    /// </summary>
    public class ImageBox : ScrollableControl
    {
        private Image _image;
        private bool _sizeToFit;
        private int _zoom = 100;
        private BorderStyle _borderStyle = BorderStyle.FixedSingle;

        public ImageBox()
        {
            // Double-buffered user painting avoids flicker. ResizeRedraw repaints on every resize,
            // which fit mode needs because its scale follows the client size.
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.OptimizedDoubleBuffer
                | ControlStyles.ResizeRedraw, true);
            BackColor = Color.White;
        }

        [DefaultValue(null)]
        public Image Image
        {
            get { return _image; }
            set { _image = value; UpdateScroll(); Invalidate(); }
        }

        [DefaultValue(false)]
        public bool SizeToFit
        {
            get { return _sizeToFit; }
            set { _sizeToFit = value; UpdateScroll(); Invalidate(); }
        }

        /// <summary>缩放百分比(1..3500)</summary>
        [DefaultValue(100)]
        public int Zoom
        {
            get { return _zoom; }
            // Out-of-range values are clamped rather than rejected: 0 becomes 1 and 5000 becomes
            // 3500.
            set { _zoom = Math.Max(1, Math.Min(3500, value)); UpdateScroll(); Invalidate(); }
        }

        [DefaultValue(ImageBoxGridDisplayMode.None)]
        public ImageBoxGridDisplayMode GridDisplayMode { get; set; }

        [DefaultValue(BorderStyle.FixedSingle)]
        public BorderStyle BorderStyle
        {
            get { return _borderStyle; }
            set { _borderStyle = value; Invalidate(); }
        }

        /// <summary>按当前设置实际使用的缩放比例</summary>
        [Browsable(false)]
        public double ZoomFactor
        {
            get
            {
                if (_image == null) return 1d;
                if (_sizeToFit)
                {
                    if (_image.Width == 0 || _image.Height == 0) return 1d;
                    // The smaller of the two ratios makes the whole image fit. A 400x300 client
                    // and an 800x400 image give min(0.5, 0.75) = 0.5.
                    return Math.Min((double)ClientSize.Width / _image.Width, (double)ClientSize.Height / _image.Height);
                }
                return _zoom / 100d;
            }
        }

        /// <summary>图片在控件中显示的矩形(已考虑滚动位置)</summary>
        [Browsable(false)]
        public Rectangle ImageBounds
        {
            get
            {
                if (_image == null) return Rectangle.Empty;
                double f = ZoomFactor;
                int w = (int)(_image.Width * f), h = (int)(_image.Height * f);
                // The image is centred when it is narrower than the client; otherwise it starts at
                // the scroll offset, which is zero or negative. In the 0.5 example the image is
                // 400x200, so x becomes AutoScrollPosition.X (0, because scrolling is off in fit
                // mode) and y is (300 - 200) / 2 = 50.
                int x = w < ClientSize.Width ? (ClientSize.Width - w) / 2 : AutoScrollPosition.X;
                int y = h < ClientSize.Height ? (ClientSize.Height - h) / 2 : AutoScrollPosition.Y;
                return new Rectangle(x, y, w, h);
            }
        }

        private void UpdateScroll()
        {
            if (_image == null || _sizeToFit)
            {
                // In fit mode the image never exceeds the client, so scrolling is switched off and
                // the minimum size is cleared.
                AutoScroll = false;
                AutoScrollMinSize = Size.Empty;
                return;
            }
            AutoScroll = true;
            AutoScrollMinSize = new Size((int)(_image.Width * ZoomFactor), (int)(_image.Height * ZoomFactor));
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            UpdateScroll();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            g.Clear(BackColor);
            if (_image != null)
            {
                Rectangle r = ImageBounds;
                if (GridDisplayMode != ImageBoxGridDisplayMode.None)
                {
                    Rectangle grid = GridDisplayMode == ImageBoxGridDisplayMode.Client ? ClientRectangle : r;
                    using (HatchBrush hb = new HatchBrush(HatchStyle.LargeCheckerBoard, Color.Gainsboro, Color.White))
                        g.FillRectangle(hb, grid);
                }
                g.InterpolationMode = InterpolationMode.HighQualityBicubic;
                // The image is drawn after the checkerboard, so the pattern shows only through
                // transparent pixels.
                g.DrawImage(_image, r);
            }
            if (_borderStyle != BorderStyle.None)
                ControlPaint.DrawBorder(g, ClientRectangle, Color.Gray, _borderStyle == BorderStyle.Fixed3D ? ButtonBorderStyle.Inset : ButtonBorderStyle.Solid);
        }

        protected override void OnScroll(ScrollEventArgs se)
        {
            base.OnScroll(se);
            // The whole control is repainted because ImageBounds depends on AutoScrollPosition.
            Invalidate();
        }
    }
}
