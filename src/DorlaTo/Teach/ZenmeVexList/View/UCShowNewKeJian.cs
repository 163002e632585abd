using System.Drawing;
using System.Windows.Forms;

namespace DorlaTo.Teach.ZenmeVexList.View
{
    /// <summary>
    /// The first tile of the courseware list: a click on its picture makes a new blank
    /// courseware.
    /// </summary>
    public class UCShowNewKeJian : UserControl
    {
        public PictureBox picBoxNew;

        public UCShowNewKeJian()
        {
            picBoxNew = new PictureBox
            {
                Dock = DockStyle.Fill,
                Cursor = Cursors.Hand,
                BackColor = Color.FromArgb(240, 240, 240),
                SizeMode = PictureBoxSizeMode.CenterImage
            };
            picBoxNew.Paint += (s, e) =>
            {
                // a plus sign over the tile
                var r = picBoxNew.ClientRectangle;
                using (var pen = new Pen(Color.Gray, 4))
                {
                    e.Graphics.DrawLine(pen, r.Width / 2, r.Height / 2 - 20, r.Width / 2, r.Height / 2 + 20);
                    e.Graphics.DrawLine(pen, r.Width / 2 - 20, r.Height / 2, r.Width / 2 + 20, r.Height / 2);
                }
            };
            Controls.Add(picBoxNew);
            Size = new Size(175, 161);
        }
    }
}
