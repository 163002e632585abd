/*
 * Shows a small borderless, topmost window with no taskbar entry, whose whole surface is a picture
 * box holding a brush image. The constructor builds the controls first, then turns on user
 * painting with double buffering and loads the image. Every resize rebuilds the window region from
 * a rounded-rectangle path sized to the current Width and Height. CreateParams adds a composited
 * extended style, and WndProc swallows background-erase messages, so painting happens only in
 * WM_PAINT.
 */
#region using

using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Linq.Expressions;
using DorlaTo.Common.Extension;

#endregion

namespace DorlaTo.BlackBord.views
{
    public class CursorFrmSmall : Form
    {
        private const int WS_MAXIMIZEBOX = 0x00010000;
        private const int WS_MINIMIZEBOX = 0x00020000;
        private const int WS_EX_COMPOSITED = 0x02000000;
        private const int WM_ERASEBKGND = 0x0014;

        private IContainer components;
        public PictureBox pboxcursor;

        public CursorFrmSmall()
        {
          
            InitializeComponent();
            // On major version 5, Opacity is set to 100, which Windows Forms clamps to 1.0, so the
            // window becomes fully opaque instead of the 0.99 set in InitializeComponent.
            if (Environment.OSVersion.Version.Major == 5)
            {
             
                    Opacity = 100;
            }
           this.SetStyle(ControlStyles.UserPaint, true);
             //将绘图消息与 AllPaintingInWmPaint 值合并到一起，这将告诉 Control 类用一条消息在 OnPaintBackground 方法中重绘背景，用另一条消息在 OnPaint 方法中重绘控件。使用两条重绘消息 (WM_ERASEBKGND和WM_PAINT) 可能会导致闪烁。
            /**
             OnPaint(PaintEventArgs) 中的所有绘制代码。OnPaint 方法传递一个 PaintEventArgs，它包含绘图表面 (Graphics) 和应在其中绘制的矩形(ClipRectangle)。Graphics 方法选择应用程序用于绘图表面的方法。
             */
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
             /**
              使在双缓冲区上绘制，而不是直接绘制到屏幕上，这使绘图更为平缓。
              再配合上后面的UpdateStyles();来使用解决控件绘制的闪烁问题。
              */
            this.SetStyle(ControlStyles.DoubleBuffer, true);
            /**
            设置控件重绘优化的所有特征。
             */
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
             /**
              UserPaint：如果为 true，则控件绘制其本身而不是通过 WM_PAINT 语句绘制。
              AllPaintingInWmPaint：
              * 如果为 true，OnPaintBackground 和 OnPaint 方法将处理 WM_PAINT 语句中接收到的所有绘制。
              * AllPaintingInWmPaint 允许从 WM_PAINT 处理过程中移除 WM_ERASEBKGND 处理，
              * 并将引发 OnPaintBackground。此样式对用户控件很有用。为此样式将 UserPaint 设置为 true。
              DoubleBuffer：使在双缓冲区上绘制，而不是直接绘制到屏幕上，这使绘图更为平缓。
              OptimizedDoubleBuffer:
              * 控件在缓冲区上绘制，而不是直接绘制到屏幕上。
              */

            this.UpdateStyles();
            // This must follow InitializeComponent, because pboxcursor is null until then.
            pboxcursor.SetImage(t => t.Image, Common.Res.ImageResource.blackbord_brush_clearareaSmall);
        }

        /// <summary>
        /// 创建指定宽度及高度的圆角窗体,实现界面方正,边角圆滑的效果
        /// </summary>
        public void SetWindowRegion()
        {
            //GraphicsPath是GDI+中一个非常重要的类，它用于绘制区域或路径，可以将当前窗体的Region设置为一个GraphicsPath所形成的形状.
            GraphicsPath FormPath = new GraphicsPath();
            //用于设置边角圆滑度的区域
            Rectangle rect = new Rectangle(0, 0, Width, Height);
            //对rect内的矩形边角圆滑处理
            FormPath = GetRoundedRectPath(rect, 66);
            //通过GraphicsPath绘制的图形重新定义窗体区域,只显示我们所需要的效果
            //这样窗体将以指定的样式来显示,没有绘制GraphicsPath的部分无法显示
            Region = new Region(FormPath);
        }
        /// <summary>
        /// 圆角处理
        /// </summary>
        /// <param name="rect"></param>
        /// <param name="radius"></param>
        /// <returns></returns>
        private GraphicsPath GetRoundedRectPath(Rectangle rect, int radius)
        {
            // The radius argument is used directly as the width of the arc box. With 66 the box is
            // 66x66, so each corner curve has radius 33. At the designer size of 60x60, the second
            // box starts at X = 60 - 66 = -6, so the boxes overlap.
            int diameter = radius;
            ///用于定义弧线的矩形
            ///主要用于定义GraphicsPath中绘制弧线的角度，宽度等属性
            Rectangle ArcRect = new Rectangle(rect.Location, new Size(diameter, diameter));

            //实例化 System.Drawing.Drawing2D.GraphicsPath 类的新实例。
            //GraphicsPath类用于描述一个图形路径（Path），它有多个方法可以绘制矩形、椭圆、饼形、直线和曲线。
            GraphicsPath path = new GraphicsPath();

            //draw arc 1.默认是以x轴正方向为0度方向，顺时针划动的。
            //由180度开始，到270度结束的弧线
            path.AddArc(ArcRect, 180, 90);
            // The same box is moved clockwise: top-right here, then bottom-right, then
            // bottom-left. Each arc continues the sweep where the previous one ended.
            ArcRect.X = rect.Right - diameter;
            // draw arc 2.
            path.AddArc(ArcRect, 270, 90);

            ArcRect.Y = rect.Bottom - diameter;
            // draw arc 3.
            path.AddArc(ArcRect, 0, 90);

            ArcRect.X = rect.Left;
            // draw arc 4.
            path.AddArc(ArcRect, 90, 90);

            // Closing the figure joins the last arc back to the first, which makes the path a
            // filled outline usable as a Region.
            path.CloseFigure();
            return path;
        }

        //统一矩形边角处理
        protected override void OnResize(EventArgs e)
        {
            // The region is rebuilt on each resize so that it matches the new size. Parts of the
            // window outside the path are not shown.
            this.Region = null;
            SetWindowRegion();
        }


        /// <summary>
        /// This is read when the window handle is created, so changes only take effect on a new
        /// handle. In the designer the base parameters are returned unchanged.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                var cp = base.CreateParams;
                if (!DesignMode)
                {
                    if (MaximizeBox)
                    {
                        cp.Style |= WS_MAXIMIZEBOX;
                    }
                    if (MinimizeBox)
                    {
                        cp.Style |= WS_MINIMIZEBOX;
                    }
                    // WS_EX_COMPOSITED makes Windows paint the window and its children in one
                    // double-buffered pass.
                    cp.ExStyle |= WS_EX_COMPOSITED;
                }
                return cp;
            }
        }

        /// <summary>
        ///     写窗体的默认消息处理方法
        /// </summary>
        /// <param name="m">返回传递的消息</param>
        protected override void WndProc(ref Message m)
        {
            // Returning without calling base skips the separate background erase, because
            // AllPaintingInWmPaint already paints the background in WM_PAINT.
            if (m.Msg == WM_ERASEBKGND)
            {
                return;
            }
            base.WndProc(ref m);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The picture box is docked to fill the 60x60 client area, so the image covers the whole
        /// visible region.
        /// </summary>
        private void InitializeComponent()
        {
            this.pboxcursor = new PictureBox();
            ((ISupportInitialize)this.pboxcursor).BeginInit();
            this.SuspendLayout();
            // 
            // pboxcursor
            // 
            this.pboxcursor.Dock = DockStyle.Fill;
            this.pboxcursor.Location = new Point(0, 0);
            this.pboxcursor.Name = "pboxcursor";
            this.pboxcursor.Size = new Size(60, 60);
            this.pboxcursor.TabIndex = 0;
            this.pboxcursor.TabStop = false;
            // 
            // CursorFrmSmall
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(60, 60);
            this.Controls.Add(this.pboxcursor);
            this.DoubleBuffered = true;
            this.Font = new Font("宋体", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "CursorFrmSmall";
            this.Opacity = 0.99D;
            this.ShowInTaskbar = false;
            this.Text = "CursorFrm";
            this.TopMost = true;
            ((ISupportInitialize)this.pboxcursor).EndInit();
            this.ResumeLayout(false);
        }
    }
}
