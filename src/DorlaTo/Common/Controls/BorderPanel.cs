/*
 * Draws a panel with a solid border of BorderWidth pixels in BorderColor on all four sides, then
 * repaints the inside with BackColor. The drawing runs from a Paint handler that the UseCustomDraw
 * setter hooks or unhooks; the constructor turns it on.
 */
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.CompilerServices;
using System.ComponentModel;

namespace DorlaTo.Common.Controls
{
    [DefaultProperty("Visible")]
    [DefaultEvent("Click")]
    [ToolboxItem(true)]
    public class BorderPanel : Panel
    {
        private bool _useCustomDraw;
        public bool UseCustomDraw
        {
            get { return _useCustomDraw; }
            set
            {
                _useCustomDraw = value;
                // Unhooking works because delegates built from the same method on the same
                // instance compare equal.
                if (value)
                    this.Paint += new PaintEventHandler(BorderPanel_Paint);
                else
                    this.Paint -= new PaintEventHandler(BorderPanel_Paint);
            }
        }

        public BorderPanel()
        {
            UseCustomDraw = true;
        }

        public Color BorderColor { get; set; }

        public int BorderWidth { get; set; }

        void BorderPanel_Paint(object sender, PaintEventArgs e)
        {
            var graph = e.Graphics;
            graph.SmoothingMode = SmoothingMode.AntiAlias;
            // The border goes along the client edges, and the background fill is inset by the same
            // width so it does not cover the border.
            DrawBorder(e.Graphics);
            DrawBackgound(e.Graphics, this.ClientRectangle);
        }

        protected virtual void DrawBorder(Graphics graphic)
        {
            // A width of zero or less draws no border; DrawBackgound skips its fill on the same
            // test.
            if (BorderWidth <= 0)
                return;
            ControlPaint.DrawBorder(graphic, this.ClientRectangle,
                BorderColor, this.BorderWidth, ButtonBorderStyle.Solid,
                BorderColor, this.BorderWidth, ButtonBorderStyle.Solid,
                BorderColor, this.BorderWidth, ButtonBorderStyle.Solid,
                BorderColor, this.BorderWidth, ButtonBorderStyle.Solid);

        }

        protected virtual void DrawBackgound(Graphics graphic,Rectangle clinetArae)
        {
            if (BorderWidth <= 0)
                return;
            var backgrouondRec = new Rectangle(clinetArae.X, clinetArae.Y, this.Width, this.Height);
            // For example, a 100 by 40 panel with BorderWidth 3 gives a fill of 94 by 34 starting
            // at (3, 3).
            backgrouondRec.Inflate(new Size(-BorderWidth, -BorderWidth));
            var brushe = new SolidBrush(this.BackColor);
            graphic.FillRectangle(brushe, backgrouondRec);
            brushe.Dispose();
        }
    }
}
