/*
 * A fixed 300 by 60 control holding one centred grey label, which tells the user there are no
 * textbooks yet and to get one from the book store.
 */
using System.Drawing;
using System.Windows.Forms;

namespace DorlaTo.Teach.Controls
{
    /// <summary>
    /// 用户没有教材时在资源面板中央显示的提示
    /// </summary>
    public class UcNoBookError : UserControl
    {
        public UcNoBookError()
        {
            Size = new Size(300, 60);
            Label lbl = new Label();
            lbl.Dock = DockStyle.Fill;
            lbl.TextAlign = ContentAlignment.MiddleCenter;
            lbl.ForeColor = Color.Gray;
            lbl.Text = "您还没有教材，请先到书城获取教材";
            Controls.Add(lbl);
        }
    }
}
