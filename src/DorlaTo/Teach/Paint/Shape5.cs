/*
 * Draws a two-tone line that ignores the shape's Color: a black pass at full Width, with a 3-pixel
 * pass in a fixed HTML colour along its centre. It needs at least two recorded points. Until
 * neededDrawpcount points exist it draws them directly, and from then on it draws the neededDrawp
 * array.
 */
namespace DorlaTo.Teach.Paint
{
    using System.Drawing;
    using System.Linq;
    using System;

    public class Shape5: Shape
    {

        public override void DrawShape(Graphics g, Graphics memGrap)
        {
            if (_points.Count < neededDrawpcount)
            {
                if (_points.Count < 2)
                {
                    return;
                }

                Pen pen = new Pen(System.Drawing.Color.Black, Width);
                g.DrawLines(pen, _points.ToArray());
                memGrap.DrawLines(pen, _points.ToArray());

                // Drawn after the black pass so it stays visible; with Width 9 the black shows as
                // a 3-pixel edge on each side.
                pen = new Pen(ColorTranslator.FromHtml("#636161"), 3);
                g.DrawLines(pen, _points.ToArray());
                memGrap.DrawLines(pen, _points.ToArray());
                pen.Dispose();
            }
            else
            {
                Point[] nP = neededDrawp;

                Pen pen = new Pen(System.Drawing.Color.Black, Width);
                g.DrawLines(pen, nP);
                memGrap.DrawLines(pen, nP);

                pen = new Pen(ColorTranslator.FromHtml("#636161"), 3);
                g.DrawLines(pen, nP);
                memGrap.DrawLines(pen, nP);
                pen.Dispose();
            }

        }

        public override Shape Clone()
        {
            Shape5 shape = new Shape5();
            shape.Width = this.Width;
            shape.Color = this.Color;
            shape.IsDrawing = this.IsDrawing;
            shape.IsEraser = this.IsEraser;
            return shape;
        }
    }
}
