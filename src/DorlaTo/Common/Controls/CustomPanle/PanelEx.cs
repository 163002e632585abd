/*
 * Draws a panel background as a filled shape with optional rounded corners, a two-colour gradient
 * and a border. OnPaintBackground builds the outline with GetShapePath from CornerMode and fills
 * it with a brush chosen by GradientMode. It then strokes the outline in BorderColor when
 * BorderWidth is above zero. Each appearance setter invalidates, so a change shows at once.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace DorlaTo.Common.Controls.CustomPanle
{
    /// <summary>圆角位置</summary>
    public enum CornerMode
    {
        /// <summary>
        /// All rounds the four corners, Top and Bottom round only that pair, and None rounds none.
        /// </summary>
        None,
        All,
        Top,
        Bottom
    }

    /// <summary>渐变方向</summary>
    public enum GradientMode
    {
        /// <summary>
        /// None fills with BackColor1 alone; each other value maps onto the LinearGradientMode of
        /// the same name.
        /// </summary>
        None,
        Horizontal,
        Vertical,
        ForwardDiagonal,
        BackwardDiagonal
    }

    /// <summary>
    /// 面板：BackColor1 到 BackColor2 的渐变背景(GradientMode=None 时只用 BackColor1)、
    /// BorderWidth 宽的边框和可选的圆角。
    /// </summary>
    public class PanelEx : Panel
    {
        /// <summary>
        /// The corner arcs use a 16 px square, twice this radius.
        /// </summary>
        public const int CornerRadius = 8;

        private Color _backColor1 = Color.Transparent;
        private Color _backColor2 = Color.Transparent;
        private Color _borderColor = Color.Gray;
        private int _borderWidth = 1;
        private CornerMode _cornerMode = CornerMode.None;
        private GradientMode _gradientMode = GradientMode.None;

        public PanelEx()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw
                | ControlStyles.UserPaint | ControlStyles.SupportsTransparentBackColor, true);
        }

        public Color BackColor1 { get { return _backColor1; } set { _backColor1 = value; Invalidate(); } }
        public Color BackColor2 { get { return _backColor2; } set { _backColor2 = value; Invalidate(); } }
        public Color BorderColor { get { return _borderColor; } set { _borderColor = value; Invalidate(); } }

        [DefaultValue(1)]
        public int BorderWidth { get { return _borderWidth; } set { _borderWidth = Math.Max(0, value); Invalidate(); } }

        [DefaultValue(CornerMode.None)]
        public CornerMode CornerMode { get { return _cornerMode; } set { _cornerMode = value; Invalidate(); } }

        [DefaultValue(GradientMode.None)]
        public GradientMode GradientMode { get { return _gradientMode; } set { _gradientMode = value; Invalidate(); } }

        /// <summary>按 CornerMode 得到的外形路径</summary>
        public GraphicsPath GetShapePath(Rectangle r)
        {
            // The caller owns the returned path and must dispose it.
            GraphicsPath path = new GraphicsPath();
            int d = CornerRadius * 2;
            bool top = _cornerMode == CornerMode.All || _cornerMode == CornerMode.Top;
            bool bottom = _cornerMode == CornerMode.All || _cornerMode == CornerMode.Bottom;
            // A rectangle under 16 in either direction cannot hold two arcs, so it stays square.
            // For example, a panel 12 px high gives r a height of 11 and is never rounded.
            if (r.Width < d || r.Height < d) { path.AddRectangle(r); return path; }
            // Corners are visited clockwise from top-left. A square corner adds a zero-length line
            // at the corner point so the closed figure passes through it. For r (0, 0, 99, 49)
            // with Top, the top-right arc sits in the box x 83..99, y 0..16.
            if (top) path.AddArc(r.X, r.Y, d, d, 180, 90); else path.AddLine(r.X, r.Y, r.X, r.Y);
            if (top) path.AddArc(r.Right - d, r.Y, d, d, 270, 90); else path.AddLine(r.Right, r.Y, r.Right, r.Y);
            if (bottom) path.AddArc(r.Right - d, r.Bottom - d, d, d, 0, 90); else path.AddLine(r.Right, r.Bottom, r.Right, r.Bottom);
            if (bottom) path.AddArc(r.X, r.Bottom - d, d, d, 90, 90); else path.AddLine(r.X, r.Bottom, r.X, r.Bottom);
            path.CloseFigure();
            return path;
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            base.OnPaintBackground(e);
            // A LinearGradientBrush cannot be built from an empty rectangle, so a zero-sized panel
            // draws nothing.
            if (Width <= 0 || Height <= 0) return;
            Graphics g = e.Graphics;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            // One pixel smaller than the control so that a 1 px border's right and bottom edges
            // stay visible.
            Rectangle r = new Rectangle(0, 0, Width - 1, Height - 1);
            using (GraphicsPath path = GetShapePath(r))
            {
                Brush brush;
                switch (_gradientMode)
                {
                    // The gradient spans the full client area, not the path, which is one pixel
                    // smaller.
                    case GradientMode.Horizontal: brush = new LinearGradientBrush(ClientRectangle, _backColor1, _backColor2, LinearGradientMode.Horizontal); break;
                    case GradientMode.Vertical: brush = new LinearGradientBrush(ClientRectangle, _backColor1, _backColor2, LinearGradientMode.Vertical); break;
                    case GradientMode.ForwardDiagonal: brush = new LinearGradientBrush(ClientRectangle, _backColor1, _backColor2, LinearGradientMode.ForwardDiagonal); break;
                    case GradientMode.BackwardDiagonal: brush = new LinearGradientBrush(ClientRectangle, _backColor1, _backColor2, LinearGradientMode.BackwardDiagonal); break;
                    default: brush = new SolidBrush(_backColor1); break;
                }
                using (brush)
                    g.FillPath(brush, path);
                if (_borderWidth > 0)
                    using (Pen p = new Pen(_borderColor, _borderWidth))
                        g.DrawPath(p, path);
            }
        }
    }
}
