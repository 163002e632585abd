using System.Drawing;
using System.Windows.Forms;

namespace DorlaTo.Read.Controls
{
    /// <summary>
    /// The search box of the resource windows: a borderless text box on a rounded frame; Keywrod is
    /// the trimmed text.
    /// </summary>
    public class CustomTextBox : UserControl
    {
        private readonly TextBox _box = new TextBox();

        public CustomTextBox()
        {
            _box.BorderStyle = BorderStyle.None;
            _box.Location = new Point(8, 6);
            _box.Anchor = AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top;
            Size = new Size(160, 28);
            _box.Width = Width - 16;
            Controls.Add(_box);
            _box.MouseEnter += (s, e) => OnMouseEnter(e);
            _box.MouseLeave += (s, e) => OnMouseLeave(e);
        }

        public string Keywrod
        {
            get { return _box.Text.Trim(); }
            set { _box.Text = value ?? string.Empty; }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            using (Pen pen = new Pen(Color.FromArgb(200, 200, 200)))
                e.Graphics.DrawRectangle(pen, 0, 0, Width - 1, Height - 1);
        }
    }
}
