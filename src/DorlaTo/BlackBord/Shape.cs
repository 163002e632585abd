namespace DorlaTo.BlackBord
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;

    /// <summary>
    /// One stroke on a board page: its pen, the form size it was drawn at and its recorded points.
    /// Shape0 draws it; ShapeDraw drives PaintBegin, Painting and PaingEnd from the mouse.
    /// </summary>
    public class Shape
    {
        public string ID;
        public float Width;
        public Color Color;
        public bool IsEraser;
        public bool IsDrawing { get; set; }
        /// <summary>
        /// small, middle or big: the eraser size the stroke was made with.
        /// </summary>
        public string _typebrush = "";
        /// <summary>
        /// Size of the drawing area when the stroke was made; redrawing scales the points by the
        /// current size over this one (0 means no scaling).
        /// </summary>
        public int FrmHeight;
        public int FrmWidth;
        public List<Point> _points = new List<Point>();

        /// <summary>
        /// Copies the pen only, so the clone starts with no points.
        /// </summary>
        public virtual Shape Clone()
        {
            return new Shape { Width = this.Width, Color = this.Color, IsDrawing = this.IsDrawing, IsEraser = this.IsEraser, _typebrush = this._typebrush };
        }

        public virtual void PaintBegin(Graphics g, Graphics memGrap)
        {
            IsDrawing = true;
            DrawShape(g, memGrap);
        }

        public virtual void Painting(Graphics g, Graphics memGrap, Point point)
        {
            AddPoint(point);
            DrawShape(g, memGrap);
        }

        public virtual void PaingEnd(Graphics g, Graphics memGrap)
        {
            IsDrawing = false;
        }

        public virtual void DrawShape(Graphics g, Graphics memGrap)
        {
        }

        public void AddPoint(Point point)
        {
            _points.Add(point);
        }

        /// <summary>
        /// Drops the recorded points.
        /// </summary>
        public void Clear()
        {
            _points.Clear();
        }

        public virtual void Dispose()
        {
            _points.Clear();
        }
    }
}
