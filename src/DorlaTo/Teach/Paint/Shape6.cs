/*
 * Stamps a trail of 20-by-20 star images along the recorded points, on both the screen and memory
 * graphics. _drawingPoint marks the last stamp. Every call resets it to the first point and
 * replays the whole list, and Render both reads and advances it, so the stamps depend on the
 * points being visited in order.
 */
namespace DorlaTo.Teach.Paint
{
    using System.Drawing;
    using ResImage = DorlaTo.Common.Res.ImageResource;

    /// <summary>
    /// 五角星标记
    /// </summary>
    public class Shape6:Shape
    {
        /// <summary>
        /// Shared by every instance and loaded once from the image resources.
        /// </summary>
        static Bitmap _starImage = ResImage.teach_toolbar_star_24;
        Point _drawingPoint;

        public override void DrawShape(Graphics g, Graphics memGrap)
        {
            //画五角星．
            if (_points.Count == 0)
            {
                return;
            }

            _drawingPoint = _points[0];
            if (_points.Count == 1)
            {
                Point p = _points[0];
                g.DrawImage(_starImage, p.X, p.Y, 20, 20);
                memGrap.DrawImage(ResImage.teach_toolbar_star_24, p.X, p.Y, 20, 20);
                return;
            }

            for (int i = 1; i < _points.Count; i++)
            {
                double distance = GetDistance(_drawingPoint.X, _drawingPoint.Y, _points[i].X, _points[i].Y);

                // A point closer than 24 pixels to the last stamp is skipped without moving the
                // stamp, so slow movement builds up distance until a stamp fits.
                if (distance < 24)
                {
                    continue;
                }

                Render(g, memGrap, _points[i], distance);
            }

        }

        public override Shape Clone()
        {
            Shape6 shape = new Shape6();
            shape.Width = this.Width;
            shape.Color = this.Color;
            shape.IsDrawing = this.IsDrawing;
            shape.IsEraser = this.IsEraser;
            return shape;
        }

        private void Render(Graphics g, Graphics memGrap, Point point, double distance)
        {
            int steps = (int)distance / 24;
            // Callers pass only distances of 24 or more, so steps is at least 1 here.
            if (steps == 0)
            {
                steps = 1;
            }
            int dx = point.X - this._drawingPoint.X;
            int dy = point.Y - this._drawingPoint.Y;
            for (int i = 0; i < steps; i++)
            {
                // Each step adds an integer share of the offset: going from (0,0) to (50,0) takes
                // 2 steps of 25, and with dx 49 the steps are 24, ending at (48,0).
                _drawingPoint = new Point(_drawingPoint.X + dx / steps, _drawingPoint.Y + dy / steps);
                g.DrawImage(_starImage, _drawingPoint.X, _drawingPoint.Y, 20, 20);
                memGrap.DrawImage(_starImage, _drawingPoint.X, _drawingPoint.Y, 20, 20);
            }
        }
    }

}
