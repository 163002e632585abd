/*
 * Draws a circle outline and its text itself, fills the circle when selected, and turns a click on
 * an unselected instance into Selected = true followed by SelectedEvent.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DorlaTo.Read.Controls.CustomRadioButton
{
    /// <summary>
    /// A round option with its text (DisplayTextString). A click selects it and raises
    /// SelectedEvent; options are not grouped, the owner clears the others.
    /// </summary>
    public class CustomRadioButton : UserControl
    {
        private bool _selected;
        private string _text = string.Empty;

        public event EventHandler SelectedEvent;

        public CustomRadioButton()
        {
            // UserPaint with double buffering means OnPaint draws the whole control;
            // SupportsTransparentBackColor allows a transparent BackColor.
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint | ControlStyles.SupportsTransparentBackColor, true);
            Size = new Size(100, 28);
            Cursor = Cursors.Hand;
        }

        public bool Selected
        {
            get { return _selected; }
            set { _selected = value; Invalidate(); }
        }

        public string DisplayTextString
        {
            get { return _text; }
            set { _text = value ?? string.Empty; Invalidate(); }
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            // A click on an option that is already selected raises nothing, so SelectedEvent fires
            // only on the change from unselected to selected.
            if (_selected) return;
            // Going through the property queues a repaint so the filled dot appears.
            Selected = true;
            if (SelectedEvent != null) SelectedEvent(this, EventArgs.Empty);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // The circle is 16 px across but shrinks on short controls: at Height 28 it is 16 px
            // at y 6, at Height 14 it is 10 px.
            int d = Math.Min(16, Height - 4);
            Rectangle r = new Rectangle(2, (Height - d) / 2, d, d);
            using (Pen pen = new Pen(ForeColor))
                e.Graphics.DrawEllipse(pen, r);
            if (_selected)
                using (Brush b = new SolidBrush(ForeColor))
                    e.Graphics.FillEllipse(b, Rectangle.Inflate(r, -4, -4));
            // The circle starts at x 2, so the text at d + 6 leaves a 4 px gap after it, centred
            // vertically by the font's height.
            TextRenderer.DrawText(e.Graphics, _text, Font, new Point(d + 6, (Height - Font.Height) / 2), ForeColor);
        }
    }
}
