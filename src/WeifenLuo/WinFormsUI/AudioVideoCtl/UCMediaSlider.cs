/*
 * A slider control that draws a track, a filled progress part and a button. It maps mouse, wheel
 * and keyboard input to a value clamped to Minimum..Maximum. Every input path goes through
 * ScrollTo, which sets Value and raises Scrolled only when the value actually moved. Value itself
 * raises ValueChanged for any change, from code or from the user. TrackRectangle is the shared
 * geometry: ButtonRectangle, ValueFromPoint and OnPaint all derive positions from it, so the drawn
 * button and hit testing stay consistent.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace WeifenLuo.WinFormsUI.AudioVideoCtl
{
    /// <summary>
    /// 媒体滑块(播放进度、音量)：画轨道、已播放部分和按钮；拖动或点击轨道改变 Value 并引发 ValueChanged。
    /// </summary>
    [DefaultEvent("ValueChanged")]
    public class UCMediaSlider : UserControl
    {
        public enum AnimateSpeed { Fast = 1, Normal = 5, Slow = 20, Running = 50 }
        public enum ButtonType { Round, RoundedRectInline, RoundedRectOverlap, PointerDownLeft, PointerUpRight, Circle, PointerWithShadow, Hybrid, GlassInline, GlassOverlap }
        public enum FlyOutStyle { None, OnFocus, Persistant, Value }
        public enum TickMode { None, Standard, Composite, Precision, LargeStepped, Ends, BottomRight }
        public enum TrackType { Normal, Progress, Square, Tapered, Value, Waveform }

        public delegate void ValueChangedDelegate(object sender, EventArgs e);

        /// <summary>Value 改变(用户操作或代码设置)</summary>
        public event ValueChangedDelegate ValueChanged;
        /// <summary>用户拖动或点击改变了 Value</summary>
        public event EventHandler Scrolled;

        /// <summary>
        /// The defaults give a range of 0..10 starting at 0. The Minimum, Maximum and Value setters
        /// keep _minimum &lt;= _value &lt;= _maximum.
        /// </summary>
        private int _minimum = 0, _maximum = 10, _value = 0;
        private int _smallChange = 1, _largeChange = 2;
        private Orientation _orientation = Orientation.Horizontal;
        private Size _buttonSize = new Size(14, 14);
        private int _trackDepth = 6;
        /// <summary>
        /// _dragging is set from left-button down until mouse up, so moves in between keep
        /// scrolling. _hover tracks whether the pointer is over the control.
        /// </summary>
        private bool _dragging;
        private bool _hover;

        public UCMediaSlider()
        {
            // SupportsTransparentBackColor must be set before BackColor becomes Transparent on the
            // next line. Without it, WinForms rejects a transparent back colour. ResizeRedraw is
            // needed because every rectangle depends on the current size.
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.OptimizedDoubleBuffer
                | ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor, true);
            BackColor = Color.Transparent;
            ButtonColor = Color.White;
            ButtonBorderColor = Color.Gray;
            ButtonAccentColor = Color.DarkGray;
            ButtonCornerRadius = 4;
            TrackBorderColor = Color.Gray;
            TrackFillColor = Color.White;
            TrackProgressColor = Color.SteelBlue;
            TrackShadowColor = Color.DarkGray;
            TickColor = Color.DarkGray;
            TrackStyle = TrackType.Progress;
            AnimationSpeed = AnimateSpeed.Normal;
            Size = new Size(200, 20);
        }

        #region 外观属性
        public bool Animated { get; set; }
        public float AnimationSize { get; set; }
        public AnimateSpeed AnimationSpeed { get; set; }
        public Image BackGroundImage { get; set; }
        public Color ButtonAccentColor { get; set; }
        public Color ButtonBorderColor { get; set; }
        public Color ButtonColor { get; set; }
        public uint ButtonCornerRadius { get; set; }
        public ButtonType ButtonStyle { get; set; }
        public bool ShowButtonOnHover { get; set; }
        public FlyOutStyle SliderFlyOut { get; set; }
        public bool SmoothScrolling { get; set; }
        public Color TickColor { get; set; }
        public TickStyle TickStyle { get; set; }
        public TickMode TickType { get; set; }
        public Color TrackBorderColor { get; set; }
        public Color TrackFillColor { get; set; }
        public Color TrackProgressColor { get; set; }
        public bool TrackShadow { get; set; }
        public Color TrackShadowColor { get; set; }
        public TrackType TrackStyle { get; set; }

        public Size ButtonSize
        {
            get { return _buttonSize; }
            set { _buttonSize = value; Invalidate(); }
        }

        public int TrackDepth
        {
            get { return _trackDepth; }
            // The depth never drops below 1, so the track always has a drawable height.
            set { _trackDepth = Math.Max(1, value); Invalidate(); }
        }

        public Orientation Orientation
        {
            get { return _orientation; }
            set { _orientation = value; Invalidate(); }
        }
        #endregion

        #region 值
        public int Minimum
        {
            get { return _minimum; }
            set
            {
                // Raising Minimum drags the other bounds along. For example, with 0..10 and value
                // 3, setting Minimum to 5 gives 5..10 with value 5. If Minimum passes Maximum,
                // Maximum is set equal to it. The value moves through the Value setter, so
                // ValueChanged still fires.
                _minimum = value;
                if (_maximum < value) _maximum = value;
                if (_value < value) Value = value;
                Invalidate();
            }
        }

        public int Maximum
        {
            get { return _maximum; }
            set
            {
                // This mirrors Minimum. With 0..10 and value 8, setting Maximum to 5 gives value
                // 5. Setting it to -2 makes the range -2..-2.
                _maximum = value;
                if (_minimum > value) _minimum = value;
                if (_value > value) Value = value;
                Invalidate();
            }
        }

        /// <summary>当前值，限制在 Minimum..Maximum</summary>
        public int Value
        {
            get { return _value; }
            set
            {
                // The value is clamped first. In 0..10, setting 15 stores 10. Setting an equal
                // value returns early, so no repaint or event happens.
                int v = Math.Max(_minimum, Math.Min(_maximum, value));
                if (v == _value) return;
                _value = v;
                Invalidate();
                OnValueChanged(EventArgs.Empty);
            }
        }

        /// <summary>
        /// Both step sizes are kept at 1 or more, so keys and the wheel always move by at least one
        /// unit.
        /// </summary>
        public int SmallChange { get { return _smallChange; } set { _smallChange = Math.Max(1, value); } }
        public int LargeChange { get { return _largeChange; } set { _largeChange = Math.Max(1, value); } }

        protected virtual void OnValueChanged(EventArgs e)
        {
            if (ValueChanged != null) ValueChanged(this, e);
        }
        #endregion

        #region 布局
        private bool Horizontal { get { return _orientation == Orientation.Horizontal; } }

        /// <summary>轨道矩形</summary>
        public Rectangle TrackRectangle
        {
            get
            {
                // The track is inset by half the button on each end, so the button's centre can
                // reach both ends. For example, width 200 with a 14-pixel button gives half 7 and
                // a track at x 7, width 186. With height 20 and depth 6, y is 7. Math.Max keeps
                // the length at least 1, so ValueFromPoint never divides by zero.
                int half = (Horizontal ? _buttonSize.Width : _buttonSize.Height) / 2;
                return Horizontal
                    ? new Rectangle(half, (Height - _trackDepth) / 2, Math.Max(1, Width - half * 2), _trackDepth)
                    : new Rectangle((Width - _trackDepth) / 2, half, _trackDepth, Math.Max(1, Height - half * 2));
            }
        }

        private double Fraction
        {
            // An empty range gives 0 instead of dividing by zero. Value 5 in 0..10 gives 0.5.
            get { return _maximum == _minimum ? 0d : (double)(_value - _minimum) / (_maximum - _minimum); }
        }

        /// <summary>按钮矩形</summary>
        public Rectangle ButtonRectangle
        {
            get
            {
                Rectangle t = TrackRectangle;
                if (Horizontal)
                {
                    // The button is centred at the value's point on the track. With the track
                    // above and fraction 0.5, cx is 7 + 93 = 100, so the button spans x 93..107.
                    int cx = t.Left + (int)(t.Width * Fraction);
                    return new Rectangle(cx - _buttonSize.Width / 2, (Height - _buttonSize.Height) / 2, _buttonSize.Width, _buttonSize.Height);
                }
                // A vertical slider has its minimum at the bottom.
                int cy = t.Bottom - (int)(t.Height * Fraction);
                return new Rectangle((Width - _buttonSize.Width) / 2, cy - _buttonSize.Height / 2, _buttonSize.Width, _buttonSize.Height);
            }
        }

        /// <summary>控件中某点对应的值</summary>
        public int ValueFromPoint(Point p)
        {
            Rectangle t = TrackRectangle;
            // This inverts the ButtonRectangle mapping. With the track above, X 100 gives 93 / 186
            // = 0.5, which rounds to value 5. Points beyond either end clamp to 0 or 1, so clicks
            // outside the track select the ends.
            double f = Horizontal ? (double)(p.X - t.Left) / t.Width : (double)(t.Bottom - p.Y) / t.Height;
            f = Math.Max(0d, Math.Min(1d, f));
            return _minimum + (int)Math.Round(f * (_maximum - _minimum));
        }
        #endregion

        #region 鼠标
        private void ScrollTo(int value)
        {
            // ValueChanged fires inside the Value setter first. Scrolled follows only if the
            // clamped value differs from the old one, so a click at the current position raises
            // neither.
            int old = _value;
            Value = value;
            if (old != _value && Scrolled != null) Scrolled(this, EventArgs.Empty);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            // The value moves before the MouseDown subscribers run, so they read the new position.
            if (e.Button == MouseButtons.Left)
            {
                // A click jumps straight to the clicked value, and dragging continues from there.
                _dragging = true;
                ScrollTo(ValueFromPoint(e.Location));
            }
            base.OnMouseDown(e);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            if (_dragging) ScrollTo(ValueFromPoint(e.Location));
            base.OnMouseMove(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            // Only the left button starts a drag, but any button release ends one.
            _dragging = false;
            base.OnMouseUp(e);
        }

        /// <summary>
        /// Hover changes repaint so that ShowButtonOnHover can show or hide the button.
        /// </summary>
        protected override void OnMouseEnter(EventArgs e) { _hover = true; Invalidate(); base.OnMouseEnter(e); }
        protected override void OnMouseLeave(EventArgs e) { _hover = false; Invalidate(); base.OnMouseLeave(e); }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            // Each wheel message moves one SmallChange, whatever its Delta. A positive Delta
            // increases the value, while zero or negative decreases it.
            ScrollTo(_value + (e.Delta > 0 ? _smallChange : -_smallChange));
        }

        protected override bool IsInputKey(Keys keyData)
        {
            // Arrow keys normally move focus between controls. Claiming them here lets them reach
            // OnKeyDown.
            return keyData == Keys.Left || keyData == Keys.Right || keyData == Keys.Up || keyData == Keys.Down || base.IsInputKey(keyData);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            switch (e.KeyCode)
            {
                // Left and Down both decrease the value, which matches the vertical slider's
                // minimum at the bottom. Out-of-range targets are clamped by Value.
                case Keys.Left: case Keys.Down: ScrollTo(_value - _smallChange); break;
                case Keys.Right: case Keys.Up: ScrollTo(_value + _smallChange); break;
                case Keys.PageDown: ScrollTo(_value - _largeChange); break;
                case Keys.PageUp: ScrollTo(_value + _largeChange); break;
                case Keys.Home: ScrollTo(_minimum); break;
                case Keys.End: ScrollTo(_maximum); break;
            }
        }
        #endregion

        protected override void OnPaint(PaintEventArgs e)
        {
            // Layers are drawn in order: background image, shadow, track fill, progress part,
            // track border, then the button on top.
            base.OnPaint(e);
            Graphics g = e.Graphics;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            if (BackGroundImage != null)
                g.DrawImage(BackGroundImage, ClientRectangle);
            Rectangle t = TrackRectangle;
            if (TrackShadow)
                using (Pen sp = new Pen(TrackShadowColor))
                    g.DrawRectangle(sp, t.X + 1, t.Y + 1, t.Width - 1, t.Height - 1);
            using (SolidBrush fill = new SolidBrush(TrackFillColor))
                g.FillRectangle(fill, t);
            if (TrackStyle == TrackType.Progress || TrackStyle == TrackType.Value)
            {
                // The filled part covers Fraction of the track. Horizontally it grows from the
                // left edge; vertically it grows up from the bottom, like the button. With width
                // 186 and fraction 0.5, it is 93 pixels wide.
                Rectangle p = Horizontal
                    ? new Rectangle(t.X, t.Y, (int)(t.Width * Fraction), t.Height)
                    : new Rectangle(t.X, t.Bottom - (int)(t.Height * Fraction), t.Width, (int)(t.Height * Fraction));
                using (SolidBrush pb = new SolidBrush(TrackProgressColor))
                    g.FillRectangle(pb, p);
            }
            using (Pen tb = new Pen(TrackBorderColor))
                g.DrawRectangle(tb, t.X, t.Y, t.Width - 1, t.Height - 1);

            // When ShowButtonOnHover is set, the button is drawn only while hovered or dragging.
            if (ShowButtonOnHover && !_hover && !_dragging) return;
            Rectangle b = ButtonRectangle;
            // The rectangle shrinks by one pixel so the button's outline stays within its size.
            b.Width -= 1; b.Height -= 1;
            using (SolidBrush bb = new SolidBrush(ButtonColor))
            using (Pen bp = new Pen(ButtonBorderColor))
            {
                // Circle and Round draw an ellipse. Every other ButtonType draws a plain
                // rectangle.
                if (ButtonStyle == ButtonType.Circle || ButtonStyle == ButtonType.Round)
                {
                    g.FillEllipse(bb, b);
                    g.DrawEllipse(bp, b);
                }
                else
                {
                    g.FillRectangle(bb, b);
                    g.DrawRectangle(bp, b);
                }
            }
        }
    }
}
