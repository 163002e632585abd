/*
 * Draws a flat, borderless button entirely from images chosen by its state. The mouse overrides
 * keep a normal, over or down state in _eopr and repaint. CurrentImage combines that state with
 * Enabled and IsSelected to pick one image, and OnPaint stretches that image over the whole client
 * area. Text is drawn only when no image applies.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DorlaTo.Common.Controls.CustomButton
{
    /// <summary>
    /// 图片按钮：正常(NormalImage)、经过(HoverImage)、按下(PushedImage)、选中(SelectedImage)、禁用(DisabledImage)。
    /// IsSelected=true 时一直显示选中图片。
    /// </summary>
    public class ImageButton : Button
    {
        /// <summary>
        /// Only the mouse overrides change this pointer state; IsSelected and Enabled are held
        /// apart from it and take precedence in CurrentImage.
        /// </summary>
        private EnumOpr _eopr = EnumOpr.Normal;
        private bool _isSelected;
        private Image _normalImage, _hoverImage, _pushedImage, _selectedImage, _disabledImage;

        public ImageButton()
        {
            // UserPaint with AllPaintingInWmPaint hands all drawing to OnPaint. The transparent
            // back colour lets the parent show around images, and ResizeRedraw redraws the
            // stretched image whenever the size changes.
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.AllPaintingInWmPaint
                | ControlStyles.UserPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
            FlatStyle = FlatStyle.Flat;
            FlatAppearance.BorderSize = 0;
            BackColor = Color.Transparent;
        }

        public Image NormalImage { get { return _normalImage; } set { _normalImage = value; Invalidate(); } }
        public Image HoverImage { get { return _hoverImage; } set { _hoverImage = value; Invalidate(); } }
        public Image PushedImage { get { return _pushedImage; } set { _pushedImage = value; Invalidate(); } }
        public Image SelectedImage { get { return _selectedImage; } set { _selectedImage = value; Invalidate(); } }
        public Image DisabledImage { get { return _disabledImage; } set { _disabledImage = value; Invalidate(); } }

        [DefaultValue(false)]
        public bool IsSelected
        {
            get { return _isSelected; }
            set { _isSelected = value; Invalidate(); }
        }

        /// <summary>
        /// 模拟一次点击(不论是否可见)，引发 Click 事件
        /// </summary>
        public void PerformClicked()
        {
            // Calls OnClick directly, so Click is raised even when the button is disabled.
            OnClick(EventArgs.Empty);
        }

        /// <summary>当前应绘制的图片</summary>
        public Image CurrentImage
        {
            get
            {
                Image img = null;
                // The order is disabled, then selected, then pressed, then hover. A null image in
                // the chosen slot falls back to NormalImage, so a disabled button without a
                // DisabledImage still shows NormalImage.
                if (!Enabled)
                    img = _disabledImage;
                else if (_isSelected)
                    img = _selectedImage;
                else if (_eopr == EnumOpr.Down)
                    img = _pushedImage;
                else if (_eopr == EnumOpr.Over)
                    img = _hoverImage;
                return img ?? _normalImage;
            }
        }

        protected override void OnMouseEnter(EventArgs e) { base.OnMouseEnter(e); _eopr = EnumOpr.Over; Invalidate(); }
        protected override void OnMouseLeave(EventArgs e) { base.OnMouseLeave(e); _eopr = EnumOpr.Normal; Invalidate(); }
        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            // Only the left button shows the pressed image; other buttons leave the state as it
            // was.
            if (e.Button == MouseButtons.Left) { _eopr = EnumOpr.Down; Invalidate(); }
        }
        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            // Releasing outside the client area after a drag returns to the normal image rather
            // than the hover image.
            _eopr = ClientRectangle.Contains(e.Location) ? EnumOpr.Over : EnumOpr.Normal;
            Invalidate();
        }
        protected override void OnEnabledChanged(EventArgs e) { base.OnEnabledChanged(e); Invalidate(); }

        protected override void OnPaint(PaintEventArgs e)
        {
            // Paints the background, or the parent through a transparent BackColor, itself, since
            // base.OnPaint is not called.
            base.OnPaintBackground(e);
            Image img = CurrentImage;
            if (img != null)
                e.Graphics.DrawImage(img, ClientRectangle);
            else if (BackgroundImage != null)
                e.Graphics.DrawImage(BackgroundImage, ClientRectangle);
            // Text is drawn only without an image: designers leave the default name as text.
            if (img == null && !string.IsNullOrEmpty(Text))
                TextRenderer.DrawText(e.Graphics, Text, Font, ClientRectangle, ForeColor,
                    TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
        }
    }
}
