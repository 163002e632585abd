/*
 * Each tile holds a page number and an image given at construction, draws the image in a frame
 * with the number under it, and on a click marks itself selected and reports its number through
 * ItemSelected. Clearing the other tiles' Selected is left to whoever handles the event.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DorlaTo.Read.Controls.CustomThumbItem
{
    /// <summary>
    /// The thumbnail picked: its page (1-based).
    /// </summary>
    public class ItemSelectedArgs : EventArgs
    {
        public int Index { get; private set; }
        public ItemSelectedArgs(int index)
        {
            Index = index;
        }
    }

    /// <summary>
    /// One page thumbnail of the thumbnail strip (FrmThumb): the page picture and its number; a
    /// click selects it and raises ItemSelected.
    /// </summary>
    public class ThumbItem : UserControl
    {
        private readonly int _index;
        /// <summary>
        /// The image is only kept and drawn; this control does not dispose it.
        /// </summary>
        private readonly Image _thumb;
        private bool _selected;

        public event EventHandler<ItemSelectedArgs> ItemSelected;

        public ThumbItem(int index, Image thumb)
        {
            _index = index;
            _thumb = thumb;
            Size = new Size(123, 150);
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint, true);
            Cursor = Cursors.Hand;
        }

        public int Index { get { return _index; } }

        public bool Selected
        {
            get { return _selected; }
            set { _selected = value; Invalidate(); }
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            // There is no already-selected check, so every click on the same tile raises
            // ItemSelected again.
            Selected = true;
            if (ItemSelected != null) ItemSelected(this, new ItemSelectedArgs(_index));
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // The picture keeps a 4 px margin and leaves 24 px below for the number: at 123 x 150
            // it is 115 x 122 at (4, 4), ending at y 126.
            Rectangle pic = new Rectangle(4, 4, Width - 8, Height - 28);
            if (_thumb != null) e.Graphics.DrawImage(_thumb, pic);
            // A selected tile gets a 3 px orange frame, others a 1 px gray one, drawn over the
            // picture's edge.
            using (Pen pen = new Pen(_selected ? Color.FromArgb(255, 150, 0) : Color.Gray, _selected ? 3 : 1))
                e.Graphics.DrawRectangle(pen, pic);
            // The number is drawn in white, centred in a 20 px band that starts 22 px above the
            // bottom (y 128 at Height 150).
            TextRenderer.DrawText(e.Graphics, _index.ToString(), Font, new Rectangle(0, Height - 22, Width, 20), Color.White, TextFormatFlags.HorizontalCenter);
        }
    }
}
