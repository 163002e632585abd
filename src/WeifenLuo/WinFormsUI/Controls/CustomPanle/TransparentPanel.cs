/*
 * Draws an optional image stretched over the whole panel while letting whatever lies behind the
 * panel show through. The CreateParams override sets the transparent extended window style,
 * OnPaintBackground skips background painting, and OnPaint draws Picture over the full client
 * size.
 */
namespace WeifenLuo.WinFormsUI.Controls.CustomPanle
{
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Windows.Forms;
    using System.Drawing.Text;
    using System.Drawing.Design;

    public class TransparentPanel : Panel
    {
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                cp.ExStyle |= 0x20;  //set WS_EX_TRANSPARENT
                return cp;
            }
        }

        public TransparentPanel()
        {
        }

        /// <summary>
        /// Left empty so no background colour is filled in, which keeps the content behind visible.
        /// </summary>
        protected override void OnPaintBackground(System.Windows.Forms.PaintEventArgs pevent)
        {
        }

        protected override void OnPaint(System.Windows.Forms.PaintEventArgs e)
        {
            // With no image set, nothing is drawn and the panel stays fully see-through.
            if (Picture == null)
                return;
            Graphics g = e.Graphics;

            g.TextRenderingHint = TextRenderingHint.AntiAlias;
            g.InterpolationMode = InterpolationMode.HighQualityBilinear;
            g.PixelOffsetMode = PixelOffsetMode.HighQuality;
            g.SmoothingMode = SmoothingMode.HighQuality;

            // The image is stretched to the current Width and Height, so its aspect ratio is not
            // kept.
            RectangleF rect = new RectangleF(0, 0, this.Width, this.Height);
            g.DrawImage(this.Picture, rect);
        }

        public Image Picture { get; set; }
    }
}
