/*
 * Draws a flat button entirely itself from per-state images and colours. Mouse events move the
 * state between Normal, Over and Down through SetState. SetState does nothing while HandleEvent is
 * false or Selected is true. Setting Selected, by code or through a click in Mode, puts the state
 * at Select directly and holds it until Selected is cleared. OnPaint reads the state through
 * CurrentImage, CurrentFontColor and its choice of back colour. Every property setter invalidates,
 * so a change shows at the next paint.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace DorlaTo.Common.Controls.CustomButton
{
    /// <summary>
    /// 图片按钮：按状态(正常/经过/按下/选中)绘制对应的图片、背景色和文字颜色。
    /// Mode=true 时点击后保持选中，直到 Selected=false。
    /// HandleEvent=false 时鼠标不改变按钮状态。
    /// IsDefault1=true 时按系统默认样式绘制。
    /// </summary>
    public class ButtonEx : Button
    {
        /// <summary>
        /// _eopr is the state that painting uses. _selected is kept apart so SetState can ignore
        /// mouse events while the button is selected.
        /// </summary>
        private EnumOpr _eopr = EnumOpr.Normal;
        private bool _selected;
        private Image _normalImage, _downImage, _hoverImage, _selectedImage;
        private Color _normalFontColor = Color.Black, _hoverFontColor = Color.Black, _downFontColor = Color.Black, _selectedFontColor = Color.Black;
        /// <summary>
        /// OnPaint skips a back colour whose alpha is 0, so by default only the parent background,
        /// the images and the text show.
        /// </summary>
        private Color _normalBackColor = Color.Transparent, _downBackColor = Color.Transparent;

        public ButtonEx()
        {
            // UserPaint with AllPaintingInWmPaint hands all drawing to OnPaint.
            // SupportsTransparentBackColor must be set before the BackColor = Transparent line
            // below, which WinForms otherwise rejects. OptimizedDoubleBuffer avoids flicker, and
            // ResizeRedraw repaints the button when its size changes.
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.AllPaintingInWmPaint
                | ControlStyles.UserPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
            // This sets the default value, because the DefaultValue(true) attribute only informs
            // the designer and does not set anything.
            HandleEvent = true;
            FlatStyle = FlatStyle.Flat;
            FlatAppearance.BorderSize = 0;
            BackColor = Color.Transparent;
        }

        /// <summary>选中模式：true-点击后一直选中</summary>
        public bool Mode { get; set; }

        /// <summary>是否响应鼠标状态</summary>
        [DefaultValue(true)]
        public bool HandleEvent { get; set; }

        /// <summary>是否按系统默认样式绘制</summary>
        public bool IsDefault1 { get; set; }

        /// <summary>提示文字</summary>
        public string tooltip { get; set; }

        public bool Selected
        {
            get { return _selected; }
            set
            {
                _selected = value;
                // Writes the state directly rather than through SetState, so it works even when
                // HandleEvent is false. After Selected = false the state is Normal even if the
                // mouse is over the button, until the next mouse event.
                _eopr = value ? EnumOpr.Select : EnumOpr.Normal;
                Invalidate();
            }
        }

        /// <summary>当前绘制状态</summary>
        [Browsable(false)]
        public EnumOpr State { get { return _eopr; } }

        public Image NormalImage { get { return _normalImage; } set { _normalImage = value; Invalidate(); } }
        public Image DownImage { get { return _downImage; } set { _downImage = value; Invalidate(); } }
        public Image HoverImage { get { return _hoverImage; } set { _hoverImage = value; Invalidate(); } }
        public Image SelectedImage { get { return _selectedImage; } set { _selectedImage = value; Invalidate(); } }

        public Color NormalFontColor { get { return _normalFontColor; } set { _normalFontColor = value; Invalidate(); } }
        public Color HoverFontColor { get { return _hoverFontColor; } set { _hoverFontColor = value; Invalidate(); } }
        public Color DownFontColor { get { return _downFontColor; } set { _downFontColor = value; Invalidate(); } }
        public Color SelectedFontColor { get { return _selectedFontColor; } set { _selectedFontColor = value; Invalidate(); } }
        public Color NormalBackColor { get { return _normalBackColor; } set { _normalBackColor = value; Invalidate(); } }
        public Color DownBackColor { get { return _downBackColor; } set { _downBackColor = value; Invalidate(); } }

        /// <summary>
        /// Gives the button the dialog button images (normal/hover/pushed) of the message dialogs.
        /// </summary>
        public void SetDefaultButtonImage()
        {
            NormalImage = DorlaTo.Common.Res.ImageResource.massageBigDlg_button_up;
            HoverImage = DorlaTo.Common.Res.ImageResource.massageBigDlg_button_over;
            DownImage = DorlaTo.Common.Res.ImageResource.massageBigDlg_button_down;
        }

        private void SetState(EnumOpr state)
        {
            // With HandleEvent false, only the Selected setter changes the look.
            if (!HandleEvent)
                return;
            // A selected button keeps its selected look until Selected is cleared.
            if (_selected && state != EnumOpr.Select)
                return;
            _eopr = state;
            Invalidate();
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            SetState(EnumOpr.Over);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            SetState(EnumOpr.Normal);
        }

        protected override void OnMouseDown(MouseEventArgs mevent)
        {
            base.OnMouseDown(mevent);
            // Only the left button shows the pushed look. A right or middle press leaves the state
            // unchanged.
            if (mevent.Button == MouseButtons.Left)
                SetState(EnumOpr.Down);
        }

        protected override void OnMouseUp(MouseEventArgs mevent)
        {
            base.OnMouseUp(mevent);
            // A release inside the button shows Over again, and a release after dragging outside
            // shows Normal.
            SetState(ClientRectangle.Contains(mevent.Location) ? EnumOpr.Over : EnumOpr.Normal);
        }

        protected override void OnClick(EventArgs e)
        {
            // Selected is set before base.OnClick, so Click handlers already see it as true. With
            // HandleEvent false, a click does not select the button even in Mode.
            if (Mode && HandleEvent)
                Selected = true;
            base.OnClick(e);
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);
            // Repainting switches the text between the state's colour and GrayText.
            Invalidate();
        }

        /// <summary>当前状态的图片，没有则用正常图片</summary>
        public Image CurrentImage
        {
            get
            {
                Image img = null;
                switch (_eopr)
                {
                    case EnumOpr.Over: img = _hoverImage; break;
                    case EnumOpr.Down: img = _downImage; break;
                    case EnumOpr.Select: img = _selectedImage; break;
                }
                // A state without its own image uses the normal image. For example, a button given
                // only NormalImage looks the same when hovered, pressed or selected.
                return img ?? _normalImage;
            }
        }

        /// <summary>当前状态的文字颜色</summary>
        public Color CurrentFontColor
        {
            get
            {
                switch (_eopr)
                {
                    case EnumOpr.Over: return _hoverFontColor;
                    case EnumOpr.Down: return _downFontColor;
                    case EnumOpr.Select: return _selectedFontColor;
                    default: return _normalFontColor;
                }
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            if (IsDefault1)
            {
                // With the system look, none of the state images or colours are used.
                base.OnPaint(e);
                return;
            }
            Graphics g = e.Graphics;
            g.SmoothingMode = SmoothingMode.HighQuality;
            // The parent's background shows through a transparent button.
            base.OnPaintBackground(e);
            // Down and Select share _downBackColor, while Over uses the normal back colour.
            Color back = (_eopr == EnumOpr.Down || _eopr == EnumOpr.Select) ? _downBackColor : _normalBackColor;
            if (back.A > 0)
                using (SolidBrush b = new SolidBrush(back))
                    g.FillRectangle(b, ClientRectangle);
            // Drawing order, back to front, is: back colour, BackgroundImage, state image, Image,
            // then text. The first two images are stretched over the whole client area.
            if (BackgroundImage != null)
                g.DrawImage(BackgroundImage, ClientRectangle);
            Image img = CurrentImage;
            if (img != null)
                g.DrawImage(img, ClientRectangle);
            if (Image != null)
            {
                // Image keeps its own size. MiddleLeft places it at Padding.Left, and any other
                // ImageAlign centres it. For example, an 80x30 button with a 16x16 image gives
                // (32, 7) when centred or (Padding.Left, 7) at the left.
                Rectangle r = new Rectangle(Point.Empty, Image.Size);
                if (ImageAlign == ContentAlignment.MiddleLeft)
                    r.Location = new Point(Padding.Left, (Height - r.Height) / 2);
                else
                    r.Location = new Point((Width - r.Width) / 2, (Height - r.Height) / 2);
                g.DrawImage(Image, r);
            }
            PaintText(g);
        }

        /// <summary>按当前状态的文字颜色画文字</summary>
        protected virtual void PaintText(Graphics g)
        {
            if (string.IsNullOrEmpty(Text)) return;
            // A disabled button draws its text in GrayText whatever its state.
            Color fore = Enabled ? CurrentFontColor : SystemColors.GrayText;
            TextFormatFlags flags = TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine;
            // Only MiddleLeft left-aligns the text. Every other TextAlign value centres it, and
            // text is always drawn on a single line.
            if (TextAlign == ContentAlignment.MiddleLeft) flags = TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine;
            TextRenderer.DrawText(g, Text, Font, ClientRectangle, fore, flags);
        }
    }
}
