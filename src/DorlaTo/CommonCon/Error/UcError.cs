using System.Drawing;
using System.Windows.Forms;
using DorlaTo.CustomControl.Controls.Tip;

namespace DorlaTo.CommonCon.Error
{
    public class UcError : TeachControl
    {
        private string _title;
        private string _message;
        private ErrorTip _tip;

        public UcError(string title, string msg)
        {
            _title = title;
            _message = msg;
            Load += UcError_Load;
        }

        private void UcError_Load(object sender, System.EventArgs e)
        {
            // Model must already be assigned when Load fires, or this line throws.
            this.Model.Size = this.Size;
        }

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams createparms = base.CreateParams;
                // 0x20 is the Win32 WS_EX_TRANSPARENT extended style.
                createparms.ExStyle = createparms.ExStyle | 0x00000020;
                return createparms;
            }
        }

        private void InitializeErrorTooltip()
        {
            _tip = new ErrorTip(this, "错误提示！", @"没有系统管理员权限，无法使用此功能!");
        }

        private void DisposeToolTip()
        {
            _tip.Dispose();
            _tip = null;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
            g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBilinear;
            g.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.HighQuality;
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
            SizeF size = g.MeasureString(_message, this.Font);
            // Centring example: a width of 200 and a text width of 120 give x = 40. A text width
            // of 250 gives -25, which is clamped to 0, so wide text starts at the left edge and is
            // cut off on the right.
            float x = (this.Size.Width - size.Width)/2;
            float y = (this.Size.Height - size.Height)/2;
            if (x < 0)
                x = 0;
            if (y < 0)
                y = 0;
            g.DrawString(_message, this.Font, Brushes.Red, new PointF(x, y));
        }
    }
}
