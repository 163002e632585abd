/*
 * Draws a vertical scroll bar made of a single slider image that moves between two margins of
 * _arrowHeight pixels. Its top pixel, _postY, maps to an integer Value from 0 to MaxValue. Setting
 * Value or MaxValue turns the value into pixels with ToPostation. Dragging moves pixels through
 * Slide, which turns them back into a value with ToValue. Scrolled is raised on each mouse
 * release, not during the drag.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DorlaTo.Common.Res;
using System.Drawing.Drawing2D;

namespace DorlaTo.Read.Controls.CustomeScrollBar
{
    public class CustomVScrollBar:UserControl
    {
        /// <summary>
        /// Always reported with ScrollEventType.SmallDecrement whatever the direction, so handlers
        /// should read NewValue.
        /// </summary>
        public event EventHandler<ScrollEventArgs> Scrolled = null;

        private int _maxvalue = 100;
        public int MaxValue
        {
            get { return _maxvalue; }
            set
            {
                _maxvalue = value;
                // Value is pulled down to the new maximum before the slider position is
                // recomputed.
                if (_postation > _maxvalue) _postation = _maxvalue;
                _postY = ToPostation();
                this.Refresh();
            }
        }
        private int _postation = 0;
        public int Value
        {
            get { return _postation; }
            set
            {
                // Stored as given, with no limit to 0..MaxValue, and it does not raise Scrolled.
                _postation = value;
                _postY = ToPostation();
                this.Invalidate();
            }
        }

        /// <summary>
        /// The margin in pixels above and below the track that the slider's top edge never enters.
        /// </summary>
        private int _arrowHeight = 8;
        /// <summary>
        /// True from a mouse-down on the slider until the next mouse-up. While it is true, mouse
        /// moves drag the slider.
        /// </summary>
        private bool _soliding = false;
        private int _lastY = 0;

        Image slider = ImageResource.read_frmChapter_VScrollSlider;

        /// <summary>
        /// The top pixel of the slider. It starts at _arrowHeight, which corresponds to Value 0.
        /// </summary>
        private int _postY = 0;
        public CustomVScrollBar() : base()
        {
            SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.Selectable | ControlStyles.SupportsTransparentBackColor | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            Image img = ImageResource.read_frmChapter_VScrollSlider;
            this.Width = 14;
            _postY = _arrowHeight;
        }

        /// <summary>
        /// Moves the slider by offset pixels and keeps it between _arrowHeight and Height -
        /// _arrowHeight - slider.Height. With Height 200, a slider 30 high and margin 8, the lower
        /// limit is 162, so moving from 160 by +5 is held at 162. If the slider already sits at a
        /// limit and is pushed further, the method returns without recomputing the value.
        /// </summary>
        private void Slide(int offset)
        {
            int listPos = _postY + offset;
            if (_postY + offset >= _arrowHeight && !(_postY + offset > Height - _arrowHeight - slider.Height))
            {
                _postY = listPos;
                Invalidate();
            }
            else if (listPos < _arrowHeight && !(_postY == _arrowHeight))
            {
                _postY = _arrowHeight;
                Invalidate();
            }
            else if (listPos < _arrowHeight && _postY == _arrowHeight)
            {
                return;
            }
            else if (listPos > Height - _arrowHeight - slider.Height && !(_postY == Height - _arrowHeight - slider.Height))
            {
                _postY = Height - _arrowHeight - slider.Height;
                Invalidate();
            }
            else if (listPos > Height - _arrowHeight - slider.Height && _postY == Height - _arrowHeight - slider.Height)
            {
                return;
            }
            // The value follows the new pixel position, but no event is raised until mouse-up.
            int tmp = ToValue();
            if (_postation != tmp) _postation = tmp;
        }


        private int ToValue()
        {
            // The usable travel is the height minus both margins and the slider. With Height 200
            // and slider 30 that is 154, so _postY 85 gives offset 77, ratio 0.5 and, with
            // MaxValue 100, a value of 50.
            int trackLength = Height - _arrowHeight * 2 - slider.Height;
            int offset = _postY - _arrowHeight;
            float ratio = (float)offset / (float)trackLength;
            float scaledValue = ratio * _maxvalue;

            // Rounds half up; for example 49.5 becomes 50 and 49.4 becomes 49.
            if (scaledValue - (int)scaledValue < 0.5f) scaledValue = (int)scaledValue;
            else
                scaledValue = (int)scaledValue + 1;
            return (int)scaledValue;
        }

        private int ToPostation()
        {
            // This is the inverse of ToValue. With Value 50, MaxValue 100 and travel 154, it gives
            // 77 pixels plus the 8-pixel margin, so the result is 85.
            int trackLength = Height - _arrowHeight * 2 - slider.Height;

            float position = (float)_postation;
            float maxValue = (float)_maxvalue;

            float ratio = position / maxValue;

            float pixels = 0;
            // With MaxValue 0 the ratio is not used, and the slider sits at the top margin.
            if (_maxvalue != 0)
                pixels = ratio * trackLength;

            int pos = 0;
            if (pixels - (int)pixels < 0.5) pos = (int)pixels;
            else
                pos = (int)pixels + 1;

            return pos + _arrowHeight;
        }

        private void OnScrolled()
        {
            if (Scrolled != null)
                Scrolled(this, new ScrollEventArgs(ScrollEventType.SmallDecrement, _postation));
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.None;

            Rectangle rect = this.ClientRectangle;

            int sliderX = (this.Width - slider.Width) / 2;
            int sliderY = _postY;

            System.Drawing.Drawing2D.GraphicsPath gPath = new System.Drawing.Drawing2D.GraphicsPath();
            gPath.AddLine(sliderX, sliderY, sliderX + slider.Width, sliderY);
            gPath.AddLine(sliderX + slider.Width, sliderY, sliderX + slider.Width, sliderY + slider.Height);
            gPath.AddLine(sliderX + slider.Width, sliderY + slider.Height, sliderX, sliderY + slider.Height);
            gPath.AddLine(sliderX, sliderY + slider.Height, sliderX, sliderY);

            gPath.CloseAllFigures();//闭合整个图形


            // Clips the control's window to the slider rectangle. Only the slider is drawn and
            // receives mouse input, and clicks elsewhere on the bar reach whatever lies beneath.
            // The region is rebuilt on each paint so it follows the slider.
            this.Region = new Region(gPath);

            Point point = new Point(sliderX, sliderY);

            e.Graphics.DrawImage(slider, point);

            base.OnPaint(e);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            int sliderX = (this.Width - slider.Width) / 2;
            // A drag starts only when the press falls inside the slider's rectangle, measured
            // horizontally from its centred left edge.
            if (e.X >= sliderX && e.X <= this.Width - sliderX)
                if (e.Y >= _postY && e.Y <= _postY + slider.Height)
                {
                    _soliding = true;
                    _lastY = e.Y;
                }
            base.OnMouseDown(e);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            if (_soliding)
            {
                // Passes the movement since the last event, then stores the current Y so the next
                // move is also relative.
                Slide(e.Y - _lastY);
                _lastY = e.Y;
            }
            base.OnMouseMove(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            _soliding = false;
            base.OnMouseUp(e);
            // Raised after each release, including one that ended no drag, carrying the current
            // Value.
            OnScrolled();
        }
    }
}
