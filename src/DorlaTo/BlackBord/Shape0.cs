/*
 * Draws a freehand stroke one step at a time: each DrawShape call paints only what the newest
 * point adds, onto both the visible surface and the memory surface, so the two stay in step. In
 * eraser mode it stamps a filled circle at the newest point instead of drawing a line. Clone
 * copies the style settings but not the points.
 */
namespace DorlaTo.BlackBord
{
    using System;
    using System.Drawing;
    using System.Drawing.Drawing2D;

    public class Shape0 : Shape   //自定义窗体绘图
    {
        public override void DrawShape(Graphics g, Graphics memGrap)
        {
            // With no points there is nothing to draw or erase at.
            if (_points.Count == 0) return;
            Pen pe = new Pen(base.Color, base.Width);
            pe.StartCap = LineCap.Round;
            pe.EndCap = LineCap .Round;
            pe.LineJoin = LineJoin.Round;

            Brush sb = new SolidBrush(Color);

            if (base.IsEraser)
            {
                // Each circle is centred on the newest point, offset by half its diameter; for
                // example, "small" gives a 60-pixel circle starting at X-30, Y-30. Any other brush
                // type draws nothing.
                switch (_typebrush)
                {
                    case "small":

                        g.FillEllipse(sb, _points[_points.Count - 1].X - 30, _points[_points.Count - 1].Y - 30, 60, 60);
                        memGrap.FillEllipse(sb, _points[_points.Count - 1].X - 30, _points[_points.Count - 1].Y - 30, 60, 60);
                        break;
                    case "middle":

                        g.FillEllipse(sb, _points[_points.Count - 1].X - 50, _points[_points.Count - 1].Y - 50, 100, 100);
                        memGrap.FillEllipse(sb, _points[_points.Count - 1].X - 50, _points[_points.Count - 1].Y - 50, 100, 100);
                        break;
                    case "big":

                        g.FillEllipse(sb, _points[_points.Count - 1].X - 87, _points[_points.Count - 1].Y - 87, 174, 174);
                        memGrap.FillEllipse(sb, _points[_points.Count - 1].X - 87, _points[_points.Count - 1].Y - 87, 174, 174);
                        break;
                }
            }
            else
            {
                // A segment needs two points, so the first point of a stroke draws nothing; each
                // later call joins the last two points.
                if (_points.Count > 1)
                {
                    g.DrawLine(pe, _points[_points.Count - 1], _points[_points.Count - 2]);
                    memGrap.DrawLine(pe, _points[_points.Count - 1], _points[_points.Count - 2]);
                }
            }

            pe.Dispose();
            sb.Dispose();
            pe = null;
            sb = null;
        }
        public override Shape Clone()
        {
            // Points are not copied, and the new ID is a 32-character lowercase hex string because
            // the GUID's dashes are removed.
            return new Shape0 { Width = this.Width, Color = this.Color, IsDrawing = this.IsDrawing, IsEraser = this.IsEraser, _typebrush = this._typebrush, ID = System.Guid.NewGuid().ToString().ToLower().Replace("-", "") };
        }
    }
}
