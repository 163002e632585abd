/*
 * A borderless topmost palette built in code: a row of colour swatches above a row of width
 * buttons. A swatch click only records the colour; a width click builds the pen from the recorded
 * colour, the clicked width and the line kind, raises EventDrawClick and closes. When shown it
 * places itself over OwnerControl, and losing activation closes it without sending anything.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DorlaTo.Teach.Paint;
using DorlaTo.Teach.ToolBar.Event;

namespace DorlaTo.Teach.ToolBar.View
{
    /// <summary>
    /// The pen palette of the preview's drawing button: a colour and a width; the choice is
    /// sent as a pen (the line kind set by SetInitDrawparam) through EventDrawClick, and the
    /// palette closes.
    /// </summary>
    public class FrmLineSetting : Form
    {
        private static readonly Color[] Colors = { Color.Red, Color.Black, Color.Blue, Color.Green, Color.Orange, Color.White };
        private static readonly float[] Widths = { 3f, 5f, 8f };
        private Color _color = Colors[0];
        private string _linename = "free";

        public FrmLineSetting()
        {
            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.Manual;
            TopMost = true;
            BackColor = Color.FromArgb(69, 69, 69);
            // Width fits the swatches at a 30-pixel pitch plus margins: 6 * 30 + 8 = 188; height
            // 74 holds both rows.
            ClientSize = new Size(Colors.Length * 30 + 8, 74);
            for (int i = 0; i < Colors.Length; i++)
            {
                // Declared inside the loop so each click handler captures its own colour.
                Color c = Colors[i];
                var btn = new Button { BackColor = c, FlatStyle = FlatStyle.Flat, Bounds = new Rectangle(4 + i * 30, 4, 26, 26) };
                btn.Click += (s, e) => _color = c;
                Controls.Add(btn);
            }
            for (int i = 0; i < Widths.Length; i++)
            {
                float w = Widths[i];
                var btn = new Button { Text = w + "px", ForeColor = Color.White, FlatStyle = FlatStyle.Flat, Bounds = new Rectangle(4 + i * 60, 40, 56, 28) };
                btn.Click += (s, e) => Choose(w);
                Controls.Add(btn);
            }
            Deactivate += (s, e) => Close();
        }

        public event EventHandler<EventDrawArgs> EventDrawClick;

        /// <summary>
        /// The button the palette opens above.
        /// </summary>
        public Control OwnerControl { get; set; }

        public Control OwnerParent { get; set; }

        /// <summary>
        /// The line kind drawn with the pen ("free": freehand).
        /// </summary>
        public void SetInitDrawparam(string linename)
        {
            _linename = linename;
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            if (OwnerControl != null && OwnerControl.IsHandleCreated)
            {
                Point p = OwnerControl.PointToScreen(Point.Empty);
                // Centred on the owner and 4 pixels above it; e.g. a 40-wide owner and a 188-wide
                // palette give an x offset of (40 - 188) / 2 = -74.
                Location = new Point(p.X + (OwnerControl.Width - Width) / 2, p.Y - Height - 4);
            }
        }

        private void Choose(float width)
        {
            // Any line kind other than "free" gets Shape0.
            Shape shape = _linename == "free" ? (Shape)new Shape1() : new Shape0();
            shape.Color = _color;
            shape.Width = width;
            // No pen is sent when nothing subscribes, but the palette still closes.
            if (EventDrawClick != null)
            {
                EventDrawClick(this, new EventDrawArgs { Shape = shape, Draw = true });
            }
            Close();
        }
    }
}
