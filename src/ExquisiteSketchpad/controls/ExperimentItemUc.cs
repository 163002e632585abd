/*
 * A clickable 244×129 card for one sample sketchpad that draws its own border and name. Setting
 * ThumbnailText repaints the card, and Key stores a string for callers.
 */
using System.Drawing;
using System.Windows.Forms;

namespace ExquisiteSketchpad.controls
{
    /// <summary>
    /// 推荐样例中的一个画板(名称与文件)
    /// </summary>
    public class ExperimentItemUc : UserControl
    {
        private string _thumbnailText = string.Empty;

        public ExperimentItemUc()
        {
            // Double buffering, with all painting done in WM_PAINT, keeps the card from flickering
            // when it is invalidated.
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.OptimizedDoubleBuffer, true);
            Size = new Size(244, 129);
            Margin = new Padding(3);
            BackColor = Color.White;
            Cursor = Cursors.Hand;
        }

        /// <summary>画板名称</summary>
        public string ThumbnailText
        {
            get { return _thumbnailText; }
            // Invalidate makes the new name appear at the next paint.
            set { _thumbnailText = value; Invalidate(); }
        }

        /// <summary>画板文件</summary>
        public string Key { get; set; }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // Width - 1 and Height - 1 keep the right and bottom border lines inside the control.
            e.Graphics.DrawRectangle(Pens.LightGray, 0, 0, Width - 1, Height - 1);
            // The name is centred in the bottom 30 pixels and cut with an ellipsis when it is
            // wider than the card.
            TextRenderer.DrawText(e.Graphics, _thumbnailText, Font, new Rectangle(0, Height - 30, Width, 30), Color.Black,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
        }
    }
}
