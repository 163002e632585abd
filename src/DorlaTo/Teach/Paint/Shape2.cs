/*
 * Draws the stroke as a band in the shape's colour with a 4-pixel red line down its middle. While
 * fewer than neededDrawpcount points are recorded it draws the raw points, returning when Points
 * holds fewer than two; after that it draws the neededDrawp array instead.
 */
namespace DorlaTo.Teach.Paint
{
    using System.Drawing;
    using System.Linq;
    using System;

    public class Shape2 : Shape
    {
        public override void DrawShape(Graphics g, Graphics memGrap)
        {
            if (_points.Count < neededDrawpcount)
            {
                if (Points.Count() < 2)
                    return;
                var pen = new Pen(Color, Width);
                g.DrawLines(pen, Points.ToArray());
                memGrap.DrawLines(pen, Points.ToArray());
                
                // This narrower pass lies on top of the first, so with Width 10 the shape's colour
                // shows as a 3-pixel edge on each side of the red core.
                pen = new Pen(Color.Red, 4);
                g.DrawLines(pen, Points.ToArray());
                memGrap.DrawLines(pen, Points.ToArray());
                pen.Dispose();
            }
            else
            {
                Point[] nP = neededDrawp;

                var pen = new Pen(Color, Width);
                g.DrawLines(pen, nP);
                memGrap.DrawLines(pen, nP);

                pen = new Pen(Color.Red, 4);
                g.DrawLines(pen, nP);
                memGrap.DrawLines(pen, nP);
                pen.Dispose();
            }

        }

        public override Shape Clone()
        {
            Shape2 shape = new Shape2();
            shape.Width = this.Width;
            shape.Color = this.Color;
            shape.IsDrawing = this.IsDrawing;
            shape.IsEraser = this.IsEraser;
            return shape;
        }
    }

}
