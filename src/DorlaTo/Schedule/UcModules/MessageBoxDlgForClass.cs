using System.Windows.Forms;
using DorlaTo.Common.Controls;

namespace DorlaTo.Schedule.UcModules
{
    /// <summary>
    /// The notice that the user has no class yet, offering to create one (DialogResult.Yes) or to
    /// join one (DialogResult.OK), or to close (Cancel).
    /// </summary>
    public class MessageBoxDlgForClass : MessageBoxDlg
    {
        public MessageBoxDlgForClass(int width)
        {
        }

        public new void InitialData(string msg, string caption, MessageBoxButtons buttons, MessageBoxDlgIcon icon)
        {
            base.InitialData(msg, caption, MessageBoxButtons.YesNoCancel, icon);
            foreach (Control panel in Controls)
            foreach (Control c in panel.Controls)
            {
                Button b = c as Button;
                if (b == null)
                {
                    continue;
                }
                if (b.DialogResult == DialogResult.Yes)
                {
                    b.Text = "创建班级";
                }
                else if (b.DialogResult == DialogResult.No)
                {
                    b.Text = "加入班级";
                    b.DialogResult = DialogResult.OK;
                }
                else if (b.DialogResult == DialogResult.Cancel)
                {
                    b.Text = "取消";
                }
            }
        }
    }
}
