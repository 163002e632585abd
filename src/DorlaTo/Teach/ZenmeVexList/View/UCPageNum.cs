/*
 * Wraps one flat, borderless ButtonEx that fills the control; callers set its text and handle its
 * clicks through btnPageNum.
 */
using System.Windows.Forms;
using DorlaTo.Common.Controls.CustomButton;

namespace DorlaTo.Teach.ZenmeVexList.View
{
    /// <summary>
    /// 翻页栏中的一个页码按钮
    /// </summary>
    public class UCPageNum : UserControl
    {
        public ButtonEx btnPageNum;

        public UCPageNum()
        {
            btnPageNum = new ButtonEx();
            btnPageNum.Dock = DockStyle.Fill;
            btnPageNum.FlatStyle = FlatStyle.Flat;
            btnPageNum.FlatAppearance.BorderSize = 0;
            Controls.Add(btnPageNum);
        }
    }
}
