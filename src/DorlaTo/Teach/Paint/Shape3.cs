/*
 * Draws the stroke as three nested lines in fixed HTML colours, ignoring the shape's Color: a
 * full-Width pass, then a Width minus 4 pass, then a 4-pixel core, each drawn on both the screen
 * and memory graphics. Below neededDrawpcount points it draws the recorded points and returns
 * early on a single point. From then on it draws the neededDrawp array.
 */
namespace DorlaTo.Teach.Paint
{
    using System.Drawing;
    using System.Linq;
    using System;

    public class Shape3 : Shape
    {


        public override void DrawShape(Graphics g, Graphics memGrap)
        {
            if (_points.Count < neededDrawpcount)
            {
                if (_points.Count == 1)
                {
                    return;
                }

                Pen pen = new Pen(ColorTranslator.FromHtml("#00c6ff"), Width);
                g.DrawLines(pen, _points.ToArray());
                memGrap.DrawLines(pen, _points.ToArray());

                // Each pass covers the centre of the one before it, so with Width 12 the outer
                // colour shows 2 pixels per side, the middle colour 2 pixels per side, and the
                // core 4 pixels.
                pen = new Pen(ColorTranslator.FromHtml("#2dd01b"), Width-4);
                g.DrawLines(pen, _points.ToArray());
                memGrap.DrawLines(pen, _points.ToArray());

                pen = new Pen(ColorTranslator.FromHtml("#fff600"), 4);
                g.DrawLines(pen, _points.ToArray());
                memGrap.DrawLines(pen, _points.ToArray());
                pen.Dispose();
            }
            else
            {
                Point[] nP = neededDrawp;

                Pen pen = new Pen(ColorTranslator.FromHtml("#00c6ff"), Width);
                g.DrawLines(pen, nP);
                memGrap.DrawLines(pen, nP);

                pen = new Pen(ColorTranslator.FromHtml("#2dd01b"), Width - 4);
                g.DrawLines(pen, nP);
                memGrap.DrawLines(pen, nP);

                pen = new Pen(ColorTranslator.FromHtml("#fff600"), 4);
                g.DrawLines(pen, nP);
                memGrap.DrawLines(pen, nP);
                pen.Dispose();
            }
        }

        public override Shape Clone()
        {
            Shape3 shape = new Shape3();
            shape.Width = this.Width;
            shape.Color = this.Color;
            shape.IsDrawing = this.IsDrawing;
            shape.IsEraser = this.IsEraser;
            return shape;
        }
    }
}
