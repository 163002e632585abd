/*
 * A Panel that paints itself as a rounded gradient shape, or as a single bottom divider line.
 * OnPaint picks one of three modes from UseLinear and ShowBorder. Only the bordered mode uses
 * CreatePath and RoundStyle, and only the borderless mode uses CreateRound and MatrixRound. The
 * borderless mode also sets Region, which clips the control to the rounded shape. Property setters
 * invalidate or refresh, and ResizeRedraw together with OnResize repaints on every size change, so
 * the shape follows the control's size.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

namespace DorlaTo.Common.Controls.CustomPanle
{
    public class PanleLinear : Panel
    {
        /// <summary>
        /// Selects which corners CreatePath rounds; the sides left out are drawn as straight lines.
        /// It has no effect when ShowBorder is false.
        /// </summary>
        public enum RoundStyle
        {
            None = 0,
            All = 1,
            Left = 2,
            Right = 3,
            Top = 4,
            Bottom = 5
        }

        /// <summary>
        /// 线性颜色模式
        /// </summary>
        private LinearGradientMode gradientmode;
        /// <summary>
        /// Holds the outline pen colour in bordered mode and the underfill colour in borderless
        /// mode.
        /// </summary>
        private Color mBack;
        private Color _Color1 = System.Drawing.Color.Gainsboro;
        /// <summary>
        /// 起始颜色
        /// </summary>
        public Color Color1
        {
            get
            {
                return _Color1;
            }
            set
            {
                _Color1 = value;
                this.Invalidate();
            }
        }

        private Color _Color2 = System.Drawing.Color.White;
        /// <summary>
        /// 结束颜色
        /// </summary>
        public Color Color2
        {
            get
            {
                return _Color2;
            }
            set
            {
                _Color2 = value;
                this.Invalidate();
            }
        }

        private bool _ShowBorder = true;
        /// <summary>
        /// 显示边框
        /// </summary>
        public bool ShowBorder
        {
            get
            {
                return _ShowBorder;
            }
            set
            {
                _ShowBorder = value;
                // Passing true also invalidates child controls, because switching modes changes
                // the Region and outline they sit inside.
                this.Invalidate(true);
            }
        }

        private RoundStyle _RoundStyle = RoundStyle.Top;
        /// <summary>
        /// 圆角风格
        /// </summary>
        public RoundStyle CRoundStyle
        {
            get
            {
                return _RoundStyle;
            }
            set
            {
                _RoundStyle = value;
                this.Invalidate(true);
            }
        }

        private bool _UseLinear = true;
        /// <summary>
        /// 是否启用渐变
        /// </summary>
        public bool UseLinear
        {
            get
            {
                return _UseLinear;
            }
            set
            {
                _UseLinear = value;
                this.Invalidate(true);
            }
        }

        /// <summary>
        /// Until it is set this is the enum's zero value, LinearGradientMode.Horizontal, so the
        /// gradient runs left to right from Color1 to Color2.
        /// </summary>
        public LinearGradientMode GradientMode
        {
            set
            {
                gradientmode = value;
                this.Invalidate();
            }
            get
            {
                return gradientmode;
            }
        }
        /// <summary>
        /// 圆角半径
        /// </summary>
        private int mMatrixRound = 8;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public PanleLinear()
        {
            //
            // Required for Windows.Forms Class Composition Designer support
            //
            InitializeComponent();

            //设置样式
            SetStyles();
        }



        /// <summary>
        /// 设置样式
        /// </summary>
        private void SetStyles()
        {
            // Makes any size change invalidate the whole client area, so the shape is rebuilt from
            // the new Width and Height.
            this.SetStyle(ControlStyles.ResizeRedraw, true);
        }
        protected override void OnPaintBackground(PaintEventArgs pevent)
        {
            base.OnPaintBackground(pevent);
        }


        /// <summary>
        /// 重绘
        /// </summary>
        /// <param name="e"></param>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            // There are three modes: a gradient with a RoundStyle outline, a gradient clipped to a
            // MatrixRound shape, or no gradient and only a bottom line.
            if (_UseLinear)
            {
                // The rect is inset to (1, 1, Width-3, Height-2), so the stroke stays inside the
                // client area. The radius is fixed at 10 here, and MatrixRound is ignored.
                if (_ShowBorder)
                {
                    //绘制圆角
                    GraphicsPath path = CreatePath(new Rectangle(1, 1, this.Width - 3, this.Height - 2), 10, CRoundStyle, false);

                    Graphics g = e.Graphics;
                    g.SmoothingMode = SmoothingMode.AntiAlias;

                    // The outline is stroked before the fill, so the gradient paints over the
                    // inner half of the pen line.
                    Pen p = new Pen(mBack);
                    g.DrawPath(p, path);

                    // The brush spans the path's bounds, so Color1 and Color2 land on the shape's
                    // edges rather than on the control's edges.
                    LinearGradientBrush brush = new LinearGradientBrush(path.GetBounds(), _Color1, _Color2, gradientmode);
                    g.FillPath(brush, path);
                    brush.Dispose();
                }
                else
                {
                    // Margin is used here as an inset. For example, a 100x50 panel with Margin 3
                    // gives rect (3, 3, 94, 44).
                    int widthCon = this.Width - this.Margin.Left - this.Margin.Right;
                    int heightCon = this.Height - this.Margin.Top - this.Margin.Bottom;

                    Rectangle rect = new Rectangle(this.Margin.Left, this.Margin.Top, widthCon, heightCon);
                    GraphicsPath path = CreateRound(rect, mMatrixRound);

                    e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
                    // Assigning Region clips the control window to the path, so pixels outside the
                    // rounded corners are not shown as part of this control.
                    this.Region = new Region(path);  //填充区域

                    // Back is filled first across the region, so where the gradient colours are
                    // translucent it shows through the gradient.
                    e.Graphics.FillRegion(new SolidBrush(mBack), this.Region);
                    LinearGradientBrush brush = new LinearGradientBrush(path.GetBounds(), _Color1, _Color2, gradientmode);

                    e.Graphics.FillPath(brush, path);
                    this.Region = new Region(path);

                    brush.Dispose();
                }
            }
            else
            {
                // Without the gradient, only a 1-pixel #CCCCCC line is drawn along the bottom row,
                // 3 pixels in from each side. The panel's own background is left to the base
                // painting.
                Rectangle rc = this.ClientRectangle;
                e.Graphics.DrawLine(new Pen(new System.Drawing.SolidBrush(System.Drawing.ColorTranslator.FromHtml("#CCCCCC")), 1.0f), new Point(rc.X + 3, rc.Height - 1), new Point(rc.X + rc.Width - 3, rc.Height - 1));
            }
        }

        //resize 事件
        protected override void OnResize(EventArgs eventargs)
        {
            base.OnResize(eventargs);
            // Refresh repaints right away, on top of the invalidation that ResizeRedraw already
            // queues.
            base.Refresh();
        }

        /// <summary>
        /// 创建圆角矩
        /// </summary>
        /// <param name="rect"></param>
        /// <param name="radius"></param>
        /// <param name="style"></param>
        /// <param name="correction"></param>
        /// <returns></returns>
        private GraphicsPath CreatePath(Rectangle rect, int radius, RoundStyle style, bool correction)
        {
            // The radius is the width and height of each arc's bounding box, so the visible corner
            // radius is half of it. For example, 10 gives 5-pixel corners.
            GraphicsPath path = new GraphicsPath();

            // When correction is true, the right and bottom edges move in by one pixel. OnPaint
            // passes false, so the value here is 0.
            int correctionValue = correction ? 1 : 0;

            switch (style)
            {
                case RoundStyle.None:
                    path.AddRectangle(rect);
                    break;
                case RoundStyle.All:
                    path.AddArc(rect.X, rect.Y, radius, radius, 180, 90);
                    path.AddArc(rect.Right - radius - correctionValue, rect.Y, radius, radius, 270, 90);
                    path.AddArc(rect.Right - radius - correctionValue, rect.Bottom - radius - correctionValue, radius, radius, 0, 90);
                    path.AddArc(rect.X, rect.Bottom - radius - correctionValue, radius, radius, 90, 90);
                    break;

                case RoundStyle.Left:
                    path.AddArc(rect.X, rect.Y, radius, radius, 180, 90);
                    path.AddLine(rect.Right - correctionValue, rect.Y, rect.Right - correctionValue, rect.Bottom - correctionValue);
                    path.AddArc(rect.X, rect.Bottom - radius - correctionValue, radius, radius, 90, 90);
                    break;

                case RoundStyle.Right:
                    path.AddArc(rect.Right - radius - correctionValue, rect.Y, radius, radius, 270, 90);
                    path.AddArc(rect.Right - radius - correctionValue, rect.Bottom - radius - correctionValue, radius, radius, 0, 90);
                    path.AddLine(rect.X, rect.Bottom - correctionValue, rect.X, rect.Y);
                    break;

                case RoundStyle.Top:
                    // Worked example for a 100x50 panel: rect (1, 1, 97, 48) has Right 98 and
                    // Bottom 49. The arcs sit at (1, 1) and (88, 1), and the straight bottom edge
                    // runs from (98, 49) to (1, 49).
                    path.AddArc(rect.X, rect.Y, radius, radius, 180, 90);
                    path.AddArc(rect.Right - radius - correctionValue, rect.Y, radius, radius, 270, 90);
                    path.AddLine(rect.Right - correctionValue, rect.Bottom - correctionValue, rect.X, rect.Bottom - correctionValue);
                    break;

                case RoundStyle.Bottom:
                    path.AddArc(rect.Right - radius - correctionValue, rect.Bottom - radius - correctionValue, radius, radius, 0, 90);
                    path.AddArc(rect.X, rect.Bottom - radius - correctionValue, radius, radius, 90, 90);
                    path.AddLine(rect.X, rect.Y, rect.Right - correctionValue, rect.Y);
                    break;
            }

            // Closing the figure joins the last point back to the first. This supplies the edge
            // that each style does not add explicitly, such as the left side for Top.
            path.CloseFigure();

            return path;
        }
        /// <summary>
        /// 背景色
        /// </summary>
        public Color Back
        {
            // This setter and MatrixRound call Refresh, which repaints immediately, while the
            // other setters only queue a repaint with Invalidate.
            set
            {
                mBack = value;

                base.Refresh();

            }
            get
            {
                return mBack;
            }
        }
        /// <summary>
        /// 圆角弧度
        /// </summary>
        public int MatrixRound
        {
            set
            {
                // The value is used as the CreateRound arc box, so as in CreatePath the visible
                // corner radius is half of it. It only matters when ShowBorder is false.
                mMatrixRound = value;
                base.Refresh();
            }
            get
            {
                return mMatrixRound;
            }
        }

        /// <summary>
        /// 创建圆角
        /// </summary>
        /// <param name="rect"></param>
        /// <param name="radius"></param>
        /// <returns></returns>
        private GraphicsPath CreateRound(Rectangle rect, int radius)
        {
            // The path traces clockwise from the top edge through all four corners. The left and
            // top coordinates are shifted out by one pixel, so the shape reaches one pixel past
            // rect on those sides.
            GraphicsPath path = new GraphicsPath();
            path.AddLine(rect.Left + radius - 1, rect.Top - 1, rect.Right - radius, rect.Top - 1);
            path.AddArc(rect.Right - radius, rect.Top - 1, radius, radius, 270, 90);
            path.AddLine(rect.Right, rect.Top + radius, rect.Right, rect.Bottom - radius);
            path.AddArc(rect.Right - radius, rect.Bottom - radius, radius, radius, 0, 90);
            path.AddLine(rect.Right - radius, rect.Bottom, rect.Left + radius, rect.Bottom);
            // The figure is not closed with CloseFigure; filling the path and building the Region
            // treat it as a closed area anyway.
            path.AddArc(rect.Left - 1, rect.Bottom - radius, radius, radius, 90, 90);
            path.AddLine(rect.Left - 1, rect.Top + radius, rect.Left - 1, rect.Bottom - radius);
            path.AddArc(rect.Left - 1, rect.Top - 1, radius, radius, 180, 90);
            return path;

        }
        protected override void Dispose(bool disposing)
        {
            // Only managed components are released here. Base disposal runs whether or not
            // components was created.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
        #endregion
    }
}
