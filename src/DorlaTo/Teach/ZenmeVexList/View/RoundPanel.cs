/*
 * Paints a panel as a filled rounded rectangle in colour Back, with corner radius MatrixRound;
 * changing either property repaints it at once.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace DorlaTo.Teach.ZenmeVexList.View
{
    /// <summary>
    /// 圆角面板：以 Back 颜色填充圆角半径为 MatrixRound 的区域
    /// </summary>
    public class RoundPanel : Panel
    {
        private Color _back = Color.White;
        private int _matrixRound = 8;

        public RoundPanel()
        {
            // UserPaint with AllPaintingInWmPaint routes all drawing through OnPaint, double
            // buffering keeps the repaint from flickering, and ResizeRedraw rebuilds the shape
            // whenever the size changes.
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor | ControlStyles.UserPaint, true);
        }

        /// <summary>
        /// 圆角区域的填充色
        /// </summary>
        public Color Back
        {
            get { return _back; }
            set { _back = value; Invalidate(); }
        }

        /// <summary>
        /// 圆角半径
        /// </summary>
        public int MatrixRound
        {
            get { return _matrixRound; }
            set { _matrixRound = value; Invalidate(); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            // The path covers the whole client area and is freed after each paint.
            using (GraphicsPath path = GraphicsPathHelper.CreatePath(ClientRectangle, _matrixRound, RoundStyle.All, true))
            using (SolidBrush brush = new SolidBrush(_back))
            {
                e.Graphics.FillPath(brush, path);
            }
        }
    }
}
