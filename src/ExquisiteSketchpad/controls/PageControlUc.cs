/*
 * A bordered 60 by 28 picture box for the previous and next page buttons. It stretches its image
 * to fit, and Thumbnail simply reads and writes the box's Image.
 */
using System.Drawing;
using System.Windows.Forms;

namespace ExquisiteSketchpad.controls
{
    /// <summary>
    /// 分页的上一页/下一页按钮
    /// </summary>
    public class PageControlUc : PictureBox
    {
        public PageControlUc()
        {
            Size = new Size(60, 28);
            SizeMode = PictureBoxSizeMode.StretchImage;
            BorderStyle = BorderStyle.FixedSingle;
            Cursor = Cursors.Hand;
        }

        public Image Thumbnail
        {
            get { return Image; }
            set { Image = value; }
        }
    }
}
