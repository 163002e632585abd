/*
 * Draws a black dash-dot polyline at the shape's Width, ignoring its Color, once at least two
 * points exist, on both the screen and memory graphics.
 */
namespace DorlaTo.Teach.Paint
{
    using System.Drawing.Drawing2D;
    using System.Drawing;

    public class Shape9:Shape
    {
        public override void DrawShape(Graphics g, Graphics memGrap)
        {
            if (_points.Count < 2)
                return;
            Pen pen = new Pen(System.Drawing.Color.Black, Width);
            pen.DashStyle = DashStyle.DashDot;
            // Dash, gap, dot, gap in units of pen width: with Width 2 that is 6, 2, 2 and 2
            // pixels.
            pen.DashPattern = new float[] { 3, 1, 1, 1 };
            pen.LineJoin = LineJoin.Round;
            pen.StartCap = LineCap.Round;
            pen.EndCap = LineCap.Round;
            pen.DashOffset = 5.2f;

            g.DrawLines(pen, _points.ToArray());
            memGrap.DrawLines(pen, _points.ToArray());
            pen.Dispose();
        }

        public override Shape Clone()
        {
            Shape9 shape = new Shape9();
            shape.Width = this.Width;
            shape.Color = this.Color;
            shape.IsDrawing = this.IsDrawing;
            shape.IsEraser = this.IsEraser;
            return shape;
        }
    }

}
