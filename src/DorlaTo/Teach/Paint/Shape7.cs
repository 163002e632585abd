/*
 * Draws a trail of filled circles, each Width across in the shape's Color, on both the screen and
 * memory graphics. A single recorded point gives one dot. With more points, each call starts again
 * at the first point and walks the list, and no dot is drawn at that first point. Render advances
 * _drawingPoint in equal integer steps toward each point that is 24 or more pixels away, dropping
 * a dot at each step.
 */
namespace DorlaTo.Teach.Paint
{
    using ResImage = DorlaTo.Common.Res.ImageResource;
    using System.Drawing;

    /// <summary>
    /// 点标记(实心圆)
    /// </summary>
    public class Shape7 : Shape
    {
        /// <summary>
        /// Position of the last dot; DrawShape resets it on every call and Render advances it.
        /// </summary>
        Point _drawingPoint;
        public override void DrawShape(Graphics g, Graphics memGrap)
        {
            //画点，用内切圆
            if (_points.Count == 0)
            {
                return;
            }

            SolidBrush redBrushLight = new SolidBrush(Color);

            _drawingPoint = _points[0];
            if (_points.Count == 1)
            {
                g.FillEllipse(redBrushLight, _drawingPoint.X, _drawingPoint.Y, Width, Width);
                memGrap.FillEllipse(redBrushLight, _drawingPoint.X, _drawingPoint.Y, Width, Width);
            }
            else
            {
                for (int i = 1; i < _points.Count; i++)
                {
                        double distance = GetDistance(_drawingPoint.X, _drawingPoint.Y, _points[i].X, _points[i].Y);

                        if (distance < 24)
                        {
                            continue;
                        }

                        Render(g, memGrap, redBrushLight, _points[i], distance);
                }
            }

            redBrushLight.Dispose();
        }

        private void Render(Graphics g, Graphics memGrap, SolidBrush redBrush, Point point, double distance)
        {
            // Dots end up about 24 pixels apart: a point 70 pixels away gives 70 / 24 = 2 steps,
            // each covering half the offset.
            int steps = (int)distance / 24;
            if (steps == 0)
            {
                steps = 1;
            }
            int dx = point.X - this._drawingPoint.X;
            int dy = point.Y - this._drawingPoint.Y;
            for (int i = 0; i < steps; i++)
            {
                _drawingPoint = new Point(_drawingPoint.X + dx / steps, _drawingPoint.Y + dy / steps);
                g.FillEllipse(redBrush, _drawingPoint.X, _drawingPoint.Y, Width, Width);
                memGrap.FillEllipse(redBrush, _drawingPoint.X, _drawingPoint.Y, Width, Width);
            }

        }

        public override Shape Clone()
        {
            Shape7 shape = new Shape7();
            shape.Width = this.Width;
            shape.Color = this.Color;
            shape.IsDrawing = this.IsDrawing;
            shape.IsEraser = this.IsEraser;
            return shape;
        }
    }
}
