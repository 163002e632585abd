/*
 * Stores one stroke's pen settings and the points collected while it is drawn, and paints it.
 * Callers go PaintBegin, then Painting for each new point, then PaingEnd. Painting appends the
 * point and calls the virtual DrawShape, which the base class leaves empty and Shape0 overrides to
 * draw the whole polyline. Each drawing routine draws the same lines on g and on memGrap, so both
 * surfaces stay in step. DrawArrow and neededDrawp are protected helpers for subclasses.
 */
namespace DorlaTo.Teach.Paint
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Linq;

    public class Shape
    {
        public float Width;
        public Color Color;
        public bool IsEraser;
        public bool IsDrawing { get; set; }
        /// <summary>
        /// Points in the order received. AddPoint keeps them distinct, and Dispose empties the
        /// list.
        /// </summary>
        protected List<Point> _points;

        /// <summary>
        /// Returns a read-only wrapper over the live list, so points added later show through it.
        /// </summary>
        public ReadOnlyCollection<Point> Points
        {
            get
            {
                return _points.AsReadOnly();
            }
        }

        ///
        /// 实时绘制点数。
        /// 
        protected int neededDrawpcount = 10;

        public Shape()
        {
            _points = new List<Point>();
        }

        /// <summary>
        /// Copies the pen settings and flags only; the clone starts with no points.
        /// </summary>
        public virtual Shape Clone()
        {
            return new Shape()
            {
                Width = this.Width,
                Color = this.Color,
                IsDrawing = this.IsDrawing,
                IsEraser = this.IsEraser
            };
        }


        /// <summary>
        /// 开始绘制
        /// </summary>
        /// <param name="g"></param>
        /// <param name="memGrap"></param>
        public virtual void PaintBegin(Graphics g, Graphics memGrap)
        {
            IsDrawing = true;
        }

        /// <summary>
        /// 开始实时绘制
        /// </summary>
        /// <param name="g"></param>
        /// <param name="memGrap"></param>
        /// <param name="point"></param>
        public virtual void Painting(Graphics g, Graphics memGrap, Point point)
        {
            // The point is added first so that DrawShape already includes it.
            AddPoint(point);
            DrawShape(g, memGrap);
        }

        /// <summary>
        /// 结束本次绘制
        /// </summary>
        /// <param name="g"></param>
        /// <param name="memGrap"></param>
        public virtual void PaingEnd(Graphics g, Graphics memGrap)
        {
            IsDrawing = false;
        }

        /// <summary>
        /// 资源释放
        /// </summary>
        public virtual void Dispose()
        {
            _points.Clear();
        }

        public virtual void DrawShape(Graphics g, Graphics memGrap)
        {
        }

        /// <summary>
        /// Skips a point equal to any earlier one, not just the last one, so a stroke that passes
        /// back over a recorded position adds nothing there.
        /// </summary>
        public void AddPoint(Point point)
        {
            if (!_points.Contains(point))
            {
                _points.Add(point);
            }
        }

        /// <summary>
        /// Draws an arrowhead at the last point, pointing along the stroke's final direction. It
        /// needs at least one point: with an empty list the first index is -1 and the indexer
        /// throws.
        /// </summary>
        protected void DrawArrow(Graphics g, Graphics memGrap)
        {
            int index = _points.Count - 1;
            Point pt1 = _points[index];
            int x3 = 0;
            int y3 = 0;

            // Walks back from the next-to-last point to find the newest segment at least 4 pixels
            // long and takes that segment's later end as the tail. If no segment qualifies, the
            // tail stays at (0,0).
            for (int i = index - 1; i > 0; i--)
            {
                if (GetDistance(_points[i].X, _points[i].Y, _points[i - 1].X, _points[i - 1].Y) >= 4)
                {
                    x3 = _points[i].X;
                    y3 = _points[i].Y;
                    break;
                }
            }


            // The wide pen with an arrow end cap puts the arrowhead at the far end of the short
            // line drawn below.
            Pen pen = new Pen(Color, 12);
            pen.EndCap = LineCap.ArrowAnchor;

            Point pt2 = new Point(x3, y3);

            Point newpoint1 = new Point(x3, y3);

            int value1 = Math.Abs(pt1.X - x3);
            int value2 = Math.Abs(pt1.Y - y3);

            // When the direction is near-horizontal or near-vertical (the other offset is at most
            // 2), the tip is extended 7 pixels straight along that axis.
            if (pt1.X - x3 < 0 && value2 >= 0 && value2 <= 2)
            {
                newpoint1 = new Point(pt1.X - 7, pt1.Y);
            }
            else if (value1 >= 0 && value1 <= 2 && pt1.Y - y3 < 0)
            {
                newpoint1 = new Point(pt1.X, pt1.Y - 7);
            }
            else if (value1 >= 0 && value1 <= 2 && pt1.Y - y3 > 0)
            {
                newpoint1 = new Point(pt1.X, pt1.Y + 7);
            }
            else if (pt1.X - x3 > 0 && value2 >= 0 && value2 <= 2)
            {
                newpoint1 = new Point(pt1.X + 7, pt1.Y);
            }
            else
            {
                // Otherwise the tip moves 7 pixels in x and slope times 7 in y. Example: tip
                // (20,20) and tail (10,10) give slope 1 and a positive dx, so newpoint1 is
                // (27,27).
                float multValue = 0;

                // Here dx is zero only when tip and tail coincide. In that case neither branch
                // below runs and the line has zero length.
                if ((pt1.X - pt2.X) == 0)
                    multValue = 0;
                else
                    multValue = (float)(pt1.Y - pt2.Y) / (float)(pt1.X - pt2.X);

                if (pt1.X - x3 > 0)
                {
                    newpoint1 = new Point(pt1.X + 7, (int)(7 * multValue) + pt1.Y);
                }
                else if (pt1.X - x3 < 0)
                {
                    newpoint1 = new Point(pt1.X - 7, (int)(-7 * multValue) + pt1.Y);
                }
            }

            g.DrawLine(pen, pt1, newpoint1);
            memGrap.DrawLine(pen, pt1, newpoint1);
            pen.Dispose();
        }


        /// <summary>
        /// 两点距离
        /// </summary>
        /// <param name="A_x"></param>
        /// <param name="A_y"></param>
        /// <param name="B_x"></param>
        /// <param name="B_y"></param>
        /// <returns></returns>
        protected double GetDistance(int A_x, int A_y, int B_x, int B_y)
        {
            int i = Math.Abs(B_x - A_x);
            int j = Math.Abs(B_y - A_y);
            return (Math.Sqrt(i * i + j * j));
        }

        /// <summary>
        /// 需要绘制的点
        /// </summary>
        protected Point[] neededDrawp
        {
            get
            {
                List<Point> pList = new List<Point>();
                // Takes the last neededDrawpcount points. With 25 points and a count of 10 that is
                // indices 15 to 24; with 4 points it is all four.
                for (int i = Math.Max(0, _points.Count - neededDrawpcount); i < _points.Count; i++)
                {
                    pList.Add(_points[i]);
                }
                return pList.ToArray();
            }
        }
    }


    /// <summary>
    /// Freehand stroke: straight segments between consecutive points, drawn with round caps and
    /// joins.
    /// </summary>
    public class Shape0 : Shape
    {
        public override void DrawShape(Graphics g, Graphics memGrap)
        {
            if (_points.Count == 0)
            {
                return;
            }
            Pen pen = new Pen(this.Color, this.Width);
            pen.StartCap = LineCap.Round;
            pen.EndCap = LineCap.Round;
            pen.LineJoin = LineJoin.Round;

            // A single point gives no segment, so nothing appears until the second point arrives.
            // The whole stroke is redrawn on every call, not only the newest segment.
            for (int i = 1; i < _points.Count; i++)
            {
                g.DrawLine(pen, _points[i - 1], _points[i]);
                memGrap.DrawLine(pen, _points[i - 1], _points[i]);
            }
            pen.Dispose();
        }

        /// <summary>
        /// Overridden so that the clone keeps the Shape0 type; like the base version, it copies no
        /// points.
        /// </summary>
        public override Shape Clone()
        {
            return new Shape0()
            {
                Width = this.Width,
                Color = this.Color,
                IsDrawing = this.IsDrawing,
                IsEraser = this.IsEraser
            };
        }
    }
}
