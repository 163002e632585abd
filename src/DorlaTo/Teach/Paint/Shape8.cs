/*
 * Draws the stroke as one round-capped dashed polyline in the shape's colour and Width, which
 * needs at least two points, and finishes with an arrow before the base finishing step.
 */
namespace DorlaTo.Teach.Paint
{
    using System.Drawing.Drawing2D;
    using System.Drawing;

    public class Shape8:Shape
    {
        public override void DrawShape(Graphics g, Graphics memGrap)
        {
            if (_points.Count < 2)
                return;
            Pen pen = new Pen(Color, Width);
            pen.DashStyle = DashStyle.DashDot;
            // Pattern lengths are multiples of the pen width, so Width 3 gives 12-pixel dashes and
            // 6-pixel gaps; the offset shifts where the pattern starts along the line.
            pen.DashPattern = new float[] { 4, 2, 4, 2 };
            pen.LineJoin = LineJoin.Round;
            pen.StartCap = LineCap.Round;
            pen.EndCap = LineCap.Round;
            pen.DashOffset = 15;

            g.DrawLines(pen, _points.ToArray());
            memGrap.DrawLines(pen, _points.ToArray());
            pen.Dispose();
        }

        public override void PaingEnd(Graphics g, Graphics memGrap)
        {
            this.DrawArrow(g, memGrap);
            base.PaingEnd(g, memGrap);


        }

        public override Shape Clone()
        {
            Shape8 shape = new Shape8();
            shape.Width = this.Width;
            shape.Color = this.Color;
            shape.IsDrawing = this.IsDrawing;
            shape.IsEraser = this.IsEraser;
            return shape;
        }
    }
}
