/*
 * Paints one filled dot in the shape's colour on both graphics: a Width-by-Width ellipse whose
 * bounding box has its top-left corner at the first recorded point, with every later point
 * ignored.
 */
namespace DorlaTo.Teach.Paint
{
    using System.Drawing.Drawing2D;
    using System.Drawing;

    public class Shape10:Shape
    {
        public override void DrawShape(Graphics g, Graphics memGrap)
        {
            if (_points.Count == 0)
            {
                return;
            }

            SolidBrush brush = new SolidBrush(this.Color);
            g.FillEllipse(brush, _points[0].X, _points[0].Y, Width, Width);
            memGrap.FillEllipse(brush, _points[0].X, _points[0].Y, Width, Width);
            brush.Dispose();

        }

        public override Shape Clone()
        {
            Shape10 shape = new Shape10();
            shape.Width = this.Width;
            shape.Color = this.Color;
            shape.IsDrawing = this.IsDrawing;
            shape.IsEraser = this.IsEraser;
            return shape;
        }
    }
}
