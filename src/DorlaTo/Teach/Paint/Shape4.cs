/*
 * Renders a stroke in the same three-layer style with its own three fixed HTML colours, never
 * using the shape's Color. The widest pass is Width, the next is Width minus 4 and the innermost
 * is 4 pixels, all mirrored to the memory graphics. The recorded points are drawn until
 * neededDrawpcount is reached, and a lone point draws nothing; after that the neededDrawp array is
 * drawn.
 */
namespace DorlaTo.Teach.Paint
{
    using System.Drawing;
    using System.Linq;
    using System;

    public class Shape4 : Shape
    {
        public override void DrawShape(Graphics g, Graphics memGrap)
        {
            if (_points.Count < neededDrawpcount)
            {
                if (_points.Count == 1)
                {
                    return;
                }

                Pen pen = new Pen(ColorTranslator.FromHtml("#00eaff"), Width);
                g.DrawLines(pen, _points.ToArray());
                memGrap.DrawLines(pen, _points.ToArray());

                // Narrower pens laid on top leave visible bands: with Width 16 the outer colour
                // shows 2 pixels per side and the middle colour 4 pixels per side around the
                // 4-pixel core.
                pen = new Pen(ColorTranslator.FromHtml("#000390"), Width - 4);
                g.DrawLines(pen, _points.ToArray());
                memGrap.DrawLines(pen, _points.ToArray());

                pen = new Pen(ColorTranslator.FromHtml("#ff00c6"), 4);
                g.DrawLines(pen, _points.ToArray());
                memGrap.DrawLines(pen, _points.ToArray());
                pen.Dispose();
            }
            else
            {
                Point[] nP = neededDrawp;

                Pen pen = new Pen(ColorTranslator.FromHtml("#00eaff"), Width);
                g.DrawLines(pen, nP);
                memGrap.DrawLines(pen, nP);

                pen = new Pen(ColorTranslator.FromHtml("#000390"), Width - 4);
                g.DrawLines(pen, nP);
                memGrap.DrawLines(pen, nP);

                pen = new Pen(ColorTranslator.FromHtml("#ff00c6"), 4);
                g.DrawLines(pen, nP);
                memGrap.DrawLines(pen, nP);
                pen.Dispose();
            }

        }

        public override Shape Clone()
        {
            Shape4 shape = new Shape4();
            shape.Width = this.Width;
            shape.Color = this.Color;
            shape.IsDrawing = this.IsDrawing;
            shape.IsEraser = this.IsEraser;
            return shape;
        }
    }
}
