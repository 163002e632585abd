/*
 * Static helpers that make WinForms controls non-rectangular by setting their Region.
 * CreateControlRegion sizes a control to a bitmap, shows the bitmap as its background, and clips
 * the control to the pixels that differ from the bitmap's top-left pixel color, using row spans
 * built by CalculateControlGraphicsPath. GetRoundedRectPath and CreateRound build
 * rounded-rectangle outlines. The DrawRoundGraphics overloads apply such an outline to a control:
 * the first also fills it, and the second adds a triangular notch below the bottom edge. No state
 * is kept between calls.
 */
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace DorlaTo.Teach.ToolBar.Services
{
    public static class DrawIrregularService
    {
        #region 创建异形窗体
        /// <summary>
        /// 创建异形窗体
        /// </summary>
        /// <param name="control"></param>
        /// <param name="bitmap"></param>
        public static void CreateControlRegion(Control control, Bitmap bitmap)
        {
            // A null control or bitmap leaves everything unchanged. Controls that are not a
            // UserControl, Button or Form are only resized, with no background or region.
            if (control == null || bitmap == null)
            {
                return;
            }
            control.Width = bitmap.Width;
            control.Height = bitmap.Height;

            if (control is UserControl)//UserControl
            {
                UserControl ctrl2 = (UserControl)control;
                ctrl2.Width = control.Width;
                ctrl2.Height = control.Height;
                ctrl2.BackgroundImage = bitmap;//这里填写背景图
                GraphicsPath graph = CalculateControlGraphicsPath(bitmap);
                ctrl2.Region = new Region(graph);//指定一个区域
            }
            else if (control is Button)//Button
            {
                Button ctrl2 = (Button)control;
                // The text is cleared so that only the bitmap shows on the button.
                ctrl2.Text = "";
                ctrl2.Cursor = System.Windows.Forms.Cursors.Hand;
                ctrl2.BackgroundImage = bitmap;//这里填写背景图
                GraphicsPath graph = CalculateControlGraphicsPath(bitmap);
                ctrl2.Region = new Region(graph);//指定一个区域
            }
            else if (control is Form)
            {
                Form form = (Form)control;
                form.Width = control.Width;
                form.Height = control.Height;
                form.BackgroundImage = bitmap;//这里填写背景图
                GraphicsPath graph = CalculateControlGraphicsPath(bitmap);
                form.Region = new Region(graph);//指定一个区域
            }
        }

        #region 计算控件异形路径
        /// <summary>
        /// 计算控件异形路径
        /// </summary>
        /// <param name="bitmap">位图</param>
        /// <returns></returns>
        private static GraphicsPath CalculateControlGraphicsPath(Bitmap bitmap)
        {
            // Builds the region row by row: each run of pixels that differ from the key color
            // becomes a rectangle one pixel high. Example: if x 2 to 5 differ in row 3 and x 6
            // matches, Rectangle(2, 3, 4, 1) is added.
            GraphicsPath graph = new GraphicsPath();
            // The top-left pixel's color is the key. The comparison is exact, so edge pixels that
            // only nearly match the key stay in the region.
            Color TransparentColor = bitmap.GetPixel(0, 0);
            int StartX = 0; ;
            Color color;
            for (int i = 0; i < bitmap.Height; i++)
            {
                StartX = 0;

                for (int j = 0; j < bitmap.Width; j++)
                {
                    color = bitmap.GetPixel(j, i);
                    if (color != TransparentColor)
                    {
                        StartX = j;
                        int j1 = j;
                        for (j1 = StartX; j1 < bitmap.Width; j1++)
                        {
                            color = bitmap.GetPixel(j1, i);
                            if (color == TransparentColor)
                            {
                                break;
                            }
                        }
                        // Resumes after the run. The outer j++ then steps past the key-colored
                        // pixel that ended it.
                        j = j1;
                        graph.AddRectangle(new Rectangle(StartX, i, j1 - StartX, 1));
                    }
                }
            }
            return graph;
        }
        #endregion
        #endregion

        #region 绘制圆角矩形
        /// <summary>
        /// 绘制圆角矩形
        /// </summary>
        /// <param name="rect">矩形框</param>
        /// <param name="radius">半径</param>
        /// <returns></returns>
        public static GraphicsPath GetRoundedRectPath(Rectangle rect, int radius)
        {
            // The radius argument is used as the arc box size, so the visible corner radius is
            // half of it. Example: rect (0,0,100,50) with radius 20 puts 20x20 arc boxes at (0,0),
            // (80,0), (80,30) and (0,30).
            int diameter = radius;
            Rectangle arcRect = new Rectangle(rect.Location, new Size(diameter, diameter));
            GraphicsPath path = new GraphicsPath();

            // 左上角
            path.AddArc(arcRect, 180, 90);

            // 右上角
            arcRect.X = rect.Right - diameter;
            path.AddArc(arcRect, 270, 90);

            // 右下角
            arcRect.Y = rect.Bottom - diameter;
            path.AddArc(arcRect, 0, 90);

            // 左下角
            arcRect.X = rect.Left;
            path.AddArc(arcRect, 90, 90);

            // AddArc links each arc to the previous one with a straight edge, and CloseFigure adds
            // the final edge back to the top-left arc.
            path.CloseFigure();
            return path;
        }
        #endregion

        #region 绘制弧线
        public static void DrawRoundGraphics(Graphics g, Control sender, Color mBack)
        {
            Control ctr1 = sender;
            // Fixed outline: shifted one pixel left and one down, 1 pixel narrower and 4 shorter
            // than the control, with 45-pixel arc boxes. Setting Region afterwards clips the
            // control to the same shape.
            Rectangle rect1 = new Rectangle(-1, 1, ctr1.Width - 1, ctr1.Height - 4);
            int radius1 = 45;
            var path1 = CreateRound(rect1, radius1);
            g.SmoothingMode = SmoothingMode.AntiAlias;
            g.FillPath(new SolidBrush(mBack), path1);
            ctr1.Region = new Region(path1);
        }

        /// <summary>
        /// 创建圆角矩形
        /// </summary>
        /// <param name="rect">矩形</param>
        /// <param name="radius">半径</param>
        private static GraphicsPath CreateRound(Rectangle rect, int radius)
        {
            // Traces clockwise from the top edge, alternating straight edges and corner arcs. The
            // top and left sides sit one pixel outside rect.
            GraphicsPath graph = new GraphicsPath();
            graph.AddLine(rect.Left + radius - 1, rect.Top - 1, rect.Right - radius, rect.Top - 1);
            graph.AddArc(rect.Right - radius, rect.Top - 1, radius, radius, 270, 90);
            graph.AddLine(rect.Right, rect.Top + radius, rect.Right, rect.Bottom - radius);
            graph.AddArc(rect.Right - radius, rect.Bottom - radius, radius, radius, 0, 90);
            graph.AddLine(rect.Right - radius, rect.Bottom, rect.Left + radius, rect.Bottom);
            graph.AddArc(rect.Left - 1, rect.Bottom - radius, radius, radius, 90, 90);
            graph.AddLine(rect.Left - 1, rect.Top + radius, rect.Left - 1, rect.Bottom - radius);
            graph.AddArc(rect.Left - 1, rect.Top - 1, radius, radius, 180, 90);
            return graph;
        }

        /// <summary>
        /// Clips the control, inset by its Margin, to a rounded body that ends height3 above the
        /// bottom, with a triangle hanging below it. The triangle's base is width3 wide and starts
        /// lwidth pixels right of the left corner arc; its apex lies on the bottom edge. Example:
        /// Margin 0, a 200x100 control, radius 10, width3 20 and height3 8 give a body bottom at y
        /// 92, a base from x 87 to 107, and an apex at (97, 100).
        /// </summary>
        public static void DrawRoundGraphics(Graphics g, Control sender, Color mBack, int radius, int width3, int height3, int lwidth = 77)
        {
            var height1 = sender.Height - sender.Margin.Top - sender.Margin.Bottom;
            var width1 = sender.Width - sender.Margin.Left - sender.Margin.Right;
            Rectangle rect = new Rectangle(sender.Margin.Left, sender.Margin.Top, width1, height1);
            GraphicsPath graph = new GraphicsPath();
            graph.AddLine(rect.Left + radius - 1, rect.Top - 1, rect.Right - radius, rect.Top - 1);
            graph.AddArc(rect.Right - radius, rect.Top - 1, radius, radius, 270, 90);
            graph.AddLine(rect.Right, rect.Top + radius, rect.Right, rect.Bottom - radius - height3);
            graph.AddArc(rect.Right - radius, rect.Bottom - height3 - radius, radius, radius, 0, 90);
            graph.AddLine(rect.Right - radius, rect.Bottom - height3, rect.Left + radius + width3 + lwidth, rect.Bottom - height3);
            graph.AddLine(rect.Left + radius + width3 + lwidth, rect.Bottom - height3, rect.Left + radius + lwidth + width3 / 2, rect.Bottom);
            graph.AddLine(rect.Left + radius + width3 / 2 + lwidth, rect.Bottom, rect.Left + radius + lwidth, rect.Bottom - height3);
            graph.AddLine(rect.Left + radius + lwidth, rect.Bottom - height3, rect.Left + radius, rect.Bottom - height3);

            graph.AddArc(rect.Left - 1, rect.Bottom - radius - height3, radius, radius, 90, 90);
            graph.AddLine(rect.Left - 1, rect.Top + radius, rect.Left - 1, rect.Bottom - radius - height3);
            graph.AddArc(rect.Left - 1, rect.Top - 1, radius, radius, 180, 90);

            sender.Region = new Region(graph);
        }
        #endregion
    }
}
