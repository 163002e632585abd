/*
 * Draws a freehand stroke as straight segments between each pair of consecutive recorded points,
 * on both the on-screen graphics and the memory graphics. Round caps and joins hide the seams
 * between segments. Finishing a stroke adds an arrow before the base finishing step.
 */
namespace DorlaTo.Teach.Paint
{
    using System.Drawing.Drawing2D;
    using System.Drawing;

    public class Shape1:Shape
    {
        public override void DrawShape(Graphics g, Graphics memGrap)
        {
            if (_points.Count == 0)
            {
                return;
            }

            Pen pen = new Pen(Color, Width);
            pen.StartCap = LineCap.Round;
            pen.EndCap = LineCap.Round;
            pen.LineJoin = LineJoin.Round;

            // Starting at 1 pairs each point with the one before it, so a single recorded point
            // draws nothing.
            for (int i = 1; i < _points.Count; i++)
            {
                g.DrawLine(pen, _points[i - 1], _points[i]);
                memGrap.DrawLine(pen, _points[i - 1], _points[i]);
            }

            pen.Dispose();
        }

        public override void PaingEnd(Graphics g, Graphics memGrap)
        {
            this.DrawArrow(g, memGrap);
            base.PaingEnd(g, memGrap);
        }

        public override Shape Clone()
        {
            Shape1 shape = new Shape1();
            shape.Width = this.Width;
            shape.Color = this.Color;
            shape.IsDrawing = this.IsDrawing;
            shape.IsEraser = this.IsEraser;
            return shape;
        }
    }
}
