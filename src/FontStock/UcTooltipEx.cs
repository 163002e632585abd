/*
 * Shows a borderless child form whose outline and clip region are a rounded rectangle with a small
 * pointer on its right edge. On each paint it builds the path from the client rectangle, strokes
 * it in blue and sets it as the form's Region, so the form takes the shape of the path. A second
 * builder makes a variant with the pointer on the bottom edge.
 */
using System.Windows.Forms;
using System.Drawing;
using FontStock.PinYin.Helper;

namespace FontStock
{
    /// <summary>
    /// 自定义tipchr
    /// </summary>
    public class UcTooltipEx : Form
    {
        private System.ComponentModel.IContainer components;

        public StrockType ShowType { get; set; }
      

        public UcTooltipEx()
        {
            InitializeComponent();
            // With TopLevel false, the form can be hosted inside another control like an ordinary
            // child control.
            this.TopLevel = false;
        }



        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            // Corner size 15, and a pointer 10 wide and 10 high. The last argument is used only by
            // the bottom-pointer builder.
            DrawRoundGraphics(g, this, ColorTranslator.FromHtml("#6d96c6"),
                15, 10, 10, 100);
        }

        /// <summary>
        /// The drawn area is the client rectangle. The 3 px pen straddles the path, so once the
        /// Region is in effect only the inner part of the stroke stays visible.
        /// </summary>
        private void DrawRoundGraphics(Graphics g, Control sender, System.Drawing.Color mBack, int radius, int width3, int height3, int lwidth = 77)//画带有圆角的图形
        {
            int Width = sender.Width - sender.Margin.Left - sender.Margin.Right;
            int Height = sender.Height - sender.Margin.Top - sender.Margin.Bottom;
            Rectangle rect = new Rectangle(sender.Margin.Left, sender.Margin.Top, Width, Height); // 画图的区域  
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            rect = sender.ClientRectangle;
            // 画圆角矩形  
            System.Drawing.Drawing2D.GraphicsPath roundRect = new System.Drawing.Drawing2D.GraphicsPath();

            toGraiphPathA(radius, width3, height3, lwidth, rect, roundRect);


            System.Drawing.Drawing2D.Matrix BodyMatrix = new System.Drawing.Drawing2D.Matrix();



            roundRect.Transform(BodyMatrix);
            g.DrawPath(new Pen(mBack, 3), roundRect);
            sender.Region = (new Region(roundRect));
        }

        /// <summary>
        /// Bottom-pointer variant: rounded corners, with a strip height3 high kept at the bottom.
        /// Starting radius + lwidth from the left edge, a triangle width3 wide runs down to a tip
        /// at the bottom, centred on that span.
        /// </summary>
        private void toGraiphPath(int radius, int width3, int height3, int lwidth, Rectangle rect, System.Drawing.Drawing2D.GraphicsPath roundRect)
        {
            roundRect.AddLine(rect.Left + radius - 1, rect.Top - 1, rect.Right - radius, rect.Top - 1);
            roundRect.AddArc(rect.Right - radius, rect.Top - 1, radius, radius, 270, 90);
            roundRect.AddLine(rect.Right, rect.Top + radius, rect.Right, rect.Bottom - radius - height3);
            roundRect.AddArc(rect.Right - radius, rect.Bottom - height3 - radius, radius, radius, 0, 90);
            roundRect.AddLine(rect.Right - radius, rect.Bottom - height3, rect.Left + radius + width3 + lwidth, rect.Bottom - height3);
            roundRect.AddLine(rect.Left + radius + width3 + lwidth, rect.Bottom - height3, rect.Left + radius + lwidth + width3 / 2, rect.Bottom);
            roundRect.AddLine(rect.Left + radius + width3 / 2 + lwidth, rect.Bottom, rect.Left + radius + lwidth, rect.Bottom - height3);
            roundRect.AddLine(rect.Left + radius + lwidth, rect.Bottom - height3, rect.Left + radius, rect.Bottom - height3);
            roundRect.AddArc(rect.Left - 1, rect.Bottom - radius - height3, radius, radius, 90, 90);
            roundRect.AddLine(rect.Left - 1, rect.Top + radius, rect.Left - 1, rect.Bottom - radius - height3);
            roundRect.AddArc(rect.Left - 1, rect.Top - 1, radius, radius, 180, 90);
            roundRect.CloseAllFigures();
        }
        //闭合GraphicsPath
        private static void toGraiphPathA(int radius, int width3, int height3, int lwidth, Rectangle rect, System.Drawing.Drawing2D.GraphicsPath roundRect)
        {
            // Right-pointer shape: the right side is pulled in by width3 and a triangle points out
            // to the right edge at half the height. With the 121x186 client size, the tip is at
            // (121, 93) and its base spans y 88 to 98 at x 111. Each arc's bounding box is radius
            // wide, so the corner curvature is half of that, and consecutive segments are joined
            // by straight lines.
            roundRect.AddArc(rect.Right - radius - width3, rect.Top - 1, radius, radius, 270, 90);
            roundRect.AddLine(rect.Right - width3, rect.Bottom / 2 - height3 / 2, rect.Right, rect.Bottom / 2);
            roundRect.AddLine(rect.Right, rect.Bottom / 2, rect.Right - width3, rect.Bottom / 2 + height3 / 2);
            roundRect.AddArc(rect.Right - radius - width3, rect.Bottom - radius, radius, radius, 0, 90);

            roundRect.AddArc(rect.Left - 1, rect.Bottom - radius, radius, radius, 90, 90);

            roundRect.AddArc(rect.Left - 1, rect.Top - 1, radius, radius, 180, 90);
            roundRect.CloseAllFigures();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(121, 186);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "UcTooltipEx";
            this.ResumeLayout(false);
        }
    }
}
