/*
 * Builds a 110 by 130 template card in code, with an icon box above a one-line name label.
 */
using System.Drawing;
using System.Windows.Forms;

namespace DorlaTo.Teach.View
{
    /// <summary>
    /// 模板卡片：图标加名称
    /// </summary>
    public class UCTemplate : UserControl
    {
        public PictureBox picIcon;
        public Label lblName;

        public UCTemplate()
        {
            picIcon = new PictureBox();
            lblName = new Label();
            Size = new Size(110, 130);
            Margin = new Padding(5);
            // At x 15 and width 80 the icon has 15 px on each side, so it is centred in the 110 px
            // card.
            picIcon.SetBounds(15, 8, 80, 90);
            picIcon.SizeMode = PictureBoxSizeMode.Zoom;
            picIcon.Cursor = Cursors.Hand;
            lblName.SetBounds(0, 102, 110, 24);
            lblName.TextAlign = ContentAlignment.MiddleCenter;
            // Long names are cut with an ellipsis instead of wrapping out of the 24 px label.
            lblName.AutoEllipsis = true;
            Controls.Add(picIcon);
            Controls.Add(lblName);
        }
    }
}
