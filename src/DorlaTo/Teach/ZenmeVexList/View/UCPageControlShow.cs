/*
 * Centres a strip of page buttons in a bar: callers add buttons to pnlpage, then call
 * ChangPanelWidth to fit its width, and every resize of the bar centres it again.
 */
using System.Windows.Forms;

namespace DorlaTo.Teach.ZenmeVexList.View
{
    /// <summary>
    /// 翻页栏：页码按钮放在 pnlpage 中，pnlpage 在栏内水平居中
    /// </summary>
    public class UCPageControlShow : UserControl
    {
        public Panel pnlpage;

        public UCPageControlShow()
        {
            pnlpage = new Panel();
            pnlpage.BackColor = System.Drawing.Color.Transparent;
            pnlpage.Height = 36;
            Controls.Add(pnlpage);
            Resize += (s, e) => CenterPage();
        }

        /// <summary>
        /// 按已放入的按钮调整 pnlpage 的宽度并居中
        /// </summary>
        public void ChangPanelWidth(int pageTotal)
        {
            int right = 0;
            foreach (Control c in pnlpage.Controls)
            {
                if (c.Right > right)
                {
                    right = c.Right;
                }
            }
            // The width is the rightmost child's Right edge, so the buttons must be placed first;
            // with no buttons it becomes 0.
            pnlpage.Width = right;
            CenterPage();
        }

        private void CenterPage()
        {
            // For example, a bar 400 wide with a strip 200 wide puts the strip at x 100.
            pnlpage.Location = new System.Drawing.Point((Width - pnlpage.Width) / 2, (Height - pnlpage.Height) / 2);
        }
    }
}
