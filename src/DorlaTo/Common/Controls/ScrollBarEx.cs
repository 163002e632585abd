/*
 * Draws its own scroll bar, horizontal or vertical, as a bordered track with a proportional thumb.
 * Value and pixels map both ways: ThumbRectangle turns Value into a thumb offset, and
 * ValueFromPosition turns a dragged offset back into a value. Mouse input (thumb drag, track
 * clicks and the wheel) goes through ChangeValue, which clamps, repaints and raises Scroll.
 * Setting Value from code repaints but raises nothing. The Minimum and Maximum setters move the
 * other bound and Value along with them, so Minimum <= Value <= Maximum holds.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DorlaTo.Common.Controls
{
    /// <summary>
    /// 滚动条方向
    /// </summary>
    public enum ScrollBarOrientation
    {
        Horizontal = 0,
        Vertical = 1
    }

    /// <summary>
    /// 自绘滚动条：Value 可取 Minimum..Maximum(含 Maximum)。拖动滑块、点轨道(LargeChange)或滚轮(SmallChange)
    /// 改变 Value 时引发 Scroll；代码设置 Value 只重绘，不引发 Scroll。
    /// </summary>
    [DefaultEvent("Scroll")]
    public class ScrollBarEx : Control
    {
        private int _minimum = 0;
        private int _maximum = 100;
        private int _value = 0;
        private int _smallChange = 1;
        private int _largeChange = 10;
        private ScrollBarOrientation _orientation = ScrollBarOrientation.Vertical;
        private Color _borderColor = Color.FromArgb(93, 140, 201);
        private Color _thumbColor = Color.FromArgb(160, 160, 160);
        /// <summary>
        /// These last from a mouse press on the thumb until release. The offset is where inside the
        /// thumb it was grabbed, so the thumb does not jump to the cursor.
        /// </summary>
        private bool _dragging;
        private int _dragOffset;

        public event ScrollEventHandler Scroll;

        public ScrollBarEx()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.OptimizedDoubleBuffer
                | ControlStyles.ResizeRedraw | ControlStyles.Selectable, true);
            Width = 19;
            Height = 200;
        }

        [DefaultValue(ScrollBarOrientation.Vertical)]
        public ScrollBarOrientation Orientation
        {
            get { return _orientation; }
            set { _orientation = value; Invalidate(); }
        }

        public Color BorderColor { get { return _borderColor; } set { _borderColor = value; Invalidate(); } }

        public Color ThumbColor { get { return _thumbColor; } set { _thumbColor = value; Invalidate(); } }

        [DefaultValue(0)]
        public int Minimum
        {
            get { return _minimum; }
            set
            {
                _minimum = value;
                // Raising Minimum pushes Maximum and Value up with it, so the bounds never cross.
                if (_maximum < value) _maximum = value;
                if (_value < value) _value = value;
                Invalidate();
            }
        }

        [DefaultValue(100)]
        public int Maximum
        {
            get { return _maximum; }
            set
            {
                _maximum = value;
                if (_minimum > value) _minimum = value;
                // Lowering Maximum pulls Minimum and Value down to it.
                if (_value > value) _value = value;
                Invalidate();
            }
        }

        [DefaultValue(0)]
        public int Value
        {
            get { return _value; }
            set
            {
                // Unlike ChangeValue, this setter does not clamp: an out-of-range value throws.
                if (value < _minimum || value > _maximum)
                    throw new ArgumentOutOfRangeException("Value", string.Format("Value {0} is outside {1}..{2}", value, _minimum, _maximum));
                _value = value;
                Invalidate();
            }
        }

        [DefaultValue(1)]
        public int SmallChange { get { return _smallChange; } set { _smallChange = Math.Max(1, value); } }

        [DefaultValue(10)]
        public int LargeChange { get { return _largeChange; } set { _largeChange = Math.Max(1, value); Invalidate(); } }

        private bool Horizontal { get { return _orientation == ScrollBarOrientation.Horizontal; } }
        private int TrackLength { get { return Horizontal ? Width : Height; } }

        private int ThumbLength
        {
            get
            {
                int range = _maximum - _minimum + 1;
                // The thumb's share of the track is LargeChange over (range plus LargeChange), and
                // long avoids overflow. The result is then raised to at least twice the bar's
                // thickness, capped at the track length. Example: vertical, height 200, width 19,
                // range 0..100, LargeChange 10 gives range 101 and len = 2000 / 111 = 18, which is
                // raised to 38 pixels.
                int len = (int)((long)TrackLength * Math.Min(_largeChange, range) / Math.Max(1, range + _largeChange));
                return Math.Max(Math.Min(TrackLength, Horizontal ? Height * 2 : Width * 2), len);
            }
        }

        /// <summary>滑块在轨道中的矩形</summary>
        public Rectangle ThumbRectangle
        {
            get
            {
                int free = Math.Max(0, TrackLength - ThumbLength);
                int range = Math.Max(1, _maximum - _minimum);
                // The position is linear in the free track. With the 38-pixel thumb, free is 162,
                // and Value 50 gives 162 * 50 / 100 = 81. Equal bounds pin the thumb at 0.
                int pos = _maximum == _minimum ? 0 : (int)((long)free * (_value - _minimum) / range);
                return Horizontal ? new Rectangle(pos, 0, ThumbLength, Height) : new Rectangle(0, pos, Width, ThumbLength);
            }
        }

        private int ValueFromPosition(int pos)
        {
            int free = Math.Max(1, TrackLength - ThumbLength);
            // The offset is clamped to the free track and rounded back to a value, the inverse of
            // ThumbRectangle: 81 gives round(100 * 81 / 162) = 50. Max(1, ...) avoids division by
            // zero when the thumb fills the track.
            pos = Math.Max(0, Math.Min(free, pos));
            return _minimum + (int)Math.Round((double)(_maximum - _minimum) * pos / free);
        }

        /// <summary>
        /// 按用户操作改变 Value 并引发 Scroll
        /// </summary>
        protected void ChangeValue(int newValue, ScrollEventType type)
        {
            // Clamping here, unlike in the Value setter, lets track clicks and wheel steps stop at
            // the bounds instead of throwing. Scroll is raised even when the value did not change.
            newValue = Math.Max(_minimum, Math.Min(_maximum, newValue));
            int old = _value;
            _value = newValue;
            Invalidate();
            OnScroll(new ScrollEventArgs(type, old, newValue, Horizontal ? ScrollOrientation.HorizontalScroll : ScrollOrientation.VerticalScroll));
        }

        protected virtual void OnScroll(ScrollEventArgs e)
        {
            if (Scroll != null) Scroll(this, e);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (e.Button != MouseButtons.Left) return;
            Rectangle thumb = ThumbRectangle;
            int p = Horizontal ? e.X : e.Y;
            // A press on the thumb starts a drag and captures the mouse, so moves outside the
            // control are still tracked. A press before or after the thumb pages by LargeChange.
            if (thumb.Contains(e.Location))
            {
                _dragging = true;
                _dragOffset = p - (Horizontal ? thumb.X : thumb.Y);
                Capture = true;
            }
            else if (p < (Horizontal ? thumb.X : thumb.Y))
                ChangeValue(_value - _largeChange, ScrollEventType.LargeDecrement);
            else
                ChangeValue(_value + _largeChange, ScrollEventType.LargeIncrement);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (!_dragging) return;
            int v = ValueFromPosition((Horizontal ? e.X : e.Y) - _dragOffset);
            // ThumbTrack is raised only when the rounded value actually changes.
            if (v != _value) ChangeValue(v, ScrollEventType.ThumbTrack);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (_dragging)
            {
                _dragging = false;
                Capture = false;
                // Releasing a drag raises a final EndScroll with the unchanged value.
                ChangeValue(_value, ScrollEventType.EndScroll);
            }
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            // A positive Delta decreases Value by SmallChange; a negative one increases it.
            ChangeValue(_value + (e.Delta > 0 ? -_smallChange : _smallChange), e.Delta > 0 ? ScrollEventType.SmallDecrement : ScrollEventType.SmallIncrement);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            using (SolidBrush back = new SolidBrush(BackColor))
                g.FillRectangle(back, ClientRectangle);
            Rectangle thumb = ThumbRectangle;
            // The thumb is shrunk by 2 pixels on each side across the bar's thickness, leaving a
            // margin inside the border.
            thumb.Inflate(Horizontal ? 0 : -2, Horizontal ? -2 : 0);
            using (SolidBrush b = new SolidBrush(_thumbColor))
                g.FillRectangle(b, thumb);
            using (Pen p = new Pen(_borderColor))
                g.DrawRectangle(p, 0, 0, Width - 1, Height - 1);
        }
    }
}
